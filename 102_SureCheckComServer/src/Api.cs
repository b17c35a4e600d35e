/*
 * Exposes a COM-visible surface whose public call methods return JSON strings. Methods that take
 * an argument parse it as JSON first, then forward the call to a framework controller, tool
 * framework, UI controller, monitors service or system-info singleton. The host creates the object
 * with system info and later calls RegisterFramework. Until then, most calls block for up to about
 * 30 seconds in the Get* helpers, waiting for the fields RegisterFramework assigns. Request and
 * Response wrap Json.NET so that parse or serialize failures become default values or "{}" rather
 * than exceptions, and ProcessResponse unwraps the MVC action results the controller returns. UI
 * actions are passed to the host as .NET events, and the two BIOS methods run long work on
 * background tasks that the caller polls by calling again.
 */
using IXVEVO.ClientManagement;
using WelroLia;
using Interfaces;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using SureCheck.Controllers;
using SureCheckComServer;
using SureCheckComServer.Models;
using SureCheckComServer.Packets;
using SureCheckServer.Controllers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using SureCheck.Models;

namespace SureCheckComServer
{
    /// <summary>
    /// Makes the class reachable from COM clients, and the PermissionSet attribute demands full
    /// trust from callers through code access security.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]

    public sealed class Api
    {
        /// <summary>
        /// Settings, toolFramework and the two controllers stay null until RegisterFramework
        /// assigns them, so methods read them through the Get* helpers rather than directly.
        /// </summary>
        private WelroLia.Settings settings;
        private ISystemInfo systemInfo;
        private IToolFramework toolFramework;
        private FrameworkController frameworkController;
        private UIController uiController;
        /// <summary>
        /// Created together with the object, so the task-scheduling methods work even before
        /// RegisterFramework runs.
        /// </summary>
        private MonitorsService monitorsService = new MonitorsService();

        /// <summary>
        /// Maps each watcher id handed out by AddWatcher to a property name. Several ids may name
        /// the same property, and COMNotify picks the first match.
        /// </summary>
        private Dictionary<Guid, string> watchers = new Dictionary<Guid, string>();

        /// <summary>
        /// Only system info is known at construction. GetVersionNumber reads it without waiting,
        /// while framework-backed calls depend on RegisterFramework.
        /// </summary>
        public Api(ISystemInfo system) 
        { 
            this.systemInfo = system; 
        }

        // Set the necesary framework interface to the COM API
        public void RegisterFramework(
            Interfaces.IMainWindow mainWindow,
            Interfaces.IUserInterface userInterface,
            Interfaces.ISureCheckDirector director,
            WelroLia.Settings settings,
            IToolFramework framework,
            ILocalizeContext localize)
        {
            // toolFramework is assigned before the controllers are built, so a caller waiting in
            // GetToolFramework can go ahead while one waiting in GetFrameworkController still
            // waits.
            this.toolFramework = framework;
            this.settings = settings;

            this.frameworkController = new FrameworkController(this.toolFramework, director, settings, this.systemInfo, localize);
            this.uiController = new UIController(mainWindow, userInterface);
        }

        //
        //  Notification Services
        //

        public event EventHandler<COMUpdateEventArgs> COMPropertyUpdate;

        /// <summary>
        /// Finds the first watcher registered for propertyName, or Guid.Empty when there is none.
        /// It then raises COMPropertyUpdate with the value serialized as JSON, so abc arrives
        /// quoted as "abc" and null arrives as null.
        /// </summary>
        private void COMNotify(
            string propertyName, 
            string value)
        {
            var id = this.watchers.Where(w => w.Value.Equals(propertyName)).Select(w => w.Key).FirstOrDefault();

            COMUpdateEventArgs args = new COMUpdateEventArgs
            {
                Id = id,
                PropertyName = propertyName,
                Value = JsonConvert.SerializeObject(value)
            };

            COMPropertyUpdate?.Invoke(this, args);
        }

        //
        // Internal Services
        //

