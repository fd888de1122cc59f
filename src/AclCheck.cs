/*
 * Checks whether a few system and installation paths grant the Administrators account the
 * requested rights. Each path goes through the three-argument Check, which reads the file's DACL
 * and appends a message to resultString when it fails.
 */
using System;
using System.Security.AccessControl;
using System.IO;
using System.Security;
using Microsoft.Win32.Security;

namespace UFida.U8.PUB.DetectorTool
{
	internal class AclCheck :AbstractCheck
	{
		public AclCheck()
		{
			title = "检测目录权限";
			detial = "检测U8所需要的目录是否拥有相应的权限";
			isInstalled = true;
			checkCategory	= Category.Client | Category.AppSrv;
		}
		public override void Check()
		{
			resultString = "";
			// The && chain stops at the first failing path, so resultString names only that path.
			isConform =
				Check(System.Environment. SystemDirectory,	@"Administrators",AccessType.DELETE) && 

				Check( GetWindowPath() + @"\temp" , "Administrators" , AccessType.READ_CONTROL)

				&&Check(GetWindowPath()+@"\mailbox.mdb","Administrators",AccessType.DELETE)

				&&Check(System.Environment. SystemDirectory + @"\Ufcomsql" ,@"Administrators",AccessType.READ_CONTROL)

				&&Check(GetSelsaroPath(),@"Administrators",AccessType.GENERIC_READ | AccessType.SYNCHRONIZE );

			// On failure, resultString keeps whatever message the failing Check appended.
			if (isConform)
			{
				resultString = "目录权限设制正确";
			}
		}

		private static string  GetSelsaroPath()
		{
			// Reads U8softpath from the object returned by U8Version.GetCurrentInstalledVersion().
			return U8Version.GetCurrentInstalledVersion().U8softpath;
		}
		private static string GetWindowPath()
		{
			return Directory.GetParent(System.Environment.SystemDirectory).FullName;
		}

		/// <summary>
		/// check whether Privilege was set
		/// </summary>
		/// <param name="filePath">file path</param>
		/// <param name="userName">security account name</param>
		/// <param name="accessType">accessType</param>
		/// <returns>true for set</returns>
		internal bool Check(string filePath ,string userName,AccessType accessType)
		{
			string root = Path.GetPathRoot( filePath);
			// The drive letter is the first character of the root, e.g. "C:\" gives "C".
			DriveInfo info = new DriveInfo( root.Substring( 0,1));
			// A non-NTFS volume passes at once and adds no message.
			if( info.DriveFormat != "NTFS")
				return true;//not NTFS

			bool ret = false;
			try
			{																								//find 'Administrator' account  on this machine
				Sid userSid = new Sid(userName);
				Sid everyOne  =new Sid(@"Everyone");


				using(SecurityDescriptor dSecurity=
						  SecurityDescriptor.GetFileSecurity(filePath,SECURITY_INFORMATION.DACL_SECURITY_INFORMATION))
				{				//find the Ace  of the userSid and everyOne 	
					// The DACL is scanned in order and stops at the first ACE whose SID is the
					// user or Everyone, so only that ACE decides. Any overlapping bit is enough:
					// with GENERIC_READ | SYNCHRONIZE, an ACE holding just SYNCHRONIZE passes.
					foreach (Ace p in dSecurity.Dacl)
					{						//find 'Access' Permition with sid
						if(p.Sid.SidString == userSid.SidString)
						{
							if((p.AccessType & accessType) != 0)
							{
								ret = true;
							}
							break;
						}		
						else
						{
							if(p.Sid.SidString == everyOne.SidString)
							{
								if((p.AccessType & accessType) != 0)
								{
									ret = true;
								}
							
								break;
							}
						}
					}
				}
			}
			catch( Exception err)
			{
				// An exception is only logged, so ret stays false and the path is reported as
				// failing.
				log.Error(err.Message);
			}

			if(!ret)
			{
				// Messages are concatenated with no separator when more than one path fails.
				resultString +=
					string.Format("用户{0}对{1}没有读写权限",userName,filePath);
			}
			return ret;
		}

	}
}
