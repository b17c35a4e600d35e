/*
 * Runs a network ping diagnostic for a device by building a CDX data contract with a target
 * address and timeout, sending it through the CDX connector, and turning the returned JSON into a
 * TaskResponse wrapped in a BaseDiagnosticResult. RunDiagnosticAsync drives the work through
 * RunDiagnosticSync, which picks the target and then calls PopulatedDataContract and RunTaskAsync.
 * When no address and timeout were set, the target is the device's DHCP server; otherwise the
 * user's values are used after validation. The reply is parsed by DeserializeOutputContract and
 * GetStatusId, and raw return codes pass through two mappers. The resulting WinDiags code is kept
 * in a field that RunDiagnosticAsync reads after the synchronous run.
 */
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Newtonsoft.Json.Linq;
using ReturnCodeMapping;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class PingTestDiagnostic : BaseDiagnosticPackage, INetworkDiagnostic
    {
        #region private member

        private bool isUserInput;
        /// <summary>
        /// An empty address together with a timeout of -1 is the nothing-set state that makes
        /// RunDiagnosticSync ping the device's DHCP server instead of a user target.
        /// </summary>
        private string _IPAddress = string.Empty;
        private int _Timeout = -1;
        /// <summary>
        /// WinDiags code from the most recent run; RunDiagnosticSync sets it while mapping the
        /// return code, and on the exception path it keeps whatever value an earlier run left.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;

        #endregion private member

        #region constructor

        /// <summary>
        /// The timeout goes through the Timeout setter, so an out-of-range value leaves -1. For
        /// example, ("", 50) keeps both defaults and the run falls back to the DHCP server, while a
        /// pattern-valid address with 50 ends up rejected as InvalidInput.
        /// </summary>
        public PingTestDiagnostic(string testIPAddress, int setTimeout)
        {
            Name = Resource.BLNetwork_PingTestDiagnostic_DisplayName;
            Description = Resource.BLNetwork_PingTestDiagnostic_Description;
            NetworkDiagnosticId = 1;
            DiagnosticId = NetworkDiagnosticId;
            MinimumFusionVersion = new Version(1, 59);
            Timeout = setTimeout;
            IPAddress = testIPAddress;
        }
        /// <summary>
        /// Leaves the address and timeout at their defaults, so unless they are set later the run
        /// targets the DHCP server with a timeout of 30.
        /// </summary>
        public PingTestDiagnostic()
        {
            Name = Resource.BLNetwork_PingTestDiagnostic_DisplayName;
            Description = Resource.BLNetwork_PingTestDiagnostic_Description;
            NetworkDiagnosticId = 1;
            DiagnosticId = NetworkDiagnosticId;
            MinimumFusionVersion = new Version(1, 52);
        }

        #endregion constructor

        #region IDiagnostic

        string IDiagnostic.Name => Name;

        public string Description { get; }
        public int NetworkDiagnosticId { get; }
        public int DiagnosticId { get; }
        public Version MinimumFusionVersion { get; set; }
        public bool CancellationPending { get; set; }

        #region public property

        public string IPAddress
        {
            get
            {
                return _IPAddress;
            }
            set
            {
                _IPAddress = value;
            }
        }
        public int Timeout
        {
            get
            {
                return _Timeout;
            }
            set
            {
                // Accepts only 0 through 30; any other value, such as 31 or -1, is ignored and the
                // previous timeout stays, so once set the timeout cannot return to -1 through this
                // setter.
                const int minTimeout = 0;
                const int maxTimeout = 31;

                if (value >= minTimeout && value < maxTimeout)
                {
                    _Timeout = value;
                }
            }
        }

        #endregion public property

        #endregion IDiagnostic

        #region public method

        //used for UI scenario
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            // Wraps the synchronous run into a result: the response and any solution go into a
            // one-entry map, and an event is built from the response with fixed WinDiags test info
            // and the stored error code. There is no await, so the whole run, including the
            // blocking connector call, executes on the caller's thread. Any exception is logged
            // and null is returned.
            var runChecksResults = new Dictionary<TaskResponse, List<ISolution>>();
            var solutions = new List<ISolution>();
            // Placeholder only; the out parameter of RunDiagnosticSync replaces it.
            var taskResponse = new NullTaskResponse() as TaskResponse;
            BaseDiagnosticResult diagnosticResult = null;

            try
            {
                RunDiagnosticSync(out taskResponse, out var winSolution, device);

                // When no solution comes back the list stays empty, but the response is still
                // added to the map.
                if (winSolution != null)
                {
                    solutions.Add(winSolution);
                }

                runChecksResults.Add(taskResponse, solutions);
                var diagnosticEvent = new EventClass(taskResponse);
                diagnosticEvent.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                {
                    TestId = 25,
                    TestType = 0,
                });
                // Must follow RunDiagnosticSync, which sets WinDiagsErrorCode as it maps the
                // return code.
                diagnosticEvent.SetErrorCode(WinDiagsErrorCode);
                diagnosticEvent.SetServiceCode(string.Empty);
                diagnosticEvent.PopulatePassOrFailId();
                diagnosticResult = new BaseDiagnosticResult(runChecksResults, device, diagnosticEvent);
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)DebugCodes.InnerError, $"{Resource.BLNetwork_NetworkDiagnosticPackage_Exception_InnerException}{ex.Message}");
            }
            return diagnosticResult;
        }

        #endregion public method

        #region private member

        #region run diagnostic sync

        private IXVEVO.Vision.Models.CDX.CDXDataContract PopulatedDataContract(IDeviceItem deviceItem)
        {
            // Starts from the device's CDX model and stamps the ping task's name, id and status
            // from resources; the diagnostic info reuses the task name just set.
            var contract = deviceItem.ConvertToCDXModel();
            contract.CoreData.TaskName = Resource.BLNetwork_PingTestDiagnostic_TaskName;
            contract.CoreData.TaskID = Resource.BLNetwork_PingTestDiagnostic_TaskId;
            contract.CoreData.Status = Resource.BLNetwork_PingTestDiagnostic_Status;

            contract.CoreData.DiagnosticInfo = new IXVEVO.Vision.Models.CDX.DiagnosticInfo
            {
                DiagnosticID = Resource.BLNetwork_PingTestDiagnostic_Alphanumerical_ID,
                DiagnosticName = contract.CoreData.TaskName
            };
            // When the model has no NIC data, device properties are collected and the WMI index
            // number is read from them into the new NIC data.
            if (contract.CoreData.DeviceInfo.NICData is null)
            {
                contract.CoreData.DeviceInfo.NICData = new IXVEVO.Vision.Models.CDX.NICData();
                (deviceItem) = DeviceCollector.CollectSystemDevicesProperties(deviceItem);
                contract.CoreData.DeviceInfo.NICData.NICWmiIndexNumber = BLNICData.GetInstance().ConvertToInt(deviceItem.DeviceProperties.GetValueByName(Resource.BLNetwork_DeviceProperties_NICWmiIndexNumberValue));
            }

            // The arguments below are appended, so the holder of the argument list must exist
            // first.
            if (contract.CoreData.TaskArguments is null)
            {
                contract.CoreData.TaskArguments = new IXVEVO.Vision.Models.CDX.TaskArguments();
            }

            // Reads the backing fields directly, so IPAddress and Timeout must be set before the
            // contract is built; the timeout is written as text, e.g. 30 becomes "30".
            var taIPAddress = new IXVEVO.Vision.Models.CDX.ArgumentData();
            taIPAddress.TaskArgumentName = Resource.BLNetwork_PingTestDiagnostic_Argument1_Name;
            taIPAddress.TaskArgumentValue = _IPAddress;
            contract.CoreData.TaskArguments.ArgumentList.Add(taIPAddress);

            var taTimeout = new IXVEVO.Vision.Models.CDX.ArgumentData();
            taTimeout.TaskArgumentName = Resource.BLNetwork_PingTestDiagnostic_Argument2_Name;
            taTimeout.TaskArgumentValue = _Timeout.ToString();
            contract.CoreData.TaskArguments.ArgumentList.Add(taTimeout);

            return contract;
        }

        /// <summary>
        /// Assigns response on each of its three paths: invalid input, a completed connector call,
        /// or an exception. The returned int is a NetworkStatusId; on success it comes from
        /// GetStatusId on the reply, while the response's status code comes from
        /// NetworkDiagnosticPackage.ParseStatusId.
        /// </summary>
        private int RunDiagnosticSync(out TaskResponse response, out INetworkSolution networkSolution, IDeviceItem device)
        {
            networkSolution = null;
            // Start time recorded once and reported as the execution start on every response.
            var dt = DateTime.UtcNow;

            string inputContract = string.Empty;
            NetworkStatusId statusId = NetworkStatusId.Undefined;

            string testIPAddress;
            System.Guid taskIDGuid = System.Guid.Empty;
            string outputJson = string.Empty;

            // Initial code with empty fields, so the exception path has a code to report if
            // mapping never ran.
            var rc = new ReturnCode(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            bool isValidIPAddress = false;

            try
            {
                // Both defaults mean nothing was set: the device's DHCP server becomes the target
                // with a timeout of 30.
                if (IPAddress == string.Empty && Timeout == -1)
                {
                    testIPAddress = NetworkDiagnosticPackage.GetDhcpServerAddress(device);
                    IPAddress = testIPAddress;
                    Timeout = 30;
                    try
                    {
                        inputContract = PopulatedDataContract(device).Serialize();
                    }
                    finally
                    {
                        // The defaults are restored even if building the contract throws, so the
                        // next run again takes this DHCP branch instead of treating the borrowed
                        // address as user input.
                        _IPAddress = string.Empty;
                        _Timeout = -1;
                    }
                    outputJson = RunTaskAsync(inputContract);
                }
                else
                {
                    // User-supplied values: the address must match the pattern and the timeout
                    // must have been accepted by the setter before the connector is called.
                    isValidIPAddress = NetworkDiagnosticPackage.IsMatchingPattern(IPAddress);

                    if (isValidIPAddress && (Timeout != -1))
                    {
                        inputContract = PopulatedDataContract(device).Serialize();
                        outputJson = RunTaskAsync(inputContract);
                    }
                    else
                    {
                        // Invalid input never reaches the connector; the contract is built only to
                        // read its task id.
                        var returnCode = string.Empty;
                        var mappedReturnCode = PopulatedDataContract(device);

                        if (!isValidIPAddress)
                        {
                            // An invalid address takes precedence over an unset timeout when both
                            // are wrong.
                            returnCode = Resource.BLNetwork_NetworkDiagnosticPackage_ReturnCode_InputIPInvalidation;
                        }
                        else if (Timeout == -1)
                        {
                            returnCode = Resource.BLNetwork_NetworkDiagnosticPackage_ReturnCode_DefaultValueInvalidation;
                        }

                        statusId = NetworkDiagnosticPackage.ParseStatusId(returnCode);
                        // Same two-stage mapping as the success path: the raw code becomes a local
                        // code for BusinessLogicCodeMapper. Its result is converted again and
                        // passed to ResourceMapper for the NetworkBL module, which supplies the
                        // description, numeric code and WinDiags code.
                        var localReturnCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnCode);
                        CDXCmnData.GetInstance().LogOut.Normal(0, string.Format(Resource.BLNetwork_NetworkDiagnosticPackage_ReturnCode, localReturnCode));
                        rc = new BusinessLogicCodeMapper(localReturnCode).GetReturnCode(returnCode);

                        localReturnCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(rc.Code);
                        BLNICData.GetInstance().LogOut.Dbg1(55133, string.Format(Resource.BLNetwork_NetworkDiagnosticPackage_ReturnCode, localReturnCode));

                        rc = new ResourceMapper(localReturnCode, Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DiagnosticModule.NetworkBL).MapReturnCode();
                        WinDiagsErrorCode = rc.WinDiagsCode;

                        // Leaves Guid.Empty when the task id does not parse as a Guid.
                        System.Guid.TryParse(mappedReturnCode.CoreData.TaskID, out taskIDGuid);
                        response = new TaskResponse(
                         Name,               // Name of Task
                         Description,        // Description
                         rc.ErrorDescription, // Status string displayed by Diagnostic
                         dt,                  // Diagnostic execution start time
                         DateTime.UtcNow,     // Diagnostic execution end time
                         System.Guid.Empty,   // Diagnostic's Guid
                         "",                  // Task version?
                         (int)NetworkStatusId.InvalidInput, // Status Code
                         rc.CodeAsInt,
                         SolutionType.None,   //Currently no available solution
                         Resource.BLNetwork_NetworkDiagnosticId,
                         0,                   //App specific modifier
                         string.Empty
                     );

                       // Returns early, so the connector and reply parsing below never run for
                       // invalid input.
                       return (int)NetworkStatusId.InvalidInput;
                    }
                }

                CDXCmnData.GetInstance().LogOut.Normal(0, Resource.BLNetwork_DiagnosticOutputContract + outputJson);

                // Populate the result!
                var inputOutput = DeserializeOutputContract(outputJson);

                // The reply's raw return code drives both the status id and the two-stage mapping
                // that yields the displayed description and WinDiags code.
                statusId = NetworkDiagnosticPackage.ParseStatusId(inputOutput.internalReturnCode);
                var localInternalReturnCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(inputOutput.internalReturnCode);
                CDXCmnData.GetInstance().LogOut.Normal(0, string.Format(Resource.BLNetwork_NetworkDiagnosticPackage_ReturnCode, localInternalReturnCode));
                rc = new BusinessLogicCodeMapper(localInternalReturnCode).GetReturnCode(inputOutput.internalReturnCode);
                localInternalReturnCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(rc.Code);
                BLNICData.GetInstance().LogOut.Dbg1(55133, string.Format(Resource.BLNetwork_NetworkDiagnosticPackage_ReturnCode, localInternalReturnCode));
                rc = new ResourceMapper(localInternalReturnCode, DiagnosticModule.NetworkBL).MapReturnCode();
                WinDiagsErrorCode = rc.WinDiagsCode;
                // Parses the Guid's own text, so taskIDGuid ends up equal to the reply's task id,
                // or Guid.Empty if the reply had none.
                System.Guid.TryParse(inputOutput.taskid.ToString(), out taskIDGuid);

                response = new TaskResponse(
                        Name,               // Name of Task
                        Description,        // Description
                        rc.ErrorDescription, // Status string displayed by Diagnostic
                        dt,                  // Diagnostic execution start time
                        DateTime.UtcNow,     // Diagnostic execution end time
                        taskIDGuid,          // Diagnostic's Guid
                        inputOutput.taskVersion,          // Task version
                        (int)statusId,       // Status Code
                        rc.CodeAsInt,       // Return Code
                        SolutionType.None,   // Currently no available solution
                        Resource.BLNetwork_NetworkDiagnosticId,
                        0,                   // App specific modifier
                        string.Empty
                    );

                // Returns the status that GetStatusId derived from the first digit of the return
                // code, computed separately from the response's status code.
                return (int)inputOutput.statusId;
            }
            catch (Exception ex)
            {
                // Populate the Result with info about an exception

                CDXCmnData.GetInstance().LogOut.Error(0, Resource.BLPrintTray_InnerException + ex.Message);
                // Exceptions from any step, including a failed connector call, JSON parsing or a
                // missing field, end here with FixNotRun; rc holds the last mapped code, or the
                // initial empty one if mapping had not run yet.
                response = new TaskResponse(
                     Name,               // Name of Task
                     Description,        // Description
                     Resource.BLNetwork_NetworkDiagnosticPackage_ExceptionDescription,
                     dt,                  // Diagnostic execution start time
                     DateTime.UtcNow,     // Diagnostic execution end time
                     System.Guid.Empty,   // Diagnostic's Guid
                     string.Empty,        // Task version?
                     (int)NetworkStatusId.FixNotRun, // Status Code
                     rc.CodeAsInt,
                     SolutionType.None,   // Currently no available solution
                     Resource.BLNetwork_NetworkDiagnosticId,
                     0,                   // App specific modifier
                     string.Empty
                 );

                return (int)NetworkStatusId.FixNotRun;
            }
        }

        /// <summary>
        /// Blocks until the connector replies; running the call through Task.Run keeps the awaited
        /// continuation off the caller's synchronization context, and a failure surfaces as an
        /// AggregateException caught in RunDiagnosticSync.
        /// </summary>
        private string RunTaskAsync(string inputContract)
        {
            CDXCmnData.GetInstance().LogOut.Normal(0, Resource.BLNetwork_DiagnosticInputContract + inputContract);
            return Task.Run(async () =>
            {
                return await Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK.ConnectorHelper.CDXConnection(inputContract);
            }).Result;
        }

        private ParsedResult DeserializeOutputContract(string outputJson)
        {
            // Defaults cover any field the reply does not set.
            var returnOutput = new ParsedResult { internalReturnCode = string.Empty, statusId = NetworkStatusId.Undefined, returnMessage = string.Empty, taskVersion = string.Empty, taskid = Guid.Empty };
            var jsonErrorResult = JObject.Parse(outputJson);

            // Handles two reply shapes: without the results-of-task key at the top level, values
            // are read from the nested ping outbound object; with it, the whole reply is
            // deserialized as a CDX data contract.
            if (!jsonErrorResult.TryGetValue(Resource.BLNetwork_NetworkDiagnosticPackage_ResultsofTask, out _))
            {
                // A missing key yields null from the indexer and throws here, which the caller's
                // catch turns into FixNotRun.
                returnOutput.internalReturnCode = jsonErrorResult[Resource.BLNetwork_PingTestOutboundContract][Resource.BLNetwork_PingTestOutboundContract_ReturnCode].ToString();
                returnOutput.statusId = GetStatusId(returnOutput.internalReturnCode);
                returnOutput.returnMessage = (string)jsonErrorResult[Resource.BLNetwork_PingTestOutboundContract][Resource.BLNetwork_PingTestOutboundContract_ReturnMsg];
                returnOutput.taskVersion = (string)jsonErrorResult[Resource.BLNetwork_PingTestOutboundContract][Resource.BLNetwork_PingTestOutboundContract_TaskVersion];
                // taskid is a struct field, which lets it be passed directly as the out argument.
                Guid.TryParse((string)jsonErrorResult[Resource.BLNetwork_PingTestOutboundContract][Resource.BLNetwork_PingTestOutboundContract_TaskID], out returnOutput.taskid);
            }
            else
            {
                var deserializedOutboundContract = new IXVEVO.Vision.Models.CDX.CDXDataContract();
                deserializedOutboundContract.Deserialize(outputJson);

                returnOutput.returnMessage = deserializedOutboundContract.CoreData.ReturnMessage;
                returnOutput.taskVersion = deserializedOutboundContract.CoreData.TaskVersion;
                returnOutput.statusId = GetStatusId(deserializedOutboundContract.CoreData.ReturnCode.ToString());
                Guid.TryParse(deserializedOutboundContract.CoreData.TaskID, out returnOutput.taskid);
                returnOutput.internalReturnCode = deserializedOutboundContract.CoreData.ReturnCode.ToString();
            }

            // A reply without a task version is reported as "N/A".
            returnOutput.taskVersion = returnOutput.taskVersion == null ? "N/A" : returnOutput.taskVersion;
            return returnOutput;
        }

        /// <summary>
        /// Maps a return code by its first character: "0" gives NoIssuesDetected, "1" Cancelled,
        /// "2" IssueDetected, "3" FixNotRun, and anything else stays Undefined; for example "20013"
        /// becomes IssueDetected.
        /// </summary>
        private NetworkStatusId GetStatusId(string diagnosticReturnCode)
        {
            NetworkStatusId statusId = NetworkStatusId.Undefined;

            switch (diagnosticReturnCode.Substring(0, 1))
            {
                case "0":
                    statusId = NetworkStatusId.NoIssuesDetected;
                    break;
                case "1":
                    statusId = NetworkStatusId.Cancelled;
                    break;
                case "2":
                case "":
                    statusId = NetworkStatusId.IssueDetected;
                    break;
                case "3":
                    statusId = NetworkStatusId.FixNotRun;
                    break;
                default:
                    break;
            }

            return statusId;
        }

        #endregion run diagnostic sync

        /// <summary>
        /// Carries the parsed reply fields from DeserializeOutputContract back to
        /// RunDiagnosticSync.
        /// </summary>
        private struct ParsedResult
        {
            internal string internalReturnCode;
            internal NetworkStatusId statusId;
            internal string returnMessage;
            internal string taskVersion;
            internal Guid taskid;
        }

        #endregion private member
    }
}
