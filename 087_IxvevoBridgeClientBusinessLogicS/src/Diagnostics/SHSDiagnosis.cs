/*
 * Bundles the task responses of one diagnosis with an optional overall response. The response list
 * is required and stored as given. DiagnosticMetaData returns a fresh SHSDiagnosticMetaData on
 * every read, and OverallDiagnosticResponse returns null when none was passed.
 */
using CDXCore.Interfaces;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public class SHSDiagnosis : IDiagnosis
    {
        private readonly ITaskMetaData _diagnosticMetaData;
        private readonly IList<ITaskResponse> _taskResponses;

        private readonly ITaskResponse _overallDiagnosticResponse;

        public SHSDiagnosis(IList<ITaskResponse> taskResponses, ITaskResponse overallDiagnosticResponse = null)
        {
            _taskResponses = taskResponses ?? throw new ArgumentNullException(nameof(taskResponses));
            _overallDiagnosticResponse = overallDiagnosticResponse;
        }

        public ITaskMetaData DiagnosticMetaData => new SHSDiagnosticMetaData();

        public IList<ITaskResponse> TaskResponses => _taskResponses;

        public ITaskResponse OverallDiagnosticResponse => _overallDiagnosticResponse!;
    }
}
