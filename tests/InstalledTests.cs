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
	}
}
