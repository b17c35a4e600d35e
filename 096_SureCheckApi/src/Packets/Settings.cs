/*
 * Holds window, run and mode settings with built-in defaults. Four flags raise change notification
 * through SetProperty. Initialize can replace this object with one loaded from the JSON file at
 * FileName, so FileName must be set first. When the file is missing, or anything in loading fails,
 * Initialize returns this instance unchanged. Otherwise it returns a freshly deserialized Settings
 * whose RepairMode is recomputed from the program name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SureCheckApi.AbstractClasses;
using Interfaces;
using SureCheckApi.Models;

namespace SureCheckApi.Packets
{
        public class Settings : BaseNotifyPropertyChanges, ISettings
        {
                //File location for JSON Settings file
                public string FileName { get; set; }

                public string CSO { get; set; } = Strings.DefaultCSO;

                /// <summary>
                /// The four notifying properties store into private fields through SetProperty.
                /// RepairMode passes Strings.RepairMode as the property name, while the others use
                /// nameof.
                /// </summary>
                public bool RepairMode
                {
                        get { return _repairMode; }
                        set { SetProperty(ref _repairMode, value, Strings.RepairMode); }
                }


                public bool IsDrcMode
                {
                        get { return _isDrcMode; }
                        set { SetProperty(ref _isDrcMode, value, nameof(IsDrcMode)); }
                }

                public bool OpticareRepair
                {
                        get { return _opticareRepair; }
                        set { SetProperty(ref _opticareRepair, value, nameof(OpticareRepair)); }
                }

                public bool BatterySectionExpanded
                {
                        get { return _batterySectionExpanded; }
                        set { SetProperty(ref _batterySectionExpanded, value, nameof(BatterySectionExpanded)); }
                }

                public List<Guid> StagedToolIds { get; set; } = new List<Guid>();


                /// <summary>
                /// The default window is 1024 wide by 768 high.
                /// </summary>
                public int WindowHeight { get; set; } = 768;
                public int WindowWidth { get; set; } = 1024;

                //Hard 20 minute timeout
                public long DurationMs { get; set; } = (long)TimeSpan.FromMinutes(20).TotalMilliseconds;

                public int ZoomLevel { get; set; }

                public List<string> SearchPaths { get; set; }

                public string Copyright => Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;

                private readonly ToolFrameworkPackage.IPlatform platform;

                public Settings()
                {

                }

                /// <summary>
                /// Initialize needs platform once a settings file exists. Json.NET builds the
                /// loaded copy through the parameterless constructor, so that copy carries no
                /// platform of its own.
                /// </summary>
                public Settings(ToolFrameworkPackage.IPlatform platform)
                {
                        this.platform = platform;
                }

                /// <summary>
                /// Both outcomes return an already completed task; no work here runs
                /// asynchronously.
                /// </summary>
                public Task<ISettings> Initialize()
                {
                        try
                        {
                                //If settings file not found, load default
                                if(!File.Exists(FileName)) return Task.FromResult<ISettings>(this);

                                //Deserialize entire object graph from JSON file
                                var settings = JsonConvert.DeserializeObject<Settings>(File.ReadAllText(FileName));

                                //Repair mode is taken from the program name before returning object graph
                                settings.RepairMode = (platform.GetProgramName().ToLowerInvariant().Contains(Strings.sc_repairmode_uri));

                                return Task.FromResult<ISettings>(settings);
                        }
                        catch(Exception)
                        {
                                // Any failure falls back to this instance with its current values
                                // and discards the partial load. Failures include an unreadable or
                                // malformed file, JSON null, or a null platform.
                                return Task.FromResult<ISettings>(this);
                        }
                }

                private bool _repairMode;
                private bool _isDrcMode;
                private bool _opticareRepair;
                private bool _batterySectionExpanded;
        }
}
