/*
 * Runs a wireless IRQ test on a device by sending a CDX request through
 * ConnectorHelper.CDXConnection and polling until the connector reports Completed or Error.
 * RunDiagnosticAsync calls RunDiagnostic synchronously. RunDiagnostic builds the request with
 * GetIRQRequestJson, sends it once, polls with status updates that carry cancellation, then maps
 * the final return code into a TaskResponse. It also stores the WinDiags error code in a field,
 * which RunDiagnosticAsync reads afterwards to build the EventClass, so the two must run in that
 * order. CancellationPending is reset to false after each polling run.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.HW.Devices.DetailClasses;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;
using ReturnCodeMapping;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class WirelessIRQTestDiagnostic : BaseDiagnosticPackage, INetworkDiagnostic
    {
        #region Constructor
        /// <summary>
        /// Holds the WinDiags code set by the last successful mapping in RunDiagnostic. It stays
        /// empty until then and is not updated when the mapping throws.
        /// </summary>
        string WinDiagsErrorCode = string.Empty;
        public WirelessIRQTestDiagnostic()
        {
            // Name and description come from the language manager by message id.
            Name = CDXLanguageMgr.Instance.GetMessageById(20, 3031);
            Description = CDXLanguageMgr.Instance.GetMessageById(20, 3032);
            NetworkDiagnosticId = 5;
            // DiagnosticId mirrors NetworkDiagnosticId, so both report 5.
            DiagnosticId = NetworkDiagnosticId;
            MinimumFusionVersion = new Version(1, 59);
        }
        #endregion Constructor
        #region Implementation of INetworkDiagnostic
        /// <summary>
        ///     Gets the description of the diagnostic module.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; }
        /// <summary>
        /// Gets the diagnostic identifier.
        /// </summary>
        /// <value>
        /// The diagnostic identifier.
        /// </value>
        public int NetworkDiagnosticId { get; }
        public int DiagnosticId { get; }
        /// <summary>
        /// Gets or sets the minimum fusion version.
        /// </summary>
        /// <value>
        /// The minimum fusion version.
        /// </value>
        public Version MinimumFusionVersion { get; set; }
        /// <summary>
        /// A caller sets this while a run is active. Each polling pass reads it and sends cancelI
        /// instead of pollingI, and it is cleared once polling ends.
        /// </summary>
        public bool CancellationPending { get; set; }
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IXVEVO.Vision.HW.Devices.IDeviceItem device)
        {
            // Passes a null progress, which RunDiagnostic's loop checks for, so no progress is
            // reported.
            return await RunDiagnosticAsync(device, null);
        }
        /// <summary>
        /// This diagnostic method is responsible for connecting to the CDX connector and executing the
        /// wireless IRQ test.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="progress">The progress.</param>
        /// <param name="instance">The instance identifier.</param>
        /// <returns>Task&lt;BaseDiagnosticResult&gt;.</returns>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress = null, string instance = "")
        {
            // Maps the single TaskResponse of this run to its solution list for
            // BaseDiagnosticResult.
            Dictionary<TaskResponse, List<ISolution>> responseSolutions = new Dictionary<TaskResponse, List<ISolution>>();
            List<ISolution> solutionDig = new List<ISolution>();
            var taskResponse = new NullTaskResponse() as TaskResponse;
            BaseDiagnosticResult baseResult = null;
            try
            {
                // This blocks the calling thread until the connector finishes, and it must precede
                // the EventClass setup below because it sets WinDiagsErrorCode.
                int solutionStatus = RunDiagnostic(out taskResponse, out INetworkSolution wirelessSolution, device, progress);
                if (wirelessSolution != null)
                    solutionDig.Add(wirelessSolution);
                responseSolutions.Add(taskResponse, solutionDig);
                var winDiagsVersionInfo = new EventClass(taskResponse);
                winDiagsVersionInfo.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestId = 25, TestType = 1 });
                // SetErrorCode and the test info are set before PopulatePassOrFailId, which is
                // called last.
                winDiagsVersionInfo.SetErrorCode(WinDiagsErrorCode);
                winDiagsVersionInfo.PopulatePassOrFailId();
                baseResult = (new BaseDiagnosticResult(responseSolutions, device, winDiagsVersionInfo));
            }
            catch (Exception ex)
            {
                // Any exception is logged with id 997 and the method returns null, so callers must
                // handle a null result.
                CDXCmnData.GetInstance().LogOut.Error(997, Name + CDXLanguageMgr.Instance.GetMessageById(51, 3045) + ex.Message);
            }
            return baseResult;
        }

        #endregion Implementation of INetworkDiagnostic

        /// <summary>
        /// Converts the device to a CDX model and fills in the task and diagnostic identifiers.
        /// Status is set to idle, which RunDiagnostic requires before it sends the first request.
        /// The NIC WMI index is taken from freshly collected device properties.
        /// </summary>
        private CDXDataContract GetIRQRequestJson(IDeviceItem device)
        {
            var incomingJson = device.ConvertToCDXModel();
            incomingJson.CoreData.TaskName = "Diagnostics/IRQTest";
            incomingJson.CoreData.TaskID = "80C97211-735D-478C-A7D7-914251596C93";
            incomingJson.CoreData.Status = CDXMessageStatus.idle;
            incomingJson.CoreData.DiagnosticInfo = new DiagnosticInfo();
            incomingJson.CoreData.DiagnosticInfo.DiagnosticID = "CCF25310-6D4A-11E3-9A86-10604B98897B";
            incomingJson.CoreData.Status = CDXMessageStatus.idle;
            // DiagnosticName reuses TaskName.
            incomingJson.CoreData.DiagnosticInfo.DiagnosticName = incomingJson.CoreData.TaskName;
            if(incomingJson.CoreData.DeviceInfo.NICData == null)
            {
                incomingJson.CoreData.DeviceInfo.NICData = new NICData();
            }
            // The assignment only rebinds the local parameter; the caller's variable is unchanged.
            device = DeviceCollector.CollectSystemDevicesProperties(device);
            incomingJson.CoreData.DeviceInfo.NICData.NICWmiIndexNumber = BLNICData.GetInstance().ConvertToInt(
                device.DeviceProperties.GetValueByName(DeviceProperty.NICWmiIndexNumber));
            return incomingJson;
        }
        /// <summary>
        /// Alternative polling loop. Every 300 ms it sends incomingJson with cancelI or pollingI
        /// and deserializes each reply into both sdkResult and incomingJson, so the next request
        /// carries the connector's latest state. It stops on Completed or Error.
        /// </summary>
        private void PoolingData(CDXDataContract incomingJson, ref CDXDataContract sdkResult, IProgress<int> progress = null)
        {
            // Built from incomingJson so the loop condition has a state to test even before the
            // first reply.
            sdkResult = new CDXDataContract(incomingJson);
            do
            {
                Thread.Sleep(300);
                if (this.CancellationPending)
                {
                    incomingJson.CoreData.Status = CDXMessageStatus.cancelI;
                }
                else
                {
                    incomingJson.CoreData.Status = CDXMessageStatus.pollingI;
                }
                string incomingJsonString = incomingJson.Serialize();
                // Task.Run with .Result blocks the current thread until the connector call
                // returns.
                var resultString = Task.Run(async () =>
                {
                    return await ConnectorHelper.CDXConnection(incomingJsonString);
                }).Result;

                // A null reply leaves the previous state in place, and the loop polls again after
                // the next sleep.
                if (resultString != null)
                {
                    sdkResult.Deserialize(resultString);
                    incomingJson.Deserialize(resultString);
                    progress.Report(sdkResult.CoreData.StateInfo.Progress);
                }
            } while (!(sdkResult.CoreData.StateInfo.State == CDXMessageState.Completed) && !(sdkResult.CoreData.StateInfo.State == CDXMessageState.Error));
            this.CancellationPending = false;
        }
        /// <summary>
        /// Returns the diagnostic status id as an int and outputs the TaskResponse, while
        /// wirelessSolution stays null.
        /// </summary>
        private int RunDiagnostic(out TaskResponse taskResponse, out INetworkSolution wirelessSolution, IDeviceItem device, IProgress<int> progress = null)
        {
            wirelessSolution = null;
            DateTime startTime = DateTime.UtcNow;
            string requestJson = string.Empty;
            var diagnosticStatusId = NetworkStatusId.Undefined;
            string diagStatus = string.Empty;
            string localCode = string.Empty;
            string winDiagsCode = string.Empty;
            string jsonResult = string.Empty;
            Guid TaskID = Guid.Empty;
            ReturnCodes.ReturnCode returnCode = new ReturnCodes.ReturnCode("0x00000000", "0x00000000", "0x00000000", "0x00000000", "0x00000000", "0x00000000");
            var incomingJson = this.GetIRQRequestJson(device);
            CDXDataContract sdkResult = new CDXDataContract();
            CDXDataContract sdkPoolingResult = new CDXDataContract();
            requestJson = incomingJson.Serialize();
            // GetIRQRequestJson always sets status to idle, so this first send runs. Otherwise
            // jsonResult would stay empty.
            if (incomingJson.CoreData.Status == CDXMessageStatus.idle)
            {
                jsonResult = Task.Run(async () =>
                {
                    return await ConnectorHelper.CDXConnection(requestJson);
                }).Result;
            }

            Thread.Sleep(100);
            CDXDataContract ConvertCode = new CDXDataContract();
            // ConvertCode is parsed here and again after the loop, so mapping uses the final
            // reply.
            ConvertCode.Deserialize(jsonResult);
            // Polling starts only if the first reply deserializes. Otherwise the code goes
            // straight to mapping with that reply.
            if (sdkResult.Deserialize(jsonResult))
            {
                // With the null-conditional operator, a reply without StateInfo counts as
                // unfinished, so polling continues.
                while (sdkResult.CoreData.StateInfo?.State != CDXMessageState.Completed && sdkResult.CoreData.StateInfo?.State != CDXMessageState.Error)
                {
                    Thread.Sleep(100);
                    if (progress != null && sdkResult.CoreData.StateInfo != null)
                    {
                        progress.Report(sdkResult.CoreData.StateInfo.Progress);
                    }
                    CDXCmnData.GetInstance().LogOut.Dbg1(55131, CDXLanguageMgr.Instance.GetMessageById(30, 3226) + $"{requestJson}");
                    if (this.CancellationPending)
                    {
                        // Cancellation is only requested through the next poll. The loop still
                        // waits until the connector answers Completed or Error.
                        sdkResult.CoreData.Status = CDXMessageStatus.cancelI;
                    }
                    else
                    {
                        sdkResult.CoreData.Status = CDXMessageStatus.pollingI;
                    }

                    jsonResult = Task.Run(async () =>
                    {
                        // The whole current sdkResult is sent back, so the connector sees its own
                        // last state plus the new status.
                        return await ConnectorHelper.CDXConnection(sdkResult.Serialize());
                    }).Result;
                    CDXCmnData.GetInstance().LogOut.Dbg1(55131, CDXLanguageMgr.Instance.GetMessageById(30, 3227) + $"{jsonResult} \n");
                    sdkResult.Deserialize(jsonResult);
                }
            }
            // Cleared so the next run does not start already cancelled.
            this.CancellationPending = false;

            ConvertCode.Deserialize(jsonResult);
            // The status id is parsed from the return code's string form before mapping, outside
            // the try block.
            diagnosticStatusId = NetworkDiagnosticPackage.ParseStatusId(ConvertCode.CoreData.ReturnCode.ToString());
            try
            {
                // Mapping happens in two stages. The raw return code yields a local code name,
                // BusinessLogicCodeMapper turns that into a return code whose Code is converted
                // back to a local code string, and ResourceMapper for the Network module then
                // gives the final description, int code and WinDiags code.
                var localCodeEnum = LoggerEngine.GetLocalCodeValueFromReturnCode(ConvertCode.CoreData.ReturnCode).ToString();
                BLNICData.GetInstance().LogOut.Dbg2(55143, $"{CDXLanguageMgr.Instance.GetMessageById(30, 3228)}" + localCodeEnum);

                returnCode = (new BusinessLogicCodeMapper(localCodeEnum)).GetReturnCode(ConvertCode.CoreData.ReturnCode.ToString());
                localCodeEnum = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnCode.Code);
                BLNICData.GetInstance().LogOut.Dbg1(55133, $"{CDXLanguageMgr.Instance.GetMessageById(30, 3229)}" + localCodeEnum);

                returnCode = new ResourceMapper(localCodeEnum, DiagnosticModule.Network).MapReturnCode();
                WinDiagsErrorCode = returnCode.WinDiagsCode;
                // If the task id does not parse, TaskID keeps Guid.Empty.
                Guid.TryParse(ConvertCode.CoreData.TaskID, out TaskID);
                // Both the connector's TaskVersion and this assembly's version are recorded in the
                // response.
                var taskVersion = NetworkDiagnosticPackage.GetAssemblyVersion();
                taskResponse = new TaskResponse(
                    Name,
                    Description,
                    returnCode.ErrorDescription,
                               startTime,
                    DateTime.UtcNow,
                    TaskID,
                    ConvertCode.CoreData.TaskVersion,
                    (int)diagnosticStatusId,
                    returnCode.CodeAsInt,
                    SolutionType.Undefined,
                    ConvertCode.CoreData.DeviceInfo.DUID, ConvertCode.CoreData.ReturnCode,
                    taskVersion);
            }
            catch (Exception ex)
            {
                // Any mapping failure produces a fallback response with status 4, code -1 and an
                // empty task id.
                CDXCmnData.GetInstance().LogOut.Error(-1, this.Name + CDXLanguageMgr.Instance.GetMessageById(IDS.Undefined1, 0) + ex.Message);
                taskResponse = new TaskResponse(
                    Name,
                    Description,
                    CDXLanguageMgr.Instance.GetMessageById(21, 3042),
                               startTime,
                    DateTime.UtcNow,
                    Guid.Empty,
                    CDXLanguageMgr.Instance.GetMessageById(0, 0),
                    4,
                    -1,
                    SolutionType.Undefined,
                    CDXLanguageMgr.Instance.GetMessageById(0, 0),
                    0,
                    CDXLanguageMgr.Instance.GetMessageById(0, 0));
                // This overrides the status parsed earlier, so the caller sees FixNotRun.
                diagnosticStatusId = NetworkStatusId.FixNotRun;
            }
            return (int)diagnosticStatusId;
        }
    }
}
