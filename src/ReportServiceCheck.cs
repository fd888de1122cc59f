namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// A report service on the server in HostName, at the port it is given.
	/// </summary>
	internal class ReportServiceCheck : TCPPortCheck
	{
		public ReportServiceCheck(string title, int port) : base(port, title)
		{
		}
	}
}
