namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// The application server's remoting service on the server in HostName, port 8090.
	/// </summary>
	internal class RemotingCheck : TCPPortCheck
	{
		public RemotingCheck() : base(8090, "远程服务")
		{
		}
	}
}
