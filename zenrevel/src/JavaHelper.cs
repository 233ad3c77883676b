/*
 * Finds the installed Java runtime's version and looks up program install folders in the Windows
 * registry. The parameterless findJavaVersion gets a Java home from GetJavaInstallationPath and
 * runs bin\Java.exe from there. It falls back to java.exe on the search path when that file is
 * absent or the lookup throws. The other overload launches java -version and parses the first line
 * it writes to standard error.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace zenrevel
{
    public class JavaHelper
    {
        public static string findJavaVersion() {

            try
            {
                // Any exception from the home lookup lands in the catch below, which also falls
                // back to java.exe on the search path.
                string javaexepath = Path.Combine(GetJavaInstallationPath(), "bin\\Java.exe"); 
                if(File.Exists(javaexepath)) {
                    return findJavaVersion(Path.GetDirectoryName(javaexepath));
                }
                return findJavaVersion("");
            }
            catch (Exception ioEx)
            {
                zenrevel.Logger.Error("Exception is " + ioEx.Message);
                return findJavaVersion("");
            }  

        }

        /// <summary>
        /// Returns the part of the reported version before its first underscore, or an empty string
        /// on any failure. For a first line of java version "1.8.0_281", the third space-separated
        /// token with its quotes removed is 1.8.0_281, which gives 1.8.0. A version with no
        /// underscore, such as 17.0.2, yields an empty string.
        /// </summary>
        public static string findJavaVersion(string pathJava) {
            string version = string.Empty;
            try {
                ProcessStartInfo processInfo = new ProcessStartInfo();
                Process process;

                if (!string.IsNullOrEmpty(pathJava))
                {
                    if(!pathJava.EndsWith("\\")) {
                        pathJava += "\\";
                    }
                    processInfo.FileName = pathJava + "java.exe";
                }
                else
                    processInfo.FileName = "java.exe";
                processInfo.Arguments = " -version";
        
                // java -version writes its banner to standard error, so only that stream is
                // redirected and read; redirection requires UseShellExecute to be false.
                processInfo.RedirectStandardError = true;
                processInfo.UseShellExecute = false;
                processInfo.CreateNoWindow = true;

                process = Process.Start(processInfo);                
                string res = process.StandardError.ReadLine();
                process.WaitForExit();
                process.Dispose();

                version = res.Split(' ')[2].Replace("\"", "");
            }catch (Exception ex){
                version = string.Empty;
                zenrevel.Logger.Error("Exception is " + ex.Message);
            }

            var parts = version.Split('_');
            if(parts.Length > 1)
                return parts.First();
            return string.Empty;
        }

        /// <summary>
        /// JAVA_HOME wins when it is set and non-empty. Otherwise the CurrentVersion value of the
        /// Java Runtime Environment key names the subkey whose JavaHome value is returned. On
        /// 64-bit Windows the 64-bit registry view is opened explicitly, so a 32-bit process is not
        /// redirected to the 32-bit view.
        /// </summary>
        private static string GetJavaInstallationPath()
        {
            string environmentPath = Environment.GetEnvironmentVariable("JAVA_HOME");

            if (!string.IsNullOrEmpty(environmentPath))
            {
                return environmentPath;
            }
            string javaKey = @"SOFTWARE\JavaSoft\Java Runtime Environment\";
            if (!Environment.Is64BitOperatingSystem) {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(javaKey)) {
                    string currentVersion = rk.GetValue("CurrentVersion").ToString();
                    using (RegistryKey key = rk.OpenSubKey(currentVersion)) {
                        return key.GetValue("JavaHome").ToString();
                    }
                }
            } else {
                using (RegistryKey hlmKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)) {
                    using (RegistryKey rk = hlmKey.OpenSubKey(javaKey))
                    {
                        string currentVersion = rk.GetValue("CurrentVersion").ToString();
                        using (RegistryKey key = rk.OpenSubKey(currentVersion))
                        {
                            return key.GetValue("JavaHome").ToString();
                        }

                  }
                }
            }
        }

        /// <summary>
        /// Searches only the 64-bit view and returns the InstallLocation of the first uninstall
        /// entry, in subkey enumeration order, whose DisplayName contains findByName as a
        /// case-sensitive substring. Returns null when the Uninstall key is absent or nothing
        /// matches.
        /// </summary>
        public static string checkInstalled(string findByName)
        {
            using (RegistryKey hlmKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                string registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                using (RegistryKey key = hlmKey.OpenSubKey(registry_key))
                if (key != null)
                {
                    foreach (RegistryKey subkey in key.GetSubKeyNames()
                                                      .Select(keyName => key.OpenSubKey(keyName)))
                    using (subkey)
                    {
                        string name = subkey.GetValue("DisplayName") as string;
                        if (name != null && name.Contains(findByName))
                        {
                            return subkey.GetValue("InstallLocation").ToString();
                        }
                    }

                    key.Close();
                }
            }
            return null;
        }
    }

}
