/*
 * Runs an interactive driver check inside the tool framework. ExExecute resets the per-run state,
 * sends an opening report to the UI and then awaits the base test loop, while GuiEventReceived
 * reacts to JSON messages from the UI. Depending on a message's description, the test reports
 * network and driver status, installs all or a chosen subset of the discovered drivers through COM
 * objects created by ProgID, or simply passes. Passing and cancelling both end the tool through
 * FrameworkContext.CancelTool, and the flags they leave behind feed the result metadata. The
 * nested LocalizedContent holds per-language text tables, which are read by reflection, and the
 * static helpers map a culture onto one of those tables.
 */
using Diagnostics;
using Newtonsoft.Json;
using StringTables;
using System.Net.NetworkInformation;
using System.Text;

namespace WelroLia
{
    /// <summary>
    /// Holds all per-run state in the instance fields below. ExExecute is where the log buffer and
    /// the result flags are reset, so anything logged for a run before ExExecute starts is
    /// discarded. GuiEventReceived then changes those flags through Pass or CancelTest. The
    /// discovered-driver data is never held here; it is always read through the background
    /// initializer passed to the constructor.
    /// </summary>
    public class DriverTest : ToolFrameworkPackage.InteractiveTestBase
    {
        #region Constants and Fields

        /// <summary>
        /// Set to true only by Pass, and cleared by ExExecute at the start of a run and by
        /// CancelTest. ResultMetaData reads its current value each time the metadata is built.
        /// </summary>
        private bool IsTestPassed;
        /// <summary>
        /// Set together with IsTestPassed in Pass. Pass ends the tool through the same CancelTool
        /// call that CancelTest uses, so IsCancelled is still true after a pass. This flag,
        /// together with IsTestPassed, is what lets the result metadata tell a passing run from a
        /// cancelled one.
        /// </summary>
        private bool ForceCancelToPass;
        /// <summary>
        /// Assigned once in the constructor from the framework's GUID source and returned unchanged
        /// by Id.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// Backing field for Invariant. It stays null until that property is first read, and after
        /// that it is never replaced.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Backing field for Localized. It is created on first read with whatever Localize context
        /// the test has at that moment, and it is kept for the life of the instance.
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// This field is static, so every DriverTest instance shares it. GetDefaultLanguage fills
        /// it once from the current culture, and later calls return the cached value even if the
        /// culture changes in the meantime.
        /// </summary>
        private static string defaultLanguage;

        #endregion Constants and Fields

        #region Properties

        /// <summary>
        /// Internet is required.
        /// </summary>
        public override bool InternetRequired => true;

        /// <summary>
        /// ID of the test.
        /// </summary>
        public override Guid Id => id;

        /// <summary>
        /// Sent as DeviceType in the opening report that ExExecute fires at the start of every run.
        /// The property is virtual, so a subclass can announce a different device type without
        /// changing ExExecute.
        /// </summary>
        public virtual string Type { get; } = StringTable.aM();

        /// <summary>
        /// Defaults to TimeSpan.MinValue, the most negative value TimeSpan can hold. The property
        /// is virtual and settable, so a host or a subclass can replace it.
        /// </summary>
        public virtual TimeSpan MinimumEventPeriod { get; set; } = TimeSpan.MinValue;

        /// <summary>
        /// Disabling auto close after test completed.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {

        }
        /// <summary>
        /// Empty virtual hook. Calling it on DriverTest itself has no effect; only an overriding
        /// subclass gives it behaviour.
        /// </summary>
        public virtual void FireInitialEvent()
        {

        }

        /// <summary>
        /// Pre-install step that does no work of its own.
        /// </summary>
        public override bool ExPreInstall()
        {
            // Always reports success, so this step never stops the framework on this test's
            // account.
            return true;
        }


        /// <summary>
        /// Populate results data.
        /// </summary>
        protected override ToolFrameworkPackage.IResultMetaData ResultMetaData => new DriverResultMetaData(IsTestPassed, IsCancelled, DriverResultMetaData.ToolName.Driver, ForceCancelToPass);

        /// <summary>
        /// The value is not cached in this class. Every read goes back through
        /// _backgroundInit.Instance, which is the same initializer that InstallDrivers
        /// re-initializes after an install. For that reason, callers that need a stable set within
        /// one operation should read it once and keep the result.
        /// </summary>
        public ToolFrameworkPackage.IInstanceDictionary<DriverInformation> DiscoveredDrivers => _backgroundInit.Instance.Result.Discovered;


        /// <summary>
        /// Supplied by the constructor and never replaced. It is the only source of
        /// DiscoveredDrivers and the object that is re-initialized at the end of every
        /// InstallDrivers call.
        /// </summary>
        private ToolFrameworkPackage.BackgroundInit<DriverDiscovery> _backgroundInit { get; }
        #endregion Properties

        #region Constructor

        /// <summary>
        /// Both collaborators are needed up front. The GUID source is used immediately to fix Id,
        /// and the background initializer is stored for every later driver lookup and for
        /// re-initialization.
        /// </summary>
        public DriverTest(ToolFrameworkPackage.IToolGuids guids, ToolFrameworkPackage.BackgroundInit<DriverDiscovery> backgroundInit)
        {
            // The GUID lookup is keyed on the runtime type name, so a subclass asks for the GUID
            // of its own class name rather than for DriverTest's. Renaming a class therefore
            // changes the key that is passed to GetGuid.
            id = guids.GetGuid(this.GetType().Name);
            // Stored without a null check. A null initializer would only surface on the first read
            // of DiscoveredDrivers or at the end of an install.
            _backgroundInit = backgroundInit;

        }

        #endregion Constructor

        /// <summary>
        /// Collects the text passed to LogMsg and writes it to the framework log as one entry at
        /// the end of ExExecute. The field initializer only matters for LogMsg calls made before
        /// the first ExExecute, because ExExecute replaces this builder at the start of every run.
        /// </summary>
        StringBuilder logMsg = new StringBuilder();
        /// <summary>
        /// Starts as true and is set to true again at the start of every run and by CancelTest. No
        /// code in this class sets it to false, so the outcome of a run is carried by IsTestPassed
        /// and ForceCancelToPass rather than by this flag.
        /// </summary>
        private bool IsCancelled = true;
        /// <summary>
        /// Starts empty. The same list object is returned by Instances on every read, so anything a
        /// caller adds stays visible to later reads and to every other caller.
        /// </summary>
        private readonly List<string> instances = new List<string>();

        /// <summary>
        /// Exposes the list object itself rather than a copy.
        /// </summary>
        public override List<string> Instances => instances;

        /// <summary>
        /// Prepares the per-run state and sends the opening report, then awaits the base
        /// implementation with the arguments unchanged and returns its result untouched. The log
        /// text gathered through LogMsg is written only after the base call has completed, so
        /// messages logged by GUI events before that point end up in the same single entry.
        /// </summary>
        public override async Task<ToolFrameworkPackage.ITestResult> ExExecute(TimeSpan duration, ToolFrameworkPackage.IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Only the preparation is guarded here. The base execution below runs outside this
            // try, so its exceptions are not turned into a cancel by this method.
            try
            {
                // A fresh builder for every run, so text logged in an earlier run is not written
                // again at the end of this one.
                logMsg = new StringBuilder();
                // The flags go back to their starting state: unless Pass is called later in the
                // run, the run reports as cancelled and not passed.
                this.IsTestPassed = false;
                this.ForceCancelToPass = false;
                this.IsCancelled = true;
                // First report of the run. It sends the Sz description together with this test's
                // Type before the base execution starts, so the UI learns the device type before
                // any other report arrives.
                this.FrameworkContext.FireTestDataReceived(new DriverReport
                {
                    description = StringTable.Sz(),
                    DeviceType = this.Type
                });
            }
            catch (Exception ex)
            {
                // A failure while resetting the state or sending the first report cancels the tool
                // with the exception's message. Execution still continues into base.ExExecute
                // below, because that await sits outside the try.
                this.CancelTest(ex.Message);
            }
            // Runs whether or not the preparation above succeeded. The base implementation
            // receives exactly the caller's duration, context, instance and arguments.
            var ProcessToolResult = await base.ExExecute(duration, framework, instance, commandLineArgs);
            // Writes everything LogMsg collected as one log entry. If LogMsg was never called
            // during the run, an empty string is logged.
            this.Log(this.logMsg.ToString());

            // The base result is passed back as it is; the flags set during the run reach the
            // framework only through ResultMetaData.
            return ProcessToolResult;
        }

        /// <summary>
        /// Handles one JSON message from the UI. The message's description field selects one of
        /// four actions, compared by ordinal string equality against StringTable values, and a
        /// description that matches none of them is ignored without any reply. Any exception thrown
        /// along the way, including one from JSON parsing, from a COM call or from a null message,
        /// is caught and turned into CancelTest with the exception's message.
        /// </summary>
        public override async Task GuiEventReceived(string data)
        {
            try
            {
                // The data must be JSON that fits DataEventArgs. A literal JSON null yields a null
                // object, so reading description on the next line throws, and the run ends in
                // CancelTest.
                var userInput = JsonConvert.DeserializeObject<DataEventArgs>(data);
                // A missing description field leaves this null, and null equals none of the four
                // StringTable values, so such a message is ignored.
                string description = userInput.description;
                // Detection request. The reply is one of three reports: no network, the list of
                // drivers found, or a report that no driver needs updating.
                if (description == StringTable.sA())
                {
                    // GetIsNetworkAvailable only reports whether some network interface other than
                    // loopback or tunnel is up. It does not prove that the update source can be
                    // reached, so a later install request can still fail after a positive answer
                    // here.
                    if (!NetworkInterface.GetIsNetworkAvailable())
                    {
                        // Logged before the report is sent, so the run log records why no driver
                        // list was produced.
                        this.LogMsg(StringTable.sC());

                        // No driver lookup is made without a network; the UI only receives the sc
                        // description, with no driver list and no device type.
                        this.FrameworkContext.FireTestDataReceived(new DriverReport
                        {
                            description = StringTable.sc()
                        });
                    }
                    else
                    {
                        // Logged before the lookup, so the log shows that detection began even if
                        // reading the discovered drivers throws.
                        this.LogMsg(StringTable.sD());
                        // The sequence is enumerated several times below: once by Any, once by the
                        // log join and again by whoever consumes the report. Each enumeration
                        // reads the same values collection that GetDiscoveredDriverInfos returned.
                        var drivers = this.GetDiscoveredDriverInfos();
                        // An empty discovery result takes the "nothing to update" branch. Only a
                        // non-empty one sends a driver list.
                        if (drivers.Any())
                        {

                            // Logs a header line followed by one line per driver, each rendered by
                            // its ToString. For two drivers A and B the text is the header, a
                            // newline, A, a newline, then B.
                            this.LogMsg($"{StringTable.sd()}{Environment.NewLine}{string.Join(Environment.NewLine, drivers)}");

                            // missingdrivers carries the same sequence that was just logged, so
                            // the UI is offered the drivers discovered at this moment, including
                            // any it already offered earlier.
                            this.FrameworkContext.FireTestDataReceived(new DriverReport
                            {
                                description = StringTable.sE(),
                                missingdrivers = drivers
                            });
                        }
                        else
                        {

                            // This is the text that the aY table of LocalizedContent stores under
                            // the key of DriversInstalledUpToDate, used here untranslated as a log
                            // line.
                            this.LogMsg(StringTable.Cw());

                            //let UI know drivers don't need to be updated
                            this.FrameworkContext.FireTestDataReceived(new DriverReport
                            {
                                description = StringTable.se()
                            });
                        }
                    }
                }
                else if (description == StringTable.sa())
                {
                    // Install-all request. The handler logs, records an information event,
                    // installs every discovered driver and then passes, in that order.
                    this.LogMsg(StringTable.sF());
                    // The event goes through a fire-and-forget logger, so this branch does not
                    // wait for it, and a failure while writing it does not stop the install.
                    DriverTest.LogEvent(StringTable.sf(), ToolFrameworkPackage.EventLoggerInstanceId.DriverTest, new string[] { StringTable.sF() });
                    // Returns only after download, install and rediscovery are finished. If any of
                    // these steps throws, Pass below is skipped and the catch cancels the test
                    // instead.
                    this.UpdateDrivers();
                    // Ends the tool as a pass. The installation result codes are only traced
                    // inside InstallDrivers; they do not decide between passing and cancelling.
                    this.Pass(StringTable.sG());
                }
                else if (description == StringTable.sB())
                {
                    // Install-selected request. The UI sends the chosen driver titles as a JSON
                    // array of strings in the Data field.
                    this.LogMsg(StringTable.sg());
                    // The event records the sH value, while the run log above records sg.
                    DriverTest.LogEvent(StringTable.sf(), ToolFrameworkPackage.EventLoggerInstanceId.DriverTest, new string[] { StringTable.sH() });
                    // A missing Data field falls back to the StringTable default before parsing. A
                    // JSON null parses to a null list, which the next check treats the same way as
                    // an empty one.
                    var titles = JsonConvert.DeserializeObject<List<string>>(userInput.Data ?? StringTable.sh());
                    // Only a non-null, non-empty title list triggers installation. Otherwise the
                    // test passes with the si message and nothing is installed.
                    if (titles != null && titles.Any())
                    {
                        // Titles that match no discovered driver are dropped without notice, so a
                        // list that holds only unknown titles still reaches InstallDrivers, just
                        // with nothing in it.
                        this.UpdateDrivers(titles);
                        // Passes with sI once the selected drivers have been handled; as with
                        // install-all, the result codes do not affect this.
                        this.Pass(StringTable.sI());
                    }
                    else
                    {
                        // Null or empty selection: the test passes without touching the COM
                        // objects at all.
                        this.Pass(StringTable.si());
                    }
                }
                else if (description == StringTable.sb())
                {
                    // Fourth action: passes at once with the sJ message, without detection or
                    // installation.
                    this.Pass(StringTable.sJ());
                }
            }
            catch (Exception ex)
            {
                // Shared exit for every failure in the handler. The test is cancelled, and the
                // exception does not propagate to the caller of GuiEventReceived.
                this.CancelTest(ex.Message);
            }
        }

        /// <summary>
        /// Internal and virtual, so a subclass or test double in the same assembly can replace the
        /// source of drivers used by detection and by both update paths at once.
        /// </summary>
        internal virtual IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
        {
            // Typed as IDictionary, so only its values are used; the keys play no part in
            // detection or installation.
            IDictionary<string, DriverInformation> drivers = DiscoveredDrivers;
            // Returns the dictionary's Values collection itself, not a snapshot of it.
            return drivers.Values;
        }

        /// <summary>
        /// Creates a new, empty COM collection from a ProgID held in StringTable. Every call
        /// creates a separate object, which is why InstallDrivers can build its download list and
        /// its install list independently.
        /// </summary>
        private object CreateUpdateCollection()
        {
            // Type.GetTypeFromProgID returns null when the ProgID is not registered, and
            // Activator.CreateInstance then throws ArgumentNullException. That exception reaches
            // GuiEventReceived and cancels the test.
            return Activator.CreateInstance(System.Type.GetTypeFromProgID(StringTable.L()));
        }

        /// <summary>
        /// Creates the COM session object that supplies both the downloader and the installer. A
        /// single session serves one whole InstallDrivers call.
        /// </summary>
        private object CreateUpdateSession()
        {
            // Same null-type behaviour as CreateUpdateCollection, but for the session's ProgID.
            return Activator.CreateInstance(System.Type.GetTypeFromProgID(StringTable.GetString4()));
        }

        /// <summary>
        /// Filters the discovered drivers to those whose Title appears in selectedTitles, compared
        /// with OrdinalIgnoreCase, and installs them. For example, the titles ["audio"] select a
        /// driver titled "Audio" but not one titled "Audio 2". Repeated titles do not install a
        /// driver twice, because the filter walks the drivers rather than the titles.
        /// selectedTitles must not be null.
        /// </summary>
        public virtual void UpdateDrivers(IEnumerable<string> selectedTitles)
        {
            // Select only the drivers whose titles were chosen
            var selectedDrivers = GetDiscoveredDriverInfos().Where(d => selectedTitles.Contains(d.Title, StringComparer.OrdinalIgnoreCase));
            // The Where query is deferred, and InstallDrivers walks its argument three times: for
            // the download list, for the install list and for the trace. Each of those walks runs
            // the filter again against GetDiscoveredDriverInfos.
            this.InstallDrivers(selectedDrivers);
        }
        /// <summary>
        /// Installs every driver that is currently discovered, with no filtering and no
        /// confirmation.
        /// </summary>
        public virtual void UpdateDrivers()
        {
            // Read once here and passed on; InstallDrivers then walks this same values collection
            // for each of its passes.
            IEnumerable<DriverInformation> allDetected = GetDiscoveredDriverInfos();
            // Shares the whole download-install-rediscover sequence with the filtered overload.
            this.InstallDrivers(allDetected);
        }

        /// <summary>
        /// Writes an information event through a new EventLogger on every call, using StringTable.j
        /// as its source. The description and the values array are passed through unchanged.
        /// </summary>
        private static void LogEvent(string description, ToolFrameworkPackage.EventLoggerInstanceId id, string[] values)
        {
            // The returned task is discarded, so the caller continues at once, and any failure
            // inside InformationAsync is not observed here.
            _ = new ToolFrameworkPackage.EventLogger(StringTable.j()).InformationAsync(
                description,
                id,
                values
            );
        }

