using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading.Tasks;
using IXVEVO.ClientManagement;
using Interfaces;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SureCheck.Models;
using SureCheckComServer.Models;
using SureCheckComServer.Packets;
using ToolFrameworkPackage;
using WelroLia;
using Packet=SureCheckComServer.Packets;

namespace SureCheckComServer
    {
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public sealed class Api
        {
        /// <summary>
        /// Constructor to initialize a client to the SureCheck COM
        /// Windows Service component
        /// </summary>
        public Api(IMainWindow mainWindow, IUserInterface userInterface, ISystemInfo system, ISureCheckDirector director,
            Settings settings, IToolFramework framework, ILocalizeContext localize)
            {
            systemInfo = system;
            toolFramework = framework;
            this.settings = settings;
            // Both controllers are built from the constructor arguments, so the framework and
            // director passed in here are the ones every later call uses.
            this.frameworkController = new FrameworkController(this.toolFramework, director, this.settings, system, localize);
            this.uiController = new UIController(mainWindow, userInterface);
            }


        /// <summary>
        /// This event will be fired when COM properties are changed or
        /// when COM methods are executed. 
        /// </summary>
        public event EventHandler<COMUpdateEventArgs> COMPropertyUpdate;

        private void COMNotify(string propertyName, string value)
            {
            // Only the first watcher registered for this property gets its id on the event. When
            // there are no watchers, id is Guid.Empty.
            var id = watchers.Where(w => w.Value.Equals(propertyName)).Select(w => w.Key).FirstOrDefault();
            var args = new COMUpdateEventArgs
                {
                Id = id,
                PropertyName = propertyName,
                Value = JsonConvert.SerializeObject(value),
                };

            COMPropertyUpdate?.Invoke(this, args);
            }

        private bool PropertyExists(string name)
            {
            // Matching is by exact, case-sensitive public property name on this type. Api declares
            // no public properties of its own, so this holds only for what reflection finds on the
            // sealed type.
            foreach (var p in GetType().GetProperties())
                {
                if (p.Name.Equals(name))
                    {
                    return true;
                    }
                }

            return false;
            }

        private string GetPropertyValueByName(string name)
            {
            foreach (var p in GetType().GetProperties())
                {
                if (p.Name.Equals(name))
                    {
                    // This throws when the property value is null, because ToString is called with
                    // no null check.
                    return p.GetValue(this).ToString();
                    }
                }

            return null;
            }

        private T Request<T>(string json)
            {
            try
                {
                // A malformed or mismatched payload gives default(T) instead of an exception.
                // Callers that dereference the result (request.Id, request.Message and so on) then
                // throw NullReferenceException.
                return JsonConvert.DeserializeObject<T>(json);
                }
            catch (Exception ex)
                { 
                var dump = ex.Message; 
                }
            return default(T);
            }

        private string Response<T>(T payload, bool ok = true)
            {
            if (ok)
                {
                try
                    {
                    // If serialization fails, the caller gets "{}" in place of the payload, so
                    // failure and an empty object look the same.
                    return JsonConvert.SerializeObject(payload);
                    }
                catch (Exception ex)
                    { 
                    var dump=ex.Message; 
                    }
                }
            // Passing ok = false always yields "{}", whatever the payload.
            return "{}";
            }

        private string Response(object payload, bool ok = true)
            {
            if (ok)
                {
                try
                    {
                    return JsonConvert.SerializeObject(payload);
                    }
                catch (Exception ex)
                    { 
                    var dump=ex.Message; 
                    }
                }
            return "{}";
            }

        /// <summary>
        /// Set during construction.  Application settings.
        /// </summary>
        private WelroLia.Settings settings;

        /// <summary>
        /// Set during construction.  Windows system handled by this component.
        /// </summary>
        private readonly ISystemInfo systemInfo;

        /// <summary>
        /// Should be set to a valid direct before using most methods
        /// </summary>
        private IToolFramework toolFramework;

        /// <summary>
        /// Should be set to a valid Kernel Interface before using most methods
        /// </summary>
        private FrameworkController frameworkController;

        /// <summary>
        /// Should be set to a valid Kernel Interface before using most methods
        /// </summary>
        private UIController uiController;

        /// <summary>
        /// This is not read anywhere in this class; GetSystemInformation serves the singleton's
        /// localized info instead.
        /// </summary>
        private Packet.SystemInformation localizedSystemInfo = new Packet.SystemInformation();

        private MonitorsService monitorsService = new MonitorsService();

        /// <summary>
        /// Maps a watcher id to a property name. Several ids may point at the same property, but
        /// COMNotify reports only one of them.
        /// </summary>
        private Dictionary<Guid, string> watchers = new Dictionary<Guid, string>();

        /// <summary>
        /// This event occurs when the Left to right button is pressed to flip the flow direction
        /// </summary>
        public event EventHandler<bool> LeftToRightTextFlowEvent;

        /// <summary>
        /// This event occurs when the Right to left button is pressed to flip the flow direction
        /// </summary>
        public event EventHandler<bool> RightToLeftTextFlowEvent;
        
        /// <summary>
        /// This event occurs when Redraw is pressed and the call will eventually flow to the
        /// testing overlay to draw a new overlay
        /// </summary>
        public event EventHandler<object> RedrawOverlayEvent;
        
        /// <summary>
        /// This event occurs when a ZoomIn event occurs. It is usually fired from an
        /// HTML page that had some component "Clicked" and now should get bigger.
        /// </summary>
        public event EventHandler<object> ZoomInEvent;

        /// <summary>
        /// This event occurs when a ZoomOut event occurs. It is usually fired from an
        /// HTML page that had some component "Clicked" and now should get smaller.
        /// </summary>
        public event EventHandler<object> ZoomOutEvent;

        /// <summary>
        /// This event occurs when a FullScreen event occurs. It is usually fired from [F] or from
        /// pressing the minimize icon in the frameless window.
        /// </summary>
        public event EventHandler<object> FullScreenEvent;

        /// <summary>
        /// This event occurs when a RestoreDown event occurs. It is usually fired from [R] or from
        /// pressing the restore icon in the frameless window.
        /// </summary>
        public event EventHandler<object> RestoreDownEvent;

        /// <summary>
        /// This event occurs when a Shutdown is requested.
        /// </summary>
        public event EventHandler<object> ShutDownEvent;

        /// <summary>
        /// Extract the object from the ObjectResult wrapper.
        /// </summary>
        T ProcessResponse<T>(IActionResult actionResult)
            {
            var objectResult = actionResult as ObjectResult;
            // A non-ObjectResult, such as a status-code-only result, or a null value both map to
            // default(T). For bool this is false, so a missing answer reads as "not staged" and
            // the like.
            return objectResult?.Value == null ? default(T) : (T)objectResult.Value;
            }

        /// <summary>
        /// Extract the object from the ObjectResult wrapper.
        /// </summary>
        async Task<T> ProcessResponseAsync<T>(Task<IActionResult> func)
            {
            IActionResult actionResult = await func;
            var objectResult = actionResult as ObjectResult;
            // The same unwrapping as ProcessResponse, done after awaiting the controller task.
            return objectResult?.Value == null ? default(T) : (T)objectResult.Value;
            }

        /// <summary>
        /// Add a watcher to a property
        /// </summary>
        public string AddWatcher(dynamic json)
            {
            // A fresh id is made on every call, even for an unknown name, so the invalid-property
            // reply carries an id that is never registered.
            var guid = Guid.NewGuid();
            string propertyName = this.Request<string>(json);
            // The property name is checked with reflection, so watchers can be added only for
            // public properties of this class.
            if (this.PropertyExists(propertyName))
                {
                this.watchers.Add(guid, propertyName);
                return this.Response<string>(guid.ToString());
                }
            // A rejected name is reported through the normal string reply, not an error, so
            // callers have to check for the InvalidProperty_ prefix.
            return this.Response<string>("InvalidProperty_" + propertyName + "_" + guid.ToString());
            }

        /// <summary>
        /// Get the positive result per the specification
        /// </summary>
        public string GetPropertyValue(dynamic json)
            {
            string property = this.Request<string>(json);
            string value = this.GetPropertyValueByName(property);
            return this.Response<string>(value);
            }

        /// <summary>
        /// Supports unit test and integration test of SharpVue and HTML application management 
        /// </summary>
        public string TestApi(dynamic json)
            {
            var test = this.Request<ITestApi>(json);
            // The request's V3 and V4 are overwritten, so the caller can confirm a round trip
            // through the C# side.
            test.V3 = "C#"; 
            test.V4 = new []{"Some data"};
            return this.Response<ITestApi>(test);
            }

        /// <summary>
        /// Determines if the support assistant is installed.  
        /// </summary>
        public string DordalioIsInstalled()
            {
            return this.Response<bool>(DORDALIO.IsInstalled());
            }

        /// <summary>
        /// Send Customer Feedback to SureCheck-Backend
        /// </summary>
        public string SendCustomerFeedback(dynamic json)
            {
            var request = this.Request<CustomerFeedbackRequest>(json);
            // The controller's result is discarded; the caller always gets an empty string,
            // whatever the feedback send returned.
            this.ProcessResponse<TaskResponse>(this.frameworkController.SendFeedback(request.Helpful, request.Message, request.SubContext));
            return this.Response<string>("");
            }

        /// <summary>
        /// Retrieves the current local from the test framework
        /// </summary>
        public string GetLocale()
            {
            var payload = this.ProcessResponse<string>(this.frameworkController.GetLocale());
            return this.Response<String>(payload);
            }

        /// <summary>
        /// Returns the application settings.
        /// </summary>
        public string GetSettings()
            {
            return this.Response<WelroLia.Settings>(this.settings);
            }

        /// <summary>
        /// Applies a language to the framework and to the application.  SystemInfo holds the
        /// application language as well as making it available to methods in other assemblies.
        /// </summary>
        public string SetLanguage(dynamic json)
            {
            string language = this.Request<string>(json);
            // The language is set on the shared singleton, so it applies process-wide and not just
            // to this Api instance.
            SystemInfo.Instance.Language = language;
            // The value is read back from the singleton instead of echoing the request, so any
            // normalization the setter does shows up in the reply.
            return this.Response<string>(SystemInfo.Instance.Language);
            }

        /// <summary>
        /// Determines what language was requested of the applicaiton.
        /// </summary>
        public string GetLanguage()
            {
            return this.Response<string>(SystemInfo.Instance.Language);
            }

        /// <summary>
        /// Returns the version number of the application.
        /// </summary>
        public string GetVersionNumber()
            {
            IApplicationVersion version = this.systemInfo.ApplicationVersion;
            string text = $"{version}";
            // Developer builds, and any build whose revision is above 10, get the detailed sprint
            // and build-date text. Other builds get the version's default string form.
            if (systemInfo.IsDeveloperFlag || version.Revision > 10)
                {
                text = $"{version.Major}.{version.Minor}.{version.PatchLevel}" +
                       $" Sprint:{version.Sprint}.{version.DaysSinceStartOfSprint}" +
                       $" Build Date:{version.CompileTime.ToString()}";
                }

            return this.Response<String>(text);
            }

        /// <summary>
        /// Returns the name of the application
        /// </summary>
        public string GetApplicationName()
            {
            var payload = this.ProcessResponse<string>(this.frameworkController.ApplicationName());
            return this.Response<String>(payload);
            }

        /// <summary>
        /// Returns a simple description for the application.  This may be for the login
        /// page or elsewhere.
        /// </summary>
        public string GetApplicationPurpose()
            {
            var payload = this.ProcessResponse<string>(this.frameworkController.ApplicationPurpose());
            return this.Response<String>(payload);
            }

        /// <summary>
        /// Informs cascading style sheets to express the text direction in either left to right or right to left 
        /// </summary>
        public string SetTextFlowDirection(string json)
            {
            TextFlowDirectionRequest request = this.Request<TextFlowDirectionRequest>(json);
            // Only one of the two events fires, with true in both cases; the direction is carried
            // by which event is raised, not by the bool.
            if(request.LeftToRight)
                {
                this.LeftToRightTextFlowEvent?.Invoke(this, true);
                }
            else
                {
                this.RightToLeftTextFlowEvent?.Invoke(this, true);
                }
            // The request is echoed back raw, not through Response, so a serialization failure
            // here is not turned into "{}".
            return JsonConvert.SerializeObject(request);
            }

        /// <summary>
        /// Gets the platform information and returns it in a responsetype packet so that it is 
        /// marshalled without issue through the SharpVue object.
        /// </summary>
        public string GetPlatformInfo()
            {
            var model = new PlatformInfo(SystemInfo.Instance);
            return this.Response<IPlatformInfo>(model);
            }

        /// <summary>
        /// Get the bios updates on the platform
        /// </summary>
        public string GetBiosUpdates()
            {
            if (this._GetBiosUpdates == null)
                {
                // The first call only starts the lookup and returns an empty string; the caller
                // polls until the task is no longer Running, then gets the result and the slot is
                // cleared so the next call starts a fresh lookup.
                this._GetBiosUpdates = Task.Factory.StartNew(() =>
                    {
                    BiosFirmwareUpdater updater = BiosFirmwareUpdater.Get();
                    return updater;
                    });
                return this.Response<string>("");
                }
            else if (this._GetBiosUpdates.Status == TaskStatus.Running)
                {
                return this.Response<string>("");
                }
            else
                {
                // Result is read only once the status is not Running. A faulted task rethrows
                // here, after the slot is cleared, so the next call starts a fresh lookup.
                var finishedLookup = this._GetBiosUpdates;
                this._GetBiosUpdates = null;
                BiosFirmwareUpdater updater = finishedLookup.Result;
                return this.Response(updater);
                }
            }

        private Task<BiosFirmwareUpdater> _GetBiosUpdates;

        /// <summary>
        /// Flashes the BIOS with the latest available BIOS
        /// </summary>
        public string FlashLatestBios(dynamic json)
            {
            if (this._FlashLatestBios == null)
                {
                // The JSON is deserialized inside the task, so the request is captured when the
                // flash is started. Later calls made while the flash is running or finished ignore
                // their argument.
                this._FlashLatestBios = Task.Factory.StartNew(() =>
                    {
                    BiosFirmwareUpdater updater = this.Request<BiosFirmwareUpdater>(json);
                    return BiosFirmwareUpdater.FlashLatest(updater);
                    });
                return this.Response<string>("");
                }
            else if (this._FlashLatestBios.Status == TaskStatus.Running)
                {
                return this.Response<string>("");
                }
            else
                {
                // The finished flash result is handed back once and the slot is cleared, so the
                // next call with a body starts a new flash.
                var finishedFlash = this._FlashLatestBios;
                this._FlashLatestBios = null;
                BiosFirmwareUpdater updater = finishedFlash.Result;
                return this.Response(updater);
                }

            }

        private Task<BiosFirmwareUpdater> _FlashLatestBios;

        /// <summary>
        /// Returns the localized system information, a deep structure that returns name value pairs
        /// with tabs, headings and groupings.  
        /// </summary>
        public string GetSystemInformation()
            {
            return this.Response(SystemInfo.Instance.LocalizedSystemInfo);            
            }

        /// <summary>
        /// Fires a full screen event and the application client, SureCheckApp will reset the frameless window
        /// object on SharpVue and in Unity it will restore the window.
        /// </summary>
        public string FullScreen()
            {
            this.FullScreenEvent?.Invoke(this, new EventArgs());
            return this.Response(true);
            }

        /// <summary>
        /// Fires a restore down event and the application client, SureCheckApp will reset the frameless window
        /// object on SharpVue and in Unity it will restore the window.
        /// </summary>
        public string RestoreDown()
            {
            this.RestoreDownEvent?.Invoke(this, new EventArgs());
            return this.Response(true);
            }

        /// <summary>
        /// Fires a zoom in event.  It is expected that the consuming client has an html page that is a serialized 
        /// version of a control, Test, TestRow, FailureRow.  The next step in fixing the bug related to zooming
        /// the display related to a one accelerate press, is to redraw the display. The display should serialize
        /// the data again and request the interactive html overlay object, test script and test stylesheet.
        /// </summary>
        public string ZoomIn()
            {
            this.ZoomInEvent?.Invoke(this, new EventArgs());
            return this.Response(true);
            }

        /// <summary>
        /// Fires a zoom out event.  It is expected that the consuming client has an html page that is a serialized 
        /// version of a control, Test, TestRow, FailureRow.  The next step in fixing the bug related to zooming
        /// the display related to a one accelerate press, is to redraw the display. The display should serialize
        /// the data again and request the interactive html overlay object, test script and test stylesheet.
        /// </summary>
        public string ZoomOut()
            {
            this.ZoomOutEvent?.Invoke(this, new EventArgs());
            return this.Response(true);
            }

        /// <summary>
        /// Fires a shutdown event. The hosting service will receive this event upon request and 
        /// begin to clean itself up.  Currently the service does not continue to respond after 
        /// it has been requested to shut down.  A subsequent call of the SureCheckApp, SharpVueCLient 
        /// or any other application calling the COM interface will restart the service.
        /// </summary>
        public string Shutdown()
            {
            // Subscribers start shutting the service down, so this empty reply may be the last one
            // a caller gets from this instance.
            this.ShutDownEvent?.Invoke(this, new EventArgs());
            return this.Response("");
            }

        /// <summary>
        /// Audio drill down screens
        /// </summary>
        public string PopWebPageAudioNoSoundFromComputer()
            {
            // This opens the URL with the system's default handler; the call returns without
            // waiting for the browser.
            Process.Start("https://support.vendor.example/us-en/document/c05112033");
            return Response("");
            }

        /// <summary>
        /// Audio drill down screens
        /// </summary>
        public string PopWebPageAudioNoSoundFromSpeakers()
            {
            Process.Start("https://support.vendor.example/us-en/document/c04973149");
            return Response("");
            }

        /// <summary>
        /// Webcam drill down screens
        /// </summary>
        public string PopWebPageWebcamDocuments()
            {
            Process.Start("https://support.vendor.example/us-en/document/c03430151");
            return Response("");
            }

        /// <summary>
        /// Keyboard drill down screens
        /// </summary>
        public string PopWebPageKbdTroubleshooting()
            {
            Process.Start("https://support.vendor.example/us-en/document/c03738933");
            return Response("");
            }

        /// <summary>
        /// Wired Keyboard drill down screens
        /// </summary>
        public string PopWebPageWiredKbdTroubleshooting()
            {
            Process.Start("https://support.vendor.example/us-en/document/c03460546");
            return Response("");
            }

        /// <summary>
        /// Wireless Keyboard drill down screens
        /// </summary>
        public string PopWebPageWirelessKbdTroubleshooting()
            {
            Process.Start("https://support.vendor.example/us-en/document/c00006821");
            return Response("");
            }

        /// <summary>
        /// Mouse drill down screens
        /// </summary>
        public string PopWebPageTroubleshootingMouseProblems()
            {
            Process.Start("https://support.vendor.example/us-en/document/c03385353");
            return Response("");
            }

        /// <summary>
        /// Mouse drill down screens
        /// </summary>
        public string PopWebPageWirelessKeyboardAndMouseConnectionIssues()
            {
            Process.Start("https://support.vendor.example/us-en/document/c00006821");
            return Response("");
            }

        /// <summary>
        /// Privacy Statement
        /// </summary>
        public string PopWebPagePrivacyStatement()
            {
            Process.Start("https://www8.vendor.example/us/en/privacy/privacy.html");
            return Response("");
            }

        /// <summary>
        /// Customer Support
        /// </summary>
        public string ContactHpSupport()
            {
            Process.Start("https://support.vendor.example/us-en/eas/failureid");
            return Response("");
            }

        /// <summary>
        /// Diagnostics Page
        /// </summary>
        public string BrowseIxtaRixWebsite()
            {
            Process.Start("https://www.vendor.example/go/techcenter/PCDiags");
            return Response("");
            }

        /// <summary>
        /// Determines if the display is running UWP.  This is typically determined in the theme manager.
        /// This flag can be added to Computer or Laptop.
        /// </summary>
        public string IsUwp()
            {
            return Response(SystemInfo.Instance.IsUWP);
            }

        /// <summary>
        /// Determines if the date of the application is older than the half-yearly requirement for an update
        /// </summary>
        public string IsTimeToUpdate()
            {
            // More than 182 days, about half a year, measured between calendar dates. For example,
            // a build compiled on day 0 reports true from day 183 on.
            bool isTimeToUpdate = (DateTime.Now.Date - SystemInfo.Instance.ApplicationVersion.CompileTime.Date).TotalDays > 182;
            return this.Response(isTimeToUpdate);
            }

        /// <summary>
        /// All available tests have a history file stored on the local machine.  When a user logs into an account
        /// they are drawn to the history screen.  That screen makes a request to History and the Historical Data file 
        /// is queried for all local executions.  That data is returned as a structure in the display.
        /// </summary>
        /// <returns>Json Serialized structure</returns>
        public string GetHistory()
            {
            var items = this.ProcessResponse<IEnumerable<DisplayedHistoryRecord2>>(this.frameworkController.GetHistory());
            return this.Response(items);
            }

        /// <summary>
        /// Returns the framework test log file if possible as a string output
        /// </summary>
        public string GetTestLogDetail(string json)
            {
            // An unparseable id yields Guid.Empty, which is passed on to the log lookup.
            var guid = this.Request<Guid>(json);
            return this.Response(this.toolFramework.LogFile(guid));
            }

        /// <summary>
        /// Returns the Test Log for a specific test object
        /// </summary>
        public string GetTestLogData(dynamic json)
            {
            var request = this.Request<TestResultRequest>(json);
            // Guid.Parse throws FormatException on a missing or malformed id. This is not caught
            // here, so it propagates to the COM caller.
            var guid = Guid.Parse(request.Id);
            var lines = this.ProcessResponse<IEnumerable<String>>(this.frameworkController.LogData(guid, request.StartTime, request.EndTime));
            return this.Response(lines);            
            }

        /// <summary>
        /// Retrieves the latest Test Instance Result for a specific test
        /// </summary>
        public string GetTestInstanceLogData(dynamic json)
            {
            var request = this.Request<TestResultRequest>(json);
            var guid = Guid.Parse(request.Id);
            var lines = this.ProcessResponse<IEnumerable<String>>(this.frameworkController.LogData(guid, request.Instance, request.StartTime, request.EndTime));
            return this.Response(lines);            
            }

        /// <summary>
        /// Supports logging of exceptions from the UI to the backend. Event is raised for any UI subscribers.
        /// </summary>
        public string PostTestException(dynamic json)
            {
            var exceptionObject = this.Request<Exception>(json);
            // Only this method guards against a null framework; the other framework calls assume
            // it was supplied in the constructor.
            if (toolFramework != null)
                {
                // Only the message is forwarded; the stack trace and inner exception from the UI
                // payload are dropped.
                this.toolFramework.FireExceptionRaised("User Interface", exceptionObject.Message);
                }
            return this.Response<Exception>(exceptionObject);
            }

        /// <summary>
        /// Supports logging of traces from the UI to the backend. Event is raised for any UI subscribers.
        /// </summary>
        public string PostTrace(dynamic json)
            {
            var traceObject = this.Request<ITraceData>(json);
            this.toolFramework.FireTraceEvent(traceObject);
            return this.Response<ITraceData>(traceObject);
            }

        /// <summary>
        /// STOP all SureCheck executions and CANCEL as many async
        /// tasks as possible
        /// </summary>
        public string AbortTest()
            {
            this.toolFramework.Abort();
            return this.Response("");
            }

        /// <summary>
        /// CANCEL a specific test that has either been warned about
        /// or otherwise inhibited.  The cancel will allow the test
        /// to exit gracefully, do not allow it to run through its workflow
        ///
        /// This method is used when a dependency has already determined that
        /// the test cannot (should not) be run.  To cancel a SureCheck execution
        /// in process use Abort();
        /// 
        /// to pause a test use a BatchItem with a delay component.
        /// </summary>
        public string CancelTest()
            {
            this.toolFramework.Cancel();
            return this.Response("");
            }

        /// <summary>
        /// Kicks off the execution of a test that is staged.  A test cannot be staged or
        /// executed without a valid ToolFramework.  Software programs are staged with this
        /// method until the call to Execute occurs.  The argument is the ISessionContext to 
        /// be used during execution.
        /// </summary>
        public string ExecuteTest()
            {
            this.toolFramework.Execute();
            return this.Response("");
            }

        /// <summary>
        ///  Enables an html application that can access methods on this object to interact with
        ///  the Interactive Overlay object.
        /// </summary>
        public string FireTestEvent(dynamic json)
            {
            // The event is fired on a background task and the call returns at once, so parse
            // errors or failures in the handler are never seen by the caller.
            Task.Factory.StartNew(() =>
                {
                var request = this.Request<FireTestEventRequest>(json);
                this.toolFramework.FireTestEvent(Guid.Parse(request.Id), request.Data);
                });

            return this.Response("");
            }

        /// <summary>
        /// Resolves the template name from a test object to the actual template and injects
        /// the test guid into the file for processing by a displaying object.
        /// </summary>
        public string GetTestJavascript(dynamic id)
            {
            var uuid = this.Request<Guid>(id);
            string text = this.ProcessResponse<string>(
                this.frameworkController.javascript(uuid));
            return this.Response(text);
            }

        /// <summary>
        /// Loads the html template into memory and injects the test guid and returns it to the
        /// caller.  The caller is then responsible for rendering the string in html code
        /// </summary>
        public string GetTestHtml(dynamic id)
            {
            var uuid = this.Request<Guid>(id);
            string text = this.ProcessResponse<string>(
                this.frameworkController.html(uuid));
            return this.Response(text);
            }

        /// <summary>
        /// Sends the current status of the test execution or has no status
        /// </summary>
        public string GetTestExecutionStatus()
            {
            var status = this.ProcessResponse<Status>(this.frameworkController.GetStatus());
            return this.Response(status);
            }

        /// <summary>
        /// Returns a simple test object that provides "About" information about the test framework installed
        ///
        /// A string[] of about data is returned if the tools are installed but they did not return protocol
        /// version and capabilities.
        ///
        /// object[] is returned if the tools are providing protocol and enough version and capability information
        /// to support authorized launch - most laptops with TDL are installed in factory with a framework that
        /// provides eligibility information.
        /// </summary>
        public string GetToolAbout()
            {
            return this.Response(this.toolFramework.ToolsAbout());
            }

        /// <summary>
        /// Load the test framework with any available plugins.  Returns a list of test names
        /// </summary>
        /// <returns></returns>
        public string LoadTests()
            {
            var data = this.ProcessResponse<IEnumerable<ToolStatus>>(this.frameworkController.Load());
            return this.Response(data);
            }

        /// <summary>
        /// Gets test suite definitions in the framework
        /// </summary>
        public string LoadTestGroups()
            {
            IEnumerable<ITestGroupComponent> data = null;
            try
                {
                data = this.ProcessResponse<IEnumerable<ITestGroupComponent>>(
                    this.frameworkController.GroupLoad());
            
                // This writes a copy of the loaded groups to a fixed file path. If that write
                // fails, the catch below still returns the data already loaded.
                System.IO.File.WriteAllText("C:\\TEMP\\loadtools.json", JsonConvert.SerializeObject(data));
                }
            catch (Exception ex)
                {
                // Any failure leaves data as whatever was assigned, possibly null, and that is
                // serialized as the reply.
                var dump = ex.Message;
                }
            return this.Response(data);
            }
            
        /// <summary>
        /// Gets test suite definitions in the framework
        /// </summary>
        public string LoadRepairComponentGroups()
            {
            IEnumerable<ITestGroupComponent> data = null;
            try
                {
                // This uses the same GroupLoad call as LoadTestGroups, so both methods return the
                // same group set.
                data = this.ProcessResponse<IEnumerable<ITestGroupComponent>>(
                    this.frameworkController.GroupLoad());
                }
            catch (Exception ex)
                {
                var dump = ex.Message;
                }
            return this.Response(data);
            }
            
        /// <summary>
        /// Set the test instance for a specific test.
        /// </summary>
        public string SetTestInstance(dynamic json)
            {
            var request = this.Request<SetInstanceRequest>(json);
            var guid = Guid.Parse(request.Id);
            // The controller's reply is discarded; the caller always gets an empty string.
            this.ProcessResponse<string>(this.frameworkController.Instance(guid, request.Instance));
            return this.Response("");
            }

        /// <summary>
        /// Instructs the framework to stage a test instance and make it ready to be executed from the test
        /// execution controls.
        /// </summary>
        public string StageTest(dynamic id)
            {
            var uuid = this.Request<Guid>(id);
            // A missing or non-bool result becomes false.
            var staged = this.ProcessResponse<bool>(this.frameworkController.Stage(uuid));
            return this.Response(staged);
            }

        /// <summary>
        /// Instructs the framework to stop running the test with id if it was already staged. If the
        /// test is in the history queue then it runs the abort command on it to remove it from the queue
        /// and complete the CompletionPromise.
        /// </summary>
        public string UnstageTest(dynamic id)
            {
            var uuid = this.Request<Guid>(id);
            return this.Response(this.ProcessResponse<bool>(this.frameworkController.UnStage(uuid)));
            }

        /// <summary>
        /// Fires a redraw overlay event and the application client, SureCheckApp will redraw the overlay
        /// </summary>
        public string RedrawOverlay()
            {
            this.RedrawOverlayEvent?.Invoke(this, new EventArgs());
            return this.Response("");
            }

        /// <summary>
        /// Retrieves the current Diagnostics SDK version for diagnostics version header for the warranty service.
        /// </summary>
        private string GetDiagVersion()
            {
            IApplicationVersion version = this.systemInfo.ApplicationVersion;
            // Only major.minor.patch is sent as the diagnostics version header, without the
            // revision or sprint parts.
            return $"{version.Major}.{version.Minor}.{version.PatchLevel}";
            }

        /// <summary>
        /// Submits a warranty code request to the SureCheck server and returns the response.
        /// </summary>
        public string SubmitWarrantyCode(dynamic json)
            {
            WarrantyCodeRequest warrantyCodeRequest = this.Request<WarrantyCodeRequest>(json);
            IActionResult warrantyResult = this.frameworkController.SubmitWarrantyCode(
                warrantyCodeRequest.FailureId, warrantyCodeRequest.TestId);

            string messageResult = this.ProcessResponse<string>(warrantyResult);
            return this.Response(messageResult);
            }

        /// <summary>
        /// Retrieves a previously submitted warranty code request from the SureCheck server.
        /// </summary>
        public string GetWarrantyCode(dynamic json)
            {
            WarrantyCodeRequest warrantyCodeRequest = this.Request<WarrantyCodeRequest>(json);
            IActionResult warrantyResult = this.frameworkController.GetWarrantyCode(
                warrantyCodeRequest.FailureId, warrantyCodeRequest.TestId);

            string messageResult = this.ProcessResponse<string>(warrantyResult);
            return this.Response(messageResult);
            }

        /// <summary>
        /// Retrieves a qr code encoded base64 byte array for the specified failure from the SureCheck server.
        /// </summary>
        public string GetQRCode(dynamic json)
            {
            WarrantyCodeRequest warrantyCodeRequest = this.Request<WarrantyCodeRequest>(json);
            IActionResult qrCodeActionResult = this.frameworkController.GetQRCode(
                warrantyCodeRequest.FailureId, warrantyCodeRequest.TestId);

            string qrCodeResult = this.ProcessResponse<string>(qrCodeActionResult);
            return this.Response(qrCodeResult);
            }

        /// <summary>
        /// Retrieves a pass id from the SureCheck server.
        /// </summary>
        public string GetPassID(dynamic json)
            {
            var testId = this.Request<Guid>(json);
            var actionResult = this.ProcessResponse<string>(this.frameworkController.GetPassId(testId));
            // Passing ok explicitly as true is the same as the default.
            return this.Response<string>(actionResult, true);
            }

        /// <summary>
        /// Marshals the hisgtory log to a specific Images directory for zipping and export to the public
        /// </summary>
        public string ExportLogs()
            {
            this.uiController.ExportLogs();
            return this.Response(true);
            }

        /// <summary>
        /// Post Privacy Disclaimer to Event Log on Server.
        /// </summary>
        public string PrivacyDisclaimerEvent(dynamic json)
            {
            var privacyDisclaimer = this.Request<PrivacyDisclaimer>(json);
            this.frameworkController.SendEvent(privacyDisclaimer.Level, 
                privacyDisclaimer.Source, 
                privacyDisclaimer.Accepted, 
                privacyDisclaimer.Comments);
            return this.Response("");
            }

        /// <summary>
        /// 1. Query the various dependent systems to determine if the test System tests should be
        /// active
        /// </summary>
        public string GetTaskFastSystemTests()
            {
            var payload = this.monitorsService.GetTaskFastSystemTests();
            return this.Response(payload);
            }

        /// <summary>
        /// 2. Query the battery to see if it should replace one
        /// </summary>
        public string GetTaskBatteryStatusTest()
            {
            var payload = this.monitorsService.GetTaskBatteryStatusTest();
            return this.Response(payload);
            }

        /// <summary>
        /// 3. Query the drive and see if it thinks it is a disaster in the making
        /// </summary>
        public string  GetTaskSmartCheckTest()
            {
            var payload = this.monitorsService.GetTaskSmartCheckTest();
            return this.Response(payload);
            }

        /// <summary>
        /// 4. Query the update hub and see if any updates are available
        /// </summary>
        public string GetTaskSoftwareUpdateCheck()
            {
            var payload = this.monitorsService.GetTaskSoftwareUpdateCheck();
            return this.Response(payload);
            }

        /// <summary>
        /// 1. Query the various dependent systems to determine if the test System tests should be
        /// active
        /// </summary>
        public string SetTaskFastSystemTests(dynamic json)
            {
            var payload = this.Request<TaskData>(json);
            // Unlike the other setters, this returns the monitor service's resulting TaskData and
            // not just true.
            return this.Response<TaskData>(this.monitorsService.SetTaskFastSystemTests(payload), true);
            }

        /// <summary>
        /// 2. Query the battery to see if it should replace one
        /// </summary>
        public string SetTaskBatteryStatusTest(dynamic json)
            {
            var payload = this.Request<TaskData>(json);
            // The service's return value, if any, is ignored and the reply is always true.
            this.monitorsService.SetTaskBatteryStatusTest(payload);
            return this.Response(true);
            }

        /// <summary>
        /// 3. Query the drive and see if it thinks it is a disaster in the making
        /// </summary>
        public string  SetTaskSmartCheckTest(dynamic json)
            {
            var payload = this.Request<TaskData>(json);
            this.monitorsService.SetTaskSmartCheckTest(payload);
            return this.Response(true);
            }

        /// <summary>
        /// 4. Query the update hub and see if any updates are available
        /// </summary>
        public string SetTaskSoftwareUpdateCheck(dynamic json)
            {
            var payload = this.Request<TaskData>(json);
            this.monitorsService.SetTaskSoftwareUpdateCheck(payload);
            return this.Response(true);
            }
        }
    }
