/*
 * Serves a local HTTP API through which a web UI drives hardware diagnostic tests. It reports
 * platform, version, language and system data, lists test groups with their latest results, and
 * stages tests and their instances. It starts, aborts or cancels runs, and serves history logs,
 * warranty links, QR codes, feedback and event-log entries. Every action first calls
 * HttpSecurity.Authorized, either directly or through RedirectToUrl or the SendEvent overload it
 * delegates to, and answers 401 when that fails. Test state lives in the injected IToolFramework
 * and ISureCheckDirector, while much system data comes from the SystemInfo.Instance singleton
 * rather than the injected ISystemInfo. History answers read framework.History, which Login
 * replaces, and several are lazy queries that run only when the response is serialized.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows;
using WelroLia.WebApi;
using Interfaces;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using ToolFrameworkPackage;
using Zen.Barcode;
using HistoryRecord = ToolFrameworkPackage.HistoryRecord;
using Settings = WelroLia.Settings;
using SystemInfo = ToolFrameworkPackage.SystemInfo;
using TestComponent = WelroLia.WebApi.TestComponent;
using TestGroupComponent = WelroLia.WebApi.TestGroupComponent;
using TestInstanceComponent = WelroLia.TestInstanceComponent;
using ToolStatus = ToolFrameworkPackage.ToolStatus;

namespace WelroLia
{
    /// <summary>
    /// Turns off response caching (no-store), so repeated polls of status, monitor and history
    /// endpoints always reach the server instead of getting a stored copy.
    /// </summary>
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public class FrameworkController : Controller
    {
        /// <summary>
        /// Holds the test catalogue, staging, execution, history and platform access; nearly every
        /// action routes through this object.
        /// </summary>
        private readonly IToolFramework framework;
        /// <summary>
        /// The settings object loaded at startup; GetSettings returns it as is, and PostSettings
        /// reads only its FileName to know where to write.
        /// </summary>
        private readonly Settings settings;
        private readonly ILocalizeContext localize;
        private readonly ISystemInfo systemInfo;
        /// <summary>
        /// Supplies the tool groups and the HasSystemTests flag; GroupLoad checks it for null
        /// groups but iterates framework.Director.
        /// </summary>
        private readonly ISureCheckDirector director;
        /// <summary>
        /// Maps the native display name of a language, as held in localize.Language, to the locale
        /// code the UI expects; GetLocale matches keys case-insensitively and falls back to en-us
        /// when no key matches.
        /// </summary>
        private readonly Dictionary<string, string> languageLocales = new Dictionary<string, string>
        {
            {"العربية", "ar"}, // Arabic
            {"български", "bg"}, // Bulgarian
            {"Čeština", "cs"}, // Czech
            {"Dansk", "da"}, // Danish
            {"Deutsch", "de"}, // German
            {"ελληνικά", "el"}, // Greek
            {"English", "en-us"}, // English
            {"Español", "es"}, // Spanish
            {"esti keel", "et"}, // Estonian
            {"Suomi", "fi"}, // Finnish
            {"Français", "fr"}, // French
            {"עברית", "he"}, // Hebrew
            {"Hrvatski", "hr"}, // Croatian
            {"Magyar", "hu"}, // Hungarian
            {"Italiano", "it"}, // Italian
            {"日本語", "ja"}, // Japanese
            {"한국어", "ko"}, // Korean
            {"Lietuvių kalba", "lt"}, // Lithuanian
            {"Latviešu valoda", "lv"}, // Latvian
            {"Nederlands", "nl"}, // Dutch
            {"Norsk", "no"}, // Norwegian
            {"Polski", "pl"}, // Polish
            {"Português (Brasil)", "pt-br"}, // Portuguese (Brazil)
            {"Português (Portugal)", "pt"}, // Portuguese (Portugal)
            {"Română", "ro"}, // Romanian
            {"Русский язык", "ru"}, // Russian
            {"Slovenčina", "sk"}, // Slovak
            {"Slovenščina", "sl"}, // Slovenian
            {"српски", "sr"}, // Serbian
            {"Svenska", "sv"}, // Swedish
            {"ภาษาไทย", "th"}, // Thai
            {"Türkçe", "tr"}, // Turkish
            {"Українська", "uk"}, // Ukranian
            {"繁體中文", "zh-tw"}, // Traditional Chinese
            {"简体中文", "zh-cn"} // Simplified Chinese
        };

        /// <summary>
        /// All five dependencies come from the ASP.NET Core service container through constructor
        /// injection, and the controller only stores them.
        /// </summary>
        public FrameworkController(IToolFramework framework, ISureCheckDirector director, Settings settings, ISystemInfo system, ILocalizeContext localize)
        {
            this.framework = framework;
            this.settings = settings;
            this.localize = localize;
            this.director = director;
            // The ISystemInfo parameter is named system, so it is stored without the this
            // qualifier.
            systemInfo = system;
        }

        [HttpGet("api/platforminfo")]
        public IActionResult GetPlatformInfo()
        {
            // The same guard opens every action: an unauthorized request gets 401 before any
            // framework state is read or changed.
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Reads the SystemInfo.Instance singleton rather than the injected systemInfo field,
            // and wraps the flag in an object with a success property.
            return Ok(new
            {
                success = SystemInfo.Instance.HPPlatformDetected
            });
        }

        [HttpGet("api/director/hassystemtests")]
        public IActionResult GetDirectorInfoSystemTests()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            return Ok(director.HasSystemTests);
        }

        [HttpGet("api/poweroffline")]
        public IActionResult GetPowerOffline()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // The injected ISystemInfo must also implement IPower, otherwise the cast throws
            // InvalidCastException; the result is negated, so true means the machine is not on
            // external power.
            return Ok(!((IPower)systemInfo).IsPowerConnected());
        }

        [HttpGet("api/version")]
        public IActionResult Version()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            var info = systemInfo.ApplicationVersion;
            string outString = info.ToString();
            // Release builds get the plain version ToString; the detailed form is used for
            // developer runs or when Revision exceeds 10, so a Revision of 11 yields
            // Major.Minor.PatchLevel followed by the sprint number, days into the sprint and
            // compile time, while a Revision of 10 keeps the plain form.
            if (systemInfo.IsDeveloperFlag || info.Revision > 10)
            {
                outString = String.Format("{0}.{1}.{2} Sprint:{3}.{4} Build Date:{5}", info.Major, info.Minor, info.PatchLevel, info.Sprint, info.DaysSinceStartOfSprint, info.CompileTime.ToString());
            }


            return Ok(outString);
        }

        [HttpGet("api/ApplicationName")]
        public IActionResult ApplicationName()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }
            string outString = "IXVEVO PC Hardware Diagnostics Windows";
            return Ok(outString);
        }

        [HttpGet("api/ApplicationPurpose")]
        public IActionResult ApplicationPurpose()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }
            string outString = "A set of diagnostics tests that help identify potential hardware issues. Preinstalled, easy to use, and they operate either independent of,or within your operating system.";
            return Ok(outString);
        }

        [HttpGet("api/istimetoupdate")]
        public IActionResult IsTimeToUpdate()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            var info = systemInfo.ApplicationVersion;
            // Both sides are truncated to the date, so time of day is ignored; 183 whole days
            // after the compile date gives true, and exactly 182 days still gives false.
            return Ok((DateTime.Now.Date - info.CompileTime.Date).TotalDays > 182);
        }

        [HttpGet("api/tools/about")]
        public IActionResult ToolsAbout()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            return Ok(framework.ToolsAbout());
        }

        /// <summary>
        /// Sets the session language
        /// </summary>
        /// <param name="language">any supported RFC 5646 Language Tag including LCID</param>
        /// <returns>Http 201 Created</returns>
        [HttpPut("api/language")]
        public IActionResult Language([FromBody] string language)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Writes the language to the SystemInfo.Instance singleton and answers 201 with an
            // empty location and no body.
            SystemInfo.Instance.Language = language;
            return Created("", null);
        }

        [HttpGet("api/language")]
        public IActionResult GetLanguage()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Reads the language from the localization context, which is not the singleton that
            // the PUT variant writes.
            return Ok(localize.Language);
        }

        [HttpGet("api/locale")]
        public IActionResult GetLocale()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // When nothing matches, FirstOrDefault on the dictionary yields a default pair with
            // null key and value, which the next check detects; for example deutsch matches the
            // Deutsch key and returns de, and a null language matches no key.
            var locale = languageLocales.FirstOrDefault(l => l.Key.Equals(localize.Language, StringComparison.InvariantCultureIgnoreCase));
            if (locale.Equals(new KeyValuePair<string, string>()))
            {
                return Ok("en-us");
            }

            return Ok(locale.Value);
        }

        [HttpGet("api/status")]
        public IActionResult GetStatus()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            return Ok(framework.GetStatus());
        }

        [HttpGet("api/monitor")]
        public IActionResult Monitor()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Takes three separate readings from the framework, so the packet's values are not
            // sampled at one instant.
            return Ok(new MonitorPacket() {
                CpuTemp = framework.GetCpuTemp(),
                GpuTemp = framework.GetGpuTemp(),
                CpuUtilization = framework.GetCpuUtilization()
            });
        }

        [HttpGet("api/programname")]
        public IActionResult ProgramName()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            return Ok(framework.Platform.GetProgramName());
        }

        [HttpGet]
        [Route("api/load")]
        public IActionResult Load()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // ToList materializes the tool status sequence before it is handed to the serializer.
            return Ok(framework.GetToolStatus().ToList());
        }

        [HttpGet]
        [Route("api/groupload")]
        public IActionResult GroupLoad()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // A null group list answers 204 No Content rather than an empty array.
            if (director.ToolGroups() == null)
            {
                return new NoContentResult();
            }

            // Only history entries started since this application instance began are used, so
            // results from earlier sessions show as NotRun.
            var currentExecutionStartTime = systemInfo.ApplicationStartTime;
            var testGroupComponents = new List<ITestGroupComponent>();
            // The null-conditional yields a null query when no history exists, and every later use
            // of records and toolRecords keeps the ?. so tools then report NotRun.
            var records = framework.History?.Records
                .Where(r => r.StartTime >= currentExecutionStartTime);
            // Read once before the loops, so every tool in the response is checked against the
            // same snapshot of this list.
            List<Guid> staged = framework.GetStatus().Unstaged;
            foreach (IToolGroup2 group in framework.Director.ToolGroups())
            {
                var testGroupComponent = new TestGroupComponent
                {
                    Category = group.Category,
                    Name = @group.LocalizedName,
                    IsView = group.IsView
                };
                // Each group entry wraps its tool in a Tool property; only tools whose
                // ExPreInstall() returns true are reported.
                foreach (ITool tool in group.Tools.Select(t => t.Tool).Where(t => t.ExPreInstall()))
                {
                    var testComponent = new TestComponent
                    {
                        Id = tool.Id,
                        Instructions = tool.Instructions,
                        Description = tool.Description,
                        Name = tool.ToolName,
                    };

                    // An empty or null AdditionalInfo leaves the component's default value in
                    // place instead of copying the empty string.
                    if (!String.IsNullOrEmpty(tool.AdditionalInfo))
                    {
                        testComponent.AdditionalInfo = tool.AdditionalInfo;
                    }

                    // Lazy filter per tool; it is re-evaluated for every instance below and again
                    // for LastResult.
                    var toolRecords = records?.Where(t => t.Id == tool.Id);

                    testComponent.State = (staged.Any(u => u == tool.Id)) ? State.Staged : State.NotStaged;
                    foreach (var instance in tool.Instances)
                    {
                        var testInstanceComponent = new TestInstanceComponent { Id = instance };

                        // A record with a null Instance counts for every instance of the tool; for
                        // instances A and B with records (A, earlier) and (null, later), both A
                        // and B take the later record.
                        var results = toolRecords?.Where(t => t.Instance == null || t.Instance.Equals(instance)).OrderByDescending(r => r.StartTime);
                        HistoryRecord record = results?.FirstOrDefault();

                        // With no matching record the instance shows NotRun, and ErrorCode and
                        // FailureId stay null.
                        testInstanceComponent.State = record?.Result ?? State.NotRun;
                        testInstanceComponent.ErrorCode = record?.ErrorCode;
                        testInstanceComponent.FailureId = record?.FailureId;
                        testComponent.Instances.Add(testInstanceComponent);
                    }

                    // LastResult ignores instances and takes the newest record of the tool as a
                    // whole, or NotRun when there is none.
                    testComponent.LastResult = toolRecords?.OrderByDescending(r => r?.StartTime).FirstOrDefault()?.Result ?? State.NotRun;

                    testGroupComponent.Tools.Add(testComponent);
                }

                // Groups whose tools were all filtered out are left out of the response.
                if (testGroupComponent.Tools.Count() > 0)
                {
                    testGroupComponents.Add(testGroupComponent);
                }
            }

            return Ok(testGroupComponents);
        }

        [HttpGet]
        [Route("api/supportedtests")]
        public IActionResult SupportedTests()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Only this action checks the injected objects for null, answering 400 instead of
            // failing further down.
            if (framework == null || director == null)
            {
                return BadRequest("framework.Director is null");
            }

            var supportedtests = new List<string>();

            foreach (var group in director.ToolGroups())
            {
                // Null groups or groups without a tool list are skipped rather than stopping the
                // listing.
                if (group?.Tools == null)
                {
                    continue;
                }

                foreach (var tool in group.Tools.Select(t => t.Tool).Where(t => t.ExPreInstall()))
                {
                    supportedtests.Add(tool.Id.ToString());
                }
            }

            // Distinct removes ids repeated across groups; the sequence is evaluated when the
            // response is written.
            return Ok(supportedtests.Distinct());
        }

        [HttpPut("api/stage/{id}")]
        public IActionResult Stage(Guid id)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // The value returned by framework.Stage becomes the 201 response body.
            return Created("", framework.Stage(id));
        }

        [HttpPut("api/instance/{id}/{instance}")]
        public IActionResult Instance(Guid id, string instance)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // The instance name arrives URL-encoded in the route, so %20 becomes a space and a
            // plus sign also decodes to a space before it is stored.
            instance = HttpUtility.UrlDecode(instance);
            framework.Tool(id).Instance = instance;
            return Created("", null);
        }

        [HttpPut("api/unstage/{id}")]
        public IActionResult UnStage(Guid id)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Clears the chosen instance before unstaging, so a later Stage starts without a
            // previously selected instance.
            framework.Tool(id).Instance = null;
            return Created("", framework.UnStage(id));
        }

        [HttpPut("api/execute")]
        public IActionResult Execute()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            framework.Execute();
            return Created("", null);
        }

        [HttpPut("api/execute/{durationms}")]
        public IActionResult Execute(int durationms)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // The route value is milliseconds, so 1500 becomes a run duration of 1.5 seconds.
            framework.Execute(TimeSpan.FromMilliseconds(durationms));
            return Created("", null);
        }

        /// <summary>
        /// Gets the localized System Info
        /// Can be sent over the wire
        /// </summary>
        /// <returns>returns the localized System Info</returns>
        [HttpGet("api/systemInfo")]
        public IActionResult GetSystemInfo()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Returns the localized view of the singleton's system data, while the
            // systemInformation route returns the singleton itself.
            return Ok(SystemInfo.Instance.LocalizedSystemInfo);
        }

        /// <summary>
        /// Gets the System Info
        /// Can be sent over the wire
        /// </summary>
        /// <returns>returns the External System Info</returns>
        [HttpGet("api/systemInformation")]
        public IActionResult GetSystemInformation()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            return Ok(SystemInfo.Instance);
        }

        [HttpGet("api/history")]
        public IActionResult GetHistory()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }
            // Each record is cast to HistoryRecord2 and wrapped for display; the projection runs
            // lazily during serialization, and a missing history gives a null body.
            var records = framework.History?.Records.Select(r => new DisplayedHistoryRecord2((HistoryRecord2)r));
            return Ok(records);
        }

        [HttpGet("api/history/{starttime}")]
        public IActionResult GetHistory(string starttime)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            try
            {
                DateTime test;
                // An unparsable start time gives 400 before any history is touched.
                if (!DateTime.TryParse(starttime, out test))
                {
                    return BadRequest();
                }
                // Builds an inclusive window of five seconds either side, so 10:00:00 matches
                // records started from 09:59:55 through 10:00:05.
                DateTime begin = test.AddSeconds(-5);
                DateTime end = test.AddSeconds(5);
                var results = framework.History?.Records
                    .Where(history => history.StartTime >= begin && history.StartTime <= end);

                return Ok(results);
            }
            catch (Exception e)
            {
                // Exceptions raised inside this block become 404 with the exception message as
                // body.
                return NotFound(e.Message);
            }
        }

        [HttpGet("api/logdata/{id}/{from}/{to}")]
        public IActionResult LogData(Guid id, string from, string to)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            DateTime start;
            if (!DateTime.TryParse(from, out start))
            {
                return BadRequest();
            }

            DateTime finish;
            if (!DateTime.TryParse(to, out finish))
            {
                return BadRequest();
            }

            // A record qualifies only when it lies entirely inside the range: it must start at or
            // after from and stop at or before to.
            var records = framework.History?.Records.Where(history => history.Id == id && history.StartTime >= start && history.StopTime <= finish);
            var logs = CreateLogs(records);

            return Ok(logs);
        }

        [HttpGet("api/logdata/{id}/{instance}/{from}/{to}")]
        public IActionResult LogData(Guid id, string instance, string from, string to)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            DateTime start;
            if (!DateTime.TryParse(from, out start))
            {
                return BadRequest();
            }

            DateTime finish;
            if (!DateTime.TryParse(to, out finish))
            {
                return BadRequest();
            }

            // Instance names are compared with ==, which is exact and case-sensitive, so records
            // with a null instance are excluded here.
            var records = framework.History?.Records.Where(history => history.Id == id && history.Instance == instance && history.StartTime >= start && history.StopTime <= finish);
            var logs = CreateLogs(records);

            return Ok(logs);
        }

        [HttpGet("api/logdata/{id}")]
        public IActionResult LogData(Guid id)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            var records = framework.History?.Records.Where(hr => hr.Id == id);
            // No history or no matching record gives an empty array, whereas the latest variant
            // answers an empty string.
            if (records == null || records.Any() == false)
            {
                return Ok(Enumerable.Empty<string>());
            }

            // One LogData entry per record, in the order the history holds them.
            var ret = records.Select(o => o.LogData);
            return Ok(ret);
        }

        [HttpGet("api/logdata/{id}/latest")]
        public IActionResult LogDataLatest(Guid id)
        {

            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            var records = framework.History?.Records.Where(hr => hr.Id == id);
            if (records == null || records.Any() == false)
            {
                return Ok("");
            }

            // Picks the record with the greatest StartTime; ties are resolved by the ordering of
            // the history itself.
            var result = records.OrderByDescending(hr => hr.StartTime).FirstOrDefault();
            if (result == null)
            {
                return Ok("");
            }

            return Ok(result.LogData);
        }

        [HttpGet("api/html/{id}")]
        public IActionResult html(Guid id)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // An unknown id yields a null tool and so a 200 with no content body; the javascript
            // route behaves the same.
            return Ok(framework.Tool(id)?.GuiHtml);
        }

        [HttpGet("api/javascript/{id}")]
        public IActionResult javascript(Guid id)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            return Ok(framework.Tool(id)?.GuiJavascript);
        }

        [HttpPost("api/login/{agent}/{cso}")]
        public IActionResult Login(string agent, string cso)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // The session identifiers are stored on the framework first and then passed to the CSV
            // logger, so each session's log files carry the agent and cso values.
            framework.CSOSession = cso;
            framework.AgentSession = agent;
            IToolFramework impl = framework;
            IPlatform platform = framework.Platform;
            ISystemInfo system = SystemInfo.Instance;
            IToolFramework toolFramework = framework;

            // The localized system info is not a constructor dependency, so it is resolved from
            // the request's service provider and required to be registered.
            ILocalizedSystemInfo localizedSystemInfo = HttpContext.RequestServices.GetRequiredService<ILocalizedSystemInfo>();
            var loggers = new List<ILogWriter>
            {
                new HTMLLogger(framework.Platform, localizedSystemInfo, SystemInfo.Instance, localize, framework),
                new CEEmentLogger(framework.Platform, SystemInfo.Instance, localize),
                new CSVLogger(framework.Platform, SystemInfo.Instance,agent, cso),
            };
            // Replaces any existing history with a new one built on these three loggers, so later
            // history and log endpoints see only what this history holds.
            impl.History = new BackgroundInit<IHistory>(History2.Create(platform, localizedSystemInfo, system, toolFramework, localize, HttpContext.RequestServices, loggers));

            // Answers 202 Accepted with no body once the new history has been assigned.
            return Accepted("", null);
        }

        [HttpPost("api/PopWebPageAudioMicrophoneTroubleshooting")]
        public IActionResult PopWebPageAudioMicrophoneTroubleshooting()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/ish_1659562-1439556-16");
        }

        [HttpPost("api/PopWebPageAudioMicrophoneProblems")]
        public IActionResult PopWebPageAudioMicrophoneProblems()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c03421813");
        }

        [HttpPost("api/PopWebPageAudioNoSoundFromComputer")]
        public IActionResult PopWebPageAudioNoSoundFromComputer()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c05112033");
        }

        [HttpPost("api/PopWebPageAudioNoSoundFromSpeakers")]
        public IActionResult PopWebPageAudioNoSoundFromSpeakers()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c04973149");
        }

        [HttpPost("api/PopWebPageKbdTroubleshooting")]
        public IActionResult PopWebPageKbdTroubleshooting()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c03738933");
        }

        [HttpPost("api/PopWebPageWiredKbdTroubleshooting")]
        public IActionResult PopWebPageWiredKbdTroubleshooting()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c03460546");
        }

        [HttpPost("api/PopWebPageWirelessKbdTroubleshooting")]
        public IActionResult PopWebPageWirelessKbdTroubleshooting()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c00006821");
        }

        [HttpPost("api/PopWebPageTroubleshootingMouseProblems")]
        public IActionResult PopWebPageTroubleshootingMouseProblems()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c03385353");
        }

        [HttpPost("api/PopWebPageWirelessKeyboardAndMouseConnectionIssues")]
        public IActionResult PopWebPageWirelessKeyboardAndMouseConnectionIssues()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c00006821");
        }

        [HttpPost("api/PopWebPageWebcamDocuments")]
        public IActionResult PopWebPageWebcamDocuments()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/document/c03430151");
        }

        [HttpPost("api/PopWebPagePrivacyStatement")]
        public IActionResult PopWebPagePrivacyStatement()
        {
            return RedirectToUrl("https://www8.vendor.example/us/en/privacy/privacy.html");
        }

        /// <summary>
        /// Redirect to URL
        /// </summary>
        /// <returns></returns>
        [HttpPost("api/contactHpSupport")]
        public IActionResult ContactHpSupport()
        {
            return RedirectToUrl("https://support.vendor.example/us-en/eas/failureid");
        }

        /// <summary>
        /// Redirect to URL
        /// </summary>
        /// <returns></returns>
        [HttpPost("api/browseIxtaRixWebsite")]
        public IActionResult BrowseIxtaRixWebsite()
        {
            return RedirectToUrl("https://www.vendor.example/go/techcenter/PCDiags");
        }

        /// <summary>
        /// Every PopWebPage, support and website endpoint delegates here, so the authorization
        /// check for them lives only in this method.
        /// </summary>
        private IActionResult RedirectToUrl(string url)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Process.Start runs on the machine hosting the service, not in the caller's browser;
            // the action returns 202 without waiting for the result.
            Process.Start(url);

            return Accepted("", null);
        }

        /// <summary>
        /// Submists warranty code for a specific test
        /// </summary>
        /// <param name="failureId">Failure id</param>
        /// <param name="testId">test id</param>
        /// <returns></returns>
        [HttpPut("api/submitwarrantycode")]
        public IActionResult SubmitWarrantyCode([FromQuery] string failureId, [FromQuery] string testId)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Upper-casing first lets lowercase ids pass the validation, which accepts only A to Z
            // and digits.
            failureId = failureId.ToUpper();
            if (!IsValidFailureIdFormat(failureId))
            {
                return BadRequest("Invalid FailureId format");
            }

            // Either a section URL for two specific tests or the general warranty URL; null or
            // empty aborts with 400.
            var getWarrantyCode = GetWarrantyCodeUrl(failureId, testId);
            if (string.IsNullOrEmpty(getWarrantyCode))
            {
                return BadRequest("Invalid warranty code");
            }

            // Opens the warranty URL on the host machine, then answers 201 with no body.
            Process.Start(getWarrantyCode);

            return Created("", null);
        }

        /// <summary>
        /// Gets the QR code based on failure ID
        /// </summary>
        /// <param name="failureId">Failure Id</param>
        /// <param name="testId">test id</param>
        /// <returns>the actual url</returns>
        [HttpGet("api/qrcode")]
        public IActionResult GetQRCode([FromQuery] string failureId, [FromQuery] string testId)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }
            failureId = failureId.ToUpper();
            if (!IsValidFailureIdFormat(failureId))
            {
                return BadRequest("Invalid failure id");
            }

            var getWarrantyCode = GetWarrantyCodeUrl(failureId, testId);
            if (string.IsNullOrEmpty(getWarrantyCode))
            {
                return BadRequest("Invalid warranty code");
            }

            // Encodes the full warranty URL into the QR image, so scanning it leads to the same
            // address that the warrantycode route returns.
            var qr = GetQrCodeImage(getWarrantyCode);
            if (qr == null)
            {
                return BadRequest("Cannot create qr code image");
            }

            string imgBase64String = ImageToString(qr);
            if (String.IsNullOrEmpty(imgBase64String))
            {
                return BadRequest("Cannot create qr code image string");
            }

            // Prefixing the base64 GIF with a data URI header lets the UI use the string directly
            // as an image source.
            return Ok(("data:image/gif;base64," + imgBase64String));
        }

        /// <summary>
        /// Gets the Warranty Code generated by commondaty tracking
        /// </summary>
        /// <param name="failureId">Failure Id</param>
        /// <param name="testId">test id</param>
        /// <returns>the actual url</returns>
        [HttpGet("api/warrantycode")]
        public IActionResult GetWarrantyCode([FromQuery] string failureId, [FromQuery] string testId)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            failureId = failureId.ToUpper();
            if (!IsValidFailureIdFormat(failureId))
            {
                return BadRequest("Invalid FailureId format");
            }

            var getWarrantyCode = GetWarrantyCodeUrl(failureId, testId);
            if (string.IsNullOrEmpty(getWarrantyCode))
            {
                return BadRequest("Invalid warranty code");
            }

            // Returns the URL text without opening it, unlike submitwarrantycode.
            return Ok(getWarrantyCode);
        }

        private bool IsValidFailureIdFormat(string failureId)
        {
            // e.g. RLUSALSUFO-186932-GY48RV-PF4H40-YA8S00-CMM8MQ
            string groupPattern = "[A-Z0-9]{6,6}";
            // The pattern is four groups of exactly six upper-case letters or digits joined by
            // hyphens.
            string pattern = String.Format("{0}-{0}-{0}-{0}", groupPattern);
            // Match is not anchored, so any substring may satisfy it; in the sample id the first
            // group has ten characters, the scan fails at the start and succeeds from ALSUFO,
            // which is followed by three valid groups.
            Match match = new Regex(pattern).Match(failureId);
            return match.Success;
        }

        private string GetWarrantyCodeUrl(string failureId, string testId)
        {
            try
            {
                // Only these two test ids get a test-specific URL, and the comparison ignores
                // case; every other test id falls through to the general URL.
                if (testId.Equals("A088469F-B159-4D7E-B4F9-0F1ED77A95AF", StringComparison.InvariantCultureIgnoreCase) ||
                    testId.Equals("B088469F-B159-4D7E-B4F9-0F1ED77A95AA", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Guid.Parse throws on a malformed test id, which the empty catch absorbs, so
                    // the general URL is used instead.
                    HistoryRecord record = GetLatestRecord(Guid.Parse(testId), failureId);
                    if (record != null)
                    {
                        // The section URLs come from the failure id, the system data and the
                        // metadata of the newest record carrying that failure id.
                        var urls = CommodityTracking.GetSectionUrls(failureId, SystemInfo.Instance, record.MetaData);
                        if (urls != null)
                        {
                            // A non-null but empty list returns null here, which callers reject as
                            // an invalid warranty code rather than falling back.
                            return urls.FirstOrDefault();
                        }

                    }
                }
            }
            catch
            {
            }

            // Reached when the test id does not match, no record is found, no URL list comes back,
            // or anything above throws.
            return GetWarrantyCodeUrl(failureId);
        }

        private string GetWarrantyCodeUrl(string failureId)
        {
            string warrantyUrl = @"https://www.vendor.example/embed/uefiwin";
            var webParams = new List<KeyValuePair<string, string>>();
            string origin = "HpHwDiag";
            var info = SystemInfo.Instance.SystemInformation;
            // Parameters keep this order in the query string; keys are written as is and only
            // values are escaped.
            webParams.Add(new KeyValuePair<string, string>("failureId", failureId));
            webParams.Add(new KeyValuePair<string, string>("productNo", SystemInfo.Instance.Product));
            webParams.Add(new KeyValuePair<string, string>("origin", origin));
            // Only the first space-separated token of the installed OS version is sent, so
            // "10.0.19045 Build" becomes 10.0.19045.
            webParams.Add(new KeyValuePair<string, string>("OSversion", info.InstalledOSVersion.Split(' ')[0]));
            webParams.Add(new KeyValuePair<string, string>("OSbuild", info.BuildVersion));
            webParams.Add(new KeyValuePair<string, string>("DiagVersion", GetDiagVersion()));
            var querystringParams = new List<string>();
            // Uri.EscapeDataString percent-encodes each value, so a space becomes %20, and it
            // throws ArgumentNullException on a null value.
            webParams.ForEach(wp => { querystringParams.Add(wp.Key + "=" + Uri.EscapeDataString(wp.Value)); });
            var requestParams = string.Join("&", querystringParams.ToArray());
            // The result is the base address, a question mark and the joined pairs, such as
            // failureId=...&productNo=...&origin=....
            var url = warrantyUrl + "?" + requestParams;
            return url;
        }

        [HttpGet("api/hasInternetConnection")]
        public IActionResult HasInternetConnection()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            try
            {
                // Connectivity is judged by opening a fixed public web address; any exception,
                // such as a DNS or network failure, answers false rather than an error.
                using (WebClient client = new WebClient())
                using (Stream stream = client.OpenRead("http://www.microsoft.com"))
                {
                    return Ok(stream.CanRead);
                }
            }
            catch
            {
                return Ok(false);
            }
        }

        [HttpGet("api/settings")]
        public IActionResult GetSettings()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Returns the settings object held in memory, which PostSettings does not update.
            return Ok(settings);
        }

        [HttpPost("api/firetestevent/{id}")]
        public IActionResult FireTestEvent(Guid id, [FromBody] string data)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // The raw body string is passed to the framework together with the test id, and the
            // action answers 202.
            framework.FireTestEvent(id, data);

            return Accepted("", null);
        }

        [HttpPost("api/trace")]
        public IActionResult FireTrace([FromBody] ITraceData trace)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            framework.FireTraceEvent(trace);
            return Accepted("", null);
        }

        [HttpPost("api/settings")]
        public IActionResult PostSettings([FromBody] Settings settings)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            try
            {
                // The parameter shadows the field, so the incoming object is serialized while
                // this.settings supplies only the target file name; any write failure still
                // answers 202 but with false.
                string json = JsonConvert.SerializeObject(settings);
                System.IO.File.WriteAllText(this.settings.FileName, json);
                return Accepted("", true);
            }
            catch (Exception)
            {
                return Accepted("", false);
            }
        }

        [HttpPost("api/logException")]
        public IActionResult LogException([FromBody] UiException ex)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Reports UI errors through the framework's exception event with a fixed source label;
            // nothing is raised when the framework is null.
            framework?.FireExceptionRaised("User Interface", ex.Message);
            return Accepted("", null);
        }

        [HttpPut("api/abort")]
        public IActionResult Abort()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Abort, Cancel and UnInstall use null-conditionals, so with no framework they do
            // nothing and still answer 201.
            framework?.Abort();
            return Created("", null);
        }


        [HttpPut("api/cancel")]
        public IActionResult Cancel()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            framework?.Cancel();
            return Created("", null);
        }

        [HttpPut("api/uninstall")]
        public IActionResult UnInstall()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            framework?.ToolLoader?.UnInstall();
            return Created("", null);
        }

        [HttpGet("api/logfile/{id}")]
        public IActionResult GetLogFile(Guid id)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // HTML-encodes the log text so markup in it is shown literally, for example < becomes
            // &lt;.
            return Ok(HttpUtility.HtmlEncode(framework.LogFile(id)));
        }

        [HttpGet("api/hpsaisinstalled")]
        public IActionResult DordalioIsInstalled()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            return Ok(DORDALIO.IsInstalled());
        }

        [HttpGet("api/isrunningasuwp")]
        public IActionResult IsRunningAsUWP()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            return Ok(framework.Platform.IsRunningAsUWP);
        }

        [HttpPost("api/sendfeedback")]
        public IActionResult SendFeedback([FromQuery] string helpful, [FromQuery] string message, [FromQuery] string subcontext = "Home")
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }


            // The default value only applies when the query key is absent; an empty subcontext is
            // replaced here.
            if (string.IsNullOrEmpty(subcontext))
            {
                subcontext = "Home";
            }

            string mainR = "1";
            string subR = "1";

            // The mapping is case-sensitive: Yes gives 1/1, No gives 2/1, NotSure gives 2/5, and
            // any other value including null falls back to 1/1.
            switch (helpful)
            {
                case "Yes":
                {
                    mainR = "1";
                    subR = "1";
                    break;
                }

                case "No":
                {
                    mainR = "2";
                    subR = "1";
                    break;
                }
                case "NotSure":
                {
                    mainR = "2";
                    subR = "5";
                    break;
                }
                default:
                {
                    mainR = "1";
                    subR = "1";
                    break;
                }
            }

            var feedback = new CustomerFeedback();
            //attributes
            feedback.SessionId = GetSessionID();
            // The first product UUID reported by WMI, or null when none is returned.
            feedback.UUID = WmiBase.GetComputerSystemProductUuids().FirstOrDefault();
            feedback.Dordalio = DORDALIO.GetVersion();
            //LP - divify from what was the launch point
            feedback.LP = GetLaunchPoint();

            feedback.OS = DORDALIO.GetOSVersion();//~win8.1
            feedback.Pn = SystemInfo.Instance.SystemInformation.ProductId;//DD002UA#ABA
            //Line of business
            feedback.Pl = "AN";
            feedback.Pname = SystemInfo.Instance.SystemInformation.Model;
            //manufacturer
            feedback.Mfr = DORDALIO.GetManufacturer();
            //COUNTRY (see Country codes below)
            feedback.Cc = new System.Globalization.RegionInfo(System.Globalization.CultureInfo.CurrentCulture.LCID).TwoLetterISORegionName; //US
            //Languages (see Language codes below)
            feedback.Lc = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            //MAINTOPIC CODE \r\n1 - SATISFIED \r\n2 - DISSATISFIED
            feedback.MainR = mainR;
            //SUBTOPIC CODE \r\n1 - NO COMPLAINT \r\n5 - OTHER
            feedback.SubR = subR;
            //REASON
            feedback.Reason = "";
            // Context carries this fixed value, and subcontext below is prefixed with the same
            // value.
            feedback.Context = "DORLABEX";
            //COMMENTS
            feedback.Comments = message;
            //DISTRIBUTION LIST \r\n1 - YES \r\n2 - NO
            feedback.Fusion = "";
            feedback.appVer = GetDiagVersion();
            // The label joins the fixed context and the caller's subcontext, so Home becomes
            // DORLABEX - Home.
            feedback.subcontext = "DORLABEX" + " - " + subcontext;
            bool isFeedBackSent = HpHelpAndSupportClient.SendCustomerFeedback(feedback);
            // A false return from the send call answers 400, a true one 202.
            return isFeedBackSent ? Accepted("", null) : (IActionResult)BadRequest();
        }

        /// <summary>
        /// Gets the launch point. Returns "0" if none is set
        /// </summary>
        /// <returns>launch point</returns>
        private string GetLaunchPoint()
        {
            // The CommandLine value wins over the OcfCommandLine value; with 0 and 7 respectively
            // the result is 7, and with both at 0 it is 0.
            if (CommandLine.LaunchPoint != 0)
            {
                return CommandLine.LaunchPoint.ToString();
            }

            if (OcfCommandLine.LaunchPoint != 0)
            {
                return OcfCommandLine.LaunchPoint.ToString();
            }

            return "0";
        }


        /// <summary>
        /// Gets the SessionID of client. Returns a new Guid if none is set
        /// </summary>
        /// <returns>SessionID</returns>
        private string GetSessionID()
        {
            // Same precedence as the launch point; without either value a new Guid is made on each
            // call, so separate feedback posts get different session ids.
            if (!string.IsNullOrEmpty(CommandLine.SessionID))
            {
                return CommandLine.SessionID;
            }

            if (!string.IsNullOrEmpty(OcfCommandLine.SessionID))
            {
                return OcfCommandLine.SessionID;
            }
            return System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// generate diagnostics version as major.minor.patch level
        /// </summary>
        /// <returns></returns>
        private string GetDiagVersion()
        {
            //get diagnostics version
            var info = systemInfo.ApplicationVersion;
            // Major 2, Minor 5 and PatchLevel 3 give 2.5.3; sprint and build data are left out,
            // unlike the detailed Version output.
            return string.Format("{0}.{1}.{2}", info.Major, info.Minor, info.PatchLevel);
        }

        private HistoryRecord GetLatestRecord(Guid id, string failureId)
        {
            // The failure id must match exactly with ==, which is why callers upper-case it before
            // looking records up.
            var records = framework.History?.Records.Where(hr => hr.Id == id && hr.FailureId == failureId);
            if (records == null || records.Any() == false)
            {
                return null;
            }

            var result = records.OrderByDescending(hr => hr.StartTime).FirstOrDefault();
            if (result == null)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Send Event based on legacy sureask results
        /// </summary>
        /// <param name="level">level of Event to be sent information|warning|error</param>
        /// <param name="source">source to be added as the first parameter for eventid</param>
        /// <param name="accepted">if the disclaimer was accepted</param>
        /// <param name="messages">additional messages sent to eventlog</param>
        /// <returns></returns>
        [HttpPost("api/PrivacyDisclaimerEvent")]
        public IActionResult SendEvent([FromQuery]string level, [FromQuery]string source, [FromQuery]bool accepted, [FromBody] string[] messages)
        {
            // Maps the accepted flag to one of two event ids and delegates; authorization is
            // checked inside the delegate, under its own route.
            EventLoggerInstanceId eventId = accepted ? EventLoggerInstanceId.DisclaimerAccepted : EventLoggerInstanceId.DisclaimerDeclined;
            return SendEvent(level, source, eventId, messages);
        }

        /// <summary>
        /// Send Event
        /// </summary>
        /// <param name="level">level of Event to be sent information|warning|error</param>
        /// <param name="source">source to be added as the first parameter for eventid</param>
        /// <param name="eventId">eventid based on eventid number</param>
        /// <param name="messages">additional messages sent to eventlog</param>
        /// <returns></returns>
        [HttpPost("api/sendevent")]
        public IActionResult SendEvent([FromQuery]string level, [FromQuery]string source, [FromQuery]EventLoggerInstanceId eventId, [FromBody] string[] messages)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Each call creates a logger for the fixed event source name, which is shared by all
            // levels.
            var eventLogger = new EventLogger("IXVEVO Diagnostics");

            // Only the exact lowercase strings information, warning and error are accepted;
            // anything else answers 400 and logs nothing.
            switch (level)
            {
                case "information":
                    eventLogger.Information(source, (long)eventId, messages);
                    break;
                case "warning":
                    eventLogger.Warning(source, (long)eventId, messages);
                    break;
                case "error":
                    eventLogger.Error(source, (long)eventId, messages);
                    break;
                default: return BadRequest("Invalid Level");
            }
            return Accepted();
        }

        /// <summary>
        /// Generates qr code image based on failure id
        /// </summary>
        /// <param name="text">input string for the qr code image</param>
        /// <returns>Qr code image</returns>
        private static System.Drawing.Image GetQrCodeImage(string text)
        {
            // The error correction and encode mode use their enum defaults, with a scale factor of
            // 3.
            return BarcodeDrawFactory.CodeQr.Draw(text, new BarcodeMetricsQr()
            {
                ErrorCorrection = default(QrErrorCorrection),
                EncodeMode = default(QrEncodeMode),
                Scale = 3
            });
        }

        /// <summary>
        /// Converts image to base64 string
        /// </summary>
        /// <param name="image">input image for the qr code image</param>
        /// <returns>string of base64</returns>
        private static string ImageToString(Image image)
        {

            // A null image gives an empty string, which GetQRCode then turns into a 400.
            if (image == null)
            {
                return string.Empty;
            }

            MemoryStream ms = new MemoryStream();
            // The whole image is written into memory as GIF so that it matches the data URI header
            // built in GetQRCode.
            image.Save(ms, ImageFormat.Gif);
            ms.Position = 0;
            byte[] arrayImage = ms.ToArray();
            return Convert.ToBase64String(arrayImage);
        }

        /// <summary>
        /// Get Pass Id
        /// </summary>
        /// <param name="id">test id</param>
        /// <returns>Generated pass id</returns>
        [HttpGet("api/passid/{id}")]
        public IActionResult GetPassId(Guid id)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // The empty Guid is rejected up front, so no pass id is calculated for it.
            if (id == Guid.Empty)
            {
                return BadRequest("Provide valid test ID");
            }
            // The pass id is derived from the test id, the OfficialWindows app type and the
            // major.minor.patch version, so it changes when the version changes.
            string passId = PassID.CalculatePassID(id, PassID.AppType.OfficialWindows, GetDiagVersion());
            if (string.IsNullOrEmpty(passId))
            {
                return BadRequest(String.Format("Cannot generate Pass ID for test ID {0}", id));
            }
            return Ok(passId);
        }

        /// <summary>
        /// Creates a collection of strings from the log
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        private static IEnumerable<string> CreateLogs(IEnumerable<HistoryRecord> records)
        {
            // An iterator: nothing runs until the caller enumerates, which for the log endpoints
            // happens when the response is serialized, and each record yields one string.
            foreach (var rec in records)
            {
                var sb = new StringBuilder();
                var v2 = rec as HistoryRecord2;
                if (v2 != null)
                {
                    // HistoryRecord2 entries get their formatted summary and a separator line
                    // before the raw log; other records contribute only LogData.
                    sb.Append(v2.ToLog());
                    sb.AppendLine("==================================================");
                }
                sb.AppendLine(rec.LogData);
                yield return sb.ToString();
            }
        }
    }
}
