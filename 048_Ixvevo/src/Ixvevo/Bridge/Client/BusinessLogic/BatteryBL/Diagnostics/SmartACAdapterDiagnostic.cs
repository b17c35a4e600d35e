/*
 * Runs the smart AC adapter check of the battery diagnostics and turns its outcome into a
 * diagnostic result. Either RunDiagnosticAsync overload moves the work to the thread pool, calls
 * RunSmartAcAdapterTest, and builds an EventClass from the task response it returns.
 * RunSmartAcAdapterTest reads SMBIOS strings, skips systems whose ID is on a list, monitors AC
 * power until a verdict, classifies it with AcAdapterFailureProcessor and maps the logged return
 * code into a task response. Instance state links these calls: WinDiagsErrorCode is written by the
 * test and read afterwards, CancellationPending is polled between steps, and
 * m_acAdapterCheckProgress holds the last progress percent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BatteryAdapterHelpers;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes.BatteryTest;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.SDKs.SmbiosSDK;
using System.Reflection;
using System.ComponentModel;
namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    public class SmartACAdapterDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Has the same value as the divisor 20 that UpdateBatteryProgress uses to turn a step
        /// count into a percent.
        /// </summary>
        private const int NUM_OF_PROGRESS_COUNTS = 20;

        public override string Name { get; }

        public override string Description { get; }

        /// <summary>
        /// The constructor sets this to 2 and copies it into DiagnosticId, so both ids are always
        /// equal.
        /// </summary>
        public int BatteryDiagnosticId { get; }

        public override int DiagnosticId { get; }

        /// <summary>
        /// Both times are UTC and go into the task response; the stop time is written only after
        /// the power monitor has returned.
        /// </summary>
        public DateTime m_AdapterTestStartTime { get; set; }
        public DateTime m_AdapterTestStopTime { get; set; }
        public override Version MinimumFusionVersion { get; set; }

        /// <summary>
        /// Last progress percent, 0 to 100, written by UpdateBatteryProgress and by the test's
        /// result branches; it also seeds the counter handed to the power monitor.
        /// </summary>
        public int m_acAdapterCheckProgress { get; set; }
        /// <summary>
        /// RunSmartAcAdapterTest polls this between steps and inside the power monitor; both
        /// not-run exits set it back to false, so the next run starts uncancelled.
        /// </summary>
        public override bool CancellationPending { get; set; }

        public SmartACAdapterDiagnostic()
            : base(DiagnosticModule.Battery.ToString())
        {
            Name = "Smart Adapter";
            Description = "Tests the AC Adapter and compares its wattage to the system's requirements.";
            BatteryDiagnosticId = 2;
            DiagnosticId = BatteryDiagnosticId;

            MinimumFusionVersion = new Version(1,53);
        }

        /// <summary>
        /// Converts a step count to a percent as (step + 1) / 20, capped at 1, times 100: step 1
        /// gives 2/20 = 0.1, so 10; step 2 gives 15; step 3 gives 20; step 19 and above give 100.
        /// The value is stored before it is reported, so m_acAdapterCheckProgress is updated even
        /// when no reporter is passed.
        /// </summary>
        public void UpdateBatteryProgress(int progressIncrement, IProgress<int> Iprogress = null)
        {
            // The cast makes the division floating-point; with ints, 2 / 20 would give 0.
            double percent = (double)(progressIncrement + 1) / 20;
            if (percent > 1)
            {
                percent = 1;
            }
            m_acAdapterCheckProgress = (int)(percent * 100);
            if (Iprogress != null)
            {
                Iprogress.Report(m_acAdapterCheckProgress);
            }


        }
        /// <summary>
        /// Same flow as the progress overload, but without progress reporting: the initial step
        /// only updates m_acAdapterCheckProgress.
        /// </summary>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
        {
            LogTestStartEvent(Assembly.GetExecutingAssembly());
            CDXCmnData.GetInstance().LogOut.Dbg2(555300, "Smart Ac Adapter diagnostic started.", 0);
            // The collections are created outside the try so that the catch can return whatever
            // was gathered before an exception.
            BatteryAcAdapterResult batteryAcAdapterResult = new BatteryAcAdapterResult(0, 0, Constants.SPACE, Constants.SPACE);
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            List<ISolution> troublelist = new List<ISolution>();
            try
            {
                // The test blocks on SMBIOS reads and on the power monitor, so it runs on the
                // thread pool and is awaited here.
                var result = await Task.Run(() =>
                {

                    int ticks = 1;
                    UpdateBatteryProgress(ticks++);
                    batteryAcAdapterResult = RunSmartAcAdapterTest(out var taskResponse, out var troubleshooter, out _);
                    // RunSmartAcAdapterTest sets the troubleshooter to null on every return path,
                    // so the list stays empty and only the key carries data.
                    if (troubleshooter != null)
                    {
                        troublelist.Add((ISolution)troubleshooter);
                    }

                    TaskResponses.Add(taskResponse, troublelist);
                    int localCode = 0;
                    // Only a failed test (value 1) gets a local code, and
                    // AcAdapterFailureDescription gives 1541 for it.
                    if (batteryAcAdapterResult.m_acAdapterTestResult == 1)
                    {
                        localCode = AcAdapterFailureDescription(batteryAcAdapterResult);
                    }
                    // SetErrorCode must come after the test call, because WinDiagsErrorCode is
                    // filled in as a side effect of RunSmartAcAdapterTest.
                    EventClass evObj = new EventClass(taskResponse);
                    evObj.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestId = 27, TestType = 0 });
                    evObj.SetErrorCode(WinDiagsErrorCode);
                    // The pass or fail ID is filled in only when the return code has nine
                    // characters and its first character is not '9'.
                    if ((evObj.ReturnCode.Substring(0, 1) != "9") && (evObj.ReturnCode.Length == 9))
                    {
                        evObj.PopulatePassOrFailId();
                    }
                    CDXCmnData.GetInstance().LogOut.Dbg2(555301, "PassID IS:" + evObj.PassID, 0);

                    return new BaseDiagnosticResult(TaskResponses, device, evObj);
                });
                return result;
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(555302, ex.ToString(), 0);
                return new BatteryDiagnosticResult(TaskResponses, device);
            }
        }
        /// <summary>
        /// Same flow as the device-only overload, except that progress and instance are passed to
        /// the test and 100 is reported once it returns.
        /// </summary>
        public override async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device,
            IProgress<int> progress = null, string instance = "")
        {
            LogTestStartEvent(Assembly.GetExecutingAssembly());
            CDXCmnData.GetInstance().LogOut.Dbg2(555300, "Smart Ac Adapter diagnostic started.", 0);
            BatteryAcAdapterResult batteryAcAdapterResult = new BatteryAcAdapterResult(0, 0, Constants.SPACE, Constants.SPACE);
            Dictionary<TaskResponse, List<ISolution>> TaskResponses = new Dictionary<TaskResponse, List<ISolution>>();
            List<ISolution> troublelist = new List<ISolution>();
            try
            {
                var result = await Task.Run(() =>
                {
                    int ticks = 1;
                    UpdateBatteryProgress(ticks++, progress);
                    batteryAcAdapterResult = RunSmartAcAdapterTest(out var taskResponse, out var troubleshooter, out _, progress,instance);
                    // Forces the bar to 100 after the test, whatever the outcome and whatever
                    // percent the test or the monitor last reported.
                    progress?.Report(100);
                    if (troubleshooter != null)
                    {
                        troublelist.Add((ISolution)troubleshooter);
                    }

                    TaskResponses.Add(taskResponse, troublelist);
                    int localCode = 0;
                    if (batteryAcAdapterResult.m_acAdapterTestResult == 1)
                    {
                        localCode = AcAdapterFailureDescription(batteryAcAdapterResult);
                    }
                    EventClass evObj = new EventClass(taskResponse);
                    evObj.SetWinDiagsTestInfo(new EventClass.WinDiagsVersionInfo { TestId = 27, TestType = 0 });
                    evObj.SetErrorCode(WinDiagsErrorCode);
                    if ((evObj.ReturnCode.Substring(0, 1) != "9") && (evObj.ReturnCode.Length == 9))
                    {
                        evObj.PopulatePassOrFailId();
                    }
                    CDXCmnData.GetInstance().LogOut.Dbg2(555301, "PassID IS:" + evObj.PassID, 0);
                    return new BaseDiagnosticResult(TaskResponses, device, evObj);
                });
                return result;
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(555302, ex.ToString(), 0);
                return new BatteryDiagnosticResult(TaskResponses, device);
            }
        }

        /// <summary>
        /// Set from the mapped return code by RunSmartAcAdapterTest and read by RunDiagnosticAsync
        /// after that call. If the mapping throws, it keeps the value from the previous run on this
        /// instance.
        /// </summary>
        string WinDiagsErrorCode = string.Empty;

        /// <summary>
        /// All three out parameters are assigned on every return path. m_acAdapterTestResult ends
        /// as 2 for pass, 3 for cancelled, 1 for fail, or stays 0 when the monitor never ran.
        /// Progress moves through steps 1, 2 and 3, giving 10, 15 and 20 percent.
        /// </summary>
        public BatteryAcAdapterResult RunSmartAcAdapterTest(out BatteryACAdapterTaskResponse taskResponse, out IBatteryTroubleshooter troubleshooter, out int progressHolder, IProgress<int> progress = null, string instance = "")
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            LogTestStartEvent(assembly);

            CDXCmnData.GetInstance().LogOut.Dbg2(555303, Constants.BAC0000_METHODSTART_MSG, 0);
            BatteryAcAdapterResult batteryAcAdapterResult = new BatteryAcAdapterResult(0, 0, Constants.SPACE, Constants.SPACE);
            BatteryStatusId BattTroublstatusID = BatteryStatusId.Undefined;
            // Set at entry. A run that ends before the monitor returns leaves the stop time from
            // an earlier run, or its default value.
            m_AdapterTestStartTime = DateTime.UtcNow;
            int returncode = -1;
            string SystemIDResult = Constants.SPACE;
            string BiosVersionResult = Constants.SPACE;
            string FamilyID = Constants.SPACE;
            string ProductName = Constants.SPACE;
            int CompareWattsValue = 0;
			
			// Used only to turn the family ID into a wattage value and a name for the log.
			BatteryTestDiagnostic btd = new BatteryTestDiagnostic();
            int ticks = 1;
            UpdateBatteryProgress(ticks++, progress);
			// If the first log write throws, the log file name is set to CoreImgLog.txt under the
			// UWP local state path, so that later writes have a target.
			try
			{
				CDXCmnData.GetInstance().LogOut.Normal(0, ":: SmartAcAdapter :: Smart Ac Adapter test started ::");	
			}
			catch (Exception)
			{
			   CDXCmnData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalStateFilePath() + "CoreImgLog.txt");
			}
			CDXCmnData.GetInstance().LogOut.Normal(0, "In SmartAcAdapter :: getting the System ID from SMBiosSDK.");

            IList<string> SystemIdList = new List<string>();
            // The async SMBIOS read runs on the thread pool and is waited on, so this synchronous
            // method receives the list. An empty list leaves the value as Constants.SPACE.
            Task.Run(async () =>
            {
                SystemIdList = await SMBiosHelper.ReadString(2, 5);
            }).GetAwaiter().GetResult();
            // A cancellation seen at this check, or at any nested check below, skips the rest of
            // the work and falls through to the final block, which ends the run as not run with
            // BAC009971.
            if (!CancellationPending)
            {
                if (SystemIdList.Count != 0)
                {
                    SystemIDResult = SystemIdList[0];
                    CDXCmnData.GetInstance().LogOut.Normal(0, "Got the SYSTEM ID:" + SystemIDResult);
                }
                // Systems whose ID is on this list skip the test and end as not run with
                // BAC009970. When the read returned nothing, Constants.SPACE is what gets looked
                // up.
                if (!BattData.GetInstance().NotApplicationARMSystemIDList.Contains(SystemIDResult))
                {

                    if (!CancellationPending)
                    {

                        IList<string> BiosVersionList = new List<string>();
                        Task.Run(async () =>
                        {
                            BiosVersionList = await SMBiosHelper.ReadString(0, 5);
                        }).GetAwaiter().GetResult();
                        if (!CancellationPending)
                        {
                            if (BiosVersionList.Count != 0)
                            {
                                BiosVersionResult = BiosVersionList[0];
                                CDXCmnData.GetInstance().LogOut.Normal(0, "Got the BiosVersion:" + BiosVersionResult);
                            }
                            IList<string> ProductNameList = new List<string>();
                            Task.Run(async () => {
                                ProductNameList = await SMBiosHelper.ReadString(1, 5);
                             }).GetAwaiter().GetResult();

                            if (!CancellationPending)
                            {
                                if(ProductNameList.Count !=0)
							    {
								    ProductName = ProductNameList[0];
								    CDXCmnData.GetInstance().LogOut.Normal(0,"Got the ProductName:"+ProductName);
							    }

                                IList<string> FamilyIdList = new List<string>();
                                Task.Run(async () =>
                                {
                                    FamilyIdList = await SMBiosHelper.ReadString(1, 26);
                                }).GetAwaiter().GetResult();
                                if (!CancellationPending)
                                {
                                    if (FamilyIdList.Count != 0)
                                    {
                                        FamilyID = FamilyIdList[0];
                                        // Keeps the text before the first space, so "ABC 12"
                                        // becomes "ABC". With no space, IndexOf returns -1,
                                        // Substring throws, and the catch keeps the whole string.
                                        if (FamilyID != string.Empty)
                                        {
                                            string getFamilyID = FamilyID;
                                            try
                                            {
                                                getFamilyID = getFamilyID.Substring(0, getFamilyID.IndexOf(' '));
                                            }
                                            catch
                                            {
                                                getFamilyID = FamilyID;
                                                CDXCmnData.GetInstance().LogOut.Normal(0,"Could not get the family ID, so using the family ID received through SMBiosSDK.");
                                            }
                                            FamilyID = getFamilyID;
                                            // The family lookup feeds only the log message below;
                                            // the monitor and the classification do not read
                                            // CompareWattsValue.
                                            CompareWattsValue = btd.GetFamilyTypeFromId(FamilyID);
                                            string WattValue1 = btd.GetFamilyTypeName(CompareWattsValue);

                                            CDXCmnData.GetInstance().LogOut.Normal(0,"The Estimated Power is calculated and found that it uses the power:"+WattValue1);
                                        }
                                    }
                                    if (!CancellationPending)
                                    {
                                        // The adapter type is stored in the result before
                                        // monitoring, so it is present on every outcome that
                                        // reaches the task response.
                                        batteryAcAdapterResult.m_acAdapterType = PowerState.GetAcAdapterType();
                                        // Step 2, so 15 percent.
                                        UpdateBatteryProgress(ticks++, progress);
                                        if (!CancellationPending)
                                        {
                                            int passAcTestCounter;
                                            ACPowerEventArgs ACPowerEventArgs = new ACPowerEventArgs();
                                            // The monitor's counter starts from the current
                                            // percent (15 at this point) and is passed by ref; its
                                            // final value is not copied back into
                                            // m_acAdapterCheckProgress.
                                            passAcTestCounter = m_acAdapterCheckProgress;
                                            // Blocks until the monitor reaches a verdict or the
                                            // lambda returns true. The lambda reads
                                            // CancellationPending on every call, so a cancel set
                                            // during monitoring is seen.
                                            ACPowerEventArgs = ACPowerEventArgs.MonitorUntilDetermined(() => CancellationPending,
                                                ref passAcTestCounter, 60, progress);
                                            AcAdapterTestResult monitorAcAdapterStatusResult = AcAdapterFailureProcessor(ACPowerEventArgs);
                                            // Each branch sets the numeric outcome, the trace and
                                            // the status, and gets returncode from the log item of
                                            // its own log call, so the later mapping depends on
                                            // which log call the branch makes.
                                            if (monitorAcAdapterStatusResult == AcAdapterTestResult.AC_ADAPTER_TEST_PASSED)
                                            {
                                                batteryAcAdapterResult.m_acAdapterTestResult = 2;
                                                batteryAcAdapterResult.m_traceLog = ACPowerEventArgs?.Trace;
                                                BattTroublstatusID = BatteryStatusId.NoIssuesDetected;
                                                LogItem item = CDXCmnData.GetInstance().LogOut.Normal(0, Constants.BAC0000_ACADAPTER_SUCCESS);
                                                returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(item.ReturnCode);
                                                m_acAdapterCheckProgress = 95;
                                            }
                                            else if (monitorAcAdapterStatusResult == AcAdapterTestResult.AC_ADAPTER_TEST_CANCELLED)
                                            {
                                                // On a cancel, the smart adapter status is set to 6
                                                // and two warnings are logged. Only the first
                                                // warning's return code is used.
                                                batteryAcAdapterResult.m_acAdapterTestResult = 3;
                                                batteryAcAdapterResult.m_traceLog = ACPowerEventArgs?.Trace;
                                                batteryAcAdapterResult.m_smartAdapterStatus = 6;
                                                BattTroublstatusID = BatteryStatusId.DiagnosticNotRun;
                                                LogItem item = CDXCmnData.GetInstance().LogOut.Warn(14032, Constants.BAC0000_ACADAPTER_ABORTED);
                                                CDXCmnData.GetInstance().LogOut.Warn(14032, Constants.BAC0000_ACADAPTER_DEVICENOTSUPPORTED);
                                                returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(item.ReturnCode);
                                                m_acAdapterCheckProgress = 95;
                                            }
                                            else
                                            {
                                                // Reached only for AC_ADAPTER_TEST_FAILED, since
                                                // AcAdapterFailureProcessor returns one of three
                                                // values. Unlike the other two branches, this one
                                                // does not change the progress percent.
                                                batteryAcAdapterResult.m_acAdapterTestResult = 1;
                                                batteryAcAdapterResult.m_traceLog = ACPowerEventArgs?.Trace;
                                                BattTroublstatusID = BatteryStatusId.IssueDetected;
                                                LogItem item = CDXCmnData.GetInstance().LogOut.Error(14004, Constants.BAC0000_ACADAPTER_FAILURE);
                                                returncode = CDXCmnData.GetInstance().ConvertLogReturnCodeToInt(item.ReturnCode);
                                            }
                                            m_AdapterTestStopTime = DateTime.UtcNow;
                                            // Takes the result as it stands after classification,
                                            // including adapter type, outcome and trace.
                                            TotalAcAdapterInfo totalAcAdapterInfo = new TotalAcAdapterInfo(batteryAcAdapterResult);
                                            var localCodeStr = string.Empty;
                                            // A placeholder with empty fields, so that the catch
                                            // has an object to write the raw code into.
                                            ReturnCode returnCodeMap = new ReturnCode("", "", "", "", "", "");
                                            try
                                            {
                                                // Chain: numeric return code to local code string,
                                                // then to the battery resource mapping, which gives
                                                // the description, numeric code and WinDiags code.
                                                localCodeStr = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returncode.ToString());
                                                IReturnCodeMapper resMap = new ResourceMapper(localCodeStr, DiagnosticModule.Battery);
                                                returnCodeMap = resMap.MapReturnCode();

                                                if (returnCodeMap != null)
                                                {
                                                    WinDiagsErrorCode = returnCodeMap.WinDiagsCode;
                                                }


                                            }
                                            catch
                                            {
                                                // If any mapping step throws, the raw numeric code
                                                // becomes both the code and the description, and
                                                // WinDiagsErrorCode is left as it was.
                                                returnCodeMap.Code = returncode.ToString();
                                                returnCodeMap.ErrorDescription = returncode.ToString();
                                            }
                                            CDXCmnData.GetInstance().LogOut.Normal(0, "Return code Mapping is done:localCodeStr:  return code is:" + returnCodeMap.Code + "  :ErrorDescription:" + returnCodeMap.ErrorDescription);
                                            try
                                            {
                                                CDXCmnData.GetInstance().LogOut.Normal(0, "Returning the task response after success full AC adapter test and the Message returning is:" + returnCodeMap.ErrorDescription);
                                                // The response carries a fresh GUID, the fixed
                                                // nine-digit test code, the status from the branch
                                                // above and the mapped code.
                                                BatteryACAdapterTaskResponse batteryACAdapterTaskResponse = new BatteryACAdapterTaskResponse(Name,
                                                Description,
                                                returnCodeMap.ErrorDescription,
                                                m_AdapterTestStartTime,
                                                m_AdapterTestStopTime,
                                                Guid.NewGuid(),
                                                Constants.HPBAC0000_9Digit,
                                                BattTroublstatusID, returnCodeMap.CodeAsInt, SolutionType.None, totalAcAdapterInfo);
                                                taskResponse = batteryACAdapterTaskResponse;
                                            }
                                            catch(Exception ex)
                                            {
                                                CDXCmnData.GetInstance().LogOut.Error(1, ex.ToString());
                                                // The rethrow leaves this method without results;
                                                // the catch in RunDiagnosticAsync turns it into a
                                                // result without an event object.
                                                throw;
                                            }

                                            // If a cancel arrives here or at the next check,
                                            // control reaches the final block, which replaces the
                                            // response built above with a not-run response.
                                            if (!CancellationPending)
                                            {
                                                IBatteryTroubleshooter batteryTroubleshooter = null;
                                                // Step 3 sets the percent to 20, replacing the 95
                                                // set by the pass or cancel branch, and
                                                // progressHolder returns that 20.
                                                UpdateBatteryProgress(ticks++, progress);
                                                progressHolder = m_acAdapterCheckProgress;
                                                troubleshooter = batteryTroubleshooter;

                                                if (!CancellationPending)
                                                {
                                                    return batteryAcAdapterResult;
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
                    // Ends without testing: the percent goes to 99, progressHolder to 100, and the
                    // cancel flag is cleared. The stop time is not written on this path.
                    m_acAdapterCheckProgress = 99;
                    CancellationPending = false;
                    BattTroublstatusID = BatteryStatusId.DiagnosticNotRun;
                    string info = Constants.BAC009970;
                    CDXCmnData.GetInstance().LogOut.Normal(0, "Ending the smart Ac Adapter test and the message is::" + info);

                    // The BAC009970 code is mapped the same way as a test result, giving the
                    // description, the numeric code and the WinDiags code.
                    ReturnCode returnCode = ((IReturnCodeMapper)new ResourceMapper(info, DiagnosticModule.Battery)).MapReturnCode();
                    if (returnCode != null)
                    {
                        WinDiagsErrorCode = returnCode.WinDiagsCode;
                    }

                    taskResponse = new BatteryACAdapterTaskResponse(Name,
                          Description,
                          returnCode.ErrorDescription,
                          m_AdapterTestStartTime,
                          m_AdapterTestStopTime,
                          Guid.NewGuid(),
                          Constants.HPBAC0000_9Digit,
                          BattTroublstatusID, returnCode.CodeAsInt, SolutionType.None, new TotalAcAdapterInfo(batteryAcAdapterResult));
                    troubleshooter = null;
                    CDXCmnData.GetInstance().LogOut.Normal(0, Constants.BAC0000_METHODSTOP_MSG);
                    progressHolder = 100;


                    return batteryAcAdapterResult;
                }
            }

            {
                // Reached whenever a cancellation check fails, including after a finished test.
                // The status is reset to DiagnosticNotRun, while the result keeps any outcome that
                // was already set in it.
                m_acAdapterCheckProgress = 99;
                CancellationPending = false;
                BattTroublstatusID = BatteryStatusId.DiagnosticNotRun;
                string info = Constants.BAC009971;
                CDXCmnData.GetInstance().LogOut.Normal(0, "Ending the smart Ac Adapter test and the message is::" + info);

                // Maps BAC009971 for the response and for WinDiagsErrorCode, as the listed-system
                // branch does with its own code.
                ReturnCode returnCode = ((IReturnCodeMapper)new ResourceMapper(info, DiagnosticModule.Battery)).MapReturnCode();
                if (returnCode != null)
                {
                    WinDiagsErrorCode = returnCode.WinDiagsCode;
                }

                taskResponse = new BatteryACAdapterTaskResponse(Name,
                          Description,
                          returnCode.ErrorDescription,
                          m_AdapterTestStartTime,
                          m_AdapterTestStopTime,
                          Guid.NewGuid(),
                          Constants.HPBAC0000_9Digit,
                          BattTroublstatusID, returnCode.CodeAsInt, SolutionType.None, new TotalAcAdapterInfo(batteryAcAdapterResult));
                troubleshooter = null;
                CDXCmnData.GetInstance().LogOut.Normal(0, Constants.BAC0000_METHODSTOP_MSG);
                progressHolder = 100;
                return batteryAcAdapterResult;
            }
        }

        /// <summary>
        /// Turns the monitor's verdict into one of three outcomes. A trace equal to the
        /// user-cancelled text takes precedence over ResultAnalysis.
        /// </summary>
        private AcAdapterTestResult AcAdapterFailureProcessor(ACPowerEventArgs ACPowerArgsObj)
        {
            if (ACPowerArgsObj?.Trace == Constants.BAC0000_USER_CANCELLED)
            {
                return AcAdapterTestResult.AC_ADAPTER_TEST_CANCELLED;
            }
            if (ACPowerArgsObj.ResultAnalysis == ResultEnum.Pass)
            {

                return AcAdapterTestResult.AC_ADAPTER_TEST_PASSED;
            }
            else
            {
                if (ACPowerArgsObj.ResultAnalysis == ResultEnum.Fail)
                {
                    return AcAdapterTestResult.AC_ADAPTER_TEST_FAILED;
                }
            }

            // Any ResultAnalysis other than Pass or Fail is treated as cancelled.
            return AcAdapterTestResult.AC_ADAPTER_TEST_CANCELLED;
        }

        /// <summary>
        /// Returns 1541 when the outcome is 1 or 0, and 0 for any other value.
        /// </summary>
        private static int AcAdapterFailureDescription(BatteryAcAdapterResult resultObj)
        {
            int localCode = 0;
            if (resultObj.m_acAdapterTestResult == 1)
            {
                localCode = 1541;
            }
            else if (resultObj.m_acAdapterTestResult == 0)
            {
                localCode = 1541;
            }
            return localCode;

        }
		/// <summary>
		/// Logs the name and version of the executing assembly. RunDiagnosticAsync and
		/// RunSmartAcAdapterTest both call it, so each run writes the entry twice.
		/// </summary>
		private  void LogTestStartEvent(Assembly assembly)
        {
            string batteryBLName = assembly.GetName().Name;
            string batteryBLVersion = assembly.GetName().Version.ToString();

            CDXCmnData.GetInstance().LogOut.Normal(4321 ,"*******These are the Battery Diag BusinessLogic assembly details*******"+"BatteryBusinessLogic_Name: " + batteryBLName + " BatteryBusinessLogic_Version: " + batteryBLVersion);
        }


    }
}
