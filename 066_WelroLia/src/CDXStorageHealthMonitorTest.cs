/*
 * Wraps a SMART status diagnostic as a tool the framework can list, pre-check and run against one
 * storage drive at a time. The framework reads Instances, which names each SMART-capable drive as
 * its one-based index plus model, and ExPreInstall needs prerequisites and at least one such name.
 * ExExecute maps the chosen name back to a drive, runs preflight, execution and postflight under a
 * static semaphore, forwards progress, and converts the diagnostic result into a boolean test
 * result. Display strings come from the nested LocalizedContent tables, read by reflection in
 * GetLocalizedString and GetInvariantString. The static language helpers map system culture data
 * onto SupportedLanguages values and map those values back to their keys.
 */
using CDXClientInterface = IXVEVO.Vision.Utils.CDXClientInterface;
using Extensions = ToolFrameworkPackage.Extensions;
using TestResult = ToolFrameworkPackage.BoolTestResult;

namespace WelroLia
{
    using ToolFrameworkPackage;
    using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
    using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
    using System.Collections.Generic;
    using System;
    using System.Threading.Tasks;
    using System.Threading;
    using System.Linq;
    using System.Reflection;
    using System.Globalization;
    using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data;
    using Localization;

    /// <summary>
    /// Holds per-instance localization caches, the diagnostic object and per-run contexts; the
    /// semaphore and the cached default language are static, so every instance of the class shares
    /// them.
    /// </summary>
    public class CDXStorageHealthMonitorTest : CDXToolWrapperBase
    {
        /// <summary>
        /// Created on first read of Invariant with the parameterless constructor, so it always
        /// reads the table keyed by StringTable.GetString16().
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Created on first read of Localized from Localize; LocalizedContent looks up the language
        /// on every property read, so its strings follow whatever that context reports at that
        /// moment.
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// Cache for the parameterless GetDefaultLanguageCode. Because it is static it is computed
        /// once per process, from the culture current at the first call, and reused by every
        /// instance; a null or empty value triggers recomputation.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Created once in the constructor and reused by every ExExecute call on this instance.
        /// </summary>
        private readonly SmartStatusCheckDiagnostic _diagnostic;
        /// <summary>
        /// Set once in the constructor from the GUID provider and exposed through Id.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// Replaced with a new context at the start of each ExExecute call and handed to the
        /// diagnostic's Execute.
        /// </summary>
        private CDXStorageExecutionDataContext _dataContext;
        /// <summary>
        /// Replaced on each run and given a fresh OnExecutionProgress subscription, so handlers
        /// never accumulate on one context across runs.
        /// </summary>
        private CDXExecutionEventContext _eventContext;
        /// <summary>
        /// Fixed-language content; GetInvariantString reads its properties by reflection.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // The first read creates the object; later reads return the same one.
                if (this.invariant == null)
                {
                    this.invariant = new LocalizedContent();
                }

