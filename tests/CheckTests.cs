/*
 * Tests each kind of check against loopback listeners, temporary registry keys and the temp
 * folder, taking each check from SystemChecks for a given Category through Picked, as the main
 * window would. The port test opens listeners on the expected ports except the report service's,
 * runs only the TCPPortCheck entries and compares IsConform and ResultString by title. The WMI
 * test answers the credentials dialog from a timer, because Check blocks while that dialog is
 * modal. Each TempKey lives only for its using block.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32.Security;
using UFida.U8.PUB.DetectorTool;
using Xunit;

namespace DetectorTool.Tests
{
	/// <summary>One test a check job, each check picked by SystemChecks as the main window does.</summary>
	public class CheckTests
	{
		[Fact]
		public void ServicePortsAreTriedOnTheirOwnHosts()
		{
			var listeners = new List<TcpListener>();
			// Report service (9023) is left without a listener.
			foreach (int port in new[] { 80, 8090, 4630, 110 })
			{
				var listener = new TcpListener(IPAddress.Loopback, port);
				listener.Start();
				listeners.Add(listener);
			}
			try
			{
				var systemChecks = new SystemChecks();
				// HostName carries a port suffix, so the IIS assertion below passes only if the
				// checks connect to the host part on their own port.
				systemChecks.HostName = "127.0.0.1:8080";
				systemChecks.AuthHostname = "127.0.0.1";
				// SMTPHostname is left unset, so the SMTP check reports that no host is given
				// instead of connecting.
				systemChecks.Pop3Hostname = "127.0.0.1";
				systemChecks.FSHostname = "127.0.0.1";
				systemChecks.SetInstalledCateCategory(Category.Client | Category.AppSrv);
				var results = new Dictionary<string, string>();
				foreach (ICheck check in systemChecks.GetTodoList())
				{
					// Only port checks are run here, so the test needs nothing but the listeners.
					if (check is TCPPortCheck)
					{
						check.Check();
						results[check.Title] = check.IsConform + " " + check.ResultString;
					}
				}

				Assert.Equal("True 连接成功", results["IIS服务"]);
				Assert.Equal("True 连接成功", results["远程服务"]);
				// No listener was opened on 9023, so this is the one connection expected to fail.
				Assert.Equal("False 端口9023连接失败", results["报表"]);
				Assert.Equal("True 连接成功", results["加密服务"]);
				Assert.Equal("True 连接成功", results["POP3服务"]);
				Assert.Equal("True 连接成功", results["文件服务"]);
				Assert.Equal("False 没有指定SMTP服务器", results["SMTP服务"]);
			}
			finally
			{
				// Stops the listeners even when an assertion throws, so the ports are freed.
				listeners.ForEach(listener => listener.Stop());
			}
		}

		[Fact]
		public void ClientAndServerVersionsAreCompared()
		{
			var wmiCheck = Picked.Check<WMICheck>(new SystemChecks(), Category.Client);
			const string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
			// Only the client-side uninstall entry exists at first; the server side is read from
			// this same machine's registry.
			using (new TempKey(uninstall + "{7998801B-FB44-4D11-8BA7-8616089111F6}", "DisplayName", "U870"))
			{
				CheckAnswering(wmiCheck, "cancleBT");
				Assert.Equal("用户取消了对版本一致性的检查", wmiCheck.ResultString);

				CheckAnswering(wmiCheck, "confBT");
				Assert.False(wmiCheck.IsConform);
				// Without the second uninstall entry, the server side is reported as lacking the
				// patched release.
				Assert.Equal("应用服务器没有安装U870SP1", wmiCheck.ResultString);

				// Adding the second entry makes both sides match.
				using (new TempKey(uninstall + "{78AD4430-4258-439C-8E1D-7525E7A3888A}", "DisplayName", "U870 SP1"))
				{
					CheckAnswering(wmiCheck, "confBT");
					Assert.True(wmiCheck.IsConform);
					Assert.Equal("版本一致为U870+SP1", wmiCheck.ResultString);
					// The user name typed into the dialog is kept on the check.
					Assert.Equal("admin", wmiCheck.UserName);
				}
			}
		}

		/// <summary>Runs the check, answering its credentials dialog with the given button.</summary>
		private static void CheckAnswering(WMICheck wmiCheck, string button)
		{
			// A Windows Forms timer ticks on the thread that runs the dialog's modal loop, so it
			// can find and fill the dialog while Check blocks.
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				AuthForm authForm = Application.OpenForms.OfType<AuthForm>().FirstOrDefault();
				if (authForm != null)
				{
					// Stopped before the click, so a later tick can't answer a second time.
					timer.Stop();
					authForm.Controls.Find("userNameTB", true)[0].Text = "admin";
					authForm.Controls.Find("pwdTB", true)[0].Text = "secret";
					((Button)authForm.Controls.Find(button, true)[0]).PerformClick();
				}
			};
			timer.Start();
			wmiCheck.Check();
			timer.Dispose();
		}

		[Fact]
		public void VirtualDirectoryUserIsCompared()
		{
			var adsiCheck = Picked.Check<ADSICheck>(new SystemChecks(), Category.AppSrv);
			// The virtual directory's settings are read from this key, so its AnonymousUserName
			// decides the result.
			using (new TempKey(@"SOFTWARE\DetectorTool\Metabase\W3SVC\1\root\OAWeb", "AnonymousUserName", "OAAccessUser"))
			{
				adsiCheck.Check();
				Assert.True(adsiCheck.IsConform);
				Assert.Equal("目录权限正确", adsiCheck.ResultString);
			}
			using (new TempKey(@"SOFTWARE\DetectorTool\Metabase\W3SVC\1\root\OAWeb", "AnonymousUserName", "IUSR_WEB"))
			{
				adsiCheck.Check();
				Assert.False(adsiCheck.IsConform);
				Assert.Equal("OAWeb目录没有被设为OAAccessUser", adsiCheck.ResultString);
			}
		}

		[Fact]
		public void IncompatibleAntivirusIsFoundByItsKey()
		{
			var avCheck = Picked.Check<AVCheck>(new SystemChecks(), Category.DataSrv);
			// With no listed antivirus key present, the check passes and reports nothing
			// installed.
			avCheck.Check();
			Assert.True(avCheck.IsConform);
			Assert.False(avCheck.IsInstalled);

			// The key alone, with no value, is enough to count as installed.
			using (new TempKey(@"SOFTWARE\JIANGMIN"))
			{
				avCheck.Check();
				Assert.False(avCheck.IsConform);
				Assert.True(avCheck.IsInstalled);
				Assert.Equal("请删除杀毒软件，或者更换杀毒产品", avCheck.TodoString);
			}
		}

		[Fact]
		public void PermissionsOutsideNtfsPass()
		{
			var aclCheck = Picked.Check<AclCheck>(new SystemChecks(), Category.Client);
			string folder = Path.GetTempPath();
			// Guards the premise: the folder must not be NTFS, so the path the check takes for
			// other file systems is the one tested.
			Assert.NotEqual("NTFS", new DriveInfo(folder).DriveFormat);

			Assert.True(aclCheck.Check(folder, "Administrators", AccessType.GENERIC_READ | AccessType.SYNCHRONIZE));
			Assert.Equal(string.Empty, aclCheck.ResultString);
		}

		[Fact]
		public void ServerAddressResolvesBothWays()
		{
			// The port suffix is dropped from HostName when the check is set up, as the next
			// assertion shows.
			var dnsCheck = Picked.Check<DNSCheck>(new SystemChecks { HostName = "127.0.0.1:80" }, Category.Client);
			Assert.Equal("127.0.0.1", dnsCheck.HostName);
			dnsCheck.Check();
			Assert.True(dnsCheck.IsConform);
			Assert.Equal("DNS解析正常", dnsCheck.ResultString);
		}

		[Fact]
		public void DatabaseServerVersionIsRead()
		{
			var sqlCheck = Picked.Check<SQLCheck>(new SystemChecks(), Category.DataSrv);
			// With neither database key present, the advice names both products.
			sqlCheck.Check();
			Assert.False(sqlCheck.IsConform);
			Assert.Equal("没有安装数据库", sqlCheck.ResultString);
			Assert.Equal("请安装SQL Server 2000或请安装SQL Server 2005", sqlCheck.TodoString);

			// Only the second product's key is created; finding one is enough to pass.
			using (new TempKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL.1\MSSQLServer\CurrentVersion", "CurrentVersion", "9.00.1399.06"))
			{
				sqlCheck.Check();
				Assert.True(sqlCheck.IsConform);
				Assert.Equal("已安装SQL Server 2005，版本9.00.1399.06", sqlCheck.ResultString);
			}
		}
	}
}
