/*
 * Loads the CPU by running NumThreads busy loops on the given scheduler. Each loop adds
 * arctangents of random numbers until the token is cancelled, and Stress returns only after every
 * loop has ended.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelroLia
{
    public class CPUStressor : StressorBase
    {
        public override void Stress(CustomTaskScheduler scheduler, CancellationToken token)
        {
            var sum = new ThreadLocal<double>(() => 0);
            // Each thread gets its own Random, because one shared Random instance is not safe to
            // use from several threads.
            var r = new ThreadLocal<Random>(() => new Random());
            Parallel.For(0, NumThreads, new ParallelOptions() { TaskScheduler = scheduler, CancellationToken = token },    p =>
            {
                while (!token.IsCancellationRequested)
                {
                    sum.Value += Math.Atan(r.Value.NextDouble());
                }
            });
        }
    }
}
