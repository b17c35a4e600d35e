using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public interface IToolFramework : IException
    {
        /// <summary>
        /// Reboots the system.
        /// </summary>
        void Reboot();

        IEnumerable<ToolStatus> GetToolStatus();

        /// <summary>
        /// The whole run at a glance, from the tool statuses: executing while any tool runs,
        /// cancelling while any tool cancels; Unstaged lists the ids of the staged tools.
        /// </summary>
        Status GetStatus()
        {
            var status = new Status();
            foreach (ToolStatus toolStatus in GetToolStatus())
            {
                status.Statuses.Add(toolStatus);
                if (toolStatus.State == State.Staged)
                {
                    status.Unstaged.Add(toolStatus.Id);
                }
            }
            status.Executing = status.Statuses.Exists(t => t.State == State.Running);
            status.Cancelling = status.Statuses.Exists(t => t.State == State.Cancelling);
            return status;
        }
        Task ShutdownAsync();

        string CSOSession { get; set; }
        string AgentSession { get; set; }

        /// <summary>
        /// Passes a tool's prompt on to the UI through FireTestResultPromptEvent.
        /// </summary>
        void FireTestResultPrompt(ITool tool, object data);

        /// <summary>
        /// Publishes through TestDataReceivedEvent.
        /// </summary>
        void FireTestDataReceived(ITool tool, object data);

        /// <summary>
        /// Allows the tools to signal the framework about release values in real time.
        /// This method must be called from the UI thread for Subscribing events to work properly. 
        /// </summary>
        void FireUpdateProgress(IToolContext context, int percentComplete);

        /// <summary>
        /// Allows the library code to signal the framework about state change events after a moment in time.
        /// </summary>
        void FireStateChanged(ITool tool, State prev, State curr);

        /// <summary>
        /// Called when tools execute in the background.
        /// </summary>
        void FireBackgroundToolInProgress(IToolContext context, bool isRunning);

        IToolLoader ToolLoader { get; }

        /// <summary>
        /// Returns the Test Log file passed from the Framework using the services provided within the Framework. 
        /// </summary>
        string LogFile(Guid id, int sequence = 0, string instance = "");

        void Abort();

        /// <summary>
        /// The message is optional and may be null.
        /// </summary>
        void Cancel(string msg = null);

        IDirector Director { get; set; }

        /// <summary>
        /// Executes the configured ITool's.
        /// </summary>
        IAsyncEnumerable<ITestResult> ExecuteDependentsAsync(IEnumerable<ITool> tools, TimeSpan maxDuration = default );

        /// <summary>
        /// Executes all non blocking stagedTests to the maxDuration if it has Started > 0. 
        ///  
        /// <para>
        /// // NOTE - staged tests now run asynchronously.
        /// </para>
        /// </summary>
        IAsyncEnumerable<ITestResult> ExecuteAsync(TimeSpan maxDuration = default, bool logResults = true, ISessionContext session = null, string commandLineArgs = null);
        /// <summary>
        /// With no arguments every staged test is removed; the overload below removes only tests
        /// matching id, sequence and instance.
        /// </summary>
        void UnStage();

        /// <summary>
        /// Will remove staged tests from the Framwork that are associated with the given id.
        /// </summary>
        bool UnStage(Guid id, int sequenceId = 0, string instance = "");

        /// <summary>
        /// Will stage a configured ITool that is associated with the given id.
        /// </summary>
        bool Stage(Guid id, string instance = "", int sequenceId = 0, TimeSpan duration = default);

        /// <summary>
        /// Readings are published through GPUThermalReadingEvent; the CPU sample goes to
        /// CPUThermalReadingEvent.
        /// </summary>
        void TakeGpuThermalSample();

        double GetCpuUtilization();

        /// <summary>
        /// Latest CPU and GPU temperatures read from the first loaded thermometer tool; NaN when none reads.
        /// </summary>
        double GetCpuTemp();

        double GetGpuTemp();

        /// <summary>
        /// Name, version and description of each loaded tool.
        /// </summary>
        IEnumerable<ToolPacket> ToolsAbout();

        void TakeCpuThermalSample();

        IObservable<TestDataReceived> TestDataReceivedEvent { get; }

        IObservable<TestResultPrompt> FireTestResultPromptEvent { get; }

        IObservable<StateChangedEventArgs> StateChanged { get; }

        IObservable<ProgressEventArgs> UpdateProgress { get; }

        IObservable<BackgroundToolInProgressEventArgs> BackgroundToolInProgress { get; }

        /// <summary>
        /// Awaited hooks around each tool run, invoked through FirePreExecute and FirePostExecute.
        /// </summary>
        Func<ToolEventArgs, Task> PreExecute { get; set; }
        Func<ToolEventArgs, Task> PostExecute { get; set; }

        /// <summary>
        /// Errors are published here as events rather than thrown to the UI.
        /// </summary>
        IObservable<ExceptionEventArgs> ExceptionRaised { get; }

        IObservable<IThermalZoneEventArgs> CPUThermalReadingEvent { get; }

        IObservable<IThermalZoneEventArgs> GPUThermalReadingEvent { get; }

        /// <summary>
        /// Gets a tool with the specified ID.
        /// </summary>
        /// <param name="id">The ID of the tool to get.</param>
        /// <returns>The tool with the specified ID, if any.</returns>
        ITool Tool(Guid id);

        /// <summary>
        /// Fire Task Event
        /// </summary>
        void FireTestEvent(Guid id, string instance, string data);

        /// <summary>
        /// A GUI event for the tool's default (empty) instance.
        /// </summary>
        void FireTestEvent(Guid id, string data) => FireTestEvent(id, string.Empty, data);

        /// <summary>
        /// Passes a trace from outside (the web UI) on to the framework's trace.
        /// </summary>
        void FireTraceEvent(ITraceData trace) => Trace.FireTraceEvent(trace);

        /// <summary>
        /// Starts the staged tests in the background and returns at once; GetStatus follows the run.
        /// </summary>
        void Execute() => Execute(default(TimeSpan));

        void Execute(TimeSpan maxDuration) => Execute(maxDuration, null);

        void Execute(SessionData session) => Execute(default, session);

        private void Execute(TimeSpan maxDuration, ISessionContext session)
        {
            Task.Run(async () =>
            {
                await foreach (ITestResult _ in ExecuteAsync(maxDuration, true, session))
                {
                }
            });
        }

        /// <summary>
        /// Executes implementations of the ITool 'PreExecute' function.
        /// </summary>
        Task FirePreExecute(ITool tool, State state, int sequence, string instance);

        Task FirePostExecute(ITool tool, State state, int sequence, string instance);

        IPlatform Platform { get; }

        bool NonVolatileStorageExists { get; }

        Task RestoreNonVolatileStorageAsync();

        /// <summary>
        /// History is loaded in the background, so callers must allow for it not being ready yet.
        /// </summary>
        BackgroundInit<IHistory> History { get; set; }

        ITrace Trace { get; }

        void FirePreInstall(ITool tool, State state);

        void FireInstallCompleted(ITool tool, State state);

        void FirePreUninstall(ITool tool, State state);

        void FireUninstallCompleted(ITool tool, State state);

    }
}
