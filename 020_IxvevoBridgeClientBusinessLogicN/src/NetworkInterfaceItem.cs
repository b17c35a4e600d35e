/*
 * Runs seven network diagnostics (wired and wireless IRQ, wired and wireless ROM, ping, wireless
 * module and wireless stress) as background jobs chosen by the task name in CIContract.
 * PerformRequest drops a request while that test's in-progress flag is set, asks
 * ValidateStateAndReturnWorkStart, records the start time, starts that test's BackgroundWorker and
 * sets a UI message. Each DoWork builds its diagnostic from task arguments and a one-device list,
 * blocks until it finishes, and returns a contract snapshot in e.Result. The matching completed
 * handler merges the snapshot, sets progress to 100 and the state to completed, maps the return
 * code's leading digit to Result, and then clears the in-progress flag.
 */
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL
{
    public class NetworkInterfaceItem : CIBaseItem
    {

        #region Private Class members
        /// <summary>
        /// There is one worker per test. Each is created once in the constructor and reused for
        /// every request of that test, so starting it again while it is still busy would make
        /// RunWorkerAsync throw.
        /// </summary>
        private BackgroundWorker WiredIRQTest;
        /// <summary>
        /// Set true by the wired IRQ completed handler after a run ends, whether it passed, failed
        /// or threw, and never cleared in this class. PerformRequest passes it to
        /// ValidateStateAndReturnWorkStart on the next request.
        /// </summary>
        public bool _WiredIRQTestCompleted = false;
        /// <summary>
        /// True from just before the worker starts until its completed handler has updated the
        /// contract. While it is set, PerformRequest ignores repeat requests for this test, and the
        /// completed handler accepts the worker's snapshot.
        /// </summary>
        public bool _WiredIRQTestInProgress = false;
        /// <summary>
        /// The wireless IRQ, ROM, ping, module and stress workers below use the same pairing: a
        /// Completed flag that stays true after the first finished run, and an InProgress flag that
        /// brackets each run.
        /// </summary>
        private BackgroundWorker WirelessIRQTest;
        public bool _WirelessIRQTestCompleted = false;
        public bool _WirelessIRQTestInProgress = false;
        private BackgroundWorker WiredROMTest;
        public bool _WiredROMTestCompleted = false;
        public bool _WiredROMTestInProgress = false;
        private BackgroundWorker WirelessROMTest;
        public bool _WirelessROMTestCompleted = false;
        public bool _WirelessROMTestInProgress = false;
        private BackgroundWorker PingTest;
        public bool _PingTestCompleted = false;
        public bool _PingTestInProgress = false;
        private BackgroundWorker WirelessModuleTest;
        public bool _WirelessModuleTestCompleted = false;
        public bool _WirelessModuleTestInProgress = false;
        /// <summary>
        /// The stress worker has its own flags, so its guard in PerformRequest is separate from the
        /// module and ping tests, even though it reads some of their arguments.
        /// </summary>
        private BackgroundWorker WirelessStressTest;
        public bool _WirelessStressTestCompleted = false;
        public bool _WirelessStressTestInProgress = false;

        #endregion

        /// <summary>
        /// Not written by the test workers. Each DoWork hands its own snapshot to its
        /// RunWorkerCompleted through e.Result.
        /// </summary>
        private CDXDataContract holderContract = new CDXDataContract();

        /// <summary>
        /// Start time of the latest accepted request for each test. It is copied from
        /// StateInfo.StartTime when the worker starts and handed to ValidateStateAndReturnWorkStart
        /// on later requests. It stays empty until the first start and is never reset here.
        /// </summary>
        private string WiredIRQTestStartTime = string.Empty;
        private string WirelessIRQTestStartTime = string.Empty;

        private string WiredROMTestStartTime = string.Empty;
        private string WirelessROMTestStartTime = string.Empty;

        private string PingTestStartTime = string.Empty;

        private string WirelessModuleTestStartTime = string.Empty;

        private string WirelessStressTestStartTime = string.Empty;

        /// <summary>
        /// Creates each BackgroundWorker and attaches its DoWork and RunWorkerCompleted handlers
        /// once, up front. PerformRequest then only calls RunWorkerAsync, and each finished run
        /// raises exactly one completed handler.
        /// </summary>
        public NetworkInterfaceItem()
        {
            base.MakeNew();

            #region WiredIRQTest Background Worker
            WiredIRQTest = new BackgroundWorker();
            WiredIRQTest.DoWork += new DoWorkEventHandler(this.HWNICWiredIRQTest_DoWork);
            WiredIRQTest.WorkerReportsProgress = true;
            WiredIRQTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.HWNICWiredIRQTest_RunWorkerCompleted);
            #endregion

            #region WirelessIRQTest Background Worker
            WirelessIRQTest = new BackgroundWorker();
            WirelessIRQTest.DoWork += new DoWorkEventHandler(this.HWNICWirelessIRQTest_DoWork);
            WirelessIRQTest.WorkerReportsProgress = true;
            WirelessIRQTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.HWNICWirelessIRQTest_RunWorkerCompleted);
            #endregion

            #region WiredROMTest Background Worker
            WiredROMTest = new BackgroundWorker();
            WiredROMTest.DoWork += new DoWorkEventHandler(this.HWNICWiredROMTest_DoWork);
            WiredROMTest.WorkerReportsProgress = true;
            WiredROMTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.HWNICWiredROMTest_RunWorkerCompleted);
            #endregion

            #region WirelessROMTest Background Worker
            WirelessROMTest = new BackgroundWorker();
            WirelessROMTest.DoWork += new DoWorkEventHandler(this.HWNICWirelessROMTest_DoWork);
            WirelessROMTest.WorkerReportsProgress = true;
            WirelessROMTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.HWNICWirelessROMTest_RunWorkerCompleted);
            #endregion

            #region PingTest Background Worker
            PingTest = new BackgroundWorker();
            PingTest.DoWork += new DoWorkEventHandler(this.HWNICPingTest_DoWork);
            PingTest.WorkerReportsProgress = true;
            PingTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.HWNICPingTest_RunWorkerCompleted);
            #endregion

            #region WirelessModuleTest Background Worker
            WirelessModuleTest = new BackgroundWorker();
            WirelessModuleTest.DoWork += new DoWorkEventHandler(this.HWNICWirelessModuleTest_DoWork);
            WirelessModuleTest.WorkerReportsProgress = true;
            WirelessModuleTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.HWNICWirelessModuleTest_RunWorkerCompleted);
            #endregion

            #region WirelessStressTest Background Worker
            WirelessStressTest = new BackgroundWorker();
            WirelessStressTest.DoWork += new DoWorkEventHandler(this.HWNICWirelessStressTest_DoWork);
            WirelessStressTest.WorkerReportsProgress = true;
            WirelessStressTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.HWNICWirelessStressTest_RunWorkerCompleted);
            #endregion
        }

        /// <summary>
        /// Gives outside code read and write access to the base class's logEventSndr field.
        /// </summary>
        public LoggerEventSvc LogEventSender
        {
            get => logEventSndr;
            set => logEventSndr = value;
        }

        /// <summary>
        /// Returns a new CDXDataContract constructed from the incoming one rather than the incoming
        /// instance itself. Nothing in it is customised.
        /// </summary>
        protected override CDXDataContract CustomizeOutGoingContract(CDXDataContract inComing)
        {
            var odj = new CDXDataContract(inComing);

            return odj;
        }

        /// <summary>
        /// A request from the parent only leaves a debug trace in ResultItem. No contract data
        /// changes.
        /// </summary>
        public override void UpdateRequestFromParent(CDXDataContract inComingParent = null)
        {
            ResultItem = LogOut.Dbg3(0, CTaskNameLib.Instance.NetworkBLID, 0);
        }

        /// <summary>
        /// As on the parent path, a child request only records a debug trace.
        /// </summary>
        public override void UpdateRequestFromChild(CDXDataContract inComingChild = null)
        {
            ResultItem = LogOut.Dbg3(0, CTaskNameLib.Instance.NetworkBL, 0);
        }

        /// <summary>
        /// Merges an external update into CIContract. inComing and its CoreData must be non-null,
        /// because both are read without checks.
        /// </summary>
        public override void UpdateRequestFromExternal(CDXDataContract inComing)
        {
            ResultItem = LogOut.Dbg3(0, CTaskNameLib.Instance.NetworkBL, 0);

            // Status is always taken over, even when the update's Status is null.
            CIContract.CoreData.Status = inComing.CoreData.Status;
            // Each section below is replaced by a new instance built from the incoming one, but
            // only when the update carries it. A missing section keeps its current value, so a
            // sender can update just UIRendering without wiping DeviceInfo.
            if (inComing.CoreData.DeviceInfo != null) CIContract.CoreData.DeviceInfo = new DeviceInfo(inComing.CoreData.DeviceInfo);
            if (inComing.CoreData.SoftwareInfo != null) CIContract.CoreData.SoftwareInfo = new SoftwareInfo(inComing.CoreData.SoftwareInfo);
            if (inComing.CoreData.DiagnosticInfo != null) CIContract.CoreData.DiagnosticInfo = new DiagnosticInfo(inComing.CoreData.DiagnosticInfo);
            if (inComing.CoreData.UIRendering != null) CIContract.CoreData.UIRendering = new UIRender(inComing.CoreData.UIRendering);
            if (inComing.CoreData.EventLoggerData != null) CIContract.CoreData.EventLoggerData = new EventLoggerData(inComing.CoreData.EventLoggerData);
        }        

        /// <summary>
        /// Dispatches a queued diagnostic command by TaskName and returns at once. The test itself
        /// runs later on its BackgroundWorker, and its outcome reaches CIContract only through the
        /// matching completed handler.
        /// </summary>
        public override void PerformRequest()
        {
            ResultItem = LogOut.Dbg3(0, CTaskNameLib.Instance.NetworkBL, 0);

            // The start-time assignments below read StateInfo. A missing StateInfo is therefore
            // replaced with an empty one first, and the warning's return code is stored in the
            // contract.
            if (CIContract.CoreData.StateInfo == null)
            {
                ResultItem = LogOut.Warn(0, CTaskNameLib.Instance.NetworkBL, 0);
                CIContract.CoreData.StateInfo = new StateInfo();
                // ResultItem here is the warning just logged, so ReturnCode records that StateInfo
                // had to be created.
                CIContract.CoreData.ReturnCode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(ResultItem.ReturnCode);
            }

            #region If its a Queue Command   
            // A TaskName that matches none of the seven cases leaves the contract, the flags and
            // every worker untouched.
            switch (CIContract.CoreData.TaskName)
            {
                case TaskCmdLibData.HWNICActionDiagnosticWiredIRQTest:
                    // A repeat request while the same test is running is dropped without changing
                    // the UI message or the start time.
                    if (_WiredIRQTestInProgress)
                        break;
                    // Because of the check above, the in-progress argument is always false here.
                    // The decision rests on the completed flag, the previous start time and
                    // whatever the base method reads.
                    if (ValidateStateAndReturnWorkStart(_WiredIRQTestInProgress, _WiredIRQTestCompleted, WiredIRQTestStartTime))
                    {
                        #region Dont Remove This code for executing in background
                        // The flag is raised before the worker starts for two reasons. The
                        // completed handler only accepts the snapshot while the flag is set, and a
                        // second request arriving meanwhile is dropped by the check above.
                        _WiredIRQTestInProgress = true;
                        // Recorded for the next call to ValidateStateAndReturnWorkStart for this
                        // test.
                        WiredIRQTestStartTime = this.CIContract.CoreData.StateInfo.StartTime;
                        // Returns immediately. DoWork runs on a thread-pool thread, and its result
                        // is merged later in HWNICWiredIRQTest_RunWorkerCompleted.
                        WiredIRQTest.RunWorkerAsync();
                        // The UI message only says that the test was started. Pass or fail is
                        // reported later through Result, ReturnCode and ReturnMessage.
                        this.CIContract.CoreData.UIRendering.MessageID = RunningSucessMsgID.WiredIRQTestRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningSucessMsgString.WiredIRQTestRunning;
                        #endregion
                    }
                    else
                    {
                        // When the base check declines, no worker runs, and the flags and start
                        // time stay as they were.
                        this.CIContract.CoreData.UIRendering.MessageID = RunningFailMsgID.WiredIRQTestNotRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningFailMsgString.WiredIRQTestNotRunning;
                    }
                    break;

                case TaskCmdLibData.HWNICActionDiagnosticWirelessIRQTest:
                    // Same guard, start and message sequence as the wired IRQ case, applied to the
                    // wireless IRQ worker. Nothing in this case reads the wired IRQ flags.
                    if (_WirelessIRQTestInProgress)
                        break;
                    if (ValidateStateAndReturnWorkStart(_WirelessIRQTestInProgress, _WirelessIRQTestCompleted, WirelessIRQTestStartTime))
                    {
                        #region Dont Remove This code for executing in background
                        _WirelessIRQTestInProgress = true;
                        WirelessIRQTestStartTime = this.CIContract.CoreData.StateInfo.StartTime;
                        WirelessIRQTest.RunWorkerAsync();
                        this.CIContract.CoreData.UIRendering.MessageID = RunningSucessMsgID.WirelessIRQTestRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningSucessMsgString.WirelessIRQTestRunning;
                        #endregion
                    }
                    else
                    {
                        this.CIContract.CoreData.UIRendering.MessageID = RunningFailMsgID.WirelessIRQTestNotRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningFailMsgString.WirelessIRQTestNotRunning;
                    }
                    break;

                case TaskCmdLibData.HWNICActionDiagnosticWiredROMTest:
                    // The wired ROM case only starts the worker. Its test-type arguments are read
                    // later in DoWork, so a missing argument does not stop the start here.
                    if (_WiredROMTestInProgress)
                        break;
                    if (ValidateStateAndReturnWorkStart(_WiredROMTestInProgress, _WiredROMTestCompleted, WiredROMTestStartTime))
                    {
                        #region Dont Remove This code for executing in background
                        _WiredROMTestInProgress = true;
                        WiredROMTestStartTime = this.CIContract.CoreData.StateInfo.StartTime;
                        WiredROMTest.RunWorkerAsync();
                        this.CIContract.CoreData.UIRendering.MessageID = RunningSucessMsgID.WiredROMTestRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningSucessMsgString.WiredROMTestRunning;
                        #endregion
                    }
                    else
                    {
                        this.CIContract.CoreData.UIRendering.MessageID = RunningFailMsgID.WiredROMTestNotRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningFailMsgString.WiredROMTestNotRunning;
                    }
                    break;

                case TaskCmdLibData.HWNICActionDiagnosticWirelessROMTest:
                    // Same sequence for the wireless ROM worker. Its arguments are likewise read
                    // only inside DoWork.
                    if (_WirelessROMTestInProgress)
                        break;
                    if (ValidateStateAndReturnWorkStart(_WirelessROMTestInProgress, _WirelessROMTestCompleted, WirelessROMTestStartTime))
                    {
                        #region Dont Remove This code for executing in background
                        _WirelessROMTestInProgress = true;
                        WirelessROMTestStartTime = this.CIContract.CoreData.StateInfo.StartTime;
                        WirelessROMTest.RunWorkerAsync();
                        this.CIContract.CoreData.UIRendering.MessageID = RunningSucessMsgID.WirelessROMTestRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningSucessMsgString.WirelessROMTestRunning;
                        #endregion
                    }
                    else
                    {
                        this.CIContract.CoreData.UIRendering.MessageID = RunningFailMsgID.WirelessROMTestNotRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningFailMsgString.WirelessROMTestNotRunning;
                    }
                    break;

                case TaskCmdLibData.HWNICActionDiagnosticPingTest:
                    // The ping case starts even when the ping count argument is missing or not a
                    // number. int.Parse then fails inside DoWork, and the completed handler
                    // reports UNABLE_TO_TEST with the exception message.
                    if (_PingTestInProgress)
                        break;
                    if (ValidateStateAndReturnWorkStart(_PingTestInProgress, _PingTestCompleted, PingTestStartTime))
                    {
                        #region Dont Remove This code for executing in background
                        _PingTestInProgress = true;
                        PingTestStartTime = this.CIContract.CoreData.StateInfo.StartTime;
                        PingTest.RunWorkerAsync();
                        this.CIContract.CoreData.UIRendering.MessageID = RunningSucessMsgID.PingTestRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningSucessMsgString.PingTestRunning;
                        #endregion
                    }
                    else
                    {
                        this.CIContract.CoreData.UIRendering.MessageID = RunningFailMsgID.PingTestNotRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningFailMsgString.PingTestNotRunning;
                    }
                    break;

                case TaskCmdLibData.HWNICActionDiagnosticWirelessModuleTest:
                    // The wireless module case is guarded only by its own flags, which are
                    // separate from the stress test's flags, although both tests read the same
                    // module arguments.
                    if (_WirelessModuleTestInProgress)
                        break;
                    if (ValidateStateAndReturnWorkStart(_WirelessModuleTestInProgress, _WirelessModuleTestCompleted, WirelessModuleTestStartTime))
                    {
                        #region Dont Remove This code for executing in background
                        _WirelessModuleTestInProgress = true;
                        WirelessModuleTestStartTime = this.CIContract.CoreData.StateInfo.StartTime;
                        WirelessModuleTest.RunWorkerAsync();
                        this.CIContract.CoreData.UIRendering.MessageID = RunningSucessMsgID.WirelessModuleTestRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningSucessMsgString.WirelessModuleTestRunning;
                        #endregion
                    }
                    else
                    {
                        this.CIContract.CoreData.UIRendering.MessageID = RunningFailMsgID.WirelessModuleTestNotRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningFailMsgString.WirelessModuleTestNotRunning;
                    }
                    break;

                case TaskCmdLibData.HWNICActionDiagnosticWirelessStressTest:
                    // The stress test is refused only by its own flags and the base check. It
                    // parses two numeric arguments in DoWork, so bad values surface only as a run
                    // that completed with an error.
                    if (_WirelessStressTestInProgress)
                        break;
                    if (ValidateStateAndReturnWorkStart(_WirelessStressTestInProgress, _WirelessStressTestCompleted, WirelessStressTestStartTime))
                    {
                        #region Dont Remove This code for executing in background
                        _WirelessStressTestInProgress = true;
                        WirelessStressTestStartTime = this.CIContract.CoreData.StateInfo.StartTime;
                        WirelessStressTest.RunWorkerAsync();
                        this.CIContract.CoreData.UIRendering.MessageID = RunningSucessMsgID.WirelessStressTestRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningSucessMsgString.WirelessStressTestRunning;
                        #endregion
                    }
                    else
                    {
                        this.CIContract.CoreData.UIRendering.MessageID = RunningFailMsgID.WirelessStressTestNotRunning;
                        this.CIContract.CoreData.UIRendering.Message = RunningFailMsgString.WirelessStressTestNotRunning;
                    }
                    break;
            }
            #endregion
        }        

        #region Product Definition HWNICWiredIRQTest BackgroundWorker

        /// <summary>
        /// Runs on the worker thread and takes no task arguments. It builds the IRQ diagnostic,
        /// runs it against the one device named by the contract, and passes a contract snapshot to
        /// the completed handler through e.Result. Any exception thrown here is caught by
        /// BackgroundWorker and arrives in the handler as e.Error.
        /// </summary>
        private void HWNICWiredIRQTest_DoWork(object sender, DoWorkEventArgs e)
        {
            NetworkDiagnosticPackage package = new NetworkDiagnosticPackage();
            IRQTestDiagnostic irqTestDiagnostics = new IRQTestDiagnostic();

            // Stays null until the awaited diagnostic returns.
            IList<CommonBL.DataTypes.BaseDiagnosticResult> results = null;

            LoggerEngine logger;
            // A LoggerEngine is built for each run from the shared log file name and the system
            // severity level read at that moment, so a severity change takes effect on the next
            // run.
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            logger.Dbg3(ERR_LOG_ID.LOG_CI_TOP, CTaskNameLib.Instance.NetworkBLWiredIRQTestLogSrcID, 0);

            CIContract.Serialize(); //Fot Starting

            // The list always holds exactly one device. When the contract has no DeviceInfo, that
            // device is an empty DeviceItem rather than the list being empty.
            var devList = new DeviceList();
            IDeviceItem deviceInfo = new DeviceItem();
            if (this.CIContract.CoreData.DeviceInfo != null)
            {
                deviceInfo.Name = this.CIContract.CoreData.DeviceInfo.Name;
                deviceInfo.DeviceID = this.CIContract.CoreData.DeviceInfo.DeviceID;
                deviceInfo.DeviceInstanceID = this.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                deviceInfo.DUID = this.CIContract.CoreData.DeviceInfo.DUID;
            }
            devList.Add(deviceInfo);

            // Task.Run executes the async diagnostic on the thread pool, and
            // GetAwaiter().GetResult() blocks this worker thread until it finishes. Any failure is
            // rethrown as the original exception rather than an AggregateException.
            Task.Run(async () => {
                results = await package.RunDiagnosticAsync(irqTestDiagnostics, devList);
            }).GetAwaiter().GetResult();

            // The snapshot is taken after the diagnostic, from CIContract as it is now. The loop
            // below writes the return code and message into this snapshot, not into CIContract.
            var holderContract = new CDXDataContract(CIContract);
            // e.Result holds a reference, so the code and message the loop writes into the
            // snapshot are what the handler sees, even though they are set after this assignment.
            e.Result = holderContract;

            // If results is empty, the snapshot keeps the ReturnCode and ReturnMessage that
            // CIContract already had. A null results would throw here and reach the handler as
            // e.Error.
            foreach (Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.BaseDiagnosticResult res in results)
            {
                foreach (TaskResponse p in res.TaskResponses.Keys)
                {
                    // Each response overwrites the previous one, so the snapshot ends with the
                    // code and message of the last key of the last result. For responses
                    // enumerated as 8100 then 2100, ReturnCode ends as 2100, and the test is later
                    // judged FAULTY.
                    holderContract.CoreData.ReturnCode = p.ResultCode;
                    holderContract.CoreData.ReturnMessage = p.ErrorDescription;
                }

                // Logs every response key of each result as JSON, including responses whose code
                // was overwritten in the snapshot.
                logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE, "Diagnostic Task Details Test Result"
                            + $"{JsonConvert.SerializeObject(res.TaskResponses.Keys)}", 0);
            }
        }

        /// <summary>
        /// Merges the wired IRQ run into CIContract, marks the task completed at 100 percent and
        /// sets Result from the return code. It runs even when DoWork threw.
        /// </summary>
        private void HWNICWiredIRQTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            // The shared percentage field is set to full before it is copied into
            // StateInfo.Progress below.
            currentPercentHolder = 100;
            // Logs the contract as it stood before this merge.
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 1, "Diagnostic Task Details Test Result" + this.CIContract.Serialize(), 0);
            // Reading e.Result after a failed DoWork would throw. A failed run is therefore turned
            // into a null snapshot here and handled by the null checks below.
            var holderContract = e.Error == null ? (CDXDataContract)e.Result : null;
            // The snapshot is merged only while the in-progress flag is still set. If the flag was
            // cleared meanwhile, CIContract keeps its current fields, but the return-code digit
            // below is still taken from the snapshot.
            if (_WiredIRQTestInProgress && holderContract != null)
            {
                // DeviceInfo is replaced by a new instance built from the snapshot's DeviceInfo.
                this.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);

                this.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                this.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                // EvaluateResultCode replaces this Result again below, so the value that stays is
                // the one derived from ReturnCode.
                this.CIContract.CoreData.Result = holderContract.CoreData.Result;
                this.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                this.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            // Overrides whatever progress and state the snapshot carried. A finished run, whether
            // it passed, failed or threw, always ends at 100 and completed.
            this.CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            this.CIContract.CoreData.StateInfo.State = TaskStatusLibData.StateCompleted;
            // Takes the leading decimal digit of the return code. For 8123, Log10 gives 3.91,
            // floor gives 3, and 8123 / 1000 = 8.123, truncated to 8. A failed run has no snapshot
            // and gives 0. Log10 is only finite for a positive code, so the digit reading holds
            // for positive values.
            int result = holderContract == null ? 0 : (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            // After a failure, the exception message replaces ReturnMessage, and
            // EvaluateResultCode(0) gives UNABLE_TO_TEST.
            if (e.Error != null) this.CIContract.CoreData.ReturnMessage = e.Error.Message;
            EvaluateResultCode(result);
            // The flags change last, after the contract has been updated. From here on,
            // PerformRequest accepts a new wired IRQ request again, subject to the base check.
            _WiredIRQTestCompleted = true;
            _WiredIRQTestInProgress = false;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 2, "Diagnostic Task Details Test Results", 0);
        }

        #endregion

        #region Product Definition HWNICWirelessIRQTest BackgroundWorker

        /// <summary>
        /// Same flow as the wired IRQ worker, but it runs WirelessIRQTestDiagnostic and logs under
        /// the wireless IRQ source ID. Like the wired IRQ worker, it takes no task arguments.
        /// </summary>
        private void HWNICWirelessIRQTest_DoWork(object sender, DoWorkEventArgs e)
        {
            NetworkDiagnosticPackage package = new NetworkDiagnosticPackage();
            WirelessIRQTestDiagnostic irqTestDiagnostics = new WirelessIRQTestDiagnostic();

            IList<CommonBL.DataTypes.BaseDiagnosticResult> results = null;

            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            logger.Dbg3(ERR_LOG_ID.LOG_CI_TOP, CTaskNameLib.Instance.NetworkBLWirelessIRQTestLogSrcID, 0);

            CIContract.Serialize(); //Fot Starting

            // Builds the same one-device list from the contract's DeviceInfo as the wired IRQ
            // worker, so both IRQ tests target the device the contract currently names.
            var devList = new DeviceList();
            IDeviceItem deviceInfo = new DeviceItem();
            if (this.CIContract.CoreData.DeviceInfo != null)
            {
                deviceInfo.Name = this.CIContract.CoreData.DeviceInfo.Name;
                deviceInfo.DeviceID = this.CIContract.CoreData.DeviceInfo.DeviceID;
                deviceInfo.DeviceInstanceID = this.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                deviceInfo.DUID = this.CIContract.CoreData.DeviceInfo.DUID;
            }
            devList.Add(deviceInfo);

            // Blocks this worker thread until the wireless IRQ diagnostic completes. A thrown
            // exception ends DoWork here, and no snapshot is produced.
            Task.Run(async () => {
                results = await package.RunDiagnosticAsync(irqTestDiagnostics, devList);
            }).GetAwaiter().GetResult();

            var holderContract = new CDXDataContract(CIContract);
            e.Result = holderContract;

            foreach (Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.BaseDiagnosticResult res in results)
            {
                foreach (TaskResponse p in res.TaskResponses.Keys)
                {
                    // The last response wins here too, and only its ResultCode decides the final
                    // task result.
                    holderContract.CoreData.ReturnCode = p.ResultCode;
                    holderContract.CoreData.ReturnMessage = p.ErrorDescription;
                }

                logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE, "Diagnostic Task Details Test Result"
                            + $"{JsonConvert.SerializeObject(res.TaskResponses.Keys)}", 0);
            }
        }

        /// <summary>
        /// Wireless IRQ completion. It does the same merge and digit mapping as the wired handler
        /// but is gated by, and finally clears, only the wireless IRQ flags.
        /// </summary>
        private void HWNICWirelessIRQTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            currentPercentHolder = 100;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 1, "Diagnostic Task Details Test Result" + this.CIContract.Serialize(), 0);
            var holderContract = e.Error == null ? (CDXDataContract)e.Result : null;
            if (_WirelessIRQTestInProgress && holderContract != null)
            {
                this.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);

                this.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                this.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                this.CIContract.CoreData.Result = holderContract.CoreData.Result;
                this.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                this.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            this.CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            this.CIContract.CoreData.StateInfo.State = TaskStatusLibData.StateCompleted;
            // A single-digit code maps directly. For 7, Log10 gives 0.85, floor gives 0, and 7 / 1
            // = 7, which means WARNING.
            int result = holderContract == null ? 0 : (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            if (e.Error != null) this.CIContract.CoreData.ReturnMessage = e.Error.Message;
            EvaluateResultCode(result);
            _WirelessIRQTestCompleted = true;
            // Clearing this flag is what lets PerformRequest accept the next wireless IRQ request.
            _WirelessIRQTestInProgress = false;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 2, "Diagnostic Task Details Test Results", 0);
        }


        #endregion

        #region Product Definition HWNICWiredROMTest BackgroundWorker

        /// <summary>
        /// Wired ROM worker. Unlike the IRQ workers, it reads two task arguments before anything
        /// else. A null TaskArguments or ArgumentList therefore throws at once and is reported as a
        /// failed run.
        /// </summary>
        private void HWNICWiredROMTest_DoWork(object sender, DoWorkEventArgs e)
        {
            NetworkDiagnosticPackage package = new NetworkDiagnosticPackage();
            // Uses the first argument whose name equals the enum value's text. A missing argument
            // gives null, which is passed to ROMTestDiagnostic as it is.
            string testOption = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRED_ROM_TEST_TYPE.ToString())?.TaskArgumentValue;
            // The execution type is looked up the same way and may also be null.
            string testType = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRED_ROM_TEST_EXECUTION_TYPE.ToString())?.TaskArgumentValue;
            ROMTestDiagnostic romTestDiagnostics = new ROMTestDiagnostic(testOption, testType);

            IList<CommonBL.DataTypes.BaseDiagnosticResult> results = null;

            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            logger.Dbg3(ERR_LOG_ID.LOG_CI_TOP, CTaskNameLib.Instance.NetworkBLWiredROMTestLogSrcID, 0);

            CIContract.Serialize(); //Fot Starting

            var devList = new DeviceList();
            IDeviceItem deviceInfo = new DeviceItem();
            if (this.CIContract.CoreData.DeviceInfo != null)
            {
                deviceInfo.Name = this.CIContract.CoreData.DeviceInfo.Name;
                deviceInfo.DeviceID = this.CIContract.CoreData.DeviceInfo.DeviceID;
                deviceInfo.DeviceInstanceID = this.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                deviceInfo.DUID = this.CIContract.CoreData.DeviceInfo.DUID;
            }
            devList.Add(deviceInfo);

            Task.Run(async () => {
                results = await package.RunDiagnosticAsync(romTestDiagnostics, devList);
            }).GetAwaiter().GetResult();

            var holderContract = new CDXDataContract(CIContract);
            e.Result = holderContract;
 
            // The snapshot takes the code and message of the last ROM task response, as in the
            // other workers.
            foreach (Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.BaseDiagnosticResult res in results)
            {
                foreach (TaskResponse p in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = p.ResultCode;
                    holderContract.CoreData.ReturnMessage = p.ErrorDescription;
                }

                logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE, "Diagnostic Task Details Test Result"
                            + $"{JsonConvert.SerializeObject(res.TaskResponses.Keys)}", 0);
            }
        }

        /// <summary>
        /// Wired ROM completion. It does the same merge as the other handlers but works on the
        /// wired ROM flags.
        /// </summary>
        private void HWNICWiredROMTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            currentPercentHolder = 100;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 1, "Diagnostic Task Details Test Result" + this.CIContract.Serialize(), 0);
            var holderContract = e.Error == null ? (CDXDataContract)e.Result : null;
            if (_WiredROMTestInProgress && holderContract != null)
            {
                this.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);
                
                this.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                this.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                this.CIContract.CoreData.Result = holderContract.CoreData.Result;
                this.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                this.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            this.CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            this.CIContract.CoreData.StateInfo.State = TaskStatusLibData.StateCompleted;
            // Example for a two-digit code: for 20, Log10 gives 1.30, floor gives 1, and 20 / 10 =
            // 2, which gives FAULTY.
            int result = holderContract == null ? 0 : (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            if (e.Error != null) this.CIContract.CoreData.ReturnMessage = e.Error.Message;
            EvaluateResultCode(result);
            _WiredROMTestCompleted = true;
            // The wired ROM test becomes startable again only after this line.
            _WiredROMTestInProgress = false;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 2, "Diagnostic Task Details Test Results", 0);
        }

        #endregion

        #region Product Definition HWNICWirelessROMTest BackgroundWorker

        /// <summary>
        /// Wireless ROM worker. It reads the wireless variants of the ROM type and execution-type
        /// arguments and runs WirelessROMTestDiagnostic on the same one-device list.
        /// </summary>
        private void HWNICWirelessROMTest_DoWork(object sender, DoWorkEventArgs e)
        {
            NetworkDiagnosticPackage package = new NetworkDiagnosticPackage();
            // These names differ from the wired ROM ones, so one argument list can carry both sets
            // without one test picking up the other's values.
            string testOption = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRELESS_ROM_TEST_TYPE.ToString())?.TaskArgumentValue;
            string testType = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRELESS_ROM_TEST_EXECUTION_TYPE.ToString())?.TaskArgumentValue;
            WirelessROMTestDiagnostic romTestDiagnostics = new WirelessROMTestDiagnostic(testOption, testType);

            IList<CommonBL.DataTypes.BaseDiagnosticResult> results = null;

            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            logger.Dbg3(ERR_LOG_ID.LOG_CI_TOP, CTaskNameLib.Instance.NetworkBLWirelessROMTestLogSrcID, 0);

            CIContract.Serialize(); //Fot Starting

            var devList = new DeviceList();
            IDeviceItem deviceInfo = new DeviceItem();
            if (this.CIContract.CoreData.DeviceInfo != null)
            {
                deviceInfo.Name = this.CIContract.CoreData.DeviceInfo.Name;
                deviceInfo.DeviceID = this.CIContract.CoreData.DeviceInfo.DeviceID;
                deviceInfo.DeviceInstanceID = this.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                deviceInfo.DUID = this.CIContract.CoreData.DeviceInfo.DUID;
            }
            devList.Add(deviceInfo);

            Task.Run(async () => {
                results = await package.RunDiagnosticAsync(romTestDiagnostics, devList);
            }).GetAwaiter().GetResult();

            var holderContract = new CDXDataContract(CIContract);
            e.Result = holderContract;

            foreach (Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.BaseDiagnosticResult res in results)
            {
                foreach (TaskResponse p in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = p.ResultCode;
                    holderContract.CoreData.ReturnMessage = p.ErrorDescription;
                }

                logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE, "Diagnostic Task Details Test Result"
                            + $"{JsonConvert.SerializeObject(res.TaskResponses.Keys)}", 0);
            }
        }

        /// <summary>
        /// Wireless ROM completion. It merges the snapshot only while the wireless ROM in-progress
        /// flag is set.
        /// </summary>
        private void HWNICWirelessROMTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            currentPercentHolder = 100;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 1, "Diagnostic Task Details Test Result" + this.CIContract.Serialize(), 0);
            var holderContract = e.Error == null ? (CDXDataContract)e.Result : null;
            if (_WirelessROMTestInProgress && holderContract != null)
            {
                this.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);

                this.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                this.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                this.CIContract.CoreData.Result = holderContract.CoreData.Result;
                this.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                this.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            this.CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            this.CIContract.CoreData.StateInfo.State = TaskStatusLibData.StateCompleted;
            // For 799, Log10 gives 2.90, floor gives 2, and 799 / 100 = 7.99, truncated to 7,
            // which gives WARNING.
            int result = holderContract == null ? 0 : (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            if (e.Error != null) this.CIContract.CoreData.ReturnMessage = e.Error.Message;
            EvaluateResultCode(result);
            _WirelessROMTestCompleted = true;
            // Clears the wireless ROM guard checked at the start of its PerformRequest case.
            _WirelessROMTestInProgress = false;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 2, "Diagnostic Task Details Test Results", 0);
        }

        #endregion

        #region Product Definition HWNICPingTest BackgroundWorker

        /// <summary>
        /// Ping worker. It needs the configured IP address and the ping count from the task
        /// arguments.
        /// </summary>
        private void HWNICPingTest_DoWork(object sender, DoWorkEventArgs e)
        {
            NetworkDiagnosticPackage package = new NetworkDiagnosticPackage();
            // A missing address passes null to PingTestDiagnostic; this lookup does not throw.
            string testOption = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.PING_TEST_CONFIGURED_IP_ADDRESS.ToString())?.TaskArgumentValue;
            // Unlike the address, the count must be present and numeric. int.Parse throws on null
            // or on non-numeric text, which ends DoWork before any ping, and the run shows up as
            // UNABLE_TO_TEST with the exception message.
            int pingCount = int.Parse(this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.PING_TEST_PING_COUNT.ToString())?.TaskArgumentValue);
            PingTestDiagnostic pingTestDiagnostics = new PingTestDiagnostic(testOption, pingCount);

            IList<CommonBL.DataTypes.BaseDiagnosticResult> results = null;

            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            logger.Dbg3(ERR_LOG_ID.LOG_CI_TOP, CTaskNameLib.Instance.NetworkBLPingTestLogSrcID, 0);

            CIContract.Serialize(); //Fot Starting

            var devList = new DeviceList();
            IDeviceItem deviceInfo = new DeviceItem();
            if (this.CIContract.CoreData.DeviceInfo != null)
            {
                deviceInfo.Name = this.CIContract.CoreData.DeviceInfo.Name;
                deviceInfo.DeviceID = this.CIContract.CoreData.DeviceInfo.DeviceID;
                deviceInfo.DeviceInstanceID = this.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                deviceInfo.DUID = this.CIContract.CoreData.DeviceInfo.DUID;
            }
            devList.Add(deviceInfo);

            Task.Run(async () => {
                results = await package.RunDiagnosticAsync(pingTestDiagnostics, devList);
            }).GetAwaiter().GetResult();

            var holderContract = new CDXDataContract(CIContract);
            e.Result = holderContract;

            foreach (Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.BaseDiagnosticResult res in results)
            {
                foreach (TaskResponse p in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = p.ResultCode;
                    holderContract.CoreData.ReturnMessage = p.ErrorDescription;
                }

                logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE, "Diagnostic Task Details Test Result"
                            + $"{JsonConvert.SerializeObject(res.TaskResponses.Keys)}", 0);
            }
        }

        /// <summary>
        /// Ping completion. It uses the same merge and mapping, gated by the ping flags.
        /// </summary>
        private void HWNICPingTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            currentPercentHolder = 100;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 1, "Diagnostic Task Details Test Result" + this.CIContract.Serialize(), 0);
            var holderContract = e.Error == null ? (CDXDataContract)e.Result : null;
            if (_PingTestInProgress && holderContract != null)
            {
                this.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);

                this.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                this.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                this.CIContract.CoreData.Result = holderContract.CoreData.Result;
                this.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                this.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            this.CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            this.CIContract.CoreData.StateInfo.State = TaskStatusLibData.StateCompleted;
            // A code such as 1000 gives Log10 exactly 3 and a digit of 1. That digit is not 2, 7
            // or 8, so the result is UNABLE_TO_TEST.
            int result = holderContract == null ? 0 : (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            if (e.Error != null) this.CIContract.CoreData.ReturnMessage = e.Error.Message;
            EvaluateResultCode(result);
            _PingTestCompleted = true;
            // Clears the ping guard so that a new ping request can start the same worker.
            _PingTestInProgress = false;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 2, "Diagnostic Task Details Test Results", 0);
        }

        #endregion

        #region Product Definition HWNICWirelessModuleTest BackgroundWorker

        /// <summary>
        /// Wireless module worker. It reads the connect option and test types as strings and passes
        /// them unparsed to WirelessModuleTestDiagnostic; missing ones become null.
        /// </summary>
        private void HWNICWirelessModuleTest_DoWork(object sender, DoWorkEventArgs e)
        {
            NetworkDiagnosticPackage package = new NetworkDiagnosticPackage();
            string testOption = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRELESS_MODULE_TEST_CONNECT_OPTION.ToString())?.TaskArgumentValue;
            string testType = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRELESS_MODULE_TEST_TYPES.ToString())?.TaskArgumentValue;
            WirelessModuleTestDiagnostic wirelessModuleTestDiagnostics = new WirelessModuleTestDiagnostic(testOption, testType);

            IList<CommonBL.DataTypes.BaseDiagnosticResult> results = null;

            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            logger.Dbg3(ERR_LOG_ID.LOG_CI_TOP, CTaskNameLib.Instance.NetworkBLWirelessModuleTestLogSrcID, 0);

            CIContract.Serialize(); //Fot Starting

            var devList = new DeviceList();
            IDeviceItem deviceInfo = new DeviceItem();
            if (this.CIContract.CoreData.DeviceInfo != null)
            {
                deviceInfo.Name = this.CIContract.CoreData.DeviceInfo.Name;
                deviceInfo.DeviceID = this.CIContract.CoreData.DeviceInfo.DeviceID;
                deviceInfo.DeviceInstanceID = this.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                deviceInfo.DUID = this.CIContract.CoreData.DeviceInfo.DUID;
            }
            devList.Add(deviceInfo);

            Task.Run(async () => {
                results = await package.RunDiagnosticAsync(wirelessModuleTestDiagnostics, devList);
            }).GetAwaiter().GetResult();

            var holderContract = new CDXDataContract(CIContract);
            e.Result = holderContract;

            // Records the last module task response in the snapshot and logs every response.
            foreach (Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.BaseDiagnosticResult res in results)
            {
                foreach (TaskResponse p in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = p.ResultCode;
                    holderContract.CoreData.ReturnMessage = p.ErrorDescription;
                }

                logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE, "Diagnostic Task Details Test Result"
                            + $"{JsonConvert.SerializeObject(res.TaskResponses.Keys)}", 0);
            }
        }

        /// <summary>
        /// Wireless module completion. It merges the snapshot under the module flags only.
        /// </summary>
        private void HWNICWirelessModuleTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            currentPercentHolder = 100;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 1, "Diagnostic Task Details Test Result" + this.CIContract.Serialize(), 0);
            var holderContract = e.Error == null ? (CDXDataContract)e.Result : null;
            if (_WirelessModuleTestInProgress && holderContract != null)
            {
                this.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);

                this.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                this.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                this.CIContract.CoreData.Result = holderContract.CoreData.Result;
                this.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                this.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            this.CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            this.CIContract.CoreData.StateInfo.State = TaskStatusLibData.StateCompleted;
            // Codes whose first digit is 1, 3, 4, 5, 6 or 9 all fall to UNABLE_TO_TEST in
            // EvaluateResultCode.
            int result = holderContract == null ? 0 : (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            if (e.Error != null) this.CIContract.CoreData.ReturnMessage = e.Error.Message;
            EvaluateResultCode(result);
            _WirelessModuleTestCompleted = true;
            // Clears the module guard after the contract update.
            _WirelessModuleTestInProgress = false;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 2, "Diagnostic Task Details Test Results", 0);
        }

        #endregion

        #region Product Definition HWNICWirelessStressTest BackgroundWorker

        /// <summary>
        /// Stress worker. It combines the module test's connect option and types, the ping address
        /// and count, and a duration, all read from the same task argument list that the module and
        /// ping tests use.
        /// </summary>
        private void HWNICWirelessStressTest_DoWork(object sender, DoWorkEventArgs e)
        {
            NetworkDiagnosticPackage package = new NetworkDiagnosticPackage();
            string testOption = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRELESS_MODULE_TEST_CONNECT_OPTION.ToString())?.TaskArgumentValue;
            string testType = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRELESS_MODULE_TEST_TYPES.ToString())?.TaskArgumentValue;
            string testAddress = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.PING_TEST_CONFIGURED_IP_ADDRESS.ToString())?.TaskArgumentValue;
            string testCount = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.PING_TEST_PING_COUNT.ToString())?.TaskArgumentValue;
            string testDuration = this.CIContract.CoreData.TaskArguments.ArgumentList.FirstOrDefault(x => x.TaskArgumentName == EnumNetworkArgumentType.WIRELESS_STRESS_TEST_TIME_DURATION.ToString())?.TaskArgumentValue;
            // Both the count and the duration are parsed before the logger is created. A missing
            // or non-numeric value therefore fails the run without this worker's start log entry.
            int testCount_ = int.Parse(testCount);
            int testDuration_ = int.Parse(testDuration);
            WirelessStressTestDiagnostic wirelessModuleTestDiagnostics = new WirelessStressTestDiagnostic(testOption, testType, testAddress, testCount_, testDuration_);

            IList<CommonBL.DataTypes.BaseDiagnosticResult> results = null;

            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            logger.Dbg3(ERR_LOG_ID.LOG_CI_TOP, CTaskNameLib.Instance.NetworkBLWirelessStressTestLogSrcID, 0);

            CIContract.Serialize(); //Fot Starting

            var devList = new DeviceList();
            IDeviceItem deviceInfo = new DeviceItem();
            if (this.CIContract.CoreData.DeviceInfo != null)
            {
                deviceInfo.Name = this.CIContract.CoreData.DeviceInfo.Name;
                deviceInfo.DeviceID = this.CIContract.CoreData.DeviceInfo.DeviceID;
                deviceInfo.DeviceInstanceID = this.CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                deviceInfo.DUID = this.CIContract.CoreData.DeviceInfo.DUID;
            }
            devList.Add(deviceInfo);

            Task.Run(async () => {
                results = await package.RunDiagnosticAsync(wirelessModuleTestDiagnostics, devList);
            }).GetAwaiter().GetResult();

            var holderContract = new CDXDataContract(CIContract);
            e.Result = holderContract;

            // Writes the last stress task response into the snapshot, as the other workers do.
            foreach (Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.BaseDiagnosticResult res in results)
            {
                foreach (TaskResponse p in res.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = p.ResultCode;
                    holderContract.CoreData.ReturnMessage = p.ErrorDescription;
                }

                logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE, "Diagnostic Task Details Test Result"
                            + $"{JsonConvert.SerializeObject(res.TaskResponses.Keys)}", 0);
            }
        }

        /// <summary>
        /// Stress completion. It does the same merge and clears the stress flags last.
        /// </summary>
        private void HWNICWirelessStressTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logger;
            logger = new LoggerEngine(CTaskNameLib.Instance.NetworkBLLogSrcID, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLNIC.Code);
            logger.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            currentPercentHolder = 100;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 1, "Diagnostic Task Details Test Result" + this.CIContract.Serialize(), 0);
            var holderContract = e.Error == null ? (CDXDataContract)e.Result : null;
            if (_WirelessStressTestInProgress && holderContract != null)
            {
                this.CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);

                this.CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                this.CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                this.CIContract.CoreData.Result = holderContract.CoreData.Result;
                this.CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                this.CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }

            this.CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            this.CIContract.CoreData.StateInfo.State = TaskStatusLibData.StateCompleted;
            // Uses the same leading-digit rule as the other handlers, with no extra mapping for
            // the stress test.
            int result = holderContract == null ? 0 : (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            if (e.Error != null) this.CIContract.CoreData.ReturnMessage = e.Error.Message;
            EvaluateResultCode(result);
            _WirelessStressTestCompleted = true;
            // Clears the stress guard, which ends this run as far as PerformRequest is concerned.
            _WirelessStressTestInProgress = false;
            logger.Dbg2(ERR_LOG_ID.LOG_ERR_STRING_FIX_CODE + 2, "Diagnostic Task Details Test Results", 0);

        }

        #endregion

        #region Evaluate Result with return code and update the task result
        /// <summary>
        /// Maps the leading digit of a return code to CIContract.CoreData.Result. Only 2, 7 and 8
        /// have their own outcome. Every other digit, including the 0 used for a failed worker,
        /// gives UNABLE_TO_TEST. For example, ReturnCode 7301 gives digit 7, which means WARNING.
        /// </summary>
        private string EvaluateResultCode(int rc)
        {
            var res = TaskCmdLibData.HWNICActionCollectDiagnosticsWiredDevice;
            switch (rc)
            {
                case 2: //Fail
                    this.CIContract.CoreData.Result = TaskResultData.FAULTY;
                    break;
                case 8: //Pass
                    this.CIContract.CoreData.Result = TaskResultData.SUCCESS;
                    break;
                case 7: //Warning
                    this.CIContract.CoreData.Result = TaskResultData.WARNING;
                    break;
                default:
                    this.CIContract.CoreData.Result = TaskResultData.UNABLE_TO_TEST;
                    break;
            }

            return res;
        }
        #endregion

    }
}
