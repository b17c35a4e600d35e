/*
 * Manages a set of loaded tools: staging them, running them, and reporting on them. The ToolLoader
 * built in the constructor owns a dictionary of tool contexts keyed by tool id plus instance, and
 * almost every member reads that dictionary. Stage and UnStage mark contexts for a numbered
 * sequence. ExecuteAsync then runs the staged entries one sequence at a time and yields each
 * result as it completes, optionally writing it to History. Progress, state, exception, test-data
 * and thermal readings reach subscribers through Rx subjects exposed as observables. The static
 * ExecuteAsync overloads build a framework with Create, subscribe the given callbacks, then load,
 * stage, run and uninstall in a single call.
 */
using ExtensionMethods;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using System.Reactive.Subjects;
using System.Xml.Serialization;
using App.Text;
using ToolFrameworkPackage;
using SystemInfo = ToolFrameworkPackage.SystemInfo;
using ToolContext = ToolFrameworkPackage.ToolContext;

namespace ToolFrameworkPackage;

public partial class ToolFramework : IToolFramework, IException, IDisposable
{
   #region Private members

   /// <summary>
   /// Used to build the storage file path in NonVolatileStorageExists; the loader receives the same
   /// object straight from the constructor argument.
   /// </summary>
   private readonly ISystemInfo systemInfo;

   /// <summary>
   /// Sequence that ExecuteAsync is currently running; FireUpdateProgress stamps it into every
   /// progress key, so progress raised between runs carries the last sequence that ran.
   /// </summary>
   private int sequenceId;
   /// <summary>
   /// Set by Reboot before shutdown starts; while it is true, LogResultsAsync skips History, so
   /// results produced during that shutdown are not written there.
   /// </summary>
   private bool Booting { get; set; }

   private readonly Dictionary<string, string> NonVolatileStorage = new ();

   public string AgentSession { get; set; } = StringTable.Literal18();
   public string CSOSession { get; set; } = StringTable.Literal18();

   /// <summary>
   /// Taken only by Cancel, so concurrent Cancel calls append their messages to each LogData one at
   /// a time instead of overwriting each other's read-modify-write.
   /// </summary>
   private readonly object logDataSyncLock = new ();

   #endregion Private members

   #region IObservables

   /// <summary>
   /// Each observable is backed by a Subject created here; the Fire methods cast it back to Subject
   /// to publish, which works because these getter-only properties can never be reassigned.
   /// </summary>
   public IObservable<TestDataReceived> TestDataReceivedEvent { get; } = new Subject<TestDataReceived>();
   public IObservable<TestResultPrompt> FireTestResultPromptEvent { get; } = new Subject<TestResultPrompt>();
   public IObservable<StateChangedEventArgs> StateChanged { get; } = new Subject<StateChangedEventArgs>();
   public IObservable<ProgressEventArgs> UpdateProgress { get; } = new Subject<ProgressEventArgs>();
   public IObservable<ExceptionEventArgs> ExceptionRaised { get; } = new Subject<ExceptionEventArgs>();
   public IObservable<BackgroundToolInProgressEventArgs> BackgroundToolInProgress { get; } = new Subject<BackgroundToolInProgressEventArgs>();
   public IObservable<IThermalZoneEventArgs> CPUThermalReadingEvent { get; } = new Subject<IThermalZoneEventArgs>();
   public IObservable<IThermalZoneEventArgs> GPUThermalReadingEvent { get; } = new Subject<IThermalZoneEventArgs>();

   #endregion IObservables

   #region Public methods

   /// <summary>
   /// Passes this framework to the ToolLoader it creates; Director, History, PreExecute and
   /// PostExecute stay null until a caller sets them.
   /// </summary>
   public ToolFramework(IPlatform platform,
                       ISystemInfo systemInfo,
                       ILocalizeContext localizeContext,
                       ITrace trace,
                       IToolFactory toolFactory)
   {
      Platform = platform;
      this.localizeContext = localizeContext;
      toolLoader = new ToolLoader(this, localizeContext, systemInfo, toolFactory);
      this.systemInfo = systemInfo;
      Trace = trace;
   }

   public IToolLoader ToolLoader
   {
      get { return toolLoader; }
   }

   /// <summary>
   /// Shuts down the SysIE and reboots the system. "Fire and forget".
   /// </summary>
   public async void Reboot()
   {
      // Set before shutting down so that results logged while the tools settle bypass History.
      Booting = true;
      // Control returns to the caller at this await; the restart is scheduled only after the
      // abort, settle-wait and uninstall have finished.
      await ShutdownAsync();
      // The restart is scheduled before the reboot is requested with zero delay, so it is
      // registered before the machine goes down.
      Platform.ScheduleRestartAfterReboot();
      Platform.Reboot(TimeSpan.Zero);
   }

