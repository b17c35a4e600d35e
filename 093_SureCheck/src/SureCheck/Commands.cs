/*
 * Turns the parsed command-line settings into actions. Execute checks each flag in a fixed order,
 * and for each flag that is set it does one of these: shows a dialog from the service provider,
 * registers or unregisters the URL protocol, installs the WebView2 runtime, or runs diagnostics.
 * For diagnostics it first parses test ids and runs only the hardware discoveries those tools
 * need. It then loads the tools, stages them by sequence using ParseTestList, and logs each result
 * that the tool framework streams back. Every failure is logged with the command-line arguments
 * and sets a shared error flag, so Execute returns false if any step failed; an exception escaping
 * a step skips all remaining steps.
 */
using Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using ToolFrameworkPackage.HardwareDiscovery;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Security.Principal;
using System.Threading.Tasks;
using WelroLia; // because the test classes are actually there!
using System.Windows;
using ZALRIRA.SharedLib.Services;
using Microsoft.Extensions.DependencyInjection;
using SureCheck.Dialogs;
using ZALRIRA.SharedComponents.DialogComponents;

namespace SureCheck
{
    internal class Commands
    {
        /// <summary>
        /// Name of a session-local named event. Any process that opens an event by this name and
        /// sets it closes the Help dialog shown by Execute.
        /// </summary>
        public const string HelpDialogEventName = @"Local\DorlaBex_HelpDialogClose";

        private ZALRIRA.SharedLib.General.AppSettings _appSettings;
        private IServiceProvider Services;
        private IxtaRixEventLogger _eventLogger;
        private readonly ToolFrameworkPackage.ISystemInfo _systemInfo;
        private readonly ToolFrameworkPackage.ICommandLine _commandLine;

        /// <summary>
        /// Shows the window modally and blocks until it closes, so the flag-driven dialogs in
        /// Execute appear one after another; a null window is simply skipped.
        /// </summary>
        private static void ShowWindow(Window? w)
        {
            w?.ShowDialog();
        }

        public Commands(IServiceProvider services
            , ZALRIRA.SharedLib.General.AppSettings appSettings
            , IxtaRixEventLogger eventLogger
            , ToolFrameworkPackage.ISystemInfo systemInfo
            , ToolFrameworkPackage.ICommandLine commandLine
            )
        {
            Services = services;
            _appSettings = appSettings;
            _eventLogger = eventLogger;
            _systemInfo = systemInfo;
            _commandLine = commandLine;
        }

        /// <summary>
        /// Writes an information event under a fixed source name, with the message followed by the
        /// command-line arguments joined by spaces, so every logged failure carries the invocation
        /// that caused it.
        /// </summary>
        private Task LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId instanceId, string message)
        {
            return _eventLogger.InformationAsync("TestExecutive", instanceId, new[]{message
                , String.Join(" ", _commandLine.Args)
                });
        }

