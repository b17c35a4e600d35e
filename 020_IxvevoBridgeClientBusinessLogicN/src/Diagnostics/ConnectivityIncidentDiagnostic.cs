/*
 * Runs a network diagnostic that asks the network SDK to diagnose a connectivity incident and
 * reports the outcome for one device. RunDiagnosticAsync moves the work onto a thread-pool task.
 * There, RunConnectivityIncident blocks on the SDK call, maps its result code to a network status
 * and builds a task response through a return-code mapper. That response becomes the key of a
 * dictionary whose value is the solution list, and the dictionary is wrapped in a
 * NetworkDiagnosticResult. Failures inside RunConnectivityIncident become a FixNotRun response
 * with code -1 instead of an exception.
 */
using App.Strings;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Solutions;
using Ixvevo.Bridge.Client.SDKs.NetworkSDK;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class ConnectivityIncidentDiagnostic : INetworkDiagnostic, IDiagnostic
    {
        /// <summary>
        /// The constructor replaces this initializer value, so new instances report 1.52 unless the
        /// property is set afterwards.
        /// </summary>
        public Version MinimumFusionVersion { get; set; } = new Version("1.99");

        public ConnectivityIncidentDiagnostic()
        {
            Name = App.Strings.StringTable.LookupString513();
            Description = App.Strings.StringTable.LookupString514();
            // Both ids hold 8, so the diagnostic is identified the same way through
            // INetworkDiagnostic and IDiagnostic.
            NetworkDiagnosticId = 8;
            DiagnosticId = NetworkDiagnosticId;
            MinimumFusionVersion = new Version("1.52");
        }

        public string Name { get; }
        public string Description { get; }
        public int NetworkDiagnosticId { get; }

        public int DiagnosticId { get; }

        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            // The worker lambda captures troublelist and TaskResponses, and they are declared
            // outside the try so the catch below can still return whatever was added, possibly an
            // empty dictionary.
            var troublelist = new List<ISolution>();
            var TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            try
            {
                Task<NetworkDiagnosticResult> task = Task.Run(() =>
                {
                    try
                    {
                        this.RunConnectivityIncident(out NetworkTaskResponse v, out INetworkSolution solution, device);
                        // Only a non-null solution is recorded, so a response can map to an empty
                        // list.
                        if (solution != null)
                        {
                            troublelist.Add((ISolution)solution);
                        }

                        // Each call builds a fresh dictionary, so this single Add never meets a
                        // duplicate key.
                        TaskResponses.Add(v, troublelist);
                        return new NetworkDiagnosticResult(TaskResponses, device);
                    }
                    catch (Exception)
                    {
                        throw;
                    }


                });
                return await task;
            }
            catch
            {
                return new NetworkDiagnosticResult(TaskResponses, device);
            }


        }

        /// <summary>
        /// Both out parameters are assigned on the success path and on the failure path. The return
        /// value is the mapped status as an int, or -1 after an exception.
        /// </summary>
        private int RunConnectivityIncident(out NetworkTaskResponse taskResponse, out INetworkSolution networkSolution,
        IDeviceItem device)
        {
            networkSolution = null;
            var startTime = DateTime.UtcNow;
            Guid correlationId;
            var networkStatus = NetworkStatusId.Undefined;
            ReturnCode returnCode = null;
            var solutionResultDescription = string.Empty;

            try
            {
                // The async SDK call is wrapped in Task.Run and then waited on synchronously. Wait
                // rethrows a faulted call as an AggregateException, which the catch below turns
                // into a FixNotRun response.
                Task<DiagnoseIncidentResponse> Incidenttask = Task.Run(
                    async () =>
                    {
                        var result = await NetworkHelper.DiagnoseIncidentAsync(
                            new DiagnoseIncidentRequest
                            {
                                incidentType = 1,
                                additionalInfo = App.Strings.StringTable.LookupString54(),
                                createNew = true
                            });
                        return result;
                    }
                    );

                Incidenttask.Wait();

                // Example: a result code of 0x20000003 becomes IssueDetected, and 0 becomes
                // NoIssuesDetected.
                networkStatus = MapResultCodeToStatus(Incidenttask.Result.CommandResponse.ResultCode);

                var operationId = App.Strings.StringTable.LookupString32();

                // If the string does not parse, TryParse leaves correlationId as Guid.Empty, the
                // same value the failure path reports.
                Guid.TryParse(App.Strings.StringTable.LookupString515(), out correlationId);

                // The description chosen here is what ReturnCodeMapper turns into the return code
                // below, so it decides the response's error description and numeric code.
                if (Incidenttask.Result.CommandResponse.ResultCode == 0)
                {
                    solutionResultDescription = App.Strings.StringTable.LookupString516();
                }
                else
                {
                    solutionResultDescription = App.Strings.StringTable.LookupString517();
                }


                ReturnCodeMapper codeMapper = new ReturnCodeMapper(solutionResultDescription,
                    DiagnosticModule.ConnectivityIncident);
                returnCode = codeMapper.GetReturnCodeforTest(App.Strings.StringTable.LookupString518());
                taskResponse = new NetworkTaskResponse(Name,
                Description,
                returnCode.ErrorDescription,
                startTime,
                DateTime.UtcNow,
                correlationId,
                operationId,
                networkStatus,
                returnCode.CodeAsInt);

                return (int)networkStatus;
            }

            catch (Exception)
            {
                // Any exception ends here, including a faulted SDK call or a null CommandResponse.
                // The response then carries FixNotRun and code -1, and the method returns -1.
                taskResponse = new NetworkTaskResponse(Name,
                Description,
                App.Strings.StringTable.LookupString519(),
                startTime,
                DateTime.UtcNow,
                Guid.Empty,
                App.Strings.StringTable.LookupString54(),
                NetworkStatusId.FixNotRun,
                -1);
                return -1;
            }

        }

        /// <summary>
        /// Codes 0x20000001 through 0x20000005 count as detected issues, while any other non-zero
        /// code, such as 0x20000006, stays Undefined.
        /// </summary>
        private NetworkStatusId MapResultCodeToStatus(int resultCode)
        {
            var enStatus = NetworkStatusId.Undefined;

            switch (resultCode)
            {
                case 0:
                    enStatus = NetworkStatusId.NoIssuesDetected;
                    break;

                case 0x20000001:
                case 0x20000002:
                case 0x20000003:
                case 0x20000004:
                case 0x20000005:
                    enStatus = NetworkStatusId.IssueDetected;
                    break;
            }

            return enStatus;
        }
    }
}
