/*
 * Runs storage-drive diagnostics as one node in a tree of task contracts: a drive-test parent,
 * building the drive list from the device scan list or the parent's arguments, launching per-drive
 * tests, a request/answer step, and logging results. PerformRequest is polled and, by task name
 * and state, starts one of five BackgroundWorkers or advances CIContract's state. HandleDiagnostic
 * and the UpdateRequestFrom* methods move sub-task contracts in and out of internalSetList.
 * Workers and callers share internalSetList, CIContract, cancelling and state on
 * BLStorData.GetInstance(). A drive count must exist before PrepareDriveSubTasks runs, and the
 * launch worker must finish before the logging worker proceeds.
 */
#region using

using System;
using System.ComponentModel;
using System.Threading;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.HW.Devices.Storage;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using Localization;
#endregion

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    /// <summary>
    /// Storage component built on CIBaseItem; states are compared against StringResources values
    /// (GetString173, 174, 175, 178 and so on), and a return-code severity above 6 is treated as an
    /// error throughout.
    /// </summary>
    public class CIHWMassStorage : CIBaseItem
    {
        #region member data

        //Background Workers
        private BackgroundWorker allDrivesParent;
        /// <summary>
        /// Each worker has an InProgress flag that its DoWork sets true and its completion handler
        /// clears, and a Completed flag the completion handler sets; PerformRequest passes both
        /// into ValidateStateAndReturnWorkStart and clears some Completed flags again once it sees
        /// the final state.
        /// </summary>
        public bool _allDrivesParentCompleted;
        public bool _allDrivesParentInProgress;

        /// <summary>
        /// Builds the drive list from the whole device scan list; paired with the flags below and
        /// discoverAllDrivesForTaskStartTime.
        /// </summary>
        private BackgroundWorker discoverAllDrivesForTask;
        public bool _discoverAllDrivesForTaskCompleted;
        public bool _discoverAllDrivesForTaskInProgress;

        /// <summary>
        /// Builds the drive list from the drives named in the parent's task arguments.
        /// </summary>
        private BackgroundWorker discoverDriveList;
        public bool _discoverDriveListCompleted;
        public bool _discoverDriveListInProgress;

        /// <summary>
        /// Sends the per-drive requests and polls them until each drive is finished; its completion
        /// handler releases the logging worker through localData.DataForLogsReady.
        /// </summary>
        private BackgroundWorker launchTestOnListTask;
        public bool _launchTestOnListTaskCompleted;
        public bool _launchTestOnListTaskInProgress;

        /// <summary>
        /// Writes per-drive and parent results to the event log after the launch worker has
        /// finished.
        /// </summary>
        private BackgroundWorker logHDDResult;
        public bool _logHDDResultCompleted;
        public bool _logHDDResultInProgress;

        private ATAFirmwareExTestDiagnostic ExtendedDSTDiag;
        private ATAFirmwareShortTestDiagnostic ShortDSTDiag;
        private SmartHealthStatusTestDiagnostic SmartHlthDiag;
        private SATASmartTestDiagnostic SmartTestDiag;
        private DiskReadVerifyTestDiagnostic DRVDiag;

        /// <summary>
        /// Both loggers are read from their shared instances once, when the object is built.
        /// </summary>
        private ILogger CmnLogOut = CDXCmnData.GetInstance().LogOut;
        private ILogger StorLogOut = BLStorData.GetInstance().LogOut;
        /// <summary>
        /// Drive counts, the list hand-off array and the ready flag live here rather than on this
        /// object, so they are seen by every component that calls BLStorData.GetInstance().
        /// </summary>
        private BLStorData localData = BLStorData.GetInstance();
        /// <summary>
        /// Owns the task drive list and the stored per-drive contracts that the workers read by
        /// index and update by DUID.
        /// </summary>
        private MSRequestHndlr reqHandler;
        /// <summary>
        /// Set by PerformRequest when a non-final state arrives with incoming Status
        /// GetString181(); every worker loop tests it and stops early. Nothing in this class sets
        /// it back to false, so once true it stays true for this instance.
        /// </summary>
        private bool cancelling = false;
        private ILogger mSLogOut;
        public LogItem MSResultItem;
        /// <summary>
        /// Start time of the contract each worker was last started for;
        /// ValidateStateAndReturnWorkStart compares it with the contract's StartTime to decide
        /// whether a new run is due.
        /// </summary>
        private string allDrivesParentStartTime = string.Empty;
        private string discoverAllDrivesForTaskStartTime = string.Empty;
        private string discoverDriveListStartTime = string.Empty;
        private string launchTestOnListTaskStartTime = string.Empty;
        private string logHDDResultStartTime = string.Empty;
        private string primaryDUID = string.Empty;
        /// <summary>
        /// Holds the value from GetWinDiagsTestId for the event entries written by the logging
        /// worker; -1 until that worker sets it.
        /// </summary>
        private int winDiagsTestID = -1;
        /// <summary>
        /// Public and rewritten by the launch worker per sub-task name, so messages built later in
        /// PerformRequest and the completion handlers use whatever name the worker last stored.
        /// </summary>
        public string messageTaskName = StringResources.GetString169();
        /// <summary>
        /// Snapshot of CIContract's Status taken at the start of each PerformRequest call and read
        /// by its branches.
        /// </summary>
        private string _inComingStatus = StringResources.GetString165();

        #endregion member data

        #region Properties

        /// <summary>
        ///     All Component should implement this to provide Loggin
        /// </summary>
        public ILogger MSLogOut
        {
            // Returns the logger built in the constructor, which shares the common logger's file
            // name and severity level.
            get
            {
                try
                {
                    return mSLogOut;
                }
                catch
                {
                    return new LoggerEngine(StringResources.GetString170(), UtilitiesHelper.LogFileNamePath(),
                        RtnCdCDXBLMStor.Code);
                }
            }
        }

        /// <summary>
        /// Reads and writes the logEventSndr field directly, with no check on the value.
        /// </summary>
        public LoggerEventSvc LogEventSender
        {
            get => logEventSndr;
            set => logEventSndr = value;
        }

        #endregion Properties

        #region constructor

        /// <summary>
        /// Creates the component logger, an empty sub-task list, the five workers with their
        /// handlers, and the request handler; no worker is started here.
        /// </summary>
        public CIHWMassStorage()
        {
            // Base setup runs before any of this class's members are assigned.
            MakeNew();
            mSLogOut = new LoggerEngine(StringResources.GetString170(), UtilitiesHelper.LogFileNamePath(),
                RtnCdCDXBLMStor.Code);
            // Copies the file name and severity from the common logger so this component's entries
            // land in the same log at the same level.
            mSLogOut.SetLogFileName(CDXCmnData.GetInstance().LogOut.GetLogFileName());
            mSLogOut.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            MSResultItem = new LogItem();

            // Starts as an empty array rather than null, so the loops over internalSetList
            // (checkIfSubTasksCompleted, FillOutputArguments and others) run zero times before a
            // list is assigned.
            internalSetList = new CDXDataContract[0];

            // Each DoWork runs on a pool thread and each RunWorkerCompleted follows it; both touch
            // CIContract and internalSetList without locking.
            allDrivesParent = new BackgroundWorker();
            allDrivesParent.DoWork += allDrivesParent_DoWork;
            allDrivesParent.RunWorkerCompleted += allDrivesParent_RunWorkerCompleted;

            discoverAllDrivesForTask = new BackgroundWorker();
            discoverAllDrivesForTask.DoWork += discoverAllDrivesForTask_DoWork;
            discoverAllDrivesForTask.RunWorkerCompleted += discoverAllDrivesForTask_RunWorkerCompleted;

            discoverDriveList = new BackgroundWorker();
            discoverDriveList.DoWork += discoverDriveList_DoWork;
            discoverDriveList.RunWorkerCompleted += discoverDriveList_RunWorkerCompleted;

            launchTestOnListTask = new BackgroundWorker();
            launchTestOnListTask.DoWork += launchTestOnListTask_DoWork;
            launchTestOnListTask.RunWorkerCompleted += launchTestOnListTask_RunWorkerCompleted;

            logHDDResult = new BackgroundWorker();
            logHDDResult.DoWork += logHDDResult_DoWork;
            logHDDResult.RunWorkerCompleted += logHDDResult_RunWorkerCompleted;

            // A new handler per instance; the drive data it reads is filled by the discovery
            // workers.
            reqHandler = new MSRequestHndlr();
        }

        #endregion constructor

        #region override methods

        /// <summary>
        ///     Validates argument passed in CDXDataContract and
        ///     returns CDXDataContract for Next Diagnostic Test
        ///     in case of SubTask array returns Next CDXDataContract in the array
        /// </summary>
        /// <param name="inComingTask">CDX Input Request</param>
        /// <returns>CDXDataContract Next Diagnostic Test in case of SubTask gives Sunset Task</returns>
        public override CDXDataContract HandleDiagnostic(CDXDataContract inComingTask = null)
        {
            ResultItem = MSLogOut.Dbg3(55301, StringResources.GetString171());
            CDXDataContract rtnContract = new CDXDataContract();
            // With no argument the caller asks for the next sub-task to dispatch; with one, it is
            // reporting a finished sub-task.
            if (null == inComingTask) // Get Next Sub task if array and update internal list and send back
            {
                // The branch is chosen from this component's own task name, not from any sub-task.
                string taskName = CIContract.CoreData.TaskName;
                // For a drive-test parent, the next sub-task from the base is passed through
                // MarkExtraTestsDone, which may hand back the earlier sub-task instead if that one
                // is not yet in state GetString174(), so sub-tasks go out in list order.
                if (IsDriveTestTask(taskName))
                {
                    CDXDataContract testContract = GetNextSubTask();
                    CDXDataContract parentContract = MarkExtraTestsDone(testContract);
                    rtnContract = CustomizeOutGoingContract(parentContract);
                }
                else if (taskName == StringResources.GetString108())
                {
                    // For the GetString108() task the sub-task list is built here and rtnContract
                    // stays a blank contract.
                    MSLogOut.Dbg1(55340, StringResources.GetString172());
                    PrepareDriveSubTasks();
                }
                else
                {
                    // Every other task name hands out the base's next sub-task, or walks the
                    // shared drive cursor when it is null.
                    rtnContract = CustomizeOutGoingContract(GetNextSubTask());
                }
            }
            else // update internal list with result from task and send back
            {
                // Marks this component active before the reported sub-task is recorded.
                CIContract.CoreData.StateInfo.State = StringResources.GetString173();
                // Records the reported sub-task, forcing its state to GetString174(); an unknown
                // sub-task is ignored.
                CompleteCurrentSubTask(inComingTask);
                // The parent moves to GetString174() only when every sub-task is done; with an
                // empty list this is immediately true.
                bool setParentCompleted = checkIfSubTasksCompleted();
                if (setParentCompleted)
                {
                    CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                }
            }

            // On the reporting path the caller always gets a blank contract back.
            return rtnContract;
        }

        /// <summary>
        /// Returns true when each entry's state is GetString174() or GetString175(); any other
        /// state, including one still being started, makes it false. An empty list returns true.
        /// </summary>
        private bool checkIfSubTasksCompleted()
        {
            bool setParentCompleted = true;
            for (int indx = 0, count = internalSetList.Length; indx < count; indx++)
            {
                if ((internalSetList[indx].CoreData.StateInfo.State != StringResources.GetString174()) &&
                    (internalSetList[indx].CoreData.StateInfo.State != StringResources.GetString175()))
                {
                    setParentCompleted = false;
                }
            }
            return setParentCompleted;
        }

        /// <summary>
        /// Looks up the named sub-task by TaskName (first match wins) and returns a copy of it,
        /// unless the entry before it is not yet in state GetString174(), in which case that
        /// earlier entry is returned. Example: list [A in GetString173(), B]; asking for B returns
        /// a copy of A. An empty name or a name not in the list gives a blank contract.
        /// </summary>
        private CDXDataContract MarkExtraTestsDone(CDXDataContract testContract)
        {
            CDXDataContract returnContract = new CDXDataContract();
            int indx = 0, count = internalSetList.Length;
            bool found = false;
            // A blank TaskName skips the search and returns the blank contract.
            if (testContract.CoreData.TaskName != string.Empty)
            {
                while (!found && indx < count)
                {
                    if (internalSetList[indx].CoreData.TaskName == testContract.CoreData.TaskName)
                    {
                        found = true;
                    }
                    else
                        indx++;
                }
                if (found)
                {
                    // The first entry has no predecessor to wait for, so it is handed out as is.
                    if (indx == 0)
                        returnContract = new CDXDataContract(internalSetList[0]);
                    else if (internalSetList[indx - 1].CoreData.StateInfo.State == StringResources.GetString174())
                    {
                        returnContract = new CDXDataContract(internalSetList[indx]);
                    }
                    else
                    {
                        returnContract = new CDXDataContract(internalSetList[indx - 1]);
                    }
                }
            }
            return returnContract;
        }

        /// <summary>
        /// Null input walks internalSetList with the shared CurrentDriveIndex cursor; otherwise the
        /// contract is copied and, for the five listed task names, a GetString178() state is turned
        /// into GetString173() before it goes out.
        /// </summary>
        protected override CDXDataContract CustomizeOutGoingContract(CDXDataContract inComing)
        {
            ResultItem = MSLogOut.Dbg3(55302, StringResources.GetString176());
            CDXDataContract outGoing;

            if (null == inComing)
            {
                MSLogOut.Dbg1(55341, StringResources.GetString177() + localData.CurrentDriveIndex);
                // The cursor moves forward one per call. Example: TotalDriveTaskCount 3 hands out
                // entries 0, 1, 2 on three calls, then blank contracts. internalSetList must hold
                // at least TotalDriveTaskCount entries.
                if (localData.CurrentDriveIndex < localData.TotalDriveTaskCount)
                {
                    outGoing = new CDXDataContract(internalSetList[localData.CurrentDriveIndex]);
                    localData.CurrentDriveIndex++;
                }
                else
                {
                    outGoing = new CDXDataContract();
                }
            }
            else
            {
                outGoing = new CDXDataContract(inComing);
                string taskName = inComing.CoreData.TaskName;
                // These task names are run by this component's own PerformRequest, so they leave
                // in GetString173(); PerformRequest then treats GetString104() in GetString173()
                // as finished on its next pass.
                if (taskName == StringResources.GetString108() || taskName == StringResources.GetString104() ||
                    taskName == StringResources.GetString106() || taskName == StringResources.GetString120() ||
                    taskName == StringResources.GetString110())
                {
                    if (outGoing.CoreData.StateInfo.State == StringResources.GetString178())
                    {
                        outGoing.CoreData.StateInfo.State = StringResources.GetString173();
                    }
                }
            }

            return outGoing;
        }

        /// <summary>
        /// Decides whether PerformRequest should start the worker for the current request; the rule
        /// depends on base.CurrentTaskName, not on the task name PerformRequest branched on.
        /// </summary>
        protected override bool ValidateStateAndReturnWorkStart(bool requestInProgress,
                                                                bool requestCompleted,
                                                                string requestStartTime)
        {
            bool startWork = false;
            // For GetString106() the worker starts only while its start-time field is still empty
            // and neither flag is set. Once discoverAllDrivesForTaskStartTime holds a non-empty
            // value, it is never started again by this instance.
            if (base.CurrentTaskName == StringResources.GetString106())
            {
                startWork = string.Empty == requestStartTime && false == requestInProgress && false == requestCompleted;
            }
            else
            {
                // For other tasks a new run needs the contract in state GetString178() with a
                // StartTime different from the one recorded at the last start. Resending the same
                // StartTime therefore never restarts a finished worker.
                startWork = false == requestInProgress &&
                            base.CIContract.CoreData.StateInfo.State == StringResources.GetString178() &&
                            requestStartTime != base.CIContract.CoreData.StateInfo.StartTime;
            }
            return startWork;
        }

        /// <summary>
        /// The base decides first; this override can only turn an allowed request into a refusal.
        /// </summary>
        public override bool IsTaskAllowedByComponent(CDXDataContract requestedTask, CDXDataContract currentTask)
        {
            bool rtnValue = base.IsTaskAllowedByComponent(requestedTask, currentTask);

            //Don't do more then one request at a time for HDDTest/StorageTest
            if (rtnValue)
            {
                // Two drive-test tasks never run side by side on this component: a second one is
                // refused while one is current.
                if (IsDriveTestTask(requestedTask.CoreData.TaskName) &&
                    IsDriveTestTask(currentTask.CoreData.TaskName))
                {
                    rtnValue = false;
                }
            }

            return rtnValue;
        }

        /// <summary>
        /// Replaces the matched internalSetList entry with a copy of the reported contract, then
        /// forces its state to GetString174() whatever the sub-task reported. Returns false when
        /// FindInternalByContract finds no match.
        /// </summary>
        protected override bool CompleteCurrentSubTask(CDXDataContract inComingSubTask)
        {
            ResultItem = MSLogOut.Dbg3(55303, StringResources.GetString179());
            bool rtnValue = false;
            int index = FindInternalByContract(inComingSubTask);
            if (index != -1)
            {
                MSLogOut.Dbg2(55304, StringResources.GetString180());
                internalSetList[index] = new CDXDataContract(inComingSubTask);
                rtnValue = true;
                // The forced final state is what checkIfSubTasksCompleted and FillOutputArguments
                // later look for.
                if (internalSetList[index].CoreData.StateInfo.State != StringResources.GetString174())
                {
                    internalSetList[index].CoreData.StateInfo.State = StringResources.GetString174();
                }
            }

            return rtnValue;
        }

        /// <summary>
        /// Copies the progress-related fields of the report onto the matching entry in place,
        /// keeping the entry's other data; returns false when no entry matches, and
        /// UpdateRequestFromChild then tries UpdateInternalListChildInitially.
        /// </summary>
        protected override bool UpdateCurrentSubTask(CDXDataContract inComingSubTask)
        {
            bool rtnValue = false;
            int index = FindInternalByContract(inComingSubTask);
            if (index != -1)
            {
                rtnValue = true;
                internalSetList[index].CoreData.TaskID = inComingSubTask.CoreData.TaskID;

                internalSetList[index].CoreData.StateInfo.State = inComingSubTask.CoreData.StateInfo.State;
                internalSetList[index].CoreData.StateInfo.Progress = inComingSubTask.CoreData.StateInfo.Progress;
                internalSetList[index].CoreData.StateInfo.StartTime =
                    inComingSubTask.CoreData.StateInfo.StartTime;
                internalSetList[index].CoreData.Result = inComingSubTask.CoreData.Result;
                internalSetList[index].CoreData.ReturnCode = inComingSubTask.CoreData.ReturnCode;
                internalSetList[index].CoreData.ReturnMessage = inComingSubTask.CoreData.ReturnMessage;

                // While the parent is being cancelled (Status GetString181() or GetString175(), or
                // state GetString175()), an unfinished entry is marked with Status GetString181(),
                // except for the GetString110() result-logging sub-task.
                if (CIContract.CoreData.Status == StringResources.GetString181() ||
                    CIContract.CoreData.Status == StringResources.GetString175() ||
                    CIContract.CoreData.StateInfo.State == StringResources.GetString175())
                {
                    if (inComingSubTask.CoreData.StateInfo.State != StringResources.GetString174() &&
                        inComingSubTask.CoreData.TaskName != StringResources.GetString110())
                    {
                        internalSetList[index].CoreData.Status = StringResources.GetString181();
                    }
                }
            }

            return rtnValue;
        }

        /// <summary>
        /// Returns the index of the first entry whose TaskName, DiagnosticComponent, StartTime and
        /// DiagnosticID all equal the incoming ones, or -1. Null-conditional reads make two missing
        /// values compare equal. DiagnosticID is set to the list index in PrepareDriveSubTasks,
        /// which separates entries sharing one task name.
        /// </summary>
        protected int FindInternalByContract(CDXDataContract inComing)
        {
            int index = 0;
            bool found = false;
            while (!found && index < internalSetList.Length)
            {
                // Each comparison is logged at Dbg2 through the base LogOut, one entry per list
                // element examined.
                LogOut.Dbg2(554671, StringResources.GetString182() + internalSetList[index].CoreData.TaskID +
                                    StringResources.GetString183() + inComing.CoreData.TaskID +
                                    StringResources.GetString184() + internalSetList[index].CoreData.TaskName +
                                    StringResources.GetString185() + inComing.CoreData.TaskName +
                                    StringResources.GetString186() + internalSetList[index].CoreData.StateInfo?.StartTime +
                                    StringResources.GetString187() + inComing.CoreData.StateInfo?.StartTime +
                                    StringResources.GetString188() + internalSetList[index].CoreData.DiagnosticInfo?.DiagnosticID +
                                    StringResources.GetString189() + inComing.CoreData.DiagnosticInfo?.DiagnosticID);

                // Checks are nested so that any mismatch falls through to index++ and the next
                // entry.
                if (internalSetList[index].CoreData.TaskName == inComing.CoreData.TaskName)
                {
                    if (internalSetList[index].CoreData.DiagnosticInfo?.DiagnosticComponent == inComing.CoreData.DiagnosticInfo?.DiagnosticComponent)
                    {
                        if (internalSetList[index].CoreData.StateInfo?.StartTime == inComing.CoreData.StateInfo?.StartTime)
                        {
                            if (internalSetList[index].CoreData.DiagnosticInfo?.DiagnosticID == inComing.CoreData.DiagnosticInfo?.DiagnosticID)
                            {
                                found = true;
                                // found is now true, so continue ends the loop without the index++
                                // below, leaving index on the match.
                                continue;
                            }
                        }
                    }
                }
                index++;
            }
            if (!found)
                index = -1;

            return index;
        }

        /// <summary>
        /// Only a cancel Status (GetString181()) is taken from the parent; a null parent or any
        /// other Status leaves CIContract unchanged. The GetString110() result-logging task is
        /// exempt so it can still write results.
        /// </summary>
        public override void UpdateRequestFromParent(CDXDataContract inComingParent = null)
        {
            ResultItem = MSLogOut.Dbg3(55305, StringResources.GetString190());
            if (null != inComingParent)
            {
                if (inComingParent.CoreData.Status == StringResources.GetString181() &&
                    base.CIContract.CoreData.TaskName != StringResources.GetString110())
                {
                    base.CIContract.CoreData.Status = StringResources.GetString181();
                }
            }
        }

        /// <summary>
        /// Mirrors the child's progress, state, result and return code onto this component, then
        /// records the child in internalSetList. A null child is ignored.
        /// </summary>
        public override void UpdateRequestFromChild(CDXDataContract inComingChild = null)
        {
            ResultItem = MSLogOut.Dbg3(55306, StringResources.GetString191());
            if (null != inComingChild)
            {
                CIContract.CoreData.StateInfo.Progress = inComingChild.CoreData.StateInfo.Progress;
                CIContract.CoreData.StateInfo.State = inComingChild.CoreData.StateInfo.State;
                CIContract.CoreData.Result = inComingChild.CoreData.Result;
                CIContract.CoreData.ReturnCode = inComingChild.CoreData.ReturnCode;
                CIContract.CoreData.ReturnMessage = inComingChild.CoreData.ReturnMessage;

                // A child whose StartTime was not yet stored cannot be matched by
                // FindInternalByContract, so it is bound to a free slot instead.
                if (false == UpdateCurrentSubTask(inComingChild))
                    UpdateInternalListChildInitially(inComingChild);

                MSLogOut.Dbg2(55306, StringResources.GetString192() +
                              base.CIContract.CoreData.StateInfo.State);
            }

        }

        /// <summary>
        /// Binds a first report from a child to a list slot with the same TaskName. If both have
        /// DeviceInfo the DUIDs must match; otherwise the first slot whose StartTime equals
        /// GetString165() is taken, provided the child's StartTime differs from that value. Returns
        /// false if no slot qualifies.
        /// </summary>
        protected override bool UpdateInternalListChildInitially(CDXDataContract inComingChild)
        {
            int indx = 0, count = internalSetList.Length;
            bool found = false;
            while (!found && indx < count)
            {
                if (internalSetList[indx].CoreData.TaskName == inComingChild.CoreData.TaskName)
                {
                    // Device identity decides the slot when both sides carry DeviceInfo; a DUID
                    // mismatch moves on to the next slot.
                    if (internalSetList[indx].CoreData.DeviceInfo != null && inComingChild.CoreData.DeviceInfo != null)
                    {
                        if (internalSetList[indx].CoreData.DeviceInfo.DUID == inComingChild.CoreData.DeviceInfo.DUID)
                        {
                            found = true;
                        }
                        else
                        {
                            indx++;
                        }
                    }
                    else
                    {
                        // Without DeviceInfo, a slot qualifies only while its StartTime is still
                        // GetString165(), so two children with the same name land in different
                        // slots.
                        if (inComingChild.CoreData.StateInfo?.StartTime != StringResources.GetString165())
                        {
                            if (internalSetList[indx].CoreData.StateInfo?.StartTime == StringResources.GetString165())
                            {
                                found = true;
                                continue;
                            }
                        }
                        indx++;
                    }
                }
                else
                    indx++;
            }

            if (found)
            {
                // A child reporting a StartTime and state GetString178() is changed to
                // GetString173() on the caller's own object before being copied.
                if (inComingChild.CoreData.StateInfo?.StartTime != string.Empty)
                {
                    if (inComingChild.CoreData.StateInfo?.State == StringResources.GetString178())
                    {
                        inComingChild.CoreData.StateInfo.State = StringResources.GetString173();
                    }
                }

                // After this the slot carries the child's StartTime, so later reports from the
                // same child are found by FindInternalByContract.
                internalSetList[indx].CoreData.StateInfo =
                    new StateInfo(inComingChild.CoreData.StateInfo);
                internalSetList[indx].CoreData.TaskID = inComingChild.CoreData.TaskID;
                internalSetList[indx].CoreData.Result = inComingChild.CoreData.Result;
                internalSetList[indx].CoreData.ReturnCode = inComingChild.CoreData.ReturnCode;
                internalSetList[indx].CoreData.ReturnMessage = inComingChild.CoreData.ReturnMessage;
            }

            return found;
        }

        /// <summary>
        /// Takes a request arriving from outside the parent/child chain. Status values
        /// GetString195() and GetString181() only update Status and TimeStamp; any other request
        /// replaces CIContract but keeps the current state, return code and result.
        /// </summary>
        public override void UpdateRequestFromExternal(CDXDataContract inComing)
        {
            ResultItem = MSLogOut.Dbg3(55307, StringResources.GetString193());

            // An empty TaskID on the incoming contract is filled with GetString194() when this
            // contract carries that ID, so the replacement below does not lose it.
            if (CIContract.CoreData.TaskID == StringResources.GetString194() && inComing.CoreData.TaskID == string.Empty)
            {
                inComing.CoreData.TaskID = StringResources.GetString194();
            }

            if (inComing.CoreData.Status == StringResources.GetString195())
            {
                CIContract.CoreData.Status = inComing.CoreData.Status;
                CIContract.CoreData.TimeStamp = inComing.CoreData.TimeStamp;
            }
            else if (inComing.CoreData.Status == StringResources.GetString181())
            {
                CIContract.CoreData.Status = inComing.CoreData.Status;
                CIContract.CoreData.TimeStamp = inComing.CoreData.TimeStamp;
            }
            else
            {
                // StateInfo, ReturnCode and Result come from the current contract, so an outside
                // request cannot reset progress or state.
                CDXDataContract newContract = new CDXDataContract(inComing);
                newContract.CoreData.StateInfo = new StateInfo(CIContract.CoreData.StateInfo);
                newContract.CoreData.ReturnCode = CIContract.CoreData.ReturnCode;
                newContract.CoreData.Result = CIContract.CoreData.Result;
                CIContract = new CDXDataContract(newContract);
            }
        }

        /// <summary>
        ///     Worker method on this thread that performs the action requested.
        ///     it will set the Request completed flag when done.
        /// </summary>
        public override void PerformRequest()
        {
            ResultItem = MSLogOut.Dbg3(55308, StringResources.GetString196());
            // Branches below compare against this snapshot, not against later changes to
            // CIContract.
            _inComingStatus = base.CIContract.CoreData.Status;

            // Later steps dereference StateInfo and UIRendering, so both are created here when
            // missing; a missing StateInfo also sets ReturnCode from the warning.
            if (null == base.CIContract.CoreData.StateInfo)
            {
                ResultItem = MSLogOut.Warn(55309, StringResources.GetString197());
                base.CIContract.CoreData.StateInfo = new StateInfo();
                base.CIContract.CoreData.ReturnCode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(ResultItem.ReturnCode);
            }
            if (null == base.CIContract.CoreData.UIRendering)
            {
                MSLogOut.Dbg2(55320, StringResources.GetString198());
                base.CIContract.CoreData.UIRendering = new UIRender();
            }
            MSLogOut.Dbg2(55310, StringResources.GetString199());

            string taskName = base.CIContract.CoreData.TaskName;
            // Drive-test parent: starts allDrivesParent once per new StartTime, otherwise reports
            // on the current state.
            if (IsDriveTestTask(taskName))
            {
                if (ValidateStateAndReturnWorkStart(_allDrivesParentInProgress, _allDrivesParentCompleted,
                    allDrivesParentStartTime))
                {
                    MSLogOut.Normal(55311, StringResources.GetString200());
                    // Resets the shared drive counters before the discovery and launch sub-tasks
                    // run for this parent, so PrepareDriveSubTasks rebuilds the list on this run.
                    localData.TotalDriveTaskCount = 0;
                    localData.CurrentDriveIndex = 0;
                    localData.LaunchInternalListModified = false;
                    allDrivesParentStartTime = CIContract.CoreData.StateInfo.StartTime;
                    CIContract.CoreData.StateInfo.Progress = 0;
                    // The list is handed to the worker through localData; the worker takes it and
                    // replaces the hand-off with an empty array.
                    localData.InternalListPasser = internalSetList;
                    // RunWorkerAsync returns at once, so the state and messages below are set on
                    // this thread while the worker may already be writing CIContract.
                    allDrivesParent.RunWorkerAsync();
                    CIContract.CoreData.StateInfo.State = StringResources.GetString173();
                    CIContract.CoreData.UIRendering.MessageID = messageTaskName + StringResources.GetString201();
                    CIContract.CoreData.UIRendering.Message = messageTaskName + StringResources.GetString202();
                    CIContract.CoreData.ReturnMessage = StringResources.GetString203() + messageTaskName;
                }
                else if (_inComingStatus == StringResources.GetString204() && CIContract.CoreData.StateInfo.State == StringResources.GetString173())
                {
                    // A repeat request (Status GetString204()) while the run is active only
                    // refreshes the messages and reports NORMAL severity with local code 10.
                    CIContract.CoreData.UIRendering.MessageID = messageTaskName + StringResources.GetString205();
                    CIContract.CoreData.UIRendering.Message = messageTaskName + StringResources.GetString206();
                    CIContract.CoreData.ReturnMessage = messageTaskName + StringResources.GetString206();
                    CIContract.CoreData.ReturnCode = MSLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 10);
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString174())
                {
                    // On completion the parent's return code is taken from the sub-tasks by
                    // FillOutputArguments.
                    MSLogOut.Normal(55345, StringResources.GetString207());
                    CIContract.CoreData.UIRendering.MessageID = messageTaskName + StringResources.GetString208();
                    CIContract.CoreData.UIRendering.Message = messageTaskName + StringResources.GetString209();
                    FillOutputArguments();
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString175())
                {
                    // The GetString175() outcome reports NORMAL severity with local code 7 after
                    // copying sub-task codes.
                    MSLogOut.Normal(55346, StringResources.GetString210());
                    CIContract.CoreData.UIRendering.MessageID = messageTaskName + StringResources.GetString211();
                    CIContract.CoreData.UIRendering.Message = messageTaskName + StringResources.GetString212();
                    FillOutputArguments();
                    CIContract.CoreData.ReturnCode = MSLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 7);
                }
                else
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString213();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString214();
                    MSLogOut.Dbg2(55313, StringResources.GetString215() +
                                      CIContract.CoreData.StateInfo.State + StringResources.GetString216() +
                                      CIContract.CoreData.ReturnCode + StringResources.GetString217() +
                                      CIContract.CoreData.ReturnMessage);
                    // Any other state with an incoming Status of GetString181() sets cancelling,
                    // which stops the running worker loops.
                    if (_inComingStatus == StringResources.GetString181())
                    {
                        cancelling = true;
                    }
                }
            }
            else if (taskName == StringResources.GetString106())
            {
                // Drive list from the whole device scan list; ValidateStateAndReturnWorkStart
                // allows this only once per instance.
                if (ValidateStateAndReturnWorkStart(_discoverAllDrivesForTaskInProgress, _discoverAllDrivesForTaskCompleted,
                    discoverAllDrivesForTaskStartTime))
                {
                    MSLogOut.Normal(55317, StringResources.GetString218());
                    discoverAllDrivesForTaskStartTime = CIContract.CoreData.StateInfo.StartTime;
                    CIContract.CoreData.StateInfo.Progress = 0;
                    discoverAllDrivesForTask.RunWorkerAsync();
                    CIContract.CoreData.StateInfo.State = StringResources.GetString173();
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString219();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString220();
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString174())
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString221();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString222();
                    // Clearing the Completed flag here does not permit a restart on its own,
                    // because discoverAllDrivesForTaskStartTime still blocks it.
                    _discoverAllDrivesForTaskCompleted = false;
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString175())
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString223();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString224();
                    _discoverAllDrivesForTaskCompleted = false;
                }
                else
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString225();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString226();
                    MSLogOut.Dbg2(55318, StringResources.GetString227() +
                                      CIContract.CoreData.StateInfo.State + StringResources.GetString216() +
                                      CIContract.CoreData.ReturnCode + StringResources.GetString217() +
                                      CIContract.CoreData.ReturnMessage);
                    if (_inComingStatus == StringResources.GetString181())
                    {
                        cancelling = true;
                    }
                }
            }
            else if (taskName == StringResources.GetString120())
            {
                // Drive list from the parent's arguments; restarts when a new StartTime arrives in
                // state GetString178().
                if (ValidateStateAndReturnWorkStart(_discoverDriveListInProgress, _discoverDriveListCompleted, discoverDriveListStartTime))
                {
                    MSLogOut.Normal(55317, StringResources.GetString228());
                    discoverDriveListStartTime = CIContract.CoreData.StateInfo.StartTime;
                    CIContract.CoreData.StateInfo.Progress = 0;
                    discoverDriveList.RunWorkerAsync();
                    CIContract.CoreData.StateInfo.State = StringResources.GetString173();
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString229();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString230();
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString174())
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString231();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString232();
                    _discoverDriveListCompleted = false;
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString175())
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString233();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString234();
                    _discoverDriveListCompleted = false;
                }
                else
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString235();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString236();
                    MSLogOut.Dbg2(55318, StringResources.GetString237() +
                                          CIContract.CoreData.StateInfo.State + StringResources.GetString216() +
                                          CIContract.CoreData.ReturnCode + StringResources.GetString217() +
                                          CIContract.CoreData.ReturnMessage);
                    if (_inComingStatus == StringResources.GetString181())
                    {
                        cancelling = true;
                    }
                }
            }
            else if (taskName == StringResources.GetString108())
            {
                // Per-drive test launch; PrepareDriveSubTasks has already filled
                // localData.InternalListPasser, which the worker reads.
                if (ValidateStateAndReturnWorkStart(_launchTestOnListTaskInProgress, _launchTestOnListTaskCompleted, launchTestOnListTaskStartTime))
                {
                    MSLogOut.Normal(55319, StringResources.GetString238() + messageTaskName + StringResources.GetString239());
                    launchTestOnListTaskStartTime = CIContract.CoreData.StateInfo.StartTime;
                    CIContract.CoreData.StateInfo.Progress = 0;
                    launchTestOnListTask.RunWorkerAsync();
                    CIContract.CoreData.StateInfo.State = StringResources.GetString173();
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString240();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString241() + messageTaskName + StringResources.GetString242();
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString174())
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString243();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString241() + messageTaskName + StringResources.GetString244();
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString175())
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString245();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString241() + messageTaskName + StringResources.GetString246();
                }
                else
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString247();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString241() + messageTaskName + StringResources.GetString248();
                    if (_inComingStatus == StringResources.GetString181())
                    {
                        cancelling = true;
                    }
                }
            }
            else if (taskName == StringResources.GetString104())
            {
                // GetString104() has no worker: a contract in GetString173() is finished on the
                // spot with progress 100.
                if (CIContract.CoreData.StateInfo.State == StringResources.GetString173())
                {
                    CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString249();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString250() + messageTaskName + StringResources.GetString251();
                    CIContract.CoreData.StateInfo.Progress = 100;
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString178())
                {
                    // In GetString178() the task is only reset to progress 0 with a NORMAL code 0,
                    // and a cancel Status sets cancelling.
                    MSLogOut.Normal(55339, StringResources.GetString252() + messageTaskName + StringResources.GetString253());
                    CIContract.CoreData.StateInfo.Progress = 0;
                    CIContract.CoreData.ReturnCode = StorLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 0);
                    if (_inComingStatus == StringResources.GetString181())
                    {
                        cancelling = true;
                    }
                }
            }
            else if (taskName == StringResources.GetString113())
            {
                // Request/answer step: a Status of GetString204() or GetString254() with no
                // Requestor yet sends out the request built by
                // HDDSharedDiagnostic.SetUserApprovalRequest and reports NORMAL code 8.
                if ((_inComingStatus == StringResources.GetString204() || _inComingStatus == StringResources.GetString254()) &&
                    CIContract.CoreData.UIRendering.Requestor == string.Empty)
                {
                    CIContract = new CDXDataContract(HDDSharedDiagnostic.SetUserApprovalRequest(CIContract));
                    CIContract.CoreData.ReturnCode = StorLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 8);
                    CIContract.CoreData.StateInfo.Progress = 0;
                }
                else if (_inComingStatus == StringResources.GetString195() &&
                         CIContract.CoreData.UIRendering.Request == StringResources.GetString255())
                {
                    // An answer (Status GetString195()) whose Request is GetString255() finishes
                    // the step in GetString174() with code 0.
                    CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                    CIContract.CoreData.ReturnCode = StorLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 0);
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString256();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString257();
                    CIContract.CoreData.StateInfo.Progress = 100;
                }
                else if (_inComingStatus == StringResources.GetString181() || _inComingStatus == StringResources.GetString175() ||
                         CIContract.CoreData.UIRendering.Request == StringResources.GetString258())
                {
                    // A cancel Status or a Request of GetString258() ends the step in
                    // GetString175() with NORMAL code 7.
                    CIContract.CoreData.StateInfo.State = StringResources.GetString175();
                    CIContract.CoreData.ReturnCode = StorLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 7);
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString256();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString257();
                    CIContract.CoreData.StateInfo.Progress = 100;
                }
            }
            else if (taskName == StringResources.GetString110())
            {
                // Result logging; its worker waits until the launch worker has set
                // localData.DataForLogsReady.
                if (ValidateStateAndReturnWorkStart(_logHDDResultInProgress, _logHDDResultCompleted, logHDDResultStartTime))
                {
                    MSLogOut.Normal(55321, StringResources.GetString259() + messageTaskName + StringResources.GetString260());
                    logHDDResultStartTime = CIContract.CoreData.StateInfo.StartTime;
                    CIContract.CoreData.StateInfo.Progress = 0;
                    logHDDResult.RunWorkerAsync();
                    CIContract.CoreData.StateInfo.State = StringResources.GetString173();
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString261();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString262();
                }
                else if (CIContract.CoreData.StateInfo.State == StringResources.GetString174())
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString263();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString264();
                    // There is no GetString175() branch here, so a cancelled logging task falls
                    // into the branch below.
                    _logHDDResultCompleted = false;
                }
                else
                {
                    CIContract.CoreData.UIRendering.MessageID = StringResources.GetString265();
                    CIContract.CoreData.UIRendering.Message = StringResources.GetString266();
                    MSLogOut.Dbg2(55337, StringResources.GetString267() +
                                          CIContract.CoreData.StateInfo.State + StringResources.GetString216() +
                                          CIContract.CoreData.ReturnCode + StringResources.GetString217() +
                                          CIContract.CoreData.ReturnMessage);
                    if (_inComingStatus == StringResources.GetString181())
                    {
                        cancelling = true;
                    }
                }
            }
        }

        #endregion override methods

        #region private methods

        /// <summary>
        /// Each of these five tests checks membership in its own fixed set of four task names.
        /// </summary>
        private static bool IsQuickTestTask(string taskName)
        {
            return taskName == StringResources.GetString97() || taskName == StringResources.GetString111() ||
                   taskName == StringResources.GetString118() || taskName == StringResources.GetString121();
        }

        private static bool IsShortTestTask(string taskName)
        {
            return taskName == StringResources.GetString123() || taskName == StringResources.GetString125() ||
                   taskName == StringResources.GetString127() || taskName == StringResources.GetString129();
        }

        private static bool IsLongTestTask(string taskName)
        {
            return taskName == StringResources.GetString131() || taskName == StringResources.GetString133() ||
                   taskName == StringResources.GetString135() || taskName == StringResources.GetString137();
        }

        private static bool IsSmartTestTask(string taskName)
        {
            return taskName == StringResources.GetString139() || taskName == StringResources.GetString141() ||
                   taskName == StringResources.GetString143() || taskName == StringResources.GetString145();
        }

        private static bool IsNVMeTestTask(string taskName)
        {
            return taskName == StringResources.GetString147() || taskName == StringResources.GetString149() ||
                   taskName == StringResources.GetString151() || taskName == StringResources.GetString153();
        }

        /// <summary>
        /// True for any of the twenty names in the five groups; used to treat a task as a
        /// drive-test parent.
        /// </summary>
        private static bool IsDriveTestTask(string taskName)
        {
            return IsQuickTestTask(taskName) || IsShortTestTask(taskName) || IsLongTestTask(taskName) ||
                   IsSmartTestTask(taskName) || IsNVMeTestTask(taskName);
        }

        /// <summary>
        /// Builds one sub-task contract per discovered drive, naming it after the parent's test
        /// group. Runs only when TotalDriveTaskCount is above zero and the list has not been built
        /// since PerformRequest last reset LaunchInternalListModified.
        /// </summary>
        private void PrepareDriveSubTasks()
        {
            ResultItem = MSLogOut.Dbg3(55322, StringResources.GetString268());
            // Without a drive count from a discovery worker nothing is built, and internalSetList
            // keeps its previous content.
            if (!localData.LaunchInternalListModified && localData.TotalDriveTaskCount > 0)
            {
                // internalSetList is taken from localData after resizing, so the launch worker
                // reading InternalListPasser works on the same list.
                localData.ResizeInternalList(localData.TotalDriveTaskCount);
                internalSetList = localData.InternalListPasser;
                for (int indx = 0; indx < localData.TotalDriveTaskCount; indx++)
                {
                    // Quick parents get GetString163() sub-tasks, short get GetString269(), long
                    // get GetString270(), and SMART or NVMe parents use SATASmartTestDiagnostic's
                    // starting contract.
                    string parentTaskName = ParentDiag.CoreData.TaskName;
                    if (IsQuickTestTask(parentTaskName))
                    {
                        internalSetList[indx] = new CDXDataContract(HDDSharedDiagnostic.GetStartingContract(
                            reqHandler.GetTaskDriveListContractByIndex(indx), StringResources.GetString163()));
                    }
                    else if (IsShortTestTask(parentTaskName))
                    {
                        internalSetList[indx] = new CDXDataContract(HDDSharedDiagnostic.GetStartingContract(
                            reqHandler.GetTaskDriveListContractByIndex(indx), StringResources.GetString269()));
                    }
                    else if (IsLongTestTask(parentTaskName))
                    {
                        internalSetList[indx] = new CDXDataContract(HDDSharedDiagnostic.GetStartingContract(
                            reqHandler.GetTaskDriveListContractByIndex(indx), StringResources.GetString270()));
                    }
                    else if (IsSmartTestTask(parentTaskName) || IsNVMeTestTask(parentTaskName))
                    {
                        internalSetList[indx] = new CDXDataContract(SATASmartTestDiagnostic.GetStartingContract(
                            reqHandler.GetTaskDriveListContractByIndex(indx)));
                    }

                    // The list index becomes the DiagnosticID, which FindInternalByContract uses
                    // to tell same-named sub-tasks apart. Example: three drives get IDs "0", "1",
                    // "2".
                    internalSetList[indx].CoreData.DiagnosticInfo.DiagnosticID = indx.ToString();
                    // The request handler's stored copy for this DUID is updated so later index
                    // lookups see the new sub-task.
                    reqHandler.UpdateStoredContractByDUID(internalSetList[indx]);
                }
                // Set after the loop, so a second call in the same run leaves the list untouched.
                localData.LaunchInternalListModified = true;
            }
        }

        /// <summary>
        /// Replaces CIContract's UI parameters with one entry per drive in TaskDriveList, each
        /// holding that drive's output data under its DUID.
        /// </summary>
        private void FillDriveOutputParameters()
        {
            int count = BLStorData.GetInstance().TaskDriveList.Count;
            UIRender uiRender = new UIRender(CIContract.CoreData.UIRendering);
            uiRender.Parameters = new UIParameter[count];
            for (int index = 0; index < count; index++)
            {
                CDXDataContract driveContract = new CDXDataContract(reqHandler.GetTaskDriveListContractByIndex(index));
                driveContract = new CDXDataContract(HDDSharedDiagnostic.GetOutputData(driveContract));
                uiRender.Parameters[index] = new UIParameter();
                uiRender.Parameters[index].Label = driveContract.CoreData.DeviceInfo.DUID;
                uiRender.Parameters[index].Type = StringResources.GetString271();
                uiRender.Parameters[index].DataValues = driveContract;
                StorLogOut.Dbg2(55969, StringResources.GetString272() + driveContract.CoreData.DeviceInfo.DUID);
            }
            // The finished copy is assigned in one step rather than filling CIContract's
            // parameters in place.
            CIContract.CoreData.UIRendering = new UIRender(uiRender);
        }

        /// <summary>
        /// Appends a trimmed copy of each sub-task to the existing UI parameters. Example: 2
        /// existing parameters and 3 sub-tasks give 5, with positions 2 to 4 holding sub-tasks 0 to
        /// 2. Parameters must be non-null, which FillDriveOutputParameters guarantees when it runs
        /// first.
        /// </summary>
        private void AppendSubTaskParameters()
        {
            UIRender uiRender = new UIRender(CIContract.CoreData.UIRendering);
            int existingCount = uiRender.Parameters.Length;
            int totalCount = existingCount + internalSetList.Length;
            // The copy's array is replaced, so the existing entries are read below from
            // CIContract's own parameters.
            uiRender.Parameters = new UIParameter[totalCount];
            for (int index = 0; index < totalCount; index++)
            {
                if (index >= existingCount)
                {
                    CDXDataContract subTask = new CDXDataContract(internalSetList[index - existingCount]);
                    // Device, UI, state, argument, diagnostic, logger and software data are
                    // cleared so each parameter carries only the sub-task's remaining core fields.
                    subTask.CoreData.DeviceInfo = null;
                    subTask.CoreData.UIRendering = null;
                    subTask.CoreData.StateInfo = null;
                    subTask.CoreData.TaskArguments = null;
                    subTask.CoreData.DiagnosticInfo = null;
                    subTask.CoreData.EventLoggerData = null;
                    subTask.CoreData.SoftwareInfo = null;
                    uiRender.Parameters[index] = new UIParameter();
                    uiRender.Parameters[index].Label = subTask.CoreData.TaskName;
                    uiRender.Parameters[index].Type = StringResources.GetString271();
                    uiRender.Parameters[index].DataValues = subTask;
                }
                else
                {
                    uiRender.Parameters[index] = new UIParameter(CIContract.CoreData.UIRendering.Parameters[index]);
                }
            }
            CIContract.CoreData.UIRendering = new UIRender(uiRender);
        }

        /// <summary>
        /// Sets the parent's ReturnCode from the sub-tasks, skipping GetString110() entries. A
        /// GetString175() entry wins and ends the scan; otherwise the last GetString174() entry's
        /// code stays. Example: [174 code a, 174 code b, 175 code c, 174 code d] gives c. With no
        /// matching entry ReturnCode is unchanged.
        /// </summary>
        private void FillOutputArguments()
        {
            int index = 0, count = internalSetList.Length;
            bool TaskFound = false;
            while (index < count && !TaskFound)
            {
                if (internalSetList[index].CoreData.TaskName != StringResources.GetString110())
                {
                    if (internalSetList[index].CoreData.StateInfo.State == StringResources.GetString175())
                    {
                        CIContract.CoreData.ReturnCode = internalSetList[index].CoreData.ReturnCode;
                        TaskFound = true;
                    }
                    else if (internalSetList[index].CoreData.StateInfo.State == StringResources.GetString174())
                    {
                        CIContract.CoreData.ReturnCode = internalSetList[index].CoreData.ReturnCode;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Runs a drive-test parent: takes the sub-task list, polls it until no entry is still
        /// running or cancelling is set, waits for every entry to end when cancelled, then builds
        /// the output parameters and clears the stored drive contracts.
        /// </summary>
        private void allDrivesParent_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString273(), CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            tmpLog.Dbg3(55323, StringResources.GetString274());
            // Takes the list PerformRequest handed over and empties the hand-off, so it is used by
            // this run only.
            internalSetList = localData.InternalListPasser;
            localData.InternalListPasser = new CDXDataContract[0];
            _allDrivesParentInProgress = true;
            CIContract.CoreData.StateInfo.State = StringResources.GetString173();
            // Each worker stamps its own local code at start (55960 here, 55961 to 55964 in the
            // others) with NORMAL severity.
            CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 55960);

            // The completion handler uses CurrentTaskName in its messages.
            CurrentTaskName = CIContract.CoreData.TaskName;
            int indx = 0, progressSum = 0, intrnlSetListlen = internalSetList.Length;
            bool allTestsDone = false;
            if (CIContract.CoreData.UIRendering == null)
                CIContract.CoreData.UIRendering = new UIRender();

            // Entries are updated by other threads through UpdateRequestFromChild while this loop
            // re-reads them on each pass.
            while (!allTestsDone && !cancelling)
            {
                indx = 0;
                progressSum = 0;
                allTestsDone = true;
                while (indx < intrnlSetListlen)
                {
                    // A running entry's task name, message and code are copied to the parent, so
                    // the parent shows the last running entry in list order.
                    if (internalSetList[indx].CoreData.StateInfo.State == StringResources.GetString173())
                    {
                        allTestsDone = false;
                        string taskName = internalSetList[indx].CoreData.TaskName;
                        CIContract.CoreData.ReturnMessage = string.Format(StringResources.GetString275(), taskName)
                                                            + internalSetList[indx].CoreData.ReturnMessage;
                        CIContract.CoreData.ReturnCode = internalSetList[indx].CoreData.ReturnCode;
                        CIContract.CoreData.UIRendering.Message = internalSetList[indx].CoreData.ReturnMessage;
                        if (internalSetList[indx].CoreData.ReturnMessage == string.Empty)
                        {
                            CIContract.CoreData.UIRendering.Message = string.Format(StringResources.GetString275(), taskName);
                        }
                    }
                    else if ((internalSetList[indx].CoreData.StateInfo.State == StringResources.GetString276()) ||
                             (internalSetList[indx].CoreData.StateInfo.State == StringResources.GetString178()))
                    {
                        // Entries in GetString276() or GetString178() have not started yet and
                        // also keep the loop going.
                        allTestsDone = false;
                    }
                    // Progress of every entry counts, finished or not.
                    progressSum += internalSetList[indx].CoreData.StateInfo.Progress;
                    indx++;
                }
                if (intrnlSetListlen > 0)
                {
                    // Integer average. Example: progress 100, 50 and 0 give 150 / 3 = 50. An empty
                    // list leaves progress unchanged and the loop ends after one pass.
                    CIContract.CoreData.StateInfo.Progress = progressSum / intrnlSetListlen;
                }
            }

            // On cancel the worker keeps polling until each entry is in GetString175() or
            // GetString174().
            if (CIContract.CoreData.Status == StringResources.GetString181())
            {
                bool allDone = false;
                while (!allDone)
                {
                    indx = 0;
                    allDone = true;

                    while (indx < intrnlSetListlen)
                    {
                        if ((internalSetList[indx].CoreData.StateInfo.State != StringResources.GetString175()) &&
                            (internalSetList[indx].CoreData.StateInfo.State != StringResources.GetString174()))
                        {
                            allDone = false;
                        }

                        indx++;
                    }
                }
            }

            // Order matters: drive parameters first, so AppendSubTaskParameters finds a non-null
            // array, and both before ClearStoredContracts removes the drive data they read.
            FillDriveOutputParameters();
            FillOutputArguments();
            AppendSubTaskParameters();
            reqHandler.ClearStoredContracts();
        }

        /// <summary>
        /// Runs after allDrivesParent_DoWork finishes; sets the final state from the parent's
        /// Status and return-code severity, then updates the worker flags.
        /// </summary>
        private void allDrivesParent_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString277(), CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            // currentPercentHolder is set to 100, and that value becomes the parent's progress
            // below.
            currentPercentHolder = 100;
            tmpLog.Dbg2(55323, CurrentTaskName + StringResources.GetString209());

            // A cancel Status ends in GetString175() with result GetString278(); a severity above
            // 6 ends in GetString174() with result GetString88(); anything else ends in
            // GetString174() with result GetString87().
            if (CIContract.CoreData.Status == StringResources.GetString181())
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString175();
                CIContract.CoreData.Result = StringResources.GetString278();
                CIContract.CoreData.ReturnMessage = CurrentTaskName + StringResources.GetString279();
            }
            else if (tmpLog.GetSeverityFromReturnCode(CIContract.CoreData.ReturnCode) > 6)
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString88();
                CIContract.CoreData.ReturnMessage = CurrentTaskName + StringResources.GetString280();
            }
            else // if we get this far it should be a success!
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString87();
                CIContract.CoreData.ReturnMessage = CurrentTaskName + StringResources.GetString281();
            }

            CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            // Setting the flags last keeps ValidateStateAndReturnWorkStart from seeing the worker
            // idle before the final state is written.
            _allDrivesParentCompleted = true;
            _allDrivesParentInProgress = false;
        }

        /// <summary>
        /// Fills the task drive list from the device scan list and publishes one UI parameter per
        /// drive plus the drive count.
        /// </summary>
        private void discoverAllDrivesForTask_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString282(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            tmpLog.Dbg3(55325, StringResources.GetString283());
            _discoverAllDrivesForTaskInProgress = true;
            CIContract.CoreData.StateInfo.State = StringResources.GetString173();
            CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 55961);

            // The returned count sizes the parameter array and becomes TotalDriveTaskCount.
            int numSubTasks = reqHandler.FillTaskDriveList(CDXCmnData.GetInstance().DeviceScanList);
            int index = 0;
            CIContract.CoreData.UIRendering = new UIRender();
            CIContract.CoreData.UIRendering.Parameters = new UIParameter[numSubTasks];
            // If cancelling stops the loop early the remaining parameter slots stay null, yet the
            // full count is still stored below.
            while (index < numSubTasks && !cancelling)
            {
                CDXDataContract subTaskContract = reqHandler.GetTaskDriveListContractByIndex(index);
                CIContract.CoreData.UIRendering.Parameters[index] = new UIParameter()
                    { Label = subTaskContract.CoreData.DeviceInfo.DUID, Type = StringResources.GetString284() };
                index++;
            }
            // PrepareDriveSubTasks and the launch worker size their work by this value.
            localData.TotalDriveTaskCount = numSubTasks;
        }

        /// <summary>
        /// Same outcome rules as the other completion handlers; a success also resets the return
        /// code to INFO severity with local code 0.
        /// </summary>
        private void discoverAllDrivesForTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString285(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            currentPercentHolder = 100;
            CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            tmpLog.Dbg2(55324, StringResources.GetString286());

            if (CIContract.CoreData.Status == StringResources.GetString181())
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString175();
                CIContract.CoreData.Result = StringResources.GetString278();
                CIContract.CoreData.ReturnMessage = StringResources.GetString287();
            }
            else if (tmpLog.GetSeverityFromReturnCode(CIContract.CoreData.ReturnCode) > 6)
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString88();
                CIContract.CoreData.ReturnMessage = StringResources.GetString288();
            }
            else // if we get this far it should be a success!
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString87();
                CIContract.CoreData.ReturnMessage = StringResources.GetString289();
                CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.INFO, 0);
            }

            _discoverAllDrivesForTaskCompleted = true;
            _discoverAllDrivesForTaskInProgress = false;
        }

        /// <summary>
        /// Adds drives one argument at a time from the parent's task arguments, naming each UI
        /// parameter after the argument.
        /// </summary>
        private void discoverDriveList_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString290(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            tmpLog.Dbg3(55325, StringResources.GetString291());
            _discoverDriveListInProgress = true;
            CIContract.CoreData.StateInfo.State = StringResources.GetString173();
            CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL,
                                                                            55962);

            // ParentDiag must carry TaskArguments with an ArgumentList; one UI parameter slot is
            // made per argument.
            int numArgs = ParentDiag.CoreData.TaskArguments.ArgumentList.Count;
            int index = 0, addedDriveCount = 0;
            CIContract.CoreData.UIRendering = new UIRender();
            CIContract.CoreData.UIRendering.Parameters = new UIParameter[numArgs];
            while (index < numArgs && !cancelling)
            {
                // Each argument names a single drive. addedDriveCount only counts the drives that were
                // actually added, so it can be smaller than the number of arguments.
                addedDriveCount += reqHandler.FillTaskDriveListWithSingleDrive(CDXCmnData.GetInstance().DeviceScanList,
                    ParentDiag.CoreData.TaskArguments.ArgumentList[index].TaskArgumentValue);
                CIContract.CoreData.UIRendering.Parameters[index] = new UIParameter()
                {
                    Label = ParentDiag.CoreData.TaskArguments.ArgumentList[index].TaskArgumentValue,
                    Type = ParentDiag.CoreData.TaskArguments.ArgumentList[index].TaskArgumentName
                };
                index++;
            }
            localData.TotalDriveTaskCount = addedDriveCount;
        }

        /// <summary>
        /// Completion for the argument-driven drive list, with the same cancel, error and success
        /// rules as the other discovery handler.
        /// </summary>
        private void discoverDriveList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString292(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            currentPercentHolder = 100;
            CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            tmpLog.Dbg2(55324, StringResources.GetString293());

            if (CIContract.CoreData.Status == StringResources.GetString181())
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString175();
                CIContract.CoreData.Result = StringResources.GetString278();
                CIContract.CoreData.ReturnMessage = StringResources.GetString294();
            }
            else if (tmpLog.GetSeverityFromReturnCode(CIContract.CoreData.ReturnCode) > 6)
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString88();
                CIContract.CoreData.ReturnMessage = StringResources.GetString295();
            }
            else // if we get this far it should be a success!
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString87();
                CIContract.CoreData.ReturnMessage = StringResources.GetString296();
                CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.INFO, 0);
            }

            _discoverDriveListCompleted = true;
            _discoverDriveListInProgress = false;
        }

        /// <summary>
        /// Two phases: first each drive is checked and its test request sent, within 20 seconds;
        /// then every unfinished sub-task is polled by name until all are done or cancelling is
        /// set. Final results go to the device scan list and the parent contract.
        /// </summary>
        private void launchTestOnListTask_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString297(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            tmpLog.Dbg3(55327, StringResources.GetString298());
            CIContract.CoreData.StateInfo.State = StringResources.GetString173();
            CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 55963);

            _launchTestOnListTaskInProgress = true;
            // Cleared at start and set again by the completion handler, so the logging worker
            // waits for the whole launch.
            localData.DataForLogsReady = false;
            // The 20000 ms limit bounds the first phase only; the second phase has no time limit.
            const int
                Timeout_MS_HDD = 20000; //How many milliseconds to wait before timing out.
            DateTime entryTime = DateTime.UtcNow;
            // The list built by PrepareDriveSubTasks; it must hold at least TotalDriveTaskCount
            // entries, which every loop below indexes.
            internalSetList = localData.InternalListPasser;

            bool hddsCheckedDone = false;
            bool subTaskCancelled = false;
            string primaryProgressIndividual = string.Empty;
            int primaryPercentage = 0;
            bool hddErrorFound = false;
            bool storageSupported = false;
            bool[] individualCheckDone = new bool[localData.TotalDriveTaskCount];

            for (int i = 0; i < localData.TotalDriveTaskCount; i++)
            {
                individualCheckDone[i] = false;
            }
            int index = 0;
            // Ticks / 10000 gives milliseconds (a tick is 100 ns). Example: if 20000 ms pass
            // before every drive is checked, hddsCheckedDone stays false and the second phase is
            // skipped.
            while (!hddsCheckedDone && (DateTime.UtcNow.Ticks / 10000 - entryTime.Ticks / 10000 < Timeout_MS_HDD) &&
                   !cancelling)
            {
                int count = 0;
                for (index = 0; index < localData.TotalDriveTaskCount; index++)
                {
                    // Drives still waiting or running, or already carrying result GetString89(),
                    // are (re)processed on this pass.
                    if ((internalSetList[index].CoreData.StateInfo.State == StringResources.GetString178()) ||
                        (internalSetList[index].CoreData.StateInfo.State == StringResources.GetString173()) ||
                        (internalSetList[index].CoreData.Result == StringResources.GetString89()))
                    {
                        // storageSupported is rewritten for each processed drive and read again in
                        // the NVMe check below.
                        storageSupported = SATASmartTestDiagnostic.DriveIsSmartCapable(internalSetList[index]);
                        // A drive proceeds if it is SMART capable or its sub-task is
                        // GetString270().
                        if (storageSupported || (internalSetList[index].CoreData.TaskName == StringResources.GetString270()))
                        {
                            CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 55967);
                            // IsSupportedNVMeDST gets the array slot by ref and can mark the drive
                            // finished itself when its self-test is not supported.
                            if (IsSupportedNVMeDST(ref internalSetList[index]))
                            {
                                // The new StartTime is stamped before the request is sent.
                                internalSetList[index].CoreData.StateInfo.StartTime = UtilitiesHelper.GetUTCNowTimeString();
                                // The device data is kept so it can be restored if the reply comes
                                // back without DeviceInfo.
                                IXVEVO.Vision.Models.CDX.DeviceInfo initialWMIDeviceInfo =
                                    new DeviceInfo(internalSetList[index].CoreData.DeviceInfo);
                                internalSetList[index] =
                                    HDDSharedDiagnostic.SendRequestForHDD(internalSetList[index]);
                                if (LoggerEngine.GetSeverityValueFromReturnCode(internalSetList[index].CoreData
                                        .ReturnCode) < 7) // if no error
                                {
                                    internalSetList[index].CoreData.StateInfo.State = StringResources.GetString173();
                                }
                                else if (internalSetList[index].CoreData.DeviceInfo == null)
                                {
                                    internalSetList[index].CoreData.DeviceInfo =
                                        new DeviceInfo(initialWMIDeviceInfo);
                                }
                            }

                            // Under an NVMe parent the sub-task is renamed to GetString299(),
                            // which the second phase handles as a health-status check.
                            if (IsNVMeTestTask(ParentDiag.CoreData.TaskName))
                            {
                                internalSetList[index].CoreData.TaskName = StringResources.GetString299();
                            }
                        }
                        else
                        {
                            // A drive that is neither SMART capable nor GetString270() is closed
                            // at once with result GetString89(), keeping the local code but
                            // setting NORMAL severity.
                            internalSetList[index].CoreData.StateInfo.State = StringResources.GetString174();
                            internalSetList[index].CoreData.StateInfo.Progress = 100;
                            internalSetList[index].CoreData.ReturnCode =
                                BLStorData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(
                                    LogSeverity.NORMAL,
                                    LoggerEngine.GetLocalCodeValueFromReturnCode(
                                        internalSetList[index].CoreData.ReturnCode));
                            internalSetList[index].CoreData.Result = StringResources.GetString89();
                        }

                        // An NVMe drive whose reply is an error is closed the same way instead of
                        // being polled.
                        if(storageSupported &&
                            (LoggerEngine.GetSeverityValueFromReturnCode(internalSetList[index].CoreData.ReturnCode) > 6 &&
                            HDDSharedDiagnostic.DriveIsNVMe(internalSetList[index])))
                        {
                            internalSetList[index].CoreData.StateInfo.State = StringResources.GetString174();
                            internalSetList[index].CoreData.StateInfo.Progress = 100;
                            internalSetList[index].CoreData.ReturnCode =
                                BLStorData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(
                                    LogSeverity.NORMAL,
                                    LoggerEngine.GetLocalCodeValueFromReturnCode(
                                        internalSetList[index].CoreData.ReturnCode));
                            internalSetList[index].CoreData.Result = StringResources.GetString89();
                        }

                        // The request handler's stored contract is kept in step, since the logging
                        // worker reads drives from there by index.
                        reqHandler.UpdateStoredContractByDUID(internalSetList[index]);

                        // A drive is counted once marked; drives in other states are never marked,
                        // which keeps the loop waiting until the timeout.
                        individualCheckDone[index] = true;
                    }

                    if (individualCheckDone[index])
                        count++;
                }

                if (count >= localData.TotalDriveTaskCount)
                {
                    hddsCheckedDone = true;
                }

                // Short pause between passes so the loop does not spin.
                Thread.Sleep(127);
            }

            // The second phase runs only if all drives were checked in time.
            bool hddTestInProgress = hddsCheckedDone;
            while (hddTestInProgress && !cancelling)
            {
                hddTestInProgress = false;
                primaryPercentage = 0;
                primaryProgressIndividual = string.Empty;
                CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 55968);
                for (index = 0; index < localData.TotalDriveTaskCount; index++)
                {
                    // Status is reset on each pass, then set to the cancel value when the parent
                    // is being cancelled and the drive is not done.
                    internalSetList[index].CoreData.Status = StringResources.GetString195();

                    if (CIContract.CoreData.Status == StringResources.GetString181() ||
                        CIContract.CoreData.Status == StringResources.GetString175())
                    {
                        if (internalSetList[index].CoreData.StateInfo.State != StringResources.GetString174())
                        {
                            internalSetList[index].CoreData.Status = StringResources.GetString181();
                        }
                    }
                    // Unfinished drives are advanced according to their sub-task name, and each of
                    // these branches also stores the name used in messageTaskName.
                    if (internalSetList[index].CoreData.StateInfo.State != StringResources.GetString174() &&
                        internalSetList[index].CoreData.StateInfo.State != StringResources.GetString175())
                    {
                        string subTaskName = internalSetList[index].CoreData.TaskName;
                        if (subTaskName == StringResources.GetString163())
                        {
                            internalSetList[index] =
                                HDDSharedDiagnostic.SendRequestForHDD(internalSetList[index]);
                            messageTaskName = StringResources.GetString301();
                        }
                        else if (subTaskName == StringResources.GetString269())
                        {
                            internalSetList[index] =
                                HDDSharedDiagnostic.SendRequestForHDD(internalSetList[index]);
                            messageTaskName = StringResources.GetString302();
                        }
                        else if (subTaskName == StringResources.GetString270())
                        {
                            // A GetString270() drive is resent while its ReturnCode is non-zero; a
                            // zero code closes it as done with INFO code 0.
                            if (internalSetList[index].CoreData.ReturnCode != 0)
                            {
                                internalSetList[index] =
                                    HDDSharedDiagnostic.SendRequestForHDD(internalSetList[index]);
                            }
                            else
                            {
                                internalSetList[index].CoreData.StateInfo.State = StringResources.GetString174();
                                internalSetList[index].CoreData.StateInfo.Progress = 100;
                                internalSetList[index].CoreData.ReturnCode =
                                    BLStorData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(
                                        LogSeverity.INFO, 0);
                            }
                            messageTaskName = StringResources.GetString303();
                        }
                        else if (subTaskName == StringResources.GetString300())
                        {
                            // GetString300() sub-tasks are closed without a request.
                            internalSetList[index].CoreData.StateInfo.State = StringResources.GetString174();
                            messageTaskName = StringResources.GetString304();
                        }
                        else if (subTaskName == StringResources.GetString299())
                        {
                            messageTaskName = StringResources.GetString305();
                            // For non-NVMe drives the SMART data is fetched first; the health
                            // check then runs and the drive is closed in one pass.
                            if (!HDDSharedDiagnostic.DriveIsNVMe(internalSetList[index]))
                            {
                                CDXDataContract getHealthStatusContract =
                                    SmartHealthStatusTestDiagnostic.GetSmartReturnContract(internalSetList[index]);
                                internalSetList[index] =
                                    HDDSharedDiagnostic.SendRequestForHDD(getHealthStatusContract);
                            }
                            internalSetList[index] =
                                SmartHealthStatusTestDiagnostic.StorageSmartHealthStatusTest(internalSetList[index]);
                            internalSetList[index].CoreData.StateInfo.State = StringResources.GetString174();
                        }

                        // If the reply set Status to GetString175() while still running, the
                        // request is sent once more; progress at or below 10 then ends the drive
                        // as cancelled.
                        if (internalSetList[index].CoreData.Status == StringResources.GetString175() &&
                            internalSetList[index].CoreData.StateInfo.State == StringResources.GetString173())
                        {
                            internalSetList[index].CoreData.Status = StringResources.GetString195();
                            internalSetList[index] = HDDSharedDiagnostic.SendRequestForHDD(internalSetList[index]);
                            if (internalSetList[index].CoreData.StateInfo.Progress <= 10)
                            {
                                internalSetList[index].CoreData.StateInfo.State = StringResources.GetString175();
                                internalSetList[index].CoreData.Status = StringResources.GetString181();
                            }
                        }
                        // Any drive advanced in this pass keeps the loop running for another pass.
                        hddTestInProgress = true;
                    }
                    else
                    {
                        // A finished drive with an error sets hddErrorFound; otherwise an empty
                        // message is filled with the default GetString306().
                        if (tmpLog.GetSeverityFromReturnCode(internalSetList[index].CoreData
                                .ReturnCode) > 6) // means an error
                        {
                            hddErrorFound = true;
                        }
                        else if (internalSetList[index].CoreData.ReturnMessage == string.Empty)
                        {
                            internalSetList[index].CoreData.ReturnMessage = StringResources.GetString306();
                        }

                        CIContract.CoreData.ReturnCode = internalSetList[index].CoreData.ReturnCode;
                    }

                    // A drive ending with Status GetString181() makes the whole launch end as
                    // cancelled below.
                    if (internalSetList[index].CoreData.Status == StringResources.GetString181())
                    {
                        subTaskCancelled = true;
                    }

                    reqHandler.UpdateStoredContractByDUID(internalSetList[index]);
                    // Builds a per-drive progress line using one-based drive numbers.
                    primaryProgressIndividual = primaryProgressIndividual + StringResources.GetString307() + (index + 1) +
                                                StringResources.GetString308() +
                                                internalSetList[index].CoreData.StateInfo.Progress + StringResources.GetString309();
                    primaryPercentage += internalSetList[index].CoreData.StateInfo.Progress;
                }
                if (localData.TotalDriveTaskCount > 0)
                {
                    // Integer average over TotalDriveTaskCount. Example: 2 drives at 40 and 71
                    // give 111 / 2 = 55.
                    CIContract.CoreData.StateInfo.Progress = (int)(primaryPercentage / localData.TotalDriveTaskCount);
                }

                CIContract.CoreData.ReturnMessage = string.Format(
                                                        StringResources.GetString310() + messageTaskName + StringResources.GetString311(),
                                                        localData.TotalDriveTaskCount,
                                                        CIContract.CoreData.StateInfo.Progress, primaryProgressIndividual);
                Thread.Sleep(127);
            }

            // Copies the test data back onto the scanned device of the same DUID, for the three
            // storage device types only.
            for (int indx = 0; indx < internalSetList.Length; indx++)
            {
                int numInDevConfig = CDXCmnData.GetInstance().DeviceScanList.FindIndexByDUID(internalSetList[indx].CoreData.DeviceInfo.DUID);
                if (numInDevConfig != -1)
                {
                    string devType = ((IDeviceItem)CDXCmnData.GetInstance().DeviceScanList[numInDevConfig]).Type;
                    if (devType == StringResources.GetString84() || devType == StringResources.GetString85() || devType == StringResources.GetString86())
                    {
                        ((IStorageItem)CDXCmnData.GetInstance().DeviceScanList[numInDevConfig]).FillPropertiesFromStorageData(internalSetList[indx]);
                    }
                }
            }

            // Every failing drive is listed and, as the loop overwrites ReturnCode each time, the
            // parent ends with the code of the last failing drive in list order.
            if (hddErrorFound)
            {
                primaryProgressIndividual = string.Empty;
                //this means at least one of them is showing an error so a pas returncode is NOT appropriate
                //for now the error from the first drive with an error will be listed as the parent error
                for (int indx = 0; indx < localData.TotalDriveTaskCount; indx++)
                {
                    if (tmpLog.GetSeverityFromReturnCode(internalSetList[indx].CoreData.ReturnCode) > 6)
                    {
                        primaryProgressIndividual = primaryProgressIndividual + StringResources.GetString307() + (indx + 1) +
                                                    StringResources.GetString312();
                        CIContract.CoreData.Result = StringResources.GetString88();
                        CIContract.CoreData.ReturnCode = internalSetList[indx].CoreData.ReturnCode;
                    }
                }

                CIContract.CoreData.ReturnMessage = messageTaskName + StringResources.GetString313() +
                                                    primaryProgressIndividual;
            }
            else if (internalSetList.Length == 0)
            {
                // An empty list is reported as finished with result GetString314() and NORMAL code
                // 5, without running any test.
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString314();
                CIContract.CoreData.ReturnMessage = messageTaskName + StringResources.GetString315();
                CIContract.CoreData.UIRendering.MessageID = messageTaskName + StringResources.GetString316();
                CIContract.CoreData.UIRendering.Message = messageTaskName + StringResources.GetString317();
                CIContract.CoreData.ReturnCode = MSLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 5);
            }
            else
            {
                CIContract.CoreData.Result = StringResources.GetString87();
                CIContract.CoreData.ReturnMessage = string.Format(StringResources.GetString318() + messageTaskName +
                                                            StringResources.GetString319(),
                                                            localData.TotalDriveTaskCount, 100);
                // Without errors the parent takes the first drive's code, unless a cancelled drive
                // turns the outcome into GetString175() with NORMAL code 7.
                CIContract.CoreData.ReturnCode = internalSetList[0].CoreData.ReturnCode;
                if (subTaskCancelled)
                {
                    CIContract.CoreData.StateInfo.State = StringResources.GetString175();
                    CIContract.CoreData.Result = StringResources.GetString278();
                    CIContract.CoreData.ReturnMessage = messageTaskName + StringResources.GetString320();
                    CIContract.CoreData.UIRendering.MessageID = messageTaskName + StringResources.GetString211();
                    CIContract.CoreData.UIRendering.Message = messageTaskName + StringResources.GetString212();
                    CIContract.CoreData.ReturnCode = MSLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL, 7);
                }
            }
        }

        /// <summary>
        /// Runs after the launch worker; sets the final state from Status and severity, then
        /// updates the flags and releases the logging worker.
        /// </summary>
        private void launchTestOnListTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString321(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData
                .GetInstance().LogOut.SystemSeverityLevel());

            CIContract.CoreData.StateInfo.Progress = 100;
            CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            tmpLog.Dbg2(55324, StringResources.GetString293());

            // A cancel Status gives GetString175() with INFO code 10034; a severity above 6 gives
            // GetString174() with result GetString88().
            if (CIContract.CoreData.Status == StringResources.GetString181())
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString175();
                CIContract.CoreData.ReturnMessage = StringResources.GetString241() + messageTaskName + StringResources.GetString322();
                CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.INFO, 10034);
                CIContract.CoreData.Result = StringResources.GetString278();
            }
            else if (tmpLog.GetSeverityFromReturnCode(CIContract.CoreData.ReturnCode) > 6)
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString88();
                CIContract.CoreData.ReturnMessage = StringResources.GetString241() + messageTaskName + StringResources.GetString323();
            }
            else if (internalSetList.Length != 0)
            {
                // With an empty list none of the branches sets success here, so the state set at
                // the end of DoWork stays.
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString87();
                CIContract.CoreData.ReturnMessage = StringResources.GetString241() + messageTaskName + StringResources.GetString324();
                CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.INFO, 0);
            }

            _launchTestOnListTaskCompleted = true;
            _launchTestOnListTaskInProgress = false;
            // Set last, after the state is final; logHDDResult_DoWork waits on this flag.
            localData.DataForLogsReady = true;
        }

        /// <summary>
        /// After the launch worker has finished, maps each drive's code through StorageStatusCodes,
        /// writes a failure event per failing drive and one event for the parent, then sets this
        /// task's result from the last event-log write.
        /// </summary>
        private void logHDDResult_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString325(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            tmpLog.Dbg3(55329, StringResources.GetString326());
            CIContract.CoreData.ReturnMessage = StringResources.GetString327();
            _logHDDResultInProgress = true;
            CIContract.CoreData.StateInfo.State = StringResources.GetString173();
            CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.NORMAL,
                                                                                    55964);
            // Both codes start as placeholders and are replaced per drive below.
            ReturnCode returnSuccess = new ReturnCode(
                StringResources.GetString328(), StringResources.GetString165(), StringResources.GetString165(),
                StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165());
            ReturnCode returnFailure = new ReturnCode(
                StringResources.GetString328(), StringResources.GetString165(), StringResources.GetString165(),
                StringResources.GetString165(), StringResources.GetString165(), StringResources.GetString165());
            string returnCodeSuccess = string.Empty;
            string failureMessage = string.Empty;
            int rtnValue = -1;
            int index = 0;
            int numArgs = localData.TaskDriveList.Count;
            bool testFailed = false;
            bool individualCheckDone = false;
            CDXDataContract currentContract = null;
            EventClass eventStatusWorking = null;
            // Waits until launchTestOnListTask_RunWorkerCompleted sets DataForLogsReady; if the
            // launch never completes, this worker does not proceed.
            while (!localData.DataForLogsReady)
            {
            }

            // Drives come from the task drive list held by BLStorData, not from internalSetList.
            // An empty list skips the loop, so no division by zero occurs.
            while (index < numArgs)
            {
                // Example for 3 drives: (1/3)*100 gives 33, then 66, then 100.
                currentPercentHolder = (int)((float)(index + 1) / numArgs * 100);
                CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
                currentContract = reqHandler.GetTaskDriveListContractByIndex(index);
                int codeToSubmit = currentContract.CoreData.ReturnCode;
                string codeString =
                    LoggerEngine.GetLocalCodeStringFromReturnCodeString(
                        codeToSubmit.ToString());
                // index is advanced before use, so driveNumber is one-based.
                index++;
                StorageStatusCodes.ReturnCodeLookup dstThree = new StorageStatusCodes.ReturnCodeLookup(codeString);
                dstThree.driveNumber = index;
                // The extended flag is set when the lower-case task name contains GetString329().
                dstThree.DSTExtended = currentContract.CoreData.TaskName.ToLower()
                    .Contains(StringResources.GetString329());
                codeToSubmit = currentContract.CoreData.ReturnCode;
                returnSuccess = dstThree.GetReturnCode(codeToSubmit.ToString());
                returnFailure = new ReturnCode(returnSuccess);
                // Reassigned for every drive, so after the loop this holds the code mapped from
                // the last drive in the list, failing or not.
                returnCodeSuccess = returnSuccess.WinDiagsCode;
                // A CodeAsInt of -1 leaves the parent's ReturnCode unchanged while its message and
                // result are still updated.
                if (returnFailure.CodeAsInt != -1)
                {
                    ParentDiag.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(
                                                            LogSeverity.INFO, (int) returnFailure.CodeAsInt);
                }
                ParentDiag.CoreData.ReturnMessage = returnFailure.ErrorDescription;
                ParentDiag.CoreData.Result = StringResources.GetString87();

                // Here only a severity above 7 counts as a failure, unlike the other checks above
                // 6.
                if (LoggerEngine.GetSeverityValueFromReturnCode(currentContract.CoreData.ReturnCode) > 7)
                    //Means that there was a failure!!
                {
                    if (returnFailure.CodeAsInt != -1)
                    {
                        ParentDiag.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(
                                                            LogSeverity.INFO, (int) returnFailure.CodeAsInt);
                    }
                    ParentDiag.CoreData.ReturnMessage = returnFailure.ErrorDescription;
                    ParentDiag.CoreData.Result = StringResources.GetString88();
                    testFailed = true;

                    if (currentContract.CoreData.UIRendering == null)
                    {
                        currentContract.CoreData.UIRendering = new UIRender();
                    }
                    failureMessage = returnSuccess.ErrorDescription;
                    currentContract.CoreData.UIRendering.Message = failureMessage;
                    // The failure event is built from the drive's contract with the test type 10
                    // and the ID for the parent's test group.
                    EventClass eventFail = new EventClass(currentContract);
                    winDiagsTestID = GetWinDiagsTestId(ParentDiag.CoreData.TaskName);
                    eventFail.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                        {
                            TestType = 10, TestId = winDiagsTestID
                        });
                    eventFail.SetErrorCode(returnCodeSuccess);
                    tmpLog.Dbg2(55330, messageTaskName + StringResources.GetString330());
                    eventFail.PopulatePassOrFailId();
                    // Only the last failure event is kept for the parent event below.
                    eventStatusWorking = new EventClass(eventFail);

                    // Written to the event log with id 135; a result with severity above 6 is
                    // logged as a warning.
                    rtnValue = new ResultManager(new BaseDiagnosticResult(currentContract)
                    {
                        DiagnosticResponse = new TaskResponse(),
                        EventClass = new EventClass(eventFail)
                    }).WriteResultsToEventLog(135);

                    tmpLog.Dbg2(55331, messageTaskName + StringResources.GetString331() + rtnValue);
                    if (tmpLog.GetSeverityFromReturnCode(rtnValue) > 6)
                    {
                        tmpLog.Warn(55332, messageTaskName + StringResources.GetString332() + rtnValue);
                    }
                }
                else if (currentContract.CoreData.StateInfo.State == StringResources.GetString175())
                {
                    // A cancelled drive marks the parent as cancelled after the loop.
                    individualCheckDone = true;
                }
            }
            tmpLog.Dbg2(55343, messageTaskName + StringResources.GetString333());
            CIContract.CoreData.ReturnMessage = StringResources.GetString334();
            if (individualCheckDone)
            {
                ParentDiag.CoreData.StateInfo.State = StringResources.GetString175();
                ParentDiag.CoreData.Result = StringResources.GetString278();
            }
            tmpLog.Dbg2(55344, messageTaskName + StringResources.GetString335() + ParentDiag.Serialize());
            // When a drive failed, the parent event copies the last failure event; otherwise it is
            // rebuilt from ParentDiag.
            EventClass eventParentDiag = new EventClass(eventStatusWorking);
            if (!testFailed)
            {
                eventParentDiag = new EventClass(ParentDiag);
            }
            // Called again here so the parent event gets the ID even when no drive failed.
            winDiagsTestID = GetWinDiagsTestId(ParentDiag.CoreData.TaskName);
            eventParentDiag.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                {
                    TestType = 10,
                    TestId = winDiagsTestID
                });
            if (ParentDiag.CoreData.UIRendering == null)
            {
                ParentDiag.CoreData.UIRendering = new UIRender();
            }
            // A failure carries the last mapped code and failure message; a pass clears
            // WinDiagsCode to GetString165() and fills the pass/fail id.
            if (testFailed)
            {
                eventParentDiag.SetErrorCode(returnCodeSuccess);
                ParentDiag.CoreData.UIRendering.Message = failureMessage;
            }
            else
            {
                returnFailure.WinDiagsCode = StringResources.GetString165();
                eventParentDiag.SetErrorCode(returnFailure.WinDiagsCode);
                tmpLog.Dbg2(55333, messageTaskName + StringResources.GetString330());
                eventParentDiag.PopulatePassOrFailId();
            }

            // The parent result is written to the event log with id 135, and its return value
            // decides this task's outcome.
            rtnValue = new ResultManager(new BaseDiagnosticResult(ParentDiag)
            {
                EventClass = new EventClass(eventParentDiag)
            }).WriteResultsToEventLog(135);

            tmpLog.Dbg2(55334, messageTaskName + StringResources.GetString331() + rtnValue);
            CIContract.CoreData.Result = StringResources.GetString87();
            CIContract.CoreData.ReturnMessage = StringResources.GetString336();
            // The task's code is taken from the parent event's return code.
            CIContract.CoreData.ReturnCode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(eventParentDiag.ReturnCode);
            // A write failure (severity above 6 or -1) turns the task into a warning with local
            // code 55035 and result GetString88().
            if ((tmpLog.GetSeverityFromReturnCode(rtnValue) > 6) || (rtnValue == -1))
            {
                CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.WARNING, 55035);
                CIContract.CoreData.Result = StringResources.GetString88();
                ResultItem = tmpLog.Warn(55335, messageTaskName + StringResources.GetString332() + rtnValue);
                CIContract.CoreData.ReturnMessage = ResultItem.LogMessage;
            }
        }

        /// <summary>
        /// Sets the final state of the logging task and copies code, state and progress to
        /// ParentDiag, so the parent reflects the logging outcome.
        /// </summary>
        private void logHDDResult_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString337(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData
                .GetInstance().LogOut.SystemSeverityLevel());
            // Flags are cleared before the state is final, unlike the other handlers.
            _logHDDResultCompleted = true;
            _logHDDResultInProgress = false;

            currentPercentHolder = 100;
            CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            tmpLog.Dbg2(55336, StringResources.GetString338());

            if (CIContract.CoreData.Status == StringResources.GetString181())
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString175();
                CIContract.CoreData.Result = StringResources.GetString278();
                CIContract.CoreData.ReturnMessage = StringResources.GetString339();
            }
            else if (e.Error != null || tmpLog.GetSeverityFromReturnCode(CIContract.CoreData.ReturnCode) > 6)
            {
                // An exception thrown by DoWork (e.Error) also counts as a failure here.
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString88();
                CIContract.CoreData.ReturnMessage = StringResources.GetString340();
            }
            else
            {
                CIContract.CoreData.StateInfo.State = StringResources.GetString174();
                CIContract.CoreData.Result = StringResources.GetString87();
                CIContract.CoreData.ReturnMessage = StringResources.GetString341();
                CIContract.CoreData.ReturnCode = tmpLog.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.INFO, 0);
            }

            // ParentDiag's UI message is set only when it already has a UIRendering.
            ParentDiag.CoreData.ReturnCode = CIContract.CoreData.ReturnCode;
            ParentDiag.CoreData.StateInfo.State = CIContract.CoreData.StateInfo.State;
            ParentDiag.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            if (ParentDiag.CoreData.UIRendering != null)
            {
                ParentDiag.CoreData.UIRendering.Message = CIContract.CoreData.ReturnMessage;
            }
        }

        /// <summary>
        /// Maps the parent's test group to an ID: quick 3, short 5, long 6, SMART or NVMe 2, and -1
        /// for any other task name.
        /// </summary>
        private int GetWinDiagsTestId(string taskName)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString342(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData
                .GetInstance().LogOut.SystemSeverityLevel());

            int rtnValue = -1;
            if (IsQuickTestTask(taskName))
            {
                rtnValue = 3; //  Quick
            }
            else if (IsShortTestTask(taskName))
            {
                rtnValue = 5; // Short
            }
            else if (IsLongTestTask(taskName))
            {
                rtnValue = 6; // Long
            }
            else if (IsSmartTestTask(taskName) || IsNVMeTestTask(taskName))
            {
                rtnValue = 2; //  StatusCheck
            }
            tmpLog.Dbg2(55347, StringResources.GetString343() + rtnValue);
            return rtnValue;
        }

        /// <summary>
        /// Only GetString163() and GetString269() sub-tasks on GetString84() devices are examined;
        /// any other sub-task returns true untouched. For those it confirms the drive is NVMe and
        /// that its self-test is supported, querying the drive when the stored data does not show
        /// it, and closes the sub-task when not supported.
        /// </summary>
        private bool IsSupportedNVMeDST(ref CDXDataContract subtask)
        {
            LoggerEngine tmpLog = new LoggerEngine(StringResources.GetString344(),
                CDXCmnData.GetInstance().LogOut.GetLogFileName(),
                RtnCdCDXBLMStor.Code);
            tmpLog.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            bool isSupported = true;
            //NVMe SSD drive needs additional validation to determine its DST (self-test) Supported via property
            bool isOnlyNVMeDrive = true;
            if ((subtask.CoreData.TaskName == StringResources.GetString163()) ||
                (subtask.CoreData.TaskName == StringResources.GetString269()))
            {

                if (subtask.CoreData.DeviceInfo.Type == StringResources.GetString84())
                {
                    isSupported = false;
                    // If the stored data does not show NVMe, a GetString345() request is sent; an
                    // NVMe reply copies its storage data onto the sub-task.
                    if (!HDDSharedDiagnostic.DriveIsNVMe(subtask))
                    {
                        isOnlyNVMeDrive = false;
                        CDXDataContract currentContract = new CDXDataContract(subtask);
                        currentContract.CoreData.TaskName = StringResources.GetString345();
                        currentContract.CoreData.Status = StringResources.GetString204();
                        currentContract = HDDSharedDiagnostic.SendRequestForHDD(currentContract);
                        if (HDDSharedDiagnostic.DriveIsNVMe(currentContract))
                        {
                            isOnlyNVMeDrive = true;
                            subtask.CoreData.DeviceInfo.StorageData = new StorageData(currentContract.CoreData.DeviceInfo.StorageData);
                        }
                    }

                    if (isOnlyNVMeDrive)
                    {
                        isOnlyNVMeDrive = false;
                        // When IsNVMeDSTSupport already equals GetString346(), no query is sent
                        // and the drive is treated as unsupported; otherwise a GetString347()
                        // request decides.
                        if ((subtask.CoreData.DeviceInfo?.StorageData?.IsNVMeDSTSupport) !=
                                 StringResources.GetString346())
                        {
                            CDXDataContract currentContract = new CDXDataContract(subtask);
                            currentContract.CoreData.TaskName = StringResources.GetString347();
                            currentContract.CoreData.Status = StringResources.GetString204();
                            currentContract = HDDSharedDiagnostic.SendRequestForHDD(currentContract);
                            if (HDDSharedDiagnostic.IsNVMeDSTSupported(currentContract))
                            {
                                isOnlyNVMeDrive = true;
                                subtask.CoreData.DeviceInfo.StorageData = new StorageData(currentContract.CoreData.DeviceInfo.StorageData);
                            }
                        }
                    }

                    if (isOnlyNVMeDrive)
                    {
                        isSupported = true;
                    }
                    else
                    {
                        // An unsupported drive is closed in place: progress 100, state
                        // GetString174(), a fixed return code and message, so the launch loop does
                        // not send it a test.
                        subtask.CoreData.StateInfo.Progress = 100;
                        subtask.CoreData.Status = StringResources.GetString348();
                        subtask.CoreData.StateInfo.State = StringResources.GetString174();
                        subtask.CoreData.ReturnCode = 208000005;
                        subtask.CoreData.ReturnMessage = StringResources.GetString349();
                        isSupported = false;
                    }
                }


            }
            return isSupported;
        }

        #endregion private methods
    }
}
