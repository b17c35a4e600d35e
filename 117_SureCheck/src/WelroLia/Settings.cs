/*
 * Holds the user's settings and stores them as JSON in a per-machine app-data folder, with the
 * file named after the cso value. Create builds defaults from the platform, then uses the file's
 * contents instead when the file exists. In that case it recomputes RepairMode and fills in
 * FileName and SearchPaths if the file lacks them.
 */
namespace WelroLia
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Newtonsoft.Json;
    using ToolFrameworkPackage;

    public class Settings
    {
        public string CSO { get; set; } = "";
        public List<Guid> StagedToolIds { get; set; } = new List<Guid>();
        public int WindowHeight { get; set; } = 768;
        public int WindowWidth { get; set; } = 1024;
        /// <summary>
        /// 20 minutes, which is 1,200,000 ms.
        /// </summary>
        public long DurationMs { get; set; } = (long)TimeSpan.FromMinutes(20).TotalMilliseconds;

        public Settings()
        {

        }

        public Settings(IPlatform platform, string cso)
        {
            // Case-insensitive test: any program name containing "repair" in any letter case turns
            // this on.
            RepairMode = platform.GetProgramName().ToLowerInvariant().Contains("repair");
            // The ?. operator passes null for both the serial number and the BIOS version when
            // SystemInfo.Instance is null.
            FileName = Path.Combine(platform.AppDataPath(SystemInfo.Instance?.SerialNumber, SystemInfo.Instance?.BiosVersion), cso + ".settings.json");
            SearchPaths = new List<string>() { "tools" };
        }

        public static Settings Create(IPlatform platform, string cso)
        {
            Settings settings = new Settings(platform, cso);
            try
            {
                if (File.Exists(settings.FileName))
                {
                    string json = File.ReadAllText(settings.FileName);
                    // Deserialization takes FileName and SearchPaths from the file, and null JSON
                    // content would make loadedSettings null and throw below.
                    var loadedSettings = JsonConvert.DeserializeObject<Settings>(json);
                    // RepairMode always reflects the running program, never the value stored in
                    // the file.
                    loadedSettings.RepairMode = platform.GetProgramName().ToLowerInvariant().Contains("repair");
                    loadedSettings.FileName = loadedSettings.FileName ?? settings.FileName;
                    loadedSettings.SearchPaths = loadedSettings.SearchPaths ?? settings.SearchPaths;
                    return loadedSettings;
                }
                else
                {
                    return settings;
                }
            }
            catch (Exception)
            {
                // Any exception after construction, such as an unreadable file or invalid JSON,
                // returns the defaults; exceptions thrown by the constructor itself are not caught
                // here.
                return settings;
            }
        }


        public string FileName { get; set; }
        public bool RepairMode { get; set; }
        public int ZoomLevel { get; set; }
        public List<string> SearchPaths { get; set; }

        public string Copyright => Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
    }
}
