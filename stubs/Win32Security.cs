// Stand-in for the outside library Microsoft.Win32.Security, which no package registry serves.
// Only the members AclCheck calls; it hands on to System.Security.AccessControl.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Microsoft.Win32.Security
{
	/// <summary>Win32 access-mask bits.</summary>
	[Flags]
	public enum AccessType : uint
	{
		DELETE = 0x00010000,
		READ_CONTROL = 0x00020000,
		SYNCHRONIZE = 0x00100000,
		GENERIC_READ = 0x80000000,
	}

	public enum SECURITY_INFORMATION
	{
		DACL_SECURITY_INFORMATION = 0x00000004,
	}

	/// <summary>A security identifier, looked up from an account name.</summary>
	public class Sid
	{
		public Sid(string account)
			: this((SecurityIdentifier)new NTAccount(account).Translate(typeof(SecurityIdentifier)))
		{
		}

		internal Sid(SecurityIdentifier sid)
		{
			SidString = sid.Value;
		}

		public string SidString { get; }
	}

	/// <summary>One access-control entry of a DACL.</summary>
	public class Ace
	{
		internal Ace(FileSystemAccessRule rule)
		{
			Sid = new Sid((SecurityIdentifier)rule.IdentityReference);
			AccessType = (AccessType)(uint)rule.FileSystemRights;
		}

		public Sid Sid { get; }

		public AccessType AccessType { get; }
	}

	public class SecurityDescriptor : IDisposable
	{
		private SecurityDescriptor(FileSystemSecurity security)
		{
			var dacl = new List<Ace>();
			foreach (FileSystemAccessRule rule in security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
			{
				dacl.Add(new Ace(rule));
			}
			Dacl = dacl;
		}

		/// <summary>The entries in the order the file's or folder's DACL holds them.</summary>
		public IEnumerable<Ace> Dacl { get; }

		public static SecurityDescriptor GetFileSecurity(string path, SECURITY_INFORMATION information)
		{
			FileSystemSecurity security = Directory.Exists(path)
				? (FileSystemSecurity)Directory.GetAccessControl(path, AccessControlSections.Access)
				: File.GetAccessControl(path, AccessControlSections.Access);
			return new SecurityDescriptor(security);
		}

		public void Dispose()
		{
		}
	}
}
