/*
 * Turns tool references, given as GUIDs or type names, into ITool instances from the service
 * provider, and parses run strings into tool lists and staged keys. GUID lookups go through a map
 * from tool Id to class name, which is kept in a field and saved to wrapperMap.json in the working
 * directory. StartDiscovery runs under a lock: it builds a second service container and passes
 * each fresh instance of a discoveredTypes entry to a Replace method on the live service. The load
 * methods set IsInitializing, which StartDiscovery checks first.
 */
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Management;
using ToolFrameworkPackage;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System.Net.Http.Json;
using System.Reflection;
using Microsoft.Win32;
using Interfaces;
using System;
using System.IO;
using System.Net.Http;
using System.Reflection.PortableExecutable;

namespace WelroLia
{
    public class Discovery : IDiscovery
    {
        private const EventLoggerInstanceId LogInstanceId = (EventLoggerInstanceId)153;

        /// <summary>
        /// An empty map counts as not yet loaded, so WrapperMap reloads it on every call until it
        /// holds at least one entry, for example when the saved file holds {}.
        /// </summary>
        private Dictionary<Guid, string> wrapperMap = new();
        private async Task<Dictionary<Guid, string>> WrapperMap()
        {
            if (wrapperMap.Count == 0)
            {
                wrapperMap = await BuildWrapperMap();
            }
            return wrapperMap;
        }

        /// <summary>
        /// Maps the Id of each registered ITool and IMappedTool to its runtime class name, skipping
        /// generic types. When two tools share an Id, the one added later wins, so an IMappedTool
        /// overrides an ITool. The result is written to disk, so later BuildWrapperMap calls can
        /// read it instead of scanning.
        /// </summary>
        private async Task<Dictionary<Guid, string>> BuildWrapperMapFromServices()
        {
            var toolsToSearch = await Task.Run(() => ServiceProvider.GetServices<ITool>().ToList());
            toolsToSearch.AddRange(ServiceProvider.GetServices<IMappedTool>());
            var _wrapperMap = new Dictionary<Guid, string>();

            foreach (var tool in toolsToSearch)
            {
                if (tool.GetType().IsGenericType == false)
                    _wrapperMap[tool.Id] = tool.GetType().Name;
            }

            try
            {
                // Entries are sorted by class name before saving. A write failure is logged, and
                // the in-memory map is still returned.
                var sortedDictionary = _wrapperMap.OrderBy(kvp => kvp.Value).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                var settings = new JsonSerializerSettings { Formatting = Formatting.Indented };
                var jsonString = JsonConvert.SerializeObject(sortedDictionary, settings);
                File.WriteAllText("wrapperMap.json", jsonString);
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetRequiredService<IEventLogger>().ErrorAsync("ToolFramework", LogInstanceId, new object[] { ex.Message });
            }




            return _wrapperMap;
        }



        /// <summary>
        /// Prefers the saved file. A missing or unreadable file, or invalid JSON, lands in the
        /// empty catch and falls back to a service scan, and so does a file holding the JSON
        /// literal null. Any other file content is returned without checking it against the
        /// services.
        /// </summary>
        private Task<Dictionary<Guid, string>> BuildWrapperMap()
        {
            try
            {
                var fileContent = File.ReadAllText("wrapperMap.json");
                var wrapperMap = JsonConvert.DeserializeObject<Dictionary<Guid, string>>(fileContent);
                if (wrapperMap == null) 
                {
                    return BuildWrapperMapFromServices();
                }
                return Task.FromResult(wrapperMap!);
            }
            catch (Exception)
            {
            }

            return BuildWrapperMapFromServices();
        }




        private readonly IToolFramework Framework;
        private readonly IServiceProvider ServiceProvider;
        private readonly IEventLogger EventLogger;
        private bool autoDiscoveryEnabled;
        private HardwareMonitor? HardwareMonitor { get; set; } = null;
        public event EventHandler<DateTime>? DiscoveryStarted;
        public event EventHandler<DateTime>? DiscoveryCompleted;
        /// <summary>
        /// Held for the whole body of StartDiscovery, so two discoveries never swap services at the
        /// same time.
        /// </summary>
        private readonly object discoveryLock = new();

