/*
 * Finds the first version in U8Info.xml, located next to the executing assembly, whose GUIDKey
 * registry key exists. It caches a description built from that node and the registry: the install
 * path, roles found by key existence, patch state and names, and whether the startup file is
 * present.
 */
using System;
using System.Xml;
using log4net;
using System.IO;
using System.Reflection;
namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 已安装版本信息
	/// </summary>
	public class U8Version
	{
		public string Name;
		public string RegName;
		public string U8softpath;
		public string GUID;
		public bool IsAppserver;
		public bool IsDbServer;
		public bool IsClient;
		/// <summary>
		/// 最后安装的补丁版本
		/// </summary>
		public bool IsPatchVersion;
		public string Patchname;
		public bool FileExists;

		private U8Version(XmlNode u8infoNode)
		{
			Name = u8infoNode.Attributes["name"].Value;
			RegName = u8infoNode.Attributes["regname"].Value;
			GUID = Path.GetFileName(u8infoNode["GUIDKey"].InnerText.Trim());
            U8softpath = Utility.GetRegistryKey(u8infoNode["U8SOFTPathKey"].InnerText.Trim()).GetValue("") as string;
			IsAppserver = Utility.RegistryKeyExist(u8infoNode["AppServerKey"].InnerText.Trim());
			IsDbServer = Utility.RegistryKeyExist(u8infoNode["DBServerKey"].InnerText.Trim());
			IsClient = Utility.RegistryKeyExist(u8infoNode["ClientKey"].InnerText.Trim());
			IsPatchVersion = u8infoNode["Patch"].Attributes["installed"].Value.ToLower() == "true";
			// The path is plain concatenation, so U8softpath must end with a separator or
			// StartupFile must start with one.
			FileExists = System.IO.File.Exists(U8softpath + u8infoNode["StartupFile"].InnerText.Trim());
			Patchname = "";
			foreach (XmlNode node in u8infoNode["Patch"].ChildNodes)
			{
				// Each name is followed by two spaces, so patches A and B give "A  B  ".
				Patchname += node.Attributes["name"].Value + "  ";
			}
		}
		
		public static U8Version GetCurrentInstalledVersion()
		{
			// The cache is filled only on a match. If no listed key exists, null is returned and
			// the next call loads the XML again.
			if (currentVersion == null)
			{
                 
                 XmlDocument doc = new XmlDocument();
				doc.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\U8Info.xml");

				XmlNodeList nodes = doc.SelectNodes("/U8Versions/version");
				foreach (XmlNode node in nodes)
				{
					// The first matching version in document order wins.
					if (Utility.RegistryKeyExist(node["GUIDKey"].InnerText.Trim()))
					{
						currentVersion = new U8Version(node);
						break;
					}
				}
			}
			return currentVersion;
		}

		private static U8Version currentVersion=null;
	}
}
