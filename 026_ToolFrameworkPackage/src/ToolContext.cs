/*
 * Runs one tool's install, uninstall and timed execution, and reports each step to the owning
 * framework as events. Install, Uninstall and Execute each run on a worker task. Each one clears
 * LogData, resets StartTime and calls StartImpl, which starts a 100 ms tick that drives progress,
 * the cancel deadline and the abort deadline. State and InstallationState changes always pass
 * through FireInstallStateChanged. Execute also takes an optional named system semaphore before it
 * runs the tool. A per-instance lock guards the working directory and Execute's state decisions,
 * and a static lock makes opening or creating the semaphore atomic within the process.
 */
namespace ToolFrameworkPackage
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;

    public partial class ToolContext : IToolContext, IFrameworkContext, IDisposable
    {
        /// <summary>
        /// DateTime.MinValue means "not started". StartImpl records the current time only while the
        /// value is still MinValue, so each operation resets it first to get a fresh start time.
        /// </summary>
        public DateTime StartTime
        {
            get;
            set;
        } = DateTime.MinValue;

        /// <summary>
        /// Updated on every 100 ms tick and compared with Tool.Duration to decide when to cancel
        /// and when to abort.
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get;
            set;
        } = TimeSpan.Zero;

        /// <summary>
        /// Cleared at the start of every install, uninstall and execute, and copied onto the test
        /// result when execution ends.
        /// </summary>
        public string LogData
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Used by Clone. ToolFramework, Tool and Trace must be assigned before State and
        /// InstallationState, because those setters read them to fire the change event and write
        /// the trace line. This constructor does not set tool.FrameworkContext, so the tool keeps
        /// pointing at whichever context registered it.
        /// </summary>
        public ToolContext(
            ITool tool,
            IToolFramework toolFramework,
            ILocalizeContext localize,
            ITrace trace,
            ISystemInfo systemInfo,
            State installationState,
            string instance,
            string workingDirectory,
            State state)
        {
            this.LocalizeContext = localize;
            this.ToolFramework = toolFramework;
            this.Tool = tool;
            this.WorkingDirectory = workingDirectory;
            this.Trace = trace;
            this.State = state;
            this.SystemInfo = systemInfo;
            this.InstallationState = installationState;
            this.Instance = instance;
        }

        /// <summary>
        /// Registers itself as the tool's framework context. The working directory stays null and
        /// is worked out on first read. State keeps its field default of Installed.
        /// </summary>
        public ToolContext(
            ITool tool,
            ToolFramework tf,
            ILocalizeContext localize,
            ITrace trace,
            ISystemInfo systemInfo,
            State installationState,
            string instance)
        {
            tool.FrameworkContext = this;
            this.LocalizeContext = localize;
            this.Tool = tool;
            this.ToolFramework = tf;
            this.Trace = trace;
            this.SystemInfo = systemInfo;
            this.InstallationState = installationState;
            this.Instance = instance;
        }

        public ILocalizeContext LocalizeContext { get; }

        /// <summary>
        /// Shares the same change event as State, so listeners cannot tell the two kinds of change
        /// apart by event alone. The event fires before the field is stored, and it fires even when
        /// the new value equals the old one.
        /// </summary>
        public State InstallationState
        {
            get
            {
                return this.installationState;
            }

            private set
            {
                if (this.Tool.ToolName.Contains("ZALRIRA_Sample_Tools"))
                {
                    TextLogging.Info($"{this.Tool.ToolName} installation state changing to {value}");
                }

                this.FireInstallStateChanged(this.installationState, value);
                this.Trace.Info($"Installation State Changing from {this.installationState} to {value} for {this.Tool?.ToolName}");
                this.installationState = value;
            }
        }

        private IToolFramework ToolFramework { get; }

        /// <summary>
        /// Evaluated lazily: each enumeration builds new StagedTool snapshots that read the
        /// durations held at that moment.
        /// </summary>
        public IEnumerable<IStaged> StagedTools => this.staged.Keys.Select(this.GetStaged);

        /// <summary>
        /// The defaults (0, "") form an ordinary key, so calling with no arguments asks whether
        /// that particular pair is staged.
        /// </summary>
        public bool IsStaged(int sequence = 0, string instance = "")
        {
            var key = new StagedKey(sequence, instance);

            if (this.staged.ContainsKey(key))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Staging the same sequence/instance pair twice keeps only the latest duration.
        /// </summary>
        public void Stage(int sequence, string instance, TimeSpan duration)
        {
            var key = new StagedKey(sequence, instance);

            if (this.staged.ContainsKey(key))
            {
                this.staged[key] = duration;
            }
            else
            {
                this.staged.Add(key, duration);
            }
        }

        public void UnStage()
        {
            this.staged.Clear();
        }

        /// <summary>
        /// A pair that was never staged is ignored.
        /// </summary>
        public void UnStage(int sequence, string instance)
        {
            var key = new StagedKey(sequence, instance);

            if (this.staged.ContainsKey(key))
            {
                this.staged.Remove(key);
            }
        }

        public string Instance { get; private set; } = string.Empty;

        public ITool Tool { get; set; }

        public IPlatformContext Platform => this.ToolFramework.Platform;

        public void FireExceptionRaised(
            string name,
            string message,
            string? stackTrace = null)
        {
            this.ToolFramework.FireExceptionRaised(name, message, stackTrace);
        }

        /// <summary>
        /// Worked out lazily under stateLock, so concurrent first reads compute and create the
        /// directory only once. A null passed to the first constructor also leads to lazy
        /// computation.
        /// </summary>
        public string WorkingDirectory
        {
            get
            {
                string currentWorkingDirectory;
                lock (this.stateLock)
                {
                    currentWorkingDirectory = this.workingDirectory ?? (this.workingDirectory = this.GetWorkingDirectory(this.Tool));
                }

                return currentWorkingDirectory;
            }

            private set
            {
                lock (this.stateLock)
                {
                    this.workingDirectory = value;
                }
            }
        }

        /// <summary>
        /// A timed-out tool counts as cancelling. This stops the repeat loop in Execute and keeps
        /// UpdateElapsedTime from cancelling twice.
        /// </summary>
        public bool Cancelling => this.State == State.Cancelling || this.State == State.TimedOut;

        /// <summary>
        /// Duration minus the time since StartTime, clamped at zero. For example, a 60 s duration
        /// started 45 s ago gives 15 s, and one started 70 s ago gives -10 s, which becomes 0.
        /// Before any start, StartTime is MinValue, so the result is always 0.
        /// </summary>
        public TimeSpan RemainingExecutionTime
        {
            get
            {
                TimeSpan result;
                var shortest = 0L;
                result = this.Tool.Duration;
                result = result.Subtract(DateTime.Now.Subtract(this.StartTime));
                return TimeSpan.FromTicks(Math.Max(shortest, result.Ticks));
            }
        }

        public bool Cancelled => this.State == State.Cancelled;

        public ITrace Trace { get; }

        public void Reboot()
        {
            this.ToolFramework.Reboot();
        }

        /// <summary>
        /// Both the State setter and the InstallationState setter route through here, so both raise
        /// the framework's single state-changed event.
        /// </summary>
        private void FireInstallStateChanged(
      State oldState,
      State newState)
        {
            this.ToolFramework.FireStateChanged(this.Tool, oldState, newState);
        }

        /// <summary>
        /// Runs on each 100 ms tick. Unless the tool reports its own progress, progress is elapsed
        /// seconds over Duration seconds times 100, rounded. For example, 30 s of 120 s gives 25,
        /// and 150 s gives 125, which FireUpdateProgress clamps to 100.
        /// </summary>
        private void UpdateElapsedTime()
        {
            this.ElapsedTime = DateTime.Now.Subtract(this.StartTime);

            if (!this.Tool.HandlesUpdateProgress)
            {
                this.FireUpdateProgress((int)Math.Round((this.ElapsedTime.TotalSeconds * 100) / this.Tool.Duration.TotalSeconds));
            }

            // First deadline: after Duration the tool is cancelled once, unless it manages its own
            // duration. With a 60 s duration and a 30 s watchdog increment, this fires after 60 s.
            if (!this.Cancelling && (this.ElapsedTime > this.Tool.Duration) && !this.Tool.HandlesDuration)
            {
                this.Trace.Info($"Cancelling tool due to timeout - {this.Tool.ToolName}");
                this.Trace.Info($"Elapsed Time, {this.ElapsedTime} is greater than expected duration, {this.Tool.Duration} for {this.Tool.ToolName} currently in {this.State} state");
                this.CancelTool();
            }

            // Second deadline, which applies even to tools that handle their own duration: after
            // Duration plus the watchdog increment (90 s in the example above) the tick
            // subscription is disposed so no further ticks arrive, and the tool is aborted.
            if (this.ElapsedTime.TotalSeconds > (this.Tool.Duration + this.Tool.DefaultWatchdogTimerIncrement).TotalSeconds)
            {
                this.Trace.Info($"Killing tool due to timeout - {this.Tool.ToolName}");
                this.Trace.Info($"Elapsed Time, {this.ElapsedTime.TotalSeconds} is greater than expected duration, {this.Tool.Duration.TotalSeconds}");
                this.timer?.Dispose();
                this.AbortTool();
            }
        }

        /// <summary>
        /// Delegates to the framework, unlike the tick-driven AbortTool used by the watchdog.
        /// </summary>
        public void Abort()
        {
            this.ToolFramework.Abort();
        }

        public void Cancel()
        {
            this.ToolFramework.Cancel();
        }

        /// <summary>
        /// Clamps to 0..100 and forwards only changes. For example, at 42 a call with 150 stores
        /// 100 and fires, and a second call with 150 does not fire. A value of 0 is also forwarded
        /// during the first quarter second, because StartImpl already set progress to 0 and it
        /// would otherwise never differ.
        /// </summary>
        public void FireUpdateProgress(int percentComplete)
        {
            var originalProgress = this.progress;
            if (percentComplete < 0)
            {
                this.progress = 0;
            }
            else if (percentComplete > 100)
            {
                this.progress = 100;
            }
            else
            {
                this.progress = percentComplete;
            }

            if ((this.progress == 0 && this.ElapsedTime < TimeSpan.FromSeconds(0.25)) || this.progress != originalProgress)
            {
                this.ToolFramework.FireUpdateProgress(this, this.progress);
            }
        }

        /// <summary>
        /// The interval runs on a background scheduler, so UpdateElapsedTime runs on other threads
        /// while the operation proceeds. The first tick comes after 100 ms. Resetting progress to 0
        /// here makes PercentComplete stop reporting -1.
        /// </summary>
        private void StartImpl(TimeSpan duration)
        {
            this.Tool.Duration = duration;
            this.ElapsedTime = TimeSpan.FromSeconds(0);

            if (this.StartTime == DateTime.MinValue)
            {
                this.StartTime = DateTime.Now;
            }

            this.progress = 0;

            this.timer = Observable.Interval(TimeSpan.FromMilliseconds(100)).Subscribe(this.UpdateElapsedTime);
        }

        /// <summary>
        /// Rejects execution from any state other than the listed idle, finished or cancelled ones.
        /// It reports the rejection and returns false without starting the timer. Otherwise it
        /// starts timing and then awaits the framework's pre-execute notification.
        /// </summary>
        private async Task<bool> Start(TimeSpan duration, int sequence, string instance)
        {
            if (this.State != State.NoInstall && this.State != State.Installed && this.State != State.ExecutionComplete
                    && this.State != State.ExecutionError && this.State != State.Cancelled && this.State != State.Cancelling
                    && this.State != State.TimedOut)
            {
                this.ToolFramework.FireExceptionRaised(
                    this.Tool.ToolName,
                    $"Tool execution not allowed from the given state of {this.State}. Tool execution requests only allowed from Installed state");
                return false;
            }

            this.LogData = string.Empty;
            this.StartTime = DateTime.MinValue;
            this.StartImpl(duration);

            await this.ToolFramework.FirePreExecute(this.Tool, this.State, sequence, instance);
            return true;
        }

        /// <summary>
        /// Reports any exception from the action as a framework exception under the tool's name
        /// instead of letting it propagate.
        /// </summary>
        private void HandleExceptionRaised(
      Action<string> action,
      string message)
        {
            try
            {
                action(message);
            }
            catch (Exception e)
            {
                this.ToolFramework.FireExceptionRaised(this.Tool.ToolName, e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// On an exception the failure is reported and an empty string is returned in place of the
        /// function's result.
        /// </summary>
        private string HandleExceptionRaised(Func<string> func)
        {
            try
            {
                return func();
            }
            catch (Exception e)
            {
                this.ToolFramework.FireExceptionRaised(this.Tool.ToolName, e.Message, e.StackTrace);
            }

            return string.Empty;
        }

        /// <summary>
        /// On an exception the failure is reported and false is returned.
        /// </summary>
        private bool HandleExceptionRaised(Func<bool> func)
        {
            try
            {
                return func();
            }
            catch (Exception e)
            {
                this.ToolFramework.FireExceptionRaised(this.Tool.ToolName, e.Message, e.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// Turns an exception from the delegate into a reported exception plus a failing
        /// BoolTestResult, so callers always get a result.
        /// </summary>
        private async Task<ITestResult> Execute(
      TimeSpan duration,
      IFrameworkContext framework,
      string instance,
      string arg,
      Func<TimeSpan, IFrameworkContext, string, string, Task<ITestResult>> func)
        {
            try
            {
                return await func(duration, framework, instance, arg);
            }
            catch (Exception e)
            {
                this.ToolFramework.FireExceptionRaised(this.Tool.ToolName, e.Message, e.StackTrace);
            }

            return new BoolTestResult(false);
        }

        /// <summary>
        /// Starts as Installed, which is the state the second constructor leaves in place.
        /// </summary>
        private State state = State.Installed;

        private State installationState;

        private string? workingDirectory;

        /// <summary>
        /// Guards the lazy working directory and the state checks and updates inside Execute. The
        /// State setter itself does not take it.
        /// </summary>
        private readonly object stateLock = new();

        /// <summary>
        /// Static, so every ToolContext in the process shares it while opening or creating the
        /// named semaphore.
        /// </summary>
        private static readonly object _localLock = new();

        /// <summary>
        /// Subscription returned by StartImpl. Disposing it stops the ticks, and so stops the
        /// progress updates and both deadlines.
        /// </summary>
        private IDisposable timer;

        /// <summary>
        /// -1 until the first StartImpl call, so PercentComplete reports -1 for a context that has
        /// never started.
        /// </summary>
        private int progress = -1;

        /// <summary>
        /// Raises the same event as InstallationState before storing the value.
        /// </summary>
        public State State
        {
            get
            {
                return this.state;
            }

            private set
            {
                this.FireInstallStateChanged(this.state, value);
                this.Trace.Info($"Installation State Changing from {this.state} to {value} for {this.Tool?.ToolName}");
                this.state = value;
            }
        }

        public int PercentComplete => this.progress;

        /// <summary>
        /// A null directory is passed on as an empty string. Failures are reported under a fixed
        /// name rather than the tool's name.
        /// </summary>
        private bool ExtractResourceFiles(Assembly assembly, string? workingDirectory)
        {
            try
            {
                ToolUtilities.ExtractResourceFiles(assembly, workingDirectory ?? string.Empty);
                return true;
            }
            catch (Exception e)
            {
                this.FireExceptionRaised("Extract Resource files", e.Message, e.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// Checks for embedded .zip resources in the base type's assembly first. If it has any, an
        /// existing non-empty directory is reused and otherwise files are extracted from that
        /// assembly. Only when it has none is the tool's own assembly checked. There, any path
        /// containing "override" (in any case) is always re-extracted, even when it is populated.
        /// With no zip resources at all, preparation succeeds without doing anything.
        /// </summary>
        private bool PrepareWorkingDirectory(
      Type toolType,
      string? workingDirectory)
        {
            if (toolType.BaseType != null)
            {
                if (toolType.BaseType.Assembly.GetManifestResourceNames().Any(name => name.EndsWith(".zip")))
                {
                    if (Directory.Exists(workingDirectory) && Directory.EnumerateFileSystemEntries(workingDirectory!).Any())
                    {
                        return true;
                    }

                    return this.ExtractResourceFiles(toolType.BaseType.Assembly, workingDirectory);
                }
            }

            if (toolType.Assembly.GetManifestResourceNames().Any(name => name.EndsWith(".zip")))
            {
                if (workingDirectory!.ToLower().Contains("override"))
                {
                    return this.ExtractResourceFiles(toolType.Assembly, workingDirectory);
                }

                if (Directory.Exists(workingDirectory) && Directory.EnumerateFileSystemEntries(workingDirectory!).Any())
                {
                    return true;
                }

                return this.ExtractResourceFiles(toolType.Assembly, workingDirectory);
            }

            return true;
        }

        /// <summary>
        /// Timing starts before the state check, so even a rejected install resets ElapsedTime.
        /// Tool.Install runs only when the working directory was prepared, because &amp;&amp; stops
        /// early.
        /// </summary>
        public Task<bool> Install()
        {
            return Task.Run(
                () =>
                {
                    try
                    {
                        var toolType = this.Tool.GetType();
                        this.LogData = string.Empty;
                        this.StartTime = DateTime.MinValue;
                        this.StartImpl(this.Tool.Duration);

                        // A rejected install still fires InstallCompleted here. The finally block
                        // then sets InstallError a second time, which raises the state event
                        // again.
                        if (this.State != State.NoInstall && this.State != State.Installed && this.State != State.InstallError)
                        {
                            this.ToolFramework.FireExceptionRaised(
                                this.Tool.ToolName,
                                $"Tool Installation not allowed from the given state of {this.State}. Tool Installation only allowed from No Install or Installed state");
                            this.timer?.Dispose();
                            this.State = State.InstallError;
                            this.ToolFramework.FireInstallCompleted(this.Tool, this.InstallationState);
                            return false;
                        }

                        this.ToolFramework.FirePreInstall(this.Tool, this.State);
                        if (this.PrepareWorkingDirectory(toolType, this.WorkingDirectory) && this.Tool.Install(this))
                        {
                            return true;
                        }
                        else
                        {
                            this.State = State.InstallError;
                            this.FireExceptionRaised("Tool", "Could not install tool.");
                            return false;
                        }
                    }
                    finally
                    {
                        // This runs after every path. The task's result was already chosen, so a
                        // true result stays true even if State is forced to InstallError here.
                        // InstallCompleted fires only when InstallationState has reached Installed
                        // by this point.
                        this.timer?.Dispose();
                        if (this.State != State.Installed && this.State != State.InstallError)
                        {
                            this.ToolFramework.FireExceptionRaised(this.Tool.ToolName, $" Tool Installation is set to {this.State}. Setting default error state InstallError");
                        }

                        if (this.State != State.InstallError && this.installationState == State.Installed)
                        {
                            this.ToolFramework.FireInstallCompleted(this.Tool, this.InstallationState);
                        }
                        else
                        {
                            this.State = State.InstallError;
                        }

                    }
                });
        }

        /// <summary>
        /// Moves the run state back to the install state and raises the state-changed event.
        /// </summary>
        public void Reset()
        {
            this.State = this.InstallationState;
        }

        /// <summary>
        /// Works like Install but accepts Installed, NoInstall or UninstallError as starting
        /// states. No directory preparation happens before Tool.Uninstall.
        /// </summary>
        public Task<bool> Uninstall()
        {
            return Task.Run(
                () =>
                {
                    try
                    {
                        this.LogData = string.Empty;
                        this.StartTime = DateTime.MinValue;
                        this.StartImpl(this.Tool.Duration);

                        if (this.State != State.Installed && this.State != State.NoInstall && this.State != State.UninstallError)
                        {
                            this.ToolFramework.FireExceptionRaised(
                                this.Tool.ToolName,
                                $"Tool Un-Installation not allowed from the given state of {this.State}. Tool Un-Installation only allowed from Installed or No Install state");
                            this.timer?.Dispose();
                            this.State = State.UninstallError;
                            this.ToolFramework.FireUninstallCompleted(this.Tool, this.InstallationState);
                            return false;
                        }

                        this.ToolFramework.FirePreUninstall(this.Tool, this.State);
                        if (this.Tool.Uninstall(this))
                        {
                            return true;
                        }
                        else
                        {
                            this.State = State.UninstallError;
                            this.FireExceptionRaised("Tool", "Could not uninstall tool.");
                            return false;
                        }
                    }
                    finally
                    {
                        // Success here requires InstallationState to have reached NoInstall.
                        // Anything else forces State to UninstallError, and the task's result is
                        // already fixed before this block runs.
                        this.timer?.Dispose();
                        if (this.State != State.NoInstall && this.State != State.UninstallError)
                        {
                            this.ToolFramework.FireExceptionRaised(this.Tool.ToolName, $" Tool Un-Installation is set to {this.State}. Setting default error state UninstallError");
                        }

                        if (this.State != State.UninstallError && this.installationState == State.NoInstall)
                        {
                            this.ToolFramework.FireUninstallCompleted(this.Tool, this.InstallationState);
                        }
                        else
                        {
                            this.State = State.UninstallError;
                        }

                    }
                });
        }

        /// <summary>
        /// EnableExecution runs even when Start refused, so a semaphore may be taken and then
        /// released without running the tool. In that case the initial failing BoolTestResult is
        /// returned and PostExecute still fires.
        /// </summary>
        public Task<ITestResult> Execute(TimeSpan duration, int sequence, string instance, string? commandLineArgs = null)
        {
            return Task.Run(
                async () =>
                {
                    Semaphore? semaphore = null;

                    try
                    {
                        var start = await this.Start(duration, sequence, instance);
                        ITestResult result = new BoolTestResult(false);
                        bool checkTools;
                        (semaphore, checkTools) = await this.EnableExecution();

                        if (start && !checkTools)
                        {
                            // A tool that does not handle its own duration is rerun while each run
                            // passes. For example, with a 10 s duration and 3 s passing runs, it
                            // starts runs at 0, 3, 6 and 9 s. Elapsed time reaches 12 s, but the
                            // tick cancels the fourth run at 10 s.
                            bool repeat;
                            do
                            {
                                result = await this.Execute(duration, instance, commandLineArgs);

                                lock (this.stateLock)
                                {
                                    // A run that ends past the watchdog limit marks the state as
                                    // ExecutionError. That state also ends the loop, because the
                                    // repeat condition re-reads ElapsedTime.
                                    if (this.ElapsedTime > duration + this.Tool.DefaultWatchdogTimerIncrement)
                                    {
                                        this.Trace.Info($"Elapsed Execution Time {this.ElapsedTime} is greater than timeout for the tool, {duration.Add(this.Tool.DefaultWatchdogTimerIncrement)}");
                                        this.Trace.Info($"Tool Execution Result, {result.Evaluate()}. Message: {result.FailureMessage}");
                                        this.State = State.ExecutionError;
                                    }

                                    repeat = result.Evaluate() && !this.Tool.HandlesDuration && this.ElapsedTime <= duration && this.State != State.Cancelled
                                        && this.State != State.Cancelling && this.State != State.TimedOut && this.State != State.Aborted;
                                }
                            }
                            while (repeat);

                            result.LogData = this.LogData;
                            // The end time is derived from the start time and the last measured
                            // elapsed time, not read from the clock.
                            result.EndTime = this.StartTime + this.ElapsedTime;
                            result.StartTime = this.StartTime;
                            result.Instance = instance;
                            result.Sequence = sequence;
                            result.ToolName = this.Tool.ToolName;
                            result.ToolVersion = this.Tool.ToolVersion;
                            result.Id = this.Tool.Id;
                            result.ToolNameInvariant = this.Tool.ToolNameInvariant;

                            // A timed-out run is reported as ExecutionError. State then takes the
                            // result's ExecutionState, which replaces any ExecutionError set
                            // inside the loop.
                            lock (this.stateLock)
                            {
                                if (this.State == State.TimedOut)
                                {
                                    result.ExecutionState = State.ExecutionError;
                                }

                                this.State = result.ExecutionState;
                            }
                        }

                        // Ticks are stopped before the post-execute notification so progress and
                        // deadlines cannot fire during it.
                        this.timer?.Dispose();
                        await this.ToolFramework.FirePostExecute(this.Tool, this.State, sequence, instance);
                        return result;
                    }
                    finally
                    {
                        // Runs even when Start or EnableExecution throws. The semaphore is
                        // released only when one was acquired, and a Semaphore has no owning
                        // thread, so releasing it from this task's thread is allowed.
                        this.timer?.Dispose();
                        semaphore?.Release();
                    }
                });
        }

        private class ZeroErrorMetaData : ResultMetaData
        {
            /// <summary>
            /// Always reports a tool error of 0.
            /// </summary>
            public override int ToolError => 0;
        }

        /// <summary>
        /// Maps each staged sequence/instance pair to the duration given when it was staged.
        /// </summary>
        private readonly Dictionary<StagedKey, TimeSpan> staged = new();

        /// <summary>
        /// Immutable snapshot of one staged entry that points back to the context that produced it.
        /// </summary>
        private class StagedTool : IStaged
        {
            public StagedTool(
                int sequence,
                string instance,
                TimeSpan duration,
                IToolContext toolContext)
            {
                this.Sequence = sequence;
                this.Instance = instance;
                this.Duration = duration;
                this.ToolContext = toolContext;
            }

            public TimeSpan Duration { get; }

            public int Sequence { get; }

            public string Instance { get; }

            public IToolContext ToolContext { get; }
        }

        private StagedTool GetStaged(StagedKey key)
        {
            return new StagedTool(key.Sequence, key.Instance, this.staged[key], this);
        }

        /// <summary>
        /// Returns the semaphore to release after the run, plus a flag that tells the caller to
        /// skip execution. With no lock name from the director, execution proceeds at once without
        /// a semaphore.
        /// </summary>
        private async Task<(Semaphore?, bool)> EnableExecution()
        {
            var lockName = this.ToolFramework.Director?.ToolLockName(this.Tool) ?? string.Empty;
            if (string.IsNullOrEmpty(lockName))
            {
                // Nothing to wait for
                return (null, false);
            }

            lockName = $"zalrira_{lockName}";
            const int checkInterval = 5;
            var maxWaitTime = TimeSpan.FromMinutes(10);
            var interval = TimeSpan.FromSeconds(checkInterval);
            // TimeSpan division gives 10 min / 5 s = 120 attempts of up to 5 s each.
            for (var i = 0; i < maxWaitTime / interval; i++)
            {
                // Step 1: cancel if needed
                if (this.Cancelling || this.Cancelled)
                {
                    // if closing or has been closed, do not lock resources and skip execution.
                    return (null, true);
                }

                // Step 2: get lock
                Semaphore? semaphore = null;
                // OpenExisting throws when no semaphore by that name exists, and the catch then
                // creates one with a single slot. If creation finds that the semaphore already
                // exists after all, this attempt gives up and tells the caller to skip.
                lock (_localLock)
                {
                    try
                    {
                        semaphore = Semaphore.OpenExisting(lockName);
                    }
                    catch (Exception)
                    {
                        semaphore = new Semaphore(1, 1, lockName, out var createdNew);
                        if (!createdNew)
                        {
                            return (null, true);
                        }
                    }
                }

                // Step 3: Wait for a signal
                if (await Task.Run(() => semaphore.WaitOne(interval)))
                {
                    // success
                    if (i > 0)
                    {
                        // Had to wait
                        this.ToolFramework.FireBackgroundToolInProgress(this, false);
                    }

                    // The caller owns this semaphore and releases it in its finally block. If
                    // acquiring it took more than one attempt, listeners are told the background
                    // wait has ended.
                    return (semaphore, false);
                }
                else
                {
                    // Listeners hear about the wait only once, after the first timed-out attempt.
                    if (i == 0)
                    {
                        this.ToolFramework.FireBackgroundToolInProgress(this, true);
                    }

                    // Did not get a signal, didn't spin for 10 minutes, attempt again
                    semaphore.Dispose();
                    // Each attempt reopens the semaphore by name, so the handle from a failed
                    // attempt is discarded.
                    semaphore = null;
                }
            }

            // Wait time exceeded, just move on
            return (null, true);
        }

        /// <summary>
        /// Standard dispose pattern. The timer subscription is the only resource released.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose managed resources
                this.timer?.Dispose();
            }
        }

        /// <summary>
        /// Uses the first constructor, so the clone shares the tool, framework and services, and
        /// the tool still points at this context. Reading WorkingDirectory may compute and create
        /// the directory.
        /// </summary>
        public object Clone()
        {
            return new ToolContext(
                this.Tool,
                this.ToolFramework,
                this.LocalizeContext,
                this.Trace,
                this.SystemInfo,
                this.InstallationState,
                this.Instance,
                this.WorkingDirectory,
                this.State);
        }

        /// <summary>
        /// Same as Clone but with the given run state. The state setter fires the change event
        /// during construction.
        /// </summary>
        public object Clone(State s)
        {
            return new ToolContext(
                this.Tool,
                this.ToolFramework,
                this.LocalizeContext,
                this.Trace,
                this.SystemInfo,
                this.InstallationState,
                this.Instance,
                this.WorkingDirectory,
                s);
        }

        public void FireTestDataReceived(object data)
        {
              this.ToolFramework.FireTestDataReceived(this.Tool, data);
        }

        public void FireTestResultPrompt(object data)
        {
            this.ToolFramework.FireTestResultPrompt(this.Tool, data);
        }

        /// <summary>
        /// Strips the generic arity suffix. For example, "MyTool`1" becomes "MyTool". A name that
        /// starts with a backtick is left alone because the index must be greater than 0.
        /// </summary>
        public string GetTypeName(Type type)
        {
            string name = type.Name;
            int index =  name.IndexOf('`');
            if(index > 0)
            {
                name = name.Substring(0, index);
            }

            return name;
        }

        public ISystemInfo SystemInfo { get; }

        /// <summary>
        /// Uses a folder under ToolBaseFolder named after the tool type, or after its base type
        /// when the base assembly embeds zip resources. This matches the assembly
        /// PrepareWorkingDirectory extracts from. Any failure falls back to a temporary directory.
        /// </summary>
        private string GetWorkingDirectory(ITool tool)
        {
            try{
                var base_folder = GetTypeName(tool.GetType());
                if(tool.GetType().BaseType.Assembly.GetManifestResourceNames().Any(name => name.EndsWith(".zip")))
                base_folder = GetTypeName(tool.GetType().BaseType);
                var directory = Path.Combine(this.SystemInfo.ToolBaseFolder, base_folder);
                Directory.CreateDirectory(directory);
                return directory;
            }
            catch(Exception){
                return ToolUtilities.GetTemporaryDirectory();
            }
        }

        /// <summary>
        /// Adapts the interval's tick counter to the parameterless overload and ignores the
        /// counter.
        /// </summary>
        private void UpdateElapsedTime(long _)
        {
            this.UpdateElapsedTime();
        }
    }
}