   /// <summary>
   /// Scans values linearly because the dictionary key also includes the instance; when several
   /// instances share the id, the first one enumerated wins, and the result is null when none
   /// match.
   /// </summary>
   public ITool Tool(Guid id)
   {
      return ToolLoader.ToolContextDictionary.Values.FirstOrDefault(x => x.Tool.Id == id)?.Tool;
   }

   /// <summary>
   /// Gets name, state, and unique identifier of each of the tools which
   /// is currently loaded.
   /// </summary>
   /// <returns>The tool status list.</returns>
   public IEnumerable<ToolStatus> GetToolStatus()
   {
      // The projection is lazy, so the dictionary is read each time the result is enumerated and
      // the states reflect that moment, not the moment of the call.
      return ToolLoader.ToolContextDictionary.Values.Select(x => new ToolStatus
      {
         Name = x.Tool.ToolName,
         State = x.State,
         Id = x.Tool.Id,
         Instances = x.Tool.Instances
      });
   }

   /*
    * The logger cannot be constructed until after the Platform, so this gets called afterward.
    */

   public BackgroundInit<IHistory> History { get; set; }

   /// <summary>
   /// Notifies subscribers that a background tool started or stopped executing.
   /// </summary>
   /// <param name="toolContext">THe tool in progress</param>
   public void FireBackgroundToolInProgress(IToolContext toolContext,
                                            bool isExecuting)
   {
      (BackgroundToolInProgress as Subject<BackgroundToolInProgressEventArgs>)?.OnNext(new BackgroundToolInProgressEventArgs(toolContext, isExecuting));
   }

   /// <summary>
   /// Notifies subscribers that a GUI event has been received by tool.
   /// </summary>
   /// <param name="id">Tool id.</param>
   /// <param name="instance">Instance.</param>
   /// <param name="data">Data.</param>
   public void FireTestEvent(Guid id,
                             string instance,
                             string data)
   {
      // The key combines id and instance, so a tool loaded under a different instance name does
      // not match.
      var toolContextKey = new ToolContextKey(id, instance);
      if (ToolLoader.ToolContextDictionary.ContainsKey(toolContextKey))
      {
         // Passes the raw data string to the tool unchanged.
         ToolLoader.ToolContextDictionary[toolContextKey].Tool.GuiEventReceived(data);
      }
      else
      {
         // An unknown id/instance pair is reported through ExceptionRaised and Trace instead of
         // being thrown.
         FireExceptionRaised(StringTable.Literal32(), StringTable.Literal33(), null);
      }
   }

   #endregion Public methods

   #region IFramework

   public System.Reflection.Assembly ResourceAssembly { get; set; }

   public IDirector Director { get; set; }

   public IPlatform Platform { get; set; }

   /// <summary>
   /// Each hook holds a single delegate that FirePreExecute or FirePostExecute awaits when set.
   /// </summary>
   public Func<ToolEventArgs, Task> PreExecute { get; set; }
   public Func<ToolEventArgs, Task> PostExecute { get; set; }

   /// <summary>
   ///    Notifies subscribers that the progress must be updated.
   /// </summary>
   /// <param name="toolContext">The <see cref="ToolContext" />.</param>
   /// <param name="percentComplete">The new percent complete value (0..100).</param>
   public void FireUpdateProgress(IToolContext toolContext,
                                 int percentComplete)
   {
      (UpdateProgress as Subject<ProgressEventArgs>)?.OnNext(new ProgressEventArgs(new ToolFrameworkKey(toolContext.Tool.Id, sequenceId, toolContext.Instance),
                                                                                  toolContext.State,
                                                                                  percentComplete));
   }

   /// <summary>
   ///    Notifies subscribers that an exception has been raised.
   /// </summary>
   /// <param name="name"></param>
   /// <param name="message">The message.</param>
   /// <param name="stackTrace"></param>
   public void FireExceptionRaised(string name,
                                  string message,
                                  string stackTrace = null)
   {
      (ExceptionRaised as Subject<ExceptionEventArgs>)?.OnNext(new ExceptionEventArgs(name, message, stackTrace));
      // Every raised exception is also written to the trace, with a stack trace that may be null.
      Trace.Error(message, stackTrace);
   }

   /// <summary>
   /// Publishes one reading on CPUThermalReadingEvent; its only caller is TakeCpuThermalSample.
   /// </summary>
   private void FireCpuThermalReadingEvent(IThermalZoneEventArgs thermalData)
   {
      (CPUThermalReadingEvent as Subject<IThermalZoneEventArgs>)?.OnNext(thermalData);
   }

