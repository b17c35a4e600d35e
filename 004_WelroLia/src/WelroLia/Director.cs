using ZALRIRA.SharedLib.Extensions;
using WelroLia;
using System.Reactive.Linq;
using HPCDXSupportWrapper;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ZALRIRA.SharedLib;

namespace WelroLia
{
    public class Director : IDirector
    {
        #region Private Fields

        /// <summary>
        /// This holds one entry per GroupEnum. ToolGroups removes the old entry before it adds a
        /// new one.
        /// </summary>
        private readonly List<IToolGroup> LoadedToolGroups = new();
        /// <summary>
        /// These are the tools loaded so far, tracked by Id. Loads and uninstalls in ToolGroups
        /// skip any tool listed here.
        /// </summary>
        private List<ITool> ToolInstallBatch = new();

        /// <summary>
        /// The lookup is by exact runtime type. Subclasses, and StorageDiscovery closed over any
        /// other type argument, fall through to LockName_NONE.
        /// </summary>
        private readonly Dictionary<Type, string> lockDictionary = new()
        {
            { typeof(CDXFastCPUStressTest),  LockNames.LockName_STRESS_AND_TEMPERATURE},
            { typeof(CDXCPUStressTest),  LockNames.LockName_STRESS_AND_TEMPERATURE},
            { typeof(CDXNPUStressTest),  LockNames.LockName_THERMAL_ACCEL},
            { typeof(CDXStorageHealthMonitorTest),  LockNames.LockName_STORAGE},
            { typeof(StorageDiscovery<IInstanceDictionary<IHdd>>), LockNames.LockName_STORAGE},
        };

        private readonly global::Interfaces.ILocalizer Localizer;
        private readonly bool IsInServerMode;
        private readonly SystemConfigurationLogger SystemConfigLogger;

        #endregion Private Fields

        private IServiceProvider Services { get; }

        public Director(
            global::Interfaces.ILocalizer localizer,
            IServiceProvider provider,
            IToolFramework framework,
            bool isInServerMode = false)
        {
            Services = provider;
            Localizer = localizer;
            IsInServerMode = isInServerMode;
            // The logger receives the same server-mode flag as the director.
            SystemConfigLogger = new SystemConfigurationLogger(provider, framework, isInServerMode);
        }

        #region Test / groups

        private static string GetToolName(Type type)
        {
            // The lock name is appended with no separator, for example the type name directly
            // followed by LockName_NONE for an unlisted type.
            return type.Name + GetToolLockName(type);
        }

        /// <summary>
        /// This mapping is used only for display names in the test lists. It is separate from
        /// lockDictionary, which ToolLockName reads, so changing one does not affect the other.
        /// </summary>
        internal static string GetToolLockName(Type type)
        {
            if (type == typeof(CDXFastCPUStressTest))
            {
                return LockNames.LockName_STRESS_AND_STORAGE;
            }
            if (type == typeof(CDXNPUStressTest))
            {
                return LockNames.LockName_STRESS_AND_STORAGE;
            }
            if (type == typeof(CDXCPUStressTest))
            {
                return LockNames.LockName_STORAGE;
            }
            return LockNames.LockName_NONE;
        }

        private static string ListPrivate(List<Type> list)
        {
            // This produces one name per line in the order of the list. An empty list gives an
            // empty string.
            return string.Join(Environment.NewLine, list.Select(type => GetToolName(type)));
        }

        public string FastSystemTestList => ListPrivate(new List<Type>
        {
            typeof(CDXFastCPUStressTest),
            typeof(CDXBatteryLogicTest),
            typeof(CDXDiskReadVerifyTest),
            typeof(CDXShortDSTTest),
            typeof(CDXWiredROMTest),
            typeof(CDXWirelessROMTest)
        });

        public string FstList => ListPrivate(new List<Type>
        {
            typeof(CDXShortDSTTest),
            typeof(CDXDiskReadVerifyTest),
            typeof(CDXFastCPUStressTest)
        });

