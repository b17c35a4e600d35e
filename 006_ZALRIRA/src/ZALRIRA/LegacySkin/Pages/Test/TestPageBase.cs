/*
 * Runs the user's selected tests through the tool framework and shows their live progress and
 * results on this page. Initialization subscribes to the framework's progress and background-tool
 * streams on the UI thread, installs this page's PreExecute and PostExecute hooks and registers it
 * as the shared invokable component; Dispose undoes each of these. ExecuteComponentTests stages
 * the selection through BuildTestList, turns each streamed result into a ToolResult, and forwards
 * results and progress of mapped tools as strings on a shared channel. Run flags live in the
 * injected TestService, whose change notifications re-render the page.
 */
using System.ComponentModel;
using System.Reactive.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using ZALRIRA.SharedLib.Interfaces.Callables;
using ZALRIRA.SharedLib.Interfaces.Services;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using ProgressEventArgs = ToolFrameworkPackage.ProgressEventArgs;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLib.Models.CustomTestModels;
using System.Threading.Channels;
using System.Reactive.Concurrency;
using ZALRIRA.LegacySkin.Custom;
using ZALRIRA.LegacySkin.Shared;

namespace ZALRIRA.LegacySkin.Pages.Test;

/// <summary>
///     Base FOR TEST COMPONENTS page
/// </summary>
public class TestPageBase : ComponentBase, IInvokeableComponent, IDisposable
{
    /// <summary>
    /// Static, so every instance of this page shares one view reference; PreExecute sets it for
    /// each tool and IsCustomTest reads it.
    /// </summary>
    public static ComponentTest testViewComponent;

    /// <summary>
    /// Set to Executing or Idle by BackgroundToolInProgress, and to TimedOut by PostExecute when
    /// the view returns null for the finished test.
    /// </summary>
    protected BackgroundToolState backgroundToolState = BackgroundToolState.Idle;
    /// <summary>
    /// Tool passed to the latest PreExecute; reset to null when a new run starts.
    /// </summary>
    protected ITool? currentTestExecuting;

    /// <summary>
    /// PreExecute shows this view for tools that have a GuiType or GuiJavascript, and
    /// defaultComponent for the rest.
    /// </summary>
    protected CustomComponentTestComponent customComponent;

    protected DefaultComponentTestComponent defaultComponent;

    /// <summary>
    /// When null, no results are kept and ExecuteComponentTests returns a new empty list.
    /// </summary>
    protected TestResultsComponent? testResultsComponent;

    /// <summary>
    /// Kept so Dispose can end the subscription.
    /// </summary>
    private IDisposable? backgroundToolInProgress;

    private bool isLoading = true;
    private IDisposable? progress;

    /// <summary>
    /// Passed to the JavaScript test setup so script can call back into testViewComponent; released
    /// in Dispose.
    /// </summary>
    private DotNetObjectReference<ComponentTest>? dotNetObjectReference;

    /// <summary>
    ///     Scheduler used to observe events on the UI thread
    /// </summary>
    protected readonly SynchronizationContextScheduler uiThread =
        new SynchronizationContextScheduler(SynchronizationContext
            .Current!);

    /// <summary>
    ///     The javascript interop
    /// </summary>
    [Inject] protected IJSRuntime JSRuntime { get; set; } = null!;

    protected bool IsCustomTest => testViewComponent is CustomComponentTestComponent;

    protected bool HasTestsSelected => selectedTests.Any();

    public bool IsLoading
    {
        get => isLoading;
        set
        {
            isLoading = value;
            StateHasChanged();
        }
    }

    /// <summary>
    /// Keys carry tool id and instance, values the timeout handed to Framework.Stage; enumeration
    /// order decides staging order in BuildTestList.
    /// </summary>
    protected Dictionary<ToolContextKey, TimeSpan> selectedTests = new();

    [Inject] private global::Interfaces.ILauncherSettings Settings { get; set; } = null!;

    [Inject] private IServiceProvider ServiceProvider { get; set; } = null!;

    [Inject] private IWarrantyGenerator WarrantyGenerator { get; set; } = null!;

    [Inject] private ISystemInfo SystemInfo { get; set; } = null!;

    [Inject] private ILocalizeContext Context { get; set; } = null!;

    [Inject] private Dictionary<string, KeyValuePair<string, string>> SupportedLanguages { get; set; } = null!;

