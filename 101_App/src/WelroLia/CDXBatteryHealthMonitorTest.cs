using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using ZALRIRA.SharedLib.Interfaces.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    public partial class CDXBatteryHealthMonitorTest : CDXToolWrapperBase
    {
        /************************************************* Private Fields ******************************************/
        private readonly BatteryHealthMonitorDiagnostic _diagnostic;
        
        /// <summary>
        /// Set only for notebooks, and never together with ABO_BCF_Support: an HP BIOS notebook
        /// gets this flag, a notebook without an HP BIOS gets the other one, and any other computer
        /// type gets neither.
        /// </summary>
        private readonly bool BHMSupport;
        private readonly bool ABO_BCF_Support;

        private readonly HardwareData<IBattery> _batteries;

        private readonly IUserPreferencesService _userPreferencesService;
        private readonly Guid id;
        private CDXBatteryExecutionDataContext _dataContext;
        private CDXExecutionEventContext _eventContext;
        private CDXMetaData2 _resultMetadata = new CDXMetaData2();
        
        private readonly IEventLogger IxtaRixEventLogger;
        private LocalizedContent invariant;   // invariant culture 
        private LocalizedContent localized; // local culture
         
        /******************************************** List of English Language Support Table ***********************/
        // <summary>
        // The Supported Languages to DEI7.0 and Ela
        /// <summary>
        //declare keys and values of languages as static readonly and call them at necessary steps of code to avoid duplications
        // </summary>
        // 
        /******************************************** List of English Language Support Table ***********************/
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            {"ar", new KeyValuePair<string, string>("ar", "ar-SA")},
            {"cs", new KeyValuePair<string, string>("cs", "cs-CZ")},
            {"da", new KeyValuePair<string, string>("da", "da-DK")},
            {"de", new KeyValuePair<string, string>("de", "de-DE")},
            {"el", new KeyValuePair<string, string>("el", "el-GR")},
            {"en-us", new KeyValuePair<string, string>( "en-us", "en-US" )},
            {"en", new KeyValuePair<string, string>( "en", "en-US" )},
            {"en-gb", new KeyValuePair<string, string>( "en-gb", "en-GB" )},
            {"es", new KeyValuePair<string, string>("es", "es-ES" )},
            {"es-419", new KeyValuePair<string, string>("es-419", "es-419" )},
            {"es-pr", new KeyValuePair<string, string>("es-419", "es-419" )},
            {"es-do", new KeyValuePair<string, string>("es-419", "es-419" )},
            {"es-es", new KeyValuePair<string, string>("es-ES", "es-ES" )},
            {"fi", new KeyValuePair<string, string>("fi", "fi-FI")},
            {"fr", new KeyValuePair<string, string>("fr", "fr-FR")},
            {"fr-ca", new KeyValuePair<string, string>("fr", "fr-FR")},
            {"fr-options", new KeyValuePair<string, string>("fr-FR", "fr-FR")},
            {"he", new KeyValuePair<string, string>("he", "he-IL")},
            {"hu", new KeyValuePair<string, string>("hu", "hu-HU")},
            {"it", new KeyValuePair<string, string>("it", "it-IT")},
            {"ja", new KeyValuePair<string, string>("ja", "ja-JP")},
            {"ko", new KeyValuePair<string, string>("ko", "ko-KR")},
            {"nb", new KeyValuePair<string, string>("no", "nb-NO")},
            {"no-nn", new KeyValuePair<string, string>("no", "nb-NO")},
            {"no", new KeyValuePair<string, string>("no", "nb-NO")},
            {"nl", new KeyValuePair<string, string>("nl", "nl-NL")},
            {"pl", new KeyValuePair<string, string>("pl", "pl-PL")},
            {"pt", new KeyValuePair<string, string>("pt", "pt-PT")},
            {"pt-br", new KeyValuePair<string, string>("pt-br", "pt-BR")},
            {"ro", new KeyValuePair<string, string>("ro", "ro-RO")},
            {"ru", new KeyValuePair<string, string>("ru", "ru-RU")},
            {"sk", new KeyValuePair<string, string>("sk", "sk-SK")},
            {"sl", new KeyValuePair<string, string>("sl", "sl-SI")},
            {"sv", new KeyValuePair<string, string>("sv", "sv-SE")},
            {"tr", new KeyValuePair<string, string>("tr", "tr-TR")},
        };

        /******************************************* Constructors **************************************************/

        /// <summary>
        /// Constructors
        /// </summary>
        public CDXBatteryHealthMonitorTest(IToolGuids guids, HardwareData<IBattery> battery,
                                       IHpProductFamily family, IEventLogger eventLogger, IUserPreferencesService service)
        {
            id = guids.GetGuid(GetType().Name);

            var isCybeZo = family.IsCybeZo;
            var isNotebook = family.ComputerType == HPComputerType.Notebook;

            IxtaRixEventLogger = eventLogger;
            // Both flags need a notebook; the BIOS check decides which one of the two is set.
            BHMSupport = isCybeZo && isNotebook;
            ABO_BCF_Support = !(isCybeZo) && isNotebook;

            _userPreferencesService = service;
            _diagnostic = new BatteryHealthMonitorDiagnostic();
            _batteries = battery;
        }

        /// <summary>
        //  Checks our prerequisites of the test.
        /// </summary>
        /// <returns>True if all prerequisites are met.</returns>
        
        /******************************************* ExPreInstall() ***********************************************/

        public override bool ExPreInstall()
        {
            // Make sure we pass the prereqs, and that the Instances list is not empty
            return CachedCDXInfo.AreCDXPrerequisitesMet<BatteryHealthMonitorDiagnostic>() && Instances.Any();
        }

        /******************************************************************************************************/
        /******************************************* Properties ***********************************************/
        public override Guid Id => id;
        /// <summary>
        /// One instance per battery name. With no batteries this list is empty, so ExPreInstall
        /// returns false.
        /// </summary>
        public override List<string> Instances => _batteries.Data.Select(b => b.Name).ToList();
        public override string ToolNameInvariant => "CDXBatteryHealthMonitorTest";
        protected override IResultMetaData ResultMetaData => _resultMetadata;


        #region ExExecute
        /// <summary>
        /// Runs the Test.  
        /// </summary>
        /// <param name="duration">Duration of test.</param>
        /// <param name="framework">Test Framework context.</param>
        /// <param name="instance">Selected instance to run test on, if testing instance level.</param>
        /// <param name="commandLineArgs">Arguments passed through command line (if any).</param>
        /******************************************* ExExecute() ***********************************************/
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework,
                                                    string instance = null, string commandLineArgs = null)
        {
            // For now we will only run one battery at a time...
            return await ExecuteCDXDiagnostic(instance);
        }
        #endregion

        /// <summary>
        /// Extracts a the corresponding value between ':' and ','
        /// </summary>
        /// <typeparam name="T">Desired C# literal to return as (only T as bool so far)s</typeparam>
        /// <param name="input">The input str literal</param>
        /// <returns>(T)Extracted</returns>
        /******************************************* GetValue() ***********************************************/
        public static T GetValue<T>(string input)
        {
            // Null, empty or blank input gives default(T), which is false when T is bool.
            if (string.IsNullOrWhiteSpace(input)) return default(T);
            string[] arr = input.Split(':');
            // Anything other than exactly one ':' gives default(T). For example,
            // "IsCalibrationRun: True," splits into two parts, and the second part trims to
            // "True", which converts to true. A value that itself holds a ':' falls back to
            // default(T).
            if (arr.Length != 2) return default(T);
            // Only a trailing ',' is removed. A value that does not convert to T makes
            // Convert.ChangeType throw.
            return (T)Convert.ChangeType(arr[1].Trim().TrimEnd(','), typeof(T));
        }

        #region BHM Related Tests

        /// <summary>
        /// One time initialization of the tool's invariant language strings.
        /// </summary>
        /******************************************* Invariant() ***********************************************/

        public LocalizedContent Invariant
        {
            get
            {
                // The content is built lazily on first access and then reused for the life of this
                // tool.
                if (this.invariant == null)
                {
                    // Invariant culture is the default culture set in LocalizedContent properties.
                    this.invariant = new LocalizedContent();
                }

                return this.invariant;
            }
        }


        /// <summary>
        /// One time initialization of the tool's localized language strings.
        /// </summary>
        /******************************************* Localized() ***********************************************/

        public LocalizedContent Localized
        {
            get
            {
                if (this.localized == null)
                {
                    // Localize so that any property calls in LocalizedContent will be executed with the tools localized culture instead of the invariant culture.
                    // This will affect any property outside of a Tool class that needs localization but the intent is to keep all localization within the Tool class.
                    this.localized = new LocalizedContent(this.Localize);
                }

                return this.localized;
            }
        }

        /// <summary>
        /// Gets a string from the current language localization resource.
        /// </summary>
        /// <param name="key">The name of the resource to retrieve, example "Id", "Version", "ToolNameInvariant", "Description".</param>
        /// <returns>A localized string instance or key if not found.</returns>
        /******************************************* GetLocalizedString(key) ***********************************************/

        public override string GetLocalizedString(string key)
        {
            foreach (var prop in this.Localized.GetType().GetProperties())
            {
                // Property names are matched without regard to case, so "description" and
                // "Description" find the same property. The key must not be null, because
                // ToLowerInvariant is called on it.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // A property whose value is null falls back to returning the key itself.
                    return prop?.GetValue(this.Localized)?.ToString() ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Gets the string used as the command for a test executable.
        /// </summary>
        /// <returns>The invariant string resource.</returns>
        /******************************************* GetInvariantString(key) ***********************************************/

        public override string GetInvariantString(string key)
        {
            foreach (var prop in this.Invariant.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Same lookup as GetLocalizedString, but it reads from the invariant content.
                    return prop?.GetValue(this.Invariant)?.ToString() ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Checks the supported language table to see if the input language and default language is support by Offline Diag.
        /// </summary>
        /// <param name="defaultTwoLetter">The Default Two letter</param>
        /// <param name="defaultIso">The default Iso Language code.</param>
        /// <param name="language">The language code.</param>
        /// <returns>The language value(LanguageCode)</returns>
        /******************************************* ResolveLanguageKey(defaultTwoLetter, language, defaultIso) ***********************************************/
        private static string ResolveLanguageKey(string defaultTwoLetter, string language, string defaultIso)
        {
            // This starts from "en" mapped to "en-US" and is used when nothing else matches.
            var defaultValue = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            // Checks to make sure that we check matches within the Language
            foreach (var pair in SupportedLanguages)
            {
                // Only entries with keys of three or more characters, such as "en-us" or "es-419",
                // are tried as prefixes of the lowercased English culture name. The match is
                // ordinal and case-sensitive, and the first hit is returned.
                if (pair.Key.Length >= 3 && language.StartsWith(pair.Key))
                {
                    return pair.Value.Value;
                }
            }

            // If we do not find an exact match, we check for the the default two letter language code.
            if (SupportedLanguages.ContainsKey(defaultIso))
            {
                defaultValue = SupportedLanguages[defaultIso];
            }
            // Otherwise we return  returns the Two Letter US language(en-US) code as the default
            else if (SupportedLanguages.ContainsKey(defaultTwoLetter))
            {
                defaultValue = SupportedLanguages[defaultTwoLetter];
            }

            // The result is always the culture name (the pair's Value), never the table key.
            return defaultValue.Value;
        }

        private static string defaultLanguage;

        /// <summary>
        /// account for different country name formatting from the list of SupportedLanguages
        /// </summary>
        /// <returns>default lowercased language string</returns>
        /******************************************* GetDefaultLanguage() ***********************************************/
        private static string GetDefaultLanguage()
        {
            // The result is cached in a static field for the whole process, so a later change to
            // CurrentCulture is not picked up.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var defaultTwoLetter = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // " - " is collapsed to "-" so that the English name can line up with the
                // hyphenated keys in SupportedLanguages.
                var defaultEnglishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" - ", "-");
                var defaultIso = CultureInfo.CurrentCulture.Name;
                defaultLanguage = ResolveLanguageKey(defaultTwoLetter, defaultEnglishName, defaultIso);
            }

            return defaultLanguage;
        }


        /// <summary>
        /// Gets the lowercased language string
        /// </summary>
        /// <param name="context">The localization context.</param>
        /// <returns>The default string for the language selected on the tool.</returns>
        /******************************************* FindLanguageKey(context) ***********************************************/
        private static string FindLanguageKey(ILocalizeContext context)
        {
            // When no table entry carries the context's culture name, the result is "en".
            var foundLanguage = "en";
            foreach (var item in SupportedLanguages.Values)
            {
                // This is an exact, case-sensitive comparison with the culture name. Several
                // entries share a culture name; for example, "es-419", "es-pr" and "es-do" all map
                // to "es-419". The first matching entry's Key is returned.
                if (item.Value == context.Language)
                {
                    foundLanguage = item.Key;
                    break;
                }
            }

            return foundLanguage;
        }

        /******************************************* OnUpdateProgress(s, CDXUpdateEventArgs d) ***********************************************/
        private void OnUpdateProgress(object s, CDXUpdateEventArgs d)
        {
            // A null percentage is shown as 0.
            OutputDataReceived($"{Localized.AsyncExecutionFailureOnEventPlatformManager} {d.Percentage ?? 0}");
        }

        #endregion BHM Related Tests

        #region ResultCreation and LocalizationClasses

        public partial class LocalizedContent
        {
            private ILocalizeContext Localize { get; set; }
        }

        #endregion
    }
}
