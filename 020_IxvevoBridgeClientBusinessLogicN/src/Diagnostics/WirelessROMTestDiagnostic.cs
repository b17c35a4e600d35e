using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using System;
using System.Collections.Generic;
using IXVEVO.Vision.Models.CDX;
using System.Threading.Tasks;
using System.Threading;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics {
    /// <summary>
    ///     Used to run the wireless ROM test CDX task.
    /// </summary>
    public class WirelessROMTestDiagnostic : BaseDiagnosticPackage, INetworkDiagnostic {
        #region Members
        /// <summary>
        /// Diagnostic package description
        /// </summary>
        public String Description { get; }
        /// <summary>
        /// Diagnostic package id
        /// </summary>
        public int NetworkDiagnosticId { get; }
        /// <summary>
        /// diagnostic package id
        /// </summary>
        public int DiagnosticId { get; }
        /// <summary>
        /// The minimum fusion version needed to run.
        /// </summary>
        public new Version MinimumFusionVersion { get; set; }
        public bool CancellationPending { get; set; }
        private string winDiagsErrorCode = string.Empty;
        private string _MACAddress = String.Empty;
        public String MACAddress {
            get {
                return _MACAddress;
            }
            set {
                _MACAddress = value;
            }
        }
        private string _MACRegex = String.Empty;
        public String MACRegex {
            get {
                return _MACRegex;
            }
            set {
                _MACRegex = value;
            }
        }
        string IDiagnostic.Name => this.Name;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="macAddress"></param>
        public WirelessROMTestDiagnostic(string macAddress, string macReg) {
            base.Name = "WirelessROMTest";
            this.Description = Resources.NetworkValidationLogs.WirelessROMTest_Description;
            this.NetworkDiagnosticId = (int)DiagnosticModule.WirelessROMTest;
            this.DiagnosticId = this.NetworkDiagnosticId;
            // Minimum service version needed to run this diagnostic.
            this.MinimumFusionVersion = new Version(1, 59);
            this._MACAddress = macAddress;
            this._MACRegex = macReg;
        }

        public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress = null, string instance = "") {
            Dictionary<TaskResponse, List<ISolution>> MyDictionaryInfo = new Dictionary<TaskResponse, List<ISolution>>();
            List<ISolution> MySolutions = new List<ISolution>();
            TaskResponse myResponse = new NullTaskResponse();
            BaseDiagnosticResult returnObject = null;
            try {
                // Execute the diagnostic in the executing assembly
                this.RunNWDiagnostics(out myResponse, out INetworkSolution workingONetworkSoln, device, progress); 
                // A null solution is left out, so the list can be empty. RunNWDiagnostics as
                // written always sets the solution to null.
                if (workingONetworkSoln != null) {
                    MySolutions.Add(workingONetworkSoln);
                }
                // The response is the dictionary key. Each call builds a new dictionary, so there
                // is only ever one entry.
                MyDictionaryInfo.Add(myResponse, MySolutions);

                EventClass eventClass = new EventClass(myResponse);
                // Fixed WinDiags identifiers for this test. The error code stored by
                // RunNWDiagnostics is set on the event next, and it stays empty if mapping failed.
                eventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestId = 25, TestType = 2 });
                eventClass.SetErrorCode(winDiagsErrorCode);
                eventClass.PopulatePassOrFailId();

                returnObject = new BaseDiagnosticResult(MyDictionaryInfo, device, eventClass);
            }
            catch (Exception ex) {
                // Errors are logged and not rethrown, so callers get null instead of a result.
                CDXCmnData.GetInstance().LogOut.Error((int)ExceptionIdentifier.StartAsyncRunDiagOutsCDX, string.Concat(this.Name, Resources.NetworkValidationLogs.GeneralException, ex.Message));
            }
            return returnObject;
        }

        /// <summary>
        /// Not supported by this diagnostic.
        /// </summary>
        /// <exception cref="NotSupportedException"></exception>
        public Task<BaseDiagnosticResult> RunDiagnosticAsync() {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported by this diagnostic.
        /// </summary>
        /// <exception cref="NotSupportedException"></exception>
        public Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds the CDX data given an input device
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private CDXDataContract BuildRequestCDXDataContract(IDeviceItem device) {
            // try the new build of the CDX contract
            CDXDataContract returnContract = device.ConvertToCDXModel();
            // now adjust the core data           
            returnContract.CoreData.TaskName = Resources.NetworkValidationLogs.WirelessRomTest_short;
            returnContract.CoreData.TaskID = Resources.NetworkValidationLogs.WirelessRom_shorter;
            returnContract.CoreData.Status = System.Enum.GetName(typeof(Status), Status.QUEUED);

            returnContract.CoreData.DiagnosticInfo = new DiagnosticInfo() {
                DiagnosticID = Resources.NetworkValidationLogs.WirelessRom_shortest,
                DiagnosticName = returnContract.CoreData.TaskName
            };
            if (returnContract.CoreData.DeviceInfo.NICData == null) {
                returnContract.CoreData.DeviceInfo.NICData = new NICData();
            }
            // need to collect the device properties in case GET DEVICE wasn't clicked.
            device = DeviceCollector.CollectSystemDevicesProperties(device);
            returnContract.CoreData.DeviceInfo.NICData.NICWmiIndexNumber =
                BLNICData.GetInstance().ConvertToInt(device.DeviceProperties.GetValueByName(Resources.NetworkDeviceProperty.WmiIndex));
            // Both MAC arguments are sent together or not at all. Empty strings still pass this
            // check, because only null skips it.
            if ((this.MACAddress != null) && (this.MACRegex != null)) {
                if (returnContract.CoreData.TaskArguments == null) {
                    returnContract.CoreData.TaskArguments = new TaskArguments();
                }
                ArgumentData arg1 = new ArgumentData();
                arg1.TaskArgumentName = "MacAddress";
                arg1.TaskArgumentValue = this.MACAddress;
                returnContract.CoreData.TaskArguments.ArgumentList.Add(arg1);
                arg1 = new ArgumentData();
                arg1.TaskArgumentName = "MacRegex";
                arg1.TaskArgumentValue = this.MACRegex;
                returnContract.CoreData.TaskArguments.ArgumentList.Add(arg1);
            }
            return returnContract;
        }

        /// <summary>
        /// Loops the CDX requests and checks for a working or done status
        /// </summary>
        /// <param name="incoming"></param>
        /// <param name="data"></param>
        /// <param name="progress"></param>
        private void ExecuteTask(CDXDataContract incoming, out CDXDataContract data, IProgress<int> progress = null) {
            data = new CDXDataContract(incoming);

            // Polls every 300 ms until the service reports DONE or STOPPED. There is no timeout or
            // attempt limit, so a service that keeps answering without reaching either state keeps
            // this loop, and the caller, running.
            do {
                Thread.Sleep(300);

                // Cancellation is only requested by sending the stop status on the next poll; the
                // loop still waits for the service to answer with STOPPED before it exits.
                if (this.CancellationPending) {
                    incoming.CoreData.Status = Resources.CDXCoreData.stop;
                }
                else {
                    incoming.CoreData.Status = Resources.CDXCoreData.working;
                }

                string incomingJson = incoming.Serialize();

                async Task<string> CdxConnection() {
                    return await ConnectorHelper.CDXConnection(incomingJson);
                }

                // Blocks this thread on the async connector call; running it through Task.Run
                // first keeps its continuation off any captured synchronization context, so
                // .Result does not deadlock against the caller.
                string resultsAsJson = Task.Run(CdxConnection).Result;

                // A null reply, or one that is no contract (the connector could not reach the
                // service or the call failed), can never change the state, so polling ends there
                // and the caller gets the last good reply.
                if (resultsAsJson == null || !data.Deserialize(resultsAsJson))
                    break;

                // Both contracts take the reply: incoming so the next request carries the
                // service's latest state, and data (above) so the caller gets the final result.
                incoming.Deserialize(resultsAsJson);
                progress?.Report(data.CoreData.StateInfo.Progress);
            } while (data.CoreData.StateInfo.State != Status.DONE.GetDescription() && data.CoreData.StateInfo.State != Status.STOPPED.GetDescription());

            // Cleared only after the loop ends, so a cancel request set during a run applies to
            // that run and does not carry over to the next one.
            this.CancellationPending = false;
        }

        private int RunNWDiagnostics(out TaskResponse responseData, out INetworkSolution finalSolution, IDeviceItem device, IProgress<int> progress = null) {
            INetworkSolution returnSolution = null;
            finalSolution = returnSolution;
            var localStartCheckDate = DateTime.UtcNow;
            var taskID = Guid.Empty;
            var requestJson = String.Empty;
            var returnStatus = NetworkStatusId.Undefined;
            var responseJson = String.Empty;
            CDXDataContract finalContract = new CDXDataContract();

            // final section to check the wifi rom
            CDXDataContract connectionToWifiRom = BuildRequestCDXDataContract(device);
            requestJson = connectionToWifiRom.Serialize();
            ReturnCodes.ReturnCode codeToReturn = new ReturnCodes.ReturnCode(Resources.NetworkValidationLogs.returnCode_RD008, Resources.UnitTestStrings.Empty, Resources.UnitTestStrings.Empty, Resources.UnitTestStrings.Empty, Resources.UnitTestStrings.Empty, Resources.UnitTestStrings.Empty);
            // The status was set to QUEUED while the request was built, so this always holds here.
            // If it did not, responseJson would stay empty and an empty contract would be polled.
            if (connectionToWifiRom.CoreData.Status == Enum.GetName(typeof(Status), Status.QUEUED)) {
                async Task<string> CdxConnection() {
                    return await ConnectorHelper.CDXConnection(requestJson);
                }
                responseJson = Task.Run(CdxConnection).Result;
            }

            // add in a little pause
            Thread.Sleep(100);
            CDXDataContract temp = new CDXDataContract();
            // The queue reply becomes the starting contract for polling, so later requests carry
            // whatever the service put in it, such as the task ID.
            temp.Deserialize(responseJson);

            ExecuteTask(temp, out finalContract, progress);
        
            // Please do not delete, used by diagnostics for debugs.
            CDXCmnData.GetInstance().LogOut.Dbg2((int)ExceptionIdentifier.CompletedCDXRunDgs, Resources.NetworkValidationLogs.RunDiag_FinalCDX + finalContract.Serialize());

            // setup the initial result from CDX
            returnStatus = NetworkDiagnosticPackage.ParseStatusId(finalContract.CoreData.ReturnCode.ToString());

            try {
                // The code is mapped in three steps: a local id from the numeric return code, a
                // business logic return code, then this diagnostic's own resource mapping. That
                // last mapping supplies the description and the WinDiags error code.
                var localCodeId = LoggerEngine.GetLocalCodeValueFromReturnCode(finalContract.CoreData.ReturnCode).ToString(); // convert the return code to a string id and return a local code
                ReturnCodes.ReturnCode returnCode = new BusinessLogicCodeMapper(localCodeId).GetReturnCode(finalContract.CoreData.ReturnCode.ToString());
                localCodeId = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnCode.Code);   // now getting the string id as in  "987654"
                BLNICData.GetInstance().LogOut.Dbg1((int)ExceptionIdentifier.FinishedRunDgs, string.Format(Resources.NetworkValidationLogs.FinishedRunDiag, localCodeId));
                returnCode = new ResourceMapper(localCodeId, DiagnosticModule.WirelessROMTest).MapReturnCode();
                // Kept in a field because RunDiagnosticAsync reads it after this method returns to
                // set the error code on the event.
                this.winDiagsErrorCode = returnCode.WinDiagsCode;
                
                // The parse result is ignored; a task ID that is not a GUID leaves taskID as
                // Guid.Empty.
                Guid.TryParse(finalContract.CoreData.TaskID, out taskID); // validate this is a well formed GUID
                string tString = NetworkDiagnosticPackage.GetAssemblyVersion();

                responseData = new TaskResponse(Name, Description, returnCode.ErrorDescription, localStartCheckDate, DateTime.UtcNow, taskID, finalContract.CoreData.TaskVersion, (int)returnStatus, returnCode.CodeAsInt, SolutionType.None, finalContract.CoreData.DeviceInfo.DUID, finalContract.CoreData.ReturnCode, tString);
            }
            catch (Exception genEx) {
                CDXCmnData.GetInstance().LogOut.Error((int)ExceptionIdentifier.ExceptInCreatingTaskRespCode, this.Name + Resources.NetworkValidationLogs.ExceptionInCreateRespCode + genEx.Message);
                responseData = new TaskResponse(Name, Description, Resources.NetworkValidationLogs.InternalException, localStartCheckDate, DateTime.UtcNow, Guid.Empty, Resources.UnitTestStrings.Empty, (int)NetworkStatusId.FixAppliedDidNotProcess, -1, SolutionType.None, string.Empty, 0, Resources.UnitTestStrings.Empty);
                // Any failure while building the response is reported as FixNotRun, overriding the
                // status parsed from the service.
                returnStatus = NetworkStatusId.FixNotRun;
            }
            return (int)returnStatus;
        }
    }
}
