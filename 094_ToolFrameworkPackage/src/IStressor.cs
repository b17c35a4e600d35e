using System.Threading;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// The IStressor interface is used to define an interface for stresstests that feature the ability to set the number of threads to
    /// be run during the stresstest as well as the ability to stop execution of the stress in the middle of the test via the Shutdown function.
    /// </summary>
    public interface IStressor
    {
        /// <summary>
        /// NumThreads is settable, so it can be changed before Stress is called.
        /// </summary>
        int NumThreads { get; set; }
        /// <summary>
        /// Stress receives a scheduler for its work and a token that can end it early.
        /// </summary>
        void Stress(TaskScheduler scheduler, CancellationToken token);
        void Shutdown();
    }
}
