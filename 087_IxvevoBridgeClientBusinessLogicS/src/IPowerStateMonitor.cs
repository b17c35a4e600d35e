using System.Threading;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    /// <summary>
    /// Monitors the system power lifecycle (sleep / resume) and exposes transition markers
    /// (timestamps + a flag) that can be queried after a cancellation to decide
    /// whether the cancellation came from a power transition.
    /// <para>
    /// Markers are reset only by <see cref="Reset"/> (or natural process lifetime).
    /// </para>
    /// </summary>
    public interface IPowerStateMonitor : System.IDisposable
    {
        /// <summary>
        /// True after at least one suspend->resume transition has been observed since the
        /// last call to <see cref="Reset"/>. Stays true even after the consumer has acted
        /// on it, allowing later inspection.
        /// </summary>
        bool WasTransitionDetected { get; }

        /// <summary>UTC timestamp at which the most recent suspend was observed.</summary>
        System.DateTime SuspendedAtUtc { get; }

        /// <summary>UTC timestamp at which the most recent resume was observed.</summary>
        System.DateTime ResumedAtUtc { get; }

        /// <summary>Clears the transition markers (timestamps and detection flag) to defaults.</summary>
        void Reset();

        /// <summary>
        /// Links an external <see cref="System.Threading.CancellationTokenSource"/> to
        /// the monitor so that a detected resume triggers cancellation. Use this once the
        /// source that controls the long-running operation is constructed (after the
        /// monitor itself has been started) - it allows the monitor's lifetime to be
        /// decoupled from the cancellation source's lifetime.
        /// <para>
        /// If a transition has already been observed at the time of linking
        /// (<see cref="WasTransitionDetected"/> is <c>true</c>), the source is cancelled
        /// immediately. This handles the race where the resume is observed before the
        /// source has been built.
        /// </para>
        /// Passing <c>null</c> detaches any previously linked source.
        /// </summary>
        void LinkCancellationSource(CancellationTokenSource cts);
    }
}