   private void FireGpuThermalReadingEvent(IThermalZoneEventArgs thermalData)
   {
      (GPUThermalReadingEvent as Subject<IThermalZoneEventArgs>)?.OnNext(thermalData);
   }

   /// <summary>
   /// Publishes the previous and current state together, so subscribers can react to specific
   /// transitions.
   /// </summary>
   public void FireStateChanged(ITool tool,
                               State prev,
                               State curr)
   {
      (StateChanged as Subject<StateChangedEventArgs>)?.OnNext(new StateChangedEventArgs(tool, prev, curr));
   }

   /// <summary>
   ///    Fires the test data received event.
   /// </summary>
   /// <param name="tool">The <see cref="Tool" />.</param>
   /// <param name="data">The data.</param>
   public void FireTestDataReceived(ITool tool,
                                   object data)
   {
      (TestDataReceivedEvent as Subject<TestDataReceived>)?.OnNext(new TestDataReceived(tool, data));
   }

   /// <summary>
   ///    Fires the test result prompt event.
   /// </summary>
   /// <param name="tool">The <see cref="Tool" />.</param>
   /// <param name="data">The data.</param>
   public void FireTestResultPrompt(ITool tool,
                                   object data)
   {
      (FireTestResultPromptEvent as Subject<TestResultPrompt>)?.OnNext(new TestResultPrompt(tool, data));
   }

   /// <summary>
   /// Finishes at once when no hook is set; otherwise the caller resumes only after the hook's task
   /// completes, and an exception from the hook reaches the caller.
   /// </summary>
   public async Task FirePreExecute(ITool tool,
                                   State state,
                                   int sequence,
                                   string instance)
   {
      if (PreExecute != null)
      {
         await PreExecute(new ToolEventArgs(tool, state, sequence, instance));
      }
   }

   public async Task FirePostExecute(ITool tool,
                                    State state,
                                    int sequence,
                                    string instance)
   {
      if (PostExecute != null)
      {
         await PostExecute(new ToolEventArgs(tool, state, sequence, instance));
      }
   }

   /// <summary>
   /// Reads from the first loaded context whose tool implements IGpuTemp, in dictionary enumeration
   /// order, and publishes one reading; with no such tool nothing is published, and any exception
   /// inside the try is swallowed.
   /// </summary>
   public void TakeGpuThermalSample()
   {
      try
      {
         var gpuTemps = ToolLoader.ToolContextDictionary.Values.Where(t => t.Tool is IGpuTemp).ToList();
         if (gpuTemps.Any())
         {
            var thermometer = gpuTemps.First().Tool as IGpuTemp;
            if (thermometer is not null)
            {
               FireGpuThermalReadingEvent(thermometer.TakeReading());
            }
         }
      }
      catch (Exception)
      {
      }
   }

   /// <summary>
   /// Has no try block, unlike the temperature getters, so an exception from CpuUtilization reaches
   /// the caller; NaN means no loaded tool implements ICpuUtilization.
   /// </summary>
   public double GetCpuUtilization()
   {
      var cpuUtilization = ToolLoader.ToolContextDictionary.Values.Where(t => t.Tool is ICpuUtilization).ToList();
      if (cpuUtilization.Any())
      {
         var ICpuUtilization = cpuUtilization.First().Tool as ICpuUtilization;
         if (ICpuUtilization is not null)
         {
            return ICpuUtilization.CpuUtilization;
         }
      }

      // NaN serves as the "no reading" result; callers must test it with double.IsNaN, because NaN
      // never compares equal to itself.
      return double.NaN;
   }

   /// <summary>
   /// Takes a fresh reading from the first ICpuTemp tool; NaN is returned both when there is no
   /// such tool and when the reading throws, so callers cannot tell the two cases apart.
   /// </summary>
   public double GetCpuTemp()
   {
      try
      {
         var thermometer = ToolLoader.ToolContextDictionary.Values.Select(t => t.Tool).OfType<ICpuTemp>().FirstOrDefault();
         if (thermometer is not null)
         {
            return thermometer.TakeReading().CurrentTemperature;
         }
      }
      catch (Exception)
      {
      }

      return double.NaN;
   }

