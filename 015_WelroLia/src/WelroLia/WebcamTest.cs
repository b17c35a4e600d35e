/*
 * Runs an interactive webcam test inside the tool framework. It reports the discovered webcams as
 * instances, passes the pretest only when at least one was found, and on execution probes camera
 * access through Windows MediaCapture before handing over to the base test. GUI messages arrive as
 * JSON and are dispatched by their Description to cancel the tool, mark a user cancel, enable a
 * device through Win32_PnPEntity instances, or open the test window on the UI thread. The
 * discovered webcam list feeds Instances, the pretest, the status reset and the result metadata,
 * so edits to its entries show up in the reported results. A static language table drives
 * default-language resolution, and string lookups reflect over lazily created content objects.
 */
using AForge.Video.DirectShow;
using App.Text;
using WelroLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using ToolFrameworkPackage.HardwareDiscovery;
using ToolFrameworkPackage;
using Tuples;
using Windows.Media.Capture;

namespace WelroLia
{
    public partial class WebcamTest : InteractiveTestBase
    {
        /// <summary>
        /// Maps a lookup key to a pair whose Key is the language key returned by FindLanguageKey
        /// and whose Value is the name returned by ResolveLanguageName. Several lookup keys share
        /// one pair, so aliases resolve to the same language. The collection initializer calls Add,
        /// so every lookup key must be distinct or type initialization throws. The entry under
        /// GetString1 is the fallback that ResolveLanguageName and FindLanguageKey both use.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            { FormatHost.StringTable.GetString16(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString16(), FormatHost.StringTable.GetString14()) },
            { FormatHost.StringTable.GetString17(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString17(), FormatHost.StringTable.GetString18()) },
            { FormatHost.StringTable.GetString19(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString19(), FormatHost.StringTable.GetString20()) },
            { FormatHost.StringTable.GetString21(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString21(), FormatHost.StringTable.GetString22()) },
            { FormatHost.StringTable.GetString23(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString23(), FormatHost.StringTable.GetString24()) },
            { FormatHost.StringTable.GetString25(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString25(), FormatHost.StringTable.GetString26()) },
            { FormatHost.StringTable.GetString1(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString1(), FormatHost.StringTable.GetString27()) },
            { FormatHost.StringTable.GetString28(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString28(), FormatHost.StringTable.GetString29()) },
            { FormatHost.StringTable.GetString30(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString30(), FormatHost.StringTable.GetString31()) },
            { FormatHost.StringTable.GetString32(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString32(), FormatHost.StringTable.GetString33()) },
            { FormatHost.StringTable.GetString34(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString34(), FormatHost.StringTable.GetString35()) },
            { FormatHost.StringTable.GetString36(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString36(), FormatHost.StringTable.GetString37()) },
            { FormatHost.StringTable.GetString38(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString38(), FormatHost.StringTable.GetString39()) },
            { FormatHost.StringTable.GetString40(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString40(), FormatHost.StringTable.GetString41()) },
            { FormatHost.StringTable.GetString42(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString42(), FormatHost.StringTable.GetString15()) },
            { FormatHost.StringTable.GetString43(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString43(), FormatHost.StringTable.GetString44()) },
            { FormatHost.StringTable.GetString45(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString45(), FormatHost.StringTable.GetString46()) },
            { FormatHost.StringTable.GetString47(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString47(), FormatHost.StringTable.GetString48()) },
            { FormatHost.StringTable.GetString49(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString49(), FormatHost.StringTable.GetString50()) },
            { FormatHost.StringTable.GetString51(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString51(), FormatHost.StringTable.GetString52()) },
            { FormatHost.StringTable.GetString53(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString53(), FormatHost.StringTable.GetString54()) },
            { FormatHost.StringTable.GetString55(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString55(), FormatHost.StringTable.GetString56()) },
            { FormatHost.StringTable.GetString57(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString57(), FormatHost.StringTable.GetString58()) },
            { FormatHost.StringTable.GetString59(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString59(), FormatHost.StringTable.GetString60()) },
            { FormatHost.StringTable.GetString61(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString61(), FormatHost.StringTable.GetString62()) },
            { FormatHost.StringTable.GetString63(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString61(), FormatHost.StringTable.GetString62()) },
            { FormatHost.StringTable.GetString64(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString61(), FormatHost.StringTable.GetString62()) },
            { FormatHost.StringTable.GetString65(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString65(), FormatHost.StringTable.GetString66()) },
            { FormatHost.StringTable.GetString67(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString67(), FormatHost.StringTable.GetString68()) },
            { FormatHost.StringTable.GetString69(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString69(), FormatHost.StringTable.GetString70()) },
            { FormatHost.StringTable.GetString71(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString71(), FormatHost.StringTable.GetString72()) },
            { FormatHost.StringTable.GetString73(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString73(), FormatHost.StringTable.GetString74()) },
            { FormatHost.StringTable.GetString75(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString75(), FormatHost.StringTable.GetString76()) },
            { FormatHost.StringTable.GetString77(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString77(), FormatHost.StringTable.GetString78()) },
            { FormatHost.StringTable.GetString79(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString79(), FormatHost.StringTable.GetString80()) },
            { FormatHost.StringTable.GetString81(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString81(), FormatHost.StringTable.GetString82()) },
            { FormatHost.StringTable.GetString83(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString83(), FormatHost.StringTable.GetString84()) },
            { FormatHost.StringTable.GetString85(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString85(), FormatHost.StringTable.GetString86()) },
            { FormatHost.StringTable.GetString87(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString87(), FormatHost.StringTable.GetString88()) },
            { FormatHost.StringTable.GetString89(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString89(), FormatHost.StringTable.GetString90()) },
            { FormatHost.StringTable.GetString91(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString89(), FormatHost.StringTable.GetString90()) },
            { FormatHost.StringTable.GetString92(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString89(), FormatHost.StringTable.GetString90()) },
            { FormatHost.StringTable.GetString93(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString89(), FormatHost.StringTable.GetString90()) },
            { FormatHost.StringTable.GetString94(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString89(), FormatHost.StringTable.GetString90()) },
            { FormatHost.StringTable.GetString95(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString95(), FormatHost.StringTable.GetString96()) },
            { FormatHost.StringTable.GetString97(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString95(), FormatHost.StringTable.GetString96()) },
            { FormatHost.StringTable.GetString98(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString95(), FormatHost.StringTable.GetString96()) },
            { FormatHost.StringTable.GetString99(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString95(), FormatHost.StringTable.GetString96()) },
            { FormatHost.StringTable.GetString100(), new KeyValuePair<string, string>(FormatHost.StringTable.GetString100(), FormatHost.StringTable.GetString101()) }
        };

