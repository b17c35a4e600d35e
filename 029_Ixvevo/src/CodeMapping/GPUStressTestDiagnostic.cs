/*
 * Runs a GPU stress diagnostic by serializing a device request to JSON, sending it through the
 * connector, and turning the service's JSON reply into a task response, a return code and an event
 * record. RunDiagnosticAsync wraps the synchronous RunDiagnostic in a task, then builds the event
 * from the response and from WinDiagsErrorCode, which RunDiagnostic sets first. Replies come in
 * two shapes, and ParseServiceOutput handles both. When the mapped code matches GetText0,
 * CorrectStatusIfGpuIsBurning may swap it for another code based on load, temperature and clock
 * values embedded in the reply. The held contract and the progress value are instance state that
 * each run overwrites.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Interfaces;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Text;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using App.Strings;
using CodeMapping;

namespace CodeMapping
{
    /// <summary>
    /// Platform-invoke declarations for dynamic library loading through kernel32, a native
    /// video-test entry point with its log-file helpers, and user32 window-title reads.
    /// </summary>
    internal class NativeMethods
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Uses the cdecl convention and passes strings as Unicode; the result XML comes back only
        /// as a raw pointer in resultXmlPointer, and the return value is an int status.
        /// </summary>
        [DllImport("HPCDXDiagsVideo.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern int CallVideoTestFromSDK(
        [In] int testID,
        [In] string xmlAsString,
        [Out] out IntPtr resultXmlPointer);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("HPCDXDiagsVideo.dll")]
        public static extern string GetHelp();

        [DllImport("HPCDXDiagsVideo.dll")]
        public static extern string SetLogFileName(string logfilename);

        [DllImport("HPCDXDiagsVideo.dll")]
        public static extern string GetLogFileName();
    }
}

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics
{
    /// <summary>
    /// Telemetry values read from one embedded device property; JsonConvert fills these properties
    /// by matching the JSON key names.
    /// </summary>
    public class GpuTelemetry
    {
        public string Name { get; set; }
        public string Vendor { get; set; }
        public string Type { get; set; }
        public int Temperature { get; set; }
        public int Load { get; set; }
        public int ClockSpeed { get; set; }
        public int VramUsed { get; set; }
    }

    /// <summary>
    /// Holds one CDXDataContract for its whole lifetime, so each run deserializes into the same
    /// object and replaces the previous reply.
    /// </summary>
    public class GPUStressTestDiagnostic : BaseDiagnostic, IVideoDiagnostic
    {
        /// <summary>
        /// Set from the mapped return code during RunDiagnostic and read afterwards by
        /// RunDiagnosticAsync; if a run fails before the mapping step, the value left by the
        /// previous run (or empty) is kept.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;

        /// <summary>
        /// Fields pulled out of a service reply; ParseServiceOutput starts them all at empty or
        /// Undefined, so a missing field keeps that default.
        /// </summary>
        private struct ParsedResponse
        {
            internal string internalReturnCode;
            internal VideoStatusId statusId;
            internal string returnMessage;
            internal string taskVersion;
            internal Guid taskid;
        }

        public GPUStressTestDiagnostic() : base(StringTable.GetText149())
        {
            Name = StringTable.GetText150();
            Description = StringTable.GetText151();
            VideoDiagnosticId = 2;
            // Both ids carry the same value, 2.
            DiagnosticId = VideoDiagnosticId;
            holderContract = new CDXDataContract();
            MinimumFusionVersion = new Version(1, 55);
        }

        #region Getters/Setters
        public override string Name { get; }
        public override string Description { get; }
        public int VideoDiagnosticId { get; }
        public int DiagnosticId { get; }
        public CDXDataContract holderContract { get; }
        public new Version MinimumFusionVersion { get; set; }
        public int m_GPUStressTestProgress { get; set; }
        public override Boolean CancellationPending { get; set; }
        #endregion
        #region Private Method

        /// <summary>
        /// Maps a step counter to a percentage as (n + 1) / 5, capped at 100: step 1 gives 40, step
        /// 2 gives 60 and step 3 gives 80. Step 4 or higher gives 100.
        /// </summary>
        public void UpdateGPUSpeedTestProgress(int progressIncrement)
        {
            double percentage = (progressIncrement + 1.0) / 5.0;

            if (percentage > 1)
            {
                percentage = 1;
            }
            m_GPUStressTestProgress = (int)(percentage * 100.00);
            // Add log
            CDXCmnData.GetInstance().LogOut.Dbg2(0xD6F0, StringTable.GetText152() + m_GPUStressTestProgress.ToString(), 0);
        }

        /// <summary>
        /// The dictionary always gets exactly one entry, keyed by the task response from
        /// RunDiagnostic, whose list holds the solution only when one was returned.
        /// </summary>
        public Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            var troublelist = new List<ISolution>();


            var response = new Dictionary<TaskResponse, List<ISolution>>();


            return Task.Run(() =>
            {
                try
                {

                    TaskResponse taskResponse = null;
                    ISolution solution;
                    RunDiagnostic(out taskResponse, out solution, device);

                    if (solution != null)
                        troublelist.Add(solution);

                    response.Add(taskResponse, troublelist);

                    EventClass eventClass = new EventClass(taskResponse);
                    // The test id and type are fixed values for this diagnostic.
                    EventClass.WinDiagsVersionInfo testInfo = new EventClass.WinDiagsVersionInfo()
                    {
                        TestId = 7,
                        TestType = 20
                    };
                    eventClass.SetWinDiagsTestInfo(testInfo);
                    // Reads the code set during the RunDiagnostic call above, so this must run
                    // after that call.
                    eventClass.SetErrorCode(WinDiagsErrorCode);
                    eventClass.SetServiceCode(string.Empty);
                    eventClass.PopulatePassOrFailId();

                    return new BaseDiagnosticResult(response, device, eventClass);
                }
                catch
                {
                    // If building the event throws, the result is returned without an event; the
                    // response may already hold its entry.
                    return new BaseDiagnosticResult(response, device);
                }
            });
        }

        public Task<BaseDiagnosticResult> RunDiagnosticAsync()
        {
            throw new NotSupportedException();
        }

        public Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> prog, string instance)
        {
            return Task.FromException<BaseDiagnosticResult>(new NotSupportedException());
        }

        /// <summary>
        /// Reports progress, sends the request, waits for the reply and maps it to a return code,
        /// in that order. It returns the status parsed from the reply, returns -1 when cancelled,
        /// or returns the Error status when anything in the try block throws.
        /// </summary>
        private int RunDiagnostic(out TaskResponse taskResponse, out ISolution iSolution, IDeviceItem device)
        {
            int progressStep = 1;
            UpdateGPUSpeedTestProgress(progressStep++);
            // Default troubleshooting
            iSolution = null;
            DateTime start = DateTime.UtcNow;
            VideoStatusId statusId = VideoStatusId.Undefined;
            string resp = string.Empty;
            Guid taskid = Guid.Empty;
            // Default code used by the catch block when a failure happens before the reply has
            // been mapped.
            ReturnCode code = new ReturnCode(StringTable.GetText145(), StringTable.GetText44(), StringTable.GetText44(), StringTable.GetText44(), StringTable.GetText44(), StringTable.GetText44());
            UpdateGPUSpeedTestProgress(progressStep++);

            // Cancellation is only checked between steps; it cannot interrupt the blocking wait on
            // the connector result.
            if (CancellationPending)
                return Cancel(out taskResponse);

            try
            {
                string requestJson = ConvertRequestToJson(device);

                Func<Task<string>> _connectionHelper = async delegate
                {
                    return await ConnectorHelper.CDXConnection(requestJson);
                };

                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetText153() + requestJson, 0);

                if (CancellationPending)
                    return Cancel(out taskResponse);

                var taskResult = Task.Run(_connectionHelper);

                if (CancellationPending)
                    return Cancel(out taskResponse);

                // Blocks this thread until the connector call finishes; an exception from it
                // arrives wrapped in an AggregateException and is handled by the catch below.
                resp = taskResult.Result;

                // The same reply is deserialized into the held contract and into the shared
                // service response before ParseServiceOutput parses it a third time.
                holderContract.Deserialize(resp);
                // Writes the device properties from the reply to the console as JSON.
                Console.WriteLine(Newtonsoft.Json.JsonConvert.SerializeObject(holderContract.CoreData.DeviceInfo.DevProperties));

                VideoDiagnosticPackage.serviceResponse.Deserialize(resp);

                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetText154() + resp, 0);

                ParsedResponse cdxTestRetVal = ParseServiceOutput(resp);
                // This prefix-derived status goes into the task response, while the method's
                // return value uses the status parsed by ToVideoStatusId.
                statusId = VideoDiagnosticPackage.StatusFromPrefix(cdxTestRetVal.internalReturnCode);
                string localCodeString = LoggerEngine.GetLocalCodeStringFromReturnCodeString(cdxTestRetVal.internalReturnCode);
                CDXCmnData.GetInstance().LogOut.Normal(0, string.Format(StringTable.GetText155(), localCodeString), 0);

                // Must run after the reply has been deserialized into holderContract, because it
                // reads the embedded telemetry from there.
                localCodeString = CorrectStatusIfGpuIsBurning(localCodeString, holderContract);

                code = new VideoReturnCodeMapper(localCodeString).GetReturnCode(localCodeString);
                WinDiagsErrorCode = code.WinDiagsCode;
                // Round-trips the parsed Guid; an empty id is replaced by the fixed id from the
                // string table.
                Guid.TryParse(cdxTestRetVal.taskid.ToString(), out taskid);
                if (taskid == Guid.Empty)
                    taskid = new Guid(StringTable.GetText156()); 
                // Stores the final integer code in the held contract, then hands that core data to
                // the device.
                holderContract.CoreData.ReturnCode = code.CodeAsInt;
                device.DeviceDataContract.CoreData = holderContract.CoreData;

                UpdateGPUSpeedTestProgress(progressStep++);
                if (CancellationPending)
                    return Cancel(out taskResponse);

                taskResponse = new TaskResponse(Name, Description, code.ErrorDescription, start, DateTime.UtcNow,
                    taskid, cdxTestRetVal.taskVersion,
                    (int)statusId,
                    code.CodeAsInt,
                    SolutionType.ANY,
                    StringTable.GetText44(),
                    0,
                    StringTable.GetText44());

                return (int)cdxTestRetVal.statusId;
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(0, StringTable.GetText157() + ex.Message, 0);
                taskResponse = new TaskResponse(Name, Description, StringTable.GetText158(), start, DateTime.UtcNow,
                    Guid.Empty, StringTable.GetText44(), (int)VideoStatusId.Error, code.CodeAsInt, SolutionType.ANY, StringTable.GetText44(), 0, StringTable.GetText44());

                return (int)VideoStatusId.Error;
            }

            // Local helper shared by every cancellation point: it sets progress to 99, clears the
            // flag so the next run starts uncancelled, and returns an empty task response.
            int Cancel(out TaskResponse cancelledResponse)
            {
                m_GPUStressTestProgress = 99;
                CancellationPending = false;
                cancelledResponse = new TaskResponse();
                return -1;
            }
        }

        /// <summary>
        /// Builds one of two request shapes. With task arguments, it starts from the device's CDX
        /// model, copies the arguments over and fixes the task name, id, status and diagnostic
        /// info. Without them, it sends a minimal contract with empty device ids and a fixed device
        /// type.
        /// </summary>
        private string ConvertRequestToJson(IDeviceItem device)
        {
            // Placeholder only; both branches below replace it.
            string request = StringTable.GetText44();
            if (device.DeviceDataContract.CoreData.TaskArguments != null)
            {
                CDXDataContract cdxDataGPUContract = device.ConvertToCDXModel();
                cdxDataGPUContract.CoreData.TaskArguments = device.DeviceDataContract.CoreData.TaskArguments;
                cdxDataGPUContract.CoreData.ReturnCode = 0;
                cdxDataGPUContract.CoreData.TaskName = StringTable.GetText41();
                cdxDataGPUContract.CoreData.TaskID = StringTable.GetText44();
                cdxDataGPUContract.CoreData.Status = StringTable.GetText162();
               
                cdxDataGPUContract.CoreData.DiagnosticInfo = new DiagnosticInfo
                {
                    DiagnosticID = StringTable.GetText44(),
                    DiagnosticName = StringTable.GetText163()
                };

                request = cdxDataGPUContract.Serialize();
            }
            else
            {
                request = new CDXDataContract()
                {
                    CoreData = new CoreData()
                    {
                        ReturnCode = 0,
                        TaskName = StringTable.GetText41(),
                        TaskID = string.Empty,
                        DeviceInfo = new DeviceInfo()
                        {
                            DeviceID = string.Empty,
                            DeviceInstanceID = string.Empty,
                            Name = string.Empty,
                            Type = StringTable.GetText164()
                        }
                    }
                }.Serialize();
            }
            return request;
        }
    
        /// <summary>
        /// A reply without the GetText165 key is read as a nested object under GetText166; a reply
        /// with that key is deserialized into a full CDXDataContract. Parse or lookup failures
        /// throw to the caller.
        /// </summary>
        private ParsedResponse ParseServiceOutput(string resp)
        {
            ParsedResponse parsedResult = new ParsedResponse
            {
                internalReturnCode = string.Empty,
                statusId = VideoStatusId.Undefined,
                returnMessage = string.Empty,
                taskVersion = string.Empty,
                taskid = Guid.Empty
            };

            var respObj = JObject.Parse(resp);
            JToken token;
            if (!respObj.TryGetValue(StringTable.GetText165(), out token))
            {
                // Throws if the nested object or its code field is absent, since the indexer then
                // yields null before ToString.
                parsedResult.internalReturnCode = respObj[StringTable.GetText166()][StringTable.GetText167()].ToString();
                parsedResult.statusId = ToVideoStatusId(parsedResult.internalReturnCode);
                parsedResult.returnMessage = (string)respObj[StringTable.GetText166()][StringTable.GetText168()];
                parsedResult.taskVersion = (string)respObj[StringTable.GetText166()][StringTable.GetText169()];
                // A missing or malformed id leaves taskid at Guid.Empty.
                Guid.TryParse((string)respObj[StringTable.GetText166()][StringTable.GetText170()], out parsedResult.taskid);
            }
            else
            {
                CDXDataContract respContract = new CDXDataContract();
                respContract.Deserialize(resp);
                parsedResult.returnMessage = respContract.CoreData.ReturnMessage;
                parsedResult.taskVersion = respContract.CoreData.TaskVersion;
                parsedResult.statusId = ToVideoStatusId(respContract.CoreData.ReturnCode.ToString());
                Guid.TryParse(respContract.CoreData.TaskID, out parsedResult.taskid);
                parsedResult.internalReturnCode = respContract.CoreData.ReturnCode.ToString();
            }
            // Both branches can leave a null version, so a fixed fallback string is used instead.
            parsedResult.taskVersion = parsedResult.taskVersion == null ? StringTable.GetText171() : parsedResult.taskVersion;

            return parsedResult;
        }

        /// <summary>
        /// Only the first character of the code decides the status: one prefix means no issues, two
        /// others mean an issue, one more means FixNotRun, and anything else stays Undefined. An
        /// empty code makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private VideoStatusId ToVideoStatusId(string code)
        {
            VideoStatusId videoStatusId = VideoStatusId.Undefined;
            string statusCode = code.Substring(0, 1);
            if (statusCode == StringTable.GetText33())
            {
                videoStatusId = VideoStatusId.NoIssuesDetected;
            }
            else if (statusCode == StringTable.GetText82() || statusCode == StringTable.GetText83())
            {
                videoStatusId = VideoStatusId.IssueDetected;
            }
            else if (statusCode == StringTable.GetText84())
            {
                videoStatusId = VideoStatusId.FixNotRun;
            }
            return videoStatusId;
        }

        /// <summary>
        /// Takes the first property of the matching type and deserializes only the first entry of
        /// its value array. It returns null when there is no such property or the array is empty.
        /// </summary>
        private GpuTelemetry ParseEmbeddedGpuTelemetry(CDXDataContract holder)
        {
            var property = holder.CoreData.DeviceInfo.DevProperties.Properties.FirstOrDefault(x => x.Type == StringTable.GetText216());
            if (property != null && property.ValueArray != null && property.ValueArray.Count > 0)
            {
                string json = property.ValueArray[0];
                // Replaces one substring with another before deserializing.
                if (json.Contains(StringTable.GetText159()))
                {
                    json = json.Replace(StringTable.GetText159(), StringTable.GetText98());
                }
                return JsonConvert.DeserializeObject<GpuTelemetry>(json);
            }
            return null;
        }

        /// <summary>
        /// Leaves any code other than GetText0 unchanged, and keeps GetText0 when no telemetry is
        /// embedded.
        /// </summary>
        private string CorrectStatusIfGpuIsBurning(string localCodeString, CDXDataContract holder)
        {
            if (localCodeString != StringTable.GetText0())
            {
                return localCodeString;
            }

            var gpuData = ParseEmbeddedGpuTelemetry(holder);
            if (gpuData == null)
            {
                return localCodeString;
            }

            int load = gpuData.Load;
            int temp = gpuData.Temperature;
            int clockSpeed = gpuData.ClockSpeed;
            string gpuType = gpuData.Type;
            // The clock threshold defaults to 1200 and rises to 1400 or 1550 for the two named GPU
            // types.
            int expectedMaxClock = 1200;
            if (gpuType == StringTable.GetText160())
            {
                expectedMaxClock = 1400;
            }
            else if (gpuType == StringTable.GetText161())
            {
                expectedMaxClock = 1550;
            }

            // The checks are ordered, so the first match wins. For load 97, temperature 85, clock
            // 1300 and the 1400 type, the first rule gives GetText12. Load 100 with temperature 70
            // gives GetText11. Load 50 with temperature 95 gives GetText7. Load 100, temperature
            // 85 and a clock below the threshold hits the first rule, not the second.
            if (load >= 95 && temp > 80 && clockSpeed < expectedMaxClock)
            {
                return StringTable.GetText12();
            }
            if (load == 100)
            {
                return StringTable.GetText11();
            }

            if (temp > 92)
            {
                return StringTable.GetText7();
            }

            // No rule matched, so the original code is kept.
            return StringTable.GetText0();
        }


        #endregion
    }

}
