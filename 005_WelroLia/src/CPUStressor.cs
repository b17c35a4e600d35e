/*
 * Keeps processor cores busy until cancelled. NumThreads parallel workers each loop computing the
 * arctangent of random doubles. Each thread's sum, timer and generator sit in ThreadLocal values,
 * so workers share no mutable counters.
 */
using SecureRandom.NetCore;
using System;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class CPUStressor : StressorBase
    {
        public override void Stress(TaskScheduler scheduler, CancellationToken token)
        {
            ThreadLocal<double> sum = new ThreadLocal<double>(() => 0);
            ThreadLocal<TimeOnly> start = new ThreadLocal<TimeOnly>(() => TimeOnly.FromDateTime(DateTime.Now));
            ThreadLocal<SecureRandom.NetCore.SecureRandom> r = new ThreadLocal<SecureRandom.NetCore.SecureRandom>(() => new SecureRandom.NetCore.SecureRandom(10, true));

            // Each iteration spins until the token is cancelled, so NumThreads sets how many loops
            // run at once on the supplied scheduler.
            Parallel.For(0, NumThreads, new ParallelOptions() { TaskScheduler = scheduler, CancellationToken = token }, p =>
            {
                while (!token.IsCancellationRequested)
                {
                    sum.Value += Math.Atan((r?.Value?.NextDouble() ?? 0.0));

                    // Roughly once per second on each thread, the timer resets and the worker
                    // sleeps 10 ms.
                    if ((TimeOnly.FromDateTime(DateTime.Now) - start.Value).TotalSeconds > 1)
                    {
                        start.Value = TimeOnly.FromDateTime(DateTime.Now);
                        Thread.Sleep(10);
                    }
                }
            });
        }
    }
}
