using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;
using System.Collections;
using System.Xml;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
    /// <summary>Contains methods and properties common to all diagnostic packages these
    ///     include the Fusion, Overdrive, SPS and Server</summary>
    public class BaseDiagnosticPackage : IDiagnosticAPI
    {
        private const string CONFIG_FILENAME = "cdx_config.xml";
        private const string LOG_FILENAME = "HPCDLOG.LOG";
        private const string LOG_PATH_NODE = "config/LogPath";
        private const string DEFAULT_PATH = "C:\\Windows\\Logs\\HpFus\\HPCDLOG.LOG";

        private bool isDebug;
        /// <summary>displays the number of the device being diagnosed
        ///     used by tparunner2 to display this as progress</summary>
        public static int DeviceNumber = 0;
        /// <summary>
        ///     the version of the Fusion core client the package is built for
        /// </summary>
        public static Version? FusionVersion = new Version(0, 0, 0, 0);

        /// <summary>
        ///     Initializes the session values and configures where the log file is written.
        /// </summary>
        public BaseDiagnosticPackage()
        {
            Name = "Default Diagnostic Package";
            SessionStartTime = DateTime.UtcNow;
            SessionGuid = Guid.NewGuid();
            Module = DiagnosticModule.Undefined;

            // Under UWP the log goes to the app's local data folder, and the early return skips
            // both the config file and the TPA branches below.
            if (UwpDectionHelper.IsRunningAsUwp())
            {
                CDXCmnData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalAppDataFilePath() + "hpcdlog.log");
                return;
            }
            //otherwise, read the file named "cdx_config.xml" in the same folder the cdx.dll resides and read the value
            //inside the <LogPath> tag use that as the full logging path input
            if (File.Exists(CONFIG_FILENAME))
            {
                // The relative file name is resolved against the process's current working
                // directory, not the assembly folder.
                var Doc = new XmlDocument();
                Doc.Load(CONFIG_FILENAME);
                // If the LogPath node is absent, the log file name keeps whatever value the logger
                // already had.
                if (Doc.SelectSingleNode(LOG_PATH_NODE) != null)
                {
                    string path = Doc.SelectSingleNode(LOG_PATH_NODE).InnerText;

                    if (Directory.Exists(path))
                    {
                        CDXCmnData.GetInstance().LogOut.SetLogFileName(Path.Combine(path, LOG_FILENAME));
                    }
                    else if (Directory.CreateDirectory(path).Exists)//Creates all directories and subdirectories in the specified path unless they already exist.
                    {
                        CDXCmnData.GetInstance().LogOut.SetLogFileName(Path.Combine(path, LOG_FILENAME));
                    }
                    else
                    {
                        CDXCmnData.GetInstance().LogOut.SetLogFileName(DEFAULT_PATH);
                    }
                }
            }
            else if (UtilitiesHelper.IsTPAExecution(isDebug))
            {
                try
                {
                    // With SYSTEMROOT as C:\Windows this gives C:\Windows\logs\HPFUS, and the log
                    // becomes C:\Windows\logs\HPFUS\hpcdlog.log.
                    string fullName = Environment.ExpandEnvironmentVariables(
                                          @"%SYSTEMROOT%"
                                          ) + @"\logs\HPFUS";
                    if (Directory.Exists(fullName))
                        CDXCmnData.GetInstance().LogOut
                            .SetLogFileName(Environment.ExpandEnvironmentVariables(fullName + "\\hpcdlog.log"));
                    else if (Directory.CreateDirectory(fullName)
                                 .Exists) //Creates all directories and subdirectories in the specified path unless they already exist.
                        CDXCmnData.GetInstance().LogOut
                            .SetLogFileName(Environment.ExpandEnvironmentVariables(fullName + "\\hpcdlog.log"));
                    else
                        CDXCmnData.GetInstance().LogOut.SetLogFileName(DEFAULT_PATH);

                }
                catch (Exception e)
                {
                    // A failure here leaves the log file name unchanged and the constructor still
                    // completes.
                    CDXCmnData.GetInstance().LogOut.Error(555223, "Accessing default path failed: " + e.Message, 0.0);
                }

                // This is written whenever the TPA branch runs, whether or not the folder setup
                // above succeeded.
                CDXCmnData.GetInstance().LogOut.Dbg3(0, "Reading config from registry failed.", 0);
            }
        }

        public string Name { get; set; }
        public DateTime SessionStartTime { get; }
        public Guid SessionGuid { get; }
        public DeviceList? DevList { get; set; }
        public EventClass EventClass { get; set; }
        /// <summary>the module value for solutions</summary>
        public DiagnosticModule Module { get; set; }

        /// <summary>
        ///     Returns the log file directory and name used for the CDX logging.
        /// </summary>
        public string GetLogFileName()
        {
            return CDXCmnData.GetInstance().LogOut.GetLogFileName();
        }

        /// <summary>
        ///     This is the System Severity for the CDX logging.
        /// </summary>
        public int SystemSeverityLevel()
        {
            return (int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel();
        }

        /// <summary>
        ///     Sets the log file directory and name where the system of record will go.
        /// </summary>
        /// <param name="inComing"></param>
        public void SetLogFileName(string inComing)
        {
            CDXCmnData.GetInstance().LogOut.SetLogFileName(inComing);
        }

        /// <summary>
        ///     Sets the severity level used for the CDX logging.
        /// </summary>
        /// <param name="inComing"></param>
        public void SetLogSeverity(int inComing)
        {
            CDXCmnData.GetInstance().LogOut.SetLogSeverity(inComing);
        }

        /// <summary>
        ///     Runs the async async diagnostic on the pass device list asynchronously and passes the IProgress object back
        /// </summary>
        /// <param name="diagnostic">the async diagnostic to be run on the device list</param>
        /// <param name="devList">the list of devices to have the diagnostic run on</param>
        /// <param name="progress">the progress object containing the progress value that will be passed back to the caller</param>
        /// <param name="instance"></param>
        /// <returns></returns>
        public async Task<IList<BaseDiagnosticResult>> RunDiagnosticAsync(IDiagnostic diagnostic,
            IDeviceList? devList = null, IProgress<int>? progress = null, string instance = "")
        {
            // Set the log serverity level from the registry, if the registry doesn't have it set than it will use the default that CDXcmndata assigned or it has been set programatically.
            await CDXCmnData.GetInstance().SetLogSeverityFromRegistry();

            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.RunDiagnosticAsync", 0);
            IList<BaseDiagnosticResult> listResults = new List<BaseDiagnosticResult>();

            try
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(555220, "BaseDiagnosticPackage CALLING RunDiagnostic Executing via Task Run", 0);
                // The synchronous run is moved onto the thread pool, and listResults is assigned
                // inside the lambda. An exception thrown there is rethrown by the await and lands
                // in the catch below.
                await Task.Run(() => listResults = RunDiagnostic(diagnostic, devList, progress, instance));
                CDXCmnData.GetInstance().LogOut.Dbg2(555221, "BaseDiagnosticPackage CALLED RunDiagnostic Complete results count: " + listResults.Count.ToString(), 0);
            }
            catch (Exception e)
            {
                LogItem error = CDXCmnData.GetInstance().LogOut.Error(555222, "BaseDiagnosticPackage Error running BaseDiagnosticPackage.RunDiagnostic: " + e.Message, 0.0);
                IDeviceItem? deviceItem = null;
                if (devList != null)
                {
                    // Only the first device is copied into the error result. The list must hold at
                    // least one item, or the indexer throws inside the catch.
                    deviceItem = new DeviceItem((IDeviceItem)devList[0]);
                }
                // When no device list was passed, the error result is built with a null device.
                BaseDiagnosticResult diagnosticResult = ErrorDiagnosticResult(error.LogMessage, deviceItem!);

                listResults.Add(diagnosticResult);
            }
            return listResults;
        }


        public List<CoreData> RunDiagnostic(CoreData inCore, IDeviceList? devList = null)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.RunDiagnostic", 0);
            IDiagnostic diagnostic = GetDiagnostic(inCore);
            List<CoreData> outList = new List<CoreData>();
            foreach (BaseDiagnosticResult result in RunDiagnostic(diagnostic, devList, null, instance: ""))
            {
                CoreData coreData = GetCoreDataFromDiagnosticResult(result);
                outList.Add(coreData);
            }
            return outList;
        }


        /// <summary>
        ///     YOU MUST NOT USE THE "new" KEYWORD TO CREATE A LIST OF IDEVICE IF FUSION TPA isn't installed.
        ///     If you do, it results
        ///     in a client crash if there are no devices found. TPA IS a prerequsite, so this shouldn't happen, but if you created
        ///     it
        ///     accidentally, it'll crash like it did for BITS.
        /// </summary>
        public virtual IList<BaseDiagnosticResult> RunDiagnostic(IDiagnostic diagnostic, IDeviceList? devList = null,
            IProgress<int>? progress = null, string instance = "")
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.RunDiagnostic over-loaded #1", 0);

            IList<BaseDiagnosticResult> results = new List<BaseDiagnosticResult>();
            // This placeholder, with status NotRunning and an unknown error code, is what gets
            // returned when the prerequisite check fails without replacing it.
            BaseDiagnosticResult diagnosticResult = GetDefaultDiagnosticResult();

            if (AreFusionPrerequisitesMet(diagnostic, ref diagnosticResult))
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(555222, "BaseDiagnosticPackage.RunDiagnostic Prerequisites met proceeding to run diagnostics.", 0);
                if (devList == null)
                {
                    CDXCmnData.GetInstance().LogOut.Dbg2(555223, "BaseDiagnosticPackage.RunDiagnostic Preparing device list.", 0);

                    // A null list means the devices are collected here; a list passed in by the
                    // caller is used as is.
                    devList = GetListOfDevices(diagnostic);
                }
                CDXCmnData.GetInstance().LogOut.Dbg2(555224, "BaseDiagnosticPackage.RunDiagnostic Running diagnostics.", 0);

                // DeviceNumber is static and so shared by every package instance. It is reset per
                // run and counts from 1 while devices are processed.
                DeviceNumber = 0;

                foreach (IDeviceItem device in devList)
                {
                    DeviceNumber++;
                    CDXCmnData.GetInstance().LogOut.Dbg2(555225, "Diagnostic is being run on device: " + device.Name, 0);

                    // The progress overload is chosen only when a progress object exists;
                    // otherwise the plain overload runs.
                    if (progress != null)
                    {
                        diagnosticResult = RunDiagnostic(diagnostic, device, progress, instance);
                    }
                    else
                    {
                        diagnosticResult = RunDiagnostic(diagnostic, device);
                    }
                    results.Add(diagnosticResult);
                    CDXCmnData.GetInstance().LogOut.Dbg2(555226, JsonConvert.SerializeObject(diagnosticResult.DiagnosticResponse), 0);
                }
            }
            else
            {
                // On failure exactly one result is returned, and it carries the failing task
                // response.
                results.Add(diagnosticResult);//fusion prerequisites failed, the result already holds the task response for the failure
                CDXCmnData.GetInstance().LogOut.Warn(557220, "Fusion prerequsites not met, see TaskResponse inside the BaseDiagnosticResult for details", 0);
            }
            return results;
        }

        /// <summary>
        ///     This method runs the diagnostic on the device passed in. This overload does not require an
        ///     IProgress object, a call back, or a cancelation token.
        /// </summary>
        /// <param name="diagnostic"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public BaseDiagnosticResult RunDiagnostic(IDiagnostic diagnostic, IDeviceItem device)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.RunDiagnostic over-loaded #2", 0);
            // Blocking on Result makes this call synchronous. A failure in the diagnostic surfaces
            // wrapped in an AggregateException.
            var response = diagnostic.RunDiagnosticAsync(device).Result;
            var OverallResult = GetOverallResult(response);
            CDXCmnData.GetInstance().LogOut.Normal(0, string.Format("Completed running diagnostic on device {0}.  Result: {1} ", device.Name, OverallResult), 0);

            CDXCmnData.GetInstance().LogOut.Normal(56125, "Diagnostic Task complete, time to log", 0);
            var resultsLoggingManager = new ResultManager(response);
            // Every single-device run writes its result to the event log before returning.
            resultsLoggingManager.WriteResultsToEventLog(135);
            CDXCmnData.GetInstance().LogOut.Normal(56125, "Diagnostic logging complete", 0);
            return response;
        }

        /// <summary>
        ///     This method runs the diagnostic on the device passed in. This method version
        ///     has an overload with additional parameters.
        /// </summary>
        /// <param name="diagnostic"></param>
        /// <param name="device"></param>
        /// <param name="progress"></param>
        /// <param name="instance"></param>
        /// <returns></returns>
        public BaseDiagnosticResult RunDiagnostic(IDiagnostic diagnostic, IDeviceItem device, IProgress<int>? progress = null, string? instance = "")
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.RunDiagnostic over-loaded #2", 0);
            // Like the overload above, this blocks on the async diagnostic and then logs the
            // result to the event log.
            var response = diagnostic.RunDiagnosticAsync(device, progress, instance).Result;
            var OverallResult = GetOverallResult(response);
            CDXCmnData.GetInstance().LogOut.Normal(0, string.Format("Completed running diagnostic on device {0}.  Result: {1} ", device.Name, OverallResult), 0);

            CDXCmnData.GetInstance().LogOut.Normal(56125, "Diagnostic Task complete, time to log", 0);
            var resultsLoggingManager = new ResultManager(response);
            resultsLoggingManager.WriteResultsToEventLog(135);
            CDXCmnData.GetInstance().LogOut.Normal(56125, "Diagnostic logging complete", 0);
            return response;
        }

        /// <summary>
        ///     Determines if the Fusion application is running and that the fusion version being ran is supported.
        /// </summary>
        /// <param name="diagnostic">The diagnostic to be ran an async task</param>
        /// <param name="diagnosticResult">Ref: the complete test diagnosticResult object.</param>
        /// <returns>True if the diagnostic can be run on this device, or false if it does not meet the version or running state
        ///     requirements</returns>
        protected bool AreFusionPrerequisitesMet(IDiagnostic diagnostic, ref BaseDiagnosticResult diagnosticResult)
        {

            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.AreFusionPrerequisitesMet", 0);
            bool isFusionPrerequisitesMet = true;

            // When SkipFusionVersionCheck is set, both the running check and the version check are
            // bypassed and the result is always true.
            if (!CDXCmnData.GetInstance().SkipFusionVersionCheck)
            {
                //Test if Fusion is running and create an appropriate response if it is NOT running
                if (!isFusionRunning(diagnostic, ref diagnosticResult))
                {
                    CDXCmnData.GetInstance().LogOut.Warn(557221, "BaseDiagnosticPackage.AreFusionPrerequisitesMet Fusion is NOT running.", 0);
                    isFusionPrerequisitesMet = false;
                }

                // The version is read even when Fusion is not running. It is stored in the static
                // FusionVersion, which GetListOfDevices reads later.
                try
                {
                    FusionVersion = UtilitiesHelper.GetFusionVersionViaWMI();
                }
                catch (Exception e)
                {

                    CDXCmnData.GetInstance().LogOut.Error(558220, e.Message, 0.0);
                    FusionVersion = new Version(0, 0, 0, 0);
                }

                var checker = new FusionVersionChecker(FusionVersion, diagnostic.MinimumFusionVersion);

                // The version requirement is enforced only when isDebug is false.
                if (!isDebug && !checker.isSupported())//the unit tests are programatically expecting certain results, so we need to not run this in debug mode
                {
                    var solutions = new List<ISolution>();
                    // The enum value is first padded to six digits, for example 1234 becomes
                    // "001234", and that string is then looked up in ReturnCodes.xml.
                    ReturnCode fusionIsOldReturnCode = GetReturnCode(GetReturnCode(DiagnosticResultCode.FusionTooOld));
                    // A localized prefix is placed in front of the looked-up code.
                    fusionIsOldReturnCode.Code = StringTable.LocalText418() + fusionIsOldReturnCode.Code;
                    // The description is used as a format string: {0} receives the installed
                    // version and {1} the diagnostic's minimum version.
                    fusionIsOldReturnCode.ErrorDescription = string.Format(
                        fusionIsOldReturnCode.ErrorDescription, FusionVersion, diagnostic.MinimumFusionVersion);
                    var response = new TaskResponse(diagnostic.Name, diagnostic.Description, fusionIsOldReturnCode.ErrorDescription,
                        SessionStartTime, DateTime.UtcNow, Guid.Empty, string.Empty, (int)StatusCode.NotRunning, fusionIsOldReturnCode.CodeAsInt, SolutionType.Undefined);

                    // This replaces the ref result. When Fusion is both not running and too old,
                    // the too-old response is the one returned.
                    diagnosticResult = new BaseDiagnosticResult(new Dictionary<TaskResponse, List<ISolution>> { { response, solutions } }, new DeviceItem());
                    isFusionPrerequisitesMet = false;
                }
            }
            return isFusionPrerequisitesMet;
        }

        /// <summary>
        ///     Returns a device list if the diagnostic belongs to the pre-defined list of diagnostics supporting multiple
        ///     devices.
        /// </summary>
        /// <param name="diagnostic">diagnostic name</param>
        /// <returns></returns>
        private IDeviceList? GetListOfDevices(IDiagnostic diagnostic)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetListOfDevices", 0);
            var output = new DeviceList();
            //181v59: separting out a check that the version is below 1.55 and that its not TPA. 
            bool minorFive = FusionVersion!.Major < 2 && FusionVersion.Minor < 55;
            bool isTpa = CDXCmnData.GetInstance().SkipFusionVersionCheck || isDebug;
            // Devices are collected only while DevList is null. Once DevList is set, later calls
            // return the devices it holds.
            if (DevList == null)
            {
                DevList = new DeviceList();
                // Battery diagnostics always run against one empty placeholder device.
                if (isBattery(diagnostic) || (minorFive && !isTpa))
                {
                    DevList.Add(new DeviceItem());
                    output.Add(new DeviceItem());
                }
                else
                {
                    // DevList is cleared before the system devices are added, so it holds only
                    // this collection.
                    DevList.Clear();
                    // Blocking on Result makes device collection synchronous.
                    var devices = DeviceCollector.GetSystemDevices(Module).Result;

                    // These named diagnostics run only on the first collected device, while all
                    // other diagnostics run on every device.
                    if (((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.BatteryCapacityTest" || ((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.BatteryNominalVoltageTest" || ((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.BatteryCycleTest" || ((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.BatteryMinimumWearTest" || ((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.BatteryManufactureStatusTest" || ((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.BatteryHealthStatusTest" || ((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.BatteryPresenceTest" || ((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.BatteryManufactureDateTest" || ((IDiagnostic)diagnostic).Name == "Src.Kernel.Diagnostic.EsrtMemoryTest")
                    {
                        var deviceItem = devices.FirstOrDefault(); // Get the first device
                        DevList.Add((IListDevice)deviceItem);
                        output.Add((IListDevice)deviceItem);
                    }
                    else
                    {

                        foreach (var item in devices)
                        {
                            DevList.Add((IListDevice)item);
                            output.Add((IListDevice)item);
                        }
                    }
                }
            }
            else
            {
                output.AddRange(DevList);
            }
            return output;
        }

        private bool isBattery(IDiagnostic diagnostic)
        {
            bool result = false;

            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.IsBattery", 0);

            // Only the keys are checked; the bool values are never read. Duplicate keys would
            // throw at construction.
            var batteryDiagnostics = new Dictionary<string, bool>
            {
                { StringTable.LocalText429(), true },
                { StringTable.LocalText176(), true },
                { StringTable.LocalText430(), true },
                { StringTable.LocalText431(), true },
                { StringTable.LocalText432(), true },
                { StringTable.LocalText433(), true },
                { StringTable.LocalText434(), true },
                { StringTable.LocalText435(), true }
            };
            if (batteryDiagnostics.ContainsKey(diagnostic.Name))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        ///     Converts the unique code from the DiagnosticResultCode enum to a 6 digit value including the required 0 padding
        ///     if the enum value doesn't take up all 6 digits.
        /// </summary>
        /// <param name="resultCode"></param>
        private string? GetReturnCode(DiagnosticResultCode resultCode)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetReturnCode", 0);
            int resultCodeIntVal = (int)resultCode;
            int len = 6;
            string paddedCode = resultCodeIntVal.ToString();
            // Negative codes keep their sign and are not padded.
            if (resultCodeIntVal >= 0)
            {
                while (paddedCode.Length < len)
                {
                    paddedCode = "0" + paddedCode;
                }
            }
            return paddedCode;
        }

        /// <summary>
        ///     Runs diagnostic item objects within the list async, but doesn't pass back/handle any callback
        /// </summary>
        /// <param name="diagnostics">list of diagnostics items</param>
        public async Task RunDiagnostics(IList<IDiagnostic> diagnostics)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.RunDiagnostics", 0);
            foreach (IDiagnostic diagnostic in diagnostics)
            {
                await diagnostic.RunDiagnosticAsync();
            }
        }

        /// <summary>
        ///     Returns the error message that corresponds to the return code being passed in which was originally defined inside
        ///     the diagnostic.xml
        ///     If the lookup fails or the implementing package wishes to return another error message it can be overwritten by
        ///     setting the ErrorDescription property directly.
        /// </summary>
        /// <param name="returnCode">the unique six digit return code starting with 550</param>
        private ReturnCode? GetReturnCode(string returnCode)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetReturnCode by string", 0);
            // The return code file is parsed again on every lookup.
            ReturnCodeParser repo = new ReturnCodeParser("ReturnCodes.xml");
            ReturnCode returnCodeItem = repo.GetReturnForCode(returnCode);
            CDXCmnData.GetInstance().LogOut.Normal(0, "BaseDiagnosticPackage.GetReturnCode by string Complete", 0);

            return returnCodeItem;
        }

        /// <summary>
        ///     Returns the overall guid for the diagnosticresult if all items are complete the result is successful, if there
        ///     were any failures it'll return
        ///     CompletedWithErrors, if there were no passed tests, then the results will be completely failed.
        /// </summary>
        /// <param name="diagnosticResult"></param>
        protected OverallResult GetOverallResult(BaseDiagnosticResult diagnosticResult)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetOverallResult", 0);
            var overallResult = OverallResult.Successful;
            int successCount = 0;
            // Only a response with StatusId 0 counts as a success.
            if (diagnosticResult != null && diagnosticResult.TaskResponses != null)
                foreach (KeyValuePair<TaskResponse, List<ISolution>> kvp in diagnosticResult.TaskResponses)
                {
                    if (kvp.Key.StatusId == 0)
                    {
                        successCount++;
                    }
                }


            // No responses at all, or no successes, gives Fail. For example, 3 responses with 2
            // successes gives CompletedWithErrors, and 3 of 3 gives Successful.
            if (successCount == 0)
            {
                overallResult = OverallResult.Fail;
            }
            else
            {
                if (successCount != diagnosticResult.TaskResponses.Count)
                {
                    overallResult = OverallResult.CompletedWithErrors;
                }
            }
            return overallResult;
        }

        /// <summary>
        ///     Added to comply with interface requirements,
        ///     for inheriting classes this is expected to be updated to use the actual List Return object
        /// </summary>
        /// <returns></returns>
        public CoreData GetDiagnosticListAsync()
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetDiagnosticListAsync NULL Return", 0);
            // Callers receive null from this base implementation.
            return null!;
        }


        /// <summary>
        /// </summary>
        /// <param name="inList"></param>
        /// <returns></returns>
        public List<CoreData> RunDiagnostics(List<CoreData> inList)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.RunDiagnostics List<CoreData>", 0);
            List<CoreData> outList = new List<CoreData>();
            foreach (CoreData item in inList)
            {
                // Each input item can produce several outputs, one per device, so the output list
                // may be longer than the input list.
                List<CoreData> retVal = this.RunDiagnostic(item);
                outList.AddRange(retVal);
            }
            return outList;
        }

        /// <summary>
        ///     Returns an IDiagnostic instance based on the class name provided, which would exist
        ///     in the 'Diagnostics' folder, in the BaseDiagnostic class.
        /// </summary>
        /// <param name="inCore"></param>
        /// <returns></returns>
        private IDiagnostic? GetDiagnostic(CoreData inCore)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetDiagnostic", 0);
            if (inCore == null)
            {
                return null;
            }

            // If the task name does not resolve to a type that implements IDiagnostic, the cast
            // yields null.
            IDiagnostic objIntance = GetInstance(inCore.TaskName) as IDiagnostic;

            return objIntance;
        }

        /// <summary>
        ///     Returns an instance (objectified version) of a given class specific using the object
        ///     named 'Diagnostic' which is constent in each dll.
        /// </summary>
        /// <param name="strFullyQualifiedName"></param>
        /// <returns></returns>
        public object? GetInstance(string? strFullyQualifiedName)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetInstance", 0);

            // The name is prefixed with BaseDiagnostic's namespace. Without an assembly name,
            // Type.GetType searches only the calling assembly and the core library.
            return Activator.CreateInstance(
                System.Type.GetType($"{typeof(BaseDiagnostic).Namespace}.{strFullyQualifiedName}"));
        }

        /// <summary>
        ///     Converts a diagnostic result into the CoreData format.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected CoreData GetCoreDataFromDiagnosticResult(BaseDiagnosticResult result)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetCoreDataFromDiagnosticResult", 0);
            var response = new CoreData
            {
                TimeStamp = result.DiagnosticResponse.EndTime.ToString(),
                TaskName = result.DiagnosticResponse.Name,
                TaskID = result.DiagnosticResponse.TestId.ToString(),
                TaskVersion = result.TaskResponses.Keys.FirstOrDefault()!.Version,
                ReturnCode = result.DiagnosticResponse.ResultCode,
                ReturnMessage = result.DiagnosticResponse.ErrorDescription,
                Result = result.DiagnosticResponse.StatusId.ToString()
            };
            return response;
        }

        /// <summary>
        ///     Converts a BaseDiagnosticResult list into a CoreData list
        /// </summary>
        /// <param name="results">list to be converted</param>
        /// <returns></returns>
        protected List<CoreData> GetCoreDataListFromDiagnosticResultList(List<BaseDiagnosticResult> results)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetCoreDataListFromDiagnosticResultList", 0);
            var responseList = new List<CoreData>();
            foreach (BaseDiagnosticResult item in results)
            {
                CoreData responseItem = GetCoreDataFromDiagnosticResult(item);
                responseList.Add(responseItem);
            }
            return responseList;
        }


        /// <summary>
        ///     Returns an initialized diagnosticResult with unsuccessful overall properties, used for when something horribly
        ///     wrong occurs
        ///     like the Fusion Client is no longer running.
        /// </summary>
        /// <returns></returns>
        protected BaseDiagnosticResult? GetDefaultDiagnosticResult()
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.GetDefaultDiagnosticResult", 0);

            // The name and description are left empty because this result is not tied to any
            // diagnostic yet.
            var response = new TaskResponse("", "", "", SessionStartTime, DateTime.UtcNow, Guid.Empty, "",
                (int)StatusCode.NotRunning, (int)WMICErrorCode.UnkownError, SolutionType.Undefined);

            return new BaseDiagnosticResult(new Dictionary<TaskResponse, List<ISolution>> { { response, new List<ISolution>() } }, new DeviceItem());
        }

        /// <summary>
        ///     Returns true if Fusion is running, false if it is not running and sets the ref var to the error result
        /// </summary>
        /// <param name="diagnostic"></param>
        /// <param name="result"></param>
        protected bool isFusionRunning(IDiagnostic diagnostic, ref BaseDiagnosticResult result)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.isFusionRunning", 0);
            bool fusionRunning = true;
            if (!UtilitiesHelper.IsFusionRunning())
            {
                var solutions = new List<ISolution>();
                var responses = new Dictionary<TaskResponse, List<ISolution>>();
                // The code is passed unpadded here, unlike the six-digit form built in the too-old
                // path.
                ReturnCode returnCode = GetReturnCode(((int)DiagnosticResultCode.FusionNotRunning).ToString());
                TaskResponse response = new TaskResponse(diagnostic.Name, diagnostic.Description, returnCode.ErrorDescription, SessionStartTime, DateTime.UtcNow, Guid.Empty, string.Empty, (int)StatusCode.NotRunning, returnCode.CodeAsInt, SolutionType.Undefined);
                responses.Add(response, solutions);
                result = new BaseDiagnosticResult(responses, new DeviceItem());
                fusionRunning = false;
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, "BaseDiagnosticPackage.isFusionRunning returning " + fusionRunning.ToString(), 0);
            return fusionRunning;
        }


        /// <summary>
        ///     Solutions should call this to do the same things that the diagnostic does for tracking purposes
        /// </summary>
        /// <param name="solution">the solution that needs to be run</param>
        /// <returns>The diagnostic result</returns>
        protected BaseDiagnosticResult RunSolution(ISolution solution)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.RunSolution", 0);
            BaseDiagnosticResult? result = solution.RunSolutionAsync().Result;
            GetOverallResult(result);
            var resultsLoggingManager = new ResultManager(result);
            CDXCmnData.GetInstance().LogOut.Dbg2(44120, "Diagnostic logging complete", 0);
            resultsLoggingManager.WriteResultsToEventLog(135);
            return result;
        }

        /// <summary>
        ///     Use this method (or alternative method... there are other versions) to determine if TPA is supported on this
        ///     system or not.
        /// </summary>
        /// <param name="diagnostic"></param>
        /// <returns></returns>
        public bool IsSupported(IDiagnostic diagnostic)
        {
            CDXCmnData.GetInstance().LogOut.Dbg3(0, "BaseDiagnosticPackage.IsSupported", 0);
            FusionVersion = UtilitiesHelper.GetFusionVersionViaWMI();
            var checker = new FusionVersionChecker(diagnostic);
            return checker.isSupported();
        }

        /// <summary>
        ///     Returns a diagnostic request object with all required properties complete to return an unknown error with
        ///     the passed string value
        ///     can be used to wrap any generic exception
        /// </summary>
        /// <returns>unknown</returns>
        protected BaseDiagnosticResult ErrorDiagnosticResult(string errorMessage, IDeviceItem currentDevice)
        {
            // Status and result code -1 mark a generic error. The session GUID ties the response
            // to this package run.
            var response = new TaskResponse(Name, "UnknownError", errorMessage, SessionStartTime, DateTime.UtcNow,
                SessionGuid, string.Empty, -1, -1, SolutionType.Undefined);

            var solutions = new List<ISolution>();

            return new BaseDiagnosticResult(new Dictionary<TaskResponse, List<ISolution>> { { response, solutions } },
                currentDevice);
        }
    }
}