   /// <summary>
   /// Same lookup and NaN rules as GetCpuTemp, applied to the first IGpuTemp tool.
   /// </summary>
   public double GetGpuTemp()
   {
      try
      {
         var thermometer = ToolLoader.ToolContextDictionary.Values.Select(t => t.Tool).OfType<IGpuTemp>().FirstOrDefault();
         if (thermometer is not null)
         {
            return thermometer.TakeReading().CurrentTemperature;
         }
      }
      catch (Exception)
      {
      }

      return double.NaN;
   }

   /// <summary>
   /// Lazy like GetToolStatus: the name, version and description are read when the result is
   /// enumerated.
   /// </summary>
   public IEnumerable<ToolPacket> ToolsAbout()
   {
      return ToolLoader.ToolContextDictionary.Values.Select(x => new ToolPacket
      {
         Name = x.Tool.ToolName,
         Version = x.Tool.ToolVersion,
         Description = x.Tool.Description
      });
   }

   /// <summary>
   /// Mirrors TakeGpuThermalSample for the first ICpuTemp tool and CPUThermalReadingEvent.
   /// </summary>
   public void TakeCpuThermalSample()
   {
      try
      {
         var cpuTemps = ToolLoader.ToolContextDictionary.Values.Where(t => t.Tool is ICpuTemp).ToList();
         if (cpuTemps.Any())
         {
            var thermometer = cpuTemps.First().Tool as ICpuTemp;
            if (thermometer is not null)
            {
               FireCpuThermalReadingEvent(thermometer.TakeReading());
            }
         }
      }
      catch (Exception)
      {
      }
   }

   /// <summary>
   /// Rebuilt on every access by flattening every context's StagedTools; a context staged for two
   /// sequences adds two entries, and each access returns a new snapshot list.
   /// </summary>
   private List<IStaged> Staged => ToolLoader.ToolContextDictionary.Values
                                              .SelectMany(x => x.StagedTools)
                                              .ToList();

   /// <summary>
   /// Gets the list of tools which are not staged.
   /// </summary>
   private List<IToolContext> Unstaged => ToolLoader.ToolContextDictionary.Keys
                                                    .Where(x => !ToolLoader.ToolContextDictionary[x].IsStaged(0, x.Instance))
                                                    .Select(x => ToolLoader.ToolContextDictionary[x])
                                                    .ToList();

   /// <summary>
   ///    Remove a staged tool from execution
   /// </summary>
   /// <param name="id">Guid of tool.</param>
   /// <param name="instance">Instance of tool.</param>
   public bool UnStage(Guid id, int sequenceId, string instance="")
   {
      // Removes only the entry for this sequence and instance; an unknown pair returns false
      // without raising anything, unlike Stage, which reports it.
      var toolKey = new ToolContextKey(id, instance);
      if (!ToolLoader.ToolContextDictionary.ContainsKey(toolKey))
      {
         return false;
      }
      // The instance selects the context through the key and is also passed on, so the context can
      // drop the matching entry.
      ToolLoader.ToolContextDictionary[toolKey].UnStage(sequenceId, instance);

      return true;
   }

   /// <summary>
   ///    Resets staged flag on all tools and clears staged tool results.
   /// </summary>
   public void UnStage()
   {
      // Clears staging on every context, staged or not; ExecuteDependentsAsync relies on this in
      // its finally block.
      ToolLoader.ToolContextDictionary.Values.ForEach(x => x.UnStage());
   }


   /// <summary>
   /// Fixed at 200 ms and static, so it can be read without a framework instance.
   /// </summary>
   public static TimeSpan ParametricDataTtl => TimeSpan.FromMilliseconds(200);

   /// <summary>
   /// Looks for a file named from the serial number plus a fixed table suffix, inside the app-data
   /// folder that Platform derives from the serial number and BIOS version; each read touches the
   /// disk.
   /// </summary>
   public bool NonVolatileStorageExists =>
         File.Exists(Path.Combine(Platform.AppDataPath(systemInfo.SerialNumber, systemInfo.BiosVersion),
                                  $"{systemInfo.SerialNumber}{StringTable.Literal34()}"));

   public ITrace Trace { get; }

   public async Task RestoreNonVolatileStorageAsync()
   {
      await Task.CompletedTask;
   }

   /// <summary>
   /// True only when the pair is loaded and some staged entry, in any sequence, matches both id and
   /// instance.
   /// </summary>
   private bool IsStaged(Guid id,
                         string instance = "")
   {
      var toolKey = new ToolContextKey(id, instance);
      return ToolLoader.ToolContextDictionary.ContainsKey(toolKey) &&
             Staged.Any(x => x.Instance == instance && x.ToolContext.Tool.Id == id);
   }