        /// <summary>
        /// Looks for a different process with the fixed process name that has a main window;
        /// processes with no main window do not count. Each process object is disposed whether or
        /// not it matched.
        /// </summary>
        private static bool IsAnotherInstanceRunning()
        {
            int currentProcessId = Process.GetCurrentProcess().Id;
            foreach (var process in Process.GetProcessesByName("HpHwDiag"))
            {
                try
                {
                    if (process.Id != currentProcessId && process.MainWindowHandle != IntPtr.Zero)
                    {
                        return true;
                    }
                }
                catch
                {
                    // the process may have exited or be inaccessible; skip it
                }
                finally
                {
                    process.Dispose();
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when no step recorded an error. Steps run in source order, and each
        /// modal dialog holds back the next step until it is closed.
        /// </summary>
        internal async System.Threading.Tasks.Task<bool> Execute()
        {
            bool hasErrors = false;
            // Without settings no flag can be read, so it logs and reports failure before any step
            // runs.
            if (_appSettings == null)
            {
                await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, "AppSettings is null");
                return false;
            }

            try
            {
                if (_appSettings.SmartCheckError)
                {
                    ShowWindow(Services.GetRequiredService<SmartCheckNotificationWindow>());
                }

                if (_appSettings.BatteryStatusError)
                {
                    // The large alert is shown only when a history record event was found;
                    // otherwise the smaller notification window is shown.
                    var eventInfo = BatteryEventCorrelator.GetMostRecentBatteryErrorWithHistory(24);

                    // Comparing with true treats a null result the same as no history found.
                    if (eventInfo?.FoundHistoryRecordEvent == true)
                    {
                        var directlyWindow = Services.GetRequiredService<BatteryStatusLargeAlertWindow>();
                        directlyWindow.SetBatteryEventInfo(eventInfo);
                        ShowWindow(directlyWindow);
                    }
                    else
                    {
                        ShowWindow(Services.GetRequiredService<BatteryStatusNotificationWindow>());
                    }
                }

                if (_appSettings.BHM1)
                {
                    ShowWindow(Services.GetRequiredService<ManageMyBatteryCharging>());
                }

                if (_appSettings.BHM2)
                {
                    ShowWindow(Services.GetRequiredService<MaximizeMyBatteryCharging>());
                }

                if (_appSettings.ABO)
                {
                    ShowWindow(Services.GetRequiredService<AdaptiveBatteryOptimizer>());
                }

                if (_appSettings.BCF)
                {
                    ShowWindow(Services.GetRequiredService<BatteryCareFunction>());
                }

                if (_appSettings.TelemetryPopup)
                {
                    ShowWindow(Services.GetRequiredService<TelemetryPopupWindow>());
                }

                if (_appSettings.Register)
                {
                    // A registration failure is logged and counted but does not stop later steps.
                    // If both Register and Unregister are set, registration runs first and
                    // unregistration after it.
                    var cp = new CustomProtocol();

                    if (!cp.RegisterUrlProtocol())
                    {
                        await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, "Failed to register URL protocol");
                        hasErrors = true;
                    }
                }

                if (_appSettings.Unregister)
                {
                    var cp = new CustomProtocol();

                    if (!cp.UnregisterUrlProtocol())
                    {
                        await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, "Failed to unregister URL protocol");
                        hasErrors = true;
                    }
                }

                if (_appSettings.ReadyToRun)
                {
                    // Installs the runtime when none is detected or its major version is below
                    // 112; for example, a 111.x runtime triggers installation but 112.0 does not.
                    if (_systemInfo.WebView2RuntimeVersion == null || _systemInfo.WebView2RuntimeVersion.Major < 112)
                    {
                        // The install runs on a thread-pool thread and is awaited, so the calling
                        // thread is free while it runs.
                        if (!await Task.Run(Services.GetRequiredService<IUserInterface>().InstallWebView2Runtime))
                        {
                            await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, "Failed to install WebView2 runtime");
                            hasErrors = true;
                        }
                    }
                }

                if (_appSettings.TestsToRun)
                {
                    var toolFramework = Services.GetRequiredService<ToolFrameworkPackage.IToolFramework>();

                    try
                    {
                        // The order matters here. Discovery runs before Load, as the
                        // discovery-based tools require. ParseTestList reads the loader's context
                        // dictionary, so it must run after Load.
                        var tools = _appSettings.ParseTestIds();
                        await RunRequiredDiscovery(tools).ConfigureAwait(true);
                        await toolFramework.ToolLoader.Load(tools).ConfigureAwait(true);

                        var sequentialTestLists = ParseTestList(_appSettings.ProcessedTestList());

                        // An empty list means no token produced a staged key, for example when
                        // every named tool had no loaded instance and no instance was given.
                        if (sequentialTestLists.Count == 0)
                        {
                            await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, "No applicable diagnostics to run");
                            hasErrors = true;
                        }
                        else
                        {

                            // The group index becomes the sequence number. For the string "A;B,C",
                            // tool A is staged in sequence 0, and B and C are staged in sequence
                            // 1.
                            for (int sequenceCounter = 0; sequenceCounter < sequentialTestLists.Count; sequenceCounter++)
                            {
                                foreach (var item in sequentialTestLists[sequenceCounter])
                                {
                                    toolFramework.Stage(item.Id, item.Instance, sequenceCounter, item.Duration);
                                }
                            }
                            // Each requested tool with no loaded context is logged and counted as
                            // an error, yet the tools that did load still run.
                            foreach (var tool in tools)
                            {
                                if (!toolFramework.ToolLoader.ToolContextDictionary.Keys.Select(x => x.Id).Contains(tool.Id))
                                {
                                    await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, "Cannot execute non-applicable diagnostics " + tool.ToolNameInvariant);
                                    hasErrors = true;
                                }
                            }

                            int testCount = 0;
                            // Yields each test as it finishes. The one-day value, the true flag
                            // and the joined arguments go straight to the framework, and the
                            // session data carries the launch point and session id from the
                            // settings.
                            await foreach (var test in toolFramework.ExecuteAsync(TimeSpan.FromDays(1), true, new ToolFrameworkPackage.SessionData()
                            {
                                LaunchPoint = _appSettings.LaunchPoint,
                                SessionId = _appSettings.SessionID
                            }, String.Join(" ", _commandLine.Args))
                                )
                            {
                                testCount++;
                                // A failed test is only logged here and does not set hasErrors.
                                bool result = test.Evaluate();
                                await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, $"Ran test {test.ToolNameInvariant} Instance:{test.Instance} Sequence:{test.Sequence} Passed:{result}");
                            }

                            // Staged keys can still produce no executed tests, and that case is
                            // reported the same way as an empty test list.
                            if (testCount == 0)
                            {
                                await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, "No applicable diagnostics to run");
                                hasErrors = true;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception from parsing, discovery, loading or execution ends only
                        // the test step, including the ArgumentException for a bad run string. It
                        // is logged by its message alone and fails the result, while later steps
                        // such as Help still run.
                        await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, ex.Message);
                        hasErrors = true;
                    }
                }

                if (_appSettings.Help)
                {
                    // Help should show only one instance — use the incumbent to avoid a second window.
                    if (IsAnotherInstanceRunning())
                    {
                        // In this case only a warning is shown and no Help dialog opens.
                        System.Windows.MessageBox.Show(
                            "An instance of PC Hardware Diagnostics is already running. Please close it before opening the Help page.",
                            "PC Hardware Diagnostics",
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Warning);
                    }
                    else
                    {
                        // A manual-reset event that starts unset; setting it from any process
                        // closes the dialog below.
                        using var closeEvent = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.ManualReset, HelpDialogEventName);

                        // Declared before the dialog so the parameter lambda can capture it. It is
                        // assigned once the dialog exists, and the null check covers a call made
                        // before that.
                        Action? closeDialog = null;

                        var parameters = new Dictionary<string, object?>
                        {
                            { "CloseDialog", new Action(() => closeDialog?.Invoke()) }
                        };
                        var dialog = new SureCheck.Dialogs.BlazorDialog(typeof(Help), Services, parameters);
                        // Close is marshalled through the dialog's Dispatcher because the caller
                        // may be on another thread, such as the waiting task below.
                        closeDialog = new Action(() => dialog.Dispatcher.Invoke(dialog.Close));
                        // This task is not awaited: it blocks a pool thread until the named event
                        // is set, then closes the dialog.
                        _ = Task.Run(() =>
                        {
                            closeEvent.WaitOne();
                            closeDialog?.Invoke();
                        });

                        // Blocks until the dialog is closed by the user, by the component's
                        // CloseDialog callback or by the named event.
                        dialog.ShowDialog();
                    }
                }

                if (_appSettings.ListTests)
                {
                    // Null means the component gets no parameters.
                    var dialog = new SureCheck.Dialogs.BlazorDialog(typeof(ListTests), Services, null);
                    dialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // An exception from a dialog, protocol or WebView2 step lands here and ends
                // Execute early, so later flags are not processed.
                await LogEventInformation(ToolFrameworkPackage.EventLoggerInstanceId.HpHwDiag_Command, "Unexpected error during command execution: " + ex.Message);
                hasErrors = true;
            }
            return hasErrors == false;
        }

        /// <summary>
        /// Parses run strings into ordered groups of staged keys. Each string splits on ';' into
        /// groups, and each group splits on ',' into tool specs of the form name|instance|seconds,
        /// where instance and seconds are optional. For example, "X|disk%201|30" stages instance
        /// "disk 1" of tool X for 30 seconds, while "X" stages every loaded instance of X with the
        /// one-hour default.
        /// </summary>
        private List<List<ToolFrameworkPackage.IStagedKey>> ParseTestList(List<string> processedTestList)
        {
            ConcurrentDictionary<ToolFrameworkPackage.IToolContextKey, ToolFrameworkPackage.IToolContext> loadedTools =
                Services.GetRequiredService<ToolFrameworkPackage.IToolFramework>().ToolLoader.ToolContextDictionary;

            // Names are resolved against all registered tools, not only loaded ones. A tool that
            // resolves but has no loaded context still yields a key when an instance is given
            // explicitly.
            var datasource = Services.GetServices<ToolFrameworkPackage.ITool>().ToList();

            var toolGuids = Services.GetRequiredService<ToolFrameworkPackage.IToolGuids>();

            TimeSpan defaultTimeoutValue = TimeSpan.FromHours(1);

            List<List<ToolFrameworkPackage.IStagedKey>> orderedStagedKeys = new();

            foreach (string sequence in processedTestList)
            {
                foreach (string element in sequence.Split(';'))
                {
                    var tokens = element.Split(',');
                    List<ToolFrameworkPackage.IStagedKey> stagedKeys = new();

                    foreach (var token in tokens)
                    {
                        var toolSpecArray = token.Split('|');
                        // More than three '|' parts is rejected and aborts the whole parse.
                        if (toolSpecArray.Length > 3)
                        {
                            throw new ArgumentException("Invalid run string format");
                        }

                        try
                        {
                            var tool = datasource.FirstOrDefault(y => y.Id == toolGuids.GetGuid(toolSpecArray[0]));
                            if (tool == null)
                            {
                                // An unresolvable name aborts the whole parse instead of skipping
                                // the token.
                                throw new ArgumentException("Unable to resolve", toolSpecArray[0]);
                            }
                            Guid id = tool.Id;
                            var instance = toolSpecArray.Length > 1 ? toolSpecArray[1] : "";
                            instance = Uri.UnescapeDataString(instance);
                            // The duration falls back to one hour when the third part is missing
                            // or not an integer; for example, "X||abc" gets one hour for each
                            // loaded instance of X.
                            TimeSpan duration = toolSpecArray.Length == 3 && int.TryParse(toolSpecArray[2], out int durationSeconds) ? TimeSpan.FromSeconds(durationSeconds) : defaultTimeoutValue;

                            if (instance.Length > 0)
                            {
                                // The sequence is 0 here; Execute passes the real group index when
                                // staging.
                                stagedKeys.Add(new ToolFrameworkPackage.StagedKey(0, instance, id, duration));
                            }
                            else
                            {
                                // With no instance given, one key is added per loaded context of
                                // this tool; if none is loaded, nothing is added.
                                loadedTools.Keys.Where(k => k.Id == id).ToList().ForEach(x => stagedKeys.Add(new ToolFrameworkPackage.StagedKey(0, x.Instance, x.Id, duration)));
                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }

                    // this is part of the path where we need to be sure we have at least one test to run
                    if (stagedKeys.Count > 0)
                    {
                        // Groups that end up empty are dropped, so sequence numbers stay
                        // contiguous.
                        orderedStagedKeys.Add(stagedKeys);
                    }
                }
            }
            return orderedStagedKeys;
        }

        /// <summary>
        /// Builds a duplicate-free list of discoverers from the suite switches and the requested
        /// tool types, then runs only those. A tool type that matches no branch adds nothing.
        /// </summary>
        private async Task RunRequiredDiscovery(List<ToolFrameworkPackage.ITool> tools)
        {
            List<IHWDiscoverer> requiredDiscoverers = new();
            var discoveryManager = Services.GetRequiredService<ToolFrameworkPackage.DeviceDiscoveryManager>();

            // These switches may run discoveries that are not required if these tools don't appear.
            if (_appSettings.FastSystemTests)
            {
                RegisterRangeIfMissing(requiredDiscoverers, discoveryManager.processorDiscovery, discoveryManager.batteryDiscovery, discoveryManager.storageDiscovery, discoveryManager.networkAdapterDiscovery, discoveryManager.wirelessDiscovery, discoveryManager.npuDiscovery);
            }
            if (_appSettings.ExtendedSystemTests)
            { 
                RegisterRangeIfMissing(requiredDiscoverers, discoveryManager.processorDiscovery, discoveryManager.batteryDiscovery, discoveryManager.storageDiscovery, discoveryManager.networkAdapterDiscovery, discoveryManager.wirelessDiscovery, discoveryManager.npuDiscovery);
            }
            if (_appSettings.MonitorTests)
            {
                RegisterRangeIfMissing(requiredDiscoverers, discoveryManager.batteryDiscovery, discoveryManager.storageDiscovery);
            }

            // Discovery-based tools (depend on live hardware inventory; run discovery first)
            foreach (var tool in tools)
            {
                if (tool is CDXACAdapterTest
                || tool is CDXBatteryHealthMonitorTest
                || tool is CDXBatteryLogicTest)
                {
                    if (!requiredDiscoverers.Contains(discoveryManager.batteryDiscovery))
                    {
                        requiredDiscoverers.Add(discoveryManager.batteryDiscovery);
                    }
                }
                else if ( tool is CDXDiskReadVerifyTest
                       || tool is CDXExtendedDSTTest
                       || tool is CDXStorageHealthMonitorTest
                       || tool is CDXShortDSTTest)
                {
                    if (!requiredDiscoverers.Contains(discoveryManager.storageDiscovery))
                    {
                        requiredDiscoverers.Add(discoveryManager.storageDiscovery);
                    }
                }
                else if (tool is CDXCPUStressTest || tool is CDXFastCPUStressTest)
                {
                    if (!requiredDiscoverers.Contains(discoveryManager.processorDiscovery))
                    {
                        requiredDiscoverers.Add(discoveryManager.processorDiscovery);
                    }
                }
                else if (tool is CDXWiredROMTest || tool is CDXWirelessROMTest || tool is CDXWiredPingTest)
                {
                    if (!requiredDiscoverers.Contains(discoveryManager.networkAdapterDiscovery))
                    {
                        requiredDiscoverers.Add(discoveryManager.networkAdapterDiscovery);
                    }
                }
                else if (tool is CDXNPUStressTest)
                {
                    if (!requiredDiscoverers.Contains(discoveryManager.npuDiscovery))
                    {
                        requiredDiscoverers.Add(discoveryManager.npuDiscovery);
                    }
                }
            }

            if (requiredDiscoverers.Contains(discoveryManager.storageDiscovery))
            {
                // Whenever storage discovery is required, this dependency call is awaited before
                // any discovery starts.
                await WelroLia.StaticMethods.ExecuteToolDependency(Services).ConfigureAwait(false);
            }
            // Run specific discoveries only for required tests
            if (requiredDiscoverers.Count > 0)
            {
                // Nothing is discovered when neither a switch nor a tool requires it.
                await discoveryManager.RunSpecificDiscoveries(requiredDiscoverers).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The Contains check keeps the list free of duplicates, using whatever equality the
        /// discoverer type defines.
        /// </summary>
        private static void AddIfMissing(ToolFrameworkPackage.HardwareDiscovery.IHWDiscoverer discoverer, List<ToolFrameworkPackage.HardwareDiscovery.IHWDiscoverer> requiredDiscoverers)
        {
            if (!requiredDiscoverers.Contains(discoverer))
            {
                requiredDiscoverers.Add(discoverer);
            }
        }

        /// <summary>
        /// Adds each discoverer in argument order, skipping any already present.
        /// </summary>
        private static void RegisterRangeIfMissing(List<ToolFrameworkPackage.HardwareDiscovery.IHWDiscoverer> requiredDiscoverers, params ToolFrameworkPackage.HardwareDiscovery.IHWDiscoverer[] discoverers)
        {
            foreach (var discoverer in discoverers)
            {
                AddIfMissing(discoverer, requiredDiscoverers);
            }
        }
    }
}
