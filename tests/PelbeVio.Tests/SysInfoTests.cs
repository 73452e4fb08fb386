/*
 * Tests the registry readings of SysInfo and UUID. Each reading runs with a value set or removed
 * by WithValue and restored afterwards. Together they cover the VSTO runtime version check, the
 * installer path fallback, the choice of Excel path and version, and the machine-based ID.
 */
using System.IO;
using PelbeVio.Helpers;
using PelbeVio.Stages;
using Xunit;

namespace PelbeVio.Tests
{
    public class SysInfoTests : Host
    {
        /// <summary>
        /// Only a major version of 10 or more counts; a missing value or one prefixed with "v"
        /// counts as not installed.
        /// </summary>
        [Theory]
        [InlineData("10.0.60724", true)]
        [InlineData("9.0.30729", false)]
        [InlineData(null, false)]
        [InlineData("v10.0", false)]
        public void Vsto_FromMajorVersion10Up(string version, bool installed)
        {
            WithValue(@"SOFTWARE\WOW6432Node\Microsoft\VSTO Runtime Setup\v4R", "Version", version,
                () => Assert.Equal(installed, SysInfo.Vsto()));
        }

        [Fact]
        public void VstoInstaller_FallsBackTo32BitKey()
        {
            // The 64-bit key's value is removed, so the path must come from the Wow6432Node key.
            WithValue(@"SOFTWARE\Microsoft\VSTO Runtime Setup\v4", "InstallerPath", null,
                () => WithValue(@"SOFTWARE\Wow6432Node\Microsoft\VSTO Runtime Setup\v4", "InstallerPath", "/opt/vsto/VSTOInstaller",
                    () => Assert.Equal("/opt/vsto/VSTOInstaller", SysInfo.VstoInstaller)));
        }

        [Fact]
        public void ExcelPath_TakesNewestVersionWhoseInstallRootHoldsExcel()
        {
            // The trailing slash lets expected paths be built by plain concatenation.
            var office16 = Directory.CreateDirectory("office16").FullName + "/";
            var office14 = Directory.CreateDirectory("office14").FullName + "/";
            File.WriteAllText(office16 + "excel.exe", "");
            File.WriteAllText(office14 + "excel.exe", "");
            WithValue(@"SOFTWARE\Microsoft\Office\16.0\Common\InstallRoot", "Path", office16,
                () => WithValue(@"SOFTWARE\Microsoft\Office\14.0\Excel\InstallRoot", "Path", office14, () =>
                {
                    // Both folders hold excel.exe; 16.0 wins over 14.0, and its major number is
                    // the reported version.
                    Assert.Equal(office16 + "excel.exe", SysInfo.ExcelPath);
                    Assert.Equal(16, SysInfo.ExcelVersion);
                }));
        }

        [Fact]
        public void UUID_EightUpperCaseHexDigitsFollowingMachineGuid()
        {
            const string hex = "^[0-9A-F]{8}$";
            // The current ID must be exactly eight uppercase hex digits.
            Assert.Matches(hex, UUID.Current.ToString());
            string first = null, second = null;
            // Each MachineGuid value gives its own ID, so two different values must not collide.
            WithValue(@"SOFTWARE\Microsoft\Cryptography", "MachineGuid", "6f1c2a8e-3b4d-4e5f-9a0b-1c2d3e4f5a6b", () => first = new UUID().ToString());
            WithValue(@"SOFTWARE\Microsoft\Cryptography", "MachineGuid", "0d9e8f7a-6b5c-4d3e-8f2a-1b0c9d8e7f6a", () => second = new UUID().ToString());
            Assert.Matches(hex, first);
            Assert.NotEqual(first, second);
        }
    }
}
