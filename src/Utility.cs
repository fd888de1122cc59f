/*
 * Resolves registry paths written as a full root name, a backslash and a subkey path, either
 * testing whether the subkey exists or opening it.
 */
using System;
using Microsoft.Win32;
using log4net;

namespace UFida.U8.PUB.DetectorTool
{
    class Utility
    {
        public static bool RegistryKeyExist(string keypath)
        {

            // The split happens at the first backslash, so "HKEY_LOCAL_MACHINE\SOFTWARE\A" gives
            // root "HKEY_LOCAL_MACHINE" and name "SOFTWARE\A". Without any backslash, IndexOf
            // returns -1 and Substring throws before the switch is reached.
            string root = keypath.Substring(0, keypath.IndexOf('\\'));
            string name = keypath.Substring(keypath.IndexOf('\\')+1);
			// Matching is exact and case-sensitive against the five full names, so abbreviations
			// such as HKLM or a lower-case root reach the default branch and throw.
			switch(root)
			{
				case "HKEY_CLASSES_ROOT":
					return Registry.ClassesRoot.OpenSubKey(name)!=null;
				case "HKEY_CURRENT_USER":
					return Registry.CurrentUser.OpenSubKey(name)!=null;
				case "HKEY_LOCAL_MACHINE":
					return Registry.LocalMachine.OpenSubKey(name)!=null;
				case "HKEY_USERS":
					return Registry.Users.OpenSubKey(name)!=null;
				case "HKEY_CURRENT_CONFIG":
					return Registry.CurrentConfig.OpenSubKey(name)!=null;
				default :
					string errormsg = "Can resolve registry key : "+root+Environment.NewLine;
					errormsg += " Registry key must started as follows:"+Environment.NewLine;
					errormsg += "HKEY_CLASSES_ROOT;"+Environment.NewLine;
					errormsg += "HKEY_CURRENT_USER;"+Environment.NewLine;
					errormsg += "HKEY_LOCAL_MACHINE;"+Environment.NewLine;
					errormsg += "HKEY_USERS;"+Environment.NewLine;
					errormsg += "HKEY_CURRENT_CONFIG;"+Environment.NewLine;
            		throw (new Exception( errormsg));              
          }
        }

		/// <summary>
		/// Returns the opened key, or null when the subkey does not exist; the caller receives the
		/// open key and is responsible for it.
		/// </summary>
		public static RegistryKey GetRegistryKey(string keypath)
		{
			string root = keypath.Substring(0, keypath.IndexOf('\\'));
            string name = keypath.Substring(keypath.IndexOf('\\')+1);
			switch(root)
			{
				case "HKEY_CLASSES_ROOT":
					return Registry.ClassesRoot.OpenSubKey(name);
				case "HKEY_CURRENT_USER":
					return Registry.CurrentUser.OpenSubKey(name);
				case "HKEY_LOCAL_MACHINE":
					return Registry.LocalMachine.OpenSubKey(name);
				case "HKEY_USERS":
					return Registry.Users.OpenSubKey(name);
				case "HKEY_CURRENT_CONFIG":
					return Registry.CurrentConfig.OpenSubKey(name);
				default :
					string errormsg = "Can resolve registry key : "+root+Environment.NewLine;
					errormsg += " Registry key must started as follows:"+Environment.NewLine;
					errormsg += "HKEY_CLASSES_ROOT;"+Environment.NewLine;
					errormsg += "HKEY_CURRENT_USER;"+Environment.NewLine;
					errormsg += "HKEY_LOCAL_MACHINE;"+Environment.NewLine;
					errormsg += "HKEY_USERS;"+Environment.NewLine;
					errormsg += "HKEY_CURRENT_CONFIG;"+Environment.NewLine;
					throw (new Exception( errormsg));              
			}
		}
    }
}
