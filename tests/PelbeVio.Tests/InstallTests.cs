/*
 * Tests the three Install steps against the test home that Host sets up. The certificate must land
 * in both user stores, the cache folder must be deleted, and the installer call must report
 * failure for a bad language folder or a missing installer path.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using PelbeVio.Stages;
using Xunit;

namespace PelbeVio.Tests
{
    public class InstallTests : Host
    {
        [Fact]
        public void WavePointCertificate_TrustsPublisher_FalseWhenStoreCannotBeWritten()
        {
            Assert.True(Install.WavePointCertificate());
            foreach (var name in new[] { StoreName.TrustedPublisher, StoreName.Root })
            {
                var store = new X509Store(name, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                // Each store must contain the certificate from the resources, found by its
                // subject.
                Assert.Contains(store.Certificates.Cast<X509Certificate2>(), cert => cert.Subject == "CN=SolreNia Nordics ApS");
                store.Close();
            }

            // Mono keeps the user's TrustedPublisher store in a folder: a file in its place can't be written.
            var trusted = Path.GetFullPath("home/config/.mono/certs/TrustedPublisher");
            // Putting a file in place of the store folder makes the store write fail, and
            // WavePointCertificate must catch this and return false.
            Directory.Delete(trusted, true);
            File.WriteAllText(trusted, "");
            try
            {
                Assert.False(Install.WavePointCertificate());
            }
            finally
            {
                File.Delete(trusted);
            }
        }

        [Fact]
        public void ClearAddinsCache_RemovesClickOnceCache()
        {
            var cache = Path.GetFullPath("home/data/Apps/2.0");
            Directory.CreateDirectory(Path.Combine(cache, "PelbeVio"));
            File.WriteAllText(Path.Combine(cache, "PelbeVio", "PelbeVio.dll"), "");
            Assert.True(Install.ClearAddinsCache());
            Assert.False(Directory.Exists(cache));
        }

        [Fact]
        public void PelbeVio_FailsForMissingManifestOrInstaller()
        {
            // No manifest exists under AddIn\xx, so the installer itself is expected to exit with
            // 1, which PelbeVio passes back.
            Assert.Equal(1, Install.PelbeVio("xx", null));

            // With the 64-bit InstallerPath removed, the call must not report success.
            WithValue(@"SOFTWARE\Microsoft\VSTO Runtime Setup\v4", "InstallerPath", null,
                () => Assert.NotEqual(0, Install.PelbeVio("en", null)));
        }
    }
}
