using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    /// <summary>
    /// Represents the diagnostic process for network devices.
    /// Holds the responses of the network diagnostic tasks (e.g., ping tests) and the overall result.
    /// </summary>
    public class PingDiagnosis : IDiagnosis
    {
        private readonly ITaskMetaData _diagnosticMetaData;
        private readonly IList<ITaskResponse> _taskResponses;        
        private readonly ITaskResponse _overallDiagnosticResponse;

        public PingDiagnosis(IList<ITaskResponse> taskResponses, ITaskResponse overallDiagnosticResponse = null)
        {
            // A null list is rejected here, so TaskResponses never returns null; an empty list is
            // accepted.
            _taskResponses = taskResponses ?? throw new ArgumentNullException(nameof(taskResponses));
            // Null is allowed and kept, so OverallDiagnosticResponse may be null when no verdict
            // was supplied.
            _overallDiagnosticResponse = overallDiagnosticResponse;
        }

        /// <summary>
        /// Builds a new metadata object on every read, so two reads never return the same instance.
        /// </summary>
        public ITaskMetaData DiagnosticMetaData => new PingDiagnosticMetaData();

        public IList<ITaskResponse> TaskResponses => _taskResponses;

        public ITaskResponse? OverallDiagnosticResponse => _overallDiagnosticResponse;
    }
}