        public string ExtendedSystemTestList => ListPrivate(new List<Type>
        {
            typeof(CDXCPUStressTest),
            typeof(CDXBatteryLogicTest),
            typeof(CDXDiskReadVerifyTest),
            typeof(CDXExtendedDSTTest),
            typeof(CDXWiredROMTest),
            typeof(CDXWirelessROMTest)
        });

        public string BatteryTestList => ListPrivate(new List<Type>
        {
            typeof(CDXBatteryLogicTest)
        });

        public string ShortDstTestList => ListPrivate(new List<Type>
        {
            typeof(CDXShortDSTTest),
        });

        public string WirelessTestList => ListPrivate(new List<Type>
        {
            typeof(CDXWirelessROMTest)
        });

        public string UpdateDriverList => ListPrivate(new List<Type>
        {
            typeof(AudioDriverUpdate),
            typeof(FirmwareDriverUpdate),
            typeof(MediaDriverUpdate),
            typeof(NetworkingDriverUpdate),
            typeof(VideoDriverUpdate),
            typeof(WebcamDriverUpdate),
            typeof(WirelessDriverUpdate),
        });

        public string WiredTestList => ListPrivate(new List<Type>
        {
            typeof(CDXWiredROMTest),
            typeof(CDXWiredPingTest),
        });

        public string SmartCheckTestList => ListPrivate(new List<Type>
        {
            typeof(CDXStorageHealthMonitorTest),
        });

        public string MonitorTestList => ListPrivate(new List<Type>
        {
            typeof(CDXStorageHealthMonitorTest),
            typeof(CDXBatteryHealthMonitorTest),
        });

        public string BatteryStatusTestList => ListPrivate(new List<Type>
        {
            typeof(CDXBatteryHealthMonitorTest),
        });

        public string FastCPUStressTestList => ListPrivate(new List<Type>
        {
            typeof(CDXFastCPUStressTest)
        });

        public string ExtendedCPUStressTestList => ListPrivate(new List<Type>
        {
            typeof(CDXCPUStressTest)
        });

        public string ACAdapterTestList => ListPrivate(new List<Type>
        {
            typeof(CDXACAdapterTest)
        });

        public string SensorTestList => ListPrivate(new List<Type>
        {
            typeof(SensorTest),
        });

        public string DiskReadVerifyTestList => ListPrivate(new List<Type>
        {
            typeof(CDXDiskReadVerifyTest)
        });

        public string LongDSTTestList => ListPrivate(new List<Type>
        {
            typeof(CDXExtendedDSTTest)
        });

        public string WiredPingTestList => ListPrivate(new List<Type>
        {
            typeof(CDXWiredPingTest),
        });

        public string WiredROMTestList => ListPrivate(new List<Type>
        {
            typeof(CDXWiredROMTest),
        });

        public string WirelessROMTestList => ListPrivate(new List<Type>
        {
            typeof(CDXWirelessROMTest)
        });

        public string HPCDXSupportTestList => ListPrivate(new List<Type>
        {
            typeof(HPCDXSupportTask),
        });

        #endregion Test / groups

        #region PSAPlugin

        public string PSATestList => ListPrivate(new List<Type>
        {
            typeof(PSATest),
        });

        #endregion PSAPlugin

        #region IDirector Methods

        /// <summary>
        /// This returns the live list, not a copy, so later calls to ToolGroups change what the
        /// caller sees.
        /// </summary>
        public IEnumerable<IToolGroup> GetLoadedToolGroups() => LoadedToolGroups;

        public void ClearToolInstallBatch()
        {
            ToolInstallBatch.Clear();
        }

        #endregion