        /// <summary>
        /// Check if the Instane has a requested property
        /// </summary>
        /// <param name="name">Name of the property to check for</param>
        private Boolean PropertyExists(
            String name)
        {
            // Reflection reads the public properties of the runtime type. string.Equals is ordinal
            // and case-sensitive, so "language" would not match a property named Language.
            foreach (PropertyInfo info in this.GetType().GetProperties())
            {
                if (info.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Return the value of a property of this instance
        /// </summary>
        /// <param name="name">Property for which we want to extract the value</param>
        private String GetPropertyValueByName(
            String name)
        {
            foreach (PropertyInfo info in this.GetType().GetProperties())
            {
                if (info.Name.Equals(name))
                {
                    // The value is converted with ToString, so a bool comes back as True. An
                    // unknown name falls through to null, which Response serializes as null.
                    return info.GetValue(this).ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Parse JSON string to object
        /// </summary>
        private T Request<T>(
            String json)
        {
            // Any parse failure is swallowed and default(T) returned: null for classes and
            // strings, Guid.Empty for Guid, 0 for int. Callers therefore get a placeholder value
            // instead of an exception.
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }

            return default(T);
        }

        /// <summary>
        /// Convert object to JSON
        /// </summary>
        private String Response<T>(
            T payload, 
            Boolean ok = true)
        {
            // ok set to false and a serialization failure both yield the literal "{}". Otherwise a
            // string payload is quoted, so string.Empty becomes "" and null becomes null.
            if (ok)
            {
                try
                {
                    return JsonConvert.SerializeObject(payload);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
            }
            return "{}";
        }

        /// <summary>
        /// Applies the same rules as the generic overload to a payload held as object.
        /// </summary>
        private String Response(
            Object payload, 
            Boolean ok = true)
        {
            if (ok)
            {
                try
                {
                    return JsonConvert.SerializeObject(payload);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
            }
            return "{}";
        }

        //
        // Concrete event
        //
        public event EventHandler<bool> LeftToRightTextFlowEvent;
        /// <summary>
        /// Both text-flow events are raised with true. The direction is carried by which of the two
        /// events fires.
        /// </summary>
        public event EventHandler<bool> RightToLeftTextFlowEvent;
        /// <summary>
        /// Each event is raised synchronously on the thread of the COM call. With no subscriber the
        /// raise is skipped, but the method still returns its normal reply.
        /// </summary>
        public event EventHandler<object> RedrawOverlayEvent;
        public event EventHandler<object> ZoomInEvent;
        public event EventHandler<object> ZoomOutEvent;
        public event EventHandler<object> FullScreenEvent;
        public event EventHandler<object> RestoreDownEvent;
        public event EventHandler<object> ShutDownEvent;

        //
        // Task objects
        //
        private Task<Interfaces.IBiosFirmwareUpdater> _GetBiosUpdates = null;
        /// <summary>
        /// Hold the in-flight BIOS lookup and flash between polls. Null means no job has been
        /// started or the last result has already been collected.
        /// </summary>
        private Task<Interfaces.IBiosFirmwareUpdater> _FlashLatestBios = null;

        //
        // Helpers
        //

        private T ProcessResponse<T>(
            IActionResult actionResult)
        {
            // Only an ObjectResult carries a value. Any other IActionResult, or a null Value,
            // gives default(T), and a value of a different type makes the cast throw
            // InvalidCastException.
            var o = actionResult as ObjectResult;
            if (o == null || o.Value == null) return default(T);
            return (T)o.Value;
        }

        /// <summary>
        /// Async counterpart of ProcessResponse for controller calls that return
        /// Task&lt;IActionResult&gt;.
        /// </summary>
        private async Task<T> ProcessResponseAsync<T>(
            Task<IActionResult> func)
        {
            var o = await func as ObjectResult;
            return o.Value == null ? default(T) : (T)o.Value;
        }

        /// <summary>
        /// Add a watcher for COM calls
        /// </summary>
        public String AddWatcher(
            dynamic json)
        { 
            // Example: json "\"Language\"" parses to Language. If a public property has that name,
            // the new id is stored and returned as JSON. Otherwise the reply is
            // InvalidProperty_Language_ followed by an id that was never stored.
            Guid guid = Guid.NewGuid();
            var test = Request<string>(json);
            if (PropertyExists(test))
            {
                this.watchers.Add(guid, test);
                return this.Response(guid.ToString());
            }
            return this.Response("InvalidProperty_" + test + "_" + guid.ToString());
        }

        /// <summary>
        /// Get a value of a COM property
        /// </summary>
        public String GetPropertyValue(
            dynamic json)
        {
            // Unknown names and unparsable input both produce null, which is serialized as null.
            var test = Request<string>(json);
            var result = GetPropertyValueByName(test);
            return this.Response(result);
        }

        public String TestApi(
            dynamic json)
        {
            // Round-trip check: the parsed object comes back with V3 and V4 overwritten, so the
            // client can see both directions of serialization worked.
            var test = Request<Interfaces.ITestApi>(json);
            test.V3 = "C#";
            test.V4 = new string[] { "Some data" };
            return this.Response(test);
        }

        public String DordalioIsInstalled()
        {
            // Static check that does not wait for RegisterFramework.
            var isInstalled = WelroLia.DORDALIO.IsInstalled();
            return this.Response(isInstalled);
        }

        public String SendCustomerFeedback(
            dynamic json)
        {
            // If the controller never appears or the body does not parse, the feedback is dropped,
            // but "" is still returned.
            FrameworkController fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            var test = Request<CustomerFeedbackRequest>(json);
            if (test != null)
            {
                fc.SendFeedback(test.Helpful, test.Message, test.SubContext);
            }
            return this.Response(string.Empty);
        }

        public String GetLocale()
        {
            FrameworkController fc = this.GetFrameworkController();
            if (fc == null)
            {
                // Falls back to en-us when the controller is still missing after the wait.
                return this.Response("en-us");
            }
            var test = this.ProcessResponse<string>(fc.GetLocale());
            return this.Response(test);
        }

        public String GetSettings()
        {
            // Unlike the other getters, GetSettingx does not wait, so a call made before
            // RegisterFramework gets null at once.
            WelroLia.Settings setting = GetSettingx();
            if (setting == null)
            {
                return this.Response((string)null);
            }
            return this.Response(setting);
        }

        public String SetLanguage(
            dynamic json)
        {
            // The reply is the value read back from the singleton after setting it, not the
            // request text itself.
            var test = Request<string>(json);
            ToolFrameworkPackage.SystemInfo.Instance.Language = test;
            return this.Response(ToolFrameworkPackage.SystemInfo.Instance.Language);
        }

        public String GetLanguage()
        {
            return this.Response(ToolFrameworkPackage.SystemInfo.Instance.Language);
        }

        public String GetVersionNumber()
        {
            IApplicationVersion applicationVersion = this.systemInfo.ApplicationVersion;
            string result = applicationVersion.ToString();
            // Example: Revision 11, or the developer flag, gives the long form "2.5.1 Sprint:7.3
            // Build Date:..." with the compile time. Revision 10 or below without the flag keeps
            // the version's own ToString.
            if (this.systemInfo.IsDeveloperFlag || applicationVersion.Revision > 10)
            {
                result = string.Format(
                    "{0}.{1}.{2} Sprint:{3}.{4} Build Date:{5}",
                    applicationVersion.Major,
                    applicationVersion.Minor,
                    applicationVersion.PatchLevel,
                    applicationVersion.Sprint,
                    applicationVersion.DaysSinceStartOfSprint,
                    applicationVersion.CompileTime.ToString());
            }
            return this.Response(result);
        }

        public String GetApplicationName()
        {
            FrameworkController fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            // The name comes from the controller's action result, so any result that is not an
            // ObjectResult yields null.
            var result = this.ProcessResponse<string>(fc.ApplicationName());
            return this.Response(result);
        }

        public String GetApplicationPurpose()
        {
            FrameworkController fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            var result = this.ProcessResponse<string>(fc.ApplicationPurpose());
            return this.Response(result);
        }

        public String SetTextFlowDirection(
            string json)
        {
            var test = this.Request<TextFlowDirectionRequest>(json);
            // A false LeftToRight selects the right-to-left event.
            if (test.LeftToRight)
            {
                this.LeftToRightTextFlowEvent?.Invoke(this, true);
            }
            else
            {
                this.RightToLeftTextFlowEvent?.Invoke(this, true);
            }
            // Serialized with JsonConvert directly, so a failure here propagates instead of
            // becoming "{}" as it would through Response.
            return JsonConvert.SerializeObject(test);
        }

        public String GetPlatformInfo()
        {
            // Built from the system-info singleton rather than the systemInfo passed to the
            // constructor.
            var result = new SureCheckComServer.Models.PlatformInfo(ToolFrameworkPackage.SystemInfo.Instance);
            return this.Response(result);
        }

        public String GetBiosUpdates()
        {
            // Polled protocol: the first call starts the lookup on a pool thread and returns "" at
            // once. Later calls return "" while the task runs. Once it has finished, the call
            // returns the serialized result and resets the field, so the following call starts a
            // new lookup.
            if (_GetBiosUpdates == null)
            {
                _GetBiosUpdates = Task.Factory.StartNew(() =>
                {
                    // Initialize().Result blocks the pool thread until initialization completes,
                    // so the task's result is the initialized updater.
                    return new BiosFirmwareUpdater(ToolFrameworkPackage.SystemInfo.Instance.Trace, new SureCheckComServer.Models.PlatformInfo(ToolFrameworkPackage.SystemInfo.Instance)).Initialize().Result;
                });
                return this.Response(string.Empty);
            }
            // Only Running is treated as busy. A task still WaitingToRun or WaitingForActivation
            // falls through to Result, which blocks until the task finishes. A faulted task makes
            // Result throw, after the task is cleared, so the next call starts a fresh lookup.
            if (_GetBiosUpdates.Status == TaskStatus.Running)
            {
                return this.Response(string.Empty);
            }
            var finishedLookup = _GetBiosUpdates;
            _GetBiosUpdates = null;
            var biosInfo = finishedLookup.Result;
            return this.Response(biosInfo);
        }

        public String FlashLatestBios(dynamic json)
        {
            // Same start, poll, collect sequence as GetBiosUpdates. The updater flashed is a fresh
            // lookup's, since the BIOS information of the client's copy can't be read back from json.
            if (_FlashLatestBios == null)
            {
                _FlashLatestBios = Task.Factory.StartNew(() =>
                {
                    var biosUpdater = new BiosFirmwareUpdater(ToolFrameworkPackage.SystemInfo.Instance.Trace, new SureCheckComServer.Models.PlatformInfo(ToolFrameworkPackage.SystemInfo.Instance));
                    // Both steps are waited on with Result inside the task, so a failed flash
                    // faults the task and surfaces as an exception from Result in the collecting
                    // call.
                    return biosUpdater.FlashLatest(biosUpdater.Initialize().Result).Result;
                });
                return this.Response(string.Empty);
            }
            if (_FlashLatestBios.Status == TaskStatus.Running)
            {
                return this.Response(string.Empty);
            }
            var finishedFlash = _FlashLatestBios;
            _FlashLatestBios = null;
            var biosInfo = finishedFlash.Result;
            return this.Response(biosInfo);
        }

        /// <summary>
        /// Force a system reboot after a predefined delay
        /// </summary>
        public String ForceShutdown(
            dynamic json)
        {
            var delay = this.Request<int>(json);
            // Starts shutdown.exe with -r -t 10, which schedules a restart after a 10-second
            // countdown. The method returns "" without waiting for the process.
            Process.Start("shutdown.exe", "-r -t 10");

            return this.Response(string.Empty);
        }

        public String GetSystemInformation()
        {
            // Returns the singleton's localized system info unchanged, without waiting for
            // RegisterFramework.
            return this.Response(ToolFrameworkPackage.SystemInfo.Instance.LocalizedSystemInfo);
        }

        public String FullScreen()
        {
            // FullScreen, RestoreDown, ZoomIn and ZoomOut each raise their event with a
            // placeholder object and report true whether or not a handler is attached.
            this.FullScreenEvent?.Invoke(this, new object());
            return this.Response(true);
        }

        public String RestoreDown()
        {
            this.RestoreDownEvent?.Invoke(this, new object());
            return this.Response(true);
        }

        public String ZoomIn()
        {
            this.ZoomInEvent?.Invoke(this, new object());
            return this.Response(true);
        }

        public String ZoomOut()
        {
            this.ZoomOutEvent?.Invoke(this, new object());
            return this.Response(true);
        }

        public String Shutdown()
        {
            // Handlers run synchronously before shutdown.exe starts, so they act before the
            // 10-second restart countdown begins.
            this.ShutDownEvent?.Invoke(this, new object());
            Process.Start("shutdown.exe", "-r -t 10");

            return this.Response(string.Empty);
        }

        public String PopWebPageAudioMicrophoneTroubleshooting()
        {
            // This method and the page-opening methods after it each pass a fixed page address to
            // Process.Start and return "" without checking the started process.
            Process.Start("https://support.vendor.example/us-en/document/ish_1659562-1439556-16");
            return this.Response(string.Empty);
        }

        public String PopWebPageAudioMicrophoneProblems()
        {
            Process.Start("https://support.vendor.example/us-en/document/c03421813");
            return this.Response(string.Empty);
        }

        public String PopWebPageAudioNoSoundFromComputer()
        {
            Process.Start("https://support.vendor.example/us-en/document/c05112033");
            return this.Response(string.Empty);
        }

        public String PopWebPageAudioNoSoundFromSpeakers()
        {
            Process.Start("https://support.vendor.example/us-en/document/c04973149");
            return this.Response(string.Empty);
        }

        public String PopWebPageWebcamDocuments()
        {
            Process.Start("https://support.vendor.example/us-en/document/c03430151");
            return this.Response(string.Empty);
        }

        public String PopWebPageKbdTroubleshooting()
        {
            Process.Start("https://support.vendor.example/us-en/document/c03738933");
            return this.Response(string.Empty);
        }

        public String PopWebPageWiredKbdTroubleshooting()
        {
            Process.Start("https://support.vendor.example/us-en/document/c03460546");
            return this.Response(string.Empty);
        }

        public String PopWebPageWirelessKbdTroubleshooting()
        {
            Process.Start("https://support.vendor.example/us-en/document/c00006821");
            return this.Response(string.Empty);
        }

        public String PopWebPageTroubleshootingMouseProblems()
        {
            Process.Start("https://support.vendor.example/us-en/document/c03385353");
            return this.Response(string.Empty);
        }

        public String PopWebPageWirelessKeyboardAndMouseConnectionIssues()
        {
            // Opens the same page as PopWebPageWirelessKbdTroubleshooting.
            Process.Start("https://support.vendor.example/us-en/document/c00006821");
            return this.Response(string.Empty);
        }

        public String PopWebPagePrivacyStatement()
        {
            Process.Start("https://www.vendor.example/us/en/privacy/privacy.html");
            return this.Response(string.Empty);
        }

        public String ContactHpSupport()
        {
            Process.Start("https://support.vendor.example/us-en/eas/failureid");
            return this.Response(string.Empty);
        }

        public String BrowseIxtaRixWebsite()
        {
            Process.Start("https://www.vendor.example/go/techcenter/PCDiags");
            return this.Response(string.Empty);
        }

        public String IsUwp()
        {
            return this.Response(ToolFrameworkPackage.SystemInfo.Instance.IsUWP);
        }

        public String IsTimeToUpdate()
        {
            // Counts whole days between today's date and the build's compile date, ignoring time
            // of day. Example: a build compiled 183 days ago gives true, and one compiled 182 days
            // ago gives false.
            var x = (DateTime.Now.Date - ToolFrameworkPackage.SystemInfo.Instance.ApplicationVersion.CompileTime.Date).TotalDays;
            return this.Response(x > 182);
        }

        public String GetHistory()
        {
            // Despite its name, this variable holds the framework controller. A missing controller
            // produces a null payload, serialized as null.
            var toolFramework = this.GetFrameworkController();
            if (toolFramework == null)
            {
                return this.Response((string)null);
            }
            var result = this.ProcessResponse<IEnumerable<DisplayedHistoryRecord2>>(toolFramework.GetHistory());
            return this.Response(result);
        }

        /// <summary>
        /// Return the log file of a test
        /// </summary>
        public String GetTestLogDetail(
            string json)
        {
            // Goes to the tool framework rather than the controller and serializes LogFile's
            // return value directly. An unparsable id becomes Guid.Empty and is still passed on.
            var fc = this.GetToolFramework();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            var id = this.Request<Guid>(json);
            var result = fc.LogFile(id);
            return this.Response(result);
        }

        /// <summary>
        /// Get the log data of a test
        /// </summary>
        public String GetTestLogData(
            dynamic json)
        {
            FrameworkController fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(String.Empty);
            }
            var im = this.Request<TestResultRequest>(json);
            // The id arrives as a string, and Guid.Parse needs GUID format, so a malformed id
            // throws FormatException out of the call. StartTime and EndTime are passed through
            // unchanged.
            var id = Guid.Parse(im.Id);
            var val = this.ProcessResponse<IEnumerable<string>>(fc.LogData(id, im.StartTime, im.EndTime));
            return this.Response(val, true);
        }

        /// <summary>
        /// Get the log data of a test instance
        /// </summary>
        public String GetTestInstanceLogData(
            dynamic json)
        {
            FrameworkController fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(String.Empty);
            }
            var im = this.Request<TestResultRequest>(json);
            var id = Guid.Parse(im.Id);
            // Same as GetTestLogData, except the instance is also passed to the LogData overload.
            var val = this.ProcessResponse<IEnumerable<string>>(fc.LogData(id, im.Instance, im.StartTime, im.EndTime));
            return this.Response(val);
        }

        public String PostTestException(
            dynamic json)
        {
            // The client's error object is deserialized as an Exception. Only its Message is
            // forwarded, under the source "User Interface", and the parsed object is echoed back.
            var ex = this.Request<Exception>(json);
            var toolFramework = this.GetToolFramework();
            if (toolFramework == null)
            {
                return this.Response(ex);
            }
            toolFramework.FireExceptionRaised("User Interface", ex.Message);
            return this.Response(ex);
        }

        public String PostTrace(
            dynamic json)
        {
            var toolFramework = this.GetToolFramework();
            if (toolFramework == null)
            {
                return this.Response((ITraceData)null);
            }
            // The parsed trace data is forwarded unchanged to FireTraceEvent and then echoed back.
            var data = this.Request<ITraceData>(json);
            toolFramework.FireTraceEvent(data);
            return this.Response(data);
        }

        public String AbortTest()
        {
            var toolFramework = this.GetToolFramework();
            if (toolFramework == null)
            {
                return this.Response(string.Empty);
            }
            // Abort, Cancel and Execute act only when the tool framework is present, but the reply
            // is "" in every case.
            toolFramework.Abort();
            return this.Response(string.Empty);
        }

        public String CancelTest()
        {
            var toolFramework = this.GetToolFramework();
            if (toolFramework == null)
            {
                return this.Response(string.Empty);
            }
            toolFramework.Cancel();
            return this.Response(string.Empty);
        }

        public String ExecuteTest()
        {
            var toolFramework = this.GetToolFramework();
            if (toolFramework == null)
            {
                return this.Response(string.Empty);
            }
            toolFramework.Execute();
            return this.Response(string.Empty);
        }

        public String FireTestEvent(
            dynamic json)
        {
            var toolFramework = this.GetToolFramework();
            if (toolFramework == null)
            {
                return this.Response(String.Empty);
            }
            // The request is parsed and dispatched on a pool thread, so the call returns ""
            // immediately. A bad Id makes Guid.Parse throw inside the task, where nothing observes
            // it, and the event is never fired.
            Task.Factory.StartNew(() => {
                var id = this.Request<FireTestEventRequest>(json);
                toolFramework.FireTestEvent(Guid.Parse(id.Id), id.Data);
            });
            return this.Response(String.Empty);
        }

        public String GetTestJavascript(
            dynamic id)
        {
            var fc = GetFrameworkController();
            if (fc == null)
            {
                return this.Response(String.Empty);
            }
            // The id is a JSON string. Unparsable input becomes Guid.Empty before the controller
            // is asked for that test's script.
            var nid = this.Request<Guid>(id);
            var result = this.ProcessResponse<string>(fc.javascript(nid));
            return this.Response(result);
        }

        public String GetTestHtml(
            dynamic id)
        {
            var fc = GetFrameworkController();
            if (fc == null)
            {
                return this.Response(String.Empty);
            }
            var nid = this.Request<Guid>(id);
            // Same lookup as GetTestJavascript, but asks the controller for the test's markup
            // instead.
            var result = this.ProcessResponse<string>(fc.html(nid));
            return this.Response(result);
        }

        /// <summary>
        /// Get the execution status of the tool
        /// </summary>
        public String GetTestExecutionStatus()
        {
            var toolFramework = this.GetFrameworkController();
            if (toolFramework == null)
            {
                return this.Response(string.Empty);
            }
            // An action result that is not an ObjectResult yields default(Status).
            var result = this.ProcessResponse<Status>(toolFramework.GetStatus());
            return this.Response(result);
        }

        public String GetToolAbout()
        {
            var toolFramework = this.GetToolFramework();
            if (toolFramework == null)
            {
                // The null is typed so that Response serializes it as null.
                return this.Response((IEnumerable<ToolPacket>)null);
            }
            // ToolsAbout returns a plain value rather than an action result, so no unwrapping is
            // needed.
            return this.Response(toolFramework.ToolsAbout());
        }

        /// <summary>
        /// Load the current test instances
        /// </summary>
        public String LoadTests()
        {
            var toolFramework = this.GetFrameworkController();
            if (toolFramework == null)
            {
                return this.Response(string.Empty);
            }
            // The controller's Load result is unwrapped as tool statuses, and any other result
            // type gives null.
            var result = this.ProcessResponse<IEnumerable<ToolFrameworkPackage.ToolStatus>>(toolFramework.Load());
            return this.Response(result);
        }

        public String LoadTestGroups()
        {
            // Exceptions from the controller or the cast are swallowed, and the fallback reply
            // serializes as null, the same as the missing-controller case.
            try
            {
                var fc = this.GetFrameworkController();
                if (fc == null)
                {
                    return this.Response((IEnumerable<ITestGroupComponent>)null);
                }
                var result = this.ProcessResponse<IEnumerable<ITestGroupComponent>>(fc.GroupLoad());
                return this.Response(result);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
            return this.Response((IEnumerable<ITestGroupComponent>)null);
        }

        public String LoadRepairComponentGroups()
        {
            // Calls the same GroupLoad as LoadTestGroups. The only difference is that the
            // missing-controller and failure replies are "" instead of null.
            try
            {
                var fc = this.GetFrameworkController();
                if (fc == null)
                {
                    return this.Response(string.Empty);
                }
                var result = this.ProcessResponse<IEnumerable<ITestGroupComponent>>(fc.GroupLoad());
                return this.Response(result);

            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
            return this.Response(string.Empty);
        }

        public String SetTestInstance(
            dynamic json)
        {
            var fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            var test = this.Request<SetInstanceRequest>(json);
            // The id goes through Guid.Parse, so a malformed id throws out of the call, and the
            // reply is "" once the instance is set.
            fc.Instance(Guid.Parse(test.Id), test.Instance);
            return this.Response(string.Empty);
        }

        public String StageTest(
            dynamic id)
        {
            var fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(false);
            }
            // Without a controller the reply is false. An unparsable id becomes Guid.Empty and is
            // still passed to Stage.
            var result = this.ProcessResponse<bool>(fc.Stage(this.Request<Guid>(id)));
            return this.Response(result);
        }

        public String UnstageTest(
            dynamic id)
        {
            var fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(false);
            }
            // Mirrors StageTest with UnStage, including the false reply when no controller
            // appears.
            var result = this.ProcessResponse<bool>(fc.UnStage(this.Request<Guid>(id)));
            return this.Response(result);
        }

        public String RedrawOverlay()
        {
            this.RedrawOverlayEvent?.Invoke(this, new object());
            return this.Response(string.Empty);
        }

        private string GetDiagVersion()
        {
            // Builds the short Major.Minor.PatchLevel form, for example 2.5.1, with no sprint or
            // build date.
            var applicationVersion = this.systemInfo.ApplicationVersion;
            
            return string.Format(
                    "{0}.{1}.{2}",
                    applicationVersion.Major,
                    applicationVersion.Minor,
                    applicationVersion.PatchLevel);
        }

        public String SubmitWarrantyCode(
            dynamic json)
        {
            var fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            // The warranty-code, code-lookup and QR methods all read FailureId and TestId from the
            // same WarrantyCodeRequest shape.
            var im = this.Request<WarrantyCodeRequest>(json);
            var result = this.ProcessResponse<string>(fc.SubmitWarrantyCode(im.FailureId, im.TestId));
            return this.Response(result, true);
        }

        public String GetWarrantyCode(
            dynamic json)
        {
            var fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            var im = Request<WarrantyCodeRequest>(json);
            var result = this.ProcessResponse<string>(fc.GetWarrantyCode(im.FailureId, im.TestId));
            return this.Response(result, true);
        }

        public String GetQRCode(
            dynamic json)
        {
            var fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            var im = this.Request<WarrantyCodeRequest>(json);
            var result = this.ProcessResponse<string>(fc.GetQRCode(im.FailureId, im.TestId));
            return this.Response(result, true);
        }

        public String GetPassID(
            dynamic json)
        {
            var fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            // The test id is parsed as a JSON Guid, and the pass id string comes back through the
            // controller's action result.
            var id = this.Request<Guid>(json);
            var result = this.ProcessResponse<string>(fc.GetPassId(id));
            return this.Response(result, true);
        }

        public String ExportLogs()
        {
            // Waits for the UI controller. The reply is false if it never appears, and true once
            // ExportLogs has returned.
            var ui = this.GetUIController();
            if (ui == null)
            {
                return this.Response(false);
            }
            ui.ExportLogs();
            return this.Response(true);
        }

        public String PrivacyDisclaimerEvent(
            dynamic json)
        {
            var fc = this.GetFrameworkController();
            if (fc == null)
            {
                return this.Response(string.Empty);
            }
            // Forwards the privacy choice to the controller as an event carrying its level,
            // source, accepted flag and comments.
            var im = this.Request<PrivacyDisclaimer>(json);
            fc.SendEvent(im.Level, im.Source, im.Accepted, im.Comments);
            return this.Response(string.Empty);
        }

        //
        // Tast Fast System Test
        //

        public String GetTaskFastSystemTests()
        {
            // The monitors service exists from construction, so these getters never wait for
            // RegisterFramework.
            return this.Response(this.monitorsService.GetTaskFastSystemTests());
        }

        public String GetTaskBatteryStatusTest()
        {
            return this.Response(this.monitorsService.GetTaskBatteryStatusTest());
        }

        public String GetTaskSmartCheckTest()
        {
            return this.Response(this.monitorsService.GetTaskSmartCheckTest());
        }

        public String SetTaskFastSystemTests(
            dynamic json)
        {
            // The Set methods store the parsed task data and report true. An unparsable body
            // passes null to the service.
            var im = this.Request<TaskData>(json);
            this.monitorsService.SetTaskFastSystemTests(im);
            return this.Response(true);
        }

        public String SetTaskBatteryStatusTest(
            dynamic json)
        {
            var im = this.Request<TaskData>(json);
            this.monitorsService.SetTaskBatteryStatusTest(im);
            return this.Response(true);
        }

        public String SetTaskSmartCheckTest(
            dynamic json)
        {
            var im = this.Request<TaskData>(json);
            this.monitorsService.SetTaskSmartCheckTest(im);
            return this.Response(true);
        }

        public String GetMissingDrivers()
        {
            // UpdateService is called statically, with no wait for RegisterFramework.
            var result = UpdateService.GetMissingDrivers();
            return this.Response(result);
        }

        public String UpdateDrivers()
        {
            UpdateService.UpdateDrivers();
            return this.Response(string.Empty);
        }

        public String WindowsUpdate()
        {
            UpdateService.WindowsUpdate();
            return this.Response(string.Empty);
        }

        //
        // Internal Helpers
        //

        private IToolFramework GetToolFramework()
        {
            // retry-- > 0 tests the value before decrementing it, so the loop makes at most 30
            // one-second waits, about 30 s, blocking the calling thread. It then returns the
            // field, possibly still null, and callers fall back to their default reply.
            int retry = 30;
            while (this.toolFramework == null && retry-- > 0)
            {
                Task.Delay(1000).Wait();
            }
            return this.toolFramework;
        }

        private FrameworkController GetFrameworkController()
        {
            // Same 30-attempt, one-second wait as GetToolFramework, this time for the controller
            // RegisterFramework builds.
            int retry = 30;
            while (this.frameworkController == null && retry-- > 0)
            {
                Task.Delay(1000).Wait();
            }
            return this.frameworkController;
        }

        private UIController GetUIController()
        {
            // Same bounded wait, for the UI controller used by ExportLogs.
            int retry = 30;
            while (this.uiController == null && retry-- > 0)
            {
                Task.Delay(1000).Wait();
            }
            return this.uiController;
        }

        private WelroLia.Settings GetSettingx()
        {
            // retry starts at 0, so retry-- > 0 is false on the first test and settings is
            // returned immediately, null or not.
            int retry = 0;
            while (this.settings == null && retry-- > 0)
            {
                Task.Delay(1000).Wait();
            }
            return this.settings;
        }
    }
}
