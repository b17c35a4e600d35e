namespace ZALRIRA.LegacySkin.Custom
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using ZALRIRA.LegacySkin.Shared;
    using Microsoft.AspNetCore.Components;
    using Microsoft.JSInterop;
    using ToolFrameworkPackage;

    /// <summary>
    /// Class for shared test functions.
    /// </summary>
    /// <seealso cref="ComponentBase" />
    public abstract class ComponentTest : ComponentBase, IDisposable
    {
        /// <summary>
        /// Gets or sets the test service.
        /// </summary>
        /// <value>The test service.</value>
        [Inject]
        private TestService TestService { get; set; } = null!;

        /// <summary>
        /// Gets or sets the JS runtime.
        /// </summary>
        /// <value>The JS runtime.</value>
        [Inject]
        private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = null!;

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>The model.</value>
        [Inject]
        private ZALRIRA.LegacySkin.Shared.ViewModel model { get; set; } = null!;

        /// <summary>
        /// Gets or sets the tool framework.
        /// </summary>
        /// <value>The tool framework.</value>
        [Inject]
        public ToolFrameworkPackage.IToolFramework Framework { get; set; } = null!;

        /// <summary>
        /// Gets or sets the localizer with the current localized language.
        /// </summary>
        /// <value>
        /// The localizer.
        /// </value>
        [Inject]
        public ZALRIRA.SharedLocalizer.SharedLocalizerContext.LocalizedContent Localizer { get; set; } = null!;

        /// <summary>
        /// Gets or sets the message service for the messages that are displayed.
        /// </summary>
        /// <value>
        /// The message service.
        /// </value>
        [Inject]
        public MessageService MessageService { get; set; } = null!;

        /// <summary>
        /// Gets or sets the test HTML string.
        /// </summary>
        /// <value>The test HTML string.</value>
        public string TestHtmlString { get; set; } = "";

        /// <summary>
        /// Gets or sets the render fragment.
        /// </summary>
        /// <value>The render fragment.</value>
        public RenderFragment Fragment { get; set; } = null!;

        /// <summary>
        /// Gets or sets a value indicating whether a test should be shown.
        /// </summary>
        /// <value><c>true</c> if show is enabled; otherwise, <c>false</c>.</value>
        [Parameter]
        public bool Show { get; set; }

        /// <summary>
        /// Gets or sets the callback emitter for "on cancelled".
        /// </summary>
        /// <value>The on cancelled.</value>
        [Parameter]
        public EventCallback OnCancelled { get; set; }

        /// <summary>
        /// the dictionary for executing tests.
        /// </summary>
        protected ConcurrentDictionary<ToolFrameworkPackage.ToolContextKey, ZALRIRA.LegacySkin.Shared.ToolComponent> currentTestExecuting = [];

        /// <summary>
        /// the dictionary for completed tests.
        /// </summary>
        protected ConcurrentDictionary<ToolFrameworkPackage.ToolContextKey, ZALRIRA.LegacySkin.Shared.ToolComponent> completedTests = [];

        /// <summary>
        /// Gets or sets the tool keys which comprise the tool Guids and tool contexts.
        /// </summary>
        /// <value>The tool keys.</value>
        public List<ToolFrameworkPackage.ToolEventArgs> ToolKeys { get; set; } = [];

        /// <summary>
        /// Gets or sets the current test index.
        /// </summary>
        /// <value>The current test index.</value>
        public int CurrentTestIndex { get; set; } = 1;

        /// <summary>
        /// current selected test.
        /// </summary>
        public Guid? selectedTest;

        /// <summary>
        /// Gets the total test count.
        /// </summary>
        /// <value>The total test count.</value>
        public int TotalTestCount { get { return ToolKeys.Count; } }

        /// <summary>
        /// Aborts the test and calls the framework abort method.
        /// </summary>
        [JSInvokable]
        public void AbortTest()
        {
            // The flag is set first and even when Framework is null, so the service reports
            // cancelling whatever the framework does.
            TestService.IsCancelling = true;
            Framework?.Abort();
        }

        /// <summary>
        /// Cancels the test and calls the framework cancel method.
        /// </summary>
        [JSInvokable]
        public void CancelTest() 
        {
            TestService.IsCancelling = true;
            Framework?.Cancel();
        }

        /// <summary>
        /// Fires the test event.
        /// </summary>
        /// <param name="id">guid that identifies the test.</param>
        /// <param name="instance">instance within the tool where the test is run.</param>
        /// <param name="data">test event data.</param>
        [JSInvokable]
        public async Task FireTestEvent(string id, string instance, string data)
        {
            // An id that is not a GUID is ignored with no event and no refresh.
            if (Guid.TryParse(id, out _))
            {
                Framework?.FireTestEvent(Guid.Parse(id), instance, data);
                await Refresh();
            }
        }

        /// <summary>
        /// resets the message service message.
        /// </summary>
        /// <param name="message">the message.</param>
        [JSInvokable]
        public void CreateMessageOutput(string message)
        {
            // With no message service the message is dropped.
            if (this.MessageService is not null)
            {
                this.MessageService.Message = message;
            }
        }

        /// <summary>
        /// Shows an error message in the message service.
        /// </summary>
        /// <param name="message">the message.</param>
        [JSInvokable]
        public void LogError(string message)
        {
            // Writes the same Message property as CreateMessageOutput. Errors are not marked apart
            // from other messages.
            if (this.MessageService is not null)
            {
                this.MessageService.Message = message;
            }
        }

        /// <summary>
        /// Gets the localized content.
        /// </summary>
        /// <returns>The localizer.</returns>
        [JSInvokable]
        public ZALRIRA.SharedLocalizer.SharedLocalizerContext.LocalizedContent Localize()
        {
            // Scripts call this to get the localized strings. JS interop serializes the returned
            // object to JSON.
            return Localizer;
        }

        /// <summary>
        /// Removes an executing test from the queue.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="instance">instance which identifies the test</param>
        /// <param name="state">The state.</param>
        public async Task<ToolComponent?> RemoveExecutingTest(Guid id, string instance, State state)
        {
            // The key pairs id with instance, so one tool running in two instances is tracked as
            // two entries.
            ToolContextKey key = new(id, instance);
            // An unknown key returns null and leaves completedTests unchanged.
            if (!currentTestExecuting.ContainsKey(key))
            {
                return null;
            }

            // Waits at most 10 × 100 ms, about one second, for progress to reach 100, re-rendering
            // each step. The test is moved to completed whether or not it got there.
            for (var i = 0; i < 10; i++)
            {
                if (currentTestExecuting[key].Progress == 100)
                {
                    break;
                }

                await Task.Delay(100);
                await InvokeAsync(StateHasChanged);
            }

            ToolComponent? completed;
            currentTestExecuting.TryRemove(key, out completed);
            completed.State = state;
            // Replaces any earlier completed entry for the same key, so only the latest run of a
            // test instance is kept.
            completedTests[key] = completed;
            await InvokeAsync(StateHasChanged);
            return completed;
        }

        /// <summary>
        /// Updates the test status.
        /// </summary>
        /// <param name="id">tool guid.</param>
        /// <param name="instance">the instance.</param>
        /// <param name="state">tool state.</param>
        /// <param name="percentComplete">percent complete.</param>
        public async Task UpdateTestStatus(Guid id, string instance, State state, int percentComplete)
        {
            ToolContextKey key = new(id, instance);
            // Each update builds a new entry, so earlier values are not carried over. Name is
            // looked up from the tool loader on every call.
            ToolComponent tool = new()
            {
                Name = Framework.ToolLoader.ToolContextDictionary[key].Tool.ToolName,
                Progress = percentComplete,
                Instance = instance,
                Id = id,
                State = state
            };

            // Adds the key on the first update and overwrites it afterwards.
            currentTestExecuting[key] = tool;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Cancel test execution, update the test service and fire the cancellation event.
        /// </summary>
        public virtual void CancelTestExecution()
        {
            TestService.IsCancelling = true;
            // The callback task is not awaited, so Framework.Cancel can run before the handlers
            // finish.
            OnCancelled.InvokeAsync();
            Framework.Cancel();
        }

        /// <summary>
        /// Called when [initialized].
        /// </summary>
        protected override void OnInitialized()
        {
            // Dispose removes this handler. A subclass that overrides Dispose must call the base
            // version, or the service keeps a reference to this component.
            MessageService.PropertyChanged += MessageServicePropertyChanged;
            base.OnInitialized();
        }

        /// <summary>
        /// Messages the service property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">PropertyChangedEventArgs instance containing the event data.</param>
        private void MessageServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged may be raised off the renderer's context. InvokeAsync moves
            // StateHasChanged onto it. The returned task is not awaited.
            InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// refreshes the view.
        /// </summary>
        public async Task Refresh()
        {
            // Lets callers on any thread request a re-render and await its scheduling.
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Implements the logic required to dispose the message service property change in a class inheriting from the ComponentTest class.
        /// </summary>
        public virtual void Dispose()
        {
            MessageService.PropertyChanged -= MessageServicePropertyChanged;
        }
    }
}
