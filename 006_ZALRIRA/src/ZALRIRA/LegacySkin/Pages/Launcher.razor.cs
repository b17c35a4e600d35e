/*
 * Blazor page that turns a configured test list into tools through discovery, loads the tools and
 * their dependencies, stages each test in the tool framework by stage index, and runs them,
 * rendering a loader, the test views and the results. A static semaphore and the static currentApp
 * let static callers reach the JS runtime and call JS once an instance has initialized. With no
 * bridge URL, the first run ends by shutting down the pipe, logging the total time and exiting the
 * process; otherwise UpdateToolList lets callers rerun with a new list. A file watcher reloads
 * changed .dll files and pushes changed .css into the page.
 */
using Interfaces;
using ZALRIRA.LegacySkin.Custom;
using ZALRIRA.LegacySkin.Pages.Test;
using ZALRIRA.LegacySkin.Shared;
using ZALRIRA.StandardComponents.LoaderComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using System.Threading.Channels;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Pages
{
    public class Launcher : TestPageBase
    {
        [Inject]
        FileSystemWatcher Watcher { get; set; } = default!;

        [Inject]
        private Channel<string> IPC { get; set; } = default!;

        [Inject]
        private IEventLogger EventLogger { get; set; } = default!;

        [Inject]
        private IDiscovery Discovery { get; set; } = default!;

        [Inject]
        private IToolFramework Framework { get; set; } = default!;

        [Inject]
        private ILauncherSettings Settings { get; set; } = default!;

        [Inject]
        private IServiceProvider ServiceProvider { get; set; } = default!;

        [Inject]
        private TestService TestService { get; set; } = default!;

        [Parameter]
        public List<string> TestList { get; set; } = new List<string>();

        /// <summary>
        /// Starts at count 0 with a maximum of 1, so GetJSRuntime callers block until
        /// OnInitializedAsync releases it.
        /// </summary>
        private static readonly SemaphoreSlim _semaphore = new SemaphoreSlim(0, 1);

        /// <summary>
        /// Once true, GetJSRuntime skips waiting and OnInitializedAsync skips releasing; a second
        /// Release at count 1 would exceed the maximum and throw SemaphoreFullException.
        /// </summary>
        private static bool _isSemaphoreReleased = false;

        /// <summary>
        /// Most recently initialized instance; GetJSRuntime waits for it, but InvokeJSAsync does
        /// not wait and dereferences it directly.
        /// </summary>
        public static Launcher? currentApp = null; 

        public static async Task<IJSRuntime> GetJSRuntime()
        {
            if (!_isSemaphoreReleased)
            {
                // Each waiter takes the single count and gives it straight back, so the signal
                // passes on to the next waiter.
                await _semaphore.WaitAsync();
                _semaphore.Release();
            }
            return currentApp!.JSRuntime;
        }

        public async Task<List<IToolResult>> UpdateToolList(List<string> newTestList)
        {
            var returnValue = new List<IToolResult>();
            // Runs on the component's dispatcher; returnValue is assigned inside the lambda and
            // read only after InvokeAsync completes.
            await InvokeAsync(async () =>
            {
                // Clears earlier selections before the new list replaces TestList.
                await ComponentLoad();
                TestList = newTestList;

                var discovery = ServiceProvider.GetRequiredService<IDiscovery>();
                try
                {
                    var tools = await ParseTools(discovery);
                    returnValue = await ExecuteTests(tools);
                }
                catch (Exception ex)
                {
                    // ParseTools logs and rethrows, so a parse failure ends up here as a single
                    // result carrying only the message.
                    returnValue = [new ToolResult
                    {
                        ExceptionMessage = ex.Message
                    }];
                }
            });
            return returnValue;
        }

        public async Task SetDarkMode(bool darkMode)
        {
            await InvokeJSAsync("setDarkMode", darkMode);
        }

        /// <summary>
        /// Bound to the results view's close callback; the process exits only when no bridge URL is
        /// set, otherwise the page stays open after the reset.
        /// </summary>
        private async Task Exit()
        {
            TestService.Reset();
            var settings = ServiceProvider.GetRequiredService<ILauncherSettings>();
            if (settings.BridgeUrl == null)
            {
                Environment.Exit(0);
            }
            await Task.CompletedTask;
        }

        private async Task<List<IToolResult>> ExecuteTests(List<ITool> tools)
        {       
            // An empty list returns an empty result without loading anything.
            if (TestList.Count == 0)
            {
                return new();
            }
            var framework = ServiceProvider.GetRequiredService<IToolFramework>();
            var discovery = ServiceProvider.GetRequiredService<IDiscovery>();
            await AddMappedToolDependencies(tools, discovery);
            // The loader is rendered while IsLoading is true, covering the tool and dependency
            // loading.
            IsLoading = true;
            await discovery.LoadToolsAndDependenciesIfNecessary(tools);
            IsLoading = false;                
            try
            {
                // Each inner list is one stage; for [[A, B], [C]], A and B are staged with index 0
                // and C with index 1.
                List<List<IStagedKey>> Tests = await discovery.ParseTestList(TestList);
                int stageIndex = 0;
                foreach (var stage in Tests)
                {
                    foreach (var thing in stage)
                    {
                        var id = MapToLaunched(thing.Id);

                        framework.Stage(id, thing.Instance, stageIndex, thing.Duration);
                        var key = new ToolContextKey(id, thing.Instance);
                        // Dictionary.Add throws on a repeated id and instance pair; the catch
                        // below turns that into an error result.
                        selectedTests.Add(key, thing.Duration);
                    }
                    stageIndex++;
                }
                return await ExecuteComponentTests();
            }
            catch (Exception x)
            {
                // Errors are logged with the joined test list and returned as one result instead
                // of being thrown.
                await EventLogger.InformationAsync("TestExecutive", EventLoggerInstanceId.TestExecutiveError, [x.Message, string.Join(" ", TestList)]);                
                return [ new ToolResult
                {
                    ExceptionMessage = x.Message,
                }];
            }
        }

        /// <summary>
        /// Mutates the caller's list: for each tool whose mapped id differs from its own, the
        /// resolved mapped tool is appended; null resolutions are skipped.
        /// </summary>
        private async Task AddMappedToolDependencies(List<ITool> tools, IDiscovery discovery)
        {
            List<ITool> mappedTools = [];
            foreach (var tool in tools)
            {
                var id = MapToLaunched(tool.Id);
                if (id != tool.Id)
                {
                    var checkDependency = await discovery.Resolve(id);
                    if (checkDependency != null)
                    {
                        mappedTools.Add(checkDependency!);
                    }
                }
            }
            // Appended after the loop, since adding to tools while enumerating it would throw
            // InvalidOperationException.
            tools.AddRange(mappedTools);
        }

        private async Task<List<ITool>> ParseTools(IDiscovery discovery)
        {
            // Parsing runs on the thread pool; failures are logged and rethrown so callers can
            // handle them.
            return await Task.Run(async () =>
            {
                try
                {
                    return await discovery.ParseToolsToLoad(TestList);
                }
                catch (Exception x)
                {
                    await EventLogger.InformationAsync("TestExecutive", EventLoggerInstanceId.TestExecutiveError, [x.Message, string.Join(" ", TestList)]);
                    throw;
                }
            });
        }

        /// <summary>
        /// Must run before ExecuteTests on a rerun, or keys from the previous run would collide in
        /// selectedTests.
        /// </summary>
        protected async Task ComponentLoad()
        {
            selectedTests = new Dictionary<ToolContextKey, TimeSpan>();
            TestService.Reset();
            await Task.CompletedTask;
        }

        protected override async Task OnInitializedAsync()
        {
            IsLoading = false;
            if (!_isSemaphoreReleased)
            {
                // Only the first initialization releases; the flag keeps later instances from
                // releasing past the maximum.
                _semaphore.Release(); // Release the semaphore
                _isSemaphoreReleased = true;
            }
            currentApp = this;
            // In list mode the page returns before hooking the watcher or running any tests.
            if (Settings.List)
            {
                return;
            }
            Watcher.Changed += Watcher_Changed;
            Watcher.Error += Watcher_Error;
            await base.OnInitializedAsync();
            var discovery = ServiceProvider.GetRequiredService<IDiscovery>();
            var tools = await ParseTools(discovery);
            await ExecuteTests(tools);
            // Standalone run: after the tests it shuts down the pipe, logs the Elapsed value of
            // the container's Stopwatch, waits three seconds and exits.
            if (Settings.BridgeUrl == null)
            {
                var pipe = ServiceProvider.GetRequiredService<INamedPipeClient>();
                pipe.Shutdown();
                var stopWatch = ServiceProvider.GetRequiredService<Stopwatch>();
                var duration = stopWatch.Elapsed;
                await ServiceProvider.GetRequiredService<IEventLogger>().InformationAsync("Performance", EventLoggerInstanceId.TotalExecutionTime, [$"Total Execution Time: {duration.TotalSeconds}"]);
                await Task.Delay(TimeSpan.FromSeconds(3));
                Environment.Exit(0);
            }
            // Sets the allowed origin before posting the ready message.
            if (Settings.LaunchedFromCustomProtocol)
            {
                await InvokeJSAsync("setAllowedOrigin", Settings.AllowedOrigin);
                await InvokeJSAsync("postMessage", "launcher:ready");
            }
        }

        private void Watcher_Error(object sender, ErrorEventArgs e)
        {
            
        }

        /// <summary>
        /// Async void handler; each branch catches its own errors and writes them to the console,
        /// so nothing escapes the event.
        /// </summary>
        private async void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (Path.GetExtension(e.FullPath).Equals(".dll", StringComparison.OrdinalIgnoreCase))
            {
                try
                {                  
                    // Loads the changed assembly into the current process; the returned Assembly
                    // is discarded.
                    _ = System.Reflection.Assembly.LoadFrom(e.FullPath);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Error loading assembly: {ex.Message}");
                }
            }
            else if (Path.GetExtension(e.FullPath).Equals(".css", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    var cssContent = File.ReadAllText(e.FullPath);
                    // The watcher raises events off the render thread, so the JS call and the
                    // rerender go through InvokeAsync.
                    await InvokeAsync(() => AddOrUpdateStyle(cssContent));
                    await InvokeAsync(StateHasChanged);                
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Error loading CSS: {ex.Message}");
                }
            }
        }

        private async Task AddOrUpdateStyle(string cssContent)
        {
            await JSRuntime.InvokeVoidAsync("addOrUpdateStyle", cssContent);
        }


        protected override void BuildTestList()
        {
                             
        }
        
        /// <summary>
        /// Any JS failure is swallowed, and a rerender is requested whether or not the call
        /// succeeded.
        /// </summary>
        public static async Task InvokeJSAsync(string name, params object[] args)
        {
            try
            {
                await currentApp!.JSRuntime.InvokeVoidAsync(name, args);
            }
            catch (Exception)
            {
            }
            await currentApp!.InvokeAsync(currentApp.StateHasChanged);
        }

        /// <summary>
        /// Shows only the loader while IsLoading; otherwise it adds the three test views, each
        /// visible according to TestService state.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "page-container-flex bg-white column-container");
            if (IsLoading)
            {
                builder.OpenElement(2, "div");
                builder.AddAttribute(3, "style", "display: flex; justify-content: center; align-items: center; height: 100%;");
                builder.OpenComponent<Loader>(4);
                builder.AddAttribute(5, "LoadingMessage", "Waiting for hardware discovery");
                builder.AddAttribute(6, "MessageFontSize", "30");
                builder.CloseComponent();
                builder.CloseElement();
            }
            else
            {
                builder.OpenComponent<DefaultComponentTestComponent>(7);
                // While executing, IsCustomTest decides which of the default and custom views is
                // visible, so at most one of them is shown.
                builder.AddAttribute(8, "Show", TestService.IsExecuting && !IsCustomTest);
                builder.AddAttribute(9, "ShowTestIndex", false);
                // Reference captures store the rendered components in fields, so other code can
                // reach them after rendering.
                builder.AddComponentReferenceCapture(10, component => defaultComponent = (DefaultComponentTestComponent)component);
                builder.CloseComponent();

                builder.OpenComponent<CustomComponentTestComponent>(11);
                builder.AddAttribute(12, "Show", TestService.IsExecuting && IsCustomTest);
                builder.AddComponentReferenceCapture(13, component => customComponent = (CustomComponentTestComponent)component);
                builder.CloseComponent();

                builder.OpenComponent<TestResultsComponent>(14);
                builder.AddAttribute(15, "Style", "flex-direction: column;");
                // Results appear when execution completes, except when launched from the custom
                // protocol.
                builder.AddAttribute(16, "Show", TestService.TestExecutionComplete && !Settings.LaunchedFromCustomProtocol);
                builder.AddAttribute(17, "OnCloseView", EventCallback.Factory.Create(this, Exit));
                builder.AddComponentReferenceCapture(18, component => testResultsComponent = (TestResultsComponent)component);
                builder.CloseComponent();
            }
            builder.CloseElement();
        }

    }
}
