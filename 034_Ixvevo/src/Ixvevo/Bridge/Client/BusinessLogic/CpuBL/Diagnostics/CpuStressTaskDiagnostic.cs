/*
 * Runs a CPU stress diagnostic by sending a device request to a connector and turning its JSON
 * reply into a task response and an event. RunDiagnosticAsync moves the blocking RunTest onto the
 * thread pool. RunTest builds the request with CdxRequestPayload and starts the connector call. It
 * then sleeps in fixed steps while updating a percent progress value and polling
 * CancellationPending, and only after that reads the reply. RunTest leaves its results in out
 * parameters and in the WinDiagsErrorCode field, which RunDiagnosticAsync reads right after, so
 * the two run in that order on one instance.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using App.Text;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
    using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
    using IXVEVO.Vision.HW.Devices;
    using IXVEVO.Vision.Models.CDX;
    using IXVEVO.Vision.Utils.Logging;
    using ReturnCodeMapping;

    /// <summary>
    /// An instance carries state from run to run: the progress percent, the cancellation flag, the
    /// last error code and the last reply in holderContract.
    /// </summary>
    public class CpuStressTaskDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Set once in the constructor; it picks Name there and stressSeconds in CdxRequestPayload.
        /// </summary>
        private CpuStressTaskVariant cpuStressTaskVariant;

        /// <summary>
        /// Cleared at the start of each RunTest and set only when a reply is mapped, so a cancelled
        /// or failed run leaves it empty when RunDiagnosticAsync copies it into the event.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;

        public CpuStressTaskDiagnostic(
            bool isExtendedVersion = false,
            CpuStressTaskDiagnostic.CpuStressTaskVariant stressTaskVariant = CpuStressTaskDiagnostic.CpuStressTaskVariant.Standard)
            : base(StringTable.GetString124())
        {
            this.Description = StringTable.GetString146();
            this.CpuDiagnosticId = 0;
            this.DiagnosticId = this.CpuDiagnosticId;
            this.holderContract = new CDXDataContract();
            // isExtendedVersion wins over the stressTaskVariant argument, so passing true together
            // with Standard still yields Extended.
            if (isExtendedVersion)
            {
                stressTaskVariant = CpuStressTaskDiagnostic.CpuStressTaskVariant.Extended;
            }

            this.cpuStressTaskVariant = stressTaskVariant;
            this.MinimumFusionVersion = new Version(1, 99);
            switch (this.cpuStressTaskVariant)
            {
                case CpuStressTaskDiagnostic.CpuStressTaskVariant.Standard:
                    {
                        this.Name = StringTable.GetString147();
                        break;
                    }

                case CpuStressTaskDiagnostic.CpuStressTaskVariant.Extended:
                    {
                        this.Name = StringTable.GetString148();
                        break;
                    }

                // An enum value outside the two members falls back to the Standard name, just as
                // CdxRequestPayload falls back to 60 seconds.
                default:
                    {
                        this.Name = StringTable.GetString147();
                        break;
                    }
            }
        }

        public enum CpuStressTaskVariant
        {
            Standard = 0,
            Extended = 1,
        }

        public override string Name { get; }

        public override string Description { get; }

        public int CpuDiagnosticId { get; }

        public override int DiagnosticId { get; }

        /// <summary>
        /// Deserializes the same reply JSON as the local reply contract and then gets its
        /// ReturnCode copied over, so it holds the last read reply; a cancelled or failed run
        /// leaves it unchanged.
        /// </summary>
        public CDXDataContract holderContract { get; }

        /// <summary>
        /// A percent from 0 to 100, written by UpdateCPUStressTestsProgress and set to 99 when
        /// RunTest ends on any path; a new run starts it again at 20.
        /// </summary>
        public int m_CPUStressTestProgress { get; set; } = 0;

        public override Version MinimumFusionVersion { get; set; }

        /// <summary>
        /// RunTest polls this only after each 10-second sleep, so a cancel request can take up to
        /// 10 seconds to act; RunTest clears it when it ends.
        /// </summary>
        public override bool CancellationPending { get; set; }

        /// <summary>
        /// Uses Task.Run because RunTest blocks with Thread.Sleep and Task.Result. The dictionary
        /// maps the single response to its solution list, which gets an entry only when RunTest
        /// returns a non-null solution. If anything inside throws, the catch returns a result with
        /// whatever the dictionary held and no event.
        /// </summary>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            var localList = new Dictionary<TaskResponse, List<ISolution>>();
            var troublelist = new List<ISolution>();
            try
            {
                var result = await Task.Run(() =>
                {
                    TaskResponse value;
                    ISolution solution;
                    RunTest(out value, out solution, device);
                    if (solution != null)
                    {
                        troublelist.Add(solution);
                    }

                    localList.Add(value, troublelist);
                    var eventClass = new EventClass(value);
                    // The error code set next is the value RunTest just left in the field, empty
                    // unless a reply was mapped.
                    eventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestId = 1, TestType = 12 });
                    eventClass.SetErrorCode(this.WinDiagsErrorCode);
                    eventClass.SetServiceCode(string.Empty);
                    eventClass.PopulatePassOrFailId();
                    return new BaseDiagnosticResult(localList, device, eventClass);
                });
                return result;
            }
            catch
            {
                return new BaseDiagnosticResult(localList, device);
            }
        }

        /// <summary>
        /// Maps a step number to a percent as (step + 1) / 10, capped at 1.0: step 1 gives 20, step
        /// 7 gives 80, and any step of 9 or more gives 100. RunTest passes steps 1 to 8, so
        /// progress runs 20, 30 up to 80 during the wait, then 90 once a reply is read.
        /// </summary>
        public void UpdateCPUStressTestsProgress(int progressIncrement)
        {
            double progressFraction = (progressIncrement + 1)/10.0;
            if (progressFraction > 1.0)
            {
                progressFraction = 1.0;
            }

            this.m_CPUStressTestProgress = (int)(progressFraction*100.0);
            CDXCmnData.GetInstance().LogOut.Dbg2(
                0xD6F0,
                StringTable.GetString149() +
                this.m_CPUStressTestProgress.ToString(),
                0.0);
        }

        /// <summary>
        /// Returns cpuStatusId as an int, which RunDiagnosticAsync does not use; the caller relies
        /// on the out parameters and WinDiagsErrorCode instead.
        /// </summary>
        private int RunTest(
            out TaskResponse out_response,
            out ISolution out_solution,
            IDeviceItem device)
        {
             // Six updates of 10000 ms hold the method for at least 60 seconds before the reply is
             // read; task.Result then blocks for however long the connector still takes.
             int msProgressTimer = 10000;
             int totalProgressUpdates = 6;
             int progressAsTest = 1;
             this.UpdateCPUStressTestsProgress(progressAsTest++);
             out_solution = null;
             out_response = null;
             bool failed = false;
             this.WinDiagsErrorCode = string.Empty;
             DateTime startTime = DateTime.UtcNow;
            string requestJson = string.Empty;
            CpuStatusId cpuStatusId = CpuStatusId.Undefined;
            CDXDataContract replyContract = new CDXDataContract();
            CDXDataContract taskDataContract = this.CdxRequestPayload(device);
             // Default return code, used by the responses built after a cancel or an exception,
             // when no reply has been mapped.
             ReturnCode returnCode = new ReturnCode(
                 StringTable.GetString130(),
                 StringTable.GetString66(),
                 StringTable.GetString66(),
                 StringTable.GetString66(),
                 StringTable.GetString66(),
                 StringTable.GetString66());
             // Stays Guid.Empty unless a reply's TaskID parses.
             Guid guid = Guid.Empty;
            // If the first log write throws, the log is pointed at a file under the UWP local
            // state folder and the write is tried again; that second attempt is not guarded.
            try
            {
                CDXCmnData.GetInstance().LogOut.Normal(
                    0,
                    StringTable.GetString150(),
                    0.0);
            }
            catch (Exception)
            {
                CDXCmnData.GetInstance().LogOut.SetLogFileName(
                    UwpDectionHelper.GetUWPLocalStateFilePath() +
                    StringTable.GetString151());
                CDXCmnData.GetInstance().LogOut.Normal(
                    0,
                    StringTable.GetString150(),
                    0.0);
            }

            try
            {
                requestJson = taskDataContract.Serialize();
                CDXCmnData.GetInstance().LogOut.Normal(
                    0,
                    string.Format(StringTable.GetString152(), requestJson),
                    0.0);
                // The connector call starts here and runs alongside the progress loop below, which
                // does not wait on it.
                Task<string> task = Task.Run(async () => await ConnectorHelper.CDXConnection(requestJson));
                bool cancelled = false;
                for (int index = 0; index < totalProgressUpdates; ++index)
                {
                    UpdateCPUStressTestsProgress(progressAsTest++);
                    Thread.Sleep(msProgressTimer);
                    // A cancel leaves the loop without reading task.Result, so the connector task
                    // is not awaited and any reply it produces is ignored.
                    if (CancellationPending)
                    {
                        cancelled = true;
                        break;
                    }
                }

                if (!cancelled)
                {
                    // Result blocks until the connector finishes; a failure inside it surfaces as
                    // an AggregateException, which the catch below turns into a failed response.
                    string json = task.Result;
                    CDXCmnData.GetInstance().LogOut.Normal(
                        0,
                        string.Format(StringTable.GetString153(), json),
                        0.0);
                    replyContract.Deserialize(json);
                    holderContract.Deserialize(json);
                    // The status id and the local error code both come from the reply's numeric
                    // ReturnCode as a string. The mapper then turns that into the error
                    // description, the integer code and the WinDiags code used below.
                    cpuStatusId = CpuDiagnosticPackage.ParseStatusId(
                        replyContract.CoreData.ReturnCode.ToString());
                    var errorCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(
                        replyContract.CoreData.ReturnCode.ToString());
                    CDXCmnData.GetInstance().LogOut.Normal(
                        0,
                        string.Format(StringTable.GetString133(), errorCode),
                        0.0);
                    returnCode =
                        new BusinessReturnCodeMapper(
                            errorCode).GetReturnCode(
                            replyContract.CoreData.ReturnCode.ToString());
                    this.WinDiagsErrorCode = returnCode.WinDiagsCode;
                    // A TaskID that is not a valid Guid leaves guid as Guid.Empty instead of
                    // throwing.
                    Guid.TryParse(replyContract.CoreData.TaskID, out guid);
                    holderContract.CoreData.ReturnCode = replyContract.CoreData.ReturnCode;
                    // Built with the same values as the response after the try, since failed stays
                    // false on this path.
                    out_response = new TaskResponse(
                        this.Name,
                        this.Description,
                        returnCode.ErrorDescription,
                        startTime,
                        DateTime.UtcNow,
                        guid,
                        replyContract.CoreData.TaskVersion,
                        (int)cpuStatusId,
                        returnCode.CodeAsInt,
                        SolutionType.Undefined,
                        StringTable.GetString66(),
                        0,
                        StringTable.GetString66());
                    UpdateCPUStressTestsProgress(progressAsTest++);
                }
            }
            catch (Exception ex)
            {
                // On any failure the status id passed is 4 and the message carries the exception
                // text, and this response is kept after the try block.
                Exception exception = ex;
                failed = true;
                out_response = new TaskResponse(
                    this.Name,
                    this.Description,
                     StringTable.GetString154() +
                     exception,
                    startTime,
                    DateTime.UtcNow,
                    Guid.Empty,
                    StringTable.GetString66(),
                    4,
                    returnCode.CodeAsInt,
                    SolutionType.Undefined,
                     StringTable.GetString66(),
                    0,
                    StringTable.GetString66());
                cpuStatusId = CpuStatusId.Undefined;
            }

            // Runs on every path, including cancel and failure, so the result is rebuilt from
            // whatever state was reached unless the run failed; CancellationPending is reset so
            // the next run starts uncancelled.
            this.m_CPUStressTestProgress = 99;
            this.CancellationPending = false;
             // This replaces any response set inside the try, while the response from the catch
             // is kept so its exception text reaches the caller.
             if (!failed)
             {
                 out_response = new TaskResponse(
                     this.Name,
                     this.Description,
                     returnCode.ErrorDescription,
                     startTime,
                     DateTime.UtcNow,
                     guid,
                     replyContract.CoreData.TaskVersion,
                     (int)cpuStatusId,
                     returnCode.CodeAsInt,
                     SolutionType.Undefined,
                     StringTable.GetString66(),
                     0,
                     StringTable.GetString66());
             }
            return (int)cpuStatusId;
        }

        /// <summary>
        /// Starts from the device's own CDX model and overwrites the task fields. The CPUData block
        /// is created only when absent, so other CPU fields from the device are kept. CoreCount and
        /// stressSeconds are always overwritten: 60 seconds for Standard and for any unknown
        /// variant, 120 for Extended.
        /// </summary>
        private CDXDataContract CdxRequestPayload(IDeviceItem dev)
        {
            CDXDataContract cdxDataContract = dev.ConvertToCDXModel();
            // Resets ReturnCode so the request carries 0 whatever value the device model held.
            cdxDataContract.CoreData.ReturnCode = 0;
            cdxDataContract.CoreData.TaskName =
                StringTable.GetString53();
            cdxDataContract.CoreData.TaskID = StringTable.GetString66();
            cdxDataContract.CoreData.Status = StringTable.GetString137();
            cdxDataContract.CoreData.DiagnosticInfo = new DiagnosticInfo();
            cdxDataContract.CoreData.DiagnosticInfo.DiagnosticID =
                StringTable.GetString66();
            cdxDataContract.CoreData.DiagnosticInfo.DiagnosticName =
                StringTable.GetString155();
            if (cdxDataContract.CoreData.DeviceInfo.CPUData == null)
            {
                cdxDataContract.CoreData.DeviceInfo.CPUData = new IXVEVO.Vision.Models.CDX.CPUData();
            }

            cdxDataContract.CoreData.DeviceInfo.CPUData.CoreCount = Environment.ProcessorCount;
            switch (this.cpuStressTaskVariant)
            {
                case CpuStressTaskVariant.Standard:
                    {
                        cdxDataContract.CoreData.DeviceInfo.CPUData.stressSeconds = 60;
                        break;
                    }

                case CpuStressTaskVariant.Extended:
                    {
                        cdxDataContract.CoreData.DeviceInfo.CPUData.stressSeconds = 120;
                        break;
                    }

                default:
                    {
                        cdxDataContract.CoreData.DeviceInfo.CPUData.stressSeconds = 60;
                        break;
                    }
            }

            return cdxDataContract;
        }
    }
}
