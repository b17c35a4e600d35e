/*
 * Runs a battery health diagnostic for one battery index. It reads system identity strings, counts
 * the batteries that answer a BIOS query and reads platform battery settings over WMI. It then
 * pulls a 128-byte battery block from BIOS, screens it for implausible values, waits about ten
 * seconds, reads the block again and grades it into numeric result codes. RunBatteryTestAsync
 * drives these steps in order and writes everything into the shared m_TotalBatteryInfo, checking
 * CancellationPending between steps and reporting progress through UpdateBatteryProgress.
 * RunBatteryTaskAsync and RunDiagnosticAsync turn the stored overall and logic codes into a
 * BatteryStatusId, log codes, return codes and an EventClass, while the CDXDataContract overload
 * copies the same state into a response contract through BuildBatteryResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using System.Reflection;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.SDKs.SmbiosSDK;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Newtonsoft.Json.Linq;
using Ixvevo.Bridge.Client.SDKs.WMISDK;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes.BatteryTest;
using BatteryAdapterHelpers;
using Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    /// <summary>
    /// Diagnostic module for a battery device. The instance keeps state between the steps of a run,
    /// so its fields describe the last run until the next run replaces them.
    /// </summary>
    public class BatteryTestDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Combined mask of status-word bits 0x4000 and 0x0020. Callers compare the masked value
        /// with 16384 (0x4000), which matches only when bit 0x4000 is set and bit 0x0020 is clear,
        /// for example 0x4000 matches but 0x4020 does not.
        /// </summary>
        private const int BATT_STATUS_CHARGING_FUSE = 0x00004020;
        /// <summary>
        /// Denominator for progress: step n reports (n + 1) / 20 as a percent, so step 1 gives 10
        /// percent and any step of 19 or more gives 100.
        /// </summary>
        private const Int32 NUM_OF_PROGRESS_COUNTS = 20;
        /// <summary>
        /// Number of battery indices probed by CountPresentBatteriesAsync, which queries indices 0,
        /// 1 and 2.
        /// </summary>
        private const int MAX_BAT_NUM = 3;
        /// <summary>
        /// Byte offset 106 inside the decoded BIOS battery block; the byte there is read as the
        /// count of batteries the firmware supports, both by GetBatterySupportedCount and during a
        /// run.
        /// </summary>
        private const int BATTERIES_SUPPORTED_INDEX = 0x6a;
        /// <summary>
        /// Set on the early exit for systems on NotApplicationARMSystemIDList; RunBatteryTaskAsync
        /// reads it to choose which of two not-run log entries to write.
        /// </summary>
        private bool TestNotApplicable = false;

        #region Private Properties
        private const string HP_SMBIOS_FAMILY_BUSINESS_NB = "103C_5336AN";
        private const string HP_SMBIOS_FAMILY_CONSUMER_NB = "103C_5335KV";
        private const string HP_SMBIOS_FAMILY_CONSUMER_X_NB = "103C_5335NF";
        private const string HP_SMBIOS_FAMILY_CONSUMER_GAMING_NB = "103C_5335M7";
        private const string HP_SMBIOS_FAMILY_CONSUMER_PREMIUM_NB = "103C_5335M8";
        private const string HP_SMBIOS_FAMILY_PREMIUM_CNB = "103C_53357S";
        private const string HP_SMBIOS_FAMILY_BUSINESS_PC = "103C_53307F";
        private const string HP_SMBIOS_FAMILY_CONSUMER_PC = "103C_53316J";
        private const string HP_SMBIOS_FAMILY_CONSUMER_PC_1C17 = "103C_53311M";
        private const string HP_SMBIOS_FAMILY_CONSUMER_GAMING_PC = "103C_5331M5";
        private const string HP_SMBIOS_FAMILY_WORKSTATION = "103C_53335X";
        private const string HP_SMBIOS_FAMILY_CONSUMER_GS = "103C_53342T";
        private const string HP_SMBIOS_FAMILY_RPOS = "103C_5330US";
        private const string HP_SMBIOS_FAMILY_MOBILITY = "103C_53354T";
        private const string HP_SMBIOS_FAMILY_THINCLIENT = "103C_53302C";
        private const string HP_SMBIOS_FAMILY_MOBILE_THINCLIENT = "103C_53362C";
        private const string HP_SMBIOS_FAMILY_TABLET = "103C_53374T";
        private const string HP_SMBIOS_FAMILY_ELITEPAD = "103C_5337EZ";
        private const string HP_SMBIOS_FAMILY_PANGU = "S04";
        private const string HP_SMBIOS_FAMILY_CONSUMER_CHROMEBOOK = "103C_5335M6";
        private const string HP_SMBIOS_FAMILY_MOBILE_RPOS = "103C_5336US";
        private const string UNEXPECTED_ERROR_DESCRIPTION = "Unexpected error occurred during test execution.  Please check logs.";
        #endregion

        /// <summary>
        /// System IDs for which RunBatteryTestAsync stops before touching the battery and reports
        /// the test as not applicable; matched by exact string comparison against the ID that
        /// ReadSystemInfoAsync reads.
        /// </summary>
        public List<string> NotApplicationARMSystemIDList = new List<string> { 
			StringTable.GetString40(), 
			StringTable.GetString41(), 
			StringTable.GetString42() };

        /// <summary>
        /// Stage marker set as RunBatteryTestAsync and RunChargeAndLogicTests advance, so a caller
        /// polling the instance can show which step a run is in.
        /// </summary>
        public string BatteryCheckCurrentStep { get; set; } = string.Empty;
        /// <summary>
        /// Written by RunBatteryTaskAsync from the mapped return code and read by
        /// RunDiagnosticAsync after awaiting that task, so the read must come after the task
        /// completes.
        /// </summary>
        string WinDiagsErrorCode = string.Empty;

        #region Constructors
        /// <summary>
        /// Name, Description and DiagnosticId are getter-only overrides, so this constructor is the
        /// only place they get values; the diagnostic ID is 0 and the minimum version is 1.53.
        /// </summary>
        public BatteryTestDiagnostic() : base(StringTable.GetString402())
        {
            Name = StringTable.GetString137();
            Description = StringTable.GetString138();
            BatteryDiagnosticId = 0;
            DiagnosticId = BatteryDiagnosticId;
            MinimumFusionVersion = new Version(1, 53);
        }
        #endregion

        #region Private Attributes
        /// <summary>
        /// Working copy of the latest parsed battery data. CheckBogusBatteryData sets Present on it
        /// in its passing branch, and EvaluateBattery grades nothing unless Present is set.
        /// </summary>
        private BatteryData m_BatteryData = new BatteryData();
        /// <summary>
        /// Working copy of the latest parsed readings, screened by CheckBogusBatteryData for design
        /// voltage, design capacity and temperature.
        /// </summary>
        private BatteryInfo m_BatteryInfo = new BatteryInfo();
        /// <summary>
        /// System identity filled by ReadSystemInfoAsync: system ID, BIOS version, product name,
        /// family ID and the family type number derived from it; family type 1 and 2 change how
        /// EvaluateBattery gates the charge test.
        /// </summary>
        private BatterySystemInfo m_BatterySystemInfo = new BatterySystemInfo();
        /// <summary>
        /// Accumulates the result codes, properties and variables of the current run.
        /// RunBatteryTestAsync replaces its three parts at the start of each run, and
        /// RunBatteryTaskAsync and BuildBatteryResponse read it only after the run has finished.
        /// </summary>
        private TotalBatteryInfo m_TotalBatteryInfo = new TotalBatteryInfo();
        /// <summary>
        /// Set by EvaluateBattery from isMachineInPeakShift and read afterwards by
        /// LogChargeTestSkipReasons, which relies on EvaluateBattery having set it first.
        /// </summary>
        private bool m_bSystemInPeakShift;
        #endregion 

        #region Public Properties
        /// <summary>
        /// Getter-only overrides set once in the constructor from StringTable entries.
        /// </summary>
        public override string Name { get; }
        public override string Description { get; }
        public int BatteryDiagnosticId { get; }
        public override int DiagnosticId { get; }
        /// <summary>
        /// Start and stop times of the last run. The stop time is set on normal completion and on
        /// the not-applicable exit but not on the exception path; both feed the error response in
        /// RunBatteryTaskAsync.
        /// </summary>
        public DateTime m_BatteryTestStartTime { get; set; }
        public DateTime m_BatteryTestStopTime { get; set; }
        public override Version MinimumFusionVersion { get; set; }
        /// <summary>
        /// Last percent computed by UpdateBatteryProgress; forced to 99 when a run ends, without a
        /// report to the progress callback.
        /// </summary>
        public int m_BatteryHealthCheckProgress { get; set; }
        /// <summary>
        /// Polled between the steps of RunBatteryTestAsync; once set, every later step is skipped,
        /// and the flag is cleared again when the run reaches its common end block.
        /// </summary>
        public override bool CancellationPending { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// To run battery diagnostic
        /// </summary>
        /// <param name="device">Battery device to be tested</param>
        /// <returns>
        /// Returns diagnostic test 
        /// </returns>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            // Delegates with no progress reporter and StringTable.GetString5() as the instance
            // text; an instance text that matches none of the markers in
            // DeviceDesignation2NumericDesignation selects battery index 0.
            return await RunDiagnosticAsync(device, null, StringTable.GetString5());
        }

        /// <summary>
        /// Runs the battery task, wraps its single TaskResponse in a result dictionary and builds
        /// an EventClass carrying WinDiagsErrorCode. Any exception instead yields a bare
        /// BatteryDiagnosticResult without event data.
        /// </summary>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(
            IDeviceItem device,
            IProgress<int> progress = null,
            string instance = "")
        {
            //Add reference to executing assembly for each diagnostic module, required for scriptframework loading
            AppendRunningAssemblyDetails(Assembly.GetExecutingAssembly());

            // Holds exactly one entry, the task response, paired with the solutions list.
            var diagnosticResult = new Dictionary<TaskResponse, List<ISolution>>();
            var solutions = new List<ISolution>();
            ISolution solution = null;

            try
            {
                // RunBatteryTaskAsync has its own try/catch and returns an error response rather
                // than throwing for failures inside its body.
                TaskResponse response = await RunBatteryTaskAsync(device, progress, instance);

                if (progress != null)
                {
                    // Final report to the caller. The run itself reports at most 95 percent in its
                    // last step and only stores 99 in m_BatteryHealthCheckProgress, so this is
                    // where 100 reaches the callback.
                    progress.Report(100);
                }

                if (solution != null)
                {
                    solutions.Add(solution);
                }

                //Single return value inside list even if type is task response
                diagnosticResult.Add(response, solutions);

                EventClass eventClass = new EventClass(response);
                // Fixed WinDiags test identity for this module: test ID 4, test type 0.
                eventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo()
                {
                    TestId = 4,
                    TestType = 0
                });

                // WinDiagsErrorCode was written by RunBatteryTaskAsync during the awaited call
                // above.
                eventClass.SetErrorCode(WinDiagsErrorCode);

                // RunBatteryTaskAsync replaces the first character of a nine-character code with
                // StringTable.GetString869() for CalibrationNeeded, so those codes fail this test
                // and skip PopulatePassOrFailId; other nine-character codes get it.
                if (eventClass.ReturnCode.Substring(0, 1) != StringTable.GetString869() && eventClass.ReturnCode.Length == 9)
                {
                    eventClass.PopulatePassOrFailId();
                }

                // Combines the dictionary, the device and the event into the result returned to
                // the caller.
                BaseDiagnosticResult diagnosticResults = new BaseDiagnosticResult(diagnosticResult, device, eventClass);

                // Serializes the response with Json.NET so the whole payload appears in the log.
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString886() + Newtonsoft.Json.JsonConvert.SerializeObject(diagnosticResults.DiagnosticResponse));
                return diagnosticResults;
            }
            catch (Exception ex)
            {
                // Logged with its own error number so this path can be told apart from failures
                // inside RunBatteryTestAsync (986) and RunBatteryTaskAsync (328).
                CDXCmnData.GetInstance().LogOut.Error(987, StringTable.GetString885() + ex.ToString());

                // The error result is built from the dictionary as it stands, which holds the
                // response only if the failure came after it was added.
                BaseDiagnosticResult returnResponseError = new BatteryDiagnosticResult(diagnosticResult, device);
                return returnResponseError;
            }
        }

        /// <summary>
        /// To update battery diags progress
        /// </summary>
        public void UpdateBatteryProgress(int progressIncrement, IProgress<int> Iprogress = null)
        {
            // Step number plus one over 20: step 1 gives 2/20 = 0.1, or 10 percent; step 9 gives
            // 10/20 = 0.5, or 50 percent.
            double iProgress = ((double)progressIncrement + 1) / NUM_OF_PROGRESS_COUNTS;

            // Capped at 1 so any step of 19 or more reports 100; the cast below truncates toward
            // zero.
            if (iProgress > 1) iProgress = 1;
            m_BatteryHealthCheckProgress = (int)(iProgress * 100);

            // The percent is stored and logged even when no reporter is given.
            if (Iprogress != null)
            {
                Iprogress.Report(m_BatteryHealthCheckProgress);
            }

            CDXCmnData.GetInstance().LogOut.Dbg2(55024, StringTable.GetString144() + m_BatteryHealthCheckProgress.ToString());
        }

        /// <summary>
        /// To run battery test
        /// </summary>
        /// <returns>
        /// Returns battery test result   
        /// </returns>
        public async Task<CDXDataContract> RunBatteryTestAsync(CDXDataContract
        inComing)
        {
            // Works on a copy of the incoming contract and only runs the test when that copy
            // carries battery data; otherwise the copy is returned unchanged.
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.GetString882());
            CDXDataContract responseMessage = new CDXDataContract(inComing);
            if (responseMessage.CoreData.DeviceInfo != null && responseMessage.CoreData.DeviceInfo.BatteryData != null)
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(55025, StringTable.GetString883() + responseMessage.CoreData.DeviceInfo.BatteryData.BatteryIndex.ToString());

                // The stored battery index is cast to uint. The bool result is discarded because
                // the outcome stays in m_TotalBatteryInfo, which BuildBatteryResponse reads next.
                await RunBatteryTestAsync((uint)responseMessage.CoreData.DeviceInfo.BatteryData.BatteryIndex, null);
                // BuildBatteryResponse dereferences DeviceInfo.BatteryData, which the guard above
                // has confirmed is present.
                responseMessage = BuildBatteryResponse(responseMessage);
            }

            return responseMessage;
        }

        /// <summary>
        /// To get Number of hardware batteries supported by system
        /// </summary>
        /// <returns>
        /// Returns battery count    
        /// </returns>
        public async Task<uint> GetBatterySupportedCount()
        {
            // Returns byte 106 of battery 0's block as the supported battery count. The parsed
            // data goes into local temporaries, but ReadSystemInfoAsync still refreshes
            // m_BatterySystemInfo as a side effect.
            byte[] tempOutBuffer = new byte[128];
            BatteryData tmpBatteryData = new BatteryData();
            BatteryInfo tmpBatteryInfo = new BatteryInfo();

            // Battery index 0 is read regardless of which batteries are present; the
            // supported-count byte is taken from that block.
            var jData = await ReadBatteryBlockAsync(0);
            string BatteryDiagnosticResult = (String)jData[StringTable.GetString17()];
            int returnCode = (Int32)jData[StringTable.GetString18()];
            Byte[] outData = new Byte[BatteryDiagnosticResult.Length];
            // The BIOS returns the block as Base64 text; decoding replaces the 128-byte
            // placeholder array, so the decoded length sets the range of valid offsets.
            tempOutBuffer = Convert.FromBase64String(BatteryDiagnosticResult);

            await ReadSystemInfoAsync();
            ParseBatteryBlock(tempOutBuffer, ref tmpBatteryData, ref tmpBatteryInfo);

            // The byte widens implicitly to uint, so the result ranges from 0 to 255.
            return tempOutBuffer[BATTERIES_SUPPORTED_INDEX];
        }

        /// <summary>
        /// To run battery test
        /// </summary>
        /// <returns>
        /// Returns bool   
        /// </returns>
        public async Task<bool> RunBatteryTestAsync(uint nBatteryNumber, IProgress<int> Iprogress = null)
        {
            // Runs one battery through the full sequence, with every stage nested under a
            // CancellationPending check so a cancel skips all later stages and falls through to
            // the common end block. Returns true once the first block read fails, the label check
            // flags the battery, or the data passes the plausibility screen; it returns false for
            // implausible data, a failed re-read, a not-applicable system, a cancel before those
            // points, or an exception.
            CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.GetString821() + nBatteryNumber.ToString() + StringTable.GetString327());
            m_BatteryTestStartTime = DateTime.UtcNow;
            bool bRetVal = false;
            bool bCDXPresent = false;
            bool bTemperatureSensor = false;
            uint uBIOSSupport = 0;
            // Defaults kept when the related reads are skipped: health manager 3, care function
            // -1, verified-battery value 255, label check -1.
            int iSystemBatteryHealthManager = 3;
            int iSystemBatteryCareFunction = -1;
            int ndwVerifiedBattery = 255;
            int ndwNonHPBatteryDetection = -1;
            // Overwritten to 1 before the first progress step below.
            int nProgressCount = 1;
            BatteryData bData = new BatteryData();
            BatteryInfo bInfo = new BatteryInfo();
            try
            {
                // Each run starts from fresh result, property and variable objects so values from
                // an earlier battery do not leak into this one.
                m_TotalBatteryInfo.BatteryDiagnosticResult = new BatteryTestResult();
                m_TotalBatteryInfo.BatteryDiagnosticProperties = new BatteryDiagnosticProperties();
                m_TotalBatteryInfo.BatteryDiagnosticVariables = new BatteryDiagnosticVariables(0u, (ushort)0, (ushort)0, 0u, (ushort)0, (short)0, false, false, false,
                        (ushort)0, false, false, false, false, false, false, (ushort)0, false, StringTable.GetString136(), false, 0u, 0u, 3u, -1, StringTable.GetString446(), StringTable.GetString822());
                // The first log write doubles as a probe; if it throws, the log file name is reset
                // under the UWP local state path before any later write.
                try
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString372());
                }
                catch (Exception)
                {
                    //localstate folder deleted
                    CDXCmnData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalStateFilePath() + StringTable.GetString373());
                }

                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString823());
                // The index goes into both places because the code mappers read m_deviceInstance
                // while log lines read m_batteryIndex.
                m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex = nBatteryNumber;
                m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance = nBatteryNumber;

                // In a full run, steps 1 to 6 report 10 to 35 percent in five-point steps, the ten
                // wait ticks report 40 to 85, and the last two steps report 90 and 95.
                nProgressCount = 1;
                BatteryCheckCurrentStep = StringTable.GetString824();
                UpdateBatteryProgress(nProgressCount++, Iprogress);
                if (!CancellationPending)
                {
                    // The system ID must be read before the not-applicable check just below.
                    await ReadSystemInfoAsync();
                    if (!CancellationPending)
                    {
                        // Systems on the not-applicable list take the else branch, which returns
                        // false without reading any battery block.
                        if (NotApplicationARMSystemIDList.Contains(m_BatterySystemInfo.SystemID) == false)
                        {
                            // Probes all three indices; the count later decides whether several
                            // grading rules that need more than one battery can fire.
                            await CountPresentBatteriesAsync();
                            if (!CancellationPending)
                            {
                                UpdateBatteryProgress(nProgressCount++, Iprogress);
                                if (!CancellationPending)
                                {
                                    // Reads the health manager mode, the care limit and the
                                    // per-index setting into BatteryDiagnosticVariables; the three
                                    // locals below copy them for grading.
                                    LoadBatterySettings(nBatteryNumber);
                                    iSystemBatteryHealthManager = (int)m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerSetting;
                                    iSystemBatteryCareFunction = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryCareFunctionSetting;
                                    // m_batt_LTemp becomes the temperatureSensor argument of
                                    // EvaluateBatteryLogic, where a true value returns code 5 from
                                    // several branches.
                                    bTemperatureSensor = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batt_LTemp;
                                    BatteryCheckCurrentStep = StringTable.GetString826();
                                    UpdateBatteryProgress(nProgressCount++, Iprogress);
                                    if (!CancellationPending)
                                    {
                                        await LoadBatteryVariablesAsync();
                                        // AC state is read here for the first log pass and for
                                        // LoadChargeControlSupport; it is read again after the
                                        // wait, and that later value is what grading uses.
                                        m_TotalBatteryInfo.BatteryDiagnosticVariables.m_AcAdapterType = PowerState.GetAcAdapterType();
                                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString194() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_AcAdapterType);
                                        bCDXPresent = PowerState.GetACPowerStatus();
                                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString189() + (bCDXPresent ? StringTable.GetString177() : StringTable.GetString176()));
                                        // TryReadBios15Value writes the raw BIOS value into
                                        // ndwVerifiedBattery; its bool result becomes the
                                        // adapter-OK flag used by the charge-test gate.
                                        m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK = TryReadBios15Value(ref ndwVerifiedBattery);
                                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString384() + (bCDXPresent ? StringTable.GetString177() : StringTable.GetString176()));
                                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString385() + ndwVerifiedBattery.ToString());
                                        UpdateBatteryProgress(nProgressCount++, Iprogress);
                                        if (!CancellationPending)
                                        {
                                            // First read of this battery's block; a non-zero
                                            // return code marks the battery as not testable.
                                            JObject jData = await ReadBatteryBlockAsync((int)nBatteryNumber);

                                            if (!CancellationPending)
                                            {
                                                // The block arrives as Base64 text plus a return
                                                // code, under the same two keys used by every block
                                                // read in this class.
                                                string BatteryDiagnosticResult = (String)jData[StringTable.GetString17()];
                                                int returnCode = (Int32)jData[StringTable.GetString18()];
                                                Byte[] outData = new Byte[BatteryDiagnosticResult.Length];
                                                byte[] tempOutBuffer = new byte[128];
                                                tempOutBuffer = Convert.FromBase64String(BatteryDiagnosticResult);
                                                // Failed read: overall, logic and charge results all
                                                // become 255, which
                                                // GetStatusIdFromBatteryInternalResult maps to
                                                // DiagnosticNotRun, and the run still returns true.
                                                if (returnCode != 0)
                                                {
                                                    bData.TestResult = 255;
                                                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 255u;
                                                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 255u;
                                                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255u;
                                                    bRetVal = true;
                                                }
                                                else
                                                {
                                                    // Parsing fills the local data and readings, which
                                                    // are only published to the working fields after the
                                                    // label check passes.
                                                    ParseBatteryBlock(tempOutBuffer, ref bData, ref bInfo);
                                                    if (!CancellationPending)
                                                    {
                                                        // Kept for StoreDiagnosticVariables, which records
                                                        // it as m_systemBatterySupport.
                                                        uBIOSSupport = tempOutBuffer[BATTERIES_SUPPORTED_INDEX];
                                                        // A value of 1 from the label check makes both code
                                                        // mappers return their override code regardless of
                                                        // the overall result.
                                                        ndwNonHPBatteryDetection = DetectNonHpBattery(bData.CTLabel);
                                                        m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection = (uint)ndwNonHPBatteryDetection;
                                                        // A flagged label gets the same 255 results as a
                                                        // failed read and skips all grading.
                                                        if (ndwNonHPBatteryDetection == 1)
                                                        {
                                                            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString146());
                                                            bData.TestResult = 255;
                                                            m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 255u;
                                                            m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 255u;
                                                            m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255u;
                                                            bRetVal = true;
                                                        }
                                                        else
                                                        {
                                                            // Publishes the parsed data to the fields that
                                                            // CheckBogusBatteryData and EvaluateBattery inspect.
                                                            m_BatteryData = bData;
                                                            m_BatteryInfo = bInfo;
                                                            UpdateBatteryProgress(nProgressCount++, Iprogress);
                                                            // A bogus block sets the results to 144 inside
                                                            // CheckBogusBatteryData and skips everything below,
                                                            // leaving bRetVal false.
                                                            if (!CancellationPending && !CheckBogusBatteryData())
                                                            {
                                                                // From here on the run reports true unless the
                                                                // re-read after the wait fails.
                                                                bRetVal = true;
                                                                UpdateBatteryProgress(nProgressCount++, Iprogress);
                                                                if (!CancellationPending)
                                                                {
                                                                    // Charge-control support uses the AC state from the
                                                                    // first read and only queries BIOS when AC is
                                                                    // present.
                                                                    LoadChargeControlSupport(bCDXPresent);
                                                                    BatteryCheckCurrentStep = StringTable.GetString827();

                                                                    bool bCancelled = false;
                                                                    // Ten one-second pauses with a progress tick each.
                                                                    // Thread.Sleep blocks the calling thread for the
                                                                    // whole wait, and a cancel is noticed within one
                                                                    // tick.
                                                                    for (int i = 0; i < 10; i++)
                                                                    {
                                                                        System.Threading.Thread.Sleep(1000);
                                                                        UpdateBatteryProgress(nProgressCount++, Iprogress);
                                                                        if (CancellationPending)
                                                                        {
                                                                            bCancelled = true;
                                                                            break;
                                                                        }
                                                                    }

                                                                    // A cancel during the wait skips the re-read and
                                                                    // grading but still reaches the common end block.
                                                                    if (!bCancelled)
                                                                    {
                                                                        // Second reads of AC state and adapter flag after
                                                                        // the wait; these replace the earlier values for
                                                                        // grading.
                                                                        bCDXPresent = PowerState.GetACPowerStatus();
                                                                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString829() + (bCDXPresent ? StringTable.GetString177() : StringTable.GetString176()));
                                                                        m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK = TryReadBios15Value(ref ndwVerifiedBattery);
                                                                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString830() + (bCDXPresent ? StringTable.GetString177() : StringTable.GetString176()));
                                                                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString385() + ndwVerifiedBattery.ToString());

                                                                        // Re-reads the block so grading uses readings taken
                                                                        // after the wait; the parse below overwrites the
                                                                        // values from the first read.
                                                                        jData = await ReadBatteryBlockAsync((int)nBatteryNumber);
                                                                        BatteryDiagnosticResult = (String)jData[StringTable.GetString17()];
                                                                        returnCode = (Int32)jData[StringTable.GetString18()];
                                                                        tempOutBuffer = Convert.FromBase64String(BatteryDiagnosticResult);

                                                                        // A failing re-read leaves the result codes as they
                                                                        // were and makes the run return false.
                                                                        if (returnCode != 0)
                                                                        {
                                                                            bRetVal = false;
                                                                            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString198() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString831());
                                                                        }
                                                                        else
                                                                        {
                                                                            ParseBatteryBlock(tempOutBuffer, ref bData, ref bInfo);

                                                                            // Copies the re-read values into
                                                                            // BatteryDiagnosticProperties; RunBatteryTaskAsync
                                                                            // later reads the serial number from there for the
                                                                            // warranty check.
                                                                            LogBatteryProperties(bInfo, bData);
                                                                            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString385() + ndwVerifiedBattery.ToString());

                                                                            UpdateBatteryProgress(nProgressCount++, Iprogress);
                                                                            if (!CancellationPending)
                                                                            {
                                                                                // Grades the battery and writes overall, logic and
                                                                                // charge codes into m_TotalBatteryInfo; bData comes
                                                                                // back holding the derived flags that
                                                                                // StoreDiagnosticVariables records.
                                                                                EvaluateBattery(nBatteryNumber,
                                                                                                ref bRetVal,
                                                                                                bCDXPresent,
                                                                                                bTemperatureSensor,
                                                                                                iSystemBatteryHealthManager,
                                                                                                iSystemBatteryCareFunction,
                                                                                                ref bData,
                                                                                                bInfo);
                                                                                BatteryCheckCurrentStep = StringTable.GetString832();
                                                                                UpdateBatteryProgress(nProgressCount++, Iprogress);
                                                                                if (!CancellationPending)
                                                                                {
                                                                                    LogTestResults(bData);
                                                                                    // Must run after EvaluateBattery, because the
                                                                                    // warranty length it stores is what
                                                                                    // GetStatusIdFromBatteryInternalResult uses for the
                                                                                    // 48 to 52 codes.
                                                                                    StoreDiagnosticVariables(nBatteryNumber, bCDXPresent, uBIOSSupport, bData);
                                                                                    LogDiagnosticVariables(nBatteryNumber,
                                                                                                    bCDXPresent,
                                                                                                    bTemperatureSensor,
                                                                                                    uBIOSSupport,
                                                                                                    ndwNonHPBatteryDetection,
                                                                                                    bData);
                                                                                    LogHealthSettings(iSystemBatteryHealthManager, iSystemBatteryCareFunction);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Not-applicable exit: no battery is read, the results keep the values
                            // they were created with, and RunBatteryTaskAsync later picks the
                            // not-applicable log entry from TestNotApplicable.
                            m_BatteryHealthCheckProgress = 99;
                            TestNotApplicable = true;
                            m_BatteryTestStopTime = DateTime.UtcNow;

                            m_BatteryHealthCheckProgress = 99;
                            return false;
                        }
                    }
                }
                // Common end for completed and cancelled runs; clearing CancellationPending lets
                // the next run proceed.
                m_BatteryHealthCheckProgress = 99;
                CancellationPending = false;
                m_BatteryTestStopTime = DateTime.UtcNow;

                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString884());
                return bRetVal;
            }
            catch (Exception e)
            {
                // Any exception ends the run with false; the stop time and progress are not
                // updated on this path.
                CDXCmnData.GetInstance().LogOut.Error(986, StringTable.GetString885() + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds a little-endian 32-bit value from the first four bytes: 0x78, 0x56, 0x34, 0x12
        /// give 0x12345678. A null array or one shorter than four bytes fails on the first read of
        /// index 3, so ulWord is left unchanged and false is returned.
        /// </summary>
        public static bool ConvertByteToWord(byte[] arrayData, ref ulong ulWord)
        {
            bool success = false;
            try
            {
                ulWord = arrayData[3];
                ulWord = ulWord << 8;
                ulWord = ulWord | arrayData[2];
                ulWord = ulWord << 8;
                ulWord = ulWord | arrayData[1];
                ulWord = ulWord << 8;
                ulWord = ulWord | arrayData[0];
                success = true;
            }
            catch (Exception)
            {
                return success;
            }
            return success;
        }

        /// <summary>
        /// Maps an overall result code to a WinDiags code, offset by the device instance within a
        /// block of three codes per class: overall 65 on instance 1 gives 1559, and 112 on instance
        /// 0 gives 1573. Unlisted codes give -1.
        /// </summary>
        public static int GetWinDiagsCodeFromBatteryInternalResult(int deviceInstance, uint uiOverallTestResult, uint nonHPBatteryDetection)
        {
            int code = -1;
            switch (uiOverallTestResult)
            {
                case 65:
                    code = 1558 + deviceInstance;
                    break;
                case 66:
                    code = 1561 + deviceInstance;
                    break;
                case 69:
                    code = 1564 + deviceInstance;
                    break;
                case 71:
                    code = 1567 + deviceInstance;
                    break;
                case 64:
                    code = 1576 + deviceInstance;
                    break;
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                    code = 1570 + deviceInstance;
                    break;
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                    code = 1573 + deviceInstance;
                    break;
                case 68:
                case 70:
                case 72:
                case 73:
                    // Codes 68, 70, 72 and 73 share one block with 4, 36 and 32 below, so all of
                    // them give 1537 plus the instance.
                    code = 1537 + deviceInstance;
                    break;
                case 4:
                case 36:
                    code = 1537 + deviceInstance;
                    break;
                case 32:
                    code = 1537 + deviceInstance;
                    break;
                default:
                    code = -1;
                    break;
            }
            // When the label-detection argument is 1 it overrides the switch, so instance 2 gives
            // 1554 even for an overall result of 0.
            if (nonHPBatteryDetection == 1u)
            {
                code = 1552 + deviceInstance;
            }
            return code;
        }

        /// <summary>
        /// Same case grouping as GetWinDiagsCodeFromBatteryInternalResult with another code base:
        /// 65 on instance 2 gives 14013, and 48 to 52 on instance 0 give 14023. Unlisted codes give
        /// -1.
        /// </summary>
        public static int GetLocalCodeFromBatteryInternalResult(int deviceInstance, uint uiOverallTestResult, uint nonHPBatteryDetection)
        {
            int code = -1;
            switch (uiOverallTestResult)
            {
                case 65:
                    code = 14011 + deviceInstance;
                    break;
                case 66:
                    code = 14014 + deviceInstance;
                    break;
                case 69:
                    code = 14017 + deviceInstance;
                    break;
                case 71:
                    code = 14020 + deviceInstance;
                    break;
                case 64:
                    code = 14029 + deviceInstance;
                    break;
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                    code = 14023 + deviceInstance;
                    break;
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                    code = 14026 + deviceInstance;
                    break;
                case 68:
                case 70:
                case 72:
                case 73:
                    code = 14001 + deviceInstance;
                    break;
                case 4:
                case 36:
                    code = 14001 + deviceInstance;
                    break;
                case 32:
                    code = 14001 + deviceInstance;
                    break;
                default:
                    code = -1;
                    break;
            }
            // The label-detection override applies here too: instance 1 gives 14006.
            if (nonHPBatteryDetection == 1u)
            {
                code = 14005 + deviceInstance;
            }
            return code;
        }

        /// <summary>
        /// Rules are checked top to bottom and the first match wins. Logic codes 4, 36, 52 and 116
        /// are tested first, so they become DiagnosticWarning even though 36, 52 and 116 also
        /// appear in later lists. Then logic 96 means not run, overall 64 to 73 except 67 are
        /// issues, logic 112 to 116 are issues, logic 48 to 52 depend on warranty, 144 to 147 and
        /// 149 are software errors, 32 to 36 need calibration, overall 255 is not run, and
        /// everything else passes.
        /// </summary>
        public static BatteryStatusId GetStatusIdFromBatteryInternalResult(int deviceInstance, uint uiOverallTestResult, uint uiLogicTestResult, string serialNumber, ushort warrantyLength)
        {
            BatteryStatusId status = BatteryStatusId.DiagnosticNotRun;
            if (uiLogicTestResult == 4u || uiLogicTestResult == 36u || uiLogicTestResult == 52u || uiLogicTestResult == 116u)
            {
                status = BatteryStatusId.DiagnosticWarning;
            }
            else if (uiLogicTestResult == 96u)
            {
                status = BatteryStatusId.DiagnosticNotRun;
            }
            else if (uiOverallTestResult == 64u || uiOverallTestResult == 65u || uiOverallTestResult == 66u || uiOverallTestResult == 68u || uiOverallTestResult == 69u || uiOverallTestResult == 70u || uiOverallTestResult == 71u || uiOverallTestResult == 72u || uiOverallTestResult == 73u)
            {
                status = BatteryStatusId.IssueDetected;
            }
            else if (uiLogicTestResult == 112u || uiLogicTestResult == 113u || uiLogicTestResult == 114u || uiLogicTestResult == 115u || uiLogicTestResult == 116u)
            {
                status = BatteryStatusId.IssueDetected;
            }
            else if (uiLogicTestResult == 48u || uiLogicTestResult == 49u || uiLogicTestResult == 50u || uiLogicTestResult == 51u || uiLogicTestResult == 52u)
            {
                // Capacity in the 25 to 49 percent band counts as an issue only while
                // IsWithinWarranty says the pack is covered; out of warranty the same reading
                // passes.
                if (IsWithinWarranty(serialNumber, warrantyLength))
                {
                    status = BatteryStatusId.IssueDetected;
                }
                else
                {
                    status = BatteryStatusId.NoIssuesDetected;
                }
            }
            else if (uiLogicTestResult == 144u || uiLogicTestResult == 145u || uiLogicTestResult == 146u || uiLogicTestResult == 147u || uiLogicTestResult == 149u)
            {
                status = BatteryStatusId.DiagnosticSoftwareError;
            }
            else if (uiLogicTestResult == 32u || uiLogicTestResult == 33u || uiLogicTestResult == 34u || uiLogicTestResult == 35u || uiLogicTestResult == 36u)
            {
                status = BatteryStatusId.CalibrationNeeded;
            }
            else if (uiOverallTestResult == 255u)
            {
                status = BatteryStatusId.DiagnosticNotRun;
            }
            else
            {
                status = BatteryStatusId.NoIssuesDetected;
            }
            return status;
        }

        /// <summary>
        /// Mirrors GetStatusIdFromBatteryInternalResult rule for rule but yields event-log result
        /// strings: software errors share the string used for issues, while warnings, calibration
        /// and passes share another one.
        /// </summary>
        public static string GetEventLogResultFromBatteryInternalResult(int deviceInstance, uint uiOverallTestResult, uint uiLogicTestResult, string serialNumber, ushort warrantyLength)
        {
            string result = StringTable.GetString361();
            if (uiLogicTestResult == 4u || uiLogicTestResult == 36u || uiLogicTestResult == 52u || uiLogicTestResult == 116u)
            {
                result = StringTable.GetString115();
            }
            else if (uiLogicTestResult == 96u)
            {
                result = StringTable.GetString120();
            }
            else if (uiOverallTestResult == 64u || uiOverallTestResult == 65u || uiOverallTestResult == 66u || uiOverallTestResult == 68u || uiOverallTestResult == 69u || uiOverallTestResult == 70u || uiOverallTestResult == 71u || uiOverallTestResult == 72u || uiOverallTestResult == 73u)
            {
                result = StringTable.GetString126();
            }
            else if (uiLogicTestResult == 112u || uiLogicTestResult == 113u || uiLogicTestResult == 114u || uiLogicTestResult == 115u || uiLogicTestResult == 116u)
            {
                result = StringTable.GetString126();
            }
            else if (uiLogicTestResult == 48u || uiLogicTestResult == 49u || uiLogicTestResult == 50u || uiLogicTestResult == 51u || uiLogicTestResult == 52u)
            {
                if (IsWithinWarranty(serialNumber, warrantyLength))
                {
                    result = StringTable.GetString126();
                }
                else
                {
                    result = StringTable.GetString115();
                }
            }
            else if (uiLogicTestResult == 144u || uiLogicTestResult == 145u || uiLogicTestResult == 146u || uiLogicTestResult == 147u || uiLogicTestResult == 149u)
            {
                result = StringTable.GetString126();
            }
            else if (uiLogicTestResult == 32u || uiLogicTestResult == 33u || uiLogicTestResult == 34u || uiLogicTestResult == 35u || uiLogicTestResult == 36u)
            {
                result = StringTable.GetString115();
            }
            else if (uiOverallTestResult == 255u)
            {
                result = StringTable.GetString120();
            }
            else
            {
                result = StringTable.GetString115();
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the design voltage lies outside all four accepted windows: 11990
        /// to 17810, 10580 to 11800, 7020 to 7900 and 3460 to 3950. For example, 11100 sits in the
        /// second window and returns false, while 9000 misses every window and returns true.
        /// </summary>
        public bool CheckBogusBatteryDesignVoltage(ushort DesignVoltage)
        {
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
        #endregion

        #region Private Methods

        /// <summary>
        /// Maps an instance text to a battery index by substring search on the lowercased text. The
        /// first marker found wins, and null or unmatched text maps to 0, the same index as the
        /// first marker.
        /// </summary>
        private uint DeviceDesignation2NumericDesignation(string deviceIndex)
        {
            string di = deviceIndex?.ToLower() ?? string.Empty; //we need to compare against lowercase

            if (di.Contains(StringTable.GetString403()))
            {
                return 0;
            }
            else if (di.Contains(StringTable.GetString404()))
            {
                return 1;
            }
            else if (di.Contains(StringTable.GetString405()))
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// To run battery diagnostic based on instance for testing devices
        /// </summary>
        /// <returns>
        /// Returns TaskResponse   
        /// </returns>
        private async Task<TaskResponse> RunBatteryTaskAsync(IDeviceItem device, IProgress<int> Iprogress = null, string instance = "")
        {
            // Runs the test for the index named by instance, then turns the stored codes into a
            // status, a logged local code, a mapped return code and WinDiagsErrorCode, and packs
            // them with m_TotalBatteryInfo into a BatteryTaskResponse. An exception yields an
            // Undefined response with code -1 and an empty GUID.
            try
            {
                var tmpinstance1 = instance.ToLower();
                uint tmpinstance = DeviceDesignation2NumericDesignation(instance);
                DateTime testStartTime = DateTime.UtcNow;
                BatteryStatusId status = BatteryStatusId.Undefined;
                CDXDataContract eventlogData = new CDXDataContract();
                eventlogData.CoreData = new CoreData();
                int localcode = -1;
                ReturnCode tmpRetCode = new ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());

                // The bool result is not consulted; the outcome is read from m_TotalBatteryInfo
                // instead.
                await RunBatteryTestAsync(tmpinstance, Iprogress);

                // Status depends on the overall and logic codes and, for the 48 to 52 capacity
                // codes, on the serial number and warranty length stored during the run.
                status = GetStatusIdFromBatteryInternalResult((Int32)m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance,
                                                                        m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult,
                                                                        m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult,
                                                                        m_TotalBatteryInfo.BatteryDiagnosticProperties.m_serialNumber,
                                                                        m_TotalBatteryInfo.BatteryDiagnosticVariables.m_warrantyLength);
                eventlogData.CoreData.Result = status.ToString();

                // Logged through the battery module's own logger rather than the common one used
                // elsewhere in this method.
                BattData.GetInstance().LogOut.Normal(0, StringTable.GetString833() + eventlogData.CoreData.Result);

                // Each status logs at its own level, and the returned log item's code becomes
                // localcode. Statuses without a branch here, such as DiagnosticWarning and
                // DiagnosticSoftwareError, keep localcode at -1 for the mapping below.
                if (eventlogData.CoreData.Result == BatteryStatusId.NoIssuesDetected.ToString())
                {
                    IXVEVO.Vision.Utils.Logging.LogItem logItem = CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString119());
                    localcode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                }
                else if (eventlogData.CoreData.Result == BatteryStatusId.CalibrationNeeded.ToString())
                {
                    // CalibrationNeeded logs as a warning keyed by the local code that
                    // GetLocalCodeFromBatteryInternalResult derives from the overall result and
                    // label flag.
                    IXVEVO.Vision.Utils.Logging.LogItem logItem = CDXCmnData.GetInstance().LogOut.Warn(GetLocalCodeFromBatteryInternalResult((Int32)m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult, m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection), StringTable.GetString834());
                    var tmpWinDiagsCode = GetWinDiagsCodeFromBatteryInternalResult((Int32)m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult, m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection);
                    localcode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                }
                else if (eventlogData.CoreData.Result == BatteryStatusId.IssueDetected.ToString())
                {
                    // IssueDetected logs as an error keyed the same way.
                    IXVEVO.Vision.Utils.Logging.LogItem logItem = CDXCmnData.GetInstance().LogOut.Error(GetLocalCodeFromBatteryInternalResult((Int32)m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult, m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection), StringTable.GetString835());
                    var tmpWinDiagsCode = GetWinDiagsCodeFromBatteryInternalResult((Int32)m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance, m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult, m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection);
                    localcode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                }

                if (eventlogData.CoreData.Result == BatteryStatusId.DiagnosticNotRun.ToString())
                {
                    // TestNotApplicable separates a system on the not-applicable list from a run
                    // that produced no graded result; each writes a different log entry.
                    if (TestNotApplicable)
                    {
                        IXVEVO.Vision.Utils.Logging.LogItem logItem = CDXCmnData.GetInstance().LogOut.Normal(2, StringTable.GetString836());
                        localcode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                    }
                    else
                    {
                        IXVEVO.Vision.Utils.Logging.LogItem logItem = CDXCmnData.GetInstance().LogOut.Normal(7, StringTable.GetString837());
                        localcode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                    }
                }

                IReturnCodeMapper iResource = null;
                // The local code is turned back into a code string and mapped through
                // ResourceMapper for the battery module.
                var requestErrorCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(localcode.ToString());
                if (eventlogData.CoreData.Result == BatteryStatusId.DiagnosticNotRun.ToString())
                {
                    iResource = new ResourceMapper(requestErrorCode, DiagnosticModule.Battery);
                }
                else
                {
                    iResource = new ResourceMapper(requestErrorCode, DiagnosticModule.Battery);
                }

                var returnCodeResult = iResource.MapReturnCode();
                // Stored for RunDiagnosticAsync, which passes it to EventClass.SetErrorCode.
                WinDiagsErrorCode = returnCodeResult.WinDiagsCode;
                // For CalibrationNeeded, a nine-character code gets its first character replaced
                // by StringTable.GetString869(); RunDiagnosticAsync checks for that character and
                // then skips PopulatePassOrFailId.
                if (status == BatteryStatusId.CalibrationNeeded)
                {
                    if (returnCodeResult.Code.Length == 9)
                    {
                        returnCodeResult.Code = StringTable.GetString869() + returnCodeResult.Code.Substring(1, 8);
                    }
                }

                // A code that is not a valid integer leaves intPart at 0.
                Int32.TryParse(returnCodeResult.Code, out var intPart);
                TaskResponse response = new BatteryTaskResponse(this.Name,
                             this.Description,
                             returnCodeResult.ErrorDescription,
                             testStartTime,
                             DateTime.UtcNow,
                             System.Guid.NewGuid(),
                             this.GetType().Assembly.GetName().Version.ToString(),
                             status,
                             intPart, SolutionType.Unknown, m_TotalBatteryInfo);

                return response;
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(328, StringTable.GetString870() + ex.ToString());

                // The error response uses the stored run times rather than this call's start time
                // and carries no m_TotalBatteryInfo.
                TaskResponse errorResponse = new BatteryTaskResponse(this.Name,
                             this.Description,
                             StringTable.GetString871(),
                             m_BatteryTestStartTime,
                             m_BatteryTestStopTime,
                             System.Guid.Empty,
                             this.GetType().Assembly.GetName().Version.ToString(),
                             BatteryStatusId.Undefined,
                             -1, SolutionType.Unknown);
                return errorResponse;
            }
        }

        /// <summary>
        /// To evaluate battery data and run the charge and logic tests
        /// </summary>
        private void EvaluateBattery(uint nBatteryNumber, ref bool bRetVal, bool bACPresent, bool bTemperatureSensor, int iHealthManager, int iCareFunction, ref BatteryData q, BatteryInfo r)
        {
            // Grading happens only when CheckBogusBatteryData marked the working data present;
            // otherwise q and the result codes are left untouched.
            if (m_BatteryData.Present)
            {
                // Warranty, calibration type and design cycle count are all derived from the
                // format of the manufacturer string.
                q.WarrantyLength = GetWarrantyLength(q.Manufacturer);
                q.CalibrationType = GetCalibrationType(q.Manufacturer, m_BatterySystemInfo.SystemID);
                q.DesignCycleCount = GetDesignCycleCount(q.Manufacturer);
                // Bit 4096 of the status word sets TempAlarm; that alarm or a temperature above 45
                // clears ChargeTempOk.
                q.TempAlarm = (r.StatusWord & 4096) == 4096;
                q.ChargeTempOk = true;
                if (r.Temperature > 45 || q.TempAlarm)
                {
                    q.ChargeTempOk = false;
                }
                q.BatteryCharge = false;
                // BatteryCharge is true when charge control is supported (1), or when support is 0
                // and the current is positive; a support value of -1 leaves it false.
                if (m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported == 1 || (m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported == 0 && r.Current > 0))
                {
                    q.BatteryCharge = true;
                }
                q.FullChargeStatus = false;
                // Bit 32 of the status word sets FullChargeStatus, which blocks the charge test.
                if ((r.StatusWord & 32) == 32)
                {
                    q.FullChargeStatus = true;
                }

                //calculate chargecapcity
                q.ChargeCapacity = (short)(100 * r.FullChargeCapacity / r.DesignCapacity);
                // Full-charge capacity as a percent of design capacity, capped at 100: 3000 of
                // 4000 gives 75. CheckBogusBatteryData has already rejected a design capacity of 0
                // before this point.
                if (q.ChargeCapacity > 100)
                {
                    q.ChargeCapacity = 100;
                }
                q.FullCharge = false;
                // FullCharge needs remaining capacity above 99 percent of full-charge capacity:
                // 3980 of 4000 is 99 and stays false, while 4000 of 4000 is 100 and sets it.
                if ((q.RemainingCapacity * 100 / r.FullChargeCapacity) > 99)
                {
                    q.FullCharge = true;
                }
                // Reset before ApplyVoltageRules so values from an earlier pass do not carry into
                // it.
                q.DeepDischarge = false;
                q.LowVoltageDisable = false;

                BatteryVoltageRules.ApplyVoltageRules(ref q, ref r);

                q.ChargeTest = false;
                // Peak-shift state goes into a field so LogChargeTestSkipReasons can report it if
                // the gate below fails.
                m_bSystemInPeakShift = isMachineInPeakShift();
                // The charge test needs every condition: AC present, charging possible,
                // temperature OK, no full-charge bit, remaining capacity under 90 percent, adapter
                // OK or status bit 64 clear, no deep discharge, no low-voltage disable and no peak
                // shift. Example: 3500 of 4000 is 87 percent and passes the capacity part.
                if (bACPresent && q.BatteryCharge && q.ChargeTempOk && !q.FullChargeStatus && ((q.RemainingCapacity * 100 / r.FullChargeCapacity) < 90)
                    && (m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK || (r.StatusWord & 64) == 0)
                    && !q.DeepDischarge && !q.LowVoltageDisable && !m_bSystemInPeakShift)
                {
                    q.ChargeTest = true;
                    // Battery care limits may still cancel the test for an idle pack already near
                    // its limit.
                    q = ApplyBatteryCareLimits(iCareFunction, q, r);
                    // Health manager modes apply only to family type 1 and are ignored at mode 3,
                    // the default when the setting cannot be read. Modes 1 and 2 skip the test
                    // when current is 0 and charge is at least 75 percent; mode 4 uses 80 percent.
                    if (m_BatterySystemInfo.FamilyType == 1 && iHealthManager != 3)
                    {
                        if (iHealthManager == 1 && r.Current == 0 && (q.RemainingCapacity * 100 / r.FullChargeCapacity) >= 75)
                        {
                            q.ChargeTest = false;
                            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString154() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr + StringTable.GetString155());
                        }
                        else if (iHealthManager == 2 && r.Current == 0 && (q.RemainingCapacity * 100 / r.FullChargeCapacity) >= 75)
                        {
                            q.ChargeTest = false;
                            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString156() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr + StringTable.GetString155());
                        }
                        else if (iHealthManager == 4 && r.Current == 0 && (q.RemainingCapacity * 100 / r.FullChargeCapacity) >= 80)
                        {
                            q.ChargeTest = false;
                            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString157() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr + StringTable.GetString155());
                        }
                    }
                    // On charge-limited systems, batteries at indices 1 and 2 never run the charge
                    // test.
                    if (IsChargeLimitedSystem(m_BatterySystemInfo.SystemID) && (nBatteryNumber == 1u || nBatteryNumber == 2u))
                    {
                        q.ChargeTest = false;
                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString158());
                    }
                }
                else
                {
                    // Logs every failed gate condition, not just the first.
                    LogChargeTestSkipReasons(nBatteryNumber, q, r, bACPresent);
                }

                // A charge test that would run while charge-control support is -1 is reported as
                // software error 149 with no charge result, and grading stops here with bRetVal
                // true.
                if (q.ChargeTest && m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported == -1)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString159());
                    q.TestResult = 149;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 149u;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 149u;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255u;

                    bRetVal = true;
                    return;
                }
                // Runs the logic test and, when allowed, the charge test; the returned copy
                // carries TestResult back through q.
                q = RunChargeAndLogicTests(bACPresent, bTemperatureSensor, q, r);
            }
        }

        /// <summary>
        /// To read battery type values and store the battery type description
        /// </summary>
        private async Task LoadBatteryVariablesAsync()
        {
            // Cell type falls back to pack type when it reads 0, and form factor falls back to
            // charger type the same way; the pair selects one description in
            // GetBatteryTypeDescription.
            int batteryType = await ReadBatteryCellTypeAsync();
            if (batteryType == 0)
            {
                batteryType = await ReadBatteryPackTypeAsync();
            }
            int formFactor = await ReadBatteryFormFactorAsync();
            if (formFactor == 0)
            {
                formFactor = await ReadBatteryChargerTypeAsync();
            }
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_adaptiveBatteryOptimizer = GetBatteryTypeDescription(batteryType, formFactor);
        }

        /// <summary>
        /// To get system bios support for battery control 
        /// </summary>
        private void LoadChargeControlSupport(bool bACPresent)
        {
            // Support is 0 without AC. With AC it is 1 when either the primary BIOS query or the
            // fallback query succeeds, else 0; the queried value itself is not kept.
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported = 0;
            if (bACPresent)
            {
                int pValue = -1;
                m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported = (short)(ReadChargeControlSupport(ref pValue) ? 1 : 0);
                if (m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported == 0)
                {
                    m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported = (short)(ReadChargeControlFallback(out pValue) ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// To Display BatteryHealthManager and BatteryCareFunction values
        /// </summary>
        private void LogHealthSettings(int k, int l)
        {
            // The health manager value is logged with its text when it is non-negative and the
            // care value is at most 4. A health manager value of -1 ends logging before the care
            // value.
            if (k >= 0 && l <= 4)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString160() + k.ToString() + StringTable.GetString406() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr.ToString() + StringTable.GetString162());
            }
            else
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString160() + k.ToString() + StringTable.GetString163());
            }
            if (k == -1)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString164());
                return;
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString165() + l.ToString() + StringTable.GetString166());
        }

        /// <summary>
        /// To Display logs of battery diagnostic result
        /// </summary>
        private void LogTestResults(BatteryData k)
        {
            // The overall result comes from the data's TestResult, while logic and charge come
            // from m_TotalBatteryInfo.
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString167());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString168() + k.TestResult.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString168() + m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString169() + m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult.ToString());
        }

        /// <summary>
        /// To store variables of battery diagnostic
        /// </summary>
        private void StoreDiagnosticVariables(uint k, bool l, uint m, BatteryData n)
        {
            // Copies the derived flags of the graded data and run-level values into
            // BatteryDiagnosticVariables, where BuildBatteryResponse and the status mapping read
            // them. The ushort casts wrap negative shorts, so -1 becomes 65535.
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex = k;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_warrantyLength = (ushort)n.WarrantyLength;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_calibrationType = (ushort)n.CalibrationType;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeTempOk = n.ChargeTempOk;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeTest = n.ChargeTest;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeCapacity = (ushort)n.ChargeCapacity;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_tempAlarm = n.TempAlarm;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_deepDischarge = n.DeepDischarge;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_fullCharge = n.FullCharge;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_fullChargeStatus = n.FullChargeStatus;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCharge = n.BatteryCharge;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_designCycleCount = (ushort)n.DesignCycleCount;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_lowVoltageDisable = n.LowVoltageDisable;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCPowerOn = l;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_systemBatterySupport = m;
        }

        /// <summary>
        /// To Display variables and result logs of battery diagnostic
        /// </summary>
        private void LogDiagnosticVariables(uint k, bool l, bool m, uint n, int o, BatteryData p)
        {
            // Parameters in order: battery index, AC state, per-index setting flag,
            // supported-battery byte, label-check value and graded data.
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString170());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString171() + k.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString172() + p.WarrantyLength.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString173() + p.CalibrationType.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString174() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString175() + (p.ChargeTempOk ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString178() + (p.ChargeTest ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString179() + p.ChargeCapacity.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString180() + (p.TempAlarm ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString181() + (p.DeepDischarge ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString182() + (p.FullCharge ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString183() + (p.FullChargeStatus ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString184() + (m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString185() + (p.BatteryCharge ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString186() + p.DesignCycleCount.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString187() + p.LowVoltageDisable.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString188() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_adaptiveBatteryOptimizer);
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString189() + (l ? StringTable.GetString177() : StringTable.GetString176()));
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString190() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString191() + n.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString192() + m.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString193() + o.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString194() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_AcAdapterType);
        }

        /// <summary>
        /// To skip the charge test when the battery care setting limits charging
        /// </summary>
        /// <returns>
        /// Returns battery data
        /// </returns>
        private BatteryData ApplyBatteryCareLimits(int k, BatteryData l, BatteryInfo m)
        {
            // Applies only to family types 1 and 2 and to charge-limited systems. With a care
            // limit of 50, an idle pack at 46 percent or more skips the test; with 80 the
            // threshold is 76 percent. Example: limit 80 and 3100 of 4000 is 77 percent at zero
            // current, so ChargeTest becomes false. Limits of 100 or -1 change nothing.
            if (m_BatterySystemInfo.FamilyType == 2 || m_BatterySystemInfo.FamilyType == 1 || IsChargeLimitedSystem(m_BatterySystemInfo.SystemID))
            {
                if (k != -1)
                {
                    if (k == 50 && m.Current == 0 && (l.RemainingCapacity * 100 / m.FullChargeCapacity) >= 46)
                    {
                        l.ChargeTest = false;
                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString195());
                    }
                    else if (k == 80 && m.Current == 0 && (l.RemainingCapacity * 100 / m.FullChargeCapacity) >= 76)
                    {
                        l.ChargeTest = false;
                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString196());
                    }
                }
            }
            return l;
        }

        /// <summary>
        /// To run the charge test and logic test of the battery
        /// </summary>
        /// <returns>
        /// Returns battery data
        /// </returns>
        private BatteryData RunChargeAndLogicTests(bool k, bool l, BatteryData m, BatteryInfo n)
        {
            // With the charge test, logic is graded first with chargeTest forced false so the
            // charge-only rules are left out; the charge rules then run separately, and the
            // overall code comes from a second grading that includes them. Without it, one grading
            // fills both overall and logic, and the charge result is 255.
            if (m.ChargeTest)
            {
                BatteryCheckCurrentStep = StringTable.GetString197();
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString198() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString199());

                short logicResult = EvaluateBatteryLogic(n, k, (short)m.ChargeCapacity, false, m.BatteryCharge, m.ChargeTempOk, m.DeepDischarge, m.LowVoltageDisable, l, (short)m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount);
                m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = (ushort)logicResult;
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString198() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString200());

                m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = RunChargeTest(n, m.ChargeTest);
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString198() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString201());

                m.TestResult = EvaluateBatteryLogic(n, k, (short)m.ChargeCapacity, m.ChargeTest, m.BatteryCharge, m.ChargeTempOk, m.DeepDischarge, m.LowVoltageDisable, l, (short)m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount);
                m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = (uint)m.TestResult;
            }
            else
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString198() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString202());
                m.TestResult = EvaluateBatteryLogic(n, k, (short)m.ChargeCapacity, m.ChargeTest, m.BatteryCharge, m.ChargeTempOk, m.DeepDischarge, m.LowVoltageDisable, l, (short)m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount);
                m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = (uint)m.TestResult;
                m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = (uint)m.TestResult;
                m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255u;
            }
            return m;
        }

        /// <summary>
        /// To Display logs for the reasons the charge test is skipped
        /// </summary>
        private void LogChargeTestSkipReasons(uint k, BatteryData l, BatteryInfo m, bool n)
        {
            // Mirrors each condition of the charge-test gate in EvaluateBattery and logs every one
            // that failed.
            if (!n)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString203());
            }
            if (!l.BatteryCharge)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString204());
            }
            if (!l.ChargeTempOk)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString205());
            }
            if (l.FullChargeStatus)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString206());
            }
            // Same percent as the gate: 3600 of 4000 is 90 and is logged as a reason.
            if (l.RemainingCapacity * 100 / m.FullChargeCapacity >= 90)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString207());
            }
            // The adapter reason is logged only when the adapter is not OK and status bit 64 is
            // set, the same pair the gate tests.
            if (!m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK)
            {
                if (!IsNotDischarging(k, m))
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString208());
                }
            }
            if (l.DeepDischarge)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString209());
            }
            if (l.LowVoltageDisable)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString210());
            }
            if (m_bSystemInPeakShift)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString211());
            }
        }

        /// <summary>
        /// To read BatteryHealthManager, BatteryCareFunction and temperature sensor settings
        /// </summary>
        private async void LoadBatterySettings(uint nBatteryNumber)
        {
            // Reads the health manager mode, the care limit and the per-index setting through WMI
            // and stores each in BatteryDiagnosticVariables.
            string healthManagerStr = string.Empty;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerSetting = (uint)await ReadBatteryManagerStringAsync();
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr = healthManagerStr;
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryCareFunctionSetting = await ReadBatteryHealthSettingAsync();
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batt_LTemp = await CheckBatteryPresenceAsync((int)nBatteryNumber);
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString846() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerSetting.ToString() + StringTable.GetString847() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryCareFunctionSetting.ToString() + StringTable.GetString848() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batt_LTemp.ToString());
        }

        /// <summary>
        /// To store and display BIOS details for battery
        /// </summary>
        private void LogBatteryProperties(BatteryInfo k, BatteryData l)
        {
            // Stores readings with ushort casts, so a negative current such as -200 is stored as
            // 65336.
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_designCapacity = (ushort)k.DesignCapacity;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_fullChargeCapacity = (ushort)k.FullChargeCapacity;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_remainingCapacity = (ushort)l.RemainingCapacity;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_maxError = (ushort)k.MaxError;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cycleCount = (ushort)k.CycleCount;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_temperature = (ushort)k.Temperature;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_voltage = (ushort)k.Voltage;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_current = (ushort)k.Current;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_designVoltage = (ushort)k.DesignVoltage;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_statusWord = (ushort)k.StatusWord;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage1 = (ushort)k.CellVoltage1;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage2 = (ushort)k.CellVoltage2;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage3 = (ushort)k.CellVoltage3;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage4 = (ushort)k.CellVoltage4;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_manufacturer = l.Manufacturer;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_serialNumber = l.SerialNumber;
            m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cTLabel = l.CTLabel;

            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString213());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString214() + k.DesignCapacity.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString216() + k.FullChargeCapacity.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString217() + l.RemainingCapacity.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString218() + k.MaxError.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString219() + k.CycleCount.ToString());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString220() + k.Temperature.ToString() + StringTable.GetString221());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString222() + k.Voltage.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString223() + k.Current.ToString() + StringTable.GetString224());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString225() + k.DesignVoltage.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString226() + k.StatusWord.ToString(StringTable.GetString227()));
            // Expands the status word into one log line per set flag.
            LogStatusWordFlags(k.StatusWord);
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString228() + k.CellVoltage1.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString229() + k.CellVoltage2.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString230() + k.CellVoltage3.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString231() + k.CellVoltage4.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString231() + k.CellVoltage4.ToString() + StringTable.GetString215());
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString232() + l.Manufacturer);
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString233() + l.SerialNumber);
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString234() + l.CTLabel);
            // Remaining capacity as a percent of full-charge capacity with integer division: 2500
            // of 4000 logs 62.
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString236() + ((l.RemainingCapacity * 100) / k.FullChargeCapacity).ToString() + StringTable.GetString237());
        }

        /// <summary>
        /// To count the batteries that answer the BIOS battery query
        /// </summary>
        private async Task CountPresentBatteriesAsync()
        {
            // Counts indices 0 to 2 whose BIOS block read returns code 0; batteries answering at 0
            // and 1 give a count of 2.
            ushort batteryCount = 0;
            for (int i = 0; i < MAX_BAT_NUM; i++)
            {
                JObject jData = await ReadBatteryBlockAsync(i);
                if ((int)jData[StringTable.GetString18()] == 0)
                {
                    batteryCount++;
                }
            }
            m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount = batteryCount;
        }

        /// <summary>
        /// To Display the flags set in the battery status word
        /// </summary>
        private void LogStatusWordFlags(short k)
        {
            // Tests bits 15 down to 4 of the status word. The short is sign-extended when combined
            // with the int mask, so bit 15 of a negative value still matches 32768.
            if ((k & 32768) == 32768)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString238());
            }
            if ((k & 16384) == 16384)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString239());
            }
            if ((k & 8192) == 8192)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString240());
            }
            if ((k & 4096) == 4096)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString241());
            }
            if ((k & 2048) == 2048)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString242());
            }
            if ((k & 1024) == 1024)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString243());
            }
            if ((k & 512) == 512)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString244());
            }
            if ((k & 256) == 256)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString245());
            }
            if ((k & 128) == 128)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString246());
            }
            if ((k & 64) == 64)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString247());
            }
            if ((k & 32) == 32)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString248());
            }
            if ((k & 16) == 16)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString249());
            }
        }

        /// <summary>
        /// To Populates system properties
        /// </summary>
        private async Task ReadSystemInfoAsync()
        {
            // Each SMBIOS string read fills its property only when it returned a value; an empty
            // result keeps the previous value.
            List<string> manufacturer = new List<string>();
            manufacturer = await SMBiosHelper.ReadString(2, 5);
            if (manufacturer.Count != 0)
            { m_BatterySystemInfo.SystemID = manufacturer[0]; }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString375() + m_BatterySystemInfo.SystemID);

            List<string> biosName = new List<string>();
            biosName = await SMBiosHelper.ReadString(0, 5);
            if (biosName.Count != 0)
            {
                m_BatterySystemInfo.BiosVersion = biosName[0];
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString376() + m_BatterySystemInfo.BiosVersion);

            List<string> productName = new List<string>();
            productName = await SMBiosHelper.ReadString(1, 5);
            if (productName.Count != 0)
            {
                m_BatterySystemInfo.ProductName = productName[0];
            }

            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString377() + m_BatterySystemInfo.ProductName);

            List<string> skuString = new List<string>();
            skuString = await SMBiosHelper.ReadString(1, 26);
            if (skuString.Count() != 0)
            {
                m_BatterySystemInfo.FamilyID = skuString[0];
                if (m_BatterySystemInfo.FamilyID != String.Empty)
                {
                    string fullFamilyId = m_BatterySystemInfo.FamilyID;
                    try
                    {
                        // The family ID keeps the text before the first space; text with no space
                        // makes Substring throw, and the catch keeps the whole string.
                        m_BatterySystemInfo.FamilyID = fullFamilyId.Substring(0, fullFamilyId.IndexOf(' '));
                    }
                    catch
                    {
                        m_BatterySystemInfo.FamilyID = fullFamilyId;
                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString378());
                    }
                    // The family type is derived only when a non-empty family ID was read.
                    m_BatterySystemInfo.FamilyType = GetFamilyTypeFromId(m_BatterySystemInfo.FamilyID);
                    var tmpStr = GetFamilyTypeName(m_BatterySystemInfo.FamilyType);
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString379() + tmpStr);
                }
            }
        }

        /// <summary>
        /// To read charge control support through the fallback BIOS command
        /// </summary>
        /// <returns>
        /// Returns bool
        /// </returns>
        private bool ReadChargeControlFallback(out int k)
        {
            // Runs BIOS command type 31 with no input on a thread-pool task and blocks until it
            // finishes; it succeeds when the return code is 0 and the data text is non-empty.
            k = 0;
            int command = 1;
            int commandType = 31;
            int inputDataSize = 0;
            byte[] inputData = new byte[inputDataSize];
            int returnDataSize = 4;
            bool success = false;

            var jData = Task.Run(async () =>
            {
                return await WMIHelper.ExecuteBiosWmiCommandAsync(command, commandType, inputDataSize, inputData, returnDataSize);
            });
            jData.Wait();
            JObject result = jData.Result;

            if (((Int32)result[StringTable.GetString18()] == 0) && ((String)result[StringTable.GetString17()] != String.Empty))
            {
                string temp = (String)result[StringTable.GetString17()];
                int nResult = temp.Length;
                Byte[] returnedBytes = new Byte[4];
                returnedBytes = Convert.FromBase64String(temp);
                if (returnedBytes.Length != 0) { k = returnedBytes[0] | returnedBytes[1] << 8 | returnedBytes[2] << 16 | returnedBytes[3] << 24; }
                else { k = -1; }
                k = -1;
                success = true;
            }

            return success;
        }

        /// <summary>
        /// To check the battery data read from BIOS for bogus values
        /// </summary>
        /// <returns>
        /// Returns true when the battery data is bogus
        /// </returns>
        private bool CheckBogusBatteryData()
        {
            // Skipped when the data's test result is 96. Otherwise the first failing check among
            // design voltage, zero design capacity and temperature above 200 sets overall and
            // logic to 144 and charge to 255, and returns true. Only the passing branch sets
            // Present, which EvaluateBattery requires.
            bool bogus = false;
            if (m_BatteryData.TestResult != 96)
            {
                if (CheckBogusBatteryDesignVoltage((ushort)m_BatteryInfo.DesignVoltage))
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString250() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString251() + m_BatteryInfo.DesignVoltage.ToString());
                    m_BatteryData.TestResult = 144;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 144u;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 144u;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255u;
                    bogus = true;
                }
                else if (m_BatteryInfo.DesignCapacity == 0)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString250() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString252() + m_BatteryInfo.DesignCapacity.ToString());
                    m_BatteryData.TestResult = 144;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 144u;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 144u;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255u;
                    bogus = true;
                }
                else if (m_BatteryInfo.Temperature > 200)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString250() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString253() + m_BatteryInfo.Temperature.ToString());
                    m_BatteryData.TestResult = 144;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult = 144u;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult = 144u;
                    m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult = 255u;
                    bogus = true;
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString250() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString254());
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString250() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryIndex.ToString() + StringTable.GetString255());
                    m_BatteryData.Present = true;
                }
            }
            return bogus;
        }

        /// <summary>
        /// To read the battery cell type from the system settings
        /// </summary>
        private async Task<int> ReadBatteryCellTypeAsync()
        {
            // Reads one WMI setting and maps its first value to 1 or 2 by substring, else 0; any
            // exception also gives 0.
            int nType = 0;
            try
            {
                JArray skuString = new JArray();
                skuString = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(StringTable.GetString852(), StringTable.GetString872(), StringTable.GetString873(), StringTable.GetString874());
                if (skuString.Count != 0)
                {
                    string skuValue = (string)skuString[0];
                    if (skuValue.Contains(StringTable.GetString842())) { nType = 1; }
                    else if (skuValue.Contains(StringTable.GetString843())) { nType = 2; }
                }
            }
            catch (Exception)
            { nType = 0; }

            return nType;
        }

        /// <summary>
        /// To read the battery pack type from the system settings
        /// </summary>
        private async Task<int> ReadBatteryPackTypeAsync()
        {
            // Same pattern with another setting name; consulted only when the cell type read gives
            // 0.
            int nType = 0;
            try
            {
                JArray skuString = new JArray();
                skuString = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(StringTable.GetString852(), StringTable.GetString872(), StringTable.GetString876(), StringTable.GetString874());
                if (skuString.Count != 0)
                {
                    string skuValue = (string)skuString[0];
                    if (skuValue.Contains(StringTable.GetString842())) { nType = 1; }
                    else if (skuValue.Contains(StringTable.GetString843())) { nType = 2; }
                }
            }
            catch (Exception)
            { nType = 0; }

            return nType;
        }

        /// <summary>
        /// To read the battery charger type from the system settings
        /// </summary>
        private async Task<int> ReadBatteryChargerTypeAsync()
        {
            // Uses the same two markers as ReadBatteryFormFactorAsync and serves as its fallback
            // when that read gives 0.
            int nType = 0;
            try
            {
                JArray skuString = new JArray();
                skuString = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(StringTable.GetString852(), StringTable.GetString872(), StringTable.GetString877(), StringTable.GetString874());
                if (skuString.Count != 0)
                {
                    string skuValue = (string)skuString[0];
                    if (skuValue.Contains(StringTable.GetString844())) { nType = 1; }
                    else if (skuValue.Contains(StringTable.GetString845())) { nType = 2; }
                }
            }
            catch (Exception)
            { nType = 0; }

            return nType;
        }

        /// <summary>
        /// To read the battery form factor from the system settings
        /// </summary>
        private async Task<int> ReadBatteryFormFactorAsync()
        {
            // First() and index 0 pick the same element here because the count was checked.
            int nType = 0;
            try
            {
                JArray skuString = new JArray();
                skuString = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(StringTable.GetString852(), StringTable.GetString872(), StringTable.GetString875(), StringTable.GetString874());
                if (skuString.Count != 0)
                {
                    string skuValue = (string)skuString.First();
                    if (skuValue.Contains(StringTable.GetString844())) { nType = 1; }
                    else if (skuValue.Contains(StringTable.GetString845())) { nType = 2; }
                }
            }
            catch (Exception)
            { nType = 0; }

            return nType;
        }

        /// <summary>
        /// To read the Battery Health Manager setting
        /// </summary>
        /// <returns>
        /// Returns health manager mode
        /// </returns>
        private async Task<int> ReadBatteryManagerStringAsync()
        {
            // Defaults to mode 3, which EvaluateBattery treats as no health manager. The checks
            // run in order, so the first matching group decides: 2, then 1, then 0, then 4.
            int intHealthMode = 3;
            try
            {
                JArray skuString = new JArray();
                skuString = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(StringTable.GetString852(), StringTable.GetString872(), StringTable.GetString879(), StringTable.GetString874());
                if (skuString.Count != 0)
                {
                    String skuValue = ((string)skuString[0]).ToLower();
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString853() + skuValue);
                    // Comma-separated entries that contain the marker set the display text to the
                    // entry minus its first character; a later match overwrites an earlier one.
                    foreach (string machinetype in skuValue.ToString().Split(','))
                    {
                        if (machinetype.Contains(StringTable.GetString817())) { m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr = machinetype.Substring(1); }
                    }
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString854() + m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr + StringTable.GetString166());
                    if (skuValue.Contains(StringTable.GetString855()) || skuValue.Contains(StringTable.GetString856()) || skuValue.Contains(StringTable.GetString857()))
                        intHealthMode = 2;
                    else if (skuValue.Contains(StringTable.GetString859()) || skuValue.Contains(StringTable.GetString860()))
                        intHealthMode = 1;
                    else if (skuValue.Contains(StringTable.GetString862()))
                        intHealthMode = 0;
                    else if (skuValue.Contains(StringTable.GetString863()))
                        intHealthMode = 4;
                }
            }
            catch (Exception)
            { intHealthMode = 3; }
            return intHealthMode;
        }

        /// <summary>
        /// To read the battery care charge limit setting
        /// </summary>
        /// <returns>
        /// Returns charge limit in percent, -1 when unknown
        /// </returns>
        private async Task<int> ReadBatteryHealthSettingAsync()
        {
            // Maps the setting to 100, 80 or 50 percent, checked in that order; -1 when unread or
            // unmatched. ApplyBatteryCareLimits acts only on 50 and 80.
            int nBatteryCapacity = -1;
            try
            {
                JArray skuString = new JArray();
                skuString = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(StringTable.GetString852(), StringTable.GetString872(), StringTable.GetString878(), StringTable.GetString874());
                if (skuString.Count != 0)
                {
                    string BatteryCapacity = (string)skuString[0];
                    if (BatteryCapacity.Contains(StringTable.GetString849())) { nBatteryCapacity = 100; }
                    else if (BatteryCapacity.Contains(StringTable.GetString850())) { nBatteryCapacity = 80; }
                    else if (BatteryCapacity.Contains(StringTable.GetString851())) { nBatteryCapacity = 50; }
                }
            }
            catch (Exception)
            { nBatteryCapacity = -1; }
            return nBatteryCapacity;
        }

        /// <summary>
        /// To check the system setting for the given battery index
        /// </summary>
        /// <returns>
        /// Returns bool
        /// </returns>
        private async Task<bool> CheckBatteryPresenceAsync(int BatteryIndex)
        {
            // Each index from 0 to 2 looks for its own marker in the setting value; other indices,
            // missing values and exceptions all give false. The result is stored as m_batt_LTemp.
            bool nSupported = false;
            try
            {
                JArray skuString = new JArray();
                skuString = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(StringTable.GetString852(), StringTable.GetString872(), StringTable.GetString881(), StringTable.GetString874());
                if (skuString.Count != 0)
                {
                    string supported = (string)skuString[0];
                    switch (BatteryIndex)
                    {
                        case 2:
                            if (supported.Contains(StringTable.GetString864())) { nSupported = true; }
                            break;
                        case 1:
                            if (supported.Contains(StringTable.GetString865())) { nSupported = true; }
                            break;
                        case 0:
                            if (supported.Contains(StringTable.GetString866())) { nSupported = true; }
                            break;
                        default:
                            nSupported = false;
                            break;
                    }
                }
            }
            catch
            {
                nSupported = false;
            }
            return nSupported;
        }

        /// <summary>
        /// To get battery info with battery number.  
        /// </summary>
        /// <returns>
        /// Returns battery info
        /// </returns>
        internal async Task<JObject> ReadBatteryBlockAsync(int nBatteryNumber)
        {
            // Sends the battery index as a single byte, masked to 0 to 255, with BIOS command type
            // 7, asking for 128 bytes back. An exception is logged and null is returned.
            Byte[] inBuffer = new Byte[1];

            inBuffer[0] = (byte)(0xff & nBatteryNumber);
            JObject result = null;
            try
            {
                result = await WMIHelper.ExecuteBiosWmiCommandAsync(1, 7, 1, inBuffer, 128);
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error(571845, StringTable.GetString880() + e.Message);
            }

            return result;
        }

        private static bool IsChargeLimitedSystem(string systemId)
        {
            // Exact match against three system IDs; used to skip charge tests on indices 1 and 2
            // and to apply care limits.
            if (systemId == StringTable.GetString263() || systemId == StringTable.GetString264() || systemId == StringTable.GetString265())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To fill battery data and info from the BIOS battery block
        /// </summary>
        private bool ParseBatteryBlock(byte[] k, ref BatteryData l, ref BatteryInfo m)
        {
            // Fixed layout of little-endian 16-bit fields: bytes 0-1 design capacity, 2-3
            // full-charge capacity, 4-5 remaining capacity, then max error, cycle count,
            // temperature, voltage, current, design voltage, status word and four cell voltages up
            // to bytes 26-27. Bytes 0x10, 0x0E give 0x0E10 = 3600. The casts to short make values
            // above 32767 negative, so 0xFF38 becomes -200.
            m.DesignCapacity = (short)(k[1] << 8 | k[0]);
            m.FullChargeCapacity = (short)(k[3] << 8 | k[2]);
            // Remaining capacity is kept as an int without the short cast, so it stays in 0 to
            // 65535.
            l.RemainingCapacity = k[5] << 8 | k[4];
            m.MaxError = (short)(k[7] << 8 | k[6]);
            m.CycleCount = (short)(k[9] << 8 | k[8]);
            m.Temperature = (short)(k[11] << 8 | k[10]);
            m.Voltage = (short)(k[13] << 8 | k[12]);
            m.Current = (short)(k[15] << 8 | k[14]);
            m.DesignVoltage = (short)(k[17] << 8 | k[16]);
            m.StatusWord = (short)(k[19] << 8 | k[18]);
            m.CellVoltage1 = (short)(k[21] << 8 | k[20]);
            m.CellVoltage2 = (short)(k[23] << 8 | k[22]);
            m.CellVoltage3 = (short)(k[25] << 8 | k[24]);
            m.CellVoltage4 = (short)(k[27] << 8 | k[26]);
            // ASCII text fields follow: serial number at 28 (16 bytes), manufacturer at 44 (18
            // bytes) and CT label at 62 (16 bytes). Trailing NULs are trimmed for storage, while
            // the log shows the untrimmed text.
            string serialNumber = Encoding.ASCII.GetString(k, 28, 16);
            l.SerialNumber = serialNumber.Trim('\0');
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString266() + serialNumber);
            string manufacturer = Encoding.ASCII.GetString(k, 44, 18);
            l.Manufacturer = manufacturer.Trim('\0');
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString232() + manufacturer);
            string ctLabel = Encoding.ASCII.GetString(k, 62, 16);
            l.CTLabel = ctLabel.Trim('\0');
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString267() + ctLabel);
            // Callers in this class ignore the return value.
            return false;
        }

        /// <summary>
        /// To get A|C Adapter OK  
        /// </summary>
        /// <returns>
        /// Returns bool
        /// </returns>
        internal bool TryReadBios15Value(ref int k)
        {
            // Runs BIOS command type 15 with no input on a thread-pool task and blocks until it
            // finishes. The Base64 data becomes bytes read as a little-endian value into k; values
            // 0, 2, 3 and 4 return false and any other true, so bytes 01 00 00 00 give k = 1 and
            // true. A null result or a failed conversion returns false and leaves k unchanged.
            bool success = false;
            var jData = Task.Run(async () =>
            {
                JObject result = null;
                try
                {
                    result = await WMIHelper.ExecuteBiosWmiCommandAsync(1, 15, 0, null, 4);
                }
                catch (Exception e)
                {
                    CDXCmnData.GetInstance().LogOut.Error(571845, StringTable.GetString897() + e.Message);
                }
                return result;
            });
            jData.Wait();
            if (jData.Result != null)
            {
                ulong value = 255;
                byte[] buffer = new byte[4];
                success = ConvertByteToWord(jData.Result[StringTable.GetString17()].ToObject<byte[]>(), ref value);
                if (!success)
                {
                    success = false;
                }
                else
                {
                    k = (int)value;
                    switch (k)
                    {
                        case 0:
                        case 2:
                        case 3:
                        case 4:
                            success = false;
                            break;
                        default:
                            success = true;
                            break;
                    }
                }
            }
            return success;
        }

        internal int GetFamilyTypeFromId(string familyId)
        {
            // Builds the lookup on each call; IDs not in the table map to 12, which
            // GetFamilyTypeName shows with its fallback name. Only types 1 and 2 change grading,
            // through the health manager and care limit rules.
            int familyType;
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

        internal string GetFamilyTypeName(int familyType)
        {
            // Types 1 to 10 have their own names; 11, 12 and any other value share the final one.
            string name = StringTable.GetString136();
            if (familyType == 1)
            {
                name = StringTable.GetString288();
            }
            else if (familyType == 2)
            {
                name = StringTable.GetString289();
            }
            else if (familyType == 3)
            {
                name = StringTable.GetString290();
            }
            else if (familyType == 4)
            {
                name = StringTable.GetString291();
            }
            else if (familyType == 5)
            {
                name = StringTable.GetString292();
            }
            else if (familyType == 6)
            {
                name = StringTable.GetString293();
            }
            else if (familyType == 7)
            {
                name = StringTable.GetString294();
            }
            else if (familyType == 8)
            {
                name = StringTable.GetString295();
            }
            else if (familyType == 9)
            {
                name = StringTable.GetString296();
            }
            else if (familyType == 10)
            {
                name = StringTable.GetString297();
            }
            else
            {
                name = StringTable.GetString298();
            }
            return name;
        }

        private short GetWarrantyLength(string k)
        {
            // Years of warranty from the leading characters of the manufacturer string: '312-' and
            // '31-' both give 3 from the first digit, a 'BP' prefix gives 3, any other leading
            // non-zero digit gives that digit, and everything else gives 1. A result of 8 becomes
            // 3, and a leading 0 in the digit patterns gives 0, which IsWithinWarranty treats as
            // 183 days.
            short warranty = 1;
            if (char.IsDigit(k[0]) && char.IsDigit(k[1]) && char.IsDigit(k[2]) && k[3] == '-')
            {
                warranty = (short)(k[0] - 48);
            }
            else if (char.IsDigit(k[0]) && char.IsDigit(k[1]) && k[2] == '-')
            {
                warranty = (short)(k[0] - 48);
            }
            else if (k[0] == 'B' && k[1] == 'P')
            {
                warranty = 3;
            }
            else if (char.IsDigit(k[0]) && k[0] != '0')
            {
                warranty = (short)(k[0] - 48);
            }
            if (warranty == 8)
            {
                warranty = 3;
            }
            return warranty;
        }

        private short GetDesignCycleCount(string k)
        {
            // Picks a digit by format, the third for 'DDD-' and the first for 'DD-' or a bare
            // leading digit, then maps 1 to 300, 2 to 600, 3 to 1000, 5 to 500 and 8 to 1000; 'BP'
            // gives 1000 and anything else 300. An unmapped digit falls through to the later
            // checks: '124-' has third digit 4, so the leading-digit rule maps its 1 to 300.
            short cycleCount = 300;
            if (char.IsDigit(k[0]) && char.IsDigit(k[1]) && char.IsDigit(k[2]) && k[3] == '-')
            {
                if (k[2] == '1') return 300;
                if (k[2] == '2') return 600;
                if (k[2] == '3') return 1000;
                if (k[2] == '5') return 500;
                if (k[2] == '8') return 1000;
            }
            if (char.IsDigit(k[0]) && char.IsDigit(k[1]) && k[2] == '-')
            {
                if (k[0] == '1') return 300;
                if (k[0] == '2') return 600;
                if (k[0] == '3') return 1000;
                if (k[0] == '5') return 500;
                if (k[0] == '8') return 1000;
            }
            if (k[0] == 'B' && k[1] == 'P')
            {
                return 1000;
            }
            if (char.IsDigit(k[0]) && k[0] != '0')
            {
                if (k[0] == '1') return 300;
                if (k[0] == '2') return 600;
                if (k[0] == '3') return 1000;
                if (k[0] == '5') return 500;
                if (k[0] == '8') return 1000;
            }
            return cycleCount;
        }

        private short GetCalibrationType(string k, string l)
        {
            // For the three digit-led formats the second character becomes the type, so '342-'
            // gives 4. Otherwise two lookup tables are tried, first by manufacturer alone and then
            // by manufacturer plus system ID, with 4 as the default.
            short calibrationType = 4;
            if (char.IsDigit(k[0]) && char.IsDigit(k[1]) && char.IsDigit(k[2]) && k[3] == '-')
            {
                calibrationType = (short)(k[1] - 48);
                return calibrationType;
            }
            if (char.IsDigit(k[0]) && char.IsDigit(k[1]) && k[2] == '-')
            {
                calibrationType = (short)(k[1] - 48);
                return calibrationType;
            }
            if (char.IsDigit(k[0]) && k[0] != '0')
            {
                calibrationType = (short)(k[1] - 48);
                return calibrationType;
            }
            for (int i = 0; i < BatteryVoltageRules.SysDiagsManufacturerOnlyType.Count / BatteryVoltageRules.SysDiagsBatteriesType.Count; i++)
            {
                if (k == BatteryVoltageRules.SysDiagsManufacturerOnlyType[i].ManufacturerName)
                {
                    calibrationType = BatteryVoltageRules.SysDiagsManufacturerOnlyType[i].Type;
                    return calibrationType;
                }
            }
            for (int i = 0; i < BatteryVoltageRules.SysDiagsBatteriesType.Count; i++)
            {
                if (k == BatteryVoltageRules.SysDiagsBatteriesType[i].ManufacturerName && l == BatteryVoltageRules.SysDiagsBatteriesType[i].SystemID)
                {
                    calibrationType = BatteryVoltageRules.SysDiagsBatteriesType[i].Type;
                    return calibrationType;
                }
            }
            return calibrationType;
        }

        private static ushort GetBatteryManufacturerResult(short designVoltage, short voltage, short current)
        {
            // Known design voltages with their upper and lower voltage limits and a current
            // threshold of 500; the upper limits are truncated to whole numbers when compared.
            BatteryDesignPackInfo[] packs = new BatteryDesignPackInfo[]
            {
                new BatteryDesignPackInfo() { DesignVoltage = 14240, UpperVoltage = 17440d, LowerVoltage = 9840d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 15400, UpperVoltage = 17952d, LowerVoltage = 11160d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 15440, UpperVoltage = 18000d, LowerVoltage = 10200d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 15520, UpperVoltage = 18040d, LowerVoltage = 8700d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 15560, UpperVoltage = 18420d, LowerVoltage = 8700d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 10680, UpperVoltage = 13080d, LowerVoltage = 7380d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11250, UpperVoltage = 13464d, LowerVoltage = 8370d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11280, UpperVoltage = 13311d, LowerVoltage = 8370d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11340, UpperVoltage = 13311d, LowerVoltage = 8370d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11400, UpperVoltage = 13464d, LowerVoltage = 8370d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11550, UpperVoltage = 13464d, LowerVoltage = 8370d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11580, UpperVoltage = 13555.800000000001, LowerVoltage = 8370d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11640, UpperVoltage = 13500d, LowerVoltage = 7650d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11670, UpperVoltage = 13708.800000000001, LowerVoltage = 8370d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 11700, UpperVoltage = 13800.6, LowerVoltage = 8370d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 7120, UpperVoltage = 8720d, LowerVoltage = 4920d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 7700, UpperVoltage = 8976d, LowerVoltage = 5580d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 7720, UpperVoltage = 9037.2, LowerVoltage = 5580d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 7800, UpperVoltage = 9200.4, LowerVoltage = 5580d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 3560, UpperVoltage = 4360d, LowerVoltage = 2460d, Current = 500 },
                new BatteryDesignPackInfo() { DesignVoltage = 3850, UpperVoltage = 4500d, LowerVoltage = 2550d, Current = 500 }
            };
            // An exact design-voltage match decides alone: above the upper limit gives 70, below
            // the lower limit with current over 500 gives 72, otherwise 0. Example: design 11400
            // with voltage 13500 exceeds 13464 and gives 70.
            for (ushort i = 0; i < packs.Length; i++)
            {
                if (designVoltage == packs[i].DesignVoltage)
                {
                    if (voltage > (ushort)packs[i].UpperVoltage)
                    {
                        return 70;
                    }
                    if (voltage < (ushort)packs[i].LowerVoltage && current > packs[i].Current)
                    {
                        return 72;
                    }
                    return 0;
                }
            }
            // Unlisted design voltages fall back to range rules: design 12500 with voltage 9500
            // and current 600 gives 72. A design voltage in no range gives 0.
            if (designVoltage >= 12000 && designVoltage < 15520)
            {
                if (voltage > 17600) return 70;
                if (voltage < 10000 && current > 500) return 72;
            }
            if (designVoltage >= 10800 && designVoltage <= 11400)
            {
                if (voltage > 13200) return 70;
                if (voltage < 7500 && current > 500) return 72;
            }
            if (designVoltage >= 7200 && designVoltage <= 7600)
            {
                if (voltage > 8800) return 70;
                if (voltage < 5000 && current > 500) return 72;
            }
            if (designVoltage >= 3600 && designVoltage <= 3800)
            {
                if (voltage > 4400) return 70;
                if (voltage < 2500 && current > 500) return 72;
            }
            return 0;
        }

        /// <summary>
        /// To evaluate the battery logic test result
        /// </summary>
        /// <returns>
        /// Returns battery test result code
        /// </returns>
        private short EvaluateBatteryLogic(BatteryInfo k, bool acPresent, short chargeCapacity, bool chargeTest, bool batteryCharge, bool chargeTempOk, bool deepDischarge, bool lowVoltageDisable, bool temperatureSensor, short batteryCount)
        {
            // Rules run in a fixed order and the first hit returns: temperature, alarm bit, cell
            // count and spread, design-voltage window, charge-only checks, over-capacity, then the
            // max-error, 25-49 percent, under-25 percent and healthy groups, each refined by the
            // same ladder of conditions.
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString299());
            // A temperature reading above 80 fails outright with 65.
            if (k.Temperature > 80)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString300() + k.Temperature.ToString() + StringTable.GetString301());
                return 65;
            }
            // Status bit 4096 at a temperature under 45 returns 5 when the per-index setting is
            // true and 65 otherwise.
            if ((k.StatusWord & 4096) != 0 && k.Temperature < 45)
            {
                if (temperatureSensor)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString300() + k.Temperature.ToString() + StringTable.GetString302());
                    return 5;
                }
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString300() + k.Temperature.ToString() + StringTable.GetString303());
                return 65;
            }

            short cellMaximum, cellMinimum;
            short cellCount = 0;

            // Cell count follows design voltage: under 4000 it assumes one cell with no spread
            // check; under 8000 it compares cells 3 and 4 as a two-cell pack; otherwise cells 1 to
            // 4 are counted, with cells 2 and 3 required non-zero and cells 1 and 4 allowed to be
            // zero.
            if (k.DesignVoltage < 4000)
            {
                cellCount = 1;
                cellMinimum = 0;
                cellMaximum = 0;
            }
            else if (k.DesignVoltage < 8000)
            {
                cellCount = 2;
                cellMaximum = k.CellVoltage4;
                cellMinimum = k.CellVoltage3;

                if (k.CellVoltage3 > k.CellVoltage4)
                {
                    cellMaximum = k.CellVoltage3;
                    cellMinimum = k.CellVoltage4;
                }
            }
            else
            {
                cellMinimum = k.CellVoltage1;

                if (k.CellVoltage1 == 0)
                {
                    // A zero cell 1 starts the minimum at 30000 so it is left out of the minimum;
                    // it still seeds the maximum below as 0.
                    cellMinimum = 30000;
                }
                else
                {
                    cellCount++;
                }

                if (k.CellVoltage2 != 0)
                {
                    cellCount++;
                    if (k.CellVoltage2 < cellMinimum)
                    {
                        cellMinimum = k.CellVoltage2;
                    }
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString304());
                    return 64;
                }

                if (k.CellVoltage3 != 0)
                {
                    cellCount++;
                    if (k.CellVoltage3 < cellMinimum)
                    {
                        cellMinimum = k.CellVoltage3;
                    }
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString305());
                    return 64;
                }

                if (k.CellVoltage4 != 0)
                {
                    cellCount++;
                    if (k.CellVoltage4 < cellMinimum)
                    {
                        cellMinimum = k.CellVoltage4;
                    }
                }

                cellMaximum = k.CellVoltage1;
                if (k.CellVoltage2 > cellMaximum)
                {
                    cellMaximum = k.CellVoltage2;
                }
                if (k.CellVoltage3 > cellMaximum)
                {
                    cellMaximum = k.CellVoltage3;
                }
                if (k.CellVoltage4 > cellMaximum)
                {
                    cellMaximum = k.CellVoltage4;
                }
            }
            // A spread above 500 between the highest and lowest counted cells fails with 64: cells
            // 3900, 3850, 4450 and 3880 differ by 600.
            if (cellCount > 1 && cellMaximum - cellMinimum > 500)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString306() + cellMaximum.ToString() + StringTable.GetString307() + cellMinimum.ToString() + StringTable.GetString308());
                return 64;
            }

            // Returns 68 when the design voltage misses all four windows; each exact value listed
            // lies inside one of those windows.
            if ((k.DesignVoltage < 11990 || k.DesignVoltage > 17810) &&
                k.DesignVoltage != 14240 && k.DesignVoltage != 15400 && k.DesignVoltage != 15440 &&
                (k.DesignVoltage < 10580 || k.DesignVoltage > 11800) &&
                k.DesignVoltage != 10680 && k.DesignVoltage != 11550 && k.DesignVoltage != 11580 && k.DesignVoltage != 11640 &&
                (k.DesignVoltage < 7020 || k.DesignVoltage > 7900) &&
                k.DesignVoltage != 7120 && k.DesignVoltage != 7700 && k.DesignVoltage != 7720 &&
                (k.DesignVoltage < 3460 || k.DesignVoltage > 3950) &&
                k.DesignVoltage != 3560 && k.DesignVoltage != 3850)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString309() + k.DesignVoltage.ToString() + StringTable.GetString310());
                return 68;
            }
            // Each window requires a matching cell count of 4, 3, 2 or 1. Example: design 11400
            // needs 3, so cells 1 to 3 non-zero with cell 4 zero passes, while four non-zero cells
            // give 64.
            if (k.DesignVoltage >= 11990 && k.DesignVoltage <= 17810 && cellCount != 4)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString309() + k.DesignVoltage.ToString() + StringTable.GetString311() + cellCount.ToString() + StringTable.GetString312());
                return 64;
            }
            if (k.DesignVoltage >= 10580 && k.DesignVoltage <= 11800 && cellCount != 3)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString309() + k.DesignVoltage.ToString() + StringTable.GetString311() + cellCount.ToString() + StringTable.GetString312());
                return 64;
            }
            if (k.DesignVoltage >= 7020 && k.DesignVoltage <= 7900 && cellCount != 2)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString309() + k.DesignVoltage.ToString() + StringTable.GetString311() + cellCount.ToString() + StringTable.GetString312());
                return 64;
            }
            if (k.DesignVoltage >= 3460 && k.DesignVoltage <= 3950 && cellCount != 1)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString309() + k.DesignVoltage.ToString() + StringTable.GetString311() + cellCount.ToString() + StringTable.GetString312());
                return 64;
            }

            // Charge-only rules, applied when the caller asks for them: 66 when no current flows
            // while the masked status equals 0x4000, then the voltage verdict 72 or 70 from
            // GetBatteryManufacturerResult, then 69 when current is under 10000 with bit 64 set
            // and bit 32 clear.
            if (chargeTest)
            {
                if (k.Current == 0 && (k.StatusWord & BATT_STATUS_CHARGING_FUSE) == 16384)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString313());
                    return 66;
                }
                short bmResult = (short)GetBatteryManufacturerResult(k.DesignVoltage, k.Voltage, k.Current);
                if (bmResult == 72)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString314() + k.DesignVoltage.ToString() + StringTable.GetString315() + k.Voltage.ToString() + StringTable.GetString316() + k.Current.ToString() + StringTable.GetString317());
                    return bmResult;
                }
                if (bmResult == 70)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString318() + k.Voltage.ToString() + StringTable.GetString319() + k.DesignVoltage.ToString() + StringTable.GetString320());
                    return bmResult;
                }
                if (k.Current < 10000 && (k.StatusWord & 64) != 0 && (k.StatusWord & 32) == 0)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString321() + k.Current.ToString() + StringTable.GetString322());
                    return 69;
                }
            }
            // Full-charge capacity above 110 percent of design fails with 71: 4500 against 4000
            // gives 45000 > 44000, while 4400 gives equality and passes.
            if (k.FullChargeCapacity * 10 > k.DesignCapacity * 11)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString323() + k.FullChargeCapacity.ToString() + StringTable.GetString324() + k.DesignCapacity.ToString() + StringTable.GetString325());
                return 71;
            }
            // Max error above 5 selects the calibration group. Here and in the two capacity groups
            // below the ladder is: per-index setting true gives 5, low-voltage disable 73, no AC
            // base+1, not charging with more than one battery base+2, temperature not OK base+3,
            // deep discharge base+4, else the base of 32, 48 or 112.
            if (k.MaxError > 5)
            {
                if (temperatureSensor)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString326() + k.MaxError.ToString() + StringTable.GetString327());
                    return 5;
                }
                if (lowVoltageDisable)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString328() + k.MaxError.ToString() + StringTable.GetString327());
                    return 73;
                }
                if (!acPresent)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString329() + k.MaxError.ToString() + StringTable.GetString327());
                    return 33;
                }
                if (!batteryCharge && batteryCount > 1)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString330() + k.MaxError.ToString() + StringTable.GetString327());
                    return 34;
                }
                if (!chargeTempOk)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString331() + k.MaxError.ToString() + StringTable.GetString327());
                    return 35;
                }
                if (deepDischarge)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString332() + k.MaxError.ToString() + StringTable.GetString327());
                    return 36;
                }
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString333() + k.MaxError.ToString() + StringTable.GetString327());
                return 32;
            }
            // Charge capacity from 25 to 49 uses base 48; 30 percent with AC absent gives 49.
            if (chargeCapacity >= 25 && chargeCapacity < 50)
            {
                if (temperatureSensor)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString334() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 5;
                }
                if (lowVoltageDisable)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString336() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 73;
                }
                if (!acPresent)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString337() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 49;
                }
                if (!batteryCharge && batteryCount > 1)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString338() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 50;
                }
                if (!chargeTempOk)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString339() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 51;
                }
                if (deepDischarge)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString340() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 52;
                }
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString341() + chargeCapacity.ToString() + StringTable.GetString335());
                return 48;
            }
            // Below 25 uses base 112; 20 percent with deep discharge and everything else fine
            // gives 116.
            if (chargeCapacity < 25)
            {
                if (temperatureSensor)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString342() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 5;
                }
                if (lowVoltageDisable)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString343() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 73;
                }
                if (!acPresent)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString344() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 113;
                }
                if (!batteryCharge && batteryCount > 1)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString345() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 114;
                }
                if (!chargeTempOk)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString346() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 115;
                }
                if (deepDischarge)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString347() + chargeCapacity.ToString() + StringTable.GetString335());
                    return 116;
                }
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString348() + chargeCapacity.ToString() + StringTable.GetString335());
                return 112;
            }
            // Healthy capacity uses base 0 with the same ladder, so a clean result is 0.
            if (temperatureSensor)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString349());
                return 5;
            }
            if (lowVoltageDisable)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString350());
                return 73;
            }
            if (!acPresent)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString351());
                return 1;
            }
            if (!batteryCharge && batteryCount > 1)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString352());
                return 2;
            }
            if (!chargeTempOk)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString353());
                return 3;
            }
            if (deepDischarge)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString354());
                return 4;
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString355());
            return 0;
        }

        /// <summary>
        /// To Get System BIOS support for battery charge control
        /// </summary>
        /// <returns>
        /// Returns bool
        /// </returns>
        private bool ReadChargeControlSupport(ref int k)
        {
            // BIOS command type 43 with no input, run on a thread-pool task and waited on
            // synchronously. On success k receives the first four returned bytes as a
            // little-endian int, so 01 00 00 00 gives 1; a null result or a non-zero return code
            // leaves k unchanged and returns false.
            bool success = false;

            var jData = Task.Run(async () =>
            {
                JObject result = null;
                try
                {
                    result = await WMIHelper.ExecuteBiosWmiCommandAsync(1, 43, 0, new byte[0], 4);
                }
                catch (Exception e)
                {
                    CDXCmnData.GetInstance().LogOut.Error(571846, StringTable.GetString896() + e.Message);
                }
                return result;
            });
            jData.Wait();
            JObject resultData = jData.Result;

            if (resultData != null && ((Int32)resultData[StringTable.GetString18()] == 0) && ((String)resultData[StringTable.GetString17()] != String.Empty))
            {
                string temp = (String)resultData[StringTable.GetString17()];
                int nResult = temp.Length;
                Byte[] returnedBytes = new Byte[4];
                returnedBytes = Convert.FromBase64String(temp);
                if (returnedBytes.Length != 0) { k = returnedBytes[0] | returnedBytes[1] << 8 | returnedBytes[2] << 16 | returnedBytes[3] << 24; }
                else { k = -1; }
                success = true;
            }

            return success;
        }

        private string GetBatteryTypeDescription(int batteryType, int formFactor)
        {
            // Battery type 0 has one description whatever the form factor; type 1 and any other
            // type each split on whether the form factor is 1.
            string description;
            if (batteryType == 0)
            {
                description = StringTable.GetString356();
            }
            else if (batteryType == 1)
            {
                if (formFactor == 1)
                {
                    description = StringTable.GetString357();
                }
                else
                {
                    description = StringTable.GetString358();
                }
            }
            else if (formFactor == 1)
            {
                description = StringTable.GetString359();
            }
            else
            {
                description = StringTable.GetString360();
            }
            return description;
        }

        /// <summary>
        /// To check whether the battery is still within warranty
        /// </summary>
        private static bool IsWithinWarranty(string serialNumber, ushort warrantyLength)
        {
            // Decides warranty from the date in the serial number and the system's born-on date.
            bool inWarranty = false;
            int day, month, year, warrantyDays;
            double totalSeconds = 0d;
            TimeSpan span;
            DateTime now = DateTime.UtcNow;
            // Blocks on the born-on date query before parsing.
            DateTime bornOnDate = UtilitiesHelper.GetBornOnDateAsync().Result;
            try
            {
                // The date text follows the first space, or is the whole serial when there is
                // none; month is read at positions 0-1, day at 3-4 and year at 6-9. Any parse
                // failure returns false.
                string datePart = serialNumber.Substring(serialNumber.IndexOf(' ') + 1);
                day = Convert.ToInt32(datePart.Substring(3, 2));
                month = Convert.ToInt32(datePart.Substring(0, 2));
                year = Convert.ToInt32(datePart.Substring(6, 4));
            }
            catch
            {
                return false;
            }
            DateTime manufactureDate = new DateTime(year, month, day);
            // A warranty length of 0 means 183 days; otherwise 365 days per year.
            if (warrantyLength == 0)
            {
                warrantyDays = 183;
            }
            else
            {
                warrantyDays = 365 * warrantyLength;
            }
            // Ages are absolute differences in whole days, so a date in the future counts the same
            // as one in the past.
            if (now > manufactureDate)
            {
                span = now - manufactureDate;
                totalSeconds = span.TotalSeconds;
            }
            else
            {
                span = manufactureDate - now;
                totalSeconds = span.TotalSeconds;
            }
            int batteryAgeDays = (int)(totalSeconds / 86400d);
            // A battery age above 180 days is reduced by 180 before comparison: 400 days counts as
            // 220.
            if (batteryAgeDays > 180)
            {
                batteryAgeDays -= 180;
            }
            if (now > bornOnDate)
            {
                span = now - bornOnDate;
                totalSeconds = span.TotalSeconds;
            }
            else
            {
                span = bornOnDate - now;
                totalSeconds = span.TotalSeconds;
            }
            int systemAgeDays = (int)(totalSeconds / 86400d);
            // A pack made after the system's born-on date is judged by its own reduced age,
            // otherwise by the system's age; either must be below the warranty days. Example: a
            // one-year warranty with a battery 400 days old and newer than the system gives 220 <
            // 365, in warranty.
            if (manufactureDate.Date > bornOnDate.Date)
            {
                if (warrantyDays > batteryAgeDays)
                {
                    inWarranty = true;
                }
            }
            else if (warrantyDays > systemAgeDays)
            {
                inWarranty = true;
            }
            return inWarranty;
        }

        /// <summary>
        /// To run the battery charge test
        /// </summary>
        /// <returns>
        /// Returns charge test result code
        /// </returns>
        private ushort RunChargeTest(BatteryInfo k, bool chargeTest)
        {
            // Same charge-only rules as in EvaluateBatteryLogic and in the same order, but it
            // returns 0 when none hit and 255 when the test is not requested.
            ushort result = 255;
            if (chargeTest)
            {
                ushort bmResult = GetBatteryManufacturerResult(k.DesignVoltage, k.Voltage, k.Current);
                if (k.Current == 0 && (k.StatusWord & BATT_STATUS_CHARGING_FUSE) == 16384)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString313());
                    result = 66;
                }
                else if (bmResult == 72)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString314() + k.DesignVoltage.ToString() + StringTable.GetString315() + k.Voltage.ToString() + StringTable.GetString316() + k.Current.ToString() + StringTable.GetString317());
                    result = bmResult;
                }
                else if (bmResult == 70)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString318() + k.Voltage.ToString() + StringTable.GetString319() + k.DesignVoltage.ToString() + StringTable.GetString320());
                    result = bmResult;
                }
                else if (k.Current < 10000 && (k.StatusWord & 64) != 0 && (k.StatusWord & 32) == 0)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString321() + k.Current.ToString() + StringTable.GetString322());
                    result = 69;
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString362());
                    result = 0;
                }
            }
            return result;
        }

        internal int DetectNonHpBattery(string ctLabel)
        {
            // Returns 1 when the label contains either marker, else 0.
            int detected = 0;
            string firstMarker = StringTable.GetString363();
            string secondMarker = StringTable.GetString364();
            string label = ctLabel;
            if (label.Contains(firstMarker) || label.Contains(secondMarker))
            {
                detected = 1;
            }
            return detected;
        }

        /// <summary>
        /// To Check is machine is in Peak-Shift time period
        /// </summary>
        /// <returns>
        /// Returns bool
        /// </returns>
        private bool isMachineInPeakShift()
        {
            // Finds the element named after the current UTC weekday in the XML from PeakShift and
            // takes its first child's first two children as begin and end times. It checks whether
            // the UTC time of day lies between them, inclusive: begin 13:00, end 15:00 and now
            // 14:30 give true. Any lookup or parse error is logged and gives false.
            bool isPeakShift = false;
            PeakShift peakShift = new PeakShift();
            try
            {
                string psData = string.Empty;
                if (peakShift.GetPeakShift(ref psData))
                {
                    System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                    xmlDocument.LoadXml(psData);

                    DayOfWeek dayOfWeek = DateTime.UtcNow.DayOfWeek;

                    System.Xml.XmlNode day = xmlDocument.GetElementsByTagName(dayOfWeek.ToString())[0];

                    if (day != null)
                    {
                        System.Xml.XmlNode animeTitle = day.ChildNodes[0];

                        if (animeTitle != null)
                        {
                            System.Xml.XmlNode peakShiftBeginHour = animeTitle.ChildNodes[0];
                            System.Xml.XmlNode peakShiftEndHour = animeTitle.ChildNodes[1];

                            if (peakShiftBeginHour != null && peakShiftEndHour != null)
                            {
                                TimeSpan begin = TimeSpan.Parse(peakShiftBeginHour.InnerText);
                                TimeSpan end = TimeSpan.Parse(peakShiftEndHour.InnerText);
                                TimeSpan now = DateTime.UtcNow.TimeOfDay;

                                isPeakShift = (now >= begin && now <= end);

                                if (isPeakShift)
                                {
                                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString365() + dayOfWeek.ToString());
                                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString366() + peakShiftBeginHour.InnerText);
                                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString367() + peakShiftEndHour.InnerText);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString368() + ex.Message);
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString369() + isPeakShift.ToString());
            return isPeakShift;
        }

        /// <summary>
        /// To create battery response 
        /// </summary>
        /// <returns>
        /// Returns battery response    
        /// </returns>
        private CDXDataContract BuildBatteryResponse(CDXDataContract k)
        {
            // Copies the run state from m_TotalBatteryInfo into a copy of the given contract:
            // result codes, variables and properties. DeviceInfo.BatteryData must be present,
            // which its caller checks.
            CDXDataContract l = new CDXDataContract(k);

            l.CoreData.DeviceInfo.BatteryData.BatteryResultDetails = new BatteryResultDetails();
            l.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.DeviceInstance = m_TotalBatteryInfo.BatteryDiagnosticResult.m_deviceInstance;
            l.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.OverallTestResult = m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiOverallTestResult;
            l.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.ChargeTestResult = m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiChargeTestResult;
            l.CoreData.DeviceInfo.BatteryData.BatteryResultDetails.LogicTestResult = m_TotalBatteryInfo.BatteryDiagnosticResult.m_uiLogicTestResult;

            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables = new BatteryDiagsVariables();
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.WarrantyLength = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_warrantyLength;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.CalibrationType = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_calibrationType;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.SystemBatterySupport = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_systemBatterySupport;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.BatteryCount = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCount;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.ChargeControlSupported = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeControlSupported;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.ACPowerOn = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCPowerOn;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.ChargeTempOk = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeTempOk;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.ChargeTest = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeTest;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.ChargeCapacity = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_chargeCapacity;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.TempAlarm = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_tempAlarm;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.DeepDischarge = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_deepDischarge;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.FullCharge = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_fullCharge;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.FullChargeStatus = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_fullChargeStatus;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.ACAdapterOK = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_aCAdapterOK;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.BatteryCharge = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batteryCharge;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.DesignCycleCount = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_designCycleCount;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.LowVoltageDisable = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_lowVoltageDisable;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.AdaptiveBatteryOptimizer = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_adaptiveBatteryOptimizer;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.Batt_LTemp = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_batt_LTemp;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.NonHPBatteryDetection = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_nonHPBatteryDetection;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.RecalledBatteryDetection = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_recalledBatteryDetection;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.BatteryHealthManagerSetting = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerSetting;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.BatteryCareFunctionSetting = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryCareFunctionSetting;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.AcAdapterType = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_AcAdapterType;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsVariables.BatteryHealthManagerStr = m_TotalBatteryInfo.BatteryDiagnosticVariables.m_BatteryHealthManagerStr;

            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties = new BatteryDiagsProperties();
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.DesignCapacity = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_designCapacity;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.FullChargeCapacity = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_fullChargeCapacity;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.RemainingCapacity = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_remainingCapacity;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.MaxError = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_maxError;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.CycleCount = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cycleCount;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.Temperature = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_temperature;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.Voltage = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_voltage;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.Current = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_current;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.DesignVoltage = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_designVoltage;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.StatusWord = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_statusWord;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.CellVoltage1 = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage1;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.CellVoltage2 = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage2;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.CellVoltage3 = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage3;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.CellVoltage4 = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cellVoltage4;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.Manufacturer = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_manufacturer;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.SerialNumber = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_serialNumber;
            l.CoreData.DeviceInfo.BatteryData.BatteryDiagsProperties.CTLabel = m_TotalBatteryInfo.BatteryDiagnosticProperties.m_cTLabel;

            return l;
        }

        /// <summary>
        /// To check that the battery is not discharging
        /// </summary>
        /// <returns>
        /// Returns bool
        /// </returns>
        private bool IsNotDischarging(uint k, BatteryInfo l)
        {
            // True when status bit 64 is clear; LogChargeTestSkipReasons uses it to decide whether
            // a missing adapter is worth reporting.
            if ((l.StatusWord & 64) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void AppendRunningAssemblyDetails(Assembly runningAssembly)
        {
            // Logs the name and version of the given assembly.
            string assemblyName = runningAssembly.GetName().Name;
            string assemblyVersion = runningAssembly.GetName().Version.ToString();

            CDXCmnData.GetInstance().LogOut.Normal(4321, StringTable.GetString134() + assemblyName + StringTable.GetString135() + assemblyVersion);
        }
        #endregion
    }
}
