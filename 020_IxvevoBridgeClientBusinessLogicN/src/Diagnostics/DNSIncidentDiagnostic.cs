/*
 * Runs a DNS incident check for one device by sending a diagnose-incident request through
 * NetworkHelper and packaging the outcome as a NetworkDiagnosticResult. RunDiagnosticAsync(device)
 * moves the work onto the thread pool. There, InvokeDNSDiagnosticsRequest blocks on the request,
 * maps its result code to a NetworkStatusId through MapStatusId, and builds a NetworkTaskResponse
 * whose return code comes from ReturnCodeMapper. That response becomes the key of a dictionary
 * whose value is the list of solutions. The other two RunDiagnosticAsync overloads are not
 * supported and return faulted tasks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using CDXCore;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.SDKs.NetworkSDK;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class DNSIncidentDiagnostic : INetworkDiagnostic
    {
        private string Url { get; }

        /// <summary>
        /// The constructor overwrites this initializer, so every instance built through it starts
        /// at 1.52, not 1.53.
        /// </summary>
        public Version MinimumFusionVersion { get; set; } = new Version(1, 53);
        public DNSIncidentDiagnostic(string url)
        {
            Name = Loc.NetworkDiagnosticNameShort;
            Description = Loc.DNSDiagnosticDescription;
            NetworkDiagnosticId = 0;
            DiagnosticId = this.NetworkDiagnosticId;
            Url = url;
            MinimumFusionVersion = new Version(1, 52);
        }

        public string Name { get; }

        public string Description { get; }

        public int NetworkDiagnosticId { get; }

        public int DiagnosticId { get; }

        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            BaseDiagnosticResult result;
            // Maps each task response to its solutions, and gets at most one entry because there
            // is a single Add. If the work throws before that Add, the dictionary stays empty and
            // the catch below still returns a result built over it.
            var TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            var troublelist = new List<ISolution>();
            try {
                result = await Task.Run(() =>
                {
                    NetworkTaskResponse taskResponse;
                    INetworkSolution solution;
                    this.InvokeDNSDiagnosticsRequest(out taskResponse, out solution, device, Url);
                    // The solution is added only when one came back, so the response may map to an
                    // empty list.
                    if (solution != null)
                    {
                        troublelist.Add(solution);
                    }
                    TaskResponses.Add(taskResponse, troublelist);
                    return new NetworkDiagnosticResult(TaskResponses, device);
                });
                }
            catch(Exception)
            {
                // A failure inside the task is not rethrown; the caller gets a result built from
                // whatever the dictionary holds at that point.
                result = new NetworkDiagnosticResult(TaskResponses, device);
            }
            return result;
        }


        public Task<BaseDiagnosticResult> RunDiagnosticAsync()
        {
            // Returns a faulted task instead of throwing, so the NotSupportedException surfaces
            // only when the task is awaited or observed.
            return Task.FromException<BaseDiagnosticResult>(new NotSupportedException());
        }

        public Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> prog, string instance)
        {
            return Task.FromException<BaseDiagnosticResult>(new NotSupportedException());
        }


        /// <summary>
        /// Returns the mapped status as an int, or -1 when anything fails. In the failure path the
        /// out response carries the not-run text, an empty telemetry id and FixNotRun.
        /// </summary>
        private int InvokeDNSDiagnosticsRequest(out NetworkTaskResponse networkTaskResponse, out INetworkSolution solution, IDeviceItem device, string UNCPath)
        {
            solution = null;
            var start = DateTime.UtcNow;
            var id = Guid.Empty;
            var statusId = NetworkStatusId.Undefined;
            ReturnCode returnCode = null;
            string source = string.Empty;
            var resultValue = string.Empty;
            try
            {
                var response = Task.Run(async () => await NetworkHelper.DiagnoseIncidentAsync(new DiagnoseIncidentRequest { incidentType = 2, createNew = true, additionalInfo = UNCPath }));
                // Blocks this thread until the request finishes; a fault in the request is thrown
                // here as an AggregateException and lands in the catch below.
                response.Wait();
                statusId = this.MapStatusId(response.Result.CommandResponse.ResultCode);

                source = Data.Loc.DiagnosticName;
                // If the telemetry id text is not a valid GUID, TryParse leaves id as Guid.Empty.
                Guid.TryParse(Data.Loc.DiagnosticTelemetryID, out id); 

                // Success or failure text depends only on whether the code equals DNS_ISSUE_NONE;
                // every other code counts as failure, whether or not MapStatusId lists it.
                if(response.Result.CommandResponse.ResultCode== (int)NetworkDiagnosticCodes.DNS_ISSUE_NONE)
                {
                    resultValue= Data.Loc.TestCaseOutcomeSuccess;
                }
                else
                {
                    resultValue = Data.Loc.TestCaseOutcomeFailure;
                }

                returnCode = new ReturnCodeMapper(resultValue, DiagnosticModule.Network).GetReturnCodeforTest(Data.Loc.DNSDiagnosticDescription);
                networkTaskResponse = new NetworkTaskResponse(
                    Name,
                    Description,
                    returnCode.ErrorDescription,
                    start,
                    DateTime.UtcNow,
                    id,
                    source,
                    statusId,
                    returnCode.CodeAsInt,
                    SolutionType.DefaultSolution);

                return (int)statusId;
            }

            catch (Exception)
            {
                networkTaskResponse = new NetworkTaskResponse(
                    Name,
                    Description,
                    Data.Loc.ComponentRetestNotRun,
                    start,
                    DateTime.UtcNow,
                    Guid.Empty,
                    Data.Loc.DUIDNotInitialized,
                    NetworkStatusId.FixNotRun,
                    -1,
                    SolutionType.DefaultSolution);

                return -1;
            }

        }
        private ReturnCode GetReturnCodeforTest(string resultValue)
        {
            ReturnCode returnCode = null;
            if (!String.IsNullOrEmpty(resultValue))
            {
                returnCode = new ReturnCodeMapper(resultValue, DiagnosticModule.Network).GetReturnCodeforTest(this.GetType().ToString());
            }
            return returnCode;
        }
        private NetworkStatusId MapStatusId(int resCode)
        {
            var networkStatusId = NetworkStatusId.Undefined;
            // A code outside the listed cases, meaning neither NONE nor one of the five DNS issue
            // codes, falls through and stays Undefined.
            switch (resCode)
            {
                case (int)NetworkDiagnosticCodes.DNS_ISSUE_NONE:
                    networkStatusId = NetworkStatusId.NoIssuesDetected;
                    break;
                case (int)NetworkDiagnosticCodes.DNS_ISSUE_GENERAL:
                case (int)NetworkDiagnosticCodes.DNS_ISSUE_AUTO_SETUP_MISCONFIGURED:
                case (int)NetworkDiagnosticCodes.DNS_ISSUE_STATIC_SETUP_MISCONFIGURED:
                case (int)NetworkDiagnosticCodes.DNS_ISSUE_SERVER_CONNECTIVITY_INTERMITTENT:
                case (int)NetworkDiagnosticCodes.DNS_ISSUE_SERVER_CONNECTIVITY_BLOCKED:
                    networkStatusId = NetworkStatusId.IssueDetected;
                    break;
            }

            return networkStatusId;
        }
    }
}
