/*
 * Builds a list of storage drives for a tool wrapper derived from ProcessToolWrapperBase, using a
 * CSV log found in the working directory and the drives reported by an injected WmiHandler.
 * ExExecute first awaits the base execution, then ReadDiskInfoFromDst parses the log. If that
 * yields any drives, they are combined with the WMI list and any WMI drives left out are appended.
 * Otherwise the WMI list is used alone. Either list is keyed by ToInstanceDictionary and returned
 * inside a StorageDiscoveryResult<T>. The nested LocalizedContent supplies per-language
 * Description, Instructions and ToolName text, read by name through GetLocalizedString and
 * GetInvariantString, and SupportedLanguages maps language keys onto the language keys that text
 * table uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Strings;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// T only appears as the target of an `as` cast on the finished InstanceDictionary&lt;IHdd&gt;.
    /// If T is a class that dictionary cannot be cast to, the result carries a null payload rather
    /// than throwing.
    /// </summary>
    public class StorageDiscovery<T> : ProcessToolWrapperBase where T : class
    {

        /// <summary>
        /// Created on first access with the parameterless constructor, so it always reads the
        /// language fixed by NeutralLocalizeContext. Later accesses reuse the same instance.
        /// </summary>
        public LocalizedContent Invariant => invariant ??= new LocalizedContent();
        private LocalizedContent invariant = null;
        /// <summary>
        /// Created on first access around the Localize context. Because the properties index
        /// content with Language each time they are read, the text follows the language that
        /// context reports at read time, not at creation.
        /// </summary>
        public LocalizedContent Localized => localized ??= new LocalizedContent(Localize);
        private LocalizedContent localized = null;
        /// <summary>
        /// Matches key against the names of the public properties of LocalizedContent (Description,
        /// Instructions, ToolName), ignoring case, so "toolname" reads ToolName. A key with no
        /// matching property, or a property whose value is null, is returned unchanged. key must be
        /// non-null, since ToLowerInvariant is called on it inside the loop.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (var prop in Localized.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading the property runs the two-level content lookup. A language missing
                    // from the table throws KeyNotFoundException here instead of falling back to
                    // key.
                    return prop?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Same name-matching lookup as GetLocalizedString, but against Invariant, so the text
        /// comes from the neutral language entry whatever language Localize currently reports.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var prop in Invariant.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return prop?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }


        /// <summary>
        /// Holds the text for every language in content and exposes the entries for its context's
        /// current language as properties. GetLocalizedString and GetInvariantString find those
        /// properties by reflection, so renaming or adding a public property changes which keys
        /// those methods accept.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Non-public, so the reflection loops in GetLocalizedString and GetInvariantString,
            /// which only enumerate public properties, never match it.
            /// </summary>
            ILocalizeContext Localize { get; set; }
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }
            /// <summary>
            /// Without a supplied context it uses NeutralLocalizeContext, whose Language never
            /// changes.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new NeutralLocalizeContext();
            }

            /// <summary>
            /// Outer keys are language keys, and each one is also the second item of some
            /// SupportedLanguages pair. Inner keys are the three StringTable keys read by the
            /// properties below. In every entry, the Description and ToolName keys map to the same
            /// table string. Several languages, such as the four entries using strings 115 and 116,
            /// share one set of strings, so a text change may need repeating across entries.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                { StringTable.GetString18(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString99() }, { StringTable.GetString100(), StringTable.GetString101() }, { StringTable.GetString102(), StringTable.GetString99() } } },
                { StringTable.GetString7(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString103() }, { StringTable.GetString100(), StringTable.GetString104() }, { StringTable.GetString102(), StringTable.GetString103() } } },
                { StringTable.GetString9(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString105() }, { StringTable.GetString100(), StringTable.GetString106() }, { StringTable.GetString102(), StringTable.GetString105() } } },
                { StringTable.GetString11(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString107() }, { StringTable.GetString100(), StringTable.GetString108() }, { StringTable.GetString102(), StringTable.GetString107() } } },
                { StringTable.GetString13(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString109() }, { StringTable.GetString100(), StringTable.GetString110() }, { StringTable.GetString102(), StringTable.GetString109() } } },
                { StringTable.GetString15(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString111() }, { StringTable.GetString100(), StringTable.GetString112() }, { StringTable.GetString102(), StringTable.GetString111() } } },
                { StringTable.GetString17(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString113() }, { StringTable.GetString100(), StringTable.GetString114() }, { StringTable.GetString102(), StringTable.GetString113() } } },
                { StringTable.GetString20(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString115() }, { StringTable.GetString100(), StringTable.GetString116() }, { StringTable.GetString102(), StringTable.GetString115() } } },
                { StringTable.GetString22(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString115() }, { StringTable.GetString100(), StringTable.GetString116() }, { StringTable.GetString102(), StringTable.GetString115() } } },
                { StringTable.GetString24(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString115() }, { StringTable.GetString100(), StringTable.GetString116() }, { StringTable.GetString102(), StringTable.GetString115() } } },
                { StringTable.GetString26(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString115() }, { StringTable.GetString100(), StringTable.GetString116() }, { StringTable.GetString102(), StringTable.GetString115() } } },
                { StringTable.GetString28(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString117() }, { StringTable.GetString100(), StringTable.GetString118() }, { StringTable.GetString102(), StringTable.GetString117() } } },
                { StringTable.GetString30(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString119() }, { StringTable.GetString100(), StringTable.GetString120() }, { StringTable.GetString102(), StringTable.GetString119() } } },
                { StringTable.GetString32(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString121() }, { StringTable.GetString100(), StringTable.GetString122() }, { StringTable.GetString102(), StringTable.GetString121() } } },
                { StringTable.GetString34(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString123() }, { StringTable.GetString100(), StringTable.GetString124() }, { StringTable.GetString102(), StringTable.GetString123() } } },
                { StringTable.GetString36(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString125() }, { StringTable.GetString100(), StringTable.GetString126() }, { StringTable.GetString102(), StringTable.GetString125() } } },
                { StringTable.GetString38(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString127() }, { StringTable.GetString100(), StringTable.GetString128() }, { StringTable.GetString102(), StringTable.GetString127() } } },
                { StringTable.GetString40(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString129() }, { StringTable.GetString100(), StringTable.GetString130() }, { StringTable.GetString102(), StringTable.GetString129() } } },
                { StringTable.GetString42(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString131() }, { StringTable.GetString100(), StringTable.GetString132() }, { StringTable.GetString102(), StringTable.GetString131() } } },
                { StringTable.GetString44(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString133() }, { StringTable.GetString100(), StringTable.GetString134() }, { StringTable.GetString102(), StringTable.GetString133() } } },
                { StringTable.GetString46(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString135() }, { StringTable.GetString100(), StringTable.GetString136() }, { StringTable.GetString102(), StringTable.GetString135() } } },
                { StringTable.GetString48(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString137() }, { StringTable.GetString100(), StringTable.GetString138() }, { StringTable.GetString102(), StringTable.GetString137() } } },
                { StringTable.GetString50(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString139() }, { StringTable.GetString100(), StringTable.GetString140() }, { StringTable.GetString102(), StringTable.GetString139() } } },
                { StringTable.GetString52(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString141() }, { StringTable.GetString100(), StringTable.GetString142() }, { StringTable.GetString102(), StringTable.GetString141() } } },
                { StringTable.GetString54(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString143() }, { StringTable.GetString100(), StringTable.GetString110() }, { StringTable.GetString102(), StringTable.GetString143() } } },
                { StringTable.GetString58(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString144() }, { StringTable.GetString100(), StringTable.GetString145() }, { StringTable.GetString102(), StringTable.GetString144() } } },
                { StringTable.GetString60(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString146() }, { StringTable.GetString100(), StringTable.GetString147() }, { StringTable.GetString102(), StringTable.GetString146() } } },
                { StringTable.GetString62(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString146() }, { StringTable.GetString100(), StringTable.GetString148() }, { StringTable.GetString102(), StringTable.GetString146() } } },
                { StringTable.GetString64(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString149() }, { StringTable.GetString100(), StringTable.GetString150() }, { StringTable.GetString102(), StringTable.GetString149() } } },
                { StringTable.GetString66(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString151() }, { StringTable.GetString100(), StringTable.GetString152() }, { StringTable.GetString102(), StringTable.GetString151() } } },
                { StringTable.GetString68(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString153() }, { StringTable.GetString100(), StringTable.GetString154() }, { StringTable.GetString102(), StringTable.GetString153() } } },
                { StringTable.GetString70(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString155() }, { StringTable.GetString100(), StringTable.GetString126() }, { StringTable.GetString102(), StringTable.GetString155() } } },
                { StringTable.GetString72(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString156() }, { StringTable.GetString100(), StringTable.GetString157() }, { StringTable.GetString102(), StringTable.GetString156() } } },
                { StringTable.GetString74(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString158() }, { StringTable.GetString100(), StringTable.GetString159() }, { StringTable.GetString102(), StringTable.GetString158() } } },
                { StringTable.GetString76(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString160() }, { StringTable.GetString100(), StringTable.GetString161() }, { StringTable.GetString102(), StringTable.GetString160() } } },
                { StringTable.GetString78(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString162() }, { StringTable.GetString100(), StringTable.GetString163() }, { StringTable.GetString102(), StringTable.GetString162() } } },
                { StringTable.GetString80(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString164() }, { StringTable.GetString100(), StringTable.GetString165() }, { StringTable.GetString102(), StringTable.GetString164() } } },
                { StringTable.GetString82(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString166() }, { StringTable.GetString100(), StringTable.GetString167() }, { StringTable.GetString102(), StringTable.GetString166() } } },
                { StringTable.GetString88(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString168() }, { StringTable.GetString100(), StringTable.GetString169() }, { StringTable.GetString102(), StringTable.GetString168() } } },
                { StringTable.GetString93(), new Dictionary<string, string> { { StringTable.GetString98(), StringTable.GetString170() }, { StringTable.GetString100(), StringTable.GetString171() }, { StringTable.GetString102(), StringTable.GetString170() } } }
            };
            /// <summary>
            /// Two lookups: content[Language] throws KeyNotFoundException for a language the table
            /// lacks, then the inner key selects the description text.
            /// </summary>
            public string Description => content[Localize.Language][StringTable.GetString98()];
            /// <summary>
            /// Same two-step lookup as Description, using the instructions key. Every shown entry
            /// has this key, so only an unknown language can make it throw.
            /// </summary>
            public string Instructions => content[Localize.Language][StringTable.GetString100()];
            /// <summary>
            /// Same two-step lookup, using the tool-name key. It resolves to the same string
            /// Description returns for every shown language.
            /// </summary>
            public string ToolName => content[Localize.Language][StringTable.GetString102()];
            /// <summary>
            /// Fixed context: Language always returns the same key, assignments are discarded, and
            /// LanguageChanged handlers are neither stored nor raised. An instance built on it
            /// therefore never changes language.
            /// </summary>
            private class NeutralLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;
                public string Language
                {
                    // Returns the first outer key of content, so lookups made through this context
                    // always find an entry.
                    get => StringTable.GetString18();
                    set
                    {
                    }
                }

                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
        // Static declaration of supported languages
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
        {
            { StringTable.GetString6(), new KeyValuePair<string, string>(StringTable.GetString6(), StringTable.GetString7()) },
            { StringTable.GetString8(), new KeyValuePair<string, string>(StringTable.GetString8(), StringTable.GetString9()) },
            { StringTable.GetString10(), new KeyValuePair<string, string>(StringTable.GetString10(), StringTable.GetString11()) },
            { StringTable.GetString12(), new KeyValuePair<string, string>(StringTable.GetString12(), StringTable.GetString13()) },
            { StringTable.GetString14(), new KeyValuePair<string, string>(StringTable.GetString14(), StringTable.GetString15()) },
            { StringTable.GetString16(), new KeyValuePair<string, string>(StringTable.GetString16(), StringTable.GetString17()) },
            { StringTable.GetString3(), new KeyValuePair<string, string>(StringTable.GetString3(), StringTable.GetString18()) },
            { StringTable.GetString19(), new KeyValuePair<string, string>(StringTable.GetString19(), StringTable.GetString20()) },
            { StringTable.GetString21(), new KeyValuePair<string, string>(StringTable.GetString21(), StringTable.GetString22()) },
            { StringTable.GetString23(), new KeyValuePair<string, string>(StringTable.GetString23(), StringTable.GetString24()) },
            { StringTable.GetString25(), new KeyValuePair<string, string>(StringTable.GetString25(), StringTable.GetString26()) },
            { StringTable.GetString27(), new KeyValuePair<string, string>(StringTable.GetString27(), StringTable.GetString28()) },
            { StringTable.GetString29(), new KeyValuePair<string, string>(StringTable.GetString29(), StringTable.GetString30()) },
            { StringTable.GetString31(), new KeyValuePair<string, string>(StringTable.GetString31(), StringTable.GetString32()) },
            { StringTable.GetString33(), new KeyValuePair<string, string>(StringTable.GetString33(), StringTable.GetString34()) },
            { StringTable.GetString35(), new KeyValuePair<string, string>(StringTable.GetString35(), StringTable.GetString36()) },
            { StringTable.GetString37(), new KeyValuePair<string, string>(StringTable.GetString37(), StringTable.GetString38()) },
            { StringTable.GetString39(), new KeyValuePair<string, string>(StringTable.GetString39(), StringTable.GetString40()) },
            { StringTable.GetString41(), new KeyValuePair<string, string>(StringTable.GetString41(), StringTable.GetString42()) },
            { StringTable.GetString43(), new KeyValuePair<string, string>(StringTable.GetString43(), StringTable.GetString44()) },
            { StringTable.GetString45(), new KeyValuePair<string, string>(StringTable.GetString45(), StringTable.GetString46()) },
            { StringTable.GetString47(), new KeyValuePair<string, string>(StringTable.GetString47(), StringTable.GetString48()) },
            { StringTable.GetString49(), new KeyValuePair<string, string>(StringTable.GetString49(), StringTable.GetString50()) },
            { StringTable.GetString51(), new KeyValuePair<string, string>(StringTable.GetString51(), StringTable.GetString52()) },
            { StringTable.GetString53(), new KeyValuePair<string, string>(StringTable.GetString53(), StringTable.GetString54()) },
            { StringTable.GetString55(), new KeyValuePair<string, string>(StringTable.GetString53(), StringTable.GetString54()) },
            { StringTable.GetString56(), new KeyValuePair<string, string>(StringTable.GetString53(), StringTable.GetString54()) },
            { StringTable.GetString57(), new KeyValuePair<string, string>(StringTable.GetString57(), StringTable.GetString58()) },
            { StringTable.GetString59(), new KeyValuePair<string, string>(StringTable.GetString59(), StringTable.GetString60()) },
            { StringTable.GetString61(), new KeyValuePair<string, string>(StringTable.GetString61(), StringTable.GetString62()) },
            { StringTable.GetString63(), new KeyValuePair<string, string>(StringTable.GetString63(), StringTable.GetString64()) },
            { StringTable.GetString65(), new KeyValuePair<string, string>(StringTable.GetString65(), StringTable.GetString66()) },
            { StringTable.GetString67(), new KeyValuePair<string, string>(StringTable.GetString67(), StringTable.GetString68()) },
            { StringTable.GetString69(), new KeyValuePair<string, string>(StringTable.GetString69(), StringTable.GetString70()) },
            { StringTable.GetString71(), new KeyValuePair<string, string>(StringTable.GetString71(), StringTable.GetString72()) },
            { StringTable.GetString73(), new KeyValuePair<string, string>(StringTable.GetString73(), StringTable.GetString74()) },
            { StringTable.GetString75(), new KeyValuePair<string, string>(StringTable.GetString75(), StringTable.GetString76()) },
            { StringTable.GetString77(), new KeyValuePair<string, string>(StringTable.GetString77(), StringTable.GetString78()) },
            { StringTable.GetString79(), new KeyValuePair<string, string>(StringTable.GetString79(), StringTable.GetString80()) },
            { StringTable.GetString81(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            { StringTable.GetString83(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            { StringTable.GetString84(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            { StringTable.GetString85(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            { StringTable.GetString86(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            { StringTable.GetString87(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
            { StringTable.GetString89(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
            { StringTable.GetString90(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
            { StringTable.GetString91(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
            { StringTable.GetString92(), new KeyValuePair<string, string>(StringTable.GetString92(), StringTable.GetString93()) }
        };

        /// <summary>
        /// Parsed from the table string on every access. Guid.Parse throws FormatException if that
        /// string is not in a GUID format.
        /// </summary>
        public override Guid Id => Guid.Parse(StringTable.GetString5());
        protected override bool ReadsStdOutput => false;

        /// <summary>
        /// Has no initializer here, so it stays null unless something assigns it.
        /// </summary>
        protected override IResultMetaData ResultMetaData { get; set; }
        /// <summary>
        /// The CSV log path is joined under FrameworkContext.WorkingDirectory. ReadDiskInfoFromDst
        /// reads exactly this path, so changing it moves where drive results are looked for.
        /// </summary>
        public override string DefaultLogFileName => System.IO.Path.Combine(FrameworkContext.WorkingDirectory, StringTable.GetString1());

        /// <summary>
        /// Supplied at construction. Its HardDrive list is both the base for merging and the whole
        /// answer when the log yields no drives.
        /// </summary>
        readonly WmiHandler Wmi;
        public override bool HandlesDuration => true;

        public StorageDiscovery(WmiHandler wmiHandler)
        {
            Wmi = wmiHandler;
        }

        /// <summary>
        /// Returns an empty list, never null, when the path is empty, the file is absent or reading
        /// throws. ExExecute treats that empty list as the signal to fall back to WMI alone.
        /// </summary>
        List<IHdd> ReadDiskInfoFromDst()
        {
            var retVal = new List<IHdd>();

            // Ensure the file exists
            if (string.IsNullOrEmpty(DefaultLogFileName)) { return retVal; }
            // File.Exists returns false rather than throwing for a missing or unreachable path, so
            // this check quietly leads to the WMI-only path.
            if (!System.IO.File.Exists(DefaultLogFileName)) { return retVal; }

            try
            {
                // `using var` disposes the reader when the method returns. That is why ReadRecords
                // is materialized with ToList inside the return: a lazy sequence would be
                // enumerated after the reader had closed.
                using var file = new CsvRecords.CsvRecordReader<DstDiscoveryModel>(DefaultLogFileName);
                // Each record is converted with `as IHdd`, so the list has one element per record
                // read from the file, in file order.
                return file.ReadRecords().Select(m => m as IHdd).ToList();
            }
            catch
            {
                // Any exception, such as a malformed or locked file, yields an empty list instead
                // of failing the run, which sends ExExecute down the WMI-only branch.
                return retVal;
            }

        }

        /// <summary>
        /// Always reports success, so no preparation step can stop execution at this point.
        /// </summary>
        public override bool ExPreInstall() => true;
        /// <summary>
        /// The arguments are fixed: duration, logFile and instance are ignored, and the returned
        /// string starts with a space.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null)
        {
            return $@" /CMD listdrives /NOHIDE /noprompt /cmdonexit 99";
        }
        /// <summary>
        /// Each key is the one-based DstIndex followed by the model, e.g. DstIndex 0 with model
        /// "ST1000" gives "1: ST1000". ToDictionary throws ArgumentException if two drives produce
        /// the same key, so index and model together must be unique across the list.
        /// </summary>
        IInstanceDictionary<IHdd> ToInstanceDictionary(IEnumerable<IHdd> drives)
        {
            return new InstanceDictionary<IHdd>(drives.ToDictionary(m => $"{((IHdd)m).DstIndex + 1}: {((IHdd)m).Model}", m => ((IHdd)m)));
        }

        /// <summary>
        /// Control passes through the base run, the log read, then one of two branches. Both
        /// branches end in the same keyed dictionary, with a null first argument to
        /// StorageDiscoveryResult&lt;T&gt;.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
        {
            // Awaited before the log is read, so the file is only inspected once the base
            // execution step has completed.
            await base.ExExecute(duration, framework, instance, commandLineArgs);
            var DstDrives = this.ReadDiskInfoFromDst();
            // Captured once for the merge branch. The fallback branch reads Wmi.HardDrive again
            // instead of reusing this value.
            var WmiDrives = this.Wmi.HardDrive;

            // Any drive read from the log selects the merge path. An empty list, from a missing
            // file, a read error or a file with no records, selects the WMI-only path.
            if (DstDrives != null && DstDrives.Count() > 0)
            {
                // WMI drives that are missing from the combined list are added to it
                framework.Trace?.Info("WMI drives were combined with DST drives.");
                // CombineWmiDst produces the starting list. Its DeviceIds are all that the
                // following lines use to decide which WMI drives it left out.
                var mergedDrives = Hdd.CombineWmiDst(WmiDrives, DstDrives).ToList();
                // A HashSet makes each membership test below constant time and collapses repeated
                // DeviceIds into one.
                var combinedDeviceIds = new HashSet<int>(mergedDrives.Select(d => d.DeviceId));
                // With merged DeviceIds {0, 1} and WMI DeviceIds {0, 1, 2}, this yields one extra
                // drive, DeviceId 2. WMI drives sharing a DeviceId already present are never
                // appended.
                var extraDrives = WmiDrives.Where(d => !combinedDeviceIds.Contains(d.DeviceId)).ToList();

                // Indexes are reassigned only when drives were appended. A merge with no extras
                // keeps whatever indexes CombineWmiDst produced.
                if (extraDrives.Count > 0)
                {
                    framework.Trace?.Info($"Merging {extraDrives.Count} extra drive(s) from WMI drive list into DST drive list.");
                    mergedDrives.AddRange(extraDrives);
                    // Runs after AddRange so the appended WMI drives are indexed together with the
                    // merged ones before keys are built from DstIndex.
                    Hdd.AssignStorageIndexes(mergedDrives);
                }

                // The `as T` cast gives null when T is not a type the dictionary converts to. The
                // dictionary is still built, so duplicate keys throw here.
                return new StorageDiscoveryResult<T>(null, ToInstanceDictionary(mergedDrives) as T);
            }
            else
            {
                // Reached whenever the log produced no drives, including when the file was present
                // but unreadable.
                framework.Trace?.Info("WMI drives were used to return drive information (DST information could not be obtained).");
                // we don't have DST information, so just use the WMI drive list.
                var drives = Wmi.HardDrive;
                // Indexes are assigned on the WMI list before ToInstanceDictionary builds keys
                // from DstIndex and Model, so key order follows whatever AssignStorageIndexes
                // sets.
                Hdd.AssignStorageIndexes(drives);
                // Same result shape as the merge branch, built from WMI drives only, so callers
                // cannot tell the branches apart by type.
                return new StorageDiscoveryResult<T>(null, ToInstanceDictionary(drives) as T);
            }


        }


    }
}
