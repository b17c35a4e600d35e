/*
 * Runs four diagnostics held by this item, a CPU stress test, an extended CPU stress test, a CPU
 * speed test and an NPU stress test, each on its own BackgroundWorker, and mirrors their state in
 * the inherited CIContract. PerformRequest is called repeatedly and selects a test by the
 * contract's TaskName. It stops that test when the status is one of two stop values, otherwise
 * starts its worker once AllowRunningCheck permits, and copies the diagnostic's progress into the
 * contract. Each DoWork handler blocks on CpuDiagnosticPackage.RunDiagnosticAsync and leaves its
 * outcome in the one holderContract field all four share. The matching completion handler copies
 * that holder into CIContract, marks the test finished and picks Result from the leading digit of
 * the return code. The UpdateRequestFrom methods merge contracts from a parent, a child or an
 * external source into CIContract.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel;
using App.Text;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using Newtonsoft.Json;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL
{
    /// <summary>
    /// Every test below has the same five members: a diagnostic object, a worker, a completed flag,
    /// the start time of its last run and an in-progress flag. PerformRequest, AllowRunningCheck
    /// and the worker handlers read and write them as a set.
    /// </summary>
    public class HardwareCpuItem : CommonBL.CIBaseItem
    {
        /// <summary>
        /// Set on the worker thread by each DoWork handler to the name of the test it runs; it
        /// starts as the same string every handler passes as the last argument to
        /// RunDiagnosticAsync.
        /// </summary>
        string currentTaskName;
        /// <summary>
        /// PerformRequest sets CancellationPending on this object to stop the test and reads
        /// m_CPUStressTestProgress for the contract's progress; the DoWork handler copies its
        /// holderContract once the run ends.
        /// </summary>
        CpuStressTaskDiagnostic CPUStressTest1 = new CpuStressTaskDiagnostic(false, CpuStressTaskDiagnostic.CpuStressTaskVariant.Standard);
        BackgroundWorker CPUStressTest;
        /// <summary>
        /// Set true by the completion handler whether the run succeeded or threw, and never cleared
        /// in this class; AllowRunningCheck uses it to tell a finished test from one that never
        /// finished.
        /// </summary>
        public bool CPUStressTestCompleted = false;
        /// <summary>
        /// Copy of the contract's StateInfo.StartTime, taken when the test was last started.
        /// AllowRunningCheck lets the test start again only for a different StartTime, so a
        /// repeated request carrying the same start time does not rerun it.
        /// </summary>
        string CPUStressTestStartTime = string.Empty;
        /// <summary>
        /// True from the moment PerformRequest starts the worker until the completion handler runs.
        /// While it is true, PerformRequest calls neither AllowRunningCheck nor RunWorkerAsync for
        /// this test; it only refreshes progress, unless a stop status arrives.
        /// </summary>
        public bool CPUStressTestInProgress = false;

        /// <summary>
        /// Built like CPUStressTest1 except for a true first constructor argument; PerformRequest
        /// reads its progress from the same m_CPUStressTestProgress member.
        /// </summary>
        CpuStressTaskDiagnostic CPUExtendedStressTest1 = new CpuStressTaskDiagnostic(true, CpuStressTaskDiagnostic.CpuStressTaskVariant.Standard);
        BackgroundWorker CPUExtendedStressTest;
        public bool CPUExtendedStressTestCompleted = false;
        string CPUExtendedStressTestStartTime = string.Empty;
        public bool CPUExtendedStressTestInProgress = false;

        /// <summary>
        /// PerformRequest reads this diagnostic's progress from m_CPUSpeedTestProgress instead of
        /// the stress-test member.
        /// </summary>
        CpuSpeedTestDiagnostic CPUSpeedTest1 = new CpuSpeedTestDiagnostic();  
        BackgroundWorker CPUSpeedTest;
        public bool CPUSpeedTestCompleted = false;
        string CPUSpeedTestStartTime = string.Empty;
        public bool CPUSpeedTestInProgress = false;

        /// <summary>
        /// The NPU branch of PerformRequest copies no progress from this object, so this test's
        /// contract progress changes only through its DoWork and completion handlers or a child
        /// update.
        /// </summary>
        NpuStressTestDiagnostic NPUStressTest1 = new NpuStressTestDiagnostic();
        BackgroundWorker NPUStressTest;
        public bool NPUStressTestCompleted = false;
        string NPUStressTestStartTime = string.Empty;
        public bool NPUStressTestInProgress = false;

        /// <summary>
        /// Shared by all four tests. Each DoWork handler replaces it with a contract built from its
        /// diagnostic's holderContract, and each completion handler reads it afterwards, so it
        /// holds whatever the most recently finished DoWork wrote.
        /// </summary>
        CDXDataContract holderContract = new CDXDataContract();

        #region construction.
        /// <summary>
        /// Each worker is created and wired once here and reused for every run of its test. A
        /// BackgroundWorker rejects RunWorkerAsync with InvalidOperationException while still busy,
        /// which the in-progress flags checked in PerformRequest guard against.
        /// </summary>
        public HardwareCpuItem() : base()
        {
            base.MakeNew();

            // 1. cpustresstest
            CPUStressTest = new BackgroundWorker();
            // DoWork runs on a thread-pool thread. RunWorkerCompleted fires after DoWork returns
            // or throws, and any exception arrives in e.Error instead of being rethrown.
            CPUStressTest.DoWork += CPUStressTest_DoWork;
            CPUStressTest.WorkerReportsProgress = true;
            CPUStressTest.RunWorkerCompleted += CPUStressTest_RunWorkerCompleted;

            // 2.cpuextendedstresstest
            CPUExtendedStressTest = new BackgroundWorker();
            CPUExtendedStressTest.DoWork += CpuExtendedStressTest_DoWork;
            CPUExtendedStressTest.WorkerReportsProgress = true;
            CPUExtendedStressTest.RunWorkerCompleted += CPUExtendedStressTest_RunWorkerCompleted;

            // 3.cpuspeedtest
            CPUSpeedTest = new BackgroundWorker();
            CPUSpeedTest.DoWork += CpuSpeedTest_DoWork;
            CPUSpeedTest.WorkerReportsProgress = true;
            CPUSpeedTest.RunWorkerCompleted += CPUSpeedTest_RunWorkerCompleted;

            // 4.npustresstest
            NPUStressTest = new BackgroundWorker();
            NPUStressTest.DoWork += NPUStressTest_DoWork;
            NPUStressTest.WorkerReportsProgress = true;
            NPUStressTest.RunWorkerCompleted += NPUStressTest_RunWorkerCompleted;

            // set initial task name
            currentTaskName = StringTable.GetString66();
        }
        #endregion
        /// <summary>
        /// Exposes logEventSndr for reading and writing with no extra logic.
        /// </summary>
        public LoggerEventSvc LogEventSender
        {
            get { return logEventSndr; }
            set { logEventSndr = value; }
        }

        /// <summary>
        /// Returns a new contract object built from the incoming one, not the incoming instance
        /// itself, with no other changes.
        /// </summary>
        protected override CDXDataContract CustomizeOutGoingContract(CDXDataContract inComing)
        {
            CDXDataContract outGoing = new CDXDataContract(inComing);
            return outGoing;
        }
       #region update request
        /// <summary>
        /// Takes a stop request and event-logger settings from the parent; a null parent leaves the
        /// contract unchanged apart from the debug log written to ResultItem.
        /// </summary>
        public override void UpdateRequestFromParent(CDXDataContract inComingParent = null)
        {
            ResultItem = LogOut.Dbg3(0, StringTable.GetString67());

            if (inComingParent != null)
            {
                // Either of the two stop statuses from the parent is stored as the first of them,
                // so PerformRequest and UpdateRequestFromChild then treat this item as stopped.
                // Any other parent status leaves this item's status as it was.
                if (inComingParent.CoreData.Status == StringTable.GetString68() ||
                   inComingParent.CoreData.Status == StringTable.GetString69())
                {
                    CIContract.CoreData.Status = StringTable.GetString68();
                }

                if (inComingParent.CoreData.EventLoggerData != null)
                {
                    // A new EventLoggerData is built from the parent's, so this contract does not
                    // hold the parent's instance; a null section leaves the current one in place.
                    CIContract.CoreData.EventLoggerData = new EventLoggerData(inComingParent.CoreData.EventLoggerData);
                }
            }
        }

        /// <summary>
        /// Merges a child's report into this contract. Return code, message and any task arguments
        /// are always taken; Result and progress are taken only while this item is not stopped.
        /// </summary>
        public override void UpdateRequestFromChild(CDXDataContract inComingChild = null)
        {
            ResultItem = LogOut.Dbg3(0, StringTable.GetString70());

            if (inComingChild != null)
            {
                // Taken from any non-null child even when this item is already stopped, so a
                // child's message replaces the one PerformRequest writes on stop.
                CIContract.CoreData.ReturnMessage = inComingChild.CoreData.ReturnMessage;
                CIContract.CoreData.ReturnCode = inComingChild.CoreData.ReturnCode;

                if (inComingChild.CoreData.TaskArguments != null)
                {
                    // Task arguments are replaced only when the child sends them; null keeps the
                    // current ones.
                    CIContract.CoreData.TaskArguments = new TaskArguments(inComingChild.CoreData.TaskArguments);
                }

                //handles Progress and Status updates within stateInfo
                if (CIContract.CoreData.Status != StringTable.GetString68() &&
                    CIContract.CoreData.Status != StringTable.GetString69())
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    // Skipped while this item is in either stop status, so the stop Result written
                    // by PerformRequest is not overwritten by a child that is still reporting.
                    CIContract.CoreData.Result = inComingChild.CoreData.Result;
#pragma warning restore CS0618 // Type or member is obsolete

                    // Only positive progress is taken: a child reporting 0 leaves an existing
                    // value such as 40 in place instead of resetting it.
                    if (inComingChild.CoreData.StateInfo.Progress > 0)
                    {
                        CIContract.CoreData.StateInfo.Progress = inComingChild.CoreData.StateInfo.Progress;
                    }
                }
            } 
        }

        /// <summary>
        /// Takes the status unconditionally. Each of the software, diagnostic, UI-rendering and
        /// event-logger sections is replaced only when the incoming one is not null, so a partial
        /// update keeps the sections it omits.
        /// </summary>
        public override void UpdateRequestFromExternal(CDXDataContract inComing)
        {
            ResultItem = LogOut.Dbg3(0, StringTable.GetString71());
            CIContract.CoreData.Status = inComing.CoreData.Status;

            if (inComing.CoreData.SoftwareInfo != null)
            {
                CIContract.CoreData.SoftwareInfo = new SoftwareInfo(inComing.CoreData.SoftwareInfo);
            }

            if (inComing.CoreData.DiagnosticInfo != null)
            {
                CIContract.CoreData.DiagnosticInfo = new DiagnosticInfo(inComing.CoreData.DiagnosticInfo);
            }
            
            if (inComing.CoreData.UIRendering != null)
            {
                CIContract.CoreData.UIRendering = new UIRender(inComing.CoreData.UIRendering);
            }

            if (inComing.CoreData.EventLoggerData != null)
            {
                CIContract.CoreData.EventLoggerData = new EventLoggerData(inComing.CoreData.EventLoggerData);
            }
        }
        #endregion

        #region follow requests
        /// <summary>
        /// Called repeatedly for the current TaskName. The first call for a test starts its worker,
        /// later calls only refresh progress, and a call in a stop status asks the diagnostic to
        /// cancel. A TaskName matching none of the four tests does nothing beyond the StateInfo
        /// repair below.
        /// </summary>
        public override void PerformRequest()
        {
            ResultItem = LogOut.Dbg3(0, StringTable.GetString72());

            // update statei if null
            if (CIContract.CoreData.StateInfo == null)
            {
                // A missing StateInfo is logged as a warning and replaced with a new one, so the
                // branches below can write State and Progress and read StartTime; the warning's
                // return code becomes the contract's return code.
                ResultItem = LogOut.Warn(0, StringTable.GetString73());
                CIContract.CoreData.StateInfo = new StateInfo();
                CIContract.CoreData.ReturnCode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(ResultItem.ReturnCode);
            }

            string taskName = CIContract.CoreData.TaskName;
            if (taskName == StringTable.GetString53()) // CPUStressTest
            {
                // Either stop status cancels this test and returns before the start check and the
                // progress update. It writes the stop state, Result and message;
                // UpdateRequestFromChild then leaves that Result alone.
                if (CIContract.CoreData.Status == StringTable.GetString68() ||
                    CIContract.CoreData.Status == StringTable.GetString69())
                {
                    // The flag is set on the diagnostic object rather than through CancelAsync on
                    // the worker, so the run stops only when the diagnostic checks it; the
                    // completion handler still runs once DoWork returns.
                    CPUStressTest1.CancellationPending = true;
                    CIContract.CoreData.StateInfo.State = StringTable.GetString68();

#pragma warning disable CS0618 // Type or member is obsolete
                    CIContract.CoreData.Result = StringTable.GetString74();
#pragma warning restore CS0618 // Type or member is obsolete
                    CIContract.CoreData.ReturnMessage = StringTable.GetString75();
                    return;
                }

                // Only a test not already running reaches the start check; while it runs, each
                // call falls through to the progress update.
                if (CPUStressTestInProgress == false)
                {
                    // AllowRunningCheck compares the stored start time with the contract's, and
                    // when it refuses it may change the contract's Status or State.
                    if (AllowRunningCheck(CPUStressTestInProgress, CPUStressTestCompleted, CPUStressTestStartTime))
                    {
                        // The flag is raised before RunWorkerAsync so no later call can start the
                        // busy worker again. The start time recorded next is what
                        // AllowRunningCheck compares against for the following run.
                        CPUStressTestInProgress = true;
                        CPUStressTestStartTime = CIContract.CoreData.StateInfo.StartTime;
                        CPUStressTest.RunWorkerAsync();

                        // This message pair is written only when the worker was started; the else
                        // branch writes a different pair when the start was refused.
                        CIContract.CoreData.UIRendering.MessageID = StringTable.GetString76();
                        CIContract.CoreData.UIRendering.Message = StringTable.GetString77();
                    }
                    else
                    {
                        CIContract.CoreData.UIRendering.MessageID = StringTable.GetString78();
                        CIContract.CoreData.UIRendering.Message = StringTable.GetString79();
                    }
                }
                // progress message set
                if (CPUStressTest1.m_CPUStressTestProgress >= 99)
                {
                    // A diagnostic progress of 99 or more is reported as 100, so 99 shows as 100
                    // while 42 is copied as 42.
                    CIContract.CoreData.StateInfo.Progress = 100; //100 Done
                }
                else
                {
                    CIContract.CoreData.StateInfo.Progress = CPUStressTest1.m_CPUStressTestProgress;
                }
            }
            else if (taskName == StringTable.GetString60()) // CPUExtendedStressTest
            {
                // Same stop handling as the stress test, applied to CPUExtendedStressTest1.
                if (CIContract.CoreData.Status == StringTable.GetString68() ||
                    CIContract.CoreData.Status == StringTable.GetString69())
                {
                    CPUExtendedStressTest1.CancellationPending = true;
                    CIContract.CoreData.StateInfo.State = StringTable.GetString68();

#pragma warning disable CS0618 // Type or member is obsolete
                    CIContract.CoreData.Result = StringTable.GetString74();
#pragma warning restore CS0618 // Type or member is obsolete
                    CIContract.CoreData.ReturnMessage = StringTable.GetString75();
                    return;
                }

                if (CPUExtendedStressTestInProgress == false)
                {
                    // Same start rule as the stress test, using the extended test's own flags and
                    // start time.
                    if (AllowRunningCheck(CPUExtendedStressTestInProgress, CPUExtendedStressTestCompleted, CPUExtendedStressTestStartTime))
                    {
                        CPUExtendedStressTestInProgress = true;
                        CPUExtendedStressTestStartTime = CIContract.CoreData.StateInfo.StartTime;
                        CPUExtendedStressTest.RunWorkerAsync();

                        CIContract.CoreData.UIRendering.MessageID = StringTable.GetString80();
                        CIContract.CoreData.UIRendering.Message = StringTable.GetString81();
                    }
                    else
                    {
                        CIContract.CoreData.UIRendering.MessageID = StringTable.GetString82();
                        CIContract.CoreData.UIRendering.Message = StringTable.GetString83();
                    }
                }
                // progress message set
                if (CPUExtendedStressTest1.m_CPUStressTestProgress >= 99)
                {
                    // Reads m_CPUStressTestProgress from the extended diagnostic, with the same
                    // rule that 99 or more reports 100.
                    CIContract.CoreData.StateInfo.Progress = 100; //100 Done
                }
                else
                {
                    CIContract.CoreData.StateInfo.Progress = CPUExtendedStressTest1.m_CPUStressTestProgress;
                }
            }
            else if (taskName == StringTable.GetString62()) // CPUSpeedTest
            {
                // Same stop handling, applied to the speed diagnostic.
                if (CIContract.CoreData.Status == StringTable.GetString68() ||
                    CIContract.CoreData.Status == StringTable.GetString69())
                {
                    CPUSpeedTest1.CancellationPending = true;
                    CIContract.CoreData.StateInfo.State = StringTable.GetString68();

#pragma warning disable CS0618 // Type or member is obsolete
                    CIContract.CoreData.Result = StringTable.GetString74();
#pragma warning restore CS0618 // Type or member is obsolete
                    CIContract.CoreData.ReturnMessage = StringTable.GetString75();
                    return;
                }

                if (CPUSpeedTestInProgress == false)
                {
                    // Same start rule, using the speed test's own flags and start time.
                    if (AllowRunningCheck(CPUSpeedTestInProgress, CPUSpeedTestCompleted, CPUSpeedTestStartTime))
                    {
                        CPUSpeedTestInProgress = true;
                        CPUSpeedTestStartTime = CIContract.CoreData.StateInfo.StartTime;
                        CPUSpeedTest.RunWorkerAsync();

                        CIContract.CoreData.UIRendering.MessageID = StringTable.GetString84();
                        CIContract.CoreData.UIRendering.Message = StringTable.GetString85();
                    }
                    else
                    {
                        CIContract.CoreData.UIRendering.MessageID = StringTable.GetString86();
                        CIContract.CoreData.UIRendering.Message = StringTable.GetString87();
                    }
                }
                // progress message set
                if (CPUSpeedTest1.m_CPUSpeedTestProgress >= 99)
                {
                    // Progress comes from m_CPUSpeedTestProgress with the same rule: 99 or more
                    // reports 100.
                    CIContract.CoreData.StateInfo.Progress = 100; //100 Done
                }
                else
                {
                    CIContract.CoreData.StateInfo.Progress = CPUSpeedTest1.m_CPUSpeedTestProgress;
                }
            }
            else if (taskName == StringTable.GetString64()) // NPUStressTest
            {
                // Same stop handling, applied to the NPU diagnostic.
                if (CIContract.CoreData.Status == StringTable.GetString68() ||
                    CIContract.CoreData.Status == StringTable.GetString69())
                {
                    NPUStressTest1.CancellationPending = true;
                    CIContract.CoreData.StateInfo.State = StringTable.GetString68();
#pragma warning disable CS0618 // Type or member is obsolete
                    CIContract.CoreData.Result = StringTable.GetString74();
#pragma warning restore CS0618 // Type or member is obsolete
                    CIContract.CoreData.ReturnMessage = StringTable.GetString75();
                    return;
                }

                if (NPUStressTestInProgress == false)
                {
                    // Same start rule as the CPU tests, using the NPU test's own flags and start
                    // time; this branch ends without a progress update.
                    if (AllowRunningCheck(NPUStressTestInProgress, NPUStressTestCompleted, NPUStressTestStartTime))
                    {
                        NPUStressTestInProgress = true;
                        NPUStressTestStartTime = CIContract.CoreData.StateInfo.StartTime;
                        NPUStressTest.RunWorkerAsync();

                        CIContract.CoreData.UIRendering.MessageID = StringTable.GetString88();
                        CIContract.CoreData.UIRendering.Message = StringTable.GetString89();
                    }
                    else
                    {
                        CIContract.CoreData.UIRendering.MessageID = StringTable.GetString90();
                        CIContract.CoreData.UIRendering.Message = StringTable.GetString91();
                    }

                }
            }
        }
        #endregion

        // #1 cpuStressTestHdnlr Handler----------------------------------------------------------
        void CPUStressTest_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each run builds its own LoggerEngine and sets it to the system severity level.
            LoggerEngine log = new LoggerEngine(StringTable.GetString92(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCCommonBL.Code);
            log.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            log.Dbg3(27, StringTable.GetString93());

            // Recorded on the worker thread before the diagnostic starts.
            currentTaskName = StringTable.GetString53();
            base.CIContract.Serialize();

            // State and a progress of 1 are written at once, so the contract shows the test as
            // started before the diagnostic reports anything; later PerformRequest calls replace
            // this Progress with the diagnostic's value.
            base.CIContract.CoreData.StateInfo.State = StringTable.GetString94();
            base.CIContract.CoreData.StateInfo.Progress = 1; //1% done

            DeviceList devList = new DeviceList();
            IDeviceItem devItm = new DeviceItem();
            // Without DeviceInfo the list still gets one DeviceItem, left with its default fields.
            if (base.CIContract.CoreData.DeviceInfo != null)
            {
                devItm.Name = base.CIContract.CoreData.DeviceInfo.Name;
                devItm.DeviceID = base.CIContract.CoreData.DeviceInfo.DeviceID;
                devItm.DeviceInstanceID = base.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                devItm.DUID = base.CIContract.CoreData.DeviceInfo.DUID;
            }
            ((IDeviceList)devList).Add((IListDevice)devItm);

            var package = new CpuDiagnosticPackage();
            IList<BaseDiagnosticResult> results = new List<BaseDiagnosticResult>();

            // Task.Run with GetAwaiter().GetResult() blocks this worker thread until the
            // diagnostic finishes, so DoWork returns only once results exist. An exception from
            // the diagnostic is rethrown here unwrapped and reaches the completion handler as
            // e.Error.
            Task.Run(async () =>
           {
               results = await package.RunDiagnosticAsync(CPUStressTest1, null, null, StringTable.GetString66());
           }).GetAwaiter().GetResult();

            // The holder is rebuilt from the diagnostic's own contract after the run, replacing
            // whatever an earlier run of any test left in it.
            holderContract = new CDXDataContract(CPUStressTest1.holderContract);

            // Every response key overwrites the holder's code and message, so the last key of the
            // last result wins: keys with codes 2001 then 8003 leave 8003. With no results, the
            // holder keeps the codes from the diagnostic's contract.
            foreach (var res in results)
            {
                foreach (var message in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = message.ResultCode;
                    holderContract.CoreData.ReturnMessage = message.ErrorDescription;
                }
                // Each result's response keys are logged as JSON.
                log.Dbg2(55334, StringTable.GetString95() + JsonConvert.SerializeObject(res.TaskResponses.Keys));
            }
        }

        /// <summary>
        /// A run that ended with an exception reports that error and does not take the holder's values.
        /// </summary>
        private void ReportWorkerError(Exception error)
        {
            // The exception is logged as a warning, and the logger's return code for it, converted
            // to an int, becomes the contract's return code.
            ResultItem = LogOut.Warn(0, error.Message);
            CIContract.CoreData.ReturnCode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(ResultItem.ReturnCode);
            CIContract.CoreData.ReturnMessage = error.Message;
            // Progress and State take the same finished values the normal completion path writes,
            // and Result takes the value SetCISubTaskResult gives an unrecognised digit.
            CIContract.CoreData.StateInfo.Progress = 100;
            CIContract.CoreData.StateInfo.State = StringTable.GetString103();
#pragma warning disable CS0618 // Type or member is obsolete
            CIContract.CoreData.Result = StringTable.GetString120();
#pragma warning restore CS0618 // Type or member is obsolete
        }

        /// <summary>
        /// Runs after CPUStressTest_DoWork returns or throws. It turns the holder's outcome into
        /// CIContract's final values and clears the in-progress flag, so a later request can start
        /// the test again.
        /// </summary>
        void CPUStressTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine log = new LoggerEngine(StringTable.GetString101(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLCPU.Code);
            log.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            log.Dbg2(55335, StringTable.GetString102() + base.CIContract.Serialize());

            // On an error the handler returns before reading holderContract, which may still hold
            // an earlier run's values, and still marks the test completed and not running.
            if (e.Error != null)
            {
                ReportWorkerError(e.Error);
                CPUStressTestCompleted = true;
                CPUStressTestInProgress = false;
                return;
            }

            //  update the CIContract with values from CIControler
            if (CPUStressTestInProgress == true)
            {
                // The holder's device info, progress, state, Result, return code and message
                // replace the contract's; DeviceInfo is rebuilt as a new object from the holder's.
                base.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);
                base.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                base.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                base.CIContract.CoreData.Result = holderContract.CoreData.Result;
                base.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                base.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            //Complete status
            CIContract.CoreData.StateInfo.Progress = 100;
            // Progress 100 and this finished state are written after the copy, so they replace
            // whatever progress and state the holder carried.
            CIContract.CoreData.StateInfo.State = StringTable.GetString103();

            // get standardized return code base
            int returnCodeBase = (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            // returnCodeBase is the leading decimal digit of the holder's return code. For 8003,
            // Log10 gives about 3.9, floored to 3, so 8003 / 1000 = 8.003, truncated to 8; for a
            // one-digit code such as 2 the divisor is 1. That digit selects Result here.
            SetCISubTaskResult(returnCodeBase);

            // update the completed status for this specific instance
            CPUStressTestCompleted = true;
            // Clearing the flag lets the next PerformRequest run AllowRunningCheck for this test
            // again, while the completed flag stays true.
            CPUStressTestInProgress = false;
            log.Dbg2(55336, StringTable.GetString104());
        }
        // #2 cpuExtendedSressTestHdnlr Handler----------------------------------------------------
        void CpuExtendedStressTest_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same sequence as CPUStressTest_DoWork, run against CPUExtendedStressTest1 and
            // logging its responses under a different prefix.
            LoggerEngine log = new LoggerEngine(StringTable.GetString92(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCCommonBL.Code);
            log.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            log.Dbg3(27, StringTable.GetString93());

            currentTaskName = StringTable.GetString60();
            base.CIContract.Serialize();

            base.CIContract.CoreData.StateInfo.State = StringTable.GetString94();
            base.CIContract.CoreData.StateInfo.Progress = 1; //1% done

            DeviceList devList = new DeviceList();
            IDeviceItem devItm = new DeviceItem();
            if (base.CIContract.CoreData.DeviceInfo != null)
            {
                devItm.Name = base.CIContract.CoreData.DeviceInfo.Name;
                devItm.DeviceID = base.CIContract.CoreData.DeviceInfo.DeviceID;
                devItm.DeviceInstanceID = base.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                devItm.DUID = base.CIContract.CoreData.DeviceInfo.DUID;
            }
            ((IDeviceList)devList).Add((IListDevice)devItm);

            var package = new CpuDiagnosticPackage();
            IList<BaseDiagnosticResult> results = new List<BaseDiagnosticResult>();

            Task.Run(async () =>
           {
               results = await package.RunDiagnosticAsync(CPUExtendedStressTest1, null, null, StringTable.GetString66());
           }).GetAwaiter().GetResult();

            // Replaces the shared holder with the extended diagnostic's contract; the loop below
            // then applies the last response code and message.
            holderContract = new CDXDataContract(CPUExtendedStressTest1.holderContract);

            foreach (var res in results)
            {
                foreach (var message in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = message.ResultCode;
                    holderContract.CoreData.ReturnMessage = message.ErrorDescription;
                }
                log.Dbg2(55334, StringTable.GetString96() + JsonConvert.SerializeObject(res.TaskResponses.Keys));
            }
        }
        /// <summary>
        /// Same completion steps as the stress test, finalising the extended test's flags.
        /// </summary>
        void CPUExtendedStressTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine log = new LoggerEngine(StringTable.GetString101(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLCPU.Code);
            log.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            log.Dbg2(55335, StringTable.GetString105() + base.CIContract.Serialize());

            if (e.Error != null)
            {
                ReportWorkerError(e.Error);
                CPUExtendedStressTestCompleted = true;
                CPUExtendedStressTestInProgress = false;
                return;
            }

            //  update the CIContract with values from CIControler
            if (CPUExtendedStressTestInProgress == true)
            {
                base.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);
                base.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                base.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                base.CIContract.CoreData.Result = holderContract.CoreData.Result;
                base.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                base.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            //Complete status
            CIContract.CoreData.StateInfo.Progress = 100;
            CIContract.CoreData.StateInfo.State = StringTable.GetString103();

            // get standardized return code base
            int returnCodeBase = (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            // Result comes from the leading digit of the return code, as in the stress handler.
            SetCISubTaskResult(returnCodeBase);

            // update the completed status for this specific instance
            CPUExtendedStressTestCompleted = true;
            CPUExtendedStressTestInProgress = false;
            log.Dbg2(55336, StringTable.GetString106());
        }

        // #3 cpuspeedtestHdnlr Handler----------------------------------------------------------
        void CpuSpeedTest_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same sequence as the stress handler, run against the speed diagnostic.
            LoggerEngine log = new LoggerEngine(StringTable.GetString92(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCCommonBL.Code);
            log.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            log.Dbg3(27, StringTable.GetString97());

            currentTaskName = StringTable.GetString62();
            base.CIContract.Serialize();

            base.CIContract.CoreData.StateInfo.State = StringTable.GetString94();
            base.CIContract.CoreData.StateInfo.Progress = 1; //1% done

            DeviceList devList = new DeviceList();
            IDeviceItem devItm = new DeviceItem();
            if (base.CIContract.CoreData.DeviceInfo != null)
            {
                devItm.Name = base.CIContract.CoreData.DeviceInfo.Name;
                devItm.DeviceID = base.CIContract.CoreData.DeviceInfo.DeviceID;
                devItm.DeviceInstanceID = base.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                devItm.DUID = base.CIContract.CoreData.DeviceInfo.DUID;
            }
            ((IDeviceList)devList).Add((IListDevice)devItm);

            var package = new CpuDiagnosticPackage();
            IList<BaseDiagnosticResult> results = new List<BaseDiagnosticResult>();

            Task.Run(async () =>
           {
               results = await package.RunDiagnosticAsync(CPUSpeedTest1, null, null, StringTable.GetString66());
           }).GetAwaiter().GetResult();

            holderContract = new CDXDataContract(CPUSpeedTest1.holderContract);

            foreach (var res in results)
            {
                foreach (var message in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = message.ResultCode;
                    holderContract.CoreData.ReturnMessage = message.ErrorDescription;
                }
                log.Dbg2(55334, StringTable.GetString98() + JsonConvert.SerializeObject(res.TaskResponses.Keys));
            }
        }
        /// <summary>
        /// Same completion steps, finalising the speed test's flags.
        /// </summary>
        void CPUSpeedTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine log = new LoggerEngine(StringTable.GetString101(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLCPU.Code);
            log.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            log.Dbg2(55335, StringTable.GetString107() + base.CIContract.Serialize());

            if (e.Error != null)
            {
                ReportWorkerError(e.Error);
                CPUSpeedTestCompleted = true;
                CPUSpeedTestInProgress = false;
                return;
            }

            //  update the CIContract with values from CIControler
            if (CPUSpeedTestInProgress == true)
            {
                base.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);
                base.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                base.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                base.CIContract.CoreData.Result = holderContract.CoreData.Result;
                base.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                base.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            //Complete status
            CIContract.CoreData.StateInfo.Progress = 100;
            CIContract.CoreData.StateInfo.State = StringTable.GetString103();

            // get standardized return code base
            int returnCodeBase = (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            SetCISubTaskResult(returnCodeBase);

            // update the completed status for this specific instance
            CPUSpeedTestCompleted = true;
            CPUSpeedTestInProgress = false;
            log.Dbg2(55336, StringTable.GetString108());
        }
        // #4 npustesttestHdnlr Handler----------------------------------------------------------
        void NPUStressTest_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same sequence as the CPU handlers, with the two differences below in how the device
            // list is built and used.
            LoggerEngine log = new LoggerEngine(StringTable.GetString92(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCCommonBL.Code);
            log.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            log.Dbg3(27, StringTable.GetString99());

            currentTaskName = StringTable.GetString64();
            base.CIContract.Serialize();

            base.CIContract.CoreData.StateInfo.State = StringTable.GetString94();
            base.CIContract.CoreData.StateInfo.Progress = 1; //1% done

            var devList = new DeviceList();
            IDeviceItem devItm = new DeviceItem();
            if (base.CIContract.CoreData.DeviceInfo != null)
            {
                devItm.Name = base.CIContract.CoreData.DeviceInfo.Name;
                devItm.DeviceID = base.CIContract.CoreData.DeviceInfo.DeviceID;
                devItm.DeviceInstanceID = base.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                devItm.DUID = base.CIContract.CoreData.DeviceInfo.DUID;
                // Only this handler copies the device Type into the item.
                devItm.Type = base.CIContract.CoreData.DeviceInfo.Type;
            }
            ((IDeviceList)devList).Add((IListDevice)devItm);

            var package = new CpuDiagnosticPackage();
            IList<BaseDiagnosticResult> results = new List<BaseDiagnosticResult>();

            Task.Run(async () =>
           {
               // Only the NPU run hands devList to RunDiagnosticAsync; the CPU handlers pass null
               // in that position.
               results = await package.RunDiagnosticAsync(NPUStressTest1, devList, null, StringTable.GetString66());
           }).GetAwaiter().GetResult();

            holderContract = new CDXDataContract(NPUStressTest1.holderContract);

            foreach (var res in results)
            {
                foreach (var message in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = message.ResultCode;
                    holderContract.CoreData.ReturnMessage = message.ErrorDescription;
                }
                log.Dbg2(55334, StringTable.GetString100() + JsonConvert.SerializeObject(res.TaskResponses.Keys));
            }
        }
        /// <summary>
        /// Same completion steps, finalising the NPU test's flags.
        /// </summary>
        void NPUStressTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine log = new LoggerEngine(StringTable.GetString101(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLCPU.Code);
            log.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            log.Dbg2(55335, StringTable.GetString109() + base.CIContract.Serialize());

            if (e.Error != null)
            {
                ReportWorkerError(e.Error);
                NPUStressTestCompleted = true;
                NPUStressTestInProgress = false;
                return;
            }

            //  update the CIContract with values from CIControler
            if (NPUStressTestInProgress == true)
            {
                base.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);
                base.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                base.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                base.CIContract.CoreData.Result = holderContract.CoreData.Result;
                base.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                base.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            //Complete status
            CIContract.CoreData.StateInfo.Progress = 100;
            CIContract.CoreData.StateInfo.State = StringTable.GetString103();

            // get standardized return code base
            int returnCodeBase = (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            // Same leading-digit mapping to Result as the other completion handlers.
            SetCISubTaskResult(returnCodeBase);

            // update the completed status for this specific instance
            NPUStressTestCompleted = true;
            NPUStressTestInProgress = false;
            log.Dbg2(55336, StringTable.GetString110());
        }

        /// <summary>
        /// Decides whether an idle test may start by weighing its in-progress flag, completed flag
        /// and last start time against the contract's Status and StartTime. When it refuses, it may
        /// set Status or State, which the contract then carries.
        /// </summary>
        bool AllowRunningCheck(bool inInProgress, bool inCompleted, string inStartTime)
        {
            bool ret = false;
            // All inputs and the current Status are logged before the decision.
            CDXCmnData.GetInstance().LogOut.Dbg3(556010, StringTable.GetString111() + inInProgress.ToString()
                                                     + StringTable.GetString112() + inCompleted.ToString()
                                                     + StringTable.GetString113() + inStartTime
                                                     + StringTable.GetString114() + CIContract.CoreData.Status
                );
            // Start is allowed only when Status equals GetString115, the test is idle and the
            // contract's StartTime differs from the stored one. With T1 stored, a request at T2
            // runs; a second request still at T1 does not. Start-time fields begin as
            // string.Empty, so a first run needs a non-empty StartTime.
            if (this.CIContract.CoreData.Status == StringTable.GetString115()
                    && inInProgress == false
                    && inStartTime != this.CIContract.CoreData.StateInfo.StartTime)
                {  // works for new tests after old ones are complete .
                ret = true;
                }
                else if ((this.CIContract.CoreData.Status == StringTable.GetString116()
                          || this.CIContract.CoreData.Status == StringTable.GetString115())
                          && inInProgress == true
                          && inCompleted == false)
                {   // the test has been canceled, mark as halted
                    this.CIContract.CoreData.Status = StringTable.GetString117();
                }
                else if (inCompleted == true)
                { // people hitting the start button too fast, don't fill up buffer with messages where we can improve
                    // the UI.
                    this.CIContract.CoreData.StateInfo.State = StringTable.GetString103();
                }
                else
                { // anything else, just say we're halted.
                    // A completed test that is refused, because its start time is unchanged or its
                    // Status is not GetString115, keeps its Status and only gets the finished
                    // State. An idle test that never completed and whose Status is not
                    // GetString115 lands here, and its Status becomes GetString117.
                    this.CIContract.CoreData.Status = StringTable.GetString117();
                }

                return ret;
        }

        /// <summary>
        /// Maps a leading return-code digit to the contract's Result and returns GetString66
        /// whatever the digit.
        /// </summary>
        string SetCISubTaskResult(int code)
        {
            string localTaskName = StringTable.GetString66();

            switch (code)
            {
                // Digit 2, for example from code 2001, gives GetString118.
                case 2:
#pragma warning disable CS0618 // Type or member is obsolete
                    this.CIContract.CoreData.Result = StringTable.GetString118();
#pragma warning restore CS0618 // Type or member is obsolete
                    break;

                // Digit 8, for example from code 8003, gives GetString119.
                case 8:
#pragma warning disable CS0618 // Type or member is obsolete
                    this.CIContract.CoreData.Result = StringTable.GetString119();
#pragma warning restore CS0618 // Type or member is obsolete
                    break;

                // Digit 7 gives GetString74, the same Result PerformRequest writes when a test is
                // stopped.
                case 7:
#pragma warning disable CS0618 // Type or member is obsolete
                    this.CIContract.CoreData.Result = StringTable.GetString74();
#pragma warning restore CS0618 // Type or member is obsolete
                    break;

                // Any other digit, including 1, 3 to 6 and 9, gives GetString120, the Result
                // ReportWorkerError also uses.
                default:
#pragma warning disable CS0618 // Type or member is obsolete
                    this.CIContract.CoreData.Result = StringTable.GetString120();
#pragma warning restore CS0618 // Type or member is obsolete
                    break;
            }

            return localTaskName;
        }
    }
}
