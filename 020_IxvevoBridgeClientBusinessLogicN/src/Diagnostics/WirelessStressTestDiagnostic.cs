/*
 * Runs a wireless stress test on a device by sending a task contract to the CDX connector and
 * polling until the service reports the task as submitted successfully or canceled.
 * RunDiagnosticAsync calls RunDiagnostic, which uses defaults, checks caller-supplied parameters,
 * or returns a mapped input-error response without contacting the connector.
 * ConvertToCustomerContract builds the contract with five task arguments, CallConnector sends it,
 * and SetupContract polls. The final reply is parsed and its return code mapped, leaving a
 * WinDiags error code in a field that RunDiagnosticAsync reads afterwards. Parameters use -1 to
 * mean not set, and every connector log line masks the password.
 */
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using ReturnCodeMapping;
using App.Strings;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class WirelessStressTestDiagnostic : BaseDiagnosticPackage, INetworkDiagnostic 
    {
        public string Description { get; }
        public int DiagnosticId { get; }

        public int NetworkDiagnosticId { get; }
        public Version MinimumFusionVersion { get; set; }
        /// <summary>
        /// SetupContract reads this on each polling cycle; when it is true the next request carries
        /// the cancel status, and SetupContract resets it to false once polling stops.
        /// </summary>
        public bool CancellationPending { get; set; }

        private string _AccessPointName = string.Empty;
        public string AccessPointName
        {
            get
            {
                return _AccessPointName;
            }
            set
            {
                _AccessPointName = value;
            }
        }

        private string _AccessPointPassword = string.Empty;
        public string AccessPointPassword
        {
            get
            {
                return _AccessPointPassword;
            }
            set
            {
                _AccessPointPassword = value;
            }
        }

        private string _IpAddress = string.Empty;
        public string IPAddress
        {
            get
            {
                return _IpAddress;
            }
            set
            {
                _IpAddress = value;
            }
        }

        /// <summary>
        /// -1 means not set. The setter ignores values outside 0 to 30 and keeps the previous
        /// value, so a constructor argument of 45 leaves -1.
        /// </summary>
        private int _Timeout = -1;
        public int Timeout
        {
            get
            {
                return _Timeout;
            }
            set
            {
                if (value >= 0 && value <= 30)
                {
                    _Timeout = value;
                }
            }
        }

        /// <summary>
        /// -1 means not set; the setter ignores values outside 0 to 60000, so passing 90000 to the
        /// constructor leaves -1.
        /// </summary>
        private long _StressTime = -1;
        public long StressTime
        {
            get
            {
                return _StressTime;
            }
            set
            {
                if (value >= 0 && value <= 60000)
                {
                    _StressTime = value;
                }
            }
        }
        /// <summary>
        /// RunDiagnostic fills this from the mapped return code and RunDiagnosticAsync reads it
        /// afterwards; the exception path in RunDiagnostic does not touch it, so there it keeps its
        /// prior value, String.Empty on a new instance.
        /// </summary>
        private string WinDiagsErrorCode = String.Empty;
        /// <summary>
        /// Constructor for the package
        /// </summary>
        /// <param name="setAccessPointName">Specifies the name of the wireless access point to connect to</param>
        /// <param name="setAccessPointPassword">Specifies the password of the wireless access point</param>
        /// <param name="setIpAddress">Specifies the IP Address of the destination</param>
        /// <param name="setTimeout">Specifies the timeout, from 0 to 30</param>
        /// <param name="setStressTime">Specifies the period to test</param>
        /// <returns>Does not have a return value</returns>
        public WirelessStressTestDiagnostic(string setAccessPointName, string setAccessPointPassword, string setIpAddress, int setTimeout,int setStressTime)
        {
            
            Name = Constants.NETWORK_DIAGNOSTIC_NAME_WIRELESS_STRESS_TEST;
            Description = Constants.NETWORK_DIAGNOSTIC_DESCRIPTION_WIRELESS_STRESS_TEST;
            // Fixed identifier for this diagnostic; DiagnosticId is set equal to it.
            this.NetworkDiagnosticId = 4;
            this.DiagnosticId = this.NetworkDiagnosticId;
            MinimumFusionVersion = new Version(1, 59);
            IPAddress = setIpAddress;
            AccessPointName = setAccessPointName;
            AccessPointPassword = setAccessPointPassword;
            // These go through the range-checked setters, so out-of-range arguments stay at -1 and
            // later decide which path RunDiagnostic takes.
            Timeout = setTimeout;
            StressTime = setStressTime;
        }

        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            // Forwards with no progress reporter and an empty instance.
            return await RunDiagnosticAsync(device, null);
        }

        /// <summary>
        /// Runs the wireless stress test diagnostic
        /// builds the data contract with the task arguments supplied by the parent
        /// sends the task off to CDX for processing
        /// waits until the task has completed or been cancelled
        /// and returns the results
        /// </summary>
        /// <param name="device">IDeviceItem deviceItem</param>
        /// <param name="progress">An optional IProgress<int> for status updates</param>
        /// <param name="instance">Not used</param>
        /// <returns>A Task of type BaseDiagnosticResult</returns>
        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int>? progress = null, string instance = "")
        {                                 
            var collectedSolutions = new Dictionary<TaskResponse, List<ISolution>>();
            var solutionList = new List<ISolution>();
            TaskResponse taskResponse = new NullTaskResponse();
            BaseDiagnosticResult? BaseDiagnosticResult = null;
            try
            {
                // The int status from RunDiagnostic is discarded and only its out values are used.
                // It catches its own exceptions and always assigns taskResponse, so the catch
                // below covers failures while building the event or the result.
                _ = RunDiagnostic(out taskResponse, out INetworkSolution solution, device, progress);
                if (solution != null)
                {
                    solutionList.Add((ISolution)solution);
                }
                // The solution list is stored even when it is empty, keyed by the task response.
                collectedSolutions.Add(taskResponse, solutionList);

                var eventInfo = new EventClass(taskResponse);
                // Fixed test identity for the event. The error code comes from WinDiagsErrorCode,
                // so this must run after RunDiagnostic has set it.
                eventInfo.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestId = 21, TestType = 0 });
                eventInfo.SetErrorCode(WinDiagsErrorCode);
                eventInfo.PopulatePassOrFailId();
                BaseDiagnosticResult = new BaseDiagnosticResult(collectedSolutions, device, eventInfo);
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(997, Name + Constants.CRASH_IN_RUN_DIAG_LOC + ex.Message, 0);
            }
            // Null when an exception was caught above.
            return BaseDiagnosticResult;
        }
        private void SetupContract(CDXDataContract customerDataContract, ref CDXDataContract taskResult, IProgress<int>? progress = null)
        {
            // taskResult starts as a contract built from the first reply and is overwritten by
            // each later good reply.
            taskResult = new CDXDataContract(customerDataContract);
            do
            {
                string setCancel;
                // Each cycle waits 300 ms before sending, so polling makes at most about three
                // requests a second and blocks the calling thread the whole time.
                System.Threading.Thread.Sleep(300);
                if (CancellationPending)
                {
                    // A cancel request only changes the status sent back; the loop still waits for
                    // the service to report the canceled state before it ends.
                    customerDataContract.CoreData.Status = Constants.TASK_EXECUTION_RESPONSE_CANCEL;
                }
                else
                {
                    customerDataContract.CoreData.Status = StringTable.LookupString574();
                }
                var incomingJson = customerDataContract.Serialize();
                var response = Task.Run(async () => await ConnectorHelper.CDXConnection(incomingJson)).Result;
                // A null response, or one that is no contract (the connector could not reach the
                // service or the call failed), can never change the state, so polling ends there
                // with the last good reply.
                if (response != null && taskResult.Deserialize(response))
                {
                    // The request contract is refreshed from the same reply, so the next poll
                    // sends back the service's latest state.
                    customerDataContract.Deserialize(response);

                    if (progress != null && taskResult.CoreData?.StateInfo != null)
                    {
                        progress.Report(taskResult.CoreData.StateInfo.Progress);
                    }
                }
                else
                {
                    break;
                }
                //if either the task failed or the user cancled the task, quit the iterator loop
                if (taskResult.CoreData?.StateInfo?.State == Constants.TASK_RESPONSE_SUBMIT_SUCCESSFUL || (setCancel = taskResult.CoreData?.StateInfo?.State) == Constants.TASK_RESPONSE_CANCELED) { break; }
            } while (true);
            // Reset so that a cancel request does not carry over into the next run.
            CancellationPending = false;
        }

        private int RunDiagnostic(out TaskResponse taskResponse, out INetworkSolution solution, IDeviceItem device, IProgress<int>? progress = null)
        {
            solution = null;


            //Handle TaskResponse Properties
            var submitTime = DateTime.UtcNow;
            NetworkStatusId statusId = NetworkStatusId.Undefined;
            string returnMessage = string.Empty;
            string inputContract = string.Empty;
            string resultContract = string.Empty;
            var taskId = Guid.Empty;
            // Default return code, kept until one of the paths below replaces it.
            var returnCode = new ReturnCode(Constants.RETURN_CODE_8204, Constants.EMPTY_STRING, Constants.EMPTY_STRING, Constants.EMPTY_STRING, Constants.EMPTY_STRING, Constants.EMPTY_STRING);
            bool isIPAddressValid = false;

            try
            {
                // When all three parameters are unset, the default path is used. For example,
                // constructor arguments ("ap", "pw", "", 45, 90000) leave the IP empty and both
                // numbers at -1, so the DHCP server address, 30 and 60000 are used. The access
                // point name and password are used as given.
                if (IPAddress == string.Empty && Timeout == -1 && StressTime == -1)
                {
                    //set default parameters
                    string defaultServerAddress = NetworkDiagnosticPackage.GetDhcpServerAddress(device);

                    // On this path the DHCP server address is not checked with IsMatchingPattern.
                    IPAddress = defaultServerAddress;
                    Timeout = 30;
                    StressTime = 60000;

                    var setupCustomerContract = ConvertToCustomerContract(device);
                    if (setupCustomerContract.CoreData.Status == Constants.TASK_EXECUTION_RESPONSE_PERFORM)
                    {
                        inputContract = setupCustomerContract.Serialize();
                        resultContract = CallConnector(inputContract, progress);
                    }
                }
                else
                {
                    // If any one of the three parameters was set, all three must pass: the IP must
                    // satisfy IsMatchingPattern and both numbers must be set.
                    isIPAddressValid = NetworkDiagnosticPackage.IsMatchingPattern(IPAddress);
                    if (isIPAddressValid && Timeout != -1 && StressTime != -1)
                    {
                        var setupCustomerContract = ConvertToCustomerContract(device);
                        if (setupCustomerContract.CoreData.Status == Constants.TASK_EXECUTION_RESPONSE_PERFORM)
                        {
                            inputContract = setupCustomerContract.Serialize();
                            resultContract = CallConnector(inputContract, progress);
                        }
                    }
                    else
                    {
                        // Only the first failing check is reported, in the order IP address,
                        // Timeout, StressTime. For example, a matching IP with Timeout -1 and
                        // StressTime 5000 yields RETURN_CODE_8256, and the connector is never
                        // called.
                        string inputError = Constants.EMPTY_STRING;
                        //don't care what we are passed. If task params are overwritten, just return error, don't run task
                        var customerDataContractNullResult = ConvertToCustomerContract(device);
                        if (!isIPAddressValid)
                        {
                            inputError = Constants.RETURN_CODE_8260;
                        }
                        else if (Timeout == -1)
                        {
                            inputError = Constants.RETURN_CODE_8256;
                        }
                        else if (StressTime == -1)
                        {
                            inputError = Constants.RETURN_CODE_9206;
                        }

                        statusId = NetworkDiagnosticPackage.ParseStatusId(inputError);

                        var sisResCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(inputError);
                        CDXCmnData.GetInstance().LogOut.Normal(0, string.Format(Constants.RUN_DIAG_EXT_RESULT_RC, sisResCode), 0);

                        // The input error code is translated in two steps: BusinessLogicCodeMapper
                        // maps it, then the local code string of that result goes to
                        // ResourceMapper for the network module. That result supplies the
                        // description, the integer code and the WinDiags code.
                        returnCode = new BusinessLogicCodeMapper(sisResCode).GetReturnCode(inputError);
                        sisResCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnCode.Code);
                        BLNICData.GetInstance().LogOut.Dbg1(55133, string.Format(Constants.RUN_DIAG_EXT_RESULT_RC, sisResCode), 0);

                        returnCode = new Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ResourceMapper(sisResCode, Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DiagnosticModule.Network).MapReturnCode();
                        WinDiagsErrorCode = returnCode.WinDiagsCode;
                        System.Guid.TryParse(customerDataContractNullResult.CoreData.TaskID, out taskId);
                        // The error response reports FixNotRun with an empty task ID and task
                        // version.
                        taskResponse = new TaskResponse(Name, Description, returnCode.ErrorDescription, submitTime, DateTime.UtcNow,
                       Guid.Empty, Constants.EMPTY_STRING, (int)NetworkStatusId.FixNotRun, returnCode.CodeAsInt, SolutionType.Undefined, Constants.EMPTY_STRING, 0, Constants.EMPTY_STRING);

                        return (int)NetworkStatusId.FixNotRun;
                    }
                }
                // resultContract holds the connector's first reply, which is logged with the
                // password masked before polling starts.
                CDXCmnData.GetInstance().LogOut.Normal(0, Constants.DIAGNOSTIC_RUN_REQUEST_TO_CDX_CONNECTOR + MaskAccessPointPassword(resultContract), 0);
                System.Threading.Thread.Sleep(100);
                var setupCustomerDataContract = new CDXDataContract();
                setupCustomerDataContract.Deserialize(resultContract);
                var savedCustomerDataContract = new CDXDataContract();

                // Blocks until the service reports success or cancellation, or until a reply
                // cannot be read; savedCustomerDataContract then holds the last good reply.
                SetupContract(setupCustomerDataContract, ref savedCustomerDataContract, progress);

                CDXCmnData.GetInstance().LogOut.Normal(824, Constants.DIAGNOSTIC_EXECUTE_COMPLETE + MaskAccessPointPassword(savedCustomerDataContract.Serialize()), 0);

                resultContract = savedCustomerDataContract.Serialize();
                // The final contract is serialized again and parsed as JSON to extract the return
                // code, status and task ID.
                var networkTask = JSONDeserialization(resultContract);
                // This ParseStatusId result goes into the TaskResponse, while the method's return
                // value uses the first-character classification from JSONDeserialization.
                statusId = NetworkDiagnosticPackage.ParseStatusId(networkTask.internalReturnCode);

                var localCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(networkTask.internalReturnCode);
                CDXCmnData.GetInstance().LogOut.Normal(0, string.Format(Constants.RUN_DIAG_EXT_RESULT_RC, localCode), 0);

                // Same two-step mapping as the input-error path, applied here to the code the
                // service returned.
                returnCode = new BusinessLogicCodeMapper(localCode).GetReturnCode(networkTask.internalReturnCode);
                localCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnCode.Code);
                BLNICData.GetInstance().LogOut.Dbg1(55133, string.Format(Constants.RUN_DIAG_EXT_RESULT_RC, localCode), 0);
                returnCode = new Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ResourceMapper(localCode, Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DiagnosticModule.Network).MapReturnCode();
                WinDiagsErrorCode = returnCode.WinDiagsCode;
                // If the task ID cannot be parsed, taskId is left as Guid.Empty.
                Guid.TryParse(networkTask.taskid.ToString(), out taskId);

                string assemblyVersion = NetworkDiagnosticPackage.GetAssemblyVersion();
                taskResponse = new TaskResponse(Name, Description, returnCode.ErrorDescription, submitTime, DateTime.UtcNow,
                taskId, savedCustomerDataContract.CoreData.TaskVersion, (int)statusId, returnCode.CodeAsInt, SolutionType.Undefined, savedCustomerDataContract.CoreData.DeviceInfo.DUID, savedCustomerDataContract.CoreData.ReturnCode, assemblyVersion);
                return (int)networkTask.statusId;
            }
            catch (Exception e)
            {
                // Any exception from either path ends here, including JSON parse errors and
                // connector failures raised through Result, and the response reports FixNotRun
                // with return code -1.
                CDXCmnData.GetInstance().LogOut.Error(997, Name + Constants.RUN_DIAG_EXT_EXCEPTION + e.Message, 0);
                returnMessage = Constants.RUN_DIAG_EXT_RESULT_EXCEPTION;
                taskResponse = new NetworkTaskResponse(Name, Description, returnMessage, 
                submitTime, DateTime.UtcNow, Guid.Empty, Constants.EMPTY_STRING, NetworkStatusId.FixNotRun, -1, SolutionType.Undefined);
                statusId = NetworkStatusId.FixNotRun;
            }
            return (int)statusId;
            
        }

        private CDXDataContract ConvertToCustomerContract(IDeviceItem deviceItem)
        {
            // Starts from the device's own CDX model. The fields below overwrite task identity and
            // status, and the arguments are appended to any already in the list.
            CDXDataContract customerDataContract = deviceItem.ConvertToCDXModel();
            //Assign fields/variables for hard code here.
            customerDataContract.CoreData.TaskName =  Constants.TASK_NAME_WINDIAG_WIRELESS_STRESS_TEST;
            customerDataContract.CoreData.TaskID = Constants.TASK_ID_WINDIAG_WIRELESS_STRESS_TEST;
            customerDataContract.CoreData.Status = Constants.TASK_EXECUTION_RESPONSE_PERFORM;

            customerDataContract.CoreData.DiagnosticInfo = new DiagnosticInfo();
            customerDataContract.CoreData.DiagnosticInfo.DiagnosticID = Constants.EMPTY_STRING;
            customerDataContract.CoreData.DiagnosticInfo.DiagnosticName = customerDataContract.CoreData.TaskName;


            // Created only when absent, so the NIC data and the argument list always exist before
            // the list is used.
            if (customerDataContract.CoreData.DeviceInfo.NICData == null)
            {
                customerDataContract.CoreData.DeviceInfo.NICData = new NICData();
            }

            if (customerDataContract.CoreData.TaskArguments == null)
            {
                customerDataContract.CoreData.TaskArguments = new TaskArguments();
            }

            
            // Five arguments are appended in a fixed order from the backing fields. Numbers become
            // decimal strings, so an unset Timeout is sent as "-1". The password goes in as plain
            // text, which is why logging passes through MaskAccessPointPassword.
            ArgumentData Param = new ArgumentData();
            Param.TaskArgumentName = Constants.WINDIAGS_WIRELESS_STRESS_TEST_ACCESSPOINTNAME;
            Param.TaskArgumentValue = _AccessPointName;
            customerDataContract.CoreData.TaskArguments.ArgumentList.Add(Param);

            Param = new ArgumentData();
            Param.TaskArgumentName = Constants.WINDIAGS_WIRELESS_STRESS_TEST_ACCESSPOINTPASSWORD;
            Param.TaskArgumentValue = _AccessPointPassword;
            customerDataContract.CoreData.TaskArguments.ArgumentList.Add(Param);

            Param = new ArgumentData();
            Param.TaskArgumentName = Constants.WINDIAGS_WIRELESS_STRESS_TEST_TARGETIPADDRESS;
            Param.TaskArgumentValue = _IpAddress;
            customerDataContract.CoreData.TaskArguments.ArgumentList.Add(Param);

            Param = new ArgumentData();
            Param.TaskArgumentName = Constants.WINDIAGS_WIRELESS_STRESS_TEST_TIMEOUT;
            Param.TaskArgumentValue = _Timeout.ToString();
            customerDataContract.CoreData.TaskArguments.ArgumentList.Add(Param);

            Param = new ArgumentData();
            Param.TaskArgumentName = Constants.WINDIAGS_WIRELESS_STRESS_TEST_STRESSTIME;
            Param.TaskArgumentValue = _StressTime.ToString();
            customerDataContract.CoreData.TaskArguments.ArgumentList.Add(Param);

            return customerDataContract;
        }
        private String CallConnector(string inputContract, IProgress<int>? progress = null)
        {
            var serializedDataContract = inputContract;
            CDXCmnData.GetInstance().LogOut.Normal(0, Constants.DIAGNOSTIC_CONNECTING_TO_CDX + MaskAccessPointPassword(serializedDataContract), 0);
            // Blocks the caller until the connector's asynchronous call finishes and returns its
            // reply string unchanged.
            var resultContract = Task.Run(async () => await ConnectorHelper.CDXConnection(serializedDataContract)).Result;
            return resultContract;
        }

        /// <summary>
        /// Replaces every occurrence of the password, even inside other values: with the password
        /// "net", "network" becomes "********work". If the password or the contract is empty, the
        /// input is returned as it is.
        /// </summary>
        private string MaskAccessPointPassword(string contract)
        {
            if (string.IsNullOrEmpty(contract) || string.IsNullOrEmpty(_AccessPointPassword))
            {
                return contract;
            }
            return contract.Replace(_AccessPointPassword, "********");
        }

        private ParsedResponse JSONDeserialization(string cdxJSONContract)
        {

            ParsedResponse results = new ParsedResponse
            {
                internalReturnCode = string.Empty,
                statusId = NetworkStatusId.Undefined,
                returnMessage = string.Empty,
                taskVersion = string.Empty,
                taskid = Guid.Empty,
            };

            // Invalid JSON makes Parse throw, and the exception reaches the catch in
            // RunDiagnostic.
            var jsonResponse = JObject.Parse(cdxJSONContract);
            // Handles two reply shapes. Without a CoreData key, the fields are read from the
            // return-message object, and if that object is absent the indexer chain throws.
            // Otherwise the whole contract is deserialized.
            if (!jsonResponse.TryGetValue(Constants.CORE_DATA, out _))
            {
                results.internalReturnCode = jsonResponse[Constants.RETURN_MESSAGE][Constants.RET_CODE].ToString();
                results.statusId = GetStatusIdBasedOnReturnCode(results.internalReturnCode);

                results.returnMessage = (string)jsonResponse[Constants.RETURN_MESSAGE][Constants.RET_MESSAGE];
                results.taskVersion = (string)jsonResponse[Constants.RETURN_MESSAGE][Constants.RET_TASK_VERSION];

                Guid.TryParse((string)jsonResponse[Constants.RETURN_MESSAGE][Constants.RET_TASK_ID], out results.taskid);
            }
            else
            {
                var customerDataContract = new CDXDataContract();
                customerDataContract.Deserialize(cdxJSONContract);
                results.returnMessage = customerDataContract.CoreData.ReturnMessage;
                results.taskVersion = customerDataContract.CoreData.TaskVersion;
                results.statusId = GetStatusIdBasedOnReturnCode(Convert.ToString(customerDataContract.CoreData.ReturnCode));
                Guid.TryParse(customerDataContract.CoreData.TaskID, out results.taskid);
                results.internalReturnCode = Convert.ToString(customerDataContract.CoreData.ReturnCode);
            }
            // A null task version from either shape falls back to the default constant.
            results.taskVersion ??= Constants.TASK_VERSION_DEFAULT_VALUE;

            return results;
        }
        private NetworkStatusId GetStatusIdBasedOnReturnCode(string returnCode)
        {
            NetworkStatusId networkStatusId = NetworkStatusId.Undefined;
            // Only the first character decides the status: a code whose leading character matches
            // one of the constants gets that status whatever follows, two different leading
            // characters both give IssueDetected, and any other character gives Undefined. An
            // empty string makes Substring throw.
            string returnCodePrefix = returnCode.Substring(0, 1);
         
            switch (returnCodePrefix)
            {
                case Constants.STATUS_ID_NO_ISSUES_DETECTED:
                    {
                        networkStatusId = NetworkStatusId.NoIssuesDetected;
                        break;
                    }
                case Constants.STATUS_ID_CANCELLED:
                    {
                        networkStatusId = NetworkStatusId.Cancelled;
                        break;
                    }
                case Constants.STATUS_ID_ISSUE_DETECTED_1:
                    {
                        networkStatusId = NetworkStatusId.IssueDetected;
                        break;
                    }
                case Constants.STATUS_ID_ISSUE_DETECTED_2:
                    {
                        networkStatusId = NetworkStatusId.IssueDetected;
                        break;
                    }
                case Constants.STATUS_ID_FIX_NOT_RUN:
                    {
                        networkStatusId = NetworkStatusId.FixNotRun;
                        break;
                    }
            }
            return networkStatusId;
        }


        /// <summary>
        /// Explicit IDiagnostic implementation that exposes the inherited Name.
        /// </summary>
        string IDiagnostic.Name => Name;

        /// <summary>
        /// Uses fields rather than properties so that Guid.TryParse can write taskid through out.
        /// </summary>
        private struct ParsedResponse
        {
            internal string internalReturnCode;
            internal NetworkStatusId statusId;
            internal string returnMessage;
            internal string taskVersion;
            internal Guid taskid;
        }
    }
}
