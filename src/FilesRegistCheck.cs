/*
 * Reports whether an installed version is found and whether its startup file exists: with none
 * found it fails early with isInstalled false; otherwise isConform follows FileExists, and the
 * reinstall advice is set either way.
 */
namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Whether the installed version's startup file is in place.
	/// </summary>
	internal class FilesRegistCheck : AbstractCheck
	{
		public FilesRegistCheck()
		{
			title = "安装文件";
			detial = "检测已安装版本的启动文件是否存在";
			checkCategory = Category.Client | Category.AppSrv;
		}

		public override void Check()
		{
			U8Version version = U8Version.GetCurrentInstalledVersion();
			isInstalled = version != null;
			if (version == null)
			{
				isConform = false;
				resultString = "没有找到已安装的U8版本";
				todoString = "请安装U8";
				return;
			}
			isConform = version.FileExists;
			resultString = string.Format("{0} {1}：启动文件{2}", version.Name, version.Patchname,
				isConform ? "存在" : "不存在");
			todoString = string.Format("请重新安装{0}", version.Name);
		}
	}
}