                return this.invariant;
            }
        }

        /// <summary>
        /// Content in the language of the Localize context; GetLocalizedString reads its properties
        /// by reflection.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (this.localized == null)
                {
                    // Localize is passed through as the context, so the returned strings track its
                    // Language value.
                    this.localized = new LocalizedContent(Localize);
                }

                return this.localized;
            }
        }

        /// <summary>
        /// Finds the public LocalizedContent property whose name equals key ignoring case and
        /// returns its value for the Localized language; for example key "toolname" matches
        /// ToolName. A key naming no property comes back unchanged, as does a property whose value
        /// is null. key must not be null, because it is lowercased in each comparison.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            var type = this.Localized.GetType();
            // GetProperties without binding flags returns only public properties, so the private
            // Localize property is never a candidate; the matches possible are Description,
            // INSTANCE_PREFIX, Instructions and ToolName.
            var properties = type.GetProperties();
            foreach (var prop in properties)
            {
                // Both sides are lowercased with invariant rules, so case is ignored but spelling
                // is not; INSTANCE_PREFIX must be given with its underscore.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading the property indexes the content table by the current language; if
                    // that language is not a table key, Dictionary throws KeyNotFoundException
                    // instead of falling back to key.
                    return prop?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            // No property matched, so the key itself is returned unchanged.
            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString, but against Invariant, whose fixed context always
        /// selects the StringTable.GetString16() table.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            var type = this.Invariant.GetType();
            var properties = type.GetProperties();
            foreach (var prop in properties)
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return prop?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Maps each accepted language key to a pair of (canonical key, content language); the
        /// pair's Value is the key used in LocalizedContent's table, and every Value here has a
        /// table there. Several keys share one pair: the GetString53 and GetString54 keys reuse the
        /// GetString51 pair, GetString81 to GetString84 reuse the GetString79 pair, and GetString87
        /// to GetString89 reuse the GetString85 pair. Such aliases resolve to the same strings and
        /// map back to the canonical key. A duplicate key would throw when the type initializes.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            { StringTable.GetString4(), new KeyValuePair<string, string>(StringTable.GetString4(), StringTable.GetString5()) },
            { StringTable.GetString6(), new KeyValuePair<string, string>(StringTable.GetString6(), StringTable.GetString7()) },
            { StringTable.GetString8(), new KeyValuePair<string, string>(StringTable.GetString8(), StringTable.GetString9()) },
            { StringTable.GetString10(), new KeyValuePair<string, string>(StringTable.GetString10(), StringTable.GetString11()) },
            { StringTable.GetString12(), new KeyValuePair<string, string>(StringTable.GetString12(), StringTable.GetString13()) },
            { StringTable.GetString14(), new KeyValuePair<string, string>(StringTable.GetString14(), StringTable.GetString15()) },
            { StringTable.GetString0(), new KeyValuePair<string, string>(StringTable.GetString0(), StringTable.GetString16()) },
            { StringTable.GetString17(), new KeyValuePair<string, string>(StringTable.GetString17(), StringTable.GetString18()) },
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
            { StringTable.GetString53(), new KeyValuePair<string, string>(StringTable.GetString51(), StringTable.GetString52()) },
            { StringTable.GetString54(), new KeyValuePair<string, string>(StringTable.GetString51(), StringTable.GetString52()) },
            { StringTable.GetString55(), new KeyValuePair<string, string>(StringTable.GetString55(), StringTable.GetString56()) },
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
            { StringTable.GetString81(), new KeyValuePair<string, string>(StringTable.GetString79(), StringTable.GetString80()) },
            { StringTable.GetString82(), new KeyValuePair<string, string>(StringTable.GetString79(), StringTable.GetString80()) },
            { StringTable.GetString83(), new KeyValuePair<string, string>(StringTable.GetString79(), StringTable.GetString80()) },
            { StringTable.GetString84(), new KeyValuePair<string, string>(StringTable.GetString79(), StringTable.GetString80()) },
            { StringTable.GetString85(), new KeyValuePair<string, string>(StringTable.GetString85(), StringTable.GetString86()) },
            { StringTable.GetString87(), new KeyValuePair<string, string>(StringTable.GetString85(), StringTable.GetString86()) },
            { StringTable.GetString88(), new KeyValuePair<string, string>(StringTable.GetString85(), StringTable.GetString86()) },
            { StringTable.GetString89(), new KeyValuePair<string, string>(StringTable.GetString85(), StringTable.GetString86()) },
            { StringTable.GetString90(), new KeyValuePair<string, string>(StringTable.GetString90(), StringTable.GetString91()) },
        };

        /// <summary>
        /// Select the default language used for localization.
        /// </summary>
        /// <returns>language string associated with the supplied input</returns>
        private static string GetDefaultLanguageCode(string language, string culture, string systemLanguage)
        {
            // Starts from the fallback pair under StringTable.GetString0(), whose Value is also
            // the language the invariant context reads. Precedence runs: a key of three or more
            // characters that culture starts with, then an exact systemLanguage key, then an exact
            // language key, then this fallback.
            var languageOut = SupportedLanguages[StringTable.GetString0()].Value;

            // Check for supported languages that have 3+ letters in their 
            // two letter code before checking for other languages
            foreach (var supported in SupportedLanguages)
            {
                // Only keys of three or more characters are tried as prefixes, and the first match
                // in enumeration order returns at once, ahead of both exact lookups;
                // StartsWith(string) compares using the current culture. Shorter keys are left to
                // the exact checks below.
                if (supported.Key.Length >= 3
                    && culture.StartsWith(supported.Key))
                {
                    // Returns the content language value, not the matched key.
                    return supported.Value.Value;
                }
            }

            // systemLanguage wins over language when both are keys; if systemLanguage is not a key
            // but language is, the result is SupportedLanguages[language].Value.
            if (SupportedLanguages.ContainsKey(systemLanguage))
            {
                languageOut = SupportedLanguages[systemLanguage].Value;
            }
            else if (SupportedLanguages.ContainsKey(language))
            {
                languageOut = SupportedLanguages[language].Value;
            }

            // Always a content language value from SupportedLanguages, so LocalizedContent has a
            // table for it.
            return languageOut;
        }

        /// <summary>
        /// Get the language selected for parsing the description
        /// </summary>
        /// <returns>
        /// The language code after checking to see if it has a mapping
        /// in the supportedLanguages dictionary. If it doesn't, english is returned.
        /// </returns>
        private static string GetDefaultLanguageCode()
        {
            // Computed only while the cache is null or empty; after the first call, later changes
            // to CurrentCulture are not picked up.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Get language setting on system
                var languageShort = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercases the culture's English name with invariant rules, then replaces every
                // StringTable.GetString1() with StringTable.GetString2().
                var languageLong = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.GetString1(), StringTable.GetString2());
                var culture = CultureInfo.CurrentCulture.Name;

                // Arguments are positional: the two-letter ISO name goes to language, the
                // transformed English name to culture, where the prefix test runs, and the culture
                // name to systemLanguage, the first exact lookup.
                defaultLanguage = GetDefaultLanguageCode(languageShort, languageLong, culture);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Reverses SupportedLanguages: finds the first pair whose content language equals
        /// localize.Language and returns that pair's Key, which for shared pairs is the canonical
        /// key rather than an alias. localize must not be null.
        /// </summary>
        private static string GetShortLanguageCode(ILocalizeContext localize)
        {
            // Result when no pair matches.
            string shortLanguage = StringTable.GetString0();
            foreach (KeyValuePair<string, string> c in SupportedLanguages.Values)
            {
                if (c.Value == localize.Language)
                {
                    shortLanguage = c.Key;
                    // Stops at the first match; all aliases of one language share a pair with the
                    // same Key, so the result does not depend on which alias first selected the
                    // language.
                    break;
                }
            }

            return shortLanguage;
        }
        /// <summary>
        /// Drive inventory given to the constructor and fixed afterwards by init; Instances uses
        /// only SMART-capable drives, while MapHdd keys all of them.
        /// </summary>
        private HardwareData<IHdd> _hdds { get; init; }
        /// <summary>
        /// Rebuilt on every read. Each name is the one-based DstIndex, then
        /// StringTable.GetString205(), then the model; a drive with DstIndex 0 and model M gives
        /// "1" followed by that separator and "M". Drives whose SMARTSupport is not true are left
        /// out. The format must stay identical to the key in MapHdd so that a chosen name can be
        /// found there.
        /// </summary>
        public override List<string> Instances => new List<string>(from d in _hdds.Data
                                                                   where d.SMARTSupport == true
                                                                   orderby d.DstIndex
                                                                   select $"{(d.DstIndex + 1)}{StringTable.GetString205()}" + d.Model);
        /// <summary>
        /// Same string as the ToolName entry in the StringTable.GetString16() table.
        /// </summary>
        public override string ToolNameInvariant => StringTable.GetString3();
        /// <summary>
        /// Starts as an empty CDXMetaData2 and is replaced after each run that returns a result.
        /// </summary>
        protected override IResultMetaData ResultMetaData => _resultMetadata;
        /// <summary>
        /// Fixed per instance by the constructor.
        /// </summary>
        public override Guid Id => id;

        private CDXMetaData2 _resultMetadata = new CDXMetaData2();
        /// <summary>
        /// Keys the GUID by the runtime type name, so a subclass would get a GUID of its own.
        /// </summary>
        public CDXStorageHealthMonitorTest(IToolGuids guids,HardwareData<IHdd> hdds)
        {
            // In the constructor, specify a unique string for the guid to add to this tool wrapper
            // Once set, this should never change once the tool wrapper is released
            id = guids.GetGuid(GetType().Name);

            // In the constructor, instanting the diagnostic class
            _diagnostic = new SmartStatusCheckDiagnostic();
            this._hdds = hdds;
        }

        public override bool ExPreInstall()
        {
            
            // Both conditions must hold; && skips building Instances when prerequisites fail, and
            // Any() is false when no drive reports SMART support.
            return ToolFrameworkPackage.CachedCDXInfo.AreCDXPrerequisitesMet<SmartStatusCheckDiagnostic>() && Instances.Any();
        }

        //To support multiple instances, please parse the instance string accordingly and pass only the selected device under DeviceType and DeviceInstance
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Log severity is set before the semaphore wait, so that call is not serialized.
            // Everything after WaitAsync runs alone across all instances, because the semaphore is
            // static with one slot. The try starts only after the wait completes, so finally never
            // releases a slot this call did not take.
            await CDXCmnData.GetInstance().SetLogSeverityFromRegistry(null);
            await _driveSemaphore.WaitAsync();
            try
            {
                // Fresh cancellation source and contexts on each run, so no state from a previous
                // run is reused.
                _cancellationToken = new CancellationTokenSource();
                _dataContext = new CDXStorageExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();
                // The map covers every drive, including those without SMART support, under the
                // same name format as Instances; the caller's instance name, null by default, is
                // resolved against it.
                IDeviceIdentifier driveTarget = CDXDeviceIdMapper.MapShortandLongDST(MapHdd(_hdds.Data), instance);
                // A failed preflight only cancels the token; Execute and PostFlight below still
                // run and receive the cancelled token.
                if (_diagnostic.PreFlight(_cancellationToken.Token, driveTarget).IsSuccess == false)
                {
                    _cancellationToken.Cancel();
                }
                // The handler is attached before Execute, so progress raised during the run
                // reaches OnExecutionProgress.
                _eventContext.ExecutionUpdates += OnExecutionProgress;
                // Sets a flag on the shared CDXCmnData singleton; it stays set after this call
                // returns.
                CDXCmnData.GetInstance().SkipFusionVersionCheck = true;
                ICDXExecutionResult cdxResult = _diagnostic.Execute(_cancellationToken.Token, driveTarget, _eventContext, _dataContext);
                // Runs after Execute and before the result is read; its return value is not used.
                _diagnostic.PostFlight(_cancellationToken.Token, driveTarget);
                // The result is cast to BoolTestResult to read its metadata; `as` leaves
                // _resultMetadata null when that metadata is not a CDXMetaData2.
                _resultMetadata = ((TestResult)cdxResult.ToBoolResult()).MetaData as CDXMetaData2;
                // The raw result goes to the framework first; ToBoolResult is then called again to
                // produce the returned value.
                FrameworkContext.ConsumeCDXExecutionResult(cdxResult);
                return cdxResult.ToBoolResult();
            }
            catch (CDXClientInterface.Api.CDXException ex)
            {
                // Only CDXException is handled here: it is reported to the framework and converted
                // into a result, while other exceptions propagate once finally has run.
                FrameworkContext.ConsumeCDXException(ex);
                return ex.ToBoolResult();
            }
            finally
            {
                // Disposing and then replacing the source leaves the field holding a live,
                // uncancelled source between runs. The semaphore is released last, so the next run
                // cannot start while this cleanup is still in progress.
                _cancellationToken.Dispose();
                _cancellationToken = new CancellationTokenSource();
                _driveSemaphore.Release();
            }
        }
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// One slot, static, so ExExecute runs at most once at a time across every instance of this
        /// class.
        /// </summary>
        private static readonly SemaphoreSlim _driveSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Builds the instance-name lookup over all given disks with the key format Instances uses;
        /// ToDictionary throws ArgumentException when two disks produce the same key.
        /// </summary>
        private static IInstanceDictionary<IHdd> MapHdd(IEnumerable<IHdd> disks)
        {
            return new InstanceDictionary<IHdd>(
                disks.ToDictionary(
                    d => $"{d.DstIndex + 1}{StringTable.GetString205()}{d.Model}",
                    d => d));
        }

        /// <summary>
        /// Forwards diagnostic progress as StringTable.GetString92() followed by the percentage. A
        /// null percentage is printed as 0, and the number is formatted with the current culture by
        /// string interpolation.
        /// </summary>
        private void OnExecutionProgress(object s, CDXUpdateEventArgs e)
        {
            OutputDataReceived($"{StringTable.GetString92()}{(e.Percentage ?? 0.0)}");
        }


        /// <summary>
        /// Per-language string tables with four entries each, exposed as Description,
        /// INSTANCE_PREFIX, Instructions and ToolName. The language is read from Localize on every
        /// access, so a context whose Language changes switches tables without recreating this
        /// object.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Source of the language key; being private, it is not among the properties the
            /// reflection lookups can match.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Outer keys are the content language values from SupportedLanguages; inner keys are
            /// StringTable.GetString93, GetString95, GetString97 and GetString98, one per public
            /// property. In every table the GetString93 and GetString97 entries hold the same
            /// string, and the tables under GetString18, GetString20, GetString22 and GetString24
            /// are identical. A language with no table makes every property throw
            /// KeyNotFoundException.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                {
                    StringTable.GetString16(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString94() },
                        { StringTable.GetString95(), StringTable.GetString96() },
                        { StringTable.GetString97(), StringTable.GetString94() },
                        { StringTable.GetString98(), StringTable.GetString3() }
                    }
                },
                {
                    StringTable.GetString5(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString99() },
                        { StringTable.GetString95(), StringTable.GetString100() },
                        { StringTable.GetString97(), StringTable.GetString99() },
                        { StringTable.GetString98(), StringTable.GetString101() }
                    }
                },
                {
                    StringTable.GetString7(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString102() },
                        { StringTable.GetString95(), StringTable.GetString103() },
                        { StringTable.GetString97(), StringTable.GetString102() },
                        { StringTable.GetString98(), StringTable.GetString104() }
                    }
                },
                {
                    StringTable.GetString9(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString105() },
                        { StringTable.GetString95(), StringTable.GetString106() },
                        { StringTable.GetString97(), StringTable.GetString105() },
                        { StringTable.GetString98(), StringTable.GetString107() }
                    }
                },
                {
                    StringTable.GetString11(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString108() },
                        { StringTable.GetString95(), StringTable.GetString109() },
                        { StringTable.GetString97(), StringTable.GetString108() },
                        { StringTable.GetString98(), StringTable.GetString110() }
                    }
                },
                {
                    StringTable.GetString13(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString111() },
                        { StringTable.GetString95(), StringTable.GetString112() },
                        { StringTable.GetString97(), StringTable.GetString111() },
                        { StringTable.GetString98(), StringTable.GetString113() }
                    }
                },
                {
                    StringTable.GetString15(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString114() },
                        { StringTable.GetString95(), StringTable.GetString115() },
                        { StringTable.GetString97(), StringTable.GetString114() },
                        { StringTable.GetString98(), StringTable.GetString116() }
                    }
                },
                {
                    StringTable.GetString18(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString117() },
                        { StringTable.GetString95(), StringTable.GetString118() },
                        { StringTable.GetString97(), StringTable.GetString117() },
                        { StringTable.GetString98(), StringTable.GetString119() }
                    }
                },
                {
                    StringTable.GetString20(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString117() },
                        { StringTable.GetString95(), StringTable.GetString118() },
                        { StringTable.GetString97(), StringTable.GetString117() },
                        { StringTable.GetString98(), StringTable.GetString119() }
                    }
                },
                {
                    StringTable.GetString22(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString117() },
                        { StringTable.GetString95(), StringTable.GetString118() },
                        { StringTable.GetString97(), StringTable.GetString117() },
                        { StringTable.GetString98(), StringTable.GetString119() }
                    }
                },
                {
                    StringTable.GetString24(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString117() },
                        { StringTable.GetString95(), StringTable.GetString118() },
                        { StringTable.GetString97(), StringTable.GetString117() },
                        { StringTable.GetString98(), StringTable.GetString119() }
                    }
                },
                {
                    StringTable.GetString26(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString120() },
                        { StringTable.GetString95(), StringTable.GetString121() },
                        { StringTable.GetString97(), StringTable.GetString120() },
                        { StringTable.GetString98(), StringTable.GetString122() }
                    }
                },
                {
                    StringTable.GetString28(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString123() },
                        { StringTable.GetString95(), StringTable.GetString124() },
                        { StringTable.GetString97(), StringTable.GetString123() },
                        { StringTable.GetString98(), StringTable.GetString125() }
                    }
                },
                {
                    StringTable.GetString30(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString126() },
                        { StringTable.GetString95(), StringTable.GetString127() },
                        { StringTable.GetString97(), StringTable.GetString126() },
                        { StringTable.GetString98(), StringTable.GetString128() }
                    }
                },
                {
                    StringTable.GetString32(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString129() },
                        { StringTable.GetString95(), StringTable.GetString130() },
                        { StringTable.GetString97(), StringTable.GetString129() },
                        { StringTable.GetString98(), StringTable.GetString131() }
                    }
                },
                {
                    StringTable.GetString34(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString132() },
                        { StringTable.GetString95(), StringTable.GetString133() },
                        { StringTable.GetString97(), StringTable.GetString132() },
                        { StringTable.GetString98(), StringTable.GetString134() }
                    }
                },
                {
                    StringTable.GetString36(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString135() },
                        { StringTable.GetString95(), StringTable.GetString136() },
                        { StringTable.GetString97(), StringTable.GetString135() },
                        { StringTable.GetString98(), StringTable.GetString137() }
                    }
                },
                {
                    StringTable.GetString38(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString138() },
                        { StringTable.GetString95(), StringTable.GetString139() },
                        { StringTable.GetString97(), StringTable.GetString138() },
                        { StringTable.GetString98(), StringTable.GetString140() }
                    }
                },
                {
                    StringTable.GetString40(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString141() },
                        { StringTable.GetString95(), StringTable.GetString142() },
                        { StringTable.GetString97(), StringTable.GetString141() },
                        { StringTable.GetString98(), StringTable.GetString143() }
                    }
                },
                {
                    StringTable.GetString42(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString144() },
                        { StringTable.GetString95(), StringTable.GetString145() },
                        { StringTable.GetString97(), StringTable.GetString144() },
                        { StringTable.GetString98(), StringTable.GetString146() }
                    }
                },
                {
                    StringTable.GetString44(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString147() },
                        { StringTable.GetString95(), StringTable.GetString148() },
                        { StringTable.GetString97(), StringTable.GetString147() },
                        { StringTable.GetString98(), StringTable.GetString149() }
                    }
                },
                {
                    StringTable.GetString46(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString150() },
                        { StringTable.GetString95(), StringTable.GetString151() },
                        { StringTable.GetString97(), StringTable.GetString150() },
                        { StringTable.GetString98(), StringTable.GetString152() }
                    }
                },
                {
                    StringTable.GetString48(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString153() },
                        { StringTable.GetString95(), StringTable.GetString154() },
                        { StringTable.GetString97(), StringTable.GetString153() },
                        { StringTable.GetString98(), StringTable.GetString155() }
                    }
                },
                {
                    StringTable.GetString50(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString156() },
                        { StringTable.GetString95(), StringTable.GetString157() },
                        { StringTable.GetString97(), StringTable.GetString156() },
                        { StringTable.GetString98(), StringTable.GetString158() }
                    }
                },
                {
                    StringTable.GetString52(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString159() },
                        { StringTable.GetString95(), StringTable.GetString160() },
                        { StringTable.GetString97(), StringTable.GetString159() },
                        { StringTable.GetString98(), StringTable.GetString161() }
                    }
                },
                {
                    StringTable.GetString56(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString162() },
                        { StringTable.GetString95(), StringTable.GetString163() },
                        { StringTable.GetString97(), StringTable.GetString162() },
                        { StringTable.GetString98(), StringTable.GetString164() }
                    }
                },
                {
                    StringTable.GetString58(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString165() },
                        { StringTable.GetString95(), StringTable.GetString166() },
                        { StringTable.GetString97(), StringTable.GetString165() },
                        { StringTable.GetString98(), StringTable.GetString167() }
                    }
                },
                {
                    StringTable.GetString60(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString168() },
                        { StringTable.GetString95(), StringTable.GetString166() },
                        { StringTable.GetString97(), StringTable.GetString168() },
                        { StringTable.GetString98(), StringTable.GetString169() }
                    }
                },
                {
                    StringTable.GetString62(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString170() },
                        { StringTable.GetString95(), StringTable.GetString171() },
                        { StringTable.GetString97(), StringTable.GetString170() },
                        { StringTable.GetString98(), StringTable.GetString172() }
                    }
                },
                {
                    StringTable.GetString64(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString173() },
                        { StringTable.GetString95(), StringTable.GetString174() },
                        { StringTable.GetString97(), StringTable.GetString173() },
                        { StringTable.GetString98(), StringTable.GetString175() }
                    }
                },
                {
                    StringTable.GetString66(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString176() },
                        { StringTable.GetString95(), StringTable.GetString177() },
                        { StringTable.GetString97(), StringTable.GetString176() },
                        { StringTable.GetString98(), StringTable.GetString178() }
                    }
                },
                {
                    StringTable.GetString68(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString179() },
                        { StringTable.GetString95(), StringTable.GetString180() },
                        { StringTable.GetString97(), StringTable.GetString179() },
                        { StringTable.GetString98(), StringTable.GetString181() }
                    }
                },
                {
                    StringTable.GetString70(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString182() },
                        { StringTable.GetString95(), StringTable.GetString183() },
                        { StringTable.GetString97(), StringTable.GetString182() },
                        { StringTable.GetString98(), StringTable.GetString184() }
                    }
                },
                {
                    StringTable.GetString72(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString185() },
                        { StringTable.GetString95(), StringTable.GetString109() },
                        { StringTable.GetString97(), StringTable.GetString185() },
                        { StringTable.GetString98(), StringTable.GetString186() }
                    }
                },
                {
                    StringTable.GetString74(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString187() },
                        { StringTable.GetString95(), StringTable.GetString188() },
                        { StringTable.GetString97(), StringTable.GetString187() },
                        { StringTable.GetString98(), StringTable.GetString189() }
                    }
                },
                {
                    StringTable.GetString76(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString190() },
                        { StringTable.GetString95(), StringTable.GetString191() },
                        { StringTable.GetString97(), StringTable.GetString190() },
                        { StringTable.GetString98(), StringTable.GetString192() }
                    }
                },
                {
                    StringTable.GetString78(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString193() },
                        { StringTable.GetString95(), StringTable.GetString194() },
                        { StringTable.GetString97(), StringTable.GetString193() },
                        { StringTable.GetString98(), StringTable.GetString195() }
                    }
                },
                {
                    StringTable.GetString80(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString196() },
                        { StringTable.GetString95(), StringTable.GetString197() },
                        { StringTable.GetString97(), StringTable.GetString196() },
                        { StringTable.GetString98(), StringTable.GetString198() }
                    }
                },
                {
                    StringTable.GetString86(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString199() },
                        { StringTable.GetString95(), StringTable.GetString200() },
                        { StringTable.GetString97(), StringTable.GetString199() },
                        { StringTable.GetString98(), StringTable.GetString201() }
                    }
                },
                {
                    StringTable.GetString91(),
                    new Dictionary<string, string>()
                    {
                        { StringTable.GetString93(), StringTable.GetString202() },
                        { StringTable.GetString95(), StringTable.GetString203() },
                        { StringTable.GetString97(), StringTable.GetString202() },
                        { StringTable.GetString98(), StringTable.GetString204() }
                    }
                }
            };

            /// <summary>
            /// The supplied context's Language must be one of the table keys for the properties to
            /// resolve.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                this.Localize = localize;
            }

            public LocalizedContent()
            {
                // The parameterless form uses the fixed DefaultLocalizeContext, which Invariant
                // relies on.
                this.Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// Each property performs two lookups on every read, first by language and then by
            /// entry key, with no fallback at either step.
            /// </summary>
            public string Description => this.content[Localize.Language][StringTable.GetString93()];
            public string INSTANCE_PREFIX => this.content[Localize.Language][StringTable.GetString95()];
            public string Instructions => this.content[Localize.Language][StringTable.GetString97()];
            public string ToolName => this.content[Localize.Language][StringTable.GetString98()];

            /// <summary>
            /// Fixed-language context for the parameterless constructor: IsRTL is always false and
            /// Language always returns StringTable.GetString16().
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;

                public string Language
                {
                    get
                    {
                        return StringTable.GetString16();
                    }
                    // Assignments are discarded, so the language cannot be changed through this
                    // context.
                    set
                    {
                    }
                }

                event System.ComponentModel.PropertyChangedEventHandler ToolFrameworkPackage.ILocalizeContext.LanguageChanged
                {
                    add
                    {
                        throw new NotImplementedException();
                    }

                    remove
                    {
                        throw new NotImplementedException();
                    }
                }
            }
        }
    }
}