   /// <summary>
   ///    Stages a tool by key.
   /// </summary>
   /// <param name="id">id of the tool.</param>
   /// <param name="instance">instance string of the tool.</param>
   /// <param name="sequenceId"></param>
   /// <param name="duration">duration of the text.</param>
   public bool Stage(Guid id,
                    string instance = "",
                    int sequenceId = 0,
                    TimeSpan duration = new())
   {
      // Callers that omit instance and sequence stage into sequence 0 with a zero duration.
      var toolKey = new ToolContextKey(id, instance);
      if (!ToolLoader.ToolContextDictionary.ContainsKey(toolKey))
      {
         // An unknown pair is reported with the id and instance in the message, and false is
         // returned.
         FireExceptionRaised(StringTable.Literal32(), $"{StringTable.Literal35()}{id}{StringTable.Literal36()}{instance}");
         return false;
      }

      var toolContext = ToolLoader.ToolContextDictionary[toolKey];

      // With no Director every request is accepted; otherwise the Director decides from the tools
      // already staged in the same sequence. For example, staging tool B into sequence 1 passes
      // IsLaunchable the tools staged in sequence 1 so far, and a refusal returns false without
      // raising anything.
      if (Director is null || Director.IsLaunchable(Staged.Where(x => x.Sequence == sequenceId).Select(x => x.ToolContext.Tool), toolContext.Tool))
      {
         // A zero duration here means ExecuteAsync later substitutes its own maxDuration for this
         // entry.
         toolContext.Stage(sequenceId, instance, duration);
         return true;
      }

      return false;
   }

   /// <summary>
   /// Returns the context's accumulated LogData text; for an unknown pair it raises an exception
   /// event and returns the table literal instead.
   /// </summary>
   public string LogFile(Guid id,
                         int sequence = 0,
                         string instance = "")
   {
      var toolKey = new ToolContextKey(id, instance);

      if (!ToolLoader.ToolContextDictionary.ContainsKey(toolKey))
      {
         FireExceptionRaised(StringTable.Literal32(), $"{StringTable.Literal37()}{id}{StringTable.Literal38()}", null);
         return StringTable.Literal18();
      }

      return ToolLoader.ToolContextDictionary[toolKey].LogData;
   }

   /// <summary>
   /// Stops tool execution.
   /// </summary>
   public void Abort()
   {
      // Calls AbortTool once per staged entry, so a context staged in several sequences is aborted
      // that many times.
      Staged.ForEach(t => t.ToolContext.AbortTool());
   }

   // Stops any executing tests and performs a clean shutdown of the SysIE.
   // Typically called before a reboot or power down.
   public async Task ShutdownAsync()
   {
      // The order matters: tools are aborted first, then given time to settle, and only then
      // uninstalled.
      Abort();

      // The boolean from the wait is not checked, so UnInstall proceeds after at most about fifty
      // 100 ms polls even if a tool is still busy.
      await IsAnyToolRunningTimeoutAsync().ConfigureAwait(false);

      await ToolLoader.UnInstall().ConfigureAwait(false);
   }

   /// <summary>
   /// Waits for <see cref="State.Running"/>
   /// </summary>
   /// <returns><see langword="true"/> if the state is running;
   /// <see langword="false"/> if an error occurred or no staged tools.</returns>
   public async Task<bool> WaitForStateRunningAsync()
   {
      // Runs on the thread pool and polls up to 50 times, 100 ms apart, through Platform.Sleep, so
      // it gives up after about five seconds; Staged is rebuilt on every poll, so entries staged
      // after the call began are seen.
      return await Task.Run(async () =>
      {
         // With nothing staged there is nothing to wait for, so it returns false at once.
         if (Staged.Count == 0)
         {
            return false;
         }

         var retryCount = 0;
         do
         {
            if (Staged.Any(s => s.ToolContext.State == State.Running))
            {
               return true;
            }

            await Platform.Sleep(100);
            retryCount++;
         } while (retryCount < 50);

         return false;
      });
   }

   /*
    * Determine if all the tools have finished their execution.
    */

