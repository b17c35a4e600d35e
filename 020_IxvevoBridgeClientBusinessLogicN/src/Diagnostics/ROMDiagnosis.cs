using CDXCore.Interfaces;
using System;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    /// <summary>
    /// Holds the per-device ROM task responses together with one overall response.
    /// </summary>
    public class ROMDiagnosis : IDiagnosis
    {
        private readonly ITaskMetaData _diagnosticMetaData;
        private readonly IList<ITaskResponse> _taskResponses;
        private readonly ITaskResponse _overallDiagnosticResponse;

        /// <summary>
        /// Initializes a new instance of the <see cref="ROMDiagnosis"/> class with rom diagnostic tasks list and overall rom diagnostic response.
        /// </summary>
        public ROMDiagnosis(IList<ITaskResponse> taskResponses, ITaskResponse overallDiagnosticResponse = null)
        {
            // The task list is required, but an empty list is allowed, as in the not-performed
            // outcome; only the overall response may be null.
            _taskResponses = taskResponses ?? throw new ArgumentNullException(Constants.ParameterCannotBeNull);

            _overallDiagnosticResponse = overallDiagnosticResponse;
        }

        /// <summary>
        /// Meta data that defines the diagnostic.
        /// </summary>
        public ITaskMetaData DiagnosticMetaData => new ROMDiagnosticMetaData();

        /// <summary>
        /// Meta data that defines the diagnostic task response.
        /// </summary>
        public IList<ITaskResponse> TaskResponses => _taskResponses;

        /// <summary>
        /// Provides overall rom diagnostic response which incorporates all the rom tasks.
        /// </summary>
        public ITaskResponse OverallDiagnosticResponse => _overallDiagnosticResponse;
    }
}
