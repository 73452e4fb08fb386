using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using PelbeVio.Properties;

namespace PelbeVio.Stages
{
    public static class Install
    {
        /// <summary>
        /// Trusts the publisher's certificate for the current user, so that the signed add-in
        /// installs without a prompt.
        /// </summary>
        public static Boolean WavePointCertificate()
        {
            try
            {
                var cert = new X509Certificate2(Resources.WavePoint);
                foreach (var name in new[] { StoreName.TrustedPublisher, StoreName.Root })
                {
                    var store = new X509Store(name, StoreLocation.CurrentUser);
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(cert);
                    store.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.Log(ex, "Install/WavePointCertificate");
                return false;
            }
        }

        /// <summary>
        /// Removes the ClickOnce cache from which VSTO add-ins run, so that the next install
        /// starts clean.
        /// </summary>
        public static Boolean ClearAddinsCache()
        {
            var cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Apps", "2.0");
            try
            {
                if (Directory.Exists(cache))
                {
                    Directory.Delete(cache, true);
                }
                return !Directory.Exists(cache);
            }
            catch (Exception ex)
            {
                LogFile.Log(ex, "Install/ClearAddinsCache");
                return false;
            }
        }

        /// <summary>
        /// Installs the add-in's manifest from AddIn\lang (or AddIn\lang\version) beside the exe
        /// with the VSTO installer and returns its exit code; 0 is success.
        /// </summary>
        public static Int32 PelbeVio(String lang, String version)
        {
            var installer = SysInfo.VstoInstaller;
            if (installer == null)
            {
                "VSTO installer not found".Log("Install/PelbeVio");
                return -1;
            }
            var manifest = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath),
                "AddIn", lang, version ?? "", "PelbeVio.vsto");
            try
            {
                var info = new ProcessStartInfo(installer, $"/Install \"{manifest}\" /Silent")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                };
                using (var process = Process.Start(info))
                {
                    var output = process.StandardOutput.ReadToEnd().Trim();
                    process.WaitForExit();
                    $"exit code {process.ExitCode}: {output}".Log("Install/PelbeVio");
                    return process.ExitCode;
                }
            }
            catch (Exception ex)
            {
                LogFile.Log(ex, "Install/PelbeVio");
                return -1;
            }
        }
    }
}
