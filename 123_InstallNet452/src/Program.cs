/*
 * Checks the local machine registry for a .NET Framework 4 release number at or above a fixed
 * minimum. When that check fails, it downloads the offline installer into a fresh temporary folder
 * and runs it with passive, no-restart switches. Main hides its console window, runs the check,
 * and attempts the install only if the check fails. It then checks again, so the exit code
 * reflects the machine's final state: 0 when the release is found, 1 otherwise.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace InstallNet452
{
    /// <summary>
    /// The program is designed to check if .NET framework 4.5.2 is installed
    /// or not. If not found, it installs a downloaded .exe (from Microsoft's
    /// website) under a silent mode.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Mimimum Registry.Release value for .NET Framework 4.5.2
        /// </summary>
        private const Int32 NETFRAMEWORK_MINIMUM_RELEASE = 379893;

        /// <summary>
        /// Native calls used only by Main to find and hide the process's own console window.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr GetConsoleWindow();

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int ShowHide);

        /// <summary>
        /// All progress goes to standard output, so once the window is hidden it is seen only if
        /// output is redirected.
        /// </summary>
        static void LogMessage(string msg)
        {
            Console.WriteLine(msg);
        }

        /// <summary>
        /// Returns true if the .NET Framework 4.5.2 is installed; otherwise, false.
        /// </summary>
        static bool IsDotNetFramework45Installed()
        {
            Boolean isDotNetFramework451Installed = false;
            LogMessage("checking if .net framework 4.5 is installed");

            //Microsoft .NET Framework 4.5.2
            //https://msdn.microsoft.com/en-us/library/ms143356(v=vs.110).aspx
            string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
            // OpenSubKey returns null when the key is absent, which leaves the result false.
            RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(subkey);

            if (ndpKey != null)
            {
                var value = ndpKey.GetValue("Release");
                if (value != null)
                {
                    // The value is parsed through its string form, and a non-numeric value makes
                    // Convert.ToInt32 throw. For example, 379892 gives false, while 379893 or
                    // higher gives true.
                    Int32 releaseValue = Convert.ToInt32(value.ToString());
                    if (releaseValue >= NETFRAMEWORK_MINIMUM_RELEASE)
                    {
                        LogMessage(".net framework 4.5 or later installed, " +
                            $"Release number is: {releaseValue}");
                        isDotNetFramework451Installed = true;
                    }
                }
            }

            return isDotNetFramework451Installed;
        }

        /// <summary>
        /// Downloads a .NET Framework 4.5.2 installer (using internet) and
        /// run the installation using silent mode.
        /// </summary>
        static Boolean InstallNetFrameworkFromInternet()
        {
            // A random name gives each run its own folder, so an earlier download is never reused.
            string installerDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(installerDir);
            string installerName = Path.Combine(installerDir, "netInstaller.exe");
            string downloadLink = @"https://download.microsoft.com/download/E/2/1/E21644B5-2DF2-47C2-91BD-63C560427900/NDP452-KB2901907-x86-x64-AllOS-ENU.exe";
            // OR-ing adds TLS 1.2 to the enabled protocols without dropping the others, and it
            // must happen before the download starts.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            //Download
            LogMessage($"Downloading .Net framework installer from {downloadLink}");
            using (WebClient wCli = new WebClient())
            {
                wCli.DownloadFile(downloadLink, installerName);
            }

            //Install
            LogMessage($"Installing .Net framework installer from {installerName}");
            // Redirecting standard output requires UseShellExecute to be false.
            Process installerExe = new Process {
                StartInfo = new ProcessStartInfo {
                    FileName = installerName,
                    Arguments = @"/norestart /passive",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };

            installerExe.Start();
            // Reading until the installer closes its output stream is how this method waits for it
            // to finish.
            while (!installerExe.StandardOutput.EndOfStream)
            {
                LogMessage(installerExe.StandardOutput.ReadLine());
            }

            // Success is judged by reading the registry again, not by the installer's exit code.
            return IsDotNetFramework45Installed();
        }

        static int Main(string[] args)
        {
            LogMessage("Checking .Net framework dependency ...");

            //Hide the console window
            var handle = GetConsoleWindow();
            if (handle != IntPtr.Zero)
            {
                ShowWindow(handle, 0); // 0 = SW_HIDE
            }

            int retVal = 0;
            if (!IsDotNetFramework45Installed())
            {
                try
                {
                    // The returned value is not used here, because the recheck below decides the
                    // exit code.
                    InstallNetFrameworkFromInternet();
                }
                catch
                {
                    LogMessage("Installation failed unexpectedly.");
                }               
            }

            //Recheck the installation.
            if (!IsDotNetFramework45Installed())
            {
                LogMessage("Failed to install");
                // A nonzero exit code tells the caller that the required release is still missing.
                retVal = 1;
            }
            
            return retVal;
        }
    }
}
