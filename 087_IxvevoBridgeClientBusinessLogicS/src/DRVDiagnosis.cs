/*
 * Holds the per-device task responses and an optional overall response from a storage drive
 * diagnostic run, and exposes them read-only through IDiagnosis.
 */
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    public class DRVDiagnosis : IDiagnosis
    {
        private readonly ITaskMetaData _diagnosticMetaData;
        private readonly IList<ITaskResponse> _taskResponses;
        private readonly ITaskResponse _overallDiagnosticResponse;
        public DRVDiagnosis(IList<ITaskResponse> taskResponses, ITaskResponse overallDiagnosticResponse = null)
        {
            // A null list is rejected, but the overall response may be null; the metadata property
            // below builds a new object on each read.
            _taskResponses = taskResponses ?? throw new ArgumentNullException(DebugMessagesEN.MSL025);
            _overallDiagnosticResponse = overallDiagnosticResponse;
        }
        public ITaskMetaData DiagnosticMetaData => new DRVDiagnosticMetaData();
        public IList<ITaskResponse> TaskResponses => _taskResponses;
        public ITaskResponse OverallDiagnosticResponse => _overallDiagnosticResponse;
    }
}
