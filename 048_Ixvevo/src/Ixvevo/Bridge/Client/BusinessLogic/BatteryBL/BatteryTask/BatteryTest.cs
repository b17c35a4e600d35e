/*
 * Runs a diagnostic on one battery and turns the readings into a status, a numeric code and a
 * customer-facing description. ExecuteAsync drives the run in a fixed order. It reads system
 * identity, counts batteries, reads settings and power state, and decodes a Base64 battery buffer
 * into capacity, voltage, cell and status-word fields. It then waits ten seconds and reads the
 * buffer again, after which EvaluateBatteryCharging decides whether a charge test may run, and
 * EvaluateLogicTest and RunChargeTest produce numeric result codes. Those codes are stored in the
 * shared m_TotalBatteryInfo record, mapped to a StatusId by GetStatusFromResult, and turned into
 * codes and text through ReturnCodeMapper. Cancellation is polled between stages, and every early
 * exit goes through BuildResponse or BuildNotApplicableResponse.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml;
    using BusinessLogic.BatteryBL.Business;
    using BusinessLogic.BatteryBL.DataTypes;
    using BusinessLogic.BatteryBL.DataTypes.BatteryTest;
    using BusinessLogic.BatteryBL.Interfaces;
    using CDXCore;
    using CDXCore.BaseClasses;
    using CDXCore.Interfaces;
    using IXVEVO.Vision.Utils.Logging;
    using Newtonsoft.Json.Linq;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
    using global::BatteryAdapterHelpers;
    using global::Resources;

    /// <summary>
    /// Class to define BatteryTest.
    /// </summary>
    public class BatteryTest : ICDXTask<object, BatteryTestResponse, ITaskMetaData>
    {
        /// <summary>
        /// LogOut for logging.
        /// </summary>
        public ILogger LogOut;

        /// <summary>
        /// _isBatteryHealthMonitor.
        /// </summary>
        private bool _isBatteryHealthMonitor = false;

        /// <summary>
        /// _isCalibrationNeeded.
        /// </summary>
        private bool _isCalibrationNeeded = false;

        /// <summary>
        /// BATT_STATUS_CHARGING_FUSE.
        /// </summary>
        private const int BATT_STATUS_CHARGING_FUSE = (1 << 14) | (1 << 5); // 0x4020

        /// <summary>
        /// NUM_OF_PROGRESS_COUNTS.
        /// </summary>
        private const int NUM_OF_PROGRESS_COUNTS = 20;

        /// <summary>
        /// Used as the loop bound in GetBatteryCountAsync, which probes indexes 0, 1 and 2. It is
        /// also passed positionally when ExecuteAsync builds a fresh BatteryDiagnosticVariables for
        /// each run.
        /// </summary>
        private const int MAX_BAT_NUM = 3;  //Max supported batteries, indexed by 0
        /// <summary>
        /// BATTERIES_SUPPORTED_INDEX.
        /// </summary>
        private const int BATTERIES_SUPPORTED_INDEX = 106;

        /// <summary>
        /// NotebookFamilyTypes.
        /// </summary>
        private const string HP_SMBIOS_FAMILY_BUSINESS_NB = "103C_5336AN";
        private const string HP_SMBIOS_FAMILY_CONSUMER_NB = "103C_5335KV";
        private const string HP_SMBIOS_FAMILY_CONSUMER_X_NB = "103C_5335NF";
        private const string HP_SMBIOS_FAMILY_CONSUMER_GAMING_NB = "103C_5335M7";
        private const string HP_SMBIOS_FAMILY_CONSUMER_PREMIUM_NB = "103C_5335M8";
        private const string HP_SMBIOS_FAMILY_PREMIUM_CNB = "103C_53357S";

        /// <summary>
        /// DESKTOP component.
        /// </summary>
        private const string HP_SMBIOS_FAMILY_BUSINESS_PC = "103C_53307F";
        private const string HP_SMBIOS_FAMILY_CONSUMER_PC = "103C_53316J";
        private const string HP_SMBIOS_FAMILY_CONSUMER_PC_1C17 = "103C_53311M";
        private const string HP_SMBIOS_FAMILY_CONSUMER_GAMING_PC = "103C_5331M5";
        private const string HP_SMBIOS_FAMILY_WORKSTATION = "103C_53335X";
        private const string HP_SMBIOS_FAMILY_CONSUMER_GS = "103C_53342T";
        private const string HP_SMBIOS_FAMILY_RPOS = "103C_5330US";

        /// <summary>
        /// MOBILITY component.
        /// </summary>
        private const string HP_SMBIOS_FAMILY_MOBILITY = "103C_53354T";
        private const string HP_SMBIOS_FAMILY_THINCLIENT = "103C_53302C";
        private const string HP_SMBIOS_FAMILY_MOBILE_THINCLIENT = "103C_53362C";
        private const string HP_SMBIOS_FAMILY_TABLET = "103C_53374T";
        private const string HP_SMBIOS_FAMILY_ELITEPAD = "103C_5337EZ";
        private const string HP_SMBIOS_FAMILY_PANGU = "S04";

        // Chromebook
        private const string HP_SMBIOS_FAMILY_CONSUMER_CHROMEBOOK = "103C_5335M6";

        // MRPOS
        private const string HP_SMBIOS_FAMILY_MOBILE_RPOS = "103C_5336US";

        // System IDs used in battery capacity customization.
        private const int HP_SYSTEM_ID_CASHMEREQ = 0x8E91;
        /// <summary>
        /// Together with the constant above, the three below and the literal 0x8F03 in
        /// IsCustomCapacitySystem, these are the parsed system IDs for which ExecuteAsync returns
        /// NotApplicable before reading any battery buffer.
        /// </summary>
        private const int HP_SYSTEM_ID_DIVINITY = 0x8E06;
        private const int HP_SYSTEM_ID_ANDAZ = 0x8CBE;
        private const int HP_SYSTEM_ID_ANDAZ_DF = 0x8CCF;
        private const int HP_SYSTEM_ID_DOLCELATTE = 0x8F2B;

        //Customize message in case Battery check failed with unexpected errors
        private const string UNEXPECTED_ERROR_DESCRIPTION = "Unexpected error occurred during test execution.  Please check logs.";

        /// <summary>
        /// nBatteryNumber.
        /// </summary>
        private readonly uint nBatteryNumber;

        /// <summary>
        /// TestNotApplicable.
        /// </summary>
        private bool TestNotApplicable = false;

        /// <summary>
        /// battSystemInformation.
        /// </summary>
        private IBattSystemInformation battSystemInformation;

        /// <summary>
        /// batteryInformation.
        /// </summary>
        private IBatteryInformation batteryInformation;

        /// <summary>
        /// m_BatteryData.
        /// </summary>
        private BatteryData m_BatteryData;

        /// <summary>
        /// m_BatteryInfo.
        /// </summary>
        private BatteryInfo m_BatteryInfo;

        /// <summary>
        /// m_TotalBatteryInfo.
        /// </summary>
        private TotalBatteryInfo m_TotalBatteryInfo;

        /// <summary>
        /// BatteryResponse.
        /// </summary>
        private BatteryTestResponse BatteryResponse;

        /// <summary>
        /// _overallResult.
        /// </summary>
        private readonly StatusId _overallResult;

        /// <summary>
        /// m_bSystemInPeakShift.
        /// </summary>
        private bool m_bSystemInPeakShift;

        /// <summary>
        /// blCode.
        /// </summary>
        private int blCode;

        /// <summary>
        /// Reports the flag that GetStatusFromResult sets when the logic result is 32 to 35.
        /// ExecuteAsync reads it right after that mapping to choose the calibration log codes and
        /// the code prefix, so before a run reaches the mapping it still holds its earlier value.
        /// </summary>
        public bool isCalibrationNeeded()
        {
            return _isCalibrationNeeded;
        }

        /// <summary>
        /// _taskName.
        /// </summary>
        private string _taskName = StringTable.GetString137();

        /// <summary>
        /// _taskDescription.
        /// </summary>
        private string _taskDescription = StringTable.GetString138();

        /// <summary>
        /// _taskGuid.
        /// </summary>
        private Guid _taskGuid = new Guid(StringTable.GetString139());

        /// <summary>
        /// _batteryHealthMonitortaskName.
        /// </summary>
        private string _batteryHealthMonitortaskName = StringTable.GetString140();

        /// <summary>
        /// _batteryHealthMonitortaskDescription.
        /// </summary>
        private string _batteryHealthMonitortaskDescription = StringTable.GetString141();

        /// <summary>
        /// _batteryHealthMonitortaskGuid.
        /// </summary>
        private Guid _batteryHealthMonitortaskGuid = new Guid(StringTable.GetString142());

        /// <summary>
        /// _taskVersion.
        /// </summary>
        private Version _taskVersion = new Version(StringTable.GetString127());

        /// <summary>
        /// SmartChargeStatus.
        /// </summary>
        private ulong SmartChargeStatus = 2;

        /// <summary>
        /// WinDiagsErrorCode.
        /// </summary>
        private string WinDiagsErrorCode = String.Empty;

        /// <summary>
        /// Text of the stage the run is in. ExecuteAsync resets it at the start and replaces it as
        /// stages begin, and RunBatteryTests changes it once more when a charge test runs, so a
        /// caller polling it during a run sees the stage advance.
        /// </summary>
        public string BatteryCheckCurrentStep { get; set; } = String.Empty;

        /// <summary>
        /// m_BatterySystemInfo.
        /// </summary>
        private BatterySystemInfo m_BatterySystemInfo = new BatterySystemInfo();

        /// <summary>
        /// Initializes a new instance of the <see cref="BatteryTest"/> class.
        /// </summary>
        /// <param name="batteryNumber">
        /// batteryNumber.
        /// </param>
        private BatteryTest(uint batteryNumber)
        {
            // Only the battery index is set on this path; LogOut and both information interfaces
            // stay null. The public constructors never assign nBatteryNumber, so instances made
            // through them keep the default 0 and test battery index 0.
            nBatteryNumber = batteryNumber;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BatteryTest"/> class.
        /// </summary>
        /// <param name="battSystemInformation">
        /// battSystemInformation.
        /// </param>
        /// <param name="isBatteryHealthMonitor">
        /// isBatteryHealthMonitor.
        /// </param>
        public BatteryTest(IBattSystemInformation battSystemInformation, bool isBatteryHealthMonitor = false)
        {
            // Each instance builds its own logger on the shared log file path. If the first write
            // in ExecuteAsync throws, the logger is moved to another file for the rest of the run.
            LogOut = new LoggerEngine(StringTable.GetString143(), LogHelper.LogFileNamePath(), 0);
            LogOut.SetLogSeverity(-1);
            this.battSystemInformation = battSystemInformation;
            // One object fills both roles when it implements both interfaces. If it does not,
            // batteryInformation stays null, and the first read through it in GetBatteryDataAsync
            // throws; the outer catch of ExecuteAsync turns that into a ResultFailure response.
            var batteryTaskHPQWMIClass = battSystemInformation as IBatteryInformation;
            if (batteryTaskHPQWMIClass != null)
            {
                this.batteryInformation = batteryTaskHPQWMIClass;
            }

            // Health monitor mode swaps the name, description and GUID that MetaData reports; the
            // test steps that ExecuteAsync runs are the same in both modes.
            if (isBatteryHealthMonitor)
            {
                _isBatteryHealthMonitor = true;
                _taskName = _batteryHealthMonitortaskName;
                _taskDescription = _batteryHealthMonitortaskDescription;
                _taskGuid = _batteryHealthMonitortaskGuid;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BatteryTest"/> class.
        /// </summary>
        /// <param name="battInformation">
        /// battInformation.
        /// </param>
        /// <param name="isBatteryHealthMonitor">
        /// isBatteryHealthMonitor.
        /// </param>
        public BatteryTest(IBatteryInformation battInformation, bool isBatteryHealthMonitor = false)
        {
            this.LogOut = new LoggerEngine(StringTable.GetString143(), LogHelper.LogFileNamePath(), 0);
            LogOut.SetLogSeverity(-1);
            // Mirror of the other constructor with the roles reversed. battSystemInformation stays
            // null unless the object also implements IBattSystemInformation, and
            // InitializeSystemInfoAsync reads it as the first real step of a run.
            this.batteryInformation = battInformation;
            var battSystemInformation = this.batteryInformation as IBattSystemInformation;
            if (battSystemInformation != null)
            {
                this.battSystemInformation = battSystemInformation;
            }

            // Same swap of reported identity as in the other constructor, so both entry points
            // produce the same MetaData for the same flag.
            if (isBatteryHealthMonitor)
            {
                _isBatteryHealthMonitor = true;
                _taskName = _batteryHealthMonitortaskName;
                _taskDescription = _batteryHealthMonitortaskDescription;
                _taskGuid = _batteryHealthMonitortaskGuid;
            }
        }

        /// <summary>
        /// Gets/Sets m_BatteryTestStopTime.
        /// </summary>
        public DateTime m_BatteryTestStopTime { get; set; }

        /// <summary>
        /// Gets/Sets progress for HealthCheckCompleted event.
        /// </summary>
        public int m_BatteryHealthCheckProgress { get; set; }

        /// <summary>
        /// Assign progress value and report the same for HealthCheckEvent.
        /// </summary>
        /// <param name="i">Count.</param>
        /// <param name="percentCompleteOfHealthCheck">Progress.</param>
        private void ReportProgress(int i, IProgress<int> percentCompleteOfHealthCheck = null)
        {
            // Maps a step count to a fraction of NUM_OF_PROGRESS_COUNTS, offset by one.
            // ExecuteAsync passes 1 first, giving 2/20 = 0.1 and 10 percent, and its last call
            // passes 18, giving 19/20 and 95 percent. The response builders later set 99 directly
            // without calling this method.
            double retval = (i + 1) / (double)NUM_OF_PROGRESS_COUNTS;//NUM_OF_PROGRESS_COUNTS = 20
            // The cap keeps a count of 19 or more at 100 percent instead of overshooting; the
            // counts ExecuteAsync passes stay below that.
            if (retval > 1.0)
            {
                retval = 1.0;
            }

            // The property is stored even when no progress sink is given, so a caller can read
            // m_BatteryHealthCheckProgress instead of subscribing to progress reports.
            m_BatteryHealthCheckProgress = (int)(retval * 100);

            if (percentCompleteOfHealthCheck != null)
            {
                percentCompleteOfHealthCheck.Report(m_BatteryHealthCheckProgress);
            }

            LogOut.Dbg2(55024, StringTable.GetString144() + m_BatteryHealthCheckProgress.ToString(), 0);
        }

        /// <summary>
        /// GetBatterySupportedCount.
        /// </summary>
        /// <returns>
        /// uint.
        /// </returns>
        public async Task<uint> GetBatterySupportedCount()
        {
            // Reads battery 0 only and returns the byte at BATTERIES_SUPPORTED_INDEX of its
            // decoded buffer. The 128-byte array is replaced by the decoded one, so the decoded
            // data must hold at least 107 bytes, or the indexing throws out of this method, which
            // has no catch.
            byte[] BatteryCapacityBuffer = new byte[128];
            BatteryData tmpBatteryData = new BatteryData();
            BatteryInfo tmpBatteryInfo = new BatteryInfo();

            // With the public constructors nBatteryNumber is 0, so this reads through the
            // instance's own information object. For any other index GetBatteryDataAsync may build
            // a new object instead.
            JObject firstBatteryData = await this.GetBatteryDataAsync(0);

            // A missing data key yields a null string, and Convert.FromBase64String then throws
            // out of this method.
            string s = (string)firstBatteryData[StringTable.GetString17()];
            BatteryCapacityBuffer = Convert.FromBase64String(s);

            // Fills m_BatterySystemInfo as a side effect, so this call also prepares the system ID
            // and family type that later evaluation reads.
            await this.InitializeSystemInfoAsync();

            // The parsed temporaries are not kept. The parse still writes the serial number,
            // manufacturer and label to the log, and it needs at least 78 bytes of buffer.
            this.ParseBatteryBuffer(BatteryCapacityBuffer, ref tmpBatteryData, ref tmpBatteryInfo);

            return BatteryCapacityBuffer[BATTERIES_SUPPORTED_INDEX];
        }

        /// <summary>
        /// Gets MetaData.
        /// </summary>
        public ITaskMetaData MetaData => new TaskMetaData(this._taskName, this._taskDescription, this._taskGuid, this._taskVersion);

        /// <summary>
        /// ExecuteAsync.
        /// </summary>
        /// <param name="cancellationToken">
        /// cancellationToken.
        /// </param>
        /// <param name="progress">
        /// progress.
        /// </param>
        /// <param name="inputArgs">
        /// inputArgs.
        /// </param>
        /// <returns>
        /// object.
        /// </returns>
        public async Task<BatteryTestResponse> ExecuteAsync(
          CancellationToken cancellationToken, IProgress<int> progress, object inputArgs)
        {
            // Captured once and passed to every response builder, so all exit paths report the
            // same start time.
            DateTime tmBatteryTestStart = DateTime.UtcNow;
            // Stays -1 unless a status branch below logs a code. A Warning status matches none of
            // those branches, keeps -1, and is then handed to
            // GetLocalCodeStringFromReturnCodeString as the text -1.
            int nErrorCode = -1;

            try
            {
                LogOut.Dbg3(0, StringTable.GetString821() + nBatteryNumber.ToString() + StringTable.GetString327());

                bool bBatteryChecked = false;
                bool bBatteryLowTemp = false;
                bool bACPowerOn;
                uint nBatteriesSupported;
                // The default of 3 equals the value GetBatteryHealthManagerAsync returns when no
                // setting is found, and EvaluateBatteryCharging skips its health manager rule for
                // that value.
                int DetectionBatteryManagerSetting = 3;
                int nBatteryCareFunctionSetting = -1;
                // TryReadChargeControlStatus overwrites this only when it can convert the adapter
                // status bytes; otherwise the logs show 255.
                int nRatingCode = 255;
                // Holds -1 until GetAuthenticityCode sets 0 or 1. An early exit before that point
                // leaves m_nonHPBatteryDetection at whatever BatteryDiagnosticVariables was built
                // with.
                int nNonHpBattDetection = -1;
                // Working copies for the tested battery. ParseBatteryBuffer fills them, they are
                // copied into the fields after the first read, and EvaluateBatteryCharging then
                // refines them through ref parameters.
                BatteryData m_BatteryData_0 = default(BatteryData);
                BatteryInfo m_BatteryInfo_0 = default(BatteryInfo);

                // Fresh result, properties and variables objects on each run, so values from an
                // earlier ExecuteAsync on the same instance do not carry into this response.
                this.m_TotalBatteryInfo.BatteryDiagnosticResult = new BatteryTestResult();
                this.m_TotalBatteryInfo.BatteryDiagnosticProperties = new BatteryDiagnosticProperties();
                // Positional arguments to the record's constructor. The battery index is written
                // separately below rather than through this call.
                this.m_TotalBatteryInfo.BatteryDiagnosticVariables = new BatteryDiagnosticVariables(0, 0, 0, 0, 0, 0,
                    false, false, false, 0, false, false, false, false, false,
                     false, 0, false, StringTable.GetString136(), false, 0, 0,
                    MAX_BAT_NUM, -1, StringTable.GetString446(), StringTable.GetString822());

                IReturnCodeMapper crcOprObj = null;
                // If the first log write throws, the logger switches to a file under the local
                // state folder, and the run continues with that file.
                try
                {
                    LogOut.Normal(0, StringTable.GetString372());
                }
                catch (Exception)
                {
                    LogOut.SetLogFileName(LogHelper.GetUWPLocalStateFilePath() + StringTable.GetString373());
                }

                LogOut.Normal(0, StringTable.GetString823());
                // The index goes into both records because BuildResponse, GetStatusFromResult and
                // the code mappers read it from the result record as m_deviceInstance.
                this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex = this.nBatteryNumber;
                this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance = this.nBatteryNumber;

                // Counter passed to ReportProgress and post-incremented at each call. The early
                // stages report 10, 15, 20 and so on in steps of about five percent, the
                // ten-second wait moves progress from about 40 to 85, and the last stage reports
                // about 95.
                int feedbackStepCount = 1;
                this.BatteryCheckCurrentStep = StringTable.GetString824(); /*reset to the first value in case this is the second run of the task.*/
                this.ReportProgress(feedbackStepCount++, progress);

                /*Cancel here if told to*/
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                // System identity must be read before anything else: IsCustomCapacitySystem reads
                // SystemID next, and EvaluateBatteryCharging and ApplyBatteryCareLimit later read
                // FamilyType.
                await this.InitializeSystemInfoAsync();

                /*Cancel here if told to*/
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                // A system whose parsed ID is in the custom capacity list ends here as
                // NotApplicable, before any battery count is taken or any battery buffer is read.
                if (IsCustomCapacitySystem(this.m_BatterySystemInfo.SystemID))
                {
                    LogOut.Normal(0, StringTable.GetString825());
                    bBatteryChecked = false;
                    return this.BuildNotApplicableResponse(tmBatteryTestStart);
                }

                // Counts the batteries that answer without error at indexes 0 to 2.
                // EvaluateLogicTest later uses the count in its rules that only apply when there
                // is more than one battery.
                await this.GetBatteryCountAsync();

                /*Cancel here if told to*/
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                this.ReportProgress(feedbackStepCount++, progress);

                /*Cancel here if told to*/
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                // SetBatterySettings is async void, but the three readers it awaits contain no
                // await. Each await therefore resumes at once, and the health manager, care and
                // low temperature values are already stored when the call returns to the lines
                // below.
                this.SetBatterySettings(this.nBatteryNumber);
                // Copied into locals, so the later evaluation and logging use exactly the values
                // read at this stage.
                DetectionBatteryManagerSetting = (int)m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerSetting;
                nBatteryCareFunctionSetting = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryCareFunctionSetting;
                bBatteryLowTemp = this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batt_LTemp;
                this.BatteryCheckCurrentStep = StringTable.GetString826();

                this.ReportProgress(feedbackStepCount++, progress);

                /*Cancel here if told to*/
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                // Stores the extender value and a combined optimizer text. In this class they are
                // only logged and reported and do not gate the charge test.
                await this.GetAdaptiveBatterySettingsAsync();

                this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_AcAdapterType = PowerState.GetAcAdapterType(this.batteryInformation);
                LogOut.Normal(0, StringTable.GetString194() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_AcAdapterType);
                // First AC reading. It decides whether UpdateChargeControlSupport probes charge
                // control, and AC is read again after the ten-second wait for the evaluation
                // itself.
                bACPowerOn = PowerState.GetACPowerStatus(this.batteryInformation);
                LogOut.Normal(0, StringTable.GetString189() + (bACPowerOn ? StringTable.GetString177() : StringTable.GetString176()));
                // Adapter status is read twice, here and after the wait. Only the second reading
                // is the one EvaluateBatteryCharging sees through m_aCAdapterOK.
                this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK = this.TryReadChargeControlStatus(ref nRatingCode);
                LogOut.Normal(0, StringTable.GetString384() + (bACPowerOn ? StringTable.GetString177() : StringTable.GetString176()));
                LogOut.Normal(0, StringTable.GetString385() + nRatingCode.ToString());

                /*Update progress count*/
                this.ReportProgress(feedbackStepCount++, progress);

                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                /* Read Battery WMI Infomation */
                JObject BatteryDataResult = await this.GetBatteryDataAsync((int)this.nBatteryNumber);

                // The buffer read above can take time, so cancellation is checked again before
                // decoding it.
                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                // The buffer arrives as a Base64 string under one key and an error number under
                // another. A missing key makes the decode or the int cast throw, and the outer
                // catch reports that as ResultFailure.
                string s = (string)BatteryDataResult[StringTable.GetString17()];
                int e = (int)BatteryDataResult[StringTable.GetString18()];
                byte[] BatteryCapacityBuffer = new byte[128];

                /* Get the Battery Capacity Data */
                {
                    // The decode runs before the error check, so an invalid Base64 string throws
                    // here even when the error number alone would have ended the run.
                    BatteryCapacityBuffer = Convert.FromBase64String(s);
                    // A non-zero error ends the run with the overall, logic and charge results all
                    // set to 255 and a status of -1 cast to StatusId, built through BuildResponse.
                    if (e != 0)
                    {/* This error indicates cannot open WMI instance */
                        m_BatteryData_0.TestResult = 255;
                        this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 255;
                        this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 255;
                        this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255;
                        bBatteryChecked = true;
                        return this.BuildResponse(tmBatteryTestStart, unchecked((StatusId)(-1)));
                    }

                    // Fills the capacities, voltages, cell voltages, status word and the three
                    // text fields of the working copies from fixed offsets of the buffer.
                    this.ParseBatteryBuffer(BatteryCapacityBuffer, ref m_BatteryData_0, ref m_BatteryInfo_0);
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                    }

                    // The supported-battery count comes from byte 106 of this battery's own
                    // buffer, not from GetBatteryCountAsync. It is only stored in the variables
                    // record and logged.
                    nBatteriesSupported = BatteryCapacityBuffer[BATTERIES_SUPPORTED_INDEX];
                    // The authentication status from the information object takes precedence. The
                    // label markers are consulted only when that status gives no answer.
                    nNonHpBattDetection = this.GetAuthenticityCode(m_BatteryData_0.CTLabel);
                    this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection = (uint)nNonHpBattDetection;
                    // A result of 1 ends the test as Failure with every result at 255.
                    // BuildResponse then sees m_nonHPBatteryDetection as 1 and maps the code
                    // through the local code for a non-authentic battery instead of the fixed
                    // default code.
                    if (nNonHpBattDetection == 1)
                    {
                        LogOut.Normal(0, StringTable.GetString146());
                        m_BatteryData_0.TestResult = 255;
                        this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 255;
                        this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 255;
                        this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255;

                        StatusId statusId;
                        statusId = StatusId.Failure;
                        bBatteryChecked = true;
                        return this.BuildResponse(tmBatteryTestStart, statusId);
                    }

                    // The fields are what IsBatteryDataInvalid checks and marks, and what every
                    // response builder returns as battery data and info.
                    this.m_BatteryData = m_BatteryData_0;
                    this.m_BatteryInfo = m_BatteryInfo_0;

                    this.ReportProgress(feedbackStepCount++, progress);

                    if (cancellationToken.IsCancellationRequested)
                    {
                        return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                    }

                    // An invalid design voltage, a zero design capacity or a temperature above 200
                    // ends the run with status -1. The valid path marks the field copy as present,
                    // and EvaluateBatteryCharging needs that mark to do anything.
                    if (this.IsBatteryDataInvalid())
                    {
                        return this.BuildResponse(tmBatteryTestStart, unchecked((StatusId)(-1)));
                    }
                }

                bBatteryChecked = true;

                this.ReportProgress(feedbackStepCount++, progress);

                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                // Uses the first AC reading. Charge control support is only probed while on AC and
                // is 0 otherwise, which changes how BatteryCharge is decided later.
                this.UpdateChargeControlSupport(bACPowerOn);

                this.BatteryCheckCurrentStep = StringTable.GetString827();

                // Ten one-second sleeps separate the first reading from the second, with progress
                // reported and cancellation checked after each second. Thread.Sleep blocks the
                // calling thread for the whole ten seconds.
                for (var i = 0; i < 10; i++)
                {
                    Thread.Sleep(1000);
                    this.ReportProgress(feedbackStepCount++, progress);

                    if (cancellationToken.IsCancellationRequested)
                    {
                        return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                    }
                }

                // Power state, intelligent charging and adapter status are read again after the
                // wait, and these later values are the ones the evaluation receives.
                bACPowerOn = PowerState.GetACPowerStatus(this.batteryInformation);

                // SmartChargeStatus is reset to 2 inside the call and replaced only when the
                // status object reports no error and its bytes convert.
                this.GetIntelligentChargeStatus(ref this.SmartChargeStatus);
                LogOut.Normal(0, StringTable.GetString828() + this.SmartChargeStatus.ToString());
                LogOut.Normal(0, StringTable.GetString829() + (bACPowerOn ? StringTable.GetString177() : StringTable.GetString176()));
                // This refresh of m_aCAdapterOK is the value EvaluateBatteryCharging uses in its
                // adapter-or-alarm gate.
                this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK = this.TryReadChargeControlStatus(ref nRatingCode);
                LogOut.Normal(0, StringTable.GetString830() + (bACPowerOn ? StringTable.GetString177() : StringTable.GetString176()));
                LogOut.Normal(0, StringTable.GetString385() + nRatingCode.ToString());

                //result is the return JSON with Base64 data and error
                JObject result = await this.GetBatteryDataAsync((int)this.nBatteryNumber);
                string s1 = (string)result[StringTable.GetString17()];
                int e1 = (int)result[StringTable.GetString18()];

                // Second buffer with the same layout as the first. As before, the decode runs
                // before the error check.
                byte[] BatteryCapacityBuffer1 = Convert.FromBase64String(s1);
                // Unlike the first read, an error here ends the run as ResultFailure, and
                // BuildResponse maps the code and text.
                if (e1 != 0)
                {/* This error indicates cannot open WMI instance */
                    bBatteryChecked = false;

                    LogOut.Normal(0, StringTable.GetString198() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString831());

                    return this.BuildResponse(tmBatteryTestStart, StatusId.ResultFailure);
                }

                // Overwrites the working copies with the later reading, so the evaluation and the
                // stored properties use values taken after the wait.
                this.ParseBatteryBuffer(BatteryCapacityBuffer1, ref m_BatteryData_0, ref m_BatteryInfo_0);
                LogOut.Normal(0, StringTable.GetString385() + nRatingCode.ToString());

                this.ReportProgress(feedbackStepCount++, progress);

                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                // Decides whether a charge test runs and writes results into m_TotalBatteryInfo
                // and the working copies. It does nothing when the field copy was not marked
                // present by IsBatteryDataInvalid.
                this.EvaluateBatteryCharging(this.nBatteryNumber, ref bBatteryChecked, bACPowerOn, bBatteryLowTemp,
                  DetectionBatteryManagerSetting, nBatteryCareFunctionSetting, ref m_BatteryData_0, ref m_BatteryInfo_0);

                this.BatteryCheckCurrentStep = StringTable.GetString832();
                // Stores the properties from the evaluated working copies. This includes
                // IntelligentCharging as set by the evaluation, which the description check near
                // the end reads.
                this.StoreBatteryProperties(m_BatteryInfo_0, m_BatteryData_0);

                this.ReportProgress(feedbackStepCount++, progress);

                if (cancellationToken.IsCancellationRequested)
                {
                    return this.BuildResponse(tmBatteryTestStart, StatusId.Cancelled);
                }

                // Only writes the stored results to the log. The results themselves were set
                // earlier, either by RunBatteryTests or by the early finding in
                // EvaluateBatteryCharging.
                this.StoreFinalResult(m_BatteryData_0);
                // Copies the evaluated flags into the variables record. The m_warrantyLength
                // written here is what the next call passes to GetStatusFromResult.
                this.StoreDiagnosticVariables(this.nBatteryNumber, bACPowerOn, nBatteriesSupported, m_BatteryData_0);
                this.LogDiagnosticVariables(this.nBatteryNumber, bACPowerOn, bBatteryLowTemp, nBatteriesSupported, nNonHpBattDetection, m_BatteryData_0);

                this.LogBatterySettings(DetectionBatteryManagerSetting, nBatteryCareFunctionSetting);

                // Logic results are tested before overall ones. Logic 36, for example, therefore
                // gives Warning even though 36 is also listed in the calibration group.
                StatusId status = this.GetStatusFromResult((int)this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance,
                  this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult,
                  this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult,
                  this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_serialNumber,
                  this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_warrantyLength);
                BattData.GetInstance().LogOut.Normal(0, StringTable.GetString833() + status.ToString());

                // Trace for overall result 32 on battery 0: this block logs local code 14001 + 0.
                // The Success branch then logs 14001 again, and that log item's return code
                // becomes nErrorCode.
                if (this.isCalibrationNeeded())
                {
                    var logItem = LogOut.Normal(GetLocalCodeFromBatteryInternalResult((int)this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult,
                        this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection), StringTable.GetString834());

                    GetWinDiagsCodeFromBatteryInternalResult((int)this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult,
                        this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection);

                    nErrorCode = ConvertLogReturnCodeToInt(logItem.ReturnCode);
                }

                // Success covers both plain passes and calibration results, and only calibration
                // results log with code 14001.
                if (status == StatusId.Success)
                {
                    if (this.isCalibrationNeeded())
                    {
                        var logItem = LogOut.Normal(14001/*BATTERY_GENERIC_ERROR_1*/, StringTable.GetString119());
                        nErrorCode = ConvertLogReturnCodeToInt(logItem.ReturnCode);
                    } else
                    {
                        var logItem = LogOut.Normal(0, StringTable.GetString119());
                        nErrorCode = ConvertLogReturnCodeToInt(logItem.ReturnCode);
                    }
                }
                else if (status == StatusId.Failure)
                {

                    // Failures log at error level with the local code of the overall result. For
                    // example, overall 64 on battery 2 gives 14029 + 2 = 14031.
                    var logItem = LogOut.Error(GetLocalCodeFromBatteryInternalResult((int)this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult,
                        this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection), StringTable.GetString835());

                    GetWinDiagsCodeFromBatteryInternalResult((int)this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult,
                        this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection);

                    nErrorCode = ConvertLogReturnCodeToInt(logItem.ReturnCode);
                }

                // NotApplicable reaches this point from logic result 96 or overall result 255. The
                // TestNotApplicable flag picks between two fixed log codes.
                if (status == StatusId.NotApplicable)
                {
                    if(TestNotApplicable)
                    {
                        var logItem = LogOut.Normal(2, StringTable.GetString836());
                        nErrorCode = ConvertLogReturnCodeToInt(logItem.ReturnCode);
                    }
                    else
                    {
                        var logItem = LogOut.Normal(7, StringTable.GetString837());
                        nErrorCode = ConvertLogReturnCodeToInt(logItem.ReturnCode);
                    }
                }

                // Turns the numeric return code back into the local code string that
                // ReturnCodeMapper looks up.
                string resultCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(nErrorCode.ToString());

                #region add mapping logic.
                crcOprObj = new ReturnCodeMapper();
                LogOut.Normal(0, StringTable.GetString838() + resultCode);
                // The mapper supplies the customer-facing code, the description, and the value
                // stored in WinDiagsErrorCode.
                ReturnCode customerFacingCodeDescription = crcOprObj.MapReturnCode(resultCode);
                WinDiagsErrorCode = customerFacingCodeDescription.WinDiagsCode;

                // For calibration results, a nine-character code keeps its last eight characters
                // and gets a fixed prefix in place of the first. Codes of any other length pass
                // through unchanged.
                if(isCalibrationNeeded() && customerFacingCodeDescription.Code.Length == 9)
                {
                    customerFacingCodeDescription.Code = StringTable.GetString53() + customerFacingCodeDescription.Code.Substring(1, 8);
                }

                // TryParse sets blCode to 0 when the mapped code is not an integer, so the
                // response then carries 0 as its code.
                Int32.TryParse(customerFacingCodeDescription.Code, out blCode);

                #endregion

                LogOut.Normal(0, StringTable.GetString839() + m_BatteryData_0.ChargeTest.ToString());

                // Either source of intelligent charging replaces only the description, using the
                // text of a fixed code; the status and numeric code stay as mapped.
                if (this.SmartChargeStatus == 1 || this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_intelligentCharging)
                {
                    ReturnCode customerFacingCodeDescription_1 = crcOprObj.MapReturnCode(StringTable.GetString840());
                    customerFacingCodeDescription.Description = customerFacingCodeDescription_1.Description;
                }

                // The response returns the field copies of battery data and info, while the
                // result, properties and variables come from m_TotalBatteryInfo.
                return new BatteryTestResponse(
                        tmBatteryTestStart, DateTime.UtcNow, status, blCode, customerFacingCodeDescription.Description,
                        this.m_TotalBatteryInfo, this.m_BatteryData, this.m_BatteryInfo, this.MetaData, null);
            }
            catch (Exception ex)
            {
                // Any exception from any stage, such as a decode, indexing or information object
                // error, ends here as ResultFailure with code 0, a fixed description and default
                // battery data.
                LogOut.Error(986, StringTable.GetString841() + ex.ToString());
                StatusId failedStatus = StatusId.ResultFailure;
                // MetaData is passed as null on this path, unlike every other response this class
                // builds.
                return new BatteryTestResponse(
                        tmBatteryTestStart, DateTime.UtcNow, failedStatus, 0, StringTable.GetString820(),
                        this.m_TotalBatteryInfo, default(BatteryData), default(BatteryInfo), null, null);
            }
        }

        /// <summary>
        /// Builds the response for a test that ended before completion.
        /// </summary>
        /// <param name="tmBatteryTestStart">
        /// tmBatteryTestStart.
        /// </param>
        /// <param name="status">
        /// status.
        /// </param>
        /// <returns>
        /// BatteryTestResponse.
        /// </returns>
        private BatteryTestResponse BuildResponse(DateTime tmBatteryTestStart, StatusId status)
        {
            // Early exits keep the status they were given; only the numeric code and the
            // description come from the mapper.
            IReturnCodeMapper crcOprObj = null;
            // Progress is shown as nearly complete even though the run stopped early.
            this.m_BatteryHealthCheckProgress = 99;
            crcOprObj = new ReturnCodeMapper();
            ReturnCode customerFacingCodeDescription = null;
            int nErrorCode;

            // Only a detected non-authentic battery gets a specific code.
            // GetLocalCodeFromBatteryInternalResult returns 14005 plus the index whenever the
            // detection is 1, for example 14006 for battery 1, whatever the overall result.
            if (this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection == 1)
            {
                var logItem = LogOut.Warn(GetLocalCodeFromBatteryInternalResult((int)this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult,
                    this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection), StringTable.GetString145());
                GetWinDiagsCodeFromBatteryInternalResult((int)this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult,
                    this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection);
                int nLogCode = ConvertLogReturnCodeToInt(logItem.ReturnCode);
                LogOut.Normal(0, StringTable.GetString146());
                customerFacingCodeDescription = crcOprObj.MapReturnCode(nLogCode.ToString());
                WinDiagsErrorCode = customerFacingCodeDescription.WinDiagsCode;
                // TryParse sets nErrorCode to 0 when the mapped code is not numeric.
                Int32.TryParse(customerFacingCodeDescription.Code, out nErrorCode);
            }
            else
            {
                LogOut.Normal(0, StringTable.GetString147());
                // All other early exits, including cancellation and the error exits with status
                // -1, share the mapping of one fixed code.
                customerFacingCodeDescription = crcOprObj.MapReturnCode(StringTable.GetString12());
                WinDiagsErrorCode = customerFacingCodeDescription.WinDiagsCode;
                Int32.TryParse(customerFacingCodeDescription.Code, out nErrorCode);
            }

            m_BatteryTestStopTime = DateTime.UtcNow;

            return new BatteryTestResponse(
                    tmBatteryTestStart, DateTime.UtcNow, status, nErrorCode, customerFacingCodeDescription.Description,
                    this.m_TotalBatteryInfo, this.m_BatteryData, this.m_BatteryInfo, this.MetaData, null);
        }

        /// <summary>
        /// Builds the not applicable response. Test not completed.
        /// </summary>
        /// <param name="tmBatteryTestStart">
        ///   .
        /// </param>
        /// <returns>
        /// BatteryTestResponse.
        /// </returns>
        private BatteryTestResponse BuildNotApplicableResponse(DateTime tmBatteryTestStart)
        {
            // Update the progress when its finished
            this.m_BatteryHealthCheckProgress = 99;

            // The stop time is recorded before mapping, as BuildResponse does.
            m_BatteryTestStopTime = DateTime.UtcNow;

            LogOut.Normal(0, StringTable.GetString132());

            IReturnCodeMapper crcOprObj = new ReturnCodeMapper();
            // The code, the description and WinDiagsErrorCode all come from one fixed mapper
            // entry; nothing about the battery is read on this path.
            ReturnCode customerFacingCodeDescription = crcOprObj.MapReturnCode(StringTable.GetString133());
            WinDiagsErrorCode = customerFacingCodeDescription.WinDiagsCode;
            int nErrorCode;
            Int32.TryParse(customerFacingCodeDescription.Code, out nErrorCode);

            StatusId status = StatusId.NotApplicable;
            string customMessage = customerFacingCodeDescription.Description;
            BatteryTestResponse batteryResponseCode;

            batteryResponseCode = new BatteryTestResponse(
                    tmBatteryTestStart, DateTime.UtcNow, status, nErrorCode, customMessage,
                    this.m_TotalBatteryInfo, this.m_BatteryData, this.m_BatteryInfo, this.MetaData, null);
            return batteryResponseCode;
        }

        /// <summary>
        /// Evaluates the charging conditions of the battery and runs the battery tests.
        /// </summary>
        /// <param name="uiBatteryNumber">uiBatteryNumber.</param>
        /// <param name="bBatteryChecked">bBatteryChecked.</param>
        /// <param name="bACPowerOn">bACPowerOn.</param>
        /// <param name="bBatteryLowTemp">bBatteryLowTemp.</param>
        /// <param name="nBatteryHealthManagerSetting">nBatteryHealthManagerSetting.</param>
        /// <param name="nBatteryCareFunctionSetting">nBatteryCareFunctionSetting.</param>
        /// <param name="batteryData">batteryData.</param>
        /// <param name="batteryInfo">batteryInfo.</param>
        private void EvaluateBatteryCharging(uint uiBatteryNumber, ref bool bBatteryChecked, bool bACPowerOn, bool bBatteryLowTemp,
            int nBatteryHealthManagerSetting, int nBatteryCareFunctionSetting, ref BatteryData batteryData, ref BatteryInfo batteryInfo)
        {
            LogOut.Normal(0, StringTable.GetString148());

            // Reads the Present flag from the field copy, which only IsBatteryDataInvalid sets.
            // When it is false nothing below runs, and the results keep the values they had on
            // entry.
            if (this.m_BatteryData.Present)
            {
                // Warranty length, calibration type and design cycle count are decoded from the
                // leading characters of the manufacturer string. A string shorter than the
                // characters tested throws, and the run ends through the catch in ExecuteAsync.
                batteryData.WarrantyLength = this.GetWarrantyLength(batteryData.Manufacturer);
                batteryData.CalibrationType = this.GetCalibrationType(batteryData.Manufacturer, this.m_BatterySystemInfo.SystemID);
                batteryData.DesignCycleCount = this.GetDesignCycleCount(batteryData.Manufacturer);
                // Bit 0x1000 of the status word is the temperature alarm. The alarm, or a
                // temperature above 45, clears ChargeTempOk, which blocks the charge test.
                batteryData.TempAlarm = (batteryInfo.StatusWord & 0x1000) == 0x1000;

                batteryData.ChargeTempOk = true;
                if (batteryInfo.Temperature > 45 || batteryData.TempAlarm)
                {
                    batteryData.ChargeTempOk = false;
                }

                batteryData.BatteryCharge = false;
                // Charging is assumed when charge control support is 1. When it is 0, a positive
                // current is required. Any other value, such as -1, leaves BatteryCharge false.
                if (this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported == 1 ||
                    (this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported == 0 && batteryInfo.Current > 0))
                {
                    batteryData.BatteryCharge = true;
                }

                batteryData.FullChargeStatus = false;
                // Status bit 0x20 sets FullChargeStatus, which blocks both the charge test and the
                // intelligent charging window below.
                if ((batteryInfo.StatusWord & 0x20) == 0x20)
                {
                    batteryData.FullChargeStatus = true;
                }

                // Full charge capacity as a percentage of design capacity, for example 4500 of
                // 5000 gives 90. Results above 100 are capped at 100.
                batteryData.ChargeCapacity = (short)(100 * batteryInfo.FullChargeCapacity / batteryInfo.DesignCapacity);
                if (batteryData.ChargeCapacity > 100)
                {
                    batteryData.ChargeCapacity = 100;
                }

                batteryData.FullCharge = false;
                // Integer percentage of remaining over full charge capacity. Above 99 means 100 or
                // more, so 4460 of 4500 (99) is not full, while 4500 of 4500 is.
                if (batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity > 99)
                {
                    batteryData.FullCharge = true;
                }

                batteryData.DeepDischarge = false;
                batteryData.LowVoltageDisable = false;
                // Both flags are cleared first, so ApplyVoltageRules decides them from scratch for
                // this reading.
                BatteryVoltageRules.ApplyVoltageRules(ref batteryData, ref batteryInfo);

                batteryData.ChargeTest = false;
                // Peak shift is evaluated on every run from the current time of day, so the same
                // battery can qualify for a charge test at another time.
                this.m_bSystemInPeakShift = this.IsSystemInPeakShift();

                bool bSmartChargeDisabled = true;
                int nSmartChargeState = -1;
                batteryInfo.IntelligentCharging = false;

                // Intelligent charging is only considered between 15 and 90 percent remaining,
                // without full charge status, and with health manager setting 1. For example, 2400
                // of 4000 is 60 percent and qualifies.
                if (batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity >= 15 &&
                    batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity <= 90 &&
                    !batteryData.FullChargeStatus && nBatteryHealthManagerSetting == 1)
                {
                    // A SmartChargeStatus of 1 is accepted directly. Otherwise
                    // DetectBatterySmartChargeByMicrosoft is asked, and it must report smart
                    // charge not disabled with state 0.
                    if (this.SmartChargeStatus == 1)
                    {
                        batteryData.ChargeTest = false;
                        batteryInfo.IntelligentCharging = true;
                        LogOut.Normal(0, StringTable.GetString149());
                    }
                    else
                    {
                        HPQWMIBattSystemInformation.DetectBatterySmartChargeByMicrosoft(ref bSmartChargeDisabled, ref nSmartChargeState);
                        if (!bSmartChargeDisabled && nSmartChargeState == 0)
                        {
                            batteryData.ChargeTest = false;
                            batteryInfo.IntelligentCharging = true;
                            LogOut.Normal(0, StringTable.GetString150());
                        }
                    }
                }

                // Every gate must pass: AC on, charging allowed, temperature OK, not full, under
                // 90 percent, adapter OK or charge alarm clear, no deep discharge, no low voltage
                // disable, not in peak shift, and no intelligent charging. For example, 3600 of
                // 4000 remaining is exactly 90 and fails the under-90 gate.
                if (bACPowerOn && batteryData.BatteryCharge && batteryData.ChargeTempOk && !batteryData.FullChargeStatus &&
                    batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity < 90 &&
                    (this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK || this.IsChargeAlarmClear(uiBatteryNumber, batteryInfo)) &&
                    !batteryData.DeepDischarge && !batteryData.LowVoltageDisable && !this.m_bSystemInPeakShift && !batteryInfo.IntelligentCharging)
                {
                    batteryData.ChargeTest = true;
                    // Care limits can only clear ChargeTest, never set it, so they are applied
                    // after it has been set to true.
                    batteryData = this.ApplyBatteryCareLimit(nBatteryCareFunctionSetting, batteryData, batteryInfo);

                    // For family types 1 and 2, the health manager setting can also cancel the
                    // test when no current flows and the battery is near the setting's limit.
                    if (this.m_BatterySystemInfo.FamilyType == 1 || this.m_BatterySystemInfo.FamilyType == 2)
                    {
                        LogOut.Normal(0, $"{StringTable.GetString151()}{nBatteryHealthManagerSetting}{StringTable.GetString152()}{batteryInfo.Current}{StringTable.GetString153()}{batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity}");

                        // Setting 3, the value used when no setting was found, leaves the test in
                        // place.
                        if (nBatteryHealthManagerSetting != 3)
                        {
                            // Settings 1 and 2 cancel at 75 percent or more with zero current, and
                            // setting 4 at 80 percent or more. For example, setting 4 with 3100 of
                            // 4000 (77 percent) keeps the test.
                            if (nBatteryHealthManagerSetting == 1 && batteryInfo.Current == 0 && batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity >= 75)
                            {
                                batteryData.ChargeTest = false;
                                LogOut.Normal(0, StringTable.GetString154() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr + StringTable.GetString155());
                            }
                            else if (nBatteryHealthManagerSetting == 2 && batteryInfo.Current == 0 && batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity >= 75)
                            {
                                batteryData.ChargeTest = false;
                                LogOut.Normal(0, StringTable.GetString156() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr + StringTable.GetString155());
                            }
                            else if (nBatteryHealthManagerSetting == 4 && batteryInfo.Current == 0 && batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity >= 80)
                            {
                                batteryData.ChargeTest = false;
                                LogOut.Normal(0, StringTable.GetString157() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr + StringTable.GetString155());
                            }
                        }
                    }

                    // On battery care systems, the test is cancelled for indexes 1 and 2
                    // regardless of the earlier gates; index 0 keeps it.
                    if (IsBatteryCareSystem(this.m_BatterySystemInfo.SystemID) && (uiBatteryNumber == 1 || uiBatteryNumber == 2))
                    {
                        batteryData.ChargeTest = false;
                        LogOut.Normal(0, StringTable.GetString158());
                    }
                }
                else
                {
                    // Logs every failing gate, not only the first, so one skipped test can show
                    // several reasons in the log.
                    this.LogChargeTestSkipReasons(uiBatteryNumber, batteryData, batteryInfo, bACPowerOn, batteryInfo.IntelligentCharging);
                }

                // If a charge test would run while charge control support is -1, the evaluation
                // ends with 149 as the logic and overall result. ExecuteAsync still continues with
                // storing and mapping, and GetStatusFromResult maps 149 to Failure.
                if (batteryData.ChargeTest && this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported == -1)
                {
                    LogOut.Normal(0, StringTable.GetString159());
                    batteryData.TestResult = 149;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 149;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 149;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255;
                    bBatteryChecked = true;
                    return;
                }

                // Runs the logic test, plus the charge test if ChargeTest is still set, and
                // returns the copy with TestResult filled in.
                batteryData = this.RunBatteryTests(bACPowerOn, bBatteryLowTemp, batteryData, batteryInfo);
            }
        }

        /// <summary>
        /// Reads the adaptive battery settings.
        /// </summary>
        /// <returns>
        /// Task.
        /// </returns>
        private async Task GetAdaptiveBatterySettingsAsync()
        {
            // The extender is read first, and the optimizer is read only when the extender gives
            // 0. The record keeps the extender value from before this fallback.
            int nAdaptiveSetting = await this.GetAdaptiveBatteryExtenderAsync();
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_apativeBatteryExtender = nAdaptiveSetting.ToString();
            if (nAdaptiveSetting == 0)
            {
                nAdaptiveSetting = await this.GetAdaptiveBatteryOptimizerAsync();
            }

            // The status follows the same fallback, and again the record keeps the extender
            // status.
            int nAdaptiveStatus = await this.GetAdaptiveBatteryExtenderStatusAsync();
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_apativeBatteryExtenderStatus = nAdaptiveStatus.ToString();
            if (nAdaptiveStatus == 0)
            {
                nAdaptiveStatus = await this.GetAdaptiveBatteryOptimizerStatusAsync();
            }

            // Combines the chosen setting and status into one text; GetAdaptiveOptimizerText holds
            // the cases.
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_adaptiveBatteryOptimizer = this.GetAdaptiveOptimizerText(nAdaptiveSetting, nAdaptiveStatus);
        }

        /// <summary>
        /// Stores whether the charge control is supported.
        /// </summary>
        /// <param name="bACPowerOn">bACPowerOn.</param>
        private void UpdateChargeControlSupport(bool bACPowerOn)
        {
            // Starts at 0, so running on battery leaves charge control unsupported, and
            // EvaluateBatteryCharging then requires a positive current before it treats the
            // battery as charging.
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported = 0;
            if (bACPowerOn)
            {
                int nChargeControl = -1;
                // The override read is tried first, and GetChargeControl is the fallback only when
                // the override reports nothing. Each reports success when its object has error 0
                // and a non-empty data string.
                this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported = (short)(this.TryReadChargeControlOverride(ref nChargeControl) ? 1 : 0);
                if (this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported == 0)
                {
                    this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported = (short)(this.GetChargeControl(out nChargeControl) ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// Logs the battery health manager and battery care settings.
        /// </summary>
        /// <param name="nBatteryHealthManagerSetting">nBatteryHealthManagerSetting.</param>
        /// <param name="nBatteryCareFunctionSetting">nBatteryCareFunctionSetting.</param>
        private void LogBatterySettings(int nBatteryHealthManagerSetting, int nBatteryCareFunctionSetting)
        {
            if (nBatteryHealthManagerSetting >= 0 && nBatteryCareFunctionSetting <= 4)
            {
                LogOut.Normal(0, StringTable.GetString160() + nBatteryHealthManagerSetting.ToString() + StringTable.GetString161() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr.ToString() + StringTable.GetString162());
            }
            else
            {
                LogOut.Normal(0, StringTable.GetString160() + nBatteryHealthManagerSetting.ToString() + StringTable.GetString163());
            }

            // -1 is what GetBatteryCareFunctionAsync returns when no care setting matched or the
            // read failed, so a separate line is logged for it.
            if (nBatteryCareFunctionSetting == -1)
            {
                LogOut.Normal(0, StringTable.GetString164());
                return;
            }

            LogOut.Normal(0, StringTable.GetString165() + nBatteryCareFunctionSetting.ToString() + StringTable.GetString166());
        }

        /// <summary>
        /// Logs the final result.
        /// </summary>
        /// <param name="pBatteryData"></param>
        private void StoreFinalResult(BatteryData pBatteryData)
        {
            // Only logs. The stored results were set by RunBatteryTests or by the early finding in
            // EvaluateBatteryCharging.
            LogOut.Normal(0, StringTable.GetString167());

            LogOut.Normal(0, StringTable.GetString168() + pBatteryData.TestResult.ToString());
            LogOut.Normal(0, StringTable.GetString168() + this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult.ToString());
            LogOut.Normal(0, StringTable.GetString169() + this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult.ToString());
        }

        /// <summary>
        /// Stores the diagnostic variables.
        /// </summary>
        /// <param name="uiBatteryNumber">
        ///   uiBatteryNumber.
        /// </param>
        /// <param name="bACPowerOn">
        ///   bACPowerOn.
        /// </param>
        /// <param name="nBatteriesSupported">
        ///   nBatteriesSupported.
        /// </param>
        /// <param name="batteryData">
        ///   batteryData.
        /// </param>
        private void StoreDiagnosticVariables(uint uiBatteryNumber, bool bACPowerOn, uint nBatteriesSupported, BatteryData batteryData)
        {
            // Snapshot of the evaluated flags for the response. Shorts are cast to ushort, so a
            // negative value would be stored wrapped.
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex = uiBatteryNumber;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_warrantyLength = (ushort)batteryData.WarrantyLength;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_calibrationType = (ushort)batteryData.CalibrationType;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeTempOk = batteryData.ChargeTempOk;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeTest = batteryData.ChargeTest;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeCapacity = (ushort)batteryData.ChargeCapacity;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_tempAlarm = batteryData.TempAlarm;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_deepDischarge = batteryData.DeepDischarge;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_fullCharge = batteryData.FullCharge;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_fullChargeStatus = batteryData.FullChargeStatus;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCharge = batteryData.BatteryCharge;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_designCycleCount = (ushort)batteryData.DesignCycleCount;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_lowVoltageDisable = batteryData.LowVoltageDisable;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCPowerOn = bACPowerOn;
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_systemBatterySupport = nBatteriesSupported;
        }

        /// <summary>
        /// Logs the diagnostic variables.
        /// </summary>
        /// <param name="uiBatteryNumber">
        ///   uiBatteryNumber.
        /// </param>
        /// <param name="bACPowerOn">
        ///   bACPowerOn.
        /// </param>
        /// <param name="bBatteryLowTemp">
        ///   bBatteryLowTemp.
        /// </param>
        /// <param name="nBatteriesSupported">
        ///   nBatteriesSupported.
        /// </param>
        /// <param name="nNonHpBattDetection">
        ///   nNonHpBattDetection.
        /// </param>
        /// <param name="batteryData">
        ///   batteryData.
        /// </param>
        private void LogDiagnosticVariables(uint uiBatteryNumber, bool bACPowerOn, bool bBatteryLowTemp, uint nBatteriesSupported, int nNonHpBattDetection, BatteryData batteryData)
        {
            // Only logs. It mixes working-copy values with values already in the variables record,
            // such as the battery count and the adapter type.
            LogOut.Normal(0, StringTable.GetString170());
            LogOut.Normal(0, StringTable.GetString171() + uiBatteryNumber.ToString());
            LogOut.Normal(0, StringTable.GetString172() + batteryData.WarrantyLength.ToString());
            LogOut.Normal(0, StringTable.GetString173() + batteryData.CalibrationType.ToString());
            LogOut.Normal(0, StringTable.GetString174() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported.ToString());
            LogOut.Normal(0, StringTable.GetString175() + (batteryData.ChargeTempOk ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString178() + (batteryData.ChargeTest ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString179() + batteryData.ChargeCapacity.ToString());
            LogOut.Normal(0, StringTable.GetString180() + (batteryData.TempAlarm ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString181() + (batteryData.DeepDischarge ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString182() + (batteryData.FullCharge ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString183() + (batteryData.FullChargeStatus ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString184() + (this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString185() + (batteryData.BatteryCharge ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString186() + batteryData.DesignCycleCount.ToString());
            LogOut.Normal(0, StringTable.GetString187() + batteryData.LowVoltageDisable.ToString());
            LogOut.Normal(0, StringTable.GetString188() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_adaptiveBatteryOptimizer);
            LogOut.Normal(0, StringTable.GetString189() + (bACPowerOn ? StringTable.GetString177() : StringTable.GetString176()));
            LogOut.Normal(0, StringTable.GetString190() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount.ToString());
            LogOut.Normal(0, StringTable.GetString191() + nBatteriesSupported.ToString());
            LogOut.Normal(0, StringTable.GetString192() + bBatteryLowTemp.ToString());
            LogOut.Normal(0, StringTable.GetString193() + nNonHpBattDetection.ToString());
            LogOut.Normal(0, StringTable.GetString194() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_AcAdapterType);
        }

        /// <summary>
        /// Skips the charge test when the battery care limit has been reached.
        /// </summary>
        /// <param name="nBatteryCareFunctionSetting">nBatteryCareFunctionSetting.</param>
        /// <param name="batteryData">batteryData.</param>
        /// <param name="batteryInfo">batteryInfo.</param>
        /// <returns>BatteryData.</returns>
        private BatteryData ApplyBatteryCareLimit(int nBatteryCareFunctionSetting, BatteryData batteryData, BatteryInfo batteryInfo)
        {
            // Applies to family types 1 and 2 and to battery care systems. Every other system
            // keeps its charge test whatever the care setting is.
            if (this.m_BatterySystemInfo.FamilyType == 2 || this.m_BatterySystemInfo.FamilyType == 1 || IsBatteryCareSystem(this.m_BatterySystemInfo.SystemID))
            {
                if (nBatteryCareFunctionSetting != -1)
                {
                    // A care limit of 50 cancels at 46 percent or more, and a limit of 80 at 76
                    // percent or more, both only with zero current. For example, limit 80 with
                    // 3900 of 5000 (78 percent) cancels, while limit 100 never does.
                    if (nBatteryCareFunctionSetting == 50 && batteryInfo.Current == 0 && batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity >= 46)
                    {
                        batteryData.ChargeTest = false;
                        LogOut.Normal(0, StringTable.GetString195());
                    }
                    else if (nBatteryCareFunctionSetting == 80 && batteryInfo.Current == 0 && batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity >= 76)
                    {
                        batteryData.ChargeTest = false;
                        LogOut.Normal(0, StringTable.GetString196());
                    }
                }
            }

            return batteryData;
        }

        /// <summary>
        /// Runs the logic and charge tests and stores the results.
        /// </summary>
        /// <param name="bACPowerOn">bACPowerOn.</param>
        /// <param name="bBatteryLowTemp">bBatteryLowTemp.</param>
        /// <param name="batteryData">batteryData.</param>
        /// <param name="batteryInfo">batteryInfo.</param>
        /// <returns>BatteryData.</returns>
        private BatteryData RunBatteryTests(bool bACPowerOn, bool bBatteryLowTemp, BatteryData batteryData, BatteryInfo batteryInfo)
        {
            // With a charge test, the logic test runs twice: once with the charge checks off for
            // the logic result, and once with them on for the overall result. RunChargeTest runs
            // between the two and supplies the charge result.
            if (batteryData.ChargeTest)
            {
                this.BatteryCheckCurrentStep = StringTable.GetString197();
                LogOut.Normal(0, StringTable.GetString198() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString199());
                // Passing false skips the fuse, pack voltage and terminate-charge checks, so a
                // charge problem shows only in the overall and charge results.
                short nLogicResult = this.EvaluateLogicTest(batteryInfo, bACPowerOn, (short)batteryData.ChargeCapacity, false, batteryData.BatteryCharge, batteryData.ChargeTempOk,
                    batteryData.DeepDischarge, batteryData.LowVoltageDisable, bBatteryLowTemp, (short)this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount);
                this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = (ushort)nLogicResult;

                LogOut.Normal(0, StringTable.GetString198() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString200());
                this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = this.RunChargeTest(batteryInfo, batteryData.ChargeTest);

                LogOut.Normal(0, StringTable.GetString198() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString201());
                // The overall result is the same evaluation with the charge checks enabled, so a
                // clean charge path gives the same code as the logic result.
                batteryData.TestResult = this.EvaluateLogicTest(batteryInfo, bACPowerOn, (short)batteryData.ChargeCapacity, batteryData.ChargeTest, batteryData.BatteryCharge, batteryData.ChargeTempOk,
                    batteryData.DeepDischarge, batteryData.LowVoltageDisable, bBatteryLowTemp, (short)this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount);
                this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = (uint)batteryData.TestResult;
            }
            else
            {
                // Without a charge test, one evaluation fills both the overall and logic results,
                // and the charge result is set to 255.
                LogOut.Normal(0, StringTable.GetString198() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString202());
                batteryData.TestResult = this.EvaluateLogicTest(batteryInfo, bACPowerOn, (short)batteryData.ChargeCapacity, batteryData.ChargeTest, batteryData.BatteryCharge, batteryData.ChargeTempOk,
                    batteryData.DeepDischarge, batteryData.LowVoltageDisable, bBatteryLowTemp, (short)this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount);
                this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = (uint)batteryData.TestResult;
                this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = (uint)batteryData.TestResult;
                this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255;
            }

            return batteryData;
        }

        /// <summary>
        /// Logs why the charge test was skipped.
        /// </summary>
        /// <param name="uiBatteryNumber">uiBatteryNumber.</param>
        /// <param name="batteryData">batteryData.</param>
        /// <param name="batteryInfo">batteryInfo.</param>
        /// <param name="bACPowerOn">bACPowerOn.</param>
        /// <param name="bIntelligentCharging">bIntelligentCharging.</param>
        private void LogChargeTestSkipReasons(uint uiBatteryNumber, BatteryData batteryData, BatteryInfo batteryInfo, bool bACPowerOn, bool bIntelligentCharging)
        {
            // The AC and charging reasons are left out while intelligent charging is active, and
            // the line at the end covers that case. Cancellations by care limits or health manager
            // settings are logged where they happen, not here.
            if (!bACPowerOn && !bIntelligentCharging)
            {
                LogOut.Normal(0, StringTable.GetString203());
            }

            if (!batteryData.BatteryCharge && !bIntelligentCharging)
            {
                LogOut.Normal(0, StringTable.GetString204());
            }

            if (!batteryData.ChargeTempOk)
            {
                LogOut.Normal(0, StringTable.GetString205());
            }

            if (batteryData.FullChargeStatus)
            {
                LogOut.Normal(0, StringTable.GetString206());
            }

            // Uses the same integer percentage as the gate, so 90 or more is logged as a reason.
            if (batteryData.RemainingCapacity * 100 / batteryInfo.FullChargeCapacity >= 90)
            {
                LogOut.Normal(0, StringTable.GetString207());
            }

            // Logged only when the adapter check and the charge alarm check both fail, mirroring
            // the either-or in the gate.
            if (!this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK && !this.IsChargeAlarmClear(uiBatteryNumber, batteryInfo))
            {
                LogOut.Normal(0, StringTable.GetString208());
            }

            if (batteryData.DeepDischarge)
            {
                LogOut.Normal(0, StringTable.GetString209());
            }

            if (batteryData.LowVoltageDisable)
            {
                LogOut.Normal(0, StringTable.GetString210());
            }

            if (this.m_bSystemInPeakShift)
            {
                LogOut.Normal(0, StringTable.GetString211());
            }

            if (bIntelligentCharging)
            {
                LogOut.Normal(0, StringTable.GetString212());
            }
        }

        /// <summary>
        /// Reads the battery health manager, battery care function and low temperature settings.
        /// </summary>
        /// <param name="nBatteryNumber">nBatteryNumber.</param>
        private async void SetBatterySettings(uint nBatteryNumber)
        {
            // Each reader catches its own failures and returns a default: 3 for health manager, -1
            // for care and false for low temperature.
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerSetting = (uint)await this.GetBatteryHealthManagerAsync();
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryCareFunctionSetting = await this.GetBatteryCareFunctionAsync();
            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batt_LTemp = await this.GetBatteryLowTempAsync((int)nBatteryNumber);

            // The enum casts print names for the stored numbers, and any value with no matching
            // member prints as the number itself.
            LogOut.Normal(0, StringTable.GetString846() + ((BatteryHealthManOption)this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerSetting).ToString() +
                StringTable.GetString847() + ((BatteryCareOption)this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryCareFunctionSetting).ToString() +
                StringTable.GetString848() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batt_LTemp.ToString());
        }

        /// <summary>
        /// Stores and logs the battery properties.
        /// </summary>
        /// <param name="batteryInfo">
        ///   .
        /// </param>
        /// <param name="batteryData">
        ///   .
        /// </param>
        private void StoreBatteryProperties(BatteryInfo batteryInfo, BatteryData batteryData)
        {
            // Variables
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_designCapacity = (ushort)batteryInfo.DesignCapacity;
            // Capacities and voltages are stored as ushort, so a negative short such as a current
            // of -1500 is stored as 64036.
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_fullChargeCapacity = (ushort)batteryInfo.FullChargeCapacity;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_remainingCapacity = (ushort)batteryData.RemainingCapacity;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_maxError = (ushort)batteryInfo.MaxError;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cycleCount = (ushort)batteryInfo.CycleCount;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_temperature = (ushort)batteryInfo.Temperature;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_voltage = (ushort)batteryInfo.Voltage;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_current = (ushort)batteryInfo.Current;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_designVoltage = (ushort)batteryInfo.DesignVoltage;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_statusWord = (ushort)batteryInfo.StatusWord;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage1 = (ushort)batteryInfo.CellVoltage1;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage2 = (ushort)batteryInfo.CellVoltage2;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage3 = (ushort)batteryInfo.CellVoltage3;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage4 = (ushort)batteryInfo.CellVoltage4;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_manufacturer = batteryData.Manufacturer;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_serialNumber = batteryData.SerialNumber;
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cTLabel = batteryData.CTLabel;

            // Copied from the evaluated info, so the description check in ExecuteAsync sees the
            // intelligent charging decided in EvaluateBatteryCharging.
            this.m_TotalBatteryInfo.BatteryDiagnosticProperties.m_intelligentCharging = batteryInfo.IntelligentCharging;

            // Prints
            LogOut.Normal(0, StringTable.GetString213());
            LogOut.Normal(0, StringTable.GetString214() + batteryInfo.DesignCapacity.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString216() + batteryInfo.FullChargeCapacity.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString217() + batteryData.RemainingCapacity.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString218() + batteryInfo.MaxError.ToString());
            LogOut.Normal(0, StringTable.GetString219() + batteryInfo.CycleCount.ToString());
            LogOut.Normal(0, StringTable.GetString220() + batteryInfo.Temperature.ToString() + StringTable.GetString221());
            LogOut.Normal(0, StringTable.GetString222() + batteryInfo.Voltage.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString223() + batteryInfo.Current.ToString() + StringTable.GetString224());
            LogOut.Normal(0, StringTable.GetString225() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString226() + batteryInfo.StatusWord.ToString(StringTable.GetString227()));
            // Spells out each set status bit after the raw hexadecimal value has been logged.
            this.LogStatusWord(batteryInfo.StatusWord);
            LogOut.Normal(0, StringTable.GetString228() + batteryInfo.CellVoltage1.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString229() + batteryInfo.CellVoltage2.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString230() + batteryInfo.CellVoltage3.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString231() + batteryInfo.CellVoltage4.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString231() + batteryInfo.CellVoltage4.ToString() + StringTable.GetString215());
            LogOut.Normal(0, StringTable.GetString232() + batteryData.Manufacturer);
            LogOut.Normal(0, StringTable.GetString233() + batteryData.SerialNumber);
            LogOut.Normal(0, StringTable.GetString234() + batteryData.CTLabel);
            LogOut.Normal(0, $"{StringTable.GetString235()}{batteryInfo.IntelligentCharging}");
            // Logs the same integer percentage that the gates use, for example 2000 of 4000 gives
            // 50.
            LogOut.Normal(0, StringTable.GetString236() + ((batteryData.RemainingCapacity * 100) / batteryInfo.FullChargeCapacity).ToString() + StringTable.GetString237());
        }

        /// <summary>
        /// Counts the batteries that return data.
        /// </summary>
        /// <returns>
        /// Task.
        /// </returns>
        private async Task GetBatteryCountAsync()
        {
            ushort nBatteryCount = 0;

            // Probes each index below MAX_BAT_NUM through GetBatteryDataAsync. An index counts
            // when its error number is 0, so batteries answering at 0 and 2 give a count of 2.
            for (var BatteryIndex = 0; BatteryIndex < MAX_BAT_NUM; BatteryIndex++)
            {
                JObject result = await this.GetBatteryDataAsync(BatteryIndex);
                if ((int)result[StringTable.GetString18()] == 0)
                {
                    nBatteryCount++;
                }
            }

            this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount = nBatteryCount;
        }

        /// <summary>
        /// Logs the bits set in the status word.
        /// </summary>
        /// <param name="statusWord">statusWord.</param>
        private void LogStatusWord(short statusWord)
        {
            // Tests the twelve bits from 0x8000 down to 0x10, each on its own, so one word can
            // produce several lines. A negative short still matches 0x8000 because it is widened
            // to int with its sign; the low four bits are not logged.
            if ((statusWord & 0x8000) == 0x8000)
            {
                LogOut.Normal(0, StringTable.GetString238());
            }

            if ((statusWord & 0x4000) == 0x4000)
            {
                LogOut.Normal(0, StringTable.GetString239());
            }

            if ((statusWord & 0x2000) == 0x2000)
            {
                LogOut.Normal(0, StringTable.GetString240());
            }

            if ((statusWord & 0x1000) == 0x1000)
            {
                LogOut.Normal(0, StringTable.GetString241());
            }

            if ((statusWord & 0x800) == 0x800)
            {
                LogOut.Normal(0, StringTable.GetString242());
            }

            if ((statusWord & 0x400) == 0x400)
            {
                LogOut.Normal(0, StringTable.GetString243());
            }

            if ((statusWord & 0x200) == 0x200)
            {
                LogOut.Normal(0, StringTable.GetString244());
            }

            if ((statusWord & 0x100) == 0x100)
            {
                LogOut.Normal(0, StringTable.GetString245());
            }

            if ((statusWord & 0x80) == 0x80)
            {
                LogOut.Normal(0, StringTable.GetString246());
            }

            if ((statusWord & 0x40) == 0x40)
            {
                LogOut.Normal(0, StringTable.GetString247());
            }

            if ((statusWord & 0x20) == 0x20)
            {
                LogOut.Normal(0, StringTable.GetString248());
            }

            if ((statusWord & 0x10) == 0x10)
            {
                LogOut.Normal(0, StringTable.GetString249());
            }
        }

        /// <summary>
        /// Reads the system information.
        /// </summary>
        /// <returns>
        /// Task.
        /// </returns>
        private async Task InitializeSystemInfoAsync()
        {
            // Copies identity from the system information object, which the constructor must have
            // set.
            this.m_BatterySystemInfo.SystemID = this.battSystemInformation.SystemID;

            LogOut.Normal(0, StringTable.GetString375() + this.m_BatterySystemInfo.SystemID);

            this.m_BatterySystemInfo.BiosVersion = this.battSystemInformation.BiosVerison;
            LogOut.Normal(0, StringTable.GetString376() + this.m_BatterySystemInfo.BiosVersion);

            this.m_BatterySystemInfo.ProductName = this.battSystemInformation.ProductName;
            LogOut.Normal(0, StringTable.GetString377() + this.m_BatterySystemInfo.ProductName);

            this.m_BatterySystemInfo.FamilyID = this.battSystemInformation.FamilyID;
            // Family type is only derived when the family ID is not empty. An empty ID leaves
            // FamilyType at the value the info object already held.
            if (this.m_BatterySystemInfo.FamilyID != string.Empty)
            {
                string tmpFamilyID = this.m_BatterySystemInfo.FamilyID;
                string resultFamilyId;
                try
                {
                    // Keeps the text before the first space, so an ID of the form "A B" becomes
                    // "A". With no space, IndexOf returns -1, Substring throws, and the catch
                    // keeps the whole ID.
                    resultFamilyId = tmpFamilyID.Substring(0, tmpFamilyID.IndexOf(' '));
                }
                catch
                {
                    resultFamilyId = tmpFamilyID;
                    LogOut.Normal(0, StringTable.GetString378());
                }

                tmpFamilyID = resultFamilyId;
                this.m_BatterySystemInfo.FamilyID = tmpFamilyID;
                // An ID that is not in the table gives family type 12, which GetBatteryTypeName
                // reports with its default name.
                this.m_BatterySystemInfo.FamilyType = this.GetFamilyType(this.m_BatterySystemInfo.FamilyID);
                string famType = this.GetBatteryTypeName(this.m_BatterySystemInfo.FamilyType);
                LogOut.Normal(0, StringTable.GetString379() + famType);
            }
        }

        /// <summary>
        /// Reads the battery charge control.
        /// </summary>
        /// <returns>Bool.</returns>
        private bool GetChargeControl(out int nRatingCode)
        {
            nRatingCode = 0;
            bool success = false;

            JObject BatteryRatingResultObj = this.batteryInformation.BatteryChargeControl;
            // Success depends on the error number being 0 and the data string being non-empty.
            if ((int)BatteryRatingResultObj[StringTable.GetString18()] == 0 &&
              (string)BatteryRatingResultObj[StringTable.GetString17()] != string.Empty)

            {
                string retStr = (string)BatteryRatingResultObj[StringTable.GetString17()];
                byte[] BatteryRatingBuffer = new byte[4];

                BatteryRatingBuffer = Convert.FromBase64String(retStr);
                if (BatteryRatingBuffer.Length != 0)
                {
                    // Little-endian assembly of four bytes, so 01 00 00 00 gives 1. A decoded
                    // buffer of one to three bytes makes the indexing throw.
                    nRatingCode = BatteryRatingBuffer[0] | (BatteryRatingBuffer[1] << 8) | (BatteryRatingBuffer[2] << 16) | (BatteryRatingBuffer[3] << 24);/* Convert to little endian*/
                }
                else
                {
                    nRatingCode = -1;
                }

                nRatingCode = -1;
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Checks whether the battery data is invalid and marks the battery as present otherwise.
        /// </summary>
        /// <returns>Bool.</returns>
        private bool IsBatteryDataInvalid()
        {
            bool bInvalid = false;

            // A test result of 96 skips every check, returns false and leaves Present as it was.
            if (this.m_BatteryData.TestResult != 96)
            {
                // Checks run in order, and the first failure sets 144 as the overall and logic
                // result with 255 for charge; 144 later maps to Failure. The voltage ranges are
                // those of CheckBogusBatteryDesignVoltage.
                if (CheckBogusBatteryDesignVoltage((ushort)this.m_BatteryInfo.DesignVoltage))
                {
                    LogOut.Normal(0, StringTable.GetString250() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString251() + this.m_BatteryInfo.DesignVoltage.ToString());
                    this.m_BatteryData.TestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255;
                    bInvalid = true;
                }
                else if (this.m_BatteryInfo.DesignCapacity == 0)
                {
                    LogOut.Normal(0, StringTable.GetString250() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString252() + this.m_BatteryInfo.DesignCapacity.ToString());
                    this.m_BatteryData.TestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255;
                    bInvalid = true;
                }
                else if (this.m_BatteryInfo.Temperature > 200)
                {
                    LogOut.Normal(0, StringTable.GetString250() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString253() + this.m_BatteryInfo.Temperature.ToString());
                    this.m_BatteryData.TestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 144;
                    this.m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255;
                    bInvalid = true;
                }
                else
                {
                    LogOut.Normal(0, StringTable.GetString250() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString254());
                    LogOut.Normal(0, StringTable.GetString250() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString255());
                    // Only this branch marks the battery present, and EvaluateBatteryCharging
                    // needs that mark to run at all.
                    this.m_BatteryData.Present = true;
                }
            }

            return bInvalid;
        }

        /// <summary>
        /// Get "Adaptive Battery Extender" then return the value of row 0, colum 0.
        /// </summary>
        /// <returns>Int.</returns>
        private async Task<int> GetAdaptiveBatteryExtenderAsync()
        {
            // Any exception, including a null array or a first element that is not a string, gives
            // 0, the same as no match.
            try
            {
                JArray resultArr = new JArray();
                resultArr = this.batteryInformation.AdaptiveBatteryExtender;
                if (resultArr.Count > 0)
                {
                    // Only the first element is examined. The first marker gives 1 and the second
                    // gives 2, tested in that order, so text containing both gives 1.
                    string s = (string)resultArr[0];
                    if (s.Contains(StringTable.GetString842()))
                    {
                        return 1;
                    }
                    else if (s.Contains(StringTable.GetString843()))
                    {
                        return 2;
                    }
                }

                return 0;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Get Status value of the adaptive battery optimizer from WMI class.
        /// </summary>
        /// <returns>Int.</returns>
        private async Task<int> GetAdaptiveBatteryOptimizerAsync()
        {
            try
            {
                JArray resultArr = new JArray();
                resultArr = this.batteryInformation.AdaptiveBatteryOptimizer;
                // Same markers and codes as the extender reader, with explicit null and empty
                // checks before matching.
                if (resultArr != null && resultArr.Count > 0)
                {
                    string s = resultArr[0]?.ToString();
                    if (!string.IsNullOrEmpty(s))
                    {
                        if (s.Contains(StringTable.GetString842()))
                        {
                            return 1;
                        }
                        else if (s.Contains(StringTable.GetString843()))
                        {
                            return 2;
                        }
                    }
                }
                return 0;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Get Current status of the adaptive battery optimizer from WMI class.
        /// </summary>
        /// <returns>Int.</returns>
        private async Task<int> GetAdaptiveBatteryOptimizerStatusAsync()
        {
            try
            {
                JArray resultArr = this.batteryInformation.AdaptiveBatteryOptimizerStatus;
                if (resultArr != null && resultArr.Count > 0)
                {
                    string s = resultArr[0]?.ToString();
                    if (!string.IsNullOrEmpty(s))
                    {
                        // The status uses its own pair of markers, and text containing both gives
                        // 1.
                        if (s.Contains(StringTable.GetString844()))
                        {
                            return 1;
                        }
                        else if (s.Contains(StringTable.GetString845()))
                        {
                            return 2;
                        }
                    }
                }
                return 0;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads the battery authentication status.
        /// </summary>
        /// <returns>Bool.</returns>
        public bool GetBatteryAuthenticationStatus(ref bool CountrefeitStatus)
        {
            // Returns whether any entry gave an answer, and CountrefeitStatus tells which answer
            // it was. An empty array, no matching entry or a failed read all leave both false.
            bool AuthenticationSucceeded = false;
            CountrefeitStatus = false;

            try
            {
                JArray resultArr = this.batteryInformation.BatteryAuthenticationStatus;
                // Entries are lower-cased before matching, and the first entry with either marker
                // stops the scan. Within one entry the first marker is tested first, so an entry
                // with both reports authentic.
                for (int index = 0; index < resultArr.Count; index++)
                {
                    LogOut.Normal(0, StringTable.GetString256() + index.ToString() + StringTable.GetString257() + resultArr[index].ToString() + StringTable.GetString166());

                    if (resultArr[index].ToString().ToLower().Contains(StringTable.GetString258()))
                    {
                        CountrefeitStatus = false;
                        AuthenticationSucceeded = true;
                        break;
                    }

                    if (resultArr[index].ToString().ToLower().Contains(StringTable.GetString259()))
                    {
                        CountrefeitStatus = true;
                        AuthenticationSucceeded = true;
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                LogOut.Normal(0, StringTable.GetString260());
            }

            LogOut.Normal(0, StringTable.GetString261() + CountrefeitStatus.ToString() + StringTable.GetString262());

            return AuthenticationSucceeded;
        }

        /// <summary>
        /// Get Battery Health Manager Setting.
        /// </summary>
        /// <returns>
        /// BatteryManagerSetting.
        /// </returns>
        private async Task<int> GetBatteryHealthManagerAsync()
        {
            try
            {
                JArray resultArr = new JArray();
                resultArr = this.batteryInformation.BatteryHealthManager;
                if (resultArr.Count > 0)
                {
                    // Reads one named property of the first row, lower-cased, as a comma-separated
                    // list.
                    string s = ((string)resultArr[0][StringTable.GetString852()]).ToLower();
                    string BatteryHealthManagerSetting = string.Empty;
                    LogOut.Normal(0, StringTable.GetString853() + s);
                    // Keeps the first trimmed token that starts with the fixed prefix. With none,
                    // the stored text is empty and the method falls through to 3.
                    foreach (string token in s.ToString().Split(','))
                    {
                        string currentToken = token.Trim();
                        if (currentToken.StartsWith(StringTable.GetString817()))
                        {
                            BatteryHealthManagerSetting = currentToken;
                            break;
                        }
                    }
                    this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr = BatteryHealthManagerSetting;
                    string BatteryHealthManagerSettingStrLower = BatteryHealthManagerSetting.Trim().ToLowerInvariant();
                    LogOut.Normal(0, StringTable.GetString854() + this.m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr + StringTable.GetString166());
                    // Groups are tested in the order 2, 1, 0, 4, so a token matching markers from
                    // two groups takes the earlier group's value.
                    if (BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString855()) ||
                        BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString856()) ||
                        BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString857()) ||
                        BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString858()))
                    {
                        return 2;
                    }
                    else if (BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString859()) ||
                              BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString860()) ||
                              BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString861()))
                    {
                        return 1;
                    }
                    else if (BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString862()))
                    {
                        return 0;
                    }
                    else if (BatteryHealthManagerSettingStrLower.Contains(StringTable.GetString863()))
                    {
                        return 4;
                    }
                }

                // 3 is the no-answer value and is also returned for any exception;
                // EvaluateBatteryCharging skips the health manager rule for it.
                return 3;
            }
            catch (Exception)
            {
                return 3;
            }
        }

        /// <summary>
        /// Checks whether the system ID belongs to the systems with customized battery capacity.
        /// </summary>
        /// <param name="systemId">systemId.</param>
        /// <returns>Bool.</returns>
        private static bool IsCustomCapacitySystem(string systemId)
        {
            int nSystemId;
            try
            {
                // System IDs are parsed as hexadecimal, so "8E91" gives 0x8E91, which is in the
                // list. Text that is not hex, or too large for an int, returns false instead of
                // throwing.
                nSystemId = Convert.ToInt32(systemId, 16);
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }

            return nSystemId == HP_SYSTEM_ID_CASHMEREQ || nSystemId == HP_SYSTEM_ID_DIVINITY || nSystemId == HP_SYSTEM_ID_ANDAZ ||
                nSystemId == HP_SYSTEM_ID_ANDAZ_DF || nSystemId == 0x8F03 || nSystemId == HP_SYSTEM_ID_DOLCELATTE;
        }

        /// <summary>
        /// Reads the low temperature state of a battery.
        /// </summary>
        /// <param name="BatteryIndex">BatteryIndex.</param>
        /// <returns>Bool.</returns>
        private async Task<bool> GetBatteryLowTempAsync(int BatteryIndex)
        {
            bool bLowTemp = false;
            try
            {
                JArray resultArr = new JArray();
                resultArr = this.batteryInformation.BatteryLowTemp;
                if (resultArr.Count > 0)
                {
                    // One text value covers all batteries, and each index from 0 to 2 has its own
                    // marker. Any other index gives false.
                    string s = (string)resultArr[0];

                    switch (BatteryIndex)
                    {
                        case 2:
                            if (s.Contains(StringTable.GetString864()))
                            {
                                bLowTemp = true;
                            }

                            break;

                        case 1:
                            if (s.Contains(StringTable.GetString865()))
                            {
                                bLowTemp = true;
                            }

                            break;

                        case 0:
                            if (s.Contains(StringTable.GetString866()))
                            {
                                bLowTemp = true;
                            }

                            break;

                        default:
                            bLowTemp = false;
                            break;
                    }
                }
            }
            catch
            {
                // A missing array or a value that is not a string gives false, the same as no low
                // temperature.
                bLowTemp = false;
            }

            return bLowTemp;
        }

        /// <summary>
        /// Reads the battery data.
        /// </summary>
        /// <param name="BatteryIndex">
        /// BatteryIndex.
        /// </param>
        /// <returns>
        /// Task.
        /// </returns>
        internal async Task<JObject> GetBatteryDataAsync(int BatteryIndex)
        {
            // The information object reads only the battery it was made for, so another index is
            // read through a new object of the same kind made for that battery.
            if (BatteryIndex != this.nBatteryNumber)
            {
                if (this.batteryInformation is HPQWMIBattSystemInformation)
                {
                    return new HPQWMIBattSystemInformation(BatteryIndex).BatteryData;
                }

                if (this.batteryInformation is FusionBattSystemInformation)
                {
                    return new FusionBattSystemInformation(BatteryIndex).BatteryData;
                }
            }

            // For the instance's own index, and for any information type other than the two above,
            // the object passed to the constructor is read.
            return this.batteryInformation.BatteryData;
        }

        /// <summary>
        /// Checks whether the system ID belongs to the systems with battery care limits.
        /// </summary>
        /// <param name="systemId">systemId.</param>
        /// <returns>Bool.</returns>
        private static bool IsBatteryCareSystem(string systemId)
        {
            // Compares the system ID text exactly against three table strings. Unlike the
            // hexadecimal parse in IsCustomCapacitySystem, case and leading zeros matter here.
            if (systemId == StringTable.GetString263() || systemId == StringTable.GetString264() || systemId == StringTable.GetString265())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Parses the battery capacity buffer.
        /// </summary>
        /// <param name="arrayData">
        /// arrayData.
        /// </param>
        /// <param name="BatteryData">
        /// BatteryData.
        /// </param>
        /// <param name="BatteryInfo">
        /// BatteryInfo.
        /// </param>
        /// <returns>
        /// Bool.
        /// </returns>
        private bool ParseBatteryBuffer(byte[] arrayData, ref BatteryData BatteryData, ref BatteryInfo BatteryInfo)
        {
            // Bytes 0 to 27 hold fourteen little-endian 16-bit values, low byte first, so 0x10
            // then 0x27 gives 0x2710 = 10000. The cast to short makes values of 0x8000 and above
            // negative.
            BatteryInfo.DesignCapacity = (short)((arrayData[1] << 8) | arrayData[0]);
            BatteryInfo.FullChargeCapacity = (short)((arrayData[3] << 8) | arrayData[2]);
            // RemainingCapacity has no cast to short, so it stays within 0 to 65535 while the
            // other fields are signed.
            BatteryData.RemainingCapacity = ((arrayData[5] << 8) | arrayData[4]);
            BatteryInfo.MaxError = (short)((arrayData[7] << 8) | arrayData[6]);
            BatteryInfo.CycleCount = (short)((arrayData[9] << 8) | arrayData[8]);
            BatteryInfo.Temperature = (short)((arrayData[11] << 8) | arrayData[10]);
            BatteryInfo.Voltage = (short)((arrayData[13] << 8) | arrayData[12]);
            BatteryInfo.Current = (short)((arrayData[15] << 8) | arrayData[14]);
            BatteryInfo.DesignVoltage = (short)((arrayData[17] << 8) | arrayData[16]);
            BatteryInfo.StatusWord = (short)((arrayData[19] << 8) | arrayData[18]);
            BatteryInfo.CellVoltage1 = (short)((arrayData[21] << 8) | arrayData[20]);
            BatteryInfo.CellVoltage2 = (short)((arrayData[23] << 8) | arrayData[22]);
            BatteryInfo.CellVoltage3 = (short)((arrayData[25] << 8) | arrayData[24]);
            BatteryInfo.CellVoltage4 = (short)((arrayData[27] << 8) | arrayData[26]);

            // Text fields follow at fixed offsets: serial number 28 to 43, manufacturer 44 to 61
            // and label 62 to 77, each ASCII with NUL padding trimmed from both ends. The log
            // shows the untrimmed text, and the buffer needs at least 78 bytes.
            String strSerialNumber = System.Text.Encoding.ASCII.GetString(arrayData, 28, 16);
            BatteryData.SerialNumber = strSerialNumber.Trim('\0');
            LogOut.Normal(0, StringTable.GetString266() + strSerialNumber);

            String strManufacturer = System.Text.Encoding.ASCII.GetString(arrayData, 44, 18);
            BatteryData.Manufacturer = strManufacturer.Trim('\0');
            LogOut.Normal(0, StringTable.GetString232() + strManufacturer);

            String strCTLabelnum = System.Text.Encoding.ASCII.GetString(arrayData, 62, 16);
            BatteryData.CTLabel = strCTLabelnum.Trim('\0');
            LogOut.Normal(0, StringTable.GetString267() + strCTLabelnum);

            return false;
        }

        /// <summary>
        /// Reads the smart adapter status.
        /// </summary>
        /// <param name="nBmRating">
        /// nBmRating.
        /// </param>
        /// <returns>
        /// Bool.
        /// </returns>
        internal bool TryReadChargeControlStatus(ref int nBmRating)
        {
            bool bSuccss = false;
            // Runs the reader on the thread pool and blocks until it finishes. An exception inside
            // surfaces from Wait wrapped in an AggregateException.
            var BmRatingResultObj = Task.Run(() => this.GetSmartAdapterStatusAsync());
            BmRatingResultObj.Wait();
            if (BmRatingResultObj.Result != null)
            {
                ulong ulDWord = 255;
                // ToObject<byte[]> turns the Base64 data into bytes. Fewer than four bytes make
                // ConvertByteToWord fail, and the method then returns false.
                bSuccss = ConvertByteToWord(BmRatingResultObj.Result[StringTable.GetString17()].ToObject<byte[]>(), ref ulDWord);

                if (!bSuccss)
                {
                    bSuccss = false;//Byte convertion failed!
                }
                else
                {
                    nBmRating = (int)ulDWord;

                    // Ratings 0, 2, 3 and 4 count as a failed adapter check. Any other value, for
                    // example 1, counts as OK.
                    switch (nBmRating)
                    {
                        case 0:
                        case 2:
                        case 3:
                        case 4:
                            bSuccss = false;//error
                            break;
                        default:
                            bSuccss = true;
                            break;
                    }
                }
            }

            return bSuccss;
        }

        /// <summary>
        /// Converts four little endian bytes to a word.
        /// </summary>
        /// <param name="arrayData">
        /// arrayData.
        /// </param>
        /// <param name="ulWord">
        /// ulWord.
        /// </param>
        /// <returns>
        /// Bool.
        /// </returns>
        public static bool ConvertByteToWord(byte[] arrayData, ref ulong ulWord)
        {
            bool success = false;

            try
            {
                // Builds the value from byte 3 down to byte 0, so {0x01, 0x02, 0, 0} gives 0x0201
                // = 513. Bytes past index 3 are ignored.
                ulWord = arrayData[3];
                ulWord <<= 8;
                ulWord |= arrayData[2];
                ulWord <<= 8;
                ulWord |= arrayData[1];
                ulWord <<= 8;
                ulWord |= arrayData[0];
                success = true;
            }
            catch (System.Exception)
            {
                // A null array, or one without index 3, throws before the first assignment, so
                // ulWord keeps its previous value and false is returned.
                return success;
            }

            return success;
        }

        /// <summary>
        /// Battery caremode.
        /// </summary>
        /// <returns>
        /// Task.
        /// </returns>
        private async Task<int> GetBatteryCareFunctionAsync()
        {
            try
            {
                JArray resultArr = new JArray();
                resultArr = this.batteryInformation.BatteryCareFunction;

                if (resultArr.Count > 0)
                {
                    // Markers are tested in the order 100, 80, 50, so text holding more than one
                    // marker takes the first.
                    string s = (string)resultArr[0];
                    if (s.Contains(StringTable.GetString849()))
                    {
                        return 100;
                    }
                    else if (s.Contains(StringTable.GetString850()))
                    {
                        return 80;
                    }
                    else if (s.Contains(StringTable.GetString851()))
                    {
                        return 50;
                    }
                }

                // -1 means no recognized care setting, and it makes ApplyBatteryCareLimit skip
                // both limits.
                return -1;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Get Current status of Adaptive Battery Extender from WMI class.
        /// </summary>
        /// <returns>return the value of row 0, colum 0.</returns>
        private async Task<int> GetAdaptiveBatteryExtenderStatusAsync()
        {
            try
            {
                JArray resultArr = new JArray();
                resultArr = this.batteryInformation.AdaptiveBatteryExtenderStatus;
                if (resultArr != null && resultArr.Count > 0)
                {
                    // First is the same element as index 0 here, so this reader matches the other
                    // status reader apart from its markers.
                    string s = resultArr.First?.ToString();
                    if (!string.IsNullOrEmpty(s))
                    {
                        if (s.Contains(StringTable.GetString842()))
                        {
                            return 1;
                        }
                        else if (s.Contains(StringTable.GetString843()))
                        {
                            return 2;
                        }
                    }
                }
                return 0;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the family type of a family ID.
        /// </summary>
        /// <param name="familyId">familyId.</param>
        /// <returns>Int.</returns>
        internal int GetFamilyType(string familyId)
        {
            int familyType;
            // The table is rebuilt on every call. Lookup is an exact, case-sensitive match of the
            // trimmed family ID, and anything else gives 12.
            Dictionary<string, int> familyTypes = new Dictionary<string, int>();
            familyTypes.Add(StringTable.GetString268(), 1);
            familyTypes.Add(StringTable.GetString269(), 2);
            familyTypes.Add(StringTable.GetString270(), 2);
            familyTypes.Add(StringTable.GetString271(), 2);
            familyTypes.Add(StringTable.GetString272(), 2);
            familyTypes.Add(StringTable.GetString273(), 3);
            familyTypes.Add(StringTable.GetString274(), 4);
            familyTypes.Add(StringTable.GetString275(), 4);
            familyTypes.Add(StringTable.GetString276(), 4);
            familyTypes.Add(StringTable.GetString277(), 5);
            familyTypes.Add(StringTable.GetString278(), 2);
            familyTypes.Add(StringTable.GetString279(), 6);
            familyTypes.Add(StringTable.GetString280(), 7);
            familyTypes.Add(StringTable.GetString281(), 8);
            familyTypes.Add(StringTable.GetString282(), 10);
            familyTypes.Add(StringTable.GetString283(), 9);
            familyTypes.Add(StringTable.GetString284(), 1);
            familyTypes.Add(StringTable.GetString285(), 11);
            familyTypes.Add(StringTable.GetString286(), 6);
            familyTypes.Add(StringTable.GetString287(), 2);

            if (familyTypes.ContainsKey(familyId))
            {
                familyType = familyTypes[familyId];
            }
            else
            {
                familyType = 12;
            }

            return familyType;
        }

        /// <summary>
        /// Gets the name of a family type.
        /// </summary>
        /// <param name="familyType">familyType.</param>
        /// <returns>String.</returns>
        internal string GetBatteryTypeName(int familyType)
        {
            string typeName;
            // Types 1 to 10 have their own names, while 11, 12 and any other value share the last
            // one.
            if (familyType == 1)
            {
                typeName = StringTable.GetString288();
            }
            else if (familyType == 2)
            {
                typeName = StringTable.GetString289();
            }
            else if (familyType == 3)
            {
                typeName = StringTable.GetString290();
            }
            else if (familyType == 4)
            {
                typeName = StringTable.GetString291();
            }
            else if (familyType == 5)
            {
                typeName = StringTable.GetString292();
            }
            else if (familyType == 6)
            {
                typeName = StringTable.GetString293();
            }
            else if (familyType == 7)
            {
                typeName = StringTable.GetString294();
            }
            else if (familyType == 8)
            {
                typeName = StringTable.GetString295();
            }
            else if (familyType == 9)
            {
                typeName = StringTable.GetString296();
            }
            else if (familyType == 10)
            {
                typeName = StringTable.GetString297();
            }
            else
            {
                typeName = StringTable.GetString298();
            }

            return typeName;
        }

        /// <summary>
        /// Gets the warranty length from the manufacturer code.
        /// </summary>
        /// <param name="manufacturer">manufacturer.</param>
        /// <returns>Short.</returns>
        private short GetWarrantyLength(string manufacturer)
        {
            short warrantyLength = 1;
            // Patterns are tried in order: three digits and a dash, two digits and a dash, a
            // leading BP (3 years), then any leading digit other than 0. The digit patterns take
            // the first digit as years, so "21-x" gives 2, and a leading 0 without a dash keeps
            // the default of 1.
            if (char.IsDigit(manufacturer[0]) && char.IsDigit(manufacturer[1]) && char.IsDigit(manufacturer[2]) && manufacturer[3] == '-')
            {
                warrantyLength = (short)(manufacturer[0] - '0');
            }
            else if (char.IsDigit(manufacturer[0]) && char.IsDigit(manufacturer[1]) && manufacturer[2] == '-')
            {
                warrantyLength = (short)(manufacturer[0] - '0');
            }
            else if (manufacturer[0] == 'B' && manufacturer[1] == 'P')
            {
                warrantyLength = 3;
            }
            else if (char.IsDigit(manufacturer[0]) && manufacturer[0] != '0')
            {
                warrantyLength = (short)(manufacturer[0] - '0');
            }

            // A first digit of 8 is reported as 3 years.
            if (warrantyLength == 8)
            {
                warrantyLength = 3;
            }

            return warrantyLength;
        }

        /// <summary>
        /// Gets the design cycle count from the manufacturer code.
        /// </summary>
        /// <param name="manufacturer">manufacturer.</param>
        /// <returns>Short.</returns>
        private short GetDesignCycleCount(string manufacturer)
        {
            short designCycleCount = 300;
            // For three digits and a dash, the third digit picks the count. A third digit outside
            // 1, 2, 3, 5 and 8 falls through to the later rules, so "214-" ends at the
            // leading-digit rule and gets 600 from its first digit.
            if (char.IsDigit(manufacturer[0]) && char.IsDigit(manufacturer[1]) && char.IsDigit(manufacturer[2]) && manufacturer[3] == '-')
            {
                if (manufacturer[2] == '1')
                {
                    return 300;
                }

                if (manufacturer[2] == '2')
                {
                    return 600;
                }

                if (manufacturer[2] == '3')
                {
                    return 1000;
                }

                if (manufacturer[2] == '5')
                {
                    return 500;
                }

                if (manufacturer[2] == '8')
                {
                    return 1000;
                }
            }

            // Two digits and a dash use the first digit, with the same mapping.
            if (char.IsDigit(manufacturer[0]) && char.IsDigit(manufacturer[1]) && manufacturer[2] == '-')
            {
                if (manufacturer[0] == '1')
                {
                    return 300;
                }

                if (manufacturer[0] == '2')
                {
                    return 600;
                }

                if (manufacturer[0] == '3')
                {
                    return 1000;
                }

                if (manufacturer[0] == '5')
                {
                    return 500;
                }

                if (manufacturer[0] == '8')
                {
                    return 1000;
                }
            }

            if (manufacturer[0] == 'B' && manufacturer[1] == 'P')
            {
                return 1000;
            }

            // The leading-digit rule also catches strings without a dash. Digits outside the
            // mapping, such as 4 or 9, keep the default of 300.
            if (char.IsDigit(manufacturer[0]) && manufacturer[0] != '0')
            {
                if (manufacturer[0] == '1')
                {
                    return 300;
                }

                if (manufacturer[0] == '2')
                {
                    return 600;
                }

                if (manufacturer[0] == '3')
                {
                    return 1000;
                }

                if (manufacturer[0] == '5')
                {
                    return 500;
                }

                if (manufacturer[0] == '8')
                {
                    return 1000;
                }
            }

            return designCycleCount;
        }

        /// <summary>
        /// Gets the calibration type from the manufacturer code and the system ID.
        /// </summary>
        /// <param name="manufacturer">manufacturer.</param>
        /// <param name="systemId">systemId.</param>
        /// <returns>Short.</returns>
        private short GetCalibrationType(string manufacturer, string systemId)
        {
            short calibrationType = 4;
            // The digit patterns return the second character as a number, so "312-" gives 1; the
            // default is 4.
            if (char.IsDigit(manufacturer[0]) && char.IsDigit(manufacturer[1]) && char.IsDigit(manufacturer[2]) && manufacturer[3] == '-')
            {
                calibrationType = (short)(manufacturer[1] - '0');
                return calibrationType;
            }

            if (char.IsDigit(manufacturer[0]) && char.IsDigit(manufacturer[1]) && manufacturer[2] == '-')
            {
                calibrationType = (short)(manufacturer[1] - '0');
                return calibrationType;
            }

            if (char.IsDigit(manufacturer[0]) && manufacturer[0] != '0')
            {
                calibrationType = (short)(manufacturer[1] - '0');
                return calibrationType;
            }

            // Names not caught by a digit pattern are looked up first by manufacturer alone, then
            // by manufacturer and system ID together. The first match wins.
            for (int index = 0; index < BatteryVoltageRules.SysDiagsManufacturerOnlyType.Count; index++)
            {
                if (manufacturer == BatteryVoltageRules.SysDiagsManufacturerOnlyType[index].ManufacturerName)
                {
                    calibrationType = BatteryVoltageRules.SysDiagsManufacturerOnlyType[index].Type;
                    return calibrationType;
                }
            }

            for (int index = 0; index < BatteryVoltageRules.SysDiagsBatteriesType.Count; index++)
            {
                if (manufacturer == BatteryVoltageRules.SysDiagsBatteriesType[index].ManufacturerName && systemId == BatteryVoltageRules.SysDiagsBatteriesType[index].SystemID)
                {
                    calibrationType = BatteryVoltageRules.SysDiagsBatteriesType[index].Type;
                    return calibrationType;
                }
            }

            return calibrationType;
        }

        /// <summary>
        /// Checks the pack voltage against the limits of the design voltage.
        /// </summary>
        /// <param name="designVoltage">designVoltage.</param>
        /// <param name="voltage">voltage.</param>
        /// <param name="current">current.</param>
        /// <returns>0, 70 for over voltage or 72 for under voltage.</returns>
        private static ushort CheckPackVoltage(short designVoltage, short voltage, short current)
        {
            // Design voltages with their own limits. UpperVoltage and LowerVoltage are cast to
            // ushort when compared, so 18482.4 acts as 18482.
            BatteryDesignPackInfo[] packInfos = new BatteryDesignPackInfo[]
            {
                new BatteryDesignPackInfo { DesignVoltage = 14240, UpperVoltage = 17440, LowerVoltage = 9840, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 15400, UpperVoltage = 18482.4, LowerVoltage = 11160, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 15440, UpperVoltage = 18000, LowerVoltage = 11160, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 15520, UpperVoltage = 18040, LowerVoltage = 8700, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 15560, UpperVoltage = 18420, LowerVoltage = 8700, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 10680, UpperVoltage = 13080, LowerVoltage = 7380, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11250, UpperVoltage = 13464, LowerVoltage = 8370, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11280, UpperVoltage = 13311, LowerVoltage = 8370, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11340, UpperVoltage = 13617, LowerVoltage = 8370, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11400, UpperVoltage = 13464, LowerVoltage = 8370, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11550, UpperVoltage = 13464, LowerVoltage = 8370, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11580, UpperVoltage = 13555.8, LowerVoltage = 8370, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11640, UpperVoltage = 13500, LowerVoltage = 7650, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11670, UpperVoltage = 13708.8, LowerVoltage = 8370, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 11700, UpperVoltage = 13800.6, LowerVoltage = 8370, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 7120, UpperVoltage = 8720, LowerVoltage = 4920, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 7700, UpperVoltage = 8976, LowerVoltage = 5580, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 7720, UpperVoltage = 9037.2, LowerVoltage = 5580, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 7800, UpperVoltage = 9200.4, LowerVoltage = 5580, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 3560, UpperVoltage = 4360, LowerVoltage = 2460, Current = 500 },
                new BatteryDesignPackInfo { DesignVoltage = 3850, UpperVoltage = 4500, LowerVoltage = 2550, Current = 500 },
            };

            // An exact design voltage match decides the result on its own, and the range rules
            // below are not reached. For example, design 11400 with 13500 measured is above 13464
            // and returns 70.
            for (int index = 0; index < packInfos.Length; index++)
            {
                if (designVoltage == packInfos[index].DesignVoltage)
                {
                    if (voltage > (ushort)packInfos[index].UpperVoltage)
                    {
                        return 70;
                    }

                    // An under-voltage finding also needs current above the entry's 500, so a low
                    // voltage with little current returns 0.
                    if (voltage < (ushort)packInfos[index].LowerVoltage && current > packInfos[index].Current)
                    {
                        return 72;
                    }

                    return 0;
                }
            }

            // Range rules for design voltages not in the table. Each range returns only on a
            // finding, so a value in no range, or a normal reading, returns 0.
            if (designVoltage >= 12000 && designVoltage < 15520)
            {
                if (voltage > 17600)
                {
                    return 70;
                }

                if (voltage < 10000 && current > 500)
                {
                    return 72;
                }
            }

            if (designVoltage >= 10800 && designVoltage <= 11400)
            {
                if (voltage > 13200)
                {
                    return 70;
                }

                if (voltage < 7500 && current > 500)
                {
                    return 72;
                }
            }

            if (designVoltage >= 7200 && designVoltage <= 7600)
            {
                if (voltage > 8800)
                {
                    return 70;
                }

                if (voltage < 5000 && current > 500)
                {
                    return 72;
                }
            }

            if (designVoltage >= 3600 && designVoltage <= 3800)
            {
                if (voltage > 4400)
                {
                    return 70;
                }

                if (voltage < 2500 && current > 500)
                {
                    return 72;
                }
            }

            return 0;
        }

        /// <summary>
        /// Evaluates the battery logic test.
        /// </summary>
        /// <param name="batteryInfo">batteryInfo.</param>
        /// <param name="bACPowerOn">bACPowerOn.</param>
        /// <param name="nChargeCapacity">nChargeCapacity.</param>
        /// <param name="bChargeTest">bChargeTest.</param>
        /// <param name="bBatteryCharge">bBatteryCharge.</param>
        /// <param name="bChargeTempOk">bChargeTempOk.</param>
        /// <param name="bDeepDischarge">bDeepDischarge.</param>
        /// <param name="bLowVoltageDisable">bLowVoltageDisable.</param>
        /// <param name="bBatteryLowTemp">bBatteryLowTemp.</param>
        /// <param name="nBatteryCount">nBatteryCount.</param>
        /// <returns>Result code.</returns>
        private short EvaluateLogicTest(BatteryInfo batteryInfo, bool bACPowerOn, short nChargeCapacity, bool bChargeTest, bool bBatteryCharge,
            bool bChargeTempOk, bool bDeepDischarge, bool bLowVoltageDisable, bool bBatteryLowTemp, short nBatteryCount)
        {
            LogOut.Normal(0, StringTable.GetString299());

            // Checks run in a fixed order and the first finding returns, so over-temperature (65)
            // hides every later result.
            if (batteryInfo.Temperature > 80)
            {
                LogOut.Normal(0, StringTable.GetString300() + batteryInfo.Temperature.ToString() + StringTable.GetString301());
                return 65;
            }

            // With the alarm bit set and a temperature below 45, a battery flagged for low
            // temperature gets 5 and any other gets 65.
            if ((batteryInfo.StatusWord & 0x1000) != 0 && batteryInfo.Temperature < 45)
            {
                if (bBatteryLowTemp)
                {
                    LogOut.Normal(0, StringTable.GetString300() + batteryInfo.Temperature.ToString() + StringTable.GetString302());
                    return 5;
                }

                LogOut.Normal(0, StringTable.GetString300() + batteryInfo.Temperature.ToString() + StringTable.GetString303());
                return 65;
            }

            short nMinCell, nMaxCell;
            short nCellCount = 0;
            // The cell count comes from design voltage. Under 4000 means one cell with no
            // imbalance check; under 8000 means two cells read from CellVoltage3 and CellVoltage4.
            // Otherwise up to four cells are counted from the non-zero readings.
            if (batteryInfo.DesignVoltage < 4000)
            {
                nCellCount = 1;
                nMaxCell = 0;
                nMinCell = 0;
            }
            else if (batteryInfo.DesignVoltage < 8000)
            {
                nCellCount = 2;
                nMaxCell = batteryInfo.CellVoltage4;
                nMinCell = batteryInfo.CellVoltage3;
                if (batteryInfo.CellVoltage3 > batteryInfo.CellVoltage4)
                {
                    nMaxCell = batteryInfo.CellVoltage3;
                    nMinCell = batteryInfo.CellVoltage4;
                }
            }
            else
            {
                nMinCell = batteryInfo.CellVoltage1;
                if (batteryInfo.CellVoltage1 == 0)
                {
                    // A zero first cell starts the minimum at 30000, so it cannot be the lowest
                    // reading and is left out of the count.
                    nMinCell = 30000;
                }
                else
                {
                    nCellCount++;
                }

                if (batteryInfo.CellVoltage2 != 0)
                {
                    nCellCount++;
                    if (batteryInfo.CellVoltage2 < nMinCell)
                    {
                        nMinCell = batteryInfo.CellVoltage2;
                    }
                }
                else
                {
                    LogOut.Normal(0, StringTable.GetString304());
                    // A zero second or third cell reading returns 64 at once; only the fourth may
                    // be missing.
                    return 64;
                }

                if (batteryInfo.CellVoltage3 != 0)
                {
                    nCellCount++;
                    if (batteryInfo.CellVoltage3 < nMinCell)
                    {
                        nMinCell = batteryInfo.CellVoltage3;
                    }
                }
                else
                {
                    LogOut.Normal(0, StringTable.GetString305());
                    return 64;
                }

                if (batteryInfo.CellVoltage4 != 0)
                {
                    nCellCount++;
                    if (batteryInfo.CellVoltage4 < nMinCell)
                    {
                        nMinCell = batteryInfo.CellVoltage4;
                    }
                }

                nMaxCell = batteryInfo.CellVoltage1;
                if (batteryInfo.CellVoltage2 > nMaxCell)
                {
                    nMaxCell = batteryInfo.CellVoltage2;
                }

                if (batteryInfo.CellVoltage3 > nMaxCell)
                {
                    nMaxCell = batteryInfo.CellVoltage3;
                }

                if (batteryInfo.CellVoltage4 > nMaxCell)
                {
                    nMaxCell = batteryInfo.CellVoltage4;
                }
            }

            // Imbalance check. For example, cells 3900, 3800, 3350 and 0 give three cells, a
            // maximum of 3900 and a minimum of 3350, a spread of 550, which returns 64.
            if (nCellCount > 1 && nMaxCell - nMinCell > 500)
            {
                LogOut.Normal(0, StringTable.GetString306() + nMaxCell.ToString() + StringTable.GetString307() + nMinCell.ToString() + StringTable.GetString308());
                return 64;
            }

            // Design voltages outside all four ranges return 68; these are the same ranges
            // CheckBogusBatteryDesignVoltage uses.
            if (batteryInfo.DesignVoltage < 11990 || batteryInfo.DesignVoltage > 17810)
            {
                if (batteryInfo.DesignVoltage != 14240 && batteryInfo.DesignVoltage != 15400 && batteryInfo.DesignVoltage != 15440)
                {
                    if (batteryInfo.DesignVoltage < 10580 || batteryInfo.DesignVoltage > 11800)
                    {
                        if (batteryInfo.DesignVoltage != 10680 && batteryInfo.DesignVoltage != 11550 && batteryInfo.DesignVoltage != 11580 && batteryInfo.DesignVoltage != 11640)
                        {
                            if (batteryInfo.DesignVoltage < 7020 || batteryInfo.DesignVoltage > 7900)
                            {
                                if (batteryInfo.DesignVoltage != 7120 && batteryInfo.DesignVoltage != 7700 && batteryInfo.DesignVoltage != 7720)
                                {
                                    if (batteryInfo.DesignVoltage < 3460 || batteryInfo.DesignVoltage > 3950)
                                    {
                                        if (batteryInfo.DesignVoltage != 3560 && batteryInfo.DesignVoltage != 3850)
                                        {
                                            LogOut.Normal(0, StringTable.GetString309() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString310());
                                            return 68;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Each range needs a specific cell count: 4 for 11990 to 17810, 3 for 10580 to 11800,
            // 2 for 7020 to 7900 and 1 for 3460 to 3950. A mismatch returns 64, so design 11100
            // with four non-zero cells fails.
            if (batteryInfo.DesignVoltage >= 11990 && batteryInfo.DesignVoltage <= 17810 && nCellCount != 4)
            {
                LogOut.Normal(0, StringTable.GetString309() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString311() + nCellCount.ToString() + StringTable.GetString312());
                return 64;
            }

            if (batteryInfo.DesignVoltage >= 10580 && batteryInfo.DesignVoltage <= 11800 && nCellCount != 3)
            {
                LogOut.Normal(0, StringTable.GetString309() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString311() + nCellCount.ToString() + StringTable.GetString312());
                return 64;
            }

            if (batteryInfo.DesignVoltage >= 7020 && batteryInfo.DesignVoltage <= 7900 && nCellCount != 2)
            {
                LogOut.Normal(0, StringTable.GetString309() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString311() + nCellCount.ToString() + StringTable.GetString312());
                return 64;
            }

            if (batteryInfo.DesignVoltage >= 3460 && batteryInfo.DesignVoltage <= 3950 && nCellCount != 1)
            {
                LogOut.Normal(0, StringTable.GetString309() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString311() + nCellCount.ToString() + StringTable.GetString312());
                return 64;
            }

            // Charge-only checks, in the same order RunChargeTest uses: fuse (66), pack voltage
            // (72 or 70), then terminate charge without full status (69).
            if (bChargeTest)
            {
                // Masking with 0x4020 and comparing to 0x4000 means bit 14 set and bit 5 clear,
                // and this also requires zero current.
                if (batteryInfo.Current == 0 && (batteryInfo.StatusWord & BATT_STATUS_CHARGING_FUSE) == 0x4000)
                {
                    LogOut.Normal(0, StringTable.GetString313());
                    return 66;
                }

                short nPackResult = (short)CheckPackVoltage(batteryInfo.DesignVoltage, batteryInfo.Voltage, batteryInfo.Current);
                if (nPackResult == 72)
                {
                    LogOut.Normal(0, StringTable.GetString314() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString315() + batteryInfo.Voltage.ToString() + StringTable.GetString316() + batteryInfo.Current.ToString() + StringTable.GetString317());
                    return nPackResult;
                }

                if (nPackResult == 70)
                {
                    LogOut.Normal(0, StringTable.GetString318() + batteryInfo.Voltage.ToString() + StringTable.GetString319() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString320());
                    return nPackResult;
                }

                // Bit 0x40 set and bit 0x20 clear, with current below 10000, gives 69.
                if (batteryInfo.Current < 10000 && (batteryInfo.StatusWord & 0x40) != 0 && (batteryInfo.StatusWord & 0x20) == 0)
                {
                    LogOut.Normal(0, StringTable.GetString321() + batteryInfo.Current.ToString() + StringTable.GetString322());
                    return 69;
                }
            }

            // A full charge capacity above 110 percent of design returns 71; for example, 5600
            // against 5000 gives 56000 > 55000.
            if (batteryInfo.FullChargeCapacity * 10 > batteryInfo.DesignCapacity * 11)
            {
                LogOut.Normal(0, StringTable.GetString323() + batteryInfo.FullChargeCapacity.ToString() + StringTable.GetString324() + batteryInfo.DesignCapacity.ToString() + StringTable.GetString325());
                return 71;
            }

            // Each capacity band checks its causes in the same order. Low temperature gives 5 and
            // low voltage disable gives 73. After that the band code is increased by 1 for AC off,
            // 2 for not charging with more than one battery, 3 for temperature and 4 for deep
            // discharge, or used as is otherwise. Max error above 5 uses band 32.
            if (batteryInfo.MaxError > 5)
            {
                if (bBatteryLowTemp)
                {
                    LogOut.Normal(0, StringTable.GetString326() + batteryInfo.MaxError.ToString() + StringTable.GetString327());
                    return 5;
                }

                if (bLowVoltageDisable)
                {
                    LogOut.Normal(0, StringTable.GetString328() + batteryInfo.MaxError.ToString() + StringTable.GetString327());
                    return 73;
                }

                if (!bACPowerOn)
                {
                    LogOut.Normal(0, StringTable.GetString329() + batteryInfo.MaxError.ToString() + StringTable.GetString327());
                    return 33;
                }

                if (!bBatteryCharge && nBatteryCount > 1)
                {
                    LogOut.Normal(0, StringTable.GetString330() + batteryInfo.MaxError.ToString() + StringTable.GetString327());
                    return 34;
                }

                if (!bChargeTempOk)
                {
                    LogOut.Normal(0, StringTable.GetString331() + batteryInfo.MaxError.ToString() + StringTable.GetString327());
                    return 35;
                }

                if (bDeepDischarge)
                {
                    LogOut.Normal(0, StringTable.GetString332() + batteryInfo.MaxError.ToString() + StringTable.GetString327());
                    return 36;
                }

                LogOut.Normal(0, StringTable.GetString333() + batteryInfo.MaxError.ToString() + StringTable.GetString327());
                return 32;
            }

            // Charge capacity from 25 to 49 percent uses band 48.
            if (nChargeCapacity >= 25 && nChargeCapacity < 50)
            {
                if (bBatteryLowTemp)
                {
                    LogOut.Normal(0, StringTable.GetString334() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 5;
                }

                if (bLowVoltageDisable)
                {
                    LogOut.Normal(0, StringTable.GetString336() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 73;
                }

                if (!bACPowerOn)
                {
                    LogOut.Normal(0, StringTable.GetString337() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 49;
                }

                if (!bBatteryCharge && nBatteryCount > 1)
                {
                    LogOut.Normal(0, StringTable.GetString338() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 50;
                }

                if (!bChargeTempOk)
                {
                    LogOut.Normal(0, StringTable.GetString339() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 51;
                }

                if (bDeepDischarge)
                {
                    LogOut.Normal(0, StringTable.GetString340() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 52;
                }

                LogOut.Normal(0, StringTable.GetString341() + nChargeCapacity.ToString() + StringTable.GetString335());
                return 48;
            }

            // Charge capacity below 25 percent uses band 112.
            if (nChargeCapacity < 25)
            {
                if (bBatteryLowTemp)
                {
                    LogOut.Normal(0, StringTable.GetString342() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 5;
                }

                if (bLowVoltageDisable)
                {
                    LogOut.Normal(0, StringTable.GetString343() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 73;
                }

                if (!bACPowerOn)
                {
                    LogOut.Normal(0, StringTable.GetString344() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 113;
                }

                if (!bBatteryCharge && nBatteryCount > 1)
                {
                    LogOut.Normal(0, StringTable.GetString345() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 114;
                }

                if (!bChargeTempOk)
                {
                    LogOut.Normal(0, StringTable.GetString346() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 115;
                }

                if (bDeepDischarge)
                {
                    LogOut.Normal(0, StringTable.GetString347() + nChargeCapacity.ToString() + StringTable.GetString335());
                    return 116;
                }

                LogOut.Normal(0, StringTable.GetString348() + nChargeCapacity.ToString() + StringTable.GetString335());
                return 112;
            }

            // A healthy capacity uses band 0, so a result of 0 means every check passed.
            if (bBatteryLowTemp)
            {
                LogOut.Normal(0, StringTable.GetString349());
                return 5;
            }

            if (bLowVoltageDisable)
            {
                LogOut.Normal(0, StringTable.GetString350());
                return 73;
            }

            if (!bACPowerOn)
            {
                LogOut.Normal(0, StringTable.GetString351());
                return 1;
            }

            if (!bBatteryCharge && nBatteryCount > 1)
            {
                LogOut.Normal(0, StringTable.GetString352());
                return 2;
            }

            if (!bChargeTempOk)
            {
                LogOut.Normal(0, StringTable.GetString353());
                return 3;
            }

            if (bDeepDischarge)
            {
                LogOut.Normal(0, StringTable.GetString354());
                return 4;
            }

            LogOut.Normal(0, StringTable.GetString355());
            return 0;
        }

        /// <summary>
        /// Reads the battery charge control override.
        /// </summary>
        /// <param name="nChargeControl">nChargeControl.</param>
        /// <returns>Bool.</returns>
        private bool TryReadChargeControlOverride(ref int nChargeControl)
        {
            bool success = false;
            // Blocks on the reader the same way TryReadChargeControlStatus does. A missing error
            // key makes the int cast throw out of this method.
            var ChargeControlResultObj = Task.Run(() => this.GetBatteryChargeControlOverrideAsync());
            ChargeControlResultObj.Wait();
            if ((int)ChargeControlResultObj.Result[StringTable.GetString18()] == 0 &&
              (string)ChargeControlResultObj.Result[StringTable.GetString17()] != string.Empty)
            {
                string retStr = (string)ChargeControlResultObj.Result[StringTable.GetString17()];
                byte[] ChargeControlBuffer = new byte[4];

                ChargeControlBuffer = Convert.FromBase64String(retStr);
                if (ChargeControlBuffer.Length != 0)
                {
                    // Little-endian four-byte value. An empty buffer gives -1, and success is
                    // still reported.
                    nChargeControl = ChargeControlBuffer[0] | (ChargeControlBuffer[1] << 8) | (ChargeControlBuffer[2] << 16) | (ChargeControlBuffer[3] << 24);
                }
                else
                {
                    nChargeControl = -1;
                }

                success = true;
            }

            return success;
        }

        /// <summary>
        /// Gets the text of the adaptive battery optimizer settings.
        /// </summary>
        /// <param name="nAdaptiveSetting">nAdaptiveSetting.</param>
        /// <param name="nAdaptiveStatus">nAdaptiveStatus.</param>
        /// <returns>String.</returns>
        private string GetAdaptiveOptimizerText(int nAdaptiveSetting, int nAdaptiveStatus)
        {
            string optimizerText;
            // Setting 0 has one text whatever the status. Setting 1, and every other setting, each
            // have two texts chosen by whether the status is 1.
            if (nAdaptiveSetting == 0)
            {
                optimizerText = StringTable.GetString356();
            }
            else if (nAdaptiveSetting == 1)
            {
                if (nAdaptiveStatus == 1)
                {
                    optimizerText = StringTable.GetString357();
                }
                else
                {
                    optimizerText = StringTable.GetString358();
                }
            }
            else if (nAdaptiveStatus == 1)
            {
                optimizerText = StringTable.GetString359();
            }
            else
            {
                optimizerText = StringTable.GetString360();
            }

            return optimizerText;
        }

        /// <summary>
        /// Gets the WinDiags code of a battery test result.
        /// </summary>
        /// <param name="deviceInstance">deviceInstance.</param>
        /// <param name="uiOverallTestResult">uiOverallTestResult.</param>
        /// <param name="nonHPBatteryDetection">nonHPBatteryDetection.</param>
        /// <returns>Int.</returns>
        public static int GetWinDiagsCodeFromBatteryInternalResult(int deviceInstance, uint uiOverallTestResult, uint nonHPBatteryDetection)
        {
            int winDiagsCode = -1;
            // Each finding has a base, and the battery index is added to it. The bases are three
            // apart, so indexes 0 to 2 stay distinct: 65 on battery 1 gives 1559. Several findings
            // share 1537, and any other result gives -1.
            switch (uiOverallTestResult)
            {
                case 65:
                    winDiagsCode = 1558 + deviceInstance;
                    break;
                case 66:
                    winDiagsCode = 1561 + deviceInstance;
                    break;
                case 69:
                    winDiagsCode = 1564 + deviceInstance;
                    break;
                case 71:
                    winDiagsCode = 1567 + deviceInstance;
                    break;
                case 64:
                    winDiagsCode = 1576 + deviceInstance;
                    break;
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                    winDiagsCode = 1570 + deviceInstance;
                    break;
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                    winDiagsCode = 1573 + deviceInstance;
                    break;
                case 68:
                case 70:
                case 72:
                case 73:
                    winDiagsCode = 1537 + deviceInstance;
                    break;
                case 4:
                case 36:
                    winDiagsCode = 1537 + deviceInstance;
                    break;
                case 32:
                    winDiagsCode = 1537 + deviceInstance;
                    break;
                default:
                    winDiagsCode = -1;
                    break;
            }

            // A non-authentic battery overrides any finding with 1552 plus the index.
            if (nonHPBatteryDetection == 1)
            {
                winDiagsCode = 1552 + deviceInstance;
            }

            return winDiagsCode;
        }

        /// <summary>
        /// Gets the local code of a battery test result.
        /// </summary>
        /// <param name="deviceInstance">deviceInstance.</param>
        /// <param name="uiOverallTestResult">uiOverallTestResult.</param>
        /// <param name="nonHPBatteryDetection">nonHPBatteryDetection.</param>
        /// <returns>Int.</returns>
        public static int GetLocalCodeFromBatteryInternalResult(int deviceInstance, uint uiOverallTestResult, uint nonHPBatteryDetection)
        {
            int localCode = -1;
            // Same grouping as GetWinDiagsCodeFromBatteryInternalResult, with bases from 14001: 65
            // on battery 1 gives 14012. Unlisted results, including 0, give -1.
            switch (uiOverallTestResult)
            {
                case 65:
                    localCode = 14011 + deviceInstance;
                    break;
                case 66:
                    localCode = 14014 + deviceInstance;
                    break;
                case 69:
                    localCode = 14017 + deviceInstance;
                    break;
                case 71:
                    localCode = 14020 + deviceInstance;
                    break;
                case 64:
                    localCode = 14029 + deviceInstance;
                    break;
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                    localCode = 14023 + deviceInstance;
                    break;
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                    localCode = 14026 + deviceInstance;
                    break;
                case 68:
                case 70:
                case 72:
                case 73:
                    localCode = 14001 + deviceInstance;
                    break;
                case 4:
                case 36:
                    localCode = 14001 + deviceInstance;
                    break;
                case 32:
                    localCode = 14001 + deviceInstance;
                    break;
                default:
                    localCode = -1;
                    break;
            }

            // Non-authentic detection overrides the finding with 14005 plus the index.
            if (nonHPBatteryDetection == 1)
            {
                localCode = 14005 + deviceInstance;
            }

            return localCode;
        }

        /// <summary>
        /// Gets the status of a battery test result.
        /// </summary>
        /// <param name="deviceInstance">deviceInstance.</param>
        /// <param name="uiOverallTestResult">uiOverallTestResult.</param>
        /// <param name="uiLogicTestResult">uiLogicTestResult.</param>
        /// <param name="serialNumber">serialNumber.</param>
        /// <param name="warrantyLength">warrantyLength.</param>
        /// <returns>StatusId.</returns>
        private StatusId GetStatusFromResult(int deviceInstance, uint uiOverallTestResult, uint uiLogicTestResult, string serialNumber, ushort warrantyLength)
        {
            StatusId status;

            // Tested in order: 4, 36, 52 and 116 become Warning before the Failure and calibration
            // groups that also list them, so 116 ends as Warning and 36 does not set the
            // calibration flag.
            if (uiLogicTestResult == 4 || uiLogicTestResult == 36 || uiLogicTestResult == 52 || uiLogicTestResult == 116)
            {
                status = StatusId.Warning;
            }
            else if (uiLogicTestResult == 96)
            {
                status = StatusId.NotApplicable;
            }
            else if (uiOverallTestResult == 64 || uiOverallTestResult == 65 || uiOverallTestResult == 66 || uiOverallTestResult == 68 || uiOverallTestResult == 69 ||
                uiOverallTestResult == 70 || uiOverallTestResult == 71 || uiOverallTestResult == 72 || uiOverallTestResult == 73)
            {
                status = StatusId.Failure;
            }
            else if (uiLogicTestResult == 112 || uiLogicTestResult == 113 || uiLogicTestResult == 114 || uiLogicTestResult == 115 || uiLogicTestResult == 116)
            {
                status = StatusId.Failure;
            }
            else if (uiLogicTestResult == 48 || uiLogicTestResult == 49 || uiLogicTestResult == 50 || uiLogicTestResult == 51 || uiLogicTestResult == 52)
            {
                status = StatusId.Failure;
            }
            else if (uiLogicTestResult == 144 || uiLogicTestResult == 145 || uiLogicTestResult == 146 || uiLogicTestResult == 147 || uiLogicTestResult == 149)
            {
                status = StatusId.Failure;
            }
            else if (uiLogicTestResult == 32 || uiLogicTestResult == 33 || uiLogicTestResult == 34 || uiLogicTestResult == 35 || uiLogicTestResult == 36)
            {
                // Logic results 32 to 35 pass the test but set the calibration flag, which changes
                // the log codes and the code prefix in ExecuteAsync.
                _isCalibrationNeeded = true;
                status = StatusId.Success;
            }
            else if (uiOverallTestResult == 255)
            {
                // Overall 255, as set by the early error exits and the untested charge path, gives
                // NotApplicable when the logic result matched nothing above.
                status = StatusId.NotApplicable;
            }
            else
            {
                // Everything else, including 0, the low-temperature result 5 and the results 1 to
                // 3, is Success.
                status = StatusId.Success;
            }

            return status;
        }

        /// <summary>
        /// Gets the event log result of a battery test result.
        /// </summary>
        /// <param name="deviceInstance">deviceInstance.</param>
        /// <param name="uiOverallTestResult">uiOverallTestResult.</param>
        /// <param name="uiLogicTestResult">uiLogicTestResult.</param>
        /// <param name="serialNumber">serialNumber.</param>
        /// <param name="warrantyLength">warrantyLength.</param>
        /// <returns>String.</returns>
        public static string GetEventLogResultFromBatteryInternalResult(int deviceInstance, uint uiOverallTestResult, uint uiLogicTestResult, string serialNumber, ushort warrantyLength)
        {
            string eventLogResult;

            // Follows the same order as GetStatusFromResult but returns one of three table
            // strings. The one difference is the 48 to 51 group, which depends on the warranty.
            if (uiLogicTestResult == 4 || uiLogicTestResult == 36 || uiLogicTestResult == 52 || uiLogicTestResult == 116)
            {
                eventLogResult = StringTable.GetString115();
            }
            else if (uiLogicTestResult == 96)
            {
                eventLogResult = StringTable.GetString120();
            }
            else if (uiOverallTestResult == 64 || uiOverallTestResult == 65 || uiOverallTestResult == 66 || uiOverallTestResult == 68 || uiOverallTestResult == 69 ||
                uiOverallTestResult == 70 || uiOverallTestResult == 71 || uiOverallTestResult == 72 || uiOverallTestResult == 73)
            {
                eventLogResult = StringTable.GetString126();
            }
            else if (uiLogicTestResult == 112 || uiLogicTestResult == 113 || uiLogicTestResult == 114 || uiLogicTestResult == 115 || uiLogicTestResult == 116)
            {
                eventLogResult = StringTable.GetString126();
            }
            else if (uiLogicTestResult == 48 || uiLogicTestResult == 49 || uiLogicTestResult == 50 || uiLogicTestResult == 51 || uiLogicTestResult == 52)
            {
                // Within warranty, the capacity band 48 gets the failure text; outside warranty it
                // gets the same text as a pass.
                if (IsWithinWarranty(serialNumber, warrantyLength))
                {
                    eventLogResult = StringTable.GetString126();
                }
                else
                {
                    eventLogResult = StringTable.GetString115();
                }
            }
            else if (uiLogicTestResult == 144 || uiLogicTestResult == 145 || uiLogicTestResult == 146 || uiLogicTestResult == 147 || uiLogicTestResult == 149)
            {
                eventLogResult = StringTable.GetString126();
            }
            else if (uiLogicTestResult == 32 || uiLogicTestResult == 33 || uiLogicTestResult == 34 || uiLogicTestResult == 35 || uiLogicTestResult == 36)
            {
                eventLogResult = StringTable.GetString115();
            }
            else if (uiOverallTestResult == 255)
            {
                eventLogResult = StringTable.GetString120();
            }
            else
            {
                eventLogResult = StringTable.GetString115();
            }

            return eventLogResult;
        }

        /// <summary>
        /// Checks whether the battery is still within its warranty.
        /// </summary>
        /// <param name="serialNumber">serialNumber.</param>
        /// <param name="warrantyLength">warrantyLength in years.</param>
        /// <returns>Bool.</returns>
        private static bool IsWithinWarranty(string serialNumber, ushort warrantyLength)
        {
            bool bInWarranty = false;
            int nDay, nMonth, nYear, nWarrantyDays;
            double dSeconds = 0;
            TimeSpan span;
            DateTime now = DateTime.UtcNow;
            // The born-on date is fetched synchronously by blocking on its task.
            DateTime bornOnDate = UtilitiesHelper.GetBornOnDateAsync().Result;
            DateTime manufactureDate;

            try
            {
                // The date is read from the text after the first space, or from the start when
                // there is none, with the month at 0, the day at 3 and the year at 6. Any parse or
                // date error returns false.
                string datePart = serialNumber.Substring(serialNumber.IndexOf(' ') + 1);
                nDay = Convert.ToInt32(datePart.Substring(3, 2));
                nMonth = Convert.ToInt32(datePart.Substring(0, 2));
                nYear = Convert.ToInt32(datePart.Substring(6, 4));
                manufactureDate = new DateTime(nYear, nMonth, nDay);
            }
            catch
            {
                return false;
            }

            // A warranty length of 0 means 183 days; otherwise it is 365 days per year.
            if (warrantyLength == 0)
            {
                nWarrantyDays = 183;
            }
            else
            {
                nWarrantyDays = 365 * warrantyLength;
            }

            // Ages are absolute, so a date in the future counts the same as one in the past.
            if (now > manufactureDate)
            {
                span = now - manufactureDate;
                dSeconds = span.TotalSeconds;
            }
            else
            {
                span = manufactureDate - now;
                dSeconds = span.TotalSeconds;
            }

            int nBatteryAgeDays = (int)(dSeconds / 86400);
            // A battery age over 180 days is reduced by 180. For example, 500 days counts as 320,
            // which is within a one-year warranty of 365.
            if (nBatteryAgeDays > 180)
            {
                nBatteryAgeDays -= 180;
            }

            if (now > bornOnDate)
            {
                span = now - bornOnDate;
                dSeconds = span.TotalSeconds;
            }
            else
            {
                span = bornOnDate - now;
                dSeconds = span.TotalSeconds;
            }

            int nSystemAgeDays = (int)(dSeconds / 86400);

            // A battery made after the system's born-on date is judged by its own age; otherwise
            // the system age is compared.
            if (manufactureDate.Date > bornOnDate.Date)
            {
                if (nWarrantyDays > nBatteryAgeDays)
                {
                    bInWarranty = true;
                }
            }
            else if (nWarrantyDays > nSystemAgeDays)
            {
                bInWarranty = true;
            }

            return bInWarranty;
        }

        /// <summary>
        /// Runs the charge test.
        /// </summary>
        /// <param name="batteryInfo">batteryInfo.</param>
        /// <param name="bChargeTest">bChargeTest.</param>
        /// <returns>Result code.</returns>
        private ushort RunChargeTest(BatteryInfo batteryInfo, bool bChargeTest)
        {
            // 255 means the charge test did not run, and 0 is a pass.
            ushort nResult = 255;
            if (bChargeTest)
            {
                // Pack voltage is computed first, but the fuse check is tested before it, which
                // matches the order in EvaluateLogicTest.
                ushort nPackResult = CheckPackVoltage(batteryInfo.DesignVoltage, batteryInfo.Voltage, batteryInfo.Current);
                if (batteryInfo.Current == 0 && (batteryInfo.StatusWord & BATT_STATUS_CHARGING_FUSE) == 0x4000)
                {
                    LogOut.Normal(0, StringTable.GetString313());
                    nResult = 66;
                }
                else if (nPackResult == 72)
                {
                    LogOut.Normal(0, StringTable.GetString314() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString315() + batteryInfo.Voltage.ToString() + StringTable.GetString316() + batteryInfo.Current.ToString() + StringTable.GetString317());
                    nResult = nPackResult;
                }
                else if (nPackResult == 70)
                {
                    LogOut.Normal(0, StringTable.GetString318() + batteryInfo.Voltage.ToString() + StringTable.GetString319() + batteryInfo.DesignVoltage.ToString() + StringTable.GetString320());
                    nResult = nPackResult;
                }
                else if (batteryInfo.Current < 10000 && (batteryInfo.StatusWord & 0x40) != 0 && (batteryInfo.StatusWord & 0x20) == 0)
                {
                    LogOut.Normal(0, StringTable.GetString321() + batteryInfo.Current.ToString() + StringTable.GetString322());
                    nResult = 69;
                }
                else
                {
                    LogOut.Normal(0, StringTable.GetString362());
                    nResult = 0;
                }
            }

            return nResult;
        }

        /// <summary>
        /// Gets 1 when the battery is detected as not authentic, otherwise 0.
        /// </summary>
        /// <param name="ctLabel">ctLabel.</param>
        /// <returns>Int.</returns>
        internal int GetAuthenticityCode(string ctLabel)
        {
            int code = 0;
            string firstMarker = StringTable.GetString363();
            string secondMarker = StringTable.GetString364();
            bool bCountrefeit = false;

            // When the authentication status answered, its verdict is final and the label is not
            // examined.
            if (GetBatteryAuthenticationStatus(ref bCountrefeit))
            {
                if (bCountrefeit)
                {
                    return 1;
                }

                return 0;
            }

            string label = ctLabel;
            // Otherwise, either label marker counts as non-authentic. The label comes from
            // ParseBatteryBuffer, which always yields a string.
            if (label.Contains(firstMarker) || label.Contains(secondMarker))
            {
                code = 1;
            }

            return code;
        }

        /// <summary>
        /// Checks whether the system is inside a peak shift period.
        /// </summary>
        /// <returns>Bool.</returns>
        private bool IsSystemInPeakShift()
        {
            bool bInPeakShift = false;
            PeakShift peakShift = new PeakShift();

            try
            {
                string peakShiftXml = string.Empty;
                // Only the first period of today's element is checked, and its first two children
                // are taken as the start and end times.
                if (peakShift.GetPeakShift(ref peakShiftXml))
                {
                    XmlDocument document = new XmlDocument();
                    document.LoadXml(peakShiftXml);
                    // The day name and the time of day both come from UTC. The comparison includes
                    // both ends, so with start 09:00 and end 17:00 a time of exactly 17:00 counts
                    // as inside.
                    DayOfWeek today = DateTime.UtcNow.DayOfWeek;
                    // XmlNodeList indexers return null for a missing item, so a missing day or
                    // child element leaves the result false instead of throwing.
                    XmlNode dayNode = document.GetElementsByTagName(today.ToString())[0];
                    if (dayNode != null)
                    {
                        XmlNode periodNode = dayNode.ChildNodes[0];
                        if (periodNode != null)
                        {
                            XmlNode startNode = periodNode.ChildNodes[0];
                            XmlNode endNode = periodNode.ChildNodes[1];
                            if (startNode != null && endNode != null)
                            {
                                TimeSpan start = TimeSpan.Parse(startNode.InnerText);
                                TimeSpan end = TimeSpan.Parse(endNode.InnerText);
                                TimeSpan timeOfDay = DateTime.UtcNow.TimeOfDay;
                                bInPeakShift = timeOfDay >= start && timeOfDay <= end;
                                if (bInPeakShift)
                                {
                                    LogOut.Normal(0, StringTable.GetString365() + today.ToString());
                                    LogOut.Normal(0, StringTable.GetString366() + startNode.InnerText);
                                    LogOut.Normal(0, StringTable.GetString367() + endNode.InnerText);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure to get or parse the schedule logs the message, and the system counts
                // as not in peak shift.
                LogOut.Normal(0, StringTable.GetString368() + ex.Message);
            }

            LogOut.Normal(0, StringTable.GetString369() + bInPeakShift.ToString());
            return bInPeakShift;
        }

        /// <summary>
        /// Checks whether the terminate charge alarm is clear.
        /// </summary>
        /// <param name="uiBatteryNumber">uiBatteryNumber.</param>
        /// <param name="batteryInfo">batteryInfo.</param>
        /// <returns>Bool.</returns>
        private bool IsChargeAlarmClear(uint uiBatteryNumber, BatteryInfo batteryInfo)
        {
            // The alarm counts as clear when bit 0x40 of the status word is not set.
            if ((batteryInfo.StatusWord & 0x40) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Logs the name and version of an assembly.
        /// </summary>
        /// <param name="assembly">assembly.</param>
        private void LogAssemblyVersion(Assembly assembly)
        {
            string name = assembly.GetName().Name;
            string version = assembly.GetName().Version.ToString();
            LogOut.Normal(4321, StringTable.GetString134() + name + StringTable.GetString135() + version);
        }

        /// <summary>
        /// Checks whether the design voltage is outside all known ranges.
        /// </summary>
        /// <param name="DesignVoltage">DesignVoltage.</param>
        /// <returns>Bool.</returns>
        public bool CheckBogusBatteryDesignVoltage(ushort DesignVoltage)
        {
            // True when the value lies outside all four ranges, for example 9000. A value of 11100
            // lies in 10580 to 11800 and gives false.
            if (DesignVoltage < 11990 || DesignVoltage > 17810)
            {
                if (DesignVoltage < 10580 || DesignVoltage > 11800)
                {
                    if (DesignVoltage < 7020 || DesignVoltage > 7900)
                    {
                        if (DesignVoltage < 3460 || DesignVoltage > 3950)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Converts a log return code to an integer.
        /// </summary>
        /// <param name="incoming">incoming.</param>
        /// <returns>Int, -1 when not a number.</returns>
        public int ConvertLogReturnCodeToInt(string incoming)
        {
            int nReturnCode = -1;
            // An empty string and non-numeric text both give -1. A null string passes this test,
            // and Convert.ToInt32 returns 0 for it.
            if (incoming != string.Empty)
            {
                try
                {
                    nReturnCode = Convert.ToInt32(incoming);
                }
                catch
                {
                    nReturnCode = -1;
                }
            }

            return nReturnCode;
        }

        /// <summary>
        /// Reads the intelligent charge status.
        /// </summary>
        /// <param name="SmartChargeStatus">
        /// SmartChargeStatus.
        /// </param>
        /// <returns>
        /// Bool.
        /// </returns>
        private bool GetIntelligentChargeStatus(ref ulong SmartChargeStatus)
        {
            bool b_BatteryChargeOptimized = false;
            // A failed read leaves 2, not the value 1 that EvaluateBatteryCharging and
            // ExecuteAsync treat as intelligent charging.
            SmartChargeStatus = 2;

            try
            {
                JObject BatteryStatusResultObj = batteryInformation.IntelligentChargeStatus;
                // Any exception, such as a missing key, leaves the default of 2 and returns false.
                if (BatteryStatusResultObj[StringTable.GetString18()].ToObject<int>() == 0)
                {
                    b_BatteryChargeOptimized = ConvertByteToWord(BatteryStatusResultObj[StringTable.GetString17()].ToObject<byte[]>(), ref SmartChargeStatus);
                }
            }
            catch (Exception)
            {
            }

            return b_BatteryChargeOptimized;
        }

        /// <summary>
        /// SmartAdapterStatus.
        /// </summary>
        /// <returns>JObject.</returns>
        private async Task<JObject> GetSmartAdapterStatusAsync()
        {
            // The method contains no await, so it runs to completion on the thread-pool thread
            // that TryReadChargeControlStatus starts, and the task it returns is already complete.
            return this.batteryInformation.SmartAdapterStatus;
        }

        /// <summary>
        /// BatteryChargeControlOverride.
        /// </summary>
        /// <returns>JObject.</returns>
        private async Task<JObject> GetBatteryChargeControlOverrideAsync()
        {
            // The method contains no await, so it runs to completion on the thread-pool thread
            // that TryReadChargeControlOverride starts, and the task it returns is already
            // complete.
            return this.batteryInformation.BatteryChargeControlOverride;
        }
    }
}