    [Inject] private ISharedInvokeService SharedInvokeService { get; set; } = null!;

    [Inject] private IDiscovery Discovery { get; set; } = null!;

    [Inject] private IDirector Director { get; set; } = null!;

    [Inject] private IToolFramework Framework { get; set; } = null!;

    [Inject] private TestService TestService { get; set; } = null!;

    /// <summary>
    ///     Refreshes the view when the test service changes
    /// </summary>
    /// <param name="sender">Called from a ui event source</param>
    /// <param name="e">empty args</param>
    private void PropertyChangedEventHandler(object? sender, PropertyChangedEventArgs e)
    {
        StateHasChanged();
    }

    protected override async Task OnInitializedAsync()
    {
        // Removed again in Dispose.
        TestService.PropertyChanged += PropertyChangedEventHandler;
        
        // ObserveOn(uiThread) delivers events on the context captured when the page was built, so
        // the handlers touch component state there.
        progress = Framework.UpdateProgress
            .ObserveOn(uiThread)
            .Subscribe(UpdateProgress);

        backgroundToolInProgress = Framework.BackgroundToolInProgress
            .ObserveOn(uiThread)
            .Subscribe(BackgroundToolInProgress);


        // These are single slots: a page initialized later replaces these handlers, which is why
        // Dispose clears them only if they still point here.
        Framework.PreExecute = PreExecute;
        Framework.PostExecute = PostExecute;
        SharedInvokeService.ComponentWithInvoke = this;
        await base.OnInitializedAsync();
    }

    protected void CheckForEnter(KeyboardEventArgs args, Action action)
    {
        // KeyboardEvent.code names the physical key, so only the main Enter key matches; the
        // keypad key reports "NumpadEnter".
        if (args.Code == "Enter") 
            action.Invoke();
    }

    protected async Task<List<global::Interfaces.IToolResult>> ExecuteComponentTests()
    {
        // Re-entry guard: a call during a run returns an empty list and leaves the running state
        // untouched.
        if (TestService.IsExecuting)
        {
            return new List<global::Interfaces.IToolResult>();
        }
        TestService.IsExecuting = true;
        TestService.IsCancelling = false;
        TestService.IsCancelled = false;

        try
        {
            // Renders once so the UI shows the running state before staging starts.
            StateHasChanged();

            testResultsComponent?.ToolResults.Clear();

            currentTestExecuting = null;
            BuildTestList();

            // The enumerator is disposed by await using even when the loop throws; results are
            // handled one by one as they arrive.
            var items = Framework.ExecuteAsync(TimeSpan.FromDays(1), true);
            await using var iter = items.GetAsyncEnumerator();

            while (await iter.MoveNextAsync())
            {
                var result = iter.Current;
                var failureId = "";

                // Only failed results get a failure id; with no metadata the error code converts
                // to 0.
                if (result.ExecutionState == State.Failed)
                    failureId = WarrantyGenerator.GenerateFailureId(result.Id, Convert.ToUInt32(result.MetaData?.ToolError),
                        SystemInfo.SerialNumber, null, result.StartTime);

                // Only ExecutionComplete results get a pass id, so any other state leaves both ids
                // empty.
                var passId = result.ExecutionState == State.ExecutionComplete
                    ? PassID.CalculatePassID(result.Id, PassID.AppType.Software, SystemInfo.ApplicationVersion?.ToString() ?? string.Empty)
                    : string.Empty;

                // An unresolved tool counts as having no troubleshooting UI.
                var tool = await Discovery.Resolve(result.Id);
                var hasTroubleShooting = tool?.HasTroubleshootingUI ?? false;

                // ElapsedTime is end minus start, e.g. start 00:00:05 and end 00:00:17 give 12
                // seconds.
                var svm = new ToolResult
                {
                    HasTroubleshootingUI = hasTroubleShooting,
                    PassID = passId,
                    FailureId = failureId,
                    StartTime = result.StartTime,
                    Instance = result.Instance,
                    Result = result.ExecutionState,
                    ElapsedTime = result.EndTime.Subtract(result.StartTime),
                    Id = result.Id,
                    StopTime = result.EndTime,
                    ToolName = result.ToolName
                };

                testResultsComponent?.ToolResults.Add(svm);

                // Only mapped tools with a configured pipe are forwarded, as "Result:" followed by
                // the JSON of the ToolResult.
                if (IsToolMapped(result.Id))
                {
                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(svm);
                    await ServiceProvider.GetRequiredService<Channel<string>>().Writer
                        .WriteAsync("Result:" + json);
                }

            
                StateHasChanged();
            }
        }
        catch
        {
            // A failed run ends like a finished one: no run in progress and nothing left staged.
            TestService.IsExecuting = false;
            Framework.UnStage();
            throw;
        }

        // The normal exit clears the same state as the catch block.
        TestService.IsExecuting = false;

        // A cancel requested during the run becomes IsCancelled once the result stream ends.
        if (TestService.IsCancelling)
        {
            TestService.IsCancelling = false;
            TestService.IsCancelled = true;
        }
        
        TestService.TestExecutionComplete = true;

        Framework.UnStage();
        return testResultsComponent?.ToolResults ?? new List<global::Interfaces.IToolResult>();
    }

