/*
 * Asks the cloud service, through NetworkHelper.DiagnoseIncidentAsync, to open a new
 * configuration-issues incident that carries a URL, and reports the outcome as a
 * NetworkDiagnosticResult. The device overload of RunDiagnosticAsync moves the work onto a
 * thread-pool task. There, RunWebIncidentDiagnostic blocks on the service call and fills a
 * NetworkTaskResponse through an out parameter. DetermineStatus maps the service result code to a
 * NetworkStatusId, and a success or failure message is mapped to a ReturnCode. The result
 * dictionary and trouble list exist before the task starts, so a failure still yields a result
 * object.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities;
using Ixvevo.Bridge.Client.SDKs.NetworkSDK;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class WebIncidentDiagnostic : INetworkDiagnostic
    {
        /// <summary>
        /// The constructor replaces this default with 1.52, so a new instance reports 1.52 until
        /// the setter is called.
        /// </summary>
        public Version MinimumFusionVersion { get; set; } = new Version(1, 99);
        /// <summary>
        /// Fixed at construction and sent as the request's additionalInfo on every run.
        /// </summary>
        private string Url { get; }
        /// <summary>
        /// Initializes a new instance of the WebIncidentDiagnostic class.
        /// </summary>
        public WebIncidentDiagnostic(string url)
        {
            Name = Texts.WebIncidentDiagName;
            Description = Texts.WebIncidentDiagDesc;
            NetworkDiagnosticId = (int)DiagnosticsID.WebIncidentDiagnostic;
            // Both identifiers carry the same DiagnosticsID value.
            DiagnosticId = NetworkDiagnosticId;
            Url = url;
            MinimumFusionVersion = new System.Version(1, 52);
        }

        /// <summary>
        /// Name of the Diagnostic
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Description of the Diagnostic
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Network Diagnostic Id
        /// </summary>
        public int NetworkDiagnosticId { get; }

        /// <summary>
        /// Diagnostic Id
        /// </summary>
        public int DiagnosticId { get; }

        /// <summary>
        /// Asynchronous task to run the Diagnostic
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            // Holds one entry per run, keyed by the task response, whose value is the shared
            // trouble list.
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            var troublelist = new List<ISolution>();
            try
            {
                var nwat= await Task.Run(() =>
                {
                    try
                    {
                        NetworkTaskResponse t_taskResult;
                        INetworkSolution t_solution;
                        RunWebIncidentDiagnostic(out t_taskResult, out t_solution, device, Url);
                        // Only a non-null solution is recorded, so the response may be paired with
                        // an empty list.
                        if (t_solution != null)
                        {
                            troublelist.Add(t_solution);
                        }
                        // Add throws on a duplicate key, but the dictionary is fresh on each call
                        // and gets a single entry.
                        TaskResponses.Add(t_taskResult, troublelist);
                        return new NetworkDiagnosticResult(TaskResponses, device);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                });
                return nwat;
            }
            catch (Exception)
            {
                // Reached when the task throws; the dictionary may still be empty if the failure
                // came before the Add.
                return new NetworkDiagnosticResult(TaskResponses, device);
            }
        }

        public async Task<BaseDiagnosticResult> RunDiagnosticAsync()
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> prog, string instance)
        {
            try
            {
                throw new NotImplementedException();

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the chosen NetworkStatusId as an int, or -1 if anything throws. taskResult is
        /// assigned on both paths, as an out parameter requires.
        /// </summary>
        private int RunWebIncidentDiagnostic(out NetworkTaskResponse taskResult, out INetworkSolution solution, IDeviceItem device, string url)
        {
            solution = null;
            DateTime startTime = DateTime.UtcNow;
            string StatusShortDescription = string.Empty;
            Guid guid;
            NetworkStatusId ReturnCodeStatus = NetworkStatusId.Undefined;
            ReturnCode returnCode = null;
            string fusionRespText = string.Empty;

            try
            {
                // Wait blocks this thread until the service replies. A failure in the request
                // surfaces as an AggregateException, which the catch below handles.
                var wi_diag_task = Task.Run(async () =>
                {
                    var result = await NetworkHelper.DiagnoseIncidentAsync(new DiagnoseIncidentRequest
                    {
                        incidentType = (int)CloudIncidentType.PSConfigurationIssues,
                        createNew = true,
                        additionalInfo = url
                    });
                    return result;
                });
                wi_diag_task.Wait();
                // For example, code 0 gives NoIssuesDetected, ERRORWEBCONFIG gives IssueDetected,
                // and an unlisted code stays Undefined.
                ReturnCodeStatus = DetermineStatus(wi_diag_task.Result.CommandResponse.ResultCode);
                StatusShortDescription = Texts.GetFusionDiagMessage;
                // If the text is not a valid GUID, TryParse leaves guid as Guid.Empty.
                Guid.TryParse(Texts.NetworkTaskResponseGUID, out guid);
                // Only an exact match with ResultCode.Success picks the success text; any other
                // code, warnings included, picks the failure text.
                if (wi_diag_task.Result.CommandResponse.ResultCode == (int)ResultCode.Success)
                {
                    fusionRespText = Texts.MessageApplicationSuccess;
                }
                else
                {
                    fusionRespText = Texts.MessageApplicationFailure;
                }

                // The mapper turns the message text into a ReturnCode whose description and
                // integer code are copied into the response.
                returnCode = new ReturnCodeMapper(fusionRespText, DiagnosticModule.Network).GetReturnCodeforTest(Texts.ReturnCode);
                taskResult = new NetworkTaskResponse(Name, Description, returnCode.ErrorDescription, startTime, DateTime.UtcNow, guid, StatusShortDescription, ReturnCodeStatus, returnCode.CodeAsInt, SolutionType.None);
                return (int)ReturnCodeStatus;
                

            }
            catch (Exception)
            {
                // The failure response records FixNotRun, code -1 and an empty GUID, with no
                // solution type.
                taskResult = new NetworkTaskResponse(Name, Description, Texts.Exception, startTime, DateTime.UtcNow, Guid.Empty, Texts.RunNoSolution, NetworkStatusId.FixNotRun, -1, SolutionType.None);
                return -1;
            }
            
        }


   
        /// <summary>
        /// Returns null for a null or empty input; otherwise it maps the text using the runtime
        /// type name as the test key.
        /// </summary>
        ReturnCode GetReturnCode(string psreturncode)
        {
            ReturnCode returnCode = null;
            if(!string.IsNullOrEmpty(psreturncode))
            {
                returnCode = new ReturnCodeMapper(psreturncode,
                                            DiagnosticModule.Network).GetReturnCodeforTest(this.GetType().ToString());
            }
            return returnCode;
        }
        NetworkStatusId DetermineStatus(int rc)
        {
           var status = NetworkStatusId.Undefined;
            switch (rc)
            {
                // Zero is read as a clean result.
                case 0:
                    status = NetworkStatusId.NoIssuesDetected;
                    break;
                case (int)DetectStatusCode.SUCCESSWITHWARNINGS:
                case (int)DetectStatusCode.ERRORWEBCONFIG:
                case (int)DetectStatusCode.ERRORWEBAGENTSERVICESTATUS:
                case (int)DetectStatusCode.ERRORWEBAGENTSERVICEEXISTS:
                case (int)DetectStatusCode.ERRORWEBAGENTSERVICE:
                    status = NetworkStatusId.IssueDetected;
                    break;
                // Any code not listed above leaves the status as Undefined.
                default:
                    break;
            }
            return status;
        }
      
    }
}
