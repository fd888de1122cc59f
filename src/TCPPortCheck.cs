using System;
using System.Net.Sockets;


namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Checks whether a plain TCP connection to host:port succeeds. The host is localhost unless it
	/// is set.
	/// </summary>
	public class TCPPortCheck: AbstractCheck
	{
		protected string host="localhost";
		
		/// <summary>
		/// This property need to be set,while Check is done
		/// </summary>
		[CheckProperty]
		public string HostName
		{
			get
			{
				return host;
			}
			// Keeps only the part before the first colon, so "srv:8080" becomes "srv". The port
			// given in the text is ignored.
			set
			{
				string[] values = value.Split(':');
				if(values.Length>1)
				{
					host = values[0];
				}
				else
				{
					host = value;
				}
			}
		}//appServer

		/// <summary>
		/// Need to check one
		/// </summary>
		protected int port = 0;

		#region SubClass Related
		/// <summary>
		/// Need to Check DataBase and U8EASERVER
		/// </summary>
		public TCPPortCheck()
		{
			checkCategory = UFida.U8.PUB.DetectorTool.Category.Client;
			todoString = string.Format("检测{0}是否打开",title);
		}

		/// <summary>
		/// overLoad constructor 
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		internal TCPPortCheck(string host,int port):this(port)
		{
			this.host = host;
		}

		/// <summary>
		/// Construct
		/// </summary>
		/// <param name="port"></param>
		internal TCPPortCheck(int port):this()
		{
			this.port = port;
			this.title = string.Format("端口{0}",port);
			this.detial = string.Format("检测{0}的连通性",port);
			todoString = string.Format("检测{0}是否打开",title);
		}

		/// <summary>
		/// Construct
		/// </summary>
		/// <param name="port"></param>
		/// <param name="title"></param>
		public TCPPortCheck(int port,string title):this()
		{
			this.port = port;
			this.title = title;
			this.detial  = string.Format("{0}端口{1}的连通性",title,port);
			todoString = string.Format("检测{0}是否打开",title);
		}
		#endregion

		/// <summary>
		/// check whether the port was opened
		/// </summary>
		public override void Check()
		{
			isConform = false;
			TcpClient tcpClient  = null ;


			try
			{
				tcpClient = new TcpClient();
				tcpClient.Connect(host,port);
				isConform = true;
				resultString = "连接成功";
			}
			catch(Exception e)
			{
				log.Error(e.Message);
				resultString = string.Format("端口{0}连接失败",port);
			}
			finally
			{
				if(tcpClient != null)
					tcpClient.Close();
			}
		}
		/// <summary>
		/// check whether the destinate port on host can be connectted
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		/// <returns></returns>
		protected static bool Check(string host,int port)
		{

			TcpClient tcpClient  = null ;

			try
			{
				tcpClient = new TcpClient();
			
				tcpClient.Connect(host,port);
				return true;
			}
			catch(Exception e)
			{
				log.Error(e.Message);
				return false;
			}
			finally
			{
				if(tcpClient != null)
					tcpClient.Close();
			}
		}
	}
}
