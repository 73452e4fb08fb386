/*
 * Reports which prerequisites are present on the machine by reading registry values, checking for
 * system DLLs and querying the current user's role. Every member is static and evaluated on
 * demand, except ShellVersion, which is read once. The four Boolean check methods return false on
 * any exception. ExcelPath caches the path it finds and sets ExcelVersion as a side effect, so
 * ExcelVersion stays 0 until ExcelPath has been read.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

namespace PelbeVio.Stages
{
    public static class SysInfo
    {
        public static String VstoInstaller
        {
            get
            {
                // Registry.GetValue returns null when the key is missing and the "" default when
                // only the value is missing, and both count as absent. The native key is tried
                // before the Wow6432Node one.
                String value = (String)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\VSTO Runtime Setup\v4", "InstallerPath", "");
                if (!String.IsNullOrEmpty(value))
                {
                    return value;
                }

                value = (String)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\VSTO Runtime Setup\v4", "InstallerPath", "");
                if (String.IsNullOrEmpty(value))
                {
                    // Callers get null, not an empty string, when neither key yields a path.
                    return null;
                }
                return value;
            }
        }
        public static Boolean WindowsInstaller()
        {
            try
            {
                // Expanding %windir% makes the path follow the actual Windows directory rather
                // than a fixed drive.
                return File.Exists(Environment.ExpandEnvironmentVariables(@"%windir%\System32\msi.dll"));
            }
            catch
            {
                return false;
            }
        }

        public static Boolean WindowsImagingComponents()
        {
            try
            {
                return File.Exists(Environment.ExpandEnvironmentVariables(@"%windir%\System32\WindowsCodecs.dll"));
            }
            catch
            {
                return false;
            }

        }

        public static Boolean VisualCpp()
        {
            try
            {
                // On a 64-bit OS this reads ...\WOW6432Node\...\red\amd64\1033, and on a 32-bit OS
                // ...\red\x86\1033. Any Version value there passes, whatever it contains.
                return Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE" +
                    (Environment.Is64BitOperatingSystem ? @"\WOW6432Node" : "") +
                    @"\Microsoft\DevDiv\VC\Servicing\10.0\red\" +
                    (Environment.Is64BitOperatingSystem ? "amd64" : "x86")
                    + @"\1033", "Version", null) != null;
            }
            catch
            {
                return false;
            }
        }

        public static Boolean Vsto()
        {
            try
            {
                // Only the major part is compared: "10.0.60828" splits to "10" and passes. A
                // missing value gives the default "0" and fails. A missing key gives null, so
                // ToString throws and the catch returns false.
                return int.Parse(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE" +
                    (Environment.Is64BitOperatingSystem ? @"\WOW6432Node" : "")
                    + @"\Microsoft\VSTO Runtime Setup\v4R", "Version", "0").ToString().Split('.')[0]) >= 10;
            }
            catch
            {
                return false;
            }
        }

        public static Guid RegPanelGuid => new Guid("57023d67-57db-fdf0-570d-57da0a3a1bf3");

        public static Boolean UserHasAdminRights
        {
            get
            {
                // The role check uses the identity of the current process.
                var currId = WindowsIdentity.GetCurrent();
                var win = new WindowsPrincipal(currId);
                return win.IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        public static String LastStartedVersion
        {
            get
            {
                var version = (String)Registry.GetValue(@"HKEY_CURRENT_USER\Software\FenneNia\PelbeVio", @"LastStartedVersion", "0.0.0.0");
                if (!String.IsNullOrEmpty(version))
                {
                    return version;
                }
                return "0.0.0.0";
            }
        }

        /// <summary>
        /// Initialized once with the class's static state and not re-read afterwards.
        /// </summary>
        public static String ShellVersion { get; } = FileVersionInfo.GetVersionInfo(Environment.SystemDirectory + @"\shell32.dll").FileVersion;
        /// <summary>
        /// Assigned only inside ExcelPath, so reads made before ExcelPath has run return 0.
        /// </summary>
        public static Int32 ExcelVersion { get; private set; } = 0;

        /// <summary>
        /// Cache for ExcelPath. It stays empty when nothing is found, so a failed lookup is
        /// repeated on every read.
        /// </summary>
        private static String excelpath = "";
        public static String ExcelPath
        {
            get
            {
                if (!String.IsNullOrEmpty(excelpath))
                {
                    return excelpath;
                }
                try
                {
                    // Scans version keys from 20.0 down to 10.0 and stops at the first match, so
                    // the newest version that has excel.exe is taken.
                    for (Int32 i = 20; i >= 10; i--)
                    {
                        // The InstallRoot Path is joined directly with "excel.exe", so the lookup
                        // only succeeds when the stored directory ends with a backslash.
                        var s = Registry.GetValue($@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Office\{i}.0\Common\InstallRoot", "Path", "")?.ToString() ?? "";
                        if (!String.IsNullOrEmpty(s) && File.Exists(s + "excel.exe"))
                        {
                            excelpath = s + "excel.exe";
                            ExcelVersion = i;
                            break;
                        }
                        else
                        {
                            // Falls back to the Excel-specific InstallRoot for the same version
                            // before moving to the next lower one.
                            s = Registry.GetValue($@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Office\{i}.0\Excel\InstallRoot", "Path", "")?.ToString() ?? "";
                            if (!String.IsNullOrEmpty(s) && File.Exists(s + "excel.exe"))
                            {
                                excelpath = s + "excel.exe";
                                ExcelVersion = i;
                                break;
                            }

                        }
                    }
                    // Runs only when no Office version key led to an existing excel.exe.
                    if (String.IsNullOrEmpty(excelpath))
                    {
                        var path = (String)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Extensions", "xls", "");
                        if (String.IsNullOrEmpty(path))
                        {
                            path = (String)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Extensions", "xls", "");
                        }
                        if (!String.IsNullOrEmpty(path))
                        {
                            // Here the version comes from the file's major version instead of the
                            // loop index.
                            ExcelVersion = FileVersionInfo.GetVersionInfo(path).FileMajorPart;
                            excelpath = path;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is handed to LogFile.Log, and whatever path was found before
                    // the failure, possibly empty, is returned.
                    LogFile.Log(ex, "Logic/ExcelPath");
                }
                return excelpath;
            }
        }
    }
}
