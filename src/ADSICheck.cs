/*
 * Reads the anonymous-access account of an IIS virtual directory under site 1 through ADSI and
 * compares it with an expected value. Check() runs this for one fixed directory and records the
 * outcome in isConform and resultString. The three-argument overload also compares the anonymous
 * password.
 */
using System.DirectoryServices;

namespace UFida.U8.PUB.DetectorTool
{
	public class ADSICheck :AbstractCheck
	{
		public ADSICheck()
		{
			title = "虚拟目录权限设置";
			detial= "检测OA的权限设置";
			checkCategory = Category.AppSrv;
			isInstalled = true;
		}
		public override void Check()
		{
			isConform=Check("OAWeb","OAAccessUser");
			if (!isConform)
			{
				resultString = "OAWeb目录没有被设为OAAccessUser";
			}
			else
				resultString = "目录权限正确";
		}

		internal bool Check(string webName,string expectUser)
		{

			string devServer = string.Format( "IIS://localhost/W3SVC/1/root/{0}", webName);
			using (DirectoryEntry virtualDir = new DirectoryEntry(devServer))
			{
				// This is a plain string equality, so a property that comes back null fails the
				// match unless expectUser is also null.
				return expectUser == (string) virtualDir.InvokeGet("AnonymousUserName");
			}
		}
		internal bool Check(string webName,string expectUser,string expectPassword)
		{
			string devServer = string.Format( "IIS://localhost/W3SVC/1/root/{0}", webName);
			using (DirectoryEntry virtualDir = new DirectoryEntry(devServer))
			{
				bool ret =(expectUser==	(string) virtualDir.InvokeGet("AnonymousUserName"));
				// Both properties are always read, and &= makes the result true only when user and
				// password both match.
				ret &= (expectPassword==(string) virtualDir.InvokeGet("AnonymousUserPass"));
				return ret;
			}
		}

	}
}
