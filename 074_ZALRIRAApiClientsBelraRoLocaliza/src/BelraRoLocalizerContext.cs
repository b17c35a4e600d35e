/*
 * Picks one of a fixed set of string tables, either from the current culture or from a supplied
 * localize context, and serves twelve named messages from that table. SupportedLanguages turns
 * culture keys, including alias keys that share one pair, into the key of a table in
 * LocalizedContent's content dictionary. ResolveLanguage and GetDefaultLanguage choose that table
 * key from CultureInfo.CurrentCulture and cache it in a static field, and GetLanguageKey maps a
 * table key back to its canonical culture key. LocalizedContent reads its context's Language on
 * every property access, so its text follows language changes on that context. GetLocalizedString
 * and GetInvariantString find a property by case-insensitive name through reflection, on a lazily
 * built instance tied either to the injected context or to a built-in context fixed on one table.
 */
using Resources;
using ZALRIRA.ApiClients.BelraRo.Localizations.AbstractClasses;

using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

using ToolFrameworkPackage;

namespace ZALRIRA.ApiClients.BelraRo.Localizations
{
  /// <summary>
  /// Implements the BaseLocalizer string lookups. Each instance holds its own context and its own
  /// two LocalizedContent objects. The language map and the cached default language are static, so
  /// every instance in the process shares them.
  /// </summary>
  public class BelraRoLocalizerContext : BaseLocalizer
  {
    /// <summary>
    /// Cache for GetDefaultLanguage, shared by all instances. It stays null until the first call.
    /// Once it holds a non-empty value it is never recomputed, so later changes to
    /// CultureInfo.CurrentCulture do not change what GetDefaultLanguage returns.
    /// </summary>
    private static string defaultLanguage;

    /// <summary>
    /// Context supplied by the caller. Only the Localized property uses it: it passes the context
    /// to LocalizedContent, which reads its Language on every property get rather than copying the
    /// value once.
    /// </summary>
    private readonly ILocalizeContext Localize;

    /// <summary>
    /// Stores the context without checking it. A null context is accepted here and fails only
    /// later, when a Localized property reads Language. Through GetLocalizedString, that
    /// NullReferenceException reaches the caller wrapped in a TargetInvocationException thrown by
    /// PropertyInfo.GetValue.
    /// </summary>
    public BelraRoLocalizerContext(ILocalizeContext localizer)
    {
      // Nothing else is built here. Both LocalizedContent objects are created on first use by
      // their properties, so an instance that is never queried never builds the content
      // dictionary.
      Localize = localizer;
    }

