using System;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Summary description for CustomException.
	/// </summary>
	public class KeyNotExistException : ApplicationException
	{
		public KeyNotExistException()
		{
			
		}
	}

	/// <summary>
	/// Summary description for CustomException.
	/// </summary>
	public class U870NotInstallingException : ApplicationException
	{
		public U870NotInstallingException()
		{
			
		}
	}

	/// <summary>
	/// Summary description for CustomException.
	/// </summary>
	public class ImpersonationLevelException : ApplicationException
	{
		public ImpersonationLevelException()
		{
			
		}
	}

	/// <summary>
	/// Like the other exceptions here, it carries no data beyond its type.
	/// </summary>
	public class U870SP1NotInstalledException : ApplicationException
	{
		public U870SP1NotInstalledException()
		{
			
		}
	}
}
