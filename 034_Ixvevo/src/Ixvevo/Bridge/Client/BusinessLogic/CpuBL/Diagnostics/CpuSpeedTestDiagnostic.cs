/*
 * Runs a CPU speed diagnostic and packages its outcome as a BaseDiagnosticResult.
 * RunDiagnosticAsync moves the blocking Run onto the thread pool. Run either calls CpuHelper
 * directly or builds a CDX request with BuildMessageRequest and sends it through ConnectorHelper.
 * The JSON reply goes through ParseResult and a return code mapper, and Run leaves the mapped
 * WinDiags code in a field that RunDiagnosticAsync reads afterwards. CancellationPending is polled
 * between steps, and m_CPUSpeedTestProgress is advanced along the way.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Ixvevo.Bridge.Client.SDKs.CpuSDK;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Newtonsoft.Json;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.Models.CDX;
using HWDevices = IXVEVO.Vision.HW.Devices;
using Newtonsoft.Json.Linq;
using ReturnCodeMapping;
using App.Text;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{ 
    public class CpuSpeedTestDiagnostic : BaseDiagnostic
    {
        #region Member Variables
        /// <summary>
        /// Shared between Run and RunDiagnosticAsync: Run clears it at the start and sets it after
        /// mapping, so RunDiagnosticAsync must read it only after Run has returned.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;
        #endregion      
        #region Constructor      
        
        /// <summary>
        /// The identifiers are fixed at 0 here, and MinimumFusionVersion is parsed from a table
        /// string, so a malformed string would make this constructor throw.
        /// </summary>
        public CpuSpeedTestDiagnostic() : base(StringTable.GetString127())
        {
            Name = StringTable.GetString125();
            Description = StringTable.GetString126();
            CpuDiagnosticId = 0;
            holderContract = new CDXDataContract();
            DiagnosticId = CpuDiagnosticId;
            MinimumFusionVersion = new Version(StringTable.GetString128());
        }
        #endregion         
        #region Properties

        public override string Name { get; }

        public override string Description { get; }

        public int CpuDiagnosticId { get; }
        public override int DiagnosticId { get; }
        
        public CDXDataContract holderContract { get; }
        
        public override Version MinimumFusionVersion { get; set; }
        
        /// <summary>
        /// Holds a percentage from 0 to 100, and a finished or cancelled run leaves it at 99.
        /// </summary>
        public int m_CPUSpeedTestProgress { get; set; }
        
        /// <summary>
        /// Run polls this between steps, and EndCancelledRun clears it, so each cancellation
        /// request ends at most one run.
        /// </summary>
        public override bool CancellationPending { get; set; }
        #endregion        
        #region Methods
        /// <summary>
        /// Maps the step counter to a percentage as (increment + 1) / 5, capped at 1.0. For
        /// example, increment 1 gives 0.4 and then 40, and increment 4 or more gives 100. The int
        /// cast truncates toward zero.
        /// </summary>
        public void UpdateCPUSpeedTestProgress(int progressIncrement)
        {
            var value = (((double)progressIncrement + 1) / 5);
            if (value > 1.0) { value = 1.0; }
            m_CPUSpeedTestProgress = (int)(value *100);
            CDXCmnData.GetInstance().LogOut.Dbg2(55024, StringTable.GetString129() + m_CPUSpeedTestProgress.ToString(), 0.0);
        }
        
        /// <summary>
        /// The whole Run call happens inside Task.Run, so an exception it throws reaches the catch
        /// below. That catch returns a result with no EventClass attached.
        /// </summary>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(HWDevices.IDeviceItem deviceItem)
        {
            var taskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            var troublelist = new List<ISolution>();
            TaskResponse response = new NullTaskResponse();
            try
            {
                return await Task.Run(() =>
                {
                    ISolution trouble;
                    // Run must finish before SetErrorCode below, because WinDiagsErrorCode is only
                    // filled in by Run.
                    Run(out response, out trouble, deviceItem);
                    if (trouble != null)
                    {
                        troublelist.Add(trouble);
                    }
                    // A fresh dictionary is built on each call, so this single Add never meets a
                    // duplicate key.
                    taskResponses.Add(response, troublelist);
                    EventClass eventClass = new EventClass(response);
                    eventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                    {
                        TestId = 0,
                        TestType = 12
                    });
                    eventClass.SetErrorCode(WinDiagsErrorCode);
                    eventClass.SetServiceCode(string.Empty);
                    eventClass.PopulatePassOrFailId();
                    return new BaseDiagnosticResult(taskResponses, deviceItem, eventClass);
                });
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error(0, $"{this.GetType().Name}{StringTable.GetString186()}{e.Message}", 0.0);
                return new BaseDiagnosticResult(taskResponses, deviceItem);
            }
        }
        
        /// <summary>
        /// Returns a status number: the parsed statusId on success, ExecutionFailed on an
        /// exception, or -1 when cancelled. The response out value describes the same outcome for
        /// the caller.
        /// </summary>
        int Run(out TaskResponse response, out ISolution solution, HWDevices.IDeviceItem deviceItem)
        {
            var progressIncrement=1;
            UpdateCPUSpeedTestProgress(progressIncrement++);
            solution = null;
            WinDiagsErrorCode = string.Empty;
            var timestampStart = DateTime.UtcNow;
            CpuStatusId cpuStatusCode = CpuStatusId.Undefined;
            string result = string.Empty;
            var testGuid = Guid.Empty;
            // This placeholder code is what the catch block reports if an exception occurs before
            // the mapper at the later step replaces it.
            ReturnCode returnCode = new ReturnCode(StringTable.GetString130(), StringTable.GetString66(), StringTable.GetString66(), StringTable.GetString66(), StringTable.GetString66(), StringTable.GetString66());
            UpdateCPUSpeedTestProgress(progressIncrement++);
            if (!CancellationPending)
            {
                try
                {
                    
                    // The direct CpuHelper path is taken only for Fusion versions below 1.55 when
                    // the check is not skipped. Setting SkipFusionVersionCheck always sends the
                    // request over the connector.
                    if (!CDXCmnData.GetInstance().SkipFusionVersionCheck
                            && BaseDiagnosticPackage.FusionVersion < new Version(1, 55))
                    {
                        // Result blocks this worker thread until the helper finishes. A failure
                        // arrives wrapped in an AggregateException, which the catch below handles.
                        result = CpuHelper.RunCpuSpeedTestAsync().Result;
                        UpdateCPUSpeedTestProgress(progressIncrement++);
                        if (CancellationPending)
                        {
                            return EndCancelledRun(out response);
                        }
                    }
                    else
                    {
                        var requestJson = BuildMessageRequest(deviceItem);
                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString131() + requestJson, 0.0);
                        if (CancellationPending)
                        {
                            return EndCancelledRun(out response);
                        }
                        // The connector call is already started when cancellation is checked next,
                        // so cancelling here only stops Run from waiting on its reply.
                        Task<string> MessageBusTask = Task.Run(async () => {
                            return  await ConnectorHelper.CDXConnection(requestJson); });
                        if (CancellationPending)
                        {
                            return EndCancelledRun(out response);
                        }
                        result = MessageBusTask.Result;
                        // Only this path loads the reply into holderContract. The other path
                        // leaves holderContract's earlier contents in place, apart from the
                        // ReturnCode set below.
                        holderContract.Deserialize(result);
                    }
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString132() + result, 0.0);
                    // ParseResult throws on text that is not JSON or on missing nested fields, and
                    // the catch below turns that into an ExecutionFailed response.
                    DiagnosticResultData parseData = ParseResult(result);
                    // The status stored in the response comes from
                    // CpuDiagnosticPackage.ParseStatusId. The int that Run returns comes instead
                    // from statusId, which ParseResult derives with
                    // ConvertDiagnosticReturnCodeToHealthStatusId.
                    cpuStatusCode = CpuDiagnosticPackage.ParseStatusId(parseData.internalReturnCode);
                    string localCode = IXVEVO.Vision.Utils.Logging.LoggerEngine.GetLocalCodeStringFromReturnCodeString(parseData.internalReturnCode);
                    CDXCmnData.GetInstance().LogOut.Normal(0, string.Format(StringTable.GetString133(), localCode), 0.0);
                    UpdateCPUSpeedTestProgress(progressIncrement++);
                    
                    returnCode = new BusinessReturnCodeMapper(localCode).GetReturnCode(parseData.internalReturnCode);
                    
                    WinDiagsErrorCode = returnCode.WinDiagsCode;
                    testGuid = Guid.Empty;
                    // When parsing fails, TryParse sets testGuid to Guid.Empty.
                    Guid.TryParse(parseData.taskid.ToString(), out testGuid);

                    holderContract.CoreData.ReturnCode = returnCode.CodeAsInt;
                    
                    // If cancellation arrives after mapping, this block is skipped and the final
                    // EndCancelledRun discards the parsed result.
                    if (!CancellationPending)
                    {
                        response = new TaskResponse(Name, Description, returnCode.ErrorDescription, timestampStart, DateTime.UtcNow, testGuid, parseData.taskVersion, (int)cpuStatusCode, returnCode.CodeAsInt, SolutionType.Undefined, StringTable.GetString66(), 0, StringTable.GetString66());
                        m_CPUSpeedTestProgress = 99;
                        return (int)parseData.statusId;
                    }
                }
                catch (Exception e)
                {
                    CDXCmnData.GetInstance().LogOut.Error(0, StringTable.GetString134() + e.Message, 0.0);
                    // The return code here is the placeholder unless mapping had already completed
                    // before the exception.
                    response = new TaskResponse(Name, Description, StringTable.GetString135(), timestampStart, DateTime.UtcNow, Guid.Empty, StringTable.GetString66(), (int)CpuStatusId.ExecutionFailed, returnCode.CodeAsInt, SolutionType.Undefined, StringTable.GetString66(), 0, StringTable.GetString66());
                    return (int)CpuStatusId.ExecutionFailed;
                }
            }
            return EndCancelledRun(out response);
        }

        /// <summary>
        /// Leaves the progress at 99, clears the cancel flag, and hands back an empty TaskResponse
        /// with -1 as the cancelled marker.
        /// </summary>
        int EndCancelledRun(out TaskResponse response)
        {
            m_CPUSpeedTestProgress = 99;
            CancellationPending = false;
            response = new TaskResponse();
            return -1;
        }

        /// <summary>
        /// With task arguments, the device's own CDX model is sent with task fields filled from the
        /// string table. Without them, a minimal contract with empty device identifiers is sent
        /// instead.
        /// </summary>
        string BuildMessageRequest(HWDevices.IDeviceItem deviceItem)
        {
            string result = StringTable.GetString66();
            if (deviceItem.DeviceDataContract.CoreData.TaskArguments != null)
            {
                var cdxDataContract = new CDXDataContract();
                cdxDataContract.CoreData = new CoreData();
                cdxDataContract.CoreData.DeviceInfo = new DeviceInfo();
                cdxDataContract = deviceItem.ConvertToCDXModel();
                cdxDataContract.CoreData.TaskArguments = deviceItem.DeviceDataContract.CoreData.TaskArguments;
                cdxDataContract.CoreData.ReturnCode = 0;
                cdxDataContract.CoreData.TaskName = StringTable.GetString136();
                cdxDataContract.CoreData.TaskID = StringTable.GetString66();
                cdxDataContract.CoreData.Status = StringTable.GetString137();
                cdxDataContract.CoreData.DiagnosticInfo = new DiagnosticInfo();
                cdxDataContract.CoreData.DiagnosticInfo.DiagnosticID = StringTable.GetString66();
                cdxDataContract.CoreData.DiagnosticInfo.DiagnosticName = StringTable.GetString138();
                // CPU data is added only when the converted model lacks it, with the core count
                // taken from the local machine.
                if (cdxDataContract.CoreData.DeviceInfo.CPUData == null)
                {
                    cdxDataContract.CoreData.DeviceInfo.CPUData = new CPUData();
                    cdxDataContract.CoreData.DeviceInfo.CPUData.CoreCount = System.Environment.ProcessorCount;
                }
                result = cdxDataContract.Serialize();
            }
            else
            {
                result = new CDXDataContract()
                {
                    CoreData = new CoreData()
                    {
                        ReturnCode = 0,
                        TaskName = StringTable.GetString136(),
                        TaskID = string.Empty,
                        DeviceInfo = new DeviceInfo()
                        {
                            DeviceID = string.Empty,
                            DeviceInstanceID = string.Empty,
                            Name = string.Empty,
                            Type = StringTable.GetString121()
                        }
                    }
                }.Serialize();
            }
            return result;
        }

        /// <summary>
        /// Only the first character of the code is examined, and null or empty input is compared as
        /// an empty string. Any character matching none of the table strings yields Undefined.
        /// </summary>
        CpuStatusId ConvertDiagnosticReturnCodeToHealthStatusId(string returnCode)
        {
            CpuStatusId healthStatus = CpuStatusId.Undefined;
            string firstFourChar = string.IsNullOrEmpty(returnCode) ? string.Empty : returnCode.Substring(0, 1);
            if (firstFourChar == StringTable.GetString50())
            {
                healthStatus = CpuStatusId.NoIssuesDetected;
            }
            else if (firstFourChar == StringTable.GetString51())
            {
                healthStatus = CpuStatusId.IssueDetected;
            }
            else if (firstFourChar == "")
            {
                healthStatus = CpuStatusId.IssueDetected;
            }
            else if (firstFourChar == StringTable.GetString52())
            {
                healthStatus = CpuStatusId.FixNotRun;
            }
            return healthStatus;
        }

        /// <summary>
        /// Two reply shapes are handled. When the top-level key named by GetString139 is absent,
        /// fields are read from a nested object. Otherwise, the reply is deserialized as a CDX
        /// contract whose integer ReturnCode is turned into a string.
        /// </summary>
        DiagnosticResultData ParseResult(string result)
        {
            DiagnosticResultData returnData = new DiagnosticResultData { internalReturnCode = string.Empty, statusId = CpuStatusId.Undefined, returnMessage = string.Empty, taskVersion = string.Empty, taskid = Guid.Empty };
            JObject resultJson = JObject.Parse(result);
            if (!resultJson.TryGetValue(StringTable.GetString139(), out JToken token))
            {
                returnData.internalReturnCode = resultJson[StringTable.GetString140()][StringTable.GetString141()].ToString();
                returnData.statusId = ConvertDiagnosticReturnCodeToHealthStatusId(returnData.internalReturnCode);
                returnData.returnMessage = (string)resultJson[StringTable.GetString140()][StringTable.GetString142()];
                returnData.taskVersion = (string)resultJson[StringTable.GetString140()][StringTable.GetString143()];
                // An unparsable or missing task id leaves taskid as Guid.Empty.
                Guid.TryParse((string)resultJson[StringTable.GetString140()][StringTable.GetString144()], out returnData.taskid);
            }
            else
            {
                CDXDataContract responseContract = new CDXDataContract();
                responseContract.Deserialize(result);
                returnData.returnMessage = responseContract.CoreData.ReturnMessage;
                returnData.taskVersion = responseContract.CoreData.TaskVersion;
                returnData.statusId = ConvertDiagnosticReturnCodeToHealthStatusId(responseContract.CoreData.ReturnCode.ToString());
                Guid.TryParse(responseContract.CoreData.TaskID, out returnData.taskid);
                returnData.internalReturnCode = responseContract.CoreData.ReturnCode.ToString();
            }
            // A missing version falls back to a table default, so later steps never receive a null
            // taskVersion.
            returnData.taskVersion = returnData.taskVersion == null ? StringTable.GetString145() : returnData.taskVersion;
            return returnData;
        }
        #endregion       

        /// <summary>
        /// Carries the parsed reply from ParseResult to Run. As a struct, it is passed by value.
        /// </summary>
        private struct DiagnosticResultData
        {
            internal string internalReturnCode;
            internal CpuStatusId statusId;
            internal string returnMessage;
            internal string taskVersion;
            internal Guid taskid;
        }
    }
}
