/*
 * Keeps one item's contract (CIContract) and its own list of sub-task contracts (internalSetList),
 * and moves entries through that list as work is handed out and reported back.
 * SetTheInternalDiagList fills the list and marks every entry not in the LocalText029 state as
 * waiting in the LocalText031 state, using its position as its DiagnosticID. HandleDiagnostic then
 * either hands out the first waiting entry through GetNextSubTask or, when given a finished task,
 * stores it back through CompleteCurrentSubTask. Lookups go through FindInternalByContract.
 * MakeNew has to run before anything that logs or walks the list, because it creates the logger
 * and the empty list.
 */
using System;
using System.Threading.Tasks;
using App.Resources;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
    public class CIBaseItem
    {
        protected LoggerEventSvc logEventSndr;
        /// <summary>
        /// Holds the log item returned by the most recent logging call; PerformRequest copies its
        /// message and converted return code into CIContract.
        /// </summary>
        protected LogItem ResultItem;
        private ILogger logOut;
        /// <summary>
        /// The item's own contract. UpdateRequestFromExternal replaces it, and PerformRequest and
        /// ValidateStateAndReturnWorkStart write results, status and progress into it.
        /// </summary>
        public CDXDataContract CIContract
        {
            get { return ciContract; }
            set { ciContract = value; }
        }


        /// <summary>
        /// Percentage that ValidateStateAndReturnWorkStart truncates into StateInfo.Progress, so
        /// 42.9 is stored as 42; MakeNew resets it to 0.
        /// </summary>
        protected double currentPercentHolder = 0.0;
        /// <summary>
        /// Sub-task contracts in position order. After SetTheInternalDiagList, each entry not
        /// already in the LocalText029 state has its own index as its DiagnosticID.
        /// </summary>
        protected CDXDataContract[] internalSetList;
        private CDXDataContract ciContract;

        public bool MarkForRemovalFromSequencerPool { get; set; }
        public bool WaitForTask { get; set; }

        /// <summary>
        /// Builds a new array with one contract constructed from each incoming entry, then
        /// normalizes state in a second pass. An empty array gives an empty list, and a null array
        /// throws at Length.
        /// </summary>
        public virtual void SetTheInternalDiagList(CDXDataContract[] inComingDB)
        {
            int diagCount = inComingDB.Length;
            internalSetList = new CDXDataContract[diagCount];
            for( int topLoop = 0; topLoop < diagCount; topLoop++ )
            {
                internalSetList[topLoop] = new CDXDataContract(inComingDB[topLoop]);
            }
            for (int topLoop = 0; topLoop < internalSetList.Length; topLoop++)
            {
                // A missing StateInfo is created first so that the state comparison below cannot
                // dereference null.
                if (internalSetList[topLoop].CoreData.StateInfo == null)
                {
                    internalSetList[topLoop].CoreData.StateInfo = new StateInfo();
                }
                // Entries already in the LocalText029 state keep their ID, status and state. Every
                // other entry is reset: the third entry, for example, gets DiagnosticID "2",
                // Status "Pending" and the LocalText031 state that GetNextSubTask looks for. Such
                // entries need a non-null DiagnosticInfo.
                if (internalSetList[topLoop].CoreData.StateInfo.State != StringTable.LocalText029())
                {
                    internalSetList[topLoop].CoreData.DiagnosticInfo.DiagnosticID = topLoop.ToString();
                    internalSetList[topLoop].CoreData.Status = "Pending";
                    internalSetList[topLoop].CoreData.StateInfo.State = StringTable.LocalText031();
                }
            }

        }

        /// <summary>
        /// Returns the logger created in MakeNew, which is null until MakeNew has run.
        /// </summary>
        protected ILogger LogOut
        {
            get
            {
                try
                {
                    return logOut;
                }
                catch
                {
                    logOut = new LoggerEngine("CDX.Sdk",
                            Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.UtilitiesHelper.LogFileNamePath(), ReturnCodes2.Code);
                    logOut.SetLogFileName(CDXCmnData.GetInstance().LogOut.GetLogFileName());
                    logOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
                    return logOut;
                }
            }
        }

        public CDXDataContract ParentDiag { get; set; }

        /// <summary>
        /// Resets the item: a logger that takes its file name and severity from the shared
        /// CDXCmnData logger, an empty result item and contract, an empty sub-task list, no current
        /// sub-task and zero progress. Overrides must still create logOut and internalSetList,
        /// because other members use them without null checks.
        /// </summary>
        protected virtual void MakeNew()
        {
            logEventSndr = new LoggerEventSvc();
            logOut = new LoggerEngine("CDX.Sdk", Utilities.UtilitiesHelper.LogFileNamePath(), ReturnCodes2.Code);
            logOut.SetLogFileName(CDXCmnData.GetInstance().LogOut.GetLogFileName());
            logOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            ResultItem = new LogItem();
            CIContract = new CDXDataContract();
            internalSetList = new CDXDataContract[0];
            currentSubTaskIndex = -1;
            currentPercentHolder = 0.0;
            MarkForRemovalFromSequencerPool = false;
        }

        /// <summary>
        /// Decides whether requestedTask may run alongside currentTask. A task that is not
        /// "Pending", or that has a different task name, is allowed. For a pending task with the
        /// same name, currentTask's activation requirement decides: "Pending Completion" allows it,
        /// "Must Be Disabled" allows it only on a different DUID, and any other value refuses it.
        /// </summary>
        public virtual bool IsTaskAllowedByComponent(CDXDataContract requestedTask, CDXDataContract currentTask)
        {
            bool returnValue = false;
            if (requestedTask.CoreData.Status != "Pending")
            {
                returnValue = true;
            }
            else if (requestedTask.CoreData.TaskName != currentTask.CoreData.TaskName)
            {
                returnValue = true;
            }
            else
            {
                switch(currentTask.CoreData.DiagnosticInfo.DiagnosticActivationRequirement)
                {
                    case "Pending Completion":
                        returnValue = true;
                        break;
                    case "Must Be Disabled":
                        // With null-conditional access, two missing DeviceInfo objects compare as
                        // the same device, so that case is refused.
                        if (requestedTask.CoreData.DeviceInfo?.DUID != currentTask.CoreData.DeviceInfo?.DUID)
                        {
                            returnValue = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Scans from the start of the list on every call. currentSubTaskIndex ends at the first
        /// entry in the LocalText031 state, or at the last index when none is found, or stays at -1
        /// for an empty list. The result is built from that entry, or is an empty contract when
        /// nothing is waiting.
        /// </summary>
        protected virtual CDXDataContract GetNextSubTask()
        {
            CDXDataContract returnValue = new CDXDataContract();
            bool bFound = false;
            int nLastSubTaskIndex = internalSetList.Length - 1;
            currentSubTaskIndex = -1;
            // With states LocalText029, LocalText031, LocalText031, the loop stops at index 1 and
            // returns a contract built from that entry.
            while (!bFound && currentSubTaskIndex < nLastSubTaskIndex)
            {
                currentSubTaskIndex++;
                if (internalSetList[currentSubTaskIndex].CoreData.StateInfo.State != StringTable.LocalText029())
                {
                    if(internalSetList[currentSubTaskIndex].CoreData.StateInfo.State == StringTable.LocalText031())
                    { 
                        returnValue = new CDXDataContract(internalSetList[currentSubTaskIndex]);
                        bFound = true;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Replaces the matching entry with a contract built from the incoming one and forces its
        /// state to LocalText029, so GetNextSubTask will skip it. Returns false and leaves the list
        /// unchanged when nothing matches.
        /// </summary>
        protected virtual bool CompleteCurrentSubTask(CDXDataContract inComingSubTask)
        {
            ResultItem = LogOut.Dbg3(0, "Task completed SDK.CIBaseItem.CompleteCurrentSubTask ");

            bool returnValue = false;
            int iDx = FindInternalByContract(inComingSubTask);
            if (iDx != -1)
            {
                LogOut.Dbg2((int)UTILITIES_LOG_EVENTS.DIAGNOSTICS_COMPLETE_TASK, "internalSetList Task completed ");

                internalSetList[iDx] = new CDXDataContract(inComingSubTask);
                returnValue = true;
                if (internalSetList[iDx].CoreData.StateInfo.State != StringTable.LocalText029())
                {
                    internalSetList[iDx].CoreData.StateInfo.State = StringTable.LocalText029();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Task start update
        /// </summary>
        /// <param name="inComingSubTask"></param>
        /// <returns></returns>
        protected virtual bool UpdateCurrentSubTask(CDXDataContract inComingSubTask)
        {
            bool returnValue = false;
            int iDx = FindInternalByContract(inComingSubTask);
            if (iDx != -1)
            {
                returnValue = true;
                // Only the task ID, state, progress, start time, result and return code and
                // message are copied; all other fields of the stored entry are kept. Start time is
                // part of the match, so it is already equal whenever this branch runs.
                internalSetList[iDx].CoreData.TaskID = inComingSubTask.CoreData.TaskID;
                internalSetList[iDx].CoreData.StateInfo.State = inComingSubTask.CoreData.StateInfo.State;
                internalSetList[iDx].CoreData.StateInfo.Progress = inComingSubTask.CoreData.StateInfo.Progress;
                internalSetList[iDx].CoreData.StateInfo.StartTime = inComingSubTask.CoreData.StateInfo.StartTime;
                internalSetList[iDx].CoreData.Result = inComingSubTask.CoreData.Result;
                internalSetList[iDx].CoreData.ReturnCode = inComingSubTask.CoreData.ReturnCode;
                internalSetList[iDx].CoreData.ReturnMessage = inComingSubTask.CoreData.ReturnMessage;
            }
            return returnValue;
        }
        /// <summary>
        /// Returns a contract built from the matching entry, or a new empty contract when nothing
        /// matches.
        /// </summary>
        public virtual CDXDataContract GetChildFromInternalList(CDXDataContract inComing) 
        {
            CDXDataContract returnChild = new CDXDataContract();
            int iDx = FindInternalByContract(inComing);
            if (iDx != -1)
            {
                returnChild = new CDXDataContract(internalSetList[iDx]);
            }
            return returnChild;
        }

        /// <summary>
        /// Linear search for the first entry whose task name, diagnostic component, start time and
        /// diagnostic ID all equal those of inComing. Null-conditional access lets a missing
        /// DiagnosticInfo or StateInfo on both sides compare as equal. Each step logs both sides'
        /// values at debug level.
        /// </summary>
        protected virtual int FindInternalByContract(CDXDataContract inComing)
        {
            int iIdx = 0;
            bool bFound = false;
            while (!bFound && iIdx < internalSetList.Length)
            {
                LogOut.Dbg2((int)UTILITIES_LOG_EVENTS.DIAGNOSTICS_STRING,
                    " " +
                    "DBID = " + internalSetList[iIdx].CoreData.TaskID + ":" + inComing.CoreData.TaskID +
                    " Task name = " + internalSetList[iIdx].CoreData.TaskName + ":" + inComing.CoreData.TaskName +
                    " Start time = " + internalSetList[iIdx].CoreData.StateInfo?.StartTime + ":" + inComing.CoreData.StateInfo?.StartTime +
                    " Diagnostic ID = " + internalSetList[iIdx].CoreData.DiagnosticInfo?.DiagnosticID + ":" + inComing.CoreData.DiagnosticInfo?.DiagnosticID);
                if (internalSetList[iIdx].CoreData.TaskName == inComing.CoreData.TaskName)
                {
                    if (internalSetList[iIdx].CoreData.DiagnosticInfo?.DiagnosticComponent == inComing.CoreData.DiagnosticInfo?.DiagnosticComponent)
                    {
                        if (internalSetList[iIdx].CoreData.StateInfo?.StartTime == inComing.CoreData.StateInfo?.StartTime)
                        {
                            if (internalSetList[iIdx].CoreData.DiagnosticInfo?.DiagnosticID == inComing.CoreData.DiagnosticInfo?.DiagnosticID)
                            {
                                bFound = true;
                                // continue skips the increment, so iIdx still points at the match
                                // when the loop exits.
                                continue;
                            }
                        }
                    }
                }
                iIdx++;
            }
            // After a full miss iIdx equals the list length, so it is turned into -1.
            if (!bFound)
            {
                iIdx = -1;
            }
            return iIdx;
        }

        /// <summary>
        /// Default behaviour when a derived item does not override this method: it logs at error
        /// level and writes a LocalText016 result, the logged message and a return code converted
        /// from ResultItem into CIContract.
        /// </summary>
        public virtual void PerformRequest()
        {
            ResultItem = LogOut.Dbg3(0, "CIBaseItem.PerformRequest " );
            CIContract.CoreData.ReturnCode = LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.WARNING, (int)CDXRTNCODE.CIBASE_PERFORM_REQUEST);
            ResultItem = LogOut.Error(1, "SDK.CIBaseItem.PerformRequest has been performed ");
            CIContract.CoreData.Result = StringTable.LocalText016();
            CIContract.CoreData.ReturnMessage = ResultItem.LogMessage;
            CIContract.CoreData.ReturnCode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(ResultItem.ReturnCode);
        }

        /// <summary>
        /// Only logs at debug level in this class.
        /// </summary>
        public virtual void UpdateRequestFromParent(CDXDataContract inComingParent = null)
        {
            ResultItem = LogOut.Dbg3(0, "SDK.CIBaseItem.UpdateRequestFromParent " );
        }

        /// <summary>
        /// Only logs at debug level in this class.
        /// </summary>
        public virtual void UpdateRequestFromChild(CDXDataContract inComingChild = null)
        {
            ResultItem = LogOut.Dbg3(0, "SDK.CIBaseItem.UpdateRequestFromChild " );
        }

        /// <summary>
        /// Finds the first entry with the child's task name that matches in one of two ways. When
        /// both have DeviceInfo, the DeviceIDs must be equal. When either DeviceInfo is missing,
        /// the entry's StateInfo must exist and have an empty start time. If both have DeviceInfo
        /// with different IDs, the start-time test is not tried. On a match, the entry gets a
        /// StateInfo built from the child's, plus the child's task ID, result and return code and
        /// message.
        /// </summary>
        protected virtual bool UpdateInternalListChildInitially(CDXDataContract inComingChild)
        {
            bool returnValue = false;
            int updateChildAt = 0, nInternalListCount = internalSetList.Length;
            while (!returnValue && updateChildAt < nInternalListCount)
            {
                if (internalSetList[updateChildAt].CoreData.TaskName == inComingChild.CoreData.TaskName)
                {
                    if ( internalSetList[updateChildAt].CoreData.DeviceInfo != null &&
                        inComingChild.CoreData.DeviceInfo != null )
                    {
                        if (internalSetList[updateChildAt].CoreData.DeviceInfo.DeviceID == inComingChild.CoreData.DeviceInfo.DeviceID)
                        {
                            returnValue = true;
                        }
                    }
                    else if (internalSetList[updateChildAt].CoreData.StateInfo != null)
                    {
                        if (internalSetList[updateChildAt].CoreData.StateInfo.StartTime == string.Empty)
                        {
                            returnValue = true;
                        }
                    }
                    // The index advances only on a miss, so updateChildAt still points at the
                    // matched entry after the loop.
                    if (!returnValue)
                    {
                        updateChildAt++;
                    }
                }
                else
                {
                    updateChildAt++;
                }
            }
            if (returnValue)
            {
                internalSetList[updateChildAt].CoreData.StateInfo = new StateInfo(inComingChild.CoreData.StateInfo);
                internalSetList[updateChildAt].CoreData.TaskID = inComingChild.CoreData.TaskID;
                internalSetList[updateChildAt].CoreData.Result = inComingChild.CoreData.Result;
                internalSetList[updateChildAt].CoreData.ReturnCode = inComingChild.CoreData.ReturnCode;
                internalSetList[updateChildAt].CoreData.ReturnMessage = inComingChild.CoreData.ReturnMessage;
            }

            return returnValue;

        }

        /// <summary>
        /// Replaces CIContract with a contract built from inComing.
        /// </summary>
        public virtual void UpdateRequestFromExternal( CDXDataContract inComing)
        {
            ResultItem = LogOut.Dbg3(0, "SDK.CIBaseItem.UpdateRequestFromExternal ");
            CIContract = new CDXDataContract(inComing);
        }

        /// <summary>
        /// With no argument, hands out the next waiting sub-task after CustomizeOutGoingContract.
        /// With a finished task, records it and returns an empty contract, whether or not a
        /// matching entry was found.
        /// </summary>
        public virtual CDXDataContract HandleDiagnostic(CDXDataContract inComingTask = null)
        {
            CDXDataContract returnValue = new CDXDataContract();
            if (inComingTask == null)
            {
                returnValue = CustomizeOutGoingContract(GetNextSubTask());
            }
            else
            {
                CompleteCurrentSubTask(inComingTask);
            }
            return returnValue;
        }

        /// <summary>
        /// Hook for derived items to adjust an outgoing sub-task; here the contract is returned
        /// unchanged.
        /// </summary>
        protected virtual CDXDataContract CustomizeOutGoingContract(CDXDataContract inComing)
        {
            return inComing;
        }

        /// <summary>
        /// Advances CIContract from the request flags and returns true only in the first branch:
        /// status "Work start", no request in progress and a start time that differs from the
        /// contract's, which also resets progress to 0. For example, status "Work start" with
        /// inProgress false, completed true and the same start time falls to the third branch and
        /// sets progress to 100. CIContract's StateInfo must not be null.
        /// </summary>
        protected virtual bool ValidateStateAndReturnWorkStart(bool requestInProgress, bool requestCompleted, string requestStartTime)
        {
            bool returnStatus = false;
            CDXCmnData.GetInstance().LogOut.Dbg3(
                  556010, "Validate " +
                                                  "requestInProgress = " + requestInProgress.ToString() +
                                                  "requestCompleted = " + requestCompleted.ToString() +
                                                  "requestSTartedTime = " + requestStartTime +
                                                  "Current status = " + CIContract.CoreData.Status );
           if (CIContract.CoreData.Status == "Work start" && !requestInProgress && requestStartTime != CIContract.CoreData.StateInfo.StartTime)
            {
                returnStatus = true;
                CIContract.CoreData.StateInfo.Progress = 0;
            }
            else if ((CIContract.CoreData.Status == "Pending" || CIContract.CoreData.Status == "Work start") && requestInProgress && !requestCompleted)
            {
                // Pending or starting work that is in progress and not yet complete moves to "Work
                // update" with the held percentage.
                CIContract.CoreData.Status = "Work update";
                CIContract.CoreData.StateInfo.Progress = (int) currentPercentHolder; 
            }
            else if (requestCompleted)
            {
                CIContract.CoreData.StateInfo.State = StringTable.LocalText029();
                CIContract.CoreData.StateInfo.Progress = 100;
            }
            else 
            {
                // Any remaining combination is also reported as "Work update" with the held
                // percentage.
                CIContract.CoreData.Status = "Work update";
                CIContract.CoreData.StateInfo.Progress = (int) currentPercentHolder; 
            }

            return returnStatus;

        }
        /// <summary>
        /// Position in internalSetList last reached by GetNextSubTask; -1 means no scan has run
        /// since MakeNew.
        /// </summary>
        protected int currentSubTaskIndex = -1;
        public string CurrentTaskName { get; set; } = string.Empty;

    }
}
