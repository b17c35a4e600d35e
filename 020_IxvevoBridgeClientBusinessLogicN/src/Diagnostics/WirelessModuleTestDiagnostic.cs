/*
 * Runs a wireless module test on a device by sending a CDX request that carries the access point
 * name and password, then turning the JSON reply into a TaskResponse and event data.
 * RunDiagnosticAsync calls RunWirelessTest synchronously. That method builds the request with
 * GetContract, blocks on CallCDX, reads the reply with Parse and MapNetworkStatusId, and maps the
 * return code through BusinessLogicCodeMapper and ResourceMapper. RunWirelessTest leaves the
 * mapped WinDiags code in the instance field WinDiagsErrorCode, which RunDiagnosticAsync reads
 * straight afterwards, so overlapping runs on one instance share that field.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Models.HardwareInfo;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NIC = IXVEVO.Vision.HW.Devices.Network;
using IXVEVO.Vision.Models.CDX.CDXHwInfo;
using Ixvevo.Bridge.Client.SDKs.NetworkSDK;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class WirelessModuleTestDiagnostic : BaseDiagnosticPackage, INetworkDiagnostic, IDiagnostic
    {
        /// <summary>
        /// Both credentials start empty and are replaced only by the constructor's check or by the
        /// public setters.
        /// </summary>
        string _AccessPointName = "";
        string _AccessPointPassword = "";

        /// <summary>
        /// Written only on the success path of RunWirelessTest; when that method catches an
        /// exception, it keeps whatever value an earlier run left, which is empty on the first run.
        /// </summary>
        string WinDiagsErrorCode = string.Empty;

        public WirelessModuleTestDiagnostic(string setAccessPointName, string setAccessPointPassword)
        {
            Name = Ixvevo.Bridge.Client.BusinessLogic.Resources.DiagnosticsStrings.WirelessModuleTestDiagnostic_Name;
            Description = Ixvevo.Bridge.Client.BusinessLogic.Resources.DiagnosticsStrings.WirelessModuleTestDiagnostic_Description;
            // The same id serves as both the network diagnostic id and the general diagnostic id.
            NetworkDiagnosticId = 7;
            DiagnosticId = NetworkDiagnosticId;
            MinimumFusionVersion = new Version(1, 59);
            // The password is taken only together with a non-blank name. For example, a name of "
            // " leaves both fields empty, while a name "Lab" with a null password stores null as
            // the password.
            if (setAccessPointName != null && setAccessPointName.Trim().Length > 0)
            {
                _AccessPointName = setAccessPointName;
                _AccessPointPassword = setAccessPointPassword;
            }
        }
        public string Description { get; }
        public int NetworkDiagnosticId { get; }
        public int DiagnosticId { get; }
        public Version MinimumFusionVersion { get; set; }
        public bool CancellationPending { get; set; }

        public string AccessPointName
        {
            get { return _AccessPointName; }
            set { _AccessPointName = value; }
        }
        public string AccessPointPassword
        {
            get { return _AccessPointPassword; }
            set { _AccessPointPassword = value; }
        }

        /// <summary>
        /// Nothing here is awaited, so the work runs synchronously on the caller's thread. If
        /// anything in the try block throws, the exception is only logged and the method returns
        /// null.
        /// </summary>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            var solutions = new Dictionary<TaskResponse, List<ISolution>>();
            var networkSolutions = new List<ISolution>();
            var taskResponse = (TaskResponse)new NullTaskResponse();

            BaseDiagnosticResult previewResult = null;
            try
            {
                // The int status that RunWirelessTest returns is discarded here; only the out
                // values are used.
                RunWirelessTest(out taskResponse, out var networkSolution, device);
                if (networkSolution != null) { networkSolutions.Add(networkSolution); }
                // The solutions map is keyed by the task response, so each result holds one entry.
                solutions.Add(taskResponse, networkSolutions);
                var eventClass = new EventClass(taskResponse);
                eventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestId = 21, TestType = 0, });
                eventClass.SetErrorCode(WinDiagsErrorCode);
                eventClass.SetServiceCode(string.Empty);
                eventClass.PopulatePassOrFailId();
                previewResult = new BaseDiagnosticResult(solutions, device, eventClass);
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(997, $"{Name} threw an exception -> {ex.Message}");
            }
            return previewResult;
        }

        /// <summary>
        /// Builds the request contract from the device's CDX model. It creates NICData and
        /// TaskArguments when they are missing, so later code can dereference them, and appends two
        /// arguments in order: the access point name, then the password.
        /// </summary>
        private CDXDataContract GetContract(IDeviceItem device)
        {
            CDXDataContract contract = device.ConvertToCDXModel();
            contract.CoreData.TaskName = Ixvevo.Bridge.Client.BusinessLogic.Resources.DiagnosticsStrings.WirelessModuleTestDiagnostic_Name;
            contract.CoreData.TaskID = DiagnosticsStrings.WIRELESSMODULETEST_TASKID;
            contract.CoreData.Status = DiagnosticsStrings.WlanFlowDiagnostic_Status;
            contract.CoreData.DiagnosticInfo = new DiagnosticInfo();
            contract.CoreData.DiagnosticInfo.DiagnosticID = string.Empty;
            contract.CoreData.DiagnosticInfo.DiagnosticName = contract.CoreData.TaskName;

            if (contract.CoreData.DeviceInfo.NICData == null) { contract.CoreData.DeviceInfo.NICData = new NICData(); }

            if (contract.CoreData.TaskArguments == null) { contract.CoreData.TaskArguments = new TaskArguments(); }
            ArgumentData arguments = new ArgumentData();
            arguments.TaskArgumentName = DiagnosticsStrings.TEST_ARGUMENT_NAME;
            arguments.TaskArgumentValue = _AccessPointName;
            contract.CoreData.TaskArguments.ArgumentList.Add(arguments);

            arguments = new ArgumentData();
            arguments.TaskArgumentName = DiagnosticsStrings.TEST_ARGUMENT_PASSWORD;
            arguments.TaskArgumentValue = _AccessPointPassword;
            contract.CoreData.TaskArguments.ArgumentList.Add(arguments);

            return contract;
        }

        private int RunWirelessTest(out TaskResponse taskResponse, out INetworkSolution solution, IDeviceItem device)
        {
            solution = null;
            DateTime startTimeUTC = DateTime.UtcNow;
            string requestJson;

            requestJson = string.Empty;
            NetworkStatusId statusId = NetworkStatusId.Undefined;
            string returnMessage = string.Empty;
            string responseOp = string.Empty;
            Guid parsedTaskID = Guid.Empty;
            ReturnCode statusCode = new ReturnCode(DiagnosticsConstants.Response.STATUS_CODE_RETURNED_FROM_CLIENT_FAILED, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            try
            {
                requestJson = GetContract(device).Serialize();
                // Running CallCDX on the thread pool and blocking on Result keeps its internal
                // await off the caller's synchronization context. Any failure surfaces as an
                // AggregateException, which the catch below logs by its message.
                responseOp = Task.Run(() => CallCDX(requestJson)).Result;

                CDXCmnData.GetInstance().LogOut.Normal(0, DiagnosticsStrings.CDXResponse + responseOp);

                var parseResult = Parse(responseOp);

                // The status stored in the TaskResponse comes from ParseStatusId, while the value
                // this method returns comes from parseResult.statusId set by MapNetworkStatusId.
                // The two are derived separately from the same code.
                statusId = NetworkDiagnosticPackage.ParseStatusId(parseResult.internalReturnCode);

                string strReturnCode = string.Empty;

                strReturnCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(parseResult.internalReturnCode);
                CDXCmnData.GetInstance().LogOut.Normal(0, String.Format(DiagnosticsStrings.CDXOutputReturnCode, strReturnCode));

                // Mapping happens in two stages. The business-logic mapper converts the raw code,
                // then ResourceMapper turns its local code string into the final ReturnCode, which
                // supplies the description, the numeric code and the WinDiags code.
                statusCode = new BusinessLogicCodeMapper(strReturnCode).GetReturnCode(parseResult.internalReturnCode);
                strReturnCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(statusCode.Code);
                BLNICData.GetInstance().LogOut.Dbg1(55133, String.Format(DiagnosticsStrings.CDXOutputReturnCode, strReturnCode));
                ResourceMapper resourceMapper = new ResourceMapper(strReturnCode, DiagnosticModule.Network);
                statusCode = resourceMapper.MapReturnCode();

                WinDiagsErrorCode = statusCode.WinDiagsCode;
                // taskid is already a Guid, so this round trip through its string form yields the
                // same value.
                Guid.TryParse(parseResult.taskid.ToString(), out parsedTaskID);

                taskResponse = new TaskResponse(
                    Name,
                    Description,
                    statusCode.ErrorDescription,
                    startTimeUTC, DateTime.UtcNow,
                    parsedTaskID, parseResult.taskVersion,
                    (int)statusId,
                    statusCode.CodeAsInt, SolutionType.Undefined,
                    string.Empty, 0, string.Empty);

                return (int)parseResult.statusId;
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(997, $"Diagnostic Engine threw exception -> {ex.Message}");
                returnMessage = DiagnosticsStrings.WlanFlowDiagnostic_Exception;
                // On failure the response carries FixNotRun, code -1 and an empty task id, yet the
                // method returns IssueDetected, so the returned int and the response status differ
                // on this path.
                taskResponse = new NetworkTaskResponse(
                    Name,
                    Description,
                    returnMessage,
                    startTimeUTC, DateTime.UtcNow,
                    Guid.Empty, string.Empty,
                    NetworkStatusId.FixNotRun,
                    -1, SolutionType.Undefined);

                statusId = NetworkStatusId.IssueDetected;
            }

            return (int)statusId;
        }

        /// <summary>
        /// Accepts two reply shapes, chosen by whether the top-level object has the CALLID key.
        /// Without it, the fields are read from the nested RESPONSEOP object. If RESPONSEOP or its
        /// return code is missing, the indexing throws, and RunWirelessTest catches that. With the
        /// key, the whole reply is deserialized as a CDXDataContract.
        /// </summary>
        private WlanModuleTestResponse Parse(string responseOp)
        {
            var parseResult = new WlanModuleTestResponse
            {
                internalReturnCode = string.Empty,
                statusId = NetworkStatusId.Undefined,
                returnMessage = string.Empty,
                taskVersion = string.Empty,
                taskid = Guid.Empty
            };

            var jsonObject = JObject.Parse(responseOp);
            if (!jsonObject.TryGetValue(DiagnosticsStrings.CALLID, out var result))
            {
                parseResult.internalReturnCode = jsonObject[DiagnosticsStrings.RESPONSEOP][DiagnosticsStrings.RETURNCODE].ToString();
                parseResult.statusId = MapNetworkStatusId(parseResult.internalReturnCode);
                parseResult.returnMessage = (string)jsonObject[DiagnosticsStrings.RESPONSEOP][DiagnosticsStrings.RETURNMESSAGE];
                parseResult.taskVersion = (string)jsonObject[DiagnosticsStrings.RESPONSEOP][DiagnosticsStrings.TASKVERSION];
                // TryParse leaves taskid as Guid.Empty when the value is missing or not a valid
                // GUID.
                Guid.TryParse((string)jsonObject[DiagnosticsStrings.RESPONSEOP][DiagnosticsStrings.TASKID], out parseResult.taskid);
            }
            else
            {
                var cdxResult = new CDXDataContract();
                cdxResult.Deserialize(responseOp);
                parseResult.returnMessage = cdxResult.CoreData.ReturnMessage;
                parseResult.taskVersion = cdxResult.CoreData.TaskVersion;
                parseResult.statusId = MapNetworkStatusId(cdxResult.CoreData.ReturnCode.ToString());
                Guid.TryParse(cdxResult.CoreData.TaskID, out parseResult.taskid);
                parseResult.internalReturnCode = cdxResult.CoreData.ReturnCode.ToString();
            }
            // A null task version from either shape falls back to the default TaskVersion string.
            parseResult.taskVersion = parseResult.taskVersion ?? DiagnosticsStrings.TaskVersion;

            return parseResult;
        }

        /// <summary>
        /// Only the first character of the return code decides the status. For example, a code that
        /// begins with the TWO or THREE constant maps to IssueDetected, and any unmatched first
        /// character maps to Undefined. An empty string makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private NetworkStatusId MapNetworkStatusId(string returnCode)
        {
            NetworkStatusId statusId = NetworkStatusId.Undefined;
            var code = returnCode.Substring(0, 1);
            switch (code)
            {
                case DiagnosticsStrings.ZERO:
                    statusId = NetworkStatusId.NoIssuesDetected;
                    break;
                case DiagnosticsStrings.ONE:
                    statusId = NetworkStatusId.Cancelled;
                    break;
                case DiagnosticsStrings.TWO:
                    statusId = NetworkStatusId.IssueDetected;
                    break;
                case DiagnosticsStrings.THREE:
                    statusId = NetworkStatusId.IssueDetected;
                    break;
                case DiagnosticsStrings.FOUR:
                    statusId = NetworkStatusId.FixNotRun;
                    break;
                default:
                    break;
            }
            return statusId;
        }

        /// <summary>
        /// Sends the serialized request through ConnectorHelper.CDXConnection and returns its reply
        /// string unchanged.
        /// </summary>
        async Task<string> CallCDX(string requestJson)
        {
            string op = "";
            string setCDX = requestJson;
            var nwCall = ConnectorHelper.CDXConnection(setCDX);

            op = await nwCall;

            return op;
        }

        /// <summary>
        /// The explicit interface implementation exposes the base class Name to IDiagnostic
        /// callers.
        /// </summary>
        string IDiagnostic.Name { get { return base.Name; } }
    }

    /// <summary>
    /// Holds the fields pulled from a CDX reply. They are plain fields rather than properties so
    /// that Parse can pass taskid directly as an out argument to Guid.TryParse.
    /// </summary>
    struct WlanModuleTestResponse
    {
        internal string internalReturnCode;
        internal NetworkStatusId statusId;
        internal string returnMessage;
        internal string taskVersion;
        internal Guid taskid;
    }
}
