using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Interfaces;
using Microsoft.JSInterop;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Services;

using State = ToolFrameworkPackage.State;

/// <summary>
/// Service responsible for test execution, validation, logging, and UI exchange.
/// </summary>
/// <param name="appSettings">Application settings used for runtime configuration.</param>
/// <param name="director">Test orchestrator for selecting and running tools.</param>
/// <param name="historyBgInit">Background initializer providing access to session/device history.</param>
/// <param name="htmlLogger">HTML logging service for generating reports.</param>
/// <param name="mainWindow">UI surface for publishing browser messages.</param>
/// <param name="systemInfo">System metadata (serial number, versions, etc.).</param>
/// <param name="testLogService">Underlying test log service abstraction.</param>
/// <param name="toolFramework">Abstraction over the ToolFramework package.</param>
/// <param name="warrantyGenerator">Generates warranty-related identifiers for failures.</param>
#pragma warning disable CA1515
public class TestService(
        AppSettings appSettings,
        IDirector director,
        BackgroundInit<IHistory> historyBgInit,
        IHTMLLogger htmlLogger,
        IMainWindow mainWindow,
        ISystemInfo systemInfo,
        ITestLogService testLogService,
        IToolFramework toolFramework,
        IWarrantyGenerator warrantyGenerator)
    : ITestService
{
    /// <summary>
    /// Shown in history for records that have no failure ID.
    /// </summary>
    private const string _emptyFailureId = " - ";

    private readonly AppSettings _appSettings = appSettings;

    private readonly IDirector _director = director;

    private readonly BackgroundInit<IHistory> _historyBgInit = historyBgInit;

    private readonly IHTMLLogger _htmlLogger = htmlLogger;

    private readonly IMainWindow _mainWindow = mainWindow;

    private readonly ISystemInfo _systemInfo = systemInfo;

    private readonly ITestLogService _testLogService = testLogService;

    private readonly IToolFramework _toolFramework = toolFramework;

    private readonly IWarrantyGenerator _warrantyGenerator = warrantyGenerator;

    /// <summary>
    /// Created on the first device check and kept for the lifetime of the service so
    /// single-initialization groups survive between calls.
    /// </summary>
    private List<TestGroup>? SingleInitializationTestGroups;

    /// <summary>
    /// Holds the list returned by the last device check, used to carry earlier selections into the
    /// next one.
    /// </summary>
    private List<TestGroup> PreviousTestGroupList { get; set; } = [];

    /// <inheritdoc />
    public Task<IEnumerable<TestGroup>> GetSystemTests()
    {
        // System groups are listed before computer groups, and only groups marked for display are
        // included.
        List<TestGroup> testGroups = [];

        _director.ToolGroups(ToolGroupEnumerator.System)
            .Where(g => g.IsView)
            .ToList()
            .ForEach(g => { testGroups.Add(new() { ToolGroup = g }); });

        _director.ToolGroups(ToolGroupEnumerator.Computer)
            .Where(g => g.IsView)
            .ToList()
            .ForEach(g => { testGroups.Add(new() { ToolGroup = g }); });

        return Task.FromResult<IEnumerable<TestGroup>>(testGroups);
    }

    /// <summary>
    /// Builds the set of test groups to display for the selected device check,
    /// reusing single-initialization groups and follow-up groups as needed.
    /// </summary>
    /// <param name="toolGroup">Device check enumerator (e.g., Battery, Thermal, Storage, Keyboard, KeyboardSecond, NetworkAdapters).</param>
    /// <returns>Awaitable sequence of <see cref="TestGroup"/> to present in the UI for the specified device check.</returns>
    public Task<IEnumerable<TestGroup>> GetDeviceChecks(ToolGroupEnumerator toolGroup)
    {
        List<TestGroup> testGroups = [];

        // Remove the test group of this tool group added previously.
        if (PreviousTestGroupList.Where(g1 => g1.ToolGroup.GroupEnum == toolGroup).Any())
        {
            // Drops the earlier entry for this tool group so that re-selecting the same device
            // check does not list it twice; only the first matching entry is removed.
            _ = PreviousTestGroupList.Remove(
                PreviousTestGroupList.Where(g1 => g1.ToolGroup.GroupEnum == toolGroup).First());
        }

        // Ensure the single-use tests list exists.
        SingleInitializationTestGroups ??= [];

        // Go through the single initialization tool groups.
        foreach (ToolGroupEnumerator group in _director.ToolGroupsSingleInitialization())
        {
            // If the single use group has not been added yet, add it.
            if (!SingleInitializationTestGroups.Any(g => g.ToolGroup.GroupEnum == group))
            {
                // Single-initialization groups are added once for the lifetime of this service and
                // then shown with every device check.
                _director.ToolGroups(group)
                    .Where(g => g.GroupEnum == group)
                    .ToList()
                    .ForEach(tg =>
                    {
                        SingleInitializationTestGroups.Add(new() { ToolGroup = tg });
                    });
            }
        }

        // Add the groups for the tool.
        if (_director.ToolGroupsSingleInitialization().Contains(toolGroup))
        {
            // If it's a single initialization group, add it once to the single initialization groups.
            if (!SingleInitializationTestGroups.Any(g => g.ToolGroup.GroupEnum == toolGroup))
            {
                _director.ToolGroups(toolGroup)
                    .Where(g => g.GroupEnum == toolGroup)
                    .ToList()
                    .ForEach(g =>
                    {
                        SingleInitializationTestGroups.Add(new() { ToolGroup = g });
                    });
            }
        }
        else
        {
            // Regular groups are rebuilt on each call, so they reflect the current state of the
            // director.
            _director.ToolGroups(toolGroup)
                .Where(g => g.GroupEnum == toolGroup)
                .ToList()
                .ForEach(g =>
                {
                    testGroups.Add(new() { ToolGroup = g });
                });
        }

        // Update the list of tests that are displayed.
        testGroups.AddRange(SingleInitializationTestGroups);
        // The previous list already contains single-initialization groups from earlier calls, so
        // appending it here can show those groups more than once.
        testGroups.AddRange(PreviousTestGroupList);

        // Save the list of tests to be displayed for removal on the next get tests.
        PreviousTestGroupList = testGroups;

        return Task.FromResult<IEnumerable<TestGroup>>(testGroups);
    }

    /// <summary>
    /// Clears any remaining batched tool installs to reset the runner state before new operations.
    /// </summary>
    /// <remarks>
    /// Safe to call during UI resets; it does not affect persisted history.
    /// </remarks>
    [SuppressMessage("Blocker Code Smell", "S3168:\"async\" methods should not return \"void\"", Justification = "Called by blazor pages as fire and forget.")]
    public void ClearToolInstallBatch()
    {
        _director.ClearToolInstallBatch();
    }

    /// <summary>
    /// Generates an html document containing the framework leaf records.
    /// </summary>
    /// <returns>String containing the html used for the framework log.</returns>
    private async Task<string> GetLogAsHtmlAsync()
    {
        IHistory history = await _historyBgInit.Instance;

        // Waits for the background history initialization to finish before rendering its records.
        return _htmlLogger.GetLogAsStandalone(history.Records);
    }

    /// <summary>
    /// Executes the selected tests asynchronously and streams per-test results.
    /// </summary>
    /// <param name="tests">Selected tools and instances to execute.</param>
    /// <param name="ct">Optional cancellation token.</param>
    /// <returns>An async enumerable stream of <see cref="TestResultItem"/> completed results for each executed test.</returns>
    public async IAsyncEnumerable<TestResultItem> PerformComputerTestsAsync(IEnumerable<TestItem> tests, [EnumeratorCancellation] CancellationToken ct = default)
    {
        // Stage the requested tools in the order the tests are installed to be run.
        StageInstallOrder(tests);

        // The three-day timeout bounds the whole execution stream rather than each tool, so long
        // batches of staged tools share one budget.
        await using (IAsyncEnumerator<ITestResult> e = _toolFramework.ExecuteAsync(TimeSpan.FromDays(3)).GetAsyncEnumerator())
        {
            // While there is a test result to get.
            while (await e.MoveNextAsync())
            {
                ITestResult testResult = e.Current;

                // Cancellation requested.
                if (ct.IsCancellationRequested)
                {
                    // Cancellation is checked only after a result arrives, so the current result
                    // is dropped and the framework stream is disposed without yielding it.
                    yield break;
                }

                string failureId = testResult.FailureId;
                string errorCode = testResult.ErrorCode;

                // A failed result without failure ID or error code gets them generated.
                if (string.IsNullOrEmpty(failureId) || string.IsNullOrEmpty(errorCode))
                {
                    // Generated identifiers are only produced for failed results; a result in any
                    // other state keeps whatever empty value it carried.
                    if (testResult.ExecutionState == State.Failed)
                    {
                        (failureId, errorCode) = _warrantyGenerator.GenerateFailureIdAndErrorCode(
                            id: testResult.Id,
                            testError: Convert.ToUInt32(testResult.MetaData?.ToolError),
                            serial: _systemInfo.SerialNumber,
                            testDate: testResult.StartTime);
                    }
                }

                string passID = testResult.PassID;

                // If the pass ID is not valid but should be calculate it.
                if (string.IsNullOrEmpty(passID))
                {
                    // Only passed results get a calculated pass ID; every other state gets an
                    // empty string.
                    passID = testResult.ExecutionState == State.Passed ?
                        PassID.CalculatePassID(testResult.Id, PassID.AppType.SysInformation, _systemInfo.ApplicationVersion?.ToString() ?? string.Empty) :
                        string.Empty;
                }

                HistoryRecord result = new()
                {
                    ToolNameInvariant = testResult.ToolNameInvariant,
                    Id = testResult.Id,
                    ToolVersion = testResult.ToolVersion,
                    StartTime = testResult.StartTime,
                    StopTime = testResult.EndTime,
                    Result = testResult.ExecutionState,
                    PassID = passID,
                    FailureId = failureId,
                    ErrorCode = errorCode,
                    ToolName = testResult.ToolName,
                    Instance = testResult.Instance,
                };

                // Yield the general tool result.
                yield return (TestResultItem)result;
            }
        }

        // Unstaging runs only when the stream is enumerated to its end; a cancelled break or a
        // caller that stops early leaves the tools staged.
        _toolFramework.UnStage();
    }

    /// <summary>
    /// Retrieves framework history records as test result items.
    /// An optional time filter excludes records on/before the provided timestamp.
    /// </summary>
    /// <param name="asOf">Optional cutoff; only records after this time are returned.</param>
    /// <param name="ct">Optional cancellation token.</param>
    /// <returns>User-visible history items ordered by the underlying service.</returns>
    public async Task<IEnumerable<TestResultItem>> GetHistoryAsync(DateTime? asOf, CancellationToken ct = default)
    {
        // If an "as of" time is provided, only return items completed after that time
        IEnumerable<DisplayedHistoryRecord> records = (await _testLogService.GetHistoryRecords())
            .Where(h => asOf is null || h.StartTime > asOf);
        // Records of the tool install step itself are hidden from the user-visible history.
        records = records.Where(h => h.Id != Guid.Parse(ToolInstallId.Id));

        // Records without a failure ID get the empty failure ID.
        foreach (DisplayedHistoryRecord record in records)
        {
            // The records are filtered lazily, so this loop and the later projection each re-run
            // the filters over the same record objects; the mutation persists because the objects
            // themselves are changed.
            if (record.FailureId is null)
            {
                record.FailureId = _emptyFailureId;
            }
        }

        return records
            .Select(static h => (TestResultItem)h)
            .ToList();
    }

    /// <summary>
    /// Exports the current log bundle by requesting the UI to package and download log files.
    /// </summary>
    /// <param name="jsRuntime">JavaScript runtime of the calling component.</param>
    /// <param name="ct">Optional cancellation token.</param>
    /// <returns>A task that completes after the export command is sent.</returns>
    [SuppressMessage("Security", "CA5386:Avoid hardcoding WebRoot", Justification = "When hosted, always uses this subfolder.")]
    public async Task ExportLogsAsync(IJSRuntime jsRuntime, CancellationToken ct = default)
    {
        // The runtime and token are not used; the export is delegated entirely to the main window.
        await _mainWindow.ExportLogs();
    }

    private void StageInstallOrder(IEnumerable<TestItem> tests)
    {
        // Starts at -1 so the first selected instance is staged at step 0; every selected instance
        // gets its own step, giving a strictly sequential order such as 0, 1, 2 for three
        // instances.
        int step = -1;
        IEnumerable<IToolContextKey> toolContextKeys = tests.SelectMany(t => t.TestInstances.Where(i => i.Selected).Select(i => i.ToolContextKey));
        foreach (IToolContextKey key in toolContextKeys)
        {
            ++step;

            ITool tool = _toolFramework.Tool(key.Id);

            // Takes the load context of the first test item whose tool owns this key; when no item
            // matches, the tool's own duration is used instead.
            IToolLoadContext? testItemToolLoadContext = tests.FirstOrDefault(t => t.Tool.Keys.Contains(key))?.ToolLoadContext;

            TimeSpan duration = testItemToolLoadContext is not null ?
                                    testItemToolLoadContext.Duration :
                                    tool.Duration;

            _toolFramework.Stage(key.Id, key.Instance, step, duration);
        }
    }

    private void StageNextrOrder(IEnumerable<TestItem> tests)
    {
        // Steps start at 0 and advance only when a tool cannot launch alongside the ones already
        // in the current step, so compatible tools share a step.
        int installStep = 0;
        List<ITool> previousRunTools = [];
        foreach (IToolContextKey key in tests.SelectMany(t => t.TestInstances.Where(i => i.Selected).Select(i => i.ToolContextKey)))
        {
            ITool tool = _toolFramework.Tool(key.Id);

            if (!_toolFramework.Director.IsLaunchable(previousRunTools, tool))
            {
                // A new step begins with an empty set, so launch compatibility is judged only
                // against tools in the same step.
                installStep++;
                previousRunTools.Clear();
            }

            previousRunTools.Add(tool);

            IToolLoadContext? testItemToolLoadContext = tests.FirstOrDefault(t => t.Tool.Keys.Contains(key))?.ToolLoadContext;

            TimeSpan duration = testItemToolLoadContext is not null ?
                                    testItemToolLoadContext.Duration :
                                    tool.Duration;

            _toolFramework.Stage(key.Id, key.Instance, installStep, duration);
        }
    }
}
#pragma warning restore CA1515
