/*
 * Runs a timed pointer test inside a tool framework and supplies its user-facing text for many
 * language codes. The test class starts a countdown through its timer base class. It pushes the
 * remaining seconds and a formatted countdown message into a view model that the UI reads. A run
 * ends when a pass, fail or cancel outcome is written into a shared result-metadata object and the
 * framework context is then asked to stop the tool. Text comes from a nested content class that
 * holds one string table per language code and resolves each property on every read through a
 * localization context's current language. Two lazily built instances of that class serve the
 * invariant and localized lookups, which the string-by-key overrides reach by reflection, and
 * static helpers map a culture's names onto a supported language code through the
 * SupportedLanguages table.
 */
using System.Globalization;
using System.Reflection;
using App.Text;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Test type created with a GUID provider. One instance owns its view model, its result
    /// metadata and its two lazily created content objects. The timer callbacks write into the view
    /// model, while FinishTest and CancelTest end the run by setting metadata flags and then
    /// calling the framework context.
    /// </summary>
    public class BlazorPointerTest : TimerTestBase
    {
        /// <summary>
        /// Value returned by Id, fixed at construction from the GUID provider and the runtime type
        /// name. It is readonly, so it stays the same for the life of the instance.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// Backing field for Invariant. It stays null until that property is first read, then holds
        /// a content object pinned to the default language table.
        /// </summary>
        private LocalizedContent? invariant;
        /// <summary>
        /// Backing field for Localized. It is null until first read, then holds a content object
        /// bound to the inherited localization context, so its text follows whatever language that
        /// context reports at the moment of each read.
        /// </summary>
        private LocalizedContent? localized;
        /// <summary>
        /// Process-wide cache for the parameterless GetLanguage. Because the field is static, all
        /// instances share it. It is filled from the current culture the first time that method
        /// runs while the field is still null or empty, and it is reused unchanged after that.
        /// </summary>
        private static string? defaultLanguage = null;
        /// <summary>
        /// View-model state shared with the UI. The constructor creates it, StartTimer sets its
        /// timeout and timer visibility, and OnTimerTick keeps its countdown and timer text
        /// current. The setter is private, so outside code can change the object's members but
        /// cannot swap in another object.
        /// </summary>
        public PointerViewModel ViewModel { get; private set; }

        /// <summary>
        /// Maps lookup keys to pairs. GetLanguage compares the keys against a lowercase culture
        /// English name, a full culture name and a two-letter language code. A pair's Value is a
        /// key of LocalizedContent's content table, and its Key is what GetTwoLetterISOLanguageName
        /// returns. Some entries reuse another entry's pair: the GetString251 and GetString252 keys
        /// carry the GetString249 pair, so all three resolve to the same table. Because the
        /// collection initializer calls Add, two calls that return equal strings would throw while
        /// the type initializes. The field is readonly, but the dictionary it refers to is public
        /// and mutable.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            {StringTable.GetString203(), new KeyValuePair<string, string>(StringTable.GetString203(), StringTable.GetString204()) },
            {StringTable.GetString205(), new KeyValuePair<string, string>(StringTable.GetString205(), StringTable.GetString206()) },
            {StringTable.GetString207(), new KeyValuePair<string, string>(StringTable.GetString207(), StringTable.GetString208()) },
            {StringTable.GetString209(), new KeyValuePair<string, string>(StringTable.GetString209(), StringTable.GetString210()) },
            {StringTable.GetString211(), new KeyValuePair<string, string>(StringTable.GetString211(), StringTable.GetString212()) },
            {StringTable.GetString213(), new KeyValuePair<string, string>(StringTable.GetString213(), StringTable.GetString214()) },
            {StringTable.GetString201(), new KeyValuePair<string, string>(StringTable.GetString201(), StringTable.GetString215()) },
            {StringTable.GetString216(), new KeyValuePair<string, string>(StringTable.GetString216(), StringTable.GetString217()) },
            {StringTable.GetString218(), new KeyValuePair<string, string>(StringTable.GetString218(), StringTable.GetString219()) },
            {StringTable.GetString220(), new KeyValuePair<string, string>(StringTable.GetString220(), StringTable.GetString221()) },
            {StringTable.GetString222(), new KeyValuePair<string, string>(StringTable.GetString222(), StringTable.GetString223()) },
            {StringTable.GetString224(), new KeyValuePair<string, string>(StringTable.GetString224(), StringTable.GetString225()) },
            {StringTable.GetString226(), new KeyValuePair<string, string>(StringTable.GetString226(), StringTable.GetString227()) },
            {StringTable.GetString228(), new KeyValuePair<string, string>(StringTable.GetString228(), StringTable.GetString229()) },
            {StringTable.GetString230(), new KeyValuePair<string, string>(StringTable.GetString230(), StringTable.GetString231()) },
            {StringTable.GetString232(), new KeyValuePair<string, string>(StringTable.GetString232(), StringTable.GetString233()) },
            {StringTable.GetString234(), new KeyValuePair<string, string>(StringTable.GetString234(), StringTable.GetString235()) },
            {StringTable.GetString140(), new KeyValuePair<string, string>(StringTable.GetString140(), StringTable.GetString236()) },
            {StringTable.GetString237(), new KeyValuePair<string, string>(StringTable.GetString237(), StringTable.GetString238()) },
            {StringTable.GetString239(), new KeyValuePair<string, string>(StringTable.GetString239(), StringTable.GetString240()) },
            {StringTable.GetString241(), new KeyValuePair<string, string>(StringTable.GetString241(), StringTable.GetString242()) },
            {StringTable.GetString243(), new KeyValuePair<string, string>(StringTable.GetString243(), StringTable.GetString244()) },
            {StringTable.GetString245(), new KeyValuePair<string, string>(StringTable.GetString245(), StringTable.GetString246()) },
            {StringTable.GetString247(), new KeyValuePair<string, string>(StringTable.GetString247(), StringTable.GetString248()) },
            {StringTable.GetString249(), new KeyValuePair<string, string>(StringTable.GetString249(), StringTable.GetString250()) },
            {StringTable.GetString251(), new KeyValuePair<string, string>(StringTable.GetString249(), StringTable.GetString250()) },
            {StringTable.GetString252(), new KeyValuePair<string, string>(StringTable.GetString249(), StringTable.GetString250()) },
            {StringTable.GetString253(), new KeyValuePair<string, string>(StringTable.GetString253(), StringTable.GetString254()) },
            {StringTable.GetString255(), new KeyValuePair<string, string>(StringTable.GetString255(), StringTable.GetString256()) },
            {StringTable.GetString257(), new KeyValuePair<string, string>(StringTable.GetString257(), StringTable.GetString258()) },
            {StringTable.GetString259(), new KeyValuePair<string, string>(StringTable.GetString259(), StringTable.GetString260()) },
            {StringTable.GetString261(), new KeyValuePair<string, string>(StringTable.GetString261(), StringTable.GetString262()) },
            {StringTable.GetString263(), new KeyValuePair<string, string>(StringTable.GetString263(), StringTable.GetString264()) },
            {StringTable.GetString265(), new KeyValuePair<string, string>(StringTable.GetString265(), StringTable.GetString266()) },
            {StringTable.GetString267(), new KeyValuePair<string, string>(StringTable.GetString267(), StringTable.GetString268()) },
            {StringTable.GetString269(), new KeyValuePair<string, string>(StringTable.GetString269(), StringTable.GetString270()) },
            {StringTable.GetString271(), new KeyValuePair<string, string>(StringTable.GetString271(), StringTable.GetString272()) },
            {StringTable.GetString273(), new KeyValuePair<string, string>(StringTable.GetString273(), StringTable.GetString274()) },
            {StringTable.GetString275(), new KeyValuePair<string, string>(StringTable.GetString275(), StringTable.GetString276()) },
            {StringTable.GetString277(), new KeyValuePair<string, string>(StringTable.GetString277(), StringTable.GetString278()) },
            {StringTable.GetString279(), new KeyValuePair<string, string>(StringTable.GetString277(), StringTable.GetString278()) },
            {StringTable.GetString280(), new KeyValuePair<string, string>(StringTable.GetString277(), StringTable.GetString278()) },
            {StringTable.GetString281(), new KeyValuePair<string, string>(StringTable.GetString277(), StringTable.GetString278()) },
            {StringTable.GetString282(), new KeyValuePair<string, string>(StringTable.GetString277(), StringTable.GetString278()) },
            {StringTable.GetString283(), new KeyValuePair<string, string>(StringTable.GetString283(), StringTable.GetString284()) },
            {StringTable.GetString285(), new KeyValuePair<string, string>(StringTable.GetString283(), StringTable.GetString284()) },
            {StringTable.GetString286(), new KeyValuePair<string, string>(StringTable.GetString283(), StringTable.GetString284()) },
            {StringTable.GetString287(), new KeyValuePair<string, string>(StringTable.GetString283(), StringTable.GetString284()) },
            {StringTable.GetString288(), new KeyValuePair<string, string>(StringTable.GetString288(), StringTable.GetString289()) }
        };

        /// <summary>
        /// Runs the base constructor first, then creates the view model and derives the id.
        /// GetType() returns the runtime type, so a subclass asks the GUID provider for its own
        /// type name, not this class's name, and gets whatever GUID is registered for that name.
        /// </summary>
        public BlazorPointerTest(IToolGuids guids) : base()
        {
            // Created here, before any timer can be started, because StartTimer and OnTimerTick
            // write into it without checking for null.
            ViewModel = new PointerViewModel();
            // The provider is queried by the runtime type name, and whatever it returns becomes
            // the permanent Id of this instance.
            id = guids.GetGuid(GetType().Name);
        }

        /// <summary>
        /// Reports success unconditionally; no preparation work is done before the test runs.
        /// </summary>
        public override bool ExPreInstall()
        {
            return true;
        }

        /// <summary>
        /// Constant flag telling the framework that this test offers a troubleshooting UI.
        /// </summary>
        public override bool HasTroubleshootingUI => true;

        /// <summary>
        /// Returns the GUID computed once in the constructor, so repeated reads give the same
        /// value.
        /// </summary>
        public override Guid Id => id;

        /// <summary>
        /// Starts the countdown for a run of the given length. The view model is updated before the
        /// base timer starts, so the UI already shows the full number of seconds and the timer area
        /// before the first tick arrives. Example: StartTimer(30) sets TestTimeoutSec to 30 and
        /// ShowTimer to true. The base timer is then handed OnTimerTick as its per-tick callback
        /// and TimeoutReached as its expiry callback.
        /// </summary>
        public void StartTimer(int seconds)
        {
            // Seeds the numeric countdown with the full duration. OnTimerTick overwrites this
            // value with the count passed on each tick.
            ViewModel.TestTimeoutSec = seconds;
            // Makes the timer visible in the view model. Nothing in this class sets it back to
            // false.
            ViewModel.ShowTimer = true;
            // Calls the base-class overload that takes the duration plus the expiry and tick
            // callbacks. This one-argument method is a different overload, so the call does not
            // recurse.
            StartTimer(seconds, TimeoutReached, OnTimerTick);
        }

        /// <summary>
        /// Ends the run with a verdict. The outcome is logged and stored in the result metadata
        /// before the framework is told to stop, so the stored result is already in place when the
        /// framework reacts. A passing run ends through CancelTool and a failing one through
        /// AbortTool. If FrameworkContext is null, the flag is still set but no stop request is
        /// made.
        /// </summary>
        public void FinishTest(bool passed)
        {
            // The log line names the verdict, so the run's log shows which branch followed.
            Log("Enddetect  - VALIDATION " + (passed ? " SUCCESSFUL" : "NOT SUCCESSFUL"));
            // Written before either framework call, so the metadata holds the verdict whichever
            // path stops the tool.
            _resultMetadata.Passed = passed;
            // Passed and failed runs leave through different framework calls; apart from the log
            // text, that choice is the only difference between the branches.
            if (passed)
            {
                // A passing run is stopped with CancelTool. The null-conditional call skips it
                // when no framework context is attached.
                FrameworkContext?.CancelTool();
            }
            else
            {
                // A failing run is stopped with AbortTool instead, again only when a framework
                // context is attached.
                FrameworkContext?.AbortTool();
            }
        }

        /// <summary>
        /// Ends the run as cancelled rather than passed or failed. It marks the metadata first,
        /// then asks the framework context, when there is one, to cancel. TimeoutReached also comes
        /// here, so a run whose timer expires is recorded as a cancellation. Passed is not touched
        /// by this method.
        /// </summary>
        public void CancelTest()
        {
            // The same line is written when TimeoutReached calls this method, right after that
            // method's own timeout line, so the log still shows which of the two paths led here.
            Log("[ MANUALLY CANCELED ]");
            // Set before the framework call, so the flag is already recorded if the cancel request
            // causes the results to be read.
            _resultMetadata.IsCancelled = true;
            // Uses Cancel, not the CancelTool or AbortTool that FinishTest uses. Without a
            // framework context, nothing is requested.
            FrameworkContext?.Cancel();
        }

        // Attributes for TestUI.
        public override Type GuiType => typeof(TestUI);
        /// <summary>
        /// No inline HTML is supplied; GuiType is the only UI description this test gives.
        /// </summary>
        public override string GuiHtml => "";
        /// <summary>
        /// Likewise, no inline script is supplied.
        /// </summary>
        public override string GuiJavascript => "";

        /// <summary>
        /// Resets the result metadata, then runs the base execution with the same arguments and
        /// returns its result unchanged. The reset has to come first: otherwise Passed or
        /// IsCancelled from an earlier run on the same instance would carry over into this run's
        /// result.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
        {
            // The field is readonly and set by its initializer, so it is never null here and the
            // reset happens on every execution. It clears whatever FinishTest or CancelTest set
            // last time.
            _resultMetadata?.Reset();
            // Passes duration, framework, instance and command-line arguments through untouched
            // and awaits the base run before returning its result.
            return await base.ExExecute(duration, framework, instance, commandLineArgs);
        }

        /// <summary>
        /// Logs the cancel request, then defers to the base implementation and returns its result
        /// as is. No local state, such as the metadata flags, is changed here.
        /// </summary>
        public override bool ExCancel()
        {
            // Marks in the log that the framework-level cancel path was taken, as opposed to
            // CancelTest's own log line.
            Log("ExCanceled!");
            return base.ExCancel();
        }

        /// <summary>
        /// Same pattern as ExCancel, for abort requests: log, then return the base result without
        /// touching the metadata.
        /// </summary>
        public override bool ExAbort()
        {
            // Marks the framework-level abort path in the log before the base handles it.
            Log("ExAborted!");
            return base.ExAbort();
        }

        /// <summary>
        /// Created on first read and reused afterwards. The parameterless constructor pins it to
        /// the default context, whose language is always the GetString215 table. As a result,
        /// GetInvariantString returns the same text whatever language the user has chosen.
        /// </summary>
        public LocalizedContent Invariant => invariant ??= new LocalizedContent();
        /// <summary>
        /// Created on first read with the inherited localization context, so every later property
        /// read follows that context's current Language. The instance is reused across language
        /// changes because it caches no text; each property looks its value up again.
        /// </summary>
        public LocalizedContent Localized => localized ??= new LocalizedContent(Localize);

        /// <summary>
        /// Resolves a key to localized text by reflection. It walks the public properties of the
        /// Localized object, compares each name with the key after lowercasing both, and returns
        /// the first match's current value. Example: "toolname" and "TOOLNAME" both match the
        /// ToolName property and return content[language]["ToolName"]. An unknown key such as "Foo"
        /// matches nothing and is returned as is, so a missing entry is not an error.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties returns only public properties, so the private Localize context is
            // skipped. The 19 text properties are the only candidates, and reading Localized here
            // also creates it on first use.
            foreach (var property in Localized.GetType().GetProperties())
            {
                // A null key throws here because ToLowerInvariant is called on it. If the current
                // language has no table, the getter's KeyNotFoundException reaches the caller
                // wrapped in a TargetInvocationException, because the getter is invoked through
                // reflection.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return property?.GetValue(Localized)?.ToString() ?? key;
            }
            // Reached when no property name matches. The key itself is returned, so the caller
            // gets the requested name back as the text.
            return key;
        }

        /// <summary>
        /// Mirror of GetLocalizedString, run against Invariant. It uses the same case-insensitive
        /// property match and the same fallback to the key. The values always come from the default
        /// language table, because Invariant's context never changes language.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Walks the same 19 public text properties, this time on the invariant object, which
            // is created on first use.
            foreach (var property in Invariant.GetType().GetProperties())
            {
                // Same lowercase comparison as the localized lookup. A matching property's getter
                // reads content[GetString215][name], and that lookup succeeds for every property
                // because that table holds all 19 names.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return property?.GetValue(Invariant)?.ToString() ?? key;

            }
            // No property matched, so the key is echoed back, just as in GetLocalizedString.
            return key;
        }

        /// <summary>
        /// Supplies the test's texts for one language at a time. Each instance owns a localization
        /// context and a table keyed first by language code and then by property name. Every public
        /// property reads both levels on each access, using the context's Language at that moment.
        /// Nothing is cached, so switching the context's language changes the next read without
        /// rebuilding the object.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The context consulted on every property read. A constructor sets it once, and it is
            /// never replaced; this class reads only its Language.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Fallback context for the parameterless constructor. It reports a fixed language,
            /// ignores attempts to set one and never raises change notifications, so content bound
            /// to it never changes.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Explicit interface implementation with empty accessors. Subscriptions are
                /// accepted and dropped, so no handler is ever stored or invoked.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    // Discards the handler; nothing is kept to raise later.
                    add
                    {
                    }

                    // There is nothing to remove, because add keeps nothing.
                    remove
                    {
                    }
                }

                /// <summary>
                /// Always returns GetString215, which is also the first key of the content table,
                /// so every lookup through this context finds a table. The empty setter makes
                /// assignment a silent no-op.
                /// </summary>
                public string Language { get => StringTable.GetString215(); set { } }
                /// <summary>
                /// Constant value: the default context never reports right-to-left layout.
                /// </summary>
                public bool IsRTL => false;
            }

            /// <summary>
            /// Binds the content to a caller-supplied context, as Localized does with the inherited
            /// one. The context is kept by reference and read on every access, so later language
            /// changes on it show up in this object's properties.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // The argument is not checked. A null context would only fail on the first
                // property read, when Localize.Language is dereferenced.
                Localize = localize;
            }

            /// <summary>
            /// Used by Invariant; pins the content to the default language table through the
            /// fallback context.
            /// </summary>
            public LocalizedContent()
            {
                // Each parameterless instance gets its own fallback context. That context holds no
                // state, so all such instances return the same texts.
                Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// Two-level table. Outer keys are language codes matching the Value side of
            /// SupportedLanguages pairs; inner keys are property names produced by nameof, so the
            /// lookups in the getters stay in step with the property names. Every inner table has
            /// the same 19 keys, so any language present here can serve every property. Each
            /// instance builds its own copy, calling StringTable for every entry. In each table,
            /// Instructions and PointerTestInstruction take the same call. A language code with no
            /// table makes every property read throw KeyNotFoundException.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
                {
                    {StringTable.GetString215(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString297() },
                            { nameof(Center), StringTable.GetString298() },
                            { nameof(CenterBtnSelection), StringTable.GetString300() },
                            { nameof(ClickBtnInstruction), StringTable.GetString302() },
                            { nameof(CursorInstruction), StringTable.GetString304() },
                            { nameof(Description), StringTable.GetString306() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString308() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString310() },
                            { nameof(DoubleClickRightButton), StringTable.GetString312() },
                            { nameof(Finish), StringTable.GetString314() },
                            { nameof(Instructions), StringTable.GetString315() },
                            { nameof(Left), StringTable.GetString316() },
                            { nameof(No), StringTable.GetString317() },
                            { nameof(PointerTestInstruction), StringTable.GetString315() },
                            { nameof(Right), StringTable.GetString319() },
                            { nameof(SelectConfiguration), StringTable.GetString321() },
                            { nameof(TimerDesc), StringTable.GetString323() },
                            { nameof(ToolName), StringTable.GetString325() },
                            { nameof(Yes), StringTable.GetString326() }
                        }
                    },
                    {StringTable.GetString204(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString327() },
                            { nameof(Center), StringTable.GetString328() },
                            { nameof(CenterBtnSelection), StringTable.GetString329() },
                            { nameof(ClickBtnInstruction), StringTable.GetString330() },
                            { nameof(CursorInstruction), StringTable.GetString331() },
                            { nameof(Description), StringTable.GetString332() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString333() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString334() },
                            { nameof(DoubleClickRightButton), StringTable.GetString335() },
                            { nameof(Finish), StringTable.GetString336() },
                            { nameof(Instructions), StringTable.GetString337() },
                            { nameof(Left), StringTable.GetString338() },
                            { nameof(No), StringTable.GetString339() },
                            { nameof(PointerTestInstruction), StringTable.GetString337() },
                            { nameof(Right), StringTable.GetString340() },
                            { nameof(SelectConfiguration), StringTable.GetString341() },
                            { nameof(TimerDesc), StringTable.GetString342() },
                            { nameof(ToolName), StringTable.GetString343() },
                            { nameof(Yes), StringTable.GetString344() }
                        }
                    },
                    {StringTable.GetString206(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString345() },
                            { nameof(Center), StringTable.GetString346() },
                            { nameof(CenterBtnSelection), StringTable.GetString347() },
                            { nameof(ClickBtnInstruction), StringTable.GetString348() },
                            { nameof(CursorInstruction), StringTable.GetString349() },
                            { nameof(Description), StringTable.GetString350() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString351() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString352() },
                            { nameof(DoubleClickRightButton), StringTable.GetString353() },
                            { nameof(Finish), StringTable.GetString354() },
                            { nameof(Instructions), StringTable.GetString355() },
                            { nameof(Left), StringTable.GetString356() },
                            { nameof(No), StringTable.GetString357() },
                            { nameof(PointerTestInstruction), StringTable.GetString355() },
                            { nameof(Right), StringTable.GetString358() },
                            { nameof(SelectConfiguration), StringTable.GetString359() },
                            { nameof(TimerDesc), StringTable.GetString360() },
                            { nameof(ToolName), StringTable.GetString361() },
                            { nameof(Yes), StringTable.GetString362() }
                        }
                    },
                    {StringTable.GetString208(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString363() },
                            { nameof(Center), StringTable.GetString364() },
                            { nameof(CenterBtnSelection), StringTable.GetString365() },
                            { nameof(ClickBtnInstruction), StringTable.GetString366() },
                            { nameof(CursorInstruction), StringTable.GetString367() },
                            { nameof(Description), StringTable.GetString368() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString369() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString370() },
                            { nameof(DoubleClickRightButton), StringTable.GetString371() },
                            { nameof(Finish), StringTable.GetString372() },
                            { nameof(Instructions), StringTable.GetString373() },
                            { nameof(Left), StringTable.GetString374() },
                            { nameof(No), StringTable.GetString375() },
                            { nameof(PointerTestInstruction), StringTable.GetString373() },
                            { nameof(Right), StringTable.GetString376() },
                            { nameof(SelectConfiguration), StringTable.GetString377() },
                            { nameof(TimerDesc), StringTable.GetString378() },
                            { nameof(ToolName), StringTable.GetString379() },
                            { nameof(Yes), StringTable.GetString380() }
                        }
                    },
                    {StringTable.GetString210(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString381() },
                            { nameof(Center), StringTable.GetString382() },
                            { nameof(CenterBtnSelection), StringTable.GetString383() },
                            { nameof(ClickBtnInstruction), StringTable.GetString384() },
                            { nameof(CursorInstruction), StringTable.GetString385() },
                            { nameof(Description), StringTable.GetString386() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString387() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString388() },
                            { nameof(DoubleClickRightButton), StringTable.GetString389() },
                            { nameof(Finish), StringTable.GetString390() },
                            { nameof(Instructions), StringTable.GetString391() },
                            { nameof(Left), StringTable.GetString392() },
                            { nameof(No), StringTable.GetString393() },
                            { nameof(PointerTestInstruction), StringTable.GetString391() },
                            { nameof(Right), StringTable.GetString394() },
                            { nameof(SelectConfiguration), StringTable.GetString395() },
                            { nameof(TimerDesc), StringTable.GetString396() },
                            { nameof(ToolName), StringTable.GetString397() },
                            { nameof(Yes), StringTable.GetString398() }
                        }
                    },
                    {StringTable.GetString212(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString399() },
                            { nameof(Center), StringTable.GetString400() },
                            { nameof(CenterBtnSelection), StringTable.GetString401() },
                            { nameof(ClickBtnInstruction), StringTable.GetString402() },
                            { nameof(CursorInstruction), StringTable.GetString403() },
                            { nameof(Description), StringTable.GetString404() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString405() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString406() },
                            { nameof(DoubleClickRightButton), StringTable.GetString407() },
                            { nameof(Finish), StringTable.GetString408() },
                            { nameof(Instructions), StringTable.GetString409() },
                            { nameof(Left), StringTable.GetString410() },
                            { nameof(No), StringTable.GetString411() },
                            { nameof(PointerTestInstruction), StringTable.GetString409() },
                            { nameof(Right), StringTable.GetString412() },
                            { nameof(SelectConfiguration), StringTable.GetString413() },
                            { nameof(TimerDesc), StringTable.GetString414() },
                            { nameof(ToolName), StringTable.GetString415() },
                            { nameof(Yes), StringTable.GetString398() }
                        }
                    },
                    {StringTable.GetString214(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString416() },
                            { nameof(Center), StringTable.GetString417() },
                            { nameof(CenterBtnSelection), StringTable.GetString418() },
                            { nameof(ClickBtnInstruction), StringTable.GetString419() },
                            { nameof(CursorInstruction), StringTable.GetString420() },
                            { nameof(Description), StringTable.GetString421() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString422() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString423() },
                            { nameof(DoubleClickRightButton), StringTable.GetString424() },
                            { nameof(Finish), StringTable.GetString425() },
                            { nameof(Instructions), StringTable.GetString426() },
                            { nameof(Left), StringTable.GetString427() },
                            { nameof(No), StringTable.GetString428() },
                            { nameof(PointerTestInstruction), StringTable.GetString426() },
                            { nameof(Right), StringTable.GetString429() },
                            { nameof(SelectConfiguration), StringTable.GetString430() },
                            { nameof(TimerDesc), StringTable.GetString431() },
                            { nameof(ToolName), StringTable.GetString432() },
                            { nameof(Yes), StringTable.GetString433() }
                        }
                    },
                    {StringTable.GetString217(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString434() },
                            { nameof(Center), StringTable.GetString435() },
                            { nameof(CenterBtnSelection), StringTable.GetString436() },
                            { nameof(ClickBtnInstruction), StringTable.GetString437() },
                            { nameof(CursorInstruction), StringTable.GetString438() },
                            { nameof(Description), StringTable.GetString439() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString440() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString441() },
                            { nameof(DoubleClickRightButton), StringTable.GetString442() },
                            { nameof(Finish), StringTable.GetString443() },
                            { nameof(Instructions), StringTable.GetString444() },
                            { nameof(Left), StringTable.GetString445() },
                            { nameof(No), StringTable.GetString317() },
                            { nameof(PointerTestInstruction), StringTable.GetString444() },
                            { nameof(Right), StringTable.GetString446() },
                            { nameof(SelectConfiguration), StringTable.GetString447() },
                            { nameof(TimerDesc), StringTable.GetString448() },
                            { nameof(ToolName), StringTable.GetString449() },
                            { nameof(Yes), StringTable.GetString450() }
                        }
                    },
                    {StringTable.GetString219(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString434() },
                            { nameof(Center), StringTable.GetString435() },
                            { nameof(CenterBtnSelection), StringTable.GetString436() },
                            { nameof(ClickBtnInstruction), StringTable.GetString437() },
                            { nameof(CursorInstruction), StringTable.GetString438() },
                            { nameof(Description), StringTable.GetString439() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString440() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString441() },
                            { nameof(DoubleClickRightButton), StringTable.GetString442() },
                            { nameof(Finish), StringTable.GetString443() },
                            { nameof(Instructions), StringTable.GetString444() },
                            { nameof(Left), StringTable.GetString445() },
                            { nameof(No), StringTable.GetString317() },
                            { nameof(PointerTestInstruction), StringTable.GetString444() },
                            { nameof(Right), StringTable.GetString446() },
                            { nameof(SelectConfiguration), StringTable.GetString447() },
                            { nameof(TimerDesc), StringTable.GetString448() },
                            { nameof(ToolName), StringTable.GetString449() },
                            { nameof(Yes), StringTable.GetString450() }
                        }
                    },
                    {StringTable.GetString221(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString434() },
                            { nameof(Center), StringTable.GetString435() },
                            { nameof(CenterBtnSelection), StringTable.GetString436() },
                            { nameof(ClickBtnInstruction), StringTable.GetString437() },
                            { nameof(CursorInstruction), StringTable.GetString438() },
                            { nameof(Description), StringTable.GetString439() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString440() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString441() },
                            { nameof(DoubleClickRightButton), StringTable.GetString442() },
                            { nameof(Finish), StringTable.GetString443() },
                            { nameof(Instructions), StringTable.GetString444() },
                            { nameof(Left), StringTable.GetString445() },
                            { nameof(No), StringTable.GetString317() },
                            { nameof(PointerTestInstruction), StringTable.GetString444() },
                            { nameof(Right), StringTable.GetString446() },
                            { nameof(SelectConfiguration), StringTable.GetString447() },
                            { nameof(TimerDesc), StringTable.GetString448() },
                            { nameof(ToolName), StringTable.GetString449() },
                            { nameof(Yes), StringTable.GetString450() }
                        }
                    },
                    {StringTable.GetString223(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString434() },
                            { nameof(Center), StringTable.GetString435() },
                            { nameof(CenterBtnSelection), StringTable.GetString436() },
                            { nameof(ClickBtnInstruction), StringTable.GetString437() },
                            { nameof(CursorInstruction), StringTable.GetString438() },
                            { nameof(Description), StringTable.GetString439() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString440() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString441() },
                            { nameof(DoubleClickRightButton), StringTable.GetString442() },
                            { nameof(Finish), StringTable.GetString443() },
                            { nameof(Instructions), StringTable.GetString444() },
                            { nameof(Left), StringTable.GetString445() },
                            { nameof(No), StringTable.GetString317() },
                            { nameof(PointerTestInstruction), StringTable.GetString444() },
                            { nameof(Right), StringTable.GetString446() },
                            { nameof(SelectConfiguration), StringTable.GetString447() },
                            { nameof(TimerDesc), StringTable.GetString448() },
                            { nameof(ToolName), StringTable.GetString449() },
                            { nameof(Yes), StringTable.GetString450() }
                        }
                    },
                    {StringTable.GetString225(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString451() },
                            { nameof(Center), StringTable.GetString452() },
                            { nameof(CenterBtnSelection), StringTable.GetString453() },
                            { nameof(ClickBtnInstruction), StringTable.GetString454() },
                            { nameof(CursorInstruction), StringTable.GetString455() },
                            { nameof(Description), StringTable.GetString456() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString457() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString458() },
                            { nameof(DoubleClickRightButton), StringTable.GetString459() },
                            { nameof(Finish), StringTable.GetString460() },
                            { nameof(Instructions), StringTable.GetString461() },
                            { nameof(Left), StringTable.GetString462() },
                            { nameof(No), StringTable.GetString463() },
                            { nameof(PointerTestInstruction), StringTable.GetString461() },
                            { nameof(Right), StringTable.GetString464() },
                            { nameof(SelectConfiguration), StringTable.GetString465() },
                            { nameof(TimerDesc), StringTable.GetString466() },
                            { nameof(ToolName), StringTable.GetString467() },
                            { nameof(Yes), StringTable.GetString468() }
                        }
                    },
                    {StringTable.GetString227(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString469() },
                            { nameof(Center), StringTable.GetString470() },
                            { nameof(CenterBtnSelection), StringTable.GetString471() },
                            { nameof(ClickBtnInstruction), StringTable.GetString472() },
                            { nameof(CursorInstruction), StringTable.GetString473() },
                            { nameof(Description), StringTable.GetString474() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString475() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString476() },
                            { nameof(DoubleClickRightButton), StringTable.GetString477() },
                            { nameof(Finish), StringTable.GetString478() },
                            { nameof(Instructions), StringTable.GetString479() },
                            { nameof(Left), StringTable.GetString480() },
                            { nameof(No), StringTable.GetString463() },
                            { nameof(PointerTestInstruction), StringTable.GetString479() },
                            { nameof(Right), StringTable.GetString481() },
                            { nameof(SelectConfiguration), StringTable.GetString482() },
                            { nameof(TimerDesc), StringTable.GetString483() },
                            { nameof(ToolName), StringTable.GetString484() },
                            { nameof(Yes), StringTable.GetString485() }
                        }
                    },
                    {StringTable.GetString229(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString486() },
                            { nameof(Center), StringTable.GetString487() },
                            { nameof(CenterBtnSelection), StringTable.GetString488() },
                            { nameof(ClickBtnInstruction), StringTable.GetString489() },
                            { nameof(CursorInstruction), StringTable.GetString490() },
                            { nameof(Description), StringTable.GetString491() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString492() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString493() },
                            { nameof(DoubleClickRightButton), StringTable.GetString494() },
                            { nameof(Finish), StringTable.GetString495() },
                            { nameof(Instructions), StringTable.GetString496() },
                            { nameof(Left), StringTable.GetString497() },
                            { nameof(No), StringTable.GetString498() },
                            { nameof(PointerTestInstruction), StringTable.GetString496() },
                            { nameof(Right), StringTable.GetString499() },
                            { nameof(SelectConfiguration), StringTable.GetString500() },
                            { nameof(TimerDesc), StringTable.GetString501() },
                            { nameof(ToolName), StringTable.GetString502() },
                            { nameof(Yes), StringTable.GetString503() }
                        }
                    },
                    {StringTable.GetString231(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString504() },
                            { nameof(Center), StringTable.GetString505() },
                            { nameof(CenterBtnSelection), StringTable.GetString506() },
                            { nameof(ClickBtnInstruction), StringTable.GetString507() },
                            { nameof(CursorInstruction), StringTable.GetString508() },
                            { nameof(Description), StringTable.GetString509() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString510() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString511() },
                            { nameof(DoubleClickRightButton), StringTable.GetString512() },
                            { nameof(Finish), StringTable.GetString513() },
                            { nameof(Instructions), StringTable.GetString514() },
                            { nameof(Left), StringTable.GetString515() },
                            { nameof(No), StringTable.GetString516() },
                            { nameof(PointerTestInstruction), StringTable.GetString514() },
                            { nameof(Right), StringTable.GetString517() },
                            { nameof(SelectConfiguration), StringTable.GetString518() },
                            { nameof(TimerDesc), StringTable.GetString519() },
                            { nameof(ToolName), StringTable.GetString520() },
                            { nameof(Yes), StringTable.GetString521() }
                        }
                    },
                    {StringTable.GetString233(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString522() },
                            { nameof(Center), StringTable.GetString523() },
                            { nameof(CenterBtnSelection), StringTable.GetString524() },
                            { nameof(ClickBtnInstruction), StringTable.GetString525() },
                            { nameof(CursorInstruction), StringTable.GetString526() },
                            { nameof(Description), StringTable.GetString527() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString528() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString529() },
                            { nameof(DoubleClickRightButton), StringTable.GetString530() },
                            { nameof(Finish), StringTable.GetString531() },
                            { nameof(Instructions), StringTable.GetString532() },
                            { nameof(Left), StringTable.GetString533() },
                            { nameof(No), StringTable.GetString375() },
                            { nameof(PointerTestInstruction), StringTable.GetString532() },
                            { nameof(Right), StringTable.GetString534() },
                            { nameof(SelectConfiguration), StringTable.GetString535() },
                            { nameof(TimerDesc), StringTable.GetString536() },
                            { nameof(ToolName), StringTable.GetString537() },
                            { nameof(Yes), StringTable.GetString538() }
                        }
                    },
                    {StringTable.GetString235(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString539() },
                            { nameof(Center), StringTable.GetString540() },
                            { nameof(CenterBtnSelection), StringTable.GetString541() },
                            { nameof(ClickBtnInstruction), StringTable.GetString542() },
                            { nameof(CursorInstruction), StringTable.GetString543() },
                            { nameof(Description), StringTable.GetString544() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString545() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString546() },
                            { nameof(DoubleClickRightButton), StringTable.GetString547() },
                            { nameof(Finish), StringTable.GetString548() },
                            { nameof(Instructions), StringTable.GetString549() },
                            { nameof(Left), StringTable.GetString550() },
                            { nameof(No), StringTable.GetString551() },
                            { nameof(PointerTestInstruction), StringTable.GetString549() },
                            { nameof(Right), StringTable.GetString552() },
                            { nameof(SelectConfiguration), StringTable.GetString553() },
                            { nameof(TimerDesc), StringTable.GetString554() },
                            { nameof(ToolName), StringTable.GetString555() },
                            { nameof(Yes), StringTable.GetString556() }
                        }
                    },
                    {StringTable.GetString236(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString557() },
                            { nameof(Center), StringTable.GetString558() },
                            { nameof(CenterBtnSelection), StringTable.GetString559() },
                            { nameof(ClickBtnInstruction), StringTable.GetString560() },
                            { nameof(CursorInstruction), StringTable.GetString561() },
                            { nameof(Description), StringTable.GetString562() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString563() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString564() },
                            { nameof(DoubleClickRightButton), StringTable.GetString565() },
                            { nameof(Finish), StringTable.GetString566() },
                            { nameof(Instructions), StringTable.GetString567() },
                            { nameof(Left), StringTable.GetString568() },
                            { nameof(No), StringTable.GetString569() },
                            { nameof(PointerTestInstruction), StringTable.GetString567() },
                            { nameof(Right), StringTable.GetString570() },
                            { nameof(SelectConfiguration), StringTable.GetString571() },
                            { nameof(TimerDesc), StringTable.GetString572() },
                            { nameof(ToolName), StringTable.GetString573() },
                            { nameof(Yes), StringTable.GetString574() }
                        }
                    },
                    {StringTable.GetString238(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString575() },
                            { nameof(Center), StringTable.GetString576() },
                            { nameof(CenterBtnSelection), StringTable.GetString577() },
                            { nameof(ClickBtnInstruction), StringTable.GetString578() },
                            { nameof(CursorInstruction), StringTable.GetString579() },
                            { nameof(Description), StringTable.GetString580() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString581() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString582() },
                            { nameof(DoubleClickRightButton), StringTable.GetString583() },
                            { nameof(Finish), StringTable.GetString584() },
                            { nameof(Instructions), StringTable.GetString585() },
                            { nameof(Left), StringTable.GetString586() },
                            { nameof(No), StringTable.GetString317() },
                            { nameof(PointerTestInstruction), StringTable.GetString585() },
                            { nameof(Right), StringTable.GetString587() },
                            { nameof(SelectConfiguration), StringTable.GetString588() },
                            { nameof(TimerDesc), StringTable.GetString589() },
                            { nameof(ToolName), StringTable.GetString590() },
                            { nameof(Yes), StringTable.GetString591() }
                        }
                    },
                    {StringTable.GetString240(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString592() },
                            { nameof(Center), StringTable.GetString593() },
                            { nameof(CenterBtnSelection), StringTable.GetString594() },
                            { nameof(ClickBtnInstruction), StringTable.GetString595() },
                            { nameof(CursorInstruction), StringTable.GetString596() },
                            { nameof(Description), StringTable.GetString597() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString598() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString599() },
                            { nameof(DoubleClickRightButton), StringTable.GetString600() },
                            { nameof(Finish), StringTable.GetString601() },
                            { nameof(Instructions), StringTable.GetString602() },
                            { nameof(Left), StringTable.GetString603() },
                            { nameof(No), StringTable.GetString604() },
                            { nameof(PointerTestInstruction), StringTable.GetString602() },
                            { nameof(Right), StringTable.GetString605() },
                            { nameof(SelectConfiguration), StringTable.GetString606() },
                            { nameof(TimerDesc), StringTable.GetString607() },
                            { nameof(ToolName), StringTable.GetString608() },
                            { nameof(Yes), StringTable.GetString609() }
                        }
                    },
                    {StringTable.GetString242(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString610() },
                            { nameof(Center), StringTable.GetString611() },
                            { nameof(CenterBtnSelection), StringTable.GetString612() },
                            { nameof(ClickBtnInstruction), StringTable.GetString613() },
                            { nameof(CursorInstruction), StringTable.GetString614() },
                            { nameof(Description), StringTable.GetString615() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString616() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString617() },
                            { nameof(DoubleClickRightButton), StringTable.GetString618() },
                            { nameof(Finish), StringTable.GetString619() },
                            { nameof(Instructions), StringTable.GetString620() },
                            { nameof(Left), StringTable.GetString621() },
                            { nameof(No), StringTable.GetString622() },
                            { nameof(PointerTestInstruction), StringTable.GetString620() },
                            { nameof(Right), StringTable.GetString623() },
                            { nameof(SelectConfiguration), StringTable.GetString624() },
                            { nameof(TimerDesc), StringTable.GetString625() },
                            { nameof(ToolName), StringTable.GetString626() },
                            { nameof(Yes), StringTable.GetString627() }
                        }
                    },
                    {StringTable.GetString244(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString628() },
                            { nameof(Center), StringTable.GetString629() },
                            { nameof(CenterBtnSelection), StringTable.GetString630() },
                            { nameof(ClickBtnInstruction), StringTable.GetString631() },
                            { nameof(CursorInstruction), StringTable.GetString632() },
                            { nameof(Description), StringTable.GetString633() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString634() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString635() },
                            { nameof(DoubleClickRightButton), StringTable.GetString636() },
                            { nameof(Finish), StringTable.GetString637() },
                            { nameof(Instructions), StringTable.GetString638() },
                            { nameof(Left), StringTable.GetString639() },
                            { nameof(No), StringTable.GetString375() },
                            { nameof(PointerTestInstruction), StringTable.GetString638() },
                            { nameof(Right), StringTable.GetString640() },
                            { nameof(SelectConfiguration), StringTable.GetString641() },
                            { nameof(TimerDesc), StringTable.GetString642() },
                            { nameof(ToolName), StringTable.GetString643() },
                            { nameof(Yes), StringTable.GetString644() }
                        }
                    },
                    {StringTable.GetString246(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString645() },
                            { nameof(Center), StringTable.GetString646() },
                            { nameof(CenterBtnSelection), StringTable.GetString647() },
                            { nameof(ClickBtnInstruction), StringTable.GetString648() },
                            { nameof(CursorInstruction), StringTable.GetString649() },
                            { nameof(Description), StringTable.GetString650() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString651() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString652() },
                            { nameof(DoubleClickRightButton), StringTable.GetString653() },
                            { nameof(Finish), StringTable.GetString654() },
                            { nameof(Instructions), StringTable.GetString655() },
                            { nameof(Left), StringTable.GetString656() },
                            { nameof(No), StringTable.GetString657() },
                            { nameof(PointerTestInstruction), StringTable.GetString655() },
                            { nameof(Right), StringTable.GetString658() },
                            { nameof(SelectConfiguration), StringTable.GetString659() },
                            { nameof(TimerDesc), StringTable.GetString660() },
                            { nameof(ToolName), StringTable.GetString661() },
                            { nameof(Yes), StringTable.GetString662() }
                        }
                    },
                    {StringTable.GetString248(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString663() },
                            { nameof(Center), StringTable.GetString664() },
                            { nameof(CenterBtnSelection), StringTable.GetString665() },
                            { nameof(ClickBtnInstruction), StringTable.GetString666() },
                            { nameof(CursorInstruction), StringTable.GetString667() },
                            { nameof(Description), StringTable.GetString668() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString669() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString670() },
                            { nameof(DoubleClickRightButton), StringTable.GetString671() },
                            { nameof(Finish), StringTable.GetString672() },
                            { nameof(Instructions), StringTable.GetString673() },
                            { nameof(Left), StringTable.GetString410() },
                            { nameof(No), StringTable.GetString674() },
                            { nameof(PointerTestInstruction), StringTable.GetString673() },
                            { nameof(Right), StringTable.GetString412() },
                            { nameof(SelectConfiguration), StringTable.GetString675() },
                            { nameof(TimerDesc), StringTable.GetString676() },
                            { nameof(ToolName), StringTable.GetString677() },
                            { nameof(Yes), StringTable.GetString398() }
                        }
                    },
                    {StringTable.GetString250(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString678() },
                            { nameof(Center), StringTable.GetString679() },
                            { nameof(CenterBtnSelection), StringTable.GetString680() },
                            { nameof(ClickBtnInstruction), StringTable.GetString681() },
                            { nameof(CursorInstruction), StringTable.GetString682() },
                            { nameof(Description), StringTable.GetString683() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString684() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString685() },
                            { nameof(DoubleClickRightButton), StringTable.GetString686() },
                            { nameof(Finish), StringTable.GetString687() },
                            { nameof(Instructions), StringTable.GetString688() },
                            { nameof(Left), StringTable.GetString392() },
                            { nameof(No), StringTable.GetString689() },
                            { nameof(PointerTestInstruction), StringTable.GetString688() },
                            { nameof(Right), StringTable.GetString690() },
                            { nameof(SelectConfiguration), StringTable.GetString691() },
                            { nameof(TimerDesc), StringTable.GetString692() },
                            { nameof(ToolName), StringTable.GetString693() },
                            { nameof(Yes), StringTable.GetString398() }
                        }
                    },
                    {StringTable.GetString254(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString694() },
                            { nameof(Center), StringTable.GetString695() },
                            { nameof(CenterBtnSelection), StringTable.GetString696() },
                            { nameof(ClickBtnInstruction), StringTable.GetString697() },
                            { nameof(CursorInstruction), StringTable.GetString698() },
                            { nameof(Description), StringTable.GetString699() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString700() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString701() },
                            { nameof(DoubleClickRightButton), StringTable.GetString701() },
                            { nameof(Finish), StringTable.GetString702() },
                            { nameof(Instructions), StringTable.GetString703() },
                            { nameof(Left), StringTable.GetString704() },
                            { nameof(No), StringTable.GetString705() },
                            { nameof(PointerTestInstruction), StringTable.GetString703() },
                            { nameof(Right), StringTable.GetString706() },
                            { nameof(SelectConfiguration), StringTable.GetString707() },
                            { nameof(TimerDesc), StringTable.GetString708() },
                            { nameof(ToolName), StringTable.GetString709() },
                            { nameof(Yes), StringTable.GetString710() }
                        }
                    },
                    {StringTable.GetString256(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString434() },
                            { nameof(Center), StringTable.GetString711() },
                            { nameof(CenterBtnSelection), StringTable.GetString712() },
                            { nameof(ClickBtnInstruction), StringTable.GetString713() },
                            { nameof(CursorInstruction), StringTable.GetString714() },
                            { nameof(Description), StringTable.GetString715() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString716() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString717() },
                            { nameof(DoubleClickRightButton), StringTable.GetString718() },
                            { nameof(Finish), StringTable.GetString719() },
                            { nameof(Instructions), StringTable.GetString720() },
                            { nameof(Left), StringTable.GetString721() },
                            { nameof(No), StringTable.GetString722() },
                            { nameof(PointerTestInstruction), StringTable.GetString720() },
                            { nameof(Right), StringTable.GetString723() },
                            { nameof(SelectConfiguration), StringTable.GetString724() },
                            { nameof(TimerDesc), StringTable.GetString725() },
                            { nameof(ToolName), StringTable.GetString726() },
                            { nameof(Yes), StringTable.GetString727() }
                        }
                    },
                    {StringTable.GetString258(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString434() },
                            { nameof(Center), StringTable.GetString435() },
                            { nameof(CenterBtnSelection), StringTable.GetString728() },
                            { nameof(ClickBtnInstruction), StringTable.GetString713() },
                            { nameof(CursorInstruction), StringTable.GetString729() },
                            { nameof(Description), StringTable.GetString730() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString731() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString732() },
                            { nameof(DoubleClickRightButton), StringTable.GetString733() },
                            { nameof(Finish), StringTable.GetString719() },
                            { nameof(Instructions), StringTable.GetString734() },
                            { nameof(Left), StringTable.GetString721() },
                            { nameof(No), StringTable.GetString722() },
                            { nameof(PointerTestInstruction), StringTable.GetString734() },
                            { nameof(Right), StringTable.GetString723() },
                            { nameof(SelectConfiguration), StringTable.GetString735() },
                            { nameof(TimerDesc), StringTable.GetString736() },
                            { nameof(ToolName), StringTable.GetString737() },
                            { nameof(Yes), StringTable.GetString727() }
                        }
                    },
                    {StringTable.GetString260(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString738() },
                            { nameof(Center), StringTable.GetString739() },
                            { nameof(CenterBtnSelection), StringTable.GetString740() },
                            { nameof(ClickBtnInstruction), StringTable.GetString741() },
                            { nameof(CursorInstruction), StringTable.GetString742() },
                            { nameof(Description), StringTable.GetString743() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString744() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString745() },
                            { nameof(DoubleClickRightButton), StringTable.GetString746() },
                            { nameof(Finish), StringTable.GetString747() },
                            { nameof(Instructions), StringTable.GetString748() },
                            { nameof(Left), StringTable.GetString749() },
                            { nameof(No), StringTable.GetString750() },
                            { nameof(PointerTestInstruction), StringTable.GetString748() },
                            { nameof(Right), StringTable.GetString751() },
                            { nameof(SelectConfiguration), StringTable.GetString752() },
                            { nameof(TimerDesc), StringTable.GetString753() },
                            { nameof(ToolName), StringTable.GetString754() },
                            { nameof(Yes), StringTable.GetString538() }
                        }
                    },
                    {StringTable.GetString262(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString755() },
                            { nameof(Center), StringTable.GetString756() },
                            { nameof(CenterBtnSelection), StringTable.GetString757() },
                            { nameof(ClickBtnInstruction), StringTable.GetString758() },
                            { nameof(CursorInstruction), StringTable.GetString759() },
                            { nameof(Description), StringTable.GetString760() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString761() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString762() },
                            { nameof(DoubleClickRightButton), StringTable.GetString763() },
                            { nameof(Finish), StringTable.GetString764() },
                            { nameof(Instructions), StringTable.GetString765() },
                            { nameof(Left), StringTable.GetString766() },
                            { nameof(No), StringTable.GetString767() },
                            { nameof(PointerTestInstruction), StringTable.GetString765() },
                            { nameof(Right), StringTable.GetString768() },
                            { nameof(SelectConfiguration), StringTable.GetString769() },
                            { nameof(TimerDesc), StringTable.GetString770() },
                            { nameof(ToolName), StringTable.GetString771() },
                            { nameof(Yes), StringTable.GetString362() }
                        }
                    },
                    {StringTable.GetString264(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString772() },
                            { nameof(Center), StringTable.GetString773() },
                            { nameof(CenterBtnSelection), StringTable.GetString774() },
                            { nameof(ClickBtnInstruction), StringTable.GetString775() },
                            { nameof(CursorInstruction), StringTable.GetString776() },
                            { nameof(Description), StringTable.GetString777() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString778() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString779() },
                            { nameof(DoubleClickRightButton), StringTable.GetString780() },
                            { nameof(Finish), StringTable.GetString781() },
                            { nameof(Instructions), StringTable.GetString782() },
                            { nameof(Left), StringTable.GetString783() },
                            { nameof(No), StringTable.GetString705() },
                            { nameof(PointerTestInstruction), StringTable.GetString782() },
                            { nameof(Right), StringTable.GetString784() },
                            { nameof(SelectConfiguration), StringTable.GetString785() },
                            { nameof(TimerDesc), StringTable.GetString786() },
                            { nameof(ToolName), StringTable.GetString787() },
                            { nameof(Yes), StringTable.GetString788() }
                        }
                    },
                    {StringTable.GetString266(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString789() },
                            { nameof(Center), StringTable.GetString523() },
                            { nameof(CenterBtnSelection), StringTable.GetString790() },
                            { nameof(ClickBtnInstruction), StringTable.GetString791() },
                            { nameof(CursorInstruction), StringTable.GetString792() },
                            { nameof(Description), StringTable.GetString793() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString794() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString795() },
                            { nameof(DoubleClickRightButton), StringTable.GetString796() },
                            { nameof(Finish), StringTable.GetString797() },
                            { nameof(Instructions), StringTable.GetString798() },
                            { nameof(Left), StringTable.GetString799() },
                            { nameof(No), StringTable.GetString375() },
                            { nameof(PointerTestInstruction), StringTable.GetString798() },
                            { nameof(Right), StringTable.GetString800() },
                            { nameof(SelectConfiguration), StringTable.GetString801() },
                            { nameof(TimerDesc), StringTable.GetString802() },
                            { nameof(ToolName), StringTable.GetString803() },
                            { nameof(Yes), StringTable.GetString538() }
                        }
                    },
                    {StringTable.GetString268(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString804() },
                            { nameof(Center), StringTable.GetString805() },
                            { nameof(CenterBtnSelection), StringTable.GetString806() },
                            { nameof(ClickBtnInstruction), StringTable.GetString807() },
                            { nameof(CursorInstruction), StringTable.GetString808() },
                            { nameof(Description), StringTable.GetString809() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString810() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString811() },
                            { nameof(DoubleClickRightButton), StringTable.GetString812() },
                            { nameof(Finish), StringTable.GetString531() },
                            { nameof(Instructions), StringTable.GetString813() },
                            { nameof(Left), StringTable.GetString814() },
                            { nameof(No), StringTable.GetString375() },
                            { nameof(PointerTestInstruction), StringTable.GetString813() },
                            { nameof(Right), StringTable.GetString815() },
                            { nameof(SelectConfiguration), StringTable.GetString816() },
                            { nameof(TimerDesc), StringTable.GetString817() },
                            { nameof(ToolName), StringTable.GetString818() },
                            { nameof(Yes), StringTable.GetString538() }
                        }
                    },
                    {StringTable.GetString270(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString678() },
                            { nameof(Center), StringTable.GetString819() },
                            { nameof(CenterBtnSelection), StringTable.GetString820() },
                            { nameof(ClickBtnInstruction), StringTable.GetString821() },
                            { nameof(CursorInstruction), StringTable.GetString822() },
                            { nameof(Description), StringTable.GetString823() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString824() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString825() },
                            { nameof(DoubleClickRightButton), StringTable.GetString826() },
                            { nameof(Finish), StringTable.GetString827() },
                            { nameof(Instructions), StringTable.GetString828() },
                            { nameof(Left), StringTable.GetString829() },
                            { nameof(No), StringTable.GetString393() },
                            { nameof(PointerTestInstruction), StringTable.GetString828() },
                            { nameof(Right), StringTable.GetString830() },
                            { nameof(SelectConfiguration), StringTable.GetString831() },
                            { nameof(TimerDesc), StringTable.GetString832() },
                            { nameof(ToolName), StringTable.GetString833() },
                            { nameof(Yes), StringTable.GetString398() }
                        }
                    },
                    {StringTable.GetString272(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString834() },
                            { nameof(Center), StringTable.GetString835() },
                            { nameof(CenterBtnSelection), StringTable.GetString836() },
                            { nameof(ClickBtnInstruction), StringTable.GetString837() },
                            { nameof(CursorInstruction), StringTable.GetString838() },
                            { nameof(Description), StringTable.GetString839() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString840() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString841() },
                            { nameof(DoubleClickRightButton), StringTable.GetString842() },
                            { nameof(Finish), StringTable.GetString843() },
                            { nameof(Instructions), StringTable.GetString844() },
                            { nameof(Left), StringTable.GetString845() },
                            { nameof(No), StringTable.GetString846() },
                            { nameof(PointerTestInstruction), StringTable.GetString844() },
                            { nameof(Right), StringTable.GetString847() },
                            { nameof(SelectConfiguration), StringTable.GetString848() },
                            { nameof(TimerDesc), StringTable.GetString849() },
                            { nameof(ToolName), StringTable.GetString850() },
                            { nameof(Yes), StringTable.GetString851() }
                        }
                    },
                    {StringTable.GetString274(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString852() },
                            { nameof(Center), StringTable.GetString853() },
                            { nameof(CenterBtnSelection), StringTable.GetString854() },
                            { nameof(ClickBtnInstruction), StringTable.GetString855() },
                            { nameof(CursorInstruction), StringTable.GetString856() },
                            { nameof(Description), StringTable.GetString857() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString858() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString859() },
                            { nameof(DoubleClickRightButton), StringTable.GetString860() },
                            { nameof(Finish), StringTable.GetString861() },
                            { nameof(Instructions), StringTable.GetString862() },
                            { nameof(Left), StringTable.GetString863() },
                            { nameof(No), StringTable.GetString864() },
                            { nameof(PointerTestInstruction), StringTable.GetString862() },
                            { nameof(Right), StringTable.GetString865() },
                            { nameof(SelectConfiguration), StringTable.GetString866() },
                            { nameof(TimerDesc), StringTable.GetString867() },
                            { nameof(ToolName), StringTable.GetString868() },
                            { nameof(Yes), StringTable.GetString869() }
                        }
                    },
                    {StringTable.GetString276(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString870() },
                            { nameof(Center), StringTable.GetString871() },
                            { nameof(CenterBtnSelection), StringTable.GetString872() },
                            { nameof(ClickBtnInstruction), StringTable.GetString873() },
                            { nameof(CursorInstruction), StringTable.GetString874() },
                            { nameof(Description), StringTable.GetString875() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString876() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString877() },
                            { nameof(DoubleClickRightButton), StringTable.GetString878() },
                            { nameof(Finish), StringTable.GetString879() },
                            { nameof(Instructions), StringTable.GetString880() },
                            { nameof(Left), StringTable.GetString881() },
                            { nameof(No), StringTable.GetString882() },
                            { nameof(PointerTestInstruction), StringTable.GetString880() },
                            { nameof(Right), StringTable.GetString883() },
                            { nameof(SelectConfiguration), StringTable.GetString884() },
                            { nameof(TimerDesc), StringTable.GetString885() },
                            { nameof(ToolName), StringTable.GetString886() },
                            { nameof(Yes), StringTable.GetString887() }
                        }
                    },
                    {StringTable.GetString278(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString888() },
                            { nameof(Center), StringTable.GetString889() },
                            { nameof(CenterBtnSelection), StringTable.GetString890() },
                            { nameof(ClickBtnInstruction), StringTable.GetString891() },
                            { nameof(CursorInstruction), StringTable.GetString892() },
                            { nameof(Description), StringTable.GetString893() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString894() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString895() },
                            { nameof(DoubleClickRightButton), StringTable.GetString896() },
                            { nameof(Finish), StringTable.GetString897() },
                            { nameof(Instructions), StringTable.GetString898() },
                            { nameof(Left), StringTable.GetString899() },
                            { nameof(No), StringTable.GetString900() },
                            { nameof(PointerTestInstruction), StringTable.GetString898() },
                            { nameof(Right), StringTable.GetString901() },
                            { nameof(SelectConfiguration), StringTable.GetString902() },
                            { nameof(TimerDesc), StringTable.GetString903() },
                            { nameof(ToolName), StringTable.GetString904() },
                            { nameof(Yes), StringTable.GetString905() }
                        }
                    },
                    {StringTable.GetString284(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString888() },
                            { nameof(Center), StringTable.GetString906() },
                            { nameof(CenterBtnSelection), StringTable.GetString907() },
                            { nameof(ClickBtnInstruction), StringTable.GetString908() },
                            { nameof(CursorInstruction), StringTable.GetString909() },
                            { nameof(Description), StringTable.GetString910() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString911() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString912() },
                            { nameof(DoubleClickRightButton), StringTable.GetString913() },
                            { nameof(Finish), StringTable.GetString897() },
                            { nameof(Instructions), StringTable.GetString914() },
                            { nameof(Left), StringTable.GetString915() },
                            { nameof(No), StringTable.GetString900() },
                            { nameof(PointerTestInstruction), StringTable.GetString914() },
                            { nameof(Right), StringTable.GetString916() },
                            { nameof(SelectConfiguration), StringTable.GetString917() },
                            { nameof(TimerDesc), StringTable.GetString918() },
                            { nameof(ToolName), StringTable.GetString919() },
                            { nameof(Yes), StringTable.GetString905() }
                        }
                    },
                    {StringTable.GetString289(), new Dictionary<string, string>
                        {
                            { nameof(Cancel), StringTable.GetString920() },
                            { nameof(Center), StringTable.GetString921() },
                            { nameof(CenterBtnSelection), StringTable.GetString922() },
                            { nameof(ClickBtnInstruction), StringTable.GetString923() },
                            { nameof(CursorInstruction), StringTable.GetString924() },
                            { nameof(Description), StringTable.GetString925() },
                            { nameof(DoubleClickCenterButton), StringTable.GetString926() },
                            { nameof(DoubleClickLeftButton), StringTable.GetString927() },
                            { nameof(DoubleClickRightButton), StringTable.GetString928() },
                            { nameof(Finish), StringTable.GetString929() },
                            { nameof(Instructions), StringTable.GetString930() },
                            { nameof(Left), StringTable.GetString931() },
                            { nameof(No), StringTable.GetString932() },
                            { nameof(PointerTestInstruction), StringTable.GetString930() },
                            { nameof(Right), StringTable.GetString933() },
                            { nameof(SelectConfiguration), StringTable.GetString934() },
                            { nameof(TimerDesc), StringTable.GetString935() },
                            { nameof(ToolName), StringTable.GetString936() },
                            { nameof(Yes), StringTable.GetString937() }
                        }
                    },
                };

            /// <summary>
            /// Two dictionary lookups per read: first the table for the context's current language,
            /// then this property's entry. Example: when Localize.Language returns the GetString204
            /// code, Cancel yields GetString327, while under the default context it yields
            /// GetString297. The GetString434 text is shared by the GetString217, 219, 221, 223,
            /// 256 and 258 tables. An unknown language throws from the first lookup.
            /// </summary>
            public string Cancel => content[Localize.Language][nameof(Cancel)];
            /// <summary>
            /// Same two-step lookup as Cancel. With the default context this yields GetString298,
            /// and under GetString206 it yields GetString346. The GetString435 text serves the
            /// GetString217 to 223 tables and the GetString258 table, and GetString523 serves both
            /// the GetString233 and GetString266 tables.
            /// </summary>
            public string Center => content[Localize.Language][nameof(Center)];
            /// <summary>
            /// Looked up afresh on every read. The default table gives GetString300, and the
            /// GetString204 table gives GetString329.
            /// </summary>
            public string CenterBtnSelection => content[Localize.Language][nameof(CenterBtnSelection)];
            /// <summary>
            /// Default table: GetString302. The GetString256 and GetString258 tables both use
            /// GetString713, so those two languages show the same instruction text.
            /// </summary>
            public string ClickBtnInstruction => content[Localize.Language][nameof(ClickBtnInstruction)];
            /// <summary>
            /// Resolved the same way as the other texts. The default table yields GetString304, and
            /// the GetString208 table yields GetString367.
            /// </summary>
            public string CursorInstruction => content[Localize.Language][nameof(CursorInstruction)];
            /// <summary>
            /// Default table: GetString306. The GetString217 to 223 tables all share GetString439,
            /// so they show an identical description.
            /// </summary>
            public string Description => content[Localize.Language][nameof(Description)];
            /// <summary>
            /// Default table: GetString308. The GetString258 table uses GetString731 while the
            /// GetString256 table uses GetString716, so these two tables differ here even though
            /// they share several other entries.
            /// </summary>
            public string DoubleClickCenterButton => content[Localize.Language][nameof(DoubleClickCenterButton)];
            /// <summary>
            /// Default table: GetString310. In the GetString254 table this text and
            /// DoubleClickRightButton both come from GetString701.
            /// </summary>
            public string DoubleClickLeftButton => content[Localize.Language][nameof(DoubleClickLeftButton)];
            /// <summary>
            /// Default table: GetString312. Under the GetString254 language, this property and
            /// DoubleClickLeftButton return the same GetString701 text, so the two prompts read
            /// alike.
            /// </summary>
            public string DoubleClickRightButton => content[Localize.Language][nameof(DoubleClickRightButton)];
            /// <summary>
            /// Default table: GetString314. Shared values include GetString719 for the GetString256
            /// and 258 tables, GetString531 for the 233 and 268 tables, and GetString897 for the
            /// 278 and 284 tables.
            /// </summary>
            public string Finish => content[Localize.Language][nameof(Finish)];
            /// <summary>
            /// In every table this entry uses the same StringTable call as PointerTestInstruction,
            /// so the two properties always return equal text for a given language.
            /// </summary>
            public string Instructions => content[Localize.Language][nameof(Instructions)];
            /// <summary>
            /// Default table: GetString316. GetString410 serves the GetString212 and 248 tables,
            /// GetString392 serves the 210 and 250 tables, and GetString721 serves the 256 and 258
            /// tables.
            /// </summary>
            public string Left => content[Localize.Language][nameof(Left)];
            /// <summary>
            /// Default table: GetString317, which the GetString217 to 223 and 238 tables also use.
            /// GetString375 serves the GetString208, 233, 244, 266 and 268 tables.
            /// </summary>
            public string No => content[Localize.Language][nameof(No)];
            /// <summary>
            /// Returns the same text as Instructions for any given language, because both keys take
            /// the same StringTable call in every table.
            /// </summary>
            public string PointerTestInstruction => content[Localize.Language][nameof(PointerTestInstruction)];
            /// <summary>
            /// Default table: GetString319. GetString412 serves the GetString212 and 248 tables,
            /// and GetString723 serves the 256 and 258 tables, in step with Left.
            /// </summary>
            public string Right => content[Localize.Language][nameof(Right)];
            /// <summary>
            /// Default table: GetString321; under GetString204 it gives GetString341.
            /// </summary>
            public string SelectConfiguration => content[Localize.Language][nameof(SelectConfiguration)];
            /// <summary>
            /// Holds the countdown template. OnTimerTick replaces the GetString291 placeholder in
            /// it with the remaining seconds on each tick, so each language's text has to contain
            /// that placeholder for the number to appear. Default table: GetString323.
            /// </summary>
            public string TimerDesc => content[Localize.Language][nameof(TimerDesc)];
            /// <summary>
            /// Default table: GetString325. The GetString217 to 223 tables share GetString449.
            /// </summary>
            public string ToolName => content[Localize.Language][nameof(ToolName)];
            /// <summary>
            /// Default table: GetString326. GetString398 serves the GetString210, 212, 248, 250 and
            /// 270 tables, and GetString538 serves the 233, 260, 266 and 268 tables.
            /// </summary>
            public string Yes => content[Localize.Language][nameof(Yes)];
        }

        /// <summary>
        /// Expiry callback handed to the base timer by StartTimer. It logs the timeout and then
        /// goes through CancelTest, so a run that runs out of time ends with IsCancelled set and
        /// Cancel requested, not with a failed verdict from FinishTest.
        /// </summary>
        private void TimeoutReached()
        {
            // Written first, so the log shows the timeout line before CancelTest's own
            // cancellation line.
            Log("Timeout reached while waiting for event!");
            // Reuses the manual-cancel path, so the timeout sets the same flag and makes the same
            // framework call.
            CancelTest();
        }

        /// <summary>
        /// Tick callback handed to the base timer. It mirrors the remaining count into the view
        /// model and rebuilds the countdown text from the current localized TimerDesc, so a
        /// language change between ticks shows up on the next tick.
        /// </summary>
        private void OnTimerTick(int countdown)
        {
            // Keeps the numeric countdown in step with the text set on the next line.
            ViewModel.TestTimeoutSec = countdown;

            // Replaces every occurrence of the GetString291 placeholder in TimerDesc with the
            // count from int.ToString(). Example: with countdown 12, the placeholder becomes "12".
            // If a language's text lacks the placeholder, Replace returns it unchanged and no
            // number is shown.
            ViewModel.TimerText = Localized.TimerDesc.Replace(StringTable.GetString291(), countdown.ToString());
        }

        /// <summary>
        /// Picks a content-table language code for a culture described by three strings. First,
        /// keys of at least three characters are tried as prefixes of systemLanguage in the
        /// dictionary's enumeration order, and the first hit returns at once; shorter keys never
        /// take part in that pass. If none matches, a key equal to country wins, then a key equal
        /// to defaultLanguage, and otherwise the GetString201 entry's value. Inside this method,
        /// the parameter defaultLanguage hides the static field of the same name.
        /// </summary>
        private static string GetLanguage(string defaultLanguage, string systemLanguage, string country)
        {
            // Pre-loaded fallback. GetString201 maps to the pair whose value is GetString215, the
            // default context's language, so unmatched cultures land on the same table as
            // Invariant.
            var sysCulture = new KeyValuePair<string, string>(StringTable.GetString201(), SupportedLanguages[StringTable.GetString201()].Value);
            // Enumerates the whole table, including the entries that share another entry's pair.
            // Such entries return the shared pair's value.
            foreach (var supportedCulture in SupportedLanguages)
            {
                // The length guard keeps keys shorter than three characters out of the prefix
                // match. With systemLanguage "abcdef", a key "abc" would match but a key "ab"
                // would not. StartsWith(string) compares using the current culture.
                if(supportedCulture.Key.Length >=3 && systemLanguage.StartsWith(supportedCulture.Key))
                {
                    // Returns the Value side, the content-table code, not the key that matched.
                    return supportedCulture.Value.Value;
                }
            }

            // Exact match on the full culture name. The default Dictionary comparer is ordinal and
            // case-sensitive. This match is tried before the two-letter code, so a key for a
            // specific culture takes precedence over one for the plain language.
            if (SupportedLanguages.ContainsKey(country))
            {
                // Takes the whole pair; only its Value is used below.
                sysCulture = SupportedLanguages[country];
            }
            else if (SupportedLanguages.ContainsKey(defaultLanguage))
            {
                // Falls back to the plain language code passed in when no key matched the culture
                // name.
                sysCulture = SupportedLanguages[defaultLanguage];
            }
            // Returns only the Value side; whichever branch ran, the result is a content-table
            // key.
            return sysCulture.Value;
        }

        /// <summary>
        /// Returns the cached language code, computing it from the current culture the first time.
        /// Once cached, the value stays for the life of the process even if CurrentCulture later
        /// changes, and all instances share it.
        /// </summary>
        private static string GetLanguage()
        {
            // Null and empty both count as not yet computed.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Two-letter ISO language code of the current culture. It is passed as the
                // last-resort defaultLanguage argument.
                var t = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased English display name with any " - culture" text removed, used for the
                // prefix pass. Example: for a culture whose EnglishName is "Abc (Def)", the value
                // is "abc (def)".
                var s = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" - culture", "");
                // The full culture name, tried as an exact key before the two-letter code.
                var c = CultureInfo.CurrentCulture.Name;
                // Argument order matters: the two-letter code goes in as defaultLanguage, the
                // English name as systemLanguage and the culture name as country. Assigning the
                // result stores it in the static cache.
                defaultLanguage = GetLanguage(t, s, c);
            }

            // Returns the cached value on this call and on every later one.
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's current language code to the Key side of the first
        /// SupportedLanguages pair carrying that code; the default is GetString201. Entries that
        /// share a pair map back to that pair's Key. For example, a context on GetString250 returns
        /// GetString249, whichever of the three keys led there.
        /// </summary>
        private static string GetTwoLetterISOLanguageName(ILocalizeContext localize)
        {
            // Default result when no pair's Value equals the context's language, which includes
            // any code missing from the table.
            string languageSource = StringTable.GetString201();
            // Iterates the pairs, not the keys, so shared pairs are seen more than once and the
            // first one found decides.
            foreach (var source in SupportedLanguages.Values)
            {
                // Ordinal equality between a pair's value and the context's Language, which is
                // read again on every iteration.
                if (source.Value == localize.Language)
                {
                    // The pair's Key becomes the result. For entries that share a pair, this is
                    // the shared pair's key, not the dictionary key that was visited.
                    languageSource = source.Key;
                    // Stops at the first match. In the table as written, pairs with the same Value
                    // also have the same Key, so stopping early does not change the result.
                    break;
                }

            }
            // Either the Key of the matching pair or the GetString201 default.
            return languageSource;
        }

        /// <summary>
        /// Gives the base class the same metadata instance that FinishTest, CancelTest and
        /// ExExecute update, so results read through the base reflect those calls.
        /// </summary>
        protected override IResultMetaData ResultMetaData => _resultMetadata;
        /// <summary>
        /// Created by the field initializer, which runs before the constructor body, so it exists
        /// from construction onward. Being readonly, the same object is kept across runs and is
        /// cleared by ExExecute rather than replaced.
        /// </summary>
        private readonly PointerResultMetaData _resultMetadata = new();
    }
}
