using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Whether SQL Server 2000 is installed, from the version in its own registry key.
	/// </summary>
	public class SQL2000Check : AbstractCheck
	{
		private readonly string productName;
		private readonly string versionKey;

		public SQL2000Check() : this("SQL Server 2000", @"SOFTWARE\Microsoft\MSSQLServer\MSSQLServer\CurrentVersion")
		{
		}

		/// <param name="productName">the product named in the result and the advice</param>
		/// <param name="versionKey">the key under HKEY_LOCAL_MACHINE whose CurrentVersion value holds the version</param>
		protected SQL2000Check(string productName, string versionKey)
		{
			this.productName = productName;
			this.versionKey = versionKey;
			title = productName;
			checkCategory = Category.DataSrv;
			todoString = string.Format("请安装{0}", productName);
		}

		public override void Check()
		{
			string version = null;
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(versionKey))
			{
				if (key != null)
				{
					version = key.GetValue("CurrentVersion") as string;
				}
			}
			isInstalled = version != null;
			isConform = isInstalled;
			resultString = isInstalled
				? string.Format("已安装{0}，版本{1}", productName, version)
				: string.Format("没有安装{0}", productName);
		}
	}
}
