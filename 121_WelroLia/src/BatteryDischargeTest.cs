/*
 * Runs an interactive battery-drain test: after the UI reports the AC adapter unplugged and the
 * user's choice to proceed, it starts a CPU load, polls the battery every 30 seconds and pushes
 * progress and threshold flags back through FrameworkContext.FireTestDataReceived. One
 * PowerEventArgs in the args field is the shared state: ExExecute creates it and records the
 * starting charge, GuiEventReceived merges UI packets into it, and the polling callback updates
 * and resends it, so ExExecute must run before any UI packet arrives. Load and polling stop on
 * adapter reconnection or an unacknowledged disclaimer, and a system shutdown starts below the
 * lowest threshold. Localized strings come from a per-language table.
 */
namespace WelroLia
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using ToolFrameworkPackage;

    /// <summary>
    /// UI messages arrive as JSON strings in GuiEventReceived, and state goes back out through
    /// FrameworkContext.FireTestDataReceived, always as the same args object. Run state is kept in
    /// instance fields. ExExecute resets args and startingChargeRemaining at its start.
    /// monitorService and monitorObserver are replaced only when a proceed packet starts a new
    /// load.
    /// </summary>
    public class BatteryDischargeTest : InteractiveTestBase
    {
        /// <summary>
        /// Seconds between battery samples. It is passed as a TimeSpan to the
        /// PerformanceCounterService built when the load starts, so the PreventSleep call and every
        /// threshold check in the polling callback run at this cadence. A threshold is only noticed
        /// on the first sample taken after the charge crosses it, so a longer interval lets the
        /// charge fall further past a threshold before the code reacts.
        /// </summary>
        private const int BatteryStatusPollingIntervalInSeconds = 30;
        /// <summary>
        /// Charge percentage below which the polling callback sets args.ShutdownThreshold and
        /// starts the system shutdown. The comparison is strict: a sample of exactly 8 does not
        /// trigger it, while 7.9 or 7 does. It is the lowest of the three thresholds, so by the
        /// time it fires the prompt and disclaimer flags are already true for a falling charge.
        /// </summary>
        private const int ShutdownThreshold = 8;
        /// <summary>
        /// Charge percentage below which args.DisclaimerAgreementThreshold is set. In balanced mode
        /// (MaximizePower false), crossing it without args.UserAcknowledged stops the load and ends
        /// polling. In maximize mode the flag is only reported. It must stay between
        /// ShutdownThreshold and PromptConsentThreshold for the prompt, disclaimer, shutdown order
        /// to hold. The UserDisclaimer, ForceCancel and ComprehensivePowerUsage texts quote 15%, so
        /// they need the same edit if this value changes.
        /// </summary>
        private const int DisclaimerAgreementThreshold = 15;
        /// <summary>
        /// Charge percentage below which args.PromptConsentThreshold is set. It is computed both in
        /// the first state pushed after the load starts and on every sample. Unlike the other two
        /// thresholds, no branch in this class acts on it; it reaches the UI only as a flag. The
        /// ComprehensivePowerUsage texts quote 20%.
        /// </summary>
        private const int PromptConsentThreshold = 20;
        /// <summary>
        /// The single state object exchanged with the UI. It is null until ExExecute creates it
        /// with only AcConnected set. After that it is changed in place by GuiEventReceived and by
        /// the polling callback, and it is sent out whole each time. ResultMetaData and
        /// FrameworkCanceledTest also read it, so they too depend on ExExecute having run first.
        /// </summary>
        private PowerEventArgs args;
        /// <summary>
        /// Battery percentage sampled once in ExExecute, before the base run starts; it is the
        /// baseline PercentComplete measures usage from. It is never updated later, so a proceed
        /// packet that arrives long after ExExecute still measures progress from that earlier
        /// reading.
        /// </summary>
        private double startingChargeRemaining;
        /// <summary>
        /// Subscription handle returned by Subscribe on the battery observable. Disposing it ends
        /// the per-sample callback. That happens in the callback's own stop branches and again in
        /// ExExecute after the base run returns; the ?. there covers runs where no load was ever
        /// started.
        /// </summary>
        private IDisposable monitorObserver;
        /// <summary>
        /// Runs the CPU stressor. StartLoad creates and starts it, the callback's stop branches
        /// call Stop on it, and ExExecute disposes it. It is null until StartLoad runs, which is
        /// why ExExecute reaches it through ?.
        /// </summary>
        private MonitorService monitorService;

        /// <summary>
        /// Built on every read by joining three localized instruction strings through the Localized
        /// property. It therefore follows whatever Localize.Language holds at the moment of the
        /// read. A language missing from the content table makes the lookup throw
        /// KeyNotFoundException.
        /// </summary>
        public override string Description => Localized.Instructions + " " + Localized.Instructions2 + Localized.Instructions3;

        /// <summary>
        /// Set only by the constructor. IsPowerConnected on it is the single source of the live
        /// adapter state. It is read when args is created, after a prompt packet, right after the
        /// load starts, and on every sample.
        /// </summary>
        private IPower Power { get; set; }

        /// <summary>
        /// Returns a new BatteryDischargeResultMetadata on each read, carrying the live args object
        /// and the value of FrameworkCanceledTest at that moment. Assignments go to an empty setter
        /// and are dropped, so the metadata always reflects current state rather than a stored
        /// copy.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            // Reading this before ExExecute has set args throws NullReferenceException, because
            // FrameworkCanceledTest dereferences args; assigning a null ExecutionState on its own
            // would not throw.
            get => new BatteryDischargeResultMetadata
            {
                ExecutionState = args,
                FrameworkInitiatedCancel = FrameworkCanceledTest
            };
            // Discards the assigned value; the getter never reads a stored field, so nothing set
            // here is ever seen again.
            set { }
        }

        /// <summary>
        /// True only when the cancel came neither from the user nor from adapter reconnection, and
        /// the framework reports Cancelling or Cancelled. Trace: UserCanceled false, AcConnected
        /// true and IsRunning true give false whatever the framework state. UserCanceled false,
        /// AcConnected false and Cancelled true give true. The shutdown branch calls
        /// FrameworkContext.Cancel with neither flag set, so that path reads true once the
        /// framework reports the cancel.
        /// </summary>
        private bool FrameworkCanceledTest => !args.UserCanceled && !(args.AcConnected && args.IsRunning) &&
                (FrameworkContext.Cancelling || FrameworkContext.Cancelled);

        /// <summary>
        /// Maps a battery reading onto 0-100 as the share of the span from the starting charge down
        /// to 8 percent. Worked: start 90, reading 49 gives used = 41 and total = 82, so 100*41/82
        /// = 50. Only the upper end is clamped. A reading above the start gives a negative result:
        /// start 50, reading 52 gives -2/42*100 = -4.76, which rounds to -5.
        /// </summary>
        private int PercentComplete(double remaining)
        {
            // Positive as the charge falls below the baseline, and zero when the reading equals
            // it.
            double used = startingChargeRemaining - remaining;
            // The literal 8 is the same number as ShutdownThreshold but is not tied to it, so
            // editing the constant leaves this span unchanged. Math.Max keeps the divisor at least
            // 1. A start at or below 9 gives total 1, so each percent used counts as 100 and the
            // result reaches the cap after one point. A start of 5 would otherwise give a negative
            // divisor.
            double total = Math.Max(1, startingChargeRemaining - 8);
            // Math.Round with no mode argument rounds midpoints to even, so 12.5 becomes 12 and
            // 13.5 becomes 14. The int cast happens after rounding. Math.Min then caps readings
            // below 8 percent: start 90, reading 5 gives 85/82*100 = 103.7, which rounds to 104
            // and is returned as 100.
            return Math.Min(100, (int)Math.Round((100 * used) / total));
        }

        /// <summary>
        /// Handles every JSON packet from the UI. The packet is first merged into the shared args;
        /// the merged state then picks one of three paths. A user cancel ends the run. A
        /// not-running packet with the adapter still reported connected is answered with a fresh
        /// adapter reading. A not-running packet with the adapter reported disconnected starts the
        /// load and polling. Packets with IsRunning already true match neither branch and only
        /// update args.
        /// </summary>
        public override void GuiEventReceived(string data)
        {
            // Covers deserialization, SyncWithUi, the power readings, StartLoad and the
            // subscription setup; any exception in these logs a fixed message and cancels the run.
            // The lambda given to Subscribe is only defined inside this block, so an exception it
            // throws during a later emission falls outside this try.
            try
            {
                // This local is the freshly parsed packet and shadows the field. Every later
                // this.args means the held state, which the packet reaches only through
                // SyncWithUi. Malformed JSON throws here and goes to the catch.
                var args = JsonConvert.DeserializeObject<PowerEventArgs>(data);
                // The checks below read only this.args, so they see whatever SyncWithUi carried
                // over, not the raw packet. The merge has to run before those checks.
                this.args.SyncWithUi(args);

                // Checked first so that a cancel wins over every other flag in the same packet: no
                // load is started and no state is pushed back.
                if (this.args.UserCanceled)
                {
                    // Nothing is disposed here. If a load is running, its subscription and
                    // stressor are released only by the code in ExExecute that follows the
                    // base.ExExecute call.
                    FrameworkContext.Cancel();
                    // Returning here skips both branches below, so the UI gets no state push in
                    // reply to its own cancel.
                    return;
                }

                // Both branches require IsRunning false, so a packet that arrives after the load
                // has started can never start a second load or reset the state. The branch is
                // chosen on the AcConnected value after the merge, which is the UI's value, not a
                // live reading.
                if (!this.args.IsRunning && this.args.AcConnected)
                {
                    // Packet containing UI state after a user prompt
                    this.args.AcConnected = Power.IsPowerConnected();
                    // Sends the state with AcConnected replaced by the live reading, so the UI is
                    // told the adapter's real state instead of having its own value echoed back.
                    FrameworkContext.FireTestDataReceived(this.args);
                }
                else if (!this.args.IsRunning && !this.args.AcConnected)
                {
                    // Packet indicating user chose to proceed
                    StartLoad(this.args.MaximizePower);
                    // The load is already running when this sample is taken: maximize mode uses
                    // ProcessorCount - 1 stressor threads and balanced mode uses one. This sample
                    // is separate from the observable's readings and feeds only the first state
                    // push. The disclaimer and shutdown flags are not set in this push; they keep
                    // their previous values until the first sample.
                    var status = new BatteryStatus();

                    // Marks the run as started before the first push, which also keeps every later
                    // packet out of both branches above.
                    this.args.IsRunning = true;
                    // A live reading, taken after the branch was chosen on the UI's value. If the
                    // adapter is already connected again, the first sample sees AcConnected and
                    // IsRunning together and stops the load.
                    this.args.AcConnected = Power.IsPowerConnected();
                    // Example: a sample of 18 percent gives true, so the state pushed right after
                    // starting already carries the prompt flag. A sample of 20 gives false because
                    // of the strict comparison.
                    this.args.PromptConsentThreshold = status.PercentChargeRemaining < PromptConsentThreshold;
                    // Usually near 0 here, since the baseline was taken in ExExecute. A drop
                    // between ExExecute and this packet shows up at once: start 90, now 86 gives
                    // 4/82*100 = 4.9, sent as 5.
                    this.args.PercentComplete = PercentComplete(status.PercentChargeRemaining);
                    // First push after the load starts; from here on the UI receives IsRunning
                    // true.
                    FrameworkContext.FireTestDataReceived(this.args);

                    // Emits a BatteryStatus about every BatteryStatusPollingIntervalInSeconds. The
                    // service object is kept only in this local; later code reaches the polling
                    // only through the subscription stored in monitorObserver.
                    var service = new PerformanceCounterService<BatteryStatus>(TimeSpan.FromSeconds(BatteryStatusPollingIntervalInSeconds));
                    // Monitor is the observable the callback below is attached to.
                    var observer = service.Monitor;

                    // Registers the per-sample callback and stores its handle in the field, so the
                    // callback's stop branches and ExExecute can dispose it. The lambda captures
                    // this, so it reads and writes the same args object that GuiEventReceived
                    // updates.
                    monitorObserver = observer.Subscribe(x =>
                    {
                        // Called on every sample rather than once, so the request is renewed for
                        // as long as samples arrive; AllowSleep in ExExecute is the counterpart.
                        NativeMethods.PreventSleep();
                        // Live adapter state for each sample; the reconnection stop below depends
                        // on this reading.
                        this.args.AcConnected = Power.IsPowerConnected();
                        // Progress against the ExExecute baseline: start 95, sample 54 gives
                        // 41/87*100 = 47.1, sent as 47.
                        this.args.PercentComplete = PercentComplete(x.PercentChargeRemaining);
                        // All three flags are recomputed from the same sample, so a later higher
                        // reading can turn them back to false. For a falling charge they become
                        // true in the order 20, 15, 8.
                        this.args.PromptConsentThreshold = x.PercentChargeRemaining < PromptConsentThreshold;
                        // In balanced mode this is the flag that the unacknowledged-stop check
                        // below reads.
                        this.args.DisclaimerAgreementThreshold = x.PercentChargeRemaining < DisclaimerAgreementThreshold;
                        // Strictly below 8: a sample of 8 leaves it false, while 7 sets it.
                        this.args.ShutdownThreshold = x.PercentChargeRemaining < ShutdownThreshold;
                        // Sent before the stop and shutdown checks, so the UI receives the flags
                        // that cause them in the same sample.
                        FrameworkContext.FireTestDataReceived(this.args);

                        // Balanced-mode stop: charge below 15, MaximizePower false, and the user
                        // has not set UserAcknowledged. In maximize mode this condition is always
                        // false, so this branch never stops the load in that mode.
                        if (this.args.DisclaimerAgreementThreshold && !this.args.MaximizePower && !this.args.UserAcknowledged)
                        {
                            // Stops the stressor before dropping the subscription. Neither step
                            // cancels the run here; the flags just sent are all this sample
                            // reports.
                            monitorService.Stop();
                            // Disposing the subscription ends per-sample handling, but the rest of
                            // this callback still runs for the current sample, including the
                            // shutdown check.
                            monitorObserver?.Dispose();
                        }

                        // Adapter reconnected while running, with the same stop as above. This can
                        // run in the same sample as the disclaimer stop, in which case Stop and
                        // Dispose are each called twice.
                        if (this.args.AcConnected && this.args.IsRunning)
                        {
                            // monitorService is set here because StartLoad ran before Subscribe
                            // was called.
                            monitorService.Stop();
                            monitorObserver?.Dispose();
                        }

                        // Checked last and independently of the stop branches, so a sample below 8
                        // starts the shutdown even if one of them has just stopped the load.
                        if (this.args.ShutdownThreshold)
                        {
                            // For shutdown.exe, -s requests a shutdown and -t 30 delays it by 30
                            // seconds. This branch does not dispose the subscription, so if
                            // another sample arrives with the flag still set, the command is
                            // started again.
                            Process.Start("shutdown.exe", "-s -t 30");     // Not using properly defined shutdown calls.  Just going for it.
                            // Cancels the test right after the shutdown command is launched. With
                            // UserCanceled and AcConnected both false, FrameworkCanceledTest reads
                            // this as a framework-initiated cancel once the framework reports it.
                            FrameworkContext.Cancel();
                        }
                    });
                }
            }
            catch
            {
                // Appended to LogData, so earlier log text is kept. The message is a fixed English
                // string, not taken from the localized table.
                FrameworkContext.LogData += "Internal error. Invalid data received from UI. Test was canceled as a result. This is not a problem with your system.";
                // A load that StartLoad started before the exception keeps its field, and is
                // released by ExExecute after the base call returns.
                FrameworkContext.Cancel();
            }

        }

        /// <summary>
        /// Guid.Parse runs on every read and returns the same value each time.
        /// </summary>
        public override Guid Id => Guid.Parse("e7ebec99-c376-4de2-af57-5ad2d36da183");

        /// <summary>
        /// Replaces the base class delay with twelve hours.
        /// </summary>
        protected override TimeSpan DefaultPromptDelay => TimeSpan.FromHours(12);

        /// <summary>
        /// Sets up the shared state, runs the base execution, then releases the subscription, the
        /// load and the sleep request in that order. args and the baseline are reset here, so this
        /// must run before any UI packet is handled. duration, framework, instance and
        /// commandLineArgs are passed to the base call unchanged.
        /// </summary>
        public override ITestResult ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // A new state object for each run, holding only the live adapter state; every other
            // flag keeps its default until GuiEventReceived or a sample sets it.
            args = new PowerEventArgs { AcConnected = Power.IsPowerConnected() };
            // Baseline for PercentComplete, sampled before any load runs.
            startingChargeRemaining = new BatteryStatus().PercentChargeRemaining;
            // Sends the initial state before the base run starts, so the UI already has
            // AcConnected when the base run begins.
            FrameworkContext.FireTestDataReceived(args);
            // Every step after this line runs only once the base call returns, so the load and
            // polling stay active for as long as that call does.
            var result = base.ExExecute(duration, framework, instance, commandLineArgs);
            // The callback is detached before the stressor it calls Stop on is disposed on the
            // next line.
            monitorObserver?.Dispose();
            // ?. because monitorService stays null when no proceed packet arrived.
            monitorService?.Dispose();
            // Pairs with the PreventSleep calls from the sample callback; it runs even when no
            // load was started.
            NativeMethods.AllowSleep();
            return result;
        }

        /// <summary>
        /// The method is public with a default argument, and the class itself passes the user's
        /// power choice.
        /// </summary>
        public void StartLoad(bool max = true)
        {
            // Worked: ProcessorCount 8 in maximize mode gives 7 threads, leaving one processor
            // free. ProcessorCount 1 gives Math.Max(0, 1) = 1. Balanced mode always uses 1.
            int numThreads = max ? Math.Max(Environment.ProcessorCount - 1, 1) : 1;
            // The scheduler is given the full ProcessorCount at normal thread priority in either
            // mode; only NumThreads differs. The new service replaces any earlier one in the field
            // without disposing it.
            monitorService = new MonitorService(new CustomTaskScheduler(Environment.ProcessorCount, ThreadPriority.Normal),
                                                new List<IStressor> { new CPUStressor { NumThreads = numThreads } });
            // Started at once; the sample callback's stop branches call Stop and ExExecute calls
            // Dispose.
            monitorService.Start();
        }

        /// <summary>
        /// Gates the test on the battery check made in the constructor: true when at least one
        /// battery was passed in.
        /// </summary>
        public override bool ExPreInstall()
        {
            return isApplicable;
        }

        /// <summary>
        /// Fixed at construction; an empty battery list makes ExPreInstall return false.
        /// </summary>
        bool isApplicable;

        /// <summary>
        /// Power is kept for live adapter readings; the batteries list is only counted, never
        /// stored. A null list makes Count() throw ArgumentNullException.
        /// </summary>
        public BatteryDischargeTest(IPower power, List<IBattery> batteries)
        {
            Power = power;
            isApplicable = batteries.Count() > 0;
        }

        /// <summary>
        /// Backing field for Localized; null until the first read.
        /// </summary>
        LocalizedContent localized;

        /// <summary>
        /// Creates the LocalizedContent on first access, passing Localize, and returns that same
        /// instance afterwards. Language changes still take effect, because each LocalizedContent
        /// property looks up Localize.Language on every read.
        /// </summary>
        private LocalizedContent Localized
        {
            get
            {
                if(localized is null)
                {
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Resolves a key to a localized string by matching it, ignoring case, against the public
        /// property names of LocalizedContent and invoking the matching getter. Worked: key
        /// "toolname" matches ToolName and returns the ToolName entry for the current language. Key
        /// "Unknown" matches nothing and comes back unchanged. The key for
        /// ACAdaperConnectedDuringTest must be sent with that exact spelling, case aside.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties() with no flags returns only public properties, so the private
            // Localize property of LocalizedContent is never a candidate. The property list is
            // fetched again on every call.
            var props = Localized.GetType().GetProperties();

            foreach (var prop in props)
            {
                // Both sides are lowered with invariant rules, so the match ignores case the same
                // way under any culture. A null key throws NullReferenceException here.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // PropertyInfo.GetValue wraps exceptions from the getter in
                    // TargetInvocationException, so a language missing from the table reaches the
                    // caller wrapped rather than as a bare KeyNotFoundException.
                    return prop.GetValue(Localized).ToString();
                }
            }
            // Falls back to the key itself when no property name matches.
            return key;
        }

        /// <summary>
        /// Maps culture names to a pair of culture code and display name. The display name is the
        /// key of the LocalizedContent table, so it is what Localize.Language must hold for lookups
        /// to succeed. Several keys share one pair: nb-NO and nn-NO map to no and Norsk. zh-HK,
        /// zh-Hans-HK, zh-MO and zh-CHT map to zh-TW. zh-SG, zh-CHS and the name prefix
        /// chinese(simplified map to zh-CN. It is static, so it is built once for all instances.
        /// </summary>
        static Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>> {
            {"ar",new KeyValuePair<string, string>("ar", "العربية")},
            {"bg",new KeyValuePair<string, string>("bg", "български")},
            {"cs",new KeyValuePair<string, string>("cs", "Čeština")},
            {"da",new KeyValuePair<string, string>("da", "Dansk")},
            {"de",new KeyValuePair<string, string>("de", "Deutsch")},
            {"el",new KeyValuePair<string, string>("el", "ελληνικά")},
            {"en",new KeyValuePair<string, string>("en", "English")},
            {"es",new KeyValuePair<string, string>("es", "Español")},
            {"et",new KeyValuePair<string, string>("et", "esti keel")},
            {"fi",new KeyValuePair<string, string>("fi", "Suomi")},
            {"fr",new KeyValuePair<string, string>("fr", "Français")},
            {"he",new KeyValuePair<string, string>("he", "עברית")},
            {"hr",new KeyValuePair<string, string>("hr", "Hrvatski")},
            {"hu",new KeyValuePair<string, string>("hu", "Magyar")},
            {"it",new KeyValuePair<string, string>("it", "Italiano")},
            {"ja",new KeyValuePair<string, string>("ja", "日本語")},
            {"ko",new KeyValuePair<string, string>("ko", "한국어")},
            {"lt",new KeyValuePair<string, string>("lt", "Lietuvių kalba")},
            {"lv",new KeyValuePair<string, string>("lv", "Latviešu valoda")},
            {"nl",new KeyValuePair<string, string>("nl", "Nederlands")},
            {"no",new KeyValuePair<string, string>("no", "Norsk")},
            {"nb-NO",new KeyValuePair<string, string>("no", "Norsk")},
            {"nn-NO",new KeyValuePair<string, string>("no", "Norsk")},
            {"pl",new KeyValuePair<string, string>("pl", "Polski")},
            {"pt-BR",new KeyValuePair<string, string>("pt-BR", "Português (Brasil)")},
            {"pt-PT",new KeyValuePair<string, string>("pt-PT", "Português (Portugal)")},
            {"ro",new KeyValuePair<string, string>("ro", "Română")},
            {"ru",new KeyValuePair<string, string>("ru", "Русский язык")},
            {"sk",new KeyValuePair<string, string>("sk", "Slovenčina")},
            {"sl",new KeyValuePair<string, string>("sl", "Slovenščina")},
            {"sr",new KeyValuePair<string, string>("sr", "српски")},
            {"sv",new KeyValuePair<string, string>("sv", "Svenska")},
            {"th",new KeyValuePair<string, string>("th", "ภาษาไทย")},
            {"tr",new KeyValuePair<string, string>("tr", "Türkçe")},
            {"uk",new KeyValuePair<string, string>("uk", "Українська")},
            {"zh-TW",new KeyValuePair<string, string>("zh-TW", "繁體中文")},     // All Traditional Chinese
            {"zh-HK",new KeyValuePair<string, string>("zh-TW", "繁體中文")},     // All Traditional Chinese
            {"zh-Hans-HK",new KeyValuePair<string, string>("zh-TW", "繁體中文")},// All Traditional Chinese
            {"zh-MO",new KeyValuePair<string, string>("zh-TW", "繁體中文")},     // All Traditional Chinese
            {"zh-CHT",new KeyValuePair<string, string>("zh-TW", "繁體中文")},    // All Traditional Chinese
            {"zh-CN",new KeyValuePair<string, string>("zh-CN", "简体中文")},     // All Simplified Chinese
            {"chinese(simplified",new KeyValuePair<string, string>("zh-CN", "简体中文")},
            {"zh-SG",new KeyValuePair<string, string>("zh-CN", "简体中文")},     // All Simplified Chinese
            {"zh-CHS",new KeyValuePair<string, string>("zh-CN", "简体中文")}     // All Simplified Chinese
        };

        /// <summary>
        /// Cache for GetDefaultLanguage(). It is static, so the first culture seen in the process
        /// decides it for every later caller.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Picks a display name from three forms of the current culture, in this order: an
        /// English-name prefix for keys of three or more characters, then the full culture name,
        /// then the two-letter language code. English is the fallback. Returns the display name,
        /// not the culture code.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Fallback when nothing below matches; read from the table, so it is the same English
            // string used as a content key.
            var lang = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            // Only keys of three or more characters take part here. Two-letter keys such as fr
            // therefore cannot match names that merely begin with those letters, such as
            // "french(canada)".
            foreach (var sl in SupportedLanguages)
            {
                // englishName arrives lowercased with spaces removed, and StartsWith compares
                // case-sensitively. Among these keys only the all-lowercase chinese(simplified can
                // match: a name such as "Chinese (Simplified, PRC)" becomes
                // "chinese(simplified,prc)", which starts with that key and yields 简体中文.
                if (sl.Key.Length >= 3 && englishName.StartsWith(sl.Key))
                {
                    // Returns immediately, so the full-name and two-letter checks never run for
                    // that culture.
                    return sl.Value.Value;
                }
            }

            // The full name is tried first, so regional keys win over the language code. pt-PT
            // yields Português (Portugal) and zh-TW yields 繁體中文, while the two-letter codes pt and
            // zh are not keys at all.
            if (SupportedLanguages.ContainsKey(culture))
            {
                lang = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Two-letter fallback: de-AT is not a key, so its two-letter code de gives
                // Deutsch. sw-KE matches neither and leaves English.
                lang = SupportedLanguages[twoLetterCulture];
            }
            // Returns the display name, the form that matches the LocalizedContent keys.
            return lang.Value;
        }

        /// <summary>
        /// Reads CurrentCulture and caches the result in defaultLanguage, so later culture changes
        /// are not picked up. The cache check is null-or-empty, and the three-argument overload
        /// always returns a non-empty table value, so the culture is read only on the first call.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Two-letter code for the last fallback step, for example fr for fr-CA.
                var twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased with invariant rules and stripped of spaces, so it can be compared
                // with the chinese(simplified key.
                var englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // Full culture name such as pt-BR, tried before the two-letter code.
                var culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from the display name in language.Language to its culture code. Returns
        /// the code of the first table value whose display name matches, and en when none does.
        /// Shared display names still give one answer: Norsk maps to no and 繁體中文 to zh-TW whichever
        /// entry is met first, because all their entries carry the same code. A null argument
        /// throws NullReferenceException on language.Language.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // Default when the display name is not in the table.
            string cultureName = "en";
            foreach (KeyValuePair<string, string> val in SupportedLanguages.Values)
            {
                // Ordinal string equality, so the display name must match exactly, including case
                // and accents.
                if (val.Value == language.Language)
                {
                    cultureName = val.Key;
                    // Stops at the first match; later entries with the same display name carry the
                    // same code.
                    break;
                }
            }

            return cultureName;
        }

        /// <summary>
        /// Holds the translated strings keyed first by display name and then by string key, and
        /// exposes each string key as a property. Each getter reads Localize.Language at call time,
        /// so one instance follows language changes on the context it was given.
        /// </summary>
        private class LocalizedContent
        {
            /// <summary>
            /// The context whose Language selects the inner table. It is private, so the property
            /// scan in GetLocalizedString does not see it.
            /// </summary>
            private ILocalizeContext Localize { get; set; }
            /// <summary>
            /// Stores the context only. The table is built by the field initializer, which runs
            /// before this constructor body.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Outer keys are the display names from SupportedLanguages, with one inner table per
            /// language; inner keys are the property names below. The table is built per instance,
            /// so each LocalizedContent has its own copy. A display name missing here, or a key
            /// missing from one inner table, makes the matching property throw
            /// KeyNotFoundException.
            /// </summary>
            Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                        {"العربية",new Dictionary<string,string>{
                        {"Cancel","إلغاء"},
                        {"Continue","متابعة"},
                        {"Description","تفريغ البطارية"},
                        {"Instructions","سيؤدي تفريغ البطارية إلى استنزاف الطاقة من البطارية حتى تصل إلى حوالي 5٪ وعند هذه النقطة "+
                            "ستؤدي إلى إيقاف التشغيل التلقائي."},
                        {"Instructions2","لتشغيل هذه الأداة ، يجب عليك فصل محول التيار المتردد من النظام. سيؤدي إعادة توصيل محول "+
                            "التيار المتردد في أي وقت بعد ذلك إلى إلغاء التنفيذ."},
                        {"Instructions3","قم بتشغيل هذه الأداة فقط إذا كان سيتم صيانة البطارية."},
                        {"DisconnectAC","محول التيار المتردد متصل. لا يمكنك المتابعة بدون فصل محول التيار المتردد أولاً. افصل محول التيار المتردد الآن وحدد \"متابعة\"."},
                        {"MaximumPowerUsageSelected","تشغيل \"تعظيم استخدام الطاقة\". قد يصبح النظام غير مستجيب في بعض الأحيان. يستغرق هذا التنفيذ ساعتين حتى يكتمل. سيتم إيقاف تشغيل النظام تلقائيًا عندما يكون شحن البطارية حوالي 5٪. حدد \"إلغاء\" لمقاطعة العملية."},
                        {"ComprehensivePowerUsage","حدد \"موازنة استخدام الطاقة إذا كان المستخدم يعتزم استخدام النظام أثناء نفاد البطارية. سيُطلب من المستخدم حفظ كل الأعمال والتوقف عن استخدام النظام بمجرد انخفاض شحن الطاقة إلى أقل من 20٪."},
                        {"ComprehensivePowerUsageSelected","تشغيل \"توازن استخدام الطاقة\". سيُطلب من المستخدم حفظ كل الأعمال والتوقف عن استخدام النظام بمجرد انخفاض شحن الطاقة إلى أقل من 20٪. سيتم إلغاء الأداة تلقائيًا إذا انخفض شحن البطارية إلى أقل من 15٪ ولم يقر المستخدم بذلك. قد يستغرق هذا التنفيذ ما يصل إلى أربع ساعات ليكتمل."},
                        {"ComprehensivePowerUsage2","سيتم إلغاء الأداة تلقائيًا إذا انخفض شحن البطارية إلى أقل من 15٪ ولم يقر المستخدم بذلك."},
                        {"ComprehensivePowerUsage3","قد يستغرق إكمال هذا التنفيذ ما يصل إلى أربع ساعات اعتمادًا على كفاءة البطارية."},
                        {"MaximumPowerUsageOption","تعظيم استخدام الطاقة"},
                        {"ComprehensivePowerUsageOption","توازن استخدام الطاقة"},
                        {"SelectPowerUsageOption","ابدأ في استنزاف البطارية بتحديد \"زيادة استخدام الطاقة\" أو \"توازن استخدام الطاقة\"."},
                        {"ACAdaperConnectedDuringTest","تمت إعادة توصيل محول التيار المتردد أثناء التنفيذ. تم إلغاء الإعدام نتيجة لذلك. حدد \"إلغاء\" للتأكيد."},
                        {"Progress","هناك اختبار لمحول التيار المتناوب قيد التنفيذ"},
                        {"ToolName","تفريغ البطارية"},
                        {"ProgressUpdate","تحديث متقدم"},
                        {"TimeRemaining","الوقت المتبقي"},
                        {"UserDisclaimer","احفظ كل عملك في هذا الوقت وتوقف عن استخدام نظامك. انقر للإقرار. لاحظ أن الأداة ستلغي تلقائيًا إذا وصل شحن البطارية إلى 15٪ ولم يتم الاعتراف بهذا الإشعار."},
                        {"ForceCancel","وصل شحن البطارية إلى 15٪ ولم يتم الاعتراف بإشعار المستخدم. حدد \"إلغاء\" للإنهاء."},
                        {"BatteryCharge","شحن البطارية"},
                        {"MaximumPowerUsage1","حدد \"زيادة استخدام الطاقة\" لتسريع استنزاف البطارية. قد يصبح النظام غير مستجيب في بعض الأحيان."},
                        {"MaximumPowerUsage2","حدد هذا الخيار إذا كان المستخدم لا ينوي استخدام النظام أثناء نفاد البطارية. يستغرق هذا التنفيذ حوالي ساعتين حتى يكتمل."},

                        }},{"български",new Dictionary<string,string>{
{"Cancel","Отказ"},
{"Continue","Продължи"},
{"Description","Разряд на батерията"},
{"Instructions","Разрядът на батерията ще източи захранването от батерията, докато достигне около 5%, след което ще задейства автоматично изключване."},
{"Instructions2","За да стартирате този инструмент, трябва да изключите променливотоковия адаптер от системата. Повторното свързване на променливотоковия адаптер по всяко време след това ще отмени изпълнението."},
{"Instructions3","Пуснете този инструмент само ако батерията ще се обслужва."},
{"DisconnectAC","Променливотоковият адаптер е свързан. Не можете да продължите без първо да изключите променливотоковия адаптер. Изключете променливотоковия адаптер сега и изберете „Напред“."},
{"MaximumPowerUsageSelected","Изпълнява се „Максимално използване на енергията“. Системата може понякога да не реагира. Това изпълнение отнема два часа. Системата ще се изключи автоматично, когато зарядът на батерията е около 5%. Изберете „Отказ“, за да прекъснете процеса."},
{"ComprehensivePowerUsage","Изберете „Балансирайте потреблението на енергия, ако потребителят възнамерява да използва системата, докато батерията се изтощава. Потребителят ще бъде подканен да запази цялата работа и да прекрати използването на системата, след като зарядът падне под 20%."},
{"ComprehensivePowerUsageSelected","Изпълнява се „Балансиране на потреблението на енергия“. Потребителят ще бъде подканен да запази цялата работа и да прекрати използването на системата, след като зарядът падне под 20%. Инструментът автоматично ще се отмени, ако зарядът на батерията падне под 15% и потребителят не е потвърдил. Това изпълнение може да отнеме до четири часа."},
{"ComprehensivePowerUsage2","Инструментът автоматично ще се отмени, ако зарядът на батерията падне под 15% и потребителят не е потвърдил."},
{"ComprehensivePowerUsage3","Това изпълнение може да отнеме до четири часа, в зависимост от ефективността на батерията."},
{"MaximumPowerUsageOption","Увеличете максимално потреблението на енергия"},
{"ComprehensivePowerUsageOption","Балансирайте потреблението на енергия"},
{"SelectPowerUsageOption","Стартирайте изтощаването на батерията, като изберете „Максимално използване на мощността“ или „Балансиране на потреблението на енергия“."},
{"ACAdaperConnectedDuringTest","AC адаптерът беше свързан отново по време на изпълнението. В резултат на това изпълнението беше отменено. Изберете Отказ, за \u200B\u200Bда потвърдите."},
{"Progress","Изпълнява се тестване на променливотоковия адаптер"},
{"ToolName","Разряд на батерията"},
{"ProgressUpdate","Актуализация на напредъка"},
{"TimeRemaining","Оставащо време"},
{"UserDisclaimer","Запазете цялата си работа по това време и спрете да използвате вашата система. Щракнете, за да потвърдите. Имайте предвид, че инструментът автоматично ще се отмени, ако зарядът на батерията достигне 15% и това известие не е потвърдено."},
{"ForceCancel","Зарядът на батерията е достигнал 15% и известието на потребителя не е потвърдено. Изберете „Отказ“, за да завършите."},
{"BatteryCharge","Зареждане на батерията"},
{"MaximumPowerUsage1","Изберете „Максимално използване на енергията“, за да ускорите изтощаването на батерията. Системата може понякога да не реагира."},
{"MaximumPowerUsage2","Изберете тази опция, ако потребителят не възнамерява да използва системата, докато батерията се изтощава. Това изпълнение отнема около часове за теглене."},

                        }},{"Čeština",new Dictionary<string,string>{
{"Cancel","Storno"},
{"Continue","Pokračovat"},
{"Description","Vybití baterie"},
{"Instructions","Vybití baterie vybije energii z baterie, dokud nedosáhne přibližně 5%, v tomto okamžiku spustí automatické vypnutí."},
{"Instructions2","Abyste mohli tento nástroj spustit, musíte odpojit AC adaptér od systému. Opětovné připojení napájecího adaptéru v jakémkoli bodě poté provádění zruší."},
{"Instructions3","Tento nástroj spusťte pouze v případě, že bude prováděna údržba baterie."},
{"DisconnectAC","Je připojen napájecí adaptér. Nemůžete pokračovat bez předchozího odpojení síťového adaptéru. Nyní odpojte AC adaptér a vyberte „Pokračovat“."},
{"MaximumPowerUsageSelected","Spuštěno „Maximalizace využití energie“. Systém může někdy přestat reagovat. Toto provedení trvá dvě hodiny. Systém se automaticky vypne, když je nabití baterie přibližně 5%. Chcete-li proces přerušit, vyberte „Zrušit“."},
{"ComprehensivePowerUsage","Pokud má uživatel v úmyslu používat systém během vybíjení baterie, vyberte možnost „Vyrovnat spotřebu energie“. Uživatel bude vyzván k uložení veškeré práce a přerušení používání systému, jakmile nabití energie klesne pod 20%."},
{"ComprehensivePowerUsageSelected","Probíhá „Vyvážení využití energie“. Uživatel bude vyzván k uložení veškeré práce a přerušení používání systému, jakmile nabití energie klesne pod 20%. Nástroj se automaticky zruší, pokud nabití baterie klesne pod 15% a uživatel to nepotvrdí. Dokončení tohoto provedení může trvat až čtyři hodiny."},
{"ComprehensivePowerUsage2","Nástroj se automaticky zruší, pokud nabití baterie klesne pod 15% a uživatel to nepotvrdí."},
{"ComprehensivePowerUsage3","Toto provedení může trvat až čtyři hodiny v závislosti na účinnosti baterie."},
{"MaximumPowerUsageOption","Maximalizujte využití energie"},
{"ComprehensivePowerUsageOption","Vyvážení spotřeby energie"},
{"SelectPowerUsageOption","Začněte vybíjení baterie výběrem možnosti „Maximalizovat využití energie“ nebo „Vyrovnat spotřebu energie“."},
{"ACAdaperConnectedDuringTest","Během provádění byl napájecí adaptér znovu připojen. V důsledku toho byla poprava zrušena. Vyberte Storno pro potvrzení."},
{"Progress","Probíhá testování adaptéru střídavého proudu"},
{"ToolName","Vybití baterie"},
{"ProgressUpdate","Aktualizace pokroku"},
{"TimeRemaining","Zbývající čas"},
{"UserDisclaimer","Uložte si v tuto chvíli veškerou svou práci a přestaňte svůj systém používat. Kliknutím potvrdíte. Upozorňujeme, že nástroj se automaticky zruší, pokud nabití baterie dosáhne 15% a toto oznámení nebylo potvrzeno."},
{"ForceCancel","Nabití baterie dosáhlo 15% a upozornění uživatele nebylo potvrzeno. Dokončete výběrem možnosti Zrušit."},
{"BatteryCharge","Nabíjení baterie"},
{"MaximumPowerUsage1","Chcete-li urychlit vybíjení baterie, vyberte možnost „Maximalizovat využití energie“. Systém může někdy přestat reagovat."},
{"MaximumPowerUsage2","Tuto možnost vyberte, pokud uživatel nemá v úmyslu používat systém, když se baterie vybíjí. Toto provedení trvá přibližně několik hodin vlečení."},

                        }},{"Dansk",new Dictionary<string,string>{
{"Cancel","Annullér"},
{"Continue","Fortsæt"},
{"Description","Afladning af batteri"},
{"Instructions","Batteriafladningen dræner strømmen fra batteriet, indtil det når ca. 5%, på hvilket tidspunkt det udløser en automatisk nedlukning."},
{"Instructions2","For at køre dette værktøj skal du frakoble lysnetadapteren fra systemet. Hvis du tilslutter lysnetadapteren på et hvilket som helst tidspunkt bagefter, annulleres udførelsen."},
{"Instructions3","Kør kun dette værktøj, hvis batteriet skal serviceres."},
{"DisconnectAC","Lysnetadapteren er tilsluttet. Du kan ikke fortsætte uden først at frakoble lysnetadapteren. Frakobl lysnetadapteren nu, og vælg 'Fortsæt'."},
{"MaximumPowerUsageSelected","Kører 'Maksimer strømforbrug'. Systemet kan til tider ikke reagere. Denne udførelse tager to timer at gennemføre. Systemet lukker automatisk ned, når batteriopladningen er ca. 5%. Vælg 'Annuller' for at afbryde processen."},
{"ComprehensivePowerUsage","Vælg 'Balance strømforbrug, hvis brugeren har til hensigt at bruge systemet, mens batteriet tømmes. Brugeren bliver bedt om at gemme alt arbejde og afbryde brugen af \u200B\u200Bsystemet, når strømopladningen falder til under 20%."},
{"ComprehensivePowerUsageSelected","Kører 'Balance strømforbrug'. Brugeren bliver bedt om at gemme alt arbejde og afbryde brugen af \u200B\u200Bsystemet, når strømopladningen falder til under 20%. Værktøjet annulleres automatisk, hvis batteriopladningen falder til under 15%, og brugeren ikke har bekræftet. Det kan tage op til fire timer at gennemføre denne udførelse."},
{"ComprehensivePowerUsage2","Værktøjet annulleres automatisk, hvis batteriopladningen falder til under 15%, og brugeren ikke har bekræftet."},
{"ComprehensivePowerUsage3","Afhængigt af batteriets effektivitet kan det tage op til fire timer at udføre denne udførelse."},
{"MaximumPowerUsageOption","Maksimer strømforbruget"},
{"ComprehensivePowerUsageOption","Balance strømforbrug"},
{"SelectPowerUsageOption","Start batteridrænningen ved at vælge 'Maksimer strømforbrug' eller 'Balance strømforbrug'."},
{"ACAdaperConnectedDuringTest","Lysnetadapteren blev tilsluttet igen under udførelsen. Henrettelsen blev annulleret som et resultat. Vælg Annuller for at bekræfte."},
{"Progress","Test af vekselstrømsadapter i gang"},
{"ToolName","Afladning af batteri"},
{"ProgressUpdate","Statusopdatering"},
{"TimeRemaining","Resterende tid"},
{"UserDisclaimer","Gem alt dit arbejde på dette tidspunkt, og stop med at bruge dit system. Klik for at bekræfte. Bemærk, at værktøjet automatisk annulleres, hvis batteriopladningen når 15%, og denne meddelelse ikke er blevet bekræftet."},
{"ForceCancel","Batteriopladningen har nået 15%, og brugermeddelelse blev ikke bekræftet. Vælg 'Annuller' for at afslutte."},
{"BatteryCharge","Batteriopladning"},
{"MaximumPowerUsage1","Vælg 'Maksimer strømforbrug' for at fremskynde afladningen af \u200B\u200Bbatteriet. Systemet kan til tider ikke reagere."},
{"MaximumPowerUsage2","Vælg denne indstilling, hvis brugeren ikke har til hensigt at bruge systemet, mens batteriet tømmes. Denne udførelse tager cirka træk timer at gennemføre."},

                        }},{"Deutsch",new Dictionary<string,string>{
{"Cancel","Abbrechen"},
{"Continue","Weiter"},
{"Description","Akkuentladung"},
{"Instructions","Durch die Batterieentladung wird die Batterie entladen, bis sie etwa 5% erreicht. An diesem Punkt wird eine automatische Abschaltung ausgelöst."},
{"Instructions2","Um dieses Tool ausführen zu können, müssen Sie das Netzteil vom System trennen. Wenn Sie das Netzteil später wieder anschließen, wird die Ausführung abgebrochen."},
{"Instructions3","Führen Sie dieses Tool nur aus, wenn der Akku gewartet werden soll."},
{"DisconnectAC","Das Netzteil ist angeschlossen. Sie können nicht fortfahren, ohne zuerst das Netzteil abzuziehen. Trennen Sie jetzt das Netzteil und wählen Sie \"Weiter\"."},
{"MaximumPowerUsageSelected","Ausführen von 'Stromverbrauch maximieren'. Das System reagiert manchmal nicht mehr. Diese Ausführung dauert zwei Stunden. Das System wird automatisch heruntergefahren, wenn die Batterieladung etwa 5% beträgt. Wählen Sie 'Abbrechen', um den Vorgang zu unterbrechen."},
{"ComprehensivePowerUsage","Wählen Sie \"Stromverbrauch ausgleichen\", wenn der Benutzer das System verwenden möchte, während der Akku leer ist. Der Benutzer wird aufgefordert, alle Arbeiten zu speichern und die Verwendung des Systems einzustellen, sobald die Stromladung unter 20% fällt."},
{"ComprehensivePowerUsageSelected","Ausführen von 'Balance Power Usage'. Der Benutzer wird aufgefordert, alle Arbeiten zu speichern und die Verwendung des Systems einzustellen, sobald die Stromladung unter 20% fällt. Das Tool wird automatisch abgebrochen, wenn die Batterieladung unter 15% fällt und der Benutzer dies nicht bestätigt hat. Diese Ausführung kann bis zu vier Stunden dauern."},
{"ComprehensivePowerUsage2","Das Tool wird automatisch abgebrochen, wenn die Batterieladung unter 15% fällt und der Benutzer dies nicht bestätigt hat."},
{"ComprehensivePowerUsage3","Diese Ausführung kann je nach Batterieeffizienz bis zu vier Stunden dauern."},
{"MaximumPowerUsageOption","Maximieren Sie den Stromverbrauch"},
{"ComprehensivePowerUsageOption","Stromverbrauch ausgleichen"},
{"SelectPowerUsageOption","Starten Sie den Batterieverbrauch, indem Sie \"Stromverbrauch maximieren\" oder \"Stromverbrauch ausgleichen\" auswählen."},
{"ACAdaperConnectedDuringTest","Das Netzteil wurde während der Ausführung wieder angeschlossen. Die Ausführung wurde daraufhin abgebrochen. Wählen Sie zum Bestätigen Abbrechen."},
{"Progress","Netzteil wird geprüft"},
{"ToolName","Akkuentladung"},
{"ProgressUpdate","Fortschrittsbericht"},
{"TimeRemaining","Verbleibende Zeit"},
{"UserDisclaimer","Speichern Sie zu diesem Zeitpunkt Ihre gesamte Arbeit und verwenden Sie Ihr System nicht mehr. Klicken Sie zur Bestätigung. Beachten Sie, dass das Tool automatisch abgebrochen wird, wenn die Batterieladung 15% erreicht und diese Benachrichtigung nicht bestätigt wurde."},
{"ForceCancel","Die Akkuladung hat 15% erreicht und die Benutzerbenachrichtigung wurde nicht bestätigt. Wählen Sie zum Beenden 'Abbrechen'."},
{"BatteryCharge","Akku-Ladung"},
{"MaximumPowerUsage1","Wählen Sie \"Stromverbrauch maximieren\", um das Entladen des Akkus zu beschleunigen. Das System reagiert manchmal nicht mehr."},
{"MaximumPowerUsage2","Wählen Sie diese Option, wenn der Benutzer das System nicht verwenden möchte, während der Akku leer ist. Diese Ausführung dauert ungefähr zwei Stunden."},

                        }},{"ελληνικά",new Dictionary<string,string>{
{"Cancel","Άκυρο"},
{"Continue","Συνέχεια"},
{"Description","Αποφόρτιση μπαταρίας"},
{"Instructions","Η εκφόρτιση της μπαταρίας θα εξαντλήσει την ισχύ από την μπαταρία μέχρι να φτάσει περίπου το 5% και σε αυτό το σημείο θα προκαλέσει αυτόματη απενεργοποίηση."},
{"Instructions2","Για να εκτελέσετε αυτό το εργαλείο, πρέπει να αποσυνδέσετε τον προσαρμογέα AC από το σύστημα. Η επανασύνδεση του μετασχηματιστή AC σε οποιοδήποτε σημείο μετά θα ακυρώσει την εκτέλεση."},
{"Instructions3","Εκτελέστε αυτό το εργαλείο μόνο εάν η μπαταρία πρόκειται να συντηρηθεί."},
{"DisconnectAC","Ο προσαρμογέας AC είναι συνδεδεμένος. Δεν μπορείτε να συνεχίσετε χωρίς να αποσυνδέσετε πρώτα τον προσαρμογέα AC. Αποσυνδέστε τον μετασχηματιστή AC τώρα και επιλέξτε \"Συνέχεια\"."},
{"MaximumPowerUsageSelected","Εκτέλεση «Μεγιστοποίηση χρήσης ισχύος». Το σύστημα ενδέχεται να μην ανταποκρίνεται κατά καιρούς. Αυτή η εκτέλεση διαρκεί δύο ώρες για να ολοκληρωθεί. Το σύστημα θα τερματιστεί αυτόματα όταν η φόρτιση της μπαταρίας είναι περίπου 5%. Επιλέξτε «Ακύρωση» για να διακόψετε τη διαδικασία."},
{"ComprehensivePowerUsage","Επιλέξτε «Ισορροπία κατανάλωσης ενέργειας εάν ο χρήστης σκοπεύει να χρησιμοποιήσει το σύστημα ενώ η μπαταρία εξαντλείται. Ο χρήστης θα κληθεί να εξοικονομήσει όλη τη δουλειά και να διακόψει τη χρήση του συστήματος μόλις το φορτίο ισχύος πέσει κάτω από το 20%."},
{"ComprehensivePowerUsageSelected","Εκτελείται «Χρήση εξισορρόπησης». Ο χρήστης θα κληθεί να εξοικονομήσει όλη τη δουλειά και να διακόψει τη χρήση του συστήματος μόλις το φορτίο ισχύος πέσει κάτω από το 20%. Το εργαλείο θα ακυρωθεί αυτόματα εάν η φόρτιση της μπαταρίας πέσει κάτω από το 15% και ο χρήστης δεν έχει αναγνωρίσει. Αυτή η εκτέλεση μπορεί να διαρκέσει έως και τέσσερις ώρες για να ολοκληρωθεί."},
{"ComprehensivePowerUsage2","Το εργαλείο θα ακυρωθεί αυτόματα εάν η φόρτιση της μπαταρίας πέσει κάτω από το 15% και ο χρήστης δεν έχει αναγνωρίσει."},
{"ComprehensivePowerUsage3","Αυτή η εκτέλεση μπορεί να διαρκέσει έως και τέσσερις ώρες, ανάλογα με την απόδοση της μπαταρίας."},
{"MaximumPowerUsageOption","Μεγιστοποιήστε τη χρήση ισχύος"},
{"ComprehensivePowerUsageOption","Εξισορρόπηση χρήσης ισχύος"},
{"SelectPowerUsageOption","Ξεκινήστε την εξάντληση της μπαταρίας επιλέγοντας «Μεγιστοποίηση κατανάλωσης ενέργειας» ή «Εξισορρόπηση χρήσης ισχύος»."},
{"ACAdaperConnectedDuringTest","Ο προσαρμογέας AC επανασυνδέθηκε κατά την εκτέλεση. Ως αποτέλεσμα, η εκτέλεση ακυρώθηκε. Επιλέξτε Ακύρωση για επιβεβαίωση."},
{"Progress","Έλεγχος τροφοδοτικού AC σε εξέλιξη"},
{"ToolName","Αποφόρτιση μπαταρίας"},
{"ProgressUpdate","Ενημέρωση προόδου"},
{"TimeRemaining","Χρόνος που απομένει"},
{"UserDisclaimer","Αποθηκεύστε όλη τη δουλειά σας αυτή τη στιγμή και σταματήστε να χρησιμοποιείτε το σύστημά σας. Κάντε κλικ για αναγνώριση. Σημειώστε ότι το εργαλείο θα ακυρωθεί αυτόματα εάν η φόρτιση της μπαταρίας φτάσει το 15% και αυτή η ειδοποίηση δεν έχει αναγνωριστεί."},
{"ForceCancel","Η φόρτιση της μπαταρίας έφτασε το 15% και η ειδοποίηση χρήστη δεν αναγνωρίστηκε. Επιλέξτε \"Ακύρωση\" για ολοκλήρωση."},
{"BatteryCharge","Φόρτιση μπαταρίας"},
{"MaximumPowerUsage1","Επιλέξτε \"Μεγιστοποίηση κατανάλωσης ενέργειας\" για να επιταχύνετε την αποστράγγιση της μπαταρίας. Το σύστημα ενδέχεται να μην ανταποκρίνεται κατά καιρούς."},
{"MaximumPowerUsage2","Ορίστε αυτήν την επιλογή εάν ο χρήστης δεν σκοπεύει να χρησιμοποιήσει το σύστημα ενώ η μπαταρία εξαντλείται. Αυτή η εκτέλεση διαρκεί περίπου ώρες ρυμούλκησης για να ολοκληρωθεί."},

                        }},{"English",new Dictionary<string,string>{
{"Cancel","Cancel"},
{"Continue","Continue"},
{"Description","Battery Discharge"},
{"Instructions","The battery discharge will drain power from the battery until it reaches about 5% at which point it will trigger an automatic shutdown."},
{"Instructions2","In order to run this tool, you must disconnect the AC adapter from the system. Reconnecting the AC adapter at any point afterwards will cancel the execution."},
{"Instructions3","Only run this tool if the battery is going to be serviced."},
{"DisconnectAC","The AC adapter is connected. You cannot continue without disconnecting the AC adapter first. Disconnect the AC adapter now and select 'Continue'."},
{"MaximumPowerUsageSelected","Running 'Maximize power usage'. The system may become unresponsive at times. This execution takes about two hours to complete. The system will shutdown automatically when battery charge is about 5%. Select 'Cancel' to interrupt the process."},
{"ComprehensivePowerUsage","Select 'Balance power usage' if user intends to use the system while the battery is draining. The user will be prompted to save all work and discontinue use of the system once the power charge drops below 20%."},
{"ComprehensivePowerUsageSelected","Running 'Balance power usage'. The user will be prompted to save all work and discontinue use of the system once the power charge drops below 20%. The tool will automatically cancel if the battery charge drops below 15% and user has not acknowledged. This execution may take up to four hours to complete."},
{"ComprehensivePowerUsage2","The tool will automatically cancel if the battery charge drops below 15% and user has not acknowledged."},
{"ComprehensivePowerUsage3","This execution may take up to four hours to complete depending on the battery efficiency."},
{"MaximumPowerUsageOption","Maximize power usage"},
{"ComprehensivePowerUsageOption","Balance power usage"},
{"SelectPowerUsageOption","Start battery drain by selecting 'Maximize power usage' or 'Balance power usage'."},
{"ACAdaperConnectedDuringTest","The AC adapter was reconnected during the execution. The execution was canceled as a result. Select Cancel to acknowledge."},
{"Progress","AC adapter testing in progress"},
{"ToolName","Battery Discharge"},
{"ProgressUpdate","Progress update"},
{"TimeRemaining","Time remaining"},
{"UserDisclaimer","Save all your work at this time and stop using your system. Click to acknowledge. Note that the tool will automatically cancel if the battery charge reaches 15% and this notification has not been acknowledged."},
{"ForceCancel","The battery charge has reached 15% and user notification was not acknowledged. Select 'Cancel' to finish."},
{"BatteryCharge","Battery charge"},
{"MaximumPowerUsage1","Select 'Maximize power usage' to expedite the drain of the battery. The system may become unresponsive at times."},
{"MaximumPowerUsage2","Select this option if user doesn't intend to use the system while the battery is draining. This execution takes about two hours to complete."},

                        }},{"Español",new Dictionary<string,string>{
{"Cancel","Cancelar"},
{"Continue","Continuar"},
{"Description","Descarga de la batería"},
{"Instructions","La descarga de la batería agotará la energía de la batería hasta que alcance aproximadamente el 5%, momento en el que se activará un apagado automático."},
{"Instructions2","Para ejecutar esta herramienta, debe desconectar el adaptador de CA del sistema. Si vuelve a conectar el adaptador de CA en cualquier momento posterior, cancelará la ejecución."},
{"Instructions3","Ejecute esta herramienta solo si se va a reparar la batería."},
{"DisconnectAC","El adaptador de CA está conectado. No puede continuar sin desconectar primero el adaptador de CA. Desconecte el adaptador de CA ahora y seleccione 'Continuar'."},
{"MaximumPowerUsageSelected","Ejecutando 'Maximizar el uso de energía'. El sistema puede dejar de responder a veces. Esta ejecución tarda dos horas en completarse. El sistema se apagará automáticamente cuando la carga de la batería sea aproximadamente del 5%. Seleccione 'Cancelar' para interrumpir el proceso."},
{"ComprehensivePowerUsage","Seleccione 'Equilibrar el uso de energía si el usuario tiene la intención de usar el sistema mientras la batería se está agotando. Se le pedirá al usuario que guarde todo el trabajo y que deje de usar el sistema una vez que la carga de energía descienda por debajo del 20%."},
{"ComprehensivePowerUsageSelected","Ejecutando 'Balancear el uso de energía'. Se le pedirá al usuario que guarde todo el trabajo y que deje de usar el sistema una vez que la carga de energía descienda por debajo del 20%. La herramienta se cancelará automáticamente si la carga de la batería cae por debajo del 15% y el usuario no lo reconoce. Esta ejecución puede tardar hasta cuatro horas en completarse."},
{"ComprehensivePowerUsage2","La herramienta se cancelará automáticamente si la carga de la batería cae por debajo del 15% y el usuario no lo reconoce."},
{"ComprehensivePowerUsage3","Esta ejecución puede tardar hasta cuatro horas en completarse, según la eficiencia de la batería."},
{"MaximumPowerUsageOption","Maximizar el uso de energía"},
{"ComprehensivePowerUsageOption","Equilibrar el uso de energía"},
{"SelectPowerUsageOption","Inicie la descarga de la batería seleccionando \"Maximizar el uso de energía\" o \"Equilibrar el uso de energía\"."},
{"ACAdaperConnectedDuringTest","El adaptador de CA se volvió a conectar durante la ejecución. Como resultado, la ejecución fue cancelada. Seleccione Cancelar para reconocer."},
{"Progress","Las pruebas del adaptador de CA están en curso"},
{"ToolName","Descarga de la batería"},
{"ProgressUpdate","Progreso de la actualización"},
{"TimeRemaining","Tiempo restante"},
{"UserDisclaimer","Guarde todo su trabajo en este momento y deje de usar su sistema. Haga clic para reconocer. Tenga en cuenta que la herramienta se cancelará automáticamente si la carga de la batería alcanza el 15% y esta notificación no ha sido reconocida."},
{"ForceCancel","La carga de la batería ha alcanzado el 15% y no se reconoció la notificación al usuario. Seleccione 'Cancelar' para finalizar."},
{"BatteryCharge","Bateria cargada"},
{"MaximumPowerUsage1","Seleccione 'Maximizar el uso de energía' para acelerar el agotamiento de la batería. El sistema puede dejar de responder a veces."},
{"MaximumPowerUsage2","Seleccione esta opción si el usuario no tiene la intención de utilizar el sistema mientras la batería se está agotando. Esta ejecución tarda unas dos horas en completarse."},

                        }},{"esti keel",new Dictionary<string,string>{
{"Cancel","Tühista"},
{"Continue","Jätka"},
{"Description","Aku tühjendamine"},
{"Instructions","Aku tühjenemine tühjendab akust voolu, kuni see jõuab umbes 5% -ni, kusjuures see käivitab automaatse väljalülituse."},
{"Instructions2","Selle tööriista käitamiseks peate vahelduvvooluadapteri süsteemist lahti ühendama. Pärast vahelduvvooluadapteri uuesti ühendamist tühistatakse täitmine."},
{"Instructions3","Kasutage seda tööriista ainult siis, kui akut kavatsetakse hooldada."},
{"DisconnectAC","Vahelduvvooluadapter on ühendatud. Ilma vahelduvvooluadapteri lahti ühendamiseta ei saa jätkata. Ühendage vahelduvvooluadapter nüüd lahti ja valige Jätka."},
{"MaximumPowerUsageSelected","Käivitamine 'Maksimeeri energiakulu'. Süsteem võib kohati reageerida. Selle täitmise lõpuleviimine võtab kaks tundi. Kui aku laetuse tase on umbes 5%, lülitub süsteem automaatselt välja. Protsessi katkestamiseks valige „Tühista”."},
{"ComprehensivePowerUsage","Valige „Tasakaaluta energiatarbimine, kui kasutaja kavatseb süsteemi kasutada, kui aku tühjeneb. Kasutajal palutakse kogu töö salvestada ja süsteemi kasutamine katkestada, kui elektrilaeng langeb alla 20%."},
{"ComprehensivePowerUsageSelected","Käivitage 'Tasakaalu energiatarbimine'. Kasutajal palutakse kogu töö salvestada ja süsteemi kasutamine katkestada, kui elektrilaeng langeb alla 20%. Tööriist tühistatakse automaatselt, kui aku laetuse tase langeb alla 15% ja kasutaja pole seda kinnitanud. Selle täitmise lõpuleviimine võib võtta kuni neli tundi."},
{"ComprehensivePowerUsage2","Tööriist tühistatakse automaatselt, kui aku laetuse tase langeb alla 15% ja kasutaja pole seda kinnitanud."},
{"ComprehensivePowerUsage3","Selle toimingu täitmiseks võib kuluda kuni neli tundi, olenevalt aku kasutegurist."},
{"MaximumPowerUsageOption","Maksimeerige energiatarbimist"},
{"ComprehensivePowerUsageOption","Tasakaalustage energiatarbimine"},
{"SelectPowerUsageOption","Alustage aku tühjenemist, tehes valiku „Maksimeeri energiatarvet“ või „Tasakaalusta energiakasutus“."},
{"ACAdaperConnectedDuringTest","Vahelduvvooluadapter ühendati täitmise ajal uuesti. Selle tagajärjel hukkamine tühistati. Kinnitamiseks valige Tühista."},
{"Progress","Toimub toiteadapteri testimine"},
{"ToolName","Aku tühjendamine"},
{"ProgressUpdate","Progressi värskendus"},
{"TimeRemaining","Aega jäänud"},
{"UserDisclaimer","Salvestage kõik oma tööd sel ajal ja lõpetage süsteemi kasutamine. Klõpsake kinnitamiseks. Pange tähele, et tööriist tühistatakse automaatselt, kui aku laetuse tase on 15% ja seda teadet pole kinnitatud."},
{"ForceCancel","Aku laetuse tase on jõudnud 15% -ni ja kasutaja teavitust ei kinnitatud. Lõpetamiseks valige 'Tühista'."},
{"BatteryCharge","Aku laadimine"},
{"MaximumPowerUsage1","Aku tühjendamise kiirendamiseks valige käsk „Maksimeeri energiatarbimist”. Süsteem võib kohati reageerida."},
{"MaximumPowerUsage2","Valige see suvand, kui kasutaja ei kavatse süsteemi aku tühjenemise ajal kasutada. Selle täitmise lõpuleviimine võtab umbes tunde."},

                        }},{"Suomi",new Dictionary<string,string>{
{"Cancel","Peruuta"},
{"Continue","Jatka"},
{"Description","Akun tyhjentyminen"},
{"Instructions","Akun purkaus tyhjentää virtaa akusta, kunnes se saavuttaa noin 5%, jolloin se käynnistää automaattisen virrankatkaisun."},
{"Instructions2","Tämän työkalun käyttämiseksi sinun on irrotettava verkkolaite järjestelmästä. Verkkolaitteen liittäminen uudelleen milloin tahansa myöhemmin peruuttaa suorituksen."},
{"Instructions3","Käytä tätä työkalua vain, jos akkua huolletaan."},
{"DisconnectAC","Verkkolaite on kytketty. Et voi jatkaa jatkamatta ensin verkkolaitteen irrottamista. Irrota verkkolaite nyt ja valitse 'Jatka'."},
{"MaximumPowerUsageSelected","Suorita 'Maksimoi virrankulutus'. Järjestelmä saattaa toisinaan olla reagoimaton. Suorituksen suorittaminen kestää kaksi tuntia. Järjestelmä sammuu automaattisesti, kun akun varaus on noin 5%. Keskeytä prosessi valitsemalla Peruuta."},
{"ComprehensivePowerUsage","Valitse Tasapaino virrankulutus, jos käyttäjä aikoo käyttää järjestelmää akun tyhjenemisen aikana. Käyttäjää kehotetaan säästämään kaikki työt ja lopettamaan järjestelmän käyttö, kun virran varaus laskee alle 20%."},
{"ComprehensivePowerUsageSelected","Suorita 'Tasapainotettu virrankulutus'. Käyttäjää kehotetaan säästämään kaikki työt ja lopettamaan järjestelmän käyttö, kun virran varaus laskee alle 20%. Työkalu peruuntuu automaattisesti, jos akun varaus laskee alle 15% eikä käyttäjä ole kuitannut. Suorituksen suorittaminen voi kestää jopa neljä tuntia."},
{"ComprehensivePowerUsage2","Työkalu peruuntuu automaattisesti, jos akun varaus laskee alle 15% ja käyttäjä ei ole kuitannut."},
{"ComprehensivePowerUsage3","Tämän suorituksen suorittaminen voi kestää jopa neljä tuntia akun tehokkuudesta riippuen."},
{"MaximumPowerUsageOption","Maksimoi virrankulutus"},
{"ComprehensivePowerUsageOption","Tasapaino virrankulutus"},
{"SelectPowerUsageOption","Aloita akun tyhjennys valitsemalla 'Maksimoi virrankulutus' tai 'Tasapaino virrankulutus'."},
{"ACAdaperConnectedDuringTest","Verkkolaite kytkettiin uudelleen suorituksen aikana. Suoritus peruutettiin seurauksena. Vahvista valitsemalla Peruuta."},
{"Progress","Verkkolaitteen testaus käynnissä"},
{"ToolName","Akun tyhjentyminen"},
{"ProgressUpdate","Edistyksen päivitys"},
{"TimeRemaining","Aikaa jäljellä"},
{"UserDisclaimer","Tallenna kaikki työsi tällä hetkellä ja lopeta järjestelmän käyttö. Napsauta vahvistaaksesi. Huomaa, että työkalu peruuttaa automaattisesti, jos akun varaustaso saavuttaa 15% eikä tätä ilmoitusta ole kuitattu."},
{"ForceCancel","Akun lataus on saavuttanut 15%, eikä käyttäjän ilmoitusta kuitattu. Viimeistele valitsemalla Peruuta."},
{"BatteryCharge","Akun varaus"},
{"MaximumPowerUsage1","Valitse 'Maksimoi virrankulutus' nopeuttaaksesi akun tyhjenemistä. Järjestelmä saattaa toisinaan olla reagoimaton."},
{"MaximumPowerUsage2","Valitse tämä vaihtoehto, jos käyttäjä ei aio käyttää järjestelmää, kun akku tyhjenee. Tämän suorituksen suorittaminen kestää noin hinaustuntia."},

                        }},{"Français",new Dictionary<string,string>{
{"Cancel","Annuler"},
{"Continue","Continuer"},
{"Description","Décharge de la batterie"},
{"Instructions","La décharge de la batterie épuisera l'énergie de la batterie jusqu'à ce qu'elle atteigne environ 5%, point auquel elle déclenchera un arrêt automatique."},
{"Instructions2","Pour exécuter cet outil, vous devez déconnecter l'adaptateur secteur du système. La reconnexion de l'adaptateur secteur à tout moment par la suite annulera l'exécution."},
{"Instructions3","N'exécutez cet outil que si la batterie doit être réparée."},
{"DisconnectAC","L'adaptateur secteur est connecté. Vous ne pouvez pas continuer sans d'abord déconnecter l'adaptateur secteur. Déconnectez maintenant l'adaptateur secteur et sélectionnez «Continuer»."},
{"MaximumPowerUsageSelected","Exécution de «Maximiser la consommation d'énergie». Le système peut parfois ne plus répondre. Cette exécution prend deux heures. Le système s'arrêtera automatiquement lorsque la charge de la batterie sera d'environ 5%. Sélectionnez «Annuler» pour interrompre le processus."},
{"ComprehensivePowerUsage","Sélectionnez «Équilibrer la consommation d'énergie si l'utilisateur a l'intention d'utiliser le système pendant que la batterie se décharge. L'utilisateur sera invité à enregistrer tout le travail et à cesser d'utiliser le système une fois que la charge électrique sera inférieure à 20%."},
{"ComprehensivePowerUsageSelected","Exécution de «Balance de la consommation d'énergie». L'utilisateur sera invité à enregistrer tout le travail et à cesser d'utiliser le système une fois que la charge électrique sera inférieure à 20%. L'outil s'annulera automatiquement si la charge de la batterie tombe en dessous de 15% et que l'utilisateur n'a pas acquitté. Cette exécution peut prendre jusqu'à quatre heures."},
{"ComprehensivePowerUsage2","L'outil s'annulera automatiquement si la charge de la batterie tombe en dessous de 15% et que l'utilisateur n'a pas reconnu."},
{"ComprehensivePowerUsage3","Cette exécution peut prendre jusqu'à quatre heures, selon l'efficacité de la batterie."},
{"MaximumPowerUsageOption","Maximisez la consommation d'énergie"},
{"ComprehensivePowerUsageOption","Équilibrer la consommation d'énergie"},
{"SelectPowerUsageOption","Commencez la décharge de la batterie en sélectionnant «Maximiser la consommation d'énergie» ou «Équilibrer la consommation d'énergie»."},
{"ACAdaperConnectedDuringTest","L'adaptateur secteur a été reconnecté pendant l'exécution. L'exécution a été annulée en conséquence. Sélectionnez Annuler pour confirmer."},
{"Progress","Test de l'adaptateur secteur en cours"},
{"ToolName","Décharge de la batterie"},
{"ProgressUpdate","Mise à jour en cours"},
{"TimeRemaining","Temps restant"},
{"UserDisclaimer","Enregistrez tout votre travail à ce moment et arrêtez d'utiliser votre système. Cliquez pour confirmer. Notez que l'outil s'annulera automatiquement si la charge de la batterie atteint 15% et que cette notification n'a pas été acquittée."},
{"ForceCancel","La charge de la batterie a atteint 15% et la notification utilisateur n'a pas été acquittée. Sélectionnez «Annuler» pour terminer."},
{"BatteryCharge","Charge de la batterie"},
{"MaximumPowerUsage1","Sélectionnez «Maximiser la consommation d'énergie» pour accélérer l'épuisement de la batterie. Le système peut parfois ne plus répondre."},
{"MaximumPowerUsage2","Sélectionnez cette option si l'utilisateur n'a pas l'intention d'utiliser le système pendant que la batterie se décharge. Cette exécution prend environ deux heures."},

                        }},{"עברית",new Dictionary<string,string>{
{"Cancel","ביטול"},
{"Continue","המשך"},
{"Description","פריקת סוללה"},
{"Instructions","פריקת הסוללה תנקז את הסוללה מהסוללה עד שתגיע לכ -5% ובנקודה זו תפעיל כיבוי אוטומטי."},
{"Instructions2","על מנת להפעיל כלי זה, עליך לנתק את מתאם ה- AC מהמערכת. חיבור מתאם ה- AC בכל שלב אחר כך יבטל את הביצוע."},
{"Instructions3","הפעל את הכלי הזה רק אם עומדים לטפל בסוללה."},
{"DisconnectAC","מתאם ה- AC מחובר. אינך יכול להמשיך בלי לנתק תחילה את מתאם ה- AC. נתק את מתאם ה- AC כעת ובחר 'המשך'."},
{"MaximumPowerUsageSelected","מריץ 'מקסם את צריכת החשמל'. המערכת עשויה להיות מגיבה לעיתים. ביצוע זה לוקח שעתיים להשלים. המערכת תיכבה באופן אוטומטי כאשר טעינת הסוללה היא כ -5%. בחר 'בטל' כדי להפריע לתהליך."},
{"ComprehensivePowerUsage","בחר 'איזון צריכת החשמל אם המשתמש מתכוון להשתמש במערכת בזמן שהסוללה מתרוקנת. המשתמש יתבקש לחסוך את כל העבודה ולהפסיק את השימוש במערכת ברגע שחיוב החשמל יורד מתחת ל -20%."},
{"ComprehensivePowerUsageSelected","מריץ 'איזון צריכת חשמל'. המשתמש יתבקש לחסוך את כל העבודה ולהפסיק את השימוש במערכת ברגע שחיוב החשמל יורד מתחת ל -20%. הכלי יבוטל אוטומטית אם טעינת הסוללה יורדת מתחת ל 15% והמשתמש לא אישר. ביצוע זה עשוי להימשך עד ארבע שעות."},
{"ComprehensivePowerUsage2","הכלי יבוטל אוטומטית אם טעינת הסוללה יורדת מתחת ל 15% והמשתמש לא אישר."},
{"ComprehensivePowerUsage3","ביצוע זה עשוי להימשך עד ארבע שעות, בהתאם ליעילות הסוללה."},
{"MaximumPowerUsageOption","מקסם את צריכת החשמל"},
{"ComprehensivePowerUsageOption","איזון צריכת החשמל"},
{"SelectPowerUsageOption","התחל לנקז את הסוללה על ידי בחירה באפשרות 'מקסם את צריכת החשמל' או 'איזון צריכת החשמל'."},
{"ACAdaperConnectedDuringTest","מתאם ה- AC חובר מחדש במהלך הביצוע. ההוצאה להורג בוטלה כתוצאה מכך. בחר בטל כדי לאשר."},
{"Progress","בדיקת מתאם AC מתבצעת"},
{"ToolName","פריקת סוללה"},
{"ProgressUpdate","עדכון התקדמות"},
{"TimeRemaining","זמן שנותר"},
{"UserDisclaimer","שמור את כל עבודתך בשלב זה והפסיק להשתמש במערכת שלך. לחץ כדי לאשר. שים לב שהכלי יבוטל אוטומטית אם טעינת הסוללה תגיע ל 15% והודעה זו לא אושרה."},
{"ForceCancel","טעינת הסוללה הגיעה ל -15% והודעת המשתמש לא אושרה. בחר 'בטל' לסיום."},
{"BatteryCharge","טעינת בטרייה"},
{"MaximumPowerUsage1","בחר 'מקסם את צריכת החשמל' כדי לזרז את ניקוז הסוללה. המערכת עשויה להיות מגיבה לעיתים."},
{"MaximumPowerUsage2","בחר באפשרות זו אם המשתמש אינו מתכוון להשתמש במערכת בזמן שהסוללה מתרוקנת. ביצוע של ביצוע זה לוקח בערך שעות גרירה."},

                        }},{"Hrvatski",new Dictionary<string,string>{
{"Cancel","Odustani"},
{"Continue","Nastavak"},
{"Description","Pražnjenje baterije"},
{"Instructions","Pražnjenje baterije ispraznit će bateriju dok ne dosegne oko 5% i tada će pokrenuti automatsko isključivanje."},
{"Instructions2","Da biste pokrenuli ovaj alat, morate odspojiti AC adapter od sustava. Ponovnim spajanjem ispravljača izmjenične struje u bilo kojem trenutku nakon toga poništit ćete izvršenje."},
{"Instructions3","Pokrenite ovaj alat samo ako će se baterija servisirati."},
{"DisconnectAC","Priključen je AC adapter. Ne možete nastaviti bez da prethodno odspojite AC adapter. Odjednom odspojite mrežni adapter i odaberite \"Nastavi\"."},
{"MaximumPowerUsageSelected","Pokretanje \"Maksimalne potrošnje energije\". Sustav ponekad može prestati reagirati. Za izvršenje je potrebno dva sata. Sustav će se automatski isključiti kada je baterija napunjena oko 5%. Odaberite \"Odustani\" da biste prekinuli postupak."},
{"ComprehensivePowerUsage","Odaberite 'Uravnotežite potrošnju energije ako korisnik namjerava koristiti sustav dok se baterija prazni. Korisnik će biti zatražen da uštedi sav rad i prekine upotrebu sustava kad napunjenost snage padne ispod 20%."},
{"ComprehensivePowerUsageSelected","Pokretanje \"Uravnoteži potrošnju energije\". Korisnik će biti zatražen da uštedi sav rad i prekine upotrebu sustava kad napunjenost snage padne ispod 20%. Alat će se automatski otkazati ako punjenje baterije padne ispod 15% i korisnik to ne prizna. Izvršenje ovog postupka može potrajati do četiri sata."},
{"ComprehensivePowerUsage2","Alat će se automatski otkazati ako punjenje baterije padne ispod 15% i korisnik to ne prizna."},
{"ComprehensivePowerUsage3","Ovo izvršavanje može potrajati do četiri sata, ovisno o učinkovitosti baterije."},
{"MaximumPowerUsageOption","Povećajte potrošnju energije"},
{"ComprehensivePowerUsageOption","Uravnotežite potrošnju energije"},
{"SelectPowerUsageOption","Započnite pražnjenje baterije odabirom \"Uvećaj potrošnju energije\" ili \"Uravnoteži potrošnju energije\"."},
{"ACAdaperConnectedDuringTest","Tijekom izvođenja AC adapter je ponovno spojen. Zbog toga je izvršenje otkazano. Odaberite Poništi za potvrdu."},
{"Progress","U tijeku je testiranje prilagodnika izmjeničnog napona"},
{"ToolName","Pražnjenje baterije"},
{"ProgressUpdate","Ažuriranje napretka"},
{"TimeRemaining","Preostalo vrijeme"},
{"UserDisclaimer","U ovom trenutku spremite sav svoj rad i prestanite koristiti svoj sustav. Kliknite za potvrdu. Imajte na umu da će se alat automatski otkazati ako napunjenost baterije dosegne 15%, a ova obavijest nije potvrđena."},
{"ForceCancel","Punjenje baterije doseglo je 15% i nije potvrđena obavijest korisnika. Odaberite \"Odustani\" za završetak."},
{"BatteryCharge","Punjenje baterije"},
{"MaximumPowerUsage1","Odaberite \"Maksimalno korištenje energije\" da biste ubrzali pražnjenje baterije. Sustav ponekad može prestati reagirati."},
{"MaximumPowerUsage2","Odaberite ovu opciju ako korisnik ne namjerava koristiti sustav dok se baterija prazni. Za ovo izvršenje treba oko sat vremena vuče."},

                        }},{"Magyar",new Dictionary<string,string>{
{"Cancel","Mégse"},
{"Continue","Folytatás"},
{"Description","Az akkumulátor lemerítése"},
{"Instructions","Az akkumulátor lemerülése lemeríti az akkumulátort, amíg el nem éri az 5% -ot, ekkor automatikusan kikapcsol."},
{"Instructions2","Az eszköz futtatásához le kell választania a hálózati adaptert a rendszerről. A váltóáramú adapter későbbi újracsatlakoztatása megszakítja a végrehajtást."},
{"Instructions3","Csak akkor futtassa ezt az eszközt, ha az akkumulátort karbantartják."},
{"DisconnectAC","A hálózati adapter csatlakoztatva van. Nem folytathatja a hálózati adapter első kihúzása nélkül. Húzza ki most a hálózati adaptert, és válassza a „Folytatás” lehetőséget."},
{"MaximumPowerUsageSelected","A „Maximális energiafelhasználás” futtatása. A rendszer időnként válaszképtelenné válhat. A végrehajtás két órát vesz igénybe. A rendszer automatikusan kikapcsol, ha az akkumulátor töltöttsége körülbelül 5%. A folyamat megszakításához válassza a „Mégse” lehetőséget."},
{"ComprehensivePowerUsage","Válassza az „Energiafelhasználás egyensúlya” lehetőséget, ha a felhasználó az akkumulátor lemerülése alatt kívánja használni a rendszert. A felhasználó kéri, hogy mentse el az összes munkát, és hagyja abba a rendszer használatát, ha az energiafogyasztás 20% alá csökken."},
{"ComprehensivePowerUsageSelected","A \"Balance power use\" futtatása. A felhasználó kéri, hogy mentse el az összes munkát, és hagyja abba a rendszer használatát, ha az energiafogyasztás 20% alá csökken. Az eszköz automatikusan törlődik, ha az akkumulátor töltöttsége 15% alá csökken, és a felhasználó nem nyugtázta. A végrehajtás akár négy órát is igénybe vehet."},
{"ComprehensivePowerUsage2","Az eszköz automatikusan törlődik, ha az akkumulátor töltöttsége 15% alá csökken, és a felhasználó nem nyugtázta."},
{"ComprehensivePowerUsage3","Ennek végrehajtása az akkumulátor hatékonyságától függően akár négy órát is igénybe vehet."},
{"MaximumPowerUsageOption","Maximalizálja az energiafelhasználást"},
{"ComprehensivePowerUsageOption","Kiegyensúlyozza az energiafelhasználást"},
{"SelectPowerUsageOption","Indítsa el az akkumulátor lemerülését a „Maximális energiafogyasztás” vagy az „Energiafelhasználás egyensúlya” lehetőség kiválasztásával."},
{"ACAdaperConnectedDuringTest","A végrehajtás során a hálózati adaptert újra csatlakoztatták. A végrehajtást ennek eredményeként törölték. A nyugtázáshoz kattintson a Mégse gombra."},
{"Progress","A váltóáramú tápegység tesztelése folyamatban van"},
{"ToolName","Az akkumulátor lemerítése"},
{"ProgressUpdate","Haladás frissítése"},
{"TimeRemaining","Hátralevő idő"},
{"UserDisclaimer","Mentse el minden munkáját ebben az időben, és hagyja abba a rendszer használatát. Kattintson a nyugtázáshoz. Vegye figyelembe, hogy az eszköz automatikusan törlődik, ha az akkumulátor töltöttségi szintje eléri a 15% -ot, és ezt az értesítést nem nyugtázták."},
{"ForceCancel","Az akkumulátor töltöttsége elérte a 15% -ot, és a felhasználói értesítést nem nyugtázták. A befejezéshez válassza a „Mégse” lehetőséget."},
{"BatteryCharge","Akkumulátortöltő"},
{"MaximumPowerUsage1","Az akkumulátor lemerülésének felgyorsításához válassza a „Maximális energiafelhasználás” lehetőséget. A rendszer időnként válaszképtelenné válhat."},
{"MaximumPowerUsage2","Válassza ezt az opciót, ha a felhasználó nem kívánja használni a rendszert, amíg az akkumulátor lemerül. Ez a végrehajtás körülbelül órákat vesz igénybe."},

                        }},{"Italiano",new Dictionary<string,string>{
{"Cancel","Annulla"},
{"Continue","Continua"},
{"Description","Procedura di scarica della batteria"},
{"Instructions","Lo scaricamento della batteria consumerà energia dalla batteria fino a raggiungere circa il 5%, a quel punto attiverà uno spegnimento automatico."},
{"Instructions2","Per eseguire questo strumento, è necessario scollegare l'adattatore CA dal sistema. Ricollegare l'adattatore CA in qualsiasi momento successivo annullerà l'esecuzione."},
{"Instructions3","Eseguire questo strumento solo se la batteria deve essere riparata."},
{"DisconnectAC","L'adattatore CA è collegato. Non è possibile continuare senza prima scollegare l'adattatore CA. Scollegare l'adattatore CA ora e selezionare \"Continua\"."},
{"MaximumPowerUsageSelected","Esecuzione di \"Massimizza il consumo energetico\". A volte il sistema potrebbe non rispondere. Questa esecuzione richiede due ore per essere completata. Il sistema si spegnerà automaticamente quando la carica della batteria è di circa il 5%. Seleziona \"Annulla\" per interrompere il processo."},
{"ComprehensivePowerUsage","Selezionare 'Bilancia consumo energetico se l'utente intende utilizzare il sistema mentre la batteria si sta scaricando. All'utente verrà richiesto di salvare tutto il lavoro e interrompere l'uso del sistema una volta che la carica di potenza scende al di sotto del 20%."},
{"ComprehensivePowerUsageSelected","Esecuzione di \"Bilancia consumo energetico\". All'utente verrà richiesto di salvare tutto il lavoro e interrompere l'uso del sistema una volta che la carica di potenza scende al di sotto del 20%. Lo strumento si annullerà automaticamente se la carica della batteria scende al di sotto del 15% e l'utente non ha confermato. Questa esecuzione può richiedere fino a quattro ore per essere completata."},
{"ComprehensivePowerUsage2","Lo strumento si annullerà automaticamente se la carica della batteria scende al di sotto del 15% e l'utente non ha confermato."},
{"ComprehensivePowerUsage3","Questa esecuzione può richiedere fino a quattro ore per essere completata, a seconda dell'efficienza della batteria."},
{"MaximumPowerUsageOption","Massimizza il consumo di energia"},
{"ComprehensivePowerUsageOption","Bilancia il consumo energetico"},
{"SelectPowerUsageOption","Avvia il consumo della batteria selezionando \"Massimizza consumo energetico\" o \"Bilancia consumo energetico\"."},
{"ACAdaperConnectedDuringTest","L'adattatore CA è stato ricollegato durante l'esecuzione. Di conseguenza l'esecuzione è stata annullata. Seleziona Annulla per confermare."},
{"Progress","Test dell'adattatore CA in corso"},
{"ToolName","Procedura di scarica della batteria"},
{"ProgressUpdate","Aggiornamento dei progressi"},
{"TimeRemaining","Tempo rimanente"},
{"UserDisclaimer","Salva tutto il tuo lavoro in questo momento e smetti di usare il tuo sistema. Fare clic per confermare. Si noti che lo strumento si annullerà automaticamente se la carica della batteria raggiunge il 15% e questa notifica non è stata confermata."},
{"ForceCancel","La carica della batteria ha raggiunto il 15% e la notifica dell'utente non è stata confermata. Seleziona \"Annulla\" per terminare."},
{"BatteryCharge","Carica batterie"},
{"MaximumPowerUsage1","Seleziona \"Massimizza il consumo di energia\" per accelerare il consumo della batteria. A volte il sistema potrebbe non rispondere."},
{"MaximumPowerUsage2","Selezionare questa opzione se l'utente non intende utilizzare il sistema mentre la batteria si sta scaricando. Questa esecuzione richiede circa due ore per essere completata."},

                        }},{"日本語",new Dictionary<string,string>{
{"Cancel","キャンセル"},
{"Continue","続行"},
{"Description","バッテリの放電"},
{"Instructions","バッテリーの放電により、バッテリーから電力が約5％に達するまで消耗し、約5％に達すると、自動シャットダウンがトリガーされます。"},
{"Instructions2","このツールを実行するには、ACアダプタをシステムから切断する必要があります。その後、ACアダプタを再接続すると実行がキャンセルされます。"},
{"Instructions3","このツールは、バッテリーを修理する場合にのみ実行してください。"},
{"DisconnectAC","ACアダプターが接続されています。最初にACアダプタを外さないと続行できません。ここでACアダプターを取り外し、「続行」を選択します。"},
{"MaximumPowerUsageSelected","「電力使用量の最大化」を実行しています。システムが応答しなくなる場合があります。この実行は完了するまでに2時間かかります。バッテリーの充電量が約5％になると、システムは自動的にシャットダウンします。プロセスを中断するには、[キャンセル]を選択します。"},
{"ComprehensivePowerUsage","ユーザーがバッテリーの消耗中にシステムを使用する場合は、[バランス電力使用量]を選択します。充電量が20％を下回ると、ユーザーはすべての作業を保存し、システムの使用を中止するように求められます。"},
{"ComprehensivePowerUsageSelected","「バランス電力使用量」を実行しています。充電量が20％を下回ると、ユーザーはすべての作業を保存し、システムの使用を中止するように求められます。バッテリーの充電量が15％を下回り、ユーザーが確認しなかった場合、ツールは自動的にキャンセルされます。この実行は、完了するまでに最大4時間かかる場合があります。"},
{"ComprehensivePowerUsage2","バッテリーの充電量が15％を下回り、ユーザーが確認しなかった場合、ツールは自動的にキャンセルされます。"},
{"ComprehensivePowerUsage3","この実行は、バッテリーの効率によっては、完了するまでに最大4時間かかる場合があります。"},
{"MaximumPowerUsageOption","電力使用量を最大化する"},
{"ComprehensivePowerUsageOption","電力使用量のバランスをとる"},
{"SelectPowerUsageOption","「電力使用量の最大化」または「電力使用量のバランス」を選択して、バッテリーの消耗を開始します。"},
{"ACAdaperConnectedDuringTest","実行中にACアダプターを再接続しました。その結果、実行はキャンセルされました。 [キャンセル]を選択して確認します。"},
{"Progress","ACアダプターのテストを実行中"},
{"ToolName","バッテリの放電"},
{"ProgressUpdate","進捗状況の更新"},
{"TimeRemaining","残り時間"},
{"UserDisclaimer","この時点ですべての作業を保存し、システムの使用を停止します。クリックして確認します。バッテリーの充電量が15％に達し、この通知が確認されていない場合、ツールは自動的にキャンセルされることに注意してください。"},
{"ForceCancel","バッテリーの充電量が15％に達し、ユーザーへの通知が確認されませんでした。 「キャンセル」を選択して終了します。"},
{"BatteryCharge","バッテリーチャージ"},
{"MaximumPowerUsage1","「電力使用量を最大化」を選択して、バッテリーの消耗を早めます。システムが応答しなくなる場合があります。"},
{"MaximumPowerUsage2","バッテリーの消耗中にユーザーがシステムを使用する予定がない場合は、このオプションを選択します。この実行は、完了するまでに約2時間かかります。"},

                        }},{"한국어",new Dictionary<string,string>{
{"Cancel","취소"},
{"Continue","계속"},
{"Description","배터리 방전"},
{"Instructions","배터리 방전은 약 5 %에 \u200B\u200B도달 할 때까지 배터리에서 전력을 소모하며,이 시점에서 자동 종료가 트리거됩니다."},
{"Instructions2","이 도구를 실행하려면 시스템에서 AC 어댑터를 분리해야합니다. 나중에 AC 어댑터를 다시 연결하면 실행이 취소됩니다."},
{"Instructions3","배터리를 수리 할 경우에만이 도구를 실행하십시오."},
{"DisconnectAC","AC 어댑터가 연결되었습니다. 먼저 AC 어댑터를 분리하지 않으면 계속할 수 없습니다. 지금 AC 어댑터를 분리하고 '계속'을 선택하십시오."},
{"MaximumPowerUsageSelected","'전력 사용량 최대화'를 실행합니다. 시스템이 때때로 응답하지 않을 수 있습니다. 이 실행은 완료하는 데 2 \u200B\u200B시간이 걸립니다. 배터리 충전량이 약 5 %가되면 시스템이 자동으로 종료됩니다. 프로세스를 중단하려면 '취소'를 선택하십시오."},
{"ComprehensivePowerUsage","배터리가 방전 된 상태에서 시스템을 사용하려면 '전력 사용량 균형 조정'을 선택하십시오. 전원 충전량이 20 % 미만으로 떨어지면 모든 작업을 저장하고 시스템 사용을 중단하라는 메시지가 표시됩니다."},
{"ComprehensivePowerUsageSelected","'밸런스 전력 사용량'을 실행합니다. 전원 충전량이 20 % 미만으로 떨어지면 모든 작업을 저장하고 시스템 사용을 중단하라는 메시지가 표시됩니다. 배터리 충전량이 15 % 미만으로 떨어지고 사용자가 승인하지 않으면 도구가 자동으로 취소됩니다. 이 실행은 완료하는 데 최대 4 시간이 걸릴 수 있습니다."},
{"ComprehensivePowerUsage2","배터리 충전량이 15 % 미만으로 떨어지고 사용자가 승인하지 않으면 도구가 자동으로 취소됩니다."},
{"ComprehensivePowerUsage3","이 실행은 배터리 효율에 따라 완료하는 데 최대 4 시간이 걸릴 수 있습니다."},
{"MaximumPowerUsageOption","전력 사용 극대화"},
{"ComprehensivePowerUsageOption","전력 사용량 균형"},
{"SelectPowerUsageOption","'전력 사용량 최대화'또는 '전력 사용량 균형'을 선택하여 배터리 소모를 시작합니다."},
{"ACAdaperConnectedDuringTest","실행 중에 AC 어댑터가 다시 연결되었습니다. 그 결과 실행이 취소되었습니다. 확인하려면 취소를 선택합니다."},
{"Progress","AC 어댑터 테스트 진행 중"},
{"ToolName","배터리 방전"},
{"ProgressUpdate","진행 업데이트"},
{"TimeRemaining","남은 시간"},
{"UserDisclaimer","지금 모든 작업을 저장하고 시스템 사용을 중지하십시오. 확인하려면 클릭하세요. 배터리 충전량이 15 %에 도달하고이 알림이 승인되지 않으면 도구가 자동으로 취소됩니다."},
{"ForceCancel","배터리 충전량이 15 %에 도달했으며 사용자 알림이 확인되지 않았습니다. 완료하려면 '취소'를 선택하십시오."},
{"BatteryCharge","배터리 충전"},
{"MaximumPowerUsage1","배터리 소모를 줄이려면 '전력 사용량 최대화'를 선택하십시오. 시스템이 때때로 응답하지 않을 수 있습니다."},
{"MaximumPowerUsage2","배터리가 방전되는 동안 사용자가 시스템을 사용하지 않으려는 경우이 옵션을 선택합니다. 이 실행은 완료하는 데 약 2 시간 정도 걸립니다."},

                        }},{"Lietuvių kalba",new Dictionary<string,string>{
{"Cancel","Atšaukti"},
{"Continue","Tęsti"},
{"Description","Akumuliatoriaus išsikrovimas"},
{"Instructions","Akumuliatoriaus išsikrovimas išeikvos akumuliatoriaus energiją, kol jis pasieks maždaug 5%, o tada jis automatiškai išsijungs."},
{"Instructions2","Norėdami paleisti šį įrankį, turite atjungti kintamosios srovės adapterį nuo sistemos. Bet kuriuo metu vėl prijungus kintamosios srovės adapterį, vykdymas bus atšauktas."},
{"Instructions3","Naudokite šį įrankį tik tuo atveju, jei akumuliatorius bus aptarnaujamas."},
{"DisconnectAC","Kintamosios srovės adapteris yra prijungtas. Negalite tęsti pirmiausia neatjungę kintamosios srovės adapterio. Dabar atjunkite kintamosios srovės adapterį ir pasirinkite „Tęsti“."},
{"MaximumPowerUsageSelected","Paleiskite „Maksimaliai sunaudoti energiją“. Kartais sistema gali nereaguoti. Šiai vykdymui atlikti reikia dviejų valandų. Sistema automatiškai išsijungs, kai akumuliatoriaus įkrovos lygis bus apie 5%. Norėdami nutraukti procesą, pasirinkite „Atšaukti“."},
{"ComprehensivePowerUsage","Pasirinkite „Subalansuoti energijos naudojimą, jei vartotojas ketina naudoti sistemą, kol išsikrauna baterija. Vartotojui bus pasiūlyta išsaugoti visus darbus ir nutraukti sistemos naudojimą, kai energijos įkrova sumažės žemiau 20%."},
{"ComprehensivePowerUsageSelected","„Balanso energijos naudojimo“ vykdymas. Vartotojui bus pasiūlyta išsaugoti visus darbus ir nutraukti sistemos naudojimą, kai energijos įkrova sumažės žemiau 20%. Įrankis automatiškai atšaukiamas, jei akumuliatoriaus įkrova sumažėja žemiau 15% ir vartotojas nepatvirtina. Tai gali užtrukti iki keturių valandų."},
{"ComprehensivePowerUsage2","Įrankis automatiškai atšaukiamas, jei akumuliatoriaus įkrova sumažėja žemiau 15% ir vartotojas nepatvirtina."},
{"ComprehensivePowerUsage3","Tai gali užtrukti iki keturių valandų, atsižvelgiant į akumuliatoriaus efektyvumą."},
{"MaximumPowerUsageOption","Padidinkite energijos suvartojimą"},
{"ComprehensivePowerUsageOption","Subalansuokite energijos naudojimą"},
{"SelectPowerUsageOption","Pradėkite akumuliatoriaus išsekimą pasirinkdami „Maksimaliai sunaudoti energiją“ arba „Subalansuoti energijos suvartojimą“."},
{"ACAdaperConnectedDuringTest","Vykdymo metu kintamosios srovės adapteris buvo prijungtas iš naujo. Dėl to egzekucija buvo atšaukta. Pasirinkite Atšaukti, kad patvirtintumėte."},
{"Progress","Tikrinamas kintamosios srovės adapteris"},
{"ToolName","Akumuliatoriaus išsikrovimas"},
{"ProgressUpdate","Pažangos atnaujinimas"},
{"TimeRemaining","Likęs laikas"},
{"UserDisclaimer","Šiuo metu išsaugokite visus savo darbus ir nebesinaudokite savo sistema. Spustelėkite patvirtinti. Atminkite, kad įrankis bus automatiškai atšauktas, jei akumuliatoriaus įkrovimas pasieks 15% ir šis pranešimas nebuvo patvirtintas."},
{"ForceCancel","Akumuliatoriaus įkrovimas pasiekė 15%, o vartotojo pranešimas nebuvo patvirtintas. Norėdami baigti, pasirinkite „Atšaukti“."},
{"BatteryCharge","Baterijos įkrovimas"},
{"MaximumPowerUsage1","Pasirinkite „Maksimaliai sunaudoti energiją“, jei norite greičiau išeikvoti akumuliatorių. Kartais sistema gali nereaguoti."},
{"MaximumPowerUsage2","Pasirinkite šią parinktį, jei vartotojas neketina naudoti sistemos, kol išsikrauna akumuliatorius. Šiai vykdymui atlikti reikia maždaug kelių valandų."},

                        }},{"Latviešu valoda",new Dictionary<string,string>{
{"Cancel","Atcelt"},
{"Continue","Turpināt"},
{"Description","Akumulatora izlāde"},
{"Instructions","Akumulatora izlāde iztukšos akumulatora enerģiju, līdz tā sasniegs aptuveni 5%, un tajā brīdī tas izraisīs automātisku izslēgšanos."},
{"Instructions2","Lai palaistu šo rīku, jāatvieno maiņstrāvas adapteris no sistēmas. Atkārtoti pievienojot maiņstrāvas adapteri jebkurā brīdī, izpilde tiks atcelta."},
{"Instructions3","Izmantojiet šo rīku tikai tad, ja akumulatoru paredzēts apkalpot."},
{"DisconnectAC","Maiņstrāvas adapteris ir pievienots. Jūs nevarat turpināt, vispirms neatvienojot maiņstrāvas adapteri. Tagad atvienojiet maiņstrāvas adapteri un atlasiet “Turpināt”."},
{"MaximumPowerUsageSelected","Palaist 'Palielināt enerģijas patēriņu'. Reizēm sistēma var nereaģēt. Šīs izpildes veikšana prasa divas stundas. Sistēma automātiski izslēgsies, kad akumulatora uzlādes līmenis būs aptuveni 5%. Atlasiet 'Atcelt', lai pārtrauktu procesu."},
{"ComprehensivePowerUsage","Atlasiet 'Līdzsvarot enerģijas patēriņu, ja lietotājs plāno izmantot sistēmu, kamēr akumulators iztukšojas. Lietotājam tiks piedāvāts saglabāt visu darbu un pārtraukt sistēmas lietošanu, tiklīdz enerģijas uzlādes līmenis būs zemāks par 20%."},
{"ComprehensivePowerUsageSelected","Darbojas “Enerģijas līdzsvara līdzsvars”. Lietotājam tiks piedāvāts saglabāt visu darbu un pārtraukt sistēmas lietošanu, tiklīdz enerģijas uzlādes līmenis būs zemāks par 20%. Rīks tiks automātiski atcelts, ja akumulatora uzlādes līmenis nokrītas zem 15% un lietotājs to nav apstiprinājis. Šīs izpildes veikšana var ilgt līdz četrām stundām."},
{"ComprehensivePowerUsage2","Rīks tiks automātiski atcelts, ja akumulatora uzlādes līmenis nokrītas zem 15% un lietotājs to nav apstiprinājis."},
{"ComprehensivePowerUsage3","Šīs darbības izpilde var ilgt līdz četrām stundām atkarībā no akumulatora efektivitātes."},
{"MaximumPowerUsageOption","Palieliniet enerģijas patēriņu"},
{"ComprehensivePowerUsageOption","Līdzsvara enerģijas patēriņš"},
{"SelectPowerUsageOption","Sāciet akumulatora izlādi, atlasot “Maksimizēt enerģijas patēriņu” vai “Līdzsvarot enerģijas patēriņu”."},
{"ACAdaperConnectedDuringTest","Izpildes laikā maiņstrāvas adapteris tika atkārtoti pievienots. Rezultātā izpilde tika atcelta. Atlasiet Atcelt, lai apstiprinātu."},
{"Progress","Notiek maiņstrāvas adaptera pārbaude"},
{"ToolName","Akumulatora izlāde"},
{"ProgressUpdate","Progresa atjaunināšana"},
{"TimeRemaining","Atlikušais laiks"},
{"UserDisclaimer","Saglabājiet visus savus darbus šajā laikā un pārtrauciet izmantot sistēmu. Noklikšķiniet, lai apstiprinātu. Ņemiet vērā, ka rīks tiks automātiski atcelts, ja akumulatora uzlādes līmenis sasniedz 15% un šis paziņojums nav apstiprināts."},
{"ForceCancel","Akumulatora uzlādes līmenis ir sasniedzis 15%, un lietotāja paziņojums netika apstiprināts. Lai pabeigtu, atlasiet Atcelt."},
{"BatteryCharge","Akumulatora uzlāde"},
{"MaximumPowerUsage1","Izvēlieties 'Maksimizēt enerģijas patēriņu', lai paātrinātu akumulatora izlādi. Reizēm sistēma var nereaģēt."},
{"MaximumPowerUsage2","Atlasiet šo opciju, ja lietotājs neplāno izmantot sistēmu, kamēr akumulators iztukšojas. Šīs izpildes veikšana prasa apmēram vilkšanas stundas."},

                        }},{"Nederlands",new Dictionary<string,string>{
{"Cancel","Annuleren"},
{"Continue","Doorgaan"},
{"Description","Ontladen van accu"},
{"Instructions","Door de ontlading van de batterij wordt stroom van de batterij afgevoerd totdat deze ongeveer 5% bereikt, waarna een automatische uitschakeling wordt geactiveerd."},
{"Instructions2","Om deze tool te kunnen gebruiken, moet u de AC-adapter loskoppelen van het systeem. Als u de AC-adapter daarna op enig moment opnieuw aansluit, wordt de uitvoering geannuleerd."},
{"Instructions3","Gebruik deze tool alleen als de accu een onderhoudsbeurt krijgt."},
{"DisconnectAC","De AC-adapter is aangesloten. U kunt niet doorgaan zonder eerst de AC-adapter los te koppelen. Koppel de AC-adapter nu los en selecteer 'Doorgaan'."},
{"MaximumPowerUsageSelected","'Maximaliseer energieverbruik' uitvoeren. Het systeem reageert soms niet meer. Deze uitvoering duurt twee uur. Het systeem wordt automatisch uitgeschakeld wanneer de batterij ongeveer 5% is opgeladen. Selecteer 'Annuleren' om het proces te onderbreken."},
{"ComprehensivePowerUsage","Selecteer 'Stroomverbruik in evenwicht brengen als de gebruiker het systeem wil gebruiken terwijl de batterij leegraakt. De gebruiker wordt gevraagd al het werk op te slaan en het gebruik van het systeem stop te zetten zodra de stroomtoevoer onder de 20% daalt."},
{"ComprehensivePowerUsageSelected","'Balanceer energieverbruik' uitvoeren. De gebruiker wordt gevraagd al het werk op te slaan en het gebruik van het systeem stop te zetten zodra de stroomtoevoer onder de 20% daalt. De tool wordt automatisch geannuleerd als de batterijlading onder de 15% daalt en de gebruiker dit niet heeft bevestigd. Deze uitvoering kan tot vier uur duren."},
{"ComprehensivePowerUsage2","De tool wordt automatisch geannuleerd als de batterijlading onder de 15% daalt en de gebruiker dit niet heeft bevestigd."},
{"ComprehensivePowerUsage3","Deze uitvoering kan tot vier uur duren, afhankelijk van de efficiëntie van de batterij."},
{"MaximumPowerUsageOption","Maximaliseer het stroomverbruik"},
{"ComprehensivePowerUsageOption","Balanceer het stroomverbruik"},
{"SelectPowerUsageOption","Start het leeglopen van de batterij door 'Stroomverbruik maximaliseren' of 'Stroomverbruik in evenwicht te brengen' te selecteren."},
{"ACAdaperConnectedDuringTest","De AC-adapter is tijdens de uitvoering opnieuw aangesloten. Als gevolg hiervan is de uitvoering geannuleerd. Selecteer Annuleren om te bevestigen."},
{"Progress","Netvoedingsadapter wordt getest"},
{"ToolName","Ontladen van accu"},
{"ProgressUpdate","Voortgangsrapportage"},
{"TimeRemaining","Overgebleven tijd"},
{"UserDisclaimer","Sla nu al uw werk op en stop met het gebruik van uw systeem. Klik om te bevestigen. Merk op dat de tool automatisch wordt geannuleerd als de acculading 15% bereikt en deze melding niet is bevestigd."},
{"ForceCancel","De batterijlading heeft 15% bereikt en de melding van de gebruiker is niet bevestigd. Selecteer 'Annuleren' om af te sluiten."},
{"BatteryCharge","Batterij opladen"},
{"MaximumPowerUsage1","Selecteer 'Maximaliseer stroomverbruik' om de batterij sneller leeg te laten lopen. Het systeem reageert soms niet meer."},
{"MaximumPowerUsage2","Selecteer deze optie als de gebruiker het systeem niet wil gebruiken terwijl de batterij leeg raakt. Deze uitvoering duurt ongeveer twee uur om te voltooien."},

                        }},{"Norsk",new Dictionary<string,string>{
{"Cancel","Avbryt"},
{"Continue","Fortsett"},
{"Description","Batteriutlading"},
{"Instructions","Batteriets utladning vil tømme strømmen fra batteriet til det når ca. 5%, og på det tidspunktet vil det utløse en automatisk avstengning."},
{"Instructions2","For å kjøre dette verktøyet, må du koble strømadapteren fra systemet. Hvis du kobler til strømadapteren når som helst etterpå, avbrytes utførelsen."},
{"Instructions3","Kjør bare dette verktøyet hvis batteriet skal repareres."},
{"DisconnectAC","Strømadapteren er koblet til. Du kan ikke fortsette uten å koble fra strømadapteren først. Koble fra strømadapteren nå og velg 'Fortsett'."},
{"MaximumPowerUsageSelected","Kjører 'Maksimer strømforbruket'. Systemet kan til tider ikke svare. Denne utførelsen tar to timer å fullføre. Systemet slås av automatisk når batteriladingen er omtrent 5%. Velg Avbryt for å avbryte prosessen."},
{"ComprehensivePowerUsage","Velg 'Balanse strømforbruket hvis brukeren har tenkt å bruke systemet mens batteriet tømmes. Brukeren blir bedt om å lagre alt arbeid og avslutte bruken av systemet når strømladningen faller under 20%."},
{"ComprehensivePowerUsageSelected","Kjører 'Balanse strømforbruk'. Brukeren blir bedt om å lagre alt arbeid og avslutte bruken av systemet når strømladningen faller under 20%. Verktøyet avbrytes automatisk hvis batteriladningen faller under 15% og brukeren ikke har bekreftet. Dette kan ta opptil fire timer å fullføre."},
{"ComprehensivePowerUsage2","Verktøyet avbrytes automatisk hvis batteriladningen faller under 15% og brukeren ikke har bekreftet."},
{"ComprehensivePowerUsage3","Denne utførelsen kan ta opptil fire timer å fullføre, avhengig av batteriets effektivitet."},
{"MaximumPowerUsageOption","Maksimer strømforbruket"},
{"ComprehensivePowerUsageOption","Balanse strømforbruket"},
{"SelectPowerUsageOption","Start batteriets tømming ved å velge 'Maksimer strømforbruket' eller 'Balanse strømforbruket'."},
{"ACAdaperConnectedDuringTest","Strømadapteren ble koblet til igjen under utførelsen. Henrettelsen ble kansellert som et resultat. Velg Avbryt for å bekrefte."},
{"Progress","Strømadaptertest pågår"},
{"ToolName","Batteriutlading"},
{"ProgressUpdate","Fremgangsoppdatering"},
{"TimeRemaining","Gjenværende tid"},
{"UserDisclaimer","Lagre alt arbeidet ditt på dette tidspunktet og slutte å bruke systemet. Klikk for å bekrefte. Vær oppmerksom på at verktøyet automatisk avbrytes hvis batteriladingen når 15% og dette varselet ikke er bekreftet."},
{"ForceCancel","Batteriladingen har nådd 15%, og brukervarsling ble ikke bekreftet. Velg 'Avbryt' for å fullføre."},
{"BatteryCharge","Batterilading"},
{"MaximumPowerUsage1","Velg 'Maksimer strømforbruket' for å fremskynde tømmingen av batteriet. Systemet kan til tider ikke svare."},
{"MaximumPowerUsage2","Velg dette alternativet hvis brukeren ikke har tenkt å bruke systemet mens batteriet tømmes. Denne utførelsen tar omtrent slepetimer å fullføre."},

                        }},{"Polski",new Dictionary<string,string>{
{"Cancel","Anuluj"},
{"Continue","Kontynuuj"},
{"Description","Rozładowanie baterii"},
{"Instructions","Rozładowanie akumulatora spowoduje wyczerpanie energii z akumulatora, aż osiągnie około 5%, w którym to momencie spowoduje automatyczne wyłączenie."},
{"Instructions2","Aby uruchomić to narzędzie, należy odłączyć zasilacz sieciowy od systemu. Ponowne podłączenie zasilacza sieciowego w dowolnym momencie spowoduje anulowanie wykonania."},
{"Instructions3","Uruchamiaj to narzędzie tylko wtedy, gdy akumulator ma być serwisowany."},
{"DisconnectAC","Zasilacz sieciowy jest podłączony. Nie można kontynuować bez uprzedniego odłączenia zasilacza sieciowego. Odłącz teraz zasilacz sieciowy i wybierz „Kontynuuj”."},
{"MaximumPowerUsageSelected","Bieganie „Maksymalizuj zużycie energii”. System może czasami przestać odpowiadać. Ta realizacja zajmuje dwie godziny. System wyłączy się automatycznie, gdy poziom naładowania baterii spadnie do około 5%. Wybierz „Anuluj”, aby przerwać proces."},
{"ComprehensivePowerUsage","Wybierz opcję „Zrównoważyć zużycie energii”, jeśli użytkownik zamierza używać systemu podczas rozładowywania baterii. Użytkownik zostanie poproszony o zapisanie całej pracy i zaprzestanie korzystania z systemu, gdy poziom naładowania spadnie poniżej 20%."},
{"ComprehensivePowerUsageSelected","Bieganie „Zrównoważ zużycie energii”. Użytkownik zostanie poproszony o zapisanie całej pracy i zaprzestanie korzystania z systemu, gdy poziom naładowania spadnie poniżej 20%. Narzędzie automatycznie się anuluje, jeśli poziom naładowania akumulatora spadnie poniżej 15%, a użytkownik nie potwierdzi. To wykonanie może zająć do czterech godzin."},
{"ComprehensivePowerUsage2","Narzędzie wyłączy się automatycznie, jeśli poziom naładowania akumulatora spadnie poniżej 15%, a użytkownik nie potwierdzi."},
{"ComprehensivePowerUsage3","To wykonanie może zająć do czterech godzin, w zależności od wydajności baterii."},
{"MaximumPowerUsageOption","Zmaksymalizuj zużycie energii"},
{"ComprehensivePowerUsageOption","Zrównoważyć zużycie energii"},
{"SelectPowerUsageOption","Rozpocznij rozładowywanie baterii, wybierając opcję „Maksymalizuj zużycie energii” lub „Zrównoważ zużycie energii”."},
{"ACAdaperConnectedDuringTest","Zasilacz sieciowy został ponownie podłączony podczas wykonywania. W rezultacie egzekucja została anulowana. Wybierz Anuluj, aby potwierdzić."},
{"Progress","Trwa testowanie zasilacza prądu przemiennego"},
{"ToolName","Rozładowanie baterii"},
{"ProgressUpdate","Postęp aktualizacji"},
{"TimeRemaining","Pozostały czas"},
{"UserDisclaimer","Zapisz w tej chwili całą swoją pracę i przestań używać systemu. Kliknij, aby potwierdzić. Należy pamiętać, że narzędzie automatycznie się anuluje, jeśli poziom naładowania akumulatora osiągnie 15%, a to powiadomienie nie zostanie potwierdzone."},
{"ForceCancel","Poziom naładowania baterii osiągnął 15%, a powiadomienie użytkownika nie zostało potwierdzone. Wybierz „Anuluj”, aby zakończyć."},
{"BatteryCharge","Ładowanie baterii"},
{"MaximumPowerUsage1","Wybierz opcję „Maksymalizuj zużycie energii”, aby przyspieszyć wyczerpywanie się baterii. System może czasami przestać odpowiadać."},
{"MaximumPowerUsage2","Wybierz tę opcję, jeśli użytkownik nie zamierza używać systemu podczas rozładowywania baterii. Ta realizacja zajmuje około kilku godzin."},

                        }},{"Português (Brasil)",new Dictionary<string,string>{
{"Cancel","Cancelar"},
{"Continue","Continuar"},
{"Description","Descarga da bateria"},
{"Instructions","A descarga da bateria irá drenar a energia da bateria até atingir cerca de 5%, momento em que acionará um desligamento automático."},
{"Instructions2","Para executar esta ferramenta, você deve desconectar o adaptador CA do sistema. Reconectar o adaptador AC a qualquer momento depois cancelará a execução."},
{"Instructions3","Somente opere esta ferramenta se a bateria for para manutenção."},
{"DisconnectAC","O adaptador AC está conectado. Você não pode continuar sem desconectar o adaptador CA primeiro. Desconecte o adaptador AC agora e selecione 'Continuar'."},
{"MaximumPowerUsageSelected","Executando 'Maximize o uso de energia'. O sistema pode parar de responder às vezes. Essa execução leva duas horas para ser concluída. O sistema desligará automaticamente quando a carga da bateria estiver em cerca de 5%. Selecione 'Cancelar' para interromper o processo."},
{"ComprehensivePowerUsage","Selecione 'Equilibrar o uso de energia se o usuário pretende usar o sistema enquanto a bateria está descarregando. O usuário será solicitado a salvar todo o trabalho e interromper o uso do sistema quando a carga de energia cair abaixo de 20%."},
{"ComprehensivePowerUsageSelected","Executando 'Equilibre o uso de energia'. O usuário será solicitado a salvar todo o trabalho e interromper o uso do sistema quando a carga de energia cair abaixo de 20%. A ferramenta será cancelada automaticamente se a carga da bateria cair abaixo de 15% e o usuário não tiver confirmado. Essa execução pode levar até quatro horas para ser concluída."},
{"ComprehensivePowerUsage2","A ferramenta será cancelada automaticamente se a carga da bateria cair abaixo de 15% e o usuário não tiver confirmado."},
{"ComprehensivePowerUsage3","Essa execução pode levar até quatro horas para ser concluída, dependendo da eficiência da bateria."},
{"MaximumPowerUsageOption","Maximize o uso de energia"},
{"ComprehensivePowerUsageOption","Equilibre o uso de energia"},
{"SelectPowerUsageOption","Inicie o consumo de bateria selecionando 'Maximizar o uso de energia' ou 'Equilibrar o uso de energia'."},
{"ACAdaperConnectedDuringTest","O adaptador CA foi reconectado durante a execução. A execução foi cancelada como resultado. Selecione Cancelar para confirmar."},
{"Progress","Testes do adaptador CA em andamento"},
{"ToolName","Descarga da bateria"},
{"ProgressUpdate","Atualização de progresso"},
{"TimeRemaining","Tempo restante"},
{"UserDisclaimer","Salve todo o seu trabalho agora e pare de usar o sistema. Clique para confirmar. Observe que a ferramenta será cancelada automaticamente se a carga da bateria atingir 15% e esta notificação não for confirmada."},
{"ForceCancel","A carga da bateria atingiu 15% e a notificação do usuário não foi confirmada. Selecione 'Cancelar' para terminar."},
{"BatteryCharge","Carga da bateria"},
{"MaximumPowerUsage1","Selecione 'Maximizar o uso de energia' para acelerar o consumo da bateria. O sistema pode parar de responder às vezes."},
{"MaximumPowerUsage2","Selecione esta opção se o usuário não pretende usar o sistema enquanto a bateria estiver descarregando. Essa execução leva cerca de duas horas para ser concluída."},

                        }},{"Português (Portugal)",new Dictionary<string,string>{
{"Cancel","Cancelar"},
{"Continue","Continuar"},
{"Description","Descarga da bateria"},
{"Instructions","A descarga da bateria irá drenar a energia da bateria até atingir cerca de 5%, momento em que acionará um desligamento automático."},
{"Instructions2","Para executar esta ferramenta, você deve desconectar o adaptador CA do sistema. Reconectar o adaptador AC a qualquer momento depois cancelará a execução."},
{"Instructions3","Somente opere esta ferramenta se a bateria for para manutenção."},
{"DisconnectAC","O adaptador AC está conectado. Você não pode continuar sem desconectar o adaptador CA primeiro. Desconecte o adaptador AC agora e selecione 'Continuar'."},
{"MaximumPowerUsageSelected","Executando 'Maximize o uso de energia'. O sistema pode parar de responder às vezes. Essa execução leva duas horas para ser concluída. O sistema desligará automaticamente quando a carga da bateria estiver em cerca de 5%. Selecione 'Cancelar' para interromper o processo."},
{"ComprehensivePowerUsage","Selecione 'Equilibrar o uso de energia se o usuário pretende usar o sistema enquanto a bateria está descarregando. O usuário será solicitado a salvar todo o trabalho e interromper o uso do sistema quando a carga de energia cair abaixo de 20%."},
{"ComprehensivePowerUsageSelected","Executando 'Equilibre o uso de energia'. O usuário será solicitado a salvar todo o trabalho e interromper o uso do sistema quando a carga de energia cair abaixo de 20%. A ferramenta será cancelada automaticamente se a carga da bateria cair abaixo de 15% e o usuário não tiver confirmado. Essa execução pode levar até quatro horas para ser concluída."},
{"ComprehensivePowerUsage2","A ferramenta será cancelada automaticamente se a carga da bateria cair abaixo de 15% e o usuário não tiver confirmado."},
{"ComprehensivePowerUsage3","Essa execução pode levar até quatro horas para ser concluída, dependendo da eficiência da bateria."},
{"MaximumPowerUsageOption","Maximize o uso de energia"},
{"ComprehensivePowerUsageOption","Equilibre o uso de energia"},
{"SelectPowerUsageOption","Inicie o consumo de bateria selecionando 'Maximizar o uso de energia' ou 'Equilibrar o uso de energia'."},
{"ACAdaperConnectedDuringTest","O adaptador CA foi reconectado durante a execução. A execução foi cancelada como resultado. Selecione Cancelar para confirmar."},
{"Progress","Teste ao transformador de CA em curso"},
{"ToolName","Descarga da bateria"},
{"ProgressUpdate","Atualização de progresso"},
{"TimeRemaining","Tempo restante"},
{"UserDisclaimer","Salve todo o seu trabalho agora e pare de usar o sistema. Clique para confirmar. Observe que a ferramenta será cancelada automaticamente se a carga da bateria atingir 15% e esta notificação não for confirmada."},
{"ForceCancel","A carga da bateria atingiu 15% e a notificação do usuário não foi confirmada. Selecione 'Cancelar' para terminar."},
{"BatteryCharge","Carga da bateria"},
{"MaximumPowerUsage1","Selecione 'Maximizar o uso de energia' para acelerar o consumo da bateria. O sistema pode parar de responder às vezes."},
{"MaximumPowerUsage2","Selecione esta opção se o usuário não pretende usar o sistema enquanto a bateria estiver descarregando. Essa execução leva cerca de duas horas para ser concluída."},

                        }},{"Română",new Dictionary<string,string>{
{"Cancel","Anulare"},
{"Continue","Continuare"},
{"Description","Descărcare baterie"},
{"Instructions","Descărcarea bateriei va scurge energia din baterie până când ajunge la aproximativ 5%, moment în care va declanșa o oprire automată."},
{"Instructions2","Pentru a rula acest instrument, trebuie să deconectați adaptorul de ca de la sistem. Reconectarea adaptorului de curent alternativ în orice moment ulterior va anula execuția."},
{"Instructions3","Rulați acest instrument numai dacă bateria va fi reparată."},
{"DisconnectAC","Adaptorul de ca este conectat. Nu puteți continua fără a deconecta mai întâi adaptorul de curent alternativ. Deconectați adaptorul de curent alternativ acum și selectați „Continuare”."},
{"MaximumPowerUsageSelected","Rulați „Maximizați consumul de energie”. Este posibil ca sistemul să nu mai răspundă uneori. Această execuție durează două ore. Sistemul se va opri automat când încărcarea bateriei este de aproximativ 5%. Selectați „Anulare” pentru a întrerupe procesul."},
{"ComprehensivePowerUsage","Selectați „Echilibrează consumul de energie dacă utilizatorul intenționează să utilizeze sistemul în timp ce bateria se descarcă. Utilizatorul va fi solicitat să salveze toate lucrările și să întrerupă utilizarea sistemului odată ce încărcarea de energie scade sub 20%."},
{"ComprehensivePowerUsageSelected","Rularea „Echilibrarea consumului de energie”. Utilizatorul va fi solicitat să salveze toate lucrările și să întrerupă utilizarea sistemului odată ce încărcarea de energie scade sub 20%. Instrumentul se va anula automat dacă încărcarea bateriei scade sub 15% și utilizatorul nu a confirmat. Această execuție poate dura până la patru ore."},
{"ComprehensivePowerUsage2","Instrumentul se va anula automat dacă încărcarea bateriei scade sub 15% și utilizatorul nu a confirmat."},
{"ComprehensivePowerUsage3","Această execuție poate dura până la patru ore, în funcție de eficiența bateriei."},
{"MaximumPowerUsageOption","Maximizați consumul de energie"},
{"ComprehensivePowerUsageOption","Echilibrează consumul de energie"},
{"SelectPowerUsageOption","Porniți consumul bateriei selectând „Maximizați consumul de energie” sau „Echilibrați consumul de energie”."},
{"ACAdaperConnectedDuringTest","Adaptorul de curent alternativ a fost reconectat în timpul execuției. Execuția a fost anulată ca urmare. Selectați Anulare pentru confirmare."},
{"Progress","Testare adaptor de c.a. în curs"},
{"ToolName","Descărcare baterie"},
{"ProgressUpdate","Actualizare progres"},
{"TimeRemaining","Timp ramas"},
{"UserDisclaimer","Salvați-vă toată munca în acest moment și nu mai folosiți sistemul. Faceți clic pentru a confirma. Rețineți că instrumentul se va anula automat dacă încărcarea bateriei ajunge la 15% și această notificare nu a fost confirmată."},
{"ForceCancel","Încărcarea bateriei a ajuns la 15%, iar notificarea utilizatorului nu a fost confirmată. Selectați „Anulare” pentru a termina."},
{"BatteryCharge","Încărcare baterie"},
{"MaximumPowerUsage1","Selectați „Maximizați consumul de energie” pentru a accelera golirea bateriei. Este posibil ca sistemul să nu mai răspundă uneori."},
{"MaximumPowerUsage2","Selectați această opțiune dacă utilizatorul nu intenționează să utilizeze sistemul în timp ce bateria se descarcă. Această execuție durează aproximativ ore de remorcare."},

                        }},{"Русский язык",new Dictionary<string,string>{
{"Cancel","Отмена"},
{"Continue","Продолжить"},
{"Description","Разрядка аккумулятора"},
{"Instructions","При разрядке батареи энергия истощается, пока она не достигнет примерно 5%, после чего произойдет автоматическое отключение."},
{"Instructions2","Чтобы запустить этот инструмент, необходимо отключить адаптер переменного тока от системы. Повторное подключение адаптера переменного тока в любой момент после этого отменит выполнение."},
{"Instructions3","Используйте этот инструмент только в том случае, если аккумулятор будет обслуживаться."},
{"DisconnectAC","Адаптер переменного тока подключен. Вы не можете продолжить, не отключив сначала адаптер переменного тока. Отсоедините адаптер переменного тока и выберите «Продолжить»."},
{"MaximumPowerUsageSelected","Запуск «Максимальное энергопотребление». Система может иногда перестать отвечать. Это выполнение занимает два часа. Система автоматически отключится, когда заряд аккумулятора составит около 5%. Выберите «Отмена», чтобы прервать процесс."},
{"ComprehensivePowerUsage","Выберите «Баланс энергопотребления», если пользователь намеревается использовать систему во время разряда батареи. Пользователю будет предложено сохранить всю работу и прекратить использование системы, как только заряд питания упадет ниже 20%."},
{"ComprehensivePowerUsageSelected","Запуск \"Баланс энергопотребления\". Пользователю будет предложено сохранить всю работу и прекратить использование системы, как только заряд питания упадет ниже 20%. Инструмент автоматически отменит, если заряд батареи упадет ниже 15% и пользователь не подтвердит. Это выполнение может занять до четырех часов."},
{"ComprehensivePowerUsage2","Инструмент автоматически отменит, если заряд батареи упадет ниже 15% и пользователь не подтвердит."},
{"ComprehensivePowerUsage3","Это выполнение может занять до четырех часов в зависимости от эффективности батареи."},
{"MaximumPowerUsageOption","Максимальное использование энергии"},
{"ComprehensivePowerUsageOption","Баланс потребления энергии"},
{"SelectPowerUsageOption","Начните разрядку аккумулятора, выбрав «Максимальное энергопотребление» или «Баланс энергопотребления»."},
{"ACAdaperConnectedDuringTest","Адаптер переменного тока был повторно подключен во время выполнения. В результате казнь была отменена. Выберите Отмена, чтобы подтвердить."},
{"Progress","Выполняется тестирование адаптера питания переменного тока"},
{"ToolName","Разрядка аккумулятора"},
{"ProgressUpdate","Обновление прогресса"},
{"TimeRemaining","Оставшееся время"},
{"UserDisclaimer","На данный момент сохраните всю свою работу и прекратите использовать свою систему. Щелкните, чтобы подтвердить. Обратите внимание, что инструмент автоматически отменит, если заряд батареи достигнет 15% и это уведомление не было подтверждено."},
{"ForceCancel","Заряд аккумулятора достиг 15%, и уведомление пользователя не было подтверждено. Для завершения выберите «Отмена»."},
{"BatteryCharge","Заряд батареи"},
{"MaximumPowerUsage1","Выберите «Максимальное потребление энергии», чтобы ускорить разрядку батареи. Система может иногда перестать отвечать."},
{"MaximumPowerUsage2","Выберите этот вариант, если пользователь не намеревается использовать систему во время разряда батареи. Это выполнение занимает около двух часов."},

                        }},{"Slovenčina",new Dictionary<string,string>{
{"Cancel","Zrušiť"},
{"Continue","Pokračovať"},
{"Description","Vybitie batérie"},
{"Instructions","Vybitie batérie vybije energiu z batérie, kým nedosiahne približne 5%, v takom prípade sa spustí automatické vypnutie."},
{"Instructions2","Ak chcete spustiť tento nástroj, musíte odpojiť sieťový adaptér od systému. Opätovné pripojenie sieťového adaptéra v ktoromkoľvek bode potom vykonanie zruší."},
{"Instructions3","Toto náradie používajte, iba ak sa chystáte opravovať akumulátor."},
{"DisconnectAC","Sieťový adaptér je pripojený. Nemôžete pokračovať bez toho, aby ste najskôr odpojili sieťový adaptér. Teraz odpojte AC adaptér a zvoľte „Pokračovať“."},
{"MaximumPowerUsageSelected","Prebieha spustenie maximalizácie spotreby energie. Systém môže niekedy prestať reagovať. Dokončenie tohto vykonania trvá dve hodiny. Systém sa automaticky vypne, keď je nabitie batérie približne 5%. Kliknutím na „Zrušiť“ proces prerušíte."},
{"ComprehensivePowerUsage","Vyberte možnosť „Vyvážiť spotrebu energie, ak má používateľ v úmysle používať systém počas vybíjania batérie. Po poklese napájacieho napätia pod 20% bude používateľ vyzvaný, aby uložil všetku prácu a prestal systém používať."},
{"ComprehensivePowerUsageSelected","Prebieha „Vyváženie spotreby energie“. Po poklese napájacieho napätia pod 20% bude používateľ vyzvaný, aby uložil všetku prácu a prestal systém používať. Nástroj sa automaticky zruší, ak nabitie batérie klesne pod 15% a používateľ to nepotvrdí. Dokončenie tohto vykonania môže trvať až štyri hodiny."},
{"ComprehensivePowerUsage2","Nástroj sa automaticky zruší, ak nabitie batérie klesne pod 15% a používateľ to nepotvrdí."},
{"ComprehensivePowerUsage3","Dokončenie tohto vykonania môže trvať až štyri hodiny v závislosti od účinnosti batérie."},
{"MaximumPowerUsageOption","Maximalizujte využitie energie"},
{"ComprehensivePowerUsageOption","Vyvážte spotrebu energie"},
{"SelectPowerUsageOption","Začnite vybíjať batériu výberom možnosti „Maximalizovať spotrebu energie“ alebo „Vyvážiť spotrebu energie“."},
{"ACAdaperConnectedDuringTest","Počas vykonávania bol sieťový adaptér znova pripojený. V dôsledku toho bola exekúcia zrušená. Potvrďte výberom možnosti Zrušiť."},
{"Progress","Prebieha test sieťového napájacieho adaptéra"},
{"ToolName","Vybitie batérie"},
{"ProgressUpdate","Aktualizácia pokroku"},
{"TimeRemaining","Zostávajúci čas"},
{"UserDisclaimer","Uložte si všetku svoju prácu v tomto okamihu a prestaňte systém používať. Kliknutím potvrdíte. Upozorňujeme, že nástroj sa automaticky zruší, ak nabitie batérie dosiahne 15% a toto upozornenie nebolo potvrdené."},
{"ForceCancel","Nabitie batérie dosiahlo 15% a upozornenie používateľa nebolo potvrdené. Dokončite výberom možnosti „Zrušiť“."},
{"BatteryCharge","Nabitie batérie"},
{"MaximumPowerUsage1","Vyberte „Maximalizovať spotrebu energie“, aby sa batéria rýchlejšie vybila. Systém môže niekedy prestať reagovať."},
{"MaximumPowerUsage2","Túto možnosť vyberte, ak používateľ nemá v úmysle používať systém počas vybíjania batérie. Dokončenie tohto vykonania trvá asi niekoľko hodín."},

                        }},{"Slovenščina",new Dictionary<string,string>{
{"Cancel","Prekliči"},
{"Continue","Nadaljuj"},
{"Description","Praznjenje akumulatorja"},
{"Instructions","Izpraznitev akumulatorja bo izpraznila baterijo, dokler ne doseže približno 5%, ko bo sprožila samodejni izklop."},
{"Instructions2","Če želite zagnati to orodje, morate odklopiti napajalnik iz sistema. Ponovna priključitev napajalnika kadar koli pozneje bo preklicala izvedbo."},
{"Instructions3","To orodje zaženite samo, če bo baterija na servisu."},
{"DisconnectAC","Napajalnik je priključen. Ne morete nadaljevati, ne da bi prej odklopili napajalnik. Zdaj odklopite napajalnik in izberite 'Nadaljuj'."},
{"MaximumPowerUsageSelected","Zagon \"Maksimalna poraba energije\". Sistem se včasih lahko odzove. Ta izvedba traja dve uri. Sistem se samodejno izklopi, ko je napolnjenost baterije približno 5%. Za prekinitev postopka izberite »Prekliči«."},
{"ComprehensivePowerUsage","Izberite 'Uravnavanje porabe energije, če namerava uporabnik uporabljati sistem med praznjenjem baterije. Uporabnik bo pozvan, da prihrani vse delo in preneha uporabljati sistem, ko napolnjenost električne energije pade pod 20%."},
{"ComprehensivePowerUsageSelected","Zagon funkcije »Uravnavanje porabe energije«. Uporabnik bo pozvan, da prihrani vse delo in preneha uporabljati sistem, ko napolnjenost električne energije pade pod 20%. Orodje se samodejno prekine, če napolnjenost baterije pade pod 15% in uporabnik tega ne potrdi. Izvedba lahko traja do štiri ure."},
{"ComprehensivePowerUsage2","Orodje se samodejno prekine, če napolnjenost baterije pade pod 15% in uporabnik tega ne potrdi."},
{"ComprehensivePowerUsage3","Izvedba lahko traja do štiri ure, odvisno od učinkovitosti baterije."},
{"MaximumPowerUsageOption","Povečajte porabo energije"},
{"ComprehensivePowerUsageOption","Izravnajte porabo energije"},
{"SelectPowerUsageOption","Zaženite izpraznitev akumulatorja tako, da izberete možnost »Največja poraba energije« ali »Izravnava porabe energije«."},
{"ACAdaperConnectedDuringTest","Med izvedbo je bil znova priključen napajalnik. Izvršitev je bila zaradi tega preklicana. Za potrditev izberite Prekliči."},
{"Progress","V teku je preizkušanje napajalnika"},
{"ToolName","Praznjenje akumulatorja"},
{"ProgressUpdate","Posodobitev napredka"},
{"TimeRemaining","Preostali čas"},
{"UserDisclaimer","Trenutno shranite vse svoje delo in prenehajte uporabljati sistem. Kliknite za potrditev. Upoštevajte, da se orodje samodejno prekliče, če napolnjenost akumulatorja doseže 15% in to obvestilo ni potrjeno."},
{"ForceCancel","Napolnjenost baterije je dosegla 15% in obvestilo uporabnika ni bilo potrjeno. Za konec izberite 'Prekliči'."},
{"BatteryCharge","Polnjenje baterije"},
{"MaximumPowerUsage1","Izberite \"Povečanje porabe energije\", da pospešite praznjenje baterije. Sistem se včasih lahko odzove."},
{"MaximumPowerUsage2","Izberite to možnost, če uporabnik ne namerava uporabljati sistema med praznjenjem baterije. Ta izvedba traja približno vlečne ure."},

                        }},{"српски",new Dictionary<string,string>{
{"Cancel","Otkaži"},
{"Continue","Nastavi"},
{"Description","Pražnjenje baterije"},
{"Instructions","Пражњење батерије ће испразнити батерију док не достигне око 5% и тада ће покренути аутоматско искључивање."},
{"Instructions2","Да бисте покренули овај алат, морате одспојити адаптер наизменичне струје са система. Поновним повезивањем исправљача за наизменичну струју у било ком тренутку касније поништиће се извршење."},
{"Instructions3","Покрените овај алат само ако ће се батерија сервисирати."},
{"DisconnectAC","АЦ адаптер је повезан. Не можете наставити без да претходно искључите адаптер за наизменичну струју. Одвојите адаптер за наизменичну струју и изаберите „Настави“."},
{"MaximumPowerUsageSelected","Покретање „Максимална потрошња енергије“. Систем може понекад престати да реагује. Ово извршење траје два сата. Систем ће се аутоматски искључити када је батерија напуњена око 5%. Изаберите „Откажи“ да бисте прекинули поступак."},
{"ComprehensivePowerUsage","Изаберите „Уравнотежите потрошњу енергије ако корисник намерава да користи систем док се батерија празни. Корисник ће бити затражен да сачува сав рад и прекине употребу система када наелектрисање падне испод 20%."},
{"ComprehensivePowerUsageSelected","Покретање „Уравнотежи потрошњу енергије“. Корисник ће бити затражен да сачува сав рад и прекине употребу система када наелектрисање падне испод 20%. Алат ће се аутоматски отказати ако пуњење батерије падне испод 15% и корисник то не призна. Ово извршење може потрајати до четири сата."},
{"ComprehensivePowerUsage2","Алат ће се аутоматски отказати ако пуњење батерије падне испод 15% и корисник то не призна."},
{"ComprehensivePowerUsage3","Ово извршавање може потрајати до четири сата, у зависности од ефикасности батерије."},
{"MaximumPowerUsageOption","Максимално искористите енергију"},
{"ComprehensivePowerUsageOption","Уравнотежите потрошњу енергије"},
{"SelectPowerUsageOption","Започните пражњење батерије избором „Увећај потрошњу енергије“ или „Уравнотежите потрошњу енергије“."},
{"ACAdaperConnectedDuringTest","АЦ адаптер је поново повезан током извршења. Због тога је извршење отказано. Изаберите Откажи да бисте потврдили."},
{"Progress","Testiranje adaptera naizmenične struje je u toku"},
{"ToolName","Pražnjenje baterije"},
{"ProgressUpdate","Ажурирање напретка"},
{"TimeRemaining","Преостало време"},
{"UserDisclaimer","У овом тренутку сачувајте сав свој рад и престаните да користите систем. Кликните за потврду. Имајте на уму да ће се алат аутоматски отказати ако напуњеност батерије достигне 15% и ово обавештење није потврђено."},
{"ForceCancel","Пуњење батерије достигло је 15% и обавештење корисника није потврђено. Изаберите „Откажи“ да бисте завршили."},
{"BatteryCharge","Пуњење батерије"},
{"MaximumPowerUsage1","Изаберите „Максимално потрошња енергије“ да бисте убрзали пражњење батерије. Систем може понекад престати да реагује."},
{"MaximumPowerUsage2","Изаберите ову опцију ако корисник не намерава да користи систем док се батерија празни. За ово извршење треба око сат времена вуче."},

                        }},{"Svenska",new Dictionary<string,string>{
{"Cancel","Avbryt"},
{"Continue","Fortsätt"},
{"Description","Batteriurladdning"},
{"Instructions","Batteriets urladdning dränerar strömmen från batteriet tills det når cirka 5% vid vilken tidpunkt det utlöser en automatisk avstängning."},
{"Instructions2","För att kunna köra det här verktyget måste du koppla bort nätadaptern från systemet. Återanslutning av nätadaptern när som helst efteråt avbryter körningen."},
{"Instructions3","Kör endast det här verktyget om batteriet ska repareras."},
{"DisconnectAC","Nätadaptern är ansluten. Du kan inte fortsätta utan att först koppla bort nätadaptern. Koppla bort nätadaptern nu och välj 'Fortsätt'."},
{"MaximumPowerUsageSelected","Kör 'Maximera strömförbrukningen'. Systemet kan ibland inte svara. Den här körningen tar två timmar att slutföra. Systemet stängs av automatiskt när batteriladdningen är cirka 5%. Välj 'Avbryt' för att avbryta processen."},
{"ComprehensivePowerUsage","Välj 'Balansera strömförbrukningen om användaren tänker använda systemet medan batteriet tappar. Användaren kommer att uppmanas att spara allt arbete och avbryta användningen av systemet när strömavgiften sjunker under 20%."},
{"ComprehensivePowerUsageSelected","Kör 'Balansera energianvändning'. Användaren kommer att uppmanas att spara allt arbete och avbryta användningen av systemet när strömavgiften sjunker under 20%. Verktyget avbryts automatiskt om batteriladdningen sjunker under 15% och användaren inte har kvitterat. Den här körningen kan ta upp till fyra timmar att slutföra."},
{"ComprehensivePowerUsage2","Verktyget avbryts automatiskt om batteriladdningen sjunker under 15% och användaren inte har kvitterat."},
{"ComprehensivePowerUsage3","Det kan ta upp till fyra timmar att genomföra detta beroende på batteriets effektivitet."},
{"MaximumPowerUsageOption","Maximera strömförbrukningen"},
{"ComprehensivePowerUsageOption","Balansera strömförbrukningen"},
{"SelectPowerUsageOption","Starta batteriets tömning genom att välja 'Maximera energianvändningen' eller 'Balansera energianvändningen'."},
{"ACAdaperConnectedDuringTest","Nätadaptern anslöts igen under körningen. Avrättningen avbröts som ett resultat. Välj Avbryt för att bekräfta."},
{"Progress","Nätadaptertest pågår"},
{"ToolName","Batteriurladdning"},
{"ProgressUpdate","Förloppsuppdatering"},
{"TimeRemaining","Återstående tid"},
{"UserDisclaimer","Spara allt ditt arbete just nu och sluta använda ditt system. Klicka för att bekräfta. Observera att verktyget avbryts automatiskt om batteriladdningen når 15% och detta meddelande inte har bekräftats."},
{"ForceCancel","Batteriladdningen har nått 15% och användarmeddelandet bekräftades inte. Välj 'Avbryt' för att avsluta."},
{"BatteryCharge","Batteriladdning"},
{"MaximumPowerUsage1","Välj 'Maximera strömförbrukningen' för att påskynda batteriets urladdning. Systemet kan ibland inte svara."},
{"MaximumPowerUsage2","Välj det här alternativet om användaren inte tänker använda systemet medan batteriet tappar. Den här körningen tar cirka bogseringstimmar att slutföra."},

                        }},{"ภาษาไทย",new Dictionary<string,string>{
{"Cancel","ยกเลิก"},
{"Continue","ดำเนินการต่อ"},
{"Description","จ่ายไฟจากแบตเตอรี่"},
{"Instructions","การคายประจุแบตเตอรี่จะระบายพลังงานออกจากแบตเตอรี่จนเหลือประมาณ 5% ณ จุดนั้นจะทำให้ระบบปิดอัตโนมัติ"},
{"Instructions2","ในการเรียกใช้เครื่องมือนี้คุณต้องถอดอะแดปเตอร์ AC ออกจากระบบ การเชื่อมต่ออะแดปเตอร์ AC ใหม่เมื่อใดก็ได้หลังจากนั้นจะยกเลิกการดำเนินการ"},
{"Instructions3","เรียกใช้เครื่องมือนี้เฉพาะในกรณีที่แบตเตอรี่กำลังจะเข้ารับบริการ"},
{"DisconnectAC","เชื่อมต่ออะแดปเตอร์ AC แล้ว คุณไม่สามารถดำเนินการต่อได้โดยไม่ต้องถอดอะแดปเตอร์ AC ก่อน ถอดอะแดปเตอร์ AC ทันทีและเลือก 'ดำเนินการต่อ'"},
{"MaximumPowerUsageSelected","เรียกใช้ 'เพิ่มการใช้พลังงานสูงสุด' ระบบอาจไม่ตอบสนองในบางครั้ง การดำเนินการนี้ใช้เวลาสองชั่วโมงจึงจะเสร็จสมบูรณ์ ระบบจะปิดโดยอัตโนมัติเมื่อประจุแบตเตอรี่เหลือประมาณ 5% เลือก 'ยกเลิก' เพื่อขัดจังหวะกระบวนการ"},
{"ComprehensivePowerUsage","เลือก 'ปรับสมดุลการใช้พลังงานหากผู้ใช้ต้องการใช้ระบบในขณะที่แบตเตอรี่กำลังหมด ผู้ใช้จะได้รับแจ้งให้บันทึกงานทั้งหมดและยุติการใช้งานระบบเมื่อค่าไฟลดลงต่ำกว่า 20%"},
{"ComprehensivePowerUsageSelected","เรียกใช้ 'สมดุลการใช้พลังงาน' ผู้ใช้จะได้รับแจ้งให้บันทึกงานทั้งหมดและยุติการใช้งานระบบเมื่อค่าไฟลดลงต่ำกว่า 20% เครื่องมือจะยกเลิกโดยอัตโนมัติหากประจุแบตเตอรี่ลดลงต่ำกว่า 15% และผู้ใช้ไม่รับทราบ การดำเนินการนี้อาจใช้เวลาถึงสี่ชั่วโมงจึงจะเสร็จสมบูรณ์"},
{"ComprehensivePowerUsage2","เครื่องมือจะยกเลิกโดยอัตโนมัติหากประจุแบตเตอรี่ลดลงต่ำกว่า 15% และผู้ใช้ไม่รับทราบ"},
{"ComprehensivePowerUsage3","การดำเนินการนี้อาจใช้เวลาถึงสี่ชั่วโมงจึงจะเสร็จสมบูรณ์ขึ้นอยู่กับประสิทธิภาพของแบตเตอรี่"},
{"MaximumPowerUsageOption","เพิ่มการใช้พลังงานสูงสุด"},
{"ComprehensivePowerUsageOption","ปรับสมดุลการใช้พลังงาน"},
{"SelectPowerUsageOption","เริ่มการระบายแบตเตอรี่โดยเลือก 'เพิ่มการใช้พลังงานสูงสุด' หรือ 'ปรับสมดุลการใช้พลังงาน'"},
{"ACAdaperConnectedDuringTest","อะแดปเตอร์ AC ถูกเชื่อมต่อใหม่ในระหว่างการดำเนินการ ผลการดำเนินการถูกยกเลิก เลือกยกเลิกเพื่อรับทราบ"},
{"Progress","กำลังอยู่ระหว่างการทดสอบอะแดปเตอร์ AC"},
{"ToolName","จ่ายไฟจากแบตเตอรี่"},
{"ProgressUpdate","อัปเดตความคืบหน้า"},
{"TimeRemaining","เวลาที่เหลืออยู่"},
{"UserDisclaimer","บันทึกงานทั้งหมดของคุณในเวลานี้และหยุดใช้ระบบของคุณ คลิกเพื่อรับทราบ โปรดทราบว่าเครื่องมือจะยกเลิกโดยอัตโนมัติหากประจุแบตเตอรี่ถึง 15% และยังไม่ได้รับการแจ้งเตือนนี้"},
{"ForceCancel","การชาร์จแบตเตอรี่ถึง 15% และการแจ้งเตือนของผู้ใช้ไม่ได้รับการยอมรับ เลือก 'ยกเลิก' เพื่อเสร็จสิ้น"},
{"BatteryCharge","ชาร์จแบตเตอรี่"},
{"MaximumPowerUsage1","เลือก 'เพิ่มการใช้พลังงานสูงสุด' เพื่อเร่งการใช้งานแบตเตอรี่ให้หมด ระบบอาจไม่ตอบสนองในบางครั้ง"},
{"MaximumPowerUsage2","เลือกตัวเลือกนี้หากผู้ใช้ไม่ต้องการใช้ระบบในขณะที่แบตเตอรี่กำลังหมด การดำเนินการนี้ใช้เวลาประมาณชั่วโมงลากจึงจะเสร็จสมบูรณ์"},

                        }},{"Türkçe",new Dictionary<string,string>{
{"Cancel","İptal"},
{"Continue","Devam"},
{"Description","Pil Şarjının Bitmesi"},
{"Instructions","Akü deşarjı, yaklaşık% 5'e ulaşıncaya kadar akünün gücünü tüketecek ve bu noktada otomatik kapanmayı tetikleyecektir."},
{"Instructions2","Bu aracı çalıştırmak için, AC adaptörünü sistemden çıkarmanız gerekir. Daha sonra herhangi bir noktada AC adaptörünün yeniden bağlanması yürütmeyi iptal edecektir."},
{"Instructions3","Bu aracı yalnızca bataryaya servis yapılacaksa çalıştırın."},
{"DisconnectAC","AC adaptörü bağlı. Önce AC adaptörünün bağlantısını kesmeden devam edemezsiniz. AC adaptörünü şimdi çıkarın ve 'Devam Et'i seçin."},
{"MaximumPowerUsageSelected","'Güç kullanımını en üst düzeye çıkar' çalıştırılıyor. Sistem bazen yanıt vermeyebilir. Bu yürütmenin tamamlanması iki saat sürer. Pil şarjı yaklaşık% 5 olduğunda sistem otomatik olarak kapanacaktır. İşlemi durdurmak için 'İptal'i seçin."},
{"ComprehensivePowerUsage","Kullanıcı pil boşalırken sistemi kullanmayı düşünüyorsa, 'Güç kullanımını dengeleyin. Kullanıcıdan tüm işi kaydetmesi ve güç şarjı% 20'nin altına düştüğünde sistemi kullanmayı bırakması istenecektir."},
{"ComprehensivePowerUsageSelected","'Güç kullanımını dengeleyin' çalıştırılıyor. Kullanıcıdan tüm işi kaydetmesi ve güç şarjı% 20'nin altına düştüğünde sistemi kullanmayı bırakması istenecektir. Pil şarjı% 15'in altına düşerse ve kullanıcı bunu onaylamazsa araç otomatik olarak iptal eder. Bu yürütmenin tamamlanması dört saat kadar sürebilir."},
{"ComprehensivePowerUsage2","Pil şarjı% 15'in altına düşerse ve kullanıcı bunu onaylamazsa araç otomatik olarak iptal eder."},
{"ComprehensivePowerUsage3","Pil verimliliğine bağlı olarak bu yürütme işleminin tamamlanması dört saate kadar sürebilir."},
{"MaximumPowerUsageOption","Güç kullanımını en üst düzeye çıkarın"},
{"ComprehensivePowerUsageOption","Güç kullanımını dengeleyin"},
{"SelectPowerUsageOption","'Güç kullanımını en üst düzeye çıkar' veya 'Güç kullanımını dengeleme'yi seçerek pil tüketimini başlatın."},
{"ACAdaperConnectedDuringTest","AC adaptörü yürütme sırasında yeniden bağlandı. Sonuç olarak yürütme iptal edildi. Kabul etmek için İptal'i seçin."},
{"Progress","AC bağdaştırıcısı testi sürüyor"},
{"ToolName","Pil Şarjının Bitmesi"},
{"ProgressUpdate","İlerleme güncellemesi"},
{"TimeRemaining","Kalan süre"},
{"UserDisclaimer","Şu anda tüm çalışmanızı kaydedin ve sisteminizi kullanmayı bırakın. Kabul etmek için tıklayın. Pil şarjı% 15'e ulaştığında aletin otomatik olarak iptal edeceğini ve bu bildirimin onaylanmadığını unutmayın."},
{"ForceCancel","Pil şarjı% 15'e ulaştı ve kullanıcı bildirimi onaylanmadı. Bitirmek için 'İptal'i seçin."},
{"BatteryCharge","Pil şarjı"},
{"MaximumPowerUsage1","Pilin daha çabuk bitmesini sağlamak için 'Güç kullanımını en üst düzeye çıkar'ı seçin. Sistem zaman zaman yanıt vermeyebilir."},
{"MaximumPowerUsage2","Kullanıcı pil boşalırken sistemi kullanmak istemiyorsa bu seçeneği seçin. Bu yürütmenin tamamlanması yaklaşık iki saat sürer."},

                        }},{"Українська",new Dictionary<string,string>{
{"Cancel","Скасувати"},
{"Continue","Продовжити"},
{"Description","Розряджання батареї"},
{"Instructions","Розряд батареї розряджатиме енергію від батареї, поки вона не досягне приблизно 5%, після чого це призведе до автоматичного вимкнення."},
{"Instructions2","Для запуску цього інструменту потрібно від'єднати адаптер змінного струму від системи. Повторне підключення адаптера змінного струму в будь-який момент після цього скасує виконання."},
{"Instructions3","Запускайте цей інструмент лише в тому випадку, якщо акумулятор буде обслуговуватися."},
{"DisconnectAC","Підключений адаптер змінного струму. Не можна продовжувати, не від'єднавши спочатку адаптер змінного струму. Від'єднайте адаптер змінного струму зараз і виберіть \"Продовжити\"."},
{"MaximumPowerUsageSelected","Запуск \"Максимальне використання енергії\". Система може часом не реагувати. Це виконання займає дві години. Система автоматично вимкнеться, коли заряд акумулятора становить близько 5%. Виберіть \"Скасувати\", щоб перервати процес."},
{"ComprehensivePowerUsage","Виберіть \"Сбалансувати споживання енергії, якщо користувач має намір використовувати систему під час розрядження акумулятора. Користувачеві буде запропоновано зберегти всю роботу та припинити використання системи, коли заряд енергії опуститься нижче 20%."},
{"ComprehensivePowerUsageSelected","Запуск програми \"Баланс використання енергії\" Користувачеві буде запропоновано зберегти всю роботу та припинити використання системи, коли заряд енергії опуститься нижче 20%. Інструмент автоматично скасовується, якщо заряд акумулятора падає нижче 15% і користувач не підтвердив це. Це виконання може зайняти до чотирьох годин."},
{"ComprehensivePowerUsage2","Інструмент автоматично скасовується, якщо заряд акумулятора падає нижче 15% і користувач не підтвердив це."},
{"ComprehensivePowerUsage3","Це виконання може зайняти до чотирьох годин, залежно від ефективності роботи акумулятора."},
{"MaximumPowerUsageOption","Максимальне використання енергії"},
{"ComprehensivePowerUsageOption","Збалансуйте використання енергії"},
{"SelectPowerUsageOption","Почніть розряд акумулятора, вибравши \"Максимізувати споживання енергії\" або \"Збалансувати споживання енергії\"."},
{"ACAdaperConnectedDuringTest","Під час виконання адаптер змінного струму був знову підключений. В результаті страта була скасована. Виберіть Скасувати, щоб підтвердити."},
{"Progress","Триває тестування адаптера змінного струму"},
{"ToolName","Розряджання батареї"},
{"ProgressUpdate","Оновлення прогресу"},
{"TimeRemaining","Час, що залишився"},
{"UserDisclaimer","Наразі збережіть всю свою роботу та припиніть користуватися системою. Клацніть, щоб підтвердити. Зауважте, що інструмент автоматично скасовується, якщо заряд акумулятора досягає 15%, і це повідомлення не підтверджено."},
{"ForceCancel","Заряд акумулятора досяг 15%, і повідомлення користувача не підтверджено. Виберіть \"Скасувати\", щоб закінчити."},
{"BatteryCharge","Заряд акумулятора"},
{"MaximumPowerUsage1","Виберіть \"Максимальне використання енергії\", щоб пришвидшити розряд акумулятора. Система може часом не реагувати."},
{"MaximumPowerUsage2","Виберіть цей параметр, якщо користувач не має наміру користуватися системою, поки акумулятор розряджається. Це виконання займає близько буксирувальних годин."},

                        }},{"繁體中文",new Dictionary<string,string>{
{"Cancel","取消"},
{"Continue","繼續"},
{"Description","電池放電"},
{"Instructions","電池放電將耗盡電池的電量，直到電量達到5％左右為止，此時將觸發自動關機。"},
{"Instructions2","為了運行此工具，必須從系統斷開交流適配器的連接。此後任何時候重新連接AC適配器都將取消執行。"},
{"Instructions3","僅在要維修電池時才運行此工具。"},
{"DisconnectAC","AC適配器已連接。您必須先斷開交流適配器的連接，然後才能繼續。立即斷開交流適配器的連接，然後選擇“繼續”。"},
{"MaximumPowerUsageSelected","運行“最大化耗電量”。系統有時可能會變得無響應。該執行過程需要兩個小時才能完成。當電池電量約為5％時，系統將自動關閉。選擇“取消”以中斷該過程。"},
{"ComprehensivePowerUsage","如果用戶打算在電池耗盡時使用系統，請選擇“平衡電源使用情況”。一旦電量降到20％以下，系統將提示用戶保存所有工作並停止使用系統。"},
{"ComprehensivePowerUsageSelected","運行“平衡電源使用情況”。一旦電量降到20％以下，系統將提示用戶保存所有工作並停止使用系統。如果電池電量降至15％以下且用戶未確認，該工具將自動取消。此執行過程最多可能需要四個小時才能完成。"},
{"ComprehensivePowerUsage2","如果電池電量降至15％以下且用戶未確認，該工具將自動取消。"},
{"ComprehensivePowerUsage3","此執行過程最多可能需要四個小時才能完成，具體取決於電池效率。"},
{"MaximumPowerUsageOption","最大限度地利用電力"},
{"ComprehensivePowerUsageOption","平衡用電量"},
{"SelectPowerUsageOption","通過選擇“最大化用電量”或“平衡用電量”來開始消耗電池電量。"},
{"ACAdaperConnectedDuringTest","執行期間重新連接了交流適配器。結果，執行被取消。選擇取消確認。"},
{"Progress","「AC 變壓器測試」正在進行中"},
{"ToolName","電池放電"},
{"ProgressUpdate","進度更新"},
{"TimeRemaining","剩餘時間"},
{"UserDisclaimer","此時保存所有工作並停止使用系統。單擊確認。請注意，如果電池電量達到15％並且未確認此通知，該工具將自動取消。"},
{"ForceCancel","電池電量已達到15％，並且未確認用戶通知。選擇“取消”以完成。"},
{"BatteryCharge","電池充電"},
{"MaximumPowerUsage1","選擇“最大使用電量”以加快電池消耗。系統有時可能會變得無響應。"},
{"MaximumPowerUsage2","如果用戶不想在電池耗盡時使用系統，請選擇此選項。該執行過程大約需要兩個小時。"},

                        }},{"简体中文",new Dictionary<string,string>{
{"Cancel","取消"},
{"Continue","继续"},
{"Description","电池放电"},
{"Instructions","电池放电将耗尽电池的电量，直到电量达到5％左右为止，此时将触发自动关机。"},
{"Instructions2","为了运行此工具，必须从系统断开交流适配器的连接。此后任何时候重新连接AC适配器都将取消执行。"},
{"Instructions3","仅在要维修电池时才运行此工具。"},
{"DisconnectAC","AC适配器已连接。您必须先断开交流适配器的连接，然后才能继续。立即断开交流适配器的连接，然后选择“继续”。"},
{"MaximumPowerUsageSelected","运行“最大化耗电量”。系统有时可能会变得无响应。该执行过程需要两个小时才能完成。当电池电量约为5％时，系统将自动关闭。选择“取消”以中断该过程。"},
{"ComprehensivePowerUsage","如果用户打算在电池耗尽时使用系统，请选择“平衡电源使用情况”。一旦电量下降到20％以下，系统将提示用户保存所有工作并停止使用系统。"},
{"ComprehensivePowerUsageSelected","运行“平衡电源使用情况”。一旦电量下降到20％以下，系统将提示用户保存所有工作并停止使用系统。如果电池电量低于15％并且用户未确认，该工具将自动取消。此执行过程最多可能需要四个小时才能完成。"},
{"ComprehensivePowerUsage2","如果电池电量降至15％以下且用户未确认，该工具将自动取消。"},
{"ComprehensivePowerUsage3","此执行过程最多可能需要四个小时才能完成，具体取决于电池效率。"},
{"MaximumPowerUsageOption","最大限度地利用电力"},
{"ComprehensivePowerUsageOption","平衡用电量"},
{"SelectPowerUsageOption","通过选择“最大化用电量”或“平衡用电量”来开始消耗电池电量。"},
{"ACAdaperConnectedDuringTest","执行期间重新连接了交流适配器。结果，执行被取消。选择取消确认。"},
{"Progress","“交流电源适配器测试”正在进行"},
{"ToolName","电池放电"},
{"ProgressUpdate","进度更新"},
{"TimeRemaining","剩余时间"},
{"UserDisclaimer","此时保存所有工作并停止使用系统。单击确认。请注意，如果电池电量达到15％并且未确认此通知，该工具将自动取消。"},
{"ForceCancel","电池电量已达到15％，并且未确认用户通知。选择“取消”以完成。"},
{"BatteryCharge","电池充电"},
{"MaximumPowerUsage1","选择“最大使用电量”以加快电池消耗。系统有时可能会变得无响应。"},
{"MaximumPowerUsage2","如果用户不想在电池耗尽时使用系统，请选择此选项。该执行过程大约需要两个小时。"},

                        }},
            };

            /// <summary>
            /// Each property indexes the outer table with the current Localize.Language and the
            /// inner table with its own name; that name is also the key GetLocalizedString matches
            /// against.
            /// </summary>
            public string Cancel => content[Localize.Language]["Cancel"];
            public string Continue => content[Localize.Language]["Continue"];
            /// <summary>
            /// Not the test's Description, which is built from the three Instructions strings
            /// instead.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            /// <summary>
            /// First part of the test's Description, followed by a space and then Instructions2.
            /// </summary>
            public string Instructions => content[Localize.Language]["Instructions"];
            /// <summary>
            /// Second part of the test's Description; Instructions3 is appended directly after it.
            /// </summary>
            public string Instructions2 => content[Localize.Language]["Instructions2"];
            /// <summary>
            /// Last part of the test's Description.
            /// </summary>
            public string Instructions3 => content[Localize.Language]["Instructions3"];
            public string DisconnectAC => content[Localize.Language]["DisconnectAC"];
            public string MaximumPowerUsageSelected => content[Localize.Language]["MaximumPowerUsageSelected"];
            /// <summary>
            /// Quotes 20 percent, the value of PromptConsentThreshold.
            /// </summary>
            public string ComprehensivePowerUsage => content[Localize.Language]["ComprehensivePowerUsage"];
            /// <summary>
            /// Quotes both 20 and 15 percent, the prompt and disclaimer threshold values.
            /// </summary>
            public string ComprehensivePowerUsageSelected => content[Localize.Language]["ComprehensivePowerUsageSelected"];
            /// <summary>
            /// Quotes 15 percent, the value of DisclaimerAgreementThreshold.
            /// </summary>
            public string ComprehensivePowerUsage2 => content[Localize.Language]["ComprehensivePowerUsage2"];
            public string ComprehensivePowerUsage3 => content[Localize.Language]["ComprehensivePowerUsage3"];
            public string MaximumPowerUsageOption => content[Localize.Language]["MaximumPowerUsageOption"];
            public string ComprehensivePowerUsageOption => content[Localize.Language]["ComprehensivePowerUsageOption"];
            public string SelectPowerUsageOption => content[Localize.Language]["SelectPowerUsageOption"];
            /// <summary>
            /// Reached through GetLocalizedString only with this exact spelling, case aside.
            /// </summary>
            public string ACAdaperConnectedDuringTest => content[Localize.Language]["ACAdaperConnectedDuringTest"];
            public string Progress => content[Localize.Language]["Progress"];
            public string ToolName => content[Localize.Language]["ToolName"];
            public string ProgressUpdate => content[Localize.Language]["ProgressUpdate"];
            public string TimeRemaining => content[Localize.Language]["TimeRemaining"];
            /// <summary>
            /// Quotes 15 percent, matching DisclaimerAgreementThreshold.
            /// </summary>
            public string UserDisclaimer => content[Localize.Language]["UserDisclaimer"];
            /// <summary>
            /// Also quotes 15 percent, matching DisclaimerAgreementThreshold.
            /// </summary>
            public string ForceCancel => content[Localize.Language]["ForceCancel"];
            public string BatteryCharge => content[Localize.Language]["BatteryCharge"];
            public string MaximumPowerUsage1 => content[Localize.Language]["MaximumPowerUsage1"];
            public string MaximumPowerUsage2 => content[Localize.Language]["MaximumPowerUsage2"];
        }
    }
}