    /// <summary>
    /// Groups consecutive selected tests into stages: a test opens the next stage when the director
    /// says it cannot launch with the current group. With A, B, C where B cannot join [A] but C can
    /// join [B], A goes to stage 0 and B and C to stage 1.
    /// </summary>
    protected virtual void BuildTestList()
    {
        var startStage = 0;
        var currentStage = new List<ITool>();
        foreach (var key in selectedTests.Keys)
        {
            var current = Framework.Tool(key.Id);
            if (!Director.IsLaunchable(currentStage, current))
            {
                startStage += 1;
                currentStage.Clear();
            }

            currentStage.Add(current);
            Framework.Stage(key.Id, key.Instance, startStage, selectedTests[key]);
        }
    }

    protected async Task PreExecute(ToolEventArgs args)
    {
        // Dropped so a reference is made for this tool only if it has script.
        dotNetObjectReference = null;
        currentTestExecuting = args.Tool;

        var gui = args.Tool.GuiType;

        var jsSource = args.Tool.GuiJavascript; 
        var isCustomGui = gui != null;
        
        // A tool with a GuiType gets its component rendered dynamically, with its Test parameter
        // set to the tool.
        if (isCustomGui)
        {
            testViewComponent = customComponent;
            testViewComponent.Fragment = builder =>
            {
                builder.OpenComponent(0, gui
                );


                builder.AddAttribute(1, "Test", args.Tool);
                builder.CloseComponent();
            };
        }
        else
        {
            // Without a GuiType, script source picks the custom view and no script picks the
            // default view.
            testViewComponent = string.IsNullOrEmpty(jsSource) ? defaultComponent : customComponent;
        }

        // With no view yet assigned, nothing is shown or started for this tool.
        if (testViewComponent is null)
            return;
        
        // Lists every selected test as Running, using its position in the selection as the index.
        testViewComponent.ToolKeys =  selectedTests.Keys.ToList()
            .Select((x, i) => new ToolEventArgs(Framework.Tool(x.Id), State.Running, i, x.Instance))
            .ToList();
        testViewComponent.TestHtmlString = args.Tool.GuiHtml;
        await testViewComponent.Refresh();
        
        await InvokeAsync(StateHasChanged);

        // Only tools with script are started in the browser, with a context built by
        // CreateTestContext.
        if (!string.IsNullOrEmpty(jsSource) && JSRuntime is not null)
        {
            var customComponentInfo =
                new CustomComponentInfo(jsSource, CreateTestContext(args.Tool.Id, args.Instance));

            if (dotNetObjectReference == null) dotNetObjectReference = DotNetObjectReference.Create(testViewComponent);

            await JSRuntime.InvokeVoidAsync("setupTestCallbacksAndStartTest", customComponentInfo,
                dotNetObjectReference);
        }
    }

    protected async Task PostExecute(ToolEventArgs args)
    {
        // Cleanup runs only for tools whose script was set up in PreExecute.
        if (JSRuntime is not null && !string.IsNullOrEmpty(args.Tool.GuiJavascript))
        {
            await JSRuntime.InvokeVoidAsync("CleanupTest");
            await InvokeAsync(StateHasChanged);
        }

        if (testViewComponent is not null)
        {
            // A null answer is taken as a timeout; otherwise the fragment is cleared so the tool's
            // custom GUI leaves the page.
            var removeTest = await testViewComponent.RemoveExecutingTest(args.Tool.Id, args.Instance, args.State);
            if (removeTest is null)
            {
                backgroundToolState = BackgroundToolState.TimedOut;
            }
            else
            {
                testViewComponent.Fragment = null;
            }
            
            await InvokeAsync(StateHasChanged);
        }
    }

