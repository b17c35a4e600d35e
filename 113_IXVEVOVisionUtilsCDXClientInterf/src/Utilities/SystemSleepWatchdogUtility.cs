using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities.Constants;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// Thrown when the tracker detects events that indicate that a sleep has occurred
    /// </summary>
    public class SystemSleepDetectionException : Exception
    {
    }

    /// <summary>
    /// A utility that allows the client to set up watchdogs that detect any interruptions in
    /// time that may be the result of a sleep or other power events.
    /// 
    /// Usage:
    /// 
    /// 1. Call the StartTracking method, this tracking operates in a new thread and so it is safe to 
    /// execute work on the main thread after activating it
    /// 2. Call StopTracking again, any events will be returned to the caller.
    /// </summary>
    public class SystemSleepWatchdogUtility : IDisposable
    {
        /// <summary>
        /// Each call to StartTracking replaces this bag, so a collection returned earlier by
        /// StopTracking keeps the events of its own run.
        /// </summary>
        protected ConcurrentBag<InterruptionType> eventBag = new ConcurrentBag<InterruptionType>();
        private System.Timers.Timer? timer;
        /// <summary>
        /// This is the tick interval. OnTimerElapsed compares the elapsed time with the number of
        /// ticks counted at this interval.
        /// </summary>
        protected TimeSpan ElapsedTimespan = TimeSpan.FromSeconds(1);
        protected int ElapsedEventsRaised = 0;


        public DateTime WatchdogStarted = DateTime.MinValue;
        public DateTime WatchdogStopped = DateTime.MinValue;

        protected EventLog? SystemEventLog = null;
        public EventHandler? NewPowerEvent;

        /// <summary>
        /// Maps system event-log IDs to interruption kinds. IDs not listed here are ignored.
        /// Several IDs map to Wake.
        /// </summary>
        protected static readonly Dictionary<int, InterruptionType> powerEventMap =
            new Dictionary<int, InterruptionType>
            {
                /* Power management event logs output from https://learn.microsoft.com/en-us/windows-hardware/drivers/bringup/power-management-event-logs?redirectedfrom=MSDN */

                // Power Button was pressed manually
                { 1, InterruptionType.PowerButtonPress },

                // Entered Modern Sleep
                { 42, InterruptionType.Sleep },
                // Resumed From Modern Sleep
                { 43, InterruptionType.Wake },

                // PC was put to sleep into Deep Sleep (hibernation state)
                { 107, InterruptionType.Hibernate },
                // PC was restarted
                { 109, InterruptionType.Restart },

                // Device Lid Was Closed (not always a sleep)
                { 13, InterruptionType.LidClose },

                // wake event, can be won't wake finished in sleeping
                { 14, InterruptionType.Wake },

                // Resume from hibernate
                { 12, InterruptionType.ResumeFromHibernate },

                /* These are generic windows events however they seem to ref count against power events 
                 and are indications of that an interruption has occurred (Less precise granularity on what the itnerruption was)*/ 
                { 6006, InterruptionType.SystemLogShutdown },
                { 6008, InterruptionType.UnexpectedShutdown },

                // CS standby event
                { 50 , InterruptionType.Standby },

                // CS wake event
                { 51 , InterruptionType.Wake },
            };

        /// <summary>
        /// Records that tracking itself failed, so power status cannot be trusted
        /// </summary>
        private void RecordSleepInducedException()
        {
            try
            {
                eventBag.Add(InterruptionType.SleepInducedException);
            }
            catch (Exception)
            {
            }
        }

        protected void PowerModeEventHandler(object s, PowerModeChangedEventArgs e)
        {
            try
            {
                /* Any power mode change other than a battery/AC status change counts as an interruption */
                if (e.Mode != PowerModes.StatusChange)
                {
                    eventBag.Add(InterruptionType.NetPowerEvent);

                    if (NewPowerEvent != null)
                        NewPowerEvent(this, new EventArgs { });
                }

            }
            catch (Exception) // power mode event errors, means we cannot reliably monitor power/sleep states
            {
                RecordSleepInducedException();
            }
        }

        /// <summary>
        /// Checks the elapsed watchdog ticks against the wall clock to detect lost time
        /// </summary>
        private void OnTimerElapsed(object? sender, ElapsedEventArgs e)
        {
            try
            {
                // The tick counter is reset by StartTracking, so each run counts only its own
                // ticks.
                ElapsedEventsRaised++;
                var netExecutionDuration = (DateTime.Now - WatchdogStarted);

                // Checks are skipped for the first 3 s. After that, a gap of more than 3 ticks
                // counts as lost time. Example: 20 s elapsed with 1 s ticks gives an expected
                // count of 20, so 16 ticks raised means a gap of 4, which is recorded.
                if (netExecutionDuration > TimeSpan.FromSeconds(3))
                    if (Math.Abs((netExecutionDuration.TotalSeconds / ElapsedTimespan.TotalSeconds) - ElapsedEventsRaised) > 3)
                    {
                        /* sleep detected */
                        eventBag.Add(InterruptionType.NetExecutionDurationDiscrepency);

                        if (NewPowerEvent != null)
                            NewPowerEvent(this, new EventArgs { });
                    }
            }
            catch
            {
                RecordSleepInducedException();
            }
        }

        /// <summary>
        /// Maps new system event log entries to interruption types
        /// </summary>
        private void OnEventLogEntryWritten(object sender, EntryWrittenEventArgs errorArgs)
        {
            try
            {
                // Only IDs present in powerEventMap are recorded. Each matching entry adds one
                // item to the bag and raises NewPowerEvent.
                if (powerEventMap.ContainsKey(errorArgs.Entry.EventID))
                {
                    eventBag.Add(powerEventMap[errorArgs.Entry.EventID]);

                    if (NewPowerEvent != null)
                        NewPowerEvent(this, new EventArgs { });
                }
            }
            catch (Exception)
            {
                // If this fails, we cannot track power status
                RecordSleepInducedException();
            }
        }

        /// <summary>
        /// Start monitoring for sleeping
        /// Use the event log to detect power events related to power management
        /// Use a stop watch to detect discrepancies in time that might be indicative of a sleep event
        /// </summary>
        public void StartTracking()
        {
            // Init the tracking bag (so we can re-use this object)
            eventBag = new ConcurrentBag<InterruptionType>();
            ElapsedEventsRaised = 0;

            try
            {
                // If opening the log or subscribing fails, tracking continues with the timer check
                // alone.
                SystemEventLog = new EventLog(Constants.Constants.SUBAL);

                // power event management subscription
                Microsoft.Win32.SystemEvents.PowerModeChanged += PowerModeEventHandler;

                // event log pattern subscription
                SystemEventLog.EntryWritten += OnEventLogEntryWritten;
                // EntryWritten events are raised only after EnableRaisingEvents is set to true.
                SystemEventLog.EnableRaisingEvents = true;
            }
            catch (Exception) // therefore if this fails, we cannot track power status
            {
            }

            /* The timer start statement represents the lowest amount of time we wish to be able to detect the last sleep period. */
            timer = new System.Timers.Timer(ElapsedTimespan.TotalMilliseconds);
            // AutoReset makes the timer fire every interval, not just once.
            timer.AutoReset = true;

            // start the watchdog, if we can't, we cannot safeguard our process. Blindness is the absence of being able to detect.
            timer.Start();

            // subscribe to the elapsed timer
            timer.Elapsed += OnTimerElapsed;

            // WatchdogStarted is set after the timer starts, so a tick that arrives very early
            // could measure its gap against the previous run's start time.
            WatchdogStarted = DateTime.Now;
        }

        /// <summary>
        /// Stop tracking and examine whether a sleep has occurred.
        /// </summary>
        /// <returns>the interruptions recorded while tracking</returns>
        public IEnumerable<InterruptionType> StopTracking()
        {
            // stop the timer, so we don't get false positives on the checking the stopwatch use case
            if (timer is not null)
            {
                // Stopping the timer before the bag is returned means no further tick can add a
                // discrepancy after tracking ends.
                timer.Stop();

                // unsubscribe from the elapsed timer
                timer.Elapsed -= OnTimerElapsed;

                // stop the event log gathering via the subscription
                try
                {
                    // If the event log never opened, this throws and the catch skips the
                    // power-mode unsubscribe as well.
                    SystemEventLog!.EnableRaisingEvents = false;
                    SystemEventLog.EntryWritten -= OnEventLogEntryWritten;


                    // power event management subscription (unsubscribe)
                    Microsoft.Win32.SystemEvents.PowerModeChanged -= PowerModeEventHandler;
                }
                catch (Exception) // power mode event errors, means we cannot reliably monitor power/sleep states
                {
                }
            }

            // The live bag is returned, so an event handler still running after StopTracking can
            // add to it.
            return this.eventBag;
        }

        /// <summary>
        /// Reset the event
        /// </summary>
        public void Dispose()
        {
            // Any failure is swallowed, including StopTracking being called a second time when the
            // caller has already stopped tracking.
            try
            {
                StopTracking();
                timer!.Dispose();
                SystemEventLog!.Dispose();
            }
            catch (Exception)
            { }
        }
    }
}
