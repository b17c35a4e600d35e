/*
 * Wraps a media stress tool for a test framework. At construction it snapshots the machine's video
 * controllers, exposes the one with the most adapter RAM as the only instance, and records whether
 * any controller counts as discrete. A run first scans the System event log for a recent error
 * event from one provider followed closely by a BugCheck event; if such a pair exists the run
 * fails at once. Otherwise it logs the video hardware and waits on a semaphore that ExCancel
 * releases, then marks the result successful. Text comes from LocalizedContent, a per-language
 * string table keyed by display name; SupportedLanguages maps culture names to those display
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using ToolFrameworkPackage;
using CIMV2;
using System.Diagnostics.Eventing.Reader;
namespace WelroLia
{
    /// <summary>
    /// Per-run state lives in two instance fields, semaphoreSlim and executionResult.
    /// executionResult starts as a failed "Never run" result and is only assigned a success result
    /// at the end of ExExecute. Nothing in the class resets it, so once a run has finished, later
    /// reads of ResultMetaData on the same object keep reporting completion. The video controller
    /// list and exPreinstall are fixed when the object is built, so hardware changes after that
    /// point are not seen.
    /// </summary>
    public class BlazorMediaStressWrapper : ToolBase
    {
        /// <summary>
        /// Created fresh by each ExExecute that passes the bug-check gate, with an initial count of
        /// zero, so WaitAsync blocks until a Release arrives. The only Release in this class is in
        /// ExCancel. The field stays null until the first such run, and ExCancel's null-conditional
        /// call relies on that.
        /// </summary>
        private SemaphoreSlim semaphoreSlim;
        /// <summary>
        /// Evaluated by ResultMetaData each time metadata is built. It holds the failed "Never run"
        /// value until ExExecute returns from its wait, so metadata read mid-run reports the tool
        /// as not completed.
        /// </summary>
        private ITestResult executionResult = new BoolTestResult(false, "Never run");
        /// <summary>
        /// Public and writable, so any code holding the object can overwrite the starting value of
        /// 10.
        /// </summary>
        public int NUMBER_OF_MEDIA_WINDOWS = 10;
        /// <summary>
        /// Field initializers run before the constructor body, so this query has completed by the
        /// time the constructor inspects the list. ToList materializes the sequence once. The
        /// constructor, GetInstances and ExExecute therefore all read the same snapshot and do not
        /// repeat the query.
        /// </summary>
        readonly List<Win32_VideoController> DiscoveredVideoControllers = Win32_VideoControllers.GetInstances().ToList();
        /// <summary>
        /// Set once in the constructor and returned unchanged by ExPreInstall. Its value depends
        /// only on the controllers present at construction time.
        /// </summary>
        private readonly bool exPreinstall;
        /// <summary>
        /// Constant version string reported to the framework; no other member reads it.
        /// </summary>
        public override string ToolVersion { get { return "1.0"; } }

        /// <summary>
        /// The body depends on DiscoveredVideoControllers already being filled by its field
        /// initializer. It derives exPreinstall from that snapshot, and a readonly field can only
        /// be assigned here or in its initializer.
        /// </summary>
        public BlazorMediaStressWrapper() : base()
        {
            // Any stops at the first controller whose IsDiscreteGraphics returns true. With an
            // empty controller list the result is false.
            var hasDiscreteVideo = DiscoveredVideoControllers.Any(c => c.IsDiscreteGraphics());
            exPreinstall = hasDiscreteVideo;
        }
        /// <summary>
        /// Appends the integrated video entries to FrameworkContext.LogData, one per entry, each
        /// wrapped in newline characters. When the enumeration returns none, a single "None" line
        /// is written instead, so the log always holds an integrated-video section. ExExecute calls
        /// this after logging the discovered controllers.
        /// </summary>
        private void LogIntegratedVideo()
        {
            var iGPUs = CYBEZO.CYBEZO_BIOSEnumerations.GetIntegratedVideos();
            // Chooses between one line per integrated entry and the placeholder line. The sequence
            // is enumerated here by Any and again by foreach.
            if (iGPUs.Any())
            {
                foreach (var vc in iGPUs)
                {
                    // Uses a literal "\n" rather than Environment.NewLine, so these lines differ
                    // in line endings from the bug-check text that BugCheckDetected writes.
                    FrameworkContext.LogData += $"\n{vc.ToString()}\n";
                }
            }
            else
            {
                // Placeholder written only when the enumeration yields nothing.
                FrameworkContext.LogData += $"\nIntegrated Videos ==> None\n";
            }
        }

        /// <summary>
        /// Framework-facing instance names, taken from the Name of each controller GetInstances
        /// returns. The list holds at most one name. Example: controllers reporting AdapterRAM of 1
        /// GB and 4 GB give a list with only the 4 GB controller's name; a machine with no
        /// controllers gives an empty list.
        /// </summary>
        public override List<string> Instances => GetInstances().Select(w => w.Name).ToList();
        /// <summary>
        /// Returns a new list with either zero or one controller. It never returns null, so
        /// Instances can project it without a null check.
        /// </summary>
        private IEnumerable<Win32_VideoController> GetInstances()
        {
            // OrderByDescending is a stable sort, so when several controllers report the same
            // AdapterRAM, the first one in discovery order wins. FirstOrDefault yields null only
            // when the snapshot is empty.
            Win32_VideoController mainVideoController = DiscoveredVideoControllers.OrderByDescending(vc2 => vc2.AdapterRAM).FirstOrDefault();
            // The empty-snapshot case is the only way to reach the empty return below.
            if (mainVideoController == null)
            {
                return new List<Win32_VideoController>();
            }
            return new List<Win32_VideoController> { mainVideoController };
        }
        /// <summary>
        /// Parsed from the same literal on every read, so each read yields an equal Guid value.
        /// </summary>
        public override Guid Id { get { return Guid.Parse("{AE9A0F31-A2F0-4F44-80AE-9153B908E611}"); } }
        /// <summary>
        /// Builds a new metadata object on every read rather than caching one.
        /// ToolCompletedExecution reflects executionResult at the moment of the read.
        /// FrameworkCancelledTest is always false, including when a run ended because ExCancel
        /// released the semaphore.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                // Evaluate is called on whatever executionResult holds now. Reading this before
                // ExExecute finishes its wait therefore gives the "Never run" outcome.
                return new MediaStressMetaData()
                {
                    ToolCompletedExecution = executionResult.Evaluate(),
                    FrameworkCancelledTest = false
                };
            }
        }

        /// <summary>
        /// Releasing the semaphore lets the pending WaitAsync in ExExecute resume, after which that
        /// run records success. If ExExecute has created the semaphore but not yet reached
        /// WaitAsync, the release raises the count to one, and the later wait completes at once.
        /// Before any run has created a semaphore the call does nothing. The method returns true in
        /// every case.
        /// </summary>
        public override bool ExCancel()
        {
            semaphoreSlim?.Release();
            return true;
        }


        /// <summary>
        /// Returns true without touching the semaphore, so a run waiting in ExExecute keeps waiting
        /// after this call.
        /// </summary>
        public override bool ExAbort()
        {
            return true;
        }

        /// <summary>
        /// Reports MediaStressUI as this tool's interface type. The class itself never creates an
        /// instance of it.
        /// </summary>
        public override Type GuiType => typeof(MediaStressUI);


        /// <summary>
        /// Returns true without doing any work; the class holds nothing that needs removing.
        /// </summary>
        public override bool ExUninstall()
        {
            return true;
        }

        /// <summary>
        /// Tells the framework that the tool does not report progress. ExExecute sends no progress
        /// updates while it waits.
        /// </summary>
        public override bool HandlesUpdateProgress => false;

        /// <summary>
        /// Tells the framework that the tool does not enforce the run length. ExExecute ignores its
        /// duration argument and returns only when the semaphore is released or the bug-check gate
        /// fails.
        /// </summary>
        public override bool HandlesDuration => false;

        /// <summary>
        /// Returns an empty string whatever duration, log file or instance is passed, so no default
        /// arguments are produced.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            return @"";
        }

        /// <summary>
        /// Provides a detailed description of the tool, defaults to an empty string.
        /// </summary>
        public override string Description
        {
            // Joins description1 and description2 with a space and puts description3 on a new
            // line. Every part comes from Localized, so the text follows the language of the
            // Localize context at the moment of the read. A language name that is not a key in the
            // content table makes the getter throw KeyNotFoundException.
            get { return Localized.description1 + " " + Localized.description2 + Environment.NewLine + Localized.description3; }
        }

        /// <summary>
        /// Returns the flag computed at construction: true only when at least one discovered
        /// controller passed IsDiscreteGraphics.
        /// </summary>
        public override bool ExPreInstall() { return exPreinstall; }

        /// <summary>
        /// Looks for a recent pair of events in the System log: an error (level 2) with ID 13 from
        /// the provider named in the query, and a level-2 BugCheck event with ID 1001. Only the
        /// newest event of each kind is compared. The pair counts only when the BugCheck event
        /// falls within SECONDS_DELAY after the other event. On a match both events are logged as
        /// XML and the method returns true. ExExecute uses the result to fail a run before any
        /// stress work begins.
        /// </summary>
        private bool BugCheckDetected(string instance = "")
        {
            // SECONDS_DELAY sets the width of the pairing window in seconds. DAYS_FROM_NOW sets
            // how far back events are still considered.
            int SECONDS_DELAY = 20,
            DAYS_FROM_NOW = 2; // two days prior to current date/time
            // Stays false unless the timing check below succeeds.
            var DETECTED_STATUS = false;

            // The cutoff uses DateTime.Now and therefore local time. With DAYS_FROM_NOW at 2, a
            // check made at noon keeps events created at or after noon two days earlier.
            var bugCheckQueryTime = DateTime.Now.AddDays(-DAYS_FROM_NOW);

            // Holds the records that pass the time filter. The two selections below query the
            // list, and the method disposes its records at the end.
            var fetchedEventRecords = new List<EventRecord>();

            // Both stay null when no record of that kind lies within the time window.
            EventRecord bugSysEvent = null;
            EventRecord bugCheckEvent = null;

            // The XPath query matches either clause: level 2, ID 13 and the named provider, or
            // event source BugCheck with ID 1001. It has no time condition, so every matching
            // event in the log is read and the cutoff is applied in memory. The using block
            // disposes the reader once reading ends.
            using (var sysLogReader = new EventLogReader(new EventLogQuery("System", PathType.LogName, "\r\n*[  ((System/EventID=13) and (System/Level=2) and (System/Provider/@Name = \"nvlddmkm\"))\r\n or ((System/Provider/@EventSourceName = \"BugCheck\") and (System/EventID=1001))\r\n]")))
            {
                // ReadEvent returns null when no more matching events remain; the loop reads until
                // then.
                var eventRecord = sysLogReader.ReadEvent();
                while (eventRecord != null)
                {
                    // Records without a creation time are skipped. A nullable comparison with the
                    // cutoff would be false for them anyway, and the later AddSeconds call relies
                    // on TimeCreated having a value.
                    if (eventRecord.TimeCreated != null && eventRecord.TimeCreated >= bugCheckQueryTime)
                    {
                        // Only records at or after the cutoff enter the list that is later
                        // disposed.
                        fetchedEventRecords.Add(eventRecord);
                    }
                    eventRecord = sysLogReader.ReadEvent();
                }
            }

            // Picks the most recent driver error event by creation time. The Where clause repeats
            // the first query clause, so BugCheck records are excluded here.
            bugSysEvent = fetchedEventRecords
                                .Where(e => e.Level == 2 && e.ProviderName == "nvlddmkm" && e.Id == 13)
                                .OrderByDescending(e => e.TimeCreated).FirstOrDefault();

            // Picks the most recent level-2 event with ID 1001. The provider is not rechecked
            // here: an ID 1001 record can only have come through the BugCheck clause, since the
            // other clause requires ID 13. BugCheck records at other levels are fetched but never
            // selected.
            bugCheckEvent = fetchedEventRecords
                                .Where(e => e.Level == 2 && e.Id == 1001)
                                .OrderByDescending(e => e.TimeCreated).FirstOrDefault();

            // A pair needs both kinds; either one alone leaves the result false.
            if (bugSysEvent != null && bugCheckEvent != null)
            {
                // The window is inclusive at both ends and starts at the driver error. Example: a
                // driver error at 10:00:00 and a BugCheck at 10:00:15 match. A BugCheck at
                // 10:00:20 still matches. One at 10:00:21 does not, and neither does one at
                // 09:59:59 that came before the error. Because only the newest of each kind is
                // used, an older matching pair is ignored once a newer unmatched event exists.
                if (bugCheckEvent.TimeCreated >= bugSysEvent.TimeCreated &&
                    bugCheckEvent.TimeCreated <= bugSysEvent.TimeCreated.Value.AddSeconds(SECONDS_DELAY))
                {
                    // Both events are written as XML between Environment.NewLine separators, so
                    // the log shows the exact records that caused the forced failure.
                    FrameworkContext.LogData += $"Bug check condition detected:{Environment.NewLine}{bugSysEvent.ToXml()}{Environment.NewLine}{bugCheckEvent.ToXml()}{Environment.NewLine}";

                    // The only assignment that can make the method return true.
                    DETECTED_STATUS = true;
                }
            }

            // Disposal happens after the selections and the XML logging, because bugSysEvent and
            // bugCheckEvent are items of this list.
            fetchedEventRecords.ForEach((e) => { e.Dispose(); });

            return DETECTED_STATUS;
        }

        /// <summary>
        /// The run starts with the bug-check gate. When a pair is found, the method returns a
        /// failed result right away and creates no semaphore. Otherwise it creates a new zero-count
        /// semaphore, logs every discovered controller and the integrated video entries, and waits
        /// for a release. After the release it marks executionResult successful and returns a
        /// result carrying fresh metadata. Nothing in the method uses the duration to end the wait.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // The gate runs before the semaphore is created. A run rejected here leaves
            // semaphoreSlim pointing at whatever an earlier run created, or null.
            if (BugCheckDetected(instance))
            {
                // Only BugCheckDetected is set on this metadata; other properties keep their
                // defaults.
                var metaData = new MediaStressMetaData()
                {
                    BugCheckDetected = true
                };
                // executionResult is not touched on this path, so ResultMetaData still reports
                // whatever the last completed run or the initial "Never run" value left there.
                return new BoolTestResult(false, "Force Failure", metaData);
            }

            // Replaces any semaphore from an earlier run. With a count of zero the wait below
            // blocks until ExCancel releases it, unless a release already arrived after this line
            // ran.
            semaphoreSlim = new SemaphoreSlim(0);

            // Logs the snapshot taken at construction, not a fresh query, so the controllers shown
            // are the ones that decided exPreinstall and Instances.
            foreach (var vc in DiscoveredVideoControllers)
            {
                // Entries are appended with no separator, so each controller's ToString output
                // runs straight into the next.
                FrameworkContext.LogData += $"{vc.ToString()}";
            }

            // Are there integrated GPUs?
            LogIntegratedVideo();

            // wait for Test to complete.
            await semaphoreSlim.WaitAsync();
            // Must come before ResultMetaData is read, because that getter evaluates
            // executionResult. Swapping the order would report ToolCompletedExecution as false for
            // a run that did finish.
            executionResult = new BoolTestResult(true);
            // String interpolation calls ToString on a newly built metadata object.
            FrameworkContext.LogData += $"{ResultMetaData}";
            // Reads ResultMetaData again, which builds a second metadata object with the same
            // values as the one just logged.
            return new BoolTestResult(ResultMetaData);
        }

        /// <summary>
        /// Lazily built English table used by GetInvariantString. Its parameterless constructor
        /// pins the language to "English", whatever the active Localize context is.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // Assigns a new LocalizedContent only while the field is null, so later reads
                // reuse the first instance.
                invariant ??= new LocalizedContent();

                return invariant;
            }
        }

        /// <summary>
        /// Lazily built table tied to the Localize context visible to this class. The object is
        /// created once, but each content property reads Localize.Language at the time of access,
        /// so later language changes on that context still show up in the returned text.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // The context captured here is the one the cached instance keeps for every later
                // read.
                localized ??= new LocalizedContent(Localize);

                return localized;
            }
        }

        /// <summary>
        /// Backing fields for the two lazy properties; both stay null until first read.
        /// </summary>
        private LocalizedContent invariant = null;
        private LocalizedContent localized = null;

        /// <summary>
        /// Maps a culture name, a two-letter language code or, in one case, an English-name prefix,
        /// to a pair of culture code and display name. The display names are exactly the outer keys
        /// of LocalizedContent.content, so each entry must have a matching language block. Several
        /// keys alias one pair: "nb-NO" and "nn-NO" give ("no", "Norsk"), and the Hong Kong, Macau
        /// and legacy Chinese keys all give the "zh-TW" pair. The default comparer is ordinal and
        /// case-sensitive.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
        {
            { "ar", new("ar", "العربية")},
            { "bg", new("bg", "български")},
            { "cs", new("cs", "Čeština")},
            { "da", new("da", "Dansk")},
            { "de", new("de", "Deutsch")},
            { "el", new("el", "ελληνικά")},
            { "en", new("en", "English")},
            { "es", new("es", "Español")},
            { "gl-ES", new("gl-ES", "Castelán galego")},
            { "eu-ES", new("eu-ES", "Euskara gaztelania")},
            { "ca-ES", new("ca-ES", "Català castellà")},
            { "et", new("et", "esti keel")},
            { "fi", new("fi", "Suomi")},
            { "fr", new("fr", "Français")},
            { "he", new("he", "עברית")},
            { "hr", new("hr", "Hrvatski")},
            { "hu", new("hu", "Magyar")},
            { "id", new("id", "Bahasa Indo")},
            { "it", new("it", "Italiano")},
            { "ja", new("ja", "日本語")},
            { "ko", new("ko", "한국어")},
            { "lt", new("lt", "Lietuvių kalba")},
            { "lv", new("lv", "Latviešu valoda")},
            { "nl", new("nl", "Nederlands")},
            { "no", new("no", "Norsk")},
            { "nb-NO", new("no", "Norsk")},
            { "nn-NO", new("no", "Norsk")},
            { "pl", new("pl", "Polski")},
            { "pt-BR", new("pt-BR", "Português (Brasil)")},
            { "pt-PT", new("pt-PT", "Português (Portugal)")},
            { "ro", new("ro", "Română")},
            { "ru", new("ru", "Русский")},
            { "sk", new("sk", "Slovenčina")},
            { "sl", new("sl", "Slovenščina")},
            { "sr", new("sr", "Srpski")},
            { "sv", new("sv", "Svenska")},
            { "th", new("th", "ภาษาไทย")},
            { "tr", new("tr", "Türkçe")},
            { "uk", new("uk", "Українська")},
            { "zh-TW", new("zh-TW", "繁體中文")},
            { "zh-HK", new("zh-TW", "繁體中文")},
            { "zh-Hans-HK", new("zh-TW", "繁體中文")},
            { "zh-MO", new("zh-TW", "繁體中文")},
            { "zh-CHT", new("zh-TW", "繁體中文")},
            { "zh-CN", new("zh-CN", "简体中文")},
            { "chinese(simplified", new("zh-CN", "简体中文")},
            { "zh-SG", new("zh-CN", "简体中文")},
            { "zh-CHS", new("zh-CN", "简体中文")},
        };

        /// <summary>
        /// Finds the LocalizedContent property whose name matches the key, ignoring case, and
        /// returns its text in the current language. Example: "TOOLNAME" matches ToolName and
        /// returns the ToolName entry of the active language block. A key matching no property
        /// comes back unchanged. A null key throws at ToLowerInvariant.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties with no binding flags returns only public properties, so the private
            // Localize property can never be matched. The eleven public text properties are the
            // lookup space.
            foreach (var prop in Localized.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // GetValue runs the property getter. If the active language is not a key in
                    // the content table, the getter's KeyNotFoundException arrives wrapped in a
                    // TargetInvocationException.
                    return prop?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            // Returning the key itself lets a caller show the raw key when no property matches.
            return key;
        }

        /// <summary>
        /// Same matching rules as GetLocalizedString, but applied to the Invariant table, so the
        /// text always comes from the English block.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var prop in Invariant.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Only a property whose value is null falls back to the key here; getter
                    // failures propagate instead.
                    return prop?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// A string table for one language at a time. The language is chosen by the Language of the
        /// ILocalizeContext given at construction, or English for the parameterless constructor.
        /// Every text property looks up content[language][key] on each read and caches nothing, so
        /// a context whose language changes is followed at once.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Fixed context used by the parameterless constructor so that reads resolve to the
            /// English block.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                /// <summary>
                /// Always reports left-to-right.
                /// </summary>
                public bool IsRTL { get => false; }
                /// <summary>
                /// The getter always yields "English", which is the outer key of the English block
                /// in the content table.
                /// </summary>
                public string Language { get => "English"; set => Language = value; }
                /// <summary>
                /// The accessors discard every handler, so subscribers to LanguageChanged are never
                /// called.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }


            /// <summary>
            /// Private, so the reflection in GetLocalizedString and GetInvariantString does not
            /// treat it as a text key.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Keeps the given context; the content getters read its Language on every property
            /// access.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                this.Localize = localize;
            }

            /// <summary>
            /// Selects the fixed English context for invariant lookups.
            /// </summary>
            public LocalizedContent()
            {
                this.Localize = new InvariantContext();
            }

            /// <summary>
            /// Outer keys are the display names from SupportedLanguages; inner keys are the text
            /// identifiers the properties below read. Every block needs all eleven inner keys, or
            /// the matching property throws for that language. The "Castelán galego", "Euskara
            /// gaztelania" and "Català castellà" blocks carry the same text as "Español", so a
            /// change to the Spanish wording needs to be repeated in all four.
            /// </summary>
            readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                {
                    "English", new ()
                    {
                    { "Description", "The Media Stress tool runs for ten minutes. During that time, the tool will play mutliple videos in a loop to exercise video playback capabilities. This tool uses the Windows Media Player library to perform audio-video playback." },
                            {"description1","This stressor is used to evaluate audio/video playback."},
            {"description2","The stressor plays multiple videos streams simultaneously."},
            {"description3","Use the + and - keys to increase/decrease the number of video streams."},
            {"helpduration","Length of time (in seconds) that the media stress test will run."},
            {"helpnumberwindows","Number of Media Player windows created when the test starts."},
            {"Instructions","To create multiple Media Player windows, users can use the + and – keys on the keyboard or use the sliding bar in the lower right area of the window to control the number of Windows Media Player displayed in the window."},
            {"ToolName","Media Stress tool"},
            {"Description_168","The Media Stress tool runs for ten minutes. During that time, the tool will play mutliple videos in a loop to exercise video playback capabilities. This tool uses the Windows Media Player library to perform audio-video playback."},
            {"Description_200","The Media Stress tool will create a number of media player windows to perform video playback. This tool uses the Windows Media Player library to perform audio-video playback. The volume can be controlled by the slider at the bottom left. Selecting the button on the left side of the volume slider can mute or unmute the volume."},
            {"Cancel","Cancel"},
                    }
                },
        {
                    "العربية", new ()
                    {
                    { "Description", "تعمل أداة Media Stress لمدة عشر دقائق. وخلال ذلك الوقت، ستقوم الأداة بتشغيل مقاطع فيديو متعددة في حلقة للتدرب على إمكانات تشغيل الفيديو. وهذه الأداة تستخدم مكتبة Windows Media Player لتشغيل الصوت والفيديو." },
                            {"description1","يستخدم هذا الزر الضاغط لتقييم تشغيل الصوت/الفيديو."},
            {"description2","كما يشغل الزر الضاغط العديد من مقاطع الفيديو في وقت واحد."},
            {"description3","استخدم مفتاحي + و - لزيادة/تقليل عدد عمليات بث الفيديو."},
            {"helpduration","طول الوقت (بالثواني) الذي سيجري فيه اختبار ضغط الوسائط."},
            {"helpnumberwindows","عدد نوافذ Media Player التي تم إنشاؤها عند بدء الاختبار."},
            {"Instructions","لإنشاء العديد من نوافذ Media Player، يمكن للمستخدمين استخدام المفتاحين + و – على لوحة المفاتيح أو استخدام شريط التمرير في المنطقة السفلية اليمنى من النافذة للتحكم في عدد نوافذ Windows Media Player المعروضة في النافذة."},
            {"ToolName","أداة Media Stress"},
            {"Description_168","تعمل أداة Media Stress لمدة عشر دقائق. وخلال ذلك الوقت، ستقوم الأداة بتشغيل مقاطع فيديو متعددة في حلقة للتدرب على إمكانات تشغيل الفيديو. وهذه الأداة تستخدم مكتبة Windows Media Player لتشغيل الصوت والفيديو."},
            {"Description_200","ستنشئ أداة Media Stress عددًا من نوافذ مشغل الوسائط لتشغيل الفيديو. وهذه الأداة تستخدم مكتبة Windows Media Player لتشغيل الصوت والفيديو. ويمكن التحكم في مستوى الصوت عن طريق شريط التمرير الموجود بالجزء السفلي الأيسر. يؤدي تحديد الزر الموجود على الجانب الأيسر لشريط تمرير مستوى الصوت إلى كتم الصوت أو إلغاء كتمه."},
            {"Cancel","إلغاء"},
                    }
                },
        {
                    "български", new ()
                    {
                    { "Description", "Инструментът Media Stress работи в продължение на десет минути. През това време инструментът ще възпроизвежда поредица видеоклипове един след друг, за да изпробва различни възможности за възпроизвеждане на видео. Този инструмент използва библиотеката на Windows Media Player за възпроизвеждане на аудио и видео." },
                            {"description1","Този стресов инструмент се използва за оценка на възпроизвеждането на аудио/видео."},
            {"description2","Стресовият инструмент възпроизвежда няколко видео потока едновременно."},
            {"description3","Използвайте клавишите + и -, за да увеличите/намалите броя видеопотоци."},
            {"helpduration","Продължителност (в секунди) на мултимедийния стрес тест."},
            {"helpnumberwindows","Брой прозорци на Media Player, които ще се създадат при стартиране на теста."},
            {"Instructions","За да създадат множество прозорци на Media Player, потребителите могат да използват клавишите + и – на клавиатурата или да използват плъзгача в долната дясна зона на прозореца, за да контролират броя прозорци на Windows Media Player."},
            {"ToolName","Инструмент за мултимедийно натоварване"},
            {"Description_168","Инструментът Media Stress работи в продължение на десет минути. През това време инструментът ще възпроизвежда поредица видеоклипове един след друг, за да изпробва различни възможности за възпроизвеждане на видео. Този инструмент използва библиотеката на Windows Media Player за възпроизвеждане на аудио и видео."},
            {"Description_200","Инструментът за мултимедийно натоварване ще създаде определен прозорец прозорци на мултимедиен плейър, за да се изпълни възпроизвеждане на видео. Този инструмент използва библиотеката на Windows Media Player за възпроизвеждане на аудио и видео. Можете да управлявате силата на звука от плъзгача в долния ляв ъгъл. Натискането на бутона от лявата страна на плъзгача за силата на звука може да спре или пусне звука."},
            {"Cancel","Отказ"},
                    }
                },
        {
                    "Čeština", new ()
                    {
                    { "Description", "Nástroj Media Stress poběží deset minut. Během této doby nástroj přehraje několik videí ve smyčce, aby vyzkoušel možnosti přehrávání videa. Tento nástroj používá knihovnu Windows Media Player k přehrávání zvuku nebo videa." },
                            {"description1","Tento zátěžový faktor se používá k vyhodnocení přehrávání zvuku/videa."},
            {"description2","Zátěžový faktor přehraje několik video streamů současně."},
            {"description3","Pomocí kláves „+“ a „-“ můžete zvýšit/snížit počet video streamů."},
            {"helpduration","Doba (v sekundách), jak dlouho poběží zátěžový test s využitím médií."},
            {"helpnumberwindows","Počet oken přehrávače médií vytvořených při zahájení testu."},
            {"Instructions","Další okna přehrávače médií mohou uživatelé vytvořit pomocí kláves „+“ a „-“ na klávesnici nebo pomocí posuvné lišty vpravo dole, a nastavit tak požadovaný počet aplikací Windows Media Player zobrazených v okně."},
            {"ToolName","Nástroj Media Stress"},
            {"Description_168","Nástroj Media Stress poběží deset minut. Během této doby nástroj přehraje několik videí ve smyčce, aby vyzkoušel možnosti přehrávání videa. Tento nástroj používá knihovnu Windows Media Player k přehrávání zvuku nebo videa."},
            {"Description_200","Nástroj Media Stress vytvoří několik oken s přehrávačem médií k přehrávání videa. Tento nástroj používá knihovnu Windows Media Player k přehrávání zvuku nebo videa. Hlasitost lze nastavit posuvníkem vlevo dole. Pomocí tlačítka na levé straně posuvníku hlasitosti můžete zvuk ztlumit nebo zrušit jeho ztlumení."},
            {"Cancel","Storno"},
                    }
                },
        {
                    "Dansk", new ()
                    {
                    { "Description", "Media Stress-værktøjet kører i ti minutter. I dette tidsrum afspiller værktøjet flere videoer i en sløjfe for at udføre videoafspilningsfunktioner. Dette værktøj anvender Windows Media Player-biblioteket til at gennemføre lyd- og videoafspilning." },
                            {"description1","Denne belastningstest bruges til at evaluere lyd-/videoafspilning."},
            {"description2","Belastningstesten afspiller flere videostreams samtidigt."},
            {"description3","Brug tasterne + og - til at øge/reducere antallet af videostreams."},
            {"helpduration","Tidsrum (i sekunder), som mediebelastningstesten skal køre."},
            {"helpnumberwindows","Antal oprettede Media Player-vinduer, når testen starter."},
            {"Instructions","Brugere kan oprette flere Media Player-vinduer ved at bruge tasterne + og - på tastaturet eller bruge skyderen nederst til højre i vinduet til at kontrollere antallet af Windows Media Player-forekomster, der vises i vinduet."},
            {"ToolName","Værktøjet Media Stress"},
            {"Description_168","Media Stress-værktøjet kører i ti minutter. I dette tidsrum afspiller værktøjet flere videoer i en sløjfe for at udføre videoafspilningsfunktioner. Dette værktøj anvender Windows Media Player-biblioteket til at gennemføre lyd- og videoafspilning."},
            {"Description_200","Værktøjet Media Stress opretter et antal medieafspillervinduer til at gennemføre videoafspilning. Dette værktøjer anvender Windows Media Player-biblioteket til at gennemføre lyd- og videoafspilning. Lydstyrken kan kontrolleres med skyderen nederst til venstre. Hvis du vælger knappen på venstre side af lydstyrkeskyderen, skiftes mellem lydløs og lyd."},
            {"Cancel","Annullér"},
                    }
                },
        {
                    "Deutsch", new ()
                    {
                    { "Description", "Die Ausführung des Tools für Medientests dauert zehn Minuten. In dieser Zeit spielt das Tool mehrere Videos in einer Schleife, um die Videowiedergabefunktionen zu testen. Dieses Tool verwendet für Audio-/Videowiedergaben die Windows Media Player Bibliothek." },
                            {"description1","Mit diesem Test wird die Audio-/Videowiedergabe bewertet."},
            {"description2","Beim Test werden mehrere Video-Streams gleichzeitig abgespielt."},
            {"description3","Verwenden Sie die Tasten + und - zum Erhöhen/Verringern der Anzahl von Video-Streams."},
            {"helpduration","Dauer (in Sekunden), für die der Medientest ausgeführt wird."},
            {"helpnumberwindows","Anzahl der Media Player-Fenster, die beim Start des Tests erstellt werden."},
            {"Instructions","Zum Erstellen mehrerer Media Player-Fenster kann der Benutzer die Tasten + und - auf der Tastatur verwenden. Er kann auch mit der Schiebeleiste unten rechts im Fenster die Anzahl der im Fenster angezeigten Windows Media Player steuern."},
            {"ToolName","Tool für Medientests"},
            {"Description_168","Die Ausführung des Tools für Medientests dauert zehn Minuten. In dieser Zeit spielt das Tool mehrere Videos in einer Schleife, um die Videowiedergabefunktionen zu testen. Dieses Tool verwendet für Audio-/Videowiedergaben die Windows Media Player Bibliothek."},
            {"Description_200","Das Tool für Medientests erstellt für die Videowiedergabe eine Reihe von Media Player-Fenstern. Dieses Tool verwendet für Audio-/Videowiedergaben die Windows Media Player-Bibliothek. Die Lautstärke kann mit dem Regler unten links gesteuert werden. Wenn Sie die Schaltfläche links vom Lautstärkeregler auswählen, können Sie den Ton ein- oder ausschalten."},
            {"Cancel","Abbrechen"},
                    }
                },
        {
                    "ελληνικά", new ()
                    {
                    { "Description", "Η εκτέλεση του εργαλείου ελέγχου αναπαραγωγής μέσων θα διαρκέσει δέκα λεπτά. Στο διάστημα αυτό, το εργαλείο θα αναπαραγάγει επαναλαμβανόμενα πολλαπλά βίντεο, για την άσκηση των δυνατοτήτων αναπαραγωγής βίντεο. Αυτό το εργαλείο χρησιμοποιεί τη βιβλιοθήκη του Windows Media Player για την αναπαραγωγή ήχου/εικόνας." },
                            {"description1","Αυτή η δοκιμή χρησιμοποιείται για την αξιολόγηση της αναπαραγωγής ήχου/εικόνας."},
            {"description2","Με τη δοκιμή γίνεται αναπαραγωγή πολλαπλών ροών βίντεο ταυτόχρονα."},
            {"description3","Χρησιμοποιήστε τα πλήκτρα + και - για να αυξήσετε/μειώσετε τον αριθμό των ροών βίντεο."},
            {"helpduration","Η χρονική διάρκεια (σε δευτερόλεπτα) της δοκιμή καταπόνησης μέσων."},
            {"helpnumberwindows","Ο αριθμός των παραθύρων Media Player που θα δημιουργηθούν όταν ξεκινήσει η δοκιμή."},
            {"Instructions","Για να δημιουργήσουν πολλαπλά παράθυρα Media Player, οι χρήστες μπορούν να χρησιμοποιήσουν τα πλήκτρα + και – στο πληκτρολόγιο ή τη γραμμή κύλισης στην κάτω δεξιά περιοχή του παραθύρου, για να ελέγξουν τον αριθμό των Windows Media Player που θα εμφανίζονται στο παράθυρο."},
            {"ToolName","Εργαλείο δοκιμής καταπόνησης μέσων"},
            {"Description_168","Η εκτέλεση του εργαλείου ελέγχου αναπαραγωγής μέσων θα διαρκέσει δέκα λεπτά. Στο διάστημα αυτό, το εργαλείο θα αναπαραγάγει επαναλαμβανόμενα πολλαπλά βίντεο, για την άσκηση των δυνατοτήτων αναπαραγωγής βίντεο. Αυτό το εργαλείο χρησιμοποιεί τη βιβλιοθήκη του Windows Media Player για την αναπαραγωγή ήχου/εικόνας."},
            {"Description_200","Το εργαλείο δοκιμής καταπόνησης μέσων θα δημιουργήσει μια σειρά από παράθυρα αναπαραγωγής μέσων για την αναπαραγωγή βίντεο. Αυτό το εργαλείο χρησιμοποιεί τη βιβλιοθήκη του Windows Media Player για την αναπαραγωγή ήχου/εικόνας. Μπορείτε να ελέγξετε την ένταση με το ρυθμιστικό που βρίσκεται κάτω αριστερά. Επιλέγοντας το κουμπί αριστερά από το ρυθμιστικό έντασης, μπορείτε να απενεργοποιήσετε ή να ενεργοποιήσετε τον ήχο."},
            {"Cancel","Άκυρο"},
                    }
                },
        {
                    "Español", new ()
                    {
                    { "Description", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                            {"description1","Este elemento de tensión se usa para evaluar la reproducción de audio/video."},
            {"description2","El elemento de tensión reproduce varias transmisiones de video simultáneamente."},
            {"description3","Use las teclas + y - para aumentar/reducir la cantidad de transmisiones de video."},
            {"helpduration","Duración (en segundos) en que se ejecutará la prueba de tensión de medios."},
            {"helpnumberwindows","Cantidad de ventanas del reproductor de medios creadas cuando se inicia la prueba."},
            {"Instructions","Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana."},
            {"ToolName","Herramienta Media Stress"},
            {"Description_168","La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video."},
            {"Description_200","La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio."},
            {"Cancel","Cancelar"},
                    }
                },
        {
                    "Castelán galego", new ()
                    {
                    { "Description", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                            {"description1","Este elemento de tensión se usa para evaluar la reproducción de audio/video."},
            {"description2","El elemento de tensión reproduce varias transmisiones de video simultáneamente."},
            {"description3","Use las teclas + y - para aumentar/reducir la cantidad de transmisiones de video."},
            {"helpduration","Duración (en segundos) en que se ejecutará la prueba de tensión de medios."},
            {"helpnumberwindows","Cantidad de ventanas del reproductor de medios creadas cuando se inicia la prueba."},
            {"Instructions","Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana."},
            {"ToolName","Herramienta Media Stress"},
            {"Description_168","La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video."},
            {"Description_200","La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio."},
            {"Cancel","Cancelar"},
                    }
                },
        {
                    "Euskara gaztelania", new ()
                    {
                    { "Description", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                            {"description1","Este elemento de tensión se usa para evaluar la reproducción de audio/video."},
            {"description2","El elemento de tensión reproduce varias transmisiones de video simultáneamente."},
            {"description3","Use las teclas + y - para aumentar/reducir la cantidad de transmisiones de video."},
            {"helpduration","Duración (en segundos) en que se ejecutará la prueba de tensión de medios."},
            {"helpnumberwindows","Cantidad de ventanas del reproductor de medios creadas cuando se inicia la prueba."},
            {"Instructions","Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana."},
            {"ToolName","Herramienta Media Stress"},
            {"Description_168","La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video."},
            {"Description_200","La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio."},
            {"Cancel","Cancelar"},
                    }
                },
        {
                    "Català castellà", new ()
                    {
                    { "Description", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                            {"description1","Este elemento de tensión se usa para evaluar la reproducción de audio/video."},
            {"description2","El elemento de tensión reproduce varias transmisiones de video simultáneamente."},
            {"description3","Use las teclas + y - para aumentar/reducir la cantidad de transmisiones de video."},
            {"helpduration","Duración (en segundos) en que se ejecutará la prueba de tensión de medios."},
            {"helpnumberwindows","Cantidad de ventanas del reproductor de medios creadas cuando se inicia la prueba."},
            {"Instructions","Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana."},
            {"ToolName","Herramienta Media Stress"},
            {"Description_168","La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video."},
            {"Description_200","La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio."},
            {"Cancel","Cancelar"},
                    }
                },
        {
                    "esti keel", new ()
                    {
                    { "Description", "Media Stressi tööriist käivitub kümneks minutiks. Selle aja jooksul esitab tööriist mitut videot järjest, et kontrollida video taasesitamise võimekust. See tööriist kasutab audio-video taasesitamiseks Windowsi meediamängija teeki." },
                            {"description1","Seda stressorit kasutatakse audio/video taasesituse hindamiseks."},
            {"description2","Stressor esitab mitu videovoogu üheaegselt."},
            {"description3","Videovoogude arvu suurendamiseks või vähendamiseks kasutage klahve + ja -."},
            {"helpduration","Ajavahemik (sekundites), millal Media Stress töötab."},
            {"helpnumberwindows","Testi alustamisel loodud meediamängija akende arv."},
            {"Instructions","Mitme meediamängija akna loomiseks võib kasutada klaviatuuril olevaid nuppe + ja – või liugriba akna alumises parempoolses nurgas, et valida akende arv, millele meediamängija kuvatakse."},
            {"ToolName","Media Stressi tööriist"},
            {"Description_168","Media Stressi tööriist käivitub kümneks minutiks. Selle aja jooksul esitab tööriist mitut videot järjest, et kontrollida video taasesitamise võimekust. See tööriist kasutab audio-video taasesitamiseks Windowsi meediamängija teeki."},
            {"Description_200","Media Stressi tööriist tekitab video taasesituse jaoks erinevaid meediamängija aknaid. See tööriist kasutab audio-video taasesitamiseks Windowsi meediamängija teeki. Helitugevust saab reguleerida all vasakul asuva liuguri abil. Heli vaigistamiseks või vaigistamise tühistamiseks vajutage liuguri vasakul pool olevale nupule."},
            {"Cancel","Tühista"},
                    }
                },
        {
                    "Suomi", new ()
                    {
                    { "Description", "Mediatoiston kuormitustyökalun toiminto kestää kymmenen minuuttia. Tänä aikana työkalu toistaa useita videoita peräkkäin testatakseen videotoisto-ominaisuuksia. Työkalu käyttää Windows Media Player -kirjastoa ääni- ja videotoistoon." },
                            {"description1","Tällä kuormitustestillä arvioidaan ääni- ja videotoistoa."},
            {"description2","Kuormitustesti suoratoistaa samanaikaisesti useita videoita."},
            {"description3","Suoratoistojen lukumäärää voidaan muuttaa plus- ja miinusnäppäimillä."},
            {"helpduration","Mediakuormitustestin toistoaika sekunteina."},
            {"helpnumberwindows","Testin alussa luotavien Media Player -ikkunoiden lukumäärä."},
            {"Instructions","Käyttäjät voivat muuttaa ikkunassa näkyvien Windows Media Player -ikkunoiden lukumäärää näppäimistön plus- ja miinusnäppäimillä tai ikkunan oikeassa alakulmassa näkyvällä liukusäätimellä."},
            {"ToolName","Mediakuormitus-työkalu"},
            {"Description_168","Mediatoiston kuormitustyökalun toiminto kestää kymmenen minuuttia. Tänä aikana työkalu toistaa useita videoita peräkkäin testatakseen videotoisto-ominaisuuksia. Työkalu käyttää Windows Media Player -kirjastoa ääni- ja videotoistoon."},
            {"Description_200","Mediakuormitus-työkalu luo useita mediasoitinikkunoita videotoistoa varten. Työkalu käyttää Windows Media Player -kirjastoa ääni- ja videotoistoon. Äänenvoimakkuutta säädetään vasemmassa alakulmassa näkyvällä säätimellä. Ääni voidaan mykistää tai mykistys poistaa äänenvoimakkuuden liukusäätimen vasemmalla puolella olevalla painikkeella."},
            {"Cancel","Peruuta"},
                    }
                },
        {
                    "Français", new ()
                    {
                    { "Description", "L'outil Media Stress s'exécute pendant dix minutes. Pendant cette période, l'outil lance plusieurs vidéos en boucle pour mettre à l'épreuve les fonctions de lecture de vidéos. Cet outil utilise la bibliothèque Windows Media Player pour effectuer la lecture audio-vidéo." },
                            {"description1","Ce déclencheur est utilisé pour évaluer la lecture audio/vidéo."},
            {"description2","Le déclencheur lit simultanément plusieurs flux de vidéos."},
            {"description3","Utilisez les touches + et - pour augmenter/diminuer le nombre de flux vidéo."},
            {"helpduration","Durée (en secondes) d'exécution du test de résistance du support."},
            {"helpnumberwindows","Nombre de fenêtres Media Player créées au démarrage du test."},
            {"Instructions","Pour créer plusieurs fenêtres Media Player, les utilisateurs peuvent utiliser les touches + et – du clavier ou utiliser la barre coulissante dans la zone inférieure droite de la fenêtre afin de contrôler le Windows Media Player affiché dans la fenêtre."},
            {"ToolName","Outil Media Stress"},
            {"Description_168","L'outil Media Stress s'exécute pendant dix minutes. Pendant cette période, l'outil lance plusieurs vidéos en boucle pour mettre à l'épreuve les fonctions de lecture de vidéos. Cet outil utilise la bibliothèque Windows Media Player pour effectuer la lecture audio-vidéo."},
            {"Description_200","L'outil Media Stress créera un certain nombre de fenêtres de lecteur multimédia pour effectuer la lecture vidéo. Cet outil utilise la bibliothèque Windows Media Player pour effectuer la lecture audio-vidéo. Le curseur situé en bas à gauche permet de contrôler le volume. En sélectionnant le bouton sur le côté gauche du curseur de volume, il est possible de désactiver ou de réactiver le volume."},
            {"Cancel","Annuler"},
                    }
                },
        {
                    "עברית", new ()
                    {
                    { "Description", "הכלי Media Stress פועל למשך 10 דקות. בזמן זה, הכלי יפעיל סרטוני וידאו מרובים בלולאה כדי להפעיל את יכולות הפעלת הווידאו. כלי זה משתמש בספרייה של נגן Windows Media Player לביצוע הפעלת שמע-וידאו." },
                            {"description1","מאמץ זה משמש להערכת הפעלת שמע/וידאו."},
            {"description2","המאמץ מפעיל מספר זרמי וידאו בו-זמנית."},
            {"description3","השתמש במקשים - ו-+ כדי להגדיל/להקטין את מספר זרמי הווידאו."},
            {"helpduration","משך הזמן (בשניות) שבדיקת מאמץ המדיה תפעל."},
            {"helpnumberwindows","מספר חלונות נגן המדיה שנוצרו כאשר הבדיקה מתחילה."},
            {"Instructions","כדי ליצור מספר חלונות של נגן מדיה, משתמשים יכולים להשתמש במקשים - ו-+ במקלדת או להשתמש בפס הגלילה באזור הימני התחתון של החלון כדי לשלוט במספר של נגני Windows Media Player המוצגים בחלון."},
            {"ToolName","הכלי Media Stress"},
            {"Description_168","הכלי Media Stress פועל למשך 10 דקות. בזמן זה, הכלי יפעיל סרטוני וידאו מרובים בלולאה כדי להפעיל את יכולות הפעלת הווידאו. כלי זה משתמש בספרייה של נגן Windows Media Player לביצוע הפעלת שמע-וידאו."},
            {"Description_200","הכלי Media Stress ייצור מספר חלונות של נגן מדיה לביצוע הפעלת וידאו. כלי זה משתמש בספרייה של נגן Windows Media Player לביצוע הפעלת שמע-וידאו. ניתן לשלוט בעוצמת הקול באמצעות המחוון בחלק השמאלי התחתון. בחירה בלחצן זה בצד השמאלי של מחוון עוצמת הקול יכולה להשתיק או לבטל את השתקת עוצמת הקול."},
            {"Cancel","ביטול"},
                    }
                },
        {
                    "Hrvatski", new ()
                    {
                    { "Description", "Alat za analizu opterećenja medijima izvodi se deset minuta. Tijekom tog vremena alat reproducira više videozapisa u petlji da bi testirao mogućnosti reprodukcije videozapisa. Da bi se tim alatom reproducirao audiovizualni sadržaj, koristi se biblioteka programa Windows Media Player." },
                            {"description1","Taj se alat za mjerenje opterećenja koristi za vrednovanje audiovizualne reprodukcije."},
            {"description2","Alat za mjerenje opterećenja reproducira više videoprijenosa istovremeno."},
            {"description3","Pomoću tipki + i – povećajte odnosno smanjite broj videoprijenosa."},
            {"helpduration","Trajanje (u sekundama) testa opterećenja medijima."},
            {"helpnumberwindows","Broj prozora programa Media Player koji se stvore kad počne test."},
            {"Instructions","Da bi stvorili više prozora programa Media Player, korisnici mogu upotrijebiti tipke + i – na tipkovnici, a brojem alata za reprodukciju Windows Media Player koji se prikazuju u prozoru mogu upravljati i pomoću klizača u donjem desnom dijelu prozora."},
            {"ToolName","Alat za mjerenje opterećenja medijima"},
            {"Description_168","Alat za analizu opterećenja medijima izvodi se deset minuta. Tijekom tog vremena alat reproducira više videozapisa u petlji da bi testirao mogućnosti reprodukcije videozapisa. Da bi se tim alatom reproducirao audiovizualni sadržaj, koristi se biblioteka programa Windows Media Player."},
            {"Description_200","Alat za mjerenje opterećenja medijima stvorit će niz prozora za reprodukciju medija da bi se izvršila reprodukcija videozapisa. Za reprodukciju audiovizualnog sadržaja taj alat koristi biblioteku programa Windows Media Player. Glasnoćom se može upravljati pomoću klizača pri dnu s lijeve strane. Odabirom gumba na lijevoj strani klizača glasnoće može se isključiti i ponovno uključiti zvuk."},
            {"Cancel","Odustani"},
                    }
                },
        {
                    "Magyar", new ()
                    {
                    { "Description", "A Media Stress eszköz tíz percig fut. Ennek során az eszköz különböző videókat játszik le ismétlődően a videólejátszási képességek teszteléséhez. Ez az eszköz a Windows Media Player könyvtárát használja a hang- és videólejátszáshoz." },
                            {"description1","Ez a stresszor a hang-/videólejátszás kiértékelésére szolgál."},
            {"description2","A stresszor számos videóstreamet játszik le egyidejűleg."},
            {"description3","A videóstreamek számának növeléséhez vagy csökkentéséhez használja a + és a - billentyűket."},
            {"helpduration","Az média stressztesztjének futtatásának ideje (másodpercben)."},
            {"helpnumberwindows","A teszt elindításakor létrehozott Media Player-ablakok száma."},
            {"Instructions","A felhasználók a billentyűzeten található + és - billentyűk segítségével több Media Player-ablakot hozhatnak létre, illetve az ablak jobb alsó részén található csúszka segítségével is szabályozhatják az ablakban megjelenített Windows Media Player-példányok számát."},
            {"ToolName","Media Stress eszköz"},
            {"Description_168","A Media Stress eszköz tíz percig fut. Ennek során az eszköz különböző videókat játszik le ismétlődően a videólejátszási képességek teszteléséhez. Ez az eszköz a Windows Media Player könyvtárát használja a hang- és videólejátszáshoz."},
            {"Description_200","A Media Stress eszköz több médialejátszó ablakot hoz létre videók lejátszásához. Ez az eszköz a Windows Media Player könyvtárát használja a hang- és videólejátszáshoz. A hangerő a bal alsó sarokban található csúszka segítségével szabályozható. A hangerőcsúszka bal oldalán található gombbal elnémíthatja a hangot vagy kikapcsolhatja az némítást."},
            {"Cancel","Mégse"},
                    }
                },
        {
                    "Bahasa Indo", new ()
                    {
                    { "Description", "Alat Tekanan Media berjalan selama sepuluh menit. Selama itu, alat ini akan memutar beberapa video dalam satu putaran untuk melatih kemampuan pemutaran video. Alat ini menggunakan pustaka Pemutar Media Windows untuk menjalankan pemutaran audio-video." },
                            {"description1","Stresor ini digunakan untuk mengevaluasi pemutaran audio/video."},
            {"description2","Stresor memutar beberapa streaming video secara bersamaan."},
            {"description3","Gunakan tombol + dan - untuk menambah/mengurangi jumlah streaming video."},
            {"helpduration","Durasi waktu (dalam detik) tekanan media akan dijalankan."},
            {"helpnumberwindows","Jumlah jendela Pemutar Media yang dibuat saat pengujian dimulai."},
            {"Instructions","Untuk membuat beberapa jendela Pemutar Media, pengguna dapat menggunakan tombol + dan - pada keyboard atau menggunakan bilah penggeser di area kanan bawah jendela untuk mengontrol jumlah Pemutar Media Windows yang ditampilkan di jendela."},
            {"ToolName","Alat Tekanan Media"},
            {"Description_168","Alat Tekanan Media berjalan selama sepuluh menit. Selama itu, alat ini akan memutar beberapa video dalam satu putaran untuk melatih kemampuan pemutaran video. Alat ini menggunakan pustaka Pemutar Media Windows untuk menjalankan pemutaran audio-video."},
            {"Description_200","Alat Tekanan Media akan membuat sejumlah jendela pemutar media menjalankan pemutaran video. Alat ini menggunakan pustaka Pemutar Media Windows untuk menjalankan pemutaran audio-video. Volume dapat dikontrol oleh slider di bagian kiri bawah. Memilih tombol di sisi kiri slider volume dapat membisukan atau menyalakan volume."},
            {"Cancel","Batal"},
                    }
                },
        {
                    "Italiano", new ()
                    {
                    { "Description", "Lo strumento Sollecitazione supporti viene eseguito per dieci minuti. In quel periodo, lo strumento riproduce molteplici video a ciclo continuo per mettere alla prova le funzionalità di riproduzione di video. Questo strumento utilizza il Catalogo multimediale di Windows Media Player per la riproduzione audio-video." },
                            {"description1","Questo test di stress viene utilizzato per valutare la riproduzione audio/video."},
            {"description2","Nel test di stress vengono riprodotti più flussi video simultaneamente."},
            {"description3","Utilizzare i tasti + e - per aumentare/ridurre il numero di flussi video."},
            {"helpduration","Durata (in secondi) del test di stress multimediale."},
            {"helpnumberwindows","Numero di finestre Media Player create all'inizio del test."},
            {"Instructions","Per creare più finestre Media Player, gli utenti possono utilizzare i tasti + e – sulla tastiera oppure utilizzare la barra di scorrimento nell'area in basso a destra della finestra per controllare il numero di Windows Media Player visualizzati nella finestra."},
            {"ToolName","Strumento Media Stress"},
            {"Description_168","Lo strumento Sollecitazione supporti viene eseguito per dieci minuti. In quel periodo, lo strumento riproduce molteplici video a ciclo continuo per mettere alla prova le funzionalità di riproduzione di video. Questo strumento utilizza il Catalogo multimediale di Windows Media Player per la riproduzione audio-video."},
            {"Description_200","Lo strumento Media Stress creerà alcune finestre con lettore multimediale per effettuare la riproduzione video. Questo strumento utilizza il Catalogo multimediale di Windows Media Player per la riproduzione audio-video. Il volume può essere regolato dal dispositivo di scorrimento in basso a sinistra. Selezionando il pulsante sul lato sinistro del dispositivo di scorrimento del volume, è possibile attivare o disattivare l'audio."},
            {"Cancel","Annulla"},
                    }
                },
        {
                    "日本語", new ()
                    {
                    { "Description", "[メディア ストレス]ツールが10分間実行されます。その間、このツールは複数の動画をループで再生し、動画再生機能を実行します。このツールは、音声およびビデオの再生を実行するために[Windows Media Player]のライブラリを使用します。" },
                            {"description1","このストレス ツールは、音声およびビデオの再生を検証するために使用します。"},
            {"description2","このストレス ツールは、複数のビデオ ストリーミングを同時に再生します。"},
            {"description3","[＋]キーおよび[－]キーを使用して、ビデオ ストリーミングの数を増やしたり減らしたりできます。"},
            {"helpduration","メディアのストレス テストの実行時間（秒数）。"},
            {"helpnumberwindows","テスト開始時の[Media Player]のウィンドウ数。"},
            {"Instructions","[Media Player]のウィンドウを複数作成するには、キーボードの[＋]キーおよび[－]キーを使用するか、ウィンドウの右下部にあるスライド バーを使用して、[Windows Media Player]を表示するウィンドウの数を調整します。"},
            {"ToolName","[メディア ストレス]ツール"},
            {"Description_168","[メディア ストレス]ツールが10分間実行されます。その間、このツールは複数の動画をループで再生し、動画再生機能を実行します。このツールは、音声およびビデオの再生を実行するために[Windows Media Player]のライブラリを使用します。"},
            {"Description_200","[メディア ストレス]ツールは、[Media Player]がビデオの再生を実行するためのウィンドウを多数作成します。このツールは、音声およびビデオの再生を実行するために[Windows Media Player]のライブラリを使用します。ボリュームは左下部にあるスライダーで調整できます。ボリューム スライダーの左側にあるボタンを選択すると、ミュートまたはミュート解除できます。"},
            {"Cancel","キャンセル"},
                    }
                },
        {
                    "한국어", new ()
                    {
                    { "Description", "Media Stress 툴은 10분 동안 실행됩니다. 해당 기간에 툴은 비디오 재생 기능을 연습하기 위해 반복해서 여러 비디오를 재생합니다. 이 툴은 Windows Media Player 라이브러리를 사용하여 오디오-비디오 재생을 수행합니다." },
                            {"description1","이 스트레서는 오디오/비디오 재생을 평가하는 데 사용됩니다."},
            {"description2","스트레서는 여러 비디오 스트림을 동시에 재생합니다."},
            {"description3","+ 및 - 키를 사용하여 비디오 스트림 횟수를 늘리거나 줄입니다."},
            {"helpduration","미디어 스트레스 테스트를 실행할 시간(초)입니다."},
            {"helpnumberwindows","테스트를 시작할 때 생성된 미디어 플레이어 창의 개수입니다."},
            {"Instructions","여러 개의 미디어 플레이어 창을 만들려면 사용자가 키보드의 + 및 – 키를 사용하거나 창의 오른쪽 아래 영역에 있는 슬라이딩 막대를 사용하여 창에 표시되는 Windows Media Player 수를 제어할 수 있습니다."},
            {"ToolName","미디어 스트레스 도구"},
            {"Description_168","Media Stress 툴은 10분 동안 실행됩니다. 해당 기간에 툴은 비디오 재생 기능을 연습하기 위해 반복해서 여러 비디오를 재생합니다. 이 툴은 Windows Media Player 라이브러리를 사용하여 오디오-비디오 재생을 수행합니다."},
            {"Description_200","미디어 스트레스 도구는 비디오 재생을 수행하기 위해 여러 미디어 플레이어 창을 만듭니다. 이 도구는 Windows Media Player 라이브러리를 사용하여 오디오-비디오 재생을 수행합니다. 볼륨은 왼쪽 하단에 있는 슬라이더로 제어할 수 있습니다. 볼륨 슬라이더 왼쪽에 있는 버튼을 선택하면 볼륨을 음소거하거나 음소거를 해제할 수 있습니다."},
            {"Cancel","취소"},
                    }
                },
        {
                    "Lietuvių kalba", new ()
                    {
                    { "Description", "„Media Stress“ įrankis veikia dešimt minučių. Tuo metu įrankis paleidžia įvairius vaizdo įrašus groti nenutrūkstamai, kad patikrintų vaizdo atkūrimo galimybes. Šis įrankis atkurdamas garso ir vaizdo įrašus naudoja „Windows Media Player“ biblioteką." },
                            {"description1","Šis stresorius naudojamas siekiant įvertinti garso ar vaizdo įrašo atkūrimą."},
            {"description2","Stresorius vienu metu atkuria kelias vaizdo transliacijas."},
            {"description3","Naudodami klavišus + ir – galite padidinti arba sumažinti vaizdo transliacijų skaičių."},
            {"helpduration","Laikas (sekundėmis), kiek užtruks medijos nepalankiausiomis sąlygomis testas."},
            {"helpnumberwindows","Testui prasidėjus „Media Player“ atidarytų langų skaičius."},
            {"Instructions","Norėdami atidaryti daug „Media Player“ langų, naudotojai gali naudoti + ir – klavišus arba slenkamąją juostą lango apačioje dešinėje ir tokiu būdu reguliuoti lange rodomų „Windows Media Player“ langų skaičių."},
            {"ToolName","„Media Stress“ įrankis"},
            {"Description_168","„Media Stress“ įrankis veikia dešimt minučių. Tuo metu įrankis paleidžia įvairius vaizdo įrašus groti nenutrūkstamai, kad patikrintų vaizdo atkūrimo galimybes. Šis įrankis atkurdamas garso ir vaizdo įrašus naudoja „Windows Media Player“ biblioteką."},
            {"Description_200","Įrankis „Media Stress“ sukurs keletą medijos leistuvės langų, kad paleistų vaizdo įrašo peržiūrą. Šis įrankis atkurdamas garso ir vaizdo įrašus naudoja „Windows Media Player“ biblioteką. Garsumą galima reguliuoti šliaužikliu kairiajame apatiniame kampe. Garsumo šliaužiklį pastūmus į kairiąją pusę galima išjungti arba įjungti garsą."},
            {"Cancel","Atšaukti"},
                    }
                },
        {
                    "Latviešu valoda", new ()
                    {
                    { "Description", "Multivides noturības rīks darbojas desmit minūtes. Šajā laikā rīks atkārtoti atskaņo vairākus video, lai pārbaudītu video atskaņošanas iespējas. Šis rīks izmanto Windows Media Player bibliotēku, lai veiktu audio-video atskaņošanu." },
                            {"description1","Šo stresoru izmanto, lai novērtētu audio/video atskaņošanu."},
            {"description2","Stresors vienlaikus atskaņo vairākas video straumes."},
            {"description3","Izmantojiet taustiņus “+” un “-“, lai palielinātu vai samazinātu video straumju skaitu."},
            {"helpduration","Laika ilgums (sekundēs), kad tiks veikts multivides stresa tests."},
            {"helpnumberwindows","Testa sākumā izveidoto Media Player logu skaits."},
            {"Instructions","Lai izveidotu vairākus Media Player logus, lietotāji var izmantot tastatūras taustiņus “+” un “-“ vai bīdāmo joslu loga apakšējā labajā zonā, lai kontrolētu logā parādītā Windows Media Player skaitu."},
            {"ToolName","Rīks “Media Stress”"},
            {"Description_168","Multivides noturības rīks darbojas desmit minūtes. Šajā laikā rīks atkārtoti atskaņo vairākus video, lai pārbaudītu video atskaņošanas iespējas. Šis rīks izmanto Windows Media Player bibliotēku, lai veiktu audio-video atskaņošanu."},
            {"Description_200","Rīks “Media Stress” izveidos vairākus multivides atskaņotāju logus, lai veiktu video atskaņošanu. Šis rīks izmanto Windows Media Player bibliotēku, lai veiktu audio-video atskaņošanu. Skaļumu var kontrolēt ar slīdni apakšējā kreisajā stūrī. Atlasot pogu skaļuma slīdņa kreisajā pusē, skaņu var izslēgt vai ieslēgt."},
            {"Cancel","Atcelt"},
                    }
                },
        {
                    "Nederlands", new ()
                    {
                    { "Description", "Het hulpprogramma Media Stress is tien minuten actief. Gedurende die tijd speelt het hulpprogramma meerdere video's af in een lus om de video-afspeelmogelijkheden te oefenen. Dit hulpprogramma maakt gebruik van de Windows Media Player-bibliotheek voor het afspelen van audio en video." },
                            {"description1","Deze stresstest wordt gebruikt om het afspelen van audio en video te evalueren."},
            {"description2","Tijdens de stresstest worden meerdere videostreams tegelijk afgespeeld."},
            {"description3","Gebruik de toetsen + en – om het aantal videostreams te verhogen/verlagen."},
            {"helpduration","De tijd (in seconden) dat de stresstest wordt uitgevoerd."},
            {"helpnumberwindows","Het aantal Media Player-vensters dat wordt geopend voor de test."},
            {"Instructions","Als u meerdere Media Player-vensters wilt openen, gebruikt u de toetsen + en – op het toetsenbord of de schuifbalk rechtsonder in het venster om het aantal Windows Media Player-vensters te bepalen dat wordt weergegeven in het venster."},
            {"ToolName","Media Stress hulpprogramma"},
            {"Description_168","Het hulpprogramma Media Stress is tien minuten actief. Gedurende die tijd speelt het hulpprogramma meerdere video's af in een lus om de video-afspeelmogelijkheden te oefenen. Dit hulpprogramma maakt gebruik van de Windows Media Player-bibliotheek voor het afspelen van audio en video."},
            {"Description_200","Met het hulpprogramma Media Stress wordt een aantal Media Player-vensters geopend voor het afspelen van video's. Dit hulpprogramma maakt gebruik van de Windows Media Player-bibliotheek voor het afspelen van audio en video. Het volume kan worden geregeld met de schuifregelaar linksonder. Met de knop aan de linkerkant van de schuifregelaar kunt u het geluid in- of uitschakelen."},
            {"Cancel","Annuleren"},
                    }
                },
        {
                    "Norsk", new ()
                    {
                    { "Description", "Media Stress-verktøyet kjører i ti minutter. I løpet av den tiden kjører verktøyet flere videoer i en løkke for å teste ut funksjoner for videoavspilling. Dette verktøyet bruker Windows Media Player-biblioteket til å utføre lyd- og videoavspilling." },
                            {"description1","Denne stresstesten brukes til å evaluere lyd-/videoavspilling."},
            {"description2","Stresstesten spiller av flere videostrømmer samtidig."},
            {"description3","Bruk +- og –-tastene til å øke/minke antallet videostrømmer."},
            {"helpduration","Tidsperioden (i sekunder) som mediestresstesten kjører i."},
            {"helpnumberwindows","Antallet Media Player-vinduer opprettet når testen starter."},
            {"Instructions","For å opprette flere Media Player-vinduer, kan brukere benytte +- og –-tastene på tastaturet eller bruke glidebryteren i vinduområdet nederst til høyre, for å kontrollere antallet Windows Media Player-avspillinger som vises i vinduet."},
            {"ToolName","Media Stress-verktøy"},
            {"Description_168","Media Stress-verktøyet kjører i ti minutter. I løpet av den tiden kjører verktøyet flere videoer i en løkke for å teste ut funksjoner for videoavspilling. Dette verktøyet bruker Windows Media Player-biblioteket til å utføre lyd- og videoavspilling."},
            {"Description_200","Media Stress-verktøyet oppretter et antall medieavspiller-vinduer for å utføre videoavspilling. Dette verktøyet bruker Windows Media Player-biblioteket til å utføre lyd- og video-avspilling. Du kan styre volumet med glidebryteren nederst til venstre. Ved å velge knappen på venstre side av volumglidebryteren kan du dempe eller oppheve dempingen av volumet."},
            {"Cancel","Avbryt"},
                    }
                },
        {
                    "Polski", new ()
                    {
                    { "Description", "Narzędzie Media Stress działa przez dziesięć minut. W tym czasie narzędzie będzie odtwarzać wiele filmów w pętli, aby wykorzystać możliwości odtwarzania wideo. To narzędzie wykorzystuje bibliotekę Windows Media Player do odtwarzania plików audio oraz wideo." },
                            {"description1","Ten wskaźnik przeciążenia jest używany do oceny odtwarzania plików audio lub wideo."},
            {"description2","Wskaźnik obciążenia odtwarza wiele transmisji wideo jednocześnie."},
            {"description3","Użyj klawiszy + i -, aby zwiększyć/zmniejszyć liczbę transmisji wideo."},
            {"helpduration","Czas (w sekundach), przez który będzie przeprowadzany test przeciążeniowy nośnika."},
            {"helpnumberwindows","Liczba okien odtwarzacza multimediów utworzonych po rozpoczęciu testu."},
            {"Instructions","Aby utworzyć wiele okien programu Windows Media Player, użytkownicy mogą użyć klawiszy + i - na klawiaturze lub suwaka w prawym dolnym rogu okna, aby kontrolować liczbę okien wyświetlanych w tym programie."},
            {"ToolName","Narzędzie przeciążeniowe mediów"},
            {"Description_168","Narzędzie Media Stress działa przez dziesięć minut. W tym czasie narzędzie będzie odtwarzać wiele filmów w pętli, aby wykorzystać możliwości odtwarzania wideo. To narzędzie wykorzystuje bibliotekę Windows Media Player do odtwarzania plików audio oraz wideo."},
            {"Description_200","Narzędzie przeciążeniowe mediów utworzy kilka okien odtwarzacza multimedialnego do odtwarzania wideo. To narzędzie wykorzystuje bibliotekę Windows Media Player do odtwarzania plików audio oraz wideo. Głośność można regulować za pomocą suwaka w lewym dolnym rogu. Naciskając przycisk po lewej stronie suwaka głośności, można wyciszyć lub wyłączyć wyciszenie."},
            {"Cancel","Anuluj"},
                    }
                },
        {
                    "Português (Brasil)", new ()
                    {
                    { "Description", "A ferramenta Media Stress é executada por dez minutos. Durante esse tempo, a ferramenta reproduzirá vários vídeos em loop para exercitar os recursos de reprodução de vídeo. Essa ferramenta usa a biblioteca do Windows Media Player para executar a reprodução de vídeo e áudio." },
                            {"description1","O teste de estresse é usado para avaliar a reprodução de vídeo/áudio."},
            {"description2","O teste de estresse reproduz múltiplos fluxos de vídeo simultaneamente."},
            {"description3","Use as teclas + e - para aumentar/diminuir o número de fluxos de vídeo."},
            {"helpduration","Duração do tempo (em segundos) que o teste de estresse de mídia será executado."},
            {"helpnumberwindows","Número de janelas do Media Player criadas quando o teste começa."},
            {"Instructions","Para criar múltiplas janelas do Media Player, os usuários podem usar as teclas + e - do teclado ou a barra deslizante no canto inferior direito da janela, para controlar o número de Windows Media Player exibido na janela."},
            {"ToolName","Ferramenta Estresse de mídia"},
            {"Description_168","A ferramenta Media Stress é executada por dez minutos. Durante esse tempo, a ferramenta reproduzirá vários vídeos em loop para exercitar os recursos de reprodução de vídeo. Essa ferramenta usa a biblioteca do Windows Media Player para executar a reprodução de vídeo e áudio."},
            {"Description_200","A ferramenta Estresse de mídia irá criar algumas janelas de reprodução de mídia para executar a reprodução de vídeo. Essa ferramentas usa a biblioteca do Windows Media Player para executar a reprodução de vídeo e áudio. O volume pode ser controlado pelo controle deslizante no canto inferior esquerdo. Selecionar o botão à esquerda do controle deslizante de volume pode deixar o volume sem áudio ou com áudio."},
            {"Cancel","Cancelar"},
                    }
                },
        {
                    "Português (Portugal)", new ()
                    {
                    { "Description", "A ferramenta Media Stress é executada durante dez minutos. Durante esse tempo, a ferramenta irá reproduzir vários vídeos em ciclo para exercitar os recursos de reprodução de vídeos. Esta ferramenta recorre à biblioteca do Windows Media Player para realizar a reprodução audiovisual." },
                            {"description1","Este agente de stress é usado para avaliar a reprodução de áudio/vídeo."},
            {"description2","O agente de stress reproduz várias transmissões de vídeo em simultâneo."},
            {"description3","Utilize as teclas + e - para aumentar/diminuir o número de transmissões de vídeo."},
            {"helpduration","Período de tempo (em segundos) em que o teste de stress multimédia será executado."},
            {"helpnumberwindows","Número de janelas do Media Player criadas aquando do início do teste."},
            {"Instructions","Para criar múltiplas janelas do Media Player, os utilizadores podem usar as teclas + e – no teclado ou usar a barra deslizante na área inferior direita da janela para controlar o número de janelas do Windows Media Player que são mostradas."},
            {"ToolName","Ferramenta Media Stress"},
            {"Description_168","A ferramenta Media Stress é executada durante dez minutos. Durante esse tempo, a ferramenta irá reproduzir vários vídeos em ciclo para exercitar os recursos de reprodução de vídeos. Esta ferramenta recorre à biblioteca do Windows Media Player para realizar a reprodução audiovisual."},
            {"Description_200","A ferramenta Media Stress irá criar uma série de janelas do leitor multimédia para realizar a reprodução de vídeo. Esta ferramenta recorre à biblioteca do Windows Media Player para realizar a reprodução audiovisual. É possível controlar o volume através do cursor no lado inferior esquerdo. A seleção do botão no lado esquerdo do cursor do volume pode silenciar ou ativar o volume."},
            {"Cancel","Cancelar"},
                    }
                },
        {
                    "Română", new ()
                    {
                    { "Description", "Instrumentul Media Stress rulează timp de zece minute. În acest interval de timp, instrumentul va reda mai multe videoclipuri în buclă pentru a testa capabilitățile de redare video. Acest instrument folosește biblioteca Windows Media Player pentru redarea conținutului audio și video." },
                            {"description1","Stressor este folosit pentru a evalua redarea audio şi video."},
            {"description2","Stressor redă mai multe fluxuri video simultan."},
            {"description3","Utilizaţi tastele + şi - pentru a mări/micşora numărul de fluxuri video."},
            {"helpduration","Durata (în secunde) pe care va rula testul de stress media."},
            {"helpnumberwindows","Numărul de ferestre Media Player create la începutul testului."},
            {"Instructions","Pentru a crea mai multe ferestre Media Player, utilizatorii pot utiliza tastele + şi - de pe tastatură sau pot utiliza glisorul din partea dreaptă jos a ferestrei pentru a controla numărul de ferestre Windows Media Player afişate."},
            {"ToolName","Instrumentul Media Stress"},
            {"Description_168","Instrumentul Media Stress rulează timp de zece minute. În acest interval de timp, instrumentul va reda mai multe videoclipuri în buclă pentru a testa capabilitățile de redare video. Acest instrument folosește biblioteca Windows Media Player pentru redarea conținutului audio și video."},
            {"Description_200","Instrumentul Media Stress va crea un număr de ferestre de player media pentru redarea conţinutului video. Acest instrument foloseşte biblioteca Windows Media Player pentru redarea conţinutului audio şi video. Volumul poate fi controlat cu glisorul din stânga jos. Prin selectarea butonului din stânga glisorului se poate dezactiva sau activa sonorul."},
            {"Cancel","Anulare"},
                    }
                },
        {
                    "Русский", new ()
                    {
                    { "Description", "Инструмент Media Stress работает на протяжении десяти минут. В течение этого времени инструмент будет воспроизводить закольцованную серию роликов, чтобы проверить возможности воспроизведения видео. Инструмент использует библиотеку медиапроигрывателя Windows Media Player, чтобы воспроизводить аудио и видео." },
                            {"description1","Этот нагрузчик используется для оценки воспроизведения аудио и видео."},
            {"description2","Нагрузчик одновременно воспроизводит несколько потоков видеоданных."},
            {"description3","Чтобы увеличить или уменьшить количество одновременно воспроизводимых потоков видеоданных, воспользуйтесь кнопками “+” и “–”."},
            {"helpduration","Время (в секундах), в течение которого будет проводиться нагрузочный тест мультимедиа."},
            {"helpnumberwindows","Количество окон медиапроигрывателя Windows Media Player, открываемых в процессе тестирования."},
            {"Instructions","Чтобы открыть несколько окон медиапроигрывателя, можно воспользоваться кнопками “+” и “–” на клавиатуре или ползунком в нижней правой части окна управления количеством отображаемых окон Windows Media Player."},
            {"ToolName","Инструмент создания мультимедийной нагрузки"},
            {"Description_168","Инструмент Media Stress работает на протяжении десяти минут. В течение этого времени инструмент будет воспроизводить закольцованную серию роликов, чтобы проверить возможности воспроизведения видео. Инструмент использует библиотеку медиапроигрывателя Windows Media Player, чтобы воспроизводить аудио и видео."},
            {"Description_200","Инструмент создания мультимедийной нагрузки открывает несколько окон медиапроигрывателя для воспроизведения видео. Инструмент использует библиотеку медиапроигрывателя Windows Media Player, чтобы воспроизводить аудио и видео. Громкость можно регулировать с помощью ползунка в нижнем левом углу. Нажав кнопку слева от ползунка громкости, можно отключить или включить звук."},
            {"Cancel","Отмена"},
                    }
                },
        {
                    "Slovenčina", new ()
                    {
                    { "Description", "Nástroj Media Stress sa spustí na desať minút. Počas toho bude nástroj prehrávať viaceré videá v slučke, aby sa vykonali funkcie prehrávania videí. Nástroj používa na prehrávanie zvuku a videa knižnicu prehrávača Windows Media Player." },
                            {"description1","Tento záťažový test sa používa na vyhodnocovanie prehrávania zvuku a videa."},
            {"description2","Záťažový test prehráva viacero videostreamov súčasne."},
            {"description3","Pomocou klávesov + a – zvýšte alebo znížte počet videostreamov."},
            {"helpduration","Čas (v sekundách), počas ktorého bude prebiehať záťažový test média."},
            {"helpnumberwindows","Počet okien prehrávača Media Player vytvorených pri spustení testu."},
            {"Instructions","Ak chcú používatelia vytvoriť viacero okien prehrávača Media Player, pomocou klávesov + a – na klávesnici alebo posuvnej lišty v pravej dolnej časti okna môžu ovládať počet prehrávačov Windows Media Player zobrazených v okne."},
            {"ToolName","Nástroj Media Stress"},
            {"Description_168","Nástroj Media Stress sa spustí na desať minút. Počas toho bude nástroj prehrávať viaceré videá v slučke, aby sa vykonali funkcie prehrávania videí. Nástroj používa na prehrávanie zvuku a videa knižnicu prehrávača Windows Media Player."},
            {"Description_200","Nástroj Media Stress vytvorí niekoľko okien prehrávača médií na prehrávanie videa. Tento nástroj používa na prehrávanie zvuku a videa knižnicu prehrávača Windows Media Player. Hlasitosť možno ovládať posúvačom vľavo dole. Výberom tlačidla na ľavej strane posúvača hlasitosti môžete stlmiť hlasitosť alebo zrušiť stlmenie."},
            {"Cancel","Zrušiť"},
                    }
                },
        {
                    "Slovenščina", new ()
                    {
                    { "Description", "Orodje za obremenitev medijev se izvaja deset minut. V tem času bo orodje predvajalo več videoposnetkov, da bo preizkusilo možnosti predvajanja videa. To orodje za predvajanje zvoka/videoposnetka uporablja knjižnico Windows Media Player." },
                            {"description1","Ta stresor se uporablja za vrednotenje zvoka/videoposnetka."},
            {"description2","Stresor sočasno predvaja več tokov videoposnetkov."},
            {"description3","S tipkama + in - lahko povečate/zmanjšate število tokov videoposnetkov."},
            {"helpduration","Čas (v sekundah), ki določa trajanje preizkusa obremenitve medijev."},
            {"helpnumberwindows","Število oken predvajalnika medijev, ki so ustvarjena, ko se začne preizkus."},
            {"Instructions","Če želijo uporabniki ustvariti več oken predvajalnika medijev, lahko uporabijo tipki + in – na tipkovnici ali drsnik v spodnjem desnem kotu okna, s katerim nadzorujejo število oken »Windows Media Player«, prikazanih v oknu."},
            {"ToolName","Orodje za obremenitev medijev"},
            {"Description_168","Orodje za obremenitev medijev se izvaja deset minut. V tem času bo orodje predvajalo več videoposnetkov, da bo preizkusilo možnosti predvajanja videa. To orodje za predvajanje zvoka/videoposnetka uporablja knjižnico Windows Media Player."},
            {"Description_200","Orodje za obremenitev medijev bo ustvarilo več oken predvajalnika medijev za predvajanje videoposnetkov. To orodje uporablja za predvajanje zvoka/videoposnetka Windows Media Player. Glasnost lahko nadzorujete z drsnikom na spodnji levi strani. Če izberete gumb na levi strani drsnika za glasnost, lahko izklopite ali vklopite zvok."},
            {"Cancel","Prekliči"},
                    }
                },
        {
                    "Srpski", new ()
                    {
                    { "Description", "Alatka Media Stress radi deset minuta. Tokom tog vremena, alatka će reprodukovati više video zapisa u nizu radi isprobavanja mogućnosti reprodukcije video zapisa. Ova alatka koristi Windows Media Player biblioteku da bi reprodukovala zvuk-video." },
                            {"description1","Ova alatka za testiranje opterećenja koristi se za procenu reprodukcije zvuka/videa."},
            {"description2","Alatka za testiranje opterećenja istovremeno reprodukuje više video-strimova."},
            {"description3","Pomoću tastera + i - povećajte/smanjite broj video-strimova."},
            {"helpduration","Period (u sekundama) koliko će testiranje opterećenja medijima trajati."},
            {"helpnumberwindows","Broj Media Player prozora koji se prave na početku testiranja."},
            {"Instructions","Ako korisnici žele da naprave više Media Player prozora, mogu da upotrebe tastere + i – na tastaturi ili traku sa klizačem u donjem desnom uglu prozora da bi kontrolisali koliko će se Windows Media Player instanci prikazivati u prozoru."},
            {"ToolName","Alatka „Opterećenje medijima“"},
            {"Description_168","Alatka Media Stress radi deset minuta. Tokom tog vremena, alatka će reprodukovati više video zapisa u nizu radi isprobavanja mogućnosti reprodukcije video zapisa. Ova alatka koristi Windows Media Player biblioteku da bi reprodukovala zvuk-video."},
            {"Description_200","Alatka „Opterećenje medijima“ napraviće niz Media Player prozora da bi reprodukovala video. Ova alatka koristi Windows Media Player biblioteku da bi reprodukovala zvuk-video. Jačinu zvuka možete da kontrolišete pomoću klizača u donjem levom uglu. Izborom dugmeta sa leve strane klizača za jačinu zvuka možete da isključite ili uključite zvuk."},
            {"Cancel","Otkaži"},
                    }
                },
        {
                    "Svenska", new ()
                    {
                    { "Description", "Verktyget Media Stress körs i tio minuter. Under den tiden spelar verktyget upp flera videor i en loop för att testa funktionerna för videouppspelning. Det här verktyget använder Windows Media Players bibliotek för ljud-/videouppspelning." },
                            {"description1","Det här stressverktyget används för att utvärdera ljud-/videouppspelning."},
            {"description2","Stressverktyget spelar upp flera videoströmmar samtidigt."},
            {"description3","Använd + och - tangenterna för att öka respektive minska antalet videoströmmar."},
            {"helpduration","Tidslängd (i sekunder) som mediastresstestet ska köras."},
            {"helpnumberwindows","Antal mediaspelarfönster som skapas när testet börjar."},
            {"Instructions","För att skapa flera mediaspelarfönster kan användare använda tangentbordets tangenter + och – eller skjutreglaget i fönstrets nedre högra hörn för att styra hur många instanser av Windows Media Player som visas i fönstret."},
            {"ToolName","Mediastressverktyg"},
            {"Description_168","Verktyget Media Stress körs i tio minuter. Under den tiden spelar verktyget upp flera videor i en loop för att testa funktionerna för videouppspelning. Det här verktyget använder Windows Media Players bibliotek för ljud-/videouppspelning."},
            {"Description_200","Mediastressverktyget skapar flera olika mediaspelarfönster för att utföra videouppspelning. Det här verktyget använder Windows Media Players bibliotek för att utföra ljud-/videouppspelning. Volymen kan kontrolleras med skjutreglaget längst ner till vänster. Genom att välja knappen på vänster sida av volymskjutreglaget kan du stänga av eller sätta på ljudet."},
            {"Cancel","Avbryt"},
                    }
                },
        {
                    "ภาษาไทย", new ()
                    {
                    { "Description", "เครื่องมือ Media Stress จะรันเป็นเวลาสิบนาที ในระหว่างช่วงเวลานั้น เครื่องมือจะเล่นวิดีโอหลายรายการแบบวนซ้ำ เพื่อใช้งานความสามารถในการเล่นวิดีโอ เครื่องมือนี้มีการใช้ไลบรารีใน Windows Media Player สำหรับการเล่นวิดีโอและเสียง" },
                            {"description1","ตัวสร้างความกดดันนี้ใช้สำหรับประเมินการเล่นเสียง/วิดีโอ"},
            {"description2","โดยตัวสร้างความกดดันนี้จะเล่นสตรีมวิดีโอหลายรายการพร้อมกัน"},
            {"description3","ใช้ปุ่ม + และ - เพื่อ เพิ่ม/ลด จำนวนวิดีโอที่สตรีม"},
            {"helpduration","ความยาว (หน่วยเป็นวินาที) ที่จะใช้ในการทดสอบ Media Stress"},
            {"helpnumberwindows","จำนวนหน้าต่าง Media Player ที่สร้างขึ้นเมื่อเริ่มการทดสอบ"},
            {"Instructions","ในการสร้างหน้าต่าง Media Player ผู้ใช้สามารถใช้ปุ่ม + และ – บนแป้นพิมพ์หรือใช้แถบเลื่อนที่บริเวณด้านขวาล่างของหน้าต่างเพื่อควบคุมจำนวนของ Windows Media Player ที่จะแสดงในหน้าต่างได้"},
            {"ToolName","เครื่องมือ Media Stress"},
            {"Description_168","เครื่องมือ Media Stress จะรันเป็นเวลาสิบนาที ในระหว่างช่วงเวลานั้น เครื่องมือจะเล่นวิดีโอหลายรายการแบบวนซ้ำ เพื่อใช้งานความสามารถในการเล่นวิดีโอ เครื่องมือนี้มีการใช้ไลบรารีใน Windows Media Player สำหรับการเล่นวิดีโอและเสียง"},
            {"Description_200","เครื่องมือ Media Stress จะสร้างหน้าต่างโปรแกรมเล่นสื่อจำนวนหนึ่งเพื่อทำการเล่นวิดีโอ เครื่องมือนี้มีการใช้ไลบรารีใน Windows Media Player สำหรับการเล่นวิดีโอและเสียง สามารถควบคุมระดับเสียงได้ด้วยการใช้แถบเลื่อนที่ด้านล่างซ้าย การเลือกปุ่มที่ด้านซ้ายของแถบเลื่อนระดับเสียงนั้นสามารถใช้ปิดหรือเปิดเสียงได้"},
            {"Cancel","ยกเลิก"},
                    }
                },
        {
                    "Türkçe", new ()
                    {
                    { "Description", "Ortam Stresi aracı on dakika boyunca çalışır. Araç, bu süre boyunca video oynatma özelliklerini test etmek amacıyla birkaç video oynatacaktır. Bu araç ses-video oynatma için Windows Media Player kütüphanesini kullanır." },
                            {"description1","Stres etkeni ses/video oynatmasını değerlendirmek için kullanılır."},
            {"description2","Stres etkeni aynı anda birden çok video akışını oynatır."},
            {"description3","Video akış sayısını artırmak/azaltmak için + ve - tuşlarını kullanın."},
            {"helpduration","Medya stresi testinin gerçekleşeceği süre (saniye)."},
            {"helpnumberwindows","Test başladığında oluşturulan Media Player penceresi sayısı."},
            {"Instructions","Birden fazla Media Player penceresi oluşturmak için kullanıcılar, klavyedeki + ve – tuşlarını veya pencerenin sağ alt bölümündeki kaydırma çubuğunu kullanarak pencerede gösterilen Windows Media Player sayısını kontrol edebilir."},
            {"ToolName","Media Stress aracı"},
            {"Description_168","Ortam Stresi aracı on dakika boyunca çalışır. Araç, bu süre boyunca video oynatma özelliklerini test etmek amacıyla birkaç video oynatacaktır. Bu araç ses-video oynatma için Windows Media Player kütüphanesini kullanır."},
            {"Description_200","Media Stress aracı video oynatma gerçekleştirmek için birkaç medya oynatıcı penceresi açar. Bu araç ses-video oynatma için Windows Media Player kütüphanesini kullanır. Ses düzeyi sol alttaki kaydırıcıdan kontrol edilebilir. Ses düzeyi kaydırıcısının sol tarafındaki düğme seçildiğinde, ses açılıp kapanabilir."},
            {"Cancel","İptal"},
                    }
                },
        {
                    "Українська", new ()
                    {
                    { "Description", "Інструмент Media Stress працюватиме протягом десяти хвилин і буде програвати зациклену серію роликів, щоб перевірити можливості відтворення відео. Інструмент використовує бібліотеку медіапрогравача Windows Media Player, щоб відтворювати аудіо й відео." },
                            {"description1","Цей навантажувач використовується для оцінки відтворення аудіо й відео."},
            {"description2","Навантажувач одночасно відтворює кілька потоків відеоданих."},
            {"description3","Щоб збільшити чи зменшити кількість потоків відеоданих, що відтворюються одночасно, скористайтеся кнопками «+» і «–»."},
            {"helpduration","Час (у секундах), протягом якого буде здійснюватися навантажувальний тест мультимедіа."},
            {"helpnumberwindows","Кількість вікон медіапрогравача Windows Media Player, що відкриватимуться під час тестування."},
            {"Instructions","Щоб відкрити кілька вікон медіапрогравача, можна скористатися кнопками «+» і «–» на клавіатурі чи повзунком у нижній правій частині вікна керування кількістю вікон Windows Media Player, що відображаються."},
            {"ToolName","Інструмент створення мультимедійного навантаження"},
            {"Description_168","Інструмент Media Stress працюватиме протягом десяти хвилин і буде програвати зациклену серію роликів, щоб перевірити можливості відтворення відео. Інструмент використовує бібліотеку медіапрогравача Windows Media Player, щоб відтворювати аудіо й відео."},
            {"Description_200","Інструмент створення мультимедійного навантаження відкриває кілька вікон медіапрогравача для відтворення відео. Інструмент використовує бібліотеку медіапрогравача Windows Media Player, щоб відтворювати аудіо й відео. Гучність можна регулювати за допомогою повзунка в нижньому лівому куті. Натиснувши кнопку зліва від повзунка регулювання гучності, можна вимкнути чи ввімкнути звук."},
            {"Cancel","Скасувати"},
                    }
                },
        {
                    "繁體中文", new ()
                    {
                    { "Description", "媒體壓力工具會執行十分鐘。在這段時間內，工具會循環播放多個視訊以測試視訊播放功能。此工具使用 Windows Media Player 程式庫播放音訊/視訊。" },
                            {"description1","此壓力源會用來評估音訊/視訊播放。"},
            {"description2","壓力源會同步播放多個視訊串流。"},
            {"description3","使用 + 和 - 鍵可增加/減少視訊串流數。"},
            {"helpduration","媒體壓力測試將執行的時間長度 (以秒為單位)。"},
            {"helpnumberwindows","測試開始時建立的 Media Player 視窗數目。"},
            {"Instructions","若要建立多個 Media Player 視窗，使用者可以使用鍵盤上的 + 和 – 鍵或視窗右下區域的滑桿，控制視窗中顯示的 Windows Media Player 數目。"},
            {"ToolName","媒體壓力工具"},
            {"Description_168","媒體壓力工具會執行十分鐘。在這段時間內，工具會循環播放多個視訊以測試視訊播放功能。此工具使用 Windows Media Player 程式庫播放音訊/視訊。"},
            {"Description_200","媒體壓力工具將建立一些媒體播放器視窗以播放視訊。此工具使用 Windows Media Player 程式庫播放音訊/視訊。音量可由左下方的滑桿控制。選取音量滑桿左側的按鈕，可將音量設為靜音或取消靜音。"},
            {"Cancel","取消"},
                    }
                },
        {
                    "简体中文", new ()
                    {
                    { "Description", "媒体压力工具将运行十分钟。在此期间，该工具将循环播放多个视频，以对视频播放功能进行测试。此工具使用 Windows Media Player 库来播放音频/视频。" },
                            {"description1","此压力源装置用于评估音频/视频播放情况。"},
            {"description2","此压力源装置可同时播放多个视频流。"},
            {"description3","可以使用“+”和“-”键增加/减少视频流数量。"},
            {"helpduration","媒体压力测试程序的运行时间长度(以秒为单位)。"},
            {"helpnumberwindows","在测试程序开始时创建的 Media Player 窗口数量。"},
            {"Instructions","要创建多个 Media Player 窗口，用户可以使用键盘上的“+”和“-”键，或使用窗口右下方区域中的滑动条来控制窗口中所示 Windows Media Player 数量。"},
            {"ToolName","Media Stress 工具"},
            {"Description_168","媒体压力工具将运行十分钟。在此期间，该工具将循环播放多个视频，以对视频播放功能进行测试。此工具使用 Windows Media Player 库来播放音频/视频。"},
            {"Description_200","媒体压力工具将创建多个媒体播放器窗口以播放视频。此工具使用 Windows Media Player 库来播放音频/视频。可以通过左下方的滑块控制音量。选择音量滑块左侧的按钮可以静音或取消静音。"},
            {"Cancel","取消"},

                    }
                }

            };

            /// <summary>
            /// Each text property follows this pattern: a double dictionary lookup on every read.
            /// An unknown language throws KeyNotFoundException from the outer index, and a block
            /// missing the key throws from the inner one.
            /// </summary>
            public string Description
            {
                get
                {
                    return content[Localize.Language]["Description"];
                }
            }

            /// <summary>
            /// First part of the tool Description; the outer class joins it to description2 with a
            /// space.
            /// </summary>
            public string description1
            {
                get
                {
                    return content[Localize.Language]["description1"];
                }
            }

            public string description2
            {
                get
                {
                    return content[Localize.Language]["description2"];
                }
            }

            /// <summary>
            /// Third part, which the outer Description places after a line break.
            /// </summary>
            public string description3
            {
                get
                {
                    return content[Localize.Language]["description3"];
                }
            }

            /// <summary>
            /// Help text for the run-length option, in seconds.
            /// </summary>
            public string helpduration
            {
                get
                {
                    return content[Localize.Language]["helpduration"];
                }
            }

            public string helpnumberwindows
            {
                get
                {
                    return content[Localize.Language]["helpnumberwindows"];
                }
            }

            /// <summary>
            /// Instruction text for the window-count controls, read in the active language.
            /// </summary>
            public string Instructions
            {
                get
                {
                    return content[Localize.Language]["Instructions"];
                }
            }

            /// <summary>
            /// Display name of the tool in the active language.
            /// </summary>
            public string ToolName
            {
                get
                {
                    return content[Localize.Language]["ToolName"];
                }
            }

            /// <summary>
            /// A second full description entry; in every block it repeats the text of Description.
            /// </summary>
            public string Description_168
            {
                get
                {
                    return content[Localize.Language]["Description_168"];
                }
            }

            /// <summary>
            /// Longer description entry that also covers the volume controls.
            /// </summary>
            public string Description_200
            {
                get
                {
                    return content[Localize.Language]["Description_200"];
                }
            }

            /// <summary>
            /// Label for the cancel action in the active language.
            /// </summary>
            public string Cancel
            {
                get
                {
                    return content[Localize.Language]["Cancel"];
                }
            }
        }

        /// <summary>
        /// Cache for the parameterless GetDefaultLanguage. It is filled on the first call and
        /// reused afterward, so later changes to CurrentCulture are not reflected.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Resolves a display name from culture facts in this order: an English-name prefix match,
        /// then the full culture name, then the two-letter code, then English. The return value is
        /// a display name such as "Deutsch", not a culture code. Example: culture "de-CH" has no
        /// key, but its two-letter code "de" maps to "Deutsch". An unknown culture ends at
        /// "English".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Indexing "en" would throw if that entry were removed, because this line runs before
            // any other check.
            KeyValuePair<string, string> defaultCultureSupported = new("en", SupportedLanguages["en"].Value);

            // check for major split language
            foreach (var pair in SupportedLanguages)
            {
                // Only keys of three or more characters are tried as prefixes. englishName arrives
                // lowercased with spaces removed, so only keys written entirely in lowercase can
                // ever match; among the current keys that is only "chinese(simplified". Example:
                // "Chinese (Simplified, China)" becomes "chinese(simplified,china)", matches, and
                // returns "简体中文".
                if (pair.Key.Length >= 3 && englishName.StartsWith(pair.Key))
                {
                    // A prefix match returns at once and skips the culture-name checks.
                    return pair.Value.Value;
                }
            }

            // An exact culture name such as "pt-BR" or "zh-HK" takes precedence over the
            // two-letter code.
            if (SupportedLanguages.ContainsKey(culture))
            {
                defaultCultureSupported = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Fallback for regional cultures without their own key. Example: "fr-CA" has no
                // key, so "fr" gives "Français".
                defaultCultureSupported = SupportedLanguages[twoLetterCulture];
            }
            // Still holds the English pair when neither lookup succeeded.
            return defaultCultureSupported.Value;
        }

        /// <summary>
        /// Computes the default display name once from CurrentCulture and caches it in
        /// defaultLanguage. The null-or-empty check means the value is recomputed only while
        /// nothing valid is stored.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercasing and removing spaces puts the English name in the form the prefix
                // keys are written in. Example: "Portuguese (Brazil)" becomes
                // "portuguese(brazil)".
                var englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // The full culture name, such as "pt-BR", which SupportedLanguages is checked
                // against before the two-letter code.
                var culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                // The three-argument overload applies the precedence order and always returns a
                // non-empty display name taken from SupportedLanguages.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's Language display name to a culture code, defaulting to
        /// "en" when no entry matches. Aliased entries share the same pair, so the first match
        /// gives the same code as any later one: every "Norsk" entry carries "no", every "繁體中文"
        /// entry carries "zh-TW", and every "简体中文" entry carries "zh-CN".
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // Returned when no display name matches, including for a Language value that is not in
            // the table.
            string supportedLanguage = "en";

            // Scans the values rather than the keys, because the input is a display name. The
            // comparison is exact and case-sensitive.
            foreach (KeyValuePair<string, string> lang in SupportedLanguages.Values)
                if (lang.Value == language.Language)
                {
                    // Takes the culture code from the pair, not the dictionary key. So a match on
                    // the "nn-NO" entry yields "no", not "nn-NO".
                    supportedLanguage = lang.Key;
                    // The first match ends the scan; later aliases would give the same code.
                    break;
                }

            // Either the matched code or the "en" default.
            return supportedLanguage;
        }
    }
}
