/*
 * Holds the application's launch options and turns them into work. BuildAppSettings gathers
 * arguments either from a custom-protocol deep link, which it rewrites into --key=value switches,
 * or from the process command line. It rejects any argument whose key is not mapped, then
 * registers the class for options binding from an optional appsettings.json and those switches.
 * Once bound, the boolean test flags select entry strings from Director through ProcessedTestList,
 * and ParseTestIds resolves those entries into registered tools by id, using ToolGuids and
 * ServiceProvider. TestsToRun and ExecutingCommand report whether any action was requested,
 * GetCommands lists the settable properties without a RuntimeOption mark, and GetTestList and
 * FunctionalTestResults report on available tools and stored results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using ZALRIRA.Interfaces;

namespace ZALRIRA.SharedLib.General
{
    /// <summary>
    /// Properties marked RuntimeOption are supplied by the host or describe the running session,
    /// and GetCommands leaves them out. UserOption marks the test-selection flags, and each of
    /// these adds one entry in ProcessedTestList.
    /// </summary>
    public class AppSettings : IAppSettings
    {
        /// <summary>
        /// Scheme prefix that marks a deep-link argument. It is matched case-insensitively both by
        /// LaunchedFromCustomProtocol and when Split looks for the link.
        /// </summary>
        private const string PROTOCOL = "dorlabex:";
        private const string IXMEVEL_SUPPORT_FALLBACK_TEST = "IXMEVELSupportTask";

        [RuntimeOption] public IDirector Director { get; set; }
        [RuntimeOption] public IToolFramework Framework { get; set; }
        [RuntimeOption] public IServiceProvider ServiceProvider { get; set; }
        [RuntimeOption] public IToolGuids ToolGuids { get; set; }
        /// <summary>
        /// Each instance starts with a newly generated Guid unless one is assigned.
        /// </summary>
        [RuntimeOption] public Guid Id { get; set; } = Guid.NewGuid();
        /// <summary>
        /// When the ProgramW6432 variable is unset, the empty fallback leaves only the bare folder
        /// name, which is a relative path and resolves against the current directory.
        /// </summary>
        [RuntimeOption] public string FunctionalTestBasePath { get; set; } = Path.Combine(Environment.GetEnvironmentVariable("ProgramW6432") ?? string.Empty, "Velvito-Calmelix");
        [RuntimeOption] public bool IsInServerMode { get; set; }

        /// <summary>
        /// Every UserOption flag from here down to PSA has both a --Name and a -Name switch in
        /// BuildAppSettings, and adds one Director entry in ProcessedTestList when true.
        /// </summary>
        [UserOption] public bool FastSystemTests { get; set; }

        [UserOption] public bool ExtendedSystemTests { get; set; }

        [UserOption] public bool BatteryTest { get; set; }

        [UserOption] public bool ShortDST { get; set; }

        [UserOption] public bool LongDST { get; set; }

        [UserOption] public bool WirelessROMTest { get; set; }

        [UserOption] public bool WiredROMTest { get; set; }

        [UserOption] public bool MonitorTests { get; set; }

        [UserOption] public bool BatteryStatusTest { get; set; }

        [UserOption] public bool SmartCheckTest { get; set; }

        [UserOption] public bool FastCPUStressTest { get; set; }

        [UserOption] public bool ExtendedCPUStressTest { get; set; }

        [UserOption] public bool ACAdapterTest { get; set; }

        [UserOption] public bool SensorTest { get; set; }

        [UserOption] public bool DiskReadVerifyTest { get; set; }

        [UserOption] public bool WiredPingTest { get; set; }

        [UserOption] public bool IXMEVELSupport { get; set; }

        [UserOption] public bool PSA { get; set; }


        [RuntimeOption] public bool Show { get; set; }

        [RuntimeOption] public bool SkipConsent { get; set; }

        [RuntimeOption] public bool LaunchUI { get; set; }

        public bool ReadyToRun { get; set; }

        public bool ListTests { get; set; }

        [RuntimeOption] public bool Register { get; set; }

        [RuntimeOption] public bool Unregister { get; set; }

        /// <summary>
        /// None of these flags carries an attribute, so GetCommands lists them, and any one set to
        /// true makes ExecutingCommand true.
        /// </summary>
        public bool BatteryStatusError { get; set; } = false;

        public bool SmartCheckError { get; set; } = false;

        public bool BHM1 { get; set; } = false;

        public bool BHM2 { get; set; } = false;

        public bool ABO { get; set; } = false;

        public bool BCF { get; set; } = false;

        public bool TelemetryPopup { get; set; } = false;

        [RuntimeOption] public int LaunchPoint { get; set; }

        public bool Help { get; set; }

        [RuntimeOption] public string SessionID { get; set; } = string.Empty;

        public string TestList { get; set; } = string.Empty;

        /// <summary>
        /// A non-empty Pipe on its own makes both ExecutingCommand and LaunchedFromCustomProtocol
        /// true. The empty default keeps their Length checks from failing on null.
        /// </summary>
        [RuntimeOption] public string Pipe { get; set; } = string.Empty;

        [RuntimeOption] public string AllowedOrigin { get; set; } = "https://diagnostics.example";

        [RuntimeOption] public bool Hide { get; set; }

        public bool Minimized { get; set; } = false;

        /// <summary>
        /// Gets the test list after processing the configuration.
        /// </summary>
        /// <returns>A list of test to be run.</returns>
        public List<string> ProcessedTestList()
        {
            // Entries are appended in the fixed order of the checks below, one per flag that is
            // set, and that order carries over into the tools ParseTestIds resolves.
            var processedTestList = new List<string>();
            if (FastSystemTests)
            {
                // Director must be set before any flag is true: the null-forgiving operator only
                // silences the compiler, and a null Director throws here.
                processedTestList.Add(Director!.FastSystemTestList);
            }
            if(ExtendedSystemTests)
            {
                processedTestList.Add(Director!.ExtendedSystemTestList);
            }
            if(BatteryTest)
            {
                processedTestList.Add(Director!.BatteryTestList);
            }
            if(ShortDST)
            {
                processedTestList.Add(Director!.ShortDstTestList);
            }
            if(LongDST)
            {
                processedTestList.Add(Director!.LongDSTTestList);
            }
            if(WirelessROMTest)
            {
                processedTestList.Add(Director!.WirelessROMTestList);
            }
            if(WiredROMTest)
            {
                processedTestList.Add(Director!.WiredROMTestList);
            }
            if(MonitorTests)
            {
                processedTestList.Add(Director!.MonitorTestList);
            }
            if(BatteryStatusTest)
            {
                processedTestList.Add(Director!.BatteryStatusTestList);
            }
            if(SmartCheckTest)
            {
                processedTestList.Add(Director!.SmartCheckTestList);
            }
            if(FastCPUStressTest)
            {
                processedTestList.Add(Director!.FastCPUStressTestList);
            }
            if(ExtendedCPUStressTest)
            {
                processedTestList.Add(Director!.ExtendedCPUStressTestList);
            }
            if(ACAdapterTest)
            {
                processedTestList.Add(Director!.ACAdapterTestList);
            }
            if(SensorTest)
            {
                processedTestList.Add(Director!.SensorTestList);
            }
            if(DiskReadVerifyTest)
            {
                processedTestList.Add(Director!.DiskReadVerifyTestList);
            }
            if(WiredPingTest)
            {
                processedTestList.Add(Director!.WiredPingTestList);
            }
            if(IXMEVELSupport)
            {
                // The list is looked up by reflection on the runtime type. If the Director has no
                // public instance property of that name, or the property returns a non-string or
                // blank value, the fixed task name is used instead.
                var directorType = Director!.GetType();
                var listProperty = directorType.GetProperty("IXMEVELSupportTestList", BindingFlags.Public | BindingFlags.Instance);
                var supportTestList = listProperty?.GetValue(Director) as string;
                processedTestList.Add(string.IsNullOrWhiteSpace(supportTestList) ? "IXMEVELSupportTask" : supportTestList);
            }
            if(PSA)
            {
                processedTestList.Add(Director!.PSATestList);
            }

            // The free-form TestList is appended after all flag-derived entries, and only when it
            // is non-empty.
            if (!string.IsNullOrEmpty(TestList))
                processedTestList.Add(TestList);

            return processedTestList;
        }

        /// <summary>
        /// Gets a value indicating whether the Settings instance has one or more commands
        /// that it can execute.
        /// </summary>
        public bool TestsToRun
        {
            get
            {
                // Checking Director first keeps ProcessedTestList from throwing. As a result, a
                // non-empty TestList alone still counts as nothing to run while Director is null.
                if(Director == null)
                    return false;

                return ProcessedTestList().Any();
            }
        }

        /// <summary>
        /// True when tests were selected or any action switch or pipe was given. Show, SkipConsent,
        /// LaunchUI, Hide, LaunchPoint and SessionID alone do not make it true.
        /// </summary>
        public bool ExecutingCommand => TestsToRun || SmartCheckError || BatteryStatusError || BHM1 || BHM2 || ABO || BCF || Register || Unregister || ListTests || Help || ReadyToRun || TelemetryPopup || Pipe.Length > 0;

        public bool LaunchTestUI { get; set; }

        public bool RepairMode { get; set; }

        /// <summary>
        /// Reads the raw process arguments rather than bound values, so it detects a deep link even
        /// if binding failed. It is recomputed on every access.
        /// </summary>
        [RuntimeOption]
        public bool LaunchedFromCustomProtocol => !string.IsNullOrEmpty(Environment.GetCommandLineArgs().FirstOrDefault(arg => arg.StartsWith(PROTOCOL, StringComparison.OrdinalIgnoreCase))) || Pipe.Length > 0;

        /// <summary>
        /// OnError is invoked, and nothing is registered, when any argument is malformed or
        /// unknown. If building the configuration throws, OnError is also invoked and neither
        /// Configure call runs.
        /// </summary>
        public static void BuildAppSettings(IServiceCollection serviceCollection, Action? OnError)
        {
            // Create a dictionary for switch mappings
            var mappings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Each switch is accepted with a double or a single dash. The case-insensitive
            // comparer lets --show and --Show match alike, both in the check below and in
            // AddCommandLine.
            mappings["--FastSystemTests"] = nameof(FastSystemTests);
            mappings["-FastSystemTests"] = nameof(FastSystemTests);
            mappings["--ExtendedSystemTests"] = nameof(ExtendedSystemTests);
            mappings["-ExtendedSystemTests"] = nameof(ExtendedSystemTests);
            mappings["--BatteryTest"] = nameof(BatteryTest);
            mappings["-BatteryTest"] = nameof(BatteryTest);
            mappings["--ShortDST"] = nameof(ShortDST);
            mappings["-ShortDST"] = nameof(ShortDST);
            mappings["--LongDST"] = nameof(LongDST);
            mappings["-LongDST"] = nameof(LongDST);
            mappings["--WirelessROMTest"] = nameof(WirelessROMTest);
            mappings["-WirelessROMTest"] = nameof(WirelessROMTest);
            mappings["--WiredROMTest"] = nameof(WiredROMTest);
            mappings["-WiredROMTest"] = nameof(WiredROMTest);
            mappings["--MonitorTests"] = nameof(MonitorTests);
            mappings["-MonitorTests"] = nameof(MonitorTests);
            mappings["--BatteryStatusTest"] = nameof(BatteryStatusTest);
            mappings["-BatteryStatusTest"] = nameof(BatteryStatusTest);
            mappings["--SmartCheckTest"] = nameof(SmartCheckTest);
            mappings["-SmartCheckTest"] = nameof(SmartCheckTest);
            mappings["--FastCPUStressTest"] = nameof(FastCPUStressTest);
            mappings["-FastCPUStressTest"] = nameof(FastCPUStressTest);
            mappings["--ExtendedCPUStressTest"] = nameof(ExtendedCPUStressTest);
            mappings["-ExtendedCPUStressTest"] = nameof(ExtendedCPUStressTest);
            mappings["--ACAdapterTest"] = nameof(ACAdapterTest);
            mappings["-ACAdapterTest"] = nameof(ACAdapterTest);
            mappings["--SensorTest"] = nameof(SensorTest);
            mappings["-SensorTest"] = nameof(SensorTest);
            mappings["--DiskReadVerifyTest"] = nameof(DiskReadVerifyTest);
            mappings["-DiskReadVerifyTest"] = nameof(DiskReadVerifyTest);
            mappings["--WiredPingTest"] = nameof(WiredPingTest);
            mappings["-WiredPingTest"] = nameof(WiredPingTest);
            mappings["--IXMEVELSupport"] = nameof(IXMEVELSupport);
            mappings["-IXMEVELSupport"] = nameof(IXMEVELSupport);
            mappings["--PSA"] = nameof(PSA);
            mappings["-PSA"] = nameof(PSA);
            mappings["--SessionID"] = nameof(SessionID);
            mappings["-SessionID"] = nameof(SessionID);
            mappings["--Pipe"] = nameof(Pipe);
            mappings["-Pipe"] = nameof(Pipe);
            mappings["--Show"] = nameof(Show);
            mappings["-Show"] = nameof(Show);
            mappings["--SkipConsent"] = nameof(SkipConsent);
            mappings["-SkipConsent"] = nameof(SkipConsent);
            mappings["--LaunchUI"] = nameof(LaunchUI);
            mappings["-LaunchUI"] = nameof(LaunchUI);
            mappings["--ReadyToRun"] = nameof(ReadyToRun);
            mappings["-ReadyToRun"] = nameof(ReadyToRun);
            mappings["--ListTests"] = nameof(ListTests);
            mappings["-ListTests"] = nameof(ListTests);
            mappings["--Register"] = nameof(Register);
            mappings["-Register"] = nameof(Register);
            mappings["--Unregister"] = nameof(Unregister);
            mappings["-Unregister"] = nameof(Unregister);
            mappings["--BatteryStatusError"] = nameof(BatteryStatusError);
            mappings["-BatteryStatusError"] = nameof(BatteryStatusError);
            mappings["--SmartCheckError"] = nameof(SmartCheckError);
            mappings["-SmartCheckError"] = nameof(SmartCheckError);
            mappings["--BHM1"] = nameof(BHM1);
            mappings["-BHM1"] = nameof(BHM1);
            mappings["--BHM2"] = nameof(BHM2);
            mappings["-BHM2"] = nameof(BHM2);
            mappings["--ABO"] = nameof(ABO);
            mappings["-ABO"] = nameof(ABO);
            mappings["--BCF"] = nameof(BCF);
            mappings["-BCF"] = nameof(BCF);
            mappings["--TelemetryPopup"] = nameof(TelemetryPopup);
            mappings["-TelemetryPopup"] = nameof(TelemetryPopup);
            mappings["--LaunchPoint"] = nameof(LaunchPoint);
            mappings["-LaunchPoint"] = nameof(LaunchPoint);
            mappings["--Help"] = nameof(Help);
            mappings["-Help"] = nameof(Help);
            mappings["--Hide"] = nameof(Hide);
            mappings["-Hide"] = nameof(Hide);
            mappings["--TestList"] = nameof(TestList);
            mappings["-TestList"] = nameof(TestList);

            var args = BuildCommandLine();

            // The first element is the process's first argument, which both BuildCommandLine paths
            // keep in place, so it is skipped. Every other element must split on '=' into exactly
            // a key and a value, and the key must be mapped. For example, --Show=true passes,
            // while --SessionID=a=b splits into three parts and is rejected.
            foreach (var arg in args.Skip(1))
            {
                var parts = arg.Split('=');

                if (parts.Length != 2)
                {
                    OnError?.Invoke();
                    return;
                }

                if (!mappings.ContainsKey(parts[0]))
                {
                    OnError?.Invoke();
                    return;
                }
            }


            // The appsettings.json file in the current directory is optional and reloaded when it
            // changes. Command-line switches are added after it, so a switch overrides a file
            // value for the same key.
            var builder = new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json", true, true)

                // Use the same mapping object for configuration binding
                .AddCommandLine(args, mappings);
            try
            {
                var configurationRoot = builder.Build();
                // The settings bind from the "AppSettings" section. Command-line keys map to
                // top-level names through the switch mappings, so the top level is bound as well,
                // after the section.
                serviceCollection.Configure<AppSettings>(configurationRoot.GetSection(nameof(AppSettings)));
                serviceCollection.Configure<AppSettings>(configurationRoot);
            }
            catch (Exception)
            {
                OnError?.Invoke();
            }
        }

        private class RuntimeOption : Attribute { }
        private class UserOption : Attribute { }

        /// <summary>
        /// Prefers a deep link: if Split finds one, its converted switches are returned unchanged.
        /// Otherwise the raw process arguments are used.
        /// </summary>
        public static string[] BuildCommandLine()
        {
            var commandlineargs = Split(Environment.GetCommandLineArgs());

            if (commandlineargs.Length != 0)
                return commandlineargs; // CDX/CDS payload


            commandlineargs = Environment.GetCommandLineArgs();

            for (var i = 1; i < commandlineargs.Length; i++)
            {
                // A bare switch gets =true appended so it passes the key=value check and binds as
                // true. For example, app.exe --Show --SessionID=abc becomes app.exe --Show=true
                // --SessionID=abc.
                if (commandlineargs[i].Split('=').Length == 1)
                    commandlineargs[i] += "=true";
            }

            // Direct command-line (EXE) args, case-insensitive key matching
            return commandlineargs;
        }

        private static string[] Split(string[] commandlineargs)
        {
            // Detect custom protocol URL in the arguments
            var deeplink = commandlineargs.FirstOrDefault(arg => arg.StartsWith(PROTOCOL, StringComparison.OrdinalIgnoreCase));
            // An empty result is the signal BuildCommandLine uses to fall back to the raw
            // arguments.
            if (string.IsNullOrEmpty(deeplink))
                return Array.Empty<string>();

            // strip scheme
            var query = deeplink;
            // "dorlabex://"
            if (query.StartsWith("dorlabex://"))
                query = query["dorlabex://".Length..];
            // "DorlaBex://"
            else if (query.StartsWith("DorlaBex://"))
                query = query["DorlaBex://".Length..];
            // "dorlabex:"
            else
                query = query["dorlabex:".Length..];

            // A link with nothing after the scheme is treated as a request for the IXMEVELSupport
            // flag alone.
            if (query.Length == 0)
                return new[] { commandlineargs[0], "--" + nameof(IXMEVELSupport) + "=true" };

            // The original first argument goes in front so the result has the same shape as the
            // process arguments, whose first element BuildAppSettings skips.
            var parms = new List<string> { commandlineargs[0] };

            // Convert URL params to hyphen-based style for your existing mapping system
            foreach (var part in query.TrimEnd('/').Split("&"))
            {
                // Each '&'-separated part becomes a double-dash switch. For example,
                // SessionID=a%20b&Show/ becomes --SessionID=a b and --Show=true.
                if (part.Contains("="))
                {
                    // Splitting with a limit of two keeps any further '=' in the value. Only the
                    // value is URL-unescaped, while the key is used as written and must still
                    // match a mapping.
                    var kv = part.Split(new[] { '=' }, 2);
                    var key = kv[0];
                    var val = Uri.UnescapeDataString(kv[1]);
                    parms.Add("--" + key + "=" + val);
                }
                else
                {
                    parms.Add("--" + part + "=true");
                }
            }

            return parms.ToArray();
        }

        /// <summary>
        /// Gives the long switch form --Name when the property carries UserOption, is TestList or
        /// SessionID, or has type bool, string or int. Any other property yields an empty string.
        /// </summary>
        private string GetCommand(PropertyInfo property)
        {

            if (Attribute.GetCustomAttribute(property, typeof(UserOption)) != null)
                return "--" + property.Name;

            if (property.Name == nameof(TestList) || property.Name == nameof(SessionID))
                return "--" + property.Name;

            if (property.PropertyType == typeof(bool))
                return "--" + property.Name;

            if (property.PropertyType == typeof(string))
                return "--" + property.Name;

            if (property.PropertyType == typeof(int))
                return "--" + property.Name;

            return string.Empty;
        }

        public List<(string, string, string)> GetCommands()
        {
            var commands = new List<(string, string, string)>();
            // Only writable properties without a RuntimeOption mark are listed, sorted by name.
            // Each tuple holds the CLR type name, the property name and the switch, for example
            // (Boolean, Help, --Help).
            var properties = typeof(AppSettings).GetProperties().Where(x => x.CanWrite && Attribute.GetCustomAttribute(x, typeof(RuntimeOption)) == null).OrderBy(x => x.Name).ToList();
            foreach (var property in properties)
                commands.Add((property.PropertyType.Name, property.Name, GetCommand(property)));
            return commands;
        }

        /// <summary>
        /// Gets the functional tests that can be run.
        /// </summary>
        /// <returns>The name, id and instance of each functional test.</returns>
        public Task<List<ToolInfo>> GetTestList()
        {
            var results = new List<ToolInfo>();

            // Leaves out tools that have GUI HTML or a GUI type. It also leaves out tools whose
            // runtime type is generic, because such a CLR type name contains a backtick followed
            // by the arity, as in Name`1.
            Framework.ToolLoader.ToolContextDictionary.Values
                .Where(x => string.IsNullOrEmpty(x.Tool.GuiHtml) && x.Tool.GuiType == null && !x.Tool.GetType().Name.Contains('`'))
                .ToList()
                .ForEach(x => results.Add(new()
                {
                    ToolName = x.Tool.ToolName,
                    Id = x.Tool.Id.ToString(),
                    Instance = x.Instance
                }));

            // The list is built synchronously, so the returned task is already completed.
            return Task.FromResult(results);
        }

        /// <summary>
        /// Each ProcessedTestList entry may hold several ids separated by ';' or ','. Each id is
        /// turned into a Guid by ToolGuids and matched against the Id of the registered ITool
        /// services, taking the first match. Ids with no match are skipped, and Distinct removes
        /// repeated tools.
        /// </summary>
        public List<ITool> ParseTestIds()
        {
            var tools = new List<ITool>();

            foreach(var test in ProcessedTestList())
            {
                // Only the text before a '|' is kept as the id, so A|x;B,C yields the ids A, B and
                // C. The registered tools are fetched again for each id.
                var parsedTools = test
                    .Split(';')
                    .SelectMany(x => x.Split(','))
                    .Select(x => x.Split('|')[0])
                    .Select(x => ServiceProvider.GetServices<ITool>().FirstOrDefault(t => t.Id == ToolGuids.GetGuid(x)))
                    .ToList();

                if (parsedTools != null)
                {
                    foreach (var parsedTool in parsedTools)
                    {
                        if (parsedTool != null)
                        {
                            tools.Add(parsedTool);
                        }
                    }
                }
            }

            return tools.Distinct().ToList();
        }

        /// <summary>
        /// Gets the latest test results for the given version.
        /// </summary>
        /// <returns>The content of the results file, or an empty string.</returns>
        public Task<string> FunctionalTestResults(IApplicationVersion version)
        {
            // Runs on a thread-pool task. It searches FunctionalTestBasePath and all its
            // subfolders for entries named TestResults whose path contains the version's Revision
            // number, picks the one written most recently and returns its text. Any exception
            // yields an empty string, including a missing base folder or the null path passed when
            // nothing matches.
            return Task.Run(() => { try { return File.ReadAllText(Directory.GetFileSystemEntries(FunctionalTestBasePath, "TestResults", new EnumerationOptions() { RecurseSubdirectories = true }).Where(x => x.Contains(version.Revision.ToString())).Select(x => new DirectoryInfo(x)).OrderBy(x => x.LastWriteTime).LastOrDefault()?.FullName!); } catch (Exception) { } return string.Empty; });
        }
    }
}