    /// <summary>
    /// Maps a culture key to a pair of canonical key and content table key. In most of the 49
    /// entries the pair's Key repeats the dictionary key, but nine are aliases. GetString52 and
    /// GetString53 reuse GetString50's pair, GetString80 to GetString83 reuse GetString78's, and
    /// GetString86 to GetString88 reuse GetString84's, leaving 40 distinct pairs. Each pair's Value
    /// names a table in LocalizedContent's content dictionary. The GetString0 entry is the fallback
    /// and points at GetString15, the table the built-in default context also uses. Keys must be
    /// distinct, because a duplicate makes the initializer throw and the type fail to load.
    /// </summary>
    public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
    {
          { StringTable.GetString3(), new KeyValuePair<string, string>(StringTable.GetString3(), StringTable.GetString4()) },
          { StringTable.GetString5(), new KeyValuePair<string, string>(StringTable.GetString5(), StringTable.GetString6()) },
          { StringTable.GetString7(), new KeyValuePair<string, string>(StringTable.GetString7(), StringTable.GetString8()) },
          { StringTable.GetString9(), new KeyValuePair<string, string>(StringTable.GetString9(), StringTable.GetString10()) },
          { StringTable.GetString11(), new KeyValuePair<string, string>(StringTable.GetString11(), StringTable.GetString12()) },
          { StringTable.GetString13(), new KeyValuePair<string, string>(StringTable.GetString13(), StringTable.GetString14()) },
          { StringTable.GetString0(), new KeyValuePair<string, string>(StringTable.GetString0(), StringTable.GetString15()) },
          { StringTable.GetString16(), new KeyValuePair<string, string>(StringTable.GetString16(), StringTable.GetString17()) },
          { StringTable.GetString18(), new KeyValuePair<string, string>(StringTable.GetString18(), StringTable.GetString19()) },
          { StringTable.GetString20(), new KeyValuePair<string, string>(StringTable.GetString20(), StringTable.GetString21()) },
          { StringTable.GetString22(), new KeyValuePair<string, string>(StringTable.GetString22(), StringTable.GetString23()) },
          { StringTable.GetString24(), new KeyValuePair<string, string>(StringTable.GetString24(), StringTable.GetString25()) },
          { StringTable.GetString26(), new KeyValuePair<string, string>(StringTable.GetString26(), StringTable.GetString27()) },
          { StringTable.GetString28(), new KeyValuePair<string, string>(StringTable.GetString28(), StringTable.GetString29()) },
          { StringTable.GetString30(), new KeyValuePair<string, string>(StringTable.GetString30(), StringTable.GetString31()) },
          { StringTable.GetString32(), new KeyValuePair<string, string>(StringTable.GetString32(), StringTable.GetString33()) },
          { StringTable.GetString34(), new KeyValuePair<string, string>(StringTable.GetString34(), StringTable.GetString35()) },
          { StringTable.GetString36(), new KeyValuePair<string, string>(StringTable.GetString36(), StringTable.GetString37()) },
          { StringTable.GetString38(), new KeyValuePair<string, string>(StringTable.GetString38(), StringTable.GetString39()) },
          { StringTable.GetString40(), new KeyValuePair<string, string>(StringTable.GetString40(), StringTable.GetString41()) },
          { StringTable.GetString42(), new KeyValuePair<string, string>(StringTable.GetString42(), StringTable.GetString43()) },
          { StringTable.GetString44(), new KeyValuePair<string, string>(StringTable.GetString44(), StringTable.GetString45()) },
          { StringTable.GetString46(), new KeyValuePair<string, string>(StringTable.GetString46(), StringTable.GetString47()) },
          { StringTable.GetString48(), new KeyValuePair<string, string>(StringTable.GetString48(), StringTable.GetString49()) },
          { StringTable.GetString50(), new KeyValuePair<string, string>(StringTable.GetString50(), StringTable.GetString51()) },
          { StringTable.GetString52(), new KeyValuePair<string, string>(StringTable.GetString50(), StringTable.GetString51()) },
          { StringTable.GetString53(), new KeyValuePair<string, string>(StringTable.GetString50(), StringTable.GetString51()) },
          { StringTable.GetString54(), new KeyValuePair<string, string>(StringTable.GetString54(), StringTable.GetString55()) },
          { StringTable.GetString56(), new KeyValuePair<string, string>(StringTable.GetString56(), StringTable.GetString57()) },
          { StringTable.GetString58(), new KeyValuePair<string, string>(StringTable.GetString58(), StringTable.GetString59()) },
          { StringTable.GetString60(), new KeyValuePair<string, string>(StringTable.GetString60(), StringTable.GetString61()) },
          { StringTable.GetString62(), new KeyValuePair<string, string>(StringTable.GetString62(), StringTable.GetString63()) },
          { StringTable.GetString64(), new KeyValuePair<string, string>(StringTable.GetString64(), StringTable.GetString65()) },
          { StringTable.GetString66(), new KeyValuePair<string, string>(StringTable.GetString66(), StringTable.GetString67()) },
          { StringTable.GetString68(), new KeyValuePair<string, string>(StringTable.GetString68(), StringTable.GetString69()) },
          { StringTable.GetString70(), new KeyValuePair<string, string>(StringTable.GetString70(), StringTable.GetString71()) },
          { StringTable.GetString72(), new KeyValuePair<string, string>(StringTable.GetString72(), StringTable.GetString73()) },
          { StringTable.GetString74(), new KeyValuePair<string, string>(StringTable.GetString74(), StringTable.GetString75()) },
          { StringTable.GetString76(), new KeyValuePair<string, string>(StringTable.GetString76(), StringTable.GetString77()) },
          { StringTable.GetString78(), new KeyValuePair<string, string>(StringTable.GetString78(), StringTable.GetString79()) },
          { StringTable.GetString80(), new KeyValuePair<string, string>(StringTable.GetString78(), StringTable.GetString79()) },
          { StringTable.GetString81(), new KeyValuePair<string, string>(StringTable.GetString78(), StringTable.GetString79()) },
          { StringTable.GetString82(), new KeyValuePair<string, string>(StringTable.GetString78(), StringTable.GetString79()) },
          { StringTable.GetString83(), new KeyValuePair<string, string>(StringTable.GetString78(), StringTable.GetString79()) },
          { StringTable.GetString84(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
          { StringTable.GetString86(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
          { StringTable.GetString87(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
          { StringTable.GetString88(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
          { StringTable.GetString89(), new KeyValuePair<string, string>(StringTable.GetString89(), StringTable.GetString90()) }
    };

    /// <summary>
    /// Chooses a content table key from three views of one culture, in a fixed order. It tries a
    /// prefix match on the English name first, then an exact match on the full culture name, then
    /// an exact match on the two-letter code, and finally the fallback table. Example: a culture
    /// whose Name and TwoLetterISOLanguageName are both keys, and whose English name starts with no
    /// key of three or more characters, gets the Name entry's Value. If such a longer key did
    /// prefix the name, that key's Value would win over both exact matches.
    /// </summary>
    private static string ResolveLanguage(string twoLetterName, string englishName, string cultureName)
    {
      // Starts with the fallback: a pair whose Value is the table key held by the GetString0
      // entry, GetString15. Only the Value half is ever returned, so the Key half here has no
      // effect. This line needs the GetString0 entry to be present, otherwise the indexer throws
      // KeyNotFoundException on every call.
      var defaultLanguagePair = new KeyValuePair<string, string>(StringTable.GetString0(), SupportedLanguages[StringTable.GetString0()].Value);

      // Scans every entry, aliases included, in the dictionary's enumeration order and returns on
      // the first hit. When two keys of three or more characters both prefix the name, whichever
      // is enumerated first decides the result.
      foreach (var s in SupportedLanguages)
      {
        // Keys shorter than three characters are kept out of the prefix test, so short codes are
        // only ever matched exactly further down and never against the start of a name. The name
        // arrives lowered, and StartsWith(string) compares case-sensitively under the current
        // culture. A longer key therefore matches only if its exact text begins the lowered,
        // substituted name.
        if (s.Key.Length >= 3 && englishName.StartsWith(s.Key))
        {
          // Returns the pair's table key directly. For an alias key this is the shared pair's
          // table, so a hit on GetString81 yields GetString79, the same result as a hit on
          // GetString78.
          return s.Value.Value;
        }
      }

      // Exact lookup of the full culture name with the dictionary's default ordinal,
      // case-sensitive string comparison. Trying it before the two-letter code lets a
      // region-specific entry win over a language-wide one.
      if (SupportedLanguages.ContainsKey(cultureName))
      {
        // Replacing the fallback pair here also skips the two-letter lookup below, even when that
        // lookup would match as well.
        defaultLanguagePair = SupportedLanguages[cultureName];
      }
      else if (SupportedLanguages.ContainsKey(twoLetterName))
      {
        // Reached only when neither a name prefix nor the full culture name matched. If this
        // lookup also misses, the GetString0 fallback pair stays in place.
        defaultLanguagePair = SupportedLanguages[twoLetterName];
      }

      // Every path returns some pair's Value, so the result is always one of the table keys listed
      // as Values in SupportedLanguages, never a culture key.
      return defaultLanguagePair.Value;
    }

    /// <summary>
    /// Resolves the table key for CultureInfo.CurrentCulture and caches it in the static
    /// defaultLanguage field. The culture is read on the calling thread during the first call that
    /// needs it, so that thread's culture at that moment fixes the result for all later callers and
    /// all instances.
    /// </summary>
    private static string GetDefaultLanguage()
    {
      // Treats both null and empty as not yet resolved, so the three culture views are gathered
      // and resolved only while the cache holds neither a null nor an empty result.
      if (string.IsNullOrEmpty(defaultLanguage))
      {
        // The two-letter ISO language code. ResolveLanguage tests it last, as an exact dictionary
        // key.
        string? twoLetterIsoLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

        // Lowers the English display name with invariant rules, then replaces every occurrence of
        // the GetString1 table string with the GetString2 one, using ordinal matching. Because the
        // replacement runs after lowering, it can only affect text that is already lower case. The
        // result feeds the prefix test in ResolveLanguage, which is the first and strongest rule
        // there.
        string? englishLanguage = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.GetString1(), StringTable.GetString2());

        // Full culture name. ResolveLanguage tries it as an exact key before the two-letter code.
        string? twoPartLanguage = CultureInfo.CurrentCulture.Name;


        // The arguments follow ResolveLanguage's parameter order: two-letter code, English name,
        // full name. Passing them in another order would test each value under the wrong rule and
        // change which table is picked.
        defaultLanguage = ResolveLanguage(twoLetterIsoLanguage, englishLanguage, twoPartLanguage);
      }

      // Returns the cached table key, the same kind of string that LocalizedContent uses to index
      // its content dictionary and that a context's Language is compared against in
      // GetLanguageKey.
      return defaultLanguage;
    }


    /// <summary>
    /// Reverse lookup: finds the culture key whose table key equals the context's current Language.
    /// It returns the pair's Key, not the dictionary key, so aliases collapse to their canonical
    /// key. For example, a Language of GetString79 yields GetString78, even though the entries for
    /// GetString80 to GetString83 hold the same pair. A null localizer throws
    /// NullReferenceException on the first comparison.
    /// </summary>
    private static string GetLanguageKey(ILocalizeContext localizer)
    {
      // Fallback when no pair matches: the GetString0 key, whose pair points at the GetString15
      // table.
      var toKey = StringTable.GetString0();

      // Scans the values in enumeration order and stops at the first matching pair. Alias entries
      // hold identical pairs, so whichever of them is met first gives the same Key.
      foreach (var e in SupportedLanguages.Values)
      {
        // String equality here is ordinal and case-sensitive. A Language that differs from a table
        // key only in letter case is not found, and the fallback key is returned.
        if (e.Value == localizer.Language)
        {
          // The pair's Key is the canonical culture key for this table, which is also why aliases
          // never appear as a result.
          toKey = e.Key;
          // The first match is final, and no further pairs are examined.
          break;
        }
      }

      // Returns a culture key from SupportedLanguages, not a content table key. The two kinds of
      // string must not be mixed when passed on.
      return toKey;
    }


    /// <summary>
    /// Backing field for Invariant. It stays null until the property is first read.
    /// </summary>
    private LocalizedContent invariant;
    
    /// <summary>
    /// Content bound to the built-in default context, so it always reads the GetString15 table,
    /// whatever the injected context or the current culture says.
    /// </summary>
    public LocalizedContent Invariant
    {
      get
      {
        // Created on first read. Later reads return the stored instance, so its content dictionary
        // is not rebuilt per call.
        if (invariant == null)
        {
          // The parameterless constructor supplies DefaultLocalizeContext, which fixes the
          // language of this instance for its whole lifetime.
          invariant = new LocalizedContent();
        }
        return invariant;
      }
    }


    /// <summary>
    /// Backing field for Localized. It stays null until the property is first read.
    /// </summary>
    private LocalizedContent localized;

    /// <summary>
    /// Content bound to the context given to the constructor. LocalizedContent reads Language on
    /// every property get, so this one instance follows the context's language changes without
    /// being rebuilt or replaced.
    /// </summary>
    public LocalizedContent Localized
    {
      get
      {
        if (localized == null)
        {
          // Passes the stored context through. If the context's Language is not one of the content
          // table keys, every property get on this instance throws KeyNotFoundException.
          localized = new LocalizedContent(Localize);
        }
        return localized;
      }
    }

    /// <summary>
    /// Overrides the base lookup. It finds a public property of LocalizedContent whose name equals
    /// the key, ignoring case, and returns that property's text in the context's current language.
    /// Example: "signin", "SignIn" and "SIGNIN" all resolve to the SignIn property, while a key
    /// such as "Missing" matches none of the twelve names and is returned unchanged. A null key
    /// throws NullReferenceException when it is lowered.
    /// </summary>
    public override string GetLocalizedString(string key)
    {
      // Reflection lists the twelve public instance string properties. The private Localize
      // property is not among them, so it can never be reached by name. Reading Localized here
      // also creates that instance on the first call.
      foreach (PropertyInfo property in Localized.GetType().GetProperties())
      {
        // Lowers both sides with invariant rules, which gives a case-insensitive match that does
        // not depend on the current culture. The key is lowered again for each property tried.
        if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
        {
          // GetValue runs the property getter, which indexes content by the current Language. A
          // KeyNotFoundException thrown there reaches the caller wrapped in a
          // TargetInvocationException. If the getter returns null, the key itself is returned
          // instead.
          return property?.GetValue(Localized)?.ToString() ?? key;
        }
      }
      // No property name matched, so the key is returned as its own text instead of throwing.
      return key;
    }

    /// <summary>
    /// Same case-insensitive reflection lookup as GetLocalizedString, but against Invariant, so the
    /// text always comes from the GetString15 table whatever the injected context says. Keys that
    /// match no property come back unchanged, and a null key throws NullReferenceException.
    /// </summary>
    public override string GetInvariantString(string key)
    {
      // Enumerates the same twelve public properties. Reading Invariant creates the default-bound
      // instance on first use.
      foreach (PropertyInfo property in Invariant.GetType().GetProperties())
      {
        // Invariant lowering on both sides, so matching does not depend on the current culture.
        if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
        {
          // The default context names GetString15, which is also the key of the first content
          // table, so this path reads that table. If the getter returns null, the key is returned
          // instead.
          return property?.GetValue(Invariant)?.ToString() ?? key;
        }
      }
      // Keys that match no property are returned unchanged as their own text.
      return key;
    }

    /// <summary>
    /// Holds every translation table and exposes twelve messages as properties, each of which looks
    /// up its context's current Language on every read. Each instance builds its own copy of the
    /// full content dictionary, so Invariant and Localized each carry one.
    /// </summary>
    public class LocalizedContent
    {
      /// <summary>
      /// Two-level map. The outer key is a content table key, one for each of the 40 distinct
      /// Values in SupportedLanguages. The inner key is one of the twelve message keys used by the
      /// properties below, and the inner value is the text. Every table holds the same twelve
      /// message keys, and the properties rely on that: a table missing one would make that
      /// property throw KeyNotFoundException for that language. In the GetString15 table, the
      /// Active, Success and Unknown entries map to their own key string. The GetString17,
      /// GetString19, GetString21 and GetString23 tables hold identical text.
      /// </summary>
      private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
    { 
        { StringTable.GetString15(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString91() }, 
          { StringTable.GetString92(), StringTable.GetString93() }, 
          { StringTable.GetString94(), StringTable.GetString95() },
          { StringTable.GetString96(), StringTable.GetString97() },
          { StringTable.GetString98(), StringTable.GetString99() },
          { StringTable.GetString100(), StringTable.GetString101() },
          { StringTable.GetString102(), StringTable.GetString103() },
          { StringTable.GetString104(), StringTable.GetString105() },
          { StringTable.GetString106(), StringTable.GetString107() },
          { StringTable.GetString108(), StringTable.GetString108() },
          { StringTable.GetString109(), StringTable.GetString109() },
          { StringTable.GetString110(), StringTable.GetString111() },
        } },
        { StringTable.GetString4(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString112() }, 
          { StringTable.GetString92(), StringTable.GetString113() }, 
          { StringTable.GetString94(), StringTable.GetString114() },
          { StringTable.GetString96(), StringTable.GetString115() },
          { StringTable.GetString98(), StringTable.GetString116() },
          { StringTable.GetString100(), StringTable.GetString117() },
          { StringTable.GetString102(), StringTable.GetString118() },
          { StringTable.GetString104(), StringTable.GetString119() },
          { StringTable.GetString106(), StringTable.GetString120() },
          { StringTable.GetString108(), StringTable.GetString121() },
          { StringTable.GetString109(), StringTable.GetString122() },
          { StringTable.GetString110(), StringTable.GetString123() },
        } },
        { StringTable.GetString6(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString124() }, 
          { StringTable.GetString92(), StringTable.GetString125() }, 
          { StringTable.GetString94(), StringTable.GetString126() },
          { StringTable.GetString96(), StringTable.GetString127() },
          { StringTable.GetString98(), StringTable.GetString128() },
          { StringTable.GetString100(), StringTable.GetString129() },
          { StringTable.GetString102(), StringTable.GetString130() },
          { StringTable.GetString104(), StringTable.GetString131() },
          { StringTable.GetString106(), StringTable.GetString132() },
          { StringTable.GetString108(), StringTable.GetString133() },
          { StringTable.GetString109(), StringTable.GetString134() },
          { StringTable.GetString110(), StringTable.GetString135() },
        } },
        { StringTable.GetString8(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString136() }, 
          { StringTable.GetString92(), StringTable.GetString137() }, 
          { StringTable.GetString94(), StringTable.GetString138() },
          { StringTable.GetString96(), StringTable.GetString139() },
          { StringTable.GetString98(), StringTable.GetString140() },
          { StringTable.GetString100(), StringTable.GetString141() },
          { StringTable.GetString102(), StringTable.GetString142() },
          { StringTable.GetString104(), StringTable.GetString143() },
          { StringTable.GetString106(), StringTable.GetString144() },
          { StringTable.GetString108(), StringTable.GetString145() },
          { StringTable.GetString109(), StringTable.GetString146() },
          { StringTable.GetString110(), StringTable.GetString147() },
        } },
        { StringTable.GetString10(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString148() }, 
          { StringTable.GetString92(), StringTable.GetString149() }, 
          { StringTable.GetString94(), StringTable.GetString150() },
          { StringTable.GetString96(), StringTable.GetString151() },
          { StringTable.GetString98(), StringTable.GetString152() },
          { StringTable.GetString100(), StringTable.GetString153() },
          { StringTable.GetString102(), StringTable.GetString154() },
          { StringTable.GetString104(), StringTable.GetString155() },
          { StringTable.GetString106(), StringTable.GetString156() },
          { StringTable.GetString108(), StringTable.GetString157() },
          { StringTable.GetString109(), StringTable.GetString158() },
          { StringTable.GetString110(), StringTable.GetString159() },
        } },
        { StringTable.GetString12(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString148() }, 
          { StringTable.GetString92(), StringTable.GetString160() }, 
          { StringTable.GetString94(), StringTable.GetString161() },
          { StringTable.GetString96(), StringTable.GetString162() },
          { StringTable.GetString98(), StringTable.GetString163() },
          { StringTable.GetString100(), StringTable.GetString164() },
          { StringTable.GetString102(), StringTable.GetString165() },
          { StringTable.GetString104(), StringTable.GetString166() },
          { StringTable.GetString106(), StringTable.GetString167() },
          { StringTable.GetString108(), StringTable.GetString168() },
          { StringTable.GetString109(), StringTable.GetString169() },
          { StringTable.GetString110(), StringTable.GetString170() },
        } },
        { StringTable.GetString14(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString171() }, 
          { StringTable.GetString92(), StringTable.GetString172() }, 
          { StringTable.GetString94(), StringTable.GetString173() },
          { StringTable.GetString96(), StringTable.GetString174() },
          { StringTable.GetString98(), StringTable.GetString175() },
          { StringTable.GetString100(), StringTable.GetString176() },
          { StringTable.GetString102(), StringTable.GetString177() },
          { StringTable.GetString104(), StringTable.GetString178() },
          { StringTable.GetString106(), StringTable.GetString179() },
          { StringTable.GetString108(), StringTable.GetString180() },
          { StringTable.GetString109(), StringTable.GetString181() },
          { StringTable.GetString110(), StringTable.GetString182() },
        } },
        { StringTable.GetString17(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString183() }, 
          { StringTable.GetString92(), StringTable.GetString184() }, 
          { StringTable.GetString94(), StringTable.GetString185() },
          { StringTable.GetString96(), StringTable.GetString186() },
          { StringTable.GetString98(), StringTable.GetString187() },
          { StringTable.GetString100(), StringTable.GetString188() },
          { StringTable.GetString102(), StringTable.GetString189() },
          { StringTable.GetString104(), StringTable.GetString190() },
          { StringTable.GetString106(), StringTable.GetString191() },
          { StringTable.GetString108(), StringTable.GetString192() },
          { StringTable.GetString109(), StringTable.GetString193() },
          { StringTable.GetString110(), StringTable.GetString194() },
        } },
        { StringTable.GetString19(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString183() }, 
          { StringTable.GetString92(), StringTable.GetString184() }, 
          { StringTable.GetString94(), StringTable.GetString185() },
          { StringTable.GetString96(), StringTable.GetString186() },
          { StringTable.GetString98(), StringTable.GetString187() },
          { StringTable.GetString100(), StringTable.GetString188() },
          { StringTable.GetString102(), StringTable.GetString189() },
          { StringTable.GetString104(), StringTable.GetString190() },
          { StringTable.GetString106(), StringTable.GetString191() },
          { StringTable.GetString108(), StringTable.GetString192() },
          { StringTable.GetString109(), StringTable.GetString193() },
          { StringTable.GetString110(), StringTable.GetString194() },
        } },
        { StringTable.GetString21(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString183() }, 
          { StringTable.GetString92(), StringTable.GetString184() }, 
          { StringTable.GetString94(), StringTable.GetString185() },
          { StringTable.GetString96(), StringTable.GetString186() },
          { StringTable.GetString98(), StringTable.GetString187() },
          { StringTable.GetString100(), StringTable.GetString188() },
          { StringTable.GetString102(), StringTable.GetString189() },
          { StringTable.GetString104(), StringTable.GetString190() },
          { StringTable.GetString106(), StringTable.GetString191() },
          { StringTable.GetString108(), StringTable.GetString192() },
          { StringTable.GetString109(), StringTable.GetString193() },
          { StringTable.GetString110(), StringTable.GetString194() },
        } },
        { StringTable.GetString23(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString183() }, 
          { StringTable.GetString92(), StringTable.GetString184() }, 
          { StringTable.GetString94(), StringTable.GetString185() },
          { StringTable.GetString96(), StringTable.GetString186() },
          { StringTable.GetString98(), StringTable.GetString187() },
          { StringTable.GetString100(), StringTable.GetString188() },
          { StringTable.GetString102(), StringTable.GetString189() },
          { StringTable.GetString104(), StringTable.GetString190() },
          { StringTable.GetString106(), StringTable.GetString191() },
          { StringTable.GetString108(), StringTable.GetString192() },
          { StringTable.GetString109(), StringTable.GetString193() },
          { StringTable.GetString110(), StringTable.GetString194() },
        } },
        { StringTable.GetString25(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString195() }, 
          { StringTable.GetString92(), StringTable.GetString196() }, 
          { StringTable.GetString94(), StringTable.GetString197() },
          { StringTable.GetString96(), StringTable.GetString198() },
          { StringTable.GetString98(), StringTable.GetString199() },
          { StringTable.GetString100(), StringTable.GetString200() },
          { StringTable.GetString102(), StringTable.GetString201() },
          { StringTable.GetString104(), StringTable.GetString202() },
          { StringTable.GetString106(), StringTable.GetString203() },
          { StringTable.GetString108(), StringTable.GetString204() },
          { StringTable.GetString109(), StringTable.GetString205() },
          { StringTable.GetString110(), StringTable.GetString206() },
        } },
        { StringTable.GetString27(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString207() }, 
          { StringTable.GetString92(), StringTable.GetString208() }, 
          { StringTable.GetString94(), StringTable.GetString209() },
          { StringTable.GetString96(), StringTable.GetString210() },
          { StringTable.GetString98(), StringTable.GetString211() },
          { StringTable.GetString100(), StringTable.GetString212() },
          { StringTable.GetString102(), StringTable.GetString213() },
          { StringTable.GetString104(), StringTable.GetString214() },
          { StringTable.GetString106(), StringTable.GetString215() },
          { StringTable.GetString108(), StringTable.GetString216() },
          { StringTable.GetString109(), StringTable.GetString217() },
          { StringTable.GetString110(), StringTable.GetString218() },
        } },
        { StringTable.GetString29(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString219() }, 
          { StringTable.GetString92(), StringTable.GetString220() }, 
          { StringTable.GetString94(), StringTable.GetString221() },
          { StringTable.GetString96(), StringTable.GetString222() },
          { StringTable.GetString98(), StringTable.GetString223() },
          { StringTable.GetString100(), StringTable.GetString224() },
          { StringTable.GetString102(), StringTable.GetString225() },
          { StringTable.GetString104(), StringTable.GetString226() },
          { StringTable.GetString106(), StringTable.GetString227() },
          { StringTable.GetString108(), StringTable.GetString228() },
          { StringTable.GetString109(), StringTable.GetString229() },
          { StringTable.GetString110(), StringTable.GetString230() },
        } },
        { StringTable.GetString31(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString231() }, 
          { StringTable.GetString92(), StringTable.GetString232() }, 
          { StringTable.GetString94(), StringTable.GetString233() },
          { StringTable.GetString96(), StringTable.GetString234() },
          { StringTable.GetString98(), StringTable.GetString235() },
          { StringTable.GetString100(), StringTable.GetString236() },
          { StringTable.GetString102(), StringTable.GetString237() },
          { StringTable.GetString104(), StringTable.GetString238() },
          { StringTable.GetString106(), StringTable.GetString239() },
          { StringTable.GetString108(), StringTable.GetString240() },
          { StringTable.GetString109(), StringTable.GetString241() },
          { StringTable.GetString110(), StringTable.GetString242() },
        } },
        { StringTable.GetString33(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString243() }, 
          { StringTable.GetString92(), StringTable.GetString244() }, 
          { StringTable.GetString94(), StringTable.GetString245() },
          { StringTable.GetString96(), StringTable.GetString246() },
          { StringTable.GetString98(), StringTable.GetString247() },
          { StringTable.GetString100(), StringTable.GetString248() },
          { StringTable.GetString102(), StringTable.GetString249() },
          { StringTable.GetString104(), StringTable.GetString250() },
          { StringTable.GetString106(), StringTable.GetString251() },
          { StringTable.GetString108(), StringTable.GetString252() },
          { StringTable.GetString109(), StringTable.GetString253() },
          { StringTable.GetString110(), StringTable.GetString254() },
        } },
        { StringTable.GetString35(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString255() }, 
          { StringTable.GetString92(), StringTable.GetString256() }, 
          { StringTable.GetString94(), StringTable.GetString257() },
          { StringTable.GetString96(), StringTable.GetString258() },
          { StringTable.GetString98(), StringTable.GetString259() },
          { StringTable.GetString100(), StringTable.GetString260() },
          { StringTable.GetString102(), StringTable.GetString261() },
          { StringTable.GetString104(), StringTable.GetString262() },
          { StringTable.GetString106(), StringTable.GetString263() },
          { StringTable.GetString108(), StringTable.GetString264() },
          { StringTable.GetString109(), StringTable.GetString265() },
          { StringTable.GetString110(), StringTable.GetString266() },
        } },
        { StringTable.GetString37(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString267() }, 
          { StringTable.GetString92(), StringTable.GetString268() }, 
          { StringTable.GetString94(), StringTable.GetString269() },
          { StringTable.GetString96(), StringTable.GetString270() },
          { StringTable.GetString98(), StringTable.GetString271() },
          { StringTable.GetString100(), StringTable.GetString272() },
          { StringTable.GetString102(), StringTable.GetString273() },
          { StringTable.GetString104(), StringTable.GetString274() },
          { StringTable.GetString106(), StringTable.GetString275() },
          { StringTable.GetString108(), StringTable.GetString276() },
          { StringTable.GetString109(), StringTable.GetString277() },
          { StringTable.GetString110(), StringTable.GetString278() },
        } },
        { StringTable.GetString39(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString279() }, 
          { StringTable.GetString92(), StringTable.GetString280() }, 
          { StringTable.GetString94(), StringTable.GetString281() },
          { StringTable.GetString96(), StringTable.GetString282() },
          { StringTable.GetString98(), StringTable.GetString283() },
          { StringTable.GetString100(), StringTable.GetString284() },
          { StringTable.GetString102(), StringTable.GetString285() },
          { StringTable.GetString104(), StringTable.GetString286() },
          { StringTable.GetString106(), StringTable.GetString287() },
          { StringTable.GetString108(), StringTable.GetString288() },
          { StringTable.GetString109(), StringTable.GetString289() },
          { StringTable.GetString110(), StringTable.GetString290() },
        } },
        { StringTable.GetString41(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString291() }, 
          { StringTable.GetString92(), StringTable.GetString292() }, 
          { StringTable.GetString94(), StringTable.GetString293() },
          { StringTable.GetString96(), StringTable.GetString294() },
          { StringTable.GetString98(), StringTable.GetString295() },
          { StringTable.GetString100(), StringTable.GetString296() },
          { StringTable.GetString102(), StringTable.GetString297() },
          { StringTable.GetString104(), StringTable.GetString298() },
          { StringTable.GetString106(), StringTable.GetString299() },
          { StringTable.GetString108(), StringTable.GetString300() },
          { StringTable.GetString109(), StringTable.GetString301() },
          { StringTable.GetString110(), StringTable.GetString302() },
        } },
        { StringTable.GetString43(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString303() }, 
          { StringTable.GetString92(), StringTable.GetString304() }, 
          { StringTable.GetString94(), StringTable.GetString305() },
          { StringTable.GetString96(), StringTable.GetString306() },
          { StringTable.GetString98(), StringTable.GetString307() },
          { StringTable.GetString100(), StringTable.GetString308() },
          { StringTable.GetString102(), StringTable.GetString309() },
          { StringTable.GetString104(), StringTable.GetString310() },
          { StringTable.GetString106(), StringTable.GetString311() },
          { StringTable.GetString108(), StringTable.GetString312() },
          { StringTable.GetString109(), StringTable.GetString313() },
          { StringTable.GetString110(), StringTable.GetString314() },
        } },
        { StringTable.GetString45(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString315() }, 
          { StringTable.GetString92(), StringTable.GetString316() }, 
          { StringTable.GetString94(), StringTable.GetString317() },
          { StringTable.GetString96(), StringTable.GetString318() },
          { StringTable.GetString98(), StringTable.GetString319() },
          { StringTable.GetString100(), StringTable.GetString320() },
          { StringTable.GetString102(), StringTable.GetString321() },
          { StringTable.GetString104(), StringTable.GetString322() },
          { StringTable.GetString106(), StringTable.GetString323() },
          { StringTable.GetString108(), StringTable.GetString324() },
          { StringTable.GetString109(), StringTable.GetString325() },
          { StringTable.GetString110(), StringTable.GetString326() },
        } },
        { StringTable.GetString47(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString327() }, 
          { StringTable.GetString92(), StringTable.GetString328() }, 
          { StringTable.GetString94(), StringTable.GetString329() },
          { StringTable.GetString96(), StringTable.GetString330() },
          { StringTable.GetString98(), StringTable.GetString331() },
          { StringTable.GetString100(), StringTable.GetString332() },
          { StringTable.GetString102(), StringTable.GetString333() },
          { StringTable.GetString104(), StringTable.GetString334() },
          { StringTable.GetString106(), StringTable.GetString335() },
          { StringTable.GetString108(), StringTable.GetString336() },
          { StringTable.GetString109(), StringTable.GetString337() },
          { StringTable.GetString110(), StringTable.GetString338() },
        } },
        { StringTable.GetString49(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString339() }, 
          { StringTable.GetString92(), StringTable.GetString340() }, 
          { StringTable.GetString94(), StringTable.GetString341() },
          { StringTable.GetString96(), StringTable.GetString342() },
          { StringTable.GetString98(), StringTable.GetString343() },
          { StringTable.GetString100(), StringTable.GetString344() },
          { StringTable.GetString102(), StringTable.GetString345() },
          { StringTable.GetString104(), StringTable.GetString346() },
          { StringTable.GetString106(), StringTable.GetString347() },
          { StringTable.GetString108(), StringTable.GetString348() },
          { StringTable.GetString109(), StringTable.GetString349() },
          { StringTable.GetString110(), StringTable.GetString350() },
        } },
        { StringTable.GetString51(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString148() }, 
          { StringTable.GetString92(), StringTable.GetString351() }, 
          { StringTable.GetString94(), StringTable.GetString352() },
          { StringTable.GetString96(), StringTable.GetString353() },
          { StringTable.GetString98(), StringTable.GetString354() },
          { StringTable.GetString100(), StringTable.GetString355() },
          { StringTable.GetString102(), StringTable.GetString356() },
          { StringTable.GetString104(), StringTable.GetString357() },
          { StringTable.GetString106(), StringTable.GetString358() },
          { StringTable.GetString108(), StringTable.GetString359() },
          { StringTable.GetString109(), StringTable.GetString360() },
          { StringTable.GetString110(), StringTable.GetString361() },
        } },
        { StringTable.GetString55(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString362() }, 
          { StringTable.GetString92(), StringTable.GetString363() }, 
          { StringTable.GetString94(), StringTable.GetString364() },
          { StringTable.GetString96(), StringTable.GetString365() },
          { StringTable.GetString98(), StringTable.GetString366() },
          { StringTable.GetString100(), StringTable.GetString367() },
          { StringTable.GetString102(), StringTable.GetString368() },
          { StringTable.GetString104(), StringTable.GetString369() },
          { StringTable.GetString106(), StringTable.GetString370() },
          { StringTable.GetString108(), StringTable.GetString371() },
          { StringTable.GetString109(), StringTable.GetString372() },
          { StringTable.GetString110(), StringTable.GetString373() },
        } },
        { StringTable.GetString57(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString374() }, 
          { StringTable.GetString92(), StringTable.GetString184() }, 
          { StringTable.GetString94(), StringTable.GetString375() },
          { StringTable.GetString96(), StringTable.GetString376() },
          { StringTable.GetString98(), StringTable.GetString377() },
          { StringTable.GetString100(), StringTable.GetString378() },
          { StringTable.GetString102(), StringTable.GetString379() },
          { StringTable.GetString104(), StringTable.GetString380() },
          { StringTable.GetString106(), StringTable.GetString381() },
          { StringTable.GetString108(), StringTable.GetString382() },
          { StringTable.GetString109(), StringTable.GetString383() },
          { StringTable.GetString110(), StringTable.GetString384() },
        } },
        { StringTable.GetString59(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString374() }, 
          { StringTable.GetString92(), StringTable.GetString184() }, 
          { StringTable.GetString94(), StringTable.GetString385() },
          { StringTable.GetString96(), StringTable.GetString386() },
          { StringTable.GetString98(), StringTable.GetString387() },
          { StringTable.GetString100(), StringTable.GetString388() },
          { StringTable.GetString102(), StringTable.GetString389() },
          { StringTable.GetString104(), StringTable.GetString390() },
          { StringTable.GetString106(), StringTable.GetString391() },
          { StringTable.GetString108(), StringTable.GetString392() },
          { StringTable.GetString109(), StringTable.GetString383() },
          { StringTable.GetString110(), StringTable.GetString393() },
        } },
        { StringTable.GetString61(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString394() }, 
          { StringTable.GetString92(), StringTable.GetString395() }, 
          { StringTable.GetString94(), StringTable.GetString396() },
          { StringTable.GetString96(), StringTable.GetString397() },
          { StringTable.GetString98(), StringTable.GetString398() },
          { StringTable.GetString100(), StringTable.GetString399() },
          { StringTable.GetString102(), StringTable.GetString400() },
          { StringTable.GetString104(), StringTable.GetString401() },
          { StringTable.GetString106(), StringTable.GetString402() },
          { StringTable.GetString108(), StringTable.GetString403() },
          { StringTable.GetString109(), StringTable.GetString404() },
          { StringTable.GetString110(), StringTable.GetString405() },
        } },
        { StringTable.GetString63(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString124() }, 
          { StringTable.GetString92(), StringTable.GetString406() }, 
          { StringTable.GetString94(), StringTable.GetString407() },
          { StringTable.GetString96(), StringTable.GetString408() },
          { StringTable.GetString98(), StringTable.GetString409() },
          { StringTable.GetString100(), StringTable.GetString410() },
          { StringTable.GetString102(), StringTable.GetString411() },
          { StringTable.GetString104(), StringTable.GetString412() },
          { StringTable.GetString106(), StringTable.GetString413() },
          { StringTable.GetString108(), StringTable.GetString414() },
          { StringTable.GetString109(), StringTable.GetString415() },
          { StringTable.GetString110(), StringTable.GetString416() },
        } },
        { StringTable.GetString65(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString417() }, 
          { StringTable.GetString92(), StringTable.GetString418() }, 
          { StringTable.GetString94(), StringTable.GetString419() },
          { StringTable.GetString96(), StringTable.GetString420() },
          { StringTable.GetString98(), StringTable.GetString421() },
          { StringTable.GetString100(), StringTable.GetString422() },
          { StringTable.GetString102(), StringTable.GetString423() },
          { StringTable.GetString104(), StringTable.GetString424() },
          { StringTable.GetString106(), StringTable.GetString425() },
          { StringTable.GetString108(), StringTable.GetString426() },
          { StringTable.GetString109(), StringTable.GetString427() },
          { StringTable.GetString110(), StringTable.GetString147() },
        } },
        { StringTable.GetString67(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString243() }, 
          { StringTable.GetString92(), StringTable.GetString428() }, 
          { StringTable.GetString94(), StringTable.GetString429() },
          { StringTable.GetString96(), StringTable.GetString430() },
          { StringTable.GetString98(), StringTable.GetString431() },
          { StringTable.GetString100(), StringTable.GetString432() },
          { StringTable.GetString102(), StringTable.GetString433() },
          { StringTable.GetString104(), StringTable.GetString434() },
          { StringTable.GetString106(), StringTable.GetString251() },
          { StringTable.GetString108(), StringTable.GetString435() },
          { StringTable.GetString109(), StringTable.GetString436() },
          { StringTable.GetString110(), StringTable.GetString437() },
        } },
        { StringTable.GetString69(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString438() }, 
          { StringTable.GetString92(), StringTable.GetString244() }, 
          { StringTable.GetString94(), StringTable.GetString245() },
          { StringTable.GetString96(), StringTable.GetString246() },
          { StringTable.GetString98(), StringTable.GetString439() },
          { StringTable.GetString100(), StringTable.GetString440() },
          { StringTable.GetString102(), StringTable.GetString441() },
          { StringTable.GetString104(), StringTable.GetString442() },
          { StringTable.GetString106(), StringTable.GetString443() },
          { StringTable.GetString108(), StringTable.GetString435() },
          { StringTable.GetString109(), StringTable.GetString253() },
          { StringTable.GetString110(), StringTable.GetString444() },
        } },
        { StringTable.GetString71(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString148() }, 
          { StringTable.GetString92(), StringTable.GetString445() }, 
          { StringTable.GetString94(), StringTable.GetString446() },
          { StringTable.GetString96(), StringTable.GetString447() },
          { StringTable.GetString98(), StringTable.GetString448() },
          { StringTable.GetString100(), StringTable.GetString449() },
          { StringTable.GetString102(), StringTable.GetString450() },
          { StringTable.GetString104(), StringTable.GetString451() },
          { StringTable.GetString106(), StringTable.GetString452() },
          { StringTable.GetString108(), StringTable.GetString453() },
          { StringTable.GetString109(), StringTable.GetString454() },
          { StringTable.GetString110(), StringTable.GetString455() },
        } },
        { StringTable.GetString73(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString456() }, 
          { StringTable.GetString92(), StringTable.GetString457() }, 
          { StringTable.GetString94(), StringTable.GetString458() },
          { StringTable.GetString96(), StringTable.GetString459() },
          { StringTable.GetString98(), StringTable.GetString460() },
          { StringTable.GetString100(), StringTable.GetString461() },
          { StringTable.GetString102(), StringTable.GetString462() },
          { StringTable.GetString104(), StringTable.GetString463() },
          { StringTable.GetString106(), StringTable.GetString464() },
          { StringTable.GetString108(), StringTable.GetString465() },
          { StringTable.GetString109(), StringTable.GetString466() },
          { StringTable.GetString110(), StringTable.GetString467() },
        } },
        { StringTable.GetString75(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString468() }, 
          { StringTable.GetString92(), StringTable.GetString469() }, 
          { StringTable.GetString94(), StringTable.GetString470() },
          { StringTable.GetString96(), StringTable.GetString471() },
          { StringTable.GetString98(), StringTable.GetString472() },
          { StringTable.GetString100(), StringTable.GetString473() },
          { StringTable.GetString102(), StringTable.GetString474() },
          { StringTable.GetString104(), StringTable.GetString475() },
          { StringTable.GetString106(), StringTable.GetString476() },
          { StringTable.GetString108(), StringTable.GetString477() },
          { StringTable.GetString109(), StringTable.GetString478() },
          { StringTable.GetString110(), StringTable.GetString479() },
        } },
        { StringTable.GetString77(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString124() }, 
          { StringTable.GetString92(), StringTable.GetString480() }, 
          { StringTable.GetString94(), StringTable.GetString481() },
          { StringTable.GetString96(), StringTable.GetString482() },
          { StringTable.GetString98(), StringTable.GetString483() },
          { StringTable.GetString100(), StringTable.GetString484() },
          { StringTable.GetString102(), StringTable.GetString485() },
          { StringTable.GetString104(), StringTable.GetString486() },
          { StringTable.GetString106(), StringTable.GetString487() },
          { StringTable.GetString108(), StringTable.GetString488() },
          { StringTable.GetString109(), StringTable.GetString489() },
          { StringTable.GetString110(), StringTable.GetString490() },
        } },
        { StringTable.GetString79(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString491() }, 
          { StringTable.GetString92(), StringTable.GetString492() }, 
          { StringTable.GetString94(), StringTable.GetString493() },
          { StringTable.GetString96(), StringTable.GetString494() },
          { StringTable.GetString98(), StringTable.GetString495() },
          { StringTable.GetString100(), StringTable.GetString496() },
          { StringTable.GetString102(), StringTable.GetString497() },
          { StringTable.GetString104(), StringTable.GetString498() },
          { StringTable.GetString106(), StringTable.GetString499() },
          { StringTable.GetString108(), StringTable.GetString300() },
          { StringTable.GetString109(), StringTable.GetString500() },
          { StringTable.GetString110(), StringTable.GetString501() },
        } },
        { StringTable.GetString85(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString502() }, 
          { StringTable.GetString92(), StringTable.GetString492() }, 
          { StringTable.GetString94(), StringTable.GetString503() },
          { StringTable.GetString96(), StringTable.GetString504() },
          { StringTable.GetString98(), StringTable.GetString505() },
          { StringTable.GetString100(), StringTable.GetString506() },
          { StringTable.GetString102(), StringTable.GetString507() },
          { StringTable.GetString104(), StringTable.GetString508() },
          { StringTable.GetString106(), StringTable.GetString509() },
          { StringTable.GetString108(), StringTable.GetString300() },
          { StringTable.GetString109(), StringTable.GetString500() },
          { StringTable.GetString110(), StringTable.GetString510() },
        } },
        { StringTable.GetString90(), new Dictionary<string, string>() { 
          { StringTable.GetString91(), StringTable.GetString511() }, 
          { StringTable.GetString92(), StringTable.GetString512() }, 
          { StringTable.GetString94(), StringTable.GetString513() },
          { StringTable.GetString96(), StringTable.GetString514() },
          { StringTable.GetString98(), StringTable.GetString515() },
          { StringTable.GetString100(), StringTable.GetString516() },
          { StringTable.GetString102(), StringTable.GetString517() },
          { StringTable.GetString104(), StringTable.GetString518() },
          { StringTable.GetString106(), StringTable.GetString519() },
          { StringTable.GetString108(), StringTable.GetString520() },
          { StringTable.GetString109(), StringTable.GetString521() },
          { StringTable.GetString110(), StringTable.GetString522() },
        } },
    };

      /// <summary>
      /// Binds to the given context. Only the reference is kept, so later Language changes on that
      /// context are seen by every property get. A null is stored as is and fails on the first
      /// property read with NullReferenceException.
      /// </summary>
      public LocalizedContent(ILocalizeContext localize)
      {
        Localize = localize;
      }

      /// <summary>
      /// Binds to a private context that always reports GetString15, which gives fixed output from
      /// that table. Invariant creates its instance with this form.
      /// </summary>
      public LocalizedContent()
      {
        Localize = new DefaultLocalizeContext();
      }

      /// <summary>
      /// Minimal ILocalizeContext with constant values. IsRTL is always false, Language is fixed at
      /// GetString15, assignments are ignored, and the LanguageChanged event never fires because
      /// its handlers are discarded.
      /// </summary>
      private class DefaultLocalizeContext : ILocalizeContext
      {
        public bool IsRTL { get { return false; } }
        /// <summary>
        /// The setter discards its value, so an attempt to switch this context's language has no
        /// effect and the getter keeps returning GetString15.
        /// </summary>
        public string Language { get { return StringTable.GetString15(); } set { } }
        /// <summary>
        /// Explicit interface implementation with empty accessors. Subscribing and unsubscribing do
        /// nothing, and the event is never raised.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged { add { } remove { } }
      }
      /// <summary>
      /// The context consulted on every property read. It is private, so the reflection lookups in
      /// the outer class never see it.
      /// </summary>
      private ILocalizeContext Localize { get; set; }
      
      /// <summary>
      /// Each property indexes content twice on every read: first by the context's current
      /// Language, then by a fixed message key. An unknown Language throws KeyNotFoundException
      /// from the outer index. Nothing is cached, so a language switch on the context takes effect
      /// on the next read. Several tables share text here: GetString148 serves the GetString10,
      /// GetString12, GetString51 and GetString71 tables, and GetString124 serves GetString6,
      /// GetString63 and GetString77.
      /// </summary>
      public string Active { get { return content[Localize.Language][StringTable.GetString91()]; } }
      /// <summary>
      /// Reads the GetString92 entry of the active table. The GetString17, GetString19,
      /// GetString21, GetString23, GetString57 and GetString59 tables all store GetString184 here,
      /// so these languages return the same text.
      /// </summary>
      public string Canceled { get { return content[Localize.Language][StringTable.GetString92()]; } }
      /// <summary>
      /// Reads the GetString94 entry. The GetString33 and GetString69 tables share GetString245
      /// here. The stored string is returned as is, without formatting.
      /// </summary>
      public string Expired { get { return content[Localize.Language][StringTable.GetString94()]; } }
      /// <summary>
      /// Reads the GetString96 entry. The GetString33 and GetString69 tables share GetString246.
      /// </summary>
      public string LoginComplete { get { return content[Localize.Language][StringTable.GetString96()]; } }
      /// <summary>
      /// Reads the GetString98 entry of the table named by the current Language.
      /// </summary>
      public string LoginErrorInstruction { get { return content[Localize.Language][StringTable.GetString98()]; } }
      /// <summary>
      /// Reads the GetString100 entry. It throws KeyNotFoundException like the others when Language
      /// names no table.
      /// </summary>
      public string LoginSuccessfulMessage { get { return content[Localize.Language][StringTable.GetString100()]; } }
      /// <summary>
      /// Reads the GetString102 entry of the active table.
      /// </summary>
      public string LoginSuccessInstruction { get { return content[Localize.Language][StringTable.GetString102()]; } }
      /// <summary>
      /// Reads the GetString104 entry of the active table.
      /// </summary>
      public string LoginUnsuccessfulMessage { get { return content[Localize.Language][StringTable.GetString104()]; } }
      /// <summary>
      /// Reads the GetString106 entry. The GetString33 and GetString67 tables share GetString251
      /// here.
      /// </summary>
      public string SignIn { get { return content[Localize.Language][StringTable.GetString106()]; } }
      /// <summary>
      /// Reads the GetString108 entry. The GetString15 table maps this key to itself, and the
      /// GetString41, GetString79 and GetString85 tables share GetString300.
      /// </summary>
      public string Success { get { return content[Localize.Language][StringTable.GetString108()]; } }
      /// <summary>
      /// Reads the GetString109 entry. The GetString15 table maps this key to itself, GetString79
      /// and GetString85 share GetString500, and GetString57 and GetString59 share GetString383.
      /// </summary>
      public string Unknown { get { return content[Localize.Language][StringTable.GetString109()]; } }
      /// <summary>
      /// Reads the GetString110 entry. The GetString8 and GetString65 tables share GetString147
      /// here.
      /// </summary>
      public string WebServiceUnavailable { get { return content[Localize.Language][StringTable.GetString110()]; } }

    }
  }
}
