/*
 * Runs one smart AC adapter check and packages the outcome as an ACAdapterTestResponse.
 * ExecuteAsync first reads the system ID, BIOS version, product name and family ID from the
 * injected system information. It stops early with a NotApplicable response for system IDs in
 * BattData's list, and with a Cancelled response whenever the token is set between steps. Next it
 * records the adapter type, monitors AC power events until a result is found and classifies that
 * result as passed, cancelled or failed. The return code of the matching log entry is then mapped
 * to the code and description that fill the response. Progress percentages go to
 * m_acAdapterCheckProgress and to the optional IProgress.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes.BatteryTest;
using System.Diagnostics;
using IXVEVO.Vision.Utils;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.HW.Cntrl.Battery;
using IXVEVO.Vision.HW.Cntrl;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using IXVEVO.Vision.Utils.Lib;
using IXVEVO.Vision.Utils.MiscLib;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using CDXCore.Interfaces;
using CDXCore;
using CDXCore.BaseClasses;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using static Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.UwpDectionHelper;
using BatteryAdapterHelpers;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    public class SmartACAdapterTest : ICDXTask<object, ACAdapterTestResponse, ITaskMetaData>
    {
        /// <summary>
        /// These are the task's identity values from ConstantCacheData; MetaData builds a new
        /// TaskMetaData from them on every access.
        /// </summary>
        string _taskName = ConstantCacheData.GetInstance().SMART_ADAPTER_DIAGNOSTIC_TASK_NAME;
        string _taskDescription = ConstantCacheData.GetInstance().battery_0e8a1787;
        Guid _taskGuid = new Guid(ConstantCacheData.GetInstance().BATTERY_TEST_DIAGNOSTIC_GUID);
        Version _taskVersion = new Version(ConstantCacheData.GetInstance().WINDIAGS_VERSION);
        /// <summary>
        /// UpdateBatteryProgress divides (step + 1) by this count to get a percentage: step 1 gives
        /// 2/20 = 10 percent, and any step of 19 or more gives 100.
        /// </summary>
        private const int NUM_OF_PROGRESS_COUNTS = 20;

        const int WINDIAGS_NOT_FOUND = 1541;

        /// <summary>
        /// A public logger that each instance creates in its constructor; ExecuteAsync changes its
        /// file name if the first log write throws.
        /// </summary>
        public ILogger LogOut;

        /// <summary>
        /// Both times are UTC; the response takes a new UtcNow for its end time instead of reading
        /// m_AdapterTestStopTime.
        /// </summary>
        public DateTime m_AdapterTestStartTime { get; set; }
        public DateTime m_AdapterTestStopTime { get; set; }
        /// <summary>
        /// Holds the last percentage computed: UpdateBatteryProgress sets it, a pass or cancel sets
        /// it to 95, and both GetCancelledResponse overloads set it to 99.
        /// </summary>
        public int m_acAdapterCheckProgress { get; set; }

        /// <summary>
        /// Set to the WinDiags code of the most recently mapped ReturnCode, both by ExecuteAsync
        /// and by each GetCancelledResponse overload.
        /// </summary>
        String WinDiagsErrorCode = String.Empty;
        private IBattSystemInformation battSystemInformation = null;
        IBatteryInformation batteryInformation = null;

        public SmartACAdapterTest(IBattSystemInformation battSystemInformation)
        {
            // This test builds its own LoggerEngine rather than taking one from the caller.
            LogOut = new LoggerEngine(ConstantCacheData.GetInstance().BATBL, LogHelper.LogFileNamePath(), 0);
            LogOut.SetLogSeverity(-1);
            this.battSystemInformation = battSystemInformation;
            if (battSystemInformation is IBatteryInformation)
            {
                batteryInformation = battSystemInformation as IBatteryInformation;
            }
        }

        public ITaskMetaData MetaData
        {
            get
            {
                return new TaskMetaData(_taskName, _taskDescription, _taskGuid, _taskVersion);
            }
        }

        public async Task<ACAdapterTestResponse> ExecuteAsync(System.Threading.CancellationToken cancellationToken, IProgress<int> progress, object inputArgs)
        {
            LogAssemblyVersioning(Assembly.GetExecutingAssembly());
            LogOut.Dbg2(555303, ConstantCacheData.GetInstance().battery_95f626e6, 0);

            // Starts as zeros and empty strings; the outcome branches below set the test result to
            // 2 for a pass, 3 for a cancel and 1 for a failure, and store the trace.
            BatteryAcAdapterResult batteryTestResult = new BatteryAcAdapterResult(0, 0, string.Empty, string.Empty);
            StatusId testStatusId = StatusId.Pass;

            //start
            m_AdapterTestStartTime = DateTime.UtcNow;

            int testResultLogReturnCode = -1;

            // All four strings start from the same cached default and keep it until the system
            // information supplies a real value.
            string biosVersion = ConstantCacheData.GetInstance().diags_c391c197;
    
            string systemID = biosVersion;
            string productName = biosVersion;         

            string attributeFamilyId = biosVersion;
            int attributeFamilyIdInNum = 0;
            int progressIncrement = 1;
            BatteryTestDiagnostic batteryTestDiagnostic = new BatteryTestDiagnostic();

            LogHelper logHelper = new LogHelper();

            // The first report uses step 1, which is 10 percent; the post-increment leaves step 2
            // for the next report.
            UpdateBatteryProgress(progressIncrement++, progress);

            // The first log write also acts as a probe: if it throws, the log file name is
            // switched to a path under the UWP local state folder, and the logging that follows
            // goes there.
            try
            {
                LogOut.Normal(0, ConstantCacheData.GetInstance().battery_3c82043b);
            }
            catch (Exception)
            {
                LogOut.SetLogFileName(GetUWPLocalStateFilePath() + ConstantCacheData.GetInstance().battery_9eb787f5);
            }

            LogOut.Normal(0, ConstantCacheData.GetInstance().battery_24162e28);

            // Each cancellation exit returns a response rather than throwing, with empty adapter
            // data and StatusId.Cancelled.
            if (cancellationToken.IsCancellationRequested)
            {
                return GetCancelledResponse(m_AdapterTestStartTime, StatusId.Cancelled);
            }

            systemID = battSystemInformation.SystemID;

            // A listed system ID ends the run here with a NotApplicable response, whatever the
            // token's state.
            if (BattData.GetInstance().NotApplicationARMSystemIDList.Contains(systemID) == true)
            {
                return GetCancelledResponse(m_AdapterTestStartTime);
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return GetCancelledResponse(m_AdapterTestStartTime, StatusId.Cancelled);
            }


            // BIOS Version
            if (cancellationToken.IsCancellationRequested)
            {
                return GetCancelledResponse(m_AdapterTestStartTime, StatusId.Cancelled);
            }

            biosVersion = battSystemInformation.BiosVerison;
            LogOut.Normal(0, ConstantCacheData.GetInstance().battery_026bbfeb + biosVersion);


            if (cancellationToken.IsCancellationRequested)
            {
                return GetCancelledResponse(m_AdapterTestStartTime, StatusId.Cancelled);
            }

            // SystemProduct
            productName = battSystemInformation.ProductName;
            LogOut.Normal(0, ConstantCacheData.GetInstance().battery_9ce230a1 + productName);

            if (cancellationToken.IsCancellationRequested)
            {
                return GetCancelledResponse(m_AdapterTestStartTime, StatusId.Cancelled);
            }

            // System Family ID
            attributeFamilyId = battSystemInformation.FamilyID;

            // Only the text before the first space is kept, so "AB 12" becomes "AB"; if there is
            // no space, IndexOf returns -1 and Substring throws, and the catch keeps the whole
            // value.
            if (attributeFamilyId != string.Empty)
            {
                var familyId = attributeFamilyId;
                try
                {
                    familyId = (familyId.Substring(0, familyId.IndexOf(' ')));
                }
                catch
                {
                    familyId = attributeFamilyId;
                    LogOut.Normal(0, ConstantCacheData.GetInstance().battery_6f262d84);
                }

                attributeFamilyId = familyId;
                // The numeric family type is used here only to get the family name for the log
                // line below.
                attributeFamilyIdInNum = batteryTestDiagnostic.GetFamilyTypeFromId(attributeFamilyId);
                string attributeFamilyString = batteryTestDiagnostic.GetFamilyTypeName(attributeFamilyIdInNum);
                LogOut.Normal(0, ConstantCacheData.GetInstance().battery_82e32aa2 + attributeFamilyString);

            }

            if (cancellationToken.IsCancellationRequested)
            {
                return GetCancelledResponse(m_AdapterTestStartTime, StatusId.Cancelled);
            }

            // The adapter type is read before monitoring starts, so it is recorded whatever the
            // monitoring result turns out to be.
            batteryTestResult.m_acAdapterType = PowerState.GetAcAdapterType(batteryInformation);
            UpdateBatteryProgress(progressIncrement++, progress);


            if (cancellationToken.IsCancellationRequested)
            {
                return GetCancelledResponse(m_AdapterTestStartTime, StatusId.Cancelled);
            }
            var acEventArgs = new ACPowerEventArgs();
            int acAdapterCheckProgress = m_acAdapterCheckProgress;
            // Monitoring gets a local copy of the progress value by ref, along with a lambda that
            // lets it poll the token; the value it returns replaces the empty ACPowerEventArgs
            // created above.
            acEventArgs = acEventArgs.MonitorUntilDetermined(batteryInformation, () => cancellationToken.IsCancellationRequested, ref acAdapterCheckProgress, 60, progress);
            AcAdapterTestResult acAdapterStatus = GetGoodBatteryAcAdapterStatus(acEventArgs);

            // A pass stores result 2, and its return code comes from the success log entry.
            if (acAdapterStatus == AcAdapterTestResult.AC_ADAPTER_TEST_PASSED)
            {
                batteryTestResult.m_acAdapterTestResult = 2;
                batteryTestResult.m_traceLog = acEventArgs?.Trace;


                testStatusId = StatusId.Pass;

                LogItem logReturnCode = LogOut.Normal(0, ConstantCacheData.GetInstance().DiagsStringSuccess);

                testResultLogReturnCode = logHelper.ConvertLogReturnCodeToInt(logReturnCode.ReturnCode);
                m_acAdapterCheckProgress = 95;

            }
            else if (acAdapterStatus == AcAdapterTestResult.AC_ADAPTER_TEST_CANCELLED)
            {
                batteryTestResult.m_acAdapterTestResult = 3;
                batteryTestResult.m_traceLog = acEventArgs?.Trace;
                batteryTestResult.m_smartAdapterStatus = 6;

                testStatusId = StatusId.Cancelled;
                LogItem logReturnCode = LogOut.Warn(7, ConstantCacheData.GetInstance().DiagsStringCancelled);

                LogOut.Warn(7, ConstantCacheData.GetInstance().diags_3ef3d6a7);
                testResultLogReturnCode = logHelper.ConvertLogReturnCodeToInt(logReturnCode.ReturnCode);
                m_acAdapterCheckProgress = 95;

            }
            else
            {

                // A failure stores result 1 and logs error 14004; unlike the other branches, it
                // does not set the progress to 95.
                batteryTestResult.m_acAdapterTestResult = 1;
                batteryTestResult.m_traceLog = acEventArgs?.Trace;

                testStatusId = StatusId.Fail;

                LogItem logReturnCode = LogOut.Error(14004, ConstantCacheData.GetInstance().battery_e0134b97);

                testResultLogReturnCode = logHelper.ConvertLogReturnCodeToInt(logReturnCode.ReturnCode);
            }

            m_AdapterTestStopTime = DateTime.UtcNow;

            TotalAcAdapterInfo adapterInfo = new TotalAcAdapterInfo(batteryTestResult);           

            String errorDescrption = string.Empty;
            // Starts from the NEVER_RUN code; if the mapping below throws, the catch writes the
            // numeric log return code into this default as both code and description.
            ReturnCode returnCode = new ReturnCode(ConstantCacheData.GetInstance().NEVER_RUN, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            try
            {
                // The int log return code is turned into a string, then into a local code string,
                // and then mapped to a ReturnCode; WinDiagsErrorCode changes only when that
                // mapping is not null.
                errorDescrption = LoggerEngine.GetLocalCodeStringFromReturnCodeString(testResultLogReturnCode.ToString());
                returnCode = ((IReturnCodeMapper)new ReturnCodeMapper()).MapReturnCode(errorDescrption);
                if (returnCode != null)
                {
                    WinDiagsErrorCode = returnCode.WinDiagsCode;
                }
            }
            catch
            {
                returnCode.Code = testResultLogReturnCode.ToString();
                returnCode.Description = testResultLogReturnCode.ToString();
            }

            LogOut.Normal(0, ConstantCacheData.GetInstance().battery_a914ea75 + returnCode.Code + ConstantCacheData.GetInstance().battery_4a1999af
                     + returnCode.Description);


           try
            {
                LogOut.Normal(0, ConstantCacheData.GetInstance().battery_37df0694 + returnCode.Description);

                int resultCode;
                // If Code is not an integer, TryParse leaves resultCode at 0.
                int.TryParse(returnCode.Code, out resultCode);
                return new ACAdapterTestResponse(m_AdapterTestStartTime, DateTime.UtcNow, testStatusId, resultCode, returnCode.Description, batteryTestResult, MetaData, null);
            }
            catch (Exception ex)
            {
                LogOut.Error(986, ConstantCacheData.GetInstance().battery_efb83e39 + ex.ToString());

                // Any exception while building the response gives an Error response with code 0,
                // zeroed adapter data and null metadata.
                return new ACAdapterTestResponse(m_AdapterTestStartTime, DateTime.UtcNow, StatusId.Error, 0, ConstantCacheData.GetInstance().battery_479686bb, new BatteryAcAdapterResult(0, 0, string.Empty, string.Empty), null, null);
            }
        }

        /// <summary>
        /// Every token check in ExecuteAsync calls this overload with StatusId.Cancelled; it sets
        /// progress to 99, maps ERR_SA_CANCELLED and returns empty adapter data.
        /// </summary>
        private ACAdapterTestResponse GetCancelledResponse(DateTime startDate, StatusId id)
        {
            m_acAdapterCheckProgress = 99;
            LogOut.Normal(0, ConstantCacheData.GetInstance().battery_567b0dd9);

            ReturnCode returnCode = ((IReturnCodeMapper)new ReturnCodeMapper()).MapReturnCode(SmartACNewTroubleshooterErrorCodes.ERR_SA_CANCELLED.ToString());
            WinDiagsErrorCode = returnCode.WinDiagsCode;

            int returnCodeAsInt;
            int.TryParse(returnCode.Code, out returnCodeAsInt);

            return new ACAdapterTestResponse(startDate, DateTime.UtcNow, id, returnCodeAsInt, returnCode.Description, new BatteryAcAdapterResult(0, 0, string.Empty, string.Empty), MetaData, null);
        }

        /// <summary>
        /// The one-argument overload returns StatusId.NotApplicable with the mapped
        /// ERR_SA_NOT_APPLICABLE code; ExecuteAsync calls it only for system IDs in BattData's
        /// list.
        /// </summary>
        private ACAdapterTestResponse GetCancelledResponse(DateTime startDate)
        {
            m_acAdapterCheckProgress = 99;
            LogOut.Normal(0, ConstantCacheData.GetInstance().battery_f331e5bc);

            ReturnCode returnCode = ((IReturnCodeMapper)new ReturnCodeMapper()).MapReturnCode(SmartACNewTroubleshooterErrorCodes.ERR_SA_NOT_APPLICABLE.ToString());
            WinDiagsErrorCode = returnCode.WinDiagsCode;

            int returnCodeAsInt;
            int.TryParse(returnCode.Code, out returnCodeAsInt);

            return new ACAdapterTestResponse(startDate, DateTime.UtcNow, StatusId.NotApplicable, returnCodeAsInt, returnCode.Description, new BatteryAcAdapterResult(0, 0, string.Empty, string.Empty), MetaData, null);
        }

        /// <summary>
        /// Example: step 2 gives 3 / 20 = 0.15, so the percentage is (int)(0.15 * 100); a step of
        /// 25 gives 1.3, which is capped at 1.0, so it reports 100. The cap keeps the value at 100
        /// or below.
        /// </summary>
        public void UpdateBatteryProgress(int progressIncrement, IProgress<int> Iprogress = null)
        {
            double progress = ((double)(progressIncrement + 1) / (double)NUM_OF_PROGRESS_COUNTS);
            if (progress > 1.0)
            {
                progress = 1.0;
            }
            m_acAdapterCheckProgress = (int)(progress * 100.00);

            if (Iprogress != null)
            {
                Iprogress.Report(m_acAdapterCheckProgress);
            }

        }

        /// <summary>
        /// The checks run in order: a trace equal to the cached marker counts as a cancel before
        /// ResultAnalysis is read. After that, Pass means passed, Fail means failed, and any other
        /// ResultAnalysis value also counts as a cancel.
        /// </summary>
        private AcAdapterTestResult GetGoodBatteryAcAdapterStatus(ACPowerEventArgs acEventArgs)
        {
            if (acEventArgs?.Trace == ConstantCacheData.GetInstance().battery_f1593cb7)
            {
                return AcAdapterTestResult.AC_ADAPTER_TEST_CANCELLED;
            }

            if (acEventArgs.ResultAnalysis == ResultEnum.Pass)
            {
                return AcAdapterTestResult.AC_ADAPTER_TEST_PASSED;
            }

            switch (acEventArgs.ResultAnalysis)
            {
                case ResultEnum.Fail:
                    return AcAdapterTestResult.AC_ADAPTER_TEST_FAILED;
                default:
                    return AcAdapterTestResult.AC_ADAPTER_TEST_CANCELLED;
            }
        }

        /// <summary>
        /// Returns 1541 when the test result is 1 or 0, and 0 for any other value, such as 2 or 3.
        /// </summary>
        private static int DetermineAcAdapterErrorCode(BatteryAcAdapterResult batteryAcAdapterResult)
        {
            int returnValue = 0;

            if (batteryAcAdapterResult.m_acAdapterTestResult == 1)
            {
                returnValue = WINDIAGS_NOT_FOUND;
            }
            else if (batteryAcAdapterResult.m_acAdapterTestResult == 0)
            {
                returnValue = WINDIAGS_NOT_FOUND;
            }

            return returnValue;
        }

        /// <summary>
        /// Logs the executing assembly's name and version under code 4321 at the start of every
        /// run.
        /// </summary>
        private void LogAssemblyVersioning(Assembly assembly)
        {
            string name = assembly.GetName().Name;
            string assemblyVersion = assembly.GetName().Version.ToString();
            LogOut.Normal(4321, ConstantCacheData.GetInstance().CDX_EAD + name + ConstantCacheData.GetInstance().CDX_VARIABLES_FING + assemblyVersion);
        }

    }
}
