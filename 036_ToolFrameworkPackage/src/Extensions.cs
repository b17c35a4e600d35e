/*
 * Turns outcomes from the CDX client into framework results and log text. The Consume methods
 * append the client's logs or detail to the context's LogData. The ToBoolResult overloads build a
 * BoolTestResult with a CDXMetaData2 that marks it as passed, failed, cancelled or skipped. A run
 * with no verdict goes through the exception overload as if the task had been cancelled, so every
 * cancellation gets the same shape of result.
 */
namespace ToolFrameworkPackage
{
    using IXVEVO.Vision.Utils.CDXClientInterface.Api;
    using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
    using System;

    public static partial class Extensions
    {
        /// <summary>
        /// Used both to join log entries and to join new text onto existing LogData.
        /// </summary>
        private const string seperator = "\r\n";

        public static void ConsumeCDXExecutionResult(this IFrameworkContext context, ICDXExecutionResult result)
        {
            // If Logs is empty the join gives "", and LogData is left unchanged. For example,
            // LogData "a" and Logs ["b","c"] give "a\r\nb\r\nc".
            string combinedLogs = string.Join(seperator, result.Logs);
            if (!string.IsNullOrEmpty(combinedLogs))
            {
                // A separator is added only when LogData already has text, so the log never starts
                // with a blank line.
                context.LogData = string.IsNullOrEmpty(context.LogData)
                    ? combinedLogs
                    : context.LogData + seperator + combinedLogs;
            }
        }

        public static void ConsumeCDXResult(this IFrameworkContext context, ICDXResult result)
        {
            // Takes only the single Detail string, unlike the other two Consume methods, which
            // join a list of logs.
            string detail = result.Detail;
            if (!string.IsNullOrEmpty(detail))
            {
                context.LogData = string.IsNullOrEmpty(context.LogData)
                    ? detail
                    : context.LogData + seperator + detail;
            }
        }

        public static void ConsumeCDXException(this IFrameworkContext context, CDXException exception)
        {
            string combinedLogs = string.Join(seperator, exception.Logs);
            if (!string.IsNullOrEmpty(combinedLogs))
            {
                context.LogData = string.IsNullOrEmpty(context.LogData)
                    ? combinedLogs
                    : context.LogData + seperator + combinedLogs;
            }
        }

        public static BoolTestResult ToBoolResult(this ICDXExecutionResult result)
        {
            // With neither a pass nor a fail ID set there is no verdict, so the task-cancelled
            // exception mapping is reused and the result is cancelled, not acceptable, with
            // ForceCancelToPass false.
            if (!result.PassID.IsSet && !result.FailID.IsSet)
            {
                return (new CDXTaskCanceledException()).ToBoolResult();
            }

            // The same data object is passed into the result, so the later PassId assignment shows
            // up in the result's metadata.
            CDXMetaData2 data = new CDXMetaData2
            {
                ForceCancelToPass = false,
                IsAcceptablePass = result.IsPass,
            };

            BoolTestResult finalResult = new BoolTestResult(result.IsPass, result.Detail, data);
            finalResult.IsCancelled = false;
            finalResult.EndTime = DateTime.Now;

            if (result.IsPass)
            {
                data.PassId = result.PassID.Value;
                finalResult.PassID = result.PassID.Value;
                finalResult.Output = result.Detail;
                finalResult.ExecutionState = State.Passed;
            }
            else
            {
                finalResult.FailureId = result.FailID.Value;
                // The failure error code is taken from WinDiagsErrorCode; on the pass branch
                // ErrorCode and FailureId are left unset.
                finalResult.ErrorCode = result.WinDiagsErrorCode.Value;
                finalResult.FailureMessage = result.Detail;
                finalResult.Output = result.Detail;
                finalResult.ExecutionState = State.Failed;
            }

            return finalResult;
        }

        /// <summary>
        /// A plain ICDXResult always maps to a cancelled, non-passing result, whatever its detail
        /// says; the detail becomes the result text.
        /// </summary>
        public static BoolTestResult ToBoolResult(this ICDXResult result)
        {
            CDXMetaData2 data = new CDXMetaData2
            {
                ForceCancelToPass = false,
                IsAcceptablePass = false,
                IsCancelled = true
            };

            return new BoolTestResult(false, result.Detail, data)
            {
                IsCancelled = true,
                EndTime = DateTime.Now,
                ExecutionState = State.Cancelled,
            };
        }

        public static BoolTestResult ToBoolResult(this CDXException exception)
        {
            CDXMetaData2 data = new CDXMetaData2();
            // Cases are tested top to bottom, so an exception matching more than one type takes
            // the first matching case.
            switch (exception)
            {
                case CDXTaskCanceledException:
                    data.ForceCancelToPass = false;
                    data.IsAcceptablePass = false;
                    data.IsCancelled = true;
                    return new BoolTestResult(false, exception.Message, data)
                    {
                        IsCancelled = true,
                        EndTime = DateTime.Now,
                        ExecutionState = State.Cancelled,
                    };
                // Marked to be forced to pass (ForceCancelToPass true) but still reported as
                // Cancelled.
                case CDXDiagnosticCouldNotCompleteException:
                    data.ForceCancelToPass = true;
                    data.IsAcceptablePass = false;
                    data.IsCancelled = true;
                    return new BoolTestResult(false, exception.Message, data)
                    {
                        IsCancelled = true,
                        EndTime = DateTime.Now,
                        ExecutionState = State.Cancelled,
                    };
                // Also forced to pass, but unlike the other cases reported as Skipped instead of
                // Cancelled.
                case CDXHardwareUnavailableException:
                    data.ForceCancelToPass = true;
                    data.IsAcceptablePass = false;
                    data.IsCancelled = true;
                    return new BoolTestResult(false, exception.Message, data)
                    {
                        IsCancelled = true,
                        EndTime = DateTime.Now,
                        ExecutionState = State.Skipped,
                    };
                // Only this fallback case copies the message into Output as well.
                default:
                    data.ForceCancelToPass = false;
                    data.IsAcceptablePass = false;
                    data.IsCancelled = true;
                    return new BoolTestResult(false, exception.Message, data)
                    {
                        IsCancelled = true,
                        EndTime = DateTime.Now,
                        Output = exception.Message,
                        ExecutionState = State.Cancelled,
                    };
            }
        }
    }
}
