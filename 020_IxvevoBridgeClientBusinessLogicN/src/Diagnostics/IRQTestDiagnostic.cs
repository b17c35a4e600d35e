/*
 * Runs a network diagnostic on one device by sending a CDX start request through
 * ConnectorHelper.CDXConnection and then polling that connection until the reported state is
 * COMPLETED or ABORTED. RunDiagnosticAsync calls RunIRQTestDiagnostic. That method builds the
 * request with CreateRunDiagnosticCDXMessage, polls once through ExecuteDiagAndMonitorStatus and
 * again in its own loop, then maps the final ReturnCode into a TaskResponse and a WinDiags error
 * code. The error code passes through an instance field between the run and the building of the
 * EventClass. CancellationPending is read by both polling loops and reset to false after each.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Management;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Constants;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK;
using Ixvevo.Bridge.Client.SDKs.NetworkSDK;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.Utils.Logging;
using ReturnCodeMapping;


namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class IRQTestDiagnostic : BaseDiagnosticPackage, INetworkDiagnostic
    {
        /// <summary>
        /// Set from the mapped ReturnCode in RunIRQTestDiagnostic and read by RunDiagnosticAsync
        /// after that call. If the mapping throws, it keeps its previous value, which is empty on a
        /// new instance.
        /// </summary>
        private String WinDiagsErrorCode = String.Empty;

        #region --Methods
        #region --Constructors
        public IRQTestDiagnostic()
        {
            Name = IRQTestDiagnosticConstants.IRQ_TEST_DIAGNOSTIC_NAME;
            Description = IRQTestDiagnosticConstants.IRQ_TEST_DIAGNOSTIC_DESCRIPTION;
            NetworkDiagnosticId = 2;
            DiagnosticId = NetworkDiagnosticId;
            MinimumFusionVersion = new System.Version(1, 59);
        }
        #endregion

        #region --Properties
        public string Description { get; }

        public int NetworkDiagnosticId { get; }

        public int DiagnosticId { get; }

        public System.Version MinimumFusionVersion { get; set; }

        /// <summary>
        /// Set from outside to request cancellation. While it is true, each poll sends
        /// USER_CANCELLED as the status instead of TEST_RUNNING. Each polling loop resets it to
        /// false when it ends.
        /// </summary>
        public bool CancellationPending { get; set; }
        #endregion


        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            // Passes null progress, so no progress is reported.
            return await RunDiagnosticAsync(device, null);
        }

        /// <summary>
        /// Marked async but contains no await, so the whole diagnostic, including the blocking
        /// polls, runs on the caller's thread before the task completes. Any exception is logged
        /// and the method returns null.
        /// </summary>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress = null, string instance = "")
        {
            List<ISolution> solutionObjList = new List<ISolution>();
            TaskResponse taskResponse = new NullTaskResponse();
            Dictionary<TaskResponse, List<ISolution>> solutionsDict = new Dictionary<TaskResponse, List<ISolution>>();

            BaseDiagnosticResult baseDiagnosticResult = null;

            try
            {
                INetworkSolution networkSolutionObj;
                int solutionStatus = this.RunIRQTestDiagnostic(out taskResponse, out networkSolutionObj, device, progress);
                if (networkSolutionObj != null)
                {
                    solutionObjList.Add(networkSolutionObj);
                }
                // RunIRQTestDiagnostic sets networkSolutionObj to null, so the dictionary holds
                // one entry that maps taskResponse to an empty list.
                solutionsDict.Add(taskResponse, solutionObjList);
                EventClass eventClass = new EventClass(taskResponse);
                // Tags the event with fixed WinDiags test info: TestId 25 and TestType 1.
                eventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                {
                    TestId = 25,
                    TestType = 1
                });
                // Must come after RunIRQTestDiagnostic, which fills WinDiagsErrorCode from the
                // mapped return code.
                eventClass.SetErrorCode(WinDiagsErrorCode);
                eventClass.PopulatePassOrFailId();
                baseDiagnosticResult = new BaseDiagnosticResult(solutionsDict, device, eventClass);

            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)LogMessageIDs.GENERAL_EXCEPTION_MESSAGE, Name + BLNICConstants.GENERAL_EXCEPTION_MESSAGE + ex.Message);
            }
            return baseDiagnosticResult;
        }

        /// <summary>
        /// Builds the start request from the device's CDX model with Status BEGIN, with the task
        /// name reused as the diagnostic name. It also adds the adapter's WMI index, read from
        /// freshly collected device properties.
        /// </summary>
        private CDXDataContract CreateRunDiagnosticCDXMessage(IDeviceItem incomingDevice)
        {
            CDXDataContract cdxMessage = incomingDevice.ConvertToCDXModel();
            cdxMessage.CoreData.TaskName = CommonConstants.CONST_TASK_NAME;
            cdxMessage.CoreData.TaskID = CommonConstants.CONST_TASK_ID;
            cdxMessage.CoreData.Status = CommonConstants.BEGIN;
            cdxMessage.CoreData.DiagnosticInfo = new DiagnosticInfo();
            cdxMessage.CoreData.DiagnosticInfo.DiagnosticID = CommonConstants.DEF_DUMMY_STR;
            cdxMessage.CoreData.DiagnosticInfo.DiagnosticName = cdxMessage.CoreData.TaskName;

            // Retainig the below lines to avoid NULL Reference Exception 
            if (cdxMessage.CoreData.DeviceInfo.NICData == null)
                cdxMessage.CoreData.DeviceInfo.NICData = new IXVEVO.Vision.Models.CDX.NICData();

            //Get the WmiIndex number for the passed device.
            incomingDevice = DeviceCollector.CollectSystemDevicesProperties(incomingDevice);
            // The WMI index property value is converted with BLNICData.ConvertToInt before it is
            // stored in NICData, which was made non-null just above.
            cdxMessage.CoreData.DeviceInfo.NICData.NICWmiIndexNumber = BLNICData.GetInstance().ConvertToInt(incomingDevice.DeviceProperties.GetValueByName(CommonConstants.ADAPTER_WMI_INDEX_DISPLAYNAME));
            return cdxMessage;
        }

        /// <summary>
        /// Polls the connector and reports StateInfo.Progress for each non-null reply, stopping
        /// once the reply's state is COMPLETED or ABORTED. The do-while always sends at least one
        /// poll. A null reply leaves both contracts unchanged and the loop polls again after the
        /// next 300 ms wait, with no time limit.
        /// </summary>
        private void ExecuteDiagAndMonitorStatus(CDXDataContract incomingCDXMessage, ref CDXDataContract outgoingCDXMessage, IProgress<int> progress = null)
        {
            outgoingCDXMessage = new CDXDataContract(incomingCDXMessage);
            do
            {
                Thread.Sleep(300);

                incomingCDXMessage.CoreData.Status = (CancellationPending) ? CommonConstants.USER_CANCELLED : CommonConstants.TEST_RUNNING;

                var incomingJson = incomingCDXMessage.Serialize();
                // Blocks on the async connector call through .Result.
                var jsonStatus = Task.Run(async () => await ConnectorHelper.CDXConnection(incomingJson)).Result;
                if (jsonStatus != null)
                {
                    incomingCDXMessage.Deserialize(jsonStatus);
                    // The reply goes into both contracts: into incoming so the next poll sends the
                    // latest state, and into outgoing so the caller sees it.
                    outgoingCDXMessage.Deserialize(jsonStatus);
                    progress?.Report(outgoingCDXMessage.CoreData.StateInfo.Progress);
                }

                // This loop with monitor the Status of the Execution.
            } while (!(outgoingCDXMessage.CoreData.StateInfo.State == CommonConstants.COMPLETED)
                && !(outgoingCDXMessage.CoreData.StateInfo.State == CommonConstants.ABORTED));
            // Reset here, so the later loop in RunIRQTestDiagnostic sends TEST_RUNNING unless
            // cancellation is requested again.
            CancellationPending = false;
        }

        /// <summary>
        /// Starts the diagnostic, waits for it to finish, and turns the final ReturnCode into
        /// taskResponse and WinDiagsErrorCode. Returns the NetworkStatusId as an int, which is
        /// FixNotRun when the mapping throws.
        /// </summary>
        private int RunIRQTestDiagnostic(out TaskResponse taskResponse, out INetworkSolution networkSolutionObj, IDeviceItem incomingDevice, IProgress<int> progress = null)
        {
            networkSolutionObj = null;

            DateTime TimeStampStart = DateTime.UtcNow;
            string requestStr = String.Empty;
            NetworkStatusId networkStatusId = NetworkStatusId.Undefined;
            string LocalStatusId = String.Empty;
            string RootCause = String.Empty;
            

            CDXDataContract sdkResult = new CDXDataContract();
            CDXDataContract responseMessage = new CDXDataContract();
            string cdxRunResultJson = String.Empty;
            Guid TaskGuid = Guid.Empty;

            // Placeholder that holds only until the mapping below replaces it.
            var errorDetails = new ReturnCode("FAIL", CommonConstants.DEF_DUMMY_STR, 
                CommonConstants.DEF_DUMMY_STR, CommonConstants.DEF_DUMMY_STR, CommonConstants.DEF_DUMMY_STR, CommonConstants.DEF_DUMMY_STR);
            CDXDataContract RawMessage = this.CreateRunDiagnosticCDXMessage(incomingDevice);
            requestStr = RawMessage.Serialize();
            if (RawMessage.CoreData.Status == CommonConstants.BEGIN)
            {
                // cdxRunResultJson holds the connector's reply to the start request and seeds both
                // polling passes below.
                cdxRunResultJson = Task.Run(async () => await ConnectorHelper.CDXConnection(requestStr)).Result;
            }
            Thread.Sleep(100); //do not remove this
            
            // Monitoring the Status of the Diag.
            CDXDataContract responseDataContract = new CDXDataContract();
            responseDataContract.Deserialize(cdxRunResultJson);
            // First polling pass. Its final reply is only logged on the next line, because
            // responseMessage is replaced by sdkResult further down.
            this.ExecuteDiagAndMonitorStatus(responseDataContract, ref responseMessage, progress);
            CDXCmnData.GetInstance().LogOut.Dbg2((int)LogMessageIDs.SDK_GENERAL_FORMATTED_MESSAGES, "Run Diagnostic Result with the updated Status:" + responseMessage.Serialize());

            // Second pass, which starts again from the start reply. If that reply does not
            // deserialize, the loop is skipped.
            if (sdkResult.Deserialize(cdxRunResultJson))
            {
                // The null-conditional checks treat a missing StateInfo as not yet finished, so
                // polling continues. Progress is reported only when StateInfo is present.
                while ((sdkResult.CoreData.StateInfo?.State != CommonConstants.COMPLETED) && (sdkResult.CoreData.StateInfo?.State != CommonConstants.ABORTED))
                {
                    Thread.Sleep(100);
                    if (progress != null && sdkResult.CoreData.StateInfo != null)
                    {
                        progress.Report(sdkResult.CoreData.StateInfo.Progress);
                    }
                    // Logs the original start request on each round, not the re-query sent below.
                    CDXCmnData.GetInstance().LogOut.Dbg1((int)LogMessageIDs.NETWORK_GENERAL_LOG, String.Format(CommonBLConstants.JSON_REQUEST_MESSAGE, requestStr));

                    sdkResult.CoreData.Status = (CancellationPending) ? CommonConstants.USER_CANCELLED : CommonConstants.TEST_RUNNING;

                    Task<string> requeryTask = Task.Run(async () => await ConnectorHelper.CDXConnection(sdkResult.Serialize()));
                    // Reading requeryTask.Result waits for the connector call to finish before the
                    // reply is logged and applied.
                    CDXCmnData.GetInstance().LogOut.Dbg1((int)LogMessageIDs.NETWORK_GENERAL_LOG, String.Format(CommonBLConstants.JSON_REQUEST_MESSAGE, requeryTask.Result));
                    sdkResult.Deserialize(requeryTask.Result);
                }
            }
            CancellationPending = false;

            // The result of the second loop, not of the first pass, decides the status and codes
            // below.
            responseMessage = sdkResult;

            // This call is outside the try, so a failure here reaches the catch in
            // RunDiagnosticAsync, which then returns null.
            networkStatusId = NetworkDiagnosticPackage.ParseStatusId(responseMessage.CoreData.ReturnCode.ToString());

            try
            {
                // The ReturnCode is mapped in steps: first to a local code, then through
                // BusinessLogicCodeMapper to a business-logic code, then back to a local code
                // string. Finally ResourceMapper for the SDK module turns that string into the
                // description, numeric code and WinDiags code used below.
                LocalStatusId = LoggerEngine.GetLocalCodeValueFromReturnCode(responseMessage.CoreData.ReturnCode).ToString();
                BLNICData.GetInstance().LogOut.Dbg2((int)LogMessageIDs.LOCAL_ID_MESSAGE, String.Format(BLNICConstants.CONST_LOCAL_LOG_ID_FROM_CDXCOMPONENT_STRING + LocalStatusId));
                
                errorDetails = new BusinessLogicCodeMapper(LocalStatusId).GetReturnCode(responseMessage.CoreData.ReturnCode.ToString());
                LocalStatusId = LoggerEngine.GetLocalCodeStringFromReturnCodeString(errorDetails.Code);
                BLNICData.GetInstance().LogOut.Dbg1((int)LogMessageIDs.LOCAL_CODE_MESSAGE, String.Format(BLNICConstants.CONST_DIAG_CODE_MESSAGE, LocalStatusId));

                errorDetails = new ResourceMapper(LocalStatusId, DiagnosticModule.SDK).MapReturnCode();
                WinDiagsErrorCode = errorDetails.WinDiagsCode;
                // If TaskID is not a valid GUID, TaskGuid stays Guid.Empty.
                Guid.TryParse(responseMessage.CoreData.TaskID, out TaskGuid);

                // The RootCause slot of the response carries the assembly version.
                RootCause = NetworkDiagnosticPackage.GetAssemblyVersion();

                taskResponse = new TaskResponse(
                    Name,
                    Description,
                    errorDetails.ErrorDescription,
                    TimeStampStart,
                    DateTime.UtcNow,
                    TaskGuid,
                    responseMessage.CoreData.TaskVersion,
                    (int)networkStatusId,
                    errorDetails.CodeAsInt,
                    SolutionType.INVALID,
                    responseMessage.CoreData.DeviceInfo.DUID,
                    responseMessage.CoreData.ReturnCode,
                    RootCause
                    );
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(-1, Name + BLNICConstants.CONST_GET_RESULT_EXCEPTION_STRING + ex.Message);
                // Fallback response with an empty task GUID, code -1 and FixNotRun.
                // networkStatusId is set to match, so the return value agrees with the response.
                taskResponse = new TaskResponse(Name, Description, CommonBLConstants.CDXCOMPONENT_RUN_EXCEPTION_MESSAGE, TimeStampStart, DateTime.UtcNow, Guid.Empty,
                CommonConstants.DEF_DUMMY_STR,
                    (int)NetworkStatusId.FixNotRun,
                    -1,
                    SolutionType.INVALID,
                    CommonConstants.DEF_DUMMY_STR);
                networkStatusId = NetworkStatusId.FixNotRun;
            }
            return (int)networkStatusId;
        }

        #endregion

        #region --Interface implementation
        string IDiagnostic.Name
        {
            // Explicit IDiagnostic implementation that exposes the base Name set in the
            // constructor.
            get { return base.Name; }
        }
        #endregion
    }
}
