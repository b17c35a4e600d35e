/*
 * Runs battery health and AC adapter diagnostics for one configuration item whose state lives in
 * CIContract, a contract that PerformRequest reads and rewrites each time it is called.
 * HandleDiagnostic either hands out the next subtask from internalSetList or merges a finished
 * subtask back in. PerformRequest branches on TaskName. The locate tasks start workers that scan
 * the shared device scan list. The check tasks start a worker that replaces CIContract with the
 * diagnostic's output. The parent tasks start a worker that pushes DeviceInfo into pending
 * subtasks until none remain, then turn the result into a return code and an event log entry. The
 * polling thread and the background workers share CIContract and the public in-progress flags, and
 * those flags make sure each check and parent worker is started only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CDXCore.BaseClasses;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using BatteryAdapterHelpers;
using Resources;
using TaskResponse = Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes.TaskResponse;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    /// <summary>
    /// Battery CI class object
    /// </summary>
    public class CIHWBattery : CIBaseItem
    {
        /// <summary>
        /// Parent-task worker for the battery health check; it keeps scanning internalSetList for
        /// as long as _batteryHealthTestInProgress is true.
        /// </summary>
        private BackgroundWorker batteryHealthTest;
        /// <summary>
        /// Locates the battery device in the scan list; its completion handler sets the locate
        /// task's progress, result and state.
        /// </summary>
        private BackgroundWorker batteryHealthCheckGetDeviceTask;
        /// <summary>
        /// Runs the battery check itself and replaces CIContract with the contract the diagnostic
        /// returns.
        /// </summary>
        private BackgroundWorker batteryHealthCheckCalculateResult;
        /// <summary>
        /// Parent-task worker for the AC adapter check; it works like batteryHealthTest but is
        /// driven by _acAdapterTestInProgress.
        /// </summary>
        private BackgroundWorker ACAdapterTest;
        private BackgroundWorker ACAdapterCheckGetDeviceTask;
        /// <summary>
        /// Runs the AC adapter check and stores the status id and local code it reports in the
        /// public fields below.
        /// </summary>
        private BackgroundWorker acAdapterCheckResult;
        /// <summary>
        /// Diagnostic objects whose progress fields PerformRequest polls, and whose
        /// CancellationPending flag it sets when the item's status moves to a stopping value.
        /// </summary>
        private BatteryTestDiagnostic batteryHealthCheckTest = new BatteryTestDiagnostic();
        private ACAdapterDiagnostic ACAdapterCheckTest = new ACAdapterDiagnostic();
        /// <summary>
        /// Flags shared between PerformRequest on the calling thread and the workers; each one is
        /// set before its worker starts, so later polls read progress instead of starting the
        /// worker again.
        /// </summary>
        public bool _batteryHealthTestInProgress = false;
        public bool _batteryHealthCheckCalculateResultInProgress = false;
        public bool _acAdapterCalculateResultInProgress = false;
        public bool _acAdapterTestCompleted = false;
        public bool _acAdapterTestInProgress = false;
        public bool _acAdapterTestCanceled = false;
        /// <summary>
        /// Written by the AC adapter check worker from the out parameters of RunACAdapterTestAsync,
        /// after CIContract has been replaced.
        /// </summary>
        public BatteryStatusId ACAdapterstatusId;
        public int ACAdapterLocalcode;
        /// <summary>
        /// Set only on the stopping path of the battery parent task, where a positive count selects
        /// the fail return code 14033.
        /// </summary>
        public int  batterySupportedCount;

        /// <summary>
        /// Class constructor
        /// </summary>
        public CIHWBattery()
        {
            // Base initialisation runs first; the workers are only created and wired here, and
            // PerformRequest starts them later depending on TaskName.
            base.MakeNew();
            batteryHealthTest = new BackgroundWorker();
            batteryHealthTest.DoWork += new DoWorkEventHandler(batteryHealthTest_DoWork);
            batteryHealthCheckGetDeviceTask = new BackgroundWorker();
            batteryHealthCheckGetDeviceTask.DoWork += new DoWorkEventHandler(batteryHealthCheckGetDeviceTask_DoWork);
            // Only the two locate workers get a completion handler; the check and parent workers
            // report back only through CIContract and the in-progress flags.
            batteryHealthCheckGetDeviceTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(batteryHealthCheckGetDeviceTask_RunWorkerCompleted);
            batteryHealthCheckCalculateResult = new BackgroundWorker();
            batteryHealthCheckCalculateResult.DoWork += new DoWorkEventHandler(batteryHealthCheckCalculateResult_DoWork);
            ACAdapterTest = new BackgroundWorker();
            ACAdapterTest.DoWork += new DoWorkEventHandler(ACAdapterTest_DoWork);
            ACAdapterCheckGetDeviceTask = new BackgroundWorker();
            ACAdapterCheckGetDeviceTask.DoWork += new DoWorkEventHandler(ACAdapterCheckGetDeviceTask_DoWork);
            // The AC adapter locate worker reuses the battery locate completion handler, so both
            // locate tasks finish with the same progress, result and state rules.
            ACAdapterCheckGetDeviceTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(batteryHealthCheckGetDeviceTask_RunWorkerCompleted);
            acAdapterCheckResult = new BackgroundWorker();
            acAdapterCheckResult.DoWork += new DoWorkEventHandler(ACAdapterCheckCalculateResult_DoWork);
        }

        /// <summary>
        /// Get and set the EventSender
        /// </summary>
        public LoggerEventSvc LogEventSender { get => logEventSndr; set => logEventSndr = value; }

        /// <summary>
        /// Entry point for any Diagnostics work that this item will perform
        /// </summary>
        /// <param name="inComingTask"></param>
        /// <returns></returns>
        public override CDXDataContract HandleDiagnostic(CDXDataContract inComingTask = null)
        {

            // The log call's result is kept in ResultItem, which PerformRequest also uses to build
            // a return code when StateInfo is missing.
            ResultItem = LogOut.Dbg3(0, StringTable.GetString59(), 0);


            CDXDataContract rtnCdx = new CDXDataContract();

            // A null argument means the caller wants the next outgoing subtask; a non-null
            // argument is a finished subtask to merge, and in that case an empty new contract is
            // returned.
            if (inComingTask == null)
            {
                // Seeding applies only to the task named by GetString45, which PerformRequest
                // treats as the battery parent task.
                if ((CIContract.CoreData.TaskName == StringTable.GetString45()))
                {

                    // Makes sure the argument named by GetString60 exists; PerformRequest's
                    // battery check branch later overwrites that argument's value with the
                    // diagnostic's current step.
                    if (CIContract.CoreData.TaskArguments == null)
                    {
                        CIContract.CoreData.TaskArguments = new TaskArguments();
                        ArgumentData argument = new ArgumentData();
                        argument.TaskArgumentName = StringTable.GetString60();
                        argument.TaskArgumentValue = StringTable.GetString61();
                        CIContract.CoreData.TaskArguments.ArgumentList.Add(argument);

                    }

                    // Each subtask still in the GetString62 state gets fresh DeviceInfo and
                    // TaskArguments built from the parent's, plus a normal zero return code,
                    // before it is dispatched.
                    for (int i = 0; i < internalSetList.Length; i++)
                    {
                        if (internalSetList[i].CoreData.StateInfo.State == StringTable.GetString62())
                        {
                            internalSetList[i].CoreData.DeviceInfo = new DeviceInfo(CIContract.CoreData.DeviceInfo);
                            internalSetList[i].CoreData.TaskArguments = new TaskArguments(CIContract.CoreData.TaskArguments);
                            internalSetList[i].CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
                        }
                    }

                    // Moves the parent from the GetString63 state to GetString64 once its subtasks
                    // are prepared.
                    if (CIContract.CoreData.StateInfo.State == StringTable.GetString63())
                    {
                        CIContract.CoreData.StateInfo.State = StringTable.GetString64();
                        CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);

                    }
                }

                // While the result is not GetString65 the next subtask is customised and returned;
                // otherwise the item returns its own contract, so no further subtask is handed
                // out.
                if (CIContract.CoreData.Result != StringTable.GetString65())
                {
                    rtnCdx = CustomizeOutGoingContract(GetNextSubTask());
                }
                else
                {
                    rtnCdx = CIContract;
                }

            }
            else
            {
                // The merge result is not passed on; the caller receives the empty rtnCdx built
                // above.
                CompleteCurrentSubTask(inComingTask);
            }

            return rtnCdx;
        }

        /// <summary>
        /// Customize the outgoing contract
        /// </summary>
        /// <param name="inComing"></param>
        /// <returns></returns>
        protected override CDXDataContract CustomizeOutGoingContract(CDXDataContract inComing)
        {
            BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString66(), 0);
            // The null checks below read inComing, but the missing parts are created on cdx, which
            // is the contract that is returned.
            CDXDataContract cdx = new CDXDataContract(inComing);
            string taskName = inComing.CoreData.TaskName;

            // The two locate tasks and the two check tasks get identical treatment: missing
            // DeviceInfo and EventLoggerData are filled in and the return code is normal zero. Any
            // other task name is returned without these changes.
            if (taskName == StringTable.GetString52())
            {
                if (inComing.CoreData.DeviceInfo == null)
                {
                    cdx.CoreData.DeviceInfo = new DeviceInfo();
                }

                if (inComing.CoreData.EventLoggerData == null)
                {
                    cdx.CoreData.EventLoggerData = new EventLoggerData { evModel = new EventModel { } };
                }

                // set the return code  
                cdx.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
            }
            else if (taskName == StringTable.GetString54())
            {
                if (inComing.CoreData.DeviceInfo == null)
                {
                    cdx.CoreData.DeviceInfo = new DeviceInfo();
                }

                if (inComing.CoreData.EventLoggerData == null)
                {
                    cdx.CoreData.EventLoggerData = new EventLoggerData { evModel = new EventModel { } };
                }

                // set the return code  
                cdx.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
            }
            else if (taskName == StringTable.GetString57())
            {
                if (inComing.CoreData.DeviceInfo == null)
                {
                    cdx.CoreData.DeviceInfo = new DeviceInfo();
                }

                if (inComing.CoreData.EventLoggerData == null)
                {
                    cdx.CoreData.EventLoggerData = new EventLoggerData { evModel = new EventModel { } };
                }

                // set the return code  
                cdx.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
            }
            else if (taskName == StringTable.GetString58())
            {
                if (inComing.CoreData.DeviceInfo == null)
                {
                    cdx.CoreData.DeviceInfo = new DeviceInfo();
                }

                if (inComing.CoreData.EventLoggerData == null)
                {
                    cdx.CoreData.EventLoggerData = new EventLoggerData { evModel = new EventModel { } };
                }

                // set the return code  
                cdx.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
            }

            // Customization have been done on the outgoing contract
            return cdx;
        }

        /// <summary>
        /// Method executed down the network
        /// </summary>
        public override void UpdateRequestFromParent(CDXDataContract inComingParent = null)
        {
            // Only a stopping status and the event logger data flow down from the parent; every
            // other field of the parent contract is ignored.
            ResultItem = BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString67(), 0);
            if (inComingParent != null)
            {
                // Either stopping value from the parent is recorded here as GetString68, so later
                // checks against both values still match.
                if ((inComingParent.CoreData.Status == StringTable.GetString68()) || (inComingParent.CoreData.Status == StringTable.GetString69()))
                {
                    CIContract.CoreData.Status = StringTable.GetString68();
                }

                if (inComingParent.CoreData.EventLoggerData != null)
                {
                    CIContract.CoreData.EventLoggerData = new EventLoggerData(inComingParent.CoreData.EventLoggerData);
                }
            }
        }

        /// <summary>
        /// Method executed up the network
        /// </summary>
        public override void UpdateRequestFromChild(CDXDataContract inComingChild = null)
        {
            ResultItem = BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString70(), 0);
            if (inComingChild != null)
            {
                // Return message and return code are taken from the child every time; the result
                // and progress below are taken only while this item is not stopping.
                CIContract.CoreData.ReturnMessage = inComingChild.CoreData.ReturnMessage;
                CIContract.CoreData.ReturnCode = inComingChild.CoreData.ReturnCode;

                if (inComingChild.CoreData.TaskArguments != null )
                {
                    CIContract.CoreData.TaskArguments = new TaskArguments(inComingChild.CoreData.TaskArguments);
                }

                if (CIContract.CoreData.Status != StringTable.GetString68() && CIContract.CoreData.Status != StringTable.GetString69())
                {
                    CIContract.CoreData.Result = inComingChild.CoreData.Result;
                    // Progress is copied only when it is positive, so a child reporting 0 cannot
                    // reset progress that was already recorded here.
                    if (inComingChild.CoreData.StateInfo.Progress > 0)
                    {
                        CIContract.CoreData.StateInfo.Progress = inComingChild.CoreData.StateInfo.Progress;
                        BattData.GetInstance().LogOut.Dbg2(55001, StringTable.GetString71() + CIContract.CoreData.StateInfo.Progress.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Method executed from the external source
        /// </summary>
        public override void UpdateRequestFromExternal(CDXDataContract inComing)
        {
            // inComing is read without a null check, so callers must pass a contract.
            ResultItem = BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString72(), 0);

            // Software Info can be pushed from External
            if (inComing.CoreData.SoftwareInfo != null)
            {
                // Only SoftwareInfo and DiagnosticInfo are accepted from outside, each rebuilt
                // from the incoming value when present.
                CIContract.CoreData.SoftwareInfo = new SoftwareInfo(inComing.CoreData.SoftwareInfo);
            }

            // Diagnostic Info can also be push form the External, typically for restart scenario
            if (inComing.CoreData.DiagnosticInfo != null)
            {
                CIContract.CoreData.DiagnosticInfo = new DiagnosticInfo(inComing.CoreData.DiagnosticInfo);
            }
        }

        // Complete the requested subTask
        protected override bool CompleteCurrentSubTask(CDXDataContract inComingSubTask)
        {
            ResultItem = BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString73(), 0);

            // don't find it so that this really cannot complete the task
            bool rtn = false;
            int iPosn;
            // FindInternalByContract returns -1 when no subtask matches, and in that case the
            // method returns false and changes nothing.
            iPosn = FindInternalByContract(inComingSubTask);

            // found the element to update - complete the information with the input
            if (iPosn != -1)
            {
                BattData.GetInstance().LogOut.Dbg2(55002, StringTable.GetString74());
                // Replace the element that was pass in with the one that the method holds coupling them
                // incoming should always be a subtask of the type held
                internalSetList[iPosn] = new CDXDataContract(inComingSubTask);

                // return
                rtn = true;

                // update Current instance with freshly updated subTask
                if (inComingSubTask.CoreData.DeviceInfo != null)
                {
                    CIContract.CoreData.DeviceInfo = new DeviceInfo(inComingSubTask.CoreData.DeviceInfo);
                }

                if (inComingSubTask.CoreData.EventLoggerData != null)
                {
                    CIContract.CoreData.EventLoggerData = new EventLoggerData(inComingSubTask.CoreData.EventLoggerData);
                }

                // If the main CI has gone into a terminating status and due to timing with Redispatch callback this can send bogus result values then ignore 
                if (CIContract.CoreData.Status != StringTable.GetString68() && CIContract.CoreData.Status != StringTable.GetString69())
                {
                    CIContract.CoreData.ReturnMessage = inComingSubTask.CoreData.ReturnMessage;
                    CIContract.CoreData.Result = inComingSubTask.CoreData.Result;
                    CIContract.CoreData.ReturnCode = inComingSubTask.CoreData.ReturnCode;
                    CIContract.CoreData.StateInfo.Progress = inComingSubTask.CoreData.StateInfo.Progress;
                    // A GetString65 result from any subtask stops the whole item; PerformRequest
                    // then takes its stopping paths and cancels any running check.
                    if (inComingSubTask.CoreData.Result == StringTable.GetString65())
                    {
                        BattData.GetInstance().LogOut.Dbg2(55003, StringTable.GetString75());

                        // Set status to stop the CI as it has failed
                        CIContract.CoreData.Status = StringTable.GetString68();
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Perform the request
        /// </summary>
        public override void PerformRequest()
        {
            
            ResultItem = BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString76(), 0);

            // Perform sanity check on the StateInfo Definition.  if anything strange then force abort out.
            if (CIContract.CoreData.StateInfo == null)
            {
                // A missing StateInfo is replaced with a new one, and the warning's return code is
                // stored so the problem shows up in the contract.
                ResultItem = BattData.GetInstance().LogOut.Warn(0, StringTable.GetString77(), 0);
                CIContract.CoreData.StateInfo = new StateInfo();
                CIContract.CoreData.ReturnCode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(ResultItem.ReturnCode);
            }



            // Every branch below keys on TaskName; a name that matches none of them makes this
            // call do nothing beyond the sanity check.
            string tmpCmdName;
            tmpCmdName = CIContract.CoreData.TaskName;

            // Battery health - locate the battery device
            if (tmpCmdName == StringTable.GetString52())
            {
                // WaitForTask is set before the locate worker starts; the shared completion
                // handler later sets Progress and moves the state to GetString80.
                WaitForTask = true;
                batteryHealthCheckGetDeviceTask.RunWorkerAsync();
                CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
            }
            // Battery health - run the check
            else if (tmpCmdName == StringTable.GetString54())
            {
                // Cancellation is only requested here; the branch still goes on to start or poll
                // the check worker on this same call.
                if (CIContract.CoreData.Status == StringTable.GetString68() || CIContract.CoreData.Status == StringTable.GetString69())
                {
                    batteryHealthCheckTest.CancellationPending = true;
                    BattData.GetInstance().LogOut.Dbg2(55004, StringTable.GetString78());
                }
                
                // The first call starts the check worker; every later call polls the diagnostic's
                // progress instead of starting the worker again.
                if (!_batteryHealthCheckCalculateResultInProgress)
                {
                    _batteryHealthCheckCalculateResultInProgress = true;
                    batteryHealthCheckCalculateResult.RunWorkerAsync();
                    CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
                }
                else
                {
                    // Progress of 99 or more counts as done once the check worker has finished and
                    // replaced the contract. The state is set to finished, and StartTime is blanked
                    // because the downstream scripting may not always set it.
                    if (batteryHealthCheckTest.m_BatteryHealthCheckProgress >= 99 && !batteryHealthCheckCalculateResult.IsBusy)
                    {
                        BattData.GetInstance().LogOut.Dbg2(55005, StringTable.GetString79());
                        CIContract.CoreData.StateInfo.State = StringTable.GetString80();
                        CIContract.CoreData.StateInfo.Progress = batteryHealthCheckTest.m_BatteryHealthCheckProgress;
                        CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
                        CIContract.CoreData.Result = StringTable.GetString81();
                        CIContract.CoreData.StateInfo.StartTime = string.Empty; // Potential defect from task scripting team to not have a settime always.
                    }
                    else if (batteryHealthCheckTest.m_BatteryHealthCheckProgress != 0)
                    {
                        CIContract.CoreData.StateInfo.Progress = batteryHealthCheckTest.m_BatteryHealthCheckProgress;
                        BattData.GetInstance().LogOut.Dbg2(55006, StringTable.GetString82() + CIContract.CoreData.StateInfo.Progress.ToString());

                        // Only the first argument with that name is updated. TaskArguments must
                        // not be null here, because it is read without a check.
                        for (int i = 0; i < CIContract.CoreData.TaskArguments.ArgumentList.Count; ++i)
                        {
                            if (CIContract.CoreData.TaskArguments.ArgumentList[i].TaskArgumentName == StringTable.GetString60())
                            {
                                CIContract.CoreData.TaskArguments.ArgumentList[i].TaskArgumentValue = batteryHealthCheckTest.BatteryCheckCurrentStep;
                                break;
                            }
                        }

                    }
                }
            }
            // Battery health - wait for the sub tasks and report
            else if (tmpCmdName == StringTable.GetString45())
            {
                // The parent finishes only once Progress reaches 100, set either by its worker or
                // copied from a child, and only while the state is neither GetString68 nor
                // GetString80, so the results are written once.
                if ((CIContract.CoreData.StateInfo.Progress == 100) && (CIContract.CoreData.StateInfo.State != StringTable.GetString68()) && (CIContract.CoreData.StateInfo.State != StringTable.GetString80()))
                {
                    BattData.GetInstance().LogOut.Dbg2(55007, StringTable.GetString83() + CIContract.CoreData.StateInfo.Progress.ToString());
                    // When the item is stopping, a result that is not GetString65 becomes
                    // GetString84 with a warning return code, and a GetString65 result picks its
                    // code from the supported battery count.
                    if (CIContract.CoreData.Status == StringTable.GetString68() || CIContract.CoreData.Status == StringTable.GetString69())
                    {
                        if (CIContract.CoreData.Result != StringTable.GetString65())
                        {
                            CIContract.CoreData.Result = StringTable.GetString84();
                            CIContract.CoreData.ReturnMessage = StringTable.GetString85();
                            CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.warning, 0);
                        }
                        else if (CIContract.CoreData.Result == StringTable.GetString65())
                        {

                            // The async count query is waited on synchronously on the polling
                            // thread. For example, a count of 2 gives a fail return code with
                            // local code 14033, and 0 gives normal with local code 5.
                            batterySupportedCount = (int)batteryHealthCheckTest.GetBatterySupportedCount().GetAwaiter().GetResult();
                            if (batterySupportedCount > 0)
                            {
                                CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.fail, 14033);
                            }
                            else 
                            {
                                CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 5);
                            }
                            
                        }
                        
                        // The event log entry is written from the current ReturnCode before
                        // BatteryData is cleared and the state is set, so the logging sees the
                        // finished values.
                        calculateArea51();
                        CIContract.CoreData.DeviceInfo.BatteryData = null;
                        _batteryHealthTestInProgress = false;
                        CIContract.CoreData.StateInfo.State = StringTable.GetString68();
                    }
                    else
                    { //cleanup for testComplete execution with return code from check output.

                        // On the normal completion path calculateAndReturnCode reads the battery
                        // result details, so DeviceInfo.BatteryData must still be set at this
                        // point.
                        CIContract.CoreData.ReturnCode = calculateAndReturnCode(CIContract);
                        calculateArea51();
                        CIContract.CoreData.StateInfo.State = StringTable.GetString80();
                    }
                    // The task arguments are dropped once the parent has reported, after both the
                    // stopping path and the normal path.
                    CIContract.CoreData.TaskArguments = null;
                    BattData.GetInstance().LogOut.Dbg2(55008, StringTable.GetString86() + CIContract.CoreData.ReturnCode.ToString() + StringTable.GetString87() + CIContract.CoreData.Result);
                }
                else if (!_batteryHealthTestInProgress && CIContract.CoreData.StateInfo.Progress != 100)
                {
                    _batteryHealthTestInProgress = true;
                    batteryHealthTest.RunWorkerAsync();
                    CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
                }
            }
            // AC adapter - locate the adapter device
            else if (tmpCmdName == StringTable.GetString57())
            {
                // Same pattern as the battery locate task, but the AC adapter locate worker keeps
                // the last matching device rather than an indexed one.
                WaitForTask = true;
                ACAdapterCheckGetDeviceTask.RunWorkerAsync();
                CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
            }
            // AC adapter - run the check
            else if (tmpCmdName == StringTable.GetString58())
            {
                // As in the battery check branch, a stopping status only asks the diagnostic to
                // cancel. Unlike that branch, no return code is set when the worker starts.
                if (CIContract.CoreData.Status == StringTable.GetString68() || CIContract.CoreData.Status == StringTable.GetString69())
                {
                    ACAdapterCheckTest.CancellationPending = true;
                }
                
                if (!_acAdapterCalculateResultInProgress){
                    _acAdapterCalculateResultInProgress = true;
                    acAdapterCheckResult.RunWorkerAsync();
                }
                else {
                    // On completion only the state and result are set; progress is not copied from
                    // the diagnostic here, unlike the battery check.
                    if (ACAdapterCheckTest.m_acAdapterCheckProgress >= 99 && !acAdapterCheckResult.IsBusy)
                    {

                        CIContract.CoreData.StateInfo.State = StringTable.GetString80();
                        CIContract.CoreData.Result = StringTable.GetString81();
                        CIContract.CoreData.StateInfo.StartTime = string.Empty; // Potential defect from task scripting team to not have a settime always.

                    }
                    else if (ACAdapterCheckTest.m_acAdapterCheckProgress != 0)
                    {
                        CIContract.CoreData.StateInfo.Progress = ACAdapterCheckTest.m_acAdapterCheckProgress;
                    }
                }
            }
            // AC adapter - wait for the sub tasks and report
            else if (tmpCmdName == StringTable.GetString55())
            {
                // The AC adapter parent finishes under the same Progress and state conditions as
                // the battery parent.
                if ((CIContract.CoreData.StateInfo.Progress == 100) && (CIContract.CoreData.StateInfo.State != StringTable.GetString68()) && (CIContract.CoreData.StateInfo.State != StringTable.GetString80()))
                {
                    if (CIContract.CoreData.Status == StringTable.GetString68() || CIContract.CoreData.Status == StringTable.GetString69())
                    {
                        if (CIContract.CoreData.Result != StringTable.GetString65())
                        {
                            CIContract.CoreData.Result = StringTable.GetString84();
                            CIContract.CoreData.ReturnMessage = StringTable.GetString85();
                            CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.warning, 0);
                        }
                        else if (CIContract.CoreData.Result == StringTable.GetString65())
                        {
                            // A GetString65 result on the stopping path always gets normal
                            // severity with local code 5; there is no supported-count check as in
                            // the battery path.
                            CIContract.CoreData.ReturnCode = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 5);
                        }
                        calculateArea51Z1_();
                        CIContract.CoreData.DeviceInfo.BatteryData = null;
                        _acAdapterTestInProgress = false;
                        CIContract.CoreData.StateInfo.State = StringTable.GetString68();
                    }
                    else
                    {
                        // The normal path does not clear _acAdapterTestInProgress, because the
                        // worker clears it itself when it sets Progress to 100.
                        calculateArea51Z1_();
                        CIContract.CoreData.DeviceInfo.BatteryData = null;
                        
                        CIContract.CoreData.StateInfo.State = StringTable.GetString80();
                    }
                }
                else if (!_acAdapterTestInProgress)
                {
                    _acAdapterTestInProgress = true;
                    ACAdapterTest.RunWorkerAsync();

                }
            }
        }

        /// <summary>
        /// This is the background worker for the Battery Health Check
        /// </summary>
        private void batteryHealthTest_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each worker builds its own logger on the shared log file, using the system severity
            // level, instead of using the shared LogOut.
            LoggerEngine tmpLogOut = new LoggerEngine(StringTable.GetString88(), BattData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLBattery.Code);
            tmpLogOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            tmpLogOut.Dbg3(0, StringTable.GetString89(), 0);


            int iPos = 0;
            bool rtn = false;
            // Each pass finds the first subtask not yet in the GetString80 state and refreshes its
            // DeviceInfo from the parent. When a pass finds none, it sets Progress to 100 and the
            // state to GetString64 and clears the flag, which ends the loop. For example, with
            // three subtasks where the first two are finished, passes keep refreshing the third
            // until it reaches GetString80.
            while (_batteryHealthTestInProgress)
            {
                while (!rtn && iPos < internalSetList.Length)
                {
                    if (internalSetList[iPos].CoreData.StateInfo.State != StringTable.GetString80())
                    {
                        internalSetList[iPos].CoreData.DeviceInfo = new DeviceInfo(CIContract.CoreData.DeviceInfo);
                        rtn = true;
                    }
                    iPos++;
                }

                if (!rtn)
                {
                    CIContract.CoreData.StateInfo.Progress = 100;
                    CIContract.CoreData.StateInfo.State = StringTable.GetString64();
                    _batteryHealthTestInProgress = false;

                    tmpLogOut.Dbg2(55009, StringTable.GetString90());
                }

                // Resets the scan so the next pass starts again from the first subtask; there is
                // no delay between passes.
                iPos = 0;
                rtn = false;
            }
        }

        /// <summary>
        /// This is the background worker for the AC Adapter Check
        /// </summary>
        private void ACAdapterTest_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLogOut = new LoggerEngine(StringTable.GetString91(), BattData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLBattery.Code);
            tmpLogOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            tmpLogOut.Dbg3(0, StringTable.GetString92(), 0);


            int iPos = 0;
            bool rtn = false;
            // Same scan-until-none-pending loop as the battery worker, driven by
            // _acAdapterTestInProgress and without the completion log message.
            while (_acAdapterTestInProgress)
            {
                while (!rtn && iPos < internalSetList.Length)
                {
                    if (internalSetList[iPos].CoreData.StateInfo.State != StringTable.GetString80())
                    {
                        internalSetList[iPos].CoreData.DeviceInfo = new DeviceInfo(CIContract.CoreData.DeviceInfo);
                        rtn = true;
                    }
                    iPos++;
                }

                if (!rtn)
                {
                    CIContract.CoreData.StateInfo.Progress = 100;
                    CIContract.CoreData.StateInfo.State = StringTable.GetString64();
                    _acAdapterTestInProgress = false;
                }

                iPos = 0;
                rtn = false;
            }
        }

        /// <summary>
        /// This is the background worker to retrieve the current device connected state.
        /// </summary>
        private void batteryHealthCheckGetDeviceTask_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLogOut = new LoggerEngine(StringTable.GetString93(), BattData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLBattery.Code);
            tmpLogOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            tmpLogOut.Dbg3(0, StringTable.GetString94(), 0);

            // get the I/O request off the state machine data block 
            int count = 0;
            bool b_Device_Found = false;
            // BatteryIndex picks the nth matching device. For example, with BatteryIndex 1 and
            // matches at scan positions 2 and 5, the first match leaves count at 0 and then
            // increments it, and the second match is selected.
            var batteryData = new IXVEVO.Vision.Models.CDX.BatteryData(CIContract.CoreData.DeviceInfo.BatteryData);

            IDeviceItem device = new DeviceItem();
            int deviceCount = CDXCmnData.GetInstance().DeviceScanList.Count;
            tmpLogOut.Dbg2(55010, StringTable.GetString95() + deviceCount.ToString());
            
            for (int i = 0; i < deviceCount; i++)
            {
                device = (IDeviceItem)CDXCmnData.GetInstance().DeviceScanList.List[i];
                if ((device.Type == StringTable.GetString96()) && (device.DeviceID == StringTable.GetString97()))
                { 
                    // building string for verification purposes
                    tmpLogOut.Dbg2(55011, StringTable.GetString98() + batteryData.BatteryIndex.ToString() + StringTable.GetString99() + count.ToString() + StringTable.GetString100() + device.DUID);
                    if (batteryData.BatteryIndex == count)
                    {
                        tmpLogOut.Dbg2(55012, StringTable.GetString101());
                        // The scanned device's DeviceInfo replaces the current one, so the
                        // BatteryData taken earlier is put back onto it.
                        CIContract.CoreData.DeviceInfo = new DeviceInfo(device.ConvertToCDXModel().CoreData.DeviceInfo);
                        CIContract.CoreData.DeviceInfo.BatteryData = new IXVEVO.Vision.Models.CDX.BatteryData(batteryData);
                        b_Device_Found = true;
                        break;
                    }
                    else
                        count++;
                }
            }

            // A miss is recorded only as Result GetString65; the completion handler turns that
            // into return code normal 5 and Progress 100.
            if (!b_Device_Found)
            {
                tmpLogOut.Dbg2(55013, StringTable.GetString102());
                CIContract.CoreData.Result = StringTable.GetString65();
            }
        }

         /// <summary>
        /// This is the background worker to retrieve the current device connected state.
        /// </summary>
        private void ACAdapterCheckGetDeviceTask_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLogOut = new LoggerEngine(StringTable.GetString103(), BattData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLBattery.Code);
            tmpLogOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            int count = 0;
            tmpLogOut.Dbg3(0, StringTable.GetString104(), 0);

            // get the I/O request off the state machine data block 
            bool b_Device_Found = false;
            var batteryData = new IXVEVO.Vision.Models.CDX.BatteryData(CIContract.CoreData.DeviceInfo.BatteryData);

            IDeviceItem device = new DeviceItem();
            for (int i = 0; i < CDXCmnData.GetInstance().DeviceScanList.Count; i++)
            {
                device = (IDeviceItem)CDXCmnData.GetInstance().DeviceScanList.List[i];
                // Every matching device overwrites DeviceInfo, so the last match in the scan list
                // wins, and BatteryData is not carried over.
                if ((device.Type == StringTable.GetString96()) && (device.DeviceID == StringTable.GetString105()))
                {
                    CIContract.CoreData.DeviceInfo = new DeviceInfo(device.ConvertToCDXModel().CoreData.DeviceInfo);
                    b_Device_Found = true;
                    count++;
                }
            }

            if (!b_Device_Found)
            {
                CIContract.CoreData.Result = StringTable.GetString65();
            }
        }

        /// <summary>
        /// This is the Completion Routines of the Background Worker for the Battery Health Check
        /// </summary>
        private void batteryHealthCheckGetDeviceTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine tmpLogOut = new LoggerEngine(StringTable.GetString106(), BattData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLBattery.Code);
            tmpLogOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            tmpLogOut.Dbg2(55014, StringTable.GetString107() + CIContract.CoreData.Result);
            // A GetString65 result ends the locate task with normal local code 5 and Progress 100.
            // Otherwise it gets code 0, Result GetString81 and Progress 5. Both cases end in the
            // GetString80 state.
            if (CIContract.CoreData.Result == StringTable.GetString65())
            {
                CIContract.CoreData.ReturnCode = tmpLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 5);
                CIContract.CoreData.StateInfo.StartTime = string.Empty; // Potential defect from task scripting team to not have a settime always.
                CIContract.CoreData.StateInfo.Progress = 100;
            }
            else
            {
                CIContract.CoreData.ReturnCode = tmpLogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
                CIContract.CoreData.Result = StringTable.GetString81();
                CIContract.CoreData.ReturnMessage = StringTable.GetString108();
                CIContract.CoreData.StateInfo.Progress = 5;
            }
            CIContract.CoreData.StateInfo.State = StringTable.GetString80();
            CIContract.CoreData.StateInfo.StartTime = string.Empty; // Potential defect from task scripting team to not have a settime always.

        }

         /// <summary>
        /// This is the Background worker thread.
        /// </summary>
        private void batteryHealthCheckCalculateResult_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLogOut = new LoggerEngine(StringTable.GetString109(), BattData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLBattery.Code);
            tmpLogOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            tmpLogOut.Dbg3(0, StringTable.GetString110(), 0);
            // The check result replaces the whole contract on the worker thread. PerformRequest
            // marks the check finished only after this worker is done, on the new contract.
            CIContract = new CDXDataContract(batteryHealthCheckTest.RunBatteryTestAsync(CIContract).GetAwaiter().GetResult());
        }

        /// <summary>
        /// This is the Background worker thread.
        /// </summary>
        private void ACAdapterCheckCalculateResult_DoWork(object sender, DoWorkEventArgs e)
        {
            LoggerEngine tmpLogOut = new LoggerEngine(StringTable.GetString111(), BattData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLBattery.Code);
            tmpLogOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());

            tmpLogOut.Dbg3(0, StringTable.GetString112(), 0);
            BatteryStatusId tmpStatusId; int tmpLocalCode;
            // RunACAdapterTestAsync is used here as a synchronous call that returns the contract
            // directly and reports its status through out parameters.
            CIContract = new CDXDataContract(ACAdapterCheckTest.RunACAdapterTestAsync(CIContract, out tmpStatusId, out tmpLocalCode));
            // The status id and local code are published only after CIContract has been replaced.
            ACAdapterstatusId = tmpStatusId;
            ACAdapterLocalcode = tmpLocalCode;
        }

        /// <summary>
        /// Calculate the return code of the battery health check
        /// </summary>
        private int calculateAndReturnCode(CDXDataContract contract)
        {
            BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString113(), 0);
            int ret_code = -1;

            // Get the result from the contract
            contract.CoreData.Result = BatteryTestDiagnostic.GetEventLogResultFromBatteryInternalResult((int)contract.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.DeviceInstance, contract.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.OverallTestResult, contract.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.LogicTestResult, contract.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.SerialNumber, contract.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.WarrantyLength);
            BattData.GetInstance().LogOut.Dbg2(55015, StringTable.GetString114() + contract.CoreData.Result);
            

            // Get the return code from the battery logic test result
            uint logicTestResult = contract.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.LogicTestResult;
            // A GetString115 result with one of the listed logic test values gives fail severity
            // with the diagnostic's local code; any other logic value gives normal 0. A
            // GetString120 result gives fail with local code 5, and any other result gives error
            // severity with the local code. For example, GetString115 with logic 33 fails, while
            // with logic 0 it passes.
            if (contract.CoreData.Result == StringTable.GetString115())
            {
                if ((logicTestResult == 4) ||
                    (logicTestResult == 32) ||
                    (logicTestResult == 33) ||
                    (logicTestResult == 34) ||
                    (logicTestResult == 35) ||
                    (logicTestResult == 36) ||
                    (logicTestResult == 52) ||
                    (logicTestResult == 116)
                    )
                {
                    BattData.GetInstance().LogOut.Normal(55018, StringTable.GetString116());
                    int localCode = BatteryTestDiagnostic.GetLocalCodeFromBatteryInternalResult(contract.CoreData.DeviceInfo.BatteryData.BatteryIndex, contract.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.OverallTestResult, contract.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.NonHPBatteryDetection);
                    ret_code = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.fail, localCode);
                     BattData.GetInstance().LogOut.Normal(55019, StringTable.GetString117() + localCode.ToString() + StringTable.GetString118(), ret_code.ToString());
                }
                else
                {
                    BattData.GetInstance().LogOut.Normal(55016, StringTable.GetString119());
                    ret_code = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.normal, 0);
                }
            }
            else if (contract.CoreData.Result == StringTable.GetString120())
            {
                BattData.GetInstance().LogOut.Normal(55017, StringTable.GetString121());
                ret_code = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.fail, 5);
            }
            else 
            {
                int localCode = BatteryTestDiagnostic.GetLocalCodeFromBatteryInternalResult(contract.CoreData.DeviceInfo.BatteryData.BatteryIndex, contract.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.OverallTestResult, contract.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.NonHPBatteryDetection);
                ret_code = BattData.GetInstance().LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.error, localCode);
                BattData.GetInstance().LogOut.Normal(55020, StringTable.GetString117() + localCode.ToString() + StringTable.GetString118(), ret_code.ToString());
            }

            return ret_code;
        }

        /// <summary>
        /// Calc result values for battery health test
        /// </summary>
        private void calculateArea51()
        {
            BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString122(), 0);

            // Starts with default details that the return code mapper replaces below.
            CDXCore.BaseClasses.ReturnCode tmpReturnCodeDetails = new CDXCore.BaseClasses.ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());

            String tmpLocalCode = string.Empty;
            String tmpWindiagcode = string.Empty;
            int tmpTestResultrnCode = -1;



            // Create the event model if it does not exist
            if (CIContract.CoreData.EventLoggerData == null)
            {
                CIContract.CoreData.EventLoggerData = new EventLoggerData { evModel = new EventModel { } };
            }
            // Make sure if eventlogger data exists then the EventModel also exists
            else if (CIContract.CoreData.EventLoggerData.evModel == null)
            {
                CIContract.CoreData.EventLoggerData.evModel = new EventModel { };
            }

            //Get the timestamp
            CIContract.CoreData.TimeStamp = UtilitiesHelper.GetUTCNowTimeString();

            EventClass tmpEventClass;

            // Convert the full return code to its local code form
            int fullReturnCode = CIContract.CoreData.ReturnCode;
            tmpLocalCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(fullReturnCode.ToString());
            var RC = new ReturnCodeMapper();
            tmpReturnCodeDetails = RC.MapReturnCode(tmpLocalCode);

            tmpEventClass = new EventClass(CIContract);

            // The battery event uses TestType 4; the AC adapter variant uses 27.
            tmpEventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestType = 4, TestId = 0 });

            tmpWindiagcode = tmpReturnCodeDetails.WinDiagsCode;
            tmpEventClass.SetErrorCode(tmpWindiagcode);

            BattData.GetInstance().LogOut.Dbg2(55021, StringTable.GetString123());

            tmpEventClass.PopulatePassOrFailId();

            var taskResponse = new BaseDiagnosticResult(CIContract);

            CIContract.CoreData.ReturnMessage = tmpReturnCodeDetails.Description;  // Output of Battery HealthDetailsmessage to Event Logger 

            taskResponse.EventClass = new EventClass(tmpEventClass);
            // The log write returns a return code; a severity above 6 is only logged as a warning
            // and does not change the contract.
            tmpTestResultrnCode = new ResultManager(taskResponse).WriteResultsToEventLog(135);
            BattData.GetInstance().LogOut.Dbg2(55022, StringTable.GetString124() + tmpTestResultrnCode.ToString());

            if (BattData.GetInstance().LogOut.GetSeverityFromReturnCode(tmpTestResultrnCode) > 6)
            {
                BattData.GetInstance().LogOut.Warn(55023, StringTable.GetString125() + tmpTestResultrnCode.ToString());
            }
        }

        /// <summary>
        /// Calc result values for ACAdapters
        /// </summary>
        private void calculateArea51Z1_()
        {
            BattData.GetInstance().LogOut.Dbg3(0, StringTable.GetString122(), 0);

            CDXCore.BaseClasses.ReturnCode tmpReturnCodeDetails = new CDXCore.BaseClasses.ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());
            List<ISolution> tmpSolutions = new System.Collections.Generic.List<ISolution>();

            String tmpLocalCode = string.Empty;
            String tmpWindiagcode = string.Empty;
            int tmpTestResultrnCode = -1;



            // The result is forced from the return code: exactly 208000000 gives GetString115, and
            // any other code gives GetString126 unless the result is already GetString65.
            if (CIContract.CoreData.ReturnCode == 208000000)
            {
                CIContract.CoreData.Result = StringTable.GetString115();
            }
            else
            {
                if (CIContract.CoreData.Result != StringTable.GetString65())
                    CIContract.CoreData.Result = StringTable.GetString126(); 
            }

            // Create the event model if it does not exist
            if (CIContract.CoreData.EventLoggerData == null)
            {
                CIContract.CoreData.EventLoggerData = new EventLoggerData { evModel = new EventModel { } };
            }
            // Make sure if eventlogger data exists then the EventModel also exists
            else if (CIContract.CoreData.EventLoggerData.evModel == null)
            {
                CIContract.CoreData.EventLoggerData.evModel = new EventModel { };
            }

            //Get the timestamp
            CIContract.CoreData.TimeStamp = UtilitiesHelper.GetUTCNowTimeString();

            EventClass tmpEventClass;

            // Convert the full return code to its local code form
            int fullReturnCode = CIContract.CoreData.ReturnCode;
            tmpLocalCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(fullReturnCode.ToString());
            var RC = new ReturnCodeMapper();
            tmpReturnCodeDetails = RC.MapReturnCode(tmpLocalCode);

            tmpEventClass = new EventClass(CIContract);

            tmpEventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestType = 27, TestId = 0 });

            tmpWindiagcode = tmpReturnCodeDetails.WinDiagsCode;
            tmpEventClass.SetErrorCode(tmpWindiagcode);
            BattData.GetInstance().LogOut.Dbg2(55021, StringTable.GetString123());

            tmpEventClass.PopulatePassOrFailId();

            var taskResponse = new BaseDiagnosticResult(CIContract);

            int tmpCode;
            // If the mapped code is not numeric, TryParse leaves tmpCode at 0 and the response
            // carries 0.
            int.TryParse(tmpReturnCodeDetails.Code, out tmpCode);
            // Guid.Parse throws unless TaskID holds a valid GUID string, so the AC adapter
            // contract must carry one by this point.
            taskResponse.DiagnosticResponse = new TaskResponse(ACAdapterCheckTest.Name, ACAdapterCheckTest.Description, tmpReturnCodeDetails.Description, UtilitiesHelper.ParseUTCNowTimeString(CIContract.CoreData.StateInfo.StartTime), UtilitiesHelper.ParseUTCNowTimeString(CIContract.CoreData.TimeStamp), Guid.Parse(CIContract.CoreData.TaskID), StringTable.GetString127(), 0, tmpCode, SolutionType.Unknown, StringTable.GetString5(), 0, StringTable.GetString5());

            // The diagnostic response is registered with an empty solution list.
            taskResponse.TaskResponses.Add(taskResponse.DiagnosticResponse, tmpSolutions);

            CIContract.CoreData.ReturnMessage = tmpReturnCodeDetails.Description;  // Output of Battery HealthDetailsmessage to Event Logger 

            taskResponse.EventClass = new EventClass(tmpEventClass);

            // Written with the same event log argument as the battery variant, and checked against
            // the same severity threshold afterwards.
            tmpTestResultrnCode = new ResultManager(taskResponse).WriteResultsToEventLog(135);
            BattData.GetInstance().LogOut.Dbg2(55022, StringTable.GetString124() + tmpTestResultrnCode.ToString());

            if (BattData.GetInstance().LogOut.GetSeverityFromReturnCode(tmpTestResultrnCode) > 6)
            {
                BattData.GetInstance().LogOut.Warn(55023, StringTable.GetString125() + tmpTestResultrnCode.ToString());
            }
        }

    }

}
