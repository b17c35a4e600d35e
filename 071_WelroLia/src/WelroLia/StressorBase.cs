/*
 * Defines what the monitor drives: Stress runs a stressor's load with the shared scheduler and
 * token, and Shutdown runs after a failed or cancelled run.
 */
using System.Threading;

namespace WelroLia
{
    public interface IStressor
    {
        int NumThreads { get; set; }

        void Stress(CustomTaskScheduler scheduler, CancellationToken token);
        void Shutdown();
    }
    public abstract class StressorBase : IStressor
    {
        public int NumThreads { get; set; }

        public abstract void Stress(CustomTaskScheduler scheduler, CancellationToken token);

        public virtual void Shutdown()
        {

        }
    }
}