        public Discovery(IToolFramework framework, IServiceProvider provider, IEventLogger eventLogger, bool autoDiscoveryEnabled = false)
        {
            EventLogger = eventLogger;
            Framework = framework;
            ServiceProvider = provider;
            AutoDiscoveryEnabled = autoDiscoveryEnabled;
        }

        /// <summary>
        /// True while a load method runs; StartDiscovery then first resolves every discovered type
        /// from the main provider.
        /// </summary>
        private bool IsInitializing = false;

        /// <summary>
        /// Service types that StartDiscovery refreshes and WaitForDiscovery resolves. Each must be
        /// registered in the main provider, because GetRequiredService throws
        /// InvalidOperationException otherwise.
        /// </summary>
        private readonly List<Type> discoveredTypes = new() { typeof(IInstanceDictionary<BlazorDeviceEventPort>) };

        /// <summary>
        /// Resolves each type only to force its creation and discards the result.
        /// </summary>
        private void WaitForDiscovery(IServiceProvider services)
        {
            foreach (var type in discoveredTypes)
                services.GetRequiredService(type);
        }


        private void WaitForDependencies()
        {
        }

        public bool AutoDiscoveryEnabled
        {
            get => autoDiscoveryEnabled;
            // Each time it is set to true, it creates a new monitor with a 3 second TimeSpan and a
            // new subscription. Setting it to false only clears the property.
            set
            {
                autoDiscoveryEnabled = value;
                if (autoDiscoveryEnabled)
                {
                    HardwareMonitor = new HardwareMonitor(TimeSpan.FromSeconds(3));
                    // Each device change starts a full discovery; the lock in StartDiscovery runs
                    // overlapping triggers one at a time. A failed discovery is logged, not rethrown.
                    HardwareMonitor.DeviceChangedObservable.Subscribe(async ts =>
                    {
                        try { await StartDiscovery(); }
                        catch (Exception ex) { await EventLogger.ErrorAsync("ToolFramework", LogInstanceId, new object[] { ex.Message }); }
                    });
                }
                else
                {
                    HardwareMonitor = null;
                }
            }
        }

        /// <summary>
        /// The log calls sit outside the lock because C# does not allow await inside a lock block.
        /// The events are raised while the lock is held, so their handlers finish before another
        /// discovery can start.
        /// </summary>
        public async Task StartDiscovery()
        {
            await EventLogger.InformationAsync("ToolFramework", LogInstanceId, new object[] { "Discovery started " + DateTime.Now });
            lock (discoveryLock)
            {
                if (IsInitializing)
                    WaitForDiscovery(ServiceProvider);
                DiscoveryStarted?.Invoke(this, DateTime.Now);

                var baseServices = new ServiceCollection();
                StaticMethods.BuildTestServices(baseServices);
                StaticMethods.BuildDiscoveryServices(baseServices);
                var sp2 = baseServices.BuildServiceProvider();

                // Example: the live IInstanceDictionary<BlazorDeviceEventPort> receives sp2's new
                // instance through its public Replace method, which is found by name through
                // reflection. A type missing from sp2 throws. A live service that is missing or
                // has no Replace method is skipped. More than one public Replace overload makes
                // GetMethod throw AmbiguousMatchException.
                foreach (var each in discoveredTypes)
                {
                    var service = ServiceProvider.GetService(each);
                    var discovered = sp2.GetRequiredService(each);
                    var replace = service?.GetType().GetMethod("Replace");
                    if (replace == null) { continue; }
                    replace.Invoke(service, new object[] { discovered });
                }

                DiscoveryCompleted?.Invoke(this, DateTime.Now);
            }
            await EventLogger.InformationAsync("ToolFramework", LogInstanceId, new object[] { "Discovery completed " + DateTime.Now });
        }

