/*
 * Runs an AC adapter check and packages the outcome for the diagnostic framework. The two
 * RunDiagnosticAsync overloads call RunAcAdapterTest, and RunACAdapterTestAsync calls
 * RunAcAdapterTestFromDirector. Both core routines read SMBIOS strings for logging, ask PowerState
 * whether AC power is present, ask BatteryTestDiagnostic.TryReadBios15Value for a rating status,
 * then turn the logged return code into a ReturnCode and build a BatteryACAdapterTaskResponse. The
 * start and stop times, the progress percentage, CancellationPending and WinDiagsErrorCode are
 * instance state that the core routines write and the callers read afterwards, so a core routine
 * must finish before its caller uses them. Only RunAcAdapterTest polls CancellationPending between
 * steps and checks the system ID skip list.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using System;
using System.Collections.Generic;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using ReturnCode = Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes.ReturnCode;
using ReturnCodeMapper = Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes.ReturnCodeMapper;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes.BatteryTest;
using IXVEVO.Vision.Models.CDX;
using System.Threading.Tasks;
using System.Reflection;
using Ixvevo.Bridge.Client.SDKs.SmbiosSDK;
using Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    /// <summary>
    /// This class contains all the methods required for checking the AC adapter of the device.
    /// </summary>
    public class ACAdapterDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// This is name of the Diagnostic that it identifies itself
        /// </summary>
        public override string Name { get; }

        /// <summary>
        /// Provides description of the diagnostic
        /// </summary>
        public override string Description { get; }

        /// <summary>
        /// Set to 1 in the constructor and copied into DiagnosticId, so both ids always hold the
        /// same value.
        /// </summary>
        public int BatteryDiagnosticId { get; }

        /// <summary>
        /// The Diagnostic Id
        /// </summary>
        public override int DiagnosticId { get; }

        /// <summary>
        /// With 20 counts, each increment passed to UpdateBatteryProgress is worth 5 percent.
        /// </summary>
        private const int NUM_OF_PROGRESS_COUNTS = 20; // total number of increments to send BIOS suite after each sub function task is completed
        private const int MAX_BAT_NUM = 3; // maximum supported battery count of patform


        private const int BATTERIES_SUPPORTED_INDEX = 106; // byte index of  "batteries supported" 
        /// <summary>
        /// The code for the last run, taken from the mapped ReturnCode. RunDiagnosticAsync hands it
        /// to EventClass.SetErrorCode. It is only overwritten when a mapper returns a non-null
        /// ReturnCode, so a run whose mapping yields null keeps the previous run's value. A
        /// RunAcAdapterTestFromDirector run whose mapping throws also keeps the previous value.
        /// </summary>
        private string WinDiagsErrorCode = string.Empty;

        /// <summary>
        /// Both timestamps are UTC and are overwritten on every run of either core routine. They
        /// are then passed into the task response. Because they live on the instance, only one run
        /// per instance should be active at a time.
        /// </summary>
        public DateTime m_AdapterTestStartTime { get; set; }
        public DateTime m_AdapterTestStopTime { get; set; }

        public override Version MinimumFusionVersion { get; set; }

        /// <summary>
        /// Progress meter for Battery check that would be part of the UI test progress, setting up default
        /// </summary>
        public int m_acAdapterCheckProgress { get; set; }
        /// <summary>
        /// Polled between steps of RunAcAdapterTest only. When it is seen as true, that method
        /// jumps to its cleanup path, which resets it to false so the next run starts uncancelled.
        /// </summary>
        public override bool CancellationPending { get; set; }

        #region Constructor
        /// <summary>
        /// The base constructor receives a string-table entry. Name and Description come from the
        /// table as well, so their text is resolved once, at construction.
        /// </summary>
        public ACAdapterDiagnostic() : base(StringTable.GetString370())
        {
            Name = StringTable.GetString128();
            Description = StringTable.GetString129();
            BatteryDiagnosticId = 1;
            DiagnosticId = BatteryDiagnosticId;
            // The minimum version property is fixed at 1.53 here, but it keeps a public setter, so
            // callers can change it later.
            MinimumFusionVersion = new Version(1, 53);
        }
        #endregion

        #region RunDiagnostic_BatteryACADapterTest
        /// <summary>
        /// This method fetches the progress for AC Adapter.
        /// </summary>
        /// <param name="progressIncrement"></param>
        /// <param name="Iprogress"></param>
        public void UpdateBatteryProgress(int progressIncrement, IProgress<int> Iprogress = null)
        {
            // Maps an increment onto a 0 to 100 scale using (n + 1) / 20. For example, n = 1 gives
            // 2 / 20 = 0.1, which is 10 percent.
            double percentage = (progressIncrement + 1) / ((double)NUM_OF_PROGRESS_COUNTS);
            // Values past the last count are clamped. For example, n = 25 gives 26 / 20 = 1.3,
            // which becomes 1.0 and so 100 percent. Negative input is not clamped, so n = -3 gives
            // -10.
            if (percentage > 1.0)
            {
                percentage = 1.0;
            }
            // The cast truncates toward zero, so a fractional percentage is rounded down for
            // positive values.
            m_acAdapterCheckProgress = (int)(percentage * 100);
            // The optional progress sink may be null. In that case only the property is updated.
            if (Iprogress != null)
            {
                Iprogress.Report(m_acAdapterCheckProgress);
            }
        }

        /// <summary>
        /// Main method for AC Adapter test in device.
        /// </summary>
        /// <param name="inComing"></param>
        /// <param name="statusId"></param>
        /// <param name="localcode"></param>
        /// <returns>incoming commond data</returns>
        public CDXDataContract RunACAdapterTestAsync(CDXDataContract inComing, out BatteryStatusId statusId, out int localcode)
        {
            // Logs the name and version of the assembly holding this class at the start of every
            // public entry point.
            AssemblyInfoHelper(Assembly.GetExecutingAssembly());
            // Works on a copy built from the incoming contract. If DeviceInfo is null, this copy
            // is returned untouched apart from the defaults below.
            CDXDataContract batteryDataContract = new(inComing);
            statusId = BatteryStatusId.DiagnosticNotRun;
            localcode = 0;  //0 is pass

            // Without DeviceInfo no test runs, so the caller gets DiagnosticNotRun and local code
            // 0. DevicePropertiesToCdx also needs DeviceInfo to append its properties.
            if  (batteryDataContract.CoreData.DeviceInfo != null)
            {
                // This entry point uses the director routine, which does not check
                // CancellationPending or the system ID skip list.
                var batteryTestResult = RunAcAdapterTestFromDirector(out BatteryACAdapterTaskResponse batteryACAdapterTaskResponse, out IBatteryTroubleshooter Troubleshooter);
                // Rebuilds the contract from the original input, not from the earlier copy, and
                // appends the adapter properties to it.
                batteryDataContract = DevicePropertiesToCdx(inComing, batteryTestResult);
                // The task response stores the status as a number, which is cast back to the enum
                // here.
                statusId = (BatteryStatusId)batteryACAdapterTaskResponse.StatusId;

                // A result of 0 (not plugged in) or 1 (bad adapter) gives 1541, and a result of 2
                // (passed) gives 0.
                localcode = GetLocalCode(batteryTestResult);
                // The mapped integer code from the task response becomes the contract's return
                // code.
                batteryDataContract.CoreData.ReturnCode = batteryACAdapterTaskResponse.ResultCode;
            }

            // Reports 99 whether or not the test ran, overwriting the 95 the director routine may
            // have set.
            m_acAdapterCheckProgress = 99; // set as 99 % complete.

            return batteryDataContract;
        }

        /// <summary>
        /// Runs the test on a thread-pool thread so the blocking SMBIOS reads inside
        /// RunAcAdapterTest do not block the awaiting caller. Any exception thrown inside the
        /// lambda surfaces at the await and is caught below.
        /// </summary>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            AssemblyInfoHelper(Assembly.GetExecutingAssembly());
            CDXCmnData.GetInstance().LogOut.Dbg2(555300, StringTable.GetString868());

            // Starts from a default result. The lambda replaces it with the test's result before
            // anything reads it.
            BatteryAcAdapterResult batteryAcAdapterResult = new BatteryAcAdapterResult(0, 0, StringTable.GetString5(), StringTable.GetString5());
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new();
            var troublelist = new List<ISolution>();
            int localCode;

            try
            {
                // Everything from running the test to building the result happens inside this one
                // task, so WinDiagsErrorCode is read only after RunAcAdapterTest has set it.
                var result = await Task.Run(() =>
                {
                    int progressCount = 1;
                    // progressCount starts at 1, so this reports 10 percent (2 / 20). No progress
                    // sink is passed in this overload.
                    UpdateBatteryProgress(progressCount++, null);

                    // Also updates the start and stop times, the progress value and
                    // WinDiagsErrorCode on this instance, and may reset CancellationPending.
                    batteryAcAdapterResult = RunAcAdapterTest(out BatteryACAdapterTaskResponse taskResponse, out IBatteryTroubleshooter troubleshooter);
                    if (troubleshooter != null)
                        troublelist.Add(troubleshooter);

                    // The task response is the key, and the solutions list is its value. Because
                    // RunAcAdapterTest always returns a null troubleshooter, the list stays empty.
                    TaskResponses.Add(taskResponse, troublelist);

                    // Only result 1 (bad adapter) takes this branch. For that result GetLocalCode
                    // yields 1541.
                    if (batteryAcAdapterResult.m_acAdapterTestResult == 1)
                    {
                        //it's fail
                        localCode = GetLocalCode(batteryAcAdapterResult);
                    }

                    // The event is built from the task response. It takes the fixed test id and
                    // type below plus the error code mapped during the test, and
                    // PopulatePassOrFailId sets PassID from these, which is then logged.
                    EventClass eventClass = new(taskResponse);
                    eventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                    {
                        TestId = 27,
                        TestType = 0
                    });

                    // Must follow RunAcAdapterTest, which sets WinDiagsErrorCode during its
                    // return-code mapping.
                    eventClass.SetErrorCode(WinDiagsErrorCode);
                    eventClass.PopulatePassOrFailId();


                    CDXCmnData.GetInstance().LogOut.Dbg2(555301, StringTable.GetString867() + eventClass.PassID);

                    // The device is passed straight through so the result is tied to the item
                    // being diagnosed.
                    return new BaseDiagnosticResult(TaskResponses, device, eventClass);

                });
                return result;
            }
            catch (Exception ex)
            {
                //Log then fail.
                CDXCmnData.GetInstance().LogOut.Dbg2(555302, ex.ToString()); // record the error information under verbose logging option
                // On any exception, returns a battery-specific result built from whatever
                // TaskResponses holds at that point. If the test threw before adding its entry,
                // that is an empty dictionary.
                return new BatteryDiagnosticResult(TaskResponses, device);
            }
        }

        /// <summary>
        /// This method retrieves the data after the BIOS appmethod is executed.
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="instance"></param>
        /// <returns>BaseDiagnosticResult</returns>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress = null, string instance = "")
        {
            // Same flow as the overload without progress, except that progress is reported to the
            // caller's sink.
            AssemblyInfoHelper(Assembly.GetExecutingAssembly());
            CDXCmnData.GetInstance().LogOut.Dbg2(555300, StringTable.GetString868());

            BatteryAcAdapterResult batteryAcAdapterResult = new BatteryAcAdapterResult(0, 0, StringTable.GetString5(), StringTable.GetString5());
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new();
            var troublelist = new List<ISolution>();
            int localCode;

            try
            {
                var result = await Task.Run(() =>
                {
                    //Assuming the method that start plugin the ac adapter already asked user to do so. 
                    int progressCount = 1;
                    // Reports 10 percent to the sink before the test starts.
                    UpdateBatteryProgress(progressCount++, progress);

                    batteryAcAdapterResult = RunAcAdapterTest(out BatteryACAdapterTaskResponse taskResponse, out IBatteryTroubleshooter troubleshooter);

                    // Reports 100 once the test returns, whatever the outcome. The instance
                    // property is not updated by this call.
                    progress?.Report(100);

                    if (troubleshooter != null)
                        troublelist.Add(troubleshooter);

                    TaskResponses.Add(taskResponse, troublelist);
                    if (batteryAcAdapterResult.m_acAdapterTestResult == 1)
                    {
                        //it's fail
                        localCode = GetLocalCode(batteryAcAdapterResult);
                    }

                    EventClass eventClass = new(taskResponse);
                    eventClass.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo
                    {
                        TestId = 27,
                        TestType = 0
                    });

                    eventClass.SetErrorCode(WinDiagsErrorCode);
                    eventClass.PopulatePassOrFailId();


                    CDXCmnData.GetInstance().LogOut.Dbg2(555301, StringTable.GetString867() + eventClass.PassID);

                    return new BaseDiagnosticResult(TaskResponses, device, eventClass);

                });
                return result;
            }
            catch (Exception ex)
            {
                //Log then fail.
                CDXCmnData.GetInstance().LogOut.Dbg2(555302, ex.ToString()); // record the error information under verbose logging option
                // Same fallback as the other overload: any failure inside the task yields a result
                // built from the responses collected so far.
                return new BatteryDiagnosticResult(TaskResponses, device);
            }
        }
        #endregion

        #region RunACAdapterTest
        /*
         * This function runs the AC Adapter test.
         * This function should be re-entrant. Caller can call this function multiple times. Thread as long as only one thread can call this function at same time, everything should be fine. 
         * 
         * outputs:
         * return: battery status (lock state, battery capacity, charge status, disposition)
         * taskResponse: battery universal test data, structure type BatteryUniversalTestData , as output parameter.
         * troubleshooter: troubleshooter object, structure type IBatteryTroubleshooter, as output parameter, in case of faile. Undefined in case of pass.
         * 
         * Return code is in CommonData which has the global properties to the entire SDK
         * 
         */
        /// <summary>
        /// This function runs the AC Adapter test.This function should be re-entrant.Caller can call this function multiple times.
        /// </summary>
        /// <param name="taskResponse"></param>
        /// <param name="troubleshooter"></param>
        /// <returns>Battery status (lock state, battery capacity, charge status, disposition)</returns>
        public BatteryAcAdapterResult RunAcAdapterTest(out BatteryACAdapterTaskResponse taskResponse, out IBatteryTroubleshooter troubleshooter)
        {
            // Each call logs the assembly first, so a trace of repeated runs shows one version
            // line per run.
            AssemblyInfoHelper(Assembly.GetExecutingAssembly());
            CDXCmnData.GetInstance().LogOut.Dbg2(555303, StringTable.GetString371()); // record the function entry information under verbose logging option

            // The default result is returned as is when the system ID skip path is taken, and is
            // partly filled when a cancellation jumps to cleanup.
            BatteryAcAdapterResult batteryAcAdapterResult = new BatteryAcAdapterResult(0, 0, StringTable.GetString5(), StringTable.GetString5());
            BatteryStatusId returnStatus = BatteryStatusId.Undefined;

            // Taken before any SMBIOS read, so the measured duration includes the identification
            // reads as well as the adapter check.
            m_AdapterTestStartTime = DateTime.UtcNow;

            bool adapterPluggedIn;
            int returnValue = -1;
            bool invariantAdapterConnectionStatus;
            // Starts at 1 and is passed by ref to TryReadBios15Value. Whatever value it holds
            // afterwards becomes the smart adapter status, even when the read reports failure.
            int adapterRatingStatus = 1;
            // The four identification strings start from the same string-table default. A read
            // that returns no entries leaves its string at that default.
            string batterySystemIdchars = StringTable.GetString136();  
            string BiosVersionchars =  StringTable.GetString136();  
            string productName = StringTable.GetString136();
            string familyIDchars = StringTable.GetString136();

            int SystemIdint = 0;

            // Supplies the family lookup and the BIOS value read used by the adapter check.
            BatteryTestDiagnostic AdopterBatteryTestDiagnostic = new BatteryTestDiagnostic();

            IList<string> SystemIdResult;
            IList<string> BiosVersionResult;
            IList<string> ProductNameResult;
            IList<string> FamilyIDResult;

            /**********************************  check power device and get information  ********************************************/
            //Start logging with Fusion 
            try
            {
                // If this first log call throws, the log file is pointed at the local state path
                // joined with a string-table suffix. The failed message is not retried.
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString372());
            }
            catch (Exception)
            {
                // To capture UWP tools path
                CDXCmnData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalStateFilePath() + StringTable.GetString373());
                // End logging with Fusion 
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString374());

            // Get System_Id;
            SystemIdResult = new List<string>();
            // Task.Run plus GetAwaiter().GetResult() blocks this thread until the async read
            // completes. Running the read on the thread pool keeps its continuation off any
            // synchronization context the caller holds. Exceptions from the read propagate
            // unwrapped and are not caught in this method.
            Task.Run(async () => { SystemIdResult = await SMBiosHelper.ReadString(2, 5); }).GetAwaiter().GetResult();
            // Cancellation is polled after each blocking read, so a request takes effect at the
            // next step boundary, not in the middle of a read.
            if (CancellationPending)
                goto cleanup;
            if (SystemIdResult.Count != 0)
            {
                batterySystemIdchars = SystemIdResult[0];
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString375() + batterySystemIdchars);
            }
            // Membership is checked even when the read returned nothing, in which case the default
            // string is looked up. A match skips the adapter check entirely and exits through the
            // NotApplicationSystemID path.
            if (BattData.GetInstance().NotApplicationARMSystemIDList.Contains(batterySystemIdchars))
            {
                goto NotApplicationSystemID;
            }
            //Get BIOS version
            if (CancellationPending)
                goto cleanup;
            BiosVersionResult = new List<string>();
            // Same blocking pattern as the system ID read. The version string is only logged and
            // does not affect the outcome.
            Task.Run(async () => { BiosVersionResult = await SMBiosHelper.ReadString(0, 5); }).GetAwaiter().GetResult();
            if (CancellationPending)
                goto cleanup;
            if (BiosVersionResult.Count != 0)
            {
                BiosVersionchars = BiosVersionResult[0];
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString376() + BiosVersionchars);
            }

            ProductNameResult = new List<string>();
            Task.Run(async () => { ProductNameResult = await SMBiosHelper.ReadString(1, 5); }).GetAwaiter().GetResult();
            if (CancellationPending)
                goto cleanup;
            if (ProductNameResult.Count != 0)
            {
                productName = ProductNameResult[0];
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString377() + productName);
            }

            FamilyIDResult = new List<string>();
            // The family string is reduced to its first word and used only to log a family type
            // name.
            Task.Run(async () => { FamilyIDResult = await SMBiosHelper.ReadString(1, 26); }).GetAwaiter().GetResult();
            if (CancellationPending)
                goto cleanup;
            if (FamilyIDResult.Count != 0)
            {
                familyIDchars = FamilyIDResult[0];
                if (familyIDchars != string.Empty)
                {
                    string firstWord = familyIDchars;
                    try
                    {
                        // Keeps the text up to the first space, for example "Abc Def" becomes
                        // "Abc". With no space, IndexOf returns -1 and Substring throws
                        // ArgumentOutOfRangeException, so the catch keeps the whole string. A
                        // leading space gives an empty first word.
                        firstWord = firstWord.Substring(0, (firstWord.IndexOf(' ')));
                    }
                    catch
                    {
                        firstWord = familyIDchars;
                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString378());
                    }
                    familyIDchars = firstWord;
                    // The family id is turned into an int and back into a name purely for the log
                    // line below.
                    SystemIdint = AdopterBatteryTestDiagnostic.GetFamilyTypeFromId(familyIDchars);
                    string value = AdopterBatteryTestDiagnostic.GetFamilyTypeName(SystemIdint);
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString379() + value);
                }
            }
            if (CancellationPending)
                goto cleanup;
            // Testing result assignment.
            batteryAcAdapterResult.m_acAdapterType = PowerState.GetAcAdapterType();

            // Queried once here. The branch below decides among three outcomes: 0 when no AC
            // power, 2 when the BIOS value read succeeds, and 1 when it fails.
            adapterPluggedIn = PowerState.GetACPowerStatus();

            if (CancellationPending)
                goto cleanup;
            // With no AC power the adapter is not tested at all. The status is DiagnosticNotRun
            // here, whereas the director routine reports IssueDetected for the same case.
            if (!adapterPluggedIn)
            {
                if (CancellationPending)
                    goto cleanup;

                batteryAcAdapterResult.m_acAdapterTestResult = 0; // not plugged in
                // Hexadecimal 0x06 is 6. This path writes the status directly and skips the
                // assignment from adapterRatingStatus in the else branch.
                batteryAcAdapterResult.m_smartAdapterStatus = 0x06;  // not found (this is intentional as per the definition, 6 is not found, no other value matched.

                returnStatus = BatteryStatusId.DiagnosticNotRun;

                LogItem logItem = CDXCmnData.GetInstance().LogOut.Normal(14032, StringTable.GetString380());

                CDXCmnData.GetInstance().LogOut.Normal(14032, StringTable.GetString381()); // record the internal error information under verbose logging option
                // The return code attached to the log entry is converted to an int. The mapping
                // after the branch turns that int into the reported error description.
                returnValue = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
            }
            else
            {
                if (CancellationPending)  // to go acc per original battery test code
                    goto cleanup;

                // The boolean result decides pass or fail. The ref argument receives the rating
                // status that is later stored in the result.
                invariantAdapterConnectionStatus = AdopterBatteryTestDiagnostic.TryReadBios15Value(ref adapterRatingStatus);
                if (invariantAdapterConnectionStatus)   // everything is ok  // success
                {
                    batteryAcAdapterResult.m_acAdapterTestResult = 2; // passed
                    returnStatus = BatteryStatusId.NoIssuesDetected;

                    LogItem logItem = CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString382());
                    returnValue = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                    // Only the passing branch sets 95 here. A failing adapter leaves progress at
                    // whatever value it already had.
                    m_acAdapterCheckProgress = 95;  // set as 95 % complete.
                }
                else // there might be something wrong with adapter.,  case 1013
                {
                    batteryAcAdapterResult.m_acAdapterTestResult = 1; // bad adapter
                    returnStatus = BatteryStatusId.IssueDetected;

                    LogItem logItem = CDXCmnData.GetInstance().LogOut.Error(14004, StringTable.GetString383());  // 14004: ADAPTER_ERROR
                    returnValue = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                }

                if (CancellationPending)
                    goto cleanup;

                // Stored for both the pass and fail branches, after the final cancellation check
                // for this step.
                batteryAcAdapterResult.m_smartAdapterStatus = adapterRatingStatus;

                // Capture important thing.
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString189()+ (adapterPluggedIn ? StringTable.GetString177() : StringTable.GetString176()));
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString384() + (invariantAdapterConnectionStatus ? StringTable.GetString177() : StringTable.GetString176()));
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString385() + adapterRatingStatus.ToString());
            }

            /*********************************  finishing up.   *********************************************/
            m_AdapterTestStopTime = DateTime.UtcNow;

            // Wraps the result for the task response. It is built before the cancellation check
            // below, so a cancel at that point discards it and cleanup builds a fresh one.
            var totalBatteryInfo = new TotalAcAdapterInfo(batteryAcAdapterResult);

            string errorString = string.Empty;

            // A fallback description used when mapping throws. In that case its code and
            // description are overwritten with the raw return value.
            ReturnCode errorDescription = new ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());

            if (CancellationPending)
                goto cleanup;

            try
            {
                // The chain runs int return value, then its text, then a local code string, then a
                // ResourceMapper lookup in the battery module.
                errorString = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnValue.ToString());

                IReturnCodeMapper mapper = new ResourceMapper(errorString, DiagnosticModule.Battery);
                errorDescription = mapper.MapReturnCode();
                // WinDiagsErrorCode is updated only from a non-null mapping. The fallback assigned
                // on the next line does not change it.
                if (errorDescription != null)
                    WinDiagsErrorCode = errorDescription.WinDiagsCode;
                errorDescription ??= new ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());
            }
            catch
            {
                // If any step of the mapping throws, the raw number stands in for both fields. For
                // example, a return value of 14004 would yield Code "14004".
                errorDescription.Code = returnValue.ToString();
                errorDescription.ErrorDescription = returnValue.ToString();
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString386() + errorDescription.Code + StringTable.GetString387() + errorDescription.ErrorDescription);
            try
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString388() + errorDescription.ErrorDescription);

                // Each response gets a fresh identifier, so two runs never share an error id.
                var lastErrorID = Guid.NewGuid();

                // install as part of the fusion installation.
                BatteryACAdapterTaskResponse batteryACAdapterTaskResponse = new BatteryACAdapterTaskResponse(
                    Name, Description, errorDescription.ErrorDescription,
                    m_AdapterTestStartTime, m_AdapterTestStopTime,
                    lastErrorID, StringTable.GetString127(), returnStatus,
                    errorDescription.CodeAsInt, SolutionType.None, totalBatteryInfo);

                // The out parameter is assigned only inside this try. If construction throws, the
                // exception is logged and rethrown, and the method exits without returning a
                // result.
                taskResponse = batteryACAdapterTaskResponse;
            }
            catch (Exception exception)
            {
                CDXCmnData.GetInstance().LogOut.Error(1, exception.ToString());
                throw;
            }

            if (CancellationPending)
                goto cleanup;

            // No troubleshooter is ever produced in this method, so callers always receive null
            // through this out parameter.
            IBatteryTroubleshooter states = null;

            troubleshooter = states;
            if (CancellationPending)
                goto cleanup;

            // The normal exit. The labelled blocks below are reached only by goto.
            return batteryAcAdapterResult;

        // Cancellation exit. It finalises a response whose status is DiagnosticNotRun and whose
        // code is mapped from a fixed string-table key, and it clears CancellationPending. The
        // adapter fields keep whatever values were written before the cancel was seen.
        cleanup:
            m_acAdapterCheckProgress = 99;  // set as 99 % complete. 
            // Cleared here so the next call on this instance is not cancelled immediately.
            CancellationPending = false;
            returnStatus = BatteryStatusId.DiagnosticNotRun;
            errorString = StringTable.GetString12();
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString389() + errorString);
            // Same null handling as the main mapping: a null result leaves WinDiagsErrorCode as it
            // was and falls back to the default ReturnCode. This path has no try, so a throwing
            // mapper propagates to the caller.
            IReturnCodeMapper mapper2 = new ResourceMapper(errorString, DiagnosticModule.Battery);
            errorDescription = mapper2.MapReturnCode();
            if (errorDescription != null)
                WinDiagsErrorCode = errorDescription.WinDiagsCode;
            errorDescription ??= new ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());
            taskResponse = new BatteryACAdapterTaskResponse(
                Name, Description, errorDescription.ErrorDescription,
                m_AdapterTestStartTime, m_AdapterTestStopTime,
                Guid.NewGuid(), StringTable.GetString127(), returnStatus,
                errorDescription.CodeAsInt, SolutionType.None, new TotalAcAdapterInfo(batteryAcAdapterResult));
            // Both out parameters are assigned here, since the goto skipped their normal
            // assignment.
            troubleshooter = null;
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString390());
            return batteryAcAdapterResult;

        // Reached when the system ID is on the skip list, before any adapter query. The result is
        // returned with its default values and the stop time is left unchanged.
        NotApplicationSystemID:
            m_acAdapterCheckProgress = 99;  // set as 99 % complete. 
            CancellationPending = false;
            returnStatus = BatteryStatusId.DiagnosticNotRun;
            // Uses a different fixed key from the cancellation path, so the two exits map to
            // different return codes even though both report DiagnosticNotRun.
            errorString = StringTable.GetString8();
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString389() + errorString);
            IReturnCodeMapper mapper3 = new ResourceMapper(errorString, DiagnosticModule.Battery);
            errorDescription = mapper3.MapReturnCode();
            if (errorDescription != null)
                WinDiagsErrorCode = errorDescription.WinDiagsCode;
            errorDescription ??= new ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());
            taskResponse = new BatteryACAdapterTaskResponse(
                Name, Description, errorDescription.ErrorDescription,
                m_AdapterTestStartTime, m_AdapterTestStopTime,
                Guid.NewGuid(), StringTable.GetString127(), returnStatus,
                errorDescription.CodeAsInt, SolutionType.None, new TotalAcAdapterInfo(batteryAcAdapterResult));
            troubleshooter = null;
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString390());
            return batteryAcAdapterResult;
        }

        /// <summary>
        /// Does the same checks as RunAcAdapterTest but without cancellation polling or the system
        /// ID skip list, and uses a different mapper. It always runs to completion unless an
        /// exception is thrown.
        /// </summary>
        public BatteryAcAdapterResult RunAcAdapterTestFromDirector(out BatteryACAdapterTaskResponse taskResponse, out IBatteryTroubleshooter troubleshooter)
        {
            AssemblyInfoHelper(Assembly.GetExecutingAssembly());
            CDXCmnData.GetInstance().LogOut.Dbg2(555304, StringTable.GetString371()); // record the function entry information under verbose logging option

            BatteryAcAdapterResult batteryAcAdapterResult = new BatteryAcAdapterResult(0, 0, StringTable.GetString5(), StringTable.GetString5());
            BatteryStatusId returnStatus = BatteryStatusId.Undefined;

            m_AdapterTestStartTime = DateTime.UtcNow;

            bool adapterPluggedIn;
            int returnValue = -1;
            bool invariantAdapterConnectionStatus;
            int adapterRatingStatus = 1;
            string batterySystemIdchars = StringTable.GetString136();
            string BiosVersionchars = StringTable.GetString136();
            string productName = StringTable.GetString136();
            string familyIDchars = StringTable.GetString136();

            int SystemIdint = 0;

            ReturnCode errorDescription = new ReturnCode(StringTable.GetString15(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());

            BatteryTestDiagnostic AdopterBatteryTestDiagnostic = new BatteryTestDiagnostic();

            IList<string> SystemIdResult;
            IList<string> BiosVersionResult;
            IList<string> ProductNameResult;
            IList<string> FamilyIDResult;
            /**********************************  check power device and get information  ********************************************/
            //Start logging with Fusion 
            try
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString372());
            }
            catch (Exception)
            {
                // To capture UWP tools path
                CDXCmnData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalStateFilePath() + StringTable.GetString373());
                // End logging with Fusion 
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString374());

            // Get System_Id;
            SystemIdResult = new List<string>();
            // The blocking reads run back to back here, with no cancellation checks between them.
            Task.Run(async () => { SystemIdResult = await SMBiosHelper.ReadString(2, 5); }).GetAwaiter().GetResult();
            if (SystemIdResult.Count != 0)
            {
                batterySystemIdchars = SystemIdResult[0];
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString375() + batterySystemIdchars);
            }

            //Get BIOS version
            BiosVersionResult = new List<string>();
            Task.Run(async () => { BiosVersionResult = await SMBiosHelper.ReadString(0, 5); }).GetAwaiter().GetResult();
            if (BiosVersionResult.Count != 0)
            {
                BiosVersionchars = BiosVersionResult[0];
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString376() + BiosVersionchars);
            }

            ProductNameResult = new List<string>();
            Task.Run(async () => { ProductNameResult = await SMBiosHelper.ReadString(1, 5); }).GetAwaiter().GetResult();
            if (ProductNameResult.Count != 0)
            {
                productName = ProductNameResult[0];
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString377() + productName);
            }

            FamilyIDResult = new List<string>();
            Task.Run(async () => { FamilyIDResult = await SMBiosHelper.ReadString(1, 26); }).GetAwaiter().GetResult();

            if (FamilyIDResult.Count != 0)
            {
                familyIDchars = FamilyIDResult[0];
                if (familyIDchars != string.Empty)
                {
                    string firstWord = familyIDchars;
                    try
                    {
                        firstWord = firstWord.Substring(0, (firstWord.IndexOf(' ')));
                    }
                    catch
                    {
                        firstWord = familyIDchars;
                        CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString378());
                    }
                    familyIDchars = firstWord;
                    SystemIdint = AdopterBatteryTestDiagnostic.GetFamilyTypeFromId(familyIDchars);
                    string value = AdopterBatteryTestDiagnostic.GetFamilyTypeName(SystemIdint);
                    CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString379() + value);
                }
            }

            // Testing result assignment.
            batteryAcAdapterResult.m_acAdapterType = PowerState.GetAcAdapterType();

            adapterPluggedIn = PowerState.GetACPowerStatus();

            // Unlike RunAcAdapterTest, which reports DiagnosticNotRun for this case, this variant
            // reports a missing adapter as an issue and sets progress to 95.
            if (!adapterPluggedIn)
            {
                batteryAcAdapterResult.m_acAdapterTestResult = 0; // not plugged in
                batteryAcAdapterResult.m_smartAdapterStatus = 0x06;  // not found (this is intentional as per the definition, 6 is not found, no other value matched.

                returnStatus = BatteryStatusId.IssueDetected;

                LogItem logItem = CDXCmnData.GetInstance().LogOut.Normal(14032, StringTable.GetString380());

                CDXCmnData.GetInstance().LogOut.Normal(14032, StringTable.GetString381()); // record the internal error information under verbose logging option
                returnValue = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                m_acAdapterCheckProgress = 95;  // set as 95 % complete.
            }
            else
            {
                // Pass and fail follow the same rule as in RunAcAdapterTest. The difference is
                // that both outcomes here set progress to 95 afterwards.
                invariantAdapterConnectionStatus = AdopterBatteryTestDiagnostic.TryReadBios15Value(ref adapterRatingStatus);
                if (invariantAdapterConnectionStatus)   // everything is ok  // success
                {
                    batteryAcAdapterResult.m_acAdapterTestResult = 2; // passed
                    returnStatus = BatteryStatusId.NoIssuesDetected;

                    LogItem logItem = CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString382());
                    returnValue = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                }
                else // there might be something wrong with adapter.,  case 1013
                {
                    batteryAcAdapterResult.m_acAdapterTestResult = 1; // bad adapter
                    returnStatus = BatteryStatusId.IssueDetected;

                    LogItem logItem = CDXCmnData.GetInstance().LogOut.Error(14004, StringTable.GetString383());  // 14004: ADAPTER_ERROR
                    returnValue = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(logItem.ReturnCode);
                }
                m_acAdapterCheckProgress = 95;  // set as 95 % complete. 

                batteryAcAdapterResult.m_smartAdapterStatus = adapterRatingStatus;

                // Capture important thing.
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString189() + (adapterPluggedIn ? StringTable.GetString177() : StringTable.GetString176()));
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString384() + (invariantAdapterConnectionStatus ? StringTable.GetString177() : StringTable.GetString176()));
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString385() + adapterRatingStatus.ToString());
            }

            m_AdapterTestStopTime = DateTime.UtcNow;

            var totalBatteryInfo = new TotalAcAdapterInfo(batteryAcAdapterResult);

            try
            {
                // The local code string is logged before mapping, so the log shows the input even
                // if the mapper throws.
                var errorString = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnValue.ToString());
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString389() + errorString);

                // This mapper looks up the code for this class by its runtime type name, so a
                // subclass would be looked up under its own name.
                ReturnCodeMapper mapper = new ReturnCodeMapper(errorString, DiagnosticModule.Battery);
                errorDescription = mapper.GetReturnCodeforTest(this.GetType().Name.ToString());
                // Any exception in this block, including one raised while reading WinDiagsCode,
                // lands in the catch. That leaves the default description carrying the raw return
                // value, and WinDiagsErrorCode keeps its earlier value.
                WinDiagsErrorCode = errorDescription.WinDiagsCode;
            }
            catch
            {
                errorDescription.Code = returnValue.ToString();
                errorDescription.ErrorDescription = returnValue.ToString();
            }

            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString386() + errorDescription.Code + StringTable.GetString387() + errorDescription.ErrorDescription);
            try
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString388() + errorDescription.ErrorDescription);

                var lastErrorID = Guid.NewGuid();

                // install as part of the fusion installation.
                BatteryACAdapterTaskResponse batteryACAdapterTaskResponse = new BatteryACAdapterTaskResponse(
                    Name, Description, errorDescription.ErrorDescription,
                    m_AdapterTestStartTime, m_AdapterTestStopTime,
                    lastErrorID, StringTable.GetString127(), returnStatus,
                    errorDescription.CodeAsInt, SolutionType.None, totalBatteryInfo);

                taskResponse = batteryACAdapterTaskResponse;
            }
            catch (Exception exception)
            {
                CDXCmnData.GetInstance().LogOut.Error(1, exception.ToString());
                throw;
            }

            // As in RunAcAdapterTest, the troubleshooter output is always null.
            IBatteryTroubleshooter states = null;

            troubleshooter = states;

            return batteryAcAdapterResult;
        }
        #endregion

        #region MapResultToReturncode
        /// <summary>
        /// Turns the three-way test result into a numeric local code. Result 1 and result 0 both
        /// give 1541. Any other value, including 2 for a pass, gives 0.
        /// </summary>
        private static int GetLocalCode(BatteryAcAdapterResult AdapterTestResult)
        {
            int localcode = 0;  //0 is pass
            if (AdapterTestResult.m_acAdapterTestResult == 1)
            {
                localcode = 1541; // bad adapter
            }
            else if (AdapterTestResult.m_acAdapterTestResult == 0)
            {
                localcode = 1541; // adapter not plugged in
            }

            return localcode;
        }
        #endregion

        #region AdapterStatusMessage
        /// <summary>
        /// This is class defines the ID error code.
        /// </summary>
        /// <param name="LocalCode"></param>
        /// <returns>string</returns>
        private static string StatusMsg(int LocalCode)
        {
            string statusMessage = StringTable.GetString5();
            switch (LocalCode)
            {
                case 0:
                    statusMessage = StringTable.GetString391();
                    break;
                case 2:
                    statusMessage = StringTable.GetString392();
                    break;
                case 3:
                    statusMessage = StringTable.GetString31();
                    break;
                case 4:
                    statusMessage = StringTable.GetString393();
                    break;
                default:
                    statusMessage = StringTable.GetString5();
                    break;
            }
            return statusMessage;
        }
        #endregion

        /// <summary>
        /// Builds a new contract from the input and appends four single-value array properties: AC
        /// online state, test result, smart adapter status and adapter type. The caller must
        /// already have checked that DeviceInfo is not null.
        /// </summary>
        private CDXDataContract DevicePropertiesToCdx(CDXDataContract inComing, BatteryAcAdapterResult d)
        {
            var returnContract = new CDXDataContract(inComing);

            DevProp AcOnlineProp = new DevProp();

            AcOnlineProp.Name = StringTable.GetString394();
            // PowerState is queried again at this point, so this value reflects the moment of
            // packaging. It can differ from the state the test saw if the adapter was connected or
            // removed in between.
            AcOnlineProp.ValueArray = new List<string>() { PowerState.GetACPowerStatus().ToString() };
            AcOnlineProp.IsArray = true;
            returnContract.CoreData.DeviceInfo.DevProperties.Properties.Add(AcOnlineProp);

            DevProp TestedResult = new DevProp();

            TestedResult.Name = StringTable.GetString395();
            // Written as the number itself, for example "2" for a pass, "1" for a bad adapter and
            // "0" when not plugged in.
            TestedResult.ValueArray = new List<string>() { d.m_acAdapterTestResult.ToString() };
            TestedResult.IsArray = true;
            returnContract.CoreData.DeviceInfo.DevProperties.Properties.Add(TestedResult);

            DevProp SmartAdapterStatus = new DevProp();

            SmartAdapterStatus.Name = StringTable.GetString396();
            SmartAdapterStatus.ValueArray = new List<string>() { d.m_smartAdapterStatus.ToString() };
            SmartAdapterStatus.IsArray = true;
            returnContract.CoreData.DeviceInfo.DevProperties.Properties.Add(SmartAdapterStatus);

            DevProp AdapterType = new DevProp();

            AdapterType.Name = StringTable.GetString397();
            AdapterType.ValueArray = new List<string>() { d.m_acAdapterType.ToString() };
            AdapterType.IsArray = true;
            returnContract.CoreData.DeviceInfo.DevProperties.Properties.Add(AdapterType);

            return returnContract;
        }


        /// <summary>
        /// Writes one log line with the assembly's name and version under fixed code 4321. It is
        /// called at the start of each public entry point.
        /// </summary>
        private void AssemblyInfoHelper(Assembly assembly)
        {
            string assemblyName = assembly.GetName().Name;
            string version = assembly.GetName().Version.ToString();

            CDXCmnData.GetInstance().LogOut.Normal(4321, StringTable.GetString134() + assemblyName + StringTable.GetString135() + version);
        }
    }
}
