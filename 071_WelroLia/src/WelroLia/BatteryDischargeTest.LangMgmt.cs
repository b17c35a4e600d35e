/*
 * Holds the battery discharge test's user-facing text in many languages and looks that text up by
 * property name. SupportedLanguages maps lookup strings to a pair of a canonical code and a
 * language value, and that language value is the outer key of the per-language tables inside
 * LocalizedContent. A LocalizedContent reads the Language of its ILocalizeContext on every
 * property get. The Localized instance therefore follows the test's own context, while the
 * Invariant instance is pinned to one language by DefaultLocalizeContext. GetLocalizedString and
 * GetInvariantString find a LocalizedContent property by case-insensitive name through reflection,
 * and return the key unchanged when nothing matches. GuessLanguage, DefaultLanguage and
 * GetSupportedLanguageCode convert between the current culture, language values and codes using
 * SupportedLanguages alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Localization;
using ToolFrameworkPackage;

namespace WelroLia
{
	public partial class BatteryDischargeTest
	{
		/// <summary>
		/// Backing store for Invariant. It stays null until the first read of Invariant, which
		/// fills it once. After that every read returns the same object, so the per-instance table
		/// build in LocalizedContent and the choice of DefaultLocalizeContext both happen only once
		/// per test object.
		/// </summary>
		private LocalizedContent invariant;
		/// <summary>
		/// Backing store for Localized, filled on the first read of Localized. It keeps the
		/// LocalizedContent built around whatever Localize referred to at that moment. Nothing here
		/// clears or replaces it, so if Localize later points to another object, this cached
		/// content keeps using the first one.
		/// </summary>
		private LocalizedContent localized;

        /// <summary>
        /// Content pinned to the language that DefaultLocalizeContext reports, whatever language
        /// the user has chosen. GetInvariantString reads its properties by reflection, so the
        /// invariant text for a key always comes from the table stored under the string returned by
        /// StringTable.StringResource16().
        /// </summary>
        public LocalizedContent Invariant
		{
			// Lazy getter: no text tables are built until something asks for invariant content,
			// for example through GetInvariantString.
			get
			{
				// Null only before the first read. The field is never reset, so this branch runs
				// once per test object.
				if (invariant == null)
				{
					// The parameterless constructor installs a DefaultLocalizeContext, and that is
					// what fixes this instance to a single language.
					invariant = new LocalizedContent();
				}

				// Returns the cached instance, so repeated GetInvariantString calls share one set
				// of tables instead of rebuilding them each time.
				return invariant;
			}
		}

		/// <summary>
		/// Content that follows the test's own Localize context. The LocalizedContent keeps a
		/// reference to that context and reads its Language on every property get, so a language
		/// change made on the same context object shows up in the next read without rebuilding
		/// anything. The test's Description override reads Instructions, Instructions2 and
		/// Instructions3 from this instance.
		/// </summary>
		public LocalizedContent Localized
		{
			// Lazy getter that follows the same pattern as Invariant, except that the test's
			// context is passed in instead of the fixed default.
			get
			{
				// Null only before the first read. Once built, the instance is reused for the life
				// of the test object.
				if (localized == null)
				{
					// Localize is captured at this moment, so it must already be set. A null here
					// would leave a LocalizedContent whose every property read throws
					// NullReferenceException. The context's Language must also equal one of the
					// outer keys of the content table, otherwise each property read throws
					// KeyNotFoundException.
					localized = new LocalizedContent(Localize);
				}

				// Returns the cached instance. GetLocalizedString reflects over this object, so
				// the first GetLocalizedString call also creates it.
				return localized;
			}
		}

		/// <summary>
		/// Each of the 49 entries maps a lookup string to a pair of canonical code and language
		/// value. The language value is the outer key of LocalizedContent's content table, and all
		/// 40 distinct values have a table there, so adding a language needs an entry here and a
		/// table there. The keys from StringResource53 and StringResource54 reuse
		/// StringResource51's pair, StringResource81 to 84 reuse StringResource79's, and
		/// StringResource87 to 89 reuse StringResource85's. The initializer calls Add, so a
		/// duplicate key throws during type initialization. Readonly fixes only the reference:
		/// entries can still be changed through this public field.
		/// </summary>
		public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            { StringTable.StringResource4(), new KeyValuePair<string, string>(StringTable.StringResource4(), StringTable.StringResource5()) },
            { StringTable.StringResource6(), new KeyValuePair<string, string>(StringTable.StringResource6(), StringTable.StringResource7()) },
            { StringTable.StringResource8(), new KeyValuePair<string, string>(StringTable.StringResource8(), StringTable.StringResource9()) },
            { StringTable.StringResource10(), new KeyValuePair<string, string>(StringTable.StringResource10(), StringTable.StringResource11()) },
            { StringTable.StringResource12(), new KeyValuePair<string, string>(StringTable.StringResource12(), StringTable.StringResource13()) },
            { StringTable.StringResource14(), new KeyValuePair<string, string>(StringTable.StringResource14(), StringTable.StringResource15()) },
            { StringTable.StringResource3(), new KeyValuePair<string, string>(StringTable.StringResource3(), StringTable.StringResource16()) },
            { StringTable.StringResource17(), new KeyValuePair<string, string>(StringTable.StringResource17(), StringTable.StringResource18()) },
            { StringTable.StringResource19(), new KeyValuePair<string, string>(StringTable.StringResource19(), StringTable.StringResource20()) },
            { StringTable.StringResource21(), new KeyValuePair<string, string>(StringTable.StringResource21(), StringTable.StringResource22()) },
            { StringTable.StringResource23(), new KeyValuePair<string, string>(StringTable.StringResource23(), StringTable.StringResource24()) },
            { StringTable.StringResource25(), new KeyValuePair<string, string>(StringTable.StringResource25(), StringTable.StringResource26()) },
            { StringTable.StringResource27(), new KeyValuePair<string, string>(StringTable.StringResource27(), StringTable.StringResource28()) },
            { StringTable.StringResource29(), new KeyValuePair<string, string>(StringTable.StringResource29(), StringTable.StringResource30()) },
            { StringTable.StringResource31(), new KeyValuePair<string, string>(StringTable.StringResource31(), StringTable.StringResource32()) },
            { StringTable.StringResource33(), new KeyValuePair<string, string>(StringTable.StringResource33(), StringTable.StringResource34()) },
            { StringTable.StringResource35(), new KeyValuePair<string, string>(StringTable.StringResource35(), StringTable.StringResource36()) },
            { StringTable.StringResource37(), new KeyValuePair<string, string>(StringTable.StringResource37(), StringTable.StringResource38()) },
            { StringTable.StringResource39(), new KeyValuePair<string, string>(StringTable.StringResource39(), StringTable.StringResource40()) },
            { StringTable.StringResource41(), new KeyValuePair<string, string>(StringTable.StringResource41(), StringTable.StringResource42()) },
            { StringTable.StringResource43(), new KeyValuePair<string, string>(StringTable.StringResource43(), StringTable.StringResource44()) },
            { StringTable.StringResource45(), new KeyValuePair<string, string>(StringTable.StringResource45(), StringTable.StringResource46()) },
            { StringTable.StringResource47(), new KeyValuePair<string, string>(StringTable.StringResource47(), StringTable.StringResource48()) },
            { StringTable.StringResource49(), new KeyValuePair<string, string>(StringTable.StringResource49(), StringTable.StringResource50()) },
            { StringTable.StringResource51(), new KeyValuePair<string, string>(StringTable.StringResource51(), StringTable.StringResource52()) },
            { StringTable.StringResource53(), new KeyValuePair<string, string>(StringTable.StringResource51(), StringTable.StringResource52()) },
            { StringTable.StringResource54(), new KeyValuePair<string, string>(StringTable.StringResource51(), StringTable.StringResource52()) },
            { StringTable.StringResource55(), new KeyValuePair<string, string>(StringTable.StringResource55(), StringTable.StringResource56()) },
            { StringTable.StringResource57(), new KeyValuePair<string, string>(StringTable.StringResource57(), StringTable.StringResource58()) },
            { StringTable.StringResource59(), new KeyValuePair<string, string>(StringTable.StringResource59(), StringTable.StringResource60()) },
            { StringTable.StringResource61(), new KeyValuePair<string, string>(StringTable.StringResource61(), StringTable.StringResource62()) },
            { StringTable.StringResource63(), new KeyValuePair<string, string>(StringTable.StringResource63(), StringTable.StringResource64()) },
            { StringTable.StringResource65(), new KeyValuePair<string, string>(StringTable.StringResource65(), StringTable.StringResource66()) },
            { StringTable.StringResource67(), new KeyValuePair<string, string>(StringTable.StringResource67(), StringTable.StringResource68()) },
            { StringTable.StringResource69(), new KeyValuePair<string, string>(StringTable.StringResource69(), StringTable.StringResource70()) },
            { StringTable.StringResource71(), new KeyValuePair<string, string>(StringTable.StringResource71(), StringTable.StringResource72()) },
            { StringTable.StringResource73(), new KeyValuePair<string, string>(StringTable.StringResource73(), StringTable.StringResource74()) },
            { StringTable.StringResource75(), new KeyValuePair<string, string>(StringTable.StringResource75(), StringTable.StringResource76()) },
            { StringTable.StringResource77(), new KeyValuePair<string, string>(StringTable.StringResource77(), StringTable.StringResource78()) },
            { StringTable.StringResource79(), new KeyValuePair<string, string>(StringTable.StringResource79(), StringTable.StringResource80()) },
            { StringTable.StringResource81(), new KeyValuePair<string, string>(StringTable.StringResource79(), StringTable.StringResource80()) },
            { StringTable.StringResource82(), new KeyValuePair<string, string>(StringTable.StringResource79(), StringTable.StringResource80()) },
            { StringTable.StringResource83(), new KeyValuePair<string, string>(StringTable.StringResource79(), StringTable.StringResource80()) },
            { StringTable.StringResource84(), new KeyValuePair<string, string>(StringTable.StringResource79(), StringTable.StringResource80()) },
            { StringTable.StringResource85(), new KeyValuePair<string, string>(StringTable.StringResource85(), StringTable.StringResource86()) },
            { StringTable.StringResource87(), new KeyValuePair<string, string>(StringTable.StringResource85(), StringTable.StringResource86()) },
            { StringTable.StringResource88(), new KeyValuePair<string, string>(StringTable.StringResource85(), StringTable.StringResource86()) },
            { StringTable.StringResource89(), new KeyValuePair<string, string>(StringTable.StringResource85(), StringTable.StringResource86()) },
            { StringTable.StringResource90(), new KeyValuePair<string, string>(StringTable.StringResource90(), StringTable.StringResource91()) },
        };
        /// <summary>
        /// Picks a language value for a culture in three steps. It first tries a prefix match of
        /// the English name against the longer keys, then an exact match on the full culture name,
        /// then an exact match on the two-letter code. If all three fail, it falls back to the
        /// StringResource3 entry. The result is always the Value of some pair in
        /// SupportedLanguages, so it is always an outer key of the content table. For a culture
        /// named "de-DE", the method tests the prepared English name first, then looks up "de-DE",
        /// then "de".
        /// </summary>
        private static string GuessLanguage(string twoLetterISOLanguageName, string englishName, string englishCultureName)
		{
			// The fallback pair comes from the StringResource3 entry. Its Value is
			// StringResource16(), which is the same language that DefaultLocalizeContext reports,
			// so a culture with no match ends up on the same table as the invariant content. The
			// indexer throws KeyNotFoundException if that entry is ever removed from
			// SupportedLanguages.
			var lang = new KeyValuePair<string, string>(StringTable.StringResource3(), SupportedLanguages[StringTable.StringResource3()].Value);
			// The prefix pass runs before the exact lookups, so a name match wins even when the
			// full culture name or two-letter code would also have matched. When several long keys
			// are prefixes of the name, the first one met while enumerating the dictionary is
			// used.
			foreach (var supportedLanguage in SupportedLanguages)
			{
				// Keys shorter than three characters are never tried as prefixes; they can only
				// match through the exact lookups below. StartsWith(string) compares
				// case-sensitively under the current culture, and the caller lowers the English
				// name first, so a key containing upper-case letters cannot match here.
				if (supportedLanguage.Key.Length >= 3 && englishName.StartsWith(supportedLanguage.Key))
				{
					// Returns the language value of the matched pair. For an alias key this is the
					// same value its canonical entry holds, so aliases lead to the same table.
					return supportedLanguage.Value.Value;
				}
			}
           
            // Dictionary<string, ...> uses the default ordinal, case-sensitive comparer, so the
            // culture name must equal a key exactly, letter case included.
            if (SupportedLanguages.ContainsKey(englishCultureName))
			{
				// Replaces the fallback. Because this is an else-if chain, a full-name match stops
				// the two-letter lookup from running.
				lang = SupportedLanguages[englishCultureName];
			}
			else if (SupportedLanguages.ContainsKey(twoLetterISOLanguageName))
			{
				// Only reached when the full culture name is not a key. Two-letter keys therefore
				// act as a catch-all for regional variants that have no entry of their own.
				lang = SupportedLanguages[twoLetterISOLanguageName];
			}

			// Returns only the language value; the canonical code in lang.Key is dropped.
			// GetSupportedLanguageCode performs the reverse mapping from value to code.
			return lang.Value;
		}
		/// <summary>
		/// Static cache shared by every BatteryDischargeTest in the process. It is filled on the
		/// first read of DefaultLanguage and then kept.
		/// </summary>
		private static string defaultLanguage;
		/// <summary>
		/// The current culture is read only on the first access. A culture change made afterwards
		/// does not alter the cached result, because the value is recomputed only while the field
		/// is null or empty.
		/// </summary>
		private static string DefaultLanguage
		{
			// Getter that computes the value once and then returns the cache.
			get
			{
				// IsNullOrEmpty rather than a null check means an empty result from GuessLanguage
				// would be recomputed on the next read instead of being kept.
				if (string.IsNullOrEmpty(defaultLanguage))
				{
					// The two-letter code is used only by GuessLanguage's last exact lookup. For a
					// culture named "de-DE" it is "de".
					var twoLetterISOLanguageName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
					// The English name is lowered with the invariant culture, and every occurrence
					// of StringResource0() is replaced by StringResource2(). This puts the name
					// into the form the long keys of SupportedLanguages must have for
					// GuessLanguage's prefix pass to match.
					var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.StringResource0(), StringTable.StringResource2());
					// The full culture name, such as "de-DE", is compared exactly against the keys
					// before the two-letter code is tried.
					var englishCultureName = CultureInfo.CurrentCulture.Name;
					// GuessLanguage always returns a pair Value from SupportedLanguages, so the
					// cached result is a valid outer key of the content table.
					defaultLanguage = GuessLanguage(twoLetterISOLanguageName, englishName, englishCultureName);
				}
				// Every read after the first returns the cached string without consulting
				// CultureInfo again.
				return defaultLanguage;
			}
		}

		/// <summary>
		/// Reverse mapping: it scans the pairs for one whose Value equals the context's Language
		/// and returns that pair's canonical code. The parameter named Localize is what is read
		/// here, not an instance member; it must be non-null, or reading Language throws
		/// NullReferenceException. The scan is linear over the 49 pairs, which is cheap at this
		/// size.
		/// </summary>
		private static string GetSupportedLanguageCode(ILocalizeContext Localize)
		{
			// Default result when Language matches no pair. It is the fallback entry's own code,
			// whose pair Value is StringResource16(), the language DefaultLocalizeContext reports.
			var result = StringTable.StringResource3();
			// The loop walks pairs, not keys, so alias keys and their canonical entry all yield
			// the same pair Key.
			foreach (var item in SupportedLanguages.Values)
			{
				// String == compares ordinally and case-sensitively, so Language must equal a pair
				// Value exactly.
				if (item.Value == Localize.Language)
				{
					// Alias entries carry the canonical pair Key, so a value reached through
					// StringResource53 or StringResource54 still returns StringResource51().
					result = item.Key;
					// Stopping at the first match does not make the result depend on enumeration
					// order, because every pair sharing a Value also shares its Key.
					break;
				}
			}
			// Either the matched canonical code or the StringResource3 default; the method never
			// returns null from its own logic.
			return result;
		}

		/// <summary>
		/// Nested holder for every text table plus the context that chooses among them. Each public
		/// string property looks up the current language's table and then its own entry, so
		/// GetLocalizedString and GetInvariantString can reach any text just by naming the
		/// property. The test creates two instances: Localized, tied to its context, and Invariant,
		/// tied to DefaultLocalizeContext.
		/// </summary>
		public class LocalizedContent
		{
			/// <summary>
			/// Private, so Type.GetProperties() does not return it. A key such as "Localize"
			/// therefore falls through to the not-found result in GetLocalizedString instead of
			/// returning the context object's ToString().
			/// </summary>
			private ILocalizeContext Localize { get; set; }
			/// <summary>
			/// The outer key is a language value from SupportedLanguages, and the inner key is the
			/// entry key a property asks for. Each of the 40 tables holds the same 25 inner keys as
			/// the 25 properties. This is an instance field, so every LocalizedContent builds its
			/// own copy of all tables. The tables under StringResource18, 20, 22 and 24 hold
			/// identical values. In every table the ToolName entry equals the Description entry, so
			/// an edit to one table leaves the others untouched.
			/// </summary>
			private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
			{
				{ StringTable.StringResource16(), new Dictionary<string, string>
					{
						{ StringTable.StringResource99(), StringTable.StringResource99() },
						{ StringTable.StringResource100(), StringTable.StringResource100() },
						{ StringTable.StringResource101(), StringTable.StringResource102() },
						{ StringTable.StringResource103(), StringTable.StringResource104() },
						{ StringTable.StringResource105(), StringTable.StringResource106() },
						{ StringTable.StringResource107(), StringTable.StringResource108() },
						{ StringTable.StringResource109(), StringTable.StringResource110() },
						{ StringTable.StringResource111(), StringTable.StringResource112() },
						{ StringTable.StringResource113(), StringTable.StringResource114() },
						{ StringTable.StringResource115(), StringTable.StringResource116() },
						{ StringTable.StringResource117(), StringTable.StringResource118() },
						{ StringTable.StringResource119(), StringTable.StringResource120() },
						{ StringTable.StringResource121(), StringTable.StringResource122() },
						{ StringTable.StringResource123(), StringTable.StringResource124() },
						{ StringTable.StringResource125(), StringTable.StringResource126() },
						{ StringTable.StringResource127(), StringTable.StringResource128() },
						{ StringTable.StringResource129(), StringTable.StringResource130() },
						{ StringTable.StringResource131(), StringTable.StringResource102() },
						{ StringTable.StringResource132(), StringTable.StringResource133() },
						{ StringTable.StringResource134(), StringTable.StringResource135() },
						{ StringTable.StringResource136(), StringTable.StringResource137() },
						{ StringTable.StringResource138(), StringTable.StringResource139() },
						{ StringTable.StringResource140(), StringTable.StringResource141() },
						{ StringTable.StringResource142(), StringTable.StringResource143() },
						{ StringTable.StringResource144(), StringTable.StringResource145() },
					}
				},
                { StringTable.StringResource5(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource146() },
                        { StringTable.StringResource100(), StringTable.StringResource147() },
                        { StringTable.StringResource101(), StringTable.StringResource148() },
                        { StringTable.StringResource103(), StringTable.StringResource149() },
                        { StringTable.StringResource105(), StringTable.StringResource150() },
                        { StringTable.StringResource107(), StringTable.StringResource151() },
                        { StringTable.StringResource109(), StringTable.StringResource152() },
                        { StringTable.StringResource111(), StringTable.StringResource153() },
                        { StringTable.StringResource113(), StringTable.StringResource154() },
                        { StringTable.StringResource115(), StringTable.StringResource155() },
                        { StringTable.StringResource117(), StringTable.StringResource156() },
                        { StringTable.StringResource119(), StringTable.StringResource157() },
                        { StringTable.StringResource121(), StringTable.StringResource158() },
                        { StringTable.StringResource123(), StringTable.StringResource159() },
                        { StringTable.StringResource125(), StringTable.StringResource160() },
                        { StringTable.StringResource127(), StringTable.StringResource161() },
                        { StringTable.StringResource129(), StringTable.StringResource162() },
                        { StringTable.StringResource131(), StringTable.StringResource148() },
                        { StringTable.StringResource132(), StringTable.StringResource163() },
                        { StringTable.StringResource134(), StringTable.StringResource164() },
                        { StringTable.StringResource136(), StringTable.StringResource165() },
                        { StringTable.StringResource138(), StringTable.StringResource166() },
                        { StringTable.StringResource140(), StringTable.StringResource167() },
                        { StringTable.StringResource142(), StringTable.StringResource168() },
                        { StringTable.StringResource144(), StringTable.StringResource169() },
                    }
                },
                { StringTable.StringResource7(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource170() },
                        { StringTable.StringResource100(), StringTable.StringResource171() },
                        { StringTable.StringResource101(), StringTable.StringResource172() },
                        { StringTable.StringResource103(), StringTable.StringResource173() },
                        { StringTable.StringResource105(), StringTable.StringResource174() },
                        { StringTable.StringResource107(), StringTable.StringResource175() },
                        { StringTable.StringResource109(), StringTable.StringResource176() },
                        { StringTable.StringResource111(), StringTable.StringResource177() },
                        { StringTable.StringResource113(), StringTable.StringResource178() },
                        { StringTable.StringResource115(), StringTable.StringResource179() },
                        { StringTable.StringResource117(), StringTable.StringResource180() },
                        { StringTable.StringResource119(), StringTable.StringResource181() },
                        { StringTable.StringResource121(), StringTable.StringResource182() },
                        { StringTable.StringResource123(), StringTable.StringResource183() },
                        { StringTable.StringResource125(), StringTable.StringResource184() },
                        { StringTable.StringResource127(), StringTable.StringResource185() },
                        { StringTable.StringResource129(), StringTable.StringResource186() },
                        { StringTable.StringResource131(), StringTable.StringResource172() },
                        { StringTable.StringResource132(), StringTable.StringResource187() },
                        { StringTable.StringResource134(), StringTable.StringResource188() },
                        { StringTable.StringResource136(), StringTable.StringResource189() },
                        { StringTable.StringResource138(), StringTable.StringResource190() },
                        { StringTable.StringResource140(), StringTable.StringResource191() },
                        { StringTable.StringResource142(), StringTable.StringResource192() },
                        { StringTable.StringResource144(), StringTable.StringResource193() },
                    }
                },
                { StringTable.StringResource9(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource194() },
                        { StringTable.StringResource100(), StringTable.StringResource195() },
                        { StringTable.StringResource101(), StringTable.StringResource196() },
                        { StringTable.StringResource103(), StringTable.StringResource197() },
                        { StringTable.StringResource105(), StringTable.StringResource198() },
                        { StringTable.StringResource107(), StringTable.StringResource199() },
                        { StringTable.StringResource109(), StringTable.StringResource200() },
                        { StringTable.StringResource111(), StringTable.StringResource201() },
                        { StringTable.StringResource113(), StringTable.StringResource202() },
                        { StringTable.StringResource115(), StringTable.StringResource203() },
                        { StringTable.StringResource117(), StringTable.StringResource204() },
                        { StringTable.StringResource119(), StringTable.StringResource205() },
                        { StringTable.StringResource121(), StringTable.StringResource206() },
                        { StringTable.StringResource123(), StringTable.StringResource207() },
                        { StringTable.StringResource125(), StringTable.StringResource208() },
                        { StringTable.StringResource127(), StringTable.StringResource209() },
                        { StringTable.StringResource129(), StringTable.StringResource210() },
                        { StringTable.StringResource131(), StringTable.StringResource196() },
                        { StringTable.StringResource132(), StringTable.StringResource211() },
                        { StringTable.StringResource134(), StringTable.StringResource212() },
                        { StringTable.StringResource136(), StringTable.StringResource213() },
                        { StringTable.StringResource138(), StringTable.StringResource214() },
                        { StringTable.StringResource140(), StringTable.StringResource215() },
                        { StringTable.StringResource142(), StringTable.StringResource216() },
                        { StringTable.StringResource144(), StringTable.StringResource217() },
                    }
                },
                { StringTable.StringResource11(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource218() },
                        { StringTable.StringResource100(), StringTable.StringResource219() },
                        { StringTable.StringResource101(), StringTable.StringResource220() },
                        { StringTable.StringResource103(), StringTable.StringResource221() },
                        { StringTable.StringResource105(), StringTable.StringResource222() },
                        { StringTable.StringResource107(), StringTable.StringResource223() },
                        { StringTable.StringResource109(), StringTable.StringResource224() },
                        { StringTable.StringResource111(), StringTable.StringResource225() },
                        { StringTable.StringResource113(), StringTable.StringResource226() },
                        { StringTable.StringResource115(), StringTable.StringResource227() },
                        { StringTable.StringResource117(), StringTable.StringResource228() },
                        { StringTable.StringResource119(), StringTable.StringResource229() },
                        { StringTable.StringResource121(), StringTable.StringResource230() },
                        { StringTable.StringResource123(), StringTable.StringResource231() },
                        { StringTable.StringResource125(), StringTable.StringResource232() },
                        { StringTable.StringResource127(), StringTable.StringResource233() },
                        { StringTable.StringResource129(), StringTable.StringResource234() },
                        { StringTable.StringResource131(), StringTable.StringResource220() },
                        { StringTable.StringResource132(), StringTable.StringResource235() },
                        { StringTable.StringResource134(), StringTable.StringResource236() },
                        { StringTable.StringResource136(), StringTable.StringResource237() },
                        { StringTable.StringResource138(), StringTable.StringResource238() },
                        { StringTable.StringResource140(), StringTable.StringResource239() },
                        { StringTable.StringResource142(), StringTable.StringResource240() },
                        { StringTable.StringResource144(), StringTable.StringResource241() },
                    }
                },
                { StringTable.StringResource13(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource242() },
                        { StringTable.StringResource100(), StringTable.StringResource243() },
                        { StringTable.StringResource101(), StringTable.StringResource244() },
                        { StringTable.StringResource103(), StringTable.StringResource245() },
                        { StringTable.StringResource105(), StringTable.StringResource246() },
                        { StringTable.StringResource107(), StringTable.StringResource247() },
                        { StringTable.StringResource109(), StringTable.StringResource248() },
                        { StringTable.StringResource111(), StringTable.StringResource249() },
                        { StringTable.StringResource113(), StringTable.StringResource250() },
                        { StringTable.StringResource115(), StringTable.StringResource251() },
                        { StringTable.StringResource117(), StringTable.StringResource252() },
                        { StringTable.StringResource119(), StringTable.StringResource253() },
                        { StringTable.StringResource121(), StringTable.StringResource254() },
                        { StringTable.StringResource123(), StringTable.StringResource255() },
                        { StringTable.StringResource125(), StringTable.StringResource256() },
                        { StringTable.StringResource127(), StringTable.StringResource257() },
                        { StringTable.StringResource129(), StringTable.StringResource258() },
                        { StringTable.StringResource131(), StringTable.StringResource244() },
                        { StringTable.StringResource132(), StringTable.StringResource259() },
                        { StringTable.StringResource134(), StringTable.StringResource260() },
                        { StringTable.StringResource136(), StringTable.StringResource261() },
                        { StringTable.StringResource138(), StringTable.StringResource262() },
                        { StringTable.StringResource140(), StringTable.StringResource263() },
                        { StringTable.StringResource142(), StringTable.StringResource264() },
                        { StringTable.StringResource144(), StringTable.StringResource265() },
                    }
                },
                { StringTable.StringResource15(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource266() },
                        { StringTable.StringResource100(), StringTable.StringResource267() },
                        { StringTable.StringResource101(), StringTable.StringResource268() },
                        { StringTable.StringResource103(), StringTable.StringResource269() },
                        { StringTable.StringResource105(), StringTable.StringResource270() },
                        { StringTable.StringResource107(), StringTable.StringResource271() },
                        { StringTable.StringResource109(), StringTable.StringResource272() },
                        { StringTable.StringResource111(), StringTable.StringResource273() },
                        { StringTable.StringResource113(), StringTable.StringResource274() },
                        { StringTable.StringResource115(), StringTable.StringResource275() },
                        { StringTable.StringResource117(), StringTable.StringResource276() },
                        { StringTable.StringResource119(), StringTable.StringResource277() },
                        { StringTable.StringResource121(), StringTable.StringResource278() },
                        { StringTable.StringResource123(), StringTable.StringResource279() },
                        { StringTable.StringResource125(), StringTable.StringResource280() },
                        { StringTable.StringResource127(), StringTable.StringResource281() },
                        { StringTable.StringResource129(), StringTable.StringResource282() },
                        { StringTable.StringResource131(), StringTable.StringResource268() },
                        { StringTable.StringResource132(), StringTable.StringResource283() },
                        { StringTable.StringResource134(), StringTable.StringResource284() },
                        { StringTable.StringResource136(), StringTable.StringResource285() },
                        { StringTable.StringResource138(), StringTable.StringResource286() },
                        { StringTable.StringResource140(), StringTable.StringResource287() },
                        { StringTable.StringResource142(), StringTable.StringResource288() },
                        { StringTable.StringResource144(), StringTable.StringResource289() },
                    }
                },
                { StringTable.StringResource18(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource290() },
                        { StringTable.StringResource100(), StringTable.StringResource291() },
                        { StringTable.StringResource101(), StringTable.StringResource292() },
                        { StringTable.StringResource103(), StringTable.StringResource293() },
                        { StringTable.StringResource105(), StringTable.StringResource294() },
                        { StringTable.StringResource107(), StringTable.StringResource295() },
                        { StringTable.StringResource109(), StringTable.StringResource296() },
                        { StringTable.StringResource111(), StringTable.StringResource297() },
                        { StringTable.StringResource113(), StringTable.StringResource298() },
                        { StringTable.StringResource115(), StringTable.StringResource299() },
                        { StringTable.StringResource117(), StringTable.StringResource300() },
                        { StringTable.StringResource119(), StringTable.StringResource301() },
                        { StringTable.StringResource121(), StringTable.StringResource302() },
                        { StringTable.StringResource123(), StringTable.StringResource303() },
                        { StringTable.StringResource125(), StringTable.StringResource304() },
                        { StringTable.StringResource127(), StringTable.StringResource305() },
                        { StringTable.StringResource129(), StringTable.StringResource306() },
                        { StringTable.StringResource131(), StringTable.StringResource292() },
                        { StringTable.StringResource132(), StringTable.StringResource307() },
                        { StringTable.StringResource134(), StringTable.StringResource308() },
                        { StringTable.StringResource136(), StringTable.StringResource309() },
                        { StringTable.StringResource138(), StringTable.StringResource310() },
                        { StringTable.StringResource140(), StringTable.StringResource311() },
                        { StringTable.StringResource142(), StringTable.StringResource312() },
                        { StringTable.StringResource144(), StringTable.StringResource313() },
                    }
                },
                { StringTable.StringResource20(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource290() },
                        { StringTable.StringResource100(), StringTable.StringResource291() },
                        { StringTable.StringResource101(), StringTable.StringResource292() },
                        { StringTable.StringResource103(), StringTable.StringResource293() },
                        { StringTable.StringResource105(), StringTable.StringResource294() },
                        { StringTable.StringResource107(), StringTable.StringResource295() },
                        { StringTable.StringResource109(), StringTable.StringResource296() },
                        { StringTable.StringResource111(), StringTable.StringResource297() },
                        { StringTable.StringResource113(), StringTable.StringResource298() },
                        { StringTable.StringResource115(), StringTable.StringResource299() },
                        { StringTable.StringResource117(), StringTable.StringResource300() },
                        { StringTable.StringResource119(), StringTable.StringResource301() },
                        { StringTable.StringResource121(), StringTable.StringResource302() },
                        { StringTable.StringResource123(), StringTable.StringResource303() },
                        { StringTable.StringResource125(), StringTable.StringResource304() },
                        { StringTable.StringResource127(), StringTable.StringResource305() },
                        { StringTable.StringResource129(), StringTable.StringResource306() },
                        { StringTable.StringResource131(), StringTable.StringResource292() },
                        { StringTable.StringResource132(), StringTable.StringResource307() },
                        { StringTable.StringResource134(), StringTable.StringResource308() },
                        { StringTable.StringResource136(), StringTable.StringResource309() },
                        { StringTable.StringResource138(), StringTable.StringResource310() },
                        { StringTable.StringResource140(), StringTable.StringResource311() },
                        { StringTable.StringResource142(), StringTable.StringResource312() },
                        { StringTable.StringResource144(), StringTable.StringResource313() },
                    }
                },
                { StringTable.StringResource22(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource290() },
                        { StringTable.StringResource100(), StringTable.StringResource291() },
                        { StringTable.StringResource101(), StringTable.StringResource292() },
                        { StringTable.StringResource103(), StringTable.StringResource293() },
                        { StringTable.StringResource105(), StringTable.StringResource294() },
                        { StringTable.StringResource107(), StringTable.StringResource295() },
                        { StringTable.StringResource109(), StringTable.StringResource296() },
                        { StringTable.StringResource111(), StringTable.StringResource297() },
                        { StringTable.StringResource113(), StringTable.StringResource298() },
                        { StringTable.StringResource115(), StringTable.StringResource299() },
                        { StringTable.StringResource117(), StringTable.StringResource300() },
                        { StringTable.StringResource119(), StringTable.StringResource301() },
                        { StringTable.StringResource121(), StringTable.StringResource302() },
                        { StringTable.StringResource123(), StringTable.StringResource303() },
                        { StringTable.StringResource125(), StringTable.StringResource304() },
                        { StringTable.StringResource127(), StringTable.StringResource305() },
                        { StringTable.StringResource129(), StringTable.StringResource306() },
                        { StringTable.StringResource131(), StringTable.StringResource292() },
                        { StringTable.StringResource132(), StringTable.StringResource307() },
                        { StringTable.StringResource134(), StringTable.StringResource308() },
                        { StringTable.StringResource136(), StringTable.StringResource309() },
                        { StringTable.StringResource138(), StringTable.StringResource310() },
                        { StringTable.StringResource140(), StringTable.StringResource311() },
                        { StringTable.StringResource142(), StringTable.StringResource312() },
                        { StringTable.StringResource144(), StringTable.StringResource313() },
                    }
                },
                { StringTable.StringResource24(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource290() },
                        { StringTable.StringResource100(), StringTable.StringResource291() },
                        { StringTable.StringResource101(), StringTable.StringResource292() },
                        { StringTable.StringResource103(), StringTable.StringResource293() },
                        { StringTable.StringResource105(), StringTable.StringResource294() },
                        { StringTable.StringResource107(), StringTable.StringResource295() },
                        { StringTable.StringResource109(), StringTable.StringResource296() },
                        { StringTable.StringResource111(), StringTable.StringResource297() },
                        { StringTable.StringResource113(), StringTable.StringResource298() },
                        { StringTable.StringResource115(), StringTable.StringResource299() },
                        { StringTable.StringResource117(), StringTable.StringResource300() },
                        { StringTable.StringResource119(), StringTable.StringResource301() },
                        { StringTable.StringResource121(), StringTable.StringResource302() },
                        { StringTable.StringResource123(), StringTable.StringResource303() },
                        { StringTable.StringResource125(), StringTable.StringResource304() },
                        { StringTable.StringResource127(), StringTable.StringResource305() },
                        { StringTable.StringResource129(), StringTable.StringResource306() },
                        { StringTable.StringResource131(), StringTable.StringResource292() },
                        { StringTable.StringResource132(), StringTable.StringResource307() },
                        { StringTable.StringResource134(), StringTable.StringResource308() },
                        { StringTable.StringResource136(), StringTable.StringResource309() },
                        { StringTable.StringResource138(), StringTable.StringResource310() },
                        { StringTable.StringResource140(), StringTable.StringResource311() },
                        { StringTable.StringResource142(), StringTable.StringResource312() },
                        { StringTable.StringResource144(), StringTable.StringResource313() },
                    }
                },
                { StringTable.StringResource26(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource314() },
                        { StringTable.StringResource100(), StringTable.StringResource315() },
                        { StringTable.StringResource101(), StringTable.StringResource316() },
                        { StringTable.StringResource103(), StringTable.StringResource317() },
                        { StringTable.StringResource105(), StringTable.StringResource318() },
                        { StringTable.StringResource107(), StringTable.StringResource319() },
                        { StringTable.StringResource109(), StringTable.StringResource320() },
                        { StringTable.StringResource111(), StringTable.StringResource321() },
                        { StringTable.StringResource113(), StringTable.StringResource322() },
                        { StringTable.StringResource115(), StringTable.StringResource323() },
                        { StringTable.StringResource117(), StringTable.StringResource324() },
                        { StringTable.StringResource119(), StringTable.StringResource325() },
                        { StringTable.StringResource121(), StringTable.StringResource326() },
                        { StringTable.StringResource123(), StringTable.StringResource327() },
                        { StringTable.StringResource125(), StringTable.StringResource328() },
                        { StringTable.StringResource127(), StringTable.StringResource329() },
                        { StringTable.StringResource129(), StringTable.StringResource330() },
                        { StringTable.StringResource131(), StringTable.StringResource316() },
                        { StringTable.StringResource132(), StringTable.StringResource331() },
                        { StringTable.StringResource134(), StringTable.StringResource332() },
                        { StringTable.StringResource136(), StringTable.StringResource333() },
                        { StringTable.StringResource138(), StringTable.StringResource334() },
                        { StringTable.StringResource140(), StringTable.StringResource335() },
                        { StringTable.StringResource142(), StringTable.StringResource336() },
                        { StringTable.StringResource144(), StringTable.StringResource337() },
                    }
                },
                { StringTable.StringResource28(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource338() },
                        { StringTable.StringResource100(), StringTable.StringResource339() },
                        { StringTable.StringResource101(), StringTable.StringResource340() },
                        { StringTable.StringResource103(), StringTable.StringResource341() },
                        { StringTable.StringResource105(), StringTable.StringResource342() },
                        { StringTable.StringResource107(), StringTable.StringResource343() },
                        { StringTable.StringResource109(), StringTable.StringResource344() },
                        { StringTable.StringResource111(), StringTable.StringResource345() },
                        { StringTable.StringResource113(), StringTable.StringResource346() },
                        { StringTable.StringResource115(), StringTable.StringResource347() },
                        { StringTable.StringResource117(), StringTable.StringResource348() },
                        { StringTable.StringResource119(), StringTable.StringResource349() },
                        { StringTable.StringResource121(), StringTable.StringResource350() },
                        { StringTable.StringResource123(), StringTable.StringResource351() },
                        { StringTable.StringResource125(), StringTable.StringResource352() },
                        { StringTable.StringResource127(), StringTable.StringResource353() },
                        { StringTable.StringResource129(), StringTable.StringResource354() },
                        { StringTable.StringResource131(), StringTable.StringResource340() },
                        { StringTable.StringResource132(), StringTable.StringResource355() },
                        { StringTable.StringResource134(), StringTable.StringResource356() },
                        { StringTable.StringResource136(), StringTable.StringResource357() },
                        { StringTable.StringResource138(), StringTable.StringResource358() },
                        { StringTable.StringResource140(), StringTable.StringResource359() },
                        { StringTable.StringResource142(), StringTable.StringResource360() },
                        { StringTable.StringResource144(), StringTable.StringResource361() },
                    }
                },
                { StringTable.StringResource30(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource362() },
                        { StringTable.StringResource100(), StringTable.StringResource363() },
                        { StringTable.StringResource101(), StringTable.StringResource364() },
                        { StringTable.StringResource103(), StringTable.StringResource365() },
                        { StringTable.StringResource105(), StringTable.StringResource366() },
                        { StringTable.StringResource107(), StringTable.StringResource367() },
                        { StringTable.StringResource109(), StringTable.StringResource368() },
                        { StringTable.StringResource111(), StringTable.StringResource369() },
                        { StringTable.StringResource113(), StringTable.StringResource370() },
                        { StringTable.StringResource115(), StringTable.StringResource371() },
                        { StringTable.StringResource117(), StringTable.StringResource372() },
                        { StringTable.StringResource119(), StringTable.StringResource373() },
                        { StringTable.StringResource121(), StringTable.StringResource374() },
                        { StringTable.StringResource123(), StringTable.StringResource375() },
                        { StringTable.StringResource125(), StringTable.StringResource376() },
                        { StringTable.StringResource127(), StringTable.StringResource377() },
                        { StringTable.StringResource129(), StringTable.StringResource378() },
                        { StringTable.StringResource131(), StringTable.StringResource364() },
                        { StringTable.StringResource132(), StringTable.StringResource379() },
                        { StringTable.StringResource134(), StringTable.StringResource380() },
                        { StringTable.StringResource136(), StringTable.StringResource381() },
                        { StringTable.StringResource138(), StringTable.StringResource382() },
                        { StringTable.StringResource140(), StringTable.StringResource383() },
                        { StringTable.StringResource142(), StringTable.StringResource384() },
                        { StringTable.StringResource144(), StringTable.StringResource385() },
                    }
                },
                { StringTable.StringResource32(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource386() },
                        { StringTable.StringResource100(), StringTable.StringResource387() },
                        { StringTable.StringResource101(), StringTable.StringResource388() },
                        { StringTable.StringResource103(), StringTable.StringResource389() },
                        { StringTable.StringResource105(), StringTable.StringResource390() },
                        { StringTable.StringResource107(), StringTable.StringResource391() },
                        { StringTable.StringResource109(), StringTable.StringResource392() },
                        { StringTable.StringResource111(), StringTable.StringResource393() },
                        { StringTable.StringResource113(), StringTable.StringResource394() },
                        { StringTable.StringResource115(), StringTable.StringResource395() },
                        { StringTable.StringResource117(), StringTable.StringResource396() },
                        { StringTable.StringResource119(), StringTable.StringResource397() },
                        { StringTable.StringResource121(), StringTable.StringResource398() },
                        { StringTable.StringResource123(), StringTable.StringResource399() },
                        { StringTable.StringResource125(), StringTable.StringResource400() },
                        { StringTable.StringResource127(), StringTable.StringResource401() },
                        { StringTable.StringResource129(), StringTable.StringResource402() },
                        { StringTable.StringResource131(), StringTable.StringResource388() },
                        { StringTable.StringResource132(), StringTable.StringResource403() },
                        { StringTable.StringResource134(), StringTable.StringResource404() },
                        { StringTable.StringResource136(), StringTable.StringResource405() },
                        { StringTable.StringResource138(), StringTable.StringResource406() },
                        { StringTable.StringResource140(), StringTable.StringResource407() },
                        { StringTable.StringResource142(), StringTable.StringResource408() },
                        { StringTable.StringResource144(), StringTable.StringResource409() },
                    }
                },
                { StringTable.StringResource34(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource410() },
                        { StringTable.StringResource100(), StringTable.StringResource411() },
                        { StringTable.StringResource101(), StringTable.StringResource412() },
                        { StringTable.StringResource103(), StringTable.StringResource413() },
                        { StringTable.StringResource105(), StringTable.StringResource414() },
                        { StringTable.StringResource107(), StringTable.StringResource415() },
                        { StringTable.StringResource109(), StringTable.StringResource416() },
                        { StringTable.StringResource111(), StringTable.StringResource417() },
                        { StringTable.StringResource113(), StringTable.StringResource418() },
                        { StringTable.StringResource115(), StringTable.StringResource419() },
                        { StringTable.StringResource117(), StringTable.StringResource420() },
                        { StringTable.StringResource119(), StringTable.StringResource421() },
                        { StringTable.StringResource121(), StringTable.StringResource422() },
                        { StringTable.StringResource123(), StringTable.StringResource423() },
                        { StringTable.StringResource125(), StringTable.StringResource424() },
                        { StringTable.StringResource127(), StringTable.StringResource425() },
                        { StringTable.StringResource129(), StringTable.StringResource426() },
                        { StringTable.StringResource131(), StringTable.StringResource412() },
                        { StringTable.StringResource132(), StringTable.StringResource427() },
                        { StringTable.StringResource134(), StringTable.StringResource428() },
                        { StringTable.StringResource136(), StringTable.StringResource429() },
                        { StringTable.StringResource138(), StringTable.StringResource430() },
                        { StringTable.StringResource140(), StringTable.StringResource431() },
                        { StringTable.StringResource142(), StringTable.StringResource432() },
                        { StringTable.StringResource144(), StringTable.StringResource433() },
                    }
                },
                { StringTable.StringResource36(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource434() },
                        { StringTable.StringResource100(), StringTable.StringResource435() },
                        { StringTable.StringResource101(), StringTable.StringResource436() },
                        { StringTable.StringResource103(), StringTable.StringResource437() },
                        { StringTable.StringResource105(), StringTable.StringResource438() },
                        { StringTable.StringResource107(), StringTable.StringResource439() },
                        { StringTable.StringResource109(), StringTable.StringResource440() },
                        { StringTable.StringResource111(), StringTable.StringResource441() },
                        { StringTable.StringResource113(), StringTable.StringResource442() },
                        { StringTable.StringResource115(), StringTable.StringResource443() },
                        { StringTable.StringResource117(), StringTable.StringResource444() },
                        { StringTable.StringResource119(), StringTable.StringResource445() },
                        { StringTable.StringResource121(), StringTable.StringResource446() },
                        { StringTable.StringResource123(), StringTable.StringResource447() },
                        { StringTable.StringResource125(), StringTable.StringResource448() },
                        { StringTable.StringResource127(), StringTable.StringResource449() },
                        { StringTable.StringResource129(), StringTable.StringResource450() },
                        { StringTable.StringResource131(), StringTable.StringResource436() },
                        { StringTable.StringResource132(), StringTable.StringResource451() },
                        { StringTable.StringResource134(), StringTable.StringResource452() },
                        { StringTable.StringResource136(), StringTable.StringResource453() },
                        { StringTable.StringResource138(), StringTable.StringResource454() },
                        { StringTable.StringResource140(), StringTable.StringResource455() },
                        { StringTable.StringResource142(), StringTable.StringResource456() },
                        { StringTable.StringResource144(), StringTable.StringResource457() },
                    }
                },
                { StringTable.StringResource38(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource458() },
                        { StringTable.StringResource100(), StringTable.StringResource459() },
                        { StringTable.StringResource101(), StringTable.StringResource460() },
                        { StringTable.StringResource103(), StringTable.StringResource461() },
                        { StringTable.StringResource105(), StringTable.StringResource462() },
                        { StringTable.StringResource107(), StringTable.StringResource463() },
                        { StringTable.StringResource109(), StringTable.StringResource464() },
                        { StringTable.StringResource111(), StringTable.StringResource465() },
                        { StringTable.StringResource113(), StringTable.StringResource466() },
                        { StringTable.StringResource115(), StringTable.StringResource467() },
                        { StringTable.StringResource117(), StringTable.StringResource468() },
                        { StringTable.StringResource119(), StringTable.StringResource469() },
                        { StringTable.StringResource121(), StringTable.StringResource470() },
                        { StringTable.StringResource123(), StringTable.StringResource471() },
                        { StringTable.StringResource125(), StringTable.StringResource472() },
                        { StringTable.StringResource127(), StringTable.StringResource473() },
                        { StringTable.StringResource129(), StringTable.StringResource474() },
                        { StringTable.StringResource131(), StringTable.StringResource460() },
                        { StringTable.StringResource132(), StringTable.StringResource475() },
                        { StringTable.StringResource134(), StringTable.StringResource476() },
                        { StringTable.StringResource136(), StringTable.StringResource477() },
                        { StringTable.StringResource138(), StringTable.StringResource478() },
                        { StringTable.StringResource140(), StringTable.StringResource479() },
                        { StringTable.StringResource142(), StringTable.StringResource480() },
                        { StringTable.StringResource144(), StringTable.StringResource481() },
                    }
                },
                { StringTable.StringResource40(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource482() },
                        { StringTable.StringResource100(), StringTable.StringResource483() },
                        { StringTable.StringResource101(), StringTable.StringResource484() },
                        { StringTable.StringResource103(), StringTable.StringResource485() },
                        { StringTable.StringResource105(), StringTable.StringResource486() },
                        { StringTable.StringResource107(), StringTable.StringResource487() },
                        { StringTable.StringResource109(), StringTable.StringResource488() },
                        { StringTable.StringResource111(), StringTable.StringResource489() },
                        { StringTable.StringResource113(), StringTable.StringResource490() },
                        { StringTable.StringResource115(), StringTable.StringResource491() },
                        { StringTable.StringResource117(), StringTable.StringResource492() },
                        { StringTable.StringResource119(), StringTable.StringResource493() },
                        { StringTable.StringResource121(), StringTable.StringResource494() },
                        { StringTable.StringResource123(), StringTable.StringResource495() },
                        { StringTable.StringResource125(), StringTable.StringResource496() },
                        { StringTable.StringResource127(), StringTable.StringResource497() },
                        { StringTable.StringResource129(), StringTable.StringResource498() },
                        { StringTable.StringResource131(), StringTable.StringResource484() },
                        { StringTable.StringResource132(), StringTable.StringResource499() },
                        { StringTable.StringResource134(), StringTable.StringResource500() },
                        { StringTable.StringResource136(), StringTable.StringResource501() },
                        { StringTable.StringResource138(), StringTable.StringResource502() },
                        { StringTable.StringResource140(), StringTable.StringResource503() },
                        { StringTable.StringResource142(), StringTable.StringResource504() },
                        { StringTable.StringResource144(), StringTable.StringResource505() },
                    }
                },
                { StringTable.StringResource42(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource506() },
                        { StringTable.StringResource100(), StringTable.StringResource507() },
                        { StringTable.StringResource101(), StringTable.StringResource508() },
                        { StringTable.StringResource103(), StringTable.StringResource509() },
                        { StringTable.StringResource105(), StringTable.StringResource510() },
                        { StringTable.StringResource107(), StringTable.StringResource511() },
                        { StringTable.StringResource109(), StringTable.StringResource512() },
                        { StringTable.StringResource111(), StringTable.StringResource513() },
                        { StringTable.StringResource113(), StringTable.StringResource514() },
                        { StringTable.StringResource115(), StringTable.StringResource515() },
                        { StringTable.StringResource117(), StringTable.StringResource516() },
                        { StringTable.StringResource119(), StringTable.StringResource517() },
                        { StringTable.StringResource121(), StringTable.StringResource518() },
                        { StringTable.StringResource123(), StringTable.StringResource519() },
                        { StringTable.StringResource125(), StringTable.StringResource520() },
                        { StringTable.StringResource127(), StringTable.StringResource521() },
                        { StringTable.StringResource129(), StringTable.StringResource522() },
                        { StringTable.StringResource131(), StringTable.StringResource508() },
                        { StringTable.StringResource132(), StringTable.StringResource523() },
                        { StringTable.StringResource134(), StringTable.StringResource524() },
                        { StringTable.StringResource136(), StringTable.StringResource525() },
                        { StringTable.StringResource138(), StringTable.StringResource526() },
                        { StringTable.StringResource140(), StringTable.StringResource527() },
                        { StringTable.StringResource142(), StringTable.StringResource528() },
                        { StringTable.StringResource144(), StringTable.StringResource529() },
                    }
                },
                { StringTable.StringResource44(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource530() },
                        { StringTable.StringResource100(), StringTable.StringResource531() },
                        { StringTable.StringResource101(), StringTable.StringResource532() },
                        { StringTable.StringResource103(), StringTable.StringResource533() },
                        { StringTable.StringResource105(), StringTable.StringResource534() },
                        { StringTable.StringResource107(), StringTable.StringResource535() },
                        { StringTable.StringResource109(), StringTable.StringResource536() },
                        { StringTable.StringResource111(), StringTable.StringResource537() },
                        { StringTable.StringResource113(), StringTable.StringResource538() },
                        { StringTable.StringResource115(), StringTable.StringResource539() },
                        { StringTable.StringResource117(), StringTable.StringResource540() },
                        { StringTable.StringResource119(), StringTable.StringResource541() },
                        { StringTable.StringResource121(), StringTable.StringResource542() },
                        { StringTable.StringResource123(), StringTable.StringResource543() },
                        { StringTable.StringResource125(), StringTable.StringResource544() },
                        { StringTable.StringResource127(), StringTable.StringResource545() },
                        { StringTable.StringResource129(), StringTable.StringResource546() },
                        { StringTable.StringResource131(), StringTable.StringResource532() },
                        { StringTable.StringResource132(), StringTable.StringResource547() },
                        { StringTable.StringResource134(), StringTable.StringResource548() },
                        { StringTable.StringResource136(), StringTable.StringResource549() },
                        { StringTable.StringResource138(), StringTable.StringResource550() },
                        { StringTable.StringResource140(), StringTable.StringResource551() },
                        { StringTable.StringResource142(), StringTable.StringResource552() },
                        { StringTable.StringResource144(), StringTable.StringResource553() },
                    }
                },
                { StringTable.StringResource46(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource554() },
                        { StringTable.StringResource100(), StringTable.StringResource555() },
                        { StringTable.StringResource101(), StringTable.StringResource556() },
                        { StringTable.StringResource103(), StringTable.StringResource557() },
                        { StringTable.StringResource105(), StringTable.StringResource558() },
                        { StringTable.StringResource107(), StringTable.StringResource559() },
                        { StringTable.StringResource109(), StringTable.StringResource560() },
                        { StringTable.StringResource111(), StringTable.StringResource561() },
                        { StringTable.StringResource113(), StringTable.StringResource562() },
                        { StringTable.StringResource115(), StringTable.StringResource563() },
                        { StringTable.StringResource117(), StringTable.StringResource564() },
                        { StringTable.StringResource119(), StringTable.StringResource565() },
                        { StringTable.StringResource121(), StringTable.StringResource566() },
                        { StringTable.StringResource123(), StringTable.StringResource567() },
                        { StringTable.StringResource125(), StringTable.StringResource568() },
                        { StringTable.StringResource127(), StringTable.StringResource569() },
                        { StringTable.StringResource129(), StringTable.StringResource570() },
                        { StringTable.StringResource131(), StringTable.StringResource556() },
                        { StringTable.StringResource132(), StringTable.StringResource571() },
                        { StringTable.StringResource134(), StringTable.StringResource572() },
                        { StringTable.StringResource136(), StringTable.StringResource573() },
                        { StringTable.StringResource138(), StringTable.StringResource574() },
                        { StringTable.StringResource140(), StringTable.StringResource575() },
                        { StringTable.StringResource142(), StringTable.StringResource576() },
                        { StringTable.StringResource144(), StringTable.StringResource577() },
                    }
                },
                { StringTable.StringResource48(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource578() },
                        { StringTable.StringResource100(), StringTable.StringResource579() },
                        { StringTable.StringResource101(), StringTable.StringResource580() },
                        { StringTable.StringResource103(), StringTable.StringResource581() },
                        { StringTable.StringResource105(), StringTable.StringResource582() },
                        { StringTable.StringResource107(), StringTable.StringResource583() },
                        { StringTable.StringResource109(), StringTable.StringResource584() },
                        { StringTable.StringResource111(), StringTable.StringResource585() },
                        { StringTable.StringResource113(), StringTable.StringResource586() },
                        { StringTable.StringResource115(), StringTable.StringResource587() },
                        { StringTable.StringResource117(), StringTable.StringResource588() },
                        { StringTable.StringResource119(), StringTable.StringResource589() },
                        { StringTable.StringResource121(), StringTable.StringResource590() },
                        { StringTable.StringResource123(), StringTable.StringResource591() },
                        { StringTable.StringResource125(), StringTable.StringResource592() },
                        { StringTable.StringResource127(), StringTable.StringResource593() },
                        { StringTable.StringResource129(), StringTable.StringResource594() },
                        { StringTable.StringResource131(), StringTable.StringResource580() },
                        { StringTable.StringResource132(), StringTable.StringResource595() },
                        { StringTable.StringResource134(), StringTable.StringResource596() },
                        { StringTable.StringResource136(), StringTable.StringResource597() },
                        { StringTable.StringResource138(), StringTable.StringResource598() },
                        { StringTable.StringResource140(), StringTable.StringResource599() },
                        { StringTable.StringResource142(), StringTable.StringResource600() },
                        { StringTable.StringResource144(), StringTable.StringResource601() },
                    }
                },
                { StringTable.StringResource50(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource602() },
                        { StringTable.StringResource100(), StringTable.StringResource603() },
                        { StringTable.StringResource101(), StringTable.StringResource604() },
                        { StringTable.StringResource103(), StringTable.StringResource605() },
                        { StringTable.StringResource105(), StringTable.StringResource606() },
                        { StringTable.StringResource107(), StringTable.StringResource607() },
                        { StringTable.StringResource109(), StringTable.StringResource608() },
                        { StringTable.StringResource111(), StringTable.StringResource609() },
                        { StringTable.StringResource113(), StringTable.StringResource610() },
                        { StringTable.StringResource115(), StringTable.StringResource611() },
                        { StringTable.StringResource117(), StringTable.StringResource612() },
                        { StringTable.StringResource119(), StringTable.StringResource613() },
                        { StringTable.StringResource121(), StringTable.StringResource614() },
                        { StringTable.StringResource123(), StringTable.StringResource615() },
                        { StringTable.StringResource125(), StringTable.StringResource616() },
                        { StringTable.StringResource127(), StringTable.StringResource617() },
                        { StringTable.StringResource129(), StringTable.StringResource618() },
                        { StringTable.StringResource131(), StringTable.StringResource604() },
                        { StringTable.StringResource132(), StringTable.StringResource619() },
                        { StringTable.StringResource134(), StringTable.StringResource620() },
                        { StringTable.StringResource136(), StringTable.StringResource621() },
                        { StringTable.StringResource138(), StringTable.StringResource622() },
                        { StringTable.StringResource140(), StringTable.StringResource623() },
                        { StringTable.StringResource142(), StringTable.StringResource624() },
                        { StringTable.StringResource144(), StringTable.StringResource625() },
                    }
                },
                { StringTable.StringResource52(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource626() },
                        { StringTable.StringResource100(), StringTable.StringResource627() },
                        { StringTable.StringResource101(), StringTable.StringResource628() },
                        { StringTable.StringResource103(), StringTable.StringResource629() },
                        { StringTable.StringResource105(), StringTable.StringResource630() },
                        { StringTable.StringResource107(), StringTable.StringResource631() },
                        { StringTable.StringResource109(), StringTable.StringResource632() },
                        { StringTable.StringResource111(), StringTable.StringResource633() },
                        { StringTable.StringResource113(), StringTable.StringResource634() },
                        { StringTable.StringResource115(), StringTable.StringResource635() },
                        { StringTable.StringResource117(), StringTable.StringResource636() },
                        { StringTable.StringResource119(), StringTable.StringResource637() },
                        { StringTable.StringResource121(), StringTable.StringResource638() },
                        { StringTable.StringResource123(), StringTable.StringResource639() },
                        { StringTable.StringResource125(), StringTable.StringResource640() },
                        { StringTable.StringResource127(), StringTable.StringResource641() },
                        { StringTable.StringResource129(), StringTable.StringResource642() },
                        { StringTable.StringResource131(), StringTable.StringResource628() },
                        { StringTable.StringResource132(), StringTable.StringResource643() },
                        { StringTable.StringResource134(), StringTable.StringResource644() },
                        { StringTable.StringResource136(), StringTable.StringResource645() },
                        { StringTable.StringResource138(), StringTable.StringResource646() },
                        { StringTable.StringResource140(), StringTable.StringResource647() },
                        { StringTable.StringResource142(), StringTable.StringResource648() },
                        { StringTable.StringResource144(), StringTable.StringResource649() },
                    }
                },
                { StringTable.StringResource56(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource650() },
                        { StringTable.StringResource100(), StringTable.StringResource651() },
                        { StringTable.StringResource101(), StringTable.StringResource652() },
                        { StringTable.StringResource103(), StringTable.StringResource653() },
                        { StringTable.StringResource105(), StringTable.StringResource654() },
                        { StringTable.StringResource107(), StringTable.StringResource655() },
                        { StringTable.StringResource109(), StringTable.StringResource656() },
                        { StringTable.StringResource111(), StringTable.StringResource657() },
                        { StringTable.StringResource113(), StringTable.StringResource658() },
                        { StringTable.StringResource115(), StringTable.StringResource659() },
                        { StringTable.StringResource117(), StringTable.StringResource660() },
                        { StringTable.StringResource119(), StringTable.StringResource661() },
                        { StringTable.StringResource121(), StringTable.StringResource662() },
                        { StringTable.StringResource123(), StringTable.StringResource663() },
                        { StringTable.StringResource125(), StringTable.StringResource664() },
                        { StringTable.StringResource127(), StringTable.StringResource665() },
                        { StringTable.StringResource129(), StringTable.StringResource666() },
                        { StringTable.StringResource131(), StringTable.StringResource652() },
                        { StringTable.StringResource132(), StringTable.StringResource667() },
                        { StringTable.StringResource134(), StringTable.StringResource668() },
                        { StringTable.StringResource136(), StringTable.StringResource669() },
                        { StringTable.StringResource138(), StringTable.StringResource670() },
                        { StringTable.StringResource140(), StringTable.StringResource671() },
                        { StringTable.StringResource142(), StringTable.StringResource672() },
                        { StringTable.StringResource144(), StringTable.StringResource673() },
                    }
                },
                { StringTable.StringResource58(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource290() },
                        { StringTable.StringResource100(), StringTable.StringResource291() },
                        { StringTable.StringResource101(), StringTable.StringResource674() },
                        { StringTable.StringResource103(), StringTable.StringResource675() },
                        { StringTable.StringResource105(), StringTable.StringResource676() },
                        { StringTable.StringResource107(), StringTable.StringResource677() },
                        { StringTable.StringResource109(), StringTable.StringResource678() },
                        { StringTable.StringResource111(), StringTable.StringResource679() },
                        { StringTable.StringResource113(), StringTable.StringResource680() },
                        { StringTable.StringResource115(), StringTable.StringResource681() },
                        { StringTable.StringResource117(), StringTable.StringResource682() },
                        { StringTable.StringResource119(), StringTable.StringResource683() },
                        { StringTable.StringResource121(), StringTable.StringResource684() },
                        { StringTable.StringResource123(), StringTable.StringResource685() },
                        { StringTable.StringResource125(), StringTable.StringResource686() },
                        { StringTable.StringResource127(), StringTable.StringResource687() },
                        { StringTable.StringResource129(), StringTable.StringResource688() },
                        { StringTable.StringResource131(), StringTable.StringResource674() },
                        { StringTable.StringResource132(), StringTable.StringResource689() },
                        { StringTable.StringResource134(), StringTable.StringResource690() },
                        { StringTable.StringResource136(), StringTable.StringResource691() },
                        { StringTable.StringResource138(), StringTable.StringResource692() },
                        { StringTable.StringResource140(), StringTable.StringResource693() },
                        { StringTable.StringResource142(), StringTable.StringResource694() },
                        { StringTable.StringResource144(), StringTable.StringResource695() },
                    }
                },
                { StringTable.StringResource60(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource290() },
                        { StringTable.StringResource100(), StringTable.StringResource291() },
                        { StringTable.StringResource101(), StringTable.StringResource674() },
                        { StringTable.StringResource103(), StringTable.StringResource675() },
                        { StringTable.StringResource105(), StringTable.StringResource676() },
                        { StringTable.StringResource107(), StringTable.StringResource677() },
                        { StringTable.StringResource109(), StringTable.StringResource678() },
                        { StringTable.StringResource111(), StringTable.StringResource679() },
                        { StringTable.StringResource113(), StringTable.StringResource680() },
                        { StringTable.StringResource115(), StringTable.StringResource681() },
                        { StringTable.StringResource117(), StringTable.StringResource682() },
                        { StringTable.StringResource119(), StringTable.StringResource683() },
                        { StringTable.StringResource121(), StringTable.StringResource684() },
                        { StringTable.StringResource123(), StringTable.StringResource685() },
                        { StringTable.StringResource125(), StringTable.StringResource686() },
                        { StringTable.StringResource127(), StringTable.StringResource687() },
                        { StringTable.StringResource129(), StringTable.StringResource696() },
                        { StringTable.StringResource131(), StringTable.StringResource674() },
                        { StringTable.StringResource132(), StringTable.StringResource689() },
                        { StringTable.StringResource134(), StringTable.StringResource690() },
                        { StringTable.StringResource136(), StringTable.StringResource691() },
                        { StringTable.StringResource138(), StringTable.StringResource692() },
                        { StringTable.StringResource140(), StringTable.StringResource693() },
                        { StringTable.StringResource142(), StringTable.StringResource694() },
                        { StringTable.StringResource144(), StringTable.StringResource695() },
                    }
                },
                { StringTable.StringResource62(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource697() },
                        { StringTable.StringResource100(), StringTable.StringResource698() },
                        { StringTable.StringResource101(), StringTable.StringResource699() },
                        { StringTable.StringResource103(), StringTable.StringResource700() },
                        { StringTable.StringResource105(), StringTable.StringResource701() },
                        { StringTable.StringResource107(), StringTable.StringResource702() },
                        { StringTable.StringResource109(), StringTable.StringResource703() },
                        { StringTable.StringResource111(), StringTable.StringResource704() },
                        { StringTable.StringResource113(), StringTable.StringResource705() },
                        { StringTable.StringResource115(), StringTable.StringResource706() },
                        { StringTable.StringResource117(), StringTable.StringResource707() },
                        { StringTable.StringResource119(), StringTable.StringResource708() },
                        { StringTable.StringResource121(), StringTable.StringResource709() },
                        { StringTable.StringResource123(), StringTable.StringResource710() },
                        { StringTable.StringResource125(), StringTable.StringResource711() },
                        { StringTable.StringResource127(), StringTable.StringResource712() },
                        { StringTable.StringResource129(), StringTable.StringResource713() },
                        { StringTable.StringResource131(), StringTable.StringResource699() },
                        { StringTable.StringResource132(), StringTable.StringResource714() },
                        { StringTable.StringResource134(), StringTable.StringResource715() },
                        { StringTable.StringResource136(), StringTable.StringResource716() },
                        { StringTable.StringResource138(), StringTable.StringResource717() },
                        { StringTable.StringResource140(), StringTable.StringResource718() },
                        { StringTable.StringResource142(), StringTable.StringResource719() },
                        { StringTable.StringResource144(), StringTable.StringResource720() },
                    }
                },
                { StringTable.StringResource64(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource721() },
                        { StringTable.StringResource100(), StringTable.StringResource722() },
                        { StringTable.StringResource101(), StringTable.StringResource723() },
                        { StringTable.StringResource103(), StringTable.StringResource724() },
                        { StringTable.StringResource105(), StringTable.StringResource725() },
                        { StringTable.StringResource107(), StringTable.StringResource726() },
                        { StringTable.StringResource109(), StringTable.StringResource727() },
                        { StringTable.StringResource111(), StringTable.StringResource728() },
                        { StringTable.StringResource113(), StringTable.StringResource729() },
                        { StringTable.StringResource115(), StringTable.StringResource730() },
                        { StringTable.StringResource117(), StringTable.StringResource731() },
                        { StringTable.StringResource119(), StringTable.StringResource732() },
                        { StringTable.StringResource121(), StringTable.StringResource733() },
                        { StringTable.StringResource123(), StringTable.StringResource734() },
                        { StringTable.StringResource125(), StringTable.StringResource735() },
                        { StringTable.StringResource127(), StringTable.StringResource736() },
                        { StringTable.StringResource129(), StringTable.StringResource737() },
                        { StringTable.StringResource131(), StringTable.StringResource723() },
                        { StringTable.StringResource132(), StringTable.StringResource738() },
                        { StringTable.StringResource134(), StringTable.StringResource739() },
                        { StringTable.StringResource136(), StringTable.StringResource740() },
                        { StringTable.StringResource138(), StringTable.StringResource741() },
                        { StringTable.StringResource140(), StringTable.StringResource742() },
                        { StringTable.StringResource142(), StringTable.StringResource743() },
                        { StringTable.StringResource144(), StringTable.StringResource744() },
                    }
                },
                { StringTable.StringResource66(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource745() },
                        { StringTable.StringResource100(), StringTable.StringResource746() },
                        { StringTable.StringResource101(), StringTable.StringResource747() },
                        { StringTable.StringResource103(), StringTable.StringResource748() },
                        { StringTable.StringResource105(), StringTable.StringResource749() },
                        { StringTable.StringResource107(), StringTable.StringResource750() },
                        { StringTable.StringResource109(), StringTable.StringResource751() },
                        { StringTable.StringResource111(), StringTable.StringResource752() },
                        { StringTable.StringResource113(), StringTable.StringResource753() },
                        { StringTable.StringResource115(), StringTable.StringResource754() },
                        { StringTable.StringResource117(), StringTable.StringResource755() },
                        { StringTable.StringResource119(), StringTable.StringResource756() },
                        { StringTable.StringResource121(), StringTable.StringResource757() },
                        { StringTable.StringResource123(), StringTable.StringResource758() },
                        { StringTable.StringResource125(), StringTable.StringResource759() },
                        { StringTable.StringResource127(), StringTable.StringResource760() },
                        { StringTable.StringResource129(), StringTable.StringResource761() },
                        { StringTable.StringResource131(), StringTable.StringResource747() },
                        { StringTable.StringResource132(), StringTable.StringResource762() },
                        { StringTable.StringResource134(), StringTable.StringResource763() },
                        { StringTable.StringResource136(), StringTable.StringResource764() },
                        { StringTable.StringResource138(), StringTable.StringResource765() },
                        { StringTable.StringResource140(), StringTable.StringResource766() },
                        { StringTable.StringResource142(), StringTable.StringResource767() },
                        { StringTable.StringResource144(), StringTable.StringResource768() },
                    }
                },
                { StringTable.StringResource68(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource769() },
                        { StringTable.StringResource100(), StringTable.StringResource770() },
                        { StringTable.StringResource101(), StringTable.StringResource771() },
                        { StringTable.StringResource103(), StringTable.StringResource772() },
                        { StringTable.StringResource105(), StringTable.StringResource773() },
                        { StringTable.StringResource107(), StringTable.StringResource774() },
                        { StringTable.StringResource109(), StringTable.StringResource775() },
                        { StringTable.StringResource111(), StringTable.StringResource776() },
                        { StringTable.StringResource113(), StringTable.StringResource777() },
                        { StringTable.StringResource115(), StringTable.StringResource778() },
                        { StringTable.StringResource117(), StringTable.StringResource779() },
                        { StringTable.StringResource119(), StringTable.StringResource780() },
                        { StringTable.StringResource121(), StringTable.StringResource781() },
                        { StringTable.StringResource123(), StringTable.StringResource782() },
                        { StringTable.StringResource125(), StringTable.StringResource783() },
                        { StringTable.StringResource127(), StringTable.StringResource784() },
                        { StringTable.StringResource129(), StringTable.StringResource785() },
                        { StringTable.StringResource131(), StringTable.StringResource771() },
                        { StringTable.StringResource132(), StringTable.StringResource786() },
                        { StringTable.StringResource134(), StringTable.StringResource787() },
                        { StringTable.StringResource136(), StringTable.StringResource788() },
                        { StringTable.StringResource138(), StringTable.StringResource789() },
                        { StringTable.StringResource140(), StringTable.StringResource790() },
                        { StringTable.StringResource142(), StringTable.StringResource791() },
                        { StringTable.StringResource144(), StringTable.StringResource792() },
                    }
                },
                { StringTable.StringResource70(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource793() },
                        { StringTable.StringResource100(), StringTable.StringResource411() },
                        { StringTable.StringResource101(), StringTable.StringResource412() },
                        { StringTable.StringResource103(), StringTable.StringResource794() },
                        { StringTable.StringResource105(), StringTable.StringResource795() },
                        { StringTable.StringResource107(), StringTable.StringResource796() },
                        { StringTable.StringResource109(), StringTable.StringResource797() },
                        { StringTable.StringResource111(), StringTable.StringResource798() },
                        { StringTable.StringResource113(), StringTable.StringResource799() },
                        { StringTable.StringResource115(), StringTable.StringResource800() },
                        { StringTable.StringResource117(), StringTable.StringResource801() },
                        { StringTable.StringResource119(), StringTable.StringResource802() },
                        { StringTable.StringResource121(), StringTable.StringResource803() },
                        { StringTable.StringResource123(), StringTable.StringResource804() },
                        { StringTable.StringResource125(), StringTable.StringResource805() },
                        { StringTable.StringResource127(), StringTable.StringResource806() },
                        { StringTable.StringResource129(), StringTable.StringResource807() },
                        { StringTable.StringResource131(), StringTable.StringResource412() },
                        { StringTable.StringResource132(), StringTable.StringResource808() },
                        { StringTable.StringResource134(), StringTable.StringResource809() },
                        { StringTable.StringResource136(), StringTable.StringResource810() },
                        { StringTable.StringResource138(), StringTable.StringResource811() },
                        { StringTable.StringResource140(), StringTable.StringResource812() },
                        { StringTable.StringResource142(), StringTable.StringResource813() },
                        { StringTable.StringResource144(), StringTable.StringResource814() },
                    }
                },
                { StringTable.StringResource72(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource626() },
                        { StringTable.StringResource100(), StringTable.StringResource815() },
                        { StringTable.StringResource101(), StringTable.StringResource816() },
                        { StringTable.StringResource103(), StringTable.StringResource817() },
                        { StringTable.StringResource105(), StringTable.StringResource818() },
                        { StringTable.StringResource107(), StringTable.StringResource819() },
                        { StringTable.StringResource109(), StringTable.StringResource820() },
                        { StringTable.StringResource111(), StringTable.StringResource821() },
                        { StringTable.StringResource113(), StringTable.StringResource822() },
                        { StringTable.StringResource115(), StringTable.StringResource823() },
                        { StringTable.StringResource117(), StringTable.StringResource824() },
                        { StringTable.StringResource119(), StringTable.StringResource825() },
                        { StringTable.StringResource121(), StringTable.StringResource826() },
                        { StringTable.StringResource123(), StringTable.StringResource827() },
                        { StringTable.StringResource125(), StringTable.StringResource828() },
                        { StringTable.StringResource127(), StringTable.StringResource829() },
                        { StringTable.StringResource129(), StringTable.StringResource830() },
                        { StringTable.StringResource131(), StringTable.StringResource816() },
                        { StringTable.StringResource132(), StringTable.StringResource831() },
                        { StringTable.StringResource134(), StringTable.StringResource832() },
                        { StringTable.StringResource136(), StringTable.StringResource833() },
                        { StringTable.StringResource138(), StringTable.StringResource834() },
                        { StringTable.StringResource140(), StringTable.StringResource835() },
                        { StringTable.StringResource142(), StringTable.StringResource836() },
                        { StringTable.StringResource144(), StringTable.StringResource837() },
                    }
                },
                { StringTable.StringResource74(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource838() },
                        { StringTable.StringResource100(), StringTable.StringResource839() },
                        { StringTable.StringResource101(), StringTable.StringResource840() },
                        { StringTable.StringResource103(), StringTable.StringResource841() },
                        { StringTable.StringResource105(), StringTable.StringResource842() },
                        { StringTable.StringResource107(), StringTable.StringResource843() },
                        { StringTable.StringResource109(), StringTable.StringResource844() },
                        { StringTable.StringResource111(), StringTable.StringResource845() },
                        { StringTable.StringResource113(), StringTable.StringResource846() },
                        { StringTable.StringResource115(), StringTable.StringResource847() },
                        { StringTable.StringResource117(), StringTable.StringResource848() },
                        { StringTable.StringResource119(), StringTable.StringResource849() },
                        { StringTable.StringResource121(), StringTable.StringResource850() },
                        { StringTable.StringResource123(), StringTable.StringResource851() },
                        { StringTable.StringResource125(), StringTable.StringResource852() },
                        { StringTable.StringResource127(), StringTable.StringResource853() },
                        { StringTable.StringResource129(), StringTable.StringResource854() },
                        { StringTable.StringResource131(), StringTable.StringResource840() },
                        { StringTable.StringResource132(), StringTable.StringResource855() },
                        { StringTable.StringResource134(), StringTable.StringResource856() },
                        { StringTable.StringResource136(), StringTable.StringResource857() },
                        { StringTable.StringResource138(), StringTable.StringResource858() },
                        { StringTable.StringResource140(), StringTable.StringResource859() },
                        { StringTable.StringResource142(), StringTable.StringResource860() },
                        { StringTable.StringResource144(), StringTable.StringResource861() },
                    }
                },
                { StringTable.StringResource76(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource862() },
                        { StringTable.StringResource100(), StringTable.StringResource863() },
                        { StringTable.StringResource101(), StringTable.StringResource864() },
                        { StringTable.StringResource103(), StringTable.StringResource865() },
                        { StringTable.StringResource105(), StringTable.StringResource866() },
                        { StringTable.StringResource107(), StringTable.StringResource867() },
                        { StringTable.StringResource109(), StringTable.StringResource868() },
                        { StringTable.StringResource111(), StringTable.StringResource869() },
                        { StringTable.StringResource113(), StringTable.StringResource870() },
                        { StringTable.StringResource115(), StringTable.StringResource871() },
                        { StringTable.StringResource117(), StringTable.StringResource872() },
                        { StringTable.StringResource119(), StringTable.StringResource873() },
                        { StringTable.StringResource121(), StringTable.StringResource874() },
                        { StringTable.StringResource123(), StringTable.StringResource875() },
                        { StringTable.StringResource125(), StringTable.StringResource876() },
                        { StringTable.StringResource127(), StringTable.StringResource877() },
                        { StringTable.StringResource129(), StringTable.StringResource878() },
                        { StringTable.StringResource131(), StringTable.StringResource864() },
                        { StringTable.StringResource132(), StringTable.StringResource879() },
                        { StringTable.StringResource134(), StringTable.StringResource880() },
                        { StringTable.StringResource136(), StringTable.StringResource881() },
                        { StringTable.StringResource138(), StringTable.StringResource882() },
                        { StringTable.StringResource140(), StringTable.StringResource883() },
                        { StringTable.StringResource142(), StringTable.StringResource884() },
                        { StringTable.StringResource144(), StringTable.StringResource885() },
                    }
                },
                { StringTable.StringResource78(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource886() },
                        { StringTable.StringResource100(), StringTable.StringResource887() },
                        { StringTable.StringResource101(), StringTable.StringResource888() },
                        { StringTable.StringResource103(), StringTable.StringResource889() },
                        { StringTable.StringResource105(), StringTable.StringResource890() },
                        { StringTable.StringResource107(), StringTable.StringResource891() },
                        { StringTable.StringResource109(), StringTable.StringResource892() },
                        { StringTable.StringResource111(), StringTable.StringResource893() },
                        { StringTable.StringResource113(), StringTable.StringResource894() },
                        { StringTable.StringResource115(), StringTable.StringResource895() },
                        { StringTable.StringResource117(), StringTable.StringResource896() },
                        { StringTable.StringResource119(), StringTable.StringResource897() },
                        { StringTable.StringResource121(), StringTable.StringResource898() },
                        { StringTable.StringResource123(), StringTable.StringResource899() },
                        { StringTable.StringResource125(), StringTable.StringResource900() },
                        { StringTable.StringResource127(), StringTable.StringResource901() },
                        { StringTable.StringResource129(), StringTable.StringResource902() },
                        { StringTable.StringResource131(), StringTable.StringResource888() },
                        { StringTable.StringResource132(), StringTable.StringResource903() },
                        { StringTable.StringResource134(), StringTable.StringResource904() },
                        { StringTable.StringResource136(), StringTable.StringResource905() },
                        { StringTable.StringResource138(), StringTable.StringResource906() },
                        { StringTable.StringResource140(), StringTable.StringResource907() },
                        { StringTable.StringResource142(), StringTable.StringResource908() },
                        { StringTable.StringResource144(), StringTable.StringResource909() },
                    }
                },
                { StringTable.StringResource80(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource910() },
                        { StringTable.StringResource100(), StringTable.StringResource911() },
                        { StringTable.StringResource101(), StringTable.StringResource912() },
                        { StringTable.StringResource103(), StringTable.StringResource913() },
                        { StringTable.StringResource105(), StringTable.StringResource914() },
                        { StringTable.StringResource107(), StringTable.StringResource915() },
                        { StringTable.StringResource109(), StringTable.StringResource916() },
                        { StringTable.StringResource111(), StringTable.StringResource917() },
                        { StringTable.StringResource113(), StringTable.StringResource918() },
                        { StringTable.StringResource115(), StringTable.StringResource919() },
                        { StringTable.StringResource117(), StringTable.StringResource920() },
                        { StringTable.StringResource119(), StringTable.StringResource921() },
                        { StringTable.StringResource121(), StringTable.StringResource922() },
                        { StringTable.StringResource123(), StringTable.StringResource923() },
                        { StringTable.StringResource125(), StringTable.StringResource924() },
                        { StringTable.StringResource127(), StringTable.StringResource925() },
                        { StringTable.StringResource129(), StringTable.StringResource926() },
                        { StringTable.StringResource131(), StringTable.StringResource912() },
                        { StringTable.StringResource132(), StringTable.StringResource927() },
                        { StringTable.StringResource134(), StringTable.StringResource928() },
                        { StringTable.StringResource136(), StringTable.StringResource929() },
                        { StringTable.StringResource138(), StringTable.StringResource930() },
                        { StringTable.StringResource140(), StringTable.StringResource931() },
                        { StringTable.StringResource142(), StringTable.StringResource932() },
                        { StringTable.StringResource144(), StringTable.StringResource933() },
                    }
                },
                { StringTable.StringResource86(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource910() },
                        { StringTable.StringResource100(), StringTable.StringResource934() },
                        { StringTable.StringResource101(), StringTable.StringResource935() },
                        { StringTable.StringResource103(), StringTable.StringResource936() },
                        { StringTable.StringResource105(), StringTable.StringResource937() },
                        { StringTable.StringResource107(), StringTable.StringResource938() },
                        { StringTable.StringResource109(), StringTable.StringResource939() },
                        { StringTable.StringResource111(), StringTable.StringResource940() },
                        { StringTable.StringResource113(), StringTable.StringResource941() },
                        { StringTable.StringResource115(), StringTable.StringResource942() },
                        { StringTable.StringResource117(), StringTable.StringResource943() },
                        { StringTable.StringResource119(), StringTable.StringResource944() },
                        { StringTable.StringResource121(), StringTable.StringResource945() },
                        { StringTable.StringResource123(), StringTable.StringResource946() },
                        { StringTable.StringResource125(), StringTable.StringResource947() },
                        { StringTable.StringResource127(), StringTable.StringResource948() },
                        { StringTable.StringResource129(), StringTable.StringResource949() },
                        { StringTable.StringResource131(), StringTable.StringResource935() },
                        { StringTable.StringResource132(), StringTable.StringResource950() },
                        { StringTable.StringResource134(), StringTable.StringResource951() },
                        { StringTable.StringResource136(), StringTable.StringResource952() },
                        { StringTable.StringResource138(), StringTable.StringResource953() },
                        { StringTable.StringResource140(), StringTable.StringResource954() },
                        { StringTable.StringResource142(), StringTable.StringResource955() },
                        { StringTable.StringResource144(), StringTable.StringResource956() },
                    }
                },
                { StringTable.StringResource91(), new Dictionary<string, string>
                    {
                        { StringTable.StringResource99(), StringTable.StringResource957() },
                        { StringTable.StringResource100(), StringTable.StringResource958() },
                        { StringTable.StringResource101(), StringTable.StringResource959() },
                        { StringTable.StringResource103(), StringTable.StringResource960() },
                        { StringTable.StringResource105(), StringTable.StringResource961() },
                        { StringTable.StringResource107(), StringTable.StringResource962() },
                        { StringTable.StringResource109(), StringTable.StringResource963() },
                        { StringTable.StringResource111(), StringTable.StringResource964() },
                        { StringTable.StringResource113(), StringTable.StringResource965() },
                        { StringTable.StringResource115(), StringTable.StringResource966() },
                        { StringTable.StringResource117(), StringTable.StringResource967() },
                        { StringTable.StringResource119(), StringTable.StringResource968() },
                        { StringTable.StringResource121(), StringTable.StringResource969() },
                        { StringTable.StringResource123(), StringTable.StringResource970() },
                        { StringTable.StringResource125(), StringTable.StringResource971() },
                        { StringTable.StringResource127(), StringTable.StringResource972() },
                        { StringTable.StringResource129(), StringTable.StringResource973() },
                        { StringTable.StringResource131(), StringTable.StringResource959() },
                        { StringTable.StringResource132(), StringTable.StringResource974() },
                        { StringTable.StringResource134(), StringTable.StringResource975() },
                        { StringTable.StringResource136(), StringTable.StringResource976() },
                        { StringTable.StringResource138(), StringTable.StringResource977() },
                        { StringTable.StringResource140(), StringTable.StringResource978() },
                        { StringTable.StringResource142(), StringTable.StringResource979() },
                        { StringTable.StringResource144(), StringTable.StringResource980() },
                    }
                },

            };
            /// <summary>
			/// Creates content in the default language.
			/// </summary>
			public LocalizedContent()
			{
				// DefaultLocalizeContext always reports StringResource16() as its language. Every
				// property of an instance built this way therefore reads that one table, which is
				// how Invariant stays independent of the user's language.
				Localize = new DefaultLocalizeContext();
			}

			/// <summary>
			/// Stores the given context without a null check. A null context surfaces only later,
			/// as a NullReferenceException on the first property read.
			/// </summary>
			public LocalizedContent(ILocalizeContext localize)
			{
				// Keeps the reference, not a snapshot of Language, so later language changes on
				// this context object change what the properties return.
				Localize = localize;
			}

			/// <summary>
			/// Every property performs two lookups: first the table for the current
			/// Localize.Language, then its own entry in that table. Nothing is cached, so a
			/// language switch on the context is visible in the very next read. In the
			/// StringResource16() table, this entry maps StringResource99() to itself, so in that
			/// language the Cancel text is the key string itself.
			/// </summary>
			public string Cancel => content[Localize.Language][StringTable.StringResource99()];
			/// <summary>
			/// In the StringResource16() table, this entry also maps to its own key,
			/// StringResource100(). Several other tables share one value here; for example, the
			/// tables under StringResource18() and StringResource58() both use StringResource291().
			/// </summary>
			public string Continue => content[Localize.Language][StringTable.StringResource100()];
			/// <summary>
			/// In every table, the Description entry (StringResource101()) holds the same value as
			/// the ToolName entry (StringResource131()). These two properties therefore return
			/// equal strings for any language, and editing only one of the two entries in a table
			/// would make them differ.
			/// </summary>
			public string Description => content[Localize.Language][StringTable.StringResource101()];
			/// <summary>
			/// Read by the test's Description override, which joins Instructions, then
			/// StringTable.StringResource0(), then Instructions2, then Instructions3. There is no
			/// separator between the last two parts, and all three parts come from the same
			/// Localize.Language lookup.
			/// </summary>
			public string Instructions => content[Localize.Language][StringTable.StringResource103()];
			/// <summary>
			/// The second part of the test's Description text. GetLocalizedString compares whole
			/// lowered names, so the key "instructions2" reaches this property while "instructions"
			/// reaches only Instructions.
			/// </summary>
			public string Instructions2 => content[Localize.Language][StringTable.StringResource105()];
			/// <summary>
			/// The last part of the test's Description text, appended directly after Instructions2.
			/// </summary>
			public string Instructions3 => content[Localize.Language][StringTable.StringResource107()];
			/// <summary>
			/// GetLocalizedString lowers both the key and the property name before comparing, so
			/// "disconnectac", "DisconnectAC" and "DISCONNECTAC" all return this entry.
			/// </summary>
			public string DisconnectAC => content[Localize.Language][StringTable.StringResource109()];
			/// <summary>
			/// A key that names this property exactly returns this text. A partial name such as
			/// "MaximumPowerUsage" matches none of the properties and comes back unchanged from
			/// GetLocalizedString.
			/// </summary>
			public string MaximumPowerUsageSelected => content[Localize.Language][StringTable.StringResource111()];
			/// <summary>
			/// Distinct from ComprehensivePowerUsage2 and ComprehensivePowerUsage3 only by the
			/// trailing digit. The reflection lookup needs the full name, digit included, to return
			/// one of those instead of this entry.
			/// </summary>
			public string ComprehensivePowerUsage => content[Localize.Language][StringTable.StringResource113()];
			/// <summary>
			/// Reads StringResource115() from the current table. Like every property here, it
			/// throws KeyNotFoundException if the context's Language is not one of the 40 outer
			/// keys.
			/// </summary>
			public string ComprehensivePowerUsageSelected => content[Localize.Language][StringTable.StringResource115()];
			public string ComprehensivePowerUsage2 => content[Localize.Language][StringTable.StringResource117()];
			public string ComprehensivePowerUsage3 => content[Localize.Language][StringTable.StringResource119()];
			/// <summary>
			/// The two Option properties read separate inner keys, StringResource121() and
			/// StringResource123(), so their texts can differ per language even though the names
			/// differ only in the prefix.
			/// </summary>
			public string MaximumPowerUsageOption => content[Localize.Language][StringTable.StringResource121()];
			public string ComprehensivePowerUsageOption => content[Localize.Language][StringTable.StringResource123()];
			public string SelectPowerUsageOption => content[Localize.Language][StringTable.StringResource125()];
			/// <summary>
			/// The reflection lookups find this property only through a key spelled exactly like
			/// this name, in any letter case.
			/// </summary>
			public string ACAdaperConnectedDuringTest => content[Localize.Language][StringTable.StringResource127()];
			/// <summary>
			/// The only entry that differs between the tables under StringResource58() and
			/// StringResource60(). The first maps it to StringResource688() and the second to
			/// StringResource696(); all other entries in those two tables are the same.
			/// </summary>
			public string Progress => content[Localize.Language][StringTable.StringResource129()];
			/// <summary>
			/// Returns the same value as Description in every language, because each table stores
			/// one shared value under both inner keys.
			/// </summary>
			public string ToolName => content[Localize.Language][StringTable.StringResource131()];
			/// <summary>
			/// The only inner key that has no gap before it in the sequence used by these
			/// properties. That has no effect on the lookup, which matches the key exactly.
			/// </summary>
			public string ProgressUpdate => content[Localize.Language][StringTable.StringResource132()];
			public string TimeRemaining => content[Localize.Language][StringTable.StringResource134()];
			public string UserDisclaimer => content[Localize.Language][StringTable.StringResource136()];
			public string ForceCancel => content[Localize.Language][StringTable.StringResource138()];
			/// <summary>
			/// In the tables under StringResource18() through StringResource24(), this entry
			/// resolves to StringResource311() for each of them, as every other entry in those four
			/// tables also resolves identically.
			/// </summary>
			public string BatteryCharge => content[Localize.Language][StringTable.StringResource140()];
			/// <summary>
			/// MaximumPowerUsage1 and MaximumPowerUsage2 read separate entries. A caller going
			/// through GetLocalizedString must include the digit to get either one.
			/// </summary>
			public string MaximumPowerUsage1 => content[Localize.Language][StringTable.StringResource142()];
			/// <summary>
			/// The last of the 25 properties. A new text needs both a property here and an entry
			/// under the same inner key in all 40 tables, or reading it in a language without that
			/// entry throws KeyNotFoundException.
			/// </summary>
			public string MaximumPowerUsage2 => content[Localize.Language][StringTable.StringResource144()];

			/// <summary>
			/// The fixed context used by the parameterless constructor. It reports one language,
			/// never right-to-left, and accepts but drops both language assignments and change
			/// subscriptions.
			/// </summary>
			private class DefaultLocalizeContext : ILocalizeContext
			{
				/// <summary>
				/// Always false, whatever language table the owning content reads.
				/// </summary>
				public bool IsRTL => false;

				/// <summary>
				/// Fixed language property. The setter exists only to satisfy the interface's
				/// shape.
				/// </summary>
				public string Language
				{
					// Returns StringResource16(). This is both the Value of the StringResource3
					// fallback pair in SupportedLanguages and the first outer key of the content
					// table, so the lookup always finds a table.
					get { return StringTable.StringResource16(); }
					// Assignments are silently ignored, so Invariant cannot be switched to another
					// language through its context.
					set { }
				}

				/// <summary>
				/// Implemented explicitly, so the event is reachable only through an
				/// ILocalizeContext reference. Because Language never changes here, there is
				/// nothing to announce.
				/// </summary>
				event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
				{
					// Handlers passed in are discarded rather than stored, so they are never
					// called.
					add { }
					// Removal likewise does nothing, because no handler was ever kept.
					remove { }
				}
			}
        }

		/// <summary>
		/// Resolves a key to user-language text by finding the LocalizedContent property whose name
		/// equals the key, ignoring case, and returning its current value. If no property matches,
		/// or the value is null, the key itself is returned. For example, "toolname" returns the
		/// ToolName text for the current language, and "Localize" returns "Localize", because that
		/// private property is not listed.
		/// </summary>
		public override string GetLocalizedString(string key)
		{
			// Reading Localized here creates the content on the first call. GetProperties()
			// returns only public properties, and LocalizedContent declares 25 public string
			// properties whose lowered names are all distinct, so their order does not affect
			// which property matches.
			foreach (var property in Localized.GetType().GetProperties())
			{
				// The key must be non-null, because ToLowerInvariant is called on it. The
				// comparison is whole-string equality, not a prefix test, so "instructions" never
				// reaches Instructions2.
				if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// GetValue runs the property getter, and any KeyNotFoundException from an
					// unknown language arrives wrapped in TargetInvocationException. A null table
					// value falls back to returning the key.
					return property?.GetValue(Localized)?.ToString() ?? key;
				}
			}
			// No property matched, so the caller gets its own key back. This makes an unknown key
			// visible in the output instead of raising an error.
			return key;
		}

		/// <summary>
		/// Same lookup as GetLocalizedString, but against Invariant. The result always comes from
		/// the StringResource16() table, whatever language the test's own context reports.
		/// </summary>
		public override string GetInvariantString(string key)
		{
			// Reading Invariant here creates that instance on the first call. The 25 public
			// properties are the same as in the localized lookup.
			foreach (var property in Invariant.GetType().GetProperties())
			{
				// Case-insensitive whole-name comparison; a null key throws NullReferenceException
				// here.
				if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// The getter reads the fixed-language table, so an unknown language cannot
					// occur here. A null entry still falls back to the key.
					return property?.GetValue(Invariant)?.ToString() ?? key;
				}
			}
			// No property matched, so the key is returned unchanged, as in GetLocalizedString.
			return key;
		}
	}
}
