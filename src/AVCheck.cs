/*
 * Marks the machine as nonconforming when either of two registry keys exists under HKLM. The
 * second key is tried only if the first is absent, and isInstalled reports whether a key was
 * found.
 */
using System.Management;
using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Summary description for AVCheck.
	/// </summary>
	public class AVCheck:AbstractCheck
	{
		public AVCheck()
		{
			title = "杀毒软件";
			checkCategory = UFida.U8.PUB.DetectorTool.Category.Common;
		}
		override public void Check()
		{
			RegistryKey rkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\rising\Rav");
			if(rkey==null)
			{
				rkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\JIANGMIN");
			}
			
			if(rkey == null)
			{
				isConform = true;
				resultString = "没有安装与U8ERP不兼容的杀毒软件";
				isInstalled = false;
			}
			else 
			{
				// Only the key's existence matters, so it is closed at once.
				rkey.Close();
				isConform = false;
				resultString = "安装有与U8ERP不兼容的杀毒软件";
				todoString = "请删除杀毒软件，或者更换杀毒产品";
				isInstalled = true;
			}

				
		}
	}
}
