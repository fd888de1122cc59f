namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// IIS on the server in HostName, port 80.
	/// </summary>
	internal class IISPortCheck : TCPPortCheck
	{
		public IISPortCheck() : base(80, "IIS服务")
		{
		}
	}
}