   /// <summary>
   /// Waits for the tools to finish the staged tests or to error out.
   /// </summary>
   /// <returns><see langword="true"/> if the tools are stable;
   /// <see langword="false"/> if they are still busy after the timeout.</returns>
   private async Task<bool> IsAnyToolRunningTimeoutAsync()
   {
      // Keeps waiting while any staged context is Running, Bypassed or Aborting; it returns true
      // as soon as none is and false after 50 polls, for example true on the third poll if the
      // last running tool finished during the second sleep.
      return await Task.Run(async () =>
                            {
                               var retryCount = 0;
                               while (Staged.Any(s => s.ToolContext.State == State.Running) ||
                                      Staged.Any(s => s.ToolContext.State == State.Bypassed) ||
                                      Staged.Any(s => s.ToolContext.State == State.Aborting))
                               {
                                  await Platform.Sleep(100);
                                  retryCount++;
                                  if (retryCount >= 50)
                                  {
                                     return false;
                                  }
                               }

                               return true;
                            });
   }
   /// <summary>
   /// Cancel all staged test as soon as possible.
   /// </summary>
   /// <param name="message">
   /// null, if you don't want to set, otherwise message to set.
   /// </param>
   public void Cancel(string message = null)
   {
      // The lock covers the whole loop, so one Cancel's messages are appended before another
      // Cancel starts.
      lock (logDataSyncLock)
      {
         Staged.ForEach(t =>
         {
            // Each entry is cancelled before its message is appended, so the note follows whatever
            // the cancel itself logged.
            t.ToolContext.CancelTool();
            if (message is not null)
            {
               // The message is framed by newlines: a log "A" with message "stop" becomes "A",
               // newline, "stop", newline.
               t.ToolContext.LogData = t.ToolContext.LogData + System.Environment.NewLine + message + System.Environment.NewLine;
            }
         });
      }
   }

   public Dictionary<Guid, string> Suspend()
   {
      // Keyed by tool id, as Resume reads it: every instance is suspended, and the first state
      // saved for an id is kept.
      return ToolLoader.ToolContextDictionary.Values.Select(t => (t.Tool.Id, State: t.Suspend())).DistinctBy(s => s.Id).ToDictionary(s => s.Id, s => s.State);
   }

   /// <summary>
   /// Every context resumes with the state saved for its tool id, or the table literal when none
   /// was saved; all instances of one id receive the same state string.
   /// </summary>
   private void Resume(Dictionary<Guid, string> state)
   {
      ToolLoader.ToolContextDictionary.Values.ForEach(t => t.Resume(state.ContainsKey(t.Tool.Id) ? state[t.Tool.Id] : StringTable.Literal18()));
   }

   /// <summary>
   ///    Loads, stages and executes the given tools.
   /// </summary>
   /// <param name="maxDuration">Maximum ammount of time to execute the tools</param>
   public async IAsyncEnumerable<ITestResult> ExecuteDependentsAsync(IEnumerable<ITool> tools, TimeSpan maxDuration = new())
   {
      // Loading happens before the try, so the finally block covers staging and execution but not
      // a failed load.
      await ToolLoader.Load(tools);
      try
      {
         // Stages every loaded context, including ones loaded earlier, into sequence 0 with
         // maxDuration; the Director may still refuse any of them.
         ToolLoader.ToolContextDictionary.Keys.ForEach(t => Stage(t.Id, t.Instance, 0, maxDuration));
         // logResults is false, so these results are yielded but never written to History.
         await foreach (var result in ExecuteAsync(maxDuration, false))
         {
            yield return result;
         }
      }
      finally
      {
         // Runs when enumeration ends, stops early or throws, so no tools are left staged.
         UnStage();
      }
   }