        /// <summary>
        /// Splits on ';', then on ',', then on '|', and uses only the first '|' part of each
        /// reference. Example: "A|COM1|30;B,A" resolves A, B and A, and DistinctBy keeps the first
        /// tool per Id, giving [A, B]. Any resolution failure is rethrown as an ArgumentException
        /// that names the reference.
        /// </summary>
        public async Task<List<ITool>> ParseToolsToLoad(List<string> processedTestList)
        {
            var returnTools = new List<ITool>();

            foreach (var test in processedTestList)
            {
                var enumerations = test.Split(";");
                foreach (var enumeration in enumerations)
                {
                    var toolArray = enumeration.Split(",");
                    foreach (var toolReference in toolArray)
                    {
                        // An empty reference, such as after a trailing ';', is treated as the type
                        // name "", which matches no type and so throws.
                        var toolSpecArray = toolReference.Split("|");

                        if (toolSpecArray.Length > 3)
                            throw new ArgumentException("Invalid run string format");

                        try
                        {
                            var tool = await ResolveToITool(toolSpecArray[0]);

                            if (tool == null)
                                throw new ArgumentException($"Unable to resolve tool {toolSpecArray[0]}");

                            returnTools.Add(tool);
                        }
                        catch (Exception)
                        {
                            throw new ArgumentException($"Unable to resolve tool {toolSpecArray[0]}");
                        }
                    }
                }
            }

            return returnTools.DistinctBy(x => x.Id).ToList();
        }

        /// <summary>
        /// First searches the referenced assemblies whose name ends with typeName; for example,
        /// "Foo" narrows the search to an assembly named "My.Foo". Only when none match does it
        /// search every referenced assembly, and never this assembly itself, for a type whose
        /// simple Name equals typeName. The found type must be registered under that concrete type
        /// and implement ITool.
        /// </summary>
        public ITool Resolve(string typeName)
        {
            Type? tType;
            var assemblies = GetType().Assembly.GetReferencedAssemblies().Where(x => x.Name != null && x.Name.EndsWith(typeName)).ToList();
            if (assemblies.Count == 0)
            {
                tType = GetType().Assembly.GetReferencedAssemblies().SelectMany(x => Assembly.Load(x).GetTypes()).FirstOrDefault(x => x.Name == typeName);
                if (tType == null)
                {
                    throw new ArgumentException($"{typeName} not a valid guid or tool type name");
                }
            }
            else
            {
                tType = assemblies.SelectMany(x => Assembly.Load(x).GetTypes()).FirstOrDefault(x => x.Name == typeName);
                if (tType == null)
                {
                    throw new ArgumentException($"{typeName} not a valid guid or tool type name");
                }
            }


            var tool = ServiceProvider.GetService(tType) as ITool;

            if (tool == null)
            {
                throw new ArgumentException($"{typeName} not a valid guid or tool type name");
            }
            return tool;
        }