        /// <summary>
        /// Enumerate of tool groups toolGroup where callers can unload existing tools by component, if tool conflicts will occur.
        /// </summary>
        /// <param name="toolGroup">Preset selected tool group</param>
        /// <returns></returns>
        public IEnumerable<IToolGroup> ToolGroups(ToolGroupEnumerator toolGroup)
        {
            TextLogging.Info("Selected toolGroup = " + toolGroup.ToString());

            //GetToolGroups() returns a groupContainer that was recently populated with fresh IToolContext objects
            //(with actions and references) from the incoming toolGroup enumerator.
            List<IToolGroup> groupContainer = GetToolGroups(toolGroup);

            //Dynamic dispatch to service provider instance.
            var framework = Services.GetRequiredService<IToolFramework>();

            //If there are any already LoadedToolGroups (in the in memory container),
            //we must manage the state appropriately. This is done by unloading tools based on
            //the current state of the system state machine.
            if (LoadedToolGroups.Any(e => e.GroupEnum == toolGroup))
            {
                TextLogging.Info("Unloading Group = " + toolGroup.ToString());

                List<ITool> toolsToUninstall = new();
                groupContainer.Where(e => e.GroupEnum == toolGroup).ForEach(e =>
                    e.Tools.ForEach(e =>
                        toolsToUninstall.Add(e.Tool))
                    );

                // Tools that are still in ToolInstallBatch are kept out of the uninstall. The
                // match is by Id, so a tool shared with another loaded group stays installed.
                toolsToUninstall.RemoveAll(e => ToolInstallBatch.Select(e => e.Id).Contains(e.Id));

                framework.ToolLoader.UnInstall(toolsToUninstall);

                //LOGIC: groupContainer is already populated with a current ToolContext mapping with the assumed toolGroup from callers.
                //Therefore, we retain a MINIMUM set of only the key ToolGroupEnumerate values required,
                //so that we can repopulate the groupContainer stored reference IEnumeration, only
                //with new ToolContext object instances, without any pre-existing state mutations.
                LoadedToolGroups.Remove(LoadedToolGroups.First(e => e.GroupEnum == toolGroup));
            }

            //Diff the new batch of logical tests, by reapplying a new selection of group tools.
            //New tool groups are only loaded when tools are NOT already present in the in memory list.
            if (!LoadedToolGroups.Any(b => b.GroupEnum == toolGroup))
            {
                // A null container returns an empty list, and nothing is loaded or recorded.
                if (groupContainer is null)
                {
                    return new List<IToolGroup>();
                }

                List<ITool> toolsToLoad = new();
                groupContainer.Where(e => e.GroupEnum == toolGroup).ForEach(e =>
                   e.Tools.ForEach(e =>
                      toolsToLoad.Add(e.Tool))
                   );

                //Make sure we don't try and load tools, that already exist (between the framework loader cache and the better local managed director cache).
                toolsToLoad.RemoveAll(t => ToolInstallBatch.Select(e => e.Id).Contains(t.Id));

                //Synchronously Load
                framework.ToolLoader.Load(toolsToLoad).Wait();

                //Logic: record the current loaded tool identifiers to reconcile current tools collection against previous toolSelection (LoadedToolGroups).
                ToolInstallBatch.AddRange(toolsToLoad);

                //Enumerate the new groups, installing an up to date collection of tool contexts.
                LoadedToolGroups.AddRange(

                    groupContainer.Where(e => e.GroupEnum == toolGroup) // 'WHERE' actually amounts to a FROM statement in functional LINQ parlance, we want the selected enumerator group back.
                                        .Select(e => new ToolGroup()
                                        {
                                            Category = e.Category,
                                            GroupEnum = e.GroupEnum,
                                            Instructions = e.Instructions,
                                            IsView = e.IsView,
                                            Tools = e.Tools.Where(e => framework.ToolLoader.ToolContextDictionary.Keys.Select(c => c.Id).Contains(e.Tool.Id)).ToList()  // keep only the tools known to the tool loader.
                                        })
                                        .Where(g => g.Tools.Any())
                                        .ToList()
                    );

                //We enumerate the existing ToolGroups, finding every tool and instead use the framework's one with the same guid, removing the tools the framework does not know.
                foreach (var group in groupContainer)
                {
                    List<IToolLoadContext> unknownTools = new();
                    foreach (var toolContext in group.Tools)
                    {
                        var frameworkTool = framework.Tool(toolContext.Tool.Id);
                        if (frameworkTool is not null)
                        {
                            toolContext.Tool = frameworkTool;
                        }
                        else
                        {
                            unknownTools.Add(toolContext);
                        }
                    }
                    // Removal is deferred until after the loop because changing group.Tools while
                    // iterating it would throw.
                    unknownTools.ForEach(e => group.Tools.Remove(e));
                }
            }

            //Enumerate localization logic for strings.
            LoadedToolGroups.ForEach(group =>
            {
                group.LocalizedName = Localizer.GetLocalizedString(group.GroupEnum.LocalizedKey());
            });

            return LoadedToolGroups;
        }

