using System;
using System.IO;
using Microsoft.Win32;
using UFida.U8.PUB.DetectorTool;
using Xunit;

// The tests share this machine's registry and ports.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DetectorTool.Tests
{
	/// <summary>A key under HKEY_LOCAL_MACHINE that lives as long as the test, with one value.</summary>
	internal sealed class TempKey : IDisposable
	{
		private readonly string path;

		public TempKey(string path, string valueName = null, object value = null)
		{
			this.path = path;
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
			{
				if (valueName != null)
				{
					key.SetValue(valueName, value);
				}
			}
		}

		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree(path, false);
		}
	}

	/// <summary>
	/// The release with SP1 installed as an application server, its startup file in place.
	/// U8Version keeps the first version it finds, so every test that reads one shares this.
	/// </summary>
	public sealed class InstalledAppServer : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly TempKey[] keys;

		public InstalledAppServer()
		{
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "U8Login.exe"), string.Empty);
			keys = new[]
			{
				new TempKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{78AD4430-4258-439C-8E1D-7525E7A3888A}"),
				new TempKey(@"SOFTWARE\UFSoft\U8\U8SOFTPath", string.Empty, folder),
				new TempKey(@"SOFTWARE\UFSoft\U8\AppServer"),
			};
		}

		public void Dispose()
		{
			foreach (TempKey key in keys)
			{
				key.Dispose();
			}
			Directory.Delete(folder, true);
		}
	}

	[CollectionDefinition("installed")]
	public class InstalledCollection : ICollectionFixture<InstalledAppServer>
	{
	}

	internal static class Picked
	{
		/// <summary>The checks SystemChecks picks for the roles, as the main window asks for them.</summary>
		public static T Check<T>(SystemChecks systemChecks, Category installed) where T : ICheck
		{
			systemChecks.SetInstalledCateCategory(installed);
			return (T)systemChecks.GetTodoList().Find(check => check is T);
		}
	}
}
