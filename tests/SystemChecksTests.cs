/*
 * Tests how SystemChecks picks checks for the installed roles, hands host names to them, and runs
 * and reports them. Each test builds a fresh SystemChecks and sets the installed category before
 * calling GetTodoList. The last test also subscribes to CheckCompleteEvent before CheckAll, then
 * reads GetReportText.
 */
using System.Collections.Generic;
using System.Linq;
using UFida.U8.PUB.DetectorTool;
using Xunit;

namespace DetectorTool.Tests
{
	/// <summary>The rules that picking, running and reporting rest on.</summary>
	public class SystemChecksTests
	{
		private static List<string> Titles(Category installed)
		{
			var systemChecks = new SystemChecks();
			systemChecks.SetInstalledCateCategory(installed);
			return systemChecks.GetTodoList().Select(check => check.Title).ToList();
		}

		[Fact]
		public void ChecksArePickedByRole()
		{
			List<string> clientAndServer = Titles(Category.Client | Category.AppSrv);
			Assert.Contains("检测目录权限", clientAndServer);
			Assert.Contains("DNS解析检测", clientAndServer);
			Assert.Contains("加密服务", clientAndServer);
			Assert.DoesNotContain("数据库", clientAndServer);
			// The version check runs on a client alone.
			Assert.DoesNotContain("检查U8客户端与服务端版本是否一致", clientAndServer);
			Assert.Contains("检查U8客户端与服务端版本是否一致", Titles(Category.Client));

			Assert.Equal(new[] { "杀毒软件", "数据库" }, Titles(Category.DataSrv));
			Assert.Empty(Titles(Category.None));
		}

		[Fact]
		public void HostNamesReachThePickedChecks()
		{
			var systemChecks = new SystemChecks();
			// Only "srv" reaches IISPortCheck, so the text after the colon is dropped.
			systemChecks.HostName = "srv:8080";
			systemChecks.AuthHostname = "auth";
			systemChecks.SetInstalledCateCategory(Category.Common);
			List<ICheck> todo = systemChecks.GetTodoList();

			Assert.Equal("srv", todo.OfType<IISPortCheck>().Single().HostName);
			Assert.Equal("auth", todo.OfType<AuthServerCheck>().Single().AuthHostname);
			Assert.Equal(string.Empty, todo.OfType<Pop3Check>().Single().Pop3Hostname);
		}

		[Fact]
		public void EveryCheckReportsEvenWhenItThrows()
		{
			var systemChecks = new SystemChecks();
			systemChecks.SetInstalledCateCategory(Category.AppSrv);
			List<ICheck> todo = systemChecks.GetTodoList();
			var completed = new List<ICheck>();
			// Attached before CheckAll so every run is seen; the sender is the finished check.
			systemChecks.CheckCompleteEvent += (sender, e) => completed.Add((ICheck)sender);

			// With no metabase key the directory check throws.
			systemChecks.CheckAll();

			Assert.Equal(todo, completed);
			Assert.False(todo.OfType<ADSICheck>().Single().IsConform);
			string report = systemChecks.GetReportText();
			// Each report entry is the title, CRLF, a tab and the result, with an optional tab and
			// suggestion.
			Assert.Contains("杀毒软件\r\n\t检测结果:没有安装与U8ERP不兼容的杀毒软件\r\n", report);
			Assert.Contains("加密服务\r\n\t检测结果:没有指定加密服务器\t建议:如果需要检测加密服务，请指明加密服务器\r\n", report);
		}
	}
}
