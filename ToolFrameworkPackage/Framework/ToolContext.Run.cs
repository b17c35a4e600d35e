// The rest of 026 ToolContext (partial): the per-run execute step, cancel/abort of the tool,
// suspend/resume and the installation state set by ToolBase.Install/Uninstall.
using System;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public partial class ToolContext
    {
        internal void SetInstallationState(State installed)
        {
            this.InstallationState = installed;
            this.State = installed;
        }

        private async Task<ITestResult> Execute(TimeSpan duration, string instance, string? commandLineArgs)
        {
            lock (this.stateLock)
            {
                if (!this.Cancelling && this.State != State.Cancelled && this.State != State.Aborted && this.State != State.Aborting)
                {
                    this.State = State.Running;
                }
            }

            if (commandLineArgs is null)
            {
                return await this.Execute(duration, this, instance, commandLineArgs, this.Tool.ExExecute);
            }

            return await this.Execute(duration, this, instance, commandLineArgs, this.Tool.ExExecuteCommandLine);
        }

        public void CancelTool()
        {
            lock (this.stateLock)
            {
                if (this.State == State.Running)
                {
                    this.State = State.Cancelling;
                }
            }

            this.HandleExceptionRaised(this.Tool.ExCancel);
        }

        public void AbortTool()
        {
            lock (this.stateLock)
            {
                if (this.State == State.Running || this.State == State.Cancelling || this.State == State.TimedOut)
                {
                    this.State = State.Aborting;
                }
            }

            this.HandleExceptionRaised(this.Tool.ExAbort);
        }

        public string Suspend()
        {
            return this.HandleExceptionRaised(this.Tool.ExSuspend);
        }

        public void Resume(string state)
        {
            this.HandleExceptionRaised(this.Tool.ExResume, state);
        }
    }
}