        /// <summary>
        /// An empty stage always accepts the candidate. Otherwise the candidate and every staged
        /// tool must have no GuiJavascript; one staged tool with GuiJavascript blocks every new
        /// candidate.
        /// </summary>
        public bool IsLaunchable(IEnumerable<ITool> staged, ITool candidate)
        {
            // you are launchable when you are the first or only member of the stack
            // is the stack is empty, then you are automatically launchable.
            // otherwise, staging tools that are "Native" tools cause problems
            // the stack cannot be cleared if a "Native" tool is being hosted
            // unless the new item is a webtool
            if (staged.Any())
            {
                return staged.All(t => string.IsNullOrEmpty(t.GuiJavascript)) && string.IsNullOrEmpty(candidate.GuiJavascript);
            }
            return true;
        }

        #region Path toolGroups

        /// <summary>
        /// These groups are returned as a fixed list in this order. The method itself loads none of
        /// them.
        /// </summary>
        public List<ToolGroupEnumerator> ToolGroupsSingleInitialization()
        {
            return new List<ToolGroupEnumerator>
            {
                ToolGroupEnumerator.PSAPluginGroup,
                ToolGroupEnumerator.GalrirexGroup,
                ToolGroupEnumerator.UpdateDrivers,
                ToolGroupEnumerator.FirmwareUpgradeGroup,
                ToolGroupEnumerator.FigsGroup,
                ToolGroupEnumerator.AudioGroup,
                ToolGroupEnumerator.DriverUpdateGroup
            };
        }

        /// <summary>
        /// Each call builds new ToolGroup and ToolLoadContext objects. An enum value with no case
        /// below returns an empty list, and GetRequiredService throws when a test type is not
        /// registered.
        /// </summary>
        private List<IToolGroup> GetToolGroups(ToolGroupEnumerator toolGroup)
        {

            List<IToolGroup> container = new List<IToolGroup>();

            switch (toolGroup)
            {
                case ToolGroupEnumerator.PSAPluginGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.PSAPluginGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<PSATest>()),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.GalrirexGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.GalrirexGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<VelroTo>()),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.AudioGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.AudioGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<AudioToneTest>()),
                                new ToolLoadContext(Services.GetRequiredService<AudioInputOutputTest>()),
                                new ToolLoadContext(Services.GetRequiredService<AudioDriverUpdate>()),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.UpdateDrivers:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.UpdateDrivers,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<AllDriverUpdate>()),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.FirmwareUpgradeGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.FirmwareUpgradeGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<FirmwareDriverUpdate>())
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.FigsGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.FigsGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<LongKeyboardTest>()),
                                new ToolLoadContext(Services.GetRequiredService<DragAndDropTest>()),
                                new ToolLoadContext(Services.GetRequiredService<PointerTest>()),
                                new ToolLoadContext(Services.GetRequiredService<MouseWheelTest>()),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.UefiMemoryTestGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.UefiMemoryTestGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<UefiMemoryTest>()),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.MonitorGroup:

                    // Both monitors are flagged to run as background tasks.
                    List<IToolLoadContext> monitorTests = new()
                    {
                            new ToolLoadContext(Services.GetRequiredService<CDXBatteryHealthMonitorTest>(), runAsBackgroundTask:true),
                            new ToolLoadContext(Services.GetRequiredService<CDXStorageHealthMonitorTest>(), runAsBackgroundTask:true),
                    };

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.MonitorGroup,
                            IsView = false,
                            Tools = monitorTests
                        }
                     );

                    break;

                case ToolGroupEnumerator.MediaSubSystemGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.MediaSubSystemGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
