namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Whether SQL Server 2005 is installed, from the version in its own registry key.
	/// </summary>
	public class SQL2005Check : SQL2000Check
	{
		public SQL2005Check() : base("SQL Server 2005", @"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL.1\MSSQLServer\CurrentVersion")
		{
		}
	}
}