        /// <summary>
        /// Returns one staged-key list for each ';' group across all input strings. Example:
        /// "G|COM%203|30" stages instance "COM 3" for 30 seconds. A plain "G" stages one key per
        /// loaded context with that Id, each for an hour, which is also the default for a duration
        /// that is not an integer.
        /// </summary>
        public async Task<List<List<IStagedKey>>> ParseTestList(List<string> processedTestList)
        {
            var toolContextDictionary = Framework.ToolLoader.ToolContextDictionary;
            var defaultTimeSpan = TimeSpan.FromHours(1);

            var returnList = new List<List<IStagedKey>>();

            foreach (var test in processedTestList)
            {
                var tests = test.Split(";");
                foreach (var tool in tests)
                {
                    var toolArray = tool.Split(",");
                    var stagedKeys = new List<IStagedKey>();
                    foreach (var toolReference in toolArray)
                    {
                        var toolSpecArray = toolReference.Split("|");

                        if (toolSpecArray.Length > 3)
                            throw new ArgumentException("Invalid run string format");

                        try
                        {

                            var vToool = await ResolveToITool(toolSpecArray[0]);

                            if (vToool == null)
                                throw new ArgumentException("Unable to resolve", toolSpecArray[0]);

                            var toolImpl = vToool.Id;

                            var instanceOfTool = toolSpecArray.Length > 1 ? toolSpecArray[1] : "";
                            instanceOfTool = Uri.UnescapeDataString(instanceOfTool);
                            var duration = (toolSpecArray.Length == 3 && int.TryParse(toolSpecArray[2], out int seconds)) ? TimeSpan.FromSeconds(seconds) : defaultTimeSpan;

                            if (instanceOfTool.Length > 0)
                            {
                                stagedKeys.Add(new StagedKey(0, instanceOfTool, toolImpl, duration));
                                continue;
                            }

                            var keys = toolContextDictionary.Keys.Where(k => k.Id == toolImpl).ToList();
                            keys.ForEach(x =>
                            {
                                var instance = x.Instance;
                                stagedKeys.Add(new StagedKey(0, instance, x.Id, duration));
                            });

                        }
                        catch (Exception)
                        {
                            // The bare throw passes resolution errors on unchanged, whereas
                            // ParseToolsToLoad replaces them with its own ArgumentException.
                            throw;
                        }
                    }

                    // A group whose tools yield no keys throws, and the message names the whole
                    // input string rather than the group.
                    if (stagedKeys.Count == 0)
                    {
                        throw new ArgumentException($"Unable to execute tool {test} on this hardware platform");
                    }

                    returnList.Add(stagedKeys);
                }
            }

            return returnList;
        }



        /// <summary>
        /// Tries the cached or saved map first, then a fresh service scan that also rewrites the
        /// file, then any ITool service with that Id, which covers generic tools left out of the
        /// map. A map hit goes through Resolve(string), which throws rather than returning null, so
        /// null can come only from the last step.
        /// </summary>
        public async Task<ITool?> Resolve(Guid guid)
        {
            await EventLogger.InformationAsync("ToolFramework", LogInstanceId, new object[] { $"Resolving Guid {guid}" });


            wrapperMap = await WrapperMap();
            if (wrapperMap.ContainsKey(guid))
            {
                return Resolve(wrapperMap[guid]);
            }
            wrapperMap = await BuildWrapperMapFromServices();
            if (wrapperMap.ContainsKey(guid))
            {
                return Resolve(wrapperMap[guid]);
            }
            return ServiceProvider.GetServices<ITool>().FirstOrDefault(x => x.Id == guid);
        }

        public async Task<ITool?> ResolveToITool(string guidOrType)
        {
            if (Guid.TryParse(guidOrType, out Guid guid))
            {
                return await Resolve(guid);
            }
            return Resolve(guidOrType);
        }

        /// <summary>
        /// Skips tools whose Id already appears in ToolContextDictionary and loads the rest, even
        /// when none remain. Unlike LoadToolsAndDependencies, it does not call WaitForDiscovery.
        /// </summary>
        public async Task LoadToolsAndDependenciesIfNecessary(List<ITool> tools)
        {
            var loaded = Framework.ToolLoader.ToolContextDictionary.Keys.Select(x => x.Id).ToList();
            var toLoad = tools.Where(x => !loaded.Contains(x.Id)).ToList();
            IsInitializing = true;
            await Framework.ToolLoader.Load(toLoad).ConfigureAwait(false);
            IsInitializing = false;
        }

        /// <summary>
        /// Resolves the discovered types after loading and before clearing IsInitializing, so they
        /// exist once this method returns.
        /// </summary>
        public async Task LoadToolsAndDependencies(List<ITool> tools)
        {
            IsInitializing = true;
            await Framework.ToolLoader.Load(tools).ConfigureAwait(false);
            WaitForDependencies();
            WaitForDiscovery(ServiceProvider);
            IsInitializing = false;
        }
    }
}
