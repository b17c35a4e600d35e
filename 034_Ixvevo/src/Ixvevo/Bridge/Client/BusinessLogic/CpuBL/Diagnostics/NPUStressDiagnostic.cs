/*
 * Runs an NPU stress test through the CDX connector and reports the outcome.
 * NpuStressTestDiagnostic.RunDiagnosticAsync calls RunTest on a worker thread. RunTest builds a
 * request contract from the device, sends it and waits for the reply, then turns the reply's
 * return code into a status, a mapped return code and a TaskResponse. RunDiagnosticAsync then
 * packs that response and a telemetry event into a BaseDiagnosticResult. The WinDiagsErrorCode
 * field carries the mapped error code from RunTest to the event, so RunTest must finish first.
 * NPUStressOverallDiagnosticResponse derives one overall status from the leading digits of several
 * sub-task result codes.
 */
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using StatusId = CDXCore.StatusId;


namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
    /// <summary>
    /// Read-only response whose status and result code come either directly from the caller or from
    /// the sub-task responses.
    /// </summary>
    public class NPUStressOverallDiagnosticResponse : ITaskResponse
    {
        /// <inheritdoc />
        public ITaskMetaData TaskMetaData { get; }

        /// <inheritdoc />
        public DateTime StartTime { get; }

        /// <inheritdoc />
        public DateTime EndTime { get; }

        /// <inheritdoc />
        public int ResultCode { get; }

        /// <inheritdoc />
        public string ResultDescription { get; }

        /// <inheritdoc />
        public StatusId StatusId { get; }

        /// <summary>
        ///     Constructor
        /// </summary>
        public NPUStressOverallDiagnosticResponse(ITaskMetaData meta, DateTime start, DateTime stop, StatusId status,
            int resultCode, string resultDescription)
        {
            // Values are stored as given, with no check that status, result code and description
            // agree.
            TaskMetaData = meta;
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }

        /* Convert ReturnCode retrieved from CDXModel */
        private static int GetNpuTaskType(int resultCode)
        {
            // Integer division keeps only the digits above the lowest six, e.g. 208000123 gives
            // 208; any code from -999999 to 999999 gives 0, which matches none of the types
            // checked below.
            return resultCode / 1000000;
        }

        /// <summary>
        /// Constructor for NPU Stress Overall Diagnostic Response
        /// </summary>
        public NPUStressOverallDiagnosticResponse(ITaskMetaData meta, DateTime start, DateTime stop,
            IList<ITaskResponse> taskResponses = null)
        {
            TaskMetaData = meta;
            StartTime = start;
            EndTime = stop;

            // A null list becomes empty so the LINQ calls below do not throw; an empty list then
            // falls through to Fail.
            if (taskResponses == null)
            {
                taskResponses = new List<ITaskResponse>();
            }

            // The Any() guard is needed because All() is true on an empty list. A single null
            // entry makes this false, while the checks below skip nulls.
            var qat = taskResponses.Any() && taskResponses.All(t => t != null && GetNpuTaskType(t.ResultCode) == 208); // Pass only all sub test tasks has pass code
            // Example: codes 208000001 and 708000002 give qat false, qatPartial true and qatFail
            // false, so the result is Aborted.
            var qatPartial = taskResponses.Any(t => t != null && GetNpuTaskType(t.ResultCode) == 708); // Any task has partial pass code
            var qatFail = taskResponses.Any(t => t != null && GetNpuTaskType(t.ResultCode) == 808); // Any task has fail code

            /*** Final code to return ***/
            var code = qat ? StatusId.Pass
                : qatFail ? StatusId.Fail
                : qatPartial ? StatusId.Aborted
                : StatusId.Fail;

            (ResultCode, ResultDescription) = OverallResultCodes.Values[code];
            // Order of precedence is Pass, then Fail, then partial mapped to Aborted, then Fail
            // for anything else, including an empty or null list; the code must be a key in
            // OverallResultCodes.Values or the lookup throws.
            StatusId = code;
        }
    }
    /// <summary>
    ///     Contract for NPU Diagnostic Tasks. Task contracts are used to hold the information about a diagnostic.
    /// </summary>
    public class NPUStressTaskResponse : ITaskResponse
    {
        /// <summary>
        ///     Parameterless constructor
        /// </summary>
        public NPUStressTaskResponse()
        {
        }
        /// <summary>
        ///     Constructor for NPU Task Response
        /// </summary>
        public NPUStressTaskResponse(ITaskMetaData meta, DateTime start, DateTime stop, StatusId status,
            int resultCode, string resultDescription, NPUStressTaskResult result, string passId = "",
            string failId = "", ITelemetryEvent eventData = null, string duid = "")
        {
            // Each argument overwrites the matching property initializer, so an explicit null for
            // passId, failId or duid is stored as null. NPUStressTaskResult has no setter, so it
            // can only be set here and stays null after the parameterless constructor.
            TaskMetaData = meta;
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            DUID = duid;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
            PassId = passId;
            FailId = failId;
            NPUStressTaskResult = result;
            Event = eventData;
        }

        /// <inheritdoc />
        public ITaskMetaData TaskMetaData { get; set; }

        /// <inheritdoc />
        public DateTime StartTime { get; set; }

        /// <inheritdoc />
        public DateTime EndTime { get; set; }

        /// <inheritdoc />
        public int ResultCode { get; set; }

        /// <inheritdoc />
        public string ResultDescription { get; set; }

        /// <inheritdoc />
        public StatusId StatusId { get; set; }
        /// <summary>
        /// These empty-string defaults hold only for objects built with the parameterless
        /// constructor.
        /// </summary>
        public string DUID { get; set; } = string.Empty;

        public string PassId { get; set; } = string.Empty;

        public string FailId { get; set; } = string.Empty;

        /// <summary>
        ///     Diagnostic result
        /// </summary>
        public NPUStressTaskResult NPUStressTaskResult { get; }
        /// <summary>
        ///     Telemetry event.
        /// </summary>
        public ITelemetryEvent Event { get; set; }
    }
    /// <summary>
    ///     MetaData for NPU Test Diagnostic
    /// </summary>
    public class NPUStressDiagnosticMetaData : ITaskMetaData
    {
        /// <inheritdoc />
        public string TaskName => Resources.DIAGNOSTIC_NAME;

        /// <inheritdoc />
        public string TaskDescription => Resources.Description;

        /// <inheritdoc />
        public Guid TaskGuid => new Guid(Resources.Diagnostics_GUID);

        /// <inheritdoc />
        public Version TaskVersion => Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }
    /// <summary>
    /// Diagnostic that runs a single NPU stress task per call and returns it as a
    /// BaseDiagnosticResult.
    /// </summary>
    public class NpuStressTestDiagnostic : BaseDiagnostic
    {
        public NpuStressTestDiagnostic() : base(Resources.DiagnosticComponent)
        {
            Name = Resources.Diagnostics_Name;
            Description = Resources.Diagnostics_Description;
            NpuDiagnosticId = 1;
            // DiagnosticId mirrors NpuDiagnosticId, so both are 1.
            DiagnosticId = NpuDiagnosticId;

            MinimumFusionVersion = new Version(1, 99);
        }
        /// <summary>
        /// Written by RunTest and read afterwards by RunDiagnosticAsync; it is empty whenever
        /// RunTest fails before the return code is mapped.
        /// </summary>
        string WinDiagsErrorCode = string.Empty;
        /// <inheritdoc />
        public override string Name { get; }
        /// <inheritdoc />
        public override string Description { get; }
        public int NpuDiagnosticId { get; }
        /// <inheritdoc />
        public override int DiagnosticId { get; }

        /// <summary>
        /// Replaced on every run with a fresh contract deserialized from the connector reply.
        /// </summary>
        public CDXDataContract StressTestContract { get; set; }
        public override Version MinimumFusionVersion { get; set; }
        /// <summary>
        /// Contract parsed from the connector response
        /// </summary>
        public CDXDataContract holderContract { get; set; }
        public override bool CancellationPending { get; set; }
        /// <inheritdoc />
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            // One entry per run, keyed by the task response and mapped to the list of solutions
            // found for it.
            var TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            var troublelist = new List<ISolution>();
            try
            {
                // RunTest blocks while it waits for the connector, so it runs on a thread-pool
                // thread and is awaited here.
                var testresultInfo = await Task.Run(() =>
                {
                    ISolution testsolution;
                    TaskResponse testTaskResponse;

                    // RunTest's int status is discarded; the outcome travels in testTaskResponse.
                    // RunTest sets the solution to null, so the check below leaves the list empty.
                    RunTest(out testTaskResponse, out  testsolution, device);
                    if (testsolution != null)
                    {
                        troublelist.Add(testsolution);
                    }

                    // Dictionary.Add throws on a duplicate key, but each run creates a new
                    // TaskResponse.
                    TaskResponses.Add(testTaskResponse, troublelist);

                    var eventData = new EventClass(testTaskResponse);

                    eventData.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo()
                    {
                        TestId = (int)BusinessLogic.CommonBL.Data.WinDiagsTestClientTypeClass.NPU,
                        TestType = (int)BusinessLogic.CommonBL.Data.WinDiagsTestTypeClass.Stress,
                    });

                    eventData.SetServiceCode(string.Empty);
                    // This must follow RunTest, which clears the field and then sets it from the
                    // mapped return code.
                    eventData.SetErrorCode(WinDiagsErrorCode);
                    eventData.PopulatePassOrFailId();

                    // The event goes into the result only on this path; the exception path below
                    // returns a result without one.
                    var basentnpudiagnosticresult = new BaseDiagnosticResult(TaskResponses, device, eventData);

                    return basentnpudiagnosticresult;
                });

                return testresultInfo;

            }
            catch (Exception e)
            {
                // The exception is logged and swallowed. The returned result holds whatever
                // TaskResponses had when the failure happened, which is empty if it came before
                // the Add.
                CDXCmnData.GetInstance().LogOut.Error((uint)DiagLogSource.DIAG, Resources.EXCEPTION + e.Message);
                return new BaseDiagnosticResult(TaskResponses, device);
            }
        }


        /// <summary>
        /// Both paths assign c. The int return is the parsed status, or Undefined when an exception
        /// is caught.
        /// </summary>
        private int RunTest(out TaskResponse c, out ISolution d, IDeviceItem device)
        {
            //initialize
            d = null;
            // Cleared first so that a failed run never reports the previous run's error code.
            this.WinDiagsErrorCode = string.Empty;
            var start = DateTime.UtcNow;
            var cid = Guid.Empty;
            var requestJson = string.Empty;
            var status = CpuStatusId.Undefined;
            // Default code used by the exception path when the failure happens before the mapper
            // replaces it.
            var ResultCode = new CommonBL.Utilities.ReturnCodes.ReturnCode(Resources.STATICERRORCODE,
                Resources.STRING_EMPTY,
                Resources.STRING_EMPTY,
                Resources.STRING_EMPTY,
                Resources.STRING_EMPTY,
                Resources.STRING_EMPTY);
            var CDXResult = new CDXDataContract();
            try
            {
                var contract = BuildContract(device);
                requestJson = contract.Serialize();

                CDXCmnData.GetInstance().LogOut.Dbg2((uint)DiagLogSource.DIAG_TASK, Resources.TASK_NPU_INVOKE_REQUESTJSON + requestJson);
                // Blocks until the connector replies; a failure inside the async call surfaces
                // here as an AggregateException and lands in the catch below.
                var cdxResponse = Task.Run(function: async () => await ConnectorHelper.CDXConnection(requestJson)).Result;
                CDXCmnData.GetInstance().LogOut.Normal((uint)DiagLogSource.DIAG_TASK, string.Format(Resources.TASK_NPU_INVOKE_RESPONSEJSON, cdxResponse));
                // The same reply is parsed three times. CDXResult supplies TaskID, ReturnCode and
                // TaskVersion, holderContract is kept on the instance, and StressTestContract
                // drives the status and code mapping.
                CDXResult.Deserialize(cdxResponse);

                // JsonConvert returns null for a "null" reply, so an empty contract is used
                // instead.
                holderContract = JsonConvert.DeserializeObject<CDXDataContract>(cdxResponse) ?? new CDXDataContract();
                Console.WriteLine(JsonConvert.SerializeObject(holderContract, Newtonsoft.Json.Formatting.Indented));
                StressTestContract = new CDXDataContract();
                StressTestContract.Deserialize(cdxResponse);

                // The status and the mapped code below both come from the same raw return code, in
                // string form.
                status = CpuDiagnosticPackage.ParseStatusId(StressTestContract.CoreData.ReturnCode.ToString());



                // The raw return code is reduced to a local code, and the mapper uses it to pick
                // the description, integer code and WinDiags code.
                var localcode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(StressTestContract.CoreData.ReturnCode.ToString());
                CDXCmnData.GetInstance().LogOut.Normal((uint)DiagLogSource.DIAG_TASK, string.Format(Resources.TASK_NPU_LOCAL_RETURNCODE_FROM_BRIDGE, localcode));
                ResultCode = new global::ReturnCodeMapping.BusinessReturnCodeMapper(localcode).GetReturnCode(StressTestContract.CoreData.ReturnCode.ToString());
                /* Saving WinDiags Error code */
                this.WinDiagsErrorCode = ResultCode.WinDiagsCode;
                // If TaskID is not a valid GUID, TryParse leaves cid as Guid.Empty.
                _ = Guid.TryParse(CDXResult.CoreData.TaskID, out cid);

                holderContract.CoreData.ReturnCode = CDXResult.CoreData.ReturnCode;
                // The response reports the parsed status and the mapped integer code, not the raw
                // return code.
                c = new TaskResponse(Name,
                   Description, ResultCode.ErrorDescription,
                 start, DateTime.UtcNow, cid, CDXResult.CoreData.TaskVersion,
                 (int)status, ResultCode.CodeAsInt, SolutionType.NotSupported, string.Empty, 0,
                 string.Empty);

                CDXCmnData.GetInstance().LogOut.Dbg2((uint)DiagLogSource.DIAG_TASK,
                    Resources.TASK_NPU_INVOKE_PERFORM_RESPONSE +
                    JsonConvert.SerializeObject(ResultCode, Newtonsoft.Json.Formatting.Indented));
            }
            /* FATAL exception */
            catch (Exception ex)
            {
                // The failure response always reports Fatal, with the exception text appended to
                // the USER_CANCELLED resource text. Its code is the static default unless the
                // mapping had already run.
                c = new TaskResponse(Name,
                    Description, Resources.USER_CANCELLED + ex?.ToString(),
                    start, DateTime.UtcNow, Guid.Empty, string.Empty,
                    (int)CpuStatusId.Fatal, ResultCode.CodeAsInt, SolutionType.NotSupported, string.Empty, 0, string.Empty);
                // The method returns Undefined even though the response above says Fatal.
                status = CpuStatusId.Undefined;
            }
            return (int)status;
        }
        private CDXDataContract BuildContract(IDeviceItem device)
        {

            // Starts from the device's own CDX model and overwrites the core fields that identify
            // the NPU stress task.
            var ddi = device.ConvertToCDXModel();
            // The outgoing request starts with return code 0; the connector's reply supplies the
            // real one.
            ddi.CoreData.ReturnCode = 0;
            ddi.CoreData.Status = Resources.General_Init;
            ddi.CoreData.TaskName = Resources.Task_NPU_Stress;
            ddi.CoreData.TaskID = Resources.STRING_EMPTY;
            ddi.CoreData.DiagnosticInfo = new DiagnosticInfo();
            ddi.CoreData.DiagnosticInfo.DiagnosticID = Resources.STRING_EMPTY;
            ddi.CoreData.DiagnosticInfo.DiagnosticName = Resources.TestForCDXProgramParam;
            ddi.CoreData.DiagnosticInfo.DiagnosticComponent = Resources.COMPONENT_NPU;
            ddi.CoreData.DeviceInfo.Type = Resources.DeviceTypeComponent;
            // Replaces any arguments carried over from the device model with this single argument.
            ddi.CoreData.TaskArguments = new TaskArguments
            {
                ArgumentList = new List<ArgumentData>
              {
                  new ArgumentData
                  {
                      TaskArgumentName = Resources.Argument_ProcessTerminate,
                      TaskArgumentValue = Resources.False
                  }
              }
            };
            return ddi;
        }
    }
