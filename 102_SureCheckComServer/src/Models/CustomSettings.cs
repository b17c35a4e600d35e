/*
 * Holds per-CSO user settings and loads them from a JSON file in the platform's app data folder.
 * Create builds a default instance first; if that instance's file exists, it returns the
 * deserialized copy with repair mode recomputed from the program name and missing path values
 * filled from the defaults. Any exception while reading or parsing returns the defaults.
 */
using Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ToolFrameworkPackage;

namespace SureCheckComServer.Models {
	public class CustomSettings : ISettings {
		public static CustomSettings Create(IPlatform platform, string cso) {
			CustomSettings settings = new CustomSettings(platform, cso);

			try {
				if (File.Exists(settings.FileName)) {
					// Deserialization uses the parameterless constructor, so fields missing from
					// the JSON keep their initializer values, while FileName and SearchPaths stay
					// null.
					CustomSettings loadedSettings = JsonConvert.DeserializeObject<CustomSettings>(File.ReadAllText(settings.FileName));

					// Assert Repair Mode.
					loadedSettings.RepairMode = platform.GetProgramName().ToLowerInvariant().Contains("repair");
					loadedSettings.FileName = loadedSettings.FileName ?? settings.FileName;
					loadedSettings.SearchPaths = loadedSettings.SearchPaths ?? settings.SearchPaths;

					return loadedSettings;
				}

				return settings;
			} catch (Exception) {
				return settings;
			}
		}

		public string Cso { get; set; } = "";
		public List<Guid> StagedToolIds { get; set; }= new List<Guid>();
		public int WindowHeight { get; set; } = 768;
		public int WindowWidth { get; set; } = 1024;
		/// <summary>
		/// 20 minutes, which is 1,200,000 ms.
		/// </summary>
		public long DurationMs { get; set; } = (long)new TimeSpan(0, 20, 0).TotalMilliseconds;

		public CustomSettings() {
		}

		public CustomSettings(IPlatform platform, string cso) {
			this.RepairMode = platform.GetProgramName().ToLowerInvariant().Contains("repair");

			// Where will we store extra settings?
			this.FileName = Path.Combine(platform.AppDataPath, cso + ".settings.json");

			SearchPaths = new List<string>() { "tools" };
		}

		public string FileName { get; set; }

		public bool RepairMode { get; set; }

		public int ZoomLevel { get; set; }

		public List<string> SearchPaths { get; set; }

		public string Copyright { get { return Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright; } }
	}
}
