namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
    using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
    using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
    using Ixvevo.Bridge.Client.SDKs.NetworkSDK;

    using IXVEVO.Vision.HW.Devices;

    /// <summary>
    /// The sharing incident diagnostic.
    /// </summary>
    public class SharingIncidentDiagnostic : INetworkDiagnostic
    {
        /// <summary>
        /// Gets or sets the minimum fusion version.
        /// </summary>
        public System.Version MinimumFusionVersion { get; set; } = new System.Version(1, 53);

        /// <summary>
        /// Gets the url.
        /// </summary>
        private string Url { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SharingIncidentDiagnostic"/> class.
        /// </summary>
        /// <param name="url">
        /// The UNC path of the share being diagnosed
        /// </param>
        public SharingIncidentDiagnostic(string url)
        {
            this.Name = Resources.Network_IncidentDiag_Name;
            this.Description = Resources.Network_IncidentDiag_Description;
            this.NetworkDiagnosticId = (int)TaskId.Sharing;
            // Both ids come from the same task id, so this diagnostic reports under one value in
            // either lookup.
            this.DiagnosticId = this.NetworkDiagnosticId;
            this.Url = url;
            // The constructor overrides the property initializer, so every instance starts with
            // 1.52 rather than 1.53 until a caller sets the property.
            this.MinimumFusionVersion = new System.Version(1, 52);
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Gets the network diagnostic id.
        /// </summary>
        public int NetworkDiagnosticId { get; }

        /// <summary>
        /// Gets the diagnostic id.
        /// </summary>
        public int DiagnosticId { get; }

        /// <summary>
        /// The run diagnostic async.
        /// </summary>
        /// <param name="device">
        /// The device.
        /// </param>
        /// <returns>
        /// Returns a Task&lt; BaseDiagnosticResult&gt;.
        /// </returns>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            var troublelist = new List<ISolution>();
            var TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();

            try
            {
                // RunDiag blocks on the incident call, so it runs on a pool thread to keep the
                // caller's context free while the service is diagnosing.
                var (response, solution) = await Task.Run(() => this.RunDiag(device, this.Url));
                // RunDiag always returns a null solution, so this list stays empty for every
                // result this method builds.
                if (solution != null) 
                    troublelist.Add((ISolution)solution);

                TaskResponses.Add(response, troublelist);

                return new NetworkDiagnosticResult(TaskResponses, device);
            }
            catch
            {
                // Any failure here yields a result over an empty response map rather than an
                // exception, so callers must handle a report with no task responses.
                return new NetworkDiagnosticResult(TaskResponses, device);
            }
        }

        /// <summary>
        /// The run diagnostic async.
        /// </summary>
        /// <returns>
        /// Returns a Task&lt; BaseDiagnosticResult&gt;.
        /// </returns>
        /// <exception cref="System.NotSupportedException">This overload is not supported</exception>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The run diagnostic async.
        /// </summary>
        /// <param name="device">
        /// The device.
        /// </param>
        /// <param name="prog">
        /// The prog.
        /// </param>
        /// <param name="instance">
        /// The instance.
        /// </param>
        /// <returns>
        /// Returns a Task&lt; BaseDiagnosticResult&gt;.
        /// </returns>
        /// <exception cref="System.NotSupportedException">This overload is not supported</exception>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, System.IProgress<int> prog, string instance)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The run diagnostic.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="uncPath">The unc path.</param>
        /// <returns>Returns the task response and the trouble detected</returns>
        private (NetworkTaskResponse TaskResponse, INetworkSolution TroubleDetected)
            RunDiag(IDeviceItem device, string uncPath)
        {
            INetworkSolution network_trouble_detected = null;
            var diag_start_time = System.DateTime.UtcNow;
            System.Guid responseId;
            var status = NetworkStatusId.Undefined;
            CommonBL.Utilities.ReturnCodes.ReturnCode defaultReturnCode = null;
            string helpStep;
            string resultDescription;
            try
            {
                var incidentResponse = Task.Run(() => NetworkHelper.DiagnoseIncidentAsync(
                    new DiagnoseIncidentRequest { additionalInfo = uncPath, createNew = true, incidentType = 3 }));
                // Wait rethrows a service failure wrapped in an AggregateException, which the
                // catch below turns into the FixNotRun response.
                incidentResponse.Wait();

                // Only zero and the five listed incident codes map to a definite status; any other
                // non-zero code stays Undefined.
                status = NetworkStatusIDSetter(incidentResponse.Result.CommandResponse.ResultCode);

                helpStep = Resources.Network_Diag_Troubleshooting;
                // If the resource text is not a valid GUID, TryParse leaves responseId as
                // Guid.Empty and the report still goes out.
                System.Guid.TryParse(Resources.NetworkDiag_ResponseID, out responseId);
                // Any non-zero code, including one the status mapping leaves Undefined, gets the
                // issue-detected description.
                if (incidentResponse.Result.CommandResponse.ResultCode == 0)
                {
                    resultDescription = Resources.NetworkDiag_Result_Description;
                }
                else
                {   
                    resultDescription = Resources.Network_Diag_Err_Network_Issue_Detected;
                }

                // The return code is looked up from the chosen description text, so the two result
                // descriptions must stay distinct mapped entries in the return code table.
                defaultReturnCode = new CommonBL.Utilities.ReturnCodes.ReturnCodeMapper(resultDescription, CommonBL.DiagnosticModule.Network)
                    .GetReturnCodeforTest(Resources.NetworkDiag_Task_Desc);

                return
                    (new NetworkTaskResponse(
                         this.Name,
                         this.Description,
                         defaultReturnCode.ErrorDescription,
                         diag_start_time,
                         System.DateTime.UtcNow,
                         responseId,
                         helpStep,
                         status,
                         defaultReturnCode.CodeAsInt,
                         (CommonBL.SolutionType)(-1)),
                    network_trouble_detected);

            }
            catch (System.Exception )
            {
                // The failure response always uses the ping exception text, an empty response id,
                // FixNotRun and code minus one, whatever threw.
                return
                    (new NetworkTaskResponse(
                         this.Name,
                         this.Description,
                         Resources.Network_Diag_Error_Ping_Exception,
                         diag_start_time,
                         System.DateTime.UtcNow,
                         System.Guid.Empty,
                         Resources.Network_Diag_Unresolved,
                         NetworkStatusId.FixNotRun,
                         -1,
                         (CommonBL.SolutionType)(-1)),
                    network_trouble_detected);
            }
        }

        /// <summary>
        /// Gets the return code for sharing.
        /// </summary>
        /// <param name="returnCode">Return code of SDK</param>
        /// <returns>Returns a ReturnCode</returns>
        private CommonBL.Utilities.ReturnCodes.ReturnCode GetReturnCodeForSharing(string returnCode)
        {
            CommonBL.Utilities.ReturnCodes.ReturnCode defaultReturnCode = null;

            // Null or empty input returns null, so callers must check before reading the code.
            if (!string.IsNullOrEmpty(returnCode))
            {
                defaultReturnCode =
                    new CommonBL.Utilities.ReturnCodes.ReturnCodeMapper(returnCode, CommonBL.DiagnosticModule.Network)
                        .GetReturnCodeforTest(this.GetType().ToString());
            }

            return defaultReturnCode;
        }

        /// <summary>
        /// Network status ID setter method.
        /// </summary>
        /// <param name="stateId">The state id.</param>
        /// <returns>Returns a network state id.</returns>
        private NetworkStatusId NetworkStatusIDSetter(int stateId)
        {
            var networkStateID = NetworkStatusId.Undefined;

            if (stateId == 0)
            {
                // Zero from the service means the share passed every check.
                networkStateID = NetworkStatusId.NoIssuesDetected;
            }
            else if (stateId == (int)NetworkIncidentsCode.Generic_Error ||
                     stateId == (int)NetworkIncidentsCode.Printer_Is_Not_Sharing_Properly_SMB1 ||
                     stateId == (int)NetworkIncidentsCode.Printer_Is_Not_Sharing_Properly_NamedPipe ||
                     stateId == (int)NetworkIncidentsCode.Printer_Is_Not_Sharing_Properly_LPD ||
                     stateId == (int)NetworkIncidentsCode.Printer_Is_Not_Sharing_Properly_Port_Settings)
            {
                // All printer sharing failure kinds and the generic error fold into the same
                // IssueDetected status; the specific kind does not reach the report status.
                networkStateID = NetworkStatusId.IssueDetected;
            }

            return networkStateID;
        }
    }
}
