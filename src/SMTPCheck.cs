namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// SMTP on its own host, port 25.
	/// </summary>
	internal class SMTPCheck : TCPPortCheck
	{
		private string smtpHostName = string.Empty;
		/// <summary>SMTP Hostname</summary>
		[CheckProperty]
		public string SMTPHostname
		{
			get
			{
				return smtpHostName;
			}
			set
			{
				smtpHostName = value;
				host = value;
			}
		}
		public SMTPCheck()
		{
			title = "SMTP服务";
			port = 25;
			checkCategory = Category.AppSrv;
			todoString = string.Format("检测{0}是否打开", title);
		}

		public override void Check()
		{
			if (string.IsNullOrEmpty(smtpHostName))
			{
				isConform = false;
				resultString = "没有指定SMTP服务器";
				todoString = "如果需要检测SMTP服务，请指明SMTP服务器";
				return;
			}
			// HostName is copied into host as well, so the connection names this check's own host.
			isConform = Check(smtpHostName, port);
			resultString = isConform ? "连接成功" : string.Format("端口{0}连接失败", port);
		}
	}
}
