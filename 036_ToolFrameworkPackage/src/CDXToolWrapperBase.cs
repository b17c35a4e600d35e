/*
 * Base for CDX process tools. Its install steps always succeed. Each output line is appended to
 * the default log file under a lock. Progress lines are turned into percentage updates, and lines
 * flagged as view objects forward their payload as test data. Cancel and abort both signal the
 * shared cancellation token source, and abort also runs the base abort.
 */
using System;
using Newtonsoft.Json;
using System.IO;

namespace ToolFrameworkPackage
{
    public abstract class CDXToolWrapperBase : ProcessToolWrapperBase, ICdxTool
    {
        protected ITestResult cdmResult;

        protected string logfile;

        public override string ToolName => base.ToolName;

        public override string ToolVersion
        {
            get
            {
                // The version comes from the assembly that defines the CDX client interface, or
                // "Unknown" when it has none.
                return typeof(IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces.ICDXClient).Assembly.GetName().Version?.ToString() ?? "Unknown";
            }
        }
        private readonly object syncLock = new object();
        /// <summary>
        /// Nothing here creates a new source, so once it is cancelled it stays cancelled for the
        /// life of this instance.
        /// </summary>
        protected System.Threading.CancellationTokenSource _cancellationToken = new System.Threading.CancellationTokenSource();
        public CDXToolWrapperBase()
        {
            logfile = null;
        }

        public override bool ExPostInstall()
        {
            return true;
        }

        public override void OutputDataReceived(string data)
        {
            if (data == null)
            {
                return;
            }
            // Output can arrive from several callbacks, so the lock stops lines from interleaving
            // and stops the file from being opened twice at once.
            lock (syncLock)
            {
                using (StreamWriter sw = new(DefaultLogFileName, true))
                {
                    sw.WriteLine(data);
                }
                if (data.Contains("Execution in progress"))
                {
                    try
                    {
                        // The second space-separated token is read as the percentage. If it is
                        // missing or not an integer, the error is reported through
                        // FireExceptionRaised and is not thrown.
                        int percentage = int.Parse(data.Split(' ')[1]);
                        FrameworkContext.FireUpdateProgress(percentage);
                    }
                    catch (Exception ex)
                    {
                        FireExceptionRaised(ex.Message, ex.StackTrace);
                    }
                }


                // Check for structured diagnostics output
                if (data.StartsWith("CXVIEWOBJECT", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        string jsonPayload = string.Empty;

                        // A line that passes the outer check but not this longer prefix still
                        // fires, with an empty payload.
                        if (data.Length > ZalriraToolConstants.CxViewObjectTestDataPrefix.Length && data.StartsWith(ZalriraToolConstants.CxViewObjectTestDataPrefix, StringComparison.OrdinalIgnoreCase))
                        {
                            string potentialJson = data.Substring(ZalriraToolConstants.CxViewObjectTestDataPrefix.Length).Trim();
                            if (!string.IsNullOrWhiteSpace(potentialJson))
                            {
                                jsonPayload = potentialJson;
                            }
                        }

                        // FireTestDataReceived requires an object.
                        FrameworkContext.FireTestDataReceived(jsonPayload);
                    }
                    catch (Exception ex)
                    {
                        FireExceptionRaised(ex.Message, ex.StackTrace);
                    }
                }
            }
        }

        public override bool ToolOverwritesLogFile => false;

        public override bool AcceptsCtrlC => true;

        public override bool HandlesUpdateProgress => true;

        public override bool HandlesDuration => true;

        public override bool ExPreInstall()
        {
            return true;
        }

        public override bool ExInstall()
        {
            return true;
        }

        public override bool ExCancel()
        {
            // Only the token is cancelled; unlike ExAbort, the base cancel is not called.
            _cancellationToken.Cancel();
            return true;
        }

        public override bool ExAbort()
        {
            _cancellationToken.Cancel();
            return base.ExAbort();
        }
    }
}