    protected Guid MapToLaunched(Guid id)
    {
        // Without a bridge URL ids are returned unchanged; otherwise the first registered mapped
        // tool whose MappedId equals id gives its own Id, and an unmatched id is returned as is.
        if (Settings.BridgeUrl is null)
            return id;

        var mappedTool = ServiceProvider
            .GetServices<IMappedTool>()
            .ToList()
            .Where(s => s.MappedId == id)
            .FirstOrDefault();

        return mappedTool is null ? id : mappedTool.Id;
    }

    /// <summary>
    /// Runs on the UI thread through the subscription made in OnInitializedAsync.
    /// </summary>
    protected async void BackgroundToolInProgress(BackgroundToolInProgressEventArgs args)
    {
        if (args.IsExecuting)
        {
            backgroundToolState = BackgroundToolState.Executing;
        }
        else
        {
            backgroundToolState = BackgroundToolState.Idle;
        }

        await InvokeAsync(StateHasChanged);
    }

    private bool IsToolMapped(Guid id)
    {
        // True only when a pipe is configured and some registered mapped tool has MappedId equal
        // to id.
        return ServiceProvider.GetRequiredService<global::Interfaces.ILauncherSettings>().Pipe.Length > 0 &&
               ServiceProvider.GetServices<IMappedTool>().Select(x => x.MappedId).Contains(id);
    }

    protected async void UpdateProgress(ProgressEventArgs args)
    {
        // Progress of mapped tools goes to the shared channel as "Progress:" followed by the
        // percentage, e.g. "Progress:40".
        if (IsToolMapped(args.ToolFrameworkKey.Id))
            await ServiceProvider
                .GetRequiredService<Channel<string>>()
                .Writer
                .WriteAsync("Progress:" + args.Percentage, CancellationToken.None);

        if (testViewComponent is not null)
        {
            // The view updates the status row for this tool id and instance.
            await testViewComponent.UpdateTestStatus(args.ToolFrameworkKey.Id, args.ToolFrameworkKey.Instance,args.State, args.Percentage);
        }
        await InvokeAsync(StateHasChanged);
    }

    private global::Interfaces.ITestContext CreateTestContext(Guid testId, string instance)
    {
        // Font settings are fixed values; languages are the distinct values of the
        // supported-language table, and the selected one comes from the localize context.
        return new TestContext
        {
            Id = testId.ToString(),
            Instance = instance,
            FontSizeSettings = new FontSizeSetting { FontSizeMod = 1, 
                BaseFontSizePx = 18, 
                BaseFontStepPx = 2,
                FontZoomMod = -1},
            SelectedLanguage = Context.Language,
            Languages = SupportedLanguages.Values
                .Select(x => x.Value)
                .Distinct()
                .ToArray()
        };
    }

    /// <summary>
    /// Entry point for callers going through the shared invoke service: runs the named JavaScript
    /// function with the data, then re-renders.
    /// </summary>
    public async Task InvokeJsAsync(string name, params object[] data)
    {
        await JSRuntime.InvokeVoidAsync(name,data);
        await InvokeAsync(StateHasChanged);
    }
    public void Dispose()
    {
        TestService.PropertyChanged -= PropertyChangedEventHandler;
        // The hooks are single slots; they are cleared only if no other page has taken them since.
        if (Framework.PreExecute?.Target == this)
        {
            Framework.PreExecute = null;
        }
        if (Framework.PostExecute?.Target == this)
        {
            Framework.PostExecute = null;
        }
        // Ending both subscriptions stops framework events from reaching a disposed page.
        progress?.Dispose();
        progress = null;
        backgroundToolInProgress?.Dispose();
        backgroundToolInProgress = null;
        dotNetObjectReference?.Dispose();
        dotNetObjectReference = null;
        if (SharedInvokeService.ComponentWithInvoke == this)
        {
            SharedInvokeService.ComponentWithInvoke = null;
        }
    }
}
