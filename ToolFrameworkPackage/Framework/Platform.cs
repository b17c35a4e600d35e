// Missing IPlatform of the ToolFrameworkPackage (registered by 004, built by 026
// ToolFramework.Create): the program's host services - paths and log files, versions,
// localisation from resources, services, restart and shutdown of the machine.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace ToolFrameworkPackage
{
    public class Platform : IPlatform, IHardwareManager<AudioEventArgs>
    {
        private readonly ITrace trace;

        private AudioWrapper audio;

        public Platform(ITrace trace)
        {
            this.trace = trace;
        }

        private static Assembly EntryAssembly => Assembly.GetEntryAssembly() ?? typeof(Platform).Assembly;

        public bool IsRunningAsUWP => false;

        public string Language { get; set; } = "English";

        public bool UserIsAdministrator => Environment.IsPrivilegedProcess;

        public Task Sleep(int milliSeconds) => Task.Delay(milliSeconds);

        public string GetAssemblyVersion(Type toolBase) => GetAssembly(toolBase).GetName().Version?.ToString() ?? string.Empty;

        public Assembly GetAssembly(Type tool) => tool.Assembly;

        /// <summary>
        /// The GUID the assembly declares, or a new one when it declares none.
        /// </summary>
        public Guid GenerateNewGuid(Assembly assembly)
        {
            var declared = assembly?.GetCustomAttribute<GuidAttribute>()?.Value;
            return Guid.TryParse(declared, out var guid) ? guid : Guid.NewGuid();
        }

        public string HtmlEncode(string description) => WebUtility.HtmlEncode(description ?? string.Empty);

        public string ToolLocalize(string key, Assembly toolBase) => Localize(key, toolBase);

        /// <summary>
        /// The key looked up in the assembly's resource tables; the key itself when none has it.
        /// </summary>
        public string Localize(string key, Assembly resourceAssembly)
        {
            if (resourceAssembly == null || string.IsNullOrEmpty(key))
            {
                return key;
            }

            foreach (var table in resourceAssembly.GetManifestResourceNames().Where(n => n.EndsWith(".resources", StringComparison.Ordinal)))
            {
                try
                {
                    var value = new ResourceManager(table.Substring(0, table.Length - ".resources".Length), resourceAssembly).GetString(key);
                    if (value != null)
                    {
                        return value;
                    }
                }
                catch (Exception)
                {
                }
            }

            return key;
        }

        public string HTMLLocalize(string key, Assembly resourceAssembly) => HtmlEncode(Localize(key, resourceAssembly));

        public string ExtractResource(Assembly a, string file) => ToolUtilities.ExtractResource(a, file);

        /// <summary>
        /// The program's data folder in the local application data; created when missing.
        /// </summary>
        public string AppDataPath(string serialNumber, string biosVersion)
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEVO", GetProgramName());
            Directory.CreateDirectory(path);
            return path;
        }

        public string GetVersion() => EntryAssembly.GetName().Version?.ToString() ?? string.Empty;

        public string GetProgramName() => EntryAssembly.GetName().Name ?? string.Empty;

        /// <summary>
        /// Program name, the commercial sales organisation when there is one, then the extension.
        /// </summary>
        public string GetLogFileName(string cso, string ext) =>
            string.IsNullOrEmpty(cso) ? $"{GetProgramName()}{ext}" : $"{GetProgramName()}_{cso}{ext}";

        public string GetFullLogPath(string cso, string serialNumber, string biosVersion, string extension) =>
            Path.Combine(AppDataPath(serialNumber, biosVersion), GetLogFileName(cso, extension));

        public bool WriteLogFile(string log, string cso, string serialNumber, string biosVersion, string ext)
        {
            try
            {
                File.WriteAllText(GetFullLogPath(cso, serialNumber, biosVersion, ext), log);
                return true;
            }
            catch (Exception e)
            {
                trace?.Error(e.Message, e.StackTrace);
                return false;
            }
        }

        public bool ServiceIsRunning(string serviceName)
        {
            try
            {
                using var service = new ServiceController(serviceName);
                return service.Status == ServiceControllerStatus.Running;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts this program again once after the next sign-in (RunOnce).
        /// </summary>
        public void ScheduleRestartAfterReboot()
        {
            using var key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\RunOnce");
            key.SetValue(GetProgramName(), $"\"{Environment.ProcessPath}\"");
        }

        public void Reboot(TimeSpan delay = default) => RunShutdown("/r", delay);

        public void Shutdown(TimeSpan delay = default) => RunShutdown("/s", delay);

        private void RunShutdown(string mode, TimeSpan delay)
        {
            trace?.Info($"shutdown {mode} in {delay}");
            Process.Start(new ProcessStartInfo(Path.Combine(Environment.SystemDirectory, "shutdown.exe"), $"{mode} /t {(int)delay.TotalSeconds}")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
            });
        }

        /// <summary>
        /// The audio playback device the audio tests take (036 EventTest.AddHardware, 055
        /// AudioToneTest); null when the machine's audio endpoints can't be opened.
        /// </summary>
        public IHardware<AudioEventArgs> GetDefault()
        {
            try
            {
                return audio ??= new AudioWrapper();
            }
            catch (Exception e)
            {
                trace?.Error(e.Message, e.StackTrace);
                return null;
            }
        }
    }
}
