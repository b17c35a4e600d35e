/*
 * Holds the results of a network check diagnostic: its metadata, the responses of the individual
 * tasks and one overall response. All three are passed in at construction and exposed read-only
 * through the IDiagnosis members.
 */
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class NetworkCheckDiagnosis : IDiagnosis
    {
        private readonly NetworkCheckDiagnosticMetaData _metaData;
        private readonly IList<ITaskResponse> _taskResponses;
        private readonly ITaskResponse _overallResponse;

        public NetworkCheckDiagnosis(NetworkCheckDiagnosticMetaData metaData, IList<ITaskResponse> taskResponses, ITaskResponse overallResponse)
        {
            _metaData = metaData;
            _taskResponses = taskResponses;
            _overallResponse = overallResponse;
        }
        /// <summary>
        /// The concrete metadata type is handed out through the ITaskMetaData interface.
        /// </summary>
        public ITaskMetaData DiagnosticMetaData => _metaData;

        public IList<ITaskResponse> TaskResponses => _taskResponses;

        public ITaskResponse OverallDiagnosticResponse => _overallResponse;
    }
}
