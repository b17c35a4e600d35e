/*
 * Drives an interactive display check that steps a GUI through five solid colors and records, for
 * each color, whether the user confirmed that every pixel showed it. ExExecute resets the shared
 * state (colorIndex, color_results, failTest, cancelTest), fires an initializing event and awaits
 * the base run. GuiEventReceived moves forward one color for each "next" or "no" reply, and
 * ResultMetaData takes a snapshot of that state whenever it is read. Prompt texts come from the
 * nested LocalizedContent tables, looked up by property name through reflection. After the run,
 * controller data, integrated video entries and driver information are appended to the framework
 * log.
 */
using CIMV2;
using CYBEZO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia;

/// <summary>
/// Display test tool.
/// </summary>
public class DisplayTest : InteractiveTestBase
{
    /// <summary>
    /// Position of the next color to send, shared by GuiEventReceived and ResultMetaData. While a
    /// color is on screen it equals that color's index plus one, so it runs from 0 before the first
    /// color to colors.Length (5) after the last. Example: with Green on screen it is 2, and
    /// colorIndex - 1 = 1 names Green.
    /// </summary>
    private int colorIndex;
    /// <summary>
    /// Set only when the user replies "cancel". It is reported through the result metadata and
    /// cleared at the start of each ExExecute, so one run's cancellation does not carry into the
    /// next.
    /// </summary>
    private bool cancelTest;
    /// <summary>
    /// Set when the user answers "no" for any color. Nothing in GuiEventReceived clears it, so once
    /// set it stays true for the rest of the run even if later colors are accepted. Only ExExecute
    /// resets it.
    /// </summary>
    private bool failTest;
    /// <summary>
    /// Injected video controller data. Its Data sequence decides whether the tool can run
    /// (ExPreInstall), which controller name Instances lists, and which entries are written to the
    /// log after each run.
    /// </summary>
    private HardwareData<Win32_VideoController> HardwareData;
    /// <summary>
    /// Assigned once in the constructor from the guid provider and returned unchanged by Id for the
    /// life of the instance.
    /// </summary>
    private readonly Guid id;

    /// <summary>
    /// Created on first use by Invariant through the parameterless LocalizedContent constructor, so
    /// it always reads the english table whatever the tool's language is.
    /// </summary>
    private LocalizedContent invariant;
    /// <summary>
    /// Created on first use by Localized around this tool's Localize context, then reused for every
    /// later lookup on the same instance.
    /// </summary>
    private LocalizedContent localized;
    /// <summary>
    /// Process-wide cache for GetDefaultLanguage, shared by all instances because it is static.
    /// Null or empty means the value has not been computed yet.
    /// </summary>
    private static string defaultLanguage;

    /// <summary>
    /// Gets the list of all supported languages based on the Ux.
    /// </summary>
    public static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, string>> SupportedLanguages = new()
    {
        { "zh-hant", new("zh-hant", "traditional_chinese") },
        { "da-dk", new("da-dk", "danish") },
        { "nl-nl", new("nl-nl", "dutch") },
        { "en", new("en", "english") },
        { "fi-fi", new("fi-fi", "finnish") },
        { "fr-fr", new("fr-fr", "french") },
        { "de-de", new("de-de", "german") },
        { "it-it", new("it-it", "italian") },
        { "jp-jp", new("jp-jp", "japanese") },
        { "ko-kr", new("ko-kr", "korean") },
        { "nb-no", new("nb-no", "norwegian") },
        { "pl-pl", new("pl-pl", "polish") },
        { "pt-br", new("pt-br", "portuguese") },
        { "pt-pt", new("pt-pt", "portuguese") },
        { "pt", new("pt", "portuguese") },
        { "ru-ru", new("ru-ru", "russian") },
        { "zh-cn", new("zh-cn", "simplified_chinese") },
        { "es-la", new("es-la", "spanish") },
        { "es-es", new("es-es", "spanish") },
        { "es-mx", new("es-mx", "spanish") },
        { "sv-se", new("sv-se", "swedish") },
        { "th-th", new("th-th", "thai") },
        { "cs-cz", new("cs-cz", "czech") },
        { "is-is", new("is-is", "icelandic") },
        { "hu-hu", new("hu-hu", "hungarian") },
        { "hr-hr", new("hr-hr", "hrvatska") },
        { "ro-ro", new("ro-ro", "romanian") },
        { "sk-sk", new("sk-sk", "slovakian") },
        { "tr-tr", new("tr-tr", "turkish") },
        { "uk-ua", new("uk-ua", "ukrainian") },
        { "id-id", new("id-id", "indonesian") },
        { "et-ee", new("et-ee", "estonian") },
        { "lv-lv", new("lv-lv", "latvian") },
        { "lt-lt", new("lt-lt", "lithuanian") },
        { "he-il", new("he-il", "hebrew") },
        { "el-gr", new("el-gr", "greek") },
        { "ar-ae", new("ar-ae", "arabic") },
        { "sl-si", new("sl-si", "slovenian") },
        { "vi-vn", new("vi-vn", "vietnamese") },
        { "bg-bg", new("bg-bg", "bulgarian ") },
        { "ms-my", new("ms-my", "malay") },
        { "kk-kz", new("kk-kz", "kazakh") }
    };

    /// <summary>
    /// The five colors in display order. colors, color_results, PromptsBeforeTest and
    /// PromptsAfterTest are parallel arrays indexed by the same position, so adding, removing or
    /// reordering a color means changing all four together. The entries are also sent to the GUI as
    /// plain English color names.
    /// </summary>
    private readonly string[] colors = { "Red", "Green", "Blue", "Black", "White" };
    /// <summary>
    /// Per-color pass flags, true only when the user pressed next while that color was on screen.
    /// The array is not readonly, and ExExecute sets every entry back to false before each run.
    /// </summary>
    private bool[] color_results = { false, false, false, false, false };
    /// <summary>
    /// Keys passed to GetLocalizedString, which matches them case-insensitively against
    /// LocalizedContent property names. A key with no matching property is returned unchanged, so a
    /// misspelt key shows up as raw key text in the GUI rather than as an error.
    /// </summary>
    private readonly string[] PromptsBeforeTest = {
        "VerifyRed",
        "VerifyGreen",
        "VerifyBlue",
        "VerifyBlack",
        "VerifyWhite"
    };
    /// <summary>
    /// Second prompt for each color, sent as promptaftertest alongside the PromptsBeforeTest entry
    /// at the same index. The order must line up with colors.
    /// </summary>
    private readonly string[] PromptsAfterTest = {
        "WereAllPixelsRed",
        "WereAllPixelsGreen",
        "WereAllPixelsBlue",
        "WereAllPixelsBlack",
        "WereAllPixelsWhite"
    };

    /// <summary>
    /// Gets the Localized tool instances.
    /// </summary>
    public override System.Collections.Generic.List<string> Instances
    {
        // Yields zero or one name because GetPrimaryVideoControllers returns at most one
        // controller. The result is an empty list when Data holds no elements.
        get
        {
            // Evaluated again on every read, so it reflects the current contents of
            // HardwareData.Data rather than a value captured at construction.
            return GetPrimaryVideoControllers().Select(w => w.Name).ToList();
        }
    }

    /// <summary>
    /// Receives the guid provider and the controller data from the caller. Neither argument is
    /// checked here: a null guids throws at once in the next statement, and a null hardwareData
    /// fails later when Data is first read.
    /// </summary>
    public DisplayTest(IToolGuids guids, HardwareData<Win32_VideoController> hardwareData)
    {
        // GetType() returns the runtime type, so a class derived from this one would look up its
        // guid under its own class name instead of "DisplayTest".
        this.id = guids.GetGuid(this.GetType().Name);
        // Kept for ExPreInstall, Instances and the controller entries written to the log after
        // each run.
        HardwareData = hardwareData;
    }


    /// <summary>
    /// Builds a new metadata object on each read from the current fields. A read during the run
    /// therefore shows progress so far, and a read after the run shows the final answers.
    /// </summary>
    protected override IResultMetaData ResultMetaData
    {
        get
        {
            // ColorPassed is true only when all five flags are true, which needs a next reply
            // after every color. A single "no", a cancel or an unfinished run leaves at least one
            // flag false and so ColorPassed false. TestName is always the dead-pixel entry.
            var metadata = new DisplayResultMetadata()
            {
                ColorIndex = colorIndex,
                Colors = colors,
                Colors_Results = color_results,
                TestName = DisplayResultMetadata.ToolName.DeadPixel,
                ColorPassed = color_results.All(w => w),
                FailTest = this.failTest,
                CancelTest = this.cancelTest
            };
            // Handed back through the IResultMetaData interface, so callers see only the members
            // that interface declares.
            return metadata;
        }
    }

    /// <summary>
    /// Handles the user's response from the test screen.
    /// </summary>
    /// <param name="data">User data.</param>
    /// <returns>A completed task.</returns>
    public override Task GuiEventReceived(string data)
    {
        // The reply is compared after lowercasing with invariant rules, so "Cancel", "CANCEL" and
        // "cancel" all match, but padded strings such as " next" do not. A null reply throws
        // NullReferenceException here, before any state changes.
        bool userCancelled = data.ToLowerInvariant().Equals("cancel");
        // "next" means the user accepted the color currently on screen, or, when no color has been
        // shown yet, that the sequence should start.
        bool buttonClicked = data.ToLowerInvariant().Equals("next");
        // "no" means the user saw at least one pixel that did not show the current color.
        bool deadPixelDetected = data.ToLowerInvariant().Equals("no");

        // Cancel is checked first, so it takes effect however far the sequence has progressed, and
        // it does not touch color_results.
        if (userCancelled)
        {
            // Set before CancelTool so that metadata read after the tool ends reports the run as
            // cancelled.
            this.cancelTest = true;
            // Ends the tool through the framework. The early return leaves colorIndex and the
            // flags exactly as they were at the moment of cancelling.
            this.FrameworkContext.CancelTool();
            return Task.CompletedTask;
        }
        else if (deadPixelDetected)
        {
            // The color on screen is at colorIndex - 1. Its flag is not set in this branch, so it
            // stays false and ColorPassed ends up false.
            this.failTest = true;
            // After the last color colorIndex equals colors.Length (5), so there is no color left
            // to send and the tool is ended instead.
            if (colorIndex >= colors.Length)
            {
                // Same call as the cancel path, but here failTest is true and cancelTest stays
                // false, which is how the metadata tells a failed run from a cancelled one.
                this.FrameworkContext.CancelTool();
            }
            else
            {
                // A "no" does not stop the sequence; the next color is sent with its two prompts.
                // The color goes out under its English name from colors, while both prompts go
                // through GetLocalizedString.
                this.FrameworkContext.FireTestDataReceived(new DisplayEventArgs() { initializing = false, color = colors[colorIndex], promptbeforetest = GetLocalizedString(PromptsBeforeTest[colorIndex]), promptaftertest = GetLocalizedString(PromptsAfterTest[colorIndex]) });
                // Incremented after the event is sent, so colorIndex - 1 once more names the color
                // that is now on screen.
                colorIndex++;
            }
        }
        else if (buttonClicked)
        {
            // At colorIndex 0 only the initializing event has been sent and no color is on screen,
            // so the first next starts the sequence without recording any result.
            if (colorIndex > 0)
            {
                // Marks the color just accepted. Example: after Red, Green and Blue have been sent
                // colorIndex is 3, so a next reply sets color_results[2], the Blue flag, and then
                // sends Black.
                color_results[colorIndex - 1] = true;
            }


            // Reached on the next reply after White. At that point colorIndex is 5 and White's
            // flag has just been set, so the run finishes with a flag for every color accepted by
            // next.
            if (colorIndex >= colors.Length)
            {
                // A normal completion ends through the same framework call as cancel and fail;
                // only cancelTest and failTest distinguish the three outcomes in the metadata.
                this.FrameworkContext.CancelTool();
            }
            else
            {
                // Same event shape as the "no" branch: colors[colorIndex] with its localized
                // before and after prompts, with initializing false.
                this.FrameworkContext.FireTestDataReceived(new DisplayEventArgs() { initializing = false, color = colors[colorIndex], promptbeforetest = GetLocalizedString(PromptsBeforeTest[colorIndex]), promptaftertest = GetLocalizedString(PromptsAfterTest[colorIndex]) });
                // Keeps colorIndex one past the color now on screen, so the next reply applies to
                // the right flag.
                colorIndex++;
            }
        }
        // Replies other than cancel, next or no fall through every branch and leave all state
        // unchanged. All work is done synchronously, so an already completed task is returned.
        return Task.CompletedTask;
    }


    /// <summary>
    /// Overridden with an empty body, so this tool starts no countdown for the exit prompt.
    /// </summary>
    protected override void InitiateCountDownForUserPromptToExit()
    {
    }

    /// <summary>
    /// Verifies if the test can be run.
    /// </summary>
    /// <returns>True if can run and false if cannot.</returns>
    public override bool ExPreInstall()
    {
        // The test can run only when Data holds at least one video controller entry; an empty
        // sequence returns false.
        return HardwareData.Data.Any();
    }

    /// <summary>
    /// Execute tool test.
    /// </summary>
    /// <param name="duration">Time elapsed for tool execution.</param>
    /// <param name="framework">Framework context for tool execution.</param>
    /// <param name="instance">Instance from Instances.</param>
    /// <param name="commandLineArgs">Command line arguments from a Manufacturing Environment.</param>
    /// <returns>Execution state result.</returns>
    public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
    {
        // Started before the interactive part and awaited only at the end, so the display driver
        // query can run while the user works through the colors.
        var driverInfoTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Display);
        // Fallback result, returned unchanged when the base run throws before a result is
        // assigned.
        ITestResult result = new BoolTestResult(null);
        // The try covers the state reset, the initializing event and the base run, so an exception
        // in any of them still lets the logging below happen.
        try
        {
            // Cleared so that a second run on the same instance does not inherit pass flags from
            // the first.
            for (int i = 0; i < color_results.Length; i++)
            {
                color_results[i] = false;
            }
            // Cleared together with colorIndex so that GuiEventReceived starts again from the
            // first color.
            cancelTest = false;
            failTest = false;
            // Must be 0 before the initializing event, because the first next reply relies on it
            // to send Red without recording a result.
            colorIndex = 0;
            // Tells the GUI that a run is starting. No color or prompt is sent yet; Red follows
            // the user's first next reply.
            FrameworkContext.FireTestDataReceived(new DisplayEventArgs() { initializing = true });

            // The base class drives the interactive part of the run. Its result replaces the
            // fallback only when this call returns normally.
            result = await base.ExExecute(duration, framework, instance, commandLineArgs);
        }
        catch { }
        // An exception from the try block is swallowed by the empty catch, so the logging and
        // driver finalization below always run. ToList takes a snapshot of Data first, and each
        // non-null controller's text is added on its own line.
        foreach (var dispaly in HardwareData.Data.ToList())
        {
            // Null entries are skipped so that ToString is never called on null.
            if (dispaly is not null)
                FrameworkContext.LogData += "\n" + dispaly.ToString();
        }
        // Appends the integrated video entries after the controller entries, so they appear in
        // that order in the log.
        LogIntegratedVideos();

