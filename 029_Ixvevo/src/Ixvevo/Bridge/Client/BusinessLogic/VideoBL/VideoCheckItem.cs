/*
 * Runs two video diagnostics, a video memory test and a GPU stress test, each on its own
 * BackgroundWorker, and drives them through repeated PerformRequest calls that start a test once
 * and then copy its progress into the shared CIContract. Each DoWork handler builds a one-device
 * list from the contract's DeviceInfo, runs the diagnostic through VideoDiagnosticPackage while
 * blocking the worker thread, and leaves the outcome in holderContract. The matching
 * RunWorkerCompleted handler moves that outcome into CIContract, maps the leading digit of the
 * return code to a result with CalculateResult, and clears the in-progress flag so a later request
 * can start again. The UpdateRequestFrom overrides merge parent, child and external contracts into
 * CIContract around those calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics;
using Newtonsoft.Json;
using IXVEVO.Vision.Models.CDX;


namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    public class VideoCheckItem : CIBaseItem
    {
        #region Private data member and background worker declarations

        #region VideoMemoryTest variables
        /// <summary>
        /// Worker for the video memory diagnostic. PerformRequest starts it only while
        /// _videoMemoryTaskInProgress is false, because BackgroundWorker.RunWorkerAsync throws
        /// InvalidOperationException when the worker is already busy.
        /// </summary>
        private BackgroundWorker VideoMemoryTest;
        /// <summary>
        /// Start time of the contract when the memory test was last launched. It is passed back to
        /// ValidateStateAndReturnWorkStart on later requests, so a repeated request can be told
        /// apart from a new one.
        /// </summary>
        private string tempTaskStartTime = string.Empty;
        /// <summary>
        /// Same role as tempTaskStartTime, but for the GPU stress test launch.
        /// </summary>
        private string GPUStressTestStartTime = string.Empty;
        /// <summary>
        /// Set to the GPU task name inside SendTaskToLib_DoWork and read by
        /// SendTaskToLib_ProgressChanged when it builds its progress contract.
        /// </summary>
        private string currentTaskName;
        /// <summary>
        /// Shared package that runs both diagnostics. Each DoWork handler passes it its own
        /// diagnostic object and a one-device list.
        /// </summary>
        private VideoDiagnosticPackage package = new VideoDiagnosticPackage();
        /// <summary>
        /// Set to true by either outcome of VideoMemoryTest_RunWorkerCompleted, including the error
        /// path. PerformRequest passes it to the start check, and the progress handler reports only
        /// while it is false.
        /// </summary>
        public bool _videoMemoryTaskCompleted = false;
        /// <summary>
        /// Set just before RunWorkerAsync and cleared by the completion handler. While it is true,
        /// PerformRequest only reports progress and launches nothing.
        /// </summary>
        public bool _videoMemoryTaskInProgress = false;
        #endregion

        #region GPUStressTest variables
        /// <summary>
        /// Worker for the GPU stress diagnostic. The constructor wires it to the SendTaskToLib
        /// handlers instead of handlers named after the test.
        /// </summary>
        private BackgroundWorker GPUStressTest;
        /// <summary>
        /// Completion and in-progress flags for the GPU test. They follow the same set and clear
        /// order as the video memory flags.
        /// </summary>
        public bool _gpuStressTestCompleted = false;
        public bool _gpuStressTestInProgress = false;
        #endregion
        #endregion

        #region Public Proprties
        /// <summary>
        /// Exposes the base logEventSndr, which SendTaskToLib_ProgressChanged uses to raise
        /// OnPercentageUpdate.
        /// </summary>
        public LoggerEventSvc LogEventSender { get => logEventSndr; set => logEventSndr = value; }
        /// <summary>
        /// Diagnostic object for the memory test. PerformRequest reads its
        /// m_videoMemoryTestProgress for progress and sets its CancellationPending to cancel it,
        /// and VideoMemoryTest_DoWork copies its holderContract once the run ends.
        /// </summary>
        private VideoMemoryTestDiagnostic videoMemoryTest = new VideoMemoryTestDiagnostic();
        /// <summary>
        /// Diagnostic object for the GPU test. PerformRequest reads its m_GPUStressTestProgress and
        /// sets its CancellationPending.
        /// </summary>
        private GPUStressTestDiagnostic gpuStressTest = new GPUStressTestDiagnostic();
        /// <summary>
        /// Written by whichever DoWork handler ran last and read by the completion handlers, so the
        /// two tests share this one slot for their outcome.
        /// </summary>
        private CDXDataContract holderContract = new CDXDataContract();
        #endregion

        #region functions
        /// <summary>
        /// Calls MakeNew first and then creates both workers. Each worker gets a DoWork handler and
        /// a RunWorkerCompleted handler, and completion runs only after DoWork returns or throws.
        /// </summary>
        public VideoCheckItem()
        {
            MakeNew();
            #region VideoMemoryTest Background Worker
            VideoMemoryTest = new BackgroundWorker();
            VideoMemoryTest.DoWork += new DoWorkEventHandler(VideoMemoryTest_DoWork);
            VideoMemoryTest.WorkerReportsProgress = true;
            VideoMemoryTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(VideoMemoryTest_RunWorkerCompleted);
            #endregion
            #region GPUStressTest Background Worker
            GPUStressTest = new BackgroundWorker();
            GPUStressTest.DoWork += new DoWorkEventHandler(SendTaskToLib_DoWork);
            GPUStressTest.WorkerReportsProgress = true;
            GPUStressTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SendTaskToLib_RunWorkerCompleted);
            #endregion




        }

        /// <summary>
        /// Returns a new CDXDataContract built from the incoming one, not the incoming instance
        /// itself.
        /// </summary>
        protected override CDXDataContract CustomizeOutGoingContract(CDXDataContract inComing)
        {
            return new CDXDataContract(inComing);
        }

        /// <summary>
        /// A null parent is ignored. A parent status of RESERVED or RUNNING sets this contract to
        /// RUNNING, and PerformRequest later treats that status as a request to cancel.
        /// </summary>
        public override void UpdateRequestFromParent(CDXDataContract inComingParent = null)
        {
            ResultItem = LogOut.Dbg3((int)DepLogEventCode.VIDE_Base_UpdateRequestFromParent_Entry, ConstantHelper.Begin);
            if (inComingParent != null)
            {
                //If the incoming status is RESERVED, updating the current CDX status
                if (inComingParent.CoreData.Status == HardwareValues.Status_RESERVED ||
                    inComingParent.CoreData.Status == HardwareValues.Status_RUNNING)
                    CIContract.CoreData.Status = HardwareValues.Status_RUNNING;


                // Event logger data is replaced with a new instance built from the parent's data
                // only when the parent has some, so a null never clears the existing value.
                if (inComingParent.CoreData.EventLoggerData != null)
                {
                    //Add event log properties of the incomming contract to the current contract 
                    CIContract.CoreData.EventLoggerData = new EventLoggerData(inComingParent.CoreData.EventLoggerData);
                }
            }
        }


        /// <summary>
        /// Merges a child's reply into CIContract. The return message and return code are always
        /// taken from the child, even when they are empty or zero. The child's StateInfo is
        /// dereferenced, so it must be non-null.
        /// </summary>
        public override void UpdateRequestFromChild(CDXDataContract inComingChild = null)
        {
            ResultItem = LogOut.Dbg3((int)DepLogEventCode.VIDE_Base_UpdateRequestFromChild_Entry, ConstantHelper.Begin);

            if (inComingChild != null)
            {
                CIContract.CoreData.ReturnMessage = inComingChild.CoreData.ReturnMessage;//To take the return message  of COmmon class
                CIContract.CoreData.ReturnCode = inComingChild.CoreData.ReturnCode;//To take about Common class return code

                if (inComingChild.CoreData.TaskArguments != null)
                {
                    // Task arguments are replaced only when the child supplies them.
                    CIContract.CoreData.TaskArguments = new TaskArguments(inComingChild.CoreData.TaskArguments);
                }


                if (CIContract.CoreData.Status != HardwareValues.Status_RESERVED ||
                    CIContract.CoreData.Status != HardwareValues.Status_RUNNING)
                {
                    CIContract.CoreData.Result = inComingChild.CoreData.Result;
                    //Common class will provide progress.
                    if (inComingChild.CoreData.StateInfo.Progress > 0)
                    {
                        // Only a positive child progress is copied, so a child reporting 0 never
                        // resets progress already shown.
                        CIContract.CoreData.StateInfo.Progress = inComingChild.CoreData.StateInfo.Progress;
                    }
                }

            }
        }

        /// <summary>
        /// The status is overwritten unconditionally, so inComing must be non-null. Each optional
        /// section is rebuilt through its constructor only when present, and absent sections keep
        /// their current values.
        /// </summary>
        public override void UpdateRequestFromExternal(CDXDataContract inComing)
        {
            ResultItem = LogOut.Dbg3((int)DepLogEventCode.VIDE_Base_UpdateRequestFromExcal_Entry, ConstantHelper.Begin);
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
                //Add event log properties of the incomming contract to the current contract 
                CIContract.CoreData.EventLoggerData = new EventLoggerData(inComing.CoreData.EventLoggerData);
            }
        }

        #region PerformRequest
        /// <summary>
        /// Called repeatedly for the same task. The first valid call launches the worker, and every
        /// call, first and later, refreshes the progress field from the diagnostic object.
        /// </summary>
        public override void PerformRequest()
        {
            ResultItem = LogOut.Dbg3((int)DepLogEventCode.VIDE_CIContract_PerformRequest_Entry, ConstantHelper.Begin);

            // Creates a StateInfo when missing, so the State and Progress writes below cannot hit
            // a null. The warning's log return code is stored as the contract return code.
            if (CIContract.CoreData.StateInfo == null)
            {
                ResultItem = LogOut.Warn((int)DepLogEventCode.VIDE_CIHWVideoPerformRequest_EmptyStateInfo, ConstantHelper.CIHWVideo_StateInfo);
                CIContract.CoreData.StateInfo = new StateInfo();
                CIContract.CoreData.ReturnCode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(ResultItem.ReturnCode);
            }
            // Only the memory test and GPU test task names are handled, and any other task name
            // leaves the contract untouched.
            switch (CIContract.CoreData.TaskName)
            {
                case ConstantHelper.CDX__vide_tEST:
                    // A RESERVED or RUNNING status makes this request a cancel. It flags the
                    // diagnostic, marks the state canceled with an abort result, and breaks before
                    // any start or progress update.
                    if (CIContract.CoreData.Status == HardwareValues.Status_RESERVED ||
                        CIContract.CoreData.Status == HardwareValues.Status_RUNNING)
                    {
                        videoMemoryTest.CancellationPending = true;
                        CIContract.CoreData.StateInfo.State = HardwareValues.Status_CANCELED;
                        CIContract.CoreData.Result = HardwareValues.Result_ABORT;
                        CIContract.CoreData.ReturnMessage = ConstantHelper.CNSL_or_Aborted_by_User;
                        break;
                    }
                    if (!this._videoMemoryTaskInProgress)
                    {
                        // The in-progress argument is always false here because of the enclosing
                        // check. Whether the test starts depends on the completed flag and the
                        // stored start time as judged by the base check.
                        if (ValidateStateAndReturnWorkStart(this._videoMemoryTaskInProgress, this._videoMemoryTaskCompleted, tempTaskStartTime))
                        {
                            // The flag is raised before RunWorkerAsync so that a request arriving
                            // while the worker runs skips this block.
                            this._videoMemoryTaskInProgress = true;
                            tempTaskStartTime = CIContract.CoreData.StateInfo.StartTime;
                            this.VideoMemoryTest.RunWorkerAsync();
                            CIContract.CoreData.UIRendering.MessageID = ConstantHelper.CCTP_DiagStarted;
                            CIContract.CoreData.UIRendering.Message = ConstantHelper.DiagnosticStarted_LblInstruction;
                        }
                        else
                        {
                            CIContract.CoreData.UIRendering.MessageID = ConstantHelper.CCTP_NoUpdateMessageID;
                            CIContract.CoreData.UIRendering.Message = ConstantHelper.NoStatus_Message;
                        }
                    }
                    // A progress of 99 or more is reported as 100. For example, 99 becomes 100
                    // while 42 stays 42, so a run that stops at 99 still shows as finished.
                    if (videoMemoryTest.m_videoMemoryTestProgress >= 99)
                    {
                        CIContract.CoreData.StateInfo.Progress = 100;
                    }
                    else
                    {
                        CIContract.CoreData.StateInfo.Progress = videoMemoryTest.m_videoMemoryTestProgress;
                    }

                    break;
                case ConstantHelper.CDX__vide_gPUTT:

                    // Same cancel rule as the memory test, applied to the GPU diagnostic.
                    if (CIContract.CoreData.Status == HardwareValues.Status_RESERVED ||
                        CIContract.CoreData.Status == HardwareValues.Status_RUNNING)
                    {
                        gpuStressTest.CancellationPending = true;
                        CIContract.CoreData.StateInfo.State = HardwareValues.Status_CANCELED;
                        CIContract.CoreData.Result = HardwareValues.Result_ABORT;
                        CIContract.CoreData.ReturnMessage = ConstantHelper.CNSL_or_Aborted_by_User;
                        break;
                    }
                    if (!this._gpuStressTestInProgress)
                    {
                        // Same start check as the memory test, using the GPU flags and
                        // GPUStressTestStartTime.
                        if (ValidateStateAndReturnWorkStart(this._gpuStressTestInProgress, this._gpuStressTestCompleted, GPUStressTestStartTime))
                        {
                            this._gpuStressTestInProgress = true;
                            GPUStressTestStartTime = CIContract.CoreData.StateInfo.StartTime;
                            this.GPUStressTest.RunWorkerAsync();
                            CIContract.CoreData.UIRendering.MessageID = ConstantHelper.CCTP_DiagStarted;
                            CIContract.CoreData.UIRendering.Message = ConstantHelper.DiagnosticStarted_LblInstruction;
                        }
                        else
                        {
                            CIContract.CoreData.UIRendering.MessageID = ConstantHelper.CCTP_NoUpdateMessageID;
                            CIContract.CoreData.UIRendering.Message = ConstantHelper.NoStatus_Message;
                        }
                    }
                    // Same 99-to-100 rounding as the memory test, using the GPU diagnostic's
                    // progress.
                    if (gpuStressTest.m_GPUStressTestProgress >= 99)
                    {
                        CIContract.CoreData.StateInfo.Progress = 100;
                    }
                    else
                    {
                        CIContract.CoreData.StateInfo.Progress = gpuStressTest.m_GPUStressTestProgress;
                    }
                    break;


            }
        }

        #endregion

        #region SendTaskToLib Functions




        /// <summary>
        /// Internal method which gets called from Background worker DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTaskToLib_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Each handler builds its own LoggerEngine from the shared
            // log settings.
            var devList = new DeviceList();
            //Build Device List
            LoggerEngine logEngine = new LoggerEngine(MethodBase.GetCurrentMethod().DeclaringType.Name, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCCommonBL.Code);
            logEngine.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            logEngine.Dbg3((int)DepLogEventCode.VIDE_SendTaskToLib_DoWork_Entry, ConstantHelper.Begin);

            // Recorded for SendTaskToLib_ProgressChanged, which stamps this name on its progress
            // contract.
            currentTaskName = ConstantHelper.CDX__vide_gPUTT;
            CIContract.Serialize();
            // Marks the contract running at 1 percent before the diagnostic starts, so a poll made
            // at that point shows a started test.
            CIContract.CoreData.StateInfo.State = HardwareValues.Status_RUNNING;
            CIContract.CoreData.StateInfo.Progress = 1;

            var devItem = new DeviceItem();

            // Without DeviceInfo the device item keeps its default name and IDs, but it is still
            // added to the list.
            if (CIContract.CoreData.DeviceInfo != null)
            {
                devItem.Name = CIContract.CoreData.DeviceInfo.Name;
                devItem.DeviceID = CIContract.CoreData.DeviceInfo.DeviceID;
                devItem.DeviceInstanceID = CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                devItem.DUID = CIContract.CoreData.DeviceInfo.DUID;
            }

            if (CIContract.CoreData.TaskArguments != null)
            {
                // Task arguments from the contract are handed to the device's own data contract so
                // the diagnostic can read them.
                devItem.DeviceDataContract.CoreData.TaskArguments = CIContract.CoreData.TaskArguments;
            }

            devList.Add(devItem);

            //execute packge.

            IList<BaseDiagnosticResult> results = new List<BaseDiagnosticResult>();
            // Task.Run with GetAwaiter().GetResult() blocks this worker thread until the async
            // diagnostic returns. An exception from it propagates out of DoWork and reaches the
            // completion handler as e.Error.
            Task.Run(async () => results = await package.RunDiagnosticAsync(diagnostic: gpuStressTest, devList: devList, progress: null, instance: ConstantHelper.CDX__vide)).GetAwaiter().GetResult();

            holderContract = new CDXDataContract(gpuStressTest.holderContract);

            // The contract the completion handler reads is the package's static serviceResponse,
            // which takes the place of the copy made just before.
            holderContract = VideoDiagnosticPackage.serviceResponse;



            // Every task response key overwrites the return code and message, so the last key of
            // the last result wins. For example, keys with codes A and then B leave B.
            foreach (var item in results)
            {
                foreach (var task in item.TaskResponses.Keys)
                {
                    holderContract.CoreData.ReturnCode = task.ResultCode;
                    holderContract.CoreData.ReturnMessage = task.ErrorDescription;
                }
                // Logs the serialized response keys once per diagnostic result.
                logEngine.Dbg2((int)DepLogEventCode.VIDE_CallPackageTemp, ConstantHelper.VIDE_DIAG_RESULT + JsonConvert.SerializeObject(item.TaskResponses.Keys));
            }
        }
        #endregion
        #region VideoMemory functions
        /// <summary>
        /// Runs the video memory test from the Background worker DoWork.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoMemoryTest_DoWork(object sender, DoWorkEventArgs e)
        {
            // Logs with the same entry event code as the GPU handler.
            LoggerEngine logEngine = new LoggerEngine(MethodBase.GetCurrentMethod().DeclaringType.Name, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCCommonBL.Code);
            logEngine.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            logEngine.Dbg3((int)DepLogEventCode.VIDE_SendTaskToLib_DoWork_Entry, ConstantHelper.Begin);

            // Sets the contract to running at 1 percent before the run, as the GPU handler does.
            CIContract.Serialize();
            CIContract.CoreData.StateInfo.State = HardwareValues.Status_RUNNING;
            CIContract.CoreData.StateInfo.Progress = 1;

            //Build Device List
            var devList = new DeviceList();
            var devItem = new DeviceItem();

            // Unlike the GPU handler, no task arguments are passed to the device item.
            if (CIContract.CoreData.DeviceInfo != null)
            {
                devItem.Name = CIContract.CoreData.DeviceInfo.Name;
                devItem.DeviceID = CIContract.CoreData.DeviceInfo.DeviceID;
                devItem.DeviceInstanceID = CIContract.CoreData.DeviceInfo.DeviceInstanceID;
                devItem.DUID = CIContract.CoreData.DeviceInfo.DUID;
            }

            devList.Add(devItem);

            IList<BaseDiagnosticResult> results = new List<BaseDiagnosticResult>();
            // Blocks the worker thread until the memory diagnostic completes. Exceptions surface
            // in VideoMemoryTest_RunWorkerCompleted as e.Error.
            Task.Run(async () => results = await package.RunDiagnosticAsync(diagnostic: videoMemoryTest, devList: devList, progress: null, instance: ConstantHelper.CDX__vide)).GetAwaiter().GetResult();

            // Takes a new contract built from the diagnostic's holderContract. The completion
            // handler copies its device info, result, return code and message into CIContract.
            holderContract = new CDXDataContract(videoMemoryTest.holderContract);
            logEngine.Dbg2((int)DepLogEventCode.VIDE_CallPackageTemp, ConstantHelper.VIDE_DIAG_RESULT + holderContract.Serialize());
        }

        /// <summary>
        /// Progress change function, datas from progresschannge is based on Report progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTaskToLib_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Builds a progress contract and raises OnPercentageUpdate only while the memory task
            // has not completed. The percentage is taken from currentPercentHolder.
            LoggerEngine logEngine = new LoggerEngine("CIHWDsply:SendTaskToLib_ProgressChanged", CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCCommonBL.Code);
            logEngine.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            if (!this._videoMemoryTaskCompleted)
            {
                var progressData = new CDXDataContract();
                progressData.CoreData.TaskName = this.currentTaskName;
                progressData.CoreData.Status = HardwareValues.Status_FAILED;
                progressData.CoreData.ReturnCode = logEngine.ConvertSeverityAndRtnCodeToFullReturnCode(IXVEVO.Vision.Utils.Logging.LogSeverity.UNKNOWN, (int)VIDE_aInternalLogEventCode.VIDE_aCallLib_ProgressCHanged);
                progressData.CoreData.Result = HardwareValues._TEST;

                progressData.CoreData.TimeStamp = UtilitiesHelper.GetUTCNowTimeString();

                progressData.CoreData.UIRendering = new UIRender();
                progressData.CoreData.UIRendering.Recipient = HardwareValues.ReturnedClientToken_CDXCmndLogPoint;
                progressData.CoreData.UIRendering.MessageID = (ConstantHelper.HP_LaptopDiag_CallLib_Progress);
                progressData.CoreData.UIRendering.MessageLabel = (ConstantHelper.HP_LaptopDiag_CallLib_Progress);
                progressData.CoreData.UIRendering.Message = ConstantHelper.DiagnosticDisplay_Progress;
                progressData.CoreData.StateInfo = new StateInfo();
                progressData.CoreData.StateInfo.State = HardwareValues.Status_RUNNING;

                // currentPercentHolder is a double-typed holder cast to int here. The completion
                // handler sets it to 100.
                progressData.CoreData.StateInfo.Progress = (int)this.currentPercentHolder;
                ResultItem = logEngine.Dbg2((int)DepLogEventCode.VIDE_SendTaskToLib_ProgressChanged, ConstantHelper.DiagnosticDisplay_Progress);
                ResultItem.PercentComplete = this.currentPercentHolder;
                progressData.CoreData.ReturnMessage = ResultItem.LogMessage;
                // The progress contract travels as the log result's Data, with DataType set so a
                // receiver can cast it back.
                ResultItem.Data = new CDXDataContract(progressData);
                ResultItem.DataType = typeof(CDXDataContract);
                this.logEventSndr.OnPercentageUpdate(new LoggerEventArgs(ResultItem));
            }
        }


        /// <summary>
        /// Gets called after the completion of the video memory Background worker.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoMemoryTest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logEngine = new LoggerEngine(MethodBase.GetCurrentMethod().DeclaringType.Name, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLVideo.Code);
            logEngine.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            // Set before the error check, so progress reads 100 on the success path below.
            currentPercentHolder = 100;
            logEngine.Dbg2((int)DepLogEventCode.VIDE_SendTaskToLib_RunWorkerCompleted_Entry, ConstantHelper.Message_CIContract + CIContract.Serialize());
            // On an exception from DoWork, the state becomes FAILED with an abort result and the
            // exception message. Both flags are updated before the early return, so the test is
            // never left marked in progress.
            if (e.Error != null)
            {
                CIContract.CoreData.StateInfo.State = HardwareValues.Status_FAILED;
                CIContract.CoreData.Result = HardwareValues.Result_ABORT;
                CIContract.CoreData.ReturnMessage = e.Error.Message;
                this._videoMemoryTaskCompleted = true;
                this._videoMemoryTaskInProgress = false;
                return;
            }

            // The in-progress flag is raised before RunWorkerAsync, so on a normal run the outcome
            // from holderContract is copied here.
            if (this._videoMemoryTaskInProgress)
            {
                CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);
                CIContract.CoreData.Result = holderContract.CoreData.Result;
                CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }
            CIContract.CoreData.StateInfo.Progress = (int)currentPercentHolder;
            // The state is PASSED whenever no exception occurred, and the actual verdict is
            // carried in Result.
            CIContract.CoreData.StateInfo.State = HardwareValues.Status_PASSED;
            // Takes the leading digit of a positive return code. For 2345, Log10 gives about 3.37,
            // Floor gives 3, and 2345 / 1000 = 2.345 truncates to 2, which maps to FAIL. For 812
            // the digit is 8, which maps to ATTN.
            int returnCode = (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            // Must run after the holder result is copied above, because CalculateResult overwrites
            // CIContract.CoreData.Result.
            CalculateResult(returnCode);
            this._videoMemoryTaskCompleted = true;
            this._videoMemoryTaskInProgress = false;
            logEngine.Dbg2((int)DepLogEventCode.VIDE_CIHWvd_SendTaskToLib_RunWorkerCompleted_Exit, ConstantHelper.Value_Set);

        }



        /// <summary>
        /// Maps a leading digit to the contract result: 2 to FAIL, 8 to ATTN, 7 to PASS, and any
        /// other digit to ABORT. The returned string is ConstantHelper.Pass in every case, and
        /// callers ignore it.
        /// </summary>
        private string CalculateResult(int resultCode)
        {
            string result = ConstantHelper.Pass;
            switch (resultCode)
            {
                case 2:
                    CIContract.CoreData.Result = HardwareValues.Result_FAIL;
                    break;

                case 8:
                    CIContract.CoreData.Result = HardwareValues.Result_ATTN;
                    break;

                case 7:
                    CIContract.CoreData.Result = HardwareValues.Result_PASS;
                    break;

                default:
                    CIContract.CoreData.Result = HardwareValues.Result_ABORT;
                    break;
            }
            return result;
        }

        #endregion
        #region GPUstress functions
        /// <summary>
        /// Gets called after the completion of the GPU stress test Background worker.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTaskToLib_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoggerEngine logEngine = new LoggerEngine(MethodBase.GetCurrentMethod().DeclaringType.Name, CDXCmnData.GetInstance().LogOut.GetLogFileName(), RtnCdCDXBLVideo.Code);
            logEngine.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            logEngine.Dbg2((int)DepLogEventCode.VIDE_SendTaskToLib_RunWorkerCompleted_Entry, ConstantHelper.Message_CIContract + CIContract.Serialize());
            // Same error path as the memory test. The GPU flags are updated before returning.
            if (e.Error != null)
            {
                CIContract.CoreData.StateInfo.State = HardwareValues.Status_FAILED;
                CIContract.CoreData.Result = HardwareValues.Result_ABORT;
                CIContract.CoreData.ReturnMessage = e.Error.Message;
                this._gpuStressTestCompleted = true;
                this._gpuStressTestInProgress = false;
                return;
            }

            // Copies device info, progress, state, result, return code and message from the
            // service response when the run was flagged in progress.
            if (this._gpuStressTestInProgress)
            {
                CIContract.CoreData.DeviceInfo = new DeviceInfo(holderContract.CoreData.DeviceInfo);
                CIContract.CoreData.StateInfo.Progress = holderContract.CoreData.StateInfo.Progress;
                CIContract.CoreData.StateInfo.State = holderContract.CoreData.StateInfo.State;
                CIContract.CoreData.Result = holderContract.CoreData.Result;
                CIContract.CoreData.ReturnCode = holderContract.CoreData.ReturnCode;
                CIContract.CoreData.ReturnMessage = holderContract.CoreData.ReturnMessage;
            }
            // Progress and state are then forced to 100 and PASSED, replacing the values just
            // copied.
            CIContract.CoreData.StateInfo.Progress = 100;
            CIContract.CoreData.StateInfo.State = HardwareValues.Status_PASSED;
            // Device properties are taken from the holder whether or not the branch above ran.
            // This relies on CIContract and holderContract both having DeviceInfo.
            CIContract.CoreData.DeviceInfo.DevProperties = holderContract.CoreData.DeviceInfo.DevProperties;
            // Same leading-digit mapping as the memory test, applied to the service response's
            // return code.
            int returnCode = (int)(holderContract.CoreData.ReturnCode / Math.Pow(10, (int)Math.Floor(Math.Log10(holderContract.CoreData.ReturnCode))));
            CalculateResult(returnCode);
            this._gpuStressTestCompleted = true;
            this._gpuStressTestInProgress = false;
            logEngine.Dbg2((int)DepLogEventCode.VIDE_CIHWvd_SendTaskToLib_RunWorkerCompleted_Exit, ConstantHelper.xml_File_Generated_TGC);
        }

        #endregion
        #endregion
    }
}
