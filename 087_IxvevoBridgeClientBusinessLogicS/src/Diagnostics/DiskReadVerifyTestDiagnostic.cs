/*
 * Runs the disk read-verify storage test for one device through the CDX connector and wraps the
 * outcome in a diagnostic result. RunDiagnosticAsync calls RunDiagnostic. RunDiagnostic turns the
 * device into a data contract and sends it once as an Init request. RunTest then resends the reply
 * every 100 ms until the test completes or reports an error. RunDiagnostic maps the final return
 * code through a chain of lookups into a status, a task response and a WinDiags error code. That
 * error code is kept in an instance field, so RunDiagnostic must finish before RunDiagnosticAsync
 * builds the event data from it.
 */
using IXVEVO.Vision.Models.CDX;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using StorageStatusCodes;
using CommonConstants = CDXCore.CommonConstants;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public class DiskReadVerifyTestDiagnostic : BaseDiagnosticPackage, IStorageDiagnostic, IDiagnostic
    {
        #region attributes

        /// <summary>
        /// Set by RunDiagnostic from the mapped return code and read by RunDiagnosticAsync when it
        /// builds the event. If the mapping throws, it keeps whatever an earlier run on this
        /// instance left, or empty.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;

        #endregion attributes

        #region constructor

        public DiskReadVerifyTestDiagnostic()
        {
            Name = "Disk Read Verify Test Diagnostic";
            Description = "Supports the DiskReadVerify Test";
            // The same identifier is reused as DiagnosticId and is written into the contract's
            // DiagnosticInfo by ConvertDevcieToDataContract.
            StorageDiagnosticId = 4;
            DiagnosticId = StorageDiagnosticId;
            MinimumFusionVersion = new Version(1, 59);
        }

        #endregion constructor

        #region properties

        public string Description { get; }
        public int StorageDiagnosticId { get; }
        public int DiagnosticId { get; }
        public Version MinimumFusionVersion { get; set; }
        /// <summary>
        /// Read at the start of every poll in RunTest: while it is true, each request sent carries
        /// UserAborted instead of Running. RunTest clears it when the connector reports an Error
        /// state.
        /// </summary>
        public bool CancellationPending { get; set; }

        #endregion properties
        /// <summary>
        /// Convenience overload with no progress reporting.
        /// </summary>
        public async Task<BaseDiagnosticResult?> RunDiagnosticAsync(IDeviceItem device)
        {
            return await RunDiagnosticAsync(device, null, string.Empty);
        }

        /// <summary>
        /// Returns null when anything throws, because diagnosticResult is assigned only after every
        /// step succeeds; the exception is logged, not rethrown.
        /// </summary>
        public async Task<BaseDiagnosticResult?> RunDiagnosticAsync(IDeviceItem device, IProgress<int>? progress = null, string instance="")
        {
            var responseList = new Dictionary<TaskResponse, List<ISolution>>();
            var solutions = new List<ISolution>();
            TaskResponse response = new NullTaskResponse();
            BaseDiagnosticResult diagnosticResult = null;
            try
            {
                //Get solution (overall or general)
                IStorageSolution storageSolution;
                // Blocks until the whole connector exchange, including all polling, is finished.
                RunDiagnostic(out response, out storageSolution, device, progress);

                // A missing solution leaves the list empty, and the response is still added with
                // that empty list.
                if (storageSolution != null)
                {
                    solutions.Add(storageSolution);
                }

                //Add solutions to list
                responseList.Add(response, solutions);

                var eventData = new EventClass(response);
                eventData.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                { TestType = 10, TestId = 6 });
                eventData.PopulatePassOrFailId();
                // Must follow RunDiagnostic, which is what fills WinDiagsErrorCode.
                eventData.SetErrorCode(this.WinDiagsErrorCode);

                diagnosticResult = new BaseDiagnosticResult(responseList, device, eventData);
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(997, Name + " - Exception in RunDiagnostic() : " + ex.Message);
            }
            return diagnosticResult;
        }

        /// <summary>
        /// Returns the final StorageStatusId as an int and assigns taskResponse either from the
        /// mapped return code or, when the mapping steps throw, as a FwDiagnosticFail response.
        /// Exceptions raised before the try block, such as from the connector call, propagate to
        /// RunDiagnosticAsync.
        /// </summary>
        private int RunDiagnostic(out TaskResponse taskResponse, out IStorageSolution storageSolution, IDeviceItem device, IProgress<int>? progress = null)
        {
            storageSolution = null;
            var startTime = DateTime.UtcNow;
            string requestJson = string.Empty;
            var currentState = StorageStatusId.Undefined;

            CDXDataContract connectorRequestDataContract = new CDXDataContract();
            CDXDataContract connectorResposneDataContract = new CDXDataContract();
            var taskId = Guid.Empty;
            ReturnCode mappedReturnCode = new ReturnCode($"{StorageDiagReturnCode.Success}", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            var convertedDeviceItem = ConvertDevcieToDataContract(device);
            // Only an Init contract is sent as the first request, and its deserialized reply
            // becomes the contract that RunTest keeps resending; otherwise RunTest starts from a
            // new, empty contract.
            if (convertedDeviceItem.CoreData.Status == CDXContractStatus.Init)
            {
                requestJson = convertedDeviceItem.Serialize();
                BLStorData.GetInstance().LogOut.Dbg2(55141, "Incoming Request - " + requestJson);
                // Task.Run(...).Result blocks this thread until the connector answers, and a
                // failure surfaces as an AggregateException.
                string? dataContractOutputString = Task.Run(async () => await ConnectorHelper.CDXConnection(requestJson)).Result;
                BLStorData.GetInstance().LogOut.Dbg2(55142, $"Received response from CDXConnector for {device.DeviceID} - {dataContractOutputString}");
                connectorRequestDataContract.Deserialize(dataContractOutputString);
            }

            System.Threading.Thread.Sleep(100);
            RunTest(connectorRequestDataContract, out connectorResposneDataContract, progress);
            connectorResposneDataContract.Serialize();

            // The status comes from the raw return code; the catch below replaces it with
            // FixNotRun if the mapping fails.
            currentState = StorageDiagnosticPackage.MapReturnCodeToStatusId(connectorResposneDataContract.CoreData.ReturnCode.ToString());

            try
            {
                // Lookup chain: the raw return code becomes a local code, then a ReturnCodeLookup
                // entry, then that entry's code becomes a local code string again. ResourceMapper
                // then supplies the description, integer code and WinDiags code used below.
                var localCode = LoggerEngine.GetLocalCodeValueFromReturnCode(connectorResposneDataContract.CoreData.ReturnCode).ToString();

                BLStorData.GetInstance().LogOut.Dbg2(55143, "localCode value - 0x" + localCode);
                mappedReturnCode = new ReturnCodeLookup(localCode).GetReturnCode(connectorResposneDataContract.CoreData.ReturnCode.ToString());
                localCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(mappedReturnCode.Code);

                BLStorData.GetInstance().LogOut.Dbg1(55133, $"{localCode}");

                mappedReturnCode = new ResourceMapper(localCode, DiagnosticModule.StorageBL).MapReturnCode();
                WinDiagsErrorCode = mappedReturnCode.WinDiagsCode;

                // A missing or malformed TaskID leaves taskId as Guid.Empty.
                Guid.TryParse(connectorResposneDataContract.CoreData.TaskID, out taskId);
                string? reDriveOutput = StorageDiagnosticPackage.GetAssemblyVersion();

                taskResponse = new TaskResponse(Name, Description, mappedReturnCode.ErrorDescription, startTime, DateTime.UtcNow, taskId,
                    connectorResposneDataContract.CoreData.TaskVersion, (int)currentState,
                    mappedReturnCode.CodeAsInt, SolutionType.NA, connectorResposneDataContract.CoreData.DeviceInfo.DUID, connectorResposneDataContract.CoreData.ReturnCode,
                    reDriveOutput);
            }
            catch (Exception ex)
            {
                BLStorData.GetInstance().LogOut.Error(55144, ex.Message.ToString());
                CDXCmnData.GetInstance().LogOut.Error(-1, Name + " - Exception in CDXConnectorHelper() : " + ex.Message);
                // Fallback response with no task id, version or DUID, so the caller still receives
                // a non-null response.
                taskResponse = new TaskResponse(Name, Description, "FwDiagnosticFail", startTime, DateTime.UtcNow, Guid.Empty, string.Empty, 4, -1, SolutionType.NA, CommonConstants.EmptyString, 0, string.Empty);
                currentState = StorageStatusId.FixNotRun;
            }

            return (int)currentState;
        }

        /// <summary>
        /// Polls the connector every 100 ms, resending the request marked Running or UserAborted.
        /// Each reply is copied into resultDataContract and its progress is reported.
        /// </summary>
        private void RunTest(CDXDataContract requestDataContract, out CDXDataContract resultDataContract, IProgress<int>? progress = null)
        {
            resultDataContract = new CDXDataContract(requestDataContract);
            do
            {
                System.Threading.Thread.Sleep(100);
                if (CancellationPending)
                {
                    requestDataContract.CoreData.Status = CDXContractStatus.UserAborted;
                }
                else
                {
                    requestDataContract.CoreData.Status = CDXContractStatus.Running;
                }

                var incomingJson = requestDataContract.Serialize();
                string? outputJsonString = Task.Run(async () => await ConnectorHelper.CDXConnection(incomingJson)).Result;

                // A null reply leaves the previous result in place, so the exit checks below test
                // the last known state again.
                if (outputJsonString != null)
                {
                    resultDataContract.Deserialize(outputJsonString);
                    BLStorData.GetInstance().LogOut.Dbg2(55142, $"Received response from CDXConnector for {resultDataContract.CoreData.DeviceInfo.DeviceID} - {outputJsonString}");
                    progress?.Report(resultDataContract.CoreData.StateInfo.Progress);
                }

                //Here we consume the output received from CDXConenctor and take further action based on Status received.
                if ((resultDataContract.CoreData.StateInfo.State == CDXContractStatus.Complete) && (resultDataContract.CoreData.StateInfo.Progress == 100))
                    break;
                // Complete alone does not end the loop; it also needs Progress at 100, so a
                // Complete reply at 90 keeps polling. An Error state ends the loop at once and
                // clears any pending cancellation.
                if (resultDataContract.CoreData.StateInfo.State == CDXContractStatus.Error)
                {
                    CancellationPending = false;
                    break;
                }
            } while (true);
        }

        /// <summary>
        /// Builds the Init request by stamping the converted device model with a fixed task name, a
        /// fixed task ID and this diagnostic's ID, so every run sends the same TaskID. The TaskID
        /// later parsed into the response comes from the connector's reply.
        /// </summary>
        private CDXDataContract ConvertDevcieToDataContract(IDeviceItem device)
        {
            CDXDataContract convertedData = device.ConvertToCDXModel();
            convertedData.CoreData.TaskName = "StorageBL";
            convertedData.CoreData.TaskID = "b1ed027f-f1ef-4b09-a6c2-931d24203e78";
            convertedData.CoreData.Status = CDXContractStatus.Init;
            convertedData.CoreData.DiagnosticInfo = new DiagnosticInfo();
            convertedData.CoreData.DiagnosticInfo.DiagnosticID = StorageDiagnosticId.ToString();
            convertedData.CoreData.DiagnosticInfo.DiagnosticName = "StorageBL";
            return convertedData;
        }

        /// <summary>
        /// Builds a new contract from the incoming one using the same constructor that RunTest uses
        /// for its result.
        /// </summary>
        public static CDXDataContract GetOutputData(CDXDataContract inComing)
        {
            return new CDXDataContract(inComing);
        }
        #region IDiagnostic-implementation
        /// <summary>
        /// Explicit IDiagnostic.Name forwards to Name, which the constructor sets.
        /// </summary>
        string IDiagnostic.Name => Name;

        #endregion
    }
}