        // Awaits the query started at the top of the method and passes its task, the framework
        // context and the display category to the logger to finish the driver information.
        await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverInfoTask, DriverCategory.Display);

        // Either the base run's result or the fallback BoolTestResult created before the try.
        return result;
    }

    /// <summary>
    /// Returns the guid fixed at construction.
    /// </summary>
    public override Guid Id => id;

    /// <summary>
    /// Appends the integrated video entries to the framework log, or a fixed notice when there are
    /// none, so the log always shows that the query was made.
    /// </summary>
    private void LogIntegratedVideos()
    {
        // Queries the integrated video entries through the CYBEZO_BIOSEnumerations helper.
        IEnumerable<CYBEZO_BIOSEnumeration> videos = CYBEZO.CYBEZO_BIOSEnumerations.GetIntegratedVideos();
        // An empty result takes the else branch, which writes the notice instead of leaving
        // nothing in the log.
        if (videos.Any())
        {
            foreach (var video in videos)
            {
                // Each entry is written as its ToString text with a newline before and after, so
                // consecutive entries are separated by a blank line.
                FrameworkContext.LogData += $"\n{video}\n";
            }
        }
        else
        {
            // Fixed text, so a query that returned nothing can be told apart in the log from one
            // that was never reached.
            FrameworkContext.LogData += "\nCYBEZO_BIOSEnumerations returned no data\n";
        }
    }

    /// <summary>
    /// Returns a list holding at most one controller chosen from HardwareData.Data. Callers get an
    /// empty list rather than null when there is no data, so Instances can project it without a
    /// null check.
    /// </summary>
    private IEnumerable<CIMV2.Win32_VideoController> GetPrimaryVideoControllers()
    {
        // Sorting descending by AdapterRAM and then taking the last element selects the controller
        // with the smallest AdapterRAM value. Example: values 4, 2 and 8 sort to 8, 4, 2, so the
        // entry with 2 is chosen. Among equal values the stable sort keeps input order, so the
        // last of them in Data wins. LastOrDefault yields null on an empty sequence.
        var theWinningVideoController = HardwareData.Data.OrderByDescending(w => w.AdapterRAM).LastOrDefault();
        // Handles an empty Data sequence.
        if (theWinningVideoController is null)
        {
            // Empty list, so Instances returns no names.
            return new System.Collections.Generic.List<Win32_VideoController> { };
        }
        // Wraps the single chosen controller so callers can treat it as a sequence.
        return new System.Collections.Generic.List<Win32_VideoController> { theWinningVideoController };
    }

    /// <summary>
    /// Lazily created reader over the english table through the default context, used by
    /// GetInvariantString.
    /// </summary>
    public LocalizedContent Invariant
    {
        get
        {
            // ??= creates the instance only on the first read; every later read returns the same
            // object.
            this.invariant ??= new();
            return this.invariant;
        }
    }

    /// <summary>
    /// Lazily created reader that follows this tool's Localize context, used by GetLocalizedString.
    /// </summary>
    public LocalizedContent Localized
    {
        get
        {
            // The context is captured once, but LocalizedContent reads its Language on every
            // property access, so a later language change still shows up in the strings returned.
            this.localized ??= new(this.Localize);
            return this.localized;
        }
    }
    /// <summary>
    /// Maps a key to a localized string by reflecting over LocalizedContent's public properties and
    /// comparing names without regard to case. Example: "WereAllPixelsRed" and "wereallpixelsred"
    /// both select the WereAllPixelsRed property and return its text in the current language, while
    /// an unknown key such as "Orange" is returned unchanged.
    /// </summary>
    public override string GetLocalizedString(string key)
    {
        // Reading Localized here creates the content object on the first call.
        var localizedContent = Localized;
        // GetProperties with no binding flags returns only public properties, so every public
        // string property is searched and the private Localize property is not.
        var propInfos = localizedContent.GetType().GetProperties();
        // Linear scan of the properties; the first property whose name matches is used.
        foreach (var propInfo in propInfos)
        {
            // Both names are lowered with invariant rules, so the match ignores case but not
            // spaces or other characters. A null key throws here.
            if (propInfo.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
            {
                // The getter indexes the language table directly, so an unknown language name or a
                // missing entry throws KeyNotFoundException. GetValue reports that wrapped in
                // TargetInvocationException, and it is not turned into the key fallback.
                var val = propInfo?.GetValue(localizedContent);
                // A null value falls back to the key text.
                return val?.ToString() ?? key;
            }
        }

        // No property matched, so the key itself is used as the display text.
        return key;
    }
    /// <summary>
    /// Same lookup as GetLocalizedString, but against Invariant, so matched keys always return the
    /// english text.
    /// </summary>
    public override string GetInvariantString(string key)
    {
        // Creates the english reader on the first call.
        var invariantContent = Invariant;
        // Searches the same property set as the localized lookup, since both read
        // LocalizedContent.
        var propInfos = invariantContent.GetType().GetProperties();
        foreach (var propInfo in propInfos)
        {
            // Case-insensitive name match with invariant lowering; a null key throws here.
            if (propInfo.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
            {
                // Reads the english entry for the matched property.
                var val = propInfo?.GetValue(invariantContent);
                // A null value falls back to the key.
                return val?.ToString() ?? key;
            }
        }

        // Unmatched keys are returned unchanged.
        return key;
    }

    /// <summary>
    /// Chooses a language name from SupportedLanguages in three stages and falls back to "english".
    /// First it tries a prefix match of the culture's English name against codes of three or more
    /// characters, then the full culture name, then the two-letter code. Example: for culture
    /// "en-US", no code is a prefix of "english united states)", "en-US" is not a key because
    /// lookups are case-sensitive, and "en" is a key, so "english" is returned.
    /// </summary>
    [SuppressMessage("Performance", "CA1866:Use char overload", Justification = "language code is a string")]
    private static string MatchLanguage(string twoLetterLanguage, string cultureEnglishName, string currentCultureName)
    {
        // Local fallback pair. It hides the static defaultLanguage field, so assignments in this
        // method never touch the cache.
        var defaultLanguage = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

        // Match on highest language code.
        foreach (var language in SupportedLanguages)
        {
            // Keys shorter than three characters ("en" and "pt") are skipped in this pass.
            // StartsWith(string) compares using the current culture, and the first match in
            // enumeration order returns at once, before the later checks are tried.
            if (language.Key.Length >= 3 && cultureEnglishName.StartsWith(language.Key))
            {
                // Returns the language name half of the pair, for instance "traditional_chinese"
                // for an English name starting with "zh-hant".
                return language.Value.Value;
            }
        }

        // Match on any language code.
        if (SupportedLanguages.ContainsKey(currentCultureName))
        {
            // Exact, case-sensitive lookup of the full culture name against the codes, because the
            // dictionary was created without a comparer.
            defaultLanguage = SupportedLanguages[currentCultureName];
        }
        // Match on two letter
        else if (SupportedLanguages.ContainsKey(twoLetterLanguage))
        {
            // Reached only when the full name did not match. The two-letter code lets, for
            // example, "pt" resolve to "portuguese" for a Portuguese culture whose full name is
            // not a key.
            defaultLanguage = SupportedLanguages[twoLetterLanguage];
        }
        // Returns only the language name, never the code.
        return defaultLanguage.Value;
    }
    /// <summary>
    /// Works out the language name from the current culture once and caches it in the static field
    /// for all later calls.
    /// </summary>
    private static string GetDefaultLanguage()
    {
        // The cache is filled only while it is empty. MatchLanguage always returns a table value,
        // so after the first call the culture is not read again and later culture changes are
        // ignored.
        if (string.IsNullOrEmpty(defaultLanguage))
        {
            // Two-letter ISO code such as "en", used in the last matching stage.
            var twoLetterLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // English culture name lowercased with "(" removed, for example "English (United
            // States)" becomes "english united states)"; the closing parenthesis stays.
            var cultureEnglishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace("(", string.Empty);
            // Full culture name such as "en-US", used in the middle matching stage.
            var currentCultureName = CultureInfo.CurrentCulture.Name;

            // Assigns the static cache field, since there is no local of that name in this method.
            defaultLanguage = MatchLanguage(twoLetterLanguage, cultureEnglishName, currentCultureName);
        }

        // Returns the cached value, whether computed just now or on an earlier call.
        return defaultLanguage;
    }

    /// <summary>
    /// Reverses SupportedLanguages: maps the context's language name back to a code, and defaults
    /// to "en" when no entry carries that name.
    /// </summary>
    [SuppressMessage("Encapsulation", "S5042:Diagnostics must not be exposed", Justification = "This method is only used in debuggign environment.")]
    private static string GetLanguageCode(ILocalizeContext localize)
    {
        // Fallback used when localize.Language matches nothing, including when it is null.
        string lang = "en";
        // Iterates the (code, name) pairs. Several codes share one name, for example three codes
        // map to "portuguese" and three to "spanish", so the code returned is whichever of them
        // the enumeration yields first.
        foreach (var culture in SupportedLanguages.Values)
        {
            // Ordinal, case-sensitive string comparison; a null localize throws here.
            if (culture.Value == localize.Language)
            {
                // The code half of the matching pair.
                lang = culture.Key;
                // Stops at the first match, so later codes with the same name are never returned.
                break;
            }
        }

        // Either "en" or the first matching code.
        return lang;
    }

    /// <summary>
    /// Holds every UI string for each language and exposes one property per key. Each property
    /// looks up the current language at the moment it is read, so one instance follows language
    /// changes without being rebuilt.
    /// </summary>
    public class LocalizedContent
    {
        /// <summary>
        /// Supplies the language name used as the outer key into content. It is private, so the
        /// reflection in GetLocalizedString and GetInvariantString does not see it.
        /// </summary>
        private ILocalizeContext Localize { get; set; }
        /// <summary>
        /// Outer key is a language name as used in the SupportedLanguages values; inner key is a
        /// string id matching a property name below. Each property indexes both levels directly, so
        /// a language table has to contain every id that is read from it, or that read throws.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> content = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>()
{{"english",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black","Black"},
    {"Blue","Blue"},
    {"Description","Searches the display for dead/stuck pixels"},
    {"Green","Green"},
    {"Instructions","Please check display for dead pixels."},
    {"Red","Red"},
    {"TapScreenToCompleteTest","Tap the screen with mouse click to proceed to next screen."},
    {"thenSelectYesNo","No if you see a dead pixel."},
    {"ToolName","Display Test"},
    {"White","White"},
    {"No", "No" },
    {"Yes", "Yes" },
    {"VerifyBlack", "Were *all* pixels black?" },
    {"VerifyBlue", "Were *all* pixels blue?" },
    {"VerifyGreen", "Were *all* pixels green?" },
    {"VerifyRed", "Were *all* pixels red?" },
    {"VerifyWhite", "Were *all* pixels white?" },
    {"WereAllPixelsBlack", "Were all pixels black?" },
    {"WereAllPixelsBlue", "Were all pixels blue?" },
    {"WereAllPixelsGreen", "Were all pixels green?" },
    {"WereAllPixelsRed", "Were all pixels red?" },
    {"WereAllPixelsWhite", "Were all pixels white?" },
    {"InstructionsGeneric", "You can do a visual inspection of the display to determine if there are any dead or stuck pixels." },
    {"AdditionalSupport", "For additional support, contact Contoso Customer Care or your local Computer Tech Support representative." },
    {"ContactLocalWarrantySupport", "Contact Local Warranty Support if Pixels are Dead or Stuck" },
    {"CountriesHaveSpecificPixelPolicy", "Certain countries have country-specific pixel policies. If in doubt, contact your local Contoso Customer Support Representative." },
    {"Cancel", "Cancel" },
    {"Next", "Next" }
    }

},
{"traditional_chinese",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"黑色"},
    {"Blue",@"藍色"},
    {"Description",@"探索螢幕中已失效或固定的像素"},
    {"Green",@"綠色"},
    {"Instructions",@"請檢查螢幕是否有已失效的像素。"},
    {"Red",@"紅色"},
    {"TapScreenToCompleteTest",@"請以滑鼠在螢幕上點一下以前往下一個螢幕。"},
    {"thenSelectYesNo",@"看到已失效的像素請選否。"},
    {"ToolName",@"螢幕測試"},
    {"White",@"白色"},
    {"No", "沒有" },
    {"Yes", "是" },
    {"VerifyBlack", "*所有*像素都是黑色嗎？" },
    {"VerifyBlue", "*所有*像素都是藍色嗎？" },
    {"VerifyGreen", "*所有*像素都是綠色嗎？" },
    {"VerifyRed", "*所有*像素都是紅色嗎？" },
    {"VerifyWhite", "*所有*像素都是白色嗎？" },
    {"WereAllPixelsBlack", "是否所有像素都是黑色？" },
    {"WereAllPixelsBlue", "是否所有像素都是藍色？" },
    {"WereAllPixelsGreen", "是否所有像素都是綠色？" },
    {"WereAllPixelsRed", "是否所有像素都是紅色？" },
    {"WereAllPixelsWhite", "是否所有像素都是白色？" },
    {"InstructionsGeneric", "您可以對顯示器進行目視檢查，以確定是否有任何失敗或固定的像素。" },
    {"AdditionalSupport", "如需其他支援，請聯絡 Contoso 客戶服務部門或您當地的電腦技術支援代表。" },
    {"ContactLocalWarrantySupport", "若像素失效或固定，請聯絡當地的保固支援" },
    {"CountriesHaveSpecificPixelPolicy", "某些國家/地區有特定的像素政策。如果有疑問，請與當地的 Contoso 客戶服務代表聯絡。" },
    {"Cancel", "取消" },
    {"Next", "後續步驟" }
    }

},
{"danish",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Sort"},
    {"Blue",@"Blå"},
    {"Description",@"Søger på skærmen for død/hængende pixels"},
    {"Green",@"Grøn"},
    {"Instructions",@"Kontroller venligst skærmen omhyggeligt for eventuelle døde pixels, som du kan finde på skærmen, ved at fyldde skærmen med individuelle farver "},
    {"Red",@"Rød"},
    {"TapScreenToCompleteTest",@"Tryk på mus for at vælge næste test"},
    {"thenSelectYesNo",@"Hvis der er en farve, der ikke dækker hele skærmen, skal du vælge Nej"},
    {"ToolName",@"Skærmtest"},
    {"White",@"Hvid"},
    {"No", "Nei" },
    {"Yes", "Ja" },
    {"VerifyBlack", "Var *alle* pixels sorte?" },
    {"VerifyBlue", "Var *alle* pixels blå?" },
    {"VerifyGreen", "Var *alle* pixels grønne?" },
    {"VerifyRed", "Var *alle* pixels røde?" },
    {"VerifyWhite", "Var *alle* pixels hvide?" },
    {"WereAllPixelsBlack", "Var alle pixels sorte?" },
    {"WereAllPixelsBlue", "Var alle pixels blå?" },
    {"WereAllPixelsGreen", "Var alle pixels grønnne?" },
    {"WereAllPixelsRed", "Var alle pixels røde?" },
    {"WereAllPixelsWhite", "Var alle pixels hvide?" },
    {"InstructionsGeneric", "Du kan visuelt inspicere skærmen for at bestemme, om der er fejlramte eller hængende pixels." },
    {"AdditionalSupport", "For yderligere support skal du kontakte Contoso Customer Care eller din lokale Computer Tech Support-repræsentant." },
    {"ContactLocalWarrantySupport", "Kontakt Local Warranty Support, hvis pixels er fejlramte eller hænger fast." },
    {"CountriesHaveSpecificPixelPolicy", "Nogle lande har landespecifikke pixelpolitikker. Hvis du er i tvivl, skal du kontakte din lokale Contoso Customer Support Representative." },
    {"Cancel", "Annuller" },
    {"Next", "Næste" }

    }

},
{"dutch",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"zwart"},
    {"Blue",@"blauw"},
    {"Description",@"Controleert het display op defecte/vastgelopen pixels"},
    {"Green",@"groen"},
    {"Instructions",@"Controleer zorgvuldig het display op defecte pixels door het scherm te vullen met enkele kleurschermen, totdat u een defecte pixel tegenkomt of er geen meer defecte pixels zijn."},
    {"Red",@"rood"},
    {"TapScreenToCompleteTest",@"Tik met de muis om verder te gaan naar het volgende  scherm."},
    {"thenSelectYesNo",@"Selecteer 'nee' als er een defecte pixel op het huidige testscherm voorkomt."},
    {"ToolName",@"Schermtest"},
    {"White",@"wit"},
    {"No", "Nee" },
    {"Yes", "Ja" },
    {"VerifyBlack", "Waren *alle* pixels zwart?" },
    {"VerifyBlue", "Waren *alle* pixels blauw?" },
    {"VerifyGreen", "Waren *alle* pixels groen?" },
    {"VerifyRed", "Waren *alle* pixels rood?" },
    {"VerifyWhite", "Waren *alle* pixels wit?" },
    {"WereAllPixelsBlack", "Waren alle pixels zwart?" },
    {"WereAllPixelsBlue", "Waren alle pixels blauw?" },
    {"WereAllPixelsGreen", "Waren alle pixels groen?" },
    {"WereAllPixelsRed", "Waren alle pixels rood?" },
    {"WereAllPixelsWhite", "Waren alle pixels wit?" },
    {"InstructionsGeneric", "U kunt een visuele inspectie van het display uitvoeren om te bepalen of er defecte of vastgelopen pixels zijn." },
    {"AdditionalSupport", "Neem voor aanvullende ondersteuning contact op met Contoso Customer Care of uw lokale vertegenwoordiger van de technische ondersteuning." },
    {"ContactLocalWarrantySupport", "Neem contact op met lokale garantieondersteuning als pixels defect zijn of vastlopen." },
    {"CountriesHaveSpecificPixelPolicy", "Bepaalde landen hebben landspecifiek pixelbeleid. Neem bij twijfel contact op met uw plaatselijke vertegenwoordiger van de klantenservice van Contoso." },
    {"Cancel", "Annuleren" },
    {"Next", "Volgende" }

    }

},
{"finnish",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Musta"},
    {"Blue",@"Sininen"},
    {"Description",@"Etsii näytön pysähtyneet/kuolleet pikselit"},
    {"Green",@"Vihreä"},
    {"Instructions",@"Tarkista näyttö väripäällystystestillä, kunnes löydät kuolleen pikselin tai ei ole enempää kuolleita pikseleitä jäljellä."},
    {"Red",@"Punainen"},
    {"TapScreenToCompleteTest",@"Kun pikseli on tunnistettu, napsauta asiaankuuluva painike siirtyäksesi seuraavaan näyttöön."},
    {"thenSelectYesNo",@"Jos yhdessäkään kuviossa ei ole vikoja, valitse EI."},
    {"ToolName",@"Näyttötesti"},
    {"White",@"Valkoinen"},
    {"No", "EI" },
    {"Yes", "Kyllä" },
    {"VerifyBlack", "Oliko *kaikki* pikselit mustia?" },
    {"VerifyBlue", "Oliko *kaikki* pikselit sinisiä?" },
    {"VerifyGreen", "Oliko *kaikki* pikselit vihreitä?" },
    {"VerifyRed", "Oliko *kaikki* saman värisiä pikseleitä?" },
    {"VerifyWhite", "Oliko *kaikki* pikselit valkoisia?" },
    {"WereAllPixelsBlack", "Oliko kaikki pikselit mustia?" },
    {"WereAllPixelsBlue", "Oliko kaikki pikselit sinisiä?" },
    {"WereAllPixelsGreen", "Oliko kaikki pikselit vihreitä?" },
    {"WereAllPixelsRed", "Oliko kaikki pikselit punaisia?" },
    {"WereAllPixelsWhite", "Oliko kaikki pikselit valkoisia?" },
    {"ContactLocalWarrantySupport", "Ota yhteyttä Local Warranty Supporttiin, jos pikselit eivät toimi tai pysähtyvät." },
    {"CountriesHaveSpecificPixelPolicy", "Joissakin maissa on maakohtaisia pikselikäytäntöjä. Jos olet epävarma, ota yhteyttä paikalliseen Contoso:n asiakaspalvelun edustajaan." },
    {"Cancel", "Peruuta" },
    {"Next", "Seuraava" }

    }

},
{"french",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Noir"},
    {"Blue",@"Bleu"},
    {"Description",@"Recherche les pixels défectueux/bloqués dans l'affichage"},
    {"Green",@"Vert"},
    {"Instructions",@"Veuillez vérifier minutieusement l'affichage pour les pixels défectueux en remplissant l'affichage avec chacune des couleurs, puis lancez le test jusqu'à ce que vous trouviez un pixel défectueux ou qu'il ne reste plus aucun pixel défectueux."},
    {"Red",@"Rouge"},
    {"TapScreenToCompleteTest",@"Cliquez avec la souris pour passer à l'écran suivant."},
    {"thenSelectYesNo",@"Si un pixel défectueux apparaît dans l'écran de test actuel, cliquez sur Non."},
    {"ToolName",@"Test d'affichage"},
    {"White",@"Blanc"},
    {"No", "Non" },
    {"Yes", "Oui" },
    {"VerifyBlack", "*Tous* les points étaient-ils noirs?" },
    {"VerifyBlue", "*Tous* les points étaient-ils bleus?" },
    {"VerifyGreen", "*Tous* les points étaient-ils verts?" },
    {"VerifyRed", "*Tous* les points étaient-ils rouges?" },
    {"VerifyWhite", "*Tous* les points étaient-ils blancs?" },
    {"WereAllPixelsBlack", "Tous les pixels étaient-ils noirs?" },
    {"WereAllPixelsBlue", "Tous les pixels étaient-ils bleus?" },
    {"WereAllPixelsGreen", "Tous les pixels étaient-ils verts?" },
    {"WereAllPixelsRed", "Tous les pixels étaient-ils rouges?" },
    {"WereAllPixelsWhite", "Tous les pixels étaient-ils blancs?" },
    {"InstructionsGeneric", "Vous pouvez effectuer une inspection visuelle de l'écran pour déterminer s'il y a des pixels défectueux ou bloqués." },
    {"AdditionalSupport", "Pour une assistance supplémentaire, contactez le service client Contoso ou votre représentant local du support technique informatique." },
    {"ContactLocalWarrantySupport", "Contactez l'assistance locale sous garantie si des pixels sont défectueux ou bloqués." },
    {"CountriesHaveSpecificPixelPolicy", "Certains pays disposent de politiques de pixels spécifiques à chaque pays. En cas de doute, contactez votre représentant du service clientèle Contoso local." },
    {"Cancel", "Annuler" },
    {"Next", "Suivant" }

    }

},
{"german",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"schwarz"},
    {"Blue",@"blau"},
    {"Description",@"Sucht auf der Anzeige nach toten/festklebenden Pixeln"},
    {"Green",@"grün"},
    {"Instructions",@"Überprüfen Sie die Anzeige sorgfältig auf tote Pixel, indem Sie sie mit verschiedenen Farben füllen, und starten Sie dann den Test erneut, bis Sie einen toten Pixel finden oder keine Pixel mehr übrig sind."},
    {"Red",@"rot"},
    {"TapScreenToCompleteTest",@"Klicken Sie, um zum nächsten Bildschirm zu gelangen."},
    {"thenSelectYesNo",@"Wählen Sie Nein, wenn ein toter Pixel für eine zu testende oder aktuelle Farbe zu sehen ist."},
    {"ToolName",@"Anzeigetest"},
    {"White",@"weiß"},
    {"No", "Nein" },
    {"Yes", "Ja" },
    {"VerifyBlack", "Waren *alle* Pixel schwarz?" },
    {"VerifyBlue", "Waren *alle* Pixel blau?" },
    {"VerifyGreen", "Waren *alle* Pixel grün?" },
    {"VerifyRed", "Waren *alle* Pixel rot?" },
    {"VerifyWhite", "Waren *alle* Pixel weiß?" },
    {"WereAllPixelsBlack", "Waren alle Pixel schwarz?" },
    {"WereAllPixelsBlue", "Waren alle Pixel blau?" },
    {"WereAllPixelsGreen", "Waren alle Pixel grün?" },
    {"WereAllPixelsRed", "Waren alle Pixel rot?" },
    {"WereAllPixelsWhite", "Waren alle Pixel weiß?" },
    {"InstructionsGeneric", "Sie können eine visuelle Prüfung des Displays durchführen, um festzustellen, ob Pixel defekt sind oder festhängen." },
    {"AdditionalSupport", "Wenden Sie sich für weitere Unterstützung an den Contoso Customer Care oder an Ihren lokalen Ansprechpartner für Computer-Technische Unterstützung." },
    {"ContactLocalWarrantySupport", "Wenden Sie sich an den lokalen Garantie-Support, wenn Pixel defekt sind oder festhängen." },
    {"CountriesHaveSpecificPixelPolicy", "In einigen Ländern gelten länderspezifische Pixel-Richtlinien. Wenden Sie sich im Zweifelsfall an Ihren lokalen Contoso Kundendienstmitarbeiter." },
    {"Cancel", "Abbrechen" },
    {"Next", "Weiter" }

    }

},
{"italian",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Nero"},
    {"Blue",@"Blu"},
    {"Description",@"Cerca nel display i pixel spenti o fissi"},
    {"Green",@"Verde"},
    {"Instructions",@"Controllare attentamente il display per individuare eventuali pixel spenti riempiendolo con ciascun colore in rotazione, quindi riavviare il test fino a quando non si individua un pixel spento o non rimangono più pixel spenti."},
    {"Red",@"Rosso"},
    {"TapScreenToCompleteTest",@"Fare clic con il pulsante sinistro del mouse per passare alla schermata successiva."},
    {"thenSelectYesNo",@"Selezionare No se sullo schermo di prova corrente compare un pixel spento."},
    {"ToolName",@"Test display"},
    {"White",@"Bianco"},
    {"No", "No" },
    {"Yes", "Sì" },
    {"VerifyBlack", "*Tutti* i pixel sono neri?" },
    {"VerifyBlue", "*Tutti* i pixel sono blu?" },
    {"VerifyGreen", "*Tutti* i pixel sono verdi?" },
    {"VerifyRed", "*Tutti* i pixel sono rossi?" },
    {"VerifyWhite", "*Tutti* i pixel sono bianchi?" },
    {"WereAllPixelsBlack", "Tutti i pixel erano neri?" },
    {"WereAllPixelsBlue", "Tutti i pixel erano blu?" },
    {"WereAllPixelsGreen", "Tutti i pixel erano verdi?" },
    {"WereAllPixelsRed", "Tutti i pixel erano rossi?" },
    {"WereAllPixelsWhite", "Tutti i pixel erano bianchi?" },
    {"InstructionsGeneric", "È possibile effettuare un'ispezione visiva del display per determinare se ci sono pixel spenti o fissi." },
    {"AdditionalSupport", "Per ulteriore supporto, contattare l'Assistenza clienti di Contoso o il rappresentante di riferimento per l'assistenza tecnica informatica." },
    {"ContactLocalWarrantySupport", "Contattare l'Assistenza locale di garanzia se i pixel sono spenti o fissi." },
    {"CountriesHaveSpecificPixelPolicy", "Alcuni paesi hanno policy specifiche sui pixel. In caso di dubbi, contattare il rappresentante locale del Servizio clienti Contoso." },
    {"Cancel", "Annulla" },
    {"Next", "Avanti" }

    }

},
{"japanese",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"黒"},
    {"Blue",@"青"},
    {"Description",@"ディスプレイの画素欠け／画素固着をテストします。"},
    {"Green",@"緑"},
    {"Instructions",@"ディスプレイ全体を指定色で埋め、画素欠けや画素固着がないか確かめます。全色の表示テストを終えたにもかかわらず画素欠けが見つからなかった場合は、テストを最初からやり直してください。"},
    {"Red",@"赤"},
    {"TapScreenToCompleteTest",@"マウスをクリックして、次の画面に移ってください。"},
    {"thenSelectYesNo",@"画素欠けを見た場合は「はい」を選択します。"},
    {"ToolName",@"ディスプレイテスト"},
    {"White",@"白"},
    {"No", "いいえ" },
    {"Yes", "はい" },
    {"VerifyBlack", "*全ての*画素が黒表示されていましたか？" },
    {"VerifyBlue", "*全ての*画素が青表示されていましたか？" },
    {"VerifyGreen", "*全ての*画素が緑表示されていましたか？" },
    {"VerifyRed", "*全ての*画素が赤表示されていましたか？" },
    {"VerifyWhite", "*全ての*画素が白表示されていましたか？" },
    {"WereAllPixelsBlack", "全ての画素が黒表示されていましたか？" },
    {"WereAllPixelsBlue", "全ての画素が青表示されていましたか？" },
    {"WereAllPixelsGreen", "全ての画素が緑表示されていましたか？" },
    {"WereAllPixelsRed", "全ての画素が赤表示されていましたか？" },
    {"WereAllPixelsWhite", "全ての画素が白表示されていましたか？" },
    {"InstructionsGeneric", "ディスプレイの画素欠けや画素固着がないか目視検査できます。" },
    {"AdditionalSupport", "追加のサポートについては、Contoso カスタマーケア、またはお住まいの地域のコンピューター技術サポート担当者にご連絡ください。" },
    {"ContactLocalWarrantySupport", "画素欠けや画素固着に関しては、地域の保証サポートにご連絡ください。" },
    {"CountriesHaveSpecificPixelPolicy", "一部の地域や国には画素欠けや画素固着に関する独自の対処方針があります。詳しくは、お住まいの地域の Contoso カスタマーケア担当者にお問い合わせください。" },
    {"Cancel", "キャンセル" },
    {"Next", "次へ" }
    }
},
{"korean",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black","검정색"},
    {"Blue","파랑색"},
    {"Description","디스플레이에서 고장 난 또는 고정된 픽셀을 검색합니다"},
    {"Green","녹색"},
    {"Instructions","각 원색을 채워 넣거나 픽셀이 불량하거나 멈추는 요소를 확인하기 위해 디스플레이에서 불량 픽셀을 검사합니다."},
    {"Red","빨간색"},
    {"TapScreenToCompleteTest","다음 화면으로 이동하려면 마우스로 화면을 클릭하십시오."},
    {"thenSelectYesNo","현재 테스트 화면에 불량 픽셀이 보이면 '아니오'를 선택합니다."},
    {"ToolName","디스플레이 테스트"},
    {"White","하얀색"},
    {"No", "아니요" },
    {"Yes", "예" },
    {"VerifyBlack", "*모든* 픽셀이 검은색이었나요?" },
    {"VerifyBlue", "*모든* 픽셀이 파랑색이었나요?" },
    {"VerifyGreen", "*모든* 픽셀이 녹색이었나요?" },
    {"VerifyRed", "*모든* 픽셀이 빨간색이었나요?" },
    {"VerifyWhite", "*모든* 픽셀이 하얀색이었나요?" },
    {"WereAllPixelsBlack", "모든 픽셀이 검은색이었습니까?" },
    {"WereAllPixelsBlue", "모든 픽셀이 파랑색이었습니까?" },
    {"WereAllPixelsGreen", "모든 픽셀이 녹색이었습니까?" },
    {"WereAllPixelsRed", "모든 픽셀이 빨간색이었나요?" },
    {"WereAllPixelsWhite", "모든 픽셀이 하얀색이었습니까?" },
    {"InstructionsGeneric", "디스플레이를 육안으로 검사하여 불량 또는 멈춤 픽셀이 있는지 확인할 수 있습니다." },
    {"AdditionalSupport", "추가 지원을 원하시면 Contoso 고객 서비스 또는 해당 지역 컴퓨터 기술 지원팀에 문의하십시오." },
    {"ContactLocalWarrantySupport", "픽셀이 손상되었거나 움직이지 않는 경우 현지 보증 지원팀에 문의하십시오." },
    {"CountriesHaveSpecificPixelPolicy", "특정 국가에는 국가별 픽셀 정책이 있습니다. 확실하지 않은 경우에는 현지 Contoso 고객 지원 담당에게 문의하십시오." },
    {"Cancel", "취소" },
    {"Next", "다음" }
    }

},
{"norwegian",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Svart"},
    {"Blue",@"Blå"},
    {"Description",@"Søker etter døde/hengende bildepunkter på skjermen"},
    {"Green",@"Grønn"},
    {"Instructions",@"Kontroller nøye om det finnes noen dødpunkter på skjermen ved å fylle skjermen med enkelte farger, og start testen på nytt til du finner et dødpunkt eller det ikke finnes noen dødpunkter igjen."},
    {"Red",@"Rød"},
    {"TapScreenToCompleteTest",@"Klikk for å vise neste skjerm."},
    {"thenSelectYesNo",@"Velg Nei hvis du finner en døde bildepunkt som vises på gjeldende testskjerm."},
    {"ToolName",@"Skjermtest"},
    {"White",@"Hvit"},
    {"No", "Nei" },
    {"Yes", "Ja" },
    {"VerifyBlack", "Var *alle* bildepunkter svarte?" },
    {"VerifyBlue", "Var *alle* bildepunkter blå?" },
    {"VerifyGreen", "Var *alle* bildepunkter grønne?" },
    {"VerifyRed", "Var *alle* bildepunkter røde?" },
    {"VerifyWhite", "Var *alle* bildepunkter hvite?" },
    {"WereAllPixelsBlack", "Var alle bildepunkter svarte?" },
    {"WereAllPixelsBlue", "Var alle bildepunkter blå?" },
    {"WereAllPixelsGreen", "Var alle bildepunkter grønne?" },
    {"WereAllPixelsRed", "Var alle bildepunkter røde?" },
    {"WereAllPixelsWhite", "Var alle bildepunkter hvite?" },
    {"InstructionsGeneric", "Du kan foreta en visuell inspeksjon for å se om det er døde eller hengende bildepunkter på skjermen." },
    {"AdditionalSupport", "Hvis du vil ha ytterligere støtte, kan du kontakte Contoso kundestøtte eller den lokale datateknikerstøtten." },
    {"ContactLocalWarrantySupport", "Kontakt lokal garantistøtte hvis bildepunkter er døde eller hengende." },
    {"CountriesHaveSpecificPixelPolicy", "Bestemte land har landsspesifikke bildepunktspolicyer. Hvis du er i tvil, kan du kontakte den lokale Contoso-kundestøttekontakten." },
    {"Cancel", "Avbryt" },
    {"Next", "Neste" }

    }

},
{"polish",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Czarny"},
    {"Blue",@"Niebieski"},
    {"Description",@"Wyszukuje martwe/zablokowane piksele na ekranie"},
    {"Green",@"Zielony"},
    {"Instructions",@"Sprawdź dokładnie obecność martwych pikseli na ekranie, wyświetlając go w każdym z pojedynczych kolorów, a następnie wykonaj test ponownie do chwili zlokalizowania martwego piksela lub ekran nie będzie zawierać żadnych martwych pikseli."},
    {"Red",@"Czerwony"},
    {"TapScreenToCompleteTest",@"Naciśnij, aby przejść do następnego ekranu."},
    {"thenSelectYesNo",@"Wybierz Nie, jeśli widać martwy piksel dla testowanego/aktualnego koloru."},
    {"ToolName",@"Test wyświetlacza"},
    {"White",@"Biały"},
    {"No", "Nie" },
    {"Yes", "Tak" },
    {"VerifyBlack", "Czy *wszystkie* kropki są czarne?" },
    {"VerifyBlue", "Czy *wszystkie* kropki są niebieskie?" },
    {"VerifyGreen", "Czy *wszystkie* kropki są zielone?" },
    {"VerifyRed", "Czy *wszystkie* kropki były czerwone?" },
    {"VerifyWhite", "Czy *wszystkie* kropki są białe?" },
    {"WereAllPixelsBlack", "Czy wszystkie kropki były czarne?" },
    {"WereAllPixelsBlue", "Czy wszystkie kropki były niebieskie?" },
    {"WereAllPixelsGreen", "Czy wszystkie kropki były zielone?" },
    {"WereAllPixelsRed", "Czy wszystkie kropki były czerwone?" },
    {"WereAllPixelsWhite", "Czy wszystkie kropki były białe?" },
    {"InstructionsGeneric", "Można przeprowadzić kontrolę wizualną wyświetlacza w celu stwierdzenia, czy występują martwe lub trwale włączone piksele." },
    {"AdditionalSupport", "Aby uzyskać dalszą pomoc, należy skontaktować się z Działem Obsługi Klienta firmy Contoso lub z lokalnym przedstawicielem ds. pomocy technicznej komputerów." },
    {"ContactLocalWarrantySupport", "Jeśli piksele są martwe lub się nie pokazują, należy skontaktować się z lokalnym działem wsparcia gwarancyjnego." },
    {"CountriesHaveSpecificPixelPolicy", "Niektóre kraje mają swoje własne zasady dotyczące pikseli. W razie wątpliwości należy skontaktować się z lokalnym przedstawicielem działu obsługi klienta firmy Contoso." },
    {"Cancel", "Anuluj" },
    {"Next", "Dalej" }

    }

},
{"portuguese",
    new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Preto"},
    {"Blue",@"Azul"},
    {"Description",@"Procura no ecrã os píxeis mortos/bloqueados"},
    {"Green",@"Verde"},
    {"Instructions",@"Verifique atentamente se existem píxeis mortos no ecrã, preenchendo o monitor com cada cor individualmente e reinicie o teste até encontrar um píxel morto ou não restar nenhum píxel morto."},
    {"Red",@"Vermelho"},
    {"TapScreenToCompleteTest",@"Toque o ecrã com um clique do mouse para avançar para o ecrã seguinte."},
    {"thenSelectYesNo",@"Selecione Não se detetar um píxel morto na cor a ser testada/ecrã atual."},
    {"ToolName",@"Teste de ecrã"},
    {"White",@"Branco"},
    {"No", "Não" },
    {"Yes", "Sim" },
    {"VerifyBlack", "Os píxeis eram *todos* pretos?" },
    {"VerifyBlue", "Os píxeis eram *todos* azuis?" },
    {"VerifyGreen", "Os píxeis eram *todos* verdes?" },
    {"VerifyRed", "Os píxeis eram *todos* vermelhos?" },
    {"VerifyWhite", "Os píxeis eram *todos* brancos?" },
    {"WereAllPixelsBlack", "Eram todos os píxeis pretos?" },
    {"WereAllPixelsBlue", "Eram todos os píxeis azuis?" },
    {"WereAllPixelsGreen", "Eram todos os píxeis verdes?" },
    {"WereAllPixelsRed", "Eram todos os píxeis vermelhos?" },
    {"WereAllPixelsWhite", "Eram todos os píxeis brancos?" },
    {"InstructionsGeneric", "Pode fazer a inspeção visual do monitor para determinar se existem píxeis mortos ou bloqueados." },
    {"AdditionalSupport", "Para assistência adicional, contacte o Apoio ao cliente da Contoso ou o representante de suporte técnico de informática local." },
    {"ContactLocalWarrantySupport", "Contacte o Suporte de Garantia Local caso os píxeis estejam mortos ou bloqueados." },
    {"CountriesHaveSpecificPixelPolicy", "Certos países têm políticas de píxeis específicos. Em caso de dúvida, contacte o representante do Apoio ao cliente da Contoso da sua região." },
    {"Cancel", "Cancelar" },
    {"Next", "Seguinte" }
    }

},
{"russian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"черного цвета"},
    {"Blue",@"синего цвета"},
    {"Description",@"Поиск нерабочих или зависших пикселей на экране"},
    {"Green",@"зеленого цвета"},
    {"Instructions",@"Проверьте экран на наличие нерабочих пикселей, заполняя экран пикселями различных цветов; если экран содержит яркие точки, повторите процедуру до тех пор, пока не будут определены все нерабочие пиксели."},
    {"Red",@"красного цвета"},
    {"TapScreenToCompleteTest",@"Нажмите, чтобы перейти к следующей плитке."},
    {"thenSelectYesNo",@"Если проверяемый/текущий цвет содержит нерабочие пиксели, выберите вариант ""Нет"""},
    {"ToolName",@"Проверка дисплея"},
    {"White",@"белого цвета"},
    {"No", "Нет" },
    {"Yes", "Да" },
    {"VerifyBlack", "*Все* пиксели являются черными?" },
    {"VerifyBlue", "*Все* пиксели являются синими?" },
    {"VerifyGreen", "*Все* пиксели являются зелеными?" },
    {"VerifyRed", "*Все* пиксели являются красными?" },
    {"VerifyWhite", "*Все* пиксели являются белыми?" },
    {"WereAllPixelsBlack", "Все пиксели являются черными?" },
    {"WereAllPixelsBlue", "Все пиксели являются синими?" },
    {"WereAllPixelsGreen", "Все пиксели являются зелеными?" },
    {"WereAllPixelsRed", "Все пиксели являются красными?" },
    {"WereAllPixelsWhite", "Все пиксели являются белыми?" },
    {"InstructionsGeneric", "Можно визуально проверить дисплей для определения неработающих или постоянно горящих пикселей." },
    {"AdditionalSupport", "Если требуется дополнительная помощь, обратитесь в центр поддержки Contoso или отдел поддержки технологий в вашем регионе." },
    {"ContactLocalWarrantySupport", "Если пиксели вышли из строя или постоянно горят, обратитесь в гарантийный отдел среди локального обслуживания." },
    {"CountriesHaveSpecificPixelPolicy", "Определенные регионы и страны имеют отдельные правила гарантийного обслуживания. Если у вас возникли сомнения, обратитесь в локальный отдел поддержки пользователей Contoso." },
    {"Cancel", "Отменить" },
    {"Next", "Далее" }

    }

},
{"simplified_chinese",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"黑"},
    {"Blue",@"蓝"},
    {"Description",@"搜索屏幕上的死像素/卡滞的像素"},
    {"Green",@"绿"},
    {"Instructions",@"请用单色填充屏幕检查屏幕上的死像素，重新启动检测，直到找到死像素，或者不再有死像素为止。"},
    {"Red",@"红"},
    {"TapScreenToCompleteTest",@"单击鼠标转到下一个屏幕。"},
    {"thenSelectYesNo",@"如果测试屏幕上显示死像素，则选择 “否”。"},
    {"ToolName",@"显示测试"},
    {"White",@"白"},
    {"No", "否" },
    {"Yes", "是" },
    {"VerifyBlack", "*所有*像素都是黑色吗？" },
    {"VerifyBlue", "*所有*像素都是蓝色吗？" },
    {"VerifyGreen", "*所有*像素都是绿色吗？" },
    {"VerifyRed", "*所有*像素都是红色吗？" },
    {"VerifyWhite", "*所有*像素都是白色吗？" },
    {"WereAllPixelsBlack", "所有像素都是黑色吗？" },
    {"WereAllPixelsBlue", "所有像素都是蓝色吗？" },
    {"WereAllPixelsGreen", "所有像素都是绿色吗？" },
    {"WereAllPixelsRed", "所有像素都是红色吗？" },
    {"WereAllPixelsWhite", "所有像素都是白色吗？" },
    {"InstructionsGeneric", "您可以对显示器进行目视检查，以确定是否有损坏或卡滞的像素。" },
    {"AdditionalSupport", "如需更多支持，请与 Contoso Customer Care 或您所在地的计算机技术代表部门联系。" },
    {"ContactLocalWarrantySupport", "如果像素损坏或卡滞，请联系本地保修支持。" },
    {"CountriesHaveSpecificPixelPolicy", "某些国家/地区有特定的像素政策。如果您有疑问，请联系您所在地的 Contoso 客户支持代表。" },
    {"Cancel", "取消" },
    {"Next", "下一步" }
    }

},
{"spanish",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Negro"},
    {"Blue",@"Azul"},
    {"Description",@"Busca píxeles muertos o trabados en la pantalla"},
    {"Green",@"Verde"},
    {"Instructions",@"Compruebe cuidadosamente la pantalla para ver si hay píxeles muertos, rellenando la pantalla con cada color individual y volviendo a realizar la prueba hasta que encuentre un píxel muerto o no queden más píxeles muertos."},
    {"Red",@"Rojo"},
    {"TapScreenToCompleteTest",@"Haga clic para avanzar a la pantalla siguiente."},
    {"thenSelectYesNo",@"Seleccione No si se trata de un píxel muerto o aparece en la pantalla de prueba actual."},
    {"ToolName",@"Prueba de pantalla"},
    {"White",@"Blanco"},
    {"No", "No" },
    {"Yes", "Sí" },
    {"VerifyBlack", "¿Estaban *todos* los píxeles negros?" },
    {"VerifyBlue", "¿Estaban *todos* los píxeles azules?" },
    {"VerifyGreen", "¿Estaban *todos* los píxeles verdes?" },
    {"VerifyRed", "¿Estaban *todos* los píxeles rojos?" },
    {"VerifyWhite", "¿Estaban *todos* los píxeles blancos?" },
    {"WereAllPixelsBlack", "¿Estaban todos los píxeles negros?" },
    {"WereAllPixelsBlue", "¿Estaban todos los píxeles azules?" },
    {"WereAllPixelsGreen", "¿Estaban todos los píxeles verdes?" },
    {"WereAllPixelsRed", "¿Estaban todos los píxeles rojos?" },
    {"WereAllPixelsWhite", "¿Estaban todos los píxeles blancos?" },
    {"InstructionsGeneric", "Puede inspeccionar visualmente la pantalla para determinar si hay píxeles muertos o trabados." },
    {"AdditionalSupport", "Para obtener asistencia adicional, comuníquese con el servicio de atención al cliente de Contoso o con su representante local para el soporte técnico de informática.." },
    {"ContactLocalWarrantySupport", "Póngase en contacto con el soporte de la garantía local si los píxeles están muertos o trabados." },
    {"CountriesHaveSpecificPixelPolicy", "Existen países que tienen políticas específicas para píxeles. Si tiene dudas, comuníquese con su representante local del servicio de atención al cliente de Contoso." },
    {"Cancel", "Cancelar" },
    {"Next", "Siguiente" }

    }

},
{"swedish",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Svart"},
    {"Blue",@"Blå"},
    {"Description",@"Söker efter döda/hakande pixlar"},
    {"Green",@"Grön"},
    {"Instructions",@"Leta efter döda pixlar på bildskärmen genom att fylla skärmen med varje enskild färg och starta sedan om testet tills du hittar en död pixel eller tills det inte finns några döda pixlar kvar."},
    {"Red",@"Röd"},
    {"TapScreenToCompleteTest",@"Klicka om du vill fortsätta till nästa skärm."},
    {"thenSelectYesNo",@"Om en död pixel uppträder på aktuellt teststeg ska du välja Nej."},
    {"ToolName",@"Skärmtest"},
    {"White",@"Vit"},
    {"No", "Nej" },
    {"Yes", "Ja" },
    {"VerifyBlack", "Var *alla* pixlar svarta?" },
    {"VerifyBlue", "Var *alla* pixlar blå?" },
    {"VerifyGreen", "Var *alla* pixlar gröna?" },
    {"VerifyRed", "Var *alla* pixlar röda?" },
    {"VerifyWhite", "Var *alla* pixlar vita?" },
    {"WereAllPixelsBlack", "Var alla pixlar svarta?" },
    {"WereAllPixelsBlue", "Var alla pixlar blå?" },
    {"WereAllPixelsGreen", "Var alla pixlar gröna?" },
    {"WereAllPixelsRed", "Var alla pixlar röda?" },
    {"WereAllPixelsWhite", "Var alla pixlar vita?" },
    {"InstructionsGeneric", "Du kan göra en okulärbesiktning av bildskärmen för att kontrollera om det finns några döda eller hakande pixlar." },
    {"AdditionalSupport", "För ytterligare support kontaktar du Contoso:s kundtjänst eller din lokala representant för datorteknikersupport." },
    {"ContactLocalWarrantySupport", "I händelse av döda eller hakande pixlar ska du kontakta lokal garantisupport." },
    {"CountriesHaveSpecificPixelPolicy", "Vissa länder har landsspecifik pixelpolicy. Om du är osäker ska du kontakta Contoso:s lokala kundtjänstrepresentant." },
    {"Cancel", "Avbryt" },
    {"Next", "Nästa" }

    }

},
{"thai",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"สีดำ"},
    {"Blue",@"สีน้ำเงิน"},
    {"Description",@"ค่นหาพิกเซลที่เสียหาย/เน่าเสียในจอแสดงผล"},
    {"Green",@"สีเขียว"},
    {"Instructions",@"โปรดตรวจสอบการเน่าเสียของพิกเซล หากพบพิกเซลที่เน่าเสียบนหน้าจอ กรุณาติดต่อผู้ให้บริการศูนย์บริการ Contoso"},
    {"Red",@"สีแดง"},
    {"TapScreenToCompleteTest",@"แตะที่หน้าจอเพือไปยังหน้าต่อไป"},
    {"thenSelectYesNo",@"ให้เลือก 'ไม่' หากคุณเห็นพิกเซลที่เน่าเสียบนหน้าจอขณะทำการทดสอบ"},
    {"ToolName",@"การทดสอบจอแสดงผล"},
    {"White",@"สีขาว"},
    {"No", "ไม่" },
    {"Yes", "ใช่ " },
    {"VerifyBlack", "*ทุก* พิกเซลแสดงเป็นสีดำหรือไม่" },
    {"VerifyBlue", "*ทุก* พิกเซลแสดงเป็นสีน้ำเงินหรือไม่" },
    {"VerifyGreen", "*ทุก* พิกเซลแสดงเป็นสีเขียวหรือไม่" },
    {"VerifyRed", "*ทุก* พิกเซลแสดงเป็นสีแดงหรือไม่" },
    {"VerifyWhite", "*ทุก* พิกเซลแสดงเป็นสีขาวหรือไม่" },
    {"WereAllPixelsBlack", "ทุกพิกเซลแสดงเป็นสีดำหรือไม่" },
    {"WereAllPixelsBlue", "ทุกพิกเซลแสดงเป็นสีฟ้าหรือไม่" },
    {"WereAllPixelsGreen", "ทุกพิกเซลแสดงเป็นสีเขียวหรือไม่" },
    {"WereAllPixelsRed", "ทุกพิกเซลแสดงเป็นสีแดงหรือไม่" },
    {"WereAllPixelsWhite", "ทุกพิกเซลแสดงเป็นสีขาวหรือไม่" },
    {"InstructionsGeneric", "คุณสามารถตรวจสอบการแสดงผลเพื่อกำหนดว่ามีพิกเซลเสียหรือพิกเซลค้างหรือไม่" },
    {"AdditionalSupport", "หากต้องการรับความช่วยเหลือเพิ่มเติม โปรดติดต่อ Contoso Customer Care หรือฝ่ายสนับสนุนด้านเทคนิคของคอมพิวเตอร์ในท้องถิ่น" },
    {"ContactLocalWarrantySupport", "โปรดติดต่อฝ่ายสนับสนุนการรับประกันในท้องถิ่นหากมีพิกเซลเสียหายหรือค้าง" },
    {"CountriesHaveSpecificPixelPolicy", "บางประเทศมีนโยบายจุดภาพเฉพาะของประเทศของตน หากท้ครอที่มีข้อสงสัย โปรดติดต่อผู้แทนฝ่ายลูกค้าสัมพันธ์ขอตอคอคท้องถิ่น" },
    {"Cancel", "ยกเลิก" },
    {"Next", "ถัดไป" }

    }

},
{"czech",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Černá"},
    {"Blue",@"Modrá"},
    {"Description",@"Prohledá obrazovku na přítomnost mrtvých/uvolněných pixelů"},
    {"Green",@"Zelená"},
    {"Instructions",@"Pečlivě prozkoumejte obrazovku, zda se na ní neobjevují mrtvé pixely. Obrazovku postupně vyplňte jednotlivými barvami a testem znovu projděte, dokud mrtvý pixel nenarazíte, nebo dokud už nezůstane žádný mrtvý pixel."},
    {"Red",@"Červená"},
    {"TapScreenToCompleteTest",@"Klepnutím přejdete na další obrazovku."},
    {"thenSelectYesNo",@"V případě, kdy se na aktuální testovací obrazovce objeví mrtvý pixel, stiskněte Ne."},
    {"ToolName",@"Test obrazovky"},
    {"White",@"Bílá"},
    {"No", "Ne" },
    {"Yes", "Ano" },
    {"VerifyBlack", "Byly *všechny* pixely černé?" },
    {"VerifyBlue", "Byly *všechny* pixely modré?" },
    {"VerifyGreen", "Byly *všechny* pixely zelené?" },
    {"VerifyRed", "Byly *všechny* pixely červené?" },
    {"VerifyWhite", "Byly *všechny* pixely bílé?" },
    {"WereAllPixelsBlack", "Byly všechny pixely černé?" },
    {"WereAllPixelsBlue", "Byly všechny pixely modré?" },
    {"WereAllPixelsGreen", "Byly všechny pixely zelené?" },
    {"WereAllPixelsRed", "Byly všechny pixely červené?" },
    {"WereAllPixelsWhite", "Byly všechny pixely bílé?" },
    {"InstructionsGeneric", "Můžete zrakově zkontrolovat obrazovku na mrtvé a uvolněné pixely." },
    {"AdditionalSupport", "Pro další informace se obraťte na informační středisko Contoso nebo svého místního zástupce pro informační přenos a obchodní komunikační platformy." },
    {"ContactLocalWarrantySupport", "Pokud jsou pixely mrtvé nebo uvolněné, obraťte se na místní oddělení záruky." },
    {"CountriesHaveSpecificPixelPolicy", "V některých zemích platí oficiální zásady ohledně mrtvých pixelů. V případě pochybností se obraťte na zástupce Contoso ve vaší zemi." },
    {"Cancel", "Zrušit" },
    {"Next", "Další" }
    }

},
{"icelandic",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Svartur"},
    {"Blue",@"Blár"},
    {"Description",@"Leitar í skjánum að dauðum eða föstum pixlum"},
    {"Green",@"Grænn"},
    {"Instructions",@"Skoðið skjáinn vandlega til að athuga hvort hann innihaldi dauða eða fasta pixla með því að fylla skjáinn af hverjum lit fyrir sig og hefja prófunina aftur þar til dauður pixli finnst eða þar til enginn dauður pixli er eftir."},
    {"Red",@"Rauður"},
    {"TapScreenToCompleteTest",@"Smellið á músina til að fara á næsta skjá."},
    {"thenSelectYesNo",@"Veldu Nei ef greinist dauður pixli fyrir prófunarlit/skjá."},
    {"ToolName",@"Prófun skjás"},
    {"White",@"Hvítur"},
    {"No", "Nei" },
    {"Yes", "Já" },
    {"VerifyBlack", "Var hver pixli *allur* svartur?" },
    {"VerifyBlue", "Var hver pixli *allur* bláir?" },
    {"VerifyGreen", "Var hver pixli *allur* grænn?" },
    {"VerifyRed", "Var hver pixli *allur* rauður?" },
    {"VerifyWhite", "Var hver pixli *allur* hvítur?" },
    {"WereAllPixelsBlack", "Var hver pixli svartur?" },
    {"WereAllPixelsBlue", "Var hver pixli blár?" },
    {"WereAllPixelsGreen", "Var hver pixli grænir?" },
    {"WereAllPixelsRed", "Var sérhver pixli rauður?" },
    {"WereAllPixelsWhite", "Var sérhver pixli hvítur?" },
    {"InstructionsGeneric", "Þú getur skoðað skjáinn með augunum til að athuga hvort hann innihaldi dauða eða fasta pixla." },
    {"AdditionalSupport", "Til að fá frekari aðstoð geturðu haft samband við Contoso þjónustuver eða staðbundna þjónustuaðilann." },
    {"ContactLocalWarrantySupport", "Hafðu samband við staðbundinn viðgerðar í ábyrgð ef þú finnur dauða eða fasta pixla." },
    {"CountriesHaveSpecificPixelPolicy", "Tilteknir staðir hafa tilteknar stefnur." },
    {"Cancel", "Hætta" },
    {"Next", "Næsta" }

    }

},
{"hungarian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Fekete"},
    {"Blue",@"Kék"},
    {"Description",@"Ablakegységek - elhalt/beragadt képpontok keresése"},
    {"Green",@"Zöld"},
    {"Instructions",@"Kérjük, vizsgálat alá vonjuk a képernyő képpontjait, hogy találunk-e elhalt, vagy beragadt képpontot.  Ezért minden képernyőszínnel próbára vetjük képernyőt, és addig ismétlődik a vizsgálat, amíg elhalt, vagy beragadt képpontot nem találunk, vagy már nem maradt képpont."},
    {"Red",@"Vörös"},
    {"TapScreenToCompleteTest",@"Nyomja meg a gombot a következő képernyő indításához."},
    {"thenSelectYesNo",@"Ha az éppen aktuális képernyőn vagy képernyőszínben képpont hibát talál, válassza: Nem"},
    {"ToolName",@"Képernyő-vizsgálat"},
    {"White",@"Fehér"},
    {"No", "Nem" },
    {"Yes", "Igen" },
    {"VerifyBlack", "Minden képpont fekete volt?" },
    {"VerifyBlue", "Minden képpont kék volt?" },
    {"VerifyGreen", "Minden képpont zöld volt?" },
    {"VerifyRed", "Minden képpont piros volt?" },
    {"VerifyWhite", "Minden képpont fehér volt?" },
    {"WereAllPixelsBlack", "Minden képpont fekete volt?" },
    {"WereAllPixelsBlue", "Minden képpont kék volt?" },
    {"WereAllPixelsGreen", "Minden képpont zöld volt?" },
    {"WereAllPixelsRed", "Minden képpont piros volt?" },
    {"WereAllPixelsWhite", "Minden képpont fehér volt?" },
    {"InstructionsGeneric", "Végezhet szemrevételezéses vizsgálatot annak megállapítására, hogy a képernyőn nincsen-e elhalt, vagy beragadt képpont." },
    {"AdditionalSupport", "További segítség érdekében keresse meg a Contoso ügyfélszolgálatát, vagy helyi számítástechnikai műszaki ügyfélszolgálatát." },
    {"ContactLocalWarrantySupport", "Elhalt, vagy beragadt képpontok esetén keresse a helyi garanciális szerviz ügyfélszolgálatát." },
    {"CountriesHaveSpecificPixelPolicy", "Egyes országok képpont politikája nem fedi le ezen problémát. Ha bizonytalan, kérjük, vegye fel a kapcsolatot a helyi Contoso ügyfélszolgálati képviselőjével." },
    {"Cancel", "Mégse" },
    {"Next", "Következő" }

    }

},
{"hrvatska",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Crno"},
    {"Blue",@"Plavo"},
    {"Description",@"Ispituje se postoje li mrtvi/zaglavljeni pikseli na zaslonu"},
    {"Green",@"Zeleno"},
    {"Instructions",@"Svaku boju pažljivo provjerite kako bi se otkrili mrtvi piksele te ponavljajte test sve dok ne pronađete mrtav piksel ili dok više ne bude mrtvih piksela."},
    {"Red",@"Crveno"},
    {"TapScreenToCompleteTest",@"Kliknite kako bi pokrenuli iduću fazu testa."},
    {"thenSelectYesNo",@"Ako vidite mrtvi piksel na trenutačno testiranoj boji, odaberite Ne."},
    {"ToolName",@"Test zaslona"},
    {"White",@"Bijelo"},
    {"No", "Ne" },
    {"Yes", "Da" },
    {"VerifyBlack", "Jesu li *svi* pikseli bili crni?" },
    {"VerifyBlue", "Jesu li *svi* pikseli bili plavi?" },
    {"VerifyGreen", "Jesu li *svi* pikseli bili zeleni?" },
    {"VerifyRed", "Jesu li *svi* pikseli bili crveni?" },
    {"VerifyWhite", "Jesu li *svi* pikseli bili bijeli?" },
    {"WereAllPixelsBlack", "Jesu li svi pikseli bili crni?" },
    {"WereAllPixelsBlue", "Jesu li svi pikseli bili plavi?" },
    {"WereAllPixelsGreen", "Jesu li svi pikseli bili zeleni?" },
    {"WereAllPixelsRed", "Jesu li svi pikseli bili crveni?" },
    {"WereAllPixelsWhite", "Jesu li svi pikseli bili bijeli?" },
    {"InstructionsGeneric", "Zaslon možete pregledati kako biste otkrili postoje li mrtvi ili zaglavljeni pikseli." },
    {"AdditionalSupport", "Dodatnu spremni je besplatno i provjeriti od propasti Računalne centar za podršku." },
    {"ContactLocalWarrantySupport", "Ako pronađete mrtve ili zaglavljene piksele, obratite se službi za otklanjanje grešaka." },
    {"CountriesHaveSpecificPixelPolicy", "U različitim zemljama uvode se različite mjere za podršku piksela. U slučaju dvojbi, obratite se predstavniku Contoso-ova Odjela za korisnike." },
    {"Cancel", "Odustani" },
    {"Next", "Dalje" }

    }

},
{"romanian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Negru"},
    {"Blue",@"Albastru"},
    {"Description",@"Căutări de pixeli blocați/neschimbaţi în afişaj"},
    {"Green",@"Verde"},
    {"Instructions",@"Verificaţi cu atenţie afişajul în vederea depistării eventualilor pixeli neschimbaţi sau phlegmatici, completaţi ecranul cu fiecare culoare individuală, după care reluaţi testul de la capăt până când depistaţi un pixel neschimbat sau nu mai apar pixeli neschimbaţi sau phlegmatici."},
    {"Red",@"Roşu"},
    {"TapScreenToCompleteTest",@"Efectuaţi clic pentru a trece la afişajul următor."},
    {"thenSelectYesNo",@"Dacă apare pixelul neschimbat în afişajul de test sau de culoare, selectaţi „No”."},
    {"ToolName",@"Testul afişajului"},
    {"White",@"Alb"},
    {"No", "Nr" },
    {"Yes", "Da" },
    {"VerifyBlack", "Au fost *toți* pixeli negri?" },
    {"VerifyBlue", "Au fost *toți* pixeli albastri?" },
    {"VerifyGreen", "Au fost *toți* pixeli verzi?" },
    {"VerifyRed", "Au fost *toți* pixeli roșii?" },
    {"VerifyWhite", "Au fost *toți* pixeli albi?" },
    {"WereAllPixelsBlack", "Au fost toți pixeli negri?" },
    {"WereAllPixelsBlue", "Au fost toți pixeli albastri?" },
    {"WereAllPixelsGreen", "Au fost toți pixeli verzi?" },
    {"WereAllPixelsRed", "Au fost toți pixeli roșii?" },
    {"WereAllPixelsWhite", "Au toți pixeli albi?" },
    {"InstructionsGeneric", "Puteți efectua o inspecţie vizuală a afişajului, în vederea stabilirii prezenţei eventualilor pixeli neschimbaţi sau phlegmatici." },
    {"AdditionalSupport", "Pentru asistenţă suplimentară, luaţi legătura cu Biroul pentru solicitări clienţi Contoso sau cu reprezentantul local de suport tehnic pentru computere." },
    {"ContactLocalWarrantySupport", "Contactaţi Departamentul local de garanţii în caz de pixeli neschimbaţi sau phlegmatici." },
    {"CountriesHaveSpecificPixelPolicy", "Unele ţări au politici specifice referitoare pixeli. În caz de dubii, luaţi legătura cu responsabilul local din biroul cu clienţi Contoso." },
    {"Cancel", "Anulare" },
    {"Next", "Următ " }

    }

},
{"slovakian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Čierna"},
    {"Blue",@"Modrá"},
    {"Description",@"Vyhľadáva na displeji mŕtve alebo zaseknuté pixely"},
    {"Green",@"Zelená"},
    {"Instructions",@"Dôsledne skontrolujte displej z prítomnosť mŕtvych pixelov a opätovným testovaním zakaždým displej vyplňte inou farbou. Test zopakujte, až kým nenájdete mŕtvy pixel, alebo kým sa v displeji už nevyskytuje ani jeden mŕtvy pixel."},
    {"Red",@"Červená"},
    {"TapScreenToCompleteTest",@"Kliknutím prejdete na ďalšiu predvadzaciu obrazovku."},
    {"thenSelectYesNo",@"V prípade pixela, ktorý nesvieti, použite v aktuálnej testovacej obrazovke možnosť Nie."},
    {"ToolName",@"Test displeja"},
    {"White",@"Biela"},
    {"No", "Nie" },
    {"Yes", "Áno" },
    {"VerifyBlack", "Boli všetky pixely čierne?" },
    {"VerifyBlue", "Boli všetky pixely modré?" },
    {"VerifyGreen", "Boli všetky pixely zelené?" },
    {"VerifyRed", "Boli všetky pixel červené?" },
    {"VerifyWhite", "Boli všetky pixely biele?" },
    {"WereAllPixelsBlack", "Boli všetky pixely čierne?" },
    {"WereAllPixelsBlue", "Boli všetky pixely modré?" },
    {"WereAllPixelsGreen", "Boli všetky pixely zelené?" },
    {"WereAllPixelsRed", "Boli všetky pixel červené?" },
    {"WereAllPixelsWhite", "Boli všetky pixely biele?" },
    {"InstructionsGeneric", "Z displeja môžete vizuálne skontrolovať, či obsahuje mŕtve alebo zaseknuté pixely." },
    {"AdditionalSupport", "Ďalšou pomocou môžete poslať aj zo strany Contoso servisných stredísk alebo predajných miest." },
    {"ContactLocalWarrantySupport", "V prípade, že sa vám v displeji vyskytnú mŕtve alebo zaseknuté pixely, kontaktujte servisné centrum miestnej podpory." },
    {"CountriesHaveSpecificPixelPolicy", "V zemi sa vyskytuje viacero politík pixelov. Ak si nie ste istý, požiadajte o radu miestneho zástupcu Contoso." },
    {"Cancel", "Zrušiť" },
    {"Next", "Ďalej" }
    }

},
{"turkish",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Siyah"},
    {"Blue",@"Mavi"},
    {"Description",@"Ekranda ölü/takılmış pikselleri arıyor"},
    {"Green",@"Yeşil"},
    {"Instructions",@"Ekranda ölü piksel veya sıkışmış piksel olup olmadığını denetlemek amacıyla, ekranı gerçek zamanlı olarak denetleyin. Bunun için ekranı her rengin uygulamasını yapın ve o anda  test ederken ölü piksel tespit edin veya ekranda daha fazla ölü piksel kalmadığını görün."},
    {"Red",@"Kırmızı"},
    {"TapScreenToCompleteTest",@"Sonraki ekrana geçmek için fare ile tıklayın."},
    {"thenSelectYesNo",@"Geçerli renkte veya test edilmekte olan ekranda ölü piksel tespit etmeniz halinde, ‚Hayır‛ seçeneğini belirleyin."},
    {"ToolName",@"Ekran Testi"},
    {"White",@"Beyaz"},
    {"No", "Hayır" },
    {"Yes", "Evet" },
    {"VerifyBlack", "*Bütün* pikseller siyah mıydı?" },
    {"VerifyBlue", "*Bütün* pikseller mavi miydi?" },
    {"VerifyGreen", "*Bütün* pikseller yeşil miydi?" },
    {"VerifyRed", "*Bütün* pikseller kırmızı mıydı?" },
    {"VerifyWhite", "*Bütün* pikseller beyaz mıydı?" },
    {"WereAllPixelsBlack", "Bütün pikseller siyah mıydı?" },
    {"WereAllPixelsBlue", "Bütün pikseller mavi miydi?" },
    {"WereAllPixelsGreen", "Bütün pikseller yeşil miydi?" },
    {"WereAllPixelsRed", "Bütün pikseller kırmızı mıydı?" },
    {"WereAllPixelsWhite", "Bütün pikseller beyaz mıydı?" },
    {"InstructionsGeneric", "Ölü veya sıkışmış piksel olup olmadığını belirlemek amacıyla ekrana görsel bir denetim yapabilirsiniz." },
    {"AdditionalSupport", "Ek destek için, Contoso Müşteri Destek Hizmetleri ile veya yerel Bilgisayar Teknik Desteği temsilcisiyle iletişim kurun." },
    {"ContactLocalWarrantySupport", "Piksellerde ölü veya takılma gibi bir durum varsa, Yerel Garanti Destek bölümüyle iletişim kurun." },
    {"CountriesHaveSpecificPixelPolicy", "Bazı ülkelerin ülkeye özel bağlantı noktası politikaları var. Emin olmadığınız durumlarda, yerel Contoso Müşteri Destek Temsilciniz ile irtibat kurun." },
    {"Cancel", "İptal" },
    {"Next", "İleri" }

    }

},
{"ukrainian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"чорного"},
    {"Blue",@"синього"},
    {"Description",@"Пошук нерабочих або зависших пікселів на екрані"},
    {"Green",@"зеленого"},
    {"Instructions",@"Перевірка екрана для виявлення нерабочих пікселів шляхом заповнення чорним, синім, зеленим, червоним та білим кольором. Повторювати перевірку до знаходження нерабочого пікселя або відсутності нерабочих пікселів."},
    {"Red",@"червоного"},
    {"TapScreenToCompleteTest",@"Щоб перейти до наступного етапу тестування, клацніть мишею."},
    {"thenSelectYesNo",@"Виберіть «Ні», якщо на наступному тестовому екрані є нерабочий піксел."},
    {"ToolName",@"Перевірка екрана"},
    {"White",@"білого"},
    {"No", "Ні" },
    {"Yes", "Так" },
    {"VerifyBlack", "*Усі* пікселі були чорні?" },
    {"VerifyBlue", "*Усі* пікселі були сині?" },
    {"VerifyGreen", "*Усі* пікселі були зелені?" },
    {"VerifyRed", "*Усі* пікселі були червоні?" },
    {"VerifyWhite", "*Усі* пікселі були білі?" },
    {"WereAllPixelsBlack", "Усі пікселі були чорні?" },
    {"WereAllPixelsBlue", "Усі пікселі були сині?" },
    {"WereAllPixelsGreen", "Усі пікселі були зелені?" },
    {"WereAllPixelsRed", "Усі пікселі були червоні?" },
    {"WereAllPixelsWhite", "Усі пікселі були білі?" },
    {"InstructionsGeneric", "Перевірка екрана на наявність нерабочих або зависших пікселів." },
    {"AdditionalSupport", "Якщо потрібна додаткова допомога, зверніться до довідкового центру Contoso або місцевого представника служби комп'ютерної технічної підтримки." },
    {"ContactLocalWarrantySupport", "При виявленні нерабочих або зависших пікселів зверніться до місцевої служби підтримки гарантійного обслуговування." },
    {"CountriesHaveSpecificPixelPolicy", "Правила щодо пікселів різняться залежно від країни. Якщо виникають сумніви, зверніться до представника служби технічної підтримки Contoso на вашій території." },
    {"Cancel", "Скасувати" },
    {"Next", "Далі" }

    }

},
{"indonesian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Hitam"},
    {"Blue",@"Biru"},
    {"Description",@"Mencari pixel yang rusak/macet pada tampilan"},
    {"Green",@"Hijau"},
    {"Instructions",@"Periksa penampil dengan seksama apakah terdapat pixel rusak dengan cara mengisi penampil dengan warna tunggal dan mulai ulang pengujiannya sampai Anda menemukan pixel yang rusak atau tidak ada lagi pixel yang rusak."},
    {"Red",@"Merah"},
    {"TapScreenToCompleteTest",@"Klik untuk maju ke layar berikutnya."},
    {"thenSelectYesNo",@"Pilih No jika pixel yang rusak muncul di layar pengujian saat ini."},
    {"ToolName",@"Pengujian tampilan"},
    {"White",@"Putih"},
    {"No", "Tidak" },
    {"Yes", "Ya" },
    {"VerifyBlack", "*Semua* pixel berwarna hitam?" },
    {"VerifyBlue", "*Semua* pixel berwarna biru?" },
    {"VerifyGreen", "*Semua* pixel berwarna hijau?" },
    {"VerifyRed", "*Semua* pixel berwarna merah?" },
    {"VerifyWhite", "*Semua* pixel berwarna putih?" },
    {"WereAllPixelsBlack", "Apakah semua pixel berwarna hitam?" },
    {"WereAllPixelsBlue", "Apakah semua pixel berwarna biru?" },
    {"WereAllPixelsGreen", "Apakah semua pixel berwarna hijau?" },
    {"WereAllPixelsRed", "Apakah semua pixel berwarna merah?" },
    {"WereAllPixelsWhite", "Apakah semua pixel berwarna putih?" },
    {"InstructionsGeneric", "Anda dapat memeriksa penampil secara visual untuk menentukan apakah terdapat pixel yang rusak atau macet." },
    {"AdditionalSupport", "Untuk mendapat dukungan tambahan, hubungi Contoso Pusat Layanan Pelanggan atau wakil Dukungan Teknis Komputer di daerah Anda." },
    {"ContactLocalWarrantySupport", "Hubungi Layanan Garansi Dukungan Lokal jika Piksel Rusak atau Macet." },
    {"CountriesHaveSpecificPixelPolicy", "Negara tertentu memiliki kebijakan pixel khusus negara. Jika ragu, hubungi Perwakilan Dukungan Pelanggan Contoso di daerah Anda." },
    {"Cancel", "Batal" },
    {"Next", "Berikut" }
    }

},
{"estonian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Must"},
    {"Blue",@"Sinine"},
    {"Description",@"Otsib ekraanilt surnud/kinni jäänud piksleid"},
    {"Green",@"Roheline"},
    {"Instructions",@"Oma ekraani süstemaatiliselt iga erksa värviga täites hoolikalt üle, et kontrollida kas ekraanil on surnud piksleid või kinni jäänud piksleid. Seejärel taaskäivitage test, kuni ekraanilt on leitud surnud pikslid või surnud piksleid enam ei ole."},
    {"Red",@"Punane"},
    {"TapScreenToCompleteTest",@"Liikumiseks järgmisele ekraanile klõpsake hiire nuppu."},
    {"thenSelectYesNo",@"Kui avanenud ekraanil või ekraanivärviga on surnud piksleid, siis palun valige ‚EI‚."},
    {"ToolName",@"Ekraani testimine"},
    {"White",@"Valge"},
    {"No", "Ei" },
    {"Yes", "Jah" },
    {"VerifyBlack", "Kas *kõik* pikslid olid mustad?" },
    {"VerifyBlue", "Kas *kõik* pikslid olid sinised?" },
    {"VerifyGreen", "Kas *kõik* pikslid olid rohelised?" },
    {"VerifyRed", "Kas *kõik* pikslid olid punased?" },
    {"VerifyWhite", "Kas *kõik* pikslid olid valged?" },
    {"WereAllPixelsBlack", "Kas kõik pikslid olid mustad?" },
    {"WereAllPixelsBlue", "Kas kõik pikslid olid sinised?" },
    {"WereAllPixelsGreen", "Kas kõik pikslid olid rohelised?" },
    {"WereAllPixelsRed", "Kas kõik pikslid olid punased?" },
    {"WereAllPixelsWhite", "Kas kõik pikslid olid valged?" },
    {"InstructionsGeneric", "Saate teostada ekraani visuaalse kontrolli, et kontrollida kas ekraanil on surnud või kinni jäänud piksleid." },
    {"AdditionalSupport", "Kui vajate edasist abi, võtke ühendust Contoso klienditeenindusega või teie piirkonna kohaliku arvutite tugiteenuse esindajaga." },
    {"ContactLocalWarrantySupport", "Kui pikslid on surnud või kinni jäänud, võtke ühendust kohaliku garantiituge pakkuva teeninduskeskusega." },
    {"CountriesHaveSpecificPixelPolicy", "Osadel riikidel kehtivad oma konkreetsed pikslite hoolduse eeskirjad. Kui kahtlete, võtke ühendust teie piirkonna Contoso kliendituge esindava esindajaga." },
    {"Cancel", "Tühista" },
    {"Next", "Järgmine" }

    }

},
{"latvian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Melns"},
    {"Blue",@"Zils"},
    {"Description",@"Ekrānā meklē nedarbojošus/iesprūdušus pikseļus"},
    {"Green",@"Zaļš"},
    {"Instructions",@"Pārbaudiet displeju visās krāsās, lai noteiktu nedarbojošus pikseļus, un palaidiet pārbaudi vēlreiz, līdz atrodat nedarbojošu pikseli vai vairs netiek atrasti nedarbojoši pikseļi."},
    {"Red",@"Sarkans"},
    {"TapScreenToCompleteTest",@"Noklikšķiniet, lai pārietu uz nākamo ekrānu."},
    {"thenSelectYesNo",@"Atlasiet “Nē”, ja pašreizējā krāsā vai pārbaudes ekrānā tiek atrasts nedarbojošs pikselis."},
    {"ToolName",@"Ekrāna pārbaude"},
    {"White",@"Balts"},
    {"No", "Nē" },
    {"Yes", "Jā" },
    {"VerifyBlack", "Vai *visi* punkti bija melni?" },
    {"VerifyBlue", "Vai visi punkti bija zili?" },
    {"VerifyGreen", "Vai visi punkti bija zaļi?" },
    {"VerifyRed", "Vai visi punkti bija sarkani?" },
    {"VerifyWhite", "Vai visi punkti bija balti?" },
    {"WereAllPixelsBlack", "Vai visi punkti bija melni?" },
    {"WereAllPixelsBlue", "Vai visi punkti bija zili?" },
    {"WereAllPixelsGreen", "Vai visi punkti bija zaļi?" },
    {"WereAllPixelsRed", "Vai visi punkti bija sarkani?" },
    {"WereAllPixelsWhite", "Vai visi punkti bija balti?" },
    {"InstructionsGeneric", "Var vizuāli pārbaudīt displeju, lai noteiktu, vai tajā ir nedarbojoši vai iesprūduši pikseļi." },
    {"AdditionalSupport", "Palīdzībai sazinieties ar Contoso klientu servisa dienestu vai jūsu reģionā dzīvojošo datoru tehniskās palīdzības pārstāvi." },
    {"ContactLocalWarrantySupport", "Ja pikseļi ir nedarbojoši vai iesprūduši, sazinieties ar garantijas atbalsta dienestu." },
    {"CountriesHaveSpecificPixelPolicy", "Dažādu valstu pikseļu politika var atšķirties. Ja rodas šaubas, sazinieties ar Contoso klientu atbalsta dienesta pārstāvi." },
    {"Cancel", "Atcelt" },
    {"Next", "Tālāk" }

    }

},
{"lithuanian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Juodos"},
    {"Blue",@"Mėlynos"},
    {"Description",@"Ekrane ieškoma negyvų / užstrigusių pikselių"},
    {"Green",@"Žalios"},
    {"Instructions",@"Patikrinkite ekraną su kiekviena spalva, kad nustatytumėte, ar ekrane yra negyvų pikselių, ir pakartokite testą, kol rasite negyvą pikselį arba kol nebus rasta negyvų pikselių."},
    {"Red",@"Raudonos"},
    {"TapScreenToCompleteTest",@"Paspauskite mygtuką, jei norite pereiti į kitą ekraną."},
    {"thenSelectYesNo",@"Jei dabartiniame bandymo ekrane pasirodo negyvų pikselių, pasirinkite „Ne“."},
    {"ToolName",@"Ekrano testas"},
    {"White",@"Baltos"},
    {"No", "Ne" },
    {"Yes", "Taip" },
    {"VerifyBlack", "Ar *visi* pikseliai buvo juodi?" },
    {"VerifyBlue", "Ar *visi* pikseliai buvo mėlyni?" },
    {"VerifyGreen", "Ar *visi* pikseliai buvo žali?" },
    {"VerifyRed", "Ar *visi* pikseliai buvo raudoni?" },
    {"VerifyWhite", "Ar *visi* pikseliai buvo balti?" },
    {"WereAllPixelsBlack", "Ar visi pikseliai buvo juodi?" },
    {"WereAllPixelsBlue", "Ar visi pikseliai buvo mėlyni?" },
    {"WereAllPixelsGreen", "Ar visi pikseliai buvo žali?" },
    {"WereAllPixelsRed", "Ar visi pikseliai buvo raudoni?" },
    {"WereAllPixelsWhite", "Ar visi pikseliai buvo balti?" },
    {"InstructionsGeneric", "Galite atlikti vizualinį ekrano patikrinimą, kad nustatytumėte, ar yra negyvų arba užstrigusių pikselių." },
    {"AdditionalSupport", "Jei reikia papildomos pagalbos, kreipkitės į Contoso klientų aptarnavimo tarnybą arba į vietinį Contoso kompiuterių techninės pagalbos paslaugų atstovą." },
    {"ContactLocalWarrantySupport", "Jei pikseliai negyvi arba užstrigę, susisiekite su vietine garantinio aptarnavimo tarnyba." },
    {"CountriesHaveSpecificPixelPolicy", "Tam tikros šalys taiko specifines pikselių taisykles. Kilus abejonių, susisiekite su Contoso vietiniu klientų aptarnavimo atstovu." },
    {"Cancel", "Atšaukti" },
    {"Next", "Kitas" }

    }

},
{"hebrew",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"שחור"},
    {"Blue",@"כחול"},
    {"Description",@"מחפש קיום של פיקסלים מתים/תקועים על הצג"},
    {"Green",@"ירוק"},
    {"Instructions",@"אנא בדוק את הצג עבור פיקסלים מתים על ידי מילוי מסך צג בגוון צבע בודד ואתחול מבדחן עד שמאותרים פיקסל מת או לא נותרו פיקסלים מתים."},
    {"Red",@"אדום"},
    {"TapScreenToCompleteTest",@"יש ללחוץ כדי להתקדם למסך הבא."},
    {"thenSelectYesNo",@"אם פיקסל מת מאופיין על צבע או מסך בדיקה נוכחיים, יש לבחור 'לא'."},
    {"ToolName",@"בדיקת תצוגה"},
    {"White",@"לבן"},
    {"No", "לא" },
    {"Yes", "כן" },
    {"VerifyBlack", "האם היו *כל* הפיקסלים שחורים?" },
    {"VerifyBlue", "האם היו *כל* הפיקסלים כחולים?" },
    {"VerifyGreen", "האם היו *כל* הפיקסלים ירוקים?" },
    {"VerifyRed", "האם היו *כל* הפיקסלים אדומים?" },
    {"VerifyWhite", "האם היו *כל* הפיקסלים לבנים?" },
    {"WereAllPixelsBlack", "האם היו כל הפיקסלים שחורים?" },
    {"WereAllPixelsBlue", "האם היו כל הפיקסלים כחולים?" },
    {"WereAllPixelsGreen", "האם היו כל הפיקסלים ירוקים?" },
    {"WereAllPixelsRed", "האם היו כל הפיקסלים אדומים?" },
    {"WereAllPixelsWhite", "האם היו כל הפיקסלים לבנים?" },
    {"InstructionsGeneric", "באפשרותך לבצע בדיקה חזותית של הצג ולדעת אם יש פיקסלים מתים או תקועים." },
    {"AdditionalSupport", "לתמיכה נוספת, יש לפנות לתמיכת הלקוחות של Contoso או לנציג תמיכה טכנית למחשבים בקרבת מקום." },
    {"ContactLocalWarrantySupport", "אם יש פיקסלים מתים או תקועים, יש לפנות למרכז תמיכה מקומית בהתחייבות." },
    {"CountriesHaveSpecificPixelPolicy", "לאזורים מסוימים יש מדיניות משלהם לגבי פיקסלים. אם אינך יודע להיכן לפנות, עליך לפנות לנציג תמיכה מקומן של Contoso." },
    {"Cancel", "ביטול" },
    {"Next", "הבא" }

    }

},
{"greek",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Μαύρο"},
    {"Blue",@"Μπλε"},
    {"Description",@"Αναζητά ανενεργά/κολλημένα εικονοστοιχεία στην οθόνη"},
    {"Green",@"Πράσινο"},
    {"Instructions",@"Ελέγξτε προσεκτικά την οθόνη για ανενεργά εικονοστοιχεία συμπληρώνοντας την οθόνη με κάθε μονόχρωμο και επανεκκινώντας τη δοκιμή μέχρι να βρείτε ένα ανενεργό εικονοστοιχείο ή να μην υπάρχουν άλλα ανενεργά εικονοστοιχεία."},
    {"Red",@"Κόκκινο"},
    {"TapScreenToCompleteTest",@"Κάντε κλικ για να προχωρήσετε στην επόμενη οθόνη."},
    {"thenSelectYesNo",@"Επιλέξτε Όχι εάν εμφανιστεί ανενεργό εικονοστοιχείο για το τρέχον χρώμα ή οθόνη δοκιμής."},
    {"ToolName",@"Δοκιμή οθόνης"},
    {"White",@"Λευκό"},
    {"No", "Όχι" },
    {"Yes", "Ναι" },
    {"VerifyBlack", "Ήταν όλα τα εικονοστοιχεία μαύρα;" },
    {"VerifyBlue", "Ήταν όλα τα εικονοστοιχεία μπλε;" },
    {"VerifyGreen", "Ήταν όλα τα εικονοστοιχεία πράσινα;" },
    {"VerifyRed", "Ήταν όλα τα εικονοστοιχεία κόκκινα;" },
    {"VerifyWhite", "Ήταν όλα τα εικονοστοιχεία άσπρα;" },
    {"WereAllPixelsBlack", "Ήταν όλα τα pixel μαύρα;" },
    {"WereAllPixelsBlue", "Ήταν όλα τα pixel μπλε;" },
    {"WereAllPixelsGreen", "Ήταν όλα τα pixel πράσινα;" },
    {"WereAllPixelsRed", "Ήταν όλα τα pixel κόκκινα;" },
    {"WereAllPixelsWhite", "Ήταν όλα τα pixel λευκά;" },
    {"InstructionsGeneric", "Μπορείτε να εκτελέσετε οπτικό έλεγχο της οθόνης για να καθορίσετε εάν υπάρχουν ανενεργά ή κολλημένα pixel." },
    {"AdditionalSupport", "Για περαιτέρω υποστήριξη, επικοινωνήστε με την υπηρεσία υποστήριξης πελατών Contoso ή με τον τοπικό τεχνικό αντιπρόσωπο υποστήριξης υπολογιστών." },
    {"ContactLocalWarrantySupport", "Επικοινωνήστε με την υπηρεσία τοπικής υποστήριξης περιορισμένης εγγύησης εάν τα pixel είναι ανενεργά ή κολλημένα." },
    {"CountriesHaveSpecificPixelPolicy", "Ορισμένες χώρες διαθέτουν πολιτικές pixel συγκεκριμένες για τη χώρα τους' Σε περίπτωση αμφιβολίας, επικοινωνήστε με τον τοπικό αντιπρόσωπο υποστήριξης πελατών της Contoso." },
    {"Cancel", "Άκυρο" },
    {"Next", "Επόμενο" }

    }

},
{"arabic",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"أسود"},
    {"Blue",@"أزرق"},
    {"Description",@"يبحث عن بكسلات الشاشة العالقة أو المعطلة"},
    {"Green",@"أخضر"},
    {"Instructions",@"الرجاء التحقق من الشاشة لأي بكسل معطل عن طريق ملء الشاشة بحد أقصى الألوان الصلبة وإعادة بدء الاختبار حتى يتم العثور على بكسل معطل أو لم يتبق أي بكسل معطل."},
    {"Red",@"أحمر"},
    {"TapScreenToCompleteTest",@"النقر للتقدم إلى الشاشة التالية."},
    {"thenSelectYesNo",@"اختر لا إذا ظهر بكسل معطل على الشاشة المختبرة أو الشاشة الحالية."},
    {"ToolName",@"اختبار الشاشة"},
    {"White",@"أبيض"},
    {"No", "لا" },
    {"Yes", "نعم" },
    {"VerifyBlack", "هل كانت *جميع* وحدات بكسل سوداء؟" },
    {"VerifyBlue", "هل كانت *جميع* البكسلات زرقاء؟" },
    {"VerifyGreen", "هل كانت *جميع* البكسلات خضراء؟" },
    {"VerifyRed", "هل كانت *جميع* البكسلات باللون الأحمر؟" },
    {"VerifyWhite", "هل كانت *جميع* البكسلات باللون الأبيض؟" },
    {"WereAllPixelsBlack", "هل كانت جميع وحدات بكسل سوداء؟" },
    {"WereAllPixelsBlue", "هل كانت جميع وحدات البكسل زرقاء؟" },
    {"WereAllPixelsGreen", "هل كانت جميع وحدات البكسل خضراء؟" },
    {"WereAllPixelsRed", "هل كانت جميع وحدات البكسل باللون الأحمر؟" },
    {"WereAllPixelsWhite", "هل كانت جميع وحدات البكسل باللون الأبيض؟" },
    {"InstructionsGeneric", "يمكنك أداء فحص بصري على شاشة لتحديد إذا كانت هناك أي بكسل ميتة أو عالقة." },
    {"AdditionalSupport", "للحصول على مزيد من الدعم، اتصل بالعناية بالعملاء من Contoso أو ممثل دعم تكنولوجيا الحاسب المحلي." },
    {"ContactLocalWarrantySupport", "اتصل بدعم الضمان المحلي إذا كانت البكسلات ميتة أو عالقة" },
    {"CountriesHaveSpecificPixelPolicy", "تملك بعض البلدان سياسات بكسل خاصة بها. إذا كنت في شك، اتصل بممثل دعم العملاء المحلي لشركة Contoso." },
    {"Cancel", "إلغاء" },
    {"Next", "التالي" }

    }

},
{"slovenian",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Crno"},
    {"Blue",@"Modro"},
    {"Description",@"Išče mrtve/zataknjene pike po zaslonu"},
    {"Green",@"Zeleno"},
    {"Instructions",@"Podrobno preglejte zaslon, ali je na njem morda mrtva ali zataknjena pika. To lahko storite tako, da zaslon zaporedoma obarvate posameznimi barvami ali ponovite preizkus, dokler ne najdete mrtve pike ali pa, dokler na zaslonu ne opazite, da mrtve pike ni več."},
    {"Red",@"Rdeče"},
    {"TapScreenToCompleteTest",@"Kliknite in pojdite na naslednji zaslon."},
    {"thenSelectYesNo",@"Če se na pregledanem/trenutnem zaslonu pojavi mrtva pika, izberite »Ne«."},
    {"ToolName",@"Preizkus zaslona"},
    {"White",@"Belo"},
    {"No", "Ne" },
    {"Yes", "Da" },
    {"VerifyBlack", "Ali je bilo s črno obarvano *vsako* piko?" },
    {"VerifyBlue", "Ali je bilo z modro obarvano *vsako* piko?" },
    {"VerifyGreen", "Ali je bilo z zeleno obarvano *vsako* piko?" },
    {"VerifyRed", "Ali je bilo z rdeče obarvano *vsako* piko?" },
    {"VerifyWhite", "Ali je bilo z belo obarvano *vsako* piko?" },
    {"WereAllPixelsBlack", "Ali je bilo s črno obarvano vsako piko?" },
    {"WereAllPixelsBlue", "Ali je bilo z modro obarvano vsako piko?" },
    {"WereAllPixelsGreen", "Ali je bilo z zeleno obarvano vsako piko?" },
    {"WereAllPixelsRed", "Ali je bilo z rdeče obarvano vsako piko?" },
    {"WereAllPixelsWhite", "Ali je bilo z belo obarvano vsako piko?" },
    {"InstructionsGeneric", "Z lastnim očesom lahko preverite, ali sta mrtva in zataknjena pika morda na zaslonu." },
    {"AdditionalSupport", "Če potrebujete dodatno podporo, pokličite tehnično podporo računalnika ali oddelek za uporabnike Contoso." },
    {"ContactLocalWarrantySupport", "Če na zaslonu opazite mrtvo ali zataknjeno pičko, pokličite pooblaščen servis." },
    {"CountriesHaveSpecificPixelPolicy", "S piko mrtve in zataknjene pike so v nekaterih regijah in državah povezana posebna pravila. Če niste prepričani, pokličite oddelek za pomoč strankam v državi, kjer ste kupili računalnik." },
    {"Cancel", "Prekliči" },
    {"Next", "Naprej" }

    }

},
{"vietnamese",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"Màu Đen"},
    {"Blue",@"Màu Xanh Dương"},
    {"Description",@"Kiểm tra màn hình để xác định các điểm ảnh bị chết/kẹt"},
    {"Green",@"Màu Xanh Lục"},
    {"Instructions",@"Vui lòng kiểm tra thủ công trên màn hình để xác định điểm ảnh nào bị chết hoặc bị kẹt cách lấp kín màn hình với từng màu sáng, bắt đầu kiểm tra lại cho đến khi phát hiện được điểm ảnh bị chết hoặc không phát hiện điểm ảnh bị chết nào."},
    {"Red",@"Màu Đỏ"},
    {"TapScreenToCompleteTest",@"Nhấn nút để tiến đến cửa sổ tiếp theo."},
    {"thenSelectYesNo",@"Chọn 'NGO' nếu phát hiện điểm ảnh bị chết cho màn hình hoặc màu hiện tại đang được kiểm tra."},
    {"ToolName",@"Màn Hình Kiểm Tra"},
    {"White",@"Màu Trắng"},
    {"No", "Không" },
    {"Yes", "Có" },
    {"VerifyBlack", "Có phải *tất cả* điểm ảnh được hiển thị màu đen?" },
    {"VerifyBlue", "Có phải *tất cả* điểm ảnh được hiển thị màu xanh? "},
    {"VerifyGreen", "Có phải *tất cả* điểm ảnh được hiển thị màu xanh lá cây? "},
    {"VerifyRed", "Có phải *tất cả* điểm ảnh được hiển thị màu đỏ?" },
    {"VerifyWhite", "Có phải *tất cả* điểm ảnh được hiển thị màu trắng sáng?" },
    {"WereAllPixelsBlack", "Có phải mỗi điểm ảnh được hiển thị màu đen?" },
    {"WereAllPixelsBlue", "Có phải mỗi điểm ảnh được hiển thị màu xanh"},
    {"WereAllPixelsGreen", "Có phải mỗi điểm ảnh được hiển thị màu xanh lá cây?"},
    {"WereAllPixelsRed", "Có phải mỗi điểm ảnh được hiển thị màu đỏ?" },
    {"WereAllPixelsWhite", "Có phải mỗi điểm ảnh được hiển thị màu trắng sáng?" },
    {"InstructionsGeneric", "Bạn có thể kiểm tra thủ công trên màn hình để xác định xem có điểm ảnh bị chết hoặc bị kẹt hay không." },
    {"AdditionalSupport", "Để được hỗ trợ thêm, hãy liên hệ Bộ Phận Chăm Sóc Khách Hàng của Contoso hoặc đại diện Hỗ Trợ kỹ Thuật Của Máy Vi Tính tại khu vực của bạn." },
    {"ContactLocalWarrantySupport", "Liên hệ với Bộ Phận Hỗ Trợ Bảo Hành tại khu vực của bạn nếu các điểm ảnh bị chết hoặc bị kẹt." },
    {"CountriesHaveSpecificPixelPolicy", "Một số quốc gia có chính sách điểm ảnh theo từng quốc gia. Nếu nghi ngờ, vui lòng liên hệ đại diện Chăm Sóc Khách Hàng của Contoso tại khu vực của bạn." },
    {"Cancel", "Hủy" },
    {"Next", "Tiếp Tục" }

    }

},
{"bulgarian ",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"черен"},
    {"Blue",@"син"},
    {"Description",@"Търси мъртви/заклещени пиксели на дисплея"},
    {"Green",@"зелен"},
    {"Instructions",@"Моля, проверете дисплея за мъртви пиксели, като изпълвате дисплея с всеки един от основните цветове, и стартирайте отново теста, докато не откриете мъртъв пиксел, или не останат повече мъртви пиксели."},
    {"Red",@"червен"},
    {"TapScreenToCompleteTest",@"Натиснете бутона, за да преминете към следващия екран."},
    {"thenSelectYesNo",@"Изберете „Не“, ако в текущия тестови екран има мъртъв пиксел."},
    {"ToolName",@"Тест за дисплея"},
    {"White",@"бял"},
    {"No", "Не" },
    {"Yes", "Да" },
    {"VerifyBlack", "Всичките пиксели черни ли бяха?" },
    {"VerifyBlue", "Всичките пиксели сини ли бяха?" },
    {"VerifyGreen", "Всичките пиксели зелени ли бяха?" },
    {"VerifyRed", "Всичките пиксели червени ли бяха?" },
    {"VerifyWhite", "Всичките пиксели бяли ли бяха?" },
    {"WereAllPixelsBlack", "Всичките пиксели черни ли бяха?" },
    {"WereAllPixelsBlue", "Всичките пиксели сини ли бяха?" },
    {"WereAllPixelsGreen", "Всичките пиксели зелени ли бяха?" },
    {"WereAllPixelsRed", "Всичките пиксели червени ли бяха?" },
    {"WereAllPixelsWhite", "Всичките пиксели бели ли бяха?" },
    {"InstructionsGeneric", "Можете да изполвате проверка, за да определите дали има мъртви или заклещени пиксели." },
    {"AdditionalSupport", "За допълнителна поддръжка, се свържете с отдела за обслужване на клиенти на Contoso или с вашия местен представител от отдела за техническа поддръжка." },
    {"ContactLocalWarrantySupport", "Ако има мъртви или задръстени пиксели, се свържете със службата за гаранционна поддръжка." },
    {"CountriesHaveSpecificPixelPolicy", "Определени държави имат специфични правила за пиксели. При съмнения, се свържете с местния представител на Contoso за поддръжка на клиента." },
    {"Cancel", "Отказ" },
    {"Next", "По-нататък" }

    }

},
{"malay",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"hitam"},
    {"Blue",@"biru"},
    {"Description",@"Mencari pixel yang rosak / tersekat pada paparan"},
    {"Green",@"hijau"},
    {"Instructions",@"Sila periksa paparan pixel yang rosak atau tersekat dengan mengisi paparan dengan setiap satu warna daripada kesemua warna dan mulakan semula ujian sehingga ia bertemu pixel yang rosak atau tiada lagi pixel yang rosak."},
    {"Red",@"merah"},
    {"TapScreenToCompleteTest",@"Klik butang untuk beralih ke skrin seterusnya."},
    {"thenSelectYesNo",@"Pilih Tidak jika pixel yang rosak memaparkan pada skrin ujian atau pada paparan semasa."},
    {"ToolName",@"Ujian Paparan"},
    {"White",@"putih"},
    {"No", "Tidak" },
    {"Yes", "Ya" },
    {"VerifyBlack", "Adakah *kesemua* pixel berwarna hitam?" },
    {"VerifyBlue", "Adakah *kesemua* pix berwarna merah?" },
    {"VerifyGreen", "Adakah *kesemua* pixel berwarna hijau?" },
    {"VerifyRed", "Adakah *kesemua* pixel berwarna merah?" },
    {"VerifyWhite", "Adakah *kesemua* pixel berwarna putih?" },
    {"WereAllPixelsBlack", "Adakah semua pixel berwarna hitam?" },
    {"WereAllPixelsBlue", "Adakah semua pixel berwarna biru?" },
    {"WereAllPixelsGreen", "Adakah semua pixel berwarna hijau?" },
    {"WereAllPixelsRed", "Adakah semua pixel berwarna merah?" },
    {"WereAllPixelsWhite", "Adakah semua pixel berwarna putih?" },
    {"InstructionsGeneric", "Anda boleh lakukan pemeriksaan visual pada paparan untuk mengenal pasti sama ada terdapat pixel yang rosak atau pixel yang tersekat." },
    {"AdditionalSupport", "Untuk sokongan tambahan, sila hubungi Bahagian Khidmat Pelanggan Contoso atau wakil Sokongan Teknikal Komputer tempatan." },
    {"ContactLocalWarrantySupport", "Hubungi Sokongan Waranti Tempatan jika Pixel Rosak atau Tersekat." },
    {"CountriesHaveSpecificPixelPolicy", "Sesetengah negara mempunyai dasar pixel yang khusus untuk negara berkenaan. Jika ragu-ragu, hubungi Wakil Sokongan Pelanggan Contoso tempatan anda." },
    {"Cancel", "Batal" },
    {"Next", "Seterusnya" }

    }

},
{"kazakh",
new System.Collections.Generic.Dictionary<string, string>()
    {{"Black",@"қара"},
    {"Blue",@"көк"},
    {"Description",@"Дисплейден өлі немесе тас болып қалған пикселдерді іздейді"},
    {"Green",@"жасыл"},
    {"Instructions",@"Дисплейді дара түстермен толтыру арқылы өлі пиксельдердің болуын тексеріп, өлі пиксельді таппағанша немесе одан әрі өлі пиксельдер қалмағанша тестті қайта іске қосыңыз."},
    {"Red",@"қызыл"},
    {"TapScreenToCompleteTest",@"Келесі экранға өту үшін басыңыз."},
    {"thenSelectYesNo",@"Бұл ағымдағы сынақ экранында өлі пиксель көрінсе, «Жоқ» дегенді таңдаңыз."},
    {"ToolName",@"Дисплейді тексеру"},
    {"White",@"ақ"},
    {"No", "Жоқ" },
    {"Yes", "Иә" },
    {"VerifyBlack", "Барлық пиксельдер қара болды ма?" },
    {"VerifyBlue", "Барлық пиксельдер көк болды ма?" },
    {"VerifyGreen", "Барлық пиксельдер жасыл болды ма?" },
    {"VerifyRed", "Барлық пиксельдер қызыл болды ма?" },
    {"VerifyWhite", "Барлық пиксельдер ақ болды ма?" },
    {"WereAllPixelsBlack", "Барлық пиксельдер қара болды ма?" },
    {"WereAllPixelsBlue", "Барлық пиксельдер көк болды ма?" },
    {"WereAllPixelsGreen", "Барлық пиксельдер жасыл болды ма?" },
    {"WereAllPixelsRed", "Барлық пиксельдер қызыл болды ма?" },
    {"WereAllPixelsWhite", "Барлық пиксельдер ақ болды ма?" },
    {"InstructionsGeneric", "Дисплейде өлі немесе тас болып қалған пиксельдер бар-жоғын анықтау үшін визуалды тексере аласыз." },
    {"AdditionalSupport", "Қосымша қолдау алу үшін, Contoso тұтынушыларға қызмет көрсету орталығымен немесе жергілікті Компьютер Техникалық қолдау өкілімен хабарласыңыз." },
    {"ContactLocalWarrantySupport", "Егер пиксельдер сынған немесе тас болып қалған болса, жергілікті Кепілдік қолдау орталығына хабарласыңыз." },
    {"CountriesHaveSpecificPixelPolicy", "Кейбір елдерде пиксельдер туралы өзіндік саясаттары бар. Сізде күмән болған жағдайда өз елдеріңізде қызмет көрсету бағыттары бойынша Contoso өкілдеріне хабарласыңыз." },
    {"Cancel", "Бас тарту" },
    {"Next", "Келесі" }

    }

},
    };

        /// <summary>
        /// Follows the given context, whose Language picks the table on each property read. The
        /// context is stored without a null check, so a null one fails on the first property read.
        /// </summary>
        public LocalizedContent(ILocalizeContext localize)
        {
            // Held for the object's lifetime; changes to the context's Language show up in later
            // reads.
            Localize = localize;
        }
        /// <summary>
        /// Uses the private default context, which always reports "english".
        /// </summary>
        public LocalizedContent()
        {
            // The default context has no language switching, so an object built this way always
            // reads the english table.
            Localize = new DefaultLocalizeContext();
        }
        /// <summary>
        /// Each property reads Localize.Language on every call and indexes content with it; an
        /// unknown language name throws KeyNotFoundException.
        /// </summary>
        public string Black => content[Localize.Language]["Black"];
        public string Blue => content[Localize.Language]["Blue"];
        public string Description => content[Localize.Language]["Description"];
        public string Green => content[Localize.Language]["Green"];
        public string Instructions => content[Localize.Language]["Instructions"];
        public string Red => content[Localize.Language]["Red"];
        public string TapScreenToCompleteTest => content[Localize.Language]["TapScreenToCompleteTest"];
        /// <summary>
        /// The name starts with a lowercase letter, but GetLocalizedString matches names without
        /// regard to case, so a key such as "ThenSelectYesNo" still finds this property.
        /// </summary>
        public string thenSelectYesNo => content[Localize.Language]["thenSelectYesNo"];
        public string ToolName => content[Localize.Language]["ToolName"];
        public string White => content[Localize.Language]["White"];
        public string No => content[Localize.Language]["No"];
        public string Yes => content[Localize.Language]["Yes"];
        /// <summary>
        /// The Verify* properties are the texts reached through PromptsBeforeTest and sent as
        /// promptbeforetest with each color.
        /// </summary>
        public string VerifyBlack => content[Localize.Language]["VerifyBlack"];
        public string VerifyBlue => content[Localize.Language]["VerifyBlue"];
        public string VerifyGreen => content[Localize.Language]["VerifyGreen"];
        public string VerifyRed => content[Localize.Language]["VerifyRed"];
        public string VerifyWhite => content[Localize.Language]["VerifyWhite"];
        /// <summary>
        /// The WereAllPixels* properties are the texts reached through PromptsAfterTest and sent as
        /// promptaftertest with each color.
        /// </summary>
        public string WereAllPixelsBlack => content[Localize.Language]["WereAllPixelsBlack"];
        public string WereAllPixelsBlue => content[Localize.Language]["WereAllPixelsBlue"];
        public string WereAllPixelsGreen => content[Localize.Language]["WereAllPixelsGreen"];
        public string WereAllPixelsRed => content[Localize.Language]["WereAllPixelsRed"];
        public string WereAllPixelsWhite => content[Localize.Language]["WereAllPixelsWhite"];

        /// <summary>
        /// Not named in the prompt arrays; these texts are reachable only by passing their names to
        /// GetLocalizedString or GetInvariantString.
        /// </summary>
        public string InstructionsGeneric => content[Localize.Language]["InstructionsGeneric"];
        public string AdditionalSupport => content[Localize.Language]["AdditionalSupport"];
        public string ContactLocalWarrantySupport => content[Localize.Language]["ContactLocalWarrantySupport"];
        public string CountriesHaveSpecificPixelPolicy => content[Localize.Language]["CountriesHaveSpecificPixelPolicy"];

        /// <summary>
        /// Label text, reached by name like any other property.
        /// </summary>
        public string Cancel => content[Localize.Language]["Cancel"];

        public string Next => content[Localize.Language]["Next"];

        /// <summary>
        /// Fallback context used by the parameterless constructor; it fixes the language to english
        /// and the layout to left-to-right.
        /// </summary>
        private class DefaultLocalizeContext : ILocalizeContext
        {
            /// <summary>
            /// Always false, matching the english table it selects.
            /// </summary>
            public bool IsRTL => false;

            /// <summary>
            /// The getter always returns "english", so every lookup through this context uses the
            /// english table.
            /// </summary>
            public string Language { get => "english"; set { this.Language = value; } }
            /// <summary>
            /// Both accessors are empty, so handlers added here are discarded and no language
            /// change is ever raised.
            /// </summary>
            event PropertyChangedEventHandler ILocalizeContext.LanguageChanged { add { } remove { } }
        }
    }
}
