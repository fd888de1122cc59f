/*
 * Probes TCP port 4630 on the host set through AuthHostname.
 */
namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Summary description for AuthServerCheck.
	/// </summary>
	internal class AuthServerCheck: TCPPortCheck
	{
		private string authHostName =string.Empty;
		/// <summary>Authentication Hostname</summary>
		[CheckProperty]
		public string AuthHostname
		{
			get
			{
				return authHostName;
			}
			set
			{
				// The inherited host field is updated too, so HostName reports the same value.
				// Unlike the HostName setter, this one does not cut off a ":port" suffix.
				authHostName = value;
				host = value;
			}
		}
		public AuthServerCheck()
		{
			title = "加密服务";
			port = 4630;
			checkCategory = UFida.U8.PUB.DetectorTool.Category.AppSrv;
			todoString = string.Format("检测{0}是否打开",title);
		}

		public override void Check()
		{
			if(authHostName == null || authHostName==string.Empty)
			{
				isConform = false;
				resultString = "没有指定加密服务器";
				todoString = "如果需要检测加密服务，请指明加密服务器";

				return;
			}
			else
			{
				// The static Check connects to authHostName and logs any connection error.
				isConform = TCPPortCheck.Check(authHostName,port);
				if(isConform)
				{
					resultString = "连接成功";
				}
				else
				{
					resultString = string.Format("端口{0}连接失败",port); 
				}
			}
		}
	}
}
