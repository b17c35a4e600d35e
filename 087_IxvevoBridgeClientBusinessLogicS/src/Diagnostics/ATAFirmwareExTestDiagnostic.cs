/*
 * Runs one storage diagnostic through the CDX connector and turns the outcome into a diagnostic
 * result. The public RunDiagnosticAsync moves the work onto a thread pool task. There, a private
 * synchronous overload with the same name builds a request from the device and sends it. It then
 * keeps resending the returned contract until one of two terminal states comes back. That overload
 * fills a TaskResponse through an out parameter and stores the parsed WinDiags code in an instance
 * field, which the public method reads afterwards, so the field only means something once the
 * overload has returned.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.Models;
using Localization;
using StorageStatusCodes;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public class ATAFirmwareExTestDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Assigned inside the private overload from the parsed return code and read later by the
        /// public method. If parsing throws before the assignment, it keeps its previous value,
        /// which is empty on a fresh instance.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;
        /// <summary>
        /// DiagnosticId is copied from StorageDiagnosticId, so the two ids always match after
        /// construction. The get-only properties can only be assigned here.
        /// </summary>
        public ATAFirmwareExTestDiagnostic()
            : base(StringResources.GetString370())
        {
            Name = StringResources.GetString371();
            Description = StringResources.GetString372();
            StorageDiagnosticId = 2;
            DiagnosticId = StorageDiagnosticId;
            MinimumFusionVersion = new Version(1, 55);
        }

        #region Props

        /// <summary>
        /// Name of the diagnostic
        /// </summary>
        public override string Name
        {
            get;
        }

        /// <summary>
        /// Description of the diagnostic
        /// </summary>
        public override string Description
        {
            get;
        }
        /// <summary>
        /// Int to identify Storage Diagnostic
        /// </summary>
        public int StorageDiagnosticId
        {
            get;
        }
        /// <summary>
        /// Gets the diagnostic id.
        /// </summary>
        /// <value>The diagnostic id.</value>
        public override int DiagnosticId
        {
            get;
        }
        /// <summary>
        /// Device ID
        /// </summary>

        public string DeviceID { get; set; }

        /// <summary>
        /// Gets and sets the minimum required CDX Version
        /// </summary>
        public override Version MinimumFusionVersion { get; set; }

        /// <summary>
        /// Read on each polling pass. Setting it to true makes the next request carry the cancel
        /// status instead of the continue status, but polling still runs until a terminal state
        /// comes back.
        /// </summary>
        public override bool CancellationPending { get; set; }

        #endregion

        /// <summary>
        /// Runs the diagnostic.
        /// </summary>
        /// <param name="device">The device.</param>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress = null, string instance = "")
        {
            // Declared outside the Task.Run lambda so the catch below can still return it. It is
            // empty when the private overload throws, because the Add comes after that call.
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            List<ISolution> troublelist = new List<ISolution>();
            try
            {

                var taskResponsePlusTrouble = await Task.Run(() =>
                {
                    TaskResponse TaskResponse;
                    IStorageTroubleshooter _storageiterationOne;
                    // Resolves to the private overload because of the out arguments. That overload
                    // blocks on connector calls and Thread.Sleep, which is why it runs inside
                    // Task.Run.
                    RunDiagnosticAsync(out TaskResponse, out _storageiterationOne, device, progress);
                    if (_storageiterationOne != null)
                    {
                        troublelist.Add((ISolution)_storageiterationOne);
                    }
                    TaskResponses.Add(TaskResponse, troublelist);
                    var result = new EventClass(TaskResponse);
                    result.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                    {
                        TestType = 10,
                        TestId = 5
                    });
                    result.PopulatePassOrFailId();
                    // Must come after the run, because WinDiagsErrorCode is assigned inside it.
                    result.SetErrorCode(WinDiagsErrorCode);
                    return new BaseDiagnosticResult(TaskResponses, device, result);
                });
                return taskResponsePlusTrouble;

            }
            catch
            {
                // Any exception from the run, including one from mapping the return code outside
                // the inner try, is rethrown by await and lands here. The result is then built
                // from the dictionary and the device only.
                return new Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes.StorageDiagnosticResult(TaskResponses, device);
            }
        }

        /// <summary>
        /// Returns the mapped StorageStatusId as an int, which the public caller ignores; the
        /// useful output is Results. Tshooter is set to null first so the out parameter is assigned
        /// on every path.
        /// </summary>
        private int RunDiagnosticAsync(out TaskResponse Results, out IStorageTroubleshooter Tshooter, IDeviceItem device, IProgress<int> progress = null)
        {

            Tshooter = null;
            DateTime StartTime = DateTime.UtcNow;
            string requestJson = string.Empty;
            StorageStatusId storageErrorCode = StorageStatusId.Undefined;
            CDXDataContract sdkResult = new CDXDataContract();
            var cdxdata = AugmentInformation(device);
            var defaultRC = new ReturnCode(StringResources.GetString328(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165());
            Guid TaskID = Guid.Empty;
            requestJson = cdxdata.Serialize();
            BLStorData.GetInstance().LogOut.Dbg2(55141, StringResources.GetString373() + requestJson, 0);
            // The connector call runs on another task, but task.Result blocks right away, so each
            // exchange is effectively synchronous. Any exception inside the call is rethrown
            // wrapped in an AggregateException.
            Task<string> task = Task.Run(() => ConnectorHelper.CDXConnection(requestJson));
            // Polling only starts if the first reply deserializes. Otherwise control falls
            // straight through and the same reply is parsed again below.
            if (sdkResult.Deserialize(task.Result))
            {
                Thread.Sleep(1001);
                // Loops until State equals one of the two terminal resource strings. A missing
                // StateInfo makes State null, which matches neither, so polling continues.
                while (sdkResult.CoreData.StateInfo?.State != StringResources.GetString174() && sdkResult.CoreData.StateInfo?.State != StringResources.GetString175())
                {
                    if (progress != null && sdkResult.CoreData.StateInfo != null)
                    {
                        progress.Report(sdkResult.CoreData.StateInfo.Progress);
                    }
                    BLStorData.GetInstance().LogOut.Dbg1(55131, string.Format(StringResources.GetString374(), requestJson), 0);
                    // Each pass sends the last received contract back with only its Status
                    // overwritten, so the whole previous reply becomes the next request.
                    if (CancellationPending)
                        sdkResult.CoreData.Status = StringResources.GetString181();
                    else
                        sdkResult.CoreData.Status = StringResources.GetString195();
                    task = Task.Run(() => ConnectorHelper.CDXConnection(sdkResult.Serialize()));
                    BLStorData.GetInstance().LogOut.Dbg1(55131, string.Format(StringResources.GetString375(), task.Result), 0);
                    sdkResult.Deserialize(task.Result);
                }
            }
            // After polling, task holds the last reply; if no polling happened, it still holds the
            // first reply.
            string sdkSerializedResult = task.Result;
            BLStorData.GetInstance().LogOut.Dbg2(55142, string.Format(StringResources.GetString376(), device.DeviceID, sdkSerializedResult), 0);
            sdkResult.Deserialize(sdkSerializedResult);
            // Sits outside the try, so a failure here goes to the public method's catch rather
            // than the fallback response below.
            storageErrorCode = StorageDiagnosticPackage.MapReturnCodeToStatusId(sdkResult.CoreData.ReturnCode.ToString());

            try
            {

                var code = sdkResult.CoreData.ReturnCode.ToString();
                BLStorData.GetInstance().LogOut.Dbg2(55143, string.Format(StringResources.GetString377(), code), 0);
                var rParser = new ReturnCodeLookup(code);
                var preParsedReturnCode = rParser.GetReturnCode(code);
                // ReturnCodeLookup supplies the description, WinDiags code and integer form. The
                // local code string built here only feeds the log and ResourceMapper.
                code = IXVEVO.Vision.Utils.Logging.LoggerEngine.GetLocalCodeStringFromReturnCodeString(preParsedReturnCode.Code);
                BLStorData.GetInstance().LogOut.Dbg1(55133, string.Format(StringResources.GetString378(), code), 0);
                var resourceMapper = new ResourceMapper(code, DiagnosticModule.CDX);
                resourceMapper.MapReturnCode();
                WinDiagsErrorCode = preParsedReturnCode.WinDiagsCode;

                // When TaskID is not a valid GUID, TryParse leaves Guid.Empty and the response is
                // still built.
                Guid.TryParse(sdkResult.CoreData.TaskID, out TaskID);

                var LogFile = StorageDiagnosticPackage.GetAssemblyVersion();
                Results = new TaskResponse(Name, Description, preParsedReturnCode.ErrorDescription, StartTime, DateTime.UtcNow, TaskID, sdkResult.CoreData.TaskVersion, (int)storageErrorCode, preParsedReturnCode.CodeAsInt, SolutionType.Undefined, sdkResult.CoreData.DeviceInfo.DUID, sdkResult.CoreData.ReturnCode, LogFile);
            }
            catch (Exception ex)
            {
                // Fallback path: the exception message fills the description, reason and action,
                // and GetTaskResult builds a StorageTaskResponse with SolutionType.Undefined.
                BLStorData.GetInstance().LogOut.Error(55144, ex.Message.ToString(), 0);
                var defaultReturnCode = new ReturnCode(sdkResult.CoreData.ReturnCode.ToString(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165());
                defaultReturnCode.ErrorAction = ex.Message;
                defaultReturnCode.ErrorDescription = ex.Message;
                defaultReturnCode.ErrorReason = ex.Message;
                defaultReturnCode.Severity = StringResources.GetString379();
                Results = GetTaskResult(sdkResult, StartTime, defaultReturnCode, storageErrorCode);
            }
            return (int)storageErrorCode;
        }

        /// <summary>
        /// Unlike the success path, this reads TestID and TestVersion from the contract. A TestID
        /// that is not a GUID gives Guid.Empty.
        /// </summary>
        private StorageTaskResponse GetTaskResult(CDXDataContract Outputdata, DateTime StartTime, ReturnCode returnCode, StorageStatusId storageErrorCode)
        {
            Guid aGuid = Guid.Empty;
            var TaskID = Guid.TryParse(Outputdata.CoreData.TestID, out aGuid) ? aGuid : Guid.Empty;
            return new StorageTaskResponse(Name, Description, returnCode.ErrorDescription, StartTime, DateTime.UtcNow, TaskID, Outputdata.CoreData.TestVersion, storageErrorCode, returnCode.CodeAsInt, SolutionType.Undefined);
        }

        /// <summary>
        /// Starts from the device's CDX model and overwrites the task and diagnostic fields with
        /// fixed resource strings. Every request from this diagnostic therefore names the same task
        /// and starts with the same initial status.
        /// </summary>
        private CDXDataContract AugmentInformation(IDeviceItem device)
        {
            var cdxdata = device.ConvertToCDXModel();
            cdxdata.CoreData.TaskName = StringResources.GetString269();
            cdxdata.CoreData.TaskID = StringResources.GetString165();
            cdxdata.CoreData.Status = StringResources.GetString204();
            cdxdata.CoreData.DiagnosticInfo = new IXVEVO.Vision.Models.CDX.DiagnosticInfo();
            cdxdata.CoreData.DiagnosticInfo.DiagnosticID = StringResources.GetString165();
            cdxdata.CoreData.DiagnosticInfo.DiagnosticName = StringResources.GetString269();
            return cdxdata;
        }

        /// <summary>
        /// Wraps the incoming contract in a new CDXDataContract through its constructor; nothing in
        /// this class calls it.
        /// </summary>
        public static CDXDataContract GetOutputData(CDXDataContract inComing)
        {
            return new CDXDataContract(inComing);
        }
    }
}