        /// <summary>
        /// Backing field for Invariant. It stays null until the property is first read.
        /// </summary>
        private LocalizedContent invariant;
        public LocalizedContent Invariant
        {
            // Lazily creates a LocalizedContent with no localize context, so repeated reads return
            // the same object.
            get
            {
                if (invariant == null)
                {
                    invariant = new LocalizedContent();
                }

                return invariant;
            }
        }

        /// <summary>
        /// Backing field for Localized. It is created on first read with the current Localize
        /// context, so later changes to Localize do not replace it.
        /// </summary>
        private LocalizedContent localized;
        public LocalizedContent Localized
        {
            // Lazily creates the localized content from Localize and then reuses that one object
            // for every later lookup.
            get
            {
                if (localized == null)
                {
                    localized = new LocalizedContent(Localize);
                }

                return localized;
            }
        }


        /// <summary>
        /// Finds a public property of the localized content whose name equals key, ignoring case.
        /// For example, "title" matches a property named Title. It returns that property's value as
        /// a string. If no property matches, or the value is null, it returns the key itself.
        /// Properties are scanned in reflection order and the first match wins.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (var property in Localized.GetType().GetProperties())
            {
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return property?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Works like GetLocalizedString but reads from the Invariant content. An unknown key or a
        /// null value comes back unchanged as the key.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var property in Invariant.GetType().GetProperties())
            {
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return property?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            return key;
        }

        public partial class LocalizedContent
        {
            private readonly Dictionary<string, Dictionary<string, string>> content;

            /// <summary>
            /// Context the content uses for localization. It is set through the constructor
            /// overload that Localized calls and is null for Invariant.
            /// </summary>
            private ILocalizeContext Localize { get; set; }
        }

        /// <summary>
        /// Picks a language name for a culture in three steps. First, it looks for a table key of
        /// at least three characters that prefixes the compacted English name. Then it tries an
        /// exact match on the culture name, then on the two-letter code. If none of these matches,
        /// it returns the fallback entry's name. For example, "English (United States)" becomes
        /// "english(unitedstates)"; if no long key prefixes it, "en-US" is tried, then "en".
        /// </summary>
        private static string ResolveLanguageName(string ciLanguage, string ciEnglishName, string ciName)
        {
            // Default result: the name stored in the fallback entry, used when none of the later
            // matches succeed.
            var matched = new KeyValuePair<string, string>(FormatHost.StringTable.GetString1(), SupportedLanguages[FormatHost.StringTable.GetString1()].Value);
            foreach (KeyValuePair<string, KeyValuePair<string, string>> langKvp in SupportedLanguages)
            {
                // Keys shorter than three characters are left out of the prefix test, so
                // two-letter codes do not match the start of unrelated English names. The
                // comparison uses the current culture's rules.
                if (langKvp.Key.Length >= 3 && ciEnglishName.StartsWith(langKvp.Key, StringComparison.CurrentCulture))
                {
                    return langKvp.Value.Value;
                }
            }

            // The full culture name is tried before the two-letter code, so a region-specific
            // entry takes precedence over a plain language entry.
            if (SupportedLanguages.ContainsKey(ciName))
            {
                matched = SupportedLanguages[ciName];
            }
            else if (SupportedLanguages.ContainsKey(ciLanguage))
            {
                matched = SupportedLanguages[ciLanguage];
            }

            return matched.Value;
        }

        /// <summary>
        /// Static cache shared by every instance. It is filled on first use and reused for the rest
        /// of the process.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Resolves the current culture once and caches the result. If the resolved name is null or
        /// empty, the check fails on every call, so the culture is resolved again each time.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var ciLanguage = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lower-cases the English name and strips spaces so it can be prefix-matched
                // against the compact keys in SupportedLanguages.
                var ciEnglishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                var ciName = System.Globalization.CultureInfo.CurrentCulture.Name;
                defaultLanguage = ResolveLanguageName(ciLanguage, ciEnglishName, ciName);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Set once in the constructor from the GUID registered for this type's name.
        /// </summary>
        private readonly Guid id;


        /// <summary>
        /// Reverse lookup: it returns the Key of the first pair whose Value equals the context's
        /// current language. If nothing matches, it falls back to the GetString1 key. Because
        /// aliases share pairs, any alias entry yields the same key.
        /// </summary>
        private static string FindLanguageKey(ILocalizeContext localize)
        {
            string lipLang = FormatHost.StringTable.GetString1();
            foreach (var kvp in SupportedLanguages.Values)
            {
                if (kvp.Value == localize.Language)
                {
                    lipLang = kvp.Key;
                    break;
                }
            }

            return lipLang;
        }

        /// <summary>
        /// Webcams found by hardware discovery. The instance list, the pretest, the status reset
        /// and the result metadata all read this same collection.
        /// </summary>
        private HardwareData<WebcamEventArgs> DiscoveredWebcams;

        public override Guid Id
        {
            get { return id; }
        }

        public override List<string> Instances
        {
            get
            {
                // One instance name per discovered webcam, in discovery order. Two cameras with
                // the same name appear twice.
                return DiscoveredWebcams.Data.Select((w) => w.Name).ToList();
            }
        }

        private readonly Window Owner;
        private readonly ISystemInfo systemInformation;
        /// <summary>
        /// Instance name passed to ExExecute, carried into the result metadata.
        /// </summary>
        private string Instance;
        /// <summary>
        /// Set only when the GUI sends the user-cancel message. It tells the metadata that a user
        /// cancel happened, as opposed to a framework cancel.
        /// </summary>
        private bool _isCancelled;
        /// <summary>
        /// Log text built up by AppendLog, one line per message.
        /// </summary>
        private StringBuilder logMsg = new StringBuilder();

        public WebcamTest(IToolGuids guids,
            HardwareData<WebcamEventArgs> webcamDiscovery,
            ISystemInfo systemInfo,
            Window owner = null)
        {
            // The test's Id is looked up by the runtime type name, so a subclass would receive a
            // different GUID.
            id = guids.GetGuid(GetType().Name);
            systemInformation = systemInfo;
            Owner = owner;
            DiscoveredWebcams = webcamDiscovery;
        }

        protected override IResultMetaData ResultMetaData
        {
            get
            {
                // A new metadata object is built on every read, so it always reflects the current
                // cancel flag, instance and webcam entries, including any statuses changed by
                // ResetDeviceStatus.
                return new WebcamResultMetadata
                {
                    ErrorNumber = this.ErrorNumber,
                    IsUserCancelled = _isCancelled,
                    ForceCancelToPass = true,
                    TestName = WebcamResultMetadata.ToolName.WebCam,
                    DiscoveredWebcams = DiscoveredWebcams.Data,
                    Instance = this.Instance
                };
            }
        }

        /// <summary>
        /// Pretest. Just do a quick check to see if any cameras where found
        /// </summary>
        public override bool ExPreInstall()
        {
            // Passes only when discovery found at least one webcam. An empty list fails the
            // pretest.
            return DiscoveredWebcams.Data.Any();
        }

        /// <summary>
        /// Handles an event sent by the GUI.
        /// </summary>
        public override Task GuiEventReceived(string data)
        {
            try
            {
                // A payload that is malformed or deserializes to null throws here or on the
                // Description read. The catch below handles it by logging and cancelling the tool.
                DeviceInfoEventArgs request = JsonConvert.DeserializeObject<DeviceInfoEventArgs>(data);
                string description = request.Description;
                // Description selects the action. A value matching none of the four strings does
                // nothing, and the method returns normally.
                if (description == FormatHost.StringTable.GetString4())
                {
                    FrameworkContext.CancelTool();
                }
                else if (description == FormatHost.StringTable.GetString5())
                {
                    // The flag is set before cancelling so that the metadata built during
                    // cancellation already reports a user cancel.
                    _isCancelled = true;
                    FrameworkContext.CancelTool();
                }
                else if (description == FormatHost.StringTable.GetString6())
                {
                    // Every PnP instance matching the device id is enabled in turn. An empty match
                    // list still leads to the status reset below.
                    foreach (Win32_PnPEntity_Instance camera in Win32_PnPEntity.GetInstancesByID(request.DeviceId))
                    {
                        // A non-zero ReturnValue means the enable call failed. A zero value may
                        // still require a reboot, which is reported separately.
                        Win32_PnPEntity_Instance.Result result = camera.Enable();
                        AppendLog(FormatHost.StringTable.GetString8() + request.DeviceId);
                        if (result.ReturnValue != 0)
                        {
                            AppendLog($"Could not enable camera: {request.DeviceId}");
                        }
                        else if (result.RebootNeeded)
                        {
                            AppendLog($"Reboot is necessary to Enable the Camera: {request.DeviceId}, please reboot");
                        }
                    }
                    // Runs once after all matching instances have been tried. It marks the
                    // discovered entry with this device id as OK.
                    ResetDeviceStatus(request.DeviceId);
                }
                else if (description == FormatHost.StringTable.GetString7())
                {
                    // Queues the window launch on the application's UI thread without awaiting it,
                    // so this method returns before the window opens.
                    System.Windows.Application.Current.Dispatcher.InvokeAsync(() => LaunchTestWindow(request));
                }
            }
            catch (Exception ex)
            {
                // Any failure while handling a message is logged and ends the tool through a
                // cancel.
                AppendLog(ex.Message);
                AppendLog("GetLipwareMetaData message processing failed");
                FrameworkContext.CancelTool();
            }

            // All handling above is synchronous, so an already-completed task is returned.
            return Task.CompletedTask;
        }


        /// <summary>
        /// Validates that we are allowed to access the camera.
        /// </summary>
        public async Task<bool> IsCameraCapabilityEnabledAsync()
        {
            // Delegates to CheckCameraAccessAsync, so each call performs a full MediaCapture
            // initialization.
            return await CheckCameraAccessAsync();
        }

        /// <summary>
        /// Validates that we are allowed to access the camera.
        /// </summary>
        public async Task<bool> CheckCameraAccessAsync()
        {
            // This check sits outside the try, so the exception it throws propagates to the
            // caller.
            if (Process.GetProcessesByName("Windows.Tools.AppxDeployer").Count() > 10)
            {
                throw new Exception("tool closed");
            }

            try
            {
                // The first attempt sets no device id, so MediaCapture uses the default video
                // capture device; it uses CPU memory and captures video only. It does not use the
                // cameras in DiscoveredWebcams.
                MediaCaptureInitializationSettings mediaCaptureSettings = new MediaCaptureInitializationSettings
                {
                    MemoryPreference = MediaCaptureMemoryPreference.Cpu,
                    StreamingCaptureMode = StreamingCaptureMode.Video
                };

                SystemOutput($"Created MediaCaptureSettings,  StreamingCapture: {mediaCaptureSettings.StreamingCaptureMode})");

                // The using block disposes the capture object on every exit path, including
                // returns and exceptions from InitializeAsync.
                using (MediaCapture mediaCapture = new MediaCapture())
                {


                // Initialize MediaCapture

                SystemOutput($"mediaCapture object() before IntializeAsync");
                // When the app is not allowed to use the camera, InitializeAsync throws
                // UnauthorizedAccessException, which routes control to the recovery path below.
                await mediaCapture.InitializeAsync(mediaCaptureSettings);
                SystemOutput($"mediaCapture object() after IntializeAsync");

                SystemOutput($"mediaCapture object() after IntializeAsync");
                if (mediaCapture != null)
                {

                    SystemOutput($"mediaCapture object() is created: {mediaCapture}");
                    SystemOutput("Camera access has been granted.");

                    // Reached once InitializeAsync completes without an exception; that completion
                    // is treated as proof of access.
                    return true;
                }
                else
                {
                    SystemOutput("Access to the camera is denied.");

                    return false;
                }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Access was denied on the first attempt. The code tries to turn on the camera
                // setting and then retries once.
                SystemOutput($"UnauthorizedAccessException: {ex.Message}");

                try
                {
                    // The exception thrown here is caught by the inner catch, so this path returns
                    // false instead of propagating.
                    if (Process.GetProcessesByName("Windows.Tools.AppxDeployer").Count() > 10)
                    {
                        throw new Exception("Tool closed");
                    }

                    // Enable camera setting in Windows settings
                    await EnableCameraSettingAsync();
                }
                catch (Exception innerEx)
                {
                    // Any failure while enabling the setting, including the check above, is logged
                    // with its HResult and ends with false.
                    SystemOutput($"EnableCameraSettingAsync failed with: {innerEx.HResult}");
                    SystemOutput($"Exception: {innerEx.Message}");
                    return false;
                }

                    // Retry camera access after enabling
                    MediaCaptureInitializationSettings retrySettings = new MediaCaptureInitializationSettings();
                    // The retry uses default settings, so it lets MediaCapture pick the device
                    // as the first attempt does. An exception thrown here, inside a catch clause,
                    // is not handled by the sibling catch (Exception) and reaches the caller.
                    using MediaCapture mediaCaptureCheck = new MediaCapture();
                SystemOutput($"about to initialize retry mediacapture");
                // A second denial or any other failure in this retry is not caught by this method,
                // as noted above.
                await mediaCaptureCheck.InitializeAsync(retrySettings);

                SystemOutput($"retry to initialize new curse media capture");
                if (mediaCaptureCheck != null)
                {
                    SystemOutput($"mediaCaptureCheck object() is retried: {mediaCaptureCheck}");
                    SystemOutput("Camera access has been granted after enabling.");

                    // Access after the retry counts as success, just as on the first attempt.
                    return true;
                }
                else if (Process.GetProcessesByName("Windows.Tools.AppxDeployer").Count() > 10)
                {
                    throw new Exception("Tool closed");
                }
                else
                {
                    SystemOutput("Access to the camera is still denied.");

                    return false;
                }
            }
            catch (Exception ex)
            {
                SystemOutput($"Exception: {ex.Message}");
            return false;
            }
        }



        /// <summary>
        /// Executes the test.
        /// </summary>
        public async override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            SystemOutput($"Adding {instance} Status");

            SystemOutput($"Adding WebcamResultMetada");

            // Stored before the access checks so the metadata names the right instance even if a
            // check throws.
            Instance = instance;

            // Check if we are able to access camera
            var result = await CheckCameraAccessAsync();

            var capabilityEnabled = await IsCameraCapabilityEnabledAsync();

            SystemOutput($"CheckCameraAccessAsync executed successfully. Camera Access: {result}. Is camera capability enabled: {capabilityEnabled}.");


            // The base class runs the interactive test for the requested duration and produces the
            // result.
            return await base.ExExecute(duration, framework, instance, commandLineArgs);
        }

        /// <summary>
        /// Copies the WmiCamera and AForgeCamera of the matching device onto the webcam, or clears them when none matches.
        /// </summary>
        private void AssignMatchingCamera(IEnumerable<WebcamEventArgs> webcamDevices, WebcamEventArgs webcam)
        {
            // Name equality is ordinal and case-sensitive. If several devices share the name, the
            // first one is used.
            WebcamEventArgs webcamAF = webcamDevices.FirstOrDefault((wd) => wd.Name == webcam.Name);
            if (webcamAF == null)
            {
                webcam.WmiCamera = null;
                webcam.AForgeCamera = null;
                return;
            }
            webcam.WmiCamera = webcamAF.WmiCamera;
            webcam.AForgeCamera = webcamAF.AForgeCamera;
        }

        /// <summary>
        /// Set DiscoveredWebcamDevices[deviceID].Status to OK
        /// </summary>
        private void ResetDeviceStatus(string deviceID)
        {
            // Entries without WmiCamera are skipped. Only the first entry with the id is reset.
            WebcamEventArgs webcam = DiscoveredWebcams.Data.FirstOrDefault((wd) => wd.WmiCamera != null && wd.WmiCamera.DeviceID == deviceID);
            // If no discovered entry has this device id, nothing changes.
            if (webcam != null)
            {
                // Clears the error code and sets the status on the shared discovered entry, so
                // later metadata reads see the device as healthy.
                webcam.WmiCamera.ConfigManagerErrorCode = 0;
                webcam.WmiCamera.Status = "OK";
            }
        }

        /// <summary>
        /// Empty override that does not call the base, so no exit countdown starts from this class.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {

        }

        /// <summary>
        /// Always true, so the framework treats this test as having a troubleshooting UI.
        /// </summary>
        public override bool HasTroubleshootingUI
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Copied into each metadata object built by ResultMetaData. It can be set only from inside
        /// this class.
        /// </summary>
        public int ErrorNumber { get; private set; }

        /// <summary>
        /// Appends a message to the log.
        /// </summary>
        private void AppendLog(string msg)
        {
            // Null or empty messages are dropped so they do not add blank lines to the log.
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            logMsg.AppendLine($"{msg}");
        }

        /// <summary>
        /// True only when the current language equals one of two table values: the names stored
        /// under the GetString16 and GetString42 entries of SupportedLanguages.
        /// </summary>
        private bool IsLanguageMatch()
        {
            return Localize.Language == FormatHost.StringTable.GetString14() || Localize.Language == FormatHost.StringTable.GetString15();
        }

    }
}
