/*
 * Holds an NPU stress run's metadata, its per-task responses and its overall response. The
 * three-argument constructor replaces all three defaults with the given values, null included. The
 * parameterless constructor keeps fresh metadata, an empty list and a DefaultTaskResponse.
 */
using CDXCore.Interfaces;
using System.Collections.Generic;
using CDXCore.BaseClasses;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    public class NPUStressDiagnosis : IDiagnosis
    {
        public ITaskMetaData DiagnosticMetaData { get; } = new NPUStressDiagnosticMetaData();
        public IList<ITaskResponse> TaskResponses { get; } = new List<ITaskResponse>();
        public ITaskResponse OverallDiagnosticResponse { get; } = new DefaultTaskResponse(new NPUStressDiagnosticMetaData());

        public NPUStressDiagnosis(ITaskMetaData metaData, IList<ITaskResponse> taskResponses, ITaskResponse _OverallDiagnosticResponse)
        {
            DiagnosticMetaData = metaData;
            TaskResponses = taskResponses;
            OverallDiagnosticResponse = _OverallDiagnosticResponse;
        }

        public NPUStressDiagnosis()
        {
            // Empty constructor accommodates the ICDXDiagnostic interface
        }
    }
}
