/*
 * Carries progress updates for a running execution. CDXExecutionEventContext exposes an event and
 * an Invoke method that raises it. CDXUpdateEventArgs holds an optional percentage, a log line and
 * the raw CDX data contract. Its factories build these either from a data contract, copying its
 * progress and composing a status line, or from a base diagnostic result, which always reports 100
 * percent.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    public sealed class CDXExecutionEventContext
    {
        public event EventHandler<CDXUpdateEventArgs>? ExecutionUpdates;

        /// <summary>
        /// Raising the event with no subscribers does nothing, because of the null-conditional
        /// call.
        /// </summary>
        public void Invoke(object? sender, CDXUpdateEventArgs args)
        {
            ExecutionUpdates?.Invoke(sender, args);
        }
    }
    public class CDXUpdateEventArgs : EventArgs
    {
        public double? Percentage { get; }
        public string? LogUpdate { get; }
        public IXVEVO.Vision.Models.CDX.CDXDataContract? RawEventData { get; }

        public CDXUpdateEventArgs(double? percentage = null, string? logUpdate = "", IXVEVO.Vision.Models.CDX.CDXDataContract? InnerData = null)
        {
            Percentage = percentage;
            LogUpdate = logUpdate;
            RawEventData = InnerData;
        }

        /// <summary>
        /// The message joins the task ID, status, state and start time, for example "TaskID: 7,
        /// Status: ..., State: ..., StartTime: ...", and the contract itself is kept as
        /// RawEventData.
        /// </summary>
        public static CDXUpdateEventArgs FromCDXDataContract(IXVEVO.Vision.Models.CDX.CDXDataContract cdxDataContract)
        {
            var percentage = cdxDataContract.CoreData.StateInfo.Progress;
            string message = $"TaskID: {cdxDataContract.CoreData.TaskID}, Status: {cdxDataContract.CoreData.Status}, State: {cdxDataContract.CoreData.StateInfo.State}, StartTime: {cdxDataContract.CoreData.StateInfo.StartTime}";
            return new CDXUpdateEventArgs(percentage, message, cdxDataContract);
        }

        /// <summary>
        /// A null result still gives 100 percent, with an empty message. Otherwise the message is
        /// "ResultCode: " followed by the code. RawEventData is always null here.
        /// </summary>
        public static CDXUpdateEventArgs FromBaseResult(Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.BaseDiagnosticResult? baseResult)
        {
            var percentage = 100;
            string message = string.Empty;
            if (baseResult != null)
            {
                message = $"ResultCode: {baseResult.DiagnosticResponse.ResultCode}";
            }
            return new CDXUpdateEventArgs(percentage, message, null);
        }

        public static CDXUpdateEventArgs FromBaseResult()
        {
            var percentage = 100;
            string message = string.Empty;

            return new CDXUpdateEventArgs(percentage, message, null);
        }
    }
}
