using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLib.Models.CustomTestModels;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Interfaces.State;

public interface ITestState : IObservableState, INotifyPropertyChanged, INotifyPropertyChanging
{
	/// <summary>
	/// The <see cref="IBaseTool.PackageGroup"/> of each entry in the first element indicates what type of tool should always be excluded from display.
	/// Tool Groups specified should be used to populate a new collection of excluded drivers instead of the Tool list.
	/// </summary>
	public static readonly ToolGroupEnumerator[] ExcludedToolsFromLists =
	[
	];

	/// <summary>
	/// These are Func-based events, so the handlers return Tasks and a raiser has to await them.
	/// </summary>
	event Func<ProgressEventArgs, Task> OnTestInstanceUpdated;
	event Func<List<TestResultItem>, Task> OnTestSummaryClosed;
	event Func<Task> OnPrivacyPromptOptionChanged;

	List<TestGroup> SystemTests { get; }
	TestGroup SystemFastTests { get; }
	TestGroup SystemExtensiveTests { get; }
	List<TestGroup> DeviceTestGroups { get; }
	TestCategory ActiveTestCategory { get; }
	List<TestResultItem> TestHistory { get; }
	/// <summary>
	/// ExtensiveActive is the only settable property here, which lets callers switch between the
	/// fast and extensive system test groups.
	/// </summary>
	bool ExtensiveActive { get; set; }
	bool TestPreparing { get; }
	bool TestsRunning { get; }
	bool Canceling { get; }
	/// <summary>
	/// PreventNav is get-only, so the state decides when navigation is blocked.
	/// </summary>
	bool PreventNav { get; }
	PromptOptions PromptOptions { get; }
	bool ShowCustomTestViewComponent { get; }
	bool ShowRunningTestsModal { get; }
	bool ShowTestSummaryComponent { get; }
	TestItem CurrentExecutingTool { get; }
	string CurrentExecutingInstance { get; }
	List<TestItem> CurrentTestsRan { get; }
	RenderFragment CustomTestViewContent { get; }
	bool ShowTestPrompt { get; }
	bool RefreshingTools { get; }
	string Message { get; }
	bool ShowTroubleshooter { get; }
	bool ShowHpSupportForFailedTroubleshooting { get; }
	TestResultItem TroubleshootingTestResult { get; }
	bool ActiveTroubleshootingResultHasUi { get; }
	/// <summary>
	/// Indicates whether state contains a valid populated list of tools
	/// </summary>
	event EventHandler UpdatedToolList;
	bool TestStateInitialized { get; }

	Task RefreshToolsAsync(List<ToolGroupEnumerator> toolGroups);
	/// <summary>
	/// Runs tools contained in either <see cref="SystemFastTests"/> or <see cref="SystemExtensiveTests"/> groups
	/// </summary>
	/// <param name="useSelected">Whether <see cref="TestItem"/>s within the group of tools to run that are currently not <see cref="TestItem.IsSelected"/> may be run</param>
	Task RunComputerTestsAsync(IJSRuntime jsRuntime, bool useSelected = true, bool useRunningTestsModal = false);
	/// <summary>
	/// Runs tests in the provided list of Tool IDs
	/// </summary>
	Task RunComputerTestsAsync(IJSRuntime jsRuntime, IEnumerable<TestItem> systemTests, bool useRunningTestsModal = false);
	/// <summary>
	/// Executes tests for the current 'Device Checks'
	/// </summary>
	Task RunComponentTestsAsync(IJSRuntime jsRuntime, SummaryDisplayOptions summaryDisplayOption = SummaryDisplayOptions.Always, bool useRunningTestsModal = false);
	/// <summary>
	/// Summary display defaults to Always; pass other flags to show the summary only for certain
	/// outcomes.
	/// </summary>
	Task RunComponentTestsAsync(IJSRuntime jsRuntime, IEnumerable<TestItem> deviceChecks, SummaryDisplayOptions summaryDisplayOption = SummaryDisplayOptions.Always, bool useRunningTestsModal = false);
	/// <summary>
	/// Refreshes the test list from the database
	/// </summary>
	Task RefreshTestHistoryAsync(bool force = false);
	/// <summary>
	/// Sets <see cref="TestsToRun"/> to the valued specified, and <see cref="ActiveTestCategory"/> to Device Checks
	/// </summary>
	void SetActiveDeviceGroup(TestGroup group);
	/// <summary>
	/// Sets the currently active history item to the passed TestResultItem
	/// </summary>
	/// <param name="item">The TestResultItem to view as an active item</param>
	void SetActiveHistoryItem(TestResultItem item);
	/// <summary>
	/// Sets the currently active history item to the passed query key
	/// </summary>
	/// <param name="runId">The queryKey of a result that should be made active</param>
	void SetActiveHistoryItem(Guid runId);
	/// <summary>
	/// Writes <paramref name="message"/> to console
	/// </summary>
	void CreateMessageOutput(string message);
	void UiInitialized();
	Task CancelRunningTestsAsync();
	Task TestPromptResultClick(bool confirmClicked);
	Task OpenTestPrompt();
	Task CloseTestPrompt();
	Task LaunchTroubleshooter(TestResultItem resultItem, bool hasTroubleshootingUI);
    Task HandleFlowButtonClicked(bool wasYes);
	Task NotifyPrivacyPromptOptionChanged();
	Task CloseTroubleshooter();
	/// <summary>
	/// This shows or hides support help tied to one test result.
	/// </summary>
	Task ToggleHpSupportForFailedTroubleshooting(bool show, TestResultItem resultItem);
	Task DismissTestSummary();

	#region Members of later versions (names the components listen for)

	HistoryRecord? ActiveHistoryRecord => TroubleshootingTestResult?.HistoryRecord;
	TestItem? ActiveTest => CurrentExecutingTool;
	object? ComponentConfiguration => null;
	object? ModalParameters => null;
	object? ToolsResponse => null;
	bool StateHasChanged => false;

	#endregion

	#region Members the Commercial skin listens for (names only)

	bool TestsStarting => false;
	IEnumerable<TestItem> TestQueue => [];
	IEnumerable<object> TestStatusModels => [];
	DateTime? MostRecentRunStartTime => null;
	DateTime? MostRecentRunEndTime => null;
	bool AutomatedScannerTestRunning => false;

	#endregion
}
