/*
 * Runs a CPU extended stress diagnostic as a framework tool and supplies the tool's localized
 * texts. ExExecute builds a device identifier from the WMI processor records passed to the
 * constructor. It then calls PreFlight, Execute and PostFlight on one diagnostic instance, using a
 * per-run cancellation token and contexts, forwards progress events as output lines, and hands the
 * result to the framework context. SupportedLanguages maps culture keys to pairs whose second item
 * keys the per-language text tables in LocalizedContent, which lets the static helpers turn the
 * current culture, or a localize context's language, into one of those keys. GetLocalizedString
 * and GetInvariantString read LocalizedContent properties by case-insensitive name through
 * reflection.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api;

using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using Resources;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.CDXDeviceIdMapper;
using ToolFrameworkPackage.Wmi;

namespace WelroLia
{
    /// <summary>
    /// ExExecute replaces the contexts and the token source held in instance fields on each run, so
    /// overlapping runs on one instance would overwrite each other's contexts and token source.
    /// </summary>
    public class CDXCPUStressTest : CDXToolWrapperBase
    {
        /// <summary>
        /// Created once in the constructor and reused for every run; ExPreInstall checks
        /// prerequisites for this same diagnostic type.
        /// </summary>
        readonly CPUExtendedStressDiagnostic _diagnostic;
        /// <summary>
        /// Processor records from WMI; ExExecute sums their logical processors and takes the name
        /// and device ID from the first record only.
        /// </summary>
        HardwareData<Win32_Processor> _hardwareData;
        /// <summary>
        /// Resolved once in the constructor from the GUID provider and exposed through Id.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// Per-run data context passed to Execute; null until the first run starts.
        /// </summary>
        CDXCPUExecutionDataContext? _dataContext;
        /// <summary>
        /// Replaced at the start of each run, so the progress handler is attached to each event
        /// context exactly once.
        /// </summary>
        CDXExecutionEventContext? _eventContext;
        /// <summary>
        /// Cache for GetDefaultLanguage; because the check there is IsNullOrEmpty, an empty result
        /// would be recomputed on the next call.
        /// </summary>
        private static string? defaultLanguage;
        /// <summary>
        /// Maps a culture key to a pair of (canonical key, content key). Every second item is a key
        /// of LocalizedContent's content table. Several entries are aliases that reuse another
        /// entry's pair, so different culture keys can resolve to the same canonical key and the
        /// same set of texts.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
        {
            { StringResources.StringAt3(), new(StringResources.StringAt3(), StringResources.StringAt4()) },
            { StringResources.StringAt5(), new(StringResources.StringAt5(), StringResources.StringAt6()) },
            { StringResources.StringAt7(), new(StringResources.StringAt7(), StringResources.StringAt8()) },
            { StringResources.StringAt9(), new(StringResources.StringAt9(), StringResources.StringAt10()) },
            { StringResources.StringAt11(), new(StringResources.StringAt11(), StringResources.StringAt12()) },
            { StringResources.StringAt13(), new(StringResources.StringAt13(), StringResources.StringAt14()) },
            { StringResources.StringAt0(), new(StringResources.StringAt0(), StringResources.StringAt15()) },
            { StringResources.StringAt16(), new(StringResources.StringAt16(), StringResources.StringAt17()) },
            { StringResources.StringAt18(), new(StringResources.StringAt18(), StringResources.StringAt19()) },
            { StringResources.StringAt20(), new(StringResources.StringAt20(), StringResources.StringAt21()) },
            { StringResources.StringAt22(), new(StringResources.StringAt22(), StringResources.StringAt23()) },
            { StringResources.StringAt24(), new(StringResources.StringAt24(), StringResources.StringAt25()) },
            { StringResources.StringAt26(), new(StringResources.StringAt26(), StringResources.StringAt27()) },
            { StringResources.StringAt28(), new(StringResources.StringAt28(), StringResources.StringAt29()) },
            { StringResources.StringAt30(), new(StringResources.StringAt30(), StringResources.StringAt31()) },
            { StringResources.StringAt32(), new(StringResources.StringAt32(), StringResources.StringAt33()) },
            { StringResources.StringAt34(), new(StringResources.StringAt34(), StringResources.StringAt35()) },
            { StringResources.StringAt36(), new(StringResources.StringAt36(), StringResources.StringAt37()) },
            { StringResources.StringAt38(), new(StringResources.StringAt38(), StringResources.StringAt39()) },
            { StringResources.StringAt40(), new(StringResources.StringAt40(), StringResources.StringAt41()) },
            { StringResources.StringAt42(), new(StringResources.StringAt42(), StringResources.StringAt43()) },
            { StringResources.StringAt44(), new(StringResources.StringAt44(), StringResources.StringAt45()) },
            { StringResources.StringAt46(), new(StringResources.StringAt46(), StringResources.StringAt47()) },
            { StringResources.StringAt48(), new(StringResources.StringAt48(), StringResources.StringAt49()) },
            { StringResources.StringAt50(), new(StringResources.StringAt50(), StringResources.StringAt51()) },
            { StringResources.StringAt52(), new(StringResources.StringAt50(), StringResources.StringAt51()) },
            { StringResources.StringAt53(), new(StringResources.StringAt50(), StringResources.StringAt51()) },
            { StringResources.StringAt54(), new(StringResources.StringAt54(), StringResources.StringAt55()) },
            { StringResources.StringAt56(), new(StringResources.StringAt56(), StringResources.StringAt57()) },
            { StringResources.StringAt58(), new(StringResources.StringAt58(), StringResources.StringAt59()) },
            { StringResources.StringAt60(), new(StringResources.StringAt60(), StringResources.StringAt61()) },
            { StringResources.StringAt62(), new(StringResources.StringAt62(), StringResources.StringAt63()) },
            { StringResources.StringAt64(), new(StringResources.StringAt64(), StringResources.StringAt65()) },
            { StringResources.StringAt66(), new(StringResources.StringAt66(), StringResources.StringAt67()) },
            { StringResources.StringAt68(), new(StringResources.StringAt68(), StringResources.StringAt69()) },
            { StringResources.StringAt70(), new(StringResources.StringAt70(), StringResources.StringAt71()) },
            { StringResources.StringAt72(), new(StringResources.StringAt72(), StringResources.StringAt73()) },
            { StringResources.StringAt74(), new(StringResources.StringAt74(), StringResources.StringAt75()) },
            { StringResources.StringAt76(), new(StringResources.StringAt76(), StringResources.StringAt77()) },
            { StringResources.StringAt78(), new(StringResources.StringAt78(), StringResources.StringAt79()) },
            { StringResources.StringAt80(), new(StringResources.StringAt78(), StringResources.StringAt79()) },
            { StringResources.StringAt81(), new(StringResources.StringAt78(), StringResources.StringAt79()) },
            { StringResources.StringAt82(), new(StringResources.StringAt78(), StringResources.StringAt79()) },
            { StringResources.StringAt83(), new(StringResources.StringAt78(), StringResources.StringAt79()) },
            { StringResources.StringAt84(), new(StringResources.StringAt84(), StringResources.StringAt85()) },
            { StringResources.StringAt86(), new(StringResources.StringAt84(), StringResources.StringAt85()) },
            { StringResources.StringAt87(), new(StringResources.StringAt84(), StringResources.StringAt85()) },
            { StringResources.StringAt88(), new(StringResources.StringAt84(), StringResources.StringAt85()) },
            { StringResources.StringAt89(), new(StringResources.StringAt89(), StringResources.StringAt90()) },
        };
        /// <summary>
        /// Created on first access from the Localize context; the properties read that context's
        /// Language on every access, so later language changes are still followed.
        /// </summary>
        LocalizedContent? _localized;
        public LocalizedContent Localized => _localized ??= new LocalizedContent(Localize);
        /// <summary>
        /// Finds a public LocalizedContent property whose name equals key ignoring case and returns
        /// its text in the Localize language; for example "toolname" and "TOOLNAME" both read
        /// ToolName, while an unknown key is returned unchanged.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // The public properties found here are the four text properties Description,
            // INSTANCE_PREFIX, Instructions and ToolName.
            var localizedContentPropInfos = Localized.GetType().GetProperties();
            // Both sides are lowercased with the invariant culture so matching ignores case; a
            // null key throws here.
            var kv = localizedContentPropInfos.Where(d => d.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())).FirstOrDefault();
            // If the getter throws because the language has no content entry, reflection surfaces
            // it as a TargetInvocationException; no match or a null value falls back to the key
            // itself.
            return kv?.GetValue(Localized)?.ToString() ?? key;
        }

        /// <summary>
        /// Built with the parameterless constructor, so it reads the table entry for the
        /// DefaultLocalizeContext language whatever the user's language is.
        /// </summary>
        LocalizedContent? _invariant;
        public LocalizedContent Invariant => _invariant ??= new LocalizedContent();
        /// <summary>
        /// Same reflection lookup as GetLocalizedString, but against the default-language texts,
        /// giving a culture-independent string for the same keys.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            var localizedContentPropInfos = Invariant.GetType().GetProperties();
            var kv = localizedContentPropInfos.Where(d => d.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())).FirstOrDefault();
            return kv?.GetValue(Invariant)?.ToString() ?? key;
        }

        /// <summary>
        /// Chooses a content key for a culture from three forms of it: its processed English
        /// display name, its full culture name and its two-letter code. The order of priority is a
        /// prefix match on the English name, then an exact culture-name key, then an exact
        /// two-letter key, and finally the StringAt0 default entry.
        /// </summary>
        private static string GetResourceLanguageFromTC(string oldValue, string etcEN, string etcLanguage)
        {
            // Default result taken from the StringAt0 entry; it is kept unless one of the exact
            // lookups below finds a key.
            KeyValuePair<string, string> value = new(StringResources.StringAt0(), SupportedLanguages[StringResources.StringAt0()].Value);
            foreach (var supportedLang in SupportedLanguages)
            {
                // Only keys of three or more characters take part in prefix matching, so short
                // codes cannot match the start of an unrelated English name; those are left to the
                // exact lookups below.
                if (supportedLang.Key.Length >= 3)
                {
                    // StartsWith(string) compares with the current culture and is case-sensitive,
                    // while etcEN arrives lowercased, so only keys in that case can match; the
                    // first matching key found during enumeration wins.
                    if (etcEN.StartsWith(supportedLang.Key))
                    {
                        // Returns the content key at once, skipping the culture-name and
                        // two-letter checks.
                        return supportedLang.Value.Value;
                    }
                }
            }

            // attempt etc language
            if (SupportedLanguages.ContainsKey(etcLanguage))
            {
                // The exact full culture name is checked before the two-letter code, so a more
                // specific culture-name entry wins over the plain language entry.
                value = SupportedLanguages[etcLanguage];
            }
            // if that doesn't exist use the two letter code
            else if (SupportedLanguages.ContainsKey(oldValue))
            {
                // The two-letter ISO code is used only when the full culture name has no entry.
                value = SupportedLanguages[oldValue];
            }
            // default is already applied
            return value.Value;
        }

        /// <summary>
        /// Computes the content key for the current culture on first call and caches it; later
        /// changes to CurrentCulture do not alter the cached value.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // lazy init
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Two-letter code, the last exact-match fallback.
                var oldLang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased English display name with StringAt1 replaced by StringAt2, prepared
                // for the prefix comparison against SupportedLanguages keys.
                var realEtcEN = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringResources.StringAt1(), StringResources.StringAt2());
                // Full culture name, tried as an exact key before the two-letter code.
                var etcLanguage = CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetResourceLanguageFromTC(oldLang, realEtcEN, etcLanguage);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup that finds the first pair whose content key equals the context's Language
        /// and returns that pair's canonical key rather than the dictionary key, so alias entries
        /// resolve to their shared canonical key. The comparison with == is ordinal and
        /// case-sensitive; when nothing matches, the StringAt0 default is returned.
        /// </summary>
        private static string GetCDXLanguageFromTC(ToolFrameworkPackage.ILocalizeContext context)
        {
            string CDXlang = StringResources.StringAt0();
            foreach (var value in SupportedLanguages.Values)
            {
                if (value.Value == context.Language)
                {
                    CDXlang = value.Key;
                    break;
                }
            }
            return CDXlang;
        }

        /// <summary>
        /// The GUID is looked up by GetType().Name, so a derived class would get the GUID
        /// registered under its own name.
        /// </summary>
        public CDXCPUStressTest(ToolFrameworkPackage.IToolGuids guids, HardwareData<Win32_Processor> hardwareData)
        {
            id = guids.GetGuid(GetType().Name);
            _diagnostic = new CPUExtendedStressDiagnostic();
            _hardwareData = hardwareData;

        }

        /// <summary>
        /// Runs PreFlight, Execute and PostFlight in that order on fresh contexts and a fresh
        /// token, reports the result to FrameworkContext and returns it as a test result. A
        /// CDXException from any step inside the try is reported and converted instead; other
        /// exceptions leave the method after the finally block has run.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null!)
        {
            // Started before the try so the system driver query runs alongside the diagnostic; its
            // task is passed to FinalizeDriverInfoAsync once the result has been consumed.
            var driverCategoryTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.System);
            try
            {
                // A new source for every run, so a cancellation of an earlier run's source does
                // not carry over.
                _cancellationToken = new CancellationTokenSource();
                _dataContext = new CDXCPUExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();
               

                // Logical processors are summed over every processor record, so two records with 8
                // each give 16; with no records the total stays 0.
                int totalLogicalCores = 0;
                foreach (var processor in _hardwareData.Data)
                {
                    totalLogicalCores += processor.NumberOfLogicalProcessors;
                }
                // With no processor records, Name and DeviceID both fall back to StringAt2.
                var deviceId = new CDXCPUDeviceIdentifier
                {
                    NumberOfLogicalProcessors = totalLogicalCores,
                    Name = _hardwareData.Data.FirstOrDefault()?.Name ?? StringResources.StringAt2(),
                    DeviceID = _hardwareData.Data.FirstOrDefault()?.DeviceID ?? StringResources.StringAt2(),
                };

                // Only IsSuccess of the preflight result is used.
                bool preflightResult = _diagnostic.PreFlight(_cancellationToken.Token, deviceId).IsSuccess;
                if (!preflightResult)
                {
                    // A failed preflight does not return early; Execute and PostFlight still run,
                    // but they receive an already-cancelled token.
                    _cancellationToken.Cancel();
                }

                // Subscribed before Execute so that progress raised during the run reaches
                // CDXUpdateEvent.
                _eventContext.ExecutionUpdates += CDXUpdateEvent;
                // Called synchronously, so the method stays here for the whole stress run before
                // PostFlight starts.
                var cdxResult = _diagnostic.Execute(_cancellationToken.Token, deviceId, _eventContext, _dataContext);
                _diagnostic.PostFlight(_cancellationToken.Token, deviceId);

                // Consume result
                FrameworkContext.ConsumeCDXExecutionResult(cdxResult);
                // Awaited after the result has been consumed; this step is reached only when no
                // CDXException was thrown above.
                await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverCategoryTask, DriverCategory.System);
                // Return result
                return cdxResult.ToBoolResult();
            }
            catch (CDXException ex)
            {
                // Reports the exception to the framework and converts it, so CDX failures produce
                // a result instead of propagating to the caller.
                FrameworkContext.ConsumeCDXException(ex);
                return ex.ToBoolResult();
            }
            finally
            {
                // Disposes this run's source and installs a fresh one, so after ExExecute returns,
                // whether it succeeded or threw, the field holds a source that has not been
                // disposed.
                _cancellationToken!.Dispose();
                _cancellationToken = new CancellationTokenSource();             
            }
        }

        /// <summary>
        /// Progress handler that writes StringAt91 followed by the percentage, or 0 when the event
        /// carries none; interpolation formats the number with the current culture, so the decimal
        /// separator can vary.
        /// </summary>
        private void CDXUpdateEvent(object? sender, CDXUpdateEventArgs e)
        {
            OutputDataReceived($"{StringResources.StringAt91()}{e.Percentage ?? 0.0}");

        }
        /// <summary>
        /// Pre-install succeeds only when the cached CDX prerequisite check for
        /// CPUExtendedStressDiagnostic passes.
        /// </summary>
        public override bool ExPreInstall() => CachedCDXInfo.AreCDXPrerequisitesMet<CPUExtendedStressDiagnostic>();

        /// <summary>
        /// Returns a new empty list on every read, so the tool exposes no instances and items added
        /// by a caller are not kept.
        /// </summary>
        public override List<string> Instances
        {
            get { return []; }
        }


        public override Guid Id => id;

        /// <summary>
        /// Both members throw NotSupportedException, so callers must not ask this tool for
        /// command-line arguments or result metadata.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null) => throw new NotSupportedException();
        protected override IResultMetaData ResultMetaData => throw new NotSupportedException();

        /// <summary>
        /// Wraps one ILocalizeContext and serves four text properties from the content table,
        /// reading the context's Language on each access.
        /// </summary>
        public class LocalizedContent
        {

            /// <summary>
            /// Localization is separate, so that there could be a default Constructor, which has the 'en-us' behavior
            /// </summary>
            readonly ILocalizeContext Localize;
            /// <summary>
            /// Follows the supplied context, so a language change on that context shows up in later
            /// property reads.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }
            /// <summary>
            /// Uses DefaultLocalizeContext, whose Language is the content key paired with the
            /// StringAt0 default entry in SupportedLanguages.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// Each property indexes content first by the current Language and then by a fixed text
            /// key, so a language without an entry throws KeyNotFoundException; Description and
            /// Instructions read the same text in every language entry.
            /// </summary>
            public string Description => content[Localize.Language][StringResources.StringAt92()];
            public string INSTANCE_PREFIX => content[Localize.Language][StringResources.StringAt94()];
            public string Instructions => content[Localize.Language][StringResources.StringAt96()];
            public string ToolName => content[Localize.Language][StringResources.StringAt97()];

            /// <summary>
            /// Fixed-language context used for the invariant texts; IsRTL is always false.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;
                /// <summary>
                /// The getter always returns StringAt15, the content key of the default language.
                /// </summary>
                public string Language { get => StringResources.StringAt15(); set => Language = value; }
                /// <summary>
                /// Adding or removing a handler throws NotSupportedException; the language here is
                /// fixed, so there is no change to report.
                /// </summary>
                event PropertyChangedEventHandler? ILocalizeContext.LanguageChanged
                {
                    add => throw new NotSupportedException();
                    remove => throw new NotSupportedException();
                }
            }

            /// <summary>
            /// The outer key is a content key taken from the second items of SupportedLanguages,
            /// and each inner table uses the same four text keys. Every second item in
            /// SupportedLanguages has an entry here, so languages resolved by the static helpers
            /// can be looked up; some languages share identical texts or instance prefixes.
            /// </summary>
            readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                { StringResources.StringAt15(), new() { { StringResources.StringAt92(), StringResources.StringAt93() }, { StringResources.StringAt94(), StringResources.StringAt95() }, { StringResources.StringAt96(), StringResources.StringAt93() }, { StringResources.StringAt97(), StringResources.StringAt98() } } },

                { StringResources.StringAt4(), new() { { StringResources.StringAt92(), StringResources.StringAt99() }, { StringResources.StringAt94(), StringResources.StringAt100() }, { StringResources.StringAt96(), StringResources.StringAt99() }, { StringResources.StringAt97(), StringResources.StringAt101() } } },

                { StringResources.StringAt6(), new() { { StringResources.StringAt92(), StringResources.StringAt102() }, { StringResources.StringAt94(), StringResources.StringAt103() }, { StringResources.StringAt96(), StringResources.StringAt102() }, { StringResources.StringAt97(), StringResources.StringAt104() } } },

                { StringResources.StringAt8(), new() { { StringResources.StringAt92(), StringResources.StringAt105() }, { StringResources.StringAt94(), StringResources.StringAt106() }, { StringResources.StringAt96(), StringResources.StringAt105() }, { StringResources.StringAt97(), StringResources.StringAt107() } } },

                { StringResources.StringAt10(), new() { { StringResources.StringAt92(), StringResources.StringAt108() }, { StringResources.StringAt94(), StringResources.StringAt95() }, { StringResources.StringAt96(), StringResources.StringAt108() }, { StringResources.StringAt97(), StringResources.StringAt109() } } },

                { StringResources.StringAt12(), new() { { StringResources.StringAt92(), StringResources.StringAt110() }, { StringResources.StringAt94(), StringResources.StringAt111() }, { StringResources.StringAt96(), StringResources.StringAt110() }, { StringResources.StringAt97(), StringResources.StringAt112() } } },

                { StringResources.StringAt14(), new() { { StringResources.StringAt92(), StringResources.StringAt113() }, { StringResources.StringAt94(), StringResources.StringAt114() }, { StringResources.StringAt96(), StringResources.StringAt113() }, { StringResources.StringAt97(), StringResources.StringAt115() } } },

                { StringResources.StringAt17(), new() { { StringResources.StringAt92(), StringResources.StringAt116() }, { StringResources.StringAt94(), StringResources.StringAt117() }, { StringResources.StringAt96(), StringResources.StringAt116() }, { StringResources.StringAt97(), StringResources.StringAt118() } } },

                { StringResources.StringAt19(), new() { { StringResources.StringAt92(), StringResources.StringAt116() }, { StringResources.StringAt94(), StringResources.StringAt117() }, { StringResources.StringAt96(), StringResources.StringAt116() }, { StringResources.StringAt97(), StringResources.StringAt118() } } },

                { StringResources.StringAt21(), new() { { StringResources.StringAt92(), StringResources.StringAt116() }, { StringResources.StringAt94(), StringResources.StringAt117() }, { StringResources.StringAt96(), StringResources.StringAt116() }, { StringResources.StringAt97(), StringResources.StringAt118() } } },

                { StringResources.StringAt23(), new() { { StringResources.StringAt92(), StringResources.StringAt116() }, { StringResources.StringAt94(), StringResources.StringAt117() }, { StringResources.StringAt96(), StringResources.StringAt116() }, { StringResources.StringAt97(), StringResources.StringAt118() } } },

                { StringResources.StringAt25(), new() { { StringResources.StringAt92(), StringResources.StringAt119() }, { StringResources.StringAt94(), StringResources.StringAt120() }, { StringResources.StringAt96(), StringResources.StringAt119() }, { StringResources.StringAt97(), StringResources.StringAt121() } } },

                { StringResources.StringAt27(), new() { { StringResources.StringAt92(), StringResources.StringAt122() }, { StringResources.StringAt94(), StringResources.StringAt123() }, { StringResources.StringAt96(), StringResources.StringAt122() }, { StringResources.StringAt97(), StringResources.StringAt124() } } },

                { StringResources.StringAt29(), new() { { StringResources.StringAt92(), StringResources.StringAt125() }, { StringResources.StringAt94(), StringResources.StringAt126() }, { StringResources.StringAt96(), StringResources.StringAt125() }, { StringResources.StringAt97(), StringResources.StringAt127() } } },

                { StringResources.StringAt31(), new() { { StringResources.StringAt92(), StringResources.StringAt128() }, { StringResources.StringAt94(), StringResources.StringAt129() }, { StringResources.StringAt96(), StringResources.StringAt128() }, { StringResources.StringAt97(), StringResources.StringAt130() } } },

                { StringResources.StringAt33(), new() { { StringResources.StringAt92(), StringResources.StringAt131() }, { StringResources.StringAt94(), StringResources.StringAt106() }, { StringResources.StringAt96(), StringResources.StringAt131() }, { StringResources.StringAt97(), StringResources.StringAt132() } } },

                { StringResources.StringAt35(), new() { { StringResources.StringAt92(), StringResources.StringAt133() }, { StringResources.StringAt94(), StringResources.StringAt134() }, { StringResources.StringAt96(), StringResources.StringAt133() }, { StringResources.StringAt97(), StringResources.StringAt135() } } },

                { StringResources.StringAt37(), new() { { StringResources.StringAt92(), StringResources.StringAt136() }, { StringResources.StringAt94(), StringResources.StringAt137() }, { StringResources.StringAt96(), StringResources.StringAt136() }, { StringResources.StringAt97(), StringResources.StringAt138() } } },

                { StringResources.StringAt39(), new() { { StringResources.StringAt92(), StringResources.StringAt139() }, { StringResources.StringAt94(), StringResources.StringAt140() }, { StringResources.StringAt96(), StringResources.StringAt139() }, { StringResources.StringAt97(), StringResources.StringAt141() } } },

                { StringResources.StringAt41(), new() { { StringResources.StringAt92(), StringResources.StringAt142() }, { StringResources.StringAt94(), StringResources.StringAt143() }, { StringResources.StringAt96(), StringResources.StringAt142() }, { StringResources.StringAt97(), StringResources.StringAt144() } } },

                { StringResources.StringAt43(), new() { { StringResources.StringAt92(), StringResources.StringAt145() }, { StringResources.StringAt94(), StringResources.StringAt146() }, { StringResources.StringAt96(), StringResources.StringAt145() }, { StringResources.StringAt97(), StringResources.StringAt147() } } },

                { StringResources.StringAt45(), new() { { StringResources.StringAt92(), StringResources.StringAt148() }, { StringResources.StringAt94(), StringResources.StringAt149() }, { StringResources.StringAt96(), StringResources.StringAt148() }, { StringResources.StringAt97(), StringResources.StringAt150() } } },

                { StringResources.StringAt47(), new() { { StringResources.StringAt92(), StringResources.StringAt151() }, { StringResources.StringAt94(), StringResources.StringAt152() }, { StringResources.StringAt96(), StringResources.StringAt151() }, { StringResources.StringAt97(), StringResources.StringAt153() } } },

                { StringResources.StringAt49(), new() { { StringResources.StringAt92(), StringResources.StringAt154() }, { StringResources.StringAt94(), StringResources.StringAt95() }, { StringResources.StringAt96(), StringResources.StringAt154() }, { StringResources.StringAt97(), StringResources.StringAt155() } } },

                { StringResources.StringAt51(), new() { { StringResources.StringAt92(), StringResources.StringAt156() }, { StringResources.StringAt94(), StringResources.StringAt157() }, { StringResources.StringAt96(), StringResources.StringAt156() }, { StringResources.StringAt97(), StringResources.StringAt158() } } },

                { StringResources.StringAt55(), new() { { StringResources.StringAt92(), StringResources.StringAt159() }, { StringResources.StringAt94(), StringResources.StringAt106() }, { StringResources.StringAt96(), StringResources.StringAt159() }, { StringResources.StringAt97(), StringResources.StringAt160() } } },

                { StringResources.StringAt57(), new() { { StringResources.StringAt92(), StringResources.StringAt161() }, { StringResources.StringAt94(), StringResources.StringAt162() }, { StringResources.StringAt96(), StringResources.StringAt161() }, { StringResources.StringAt97(), StringResources.StringAt163() } } },

                { StringResources.StringAt59(), new() { { StringResources.StringAt92(), StringResources.StringAt164() }, { StringResources.StringAt94(), StringResources.StringAt162() }, { StringResources.StringAt96(), StringResources.StringAt164() }, { StringResources.StringAt97(), StringResources.StringAt165() } } },

                { StringResources.StringAt61(), new() { { StringResources.StringAt92(), StringResources.StringAt166() }, { StringResources.StringAt94(), StringResources.StringAt106() }, { StringResources.StringAt96(), StringResources.StringAt166() }, { StringResources.StringAt97(), StringResources.StringAt167() } } },

                { StringResources.StringAt63(), new() { { StringResources.StringAt92(), StringResources.StringAt168() }, { StringResources.StringAt94(), StringResources.StringAt169() }, { StringResources.StringAt96(), StringResources.StringAt168() }, { StringResources.StringAt97(), StringResources.StringAt170() } } },

                { StringResources.StringAt65(), new() { { StringResources.StringAt92(), StringResources.StringAt171() }, { StringResources.StringAt94(), StringResources.StringAt106() }, { StringResources.StringAt96(), StringResources.StringAt171() }, { StringResources.StringAt97(), StringResources.StringAt172() } } },

                { StringResources.StringAt67(), new() { { StringResources.StringAt92(), StringResources.StringAt173() }, { StringResources.StringAt94(), StringResources.StringAt106() }, { StringResources.StringAt96(), StringResources.StringAt173() }, { StringResources.StringAt97(), StringResources.StringAt174() } } },

                { StringResources.StringAt69(), new() { { StringResources.StringAt92(), StringResources.StringAt175() }, { StringResources.StringAt94(), StringResources.StringAt106() }, { StringResources.StringAt96(), StringResources.StringAt175() }, { StringResources.StringAt97(), StringResources.StringAt176() } } },

                { StringResources.StringAt71(), new() { { StringResources.StringAt92(), StringResources.StringAt177() }, { StringResources.StringAt94(), StringResources.StringAt95() }, { StringResources.StringAt96(), StringResources.StringAt177() }, { StringResources.StringAt97(), StringResources.StringAt178() } } },

                { StringResources.StringAt73(), new() { { StringResources.StringAt92(), StringResources.StringAt179() }, { StringResources.StringAt94(), StringResources.StringAt180() }, { StringResources.StringAt96(), StringResources.StringAt179() }, { StringResources.StringAt97(), StringResources.StringAt181() } } },

                { StringResources.StringAt75(), new() { { StringResources.StringAt92(), StringResources.StringAt182() }, { StringResources.StringAt94(), StringResources.StringAt183() }, { StringResources.StringAt96(), StringResources.StringAt182() }, { StringResources.StringAt97(), StringResources.StringAt184() } } },

                { StringResources.StringAt77(), new() { { StringResources.StringAt92(), StringResources.StringAt185() }, { StringResources.StringAt94(), StringResources.StringAt103() }, { StringResources.StringAt96(), StringResources.StringAt185() }, { StringResources.StringAt97(), StringResources.StringAt186() } } },

                { StringResources.StringAt79(), new() { { StringResources.StringAt92(), StringResources.StringAt187() }, { StringResources.StringAt94(), StringResources.StringAt188() }, { StringResources.StringAt96(), StringResources.StringAt187() }, { StringResources.StringAt97(), StringResources.StringAt189() } } },

                { StringResources.StringAt85(), new() { { StringResources.StringAt92(), StringResources.StringAt190() }, { StringResources.StringAt94(), StringResources.StringAt191() }, { StringResources.StringAt96(), StringResources.StringAt190() }, { StringResources.StringAt97(), StringResources.StringAt192() } } },

                { StringResources.StringAt90(), new() { { StringResources.StringAt92(), StringResources.StringAt193() }, { StringResources.StringAt94(), StringResources.StringAt194() }, { StringResources.StringAt96(), StringResources.StringAt193() }, { StringResources.StringAt97(), StringResources.StringAt195() } } }
            };
        }
    }
}
