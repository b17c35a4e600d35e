/*
 * Runs the CPU stress as a framework tool. ExExecute starts a monitor service that drives one
 * CPUStressor sized to the processor count, then waits on a semaphore until ExCancel releases it.
 * After that it stops the service and returns a result. ExCancel only has an effect once ExExecute
 * has created the semaphore.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    public abstract class CpuStressTestBase : ToolBase
    {
        /// <summary>
        /// Builds a fresh, uncancelled metadata object on every read.
        /// </summary>
        protected override IResultMetaData ResultMetaData { get { return new CpuStressResultMetaData() { FrameworkCancelledTest = false, ProcessToolOutput = "" }; } }
        public override bool HandlesUpdateProgress { get { return false; } }

        public override bool HandlesDuration { get { return false; } }

        private SemaphoreSlim semaphoreSlim;

        public override bool ExUninstall()
        {
            return true;
        }

        public override string ToolVersion => "2.0";

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Starting at a count of zero makes the wait below last until ExCancel calls Release.
            semaphoreSlim = new SemaphoreSlim(0);
            using MonitorService ms = new(new CustomTaskScheduler(Environment.ProcessorCount, ThreadPriority.Normal), new List<IStressor> { new CPUStressor() { NumThreads = Environment.ProcessorCount } });
            ms.Start();
            await semaphoreSlim.WaitAsync();
            ms.Stop();
            return new BoolTestResult(ResultMetaData);
        }

        public override bool ExCancel()
        {
            semaphoreSlim?.Release();
            return true;
        }

        public override bool ExAbort()
        {
            return true;
        }

        public override bool ExPreInstall()
        {
            return true;
        }

        public override List<string> Instances => new List<string>();

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null) => "";
    }
}
