using System;
using System.Threading;

namespace CDXCore.PowerTransitionDetection
{
    /// <summary>
    /// Watches for a sleep/resume while a test runs and cancels the linked source when one happens.
    /// </summary>
    public interface IPowerStateMonitor : IDisposable
    {
        bool WasTransitionDetected { get; }
        DateTime SuspendedAtUtc { get; }
        DateTime ResumedAtUtc { get; }
        void LinkCancellationSource(CancellationTokenSource source);
        void Reset();
    }

    /// <summary>
    /// Detects a suspend by the gap between wall-clock time and a steady timer: when a 1 s tick
    /// arrives much later than expected, the machine was asleep in between.
    /// </summary>
    public class PowerStateMonitor : IPowerStateMonitor, IDisposable
    {
        private static readonly TimeSpan Tick = TimeSpan.FromSeconds(1);
        private static readonly TimeSpan SleepGap = TimeSpan.FromSeconds(10);

        private readonly Timer timer;
        private readonly object sync = new object();
        private CancellationTokenSource linked;
        private DateTime lastTickUtc = DateTime.UtcNow;

        public PowerStateMonitor()
        {
            timer = new Timer(_ => OnTick(DateTime.UtcNow), null, Tick, Tick);
        }

        public bool WasTransitionDetected { get; private set; }
        public DateTime SuspendedAtUtc { get; private set; }
        public DateTime ResumedAtUtc { get; private set; }

        public void LinkCancellationSource(CancellationTokenSource source)
        {
            lock (sync)
            {
                linked = source;
            }
        }

        /// <summary>
        /// Called on each tick; a gap larger than the sleep gap counts as a suspend/resume.
        /// </summary>
        internal void OnTick(DateTime nowUtc)
        {
            CancellationTokenSource toCancel = null;
            lock (sync)
            {
                if (nowUtc - lastTickUtc > SleepGap && !WasTransitionDetected)
                {
                    WasTransitionDetected = true;
                    SuspendedAtUtc = lastTickUtc;
                    ResumedAtUtc = nowUtc;
                    toCancel = linked;
                }
                lastTickUtc = nowUtc;
            }
            try
            {
                toCancel?.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Reset()
        {
            lock (sync)
            {
                WasTransitionDetected = false;
                SuspendedAtUtc = default;
                ResumedAtUtc = default;
                lastTickUtc = DateTime.UtcNow;
                linked = null;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