#if WINDOWS
                                new ToolLoadContext(Services.GetRequiredService<WebcamTest>()),
#endif
                                new ToolLoadContext(Services.GetRequiredService<MediaDriverUpdate>()),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.ThermalGroup:

                    // The TimeSpan passed to a ToolLoadContext is a per-tool duration, for example
                    // 1 minute for the NPU stress test and 2 minutes for the CPU stress test.
                    List<IToolLoadContext> thermalGroupTests = new()
                    {
                            new ToolLoadContext(Services.GetRequiredService<CDXNPUStressTest>(), TimeSpan.FromMinutes(1)),
                            new ToolLoadContext(Services.GetRequiredService<UefiThermalTest>()),
                            new ToolLoadContext(Services.GetRequiredService<ThermalProfileCheckOCC>()),
                            new ToolLoadContext(Services.GetRequiredService<NPUDriverUpdate>()),
                            new ToolLoadContext(Services.GetRequiredService<CDXCPUStressTest>(), TimeSpan.FromMinutes(2)),
                            new ToolLoadContext(Services.GetRequiredService<CDXFastCPUStressTest>(), TimeSpan.FromMinutes(1)),
                    };

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.ThermalGroup,
                            IsView = false,
                            Tools = thermalGroupTests
                        }
                    );

                    break;

                case ToolGroupEnumerator.ACAdapterQualityCheck:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.ACAdapterQualityCheck,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<CDXBatteryLogicTest>()),
                                new ToolLoadContext(Services.GetRequiredService<CDXACAdapterTest>()),
                                new ToolLoadContext(Services.GetRequiredService<BatteryDischargeTest>(), runAsBackgroundTask: true),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.SensorGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.SensorGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<SensorTest>()),
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.STORAGEGroup:

                    List<IToolLoadContext> storageGroupTests = new()
                    {
                        new ToolLoadContext(Services.GetRequiredService<CDXDiskReadVerifyTest>()),
                        new ToolLoadContext(Services.GetRequiredService<CDXShortDSTTest>()),
                        new ToolLoadContext(Services.GetRequiredService<CDXExtendedDSTTest>()),
                    };

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.STORAGEGroup,
                            IsView = false,
                            Tools = storageGroupTests
                        }
                    );

                    break;

                case ToolGroupEnumerator.VideoGroup:

                    List<IToolLoadContext> videoGroupTests = new()
                    {
                        new ToolLoadContext(Services.GetRequiredService<DisplayTest>()),
                    };

                    //Add the memory tests if its NOT running as a server instance
                    if (!IsInServerMode)
                    {
                        videoGroupTests.Add(new ToolLoadContext(Services.GetRequiredService<VideoShortMemoryTest>()));
                        videoGroupTests.Add(new ToolLoadContext(Services.GetRequiredService<VideoExtendedMemoryTest>()));
                    }

                    videoGroupTests.Add(new ToolLoadContext(Services.GetRequiredService<VideoPaletteTest>()));
                    // The media stress test is given 10 minutes and the GPU stress test 180
                    // minutes, which is 3 hours. Both run as background tasks.
                    videoGroupTests.Add(new ToolLoadContext(Services.GetRequiredService<CDXMediaStressTest>(), TimeSpan.FromMinutes(10), runAsBackgroundTask: true));
                    videoGroupTests.Add(new ToolLoadContext(Services.GetRequiredService<CDXGPUStressTest>(), TimeSpan.FromMinutes(180), runAsBackgroundTask: true));
                    videoGroupTests.Add(new ToolLoadContext(Services.GetRequiredService<VideoDriverUpdate>()));
                    videoGroupTests.Add(new ToolLoadContext(Services.GetRequiredService<VideoIOTest>()));

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.VideoGroup,
                            IsView = false,
                            Tools = videoGroupTests
                        }
                    );

                    break;

                case ToolGroupEnumerator.WiredGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.WiredGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<NetworkingDriverUpdate>()),
                                new ToolLoadContext(Services.GetRequiredService<CDXWiredPingTest>()),
                                new ToolLoadContext(Services.GetRequiredService<CDXWiredROMTest>())
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.WirelessGroup:

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.WirelessGroup,
                            IsView = false,
                            Tools = new List<IToolLoadContext>
                            {
                                new ToolLoadContext(Services.GetRequiredService<CDXWirelessStressTest>()),
                                new ToolLoadContext(Services.GetRequiredService<CDXWirelessModuleTest>()),
                                new ToolLoadContext(Services.GetRequiredService<WirelessDriverUpdate>()),
                                new ToolLoadContext(Services.GetRequiredService<CDXWirelessROMTest>())
                            }
                        }
                    );

                    break;

                case ToolGroupEnumerator.DstGroup: //fst

                    List<IToolLoadContext> dstRunList = new()
                    {
                        new ToolLoadContext(Services.GetRequiredService<CDXFastCPUStressTest>(), TimeSpan.FromMinutes(1)),
                    };

                    //Add a memory test if its NOT running as a server instance
                    if (!IsInServerMode)
                    {
                        dstRunList.Add(new ToolLoadContext(Services.GetRequiredService<VideoShortMemoryTest>()));
                    }

                    dstRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXBatteryLogicTest>()));
                    dstRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXDiskReadVerifyTest>()));
                    dstRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXShortDSTTest>()));
                    dstRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXWiredROMTest>()));
                    dstRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXWirelessROMTest>()));

                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.DstGroup,
                            IsView = true,
                            Tools = dstRunList
                        }
                    );

                    break;

                case ToolGroupEnumerator.LegacyGroup: //fcys/fech

                    //Preset tools of the legacy run
                    List<IToolLoadContext> legacyRunList = new()
                    {
                       new ToolLoadContext(Services.GetRequiredService<CDXCPUStressTest>(), TimeSpan.FromMinutes(2)),
                    };

                    //Add a memory test if its NOT running as a server instance
                    if (!IsInServerMode)
                    {
                        legacyRunList.Add(new ToolLoadContext(Services.GetRequiredService<VideoExtendedMemoryTest>()));
                    }

                    //Add the rest of the preset tools of the legacy run
                    legacyRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXNPUStressTest>(), TimeSpan.FromMinutes(2)));
                    legacyRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXBatteryLogicTest>()));
                    legacyRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXDiskReadVerifyTest>()));
                    legacyRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXExtendedDSTTest>()));
                    legacyRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXWiredROMTest>()));
                    legacyRunList.Add(new ToolLoadContext(Services.GetRequiredService<CDXWirelessROMTest>()));

                    //Configure and add the new LEGACY tool group (it is considered an OEM, not ODM i.e. non customer modified, test runlist).
                    container.Add
                    (
                        new ToolGroup()
                        {
                            GroupEnum = ToolGroupEnumerator.LegacyGroup,
                            IsView = true,
                            Tools = legacyRunList
                        }
                    );

                    break;
            }

            //Enumerate and perform localization
            container.ForEach(e => Localize(e));

            return container;
        }

        private void Localize(IToolGroup group) => group.LocalizedName = Localizer.GetLocalizedString(group.GroupEnum.LocalizedKey());

        #endregion Path toolGroups

        #region Functional

        public async Task LogHardwareConfiguration()
        {
            // Only the groups that are loaded at the time of the call are passed to the logger.
            // Before the first ToolGroups call the collection is empty.
            await SystemConfigLogger.LogSystemConfigurationAsync(LoadedToolGroups);
        }

        #endregion 

        #region Tool Locking

        public string ToolLockName(ITool tool)
        {
            // tool.GetType() gives the concrete type, so a tool is only found when its exact type
            // is a key in lockDictionary.
            if (!lockDictionary.TryGetValue(tool.GetType(), out var lockName))
                return LockNames.LockName_NONE;

            return lockName;
        }

        #endregion Tool Locking
    }
}
