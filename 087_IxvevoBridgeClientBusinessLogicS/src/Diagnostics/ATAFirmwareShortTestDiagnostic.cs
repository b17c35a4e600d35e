#region [Additional References]

// Add namespaces that the main file just has to know about to compile
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.HW.Devices.Storage;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using StorageStatusCodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using StorageDiagnosticResult = Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes.StorageDiagnosticResult;

#endregion [Additional References]

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    /// <summary>
    /// Diagnostic class that follows the BaseDiagnostic Credo.
    /// </summary>
    public class ATAFirmwareShortTestDiagnostic : BaseDiagnostic
    {
        private string WinDiagsErrorCode = string.Empty;

        /// <summary>
        /// The ATA FW update was added in FUSION 1.55.
        /// </summary>
        public override Version MinimumFusionVersion { get; set; } = new Version(1, 55);

        #region [Constructors & Destructors]

        /// <summary> Initializes a new instance of the <see cref="ATAFirmwareShortTestDiagnostic" /> class. </summary>
        public ATAFirmwareShortTestDiagnostic() : base(DeviceClass.Storage)
        {
            Name = Resource_HealthCheck_DriveFirmware.GetString(Resource_HealthCheck_DriveFirmware.ATA_FIRMWARE_SETTINGS_UPDATE_NAME);
            Description = Resource_HealthCheck_DriveFirmware.GetString(Resource_HealthCheck_DriveFirmware.ATA_FIRMWARE_SETTINGS_UPDATE_DESCRIPTION);
            StorageDiagnosticId = 1;
            DiagnosticId = StorageDiagnosticId;
        }

        #endregion [Constructors & Destructors]

        #region [Properties]

        /// <summary> Gets or sets the name </summary>
        public override string Name { get; }

        /// <summary> Gets or Sets Description </summary>
        public override string Description { get; }

        /// <summary> Identifier for storage diagnostics. </summary>
        public int StorageDiagnosticId { get; }

        /// <summary> Gets or Sets DiagnosticId of the test. </summary>
        public override int DiagnosticId { get; }

        public string DeviceID { get; set; }

        /// <summary> Gets a value indicating whether this instance is cancellation pending or not </summary>
        public override bool CancellationPending { get; set; } = false;

        #endregion [Properties]

        #region [Functions]

        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            BaseDiagnosticResult result;
            result = await RunDiagnosticAsync(device, null, "");
            return result;
        }

        /// <summary>
        /// Runs the self test on a worker thread and wraps the response and any troubleshooter into
        /// a result with an event record. If anything throws, a plain storage result is returned,
        /// holding whatever responses were gathered so far.
        /// </summary>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress = null, string instance = "")
        {
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            List<ISolution> troublelist = new List<ISolution>();
            try
            {
                BaseDiagnosticResult result = await Task.Run(() =>
                {
                    TaskResponse response;
                    IStorageTroubleshooter storageTroubleshooter;

                    RunATAFirmwareShortSelfTest(device, out response, out storageTroubleshooter, progress);

                    if (storageTroubleshooter != default(IStorageTroubleshooter))
                    {
                        troublelist.Add(storageTroubleshooter);
                    }

                    // TaskResponses is keyed by the response object, so each call adds exactly one
                    // entry for its own response.
                    TaskResponses.Add(response, troublelist);
                    EventClass ev = new EventClass(response);
                    // TestType 10 and TestId 3 tag the event record for this test; the other
                    // overload uses the same pair.
                    EventClass.WinDiagsVersionInfo winDiagsInfo = new EventClass.WinDiagsVersionInfo { TestType = 10, TestId = 3};
                    ev.SetWinDiagsTestInfo(winDiagsInfo);
                    // WinDiagsErrorCode is only set once the self test has run, so this line has
                    // to come after that call.
                    ev.SetErrorCode(WinDiagsErrorCode);
                    ev.PopulatePassOrFailId();
                    return new BaseDiagnosticResult(TaskResponses, device, ev);
                });

                return result;
            }
            catch (Exception)
            {
                return new StorageDiagnosticResult(TaskResponses, device);
            }
        }

        /// <summary>
        /// Synchronous variant that fills the caller's dictionary and list. Unlike the async path,
        /// it does not copy the error code into the event record, and it reports no progress.
        /// </summary>
        public BaseDiagnosticResult RunATAFirmwareShortSelfTest(IDeviceItem inComing, Dictionary<TaskResponse, List<ISolution>> TaskResponses, List<ISolution> troublelist)
        {
            TaskResponse response;
            IStorageTroubleshooter storageTroubleshooter;
            RunATAFirmwareShortSelfTest(inComing, out response, out storageTroubleshooter);

            if (storageTroubleshooter != default(IStorageTroubleshooter))
            {
                troublelist.Add(storageTroubleshooter);
            }

            TaskResponses.Add(response, troublelist);
            EventClass ev = new EventClass(response);
            EventClass.WinDiagsVersionInfo winDiagsInfo = new EventClass.WinDiagsVersionInfo { TestType = 10, TestId = 3 };
            ev.SetWinDiagsTestInfo(winDiagsInfo);
            ev.PopulatePassOrFailId();
            return new BaseDiagnosticResult(TaskResponses, inComing, ev);
        }

        /// <summary>
        /// Sends the test request, polls the local diagnostics service until the test ends, then
        /// maps the final return code. Returns the storage status id, and always sets a response,
        /// on both the normal and the failure path.
        /// </summary>
        private int RunATAFirmwareShortSelfTest(IDeviceItem inComing, out TaskResponse response, out IStorageTroubleshooter troubleshooter, IProgress<int> progress = null)
        {
            troubleshooter = null;
            DateTime startTime = DateTime.UtcNow;
            String requestJson = string.Empty;
            StorageStatusId storageStatusId = StorageStatusId.Undefined;
            CDXDataContract sdkResult = new CDXDataContract();

            CDXDataContract inputData = HDDSharedDiagnostic.ConvertToTestInputData(inComing, BLStorData.ATA_FIRMWARE_DIAG_GUID);
            requestJson = inputData.Serialize();

            ReturnCode returnCode = new ReturnCode(Resource_HealthCheck_DriveFirmware.CODE_FAILED, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
            Guid taskId = Guid.Empty;

            // BL call write with Diag Package
            BLStorData.GetInstance().LogOut.Dbg2(55151, string.Format(Resource_HealthCheck_DriveFirmware.DBG_DIAGNOSTICS_REQUEST_JSON, requestJson), 0d);
            async Task<string> sdkCall()
            {
                return await ConnectorHelper.CDXConnection(requestJson);
            }
            string jsonResult = Task.Run(sdkCall).Result;
            // If the first reply does not deserialize, polling is skipped and the same reply is
            // still handed to the return code mapping below.
            if (sdkResult.Deserialize(jsonResult))
            {// check the input data and recall SDK until done.
                // Waits about a second after the first reply before the first poll, so the service
                // has time to start the test.
                Thread.Sleep(1001);
                // Polls until the service reports the finished or aborted state; a null StateInfo
                // never matches either value, so the loop keeps going rather than ending early.
                while (sdkResult.CoreData.StateInfo?.State != Resource_HealthCheck_DriveFirmware.JSON_FINISHED && sdkResult.CoreData.StateInfo?.State != Resource_HealthCheck_DriveFirmware.JSON_ABORTED)
                {
                    if (progress != null && sdkResult.CoreData.StateInfo != null)
                    {
                        progress.Report(sdkResult.CoreData.StateInfo.Progress);
                    }

                    BLStorData.GetInstance().LogOut.Dbg1(55131, string.Format(Resource_HealthCheck_DriveFirmware.DBG_DIAGNOSTICS_REQUEST_JSON, requestJson), 0d);

                    // A pause request is sent as the paused status on the next poll; the loop
                    // still waits for a finished or aborted state, so pausing does not end this
                    // method.
                    if (CancellationPending)
                    {
                        sdkResult.CoreData.Status = Resource_HealthCheck_DriveFirmware.JSON_PAUSED;
                    }
                    else
                    {
                        sdkResult.CoreData.Status = Resource_HealthCheck_DriveFirmware.JSON_STARTED;
                    }

                    async Task<string> jsonSdkCall()
                    {
                        return await ConnectorHelper.CDXConnection(sdkResult.Serialize());
                    }
                    // Blocks this worker thread on the async connector call; the public entry
                    // point runs all of this inside Task.Run, so the caller's thread is not held.
                    jsonResult = Task.Run(jsonSdkCall).Result;
                    BLStorData.GetInstance().LogOut.Dbg1(55131, string.Format(Resource_HealthCheck_DriveFirmware.DBG_DIAGNOSTICS_RESULT_JSON, jsonResult), 0d);
                    sdkResult.Deserialize(jsonResult);
                }
            }

            string storageCoreResult = jsonResult;
            BLStorData.GetInstance().LogOut.Dbg2(55152, string.Format(Resource_HealthCheck_DriveFirmware.DBG_DIAGNOSTICS_RESULT_JSON, storageCoreResult), 0d);
            // Deserializes the last reply again so the mapping below reads the final state, also
            // on the path where the polling loop never ran.
            sdkResult.Deserialize(storageCoreResult);
            // The status id is mapped before the try block, so it is set and returned even when
            // building the response fails.
            storageStatusId = StorageDiagnosticPackage.MapReturnCodeToStatusId(sdkResult.CoreData.ReturnCode.ToString());

            try
            {
                string returncode = sdkResult.CoreData.ReturnCode.ToString();
                BLStorData.GetInstance().LogOut.Dbg2(55143, string.Format(Resource_HealthCheck_DriveFirmware.DBG_DIAGNOSTICS_RETURN_CODE_FROM_SDK, returncode), 0d);

                ReturnCodeLookup returnCodeMapper = new ReturnCodeLookup(returncode);
                ReturnCode returnString = returnCodeMapper.GetReturnCode(returncode);

                returncode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnString.Code);
                BLStorData.GetInstance().LogOut.Dbg1(55133, string.Format(Resource_HealthCheck_DriveFirmware.DBG_DIAGNOSTICS_FORMATTED_RETURN_CODE, returncode), 0d);

                // This will update the current local variable used by everything just after this.
                IReturnCodeMapper resourceMapper = new ResourceMapper(returncode, DiagnosticModule.Storage);
                // Mapping through ResourceMapper must run before the response is built, since the
                // values it sets are read by the steps that follow.
                resourceMapper.MapReturnCode();
                // Stored on the instance so the caller can copy it into the event record after
                // this method returns; a shared instance running two devices at once would
                // overwrite it.
                WinDiagsErrorCode = returnString.WinDiagsCode;

                // now get the things that only need to mapped after splitting the codes out.
                Guid.TryParse(sdkResult.CoreData.TaskID, out taskId);

                string errorCode = StorageDiagnosticPackage.GetAssemblyVersion();
                response = new TaskResponse(
                        Name,
                        Description,
                        returnString.ErrorDescription,
                        startTime,
                        DateTime.UtcNow,
                        taskId,
                        sdkResult.CoreData.TaskVersion,
                        (int)storageStatusId,
                        returnString.CodeAsInt,
                        SolutionType.Undefined,
                        sdkResult.CoreData.DeviceInfo.DUID,
                        sdkResult.CoreData.ReturnCode,
                        errorCode);
            }
            catch (Exception ex)
            {
                BLStorData.GetInstance().LogOut.Error(55154, ex.Message.ToString(), 0d);
                ReturnCode failReturn = new ReturnCode(sdkResult.CoreData.ReturnCode.ToString(), String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
                failReturn.ErrorAction = ex.Message;
                failReturn.ErrorDescription = ex.Message;
                failReturn.ErrorReason = ex.Message;
                failReturn.Severity = Resource_HealthCheck_DriveFirmware.CODE_FAILED;
                response = CreateTaskResponse(sdkResult, startTime, failReturn, storageStatusId);
            }
            return (int)storageStatusId;
        }

        /// <summary>
        /// Builds the fallback response from the test id and test version, while the normal path
        /// uses the task id and task version.
        /// </summary>
        private StorageTaskResponse CreateTaskResponse(CDXDataContract sdkResult, DateTime startTime, ReturnCode returnCode, StorageStatusId storageStatusId)
        {
            Guid taskId = Guid.Empty;
            return new StorageTaskResponse(
                     Name,
                     Description,
                     returnCode.ErrorDescription,
                     startTime,
                     DateTime.UtcNow,
                     Guid.TryParse(sdkResult.CoreData.TestID, out taskId) ? taskId : Guid.Empty,
                     sdkResult.CoreData.TestVersion,
                     storageStatusId,
                     returnCode.CodeAsInt,
                     SolutionType.Undefined);
        }

        /// <summary>
        /// The purpose of this function is to provide the single HW self test
        /// </summary>
        /// <param name="inComingTest"> This is a generalized argument that represents an input package one more time. As such,
        /// it needs to be translated into a package to do a real HW diagnosis. This is accomplished by S2D in the underlying code.
        /// </param>
        /// <param name="devInst"> This is a reference pointer, allowing the FW to hold on to the device for complex diagnostics. The need
        /// for a hold here is not currently known.
        /// </param>
        /// <param name="storageResponse"> This is the output data structure for this function. This allows passing items from the BL back to
        /// the Driver, where it can be return up to the system. At the same time, it guarantees that we can satisfy various requests for the
        /// Driver team. </param>
        /// <returns> The return value is neither the any swSMART values, nor the diag instance. Instead, it is the status ID, that
        /// describes the internal structure of the result. </returns>
        public static int ATAFirmwareShortSelfTest(out CDXDataContract storageResponse, CDXDataContract inComingTest, int devInst)
        {
            // The status id is taken from the incoming package before any return code mapping, and
            // that is the value this method returns.
            int returnResult = UtilitiesHelper.ReturnStatusID(inComingTest);

            string returncode = LoggerEngine.GetLocalCodeValueFromReturnCode(inComingTest.CoreData.ReturnCode).ToString();
            BLStorData.GetInstance().LogOut.Dbg2(55153, string.Format(Resource_HealthCheck_DriveFirmware.DBG_DIAGNOSTICS_FORMATTED_RETURN_CODE, returncode), 0d);
            ReturnCodeMapper returnCodeMapper = new ReturnCodeMapper(returncode, DiagnosticModule.Storage);
            //Copy all devices in the Input to the Output without any smart and set the return codes
            ReturnCode returnString = returnCodeMapper.GetReturnCodeforTest(BLStorData.ATA_FIRMWARE_DIAG_GUID);

            // The output starts as a copy of the input, and only the return code and return
            // message are replaced.
            storageResponse = new CDXDataContract(inComingTest);
            LogSeverity currentSeverity = (LogSeverity)LoggerEngine.GetSeverityValueFromReturnCode(inComingTest.CoreData.ReturnCode);
            // Rebuilds the full return code from the severity of the incoming code and the code
            // mapped for this test.
            storageResponse.CoreData.ReturnCode = BLStorData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(currentSeverity, returnString.CodeAsInt);
            storageResponse.CoreData.ReturnMessage = returnString.ErrorDescription;

            return returnResult;
        }


        public static CDXDataContract GetOutputData(CDXDataContract inComing)
        {
            return new CDXDataContract(inComing);
        }

        #endregion [Functions]
    }
}
