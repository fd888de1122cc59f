namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// POP3 on its own host, port 110.
	/// </summary>
	internal class Pop3Check : TCPPortCheck
	{
		private string pop3HostName = string.Empty;
		/// <summary>POP3 Hostname</summary>
		[CheckProperty]
		public string Pop3Hostname
		{
			get
			{
				return pop3HostName;
			}
			set
			{
				pop3HostName = value;
				host = value;
			}
		}
		public Pop3Check()
		{
			title = "POP3服务";
			port = 110;
			checkCategory = Category.AppSrv;
			todoString = string.Format("检测{0}是否打开", title);
		}

		public override void Check()
		{
			if (string.IsNullOrEmpty(pop3HostName))
			{
				isConform = false;
				resultString = "没有指定POP3服务器";
				todoString = "如果需要检测POP3服务，请指明POP3服务器";
				return;
			}
			// HostName is copied into host as well, so the connection names this check's own host.
			isConform = Check(pop3HostName, port);
			resultString = isConform ? "连接成功" : string.Format("端口{0}连接失败", port);
		}
	}
}
