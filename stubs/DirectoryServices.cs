// Stand-in for System.DirectoryServices (ADSI), whose InvokeGet throws under Mono: the web
// server's metabase can't be had here. A path such as IIS://localhost/W3SVC/1/root/OAWeb is read
// from the registry key HKEY_LOCAL_MACHINE\SOFTWARE\DetectorTool\Metabase\W3SVC\1\root\OAWeb,
// each property a value of that key.
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace System.DirectoryServices
{
	public class DirectoryEntry : IDisposable
	{
		/// <summary>The key under which the metabase's paths are mirrored.</summary>
		private const string MetabaseKey = @"SOFTWARE\DetectorTool\Metabase";

		// Win32 error 0x80070003: the path is not found.
		private const int PathNotFound = unchecked((int)0x80070003);
		// E_ADS_PROPERTY_NOT_FOUND.
		private const int PropertyNotFound = unchecked((int)0x8000500D);

		private readonly string keyPath;

		public DirectoryEntry(string path)
		{
			// "IIS://host/W3SVC/1/root/OAWeb": the part below the host.
			keyPath = MetabaseKey + @"\" + new Uri(path).AbsolutePath.Trim('/').Replace('/', '\\');
		}

		public object InvokeGet(string propertyName)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
			{
				if (key == null)
				{
					throw new COMException("The path is not found: " + keyPath, PathNotFound);
				}
				object value = key.GetValue(propertyName);
				if (value == null)
				{
					throw new COMException("The property is not found: " + propertyName, PropertyNotFound);
				}
				return value;
			}
		}

		public void Dispose()
		{
		}
	}
}
