/*
 * Holds the outcome of one IRQ run: the per-task responses and an optional overall response, both
 * handed in by DecoupledIRQDiagnostic.
 */
using System;
using System.Collections.Generic;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class IRQDiagnosis : IDiagnosis
    {
        private readonly ITaskMetaData _diagnosticMetaData;
        private readonly IList<ITaskResponse> _taskResponses;
        private readonly ITaskResponse _overallDiagnosticResponse;


        public IRQDiagnosis(IList<ITaskResponse> taskResponses, ITaskResponse? overallDiagnosticResponse = null)
        {
            // A null list throws ArgumentNullException with the resource text as its parameter
            // name; the overall response may stay null.
            _taskResponses = taskResponses ?? throw new ArgumentNullException(BridgeClientBusinessLogicInternalLibResources.IrqValueCannotBeNull);
            _overallDiagnosticResponse = overallDiagnosticResponse;
        }

        /// <summary>
        /// Returns a new IRQDiagnosticMetaData on each read.
        /// </summary>
        public ITaskMetaData DiagnosticMetaData => new IRQDiagnosticMetaData();

        public IList<ITaskResponse> TaskResponses => _taskResponses;

        public ITaskResponse OverallDiagnosticResponse => _overallDiagnosticResponse;
    }
}