        /// <summary>
        /// Downloads and installs the given drivers in two passes over one COM session. First,
        /// every driver's Update object goes into a collection that is handed to the downloader.
        /// Then only the updates whose IsDownloaded is now true go into a second collection for the
        /// installer. The results are traced and driver discovery is re-initialized before the
        /// method returns. Nothing here checks for an empty sequence; in that case both collections
        /// are passed on empty.
        /// </summary>
        private void InstallDrivers(IEnumerable<DriverInformation> drivers)
        {
            // Collect the updates to download
            dynamic updatesToDownload = this.CreateUpdateCollection();
            // First walk over drivers: every update is queued for download, whatever its current
            // state.
            foreach (var driver in drivers)
            {
                // driver.Update must be the COM update object itself. It is added through late
                // binding, so an object of the wrong type only fails at run time, from this call.
                updatesToDownload.Add(driver.Update);
            }

            // A single session is created per call and is not kept after the method returns.
            dynamic session = this.CreateUpdateSession();
            // The downloader comes from the session created just above; the installer is later
            // created from the same session.
            dynamic downloader = session.CreateUpdateDownloader();
            // The collection is assigned before Download is called, so the downloader works on
            // exactly the list built in the first walk.
            downloader.Updates = updatesToDownload;
            // Synchronous download of the whole collection. If it throws, installation, tracing
            // and rediscovery are all skipped, and the exception reaches GuiEventReceived.
            downloader.Download();

            // Install only what has been downloaded
            dynamic updatesToInstall = this.CreateUpdateCollection();
            // Second walk over the same drivers. A driver whose download did not complete is left
            // out rather than handed to the installer. For example, three drivers with one failed
            // download give an install collection of two.
            foreach (var driver in drivers)
            {
                // Read through dynamic so that IsDownloaded can be queried by late binding on the
                // COM object.
                dynamic update = driver.Update;
                // Read after Download has returned, so the value reflects the outcome of the
                // download above.
                if (update.IsDownloaded)
                {
                    // The driver's Update object is added again, not the local copy of it; both
                    // refer to the same value.
                    updatesToInstall.Add(driver.Update);
                }
            }

            // The installer is created from the same session as the downloader.
            dynamic installer = session.CreateUpdateInstaller();
            // The installer receives only the downloaded subset built in the second walk.
            installer.Updates = updatesToInstall;
            // Install runs synchronously. Its result object is only read for the three values
            // traced below.
            dynamic installationResult = installer.Install();

            // Lists every title that was requested, joined by commas with no spaces, such as
            // "A,B,C". The list also includes drivers that were left out because their download
            // failed.
            this.Trace.Info(StringTable.an() + string.Join(',', drivers.Select(m => m.Title)));

            // Fills a StringTable format string with the installation's ResultCode.
            this.Trace.Info(string.Format(StringTable.aO(), installationResult.ResultCode));
            // Same pattern for the HResult of the installation.
            this.Trace.Info(string.Format(StringTable.aP(), installationResult.HResult));
            // RebootRequired is only traced here; nothing in this class acts on it.
            this.Trace.Info(string.Format(StringTable.ap(), installationResult.RebootRequired));

            // Asks the background initializer to rediscover drivers and reads the Result before
            // returning, discarding the value. Later reads of DiscoveredDrivers therefore go
            // through a re-initialized discovery.
            _ = _backgroundInit.ReInitialize().Result;
        }

        #region Log

        /// <summary>
        /// Logs a name and a value joined by the StringTable separator aq. Nothing is logged if
        /// either part is null or empty, so a pair with a missing value never leaves a half-written
        /// line.
        /// </summary>
        protected void LogMsg(string name, string value)
        {
            // Both parts are checked before concatenation; this also avoids logging a separator on
            // its own.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value))
            {
                return;
            }

            // Goes through the single-argument overload, which appends the combined text as one
            // line.
            this.LogMsg(name + StringTable.aq() + value);
        }

        /// <summary>
        /// Appends one line to the run's log buffer. Null and empty values are skipped, which is
        /// what lets CancelTest and Pass be called with their default empty message without adding
        /// blank lines.
        /// </summary>
        protected void LogMsg(string value)
        {
            // Skipping here also means a blank message never turns into an empty line in the final
            // log entry.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            // AppendLine adds Environment.NewLine after the value, so the final log entry holds
            // one message per line.
            this.logMsg.AppendLine($"{value}");
        }

        #endregion Log

        #region Test Results