   /// <summary>
   ///    Executes all staged tools.
   /// </summary>
   /// <param name="maxDuration">Maximum ammount of time to execute the tools</param>
   /// <param name="logResults">Indicates whether record is saved in db.  Default is true</param>
   /// <param name="session">Session for tool execution.</param>
   public async IAsyncEnumerable<ITestResult> ExecuteAsync(TimeSpan maxDuration = new TimeSpan(),
                                                           bool logResults = true,
                                                           ISessionContext session = null,
                                                           string commandLineArgs = null)
   {
      // A zero maxDuration is replaced by one day, so a call with no arguments caps each tool at
      // 24 hours.
      if (maxDuration == TimeSpan.Zero)
      {
         maxDuration = TimeSpan.FromDays(1);
      }

      // The staged list is taken once, so staging changes made during the run are not picked up.
      var queuedTests = Staged;
      // Contexts are reset before the empty check; an empty snapshot ends the enumeration with no
      // results.
      queuedTests.ForEach(f => f.ToolContext.Reset());
      if (queuedTests.Count == 0)
      {
         yield break;
      }

      var allResults = new List<ITestResult>();
      // Sequences run in ascending order: staged sequences 2, 0, 2 run as 0 and then 2, and the
      // tools within one sequence run concurrently.
      var sequences = queuedTests.Select(s => s.Sequence).Distinct().OrderBy(t => t);
      foreach (var sequence in sequences)
      {
         // Set before the tasks start so progress events raised during this sequence carry its
         // number.
         sequenceId = sequence;
         // Checked only between sequences: once any snapshot entry is Cancelled or Bypassed, later
         // sequences are skipped, but the current sequence's tasks are all awaited.
         if (queuedTests.Any(t => t.ToolContext.State == State.Cancelled || t.ToolContext.State == State.Bypassed))
         {
            break;
         }

         // Each entry uses its own Duration, or maxDuration when that is zero; ToList starts every
         // task of the sequence immediately.
         var tasks = queuedTests.Where(t => t.Sequence == sequence)
                                .Select(s => s.ToolContext.Execute(s.Duration == TimeSpan.Zero ? maxDuration : s.Duration,
                                                                   sequence,
                                                                   s.Instance,
                                                                   commandLineArgs))
                                .ToList();

         while (tasks.Any())
         {
            ITestResult singleToolResult = null;
            // Taking tasks with WhenAny yields results in completion order, not staging order.
            var firstResult = await Task.WhenAny(tasks);
            tasks.Remove(firstResult);
            // Awaiting the finished task rethrows any exception it holds, which ends the
            // enumeration.
            singleToolResult = await firstResult;
            if (History is not null && logResults)
            {
               var historyResult = await LogResultAsync(singleToolResult, session);
               if (singleToolResult.ExecutionState == State.Error)
               {
                  // An error result takes the error code from its History record, or string.Empty
                  // when logging returned no record.
                  singleToolResult.ErrorCode = historyResult?.ErrorCode ?? string.Empty;
               }
            }

            // Text logging comes after the yield, so it runs only when the consumer asks for the
            // next item; a consumer that stops early leaves its last result out of the text log.
            yield return singleToolResult;
            TextLogging.Info(singleToolResult, null);
            allResults.Add(singleToolResult);
         }
      }
   }

   /// <summary>
   /// Waits for History's background initialisation before writing; any failure is reported with
   /// the History type name and yields an empty sequence instead of throwing.
   /// </summary>
   private async Task<IEnumerable<HistoryRecord>> LogResultsAsync(IEnumerable<ITestResult> results,
                                                                 ISessionContext session)
   {
      try
      {
         if (History is not null && !Booting)
         {
            var history = await History.Instance;
            return await history.LogReading(results, session);
         }
      }
      catch (Exception e)
      {
         FireExceptionRaised(History?.GetType().Name ?? StringTable.Literal18(), e.Message, e.StackTrace);
      }

      return Enumerable.Empty<HistoryRecord>();
   }

   /// <summary>
   /// Wraps one result as a sequence; returns null when nothing was logged.
   /// </summary>
   private async Task<HistoryRecord> LogResultAsync(ITestResult result,
                                                   ISessionContext session)
   {
      return (await LogResultsAsync(new[]
                                    {
                                       result
                                    },
                                    session)).FirstOrDefault();
   }

   #endregion IFramework

   #region IDisposable

   /// <summary>
   /// When disposing, disposes five of the subjects; with disposing false it does nothing.
   /// </summary>
   protected virtual void Dispose(bool disposing)
   {
      if (disposing)
      {
         (UpdateProgress as Subject<ProgressEventArgs>)?.Dispose();
         (StateChanged as Subject<StateChangedEventArgs>)?.Dispose();
         (ExceptionRaised as Subject<ExceptionEventArgs>)?.Dispose();
         (TestDataReceivedEvent as Subject<TestDataReceived>)?.Dispose();
         (FireTestResultPromptEvent as Subject<TestResultPrompt>)?.Dispose();
      }
   }

   public void Dispose()
   {
      Dispose(true);
      // SuppressFinalize stops the runtime from finalising an object whose cleanup has already
      // run.
      GC.SuppressFinalize(this);
   }

   #endregion IDisposable

   /// <summary>
   /// The object the ToolLoader property returns; every tool context lookup goes through its
   /// dictionary.
   /// </summary>
   private readonly IToolLoader toolLoader;
   /// <summary>
   /// Stored alongside the loader, which received the same context in the constructor.
   /// </summary>
   private readonly ILocalizeContext localizeContext;

   #region SimpleExecute

   /// <summary>
   /// Wraps the single tool in a list and uses the 100-hour default timeout.
   /// </summary>
   public static Task<bool> ExecuteAsync(ITool tool,
                                         Action<ProgressEventArgs> updateProgress = null,
                                         Action<ExceptionEventArgs> exceptionRaised = null,
                                         Action<StateChangedEventArgs> stateChanged = null,
                                         Action<ITraceData> traceEvent = null)
   {
      return ExecuteAsync(new List<ITool> { tool }, updateProgress, exceptionRaised, stateChanged, traceEvent);
   }

