/*
 * Defines the contract for stress workers: a thread count, a Stress run on a given scheduler and
 * cancellation token, and a Shutdown hook. It also declares a state enum for monitoring.
 */
using System.Threading;

namespace WelroLia
{
    public enum MonitorServiceState
    {
        Running,
        Cancelling,
        Stopped,
        Completed
    }
    public abstract class StressorBase :IStressor
    {
        public int NumThreads { get; set; }

        public abstract void Stress(CustomTaskScheduler scheduler, CancellationToken token);

        /// <summary>
        /// The default does nothing; override it when a stressor has cleanup to do.
        /// </summary>
        public virtual void Shutdown()
        {

        }
    }
    public interface IStressor
    {
        int NumThreads { get; set; }
        void Stress(CustomTaskScheduler scheduler, CancellationToken token);
        void Shutdown();

    }
}