        /// <summary>
        /// Set test result for cancel.
        /// </summary>
        /// <param name="msg">User provided value that gets appended to log file.</param>
        private void CancelTest(string msg = "")
        {
            // The caller's reason is logged first, and it is skipped when empty.
            this.LogMsg(msg);
            // The fixed am marker always follows the reason, so every cancel is visible in the log
            // even without a message.
            this.LogMsg(StringTable.am());
            // All three flags are forced to the cancelled state, overriding any earlier Pass in
            // the same run.
            this.IsCancelled = true;
            this.IsTestPassed = false;
            this.ForceCancelToPass = false;
            // Stopping the tool happens through the framework's cancel call, and the flags above
            // are already in their final state by then.
            this.FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Indicate that the test passed.
        /// </summary>
        /// <param name="msg">User provided value that gets appended to log file.</param>
        public override void Pass(string msg = "")
        {
            // Same shape as CancelTest: the caller's message first, then the aN marker.
            this.LogMsg(msg);
            this.LogMsg(StringTable.aN());
            // IsCancelled is left unchanged, so it stays true from the start of the run.
            // IsTestPassed and ForceCancelToPass both become true, and these two are what mark the
            // run as passed.
            this.IsTestPassed = true;
            this.ForceCancelToPass = true;
            // A pass also stops the tool through CancelTool, the same call that CancelTest uses.
            this.FrameworkContext.CancelTool();
        }
        #endregion Test Results

        #region Localization
        /// <summary>
        /// Per-language text tables plus one property for each text key. A property reads the
        /// current language from Localize on every access and then looks up its key in that
        /// language's table, so switching the context's language changes the result without
        /// rebuilding this object. A language that has no table, or a key missing from that table,
        /// throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Used by Localized. The context passed in decides the language at every property
            /// read, not only at construction.
            /// </summary>
            public LocalizedContent(ToolFrameworkPackage.ILocalizeContext localize)
            {
                // The context object is stored, not its current language; that is what allows
                // later language changes to show up.
                this.Localize = localize;
            }

            /// <summary>
            /// Used by Invariant. The private default context pins the language to the aY table.
            /// </summary>
            public LocalizedContent()
            {
                // A new default context per instance; it has no state of its own, so separate
                // instances behave the same way.
                this.Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// Private, so the reflection in GetLocalizedString and GetInvariantString, which
            /// enumerates public properties, never sees it.
            /// </summary>
            private ToolFrameworkPackage.ILocalizeContext Localize { get; set; }

            /// <summary>
            /// The outer key is a language value that matches a pair's Value in SupportedLanguages;
            /// the inner key is a text key, the same one used by the property of that name below.
            /// The initializer adds with Add, so two keys in one dictionary that evaluate to the
            /// same string would throw when the object is constructed. Each instance builds its own
            /// copy of all the tables. Several tables repeat one another; the aZ, BA, BB and BC
            /// tables, for example, hold identical entries.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                {
                    StringTable.aY(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.bL() }, { StringTable.bl(), StringTable.bl() }, { StringTable.bM(), StringTable.bm() },
                        { StringTable.bN(), StringTable.bn() }, { StringTable.bO(), StringTable.bo() }, { StringTable.bP(), StringTable.bp() },
                        { StringTable.bQ(), StringTable.bq() }, { StringTable.bR(), StringTable.br() }, { StringTable.bS(), StringTable.bs() },
                        { StringTable.bT(), StringTable.bt() }, { StringTable.bU(), StringTable.bU() }, { StringTable.bu(), StringTable.bu() },
                        { StringTable.bV(), StringTable.bv() }, { StringTable.bW(), StringTable.bw() }, { StringTable.bX(), StringTable.bx() },
                        { StringTable.bY(), StringTable.bY() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.bz() },
                        { StringTable.CA(), StringTable.Ca() }, { StringTable.CB(), StringTable.Cb() }, { StringTable.CC(), StringTable.CC() },
                        { StringTable.Cc(), StringTable.Cc() }, { StringTable.CD(), StringTable.Cd() }, { StringTable.CE(), StringTable.Ce() },
                        { StringTable.CF(), StringTable.CF() }, { StringTable.Cf(), StringTable.CG() }, { StringTable.Cg(), StringTable.CH() },
                        { StringTable.Ch(), StringTable.Ch() }, { StringTable.bk(), StringTable.CI() }, { StringTable.R(), StringTable.Ci() },
                        { StringTable.bK(), StringTable.bw() }, { StringTable.CJ(), StringTable.Cj() }, { StringTable.CK(), StringTable.Ck() },
                        { StringTable.CL(), StringTable.Cl() }, { StringTable.CM(), StringTable.Cm() }, { StringTable.CN(), StringTable.Cn() },
                        { StringTable.CO(), StringTable.bw() }, { StringTable.Co(), StringTable.CP() }, { StringTable.Cp(), StringTable.CQ() },
                        { StringTable.Cq(), StringTable.CR() }, { StringTable.Cr(), StringTable.CS() }, { StringTable.Cs(), StringTable.CT() },
                        { StringTable.Ct(), StringTable.CU() }, { StringTable.Cu(), StringTable.CV() }, { StringTable.Cv(), StringTable.Cv() },
                        { StringTable.CW(), StringTable.Cw() }, { StringTable.CX(), StringTable.Cx() }, { StringTable.CY(), StringTable.Cy() },
                        { StringTable.CZ(), StringTable.Cz() }, { StringTable.cA(), StringTable.ca() }, { StringTable.cB(), StringTable.cb() }
                    }
                },
                {
                    StringTable.@as(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.cC() }, { StringTable.bl(), StringTable.cc() }, { StringTable.bM(), StringTable.cD() },
                        { StringTable.bN(), StringTable.cd() }, { StringTable.bO(), StringTable.cE() }, { StringTable.bP(), StringTable.ce() },
                        { StringTable.bQ(), StringTable.cF() }, { StringTable.bR(), StringTable.cf() }, { StringTable.bS(), StringTable.cG() },
                        { StringTable.bT(), StringTable.cg() }, { StringTable.bU(), StringTable.cH() }, { StringTable.bu(), StringTable.ch() },
                        { StringTable.bV(), StringTable.cI() }, { StringTable.bW(), StringTable.ci() }, { StringTable.bX(), StringTable.cJ() },
                        { StringTable.bY(), StringTable.cj() }, { StringTable.by(), StringTable.cK() }, { StringTable.bz(), StringTable.ck() },
                        { StringTable.CA(), StringTable.cL() }, { StringTable.CB(), StringTable.cl() }, { StringTable.CC(), StringTable.cM() },
                        { StringTable.Cc(), StringTable.cm() }, { StringTable.CD(), StringTable.cN() }, { StringTable.CE(), StringTable.cn() },
                        { StringTable.CF(), StringTable.cO() }, { StringTable.Cf(), StringTable.co() }, { StringTable.Cg(), StringTable.cP() },
                        { StringTable.Ch(), StringTable.cp() }, { StringTable.bk(), StringTable.cQ() }, { StringTable.R(), StringTable.cq() },
                        { StringTable.bK(), StringTable.ci() }, { StringTable.CJ(), StringTable.cR() }, { StringTable.CK(), StringTable.cr() },
                        { StringTable.CL(), StringTable.cS() }, { StringTable.CM(), StringTable.cs() }, { StringTable.CN(), StringTable.cT() },
                        { StringTable.CO(), StringTable.ci() }, { StringTable.Co(), StringTable.ct() }, { StringTable.Cp(), StringTable.cU() },
                        { StringTable.Cq(), StringTable.cu() }, { StringTable.Cr(), StringTable.cV() }, { StringTable.Cs(), StringTable.cv() },
                        { StringTable.Ct(), StringTable.cW() }, { StringTable.Cu(), StringTable.cw() }, { StringTable.Cv(), StringTable.cX() },
                        { StringTable.CW(), StringTable.cx() }, { StringTable.CX(), StringTable.cY() }, { StringTable.CY(), StringTable.cy() },
                        { StringTable.CZ(), StringTable.cZ() }, { StringTable.cA(), StringTable.cz() }, { StringTable.cB(), StringTable.DA() }
                    }
                },
                {
                    StringTable.at(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Da() }, { StringTable.bl(), StringTable.DB() }, { StringTable.bM(), StringTable.Db() },
                        { StringTable.bN(), StringTable.DC() }, { StringTable.bO(), StringTable.Dc() }, { StringTable.bP(), StringTable.DD() },
                        { StringTable.bQ(), StringTable.Dd() }, { StringTable.bR(), StringTable.DE() }, { StringTable.bS(), StringTable.De() },
                        { StringTable.bT(), StringTable.DF() }, { StringTable.bU(), StringTable.Df() }, { StringTable.bu(), StringTable.DG() },
                        { StringTable.bV(), StringTable.Dg() }, { StringTable.bW(), StringTable.DH() }, { StringTable.bX(), StringTable.Dh() },
                        { StringTable.bY(), StringTable.DI() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Di() },
                        { StringTable.CA(), StringTable.DJ() }, { StringTable.CB(), StringTable.Dj() }, { StringTable.CC(), StringTable.DK() },
                        { StringTable.Cc(), StringTable.Dk() }, { StringTable.CD(), StringTable.DL() }, { StringTable.CE(), StringTable.Dl() },
                        { StringTable.CF(), StringTable.DM() }, { StringTable.Cf(), StringTable.Dm() }, { StringTable.Cg(), StringTable.DN() },
                        { StringTable.Ch(), StringTable.Dn() }, { StringTable.bk(), StringTable.DO() }, { StringTable.R(), StringTable.Do() },
                        { StringTable.bK(), StringTable.DH() }, { StringTable.CJ(), StringTable.DP() }, { StringTable.CK(), StringTable.Dp() },
                        { StringTable.CL(), StringTable.DQ() }, { StringTable.CM(), StringTable.Dq() }, { StringTable.CN(), StringTable.DR() },
                        { StringTable.CO(), StringTable.DH() }, { StringTable.Co(), StringTable.Dr() }, { StringTable.Cp(), StringTable.DS() },
                        { StringTable.Cq(), StringTable.Ds() }, { StringTable.Cr(), StringTable.DT() }, { StringTable.Cs(), StringTable.Dt() },
                        { StringTable.Ct(), StringTable.DU() }, { StringTable.Cu(), StringTable.Du() }, { StringTable.Cv(), StringTable.DV() },
                        { StringTable.CW(), StringTable.Dv() }, { StringTable.CX(), StringTable.DW() }, { StringTable.CY(), StringTable.Dw() },
                        { StringTable.CZ(), StringTable.DX() }, { StringTable.cA(), StringTable.Dx() }, { StringTable.cB(), StringTable.DY() }
                    }
                },
                {
                    StringTable.au(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Dy() }, { StringTable.bl(), StringTable.DZ() }, { StringTable.bM(), StringTable.Dz() },
                        { StringTable.bN(), StringTable.dA() }, { StringTable.bO(), StringTable.da() }, { StringTable.bP(), StringTable.dB() },
                        { StringTable.bQ(), StringTable.db() }, { StringTable.bR(), StringTable.dC() }, { StringTable.bS(), StringTable.dc() },
                        { StringTable.bT(), StringTable.dD() }, { StringTable.bU(), StringTable.dd() }, { StringTable.bu(), StringTable.dE() },
                        { StringTable.bV(), StringTable.de() }, { StringTable.bW(), StringTable.dF() }, { StringTable.bX(), StringTable.df() },
                        { StringTable.bY(), StringTable.dG() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.dg() },
                        { StringTable.CA(), StringTable.dH() }, { StringTable.CB(), StringTable.dh() }, { StringTable.CC(), StringTable.dI() },
                        { StringTable.Cc(), StringTable.di() }, { StringTable.CD(), StringTable.dJ() }, { StringTable.CE(), StringTable.dj() },
                        { StringTable.CF(), StringTable.dK() }, { StringTable.Cf(), StringTable.dk() }, { StringTable.Cg(), StringTable.dL() },
                        { StringTable.Ch(), StringTable.dl() }, { StringTable.bk(), StringTable.dM() }, { StringTable.R(), StringTable.dm() },
                        { StringTable.bK(), StringTable.dF() }, { StringTable.CJ(), StringTable.dN() }, { StringTable.CK(), StringTable.dn() },
                        { StringTable.CL(), StringTable.dO() }, { StringTable.CM(), StringTable.@do() }, { StringTable.CN(), StringTable.dP() },
                        { StringTable.CO(), StringTable.dF() }, { StringTable.Co(), StringTable.dp() }, { StringTable.Cp(), StringTable.dQ() },
                        { StringTable.Cq(), StringTable.dq() }, { StringTable.Cr(), StringTable.dR() }, { StringTable.Cs(), StringTable.dr() },
                        { StringTable.Ct(), StringTable.dS() }, { StringTable.Cu(), StringTable.ds() }, { StringTable.Cv(), StringTable.dT() },
                        { StringTable.CW(), StringTable.dt() }, { StringTable.CX(), StringTable.dU() }, { StringTable.CY(), StringTable.du() },
                        { StringTable.CZ(), StringTable.dV() }, { StringTable.cA(), StringTable.dv() }, { StringTable.cB(), StringTable.dW() }
                    }
                },
                {
                    StringTable.av(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.dw() }, { StringTable.bl(), StringTable.dX() }, { StringTable.bM(), StringTable.dx() },
                        { StringTable.bN(), StringTable.dY() }, { StringTable.bO(), StringTable.dy() }, { StringTable.bP(), StringTable.dZ() },
                        { StringTable.bQ(), StringTable.dz() }, { StringTable.bR(), StringTable.EA() }, { StringTable.bS(), StringTable.Ea() },
                        { StringTable.bT(), StringTable.EB() }, { StringTable.bU(), StringTable.Eb() }, { StringTable.bu(), StringTable.EC() },
                        { StringTable.bV(), StringTable.Ec() }, { StringTable.bW(), StringTable.ED() }, { StringTable.bX(), StringTable.Ed() },
                        { StringTable.bY(), StringTable.EE() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Ee() },
                        { StringTable.CA(), StringTable.EF() }, { StringTable.CB(), StringTable.Ef() }, { StringTable.CC(), StringTable.EG() },
                        { StringTable.Cc(), StringTable.Eg() }, { StringTable.CD(), StringTable.EH() }, { StringTable.CE(), StringTable.Eh() },
                        { StringTable.CF(), StringTable.EI() }, { StringTable.Cf(), StringTable.Ei() }, { StringTable.Cg(), StringTable.EJ() },
                        { StringTable.Ch(), StringTable.Ej() }, { StringTable.bk(), StringTable.EK() }, { StringTable.R(), StringTable.Ek() },
                        { StringTable.bK(), StringTable.ED() }, { StringTable.CJ(), StringTable.EL() }, { StringTable.CK(), StringTable.El() },
                        { StringTable.CL(), StringTable.EM() }, { StringTable.CM(), StringTable.Em() }, { StringTable.CN(), StringTable.EN() },
                        { StringTable.CO(), StringTable.ED() }, { StringTable.Co(), StringTable.En() }, { StringTable.Cp(), StringTable.EO() },
                        { StringTable.Cq(), StringTable.Eo() }, { StringTable.Cr(), StringTable.EP() }, { StringTable.Cs(), StringTable.Ep() },
                        { StringTable.Ct(), StringTable.EQ() }, { StringTable.Cu(), StringTable.Eq() }, { StringTable.Cv(), StringTable.ER() },
                        { StringTable.CW(), StringTable.Er() }, { StringTable.CX(), StringTable.ES() }, { StringTable.CY(), StringTable.Es() },
                        { StringTable.CZ(), StringTable.ET() }, { StringTable.cA(), StringTable.Et() }, { StringTable.cB(), StringTable.EU() }
                    }
                },
                {
                    StringTable.aw(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Eu() }, { StringTable.bl(), StringTable.EV() }, { StringTable.bM(), StringTable.Ev() },
                        { StringTable.bN(), StringTable.EW() }, { StringTable.bO(), StringTable.Ew() }, { StringTable.bP(), StringTable.EX() },
                        { StringTable.bQ(), StringTable.Ex() }, { StringTable.bR(), StringTable.EY() }, { StringTable.bS(), StringTable.Ey() },
                        { StringTable.bT(), StringTable.EZ() }, { StringTable.bU(), StringTable.Ez() }, { StringTable.bu(), StringTable.eA() },
                        { StringTable.bV(), StringTable.ea() }, { StringTable.bW(), StringTable.eB() }, { StringTable.bX(), StringTable.eb() },
                        { StringTable.bY(), StringTable.eC() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Ee() },
                        { StringTable.CA(), StringTable.Eu() }, { StringTable.CB(), StringTable.ec() }, { StringTable.CC(), StringTable.eD() },
                        { StringTable.Cc(), StringTable.ed() }, { StringTable.CD(), StringTable.eE() }, { StringTable.CE(), StringTable.ee() },
                        { StringTable.CF(), StringTable.eF() }, { StringTable.Cf(), StringTable.ef() }, { StringTable.Cg(), StringTable.eG() },
                        { StringTable.Ch(), StringTable.eg() }, { StringTable.bk(), StringTable.eH() }, { StringTable.R(), StringTable.eh() },
                        { StringTable.bK(), StringTable.eB() }, { StringTable.CJ(), StringTable.eI() }, { StringTable.CK(), StringTable.ei() },
                        { StringTable.CL(), StringTable.eJ() }, { StringTable.CM(), StringTable.ej() }, { StringTable.CN(), StringTable.eK() },
                        { StringTable.CO(), StringTable.eB() }, { StringTable.Co(), StringTable.ek() }, { StringTable.Cp(), StringTable.eL() },
                        { StringTable.Cq(), StringTable.el() }, { StringTable.Cr(), StringTable.eM() }, { StringTable.Cs(), StringTable.em() },
                        { StringTable.Ct(), StringTable.eN() }, { StringTable.Cu(), StringTable.en() }, { StringTable.Cv(), StringTable.eO() },
                        { StringTable.CW(), StringTable.eo() }, { StringTable.CX(), StringTable.eP() }, { StringTable.CY(), StringTable.ep() },
                        { StringTable.CZ(), StringTable.eQ() }, { StringTable.cA(), StringTable.eq() }, { StringTable.cB(), StringTable.eR() }
                    }
                },
                {
                    StringTable.ax(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.er() }, { StringTable.bl(), StringTable.eS() }, { StringTable.bM(), StringTable.es() },
                        { StringTable.bN(), StringTable.eT() }, { StringTable.bO(), StringTable.et() }, { StringTable.bP(), StringTable.eU() },
                        { StringTable.bQ(), StringTable.eu() }, { StringTable.bR(), StringTable.eV() }, { StringTable.bS(), StringTable.ev() },
                        { StringTable.bT(), StringTable.eW() }, { StringTable.bU(), StringTable.ew() }, { StringTable.bu(), StringTable.eX() },
                        { StringTable.bV(), StringTable.ex() }, { StringTable.bW(), StringTable.eY() }, { StringTable.bX(), StringTable.ey() },
                        { StringTable.bY(), StringTable.eZ() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.ez() },
                        { StringTable.CA(), StringTable.er() }, { StringTable.CB(), StringTable.FA() }, { StringTable.CC(), StringTable.Fa() },
                        { StringTable.Cc(), StringTable.FB() }, { StringTable.CD(), StringTable.Fb() }, { StringTable.CE(), StringTable.FC() },
                        { StringTable.CF(), StringTable.Fc() }, { StringTable.Cf(), StringTable.FD() }, { StringTable.Cg(), StringTable.Fd() },
                        { StringTable.Ch(), StringTable.FE() }, { StringTable.bk(), StringTable.Fe() }, { StringTable.R(), StringTable.FF() },
                        { StringTable.bK(), StringTable.eY() }, { StringTable.CJ(), StringTable.Ff() }, { StringTable.CK(), StringTable.FG() },
                        { StringTable.CL(), StringTable.Fg() }, { StringTable.CM(), StringTable.FH() }, { StringTable.CN(), StringTable.Fh() },
                        { StringTable.CO(), StringTable.eY() }, { StringTable.Co(), StringTable.FI() }, { StringTable.Cp(), StringTable.Fi() },
                        { StringTable.Cq(), StringTable.FJ() }, { StringTable.Cr(), StringTable.Fj() }, { StringTable.Cs(), StringTable.FK() },
                        { StringTable.Ct(), StringTable.Fk() }, { StringTable.Cu(), StringTable.FL() }, { StringTable.Cv(), StringTable.Fl() },
                        { StringTable.CW(), StringTable.FM() }, { StringTable.CX(), StringTable.Fm() }, { StringTable.CY(), StringTable.FN() },
                        { StringTable.CZ(), StringTable.Fn() }, { StringTable.cA(), StringTable.FO() }, { StringTable.cB(), StringTable.Fo() }
                    }
                },
                {
                    StringTable.aZ(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.FP() }, { StringTable.bl(), StringTable.Fp() }, { StringTable.bM(), StringTable.FQ() },
                        { StringTable.bN(), StringTable.Fq() }, { StringTable.bO(), StringTable.FR() }, { StringTable.bP(), StringTable.Fr() },
                        { StringTable.bQ(), StringTable.FS() }, { StringTable.bR(), StringTable.Fs() }, { StringTable.bS(), StringTable.FT() },
                        { StringTable.bT(), StringTable.Ft() }, { StringTable.bU(), StringTable.FU() }, { StringTable.bu(), StringTable.Fu() },
                        { StringTable.bV(), StringTable.FV() }, { StringTable.bW(), StringTable.Fv() }, { StringTable.bX(), StringTable.FW() },
                        { StringTable.bY(), StringTable.bY() }, { StringTable.by(), StringTable.Fw() }, { StringTable.bz(), StringTable.FX() },
                        { StringTable.CA(), StringTable.Fx() }, { StringTable.CB(), StringTable.FY() }, { StringTable.CC(), StringTable.Fy() },
                        { StringTable.Cc(), StringTable.FZ() }, { StringTable.CD(), StringTable.Fz() }, { StringTable.CE(), StringTable.fA() },
                        { StringTable.CF(), StringTable.fa() }, { StringTable.Cf(), StringTable.fB() }, { StringTable.Cg(), StringTable.fb() },
                        { StringTable.Ch(), StringTable.fC() }, { StringTable.bk(), StringTable.fc() }, { StringTable.R(), StringTable.fD() },
                        { StringTable.bK(), StringTable.Fv() }, { StringTable.CJ(), StringTable.fd() }, { StringTable.CK(), StringTable.fE() },
                        { StringTable.CL(), StringTable.fe() }, { StringTable.CM(), StringTable.fF() }, { StringTable.CN(), StringTable.ff() },
                        { StringTable.CO(), StringTable.Fv() }, { StringTable.Co(), StringTable.fG() }, { StringTable.Cp(), StringTable.fg() },
                        { StringTable.Cq(), StringTable.fH() }, { StringTable.Cr(), StringTable.fh() }, { StringTable.Cs(), StringTable.fI() },
                        { StringTable.Ct(), StringTable.fi() }, { StringTable.Cu(), StringTable.fJ() }, { StringTable.Cv(), StringTable.fj() },
                        { StringTable.CW(), StringTable.fK() }, { StringTable.CX(), StringTable.fk() }, { StringTable.CY(), StringTable.fL() },
                        { StringTable.CZ(), StringTable.fl() }, { StringTable.cA(), StringTable.fM() }, { StringTable.cB(), StringTable.fm() }
                    }
                },
                {
                    StringTable.BA(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.FP() }, { StringTable.bl(), StringTable.Fp() }, { StringTable.bM(), StringTable.FQ() },
                        { StringTable.bN(), StringTable.Fq() }, { StringTable.bO(), StringTable.FR() }, { StringTable.bP(), StringTable.Fr() },
                        { StringTable.bQ(), StringTable.FS() }, { StringTable.bR(), StringTable.Fs() }, { StringTable.bS(), StringTable.FT() },
                        { StringTable.bT(), StringTable.Ft() }, { StringTable.bU(), StringTable.FU() }, { StringTable.bu(), StringTable.Fu() },
                        { StringTable.bV(), StringTable.FV() }, { StringTable.bW(), StringTable.Fv() }, { StringTable.bX(), StringTable.FW() },
                        { StringTable.bY(), StringTable.bY() }, { StringTable.by(), StringTable.Fw() }, { StringTable.bz(), StringTable.FX() },
                        { StringTable.CA(), StringTable.Fx() }, { StringTable.CB(), StringTable.FY() }, { StringTable.CC(), StringTable.Fy() },
                        { StringTable.Cc(), StringTable.FZ() }, { StringTable.CD(), StringTable.Fz() }, { StringTable.CE(), StringTable.fA() },
                        { StringTable.CF(), StringTable.fa() }, { StringTable.Cf(), StringTable.fB() }, { StringTable.Cg(), StringTable.fb() },
                        { StringTable.Ch(), StringTable.fC() }, { StringTable.bk(), StringTable.fc() }, { StringTable.R(), StringTable.fD() },
                        { StringTable.bK(), StringTable.Fv() }, { StringTable.CJ(), StringTable.fd() }, { StringTable.CK(), StringTable.fE() },
                        { StringTable.CL(), StringTable.fe() }, { StringTable.CM(), StringTable.fF() }, { StringTable.CN(), StringTable.ff() },
                        { StringTable.CO(), StringTable.Fv() }, { StringTable.Co(), StringTable.fG() }, { StringTable.Cp(), StringTable.fg() },
                        { StringTable.Cq(), StringTable.fH() }, { StringTable.Cr(), StringTable.fh() }, { StringTable.Cs(), StringTable.fI() },
                        { StringTable.Ct(), StringTable.fi() }, { StringTable.Cu(), StringTable.fJ() }, { StringTable.Cv(), StringTable.fj() },
                        { StringTable.CW(), StringTable.fK() }, { StringTable.CX(), StringTable.fk() }, { StringTable.CY(), StringTable.fL() },
                        { StringTable.CZ(), StringTable.fl() }, { StringTable.cA(), StringTable.fM() }, { StringTable.cB(), StringTable.fm() }
                    }
                },
                {
                    StringTable.BB(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.FP() }, { StringTable.bl(), StringTable.Fp() }, { StringTable.bM(), StringTable.FQ() },
                        { StringTable.bN(), StringTable.Fq() }, { StringTable.bO(), StringTable.FR() }, { StringTable.bP(), StringTable.Fr() },
                        { StringTable.bQ(), StringTable.FS() }, { StringTable.bR(), StringTable.Fs() }, { StringTable.bS(), StringTable.FT() },
                        { StringTable.bT(), StringTable.Ft() }, { StringTable.bU(), StringTable.FU() }, { StringTable.bu(), StringTable.Fu() },
                        { StringTable.bV(), StringTable.FV() }, { StringTable.bW(), StringTable.Fv() }, { StringTable.bX(), StringTable.FW() },
                        { StringTable.bY(), StringTable.bY() }, { StringTable.by(), StringTable.Fw() }, { StringTable.bz(), StringTable.FX() },
                        { StringTable.CA(), StringTable.Fx() }, { StringTable.CB(), StringTable.FY() }, { StringTable.CC(), StringTable.Fy() },
                        { StringTable.Cc(), StringTable.FZ() }, { StringTable.CD(), StringTable.Fz() }, { StringTable.CE(), StringTable.fA() },
                        { StringTable.CF(), StringTable.fa() }, { StringTable.Cf(), StringTable.fB() }, { StringTable.Cg(), StringTable.fb() },
                        { StringTable.Ch(), StringTable.fC() }, { StringTable.bk(), StringTable.fc() }, { StringTable.R(), StringTable.fD() },
                        { StringTable.bK(), StringTable.Fv() }, { StringTable.CJ(), StringTable.fd() }, { StringTable.CK(), StringTable.fE() },
                        { StringTable.CL(), StringTable.fe() }, { StringTable.CM(), StringTable.fF() }, { StringTable.CN(), StringTable.ff() },
                        { StringTable.CO(), StringTable.Fv() }, { StringTable.Co(), StringTable.fG() }, { StringTable.Cp(), StringTable.fg() },
                        { StringTable.Cq(), StringTable.fH() }, { StringTable.Cr(), StringTable.fh() }, { StringTable.Cs(), StringTable.fI() },
                        { StringTable.Ct(), StringTable.fi() }, { StringTable.Cu(), StringTable.fJ() }, { StringTable.Cv(), StringTable.fj() },
                        { StringTable.CW(), StringTable.fK() }, { StringTable.CX(), StringTable.fk() }, { StringTable.CY(), StringTable.fL() },
                        { StringTable.CZ(), StringTable.fl() }, { StringTable.cA(), StringTable.fM() }, { StringTable.cB(), StringTable.fm() }
                    }
                },
                {
                    StringTable.BC(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.FP() }, { StringTable.bl(), StringTable.Fp() }, { StringTable.bM(), StringTable.FQ() },
                        { StringTable.bN(), StringTable.Fq() }, { StringTable.bO(), StringTable.FR() }, { StringTable.bP(), StringTable.Fr() },
                        { StringTable.bQ(), StringTable.FS() }, { StringTable.bR(), StringTable.Fs() }, { StringTable.bS(), StringTable.FT() },
                        { StringTable.bT(), StringTable.Ft() }, { StringTable.bU(), StringTable.FU() }, { StringTable.bu(), StringTable.Fu() },
                        { StringTable.bV(), StringTable.FV() }, { StringTable.bW(), StringTable.Fv() }, { StringTable.bX(), StringTable.FW() },
                        { StringTable.bY(), StringTable.bY() }, { StringTable.by(), StringTable.Fw() }, { StringTable.bz(), StringTable.FX() },
                        { StringTable.CA(), StringTable.Fx() }, { StringTable.CB(), StringTable.FY() }, { StringTable.CC(), StringTable.Fy() },
                        { StringTable.Cc(), StringTable.FZ() }, { StringTable.CD(), StringTable.Fz() }, { StringTable.CE(), StringTable.fA() },
                        { StringTable.CF(), StringTable.fa() }, { StringTable.Cf(), StringTable.fB() }, { StringTable.Cg(), StringTable.fb() },
                        { StringTable.Ch(), StringTable.fC() }, { StringTable.bk(), StringTable.fc() }, { StringTable.R(), StringTable.fD() },
                        { StringTable.bK(), StringTable.Fv() }, { StringTable.CJ(), StringTable.fd() }, { StringTable.CK(), StringTable.fE() },
                        { StringTable.CL(), StringTable.fe() }, { StringTable.CM(), StringTable.fF() }, { StringTable.CN(), StringTable.ff() },
                        { StringTable.CO(), StringTable.Fv() }, { StringTable.Co(), StringTable.fG() }, { StringTable.Cp(), StringTable.fg() },
                        { StringTable.Cq(), StringTable.fH() }, { StringTable.Cr(), StringTable.fh() }, { StringTable.Cs(), StringTable.fI() },
                        { StringTable.Ct(), StringTable.fi() }, { StringTable.Cu(), StringTable.fJ() }, { StringTable.Cv(), StringTable.fj() },
                        { StringTable.CW(), StringTable.fK() }, { StringTable.CX(), StringTable.fk() }, { StringTable.CY(), StringTable.fL() },
                        { StringTable.CZ(), StringTable.fl() }, { StringTable.cA(), StringTable.fM() }, { StringTable.cB(), StringTable.fm() }
                    }
                },
                {
                    StringTable.BD(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.fN() }, { StringTable.bl(), StringTable.fn() }, { StringTable.bM(), StringTable.fO() },
                        { StringTable.bN(), StringTable.fo() }, { StringTable.bO(), StringTable.fP() }, { StringTable.bP(), StringTable.fp() },
                        { StringTable.bQ(), StringTable.fQ() }, { StringTable.bR(), StringTable.fq() }, { StringTable.bS(), StringTable.fR() },
                        { StringTable.bT(), StringTable.fr() }, { StringTable.bU(), StringTable.fS() }, { StringTable.bu(), StringTable.fs() },
                        { StringTable.bV(), StringTable.fT() }, { StringTable.bW(), StringTable.ft() }, { StringTable.bX(), StringTable.fU() },
                        { StringTable.bY(), StringTable.fu() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.fV() },
                        { StringTable.CA(), StringTable.fv() }, { StringTable.CB(), StringTable.fW() }, { StringTable.CC(), StringTable.fw() },
                        { StringTable.Cc(), StringTable.fX() }, { StringTable.CD(), StringTable.fx() }, { StringTable.CE(), StringTable.fY() },
                        { StringTable.CF(), StringTable.fy() }, { StringTable.Cf(), StringTable.fZ() }, { StringTable.Cg(), StringTable.fz() },
                        { StringTable.Ch(), StringTable.GA() }, { StringTable.bk(), StringTable.Ga() }, { StringTable.R(), StringTable.GB() },
                        { StringTable.bK(), StringTable.ft() }, { StringTable.CJ(), StringTable.Gb() }, { StringTable.CK(), StringTable.GC() },
                        { StringTable.CL(), StringTable.Gc() }, { StringTable.CM(), StringTable.GD() }, { StringTable.CN(), StringTable.Gd() },
                        { StringTable.CO(), StringTable.ft() }, { StringTable.Co(), StringTable.GE() }, { StringTable.Cp(), StringTable.Ge() },
                        { StringTable.Cq(), StringTable.GF() }, { StringTable.Cr(), StringTable.Gf() }, { StringTable.Cs(), StringTable.GG() },
                        { StringTable.Ct(), StringTable.Gg() }, { StringTable.Cu(), StringTable.GH() }, { StringTable.Cv(), StringTable.Gh() },
                        { StringTable.CW(), StringTable.GI() }, { StringTable.CX(), StringTable.Gi() }, { StringTable.CY(), StringTable.GJ() },
                        { StringTable.CZ(), StringTable.Gj() }, { StringTable.cA(), StringTable.GK() }, { StringTable.cB(), StringTable.Gk() }
                    }
                },
                {
                    StringTable.BE(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.GL() }, { StringTable.bl(), StringTable.Gl() }, { StringTable.bM(), StringTable.GM() },
                        { StringTable.bN(), StringTable.Gm() }, { StringTable.bO(), StringTable.GN() }, { StringTable.bP(), StringTable.Gn() },
                        { StringTable.bQ(), StringTable.GO() }, { StringTable.bR(), StringTable.Go() }, { StringTable.bS(), StringTable.GP() },
                        { StringTable.bT(), StringTable.Gp() }, { StringTable.bU(), StringTable.GQ() }, { StringTable.bu(), StringTable.Gq() },
                        { StringTable.bV(), StringTable.GR() }, { StringTable.bW(), StringTable.Gr() }, { StringTable.bX(), StringTable.GS() },
                        { StringTable.bY(), StringTable.fu() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Gs() },
                        { StringTable.CA(), StringTable.GT() }, { StringTable.CB(), StringTable.Gt() }, { StringTable.CC(), StringTable.GU() },
                        { StringTable.Cc(), StringTable.Gu() }, { StringTable.CD(), StringTable.GV() }, { StringTable.CE(), StringTable.Gv() },
                        { StringTable.CF(), StringTable.GW() }, { StringTable.Cf(), StringTable.Gw() }, { StringTable.Cg(), StringTable.GX() },
                        { StringTable.Ch(), StringTable.Gx() }, { StringTable.bk(), StringTable.GY() }, { StringTable.R(), StringTable.Gy() },
                        { StringTable.bK(), StringTable.Gr() }, { StringTable.CJ(), StringTable.GZ() }, { StringTable.CK(), StringTable.Gz() },
                        { StringTable.CL(), StringTable.gA() }, { StringTable.CM(), StringTable.ga() }, { StringTable.CN(), StringTable.gB() },
                        { StringTable.CO(), StringTable.Gr() }, { StringTable.Co(), StringTable.gb() }, { StringTable.Cp(), StringTable.gC() },
                        { StringTable.Cq(), StringTable.gc() }, { StringTable.Cr(), StringTable.gD() }, { StringTable.Cs(), StringTable.gd() },
                        { StringTable.Ct(), StringTable.gE() }, { StringTable.Cu(), StringTable.ge() }, { StringTable.Cv(), StringTable.gF() },
                        { StringTable.CW(), StringTable.gf() }, { StringTable.CX(), StringTable.gG() }, { StringTable.CY(), StringTable.gg() },
                        { StringTable.CZ(), StringTable.gH() }, { StringTable.cA(), StringTable.gh() }, { StringTable.cB(), StringTable.gI() }
                    }
                },
                {
                    StringTable.BF(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.gi() }, { StringTable.bl(), StringTable.gJ() }, { StringTable.bM(), StringTable.gj() },
                        { StringTable.bN(), StringTable.gK() }, { StringTable.bO(), StringTable.gk() }, { StringTable.bP(), StringTable.gL() },
                        { StringTable.bQ(), StringTable.gl() }, { StringTable.bR(), StringTable.gM() }, { StringTable.bS(), StringTable.gm() },
                        { StringTable.bT(), StringTable.gN() }, { StringTable.bU(), StringTable.gn() }, { StringTable.bu(), StringTable.gO() },
                        { StringTable.bV(), StringTable.go() }, { StringTable.bW(), StringTable.gP() }, { StringTable.bX(), StringTable.gp() },
                        { StringTable.bY(), StringTable.gQ() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.gq() },
                        { StringTable.CA(), StringTable.gR() }, { StringTable.CB(), StringTable.gr() }, { StringTable.CC(), StringTable.gS() },
                        { StringTable.Cc(), StringTable.gs() }, { StringTable.CD(), StringTable.gT() }, { StringTable.CE(), StringTable.gt() },
                        { StringTable.CF(), StringTable.gU() }, { StringTable.Cf(), StringTable.gu() }, { StringTable.Cg(), StringTable.gV() },
                        { StringTable.Ch(), StringTable.gv() }, { StringTable.bk(), StringTable.gW() }, { StringTable.R(), StringTable.gw() },
                        { StringTable.bK(), StringTable.gP() }, { StringTable.CJ(), StringTable.gX() }, { StringTable.CK(), StringTable.gx() },
                        { StringTable.CL(), StringTable.gY() }, { StringTable.CM(), StringTable.gy() }, { StringTable.CN(), StringTable.gZ() },
                        { StringTable.CO(), StringTable.gP() }, { StringTable.Co(), StringTable.gz() }, { StringTable.Cp(), StringTable.HA() },
                        { StringTable.Cq(), StringTable.Ha() }, { StringTable.Cr(), StringTable.HB() }, { StringTable.Cs(), StringTable.Hb() },
                        { StringTable.Ct(), StringTable.HC() }, { StringTable.Cu(), StringTable.Hc() }, { StringTable.Cv(), StringTable.HD() },
                        { StringTable.CW(), StringTable.Hd() }, { StringTable.CX(), StringTable.HE() }, { StringTable.CY(), StringTable.He() },
                        { StringTable.CZ(), StringTable.HF() }, { StringTable.cA(), StringTable.Hf() }, { StringTable.cB(), StringTable.HG() }
                    }
                },
                {
                    StringTable.BG(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Hg() }, { StringTable.bl(), StringTable.HH() }, { StringTable.bM(), StringTable.Hh() },
                        { StringTable.bN(), StringTable.HI() }, { StringTable.bO(), StringTable.Hi() }, { StringTable.bP(), StringTable.HJ() },
                        { StringTable.bQ(), StringTable.Hj() }, { StringTable.bR(), StringTable.HK() }, { StringTable.bS(), StringTable.Hk() },
                        { StringTable.bT(), StringTable.HL() }, { StringTable.bU(), StringTable.Hl() }, { StringTable.bu(), StringTable.HM() },
                        { StringTable.bV(), StringTable.Hm() }, { StringTable.bW(), StringTable.HN() }, { StringTable.bX(), StringTable.Hn() },
                        { StringTable.bY(), StringTable.HO() }, { StringTable.by(), StringTable.Ho() }, { StringTable.bz(), StringTable.HP() },
                        { StringTable.CA(), StringTable.Hp() }, { StringTable.CB(), StringTable.HQ() }, { StringTable.CC(), StringTable.Hq() },
                        { StringTable.Cc(), StringTable.HR() }, { StringTable.CD(), StringTable.Hr() }, { StringTable.CE(), StringTable.HS() },
                        { StringTable.CF(), StringTable.Hs() }, { StringTable.Cf(), StringTable.HT() }, { StringTable.Cg(), StringTable.Ht() },
                        { StringTable.Ch(), StringTable.HU() }, { StringTable.bk(), StringTable.Hu() }, { StringTable.R(), StringTable.HV() },
                        { StringTable.bK(), StringTable.HN() }, { StringTable.CJ(), StringTable.Hv() }, { StringTable.CK(), StringTable.HW() },
                        { StringTable.CL(), StringTable.Hw() }, { StringTable.CM(), StringTable.HX() }, { StringTable.CN(), StringTable.Hx() },
                        { StringTable.CO(), StringTable.HN() }, { StringTable.Co(), StringTable.HY() }, { StringTable.Cp(), StringTable.Hy() },
                        { StringTable.Cq(), StringTable.HZ() }, { StringTable.Cr(), StringTable.Hz() }, { StringTable.Cs(), StringTable.hA() },
                        { StringTable.Ct(), StringTable.ha() }, { StringTable.Cu(), StringTable.hB() }, { StringTable.Cv(), StringTable.hb() },
                        { StringTable.CW(), StringTable.hC() }, { StringTable.CX(), StringTable.hc() }, { StringTable.CY(), StringTable.hD() },
                        { StringTable.CZ(), StringTable.hd() }, { StringTable.cA(), StringTable.hE() }, { StringTable.cB(), StringTable.he() }
                    }
                },
                {
                    StringTable.BH(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.hF() }, { StringTable.bl(), StringTable.hf() }, { StringTable.bM(), StringTable.hG() },
                        { StringTable.bN(), StringTable.hg() }, { StringTable.bO(), StringTable.hH() }, { StringTable.bP(), StringTable.hh() },
                        { StringTable.bQ(), StringTable.hI() }, { StringTable.bR(), StringTable.hi() }, { StringTable.bS(), StringTable.hJ() },
                        { StringTable.bT(), StringTable.hj() }, { StringTable.bU(), StringTable.hK() }, { StringTable.bu(), StringTable.hk() },
                        { StringTable.bV(), StringTable.hL() }, { StringTable.bW(), StringTable.hl() }, { StringTable.bX(), StringTable.hM() },
                        { StringTable.bY(), StringTable.dG() }, { StringTable.by(), StringTable.hm() }, { StringTable.bz(), StringTable.hN() },
                        { StringTable.CA(), StringTable.hn() }, { StringTable.CB(), StringTable.hO() }, { StringTable.CC(), StringTable.ho() },
                        { StringTable.Cc(), StringTable.hP() }, { StringTable.CD(), StringTable.hp() }, { StringTable.CE(), StringTable.hQ() },
                        { StringTable.CF(), StringTable.hq() }, { StringTable.Cf(), StringTable.hR() }, { StringTable.Cg(), StringTable.hr() },
                        { StringTable.Ch(), StringTable.hS() }, { StringTable.bk(), StringTable.hs() }, { StringTable.R(), StringTable.hT() },
                        { StringTable.bK(), StringTable.hl() }, { StringTable.CJ(), StringTable.ht() }, { StringTable.CK(), StringTable.hU() },
                        { StringTable.CL(), StringTable.hu() }, { StringTable.CM(), StringTable.hV() }, { StringTable.CN(), StringTable.hv() },
                        { StringTable.CO(), StringTable.hl() }, { StringTable.Co(), StringTable.hW() }, { StringTable.Cp(), StringTable.hw() },
                        { StringTable.Cq(), StringTable.hX() }, { StringTable.Cr(), StringTable.hx() }, { StringTable.Cs(), StringTable.hY() },
                        { StringTable.Ct(), StringTable.hy() }, { StringTable.Cu(), StringTable.hZ() }, { StringTable.Cv(), StringTable.hz() },
                        { StringTable.CW(), StringTable.IA() }, { StringTable.CX(), StringTable.Ia() }, { StringTable.CY(), StringTable.IB() },
                        { StringTable.CZ(), StringTable.Ib() }, { StringTable.cA(), StringTable.IC() }, { StringTable.cB(), StringTable.Ic() }
                    }
                },
                {
                    StringTable.BI(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.ID() }, { StringTable.bl(), StringTable.Id() }, { StringTable.bM(), StringTable.IE() },
                        { StringTable.bN(), StringTable.Ie() }, { StringTable.bO(), StringTable.IF() }, { StringTable.bP(), StringTable.If() },
                        { StringTable.bQ(), StringTable.IG() }, { StringTable.bR(), StringTable.Ig() }, { StringTable.bS(), StringTable.IH() },
                        { StringTable.bT(), StringTable.Ih() }, { StringTable.bU(), StringTable.II() }, { StringTable.bu(), StringTable.Ii() },
                        { StringTable.bV(), StringTable.IJ() }, { StringTable.bW(), StringTable.Ij() }, { StringTable.bX(), StringTable.IK() },
                        { StringTable.bY(), StringTable.Ik() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.IL() },
                        { StringTable.CA(), StringTable.Il() }, { StringTable.CB(), StringTable.IM() }, { StringTable.CC(), StringTable.Im() },
                        { StringTable.Cc(), StringTable.IN() }, { StringTable.CD(), StringTable.In() }, { StringTable.CE(), StringTable.IO() },
                        { StringTable.CF(), StringTable.Io() }, { StringTable.Cf(), StringTable.IP() }, { StringTable.Cg(), StringTable.Ip() },
                        { StringTable.Ch(), StringTable.IQ() }, { StringTable.bk(), StringTable.Iq() }, { StringTable.R(), StringTable.IR() },
                        { StringTable.bK(), StringTable.Ij() }, { StringTable.CJ(), StringTable.Ir() }, { StringTable.CK(), StringTable.IS() },
                        { StringTable.CL(), StringTable.Is() }, { StringTable.CM(), StringTable.IT() }, { StringTable.CN(), StringTable.It() },
                        { StringTable.CO(), StringTable.Ij() }, { StringTable.Co(), StringTable.IU() }, { StringTable.Cp(), StringTable.Iu() },
                        { StringTable.Cq(), StringTable.IV() }, { StringTable.Cr(), StringTable.Iv() }, { StringTable.Cs(), StringTable.IW() },
                        { StringTable.Ct(), StringTable.Iw() }, { StringTable.Cu(), StringTable.IX() }, { StringTable.Cv(), StringTable.Ix() },
                        { StringTable.CW(), StringTable.IY() }, { StringTable.CX(), StringTable.Iy() }, { StringTable.CY(), StringTable.IZ() },
                        { StringTable.CZ(), StringTable.Iz() }, { StringTable.cA(), StringTable.iA() }, { StringTable.cB(), StringTable.ia() }
                    }
                },
                {
                    StringTable.BJ(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.iB() }, { StringTable.bl(), StringTable.ib() }, { StringTable.bM(), StringTable.iC() },
                        { StringTable.bN(), StringTable.ic() }, { StringTable.bO(), StringTable.iD() }, { StringTable.bP(), StringTable.id() },
                        { StringTable.bQ(), StringTable.iE() }, { StringTable.bR(), StringTable.ie() }, { StringTable.bS(), StringTable.iF() },
                        { StringTable.bT(), StringTable.@if() }, { StringTable.bU(), StringTable.iG() }, { StringTable.bu(), StringTable.ig() },
                        { StringTable.bV(), StringTable.iH() }, { StringTable.bW(), StringTable.ih() }, { StringTable.bX(), StringTable.iI() },
                        { StringTable.bY(), StringTable.ii() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.iJ() },
                        { StringTable.CA(), StringTable.ij() }, { StringTable.CB(), StringTable.iK() }, { StringTable.CC(), StringTable.ik() },
                        { StringTable.Cc(), StringTable.iL() }, { StringTable.CD(), StringTable.il() }, { StringTable.CE(), StringTable.iM() },
                        { StringTable.CF(), StringTable.im() }, { StringTable.Cf(), StringTable.iN() }, { StringTable.Cg(), StringTable.@in() },
                        { StringTable.Ch(), StringTable.iO() }, { StringTable.bk(), StringTable.io() }, { StringTable.R(), StringTable.iP() },
                        { StringTable.bK(), StringTable.ih() }, { StringTable.CJ(), StringTable.ip() }, { StringTable.CK(), StringTable.iQ() },
                        { StringTable.CL(), StringTable.iq() }, { StringTable.CM(), StringTable.iR() }, { StringTable.CN(), StringTable.ir() },
                        { StringTable.CO(), StringTable.ih() }, { StringTable.Co(), StringTable.iS() }, { StringTable.Cp(), StringTable.@is() },
                        { StringTable.Cq(), StringTable.iT() }, { StringTable.Cr(), StringTable.it() }, { StringTable.Cs(), StringTable.iU() },
                        { StringTable.Ct(), StringTable.iu() }, { StringTable.Cu(), StringTable.iV() }, { StringTable.Cv(), StringTable.iv() },
                        { StringTable.CW(), StringTable.iW() }, { StringTable.CX(), StringTable.iw() }, { StringTable.CY(), StringTable.iX() },
                        { StringTable.CZ(), StringTable.ix() }, { StringTable.cA(), StringTable.iY() }, { StringTable.cB(), StringTable.iy() }
                    }
                },
                {
                    StringTable.BK(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.iZ() }, { StringTable.bl(), StringTable.iz() }, { StringTable.bM(), StringTable.JA() },
                        { StringTable.bN(), StringTable.Ja() }, { StringTable.bO(), StringTable.JB() }, { StringTable.bP(), StringTable.Jb() },
                        { StringTable.bQ(), StringTable.JC() }, { StringTable.bR(), StringTable.Jc() }, { StringTable.bS(), StringTable.JD() },
                        { StringTable.bT(), StringTable.Jd() }, { StringTable.bU(), StringTable.JE() }, { StringTable.bu(), StringTable.Je() },
                        { StringTable.bV(), StringTable.JF() }, { StringTable.bW(), StringTable.Jf() }, { StringTable.bX(), StringTable.JG() },
                        { StringTable.bY(), StringTable.bY() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Jg() },
                        { StringTable.CA(), StringTable.JH() }, { StringTable.CB(), StringTable.Jh() }, { StringTable.CC(), StringTable.JI() },
                        { StringTable.Cc(), StringTable.Ji() }, { StringTable.CD(), StringTable.JJ() }, { StringTable.CE(), StringTable.Jj() },
                        { StringTable.CF(), StringTable.JK() }, { StringTable.Cf(), StringTable.Jk() }, { StringTable.Cg(), StringTable.JL() },
                        { StringTable.Ch(), StringTable.Jl() }, { StringTable.bk(), StringTable.JM() }, { StringTable.R(), StringTable.Jm() },
                        { StringTable.bK(), StringTable.Jf() }, { StringTable.CJ(), StringTable.JN() }, { StringTable.CK(), StringTable.Jn() },
                        { StringTable.CL(), StringTable.JO() }, { StringTable.CM(), StringTable.Jo() }, { StringTable.CN(), StringTable.JP() },
                        { StringTable.CO(), StringTable.Jf() }, { StringTable.Co(), StringTable.Jp() }, { StringTable.Cp(), StringTable.JQ() },
                        { StringTable.Cq(), StringTable.Jq() }, { StringTable.Cr(), StringTable.JR() }, { StringTable.Cs(), StringTable.Jr() },
                        { StringTable.Ct(), StringTable.JS() }, { StringTable.Cu(), StringTable.Js() }, { StringTable.Cv(), StringTable.JT() },
                        { StringTable.CW(), StringTable.Jt() }, { StringTable.CX(), StringTable.JU() }, { StringTable.CY(), StringTable.Ju() },
                        { StringTable.CZ(), StringTable.JV() }, { StringTable.cA(), StringTable.Jv() }, { StringTable.cB(), StringTable.JW() }
                    }
                },
                {
                    StringTable.BL(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Jw() }, { StringTable.bl(), StringTable.JX() }, { StringTable.bM(), StringTable.Jx() },
                        { StringTable.bN(), StringTable.JY() }, { StringTable.bO(), StringTable.Jy() }, { StringTable.bP(), StringTable.JZ() },
                        { StringTable.bQ(), StringTable.Jz() }, { StringTable.bR(), StringTable.jA() }, { StringTable.bS(), StringTable.ja() },
                        { StringTable.bT(), StringTable.jB() }, { StringTable.bU(), StringTable.jb() }, { StringTable.bu(), StringTable.jC() },
                        { StringTable.bV(), StringTable.jc() }, { StringTable.bW(), StringTable.jD() }, { StringTable.bX(), StringTable.jd() },
                        { StringTable.bY(), StringTable.jE() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.je() },
                        { StringTable.CA(), StringTable.Jw() }, { StringTable.CB(), StringTable.jF() }, { StringTable.CC(), StringTable.jf() },
                        { StringTable.Cc(), StringTable.jG() }, { StringTable.CD(), StringTable.jg() }, { StringTable.CE(), StringTable.jH() },
                        { StringTable.CF(), StringTable.jh() }, { StringTable.Cf(), StringTable.jI() }, { StringTable.Cg(), StringTable.ji() },
                        { StringTable.Ch(), StringTable.jJ() }, { StringTable.bk(), StringTable.jj() }, { StringTable.R(), StringTable.jK() },
                        { StringTable.bK(), StringTable.jD() }, { StringTable.CJ(), StringTable.jk() }, { StringTable.CK(), StringTable.jL() },
                        { StringTable.CL(), StringTable.jl() }, { StringTable.CM(), StringTable.jM() }, { StringTable.CN(), StringTable.jm() },
                        { StringTable.CO(), StringTable.jD() }, { StringTable.Co(), StringTable.jN() }, { StringTable.Cp(), StringTable.jn() },
                        { StringTable.Cq(), StringTable.jO() }, { StringTable.Cr(), StringTable.jo() }, { StringTable.Cs(), StringTable.jP() },
                        { StringTable.Ct(), StringTable.jp() }, { StringTable.Cu(), StringTable.jP() }, { StringTable.Cv(), StringTable.jQ() },
                        { StringTable.CW(), StringTable.jq() }, { StringTable.CX(), StringTable.jR() }, { StringTable.CY(), StringTable.jr() },
                        { StringTable.CZ(), StringTable.jS() }, { StringTable.cA(), StringTable.js() }, { StringTable.cB(), StringTable.jT() }
                    }
                },
                {
                    StringTable.BM(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.jt() }, { StringTable.bl(), StringTable.jU() }, { StringTable.bM(), StringTable.ju() },
                        { StringTable.bN(), StringTable.jV() }, { StringTable.bO(), StringTable.jv() }, { StringTable.bP(), StringTable.jW() },
                        { StringTable.bQ(), StringTable.jw() }, { StringTable.bR(), StringTable.jX() }, { StringTable.bS(), StringTable.jx() },
                        { StringTable.bT(), StringTable.jY() }, { StringTable.bU(), StringTable.jy() }, { StringTable.bu(), StringTable.jZ() },
                        { StringTable.bV(), StringTable.jz() }, { StringTable.bW(), StringTable.KA() }, { StringTable.bX(), StringTable.Ka() },
                        { StringTable.bY(), StringTable.KB() }, { StringTable.by(), StringTable.Kb() }, { StringTable.bz(), StringTable.KC() },
                        { StringTable.CA(), StringTable.jt() }, { StringTable.CB(), StringTable.Kc() }, { StringTable.CC(), StringTable.KD() },
                        { StringTable.Cc(), StringTable.Kd() }, { StringTable.CD(), StringTable.KE() }, { StringTable.CE(), StringTable.Ke() },
                        { StringTable.CF(), StringTable.KF() }, { StringTable.Cf(), StringTable.Kf() }, { StringTable.Cg(), StringTable.KG() },
                        { StringTable.Ch(), StringTable.Kg() }, { StringTable.bk(), StringTable.KH() }, { StringTable.R(), StringTable.Kh() },
                        { StringTable.bK(), StringTable.KA() }, { StringTable.CJ(), StringTable.KI() }, { StringTable.CK(), StringTable.Ki() },
                        { StringTable.CL(), StringTable.KJ() }, { StringTable.CM(), StringTable.Kj() }, { StringTable.CN(), StringTable.KK() },
                        { StringTable.CO(), StringTable.KA() }, { StringTable.Co(), StringTable.Kk() }, { StringTable.Cp(), StringTable.KL() },
                        { StringTable.Cq(), StringTable.Kl() }, { StringTable.Cr(), StringTable.KM() }, { StringTable.Cs(), StringTable.Km() },
                        { StringTable.Ct(), StringTable.KN() }, { StringTable.Cu(), StringTable.Km() }, { StringTable.Cv(), StringTable.Kn() },
                        { StringTable.CW(), StringTable.KO() }, { StringTable.CX(), StringTable.Ko() }, { StringTable.CY(), StringTable.KP() },
                        { StringTable.CZ(), StringTable.Kp() }, { StringTable.cA(), StringTable.KQ() }, { StringTable.cB(), StringTable.Kq() }
                    }
                },
                {
                    StringTable.BN(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.KR() }, { StringTable.bl(), StringTable.Kr() }, { StringTable.bM(), StringTable.KS() },
                        { StringTable.bN(), StringTable.Ks() }, { StringTable.bO(), StringTable.KT() }, { StringTable.bP(), StringTable.Kt() },
                        { StringTable.bQ(), StringTable.KU() }, { StringTable.bR(), StringTable.Ku() }, { StringTable.bS(), StringTable.KV() },
                        { StringTable.bT(), StringTable.Kv() }, { StringTable.bU(), StringTable.KW() }, { StringTable.bu(), StringTable.Kw() },
                        { StringTable.bV(), StringTable.KX() }, { StringTable.bW(), StringTable.Kx() }, { StringTable.bX(), StringTable.KY() },
                        { StringTable.bY(), StringTable.dG() }, { StringTable.by(), StringTable.Ky() }, { StringTable.bz(), StringTable.KZ() },
                        { StringTable.CA(), StringTable.Kz() }, { StringTable.CB(), StringTable.kA() }, { StringTable.CC(), StringTable.ka() },
                        { StringTable.Cc(), StringTable.kB() }, { StringTable.CD(), StringTable.kb() }, { StringTable.CE(), StringTable.kC() },
                        { StringTable.CF(), StringTable.kc() }, { StringTable.Cf(), StringTable.kD() }, { StringTable.Cg(), StringTable.kd() },
                        { StringTable.Ch(), StringTable.kE() }, { StringTable.bk(), StringTable.ke() }, { StringTable.R(), StringTable.kF() },
                        { StringTable.bK(), StringTable.Kx() }, { StringTable.CJ(), StringTable.kf() }, { StringTable.CK(), StringTable.kG() },
                        { StringTable.CL(), StringTable.kg() }, { StringTable.CM(), StringTable.kH() }, { StringTable.CN(), StringTable.kh() },
                        { StringTable.CO(), StringTable.Kx() }, { StringTable.Co(), StringTable.kI() }, { StringTable.Cp(), StringTable.ki() },
                        { StringTable.Cq(), StringTable.kJ() }, { StringTable.Cr(), StringTable.kj() }, { StringTable.Cs(), StringTable.kK() },
                        { StringTable.Ct(), StringTable.kk() }, { StringTable.Cu(), StringTable.kL() }, { StringTable.Cv(), StringTable.kl() },
                        { StringTable.CW(), StringTable.kM() }, { StringTable.CX(), StringTable.km() }, { StringTable.CY(), StringTable.kN() },
                        { StringTable.CZ(), StringTable.kn() }, { StringTable.cA(), StringTable.kO() }, { StringTable.cB(), StringTable.ko() }
                    }
                },
                {
                    StringTable.BO(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.kP() }, { StringTable.bl(), StringTable.kp() }, { StringTable.bM(), StringTable.kQ() },
                        { StringTable.bN(), StringTable.kq() }, { StringTable.bO(), StringTable.kR() }, { StringTable.bP(), StringTable.kr() },
                        { StringTable.bQ(), StringTable.kS() }, { StringTable.bR(), StringTable.ks() }, { StringTable.bS(), StringTable.kT() },
                        { StringTable.bT(), StringTable.kt() }, { StringTable.bU(), StringTable.kU() }, { StringTable.bu(), StringTable.ku() },
                        { StringTable.bV(), StringTable.kV() }, { StringTable.bW(), StringTable.kv() }, { StringTable.bX(), StringTable.kW() },
                        { StringTable.bY(), StringTable.kw() }, { StringTable.by(), StringTable.kX() }, { StringTable.bz(), StringTable.kx() },
                        { StringTable.CA(), StringTable.kP() }, { StringTable.CB(), StringTable.kY() }, { StringTable.CC(), StringTable.ky() },
                        { StringTable.Cc(), StringTable.kZ() }, { StringTable.CD(), StringTable.kz() }, { StringTable.CE(), StringTable.LA() },
                        { StringTable.CF(), StringTable.La() }, { StringTable.Cf(), StringTable.LB() }, { StringTable.Cg(), StringTable.Lb() },
                        { StringTable.Ch(), StringTable.LC() }, { StringTable.bk(), StringTable.Lc() }, { StringTable.R(), StringTable.LD() },
                        { StringTable.bK(), StringTable.kv() }, { StringTable.CJ(), StringTable.Ld() }, { StringTable.CK(), StringTable.LE() },
                        { StringTable.CL(), StringTable.Le() }, { StringTable.CM(), StringTable.LF() }, { StringTable.CN(), StringTable.Lf() },
                        { StringTable.CO(), StringTable.kv() }, { StringTable.Co(), StringTable.LG() }, { StringTable.Cp(), StringTable.Lg() },
                        { StringTable.Cq(), StringTable.LH() }, { StringTable.Cr(), StringTable.Lh() }, { StringTable.Cs(), StringTable.LI() },
                        { StringTable.Ct(), StringTable.Li() }, { StringTable.Cu(), StringTable.LJ() }, { StringTable.Cv(), StringTable.Lj() },
                        { StringTable.CW(), StringTable.LK() }, { StringTable.CX(), StringTable.Lk() }, { StringTable.CY(), StringTable.LL() },
                        { StringTable.CZ(), StringTable.Ll() }, { StringTable.cA(), StringTable.LM() }, { StringTable.cB(), StringTable.Lm() }
                    }
                },
                {
                    StringTable.BP(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.LN() }, { StringTable.bl(), StringTable.EV() }, { StringTable.bM(), StringTable.Ln() },
                        { StringTable.bN(), StringTable.LO() }, { StringTable.bO(), StringTable.Lo() }, { StringTable.bP(), StringTable.LP() },
                        { StringTable.bQ(), StringTable.Lp() }, { StringTable.bR(), StringTable.LQ() }, { StringTable.bS(), StringTable.Lq() },
                        { StringTable.bT(), StringTable.LR() }, { StringTable.bU(), StringTable.bU() }, { StringTable.bu(), StringTable.Lr() },
                        { StringTable.bV(), StringTable.LS() }, { StringTable.bW(), StringTable.Ls() }, { StringTable.bX(), StringTable.LT() },
                        { StringTable.bY(), StringTable.Lt() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Ee() },
                        { StringTable.CA(), StringTable.LN() }, { StringTable.CB(), StringTable.LU() }, { StringTable.CC(), StringTable.Lu() },
                        { StringTable.Cc(), StringTable.LV() }, { StringTable.CD(), StringTable.Lv() }, { StringTable.CE(), StringTable.LW() },
                        { StringTable.CF(), StringTable.Lw() }, { StringTable.Cf(), StringTable.LX() }, { StringTable.Cg(), StringTable.Lx() },
                        { StringTable.Ch(), StringTable.LY() }, { StringTable.bk(), StringTable.Ly() }, { StringTable.R(), StringTable.LZ() },
                        { StringTable.bK(), StringTable.Ls() }, { StringTable.CJ(), StringTable.Lz() }, { StringTable.CK(), StringTable.lA() },
                        { StringTable.CL(), StringTable.la() }, { StringTable.CM(), StringTable.lB() }, { StringTable.CN(), StringTable.lb() },
                        { StringTable.CO(), StringTable.Ls() }, { StringTable.Co(), StringTable.lC() }, { StringTable.Cp(), StringTable.lc() },
                        { StringTable.Cq(), StringTable.lD() }, { StringTable.Cr(), StringTable.ld() }, { StringTable.Cs(), StringTable.lE() },
                        { StringTable.Ct(), StringTable.le() }, { StringTable.Cu(), StringTable.lF() }, { StringTable.Cv(), StringTable.lf() },
                        { StringTable.CW(), StringTable.lG() }, { StringTable.CX(), StringTable.lg() }, { StringTable.CY(), StringTable.lH() },
                        { StringTable.CZ(), StringTable.lh() }, { StringTable.cA(), StringTable.lI() }, { StringTable.cB(), StringTable.li() }
                    }
                },
                {
                    StringTable.BQ(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.lJ() }, { StringTable.bl(), StringTable.lj() }, { StringTable.bM(), StringTable.lK() },
                        { StringTable.bN(), StringTable.lk() }, { StringTable.bO(), StringTable.lL() }, { StringTable.bP(), StringTable.ll() },
                        { StringTable.bQ(), StringTable.lM() }, { StringTable.bR(), StringTable.lm() }, { StringTable.bS(), StringTable.lN() },
                        { StringTable.bT(), StringTable.ln() }, { StringTable.bU(), StringTable.lO() }, { StringTable.bu(), StringTable.EC() },
                        { StringTable.bV(), StringTable.Ec() }, { StringTable.bW(), StringTable.lo() }, { StringTable.bX(), StringTable.lP() },
                        { StringTable.bY(), StringTable.lp() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Ee() },
                        { StringTable.CA(), StringTable.lQ() }, { StringTable.CB(), StringTable.lq() }, { StringTable.CC(), StringTable.lR() },
                        { StringTable.Cc(), StringTable.Eg() }, { StringTable.CD(), StringTable.lr() }, { StringTable.CE(), StringTable.lS() },
                        { StringTable.CF(), StringTable.ls() }, { StringTable.Cf(), StringTable.lT() }, { StringTable.Cg(), StringTable.lt() },
                        { StringTable.Ch(), StringTable.lU() }, { StringTable.bk(), StringTable.lu() }, { StringTable.R(), StringTable.lV() },
                        { StringTable.bK(), StringTable.lo() }, { StringTable.CJ(), StringTable.lv() }, { StringTable.CK(), StringTable.lW() },
                        { StringTable.CL(), StringTable.lw() }, { StringTable.CM(), StringTable.lX() }, { StringTable.CN(), StringTable.lx() },
                        { StringTable.CO(), StringTable.lo() }, { StringTable.Co(), StringTable.lY() }, { StringTable.Cp(), StringTable.ly() },
                        { StringTable.Cq(), StringTable.lZ() }, { StringTable.Cr(), StringTable.lz() }, { StringTable.Cs(), StringTable.MA() },
                        { StringTable.Ct(), StringTable.Ma() }, { StringTable.Cu(), StringTable.MB() }, { StringTable.Cv(), StringTable.Mb() },
                        { StringTable.CW(), StringTable.MC() }, { StringTable.CX(), StringTable.Mc() }, { StringTable.CY(), StringTable.MD() },
                        { StringTable.CZ(), StringTable.Md() }, { StringTable.cA(), StringTable.ME() }, { StringTable.cB(), StringTable.Me() }
                    }
                },
                {
                    StringTable.BS(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.MF() }, { StringTable.bl(), StringTable.Mf() }, { StringTable.bM(), StringTable.MG() },
                        { StringTable.bN(), StringTable.Mg() }, { StringTable.bO(), StringTable.MH() }, { StringTable.bP(), StringTable.Mh() },
                        { StringTable.bQ(), StringTable.MI() }, { StringTable.bR(), StringTable.Mi() }, { StringTable.bS(), StringTable.MJ() },
                        { StringTable.bT(), StringTable.Mj() }, { StringTable.bU(), StringTable.MK() }, { StringTable.bu(), StringTable.Mk() },
                        { StringTable.bV(), StringTable.ML() }, { StringTable.bW(), StringTable.Ml() }, { StringTable.bX(), StringTable.MM() },
                        { StringTable.bY(), StringTable.Mm() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.MN() },
                        { StringTable.CA(), StringTable.Mn() }, { StringTable.CB(), StringTable.MO() }, { StringTable.CC(), StringTable.Mo() },
                        { StringTable.Cc(), StringTable.MP() }, { StringTable.CD(), StringTable.Mp() }, { StringTable.CE(), StringTable.MQ() },
                        { StringTable.CF(), StringTable.Mq() }, { StringTable.Cf(), StringTable.MR() }, { StringTable.Cg(), StringTable.Mr() },
                        { StringTable.Ch(), StringTable.MS() }, { StringTable.bk(), StringTable.Ms() }, { StringTable.R(), StringTable.MT() },
                        { StringTable.bK(), StringTable.Ml() }, { StringTable.CJ(), StringTable.Mt() }, { StringTable.CK(), StringTable.MU() },
                        { StringTable.CL(), StringTable.Mu() }, { StringTable.CM(), StringTable.MV() }, { StringTable.CN(), StringTable.Mv() },
                        { StringTable.CO(), StringTable.Ml() }, { StringTable.Co(), StringTable.MW() }, { StringTable.Cp(), StringTable.Mw() },
                        { StringTable.Cq(), StringTable.MX() }, { StringTable.Cr(), StringTable.Mx() }, { StringTable.Cs(), StringTable.MY() },
                        { StringTable.Ct(), StringTable.My() }, { StringTable.Cu(), StringTable.MZ() }, { StringTable.Cv(), StringTable.Mz() },
                        { StringTable.CW(), StringTable.mA() }, { StringTable.CX(), StringTable.ma() }, { StringTable.CY(), StringTable.mB() },
                        { StringTable.CZ(), StringTable.mb() }, { StringTable.cA(), StringTable.mC() }, { StringTable.cB(), StringTable.mc() }
                    }
                },
                {
                    StringTable.BT(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.FP() }, { StringTable.bl(), StringTable.Fp() }, { StringTable.bM(), StringTable.mD() },
                        { StringTable.bN(), StringTable.md() }, { StringTable.bO(), StringTable.mE() }, { StringTable.bP(), StringTable.me() },
                        { StringTable.bQ(), StringTable.mF() }, { StringTable.bR(), StringTable.mf() }, { StringTable.bS(), StringTable.mG() },
                        { StringTable.bT(), StringTable.mg() }, { StringTable.bU(), StringTable.mH() }, { StringTable.bu(), StringTable.mh() },
                        { StringTable.bV(), StringTable.mI() }, { StringTable.bW(), StringTable.mi() }, { StringTable.bX(), StringTable.mJ() },
                        { StringTable.bY(), StringTable.mj() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.mK() },
                        { StringTable.CA(), StringTable.mk() }, { StringTable.CB(), StringTable.mL() }, { StringTable.CC(), StringTable.ml() },
                        { StringTable.Cc(), StringTable.mM() }, { StringTable.CD(), StringTable.mm() }, { StringTable.CE(), StringTable.mN() },
                        { StringTable.CF(), StringTable.mn() }, { StringTable.Cf(), StringTable.mO() }, { StringTable.Cg(), StringTable.mo() },
                        { StringTable.Ch(), StringTable.mP() }, { StringTable.bk(), StringTable.mp() }, { StringTable.R(), StringTable.mQ() },
                        { StringTable.bK(), StringTable.mi() }, { StringTable.CJ(), StringTable.mq() }, { StringTable.CK(), StringTable.mR() },
                        { StringTable.CL(), StringTable.mr() }, { StringTable.CM(), StringTable.mS() }, { StringTable.CN(), StringTable.ms() },
                        { StringTable.CO(), StringTable.mi() }, { StringTable.Co(), StringTable.mT() }, { StringTable.Cp(), StringTable.mt() },
                        { StringTable.Cq(), StringTable.mU() }, { StringTable.Cr(), StringTable.mu() }, { StringTable.Cs(), StringTable.mV() },
                        { StringTable.Ct(), StringTable.mv() }, { StringTable.Cu(), StringTable.mW() }, { StringTable.Cv(), StringTable.mw() },
                        { StringTable.CW(), StringTable.mX() }, { StringTable.CX(), StringTable.mx() }, { StringTable.CY(), StringTable.mY() },
                        { StringTable.CZ(), StringTable.my() }, { StringTable.cA(), StringTable.mZ() }, { StringTable.cB(), StringTable.mz() }
                    }
                },
                {
                    StringTable.BU(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.FP() }, { StringTable.bl(), StringTable.NA() }, { StringTable.bM(), StringTable.Na() },
                        { StringTable.bN(), StringTable.NB() }, { StringTable.bO(), StringTable.mE() }, { StringTable.bP(), StringTable.me() },
                        { StringTable.bQ(), StringTable.mF() }, { StringTable.bR(), StringTable.Nb() }, { StringTable.bS(), StringTable.mG() },
                        { StringTable.bT(), StringTable.mg() }, { StringTable.bU(), StringTable.NC() }, { StringTable.bu(), StringTable.mh() },
                        { StringTable.bV(), StringTable.mI() }, { StringTable.bW(), StringTable.Nc() }, { StringTable.bX(), StringTable.mJ() },
                        { StringTable.bY(), StringTable.mj() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.mK() },
                        { StringTable.CA(), StringTable.mk() }, { StringTable.CB(), StringTable.ND() }, { StringTable.CC(), StringTable.ml() },
                        { StringTable.Cc(), StringTable.mM() }, { StringTable.CD(), StringTable.mm() }, { StringTable.CE(), StringTable.mN() },
                        { StringTable.CF(), StringTable.mn() }, { StringTable.Cf(), StringTable.mO() }, { StringTable.Cg(), StringTable.mo() },
                        { StringTable.Ch(), StringTable.mP() }, { StringTable.bk(), StringTable.Nd() }, { StringTable.R(), StringTable.NE() },
                        { StringTable.bK(), StringTable.Nc() }, { StringTable.CJ(), StringTable.Ne() }, { StringTable.CK(), StringTable.NF() },
                        { StringTable.CL(), StringTable.Nf() }, { StringTable.CM(), StringTable.NG() }, { StringTable.CN(), StringTable.Ng() },
                        { StringTable.CO(), StringTable.Nc() }, { StringTable.Co(), StringTable.NH() }, { StringTable.Cp(), StringTable.Nh() },
                        { StringTable.Cq(), StringTable.mU() }, { StringTable.Cr(), StringTable.mu() }, { StringTable.Cs(), StringTable.mV() },
                        { StringTable.Ct(), StringTable.mv() }, { StringTable.Cu(), StringTable.mW() }, { StringTable.Cv(), StringTable.NI() },
                        { StringTable.CW(), StringTable.mX() }, { StringTable.CX(), StringTable.mx() }, { StringTable.CY(), StringTable.Ni() },
                        { StringTable.CZ(), StringTable.NJ() }, { StringTable.cA(), StringTable.Nj() }, { StringTable.cB(), StringTable.NK() }
                    }
                },
                {
                    StringTable.BV(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Nk() }, { StringTable.bl(), StringTable.NL() }, { StringTable.bM(), StringTable.Nl() },
                        { StringTable.bN(), StringTable.NM() }, { StringTable.bO(), StringTable.Nm() }, { StringTable.bP(), StringTable.NN() },
                        { StringTable.bQ(), StringTable.Nn() }, { StringTable.bR(), StringTable.NO() }, { StringTable.bS(), StringTable.No() },
                        { StringTable.bT(), StringTable.NP() }, { StringTable.bU(), StringTable.Np() }, { StringTable.bu(), StringTable.NQ() },
                        { StringTable.bV(), StringTable.Nq() }, { StringTable.bW(), StringTable.NR() }, { StringTable.bX(), StringTable.Nr() },
                        { StringTable.bY(), StringTable.NS() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.hN() },
                        { StringTable.CA(), StringTable.Ns() }, { StringTable.CB(), StringTable.NT() }, { StringTable.CC(), StringTable.Nt() },
                        { StringTable.Cc(), StringTable.NU() }, { StringTable.CD(), StringTable.Nu() }, { StringTable.CE(), StringTable.NV() },
                        { StringTable.CF(), StringTable.Nv() }, { StringTable.Cf(), StringTable.NW() }, { StringTable.Cg(), StringTable.Nw() },
                        { StringTable.Ch(), StringTable.NX() }, { StringTable.bk(), StringTable.Nx() }, { StringTable.R(), StringTable.NY() },
                        { StringTable.bK(), StringTable.NR() }, { StringTable.CJ(), StringTable.Ny() }, { StringTable.CK(), StringTable.NZ() },
                        { StringTable.CL(), StringTable.Nz() }, { StringTable.CM(), StringTable.nA() }, { StringTable.CN(), StringTable.na() },
                        { StringTable.CO(), StringTable.NR() }, { StringTable.Co(), StringTable.nB() }, { StringTable.Cp(), StringTable.nb() },
                        { StringTable.Cq(), StringTable.nC() }, { StringTable.Cr(), StringTable.nc() }, { StringTable.Cs(), StringTable.nD() },
                        { StringTable.Ct(), StringTable.nd() }, { StringTable.Cu(), StringTable.nE() }, { StringTable.Cv(), StringTable.ne() },
                        { StringTable.CW(), StringTable.nF() }, { StringTable.CX(), StringTable.nf() }, { StringTable.CY(), StringTable.nG() },
                        { StringTable.CZ(), StringTable.ng() }, { StringTable.cA(), StringTable.nH() }, { StringTable.cB(), StringTable.nh() }
                    }
                },
                {
                    StringTable.BW(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.nI() }, { StringTable.bl(), StringTable.ni() }, { StringTable.bM(), StringTable.nJ() },
                        { StringTable.bN(), StringTable.nj() }, { StringTable.bO(), StringTable.nK() }, { StringTable.bP(), StringTable.nk() },
                        { StringTable.bQ(), StringTable.nL() }, { StringTable.bR(), StringTable.nl() }, { StringTable.bS(), StringTable.nM() },
                        { StringTable.bT(), StringTable.nm() }, { StringTable.bU(), StringTable.nN() }, { StringTable.bu(), StringTable.nn() },
                        { StringTable.bV(), StringTable.nO() }, { StringTable.bW(), StringTable.no() }, { StringTable.bX(), StringTable.nP() },
                        { StringTable.bY(), StringTable.np() }, { StringTable.by(), StringTable.nQ() }, { StringTable.bz(), StringTable.Di() },
                        { StringTable.CA(), StringTable.nI() }, { StringTable.CB(), StringTable.nq() }, { StringTable.CC(), StringTable.nR() },
                        { StringTable.Cc(), StringTable.nr() }, { StringTable.CD(), StringTable.nS() }, { StringTable.CE(), StringTable.ns() },
                        { StringTable.CF(), StringTable.nT() }, { StringTable.Cf(), StringTable.nt() }, { StringTable.Cg(), StringTable.nU() },
                        { StringTable.Ch(), StringTable.nu() }, { StringTable.bk(), StringTable.nV() }, { StringTable.R(), StringTable.nv() },
                        { StringTable.bK(), StringTable.no() }, { StringTable.CJ(), StringTable.nW() }, { StringTable.CK(), StringTable.nw() },
                        { StringTable.CL(), StringTable.nX() }, { StringTable.CM(), StringTable.nx() }, { StringTable.CN(), StringTable.nY() },
                        { StringTable.CO(), StringTable.no() }, { StringTable.Co(), StringTable.ny() }, { StringTable.Cp(), StringTable.nZ() },
                        { StringTable.Cq(), StringTable.nz() }, { StringTable.Cr(), StringTable.OA() }, { StringTable.Cs(), StringTable.Oa() },
                        { StringTable.Ct(), StringTable.OB() }, { StringTable.Cu(), StringTable.Ob() }, { StringTable.Cv(), StringTable.nQ() },
                        { StringTable.CW(), StringTable.OC() }, { StringTable.CX(), StringTable.Oc() }, { StringTable.CY(), StringTable.OD() },
                        { StringTable.CZ(), StringTable.Od() }, { StringTable.cA(), StringTable.OE() }, { StringTable.cB(), StringTable.Oe() }
                    }
                },
                {
                    StringTable.BX(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.OF() }, { StringTable.bl(), StringTable.Of() }, { StringTable.bM(), StringTable.OG() },
                        { StringTable.bN(), StringTable.Og() }, { StringTable.bO(), StringTable.OH() }, { StringTable.bP(), StringTable.Oh() },
                        { StringTable.bQ(), StringTable.OI() }, { StringTable.bR(), StringTable.Oi() }, { StringTable.bS(), StringTable.OJ() },
                        { StringTable.bT(), StringTable.Oj() }, { StringTable.bU(), StringTable.OK() }, { StringTable.bu(), StringTable.Ok() },
                        { StringTable.bV(), StringTable.OL() }, { StringTable.bW(), StringTable.Ol() }, { StringTable.bX(), StringTable.OM() },
                        { StringTable.bY(), StringTable.Mm() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Om() },
                        { StringTable.CA(), StringTable.ON() }, { StringTable.CB(), StringTable.On() }, { StringTable.CC(), StringTable.OO() },
                        { StringTable.Cc(), StringTable.Oo() }, { StringTable.CD(), StringTable.OP() }, { StringTable.CE(), StringTable.Op() },
                        { StringTable.CF(), StringTable.OQ() }, { StringTable.Cf(), StringTable.Oq() }, { StringTable.Cg(), StringTable.OR() },
                        { StringTable.Ch(), StringTable.Or() }, { StringTable.bk(), StringTable.OS() }, { StringTable.R(), StringTable.Os() },
                        { StringTable.bK(), StringTable.Ol() }, { StringTable.CJ(), StringTable.OT() }, { StringTable.CK(), StringTable.Ot() },
                        { StringTable.CL(), StringTable.OU() }, { StringTable.CM(), StringTable.Ou() }, { StringTable.CN(), StringTable.OV() },
                        { StringTable.CO(), StringTable.Ol() }, { StringTable.Co(), StringTable.Ov() }, { StringTable.Cp(), StringTable.OW() },
                        { StringTable.Cq(), StringTable.Ow() }, { StringTable.Cr(), StringTable.OX() }, { StringTable.Cs(), StringTable.Ox() },
                        { StringTable.Ct(), StringTable.OY() }, { StringTable.Cu(), StringTable.Oy() }, { StringTable.Cv(), StringTable.OZ() },
                        { StringTable.CW(), StringTable.Oz() }, { StringTable.CX(), StringTable.oA() }, { StringTable.CY(), StringTable.oa() },
                        { StringTable.CZ(), StringTable.oB() }, { StringTable.cA(), StringTable.ob() }, { StringTable.cB(), StringTable.oC() }
                    }
                },
                {
                    StringTable.BY(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.oc() }, { StringTable.bl(), StringTable.hf() }, { StringTable.bM(), StringTable.oD() },
                        { StringTable.bN(), StringTable.od() }, { StringTable.bO(), StringTable.oE() }, { StringTable.bP(), StringTable.oe() },
                        { StringTable.bQ(), StringTable.oF() }, { StringTable.bR(), StringTable.of() }, { StringTable.bS(), StringTable.oG() },
                        { StringTable.bT(), StringTable.og() }, { StringTable.bU(), StringTable.oH() }, { StringTable.bu(), StringTable.oh() },
                        { StringTable.bV(), StringTable.oI() }, { StringTable.bW(), StringTable.oi() }, { StringTable.bX(), StringTable.oJ() },
                        { StringTable.bY(), StringTable.dG() }, { StringTable.by(), StringTable.oj() }, { StringTable.bz(), StringTable.hN() },
                        { StringTable.CA(), StringTable.oK() }, { StringTable.CB(), StringTable.ok() }, { StringTable.CC(), StringTable.oL() },
                        { StringTable.Cc(), StringTable.ol() }, { StringTable.CD(), StringTable.oM() }, { StringTable.CE(), StringTable.om() },
                        { StringTable.CF(), StringTable.oN() }, { StringTable.Cf(), StringTable.on() }, { StringTable.Cg(), StringTable.oO() },
                        { StringTable.Ch(), StringTable.oo() }, { StringTable.bk(), StringTable.oP() }, { StringTable.R(), StringTable.op() },
                        { StringTable.bK(), StringTable.oi() }, { StringTable.CJ(), StringTable.oQ() }, { StringTable.CK(), StringTable.oq() },
                        { StringTable.CL(), StringTable.oR() }, { StringTable.CM(), StringTable.@or() }, { StringTable.CN(), StringTable.oS() },
                        { StringTable.CO(), StringTable.oi() }, { StringTable.Co(), StringTable.os() }, { StringTable.Cp(), StringTable.oT() },
                        { StringTable.Cq(), StringTable.ot() }, { StringTable.Cr(), StringTable.oU() }, { StringTable.Cs(), StringTable.ou() },
                        { StringTable.Ct(), StringTable.oV() }, { StringTable.Cu(), StringTable.ov() }, { StringTable.Cv(), StringTable.oW() },
                        { StringTable.CW(), StringTable.ow() }, { StringTable.CX(), StringTable.oX() }, { StringTable.CY(), StringTable.ox() },
                        { StringTable.CZ(), StringTable.oY() }, { StringTable.cA(), StringTable.oy() }, { StringTable.cB(), StringTable.oZ() }
                    }
                },
                {
                    StringTable.BZ(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.oz() }, { StringTable.bl(), StringTable.PA() }, { StringTable.bM(), StringTable.Pa() },
                        { StringTable.bN(), StringTable.PB() }, { StringTable.bO(), StringTable.Pb() }, { StringTable.bP(), StringTable.PC() },
                        { StringTable.bQ(), StringTable.Pc() }, { StringTable.bR(), StringTable.PD() }, { StringTable.bS(), StringTable.Pd() },
                        { StringTable.bT(), StringTable.hj() }, { StringTable.bU(), StringTable.PE() }, { StringTable.bu(), StringTable.Pe() },
                        { StringTable.bV(), StringTable.PF() }, { StringTable.bW(), StringTable.hl() }, { StringTable.bX(), StringTable.Pf() },
                        { StringTable.bY(), StringTable.dG() }, { StringTable.by(), StringTable.hm() }, { StringTable.bz(), StringTable.hN() },
                        { StringTable.CA(), StringTable.PG() }, { StringTable.CB(), StringTable.Pg() }, { StringTable.CC(), StringTable.PH() },
                        { StringTable.Cc(), StringTable.Ph() }, { StringTable.CD(), StringTable.PI() }, { StringTable.CE(), StringTable.Pi() },
                        { StringTable.CF(), StringTable.hq() }, { StringTable.Cf(), StringTable.PJ() }, { StringTable.Cg(), StringTable.Pj() },
                        { StringTable.Ch(), StringTable.PK() }, { StringTable.bk(), StringTable.hs() }, { StringTable.R(), StringTable.Pk() },
                        { StringTable.bK(), StringTable.hl() }, { StringTable.CJ(), StringTable.PL() }, { StringTable.CK(), StringTable.Pl() },
                        { StringTable.CL(), StringTable.PM() }, { StringTable.CM(), StringTable.Pm() }, { StringTable.CN(), StringTable.PN() },
                        { StringTable.CO(), StringTable.hl() }, { StringTable.Co(), StringTable.Pn() }, { StringTable.Cp(), StringTable.PO() },
                        { StringTable.Cq(), StringTable.Po() }, { StringTable.Cr(), StringTable.PP() }, { StringTable.Cs(), StringTable.Pp() },
                        { StringTable.Ct(), StringTable.PQ() }, { StringTable.Cu(), StringTable.Pq() }, { StringTable.Cv(), StringTable.hz() },
                        { StringTable.CW(), StringTable.PR() }, { StringTable.CX(), StringTable.Ia() }, { StringTable.CY(), StringTable.Pr() },
                        { StringTable.CZ(), StringTable.PS() }, { StringTable.cA(), StringTable.Ps() }, { StringTable.cB(), StringTable.PT() }
                    }
                },
                {
                    StringTable.bA(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.lJ() }, { StringTable.bl(), StringTable.Pt() }, { StringTable.bM(), StringTable.PU() },
                        { StringTable.bN(), StringTable.Pu() }, { StringTable.bO(), StringTable.PV() }, { StringTable.bP(), StringTable.Pv() },
                        { StringTable.bQ(), StringTable.PW() }, { StringTable.bR(), StringTable.Pw() }, { StringTable.bS(), StringTable.PX() },
                        { StringTable.bT(), StringTable.Px() }, { StringTable.bU(), StringTable.PY() }, { StringTable.bu(), StringTable.Py() },
                        { StringTable.bV(), StringTable.PZ() }, { StringTable.bW(), StringTable.Pz() }, { StringTable.bX(), StringTable.pA() },
                        { StringTable.bY(), StringTable.EE() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Ee() },
                        { StringTable.CA(), StringTable.pa() }, { StringTable.CB(), StringTable.pB() }, { StringTable.CC(), StringTable.pb() },
                        { StringTable.Cc(), StringTable.pC() }, { StringTable.CD(), StringTable.pc() }, { StringTable.CE(), StringTable.pD() },
                        { StringTable.CF(), StringTable.pd() }, { StringTable.Cf(), StringTable.pE() }, { StringTable.Cg(), StringTable.pe() },
                        { StringTable.Ch(), StringTable.pF() }, { StringTable.bk(), StringTable.pf() }, { StringTable.R(), StringTable.pG() },
                        { StringTable.bK(), StringTable.Pz() }, { StringTable.CJ(), StringTable.pg() }, { StringTable.CK(), StringTable.pH() },
                        { StringTable.CL(), StringTable.ph() }, { StringTable.CM(), StringTable.pI() }, { StringTable.CN(), StringTable.pi() },
                        { StringTable.CO(), StringTable.Pz() }, { StringTable.Co(), StringTable.pJ() }, { StringTable.Cp(), StringTable.pj() },
                        { StringTable.Cq(), StringTable.pK() }, { StringTable.Cr(), StringTable.pk() }, { StringTable.Cs(), StringTable.pL() },
                        { StringTable.Ct(), StringTable.pl() }, { StringTable.Cu(), StringTable.pM() }, { StringTable.Cv(), StringTable.pm() },
                        { StringTable.CW(), StringTable.pN() }, { StringTable.CX(), StringTable.eP() }, { StringTable.CY(), StringTable.pn() },
                        { StringTable.CZ(), StringTable.pO() }, { StringTable.cA(), StringTable.po() }, { StringTable.cB(), StringTable.pP() }
                    }
                },
                {
                    StringTable.bB(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.pp() }, { StringTable.bl(), StringTable.pQ() }, { StringTable.bM(), StringTable.pq() },
                        { StringTable.bN(), StringTable.pR() }, { StringTable.bO(), StringTable.pr() }, { StringTable.bP(), StringTable.pS() },
                        { StringTable.bQ(), StringTable.ps() }, { StringTable.bR(), StringTable.pT() }, { StringTable.bS(), StringTable.pt() },
                        { StringTable.bT(), StringTable.pU() }, { StringTable.bU(), StringTable.pu() }, { StringTable.bu(), StringTable.pV() },
                        { StringTable.bV(), StringTable.pv() }, { StringTable.bW(), StringTable.pW() }, { StringTable.bX(), StringTable.pw() },
                        { StringTable.bY(), StringTable.pX() }, { StringTable.by(), StringTable.px() }, { StringTable.bz(), StringTable.pY() },
                        { StringTable.CA(), StringTable.py() }, { StringTable.CB(), StringTable.pZ() }, { StringTable.CC(), StringTable.px() },
                        { StringTable.Cc(), StringTable.pz() }, { StringTable.CD(), StringTable.QA() }, { StringTable.CE(), StringTable.Qa() },
                        { StringTable.CF(), StringTable.QB() }, { StringTable.Cf(), StringTable.Qb() }, { StringTable.Cg(), StringTable.QC() },
                        { StringTable.Ch(), StringTable.Qc() }, { StringTable.bk(), StringTable.QD() }, { StringTable.R(), StringTable.Qd() },
                        { StringTable.bK(), StringTable.pW() }, { StringTable.CJ(), StringTable.QE() }, { StringTable.CK(), StringTable.Qe() },
                        { StringTable.CL(), StringTable.QF() }, { StringTable.CM(), StringTable.Qf() }, { StringTable.CN(), StringTable.QG() },
                        { StringTable.CO(), StringTable.pW() }, { StringTable.Co(), StringTable.Qg() }, { StringTable.Cp(), StringTable.QH() },
                        { StringTable.Cq(), StringTable.Qh() }, { StringTable.Cr(), StringTable.QI() }, { StringTable.Cs(), StringTable.Qi() },
                        { StringTable.Ct(), StringTable.QJ() }, { StringTable.Cu(), StringTable.Qj() }, { StringTable.Cv(), StringTable.QK() },
                        { StringTable.CW(), StringTable.Qk() }, { StringTable.CX(), StringTable.QL() }, { StringTable.CY(), StringTable.Ql() },
                        { StringTable.CZ(), StringTable.QM() }, { StringTable.cA(), StringTable.Qm() }, { StringTable.cB(), StringTable.QN() }
                    }
                },
                {
                    StringTable.bC(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Qn() }, { StringTable.bl(), StringTable.QO() }, { StringTable.bM(), StringTable.Qo() },
                        { StringTable.bN(), StringTable.QP() }, { StringTable.bO(), StringTable.Qp() }, { StringTable.bP(), StringTable.QQ() },
                        { StringTable.bQ(), StringTable.Qq() }, { StringTable.bR(), StringTable.QR() }, { StringTable.bS(), StringTable.Qr() },
                        { StringTable.bT(), StringTable.QS() }, { StringTable.bU(), StringTable.Qs() }, { StringTable.bu(), StringTable.QT() },
                        { StringTable.bV(), StringTable.Qt() }, { StringTable.bW(), StringTable.QU() }, { StringTable.bX(), StringTable.Qu() },
                        { StringTable.bY(), StringTable.QV() }, { StringTable.by(), StringTable.Qv() }, { StringTable.bz(), StringTable.QW() },
                        { StringTable.CA(), StringTable.Qn() }, { StringTable.CB(), StringTable.Qw() }, { StringTable.CC(), StringTable.QX() },
                        { StringTable.Cc(), StringTable.Qx() }, { StringTable.CD(), StringTable.QY() }, { StringTable.CE(), StringTable.Qy() },
                        { StringTable.CF(), StringTable.QZ() }, { StringTable.Cf(), StringTable.Qz() }, { StringTable.Cg(), StringTable.qA() },
                        { StringTable.Ch(), StringTable.qa() }, { StringTable.bk(), StringTable.qB() }, { StringTable.R(), StringTable.qb() },
                        { StringTable.bK(), StringTable.QU() }, { StringTable.CJ(), StringTable.qC() }, { StringTable.CK(), StringTable.qc() },
                        { StringTable.CL(), StringTable.qD() }, { StringTable.CM(), StringTable.qd() }, { StringTable.CN(), StringTable.qE() },
                        { StringTable.CO(), StringTable.QU() }, { StringTable.Co(), StringTable.qe() }, { StringTable.Cp(), StringTable.qF() },
                        { StringTable.Cq(), StringTable.qf() }, { StringTable.Cr(), StringTable.qG() }, { StringTable.Cs(), StringTable.qg() },
                        { StringTable.Ct(), StringTable.qH() }, { StringTable.Cu(), StringTable.qh() }, { StringTable.Cv(), StringTable.qI() },
                        { StringTable.CW(), StringTable.qi() }, { StringTable.CX(), StringTable.qJ() }, { StringTable.CY(), StringTable.qj() },
                        { StringTable.CZ(), StringTable.qK() }, { StringTable.cA(), StringTable.qk() }, { StringTable.cB(), StringTable.qL() }
                    }
                },
                {
                    StringTable.bD(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.ql() }, { StringTable.bl(), StringTable.qM() }, { StringTable.bM(), StringTable.qm() },
                        { StringTable.bN(), StringTable.qN() }, { StringTable.bO(), StringTable.qn() }, { StringTable.bP(), StringTable.qO() },
                        { StringTable.bQ(), StringTable.qo() }, { StringTable.bR(), StringTable.qP() }, { StringTable.bS(), StringTable.qp() },
                        { StringTable.bT(), StringTable.qQ() }, { StringTable.bU(), StringTable.qq() }, { StringTable.bu(), StringTable.qR() },
                        { StringTable.bV(), StringTable.qr() }, { StringTable.bW(), StringTable.qS() }, { StringTable.bX(), StringTable.qs() },
                        { StringTable.bY(), StringTable.qT() }, { StringTable.by(), StringTable.qt() }, { StringTable.bz(), StringTable.qU() },
                        { StringTable.CA(), StringTable.qu() }, { StringTable.CB(), StringTable.qV() }, { StringTable.CC(), StringTable.qv() },
                        { StringTable.Cc(), StringTable.qW() }, { StringTable.CD(), StringTable.qw() }, { StringTable.CE(), StringTable.qX() },
                        { StringTable.CF(), StringTable.qx() }, { StringTable.Cf(), StringTable.qY() }, { StringTable.Cg(), StringTable.qy() },
                        { StringTable.Ch(), StringTable.qZ() }, { StringTable.bk(), StringTable.qz() }, { StringTable.R(), StringTable.RA() },
                        { StringTable.bK(), StringTable.qS() }, { StringTable.CJ(), StringTable.Ra() }, { StringTable.CK(), StringTable.RB() },
                        { StringTable.CL(), StringTable.Rb() }, { StringTable.CM(), StringTable.RC() }, { StringTable.CN(), StringTable.Rc() },
                        { StringTable.CO(), StringTable.qS() }, { StringTable.Co(), StringTable.RD() }, { StringTable.Cp(), StringTable.Rd() },
                        { StringTable.Cq(), StringTable.RE() }, { StringTable.Cr(), StringTable.Re() }, { StringTable.Cs(), StringTable.RF() },
                        { StringTable.Ct(), StringTable.Rf() }, { StringTable.Cu(), StringTable.RG() }, { StringTable.Cv(), StringTable.qt() },
                        { StringTable.CW(), StringTable.Rg() }, { StringTable.CX(), StringTable.RH() }, { StringTable.CY(), StringTable.Rh() },
                        { StringTable.CZ(), StringTable.RI() }, { StringTable.cA(), StringTable.Ri() }, { StringTable.cB(), StringTable.RJ() }
                    }
                },
                {
                    StringTable.bE(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Rj() }, { StringTable.bl(), StringTable.RK() }, { StringTable.bM(), StringTable.Rk() },
                        { StringTable.bN(), StringTable.RL() }, { StringTable.bO(), StringTable.Rl() }, { StringTable.bP(), StringTable.RM() },
                        { StringTable.bQ(), StringTable.Rm() }, { StringTable.bR(), StringTable.RN() }, { StringTable.bS(), StringTable.Rn() },
                        { StringTable.bT(), StringTable.RO() }, { StringTable.bU(), StringTable.Ro() }, { StringTable.bu(), StringTable.RP() },
                        { StringTable.bV(), StringTable.Rp() }, { StringTable.bW(), StringTable.RQ() }, { StringTable.bX(), StringTable.Rq() },
                        { StringTable.bY(), StringTable.RR() }, { StringTable.by(), StringTable.Rr() }, { StringTable.bz(), StringTable.RS() },
                        { StringTable.CA(), StringTable.Rj() }, { StringTable.CB(), StringTable.Rs() }, { StringTable.CC(), StringTable.RT() },
                        { StringTable.Cc(), StringTable.Rt() }, { StringTable.CD(), StringTable.RU() }, { StringTable.CE(), StringTable.Ru() },
                        { StringTable.CF(), StringTable.RV() }, { StringTable.Cf(), StringTable.Rv() }, { StringTable.Cg(), StringTable.RW() },
                        { StringTable.Ch(), StringTable.Rw() }, { StringTable.bk(), StringTable.RX() }, { StringTable.R(), StringTable.Rx() },
                        { StringTable.bK(), StringTable.RQ() }, { StringTable.CJ(), StringTable.RY() }, { StringTable.CK(), StringTable.Ry() },
                        { StringTable.CL(), StringTable.RZ() }, { StringTable.CM(), StringTable.Rz() }, { StringTable.CN(), StringTable.rA() },
                        { StringTable.CO(), StringTable.RQ() }, { StringTable.Co(), StringTable.ra() }, { StringTable.Cp(), StringTable.rB() },
                        { StringTable.Cq(), StringTable.rb() }, { StringTable.Cr(), StringTable.rC() }, { StringTable.Cs(), StringTable.rc() },
                        { StringTable.Ct(), StringTable.rD() }, { StringTable.Cu(), StringTable.rd() }, { StringTable.Cv(), StringTable.rE() },
                        { StringTable.CW(), StringTable.re() }, { StringTable.CX(), StringTable.rF() }, { StringTable.CY(), StringTable.rf() },
                        { StringTable.CZ(), StringTable.rG() }, { StringTable.cA(), StringTable.rg() }, { StringTable.cB(), StringTable.rH() }
                    }
                },
                {
                    StringTable.bH(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Rj() }, { StringTable.bl(), StringTable.rh() }, { StringTable.bM(), StringTable.rI() },
                        { StringTable.bN(), StringTable.ri() }, { StringTable.bO(), StringTable.rJ() }, { StringTable.bP(), StringTable.rj() },
                        { StringTable.bQ(), StringTable.rK() }, { StringTable.bR(), StringTable.rk() }, { StringTable.bS(), StringTable.rL() },
                        { StringTable.bT(), StringTable.rl() }, { StringTable.bU(), StringTable.rM() }, { StringTable.bu(), StringTable.rm() },
                        { StringTable.bV(), StringTable.rN() }, { StringTable.bW(), StringTable.rn() }, { StringTable.bX(), StringTable.rO() },
                        { StringTable.bY(), StringTable.RR() }, { StringTable.by(), StringTable.ro() }, { StringTable.bz(), StringTable.RS() },
                        { StringTable.CA(), StringTable.Rj() }, { StringTable.CB(), StringTable.rP() }, { StringTable.CC(), StringTable.RT() },
                        { StringTable.Cc(), StringTable.Rt() }, { StringTable.CD(), StringTable.rp() }, { StringTable.CE(), StringTable.rQ() },
                        { StringTable.CF(), StringTable.rq() }, { StringTable.Cf(), StringTable.rR() }, { StringTable.Cg(), StringTable.rr() },
                        { StringTable.Ch(), StringTable.Rw() }, { StringTable.bk(), StringTable.rS() }, { StringTable.R(), StringTable.rs() },
                        { StringTable.bK(), StringTable.rn() }, { StringTable.CJ(), StringTable.rT() }, { StringTable.CK(), StringTable.rt() },
                        { StringTable.CL(), StringTable.rU() }, { StringTable.CM(), StringTable.ru() }, { StringTable.CN(), StringTable.rV() },
                        { StringTable.CO(), StringTable.rn() }, { StringTable.Co(), StringTable.rv() }, { StringTable.Cp(), StringTable.rW() },
                        { StringTable.Cq(), StringTable.rw() }, { StringTable.Cr(), StringTable.rX() }, { StringTable.Cs(), StringTable.rx() },
                        { StringTable.Ct(), StringTable.rY() }, { StringTable.Cu(), StringTable.ry() }, { StringTable.Cv(), StringTable.rE() },
                        { StringTable.CW(), StringTable.rZ() }, { StringTable.CX(), StringTable.rF() }, { StringTable.CY(), StringTable.rz() },
                        { StringTable.CZ(), StringTable.SA() }, { StringTable.cA(), StringTable.Sa() }, { StringTable.cB(), StringTable.SB() }
                    }
                },
                {
                    StringTable.bj(), new Dictionary<string, string>
                    {
                        { StringTable.bL(), StringTable.Sb() }, { StringTable.bl(), StringTable.SC() }, { StringTable.bM(), StringTable.Sc() },
                        { StringTable.bN(), StringTable.SD() }, { StringTable.bO(), StringTable.Sd() }, { StringTable.bP(), StringTable.SE() },
                        { StringTable.bQ(), StringTable.Se() }, { StringTable.bR(), StringTable.SF() }, { StringTable.bS(), StringTable.Sf() },
                        { StringTable.bT(), StringTable.SG() }, { StringTable.bU(), StringTable.Sg() }, { StringTable.bu(), StringTable.SH() },
                        { StringTable.bV(), StringTable.Sh() }, { StringTable.bW(), StringTable.SI() }, { StringTable.bX(), StringTable.Si() },
                        { StringTable.bY(), StringTable.SJ() }, { StringTable.by(), StringTable.bZ() }, { StringTable.bz(), StringTable.Sj() },
                        { StringTable.CA(), StringTable.SK() }, { StringTable.CB(), StringTable.Sk() }, { StringTable.CC(), StringTable.SL() },
                        { StringTable.Cc(), StringTable.Sl() }, { StringTable.CD(), StringTable.SM() }, { StringTable.CE(), StringTable.Sm() },
                        { StringTable.CF(), StringTable.SN() }, { StringTable.Cf(), StringTable.Sn() }, { StringTable.Cg(), StringTable.SO() },
                        { StringTable.Ch(), StringTable.So() }, { StringTable.bk(), StringTable.SP() }, { StringTable.R(), StringTable.Sp() },
                        { StringTable.bK(), StringTable.SI() }, { StringTable.CJ(), StringTable.SQ() }, { StringTable.CK(), StringTable.Sq() },
                        { StringTable.CL(), StringTable.SR() }, { StringTable.CM(), StringTable.Sr() }, { StringTable.CN(), StringTable.SS() },
                        { StringTable.CO(), StringTable.SI() }, { StringTable.Co(), StringTable.Ss() }, { StringTable.Cp(), StringTable.ST() },
                        { StringTable.Cq(), StringTable.St() }, { StringTable.Cr(), StringTable.SU() }, { StringTable.Cs(), StringTable.Su() },
                        { StringTable.Ct(), StringTable.SV() }, { StringTable.Cu(), StringTable.Sv() }, { StringTable.Cv(), StringTable.SW() },
                        { StringTable.CW(), StringTable.Sw() }, { StringTable.CX(), StringTable.SX() }, { StringTable.CY(), StringTable.Sx() },
                        { StringTable.CZ(), StringTable.SY() }, { StringTable.cA(), StringTable.Sy() }, { StringTable.cB(), StringTable.SZ() }
                    }
                }
            };

            /// <summary>
            /// Every property below follows this pattern: the table is chosen by Localize.Language,
            /// then a fixed key is looked up in it. For example, with Language equal to the aY key,
            /// Cancel returns the aY table's entry for bL, which in that table is bL's own text.
            /// </summary>
            public string Cancel => content[Localize.Language][StringTable.bL()];
            public string Connect => content[Localize.Language][StringTable.bl()];
            public string Instructions => content[Localize.Language][StringTable.bM()];
            public string DriversDetection => content[Localize.Language][StringTable.bN()];
            public string BiosDetection => content[Localize.Language][StringTable.bO()];
            public string DriversDetectionInProgress => content[Localize.Language][StringTable.bP()];
            public string DriversInstallationInProgress => content[Localize.Language][StringTable.bQ()];
            public string DriversQuestion => content[Localize.Language][StringTable.bR()];
            public string BiosQuestion => content[Localize.Language][StringTable.bS()];
            public string NetworkName => content[Localize.Language][StringTable.bT()];
            public string Open => content[Localize.Language][StringTable.bU()];
            public string Secured => content[Localize.Language][StringTable.bu()];
            public string SignalStrength => content[Localize.Language][StringTable.bV()];
            public string ToolName => content[Localize.Language][StringTable.bW()];
            public string ConnectToInternet => content[Localize.Language][StringTable.bX()];
            public string No => content[Localize.Language][StringTable.bY()];
            public string Ok => content[Localize.Language][StringTable.by()];
            public string Yes => content[Localize.Language][StringTable.bz()];
            public string TestCancelledByUser => content[Localize.Language][StringTable.CA()];
            public string DriversReboot => content[Localize.Language][StringTable.CB()];
            public string Agree => content[Localize.Language][StringTable.CC()];
            public string Disagree => content[Localize.Language][StringTable.Cc()];
            public string DoNotShutDownApplication => content[Localize.Language][StringTable.CD()];
            public string DoNotShutDownComputer => content[Localize.Language][StringTable.CE()];
            public string Run => content[Localize.Language][StringTable.CF()];
            public string TakeMinutes => content[Localize.Language][StringTable.Cf()];
            public string DriversRestart => content[Localize.Language][StringTable.Cg()];
            public string Refresh => content[Localize.Language][StringTable.Ch()];
            public string ToolNameAudioDriverUpdate => content[Localize.Language][StringTable.bk()];
            public string Description => content[Localize.Language][StringTable.R()];
            /// <summary>
            /// In every table the bK key holds the same value as bW, so DriverTest returns the same
            /// text as ToolName in each language.
            /// </summary>
            public string DriverTest => content[Localize.Language][StringTable.bK()];
            public string ToolNameVideoDriverUpdate => content[Localize.Language][StringTable.CJ()];
            public string ToolNameWebcamDriverUpdate => content[Localize.Language][StringTable.CK()];
            public string ToolNameNetworkingDriverUpdate => content[Localize.Language][StringTable.CL()];
            public string ToolNameMediaDriverUpdate => content[Localize.Language][StringTable.CM()];
            public string ToolNameWirelessDriverUpdate => content[Localize.Language][StringTable.CN()];
            /// <summary>
            /// Like DriverTest, this key's entry equals ToolName's in every table.
            /// </summary>
            public string ToolNameNpuDriverUpdate => content[Localize.Language][StringTable.CO()];
            public string ListOfDriversToInstall => content[Localize.Language][StringTable.Co()];
            public string ToolNameFirmwareDriverUpdate => content[Localize.Language][StringTable.Cp()];
            public string BiosBitLocker => content[Localize.Language][StringTable.Cq()];
            public string DoNotInteruptProcess => content[Localize.Language][StringTable.Cr()];
            public string RestartSystem => content[Localize.Language][StringTable.Cs()];
            public string SaveYourWork => content[Localize.Language][StringTable.Ct()];
            public string YouRestartSystem => content[Localize.Language][StringTable.Cu()];
            public string Next => content[Localize.Language][StringTable.Cv()];
            /// <summary>
            /// Its text in the aY table is what GuiEventReceived logs when no drivers are found.
            /// </summary>
            public string DriversInstalledUpToDate => content[Localize.Language][StringTable.CW()];
            public string BiosFirmwareInstalledUpToDate => content[Localize.Language][StringTable.CX()];
            public string LocationServicesDisabledInfoText => content[Localize.Language][StringTable.CY()];
            public string LocationServicesOpenInfoLink => content[Localize.Language][StringTable.CZ()];
            public string BiosLatestInformationMessage => content[Localize.Language][StringTable.cA()];
            public string CurrentBiosFirmware => content[Localize.Language][StringTable.cB()];

            /// <summary>
            /// Fallback context for Invariant: a fixed language, no right-to-left layout, and
            /// change notifications that are accepted but never raised.
            /// </summary>
            private class DefaultLocalizeContext : ToolFrameworkPackage.ILocalizeContext
            {
                #region ILocalizeContext Members

                /// <summary>
                /// Explicit interface event with empty accessors, so subscriptions are discarded.
                /// This fits a language that can never change.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ToolFrameworkPackage.ILocalizeContext.LanguageChanged
                {
                    // Adding a handler stores nothing.
                    add { }
                    remove { }
                }

                /// <summary>
                /// Always false, since the fixed language is read left to right in this context.
                /// </summary>
                public bool IsRTL { get { return false; } }

                /// <summary>
                /// The getter ignores any earlier assignment; the setter has no backing field to
                /// write to.
                /// </summary>
                public string Language
                {
                    // Always the aY key. SupportedLanguages pairs this same value with aR, the
                    // code that ResolveLanguage and GetLanguageCode fall back to.
                    get => StringTable.aY();
                    // The setter ignores the value, so assigning a language leaves Invariant on
                    // the aY table.
                    set { }
                }

                #endregion ILocalizeContext Members
            }
        }

        /// <summary>
        /// Content with a fixed language, used by GetInvariantString. It is created on first read
        /// and reused afterwards.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // Only the first read constructs; later reads return the same object and its
                // already-built tables.
                if (invariant == null)
                {
                    // The parameterless constructor is chosen, so this content always reads the aY
                    // table.
                    this.invariant = new DriverTest.LocalizedContent();
                }

                return this.invariant;
            }
        }

        /// <summary>
        /// Content that follows this test's Localize context. It is created on first read and kept
        /// afterwards.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // The check runs on every read, but the object is built only once per test
                // instance.
                if (localized == null)
                {
                    // Captures this.Localize at first read. If that member later refers to a
                    // different object, this cached instance keeps the old one.
                    this.localized = new DriverTest.LocalizedContent(this.Localize);
                }

                return this.localized;
            }
        }

        /// <summary>
        /// Case-insensitive lookup of a LocalizedContent property by name: the keys "cancel" and
        /// "CANCEL" both return the Cancel text in the current language. A key that names no
        /// property, or whose value is null, is returned unchanged, so callers always get some
        /// string back. A null key throws, and a language without a table throws
        /// KeyNotFoundException from the property getter.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection walks all public instance properties on every call; the private Localize
            // property is not among them.
            foreach (var property in this.Localized.GetType().GetProperties())
            {
                // Both sides are lowercased with invariant rules, so the match does not depend on
                // the current culture.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Returns at the first name match. No two property names differ only by case,
                    // so at most one can match.
                    return property?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            // Fallback for unknown names: the caller's key comes back as it was passed, with its
            // original case.
            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString, but against Invariant, so the text always comes from
        /// the aY table whatever the UI language is.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Walks the same property list as the localized lookup; only the instance that is read
            // from differs.
            foreach (var property in this.Invariant.GetType().GetProperties())
            {
                // Same invariant lowercasing on both sides as in GetLocalizedString.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // A null value also falls back to the key.
                    return property?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            // An unknown name is returned as it was passed in.
            return key;
        }

        #endregion Localization

        #region Helpers

        /// <summary>
        /// Maps a culture key to a pair of (canonical code, table language). Some keys are aliases
        /// that reuse another entry's pair: Bq and BR resolve to Bp's pair, be, bF, bf and bG to
        /// bd's, and bh, bI and bi to bg's. Each pair's Value names one of LocalizedContent's
        /// tables, so any resolved language has text. The aR entry is the fallback used by
        /// ResolveLanguage and GetLanguageCode.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            { StringTable.aS(), new KeyValuePair<string, string>(StringTable.aS(), StringTable.@as()) },
            { StringTable.aT(), new KeyValuePair<string, string>(StringTable.aT(), StringTable.at()) },
            { StringTable.aU(), new KeyValuePair<string, string>(StringTable.aU(), StringTable.au()) },
            { StringTable.aV(), new KeyValuePair<string, string>(StringTable.aV(), StringTable.av()) },
            { StringTable.aW(), new KeyValuePair<string, string>(StringTable.aW(), StringTable.aw()) },
            { StringTable.aX(), new KeyValuePair<string, string>(StringTable.aX(), StringTable.ax()) },
            { StringTable.aR(), new KeyValuePair<string, string>(StringTable.aR(), StringTable.aY()) },
            { StringTable.ay(), new KeyValuePair<string, string>(StringTable.ay(), StringTable.aZ()) },
            { StringTable.az(), new KeyValuePair<string, string>(StringTable.az(), StringTable.BA()) },
            { StringTable.Ba(), new KeyValuePair<string, string>(StringTable.Ba(), StringTable.BB()) },
            { StringTable.Bb(), new KeyValuePair<string, string>(StringTable.Bb(), StringTable.BC()) },
            { StringTable.Bc(), new KeyValuePair<string, string>(StringTable.Bc(), StringTable.BD()) },
            { StringTable.Bd(), new KeyValuePair<string, string>(StringTable.Bd(), StringTable.BE()) },
            { StringTable.Be(), new KeyValuePair<string, string>(StringTable.Be(), StringTable.BF()) },
            { StringTable.Bf(), new KeyValuePair<string, string>(StringTable.Bf(), StringTable.BG()) },
            { StringTable.Bg(), new KeyValuePair<string, string>(StringTable.Bg(), StringTable.BH()) },
            { StringTable.Bh(), new KeyValuePair<string, string>(StringTable.Bh(), StringTable.BI()) },
            { StringTable.Bi(), new KeyValuePair<string, string>(StringTable.Bi(), StringTable.BJ()) },
            { StringTable.Bj(), new KeyValuePair<string, string>(StringTable.Bj(), StringTable.BK()) },
            { StringTable.Bk(), new KeyValuePair<string, string>(StringTable.Bk(), StringTable.BL()) },
            { StringTable.Bl(), new KeyValuePair<string, string>(StringTable.Bl(), StringTable.BM()) },
            { StringTable.Bm(), new KeyValuePair<string, string>(StringTable.Bm(), StringTable.BN()) },
            { StringTable.Bn(), new KeyValuePair<string, string>(StringTable.Bn(), StringTable.BO()) },
            { StringTable.Bo(), new KeyValuePair<string, string>(StringTable.Bo(), StringTable.BP()) },
            { StringTable.Bp(), new KeyValuePair<string, string>(StringTable.Bp(), StringTable.BQ()) },
            { StringTable.Bq(), new KeyValuePair<string, string>(StringTable.Bp(), StringTable.BQ()) },
            { StringTable.BR(), new KeyValuePair<string, string>(StringTable.Bp(), StringTable.BQ()) },
            { StringTable.Br(), new KeyValuePair<string, string>(StringTable.Br(), StringTable.BS()) },
            { StringTable.Bs(), new KeyValuePair<string, string>(StringTable.Bs(), StringTable.BT()) },
            { StringTable.Bt(), new KeyValuePair<string, string>(StringTable.Bt(), StringTable.BU()) },
            { StringTable.Bu(), new KeyValuePair<string, string>(StringTable.Bu(), StringTable.BV()) },
            { StringTable.Bv(), new KeyValuePair<string, string>(StringTable.Bv(), StringTable.BW()) },
            { StringTable.Bw(), new KeyValuePair<string, string>(StringTable.Bw(), StringTable.BX()) },
            { StringTable.Bx(), new KeyValuePair<string, string>(StringTable.Bx(), StringTable.BY()) },
            { StringTable.By(), new KeyValuePair<string, string>(StringTable.By(), StringTable.BZ()) },
            { StringTable.Bz(), new KeyValuePair<string, string>(StringTable.Bz(), StringTable.bA()) },
            { StringTable.ba(), new KeyValuePair<string, string>(StringTable.ba(), StringTable.bB()) },
            { StringTable.bb(), new KeyValuePair<string, string>(StringTable.bb(), StringTable.bC()) },
            { StringTable.bc(), new KeyValuePair<string, string>(StringTable.bc(), StringTable.bD()) },
            { StringTable.bd(), new KeyValuePair<string, string>(StringTable.bd(), StringTable.bE()) },
            { StringTable.be(), new KeyValuePair<string, string>(StringTable.bd(), StringTable.bE()) },
            { StringTable.bF(), new KeyValuePair<string, string>(StringTable.bd(), StringTable.bE()) },
            { StringTable.bf(), new KeyValuePair<string, string>(StringTable.bd(), StringTable.bE()) },
            { StringTable.bG(), new KeyValuePair<string, string>(StringTable.bd(), StringTable.bE()) },
            { StringTable.bg(), new KeyValuePair<string, string>(StringTable.bg(), StringTable.bH()) },
            { StringTable.bh(), new KeyValuePair<string, string>(StringTable.bg(), StringTable.bH()) },
            { StringTable.bI(), new KeyValuePair<string, string>(StringTable.bg(), StringTable.bH()) },
            { StringTable.bi(), new KeyValuePair<string, string>(StringTable.bg(), StringTable.bH()) },
            { StringTable.bJ(), new KeyValuePair<string, string>(StringTable.bJ(), StringTable.bj()) }
        };

        /// <summary>
        /// Picks a table language for a culture in tiers. First comes a prefix match of englishName
        /// against keys of three or more characters, then an exact match on the culture name, then
        /// on the two-letter code, and finally the aR default. For example, if both the name and
        /// the two-letter code are keys, the name wins; if englishName also starts with a long key,
        /// that key wins over both. englishName must already be in the lowercased, replaced form
        /// that GetDefaultLanguage builds, or the prefix keys cannot match.
        /// </summary>
        private static string ResolveLanguage(string twoLetterISOLanguageName, string englishName, string name)
        {
            // This local shadows the static field of the same name and only holds the current
            // choice. aR must remain a key, or this line throws KeyNotFoundException.
            var defaultLanguage = new KeyValuePair<string, string>(StringTable.aR(), SupportedLanguages[StringTable.aR()].Value);
            // Walks the keys in the dictionary's enumeration order, so the order of the entries
            // above decides which prefix wins when more than one matches.
            foreach (var support in SupportedLanguages)
            {
                // Short keys are skipped, so two-letter codes are handled only by the exact
                // lookups below. StartsWith(string) compares using the current culture.
                if (support.Key.Length >= 3 && englishName.StartsWith(support.Key))
                {
                    // Returns at once, bypassing the name and two-letter checks and the aR
                    // default.
                    return support.Value.Value;
                }
            }
            // The full culture name is tried before the two-letter code, so a region-specific
            // alias takes precedence over the bare language code.
            if (SupportedLanguages.ContainsKey(name))
            {
                // An alias key yields its canonical pair, so the Value returned below is that
                // pair's table language.
                defaultLanguage = SupportedLanguages[name];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterISOLanguageName))
            {
                // Reached only when the full name is not a key.
                defaultLanguage = SupportedLanguages[twoLetterISOLanguageName];
            }

            // Only the table language is returned; the canonical code in Key is dropped.
            return defaultLanguage.Value;
        }

        /// <summary>
        /// Resolves the current culture once per process and caches the result in the static field.
        /// A null or empty field triggers the resolution again.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // Checked without locking; concurrent first calls each resolve, and each writes the
            // same culture-derived result.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Taken from the current culture at the moment of the first call.
                var twoLetterISOLanguageName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased with invariant rules and passed through a StringTable replacement so
                // that it lines up with the prefix keys ResolveLanguage compares against.
                var englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.ar(), StringTable.GetString3());
                // The full culture name, used unchanged for the exact-match tier.
                var name = System.Globalization.CultureInfo.CurrentCulture.Name;
                // Whatever ResolveLanguage returns is cached, including the aR fallback when
                // nothing matched.
                defaultLanguage = ResolveLanguage(twoLetterISOLanguageName, englishName, name);
            }
            // Returns the cached value on every later call.
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup. It finds the first SupportedLanguages pair whose table language equals
        /// the context's Language and returns its canonical code, or aR when none matches. Because
        /// alias entries carry the canonical pair, a language shared by several keys still yields
        /// the canonical code; for example, a Language equal to the BQ key returns Bp.
        /// </summary>
        private static string GetLanguageCode(ToolFrameworkPackage.ILocalizeContext localize)
        {
            // Default used when the context's language has no pair.
            var retval = StringTable.aR();
            // Only the pairs are scanned; the dictionary keys themselves, including the aliases,
            // are never returned.
            foreach (var supported in SupportedLanguages.Values)
            {
                // Ordinal string equality. A null Language matches nothing and leaves the aR
                // default in place.
                if (supported.Value == localize.Language)
                {
                    // The pair's Key is the canonical code, even when the match came through an
                    // alias entry.
                    retval = supported.Key;
                    // Stops at the first match; later alias entries would give the same Key
                    // anyway.
                    break;
                }
            }
            // Either the matched canonical code or aR.
            return retval;
        }

        #endregion Helpers
    }
}
