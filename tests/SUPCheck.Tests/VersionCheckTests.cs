using Xunit;

namespace SUPCheck.Tests
{
    /// <summary>
    /// The version rule App.IsSupLicenseValid applies before any server call (App itself is WPF
    /// and does not load under Mono): only a major or minor upgrade needs the plan check.
    /// </summary>
    public class VersionCheckTests
    {
        [Fact]
        public void OnlyAMajorOrMinorUpgradeNeedsTheCheck()
        {
            Assert.True(VersionCheck.DoesVersionsRequireSupCheck("5.1.3", "5.2.0"));
            Assert.True(VersionCheck.DoesVersionsRequireSupCheck("4.9", "5.0"));
            Assert.False(VersionCheck.DoesVersionsRequireSupCheck("5.2.1", "5.2.7"));
            Assert.False(VersionCheck.DoesVersionsRequireSupCheck("5.2", "4.9"));
        }
    }
}
