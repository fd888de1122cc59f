// Stand-in for System.Management (WMI), which throws under Mono: the server's WMI service can't be
// had here. Only the members WMICheck calls. StdRegProv's GetStringValue answers from this
// machine's registry, so this machine plays the server.
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace System.Management
{
	public enum AuthenticationLevel
	{
		Default = 0,
	}

	public enum ImpersonationLevel
	{
		Impersonate = 3,
	}

	public class ConnectionOptions
	{
		public AuthenticationLevel Authentication { get; set; }
		public ImpersonationLevel Impersonation { get; set; }
		public bool EnablePrivileges { get; set; }
		public string Locale { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public object Context { get; set; }
	}

	public class ManagementScope
	{
		public ManagementScope(string path, ConnectionOptions options)
		{
			Options = options;
		}

		public ConnectionOptions Options { get; }

		public void Connect()
		{
		}
	}

	public class ManagementPath
	{
		public ManagementPath(string path)
		{
			Path = path;
		}

		internal string Path { get; }
	}

	public class ObjectGetOptions
	{
		public ObjectGetOptions(object context)
		{
		}
	}

	public class PropertyData
	{
		public object Value { get; set; }
	}

	public class ManagementBaseObject
	{
		public Dictionary<string, PropertyData> Properties { get; } = new Dictionary<string, PropertyData>();

		public object this[string name]
		{
			get { return Properties[name].Value; }
			set { Properties[name] = new PropertyData { Value = value }; }
		}
	}

	/// <summary>Serves the StdRegProv class: GetStringValue, from the local registry.</summary>
	public class ManagementClass
	{
		private readonly ManagementPath path;

		public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
		{
			this.path = path;
		}

		public ManagementBaseObject GetMethodParameters(string methodName)
		{
			return new ManagementBaseObject();
		}

		public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, object options)
		{
			if (path.Path != "StdRegProv" || methodName != "GetStringValue")
			{
				throw new NotSupportedException(path.Path + "." + methodName);
			}
			RegistryKey hive = RegistryKey.OpenBaseKey((RegistryHive)unchecked((int)(uint)inParameters["hDefKey"]), RegistryView.Default);
			ManagementBaseObject result = new ManagementBaseObject();
			using (RegistryKey key = hive.OpenSubKey((string)inParameters["sSubKeyName"]))
			{
				object value = key == null ? null : key.GetValue((string)inParameters["sValueName"]);
				// 0: found, 1: the value is missing, 2: the key is missing.
				result["returnValue"] = key == null ? 2u : value == null ? 1u : 0u;
				result["sValue"] = value == null ? null : value.ToString();
			}
			return result;
		}
	}
}