   public static Task<bool> ExecuteAsync(List<ITool> tools,
                                         Action<ProgressEventArgs> updateProgress = null,
                                         Action<ExceptionEventArgs> exceptionRaised = null,
                                         Action<StateChangedEventArgs> stateChanged = null,
                                         Action<ITraceData> traceEvent = null)
   {
      // Without an explicit timeout each tool is capped at 100 hours.
      return ExecuteAsync(tools, TimeSpan.FromHours(100), updateProgress, exceptionRaised, stateChanged, traceEvent);
   }

   public static Task<bool> ExecuteAsync(ITool tool,
                                         TimeSpan timeout,
                                         Action<ProgressEventArgs> updateProgress = null,
                                         Action<ExceptionEventArgs> exceptionRaised = null,
                                         Action<StateChangedEventArgs> stateChanged = null,
                                         Action<ITraceData> traceEvent = null)
   {
      // Wraps the single tool in a list and keeps the caller's timeout.
      return ExecuteAsync(new List<ITool> { tool }, timeout, updateProgress, exceptionRaised, stateChanged, traceEvent);
   }

   /// <summary>
   /// Builds the platform stack with one shared WmiHandler, Smbios and Trace; ListToolFactory hands
   /// back the given tool instances themselves.
   /// </summary>
   public static IToolFramework Create(List<ITool> tools)
   {
      var handler = new WmiHandler();
      var smbios = new Smbios(handler);
      var trace = new Trace(StringTable.Literal18());
      var platform = new Platform(trace);
      var systemInfo = new SystemInfo(new SystemInformation(handler, smbios), handler, smbios, trace);
      var localizer = new Localizer(trace);
      var toolFactory = new ListToolFactory(tools);
      return new ToolFramework(platform, systemInfo, localizer, trace, toolFactory);
   }

   public static async Task<bool> ExecuteAsync(List<ITool> tools,
                                               TimeSpan timeout,
                                               Action<ProgressEventArgs> updateProgress = null,
                                               Action<ExceptionEventArgs> exceptionRaised = null,
                                               Action<StateChangedEventArgs> stateChanged = null,
                                               Action<ITraceData> traceEvent = null)
   {
      var toolframework = Create(tools);

      // Subscriptions exist only for non-null callbacks and are made before loading, so events
      // raised while loading already reach them.
      var updateProgressObserver = updateProgress is null ? null : toolframework.UpdateProgress.Subscribe(updateProgress);
      var exceptionRaisedObserver = exceptionRaised is null ? null : toolframework.ExceptionRaised.Subscribe(exceptionRaised);
      var stateChangedObserver = stateChanged is null ? null : toolframework.StateChanged.Subscribe(stateChanged);
      var traceEventObserver = traceEvent is null ? null : toolframework.Trace.TraceEvent.Subscribe(traceEvent);

      await toolframework.ToolLoader.Load(tools);
      // Stages every loaded context into sequence 0 with zero duration, so each one runs with the
      // given timeout.
      toolframework.ToolLoader.ToolContextDictionary.Keys.ForEach(t => toolframework.Stage(t.Id, t.Instance));

      // History is never set on a framework from Create, so the results are not logged there.
      var resultList = toolframework.ExecuteAsync(timeout);
      var passed = true;
      await foreach (var result in resultList)
      {
         // The non-short-circuit &= calls Evaluate on every result even after a failure; with no
         // results at all, passed stays true.
         passed &= result.Evaluate();
      }

      // UnInstall and the subscription disposals run only after every result has been evaluated.
      await toolframework.ToolLoader.UnInstall();

      updateProgressObserver?.Dispose();
      exceptionRaisedObserver?.Dispose();
      stateChangedObserver?.Dispose();
      traceEventObserver?.Dispose();

      return passed;
   }

   /// <summary>
   /// Resolves tool requests against a fixed list instead of creating new tools.
   /// </summary>
   private class ListToolFactory : IToolFactory
   {
      private readonly List<ITool> tools;

      public ListToolFactory(List<ITool> tools)
      {
         this.tools = tools;
      }

      public ITool Create(ITool tool)
      {
         // Returns the first listed instance with the same id, not a copy, so a later duplicate id
         // is never returned.
         var match = tools.FirstOrDefault(t => t.Id == tool.Id);
         if (match is null)
         {
            // A tool whose id is missing from the list makes creation fail, with the id included
            // in the message.
            throw new InvalidOperationException($"{StringTable.Literal159()}{tool.Id}{StringTable.Literal160()}");
         }

         return match;
      }
   }
   #endregion SimpleExecute
}
