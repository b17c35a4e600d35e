// Missing base class of the interactive tests (user prompts, countdown, Pass/Fail).
// Pass ends the test through CancelTool and Fail through AbortTool, as 110 TimerTestBase does.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public abstract class InteractiveTestBase : AssemblyToolBase, IDisposable
    {
        /// <summary>
        /// A yes/no question put to the user through FireTestResultPrompt.
        /// </summary>
        public class PromptEventArgs : EventArgs
        {
            public string Query { get; set; }

            public bool ExitOnPass { get; set; }
        }

        private SemaphoreSlim userResult = new SemaphoreSlim(0, 1);

        private CancellationTokenSource countDown;

        protected bool testPassed;

        /// <summary>
        /// The user's answer to the test's prompt as a result; failed until the user passes it.
        /// </summary>
        protected ITestResult promptResult = new BoolTestResult(false);

        /// <summary>
        /// Version of the package (assembly) the test ships in.
        /// </summary>
        protected string packageVersion => GetType().Assembly.GetName().Version?.ToString() ?? string.Empty;

        public override bool HandlesUpdateProgress => true;

        /// <summary>
        /// Time the user gets before being asked whether to end the test.
        /// </summary>
        protected virtual TimeSpan DefaultPromptDelay => TimeSpan.FromMinutes(5);

        public virtual void Pass(string msg = "")
        {
            Log(msg);
            FrameworkContext.CancelTool();
        }

        public virtual void Fail(string msg = "")
        {
            Log(msg);
            FrameworkContext.AbortTool();
        }

        public virtual bool Log(string msg)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                FrameworkContext.LogData += msg + Environment.NewLine;
            }

            return true;
        }

        public virtual void InitializeTest(string instance)
        {
            userResult = new SemaphoreSlim(0, 1);
            testPassed = false;
            promptResult = new BoolTestResult(false);
        }

        public virtual void CleanupTest()
        {
        }

        protected virtual string GenHtml() => string.Empty;

        protected virtual string GenJs() => string.Empty;

        public override string GuiHtml => GenHtml();

        public override string GuiJavascript => GenJs();

        /// <summary>
        /// After DefaultPromptDelay the user is asked whether the test may end.
        /// </summary>
        protected virtual void InitiateCountDownForUserPromptToExit() => ResetCountDownForUserPromptToExit(DefaultPromptDelay);

        /// <summary>
        /// Starts the countdown again: after delay the user is asked whether the test may end.
        /// </summary>
        protected void ResetCountDownForUserPromptToExit(TimeSpan delay)
        {
            countDown?.Cancel();
            countDown = new CancellationTokenSource();
            var token = countDown.Token;
            _ = Task.Delay(delay, token).ContinueWith(
                t =>
                {
                    if (!t.IsCanceled)
                    {
                        FrameworkContext?.FireTestResultPrompt(new PromptEventArgs { Query = GetLocalizedString("UserPromptToExit"), ExitOnPass = true });
                    }
                },
                TaskScheduler.Default);
        }

        public async Task WaitForUserResult()
        {
            await userResult.WaitAsync();
        }

        private void ReleaseUserResult(bool passed)
        {
            countDown?.Cancel();
            testPassed = passed;
            promptResult = new BoolTestResult(passed);
            if (userResult.CurrentCount == 0)
            {
                userResult.Release();
            }
        }

        public override bool ExCancel()
        {
            ReleaseUserResult(true);
            return base.ExCancel();
        }

        public override bool ExAbort()
        {
            ReleaseUserResult(false);
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the user-result wait and the prompt countdown.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                countDown?.Cancel();
                countDown?.Dispose();
                userResult.Dispose();
            }
        }

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            InitializeTest(instance);
            InitiateCountDownForUserPromptToExit();
            await WaitForUserResult();
            CleanupTest();

            FrameworkContext.LogData += ResultMetaData?.ToString();
            // A tool that ends through Pass/Cancel leaves its verdict in its metadata's error code.
            return new BoolTestResult(testPassed && (ResultMetaData == null || ResultMetaData.ToolError == 0), string.Empty, ResultMetaData);
        }
    }
}
