/*
 * Tests that need the patched release installed as an application server, placed in the
 * "installed" collection so they don't run in parallel with other classes in that collection. They
 * read the version and its roles, check the startup file, and drive the main window through its
 * start button.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using UFida.U8.PUB.DetectorTool;
using Xunit;

namespace DetectorTool.Tests
{
	/// <summary>With the release with SP1 installed as an application server.</summary>
	[Collection("installed")]
	public class InstalledTests
	{
		[Fact]
		public void InstalledVersionAndRolesAreRead()
		{
			U8Version version = U8Version.GetCurrentInstalledVersion();

			Assert.Equal("U870SP1", version.RegName);
			Assert.True(version.IsPatchVersion);
			// Patchname keeps its trailing spaces, which reappear in the label and result texts
			// below.
			Assert.Equal("SP1  ", version.Patchname);
			Assert.True(version.IsAppserver);
			Assert.False(version.IsClient);
			Assert.False(version.IsDbServer);
		}

		[Fact]
		public void StartupFileIsInPlace()
		{
			var filesCheck = Picked.Check<FilesRegistCheck>(new SystemChecks(), Category.AppSrv);
			filesCheck.Check();
			Assert.True(filesCheck.IsConform);
			Assert.Equal("U870 SP1  ：启动文件存在", filesCheck.ResultString);
		}

		[Fact]
		public void MainWindowRunsTheServerChecksFromItsStartButton()
		{
			var mainForm = new MainForm();
			string[] rows = null;
			string report = null;
			var timer = new Timer { Interval = 200 };
			// The tick runs inside ShowDialog's message loop, so it clicks Start, collects the
			// rows and report, then closes the window to let Show return.
			timer.Tick += (sender, e) =>
			{
				timer.Stop();
				mainForm.Controls["txtAuthHostname"].Text = "127.0.0.1";
				((Button)mainForm.Controls["btnStart"]).PerformClick();
				rows = ((ListView)mainForm.Controls["lvChecks"]).Items.Cast<ListViewItem>()
					.Select(item => item.ImageKey + " " + item.Text + " " + item.SubItems[1].Text).ToArray();
				report = mainForm.Controls["txtReport"].Text;
				mainForm.Close();
			};
			timer.Start();

			((IMainForm)mainForm).Show();

			Assert.Equal("已安装版本：U870 SP1  ", mainForm.Controls["lblVersion"].Text);
			Assert.Equal(new[] { "加密服务", "POP3服务", "文件服务", "SMTP服务", "虚拟目录权限设置", "杀毒软件", "检测目录权限", "安装文件" },
				rows.Select(row => row.Split(' ')[1]));
			Assert.Contains("wrong 加密服务 端口4630连接失败", rows);
			Assert.Contains("right 杀毒软件 没有安装与U8ERP不兼容的杀毒软件", rows);
			Assert.Contains("right 安装文件 U870 SP1  ：启动文件存在", rows);
			Assert.StartsWith("加密服务\r\n\t检测结果:端口4630连接失败\t建议:检测加密服务是否打开\r\n", report);
		}
	}
}
