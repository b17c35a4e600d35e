/*
 * Runs an interactive drag-and-drop check whose outcome arrives as a string from the GUI, and
 * supplies that GUI with its text in many languages. ExExecute starts driver queries, clears
 * GuiDataReceived, raises a test-data event and then awaits the base run. GuiEventReceived stores
 * the GUI's string and cancels the tool through the framework context, and ResultMetaData wraps
 * whatever string is stored when it is read. GetLocalizedString and GetInvariantString match a key
 * to a LocalizedContent property by name, ignoring case, and read the text from a nested
 * per-language table through either the class's Localize context or a context fixed to English.
 * The static SupportedLanguages map and the GetLanguage and GetDefaultLanguage helpers convert
 * between culture codes and the language names that key that table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using App.Resources;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// The test's state is the GUI string plus two lazily built text providers. ExExecute resets
    /// the string, GuiEventReceived fills it, and ResultMetaData reads it, so results should be
    /// read after a run and after any GUI event. The language map and helpers at the end of the
    /// class are static, so every instance shares them.
    /// </summary>
    public class DragAndDropTest : InteractiveTestBase
    {
		#nullable enable
		/// <summary>
		/// Holds the raw payload of the most recent GUI event. It is null on a new instance, set to
		/// an empty string at the start of each ExExecute, and overwritten by GuiEventReceived. If
		/// no event arrives during a run, the result metadata carries an empty string rather than
		/// null.
		/// </summary>
		private string? GuiDataReceived;
		#nullable disable

		/// <summary>
		/// Fixed for the lifetime of the instance. It is resolved once in the constructor and
		/// returned unchanged by Id.
		/// </summary>
		private readonly Guid id;

		/// <summary>
		/// Both providers start as null and are created on first access by the Invariant and
		/// Localized getters. After that, the same instance is returned on every read.
		/// </summary>
		private LocalizedContent invariant;
		private LocalizedContent localized;

		/// <summary>
		/// The GUID lookup is keyed by GetType().Name, which returns the runtime type's name. A
		/// class derived from this one would therefore be looked up under its own name, not
		/// "DragAndDropTest".
		/// </summary>
		public DragAndDropTest(IToolGuids guids)
        {
			id = guids.GetGuid(GetType().Name);
        }

        protected override IResultMetaData ResultMetaData
        {
            // Each read builds a new metadata object holding the value of GuiDataReceived at that
            // moment. Reading before the GUI event gives an empty string or null, and reading
            // afterwards gives the payload. Earlier metadata objects are not updated when the
            // field changes later.
            get => new DragAndDropResultMetaData() { RawData = GuiDataReceived };
        }

        /// <summary>
        /// Always reports success. The pre-install step does no checks and causes no side effects
        /// for this test.
        /// </summary>
        public override bool ExPreInstall()
        {
            return true;
        }

        /// <summary>
        /// Overrides the base countdown with an empty body, so this test starts no countdown of its
        /// own before prompting the user to exit.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {
        }

        /// <summary>
        /// This is the path by which the GUI reports the tester's outcome. The payload string is
        /// stored unparsed, and the tool is cancelled so the run can conclude with that payload
        /// available. The method does no asynchronous work and returns an already completed task.
        /// </summary>
        public override Task GuiEventReceived(string data)
        {
            // The field is assigned before CancelTool is called. Any code that reacts to the
            // cancellation and then reads ResultMetaData already sees the new payload. Reversing
            // the two lines would expose the previous value, which is the empty string set by
            // ExExecute.
            GuiDataReceived = data;
            // Cancellation goes through the FrameworkContext property, not through the framework
            // parameter that ExExecute received.
            FrameworkContext.CancelTool();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns the GUID resolved from the type name in the constructor.
        /// </summary>
        public override Guid Id
        {
            get { return id; }
        }

        /// <summary>
        /// Always reports that this test offers a troubleshooting UI.
        /// </summary>
        public override bool HasTroubleshootingUI => true;

		/// <summary>
		/// The run happens in a fixed order. Driver queries start first without being awaited, so
		/// they overlap the interactive run. Next the GUI payload is cleared and a test-data event
		/// is raised. The base execution is then awaited with every argument forwarded unchanged.
		/// Only after it returns are the driver results written, so the inventory log follows the
		/// real outcome. The base result is returned as is.
		/// </summary>
		public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
        {
            // Start background driver queries for inventory logging (non-blocking)
            var driverQueryTasks = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Display | DriverCategory.Network);

            // Simulates test data being received
            GuiDataReceived = string.Empty;
            // The event carries a new, empty object rather than real data. It must run after
            // GuiDataReceived is cleared, so that a payload from an earlier run cannot be reported
            // for this one.
            FrameworkContext.FireTestDataReceived(new object());
            // Duration, framework, instance and command-line arguments are passed through without
            // change. While this await is pending, GuiEventReceived can store the payload and
            // cancel the tool.
            var result = await base.ExExecute(duration, framework, instance, commandLineArgs);

            // Log driver info with actual results
            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverQueryTasks, DriverCategory.Display | DriverCategory.Network);

            // This is the same result object the base run produced. The driver-info step between
            // the await and this return does not change it.
            return result;
        }
        /// <summary>
        /// This provider reads through a context whose Language is fixed to "English", so its text
        /// never follows the user's language. For example, Invariant.Yes is always "Yes" and
        /// Invariant.ToolName is always "Drag And Drop Test".
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // The provider is created lazily and then cached, so repeated reads return the
                // same object.
                if (invariant == null)
                {
                    invariant = new LocalizedContent();
                }
                return invariant;
            }
        }

        /// <summary>
        /// Wraps the class's Localize context. Every property getter on the provider reads that
        /// context's Language at the time of the call, so a language change on the same context is
        /// picked up without rebuilding the provider.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    // The context is stored by LocalizedContent as passed. If it is null, the
                    // nullable-disabled constructor accepts it, and later property reads then
                    // throw NullReferenceException.
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Finds the public property of LocalizedContent whose name equals the key, ignoring case,
        /// and returns its value in the current language. For example, "ToolName" and "toolname"
        /// both match the ToolName property. However, "tool_name" matches nothing, because property
        /// names contain no underscores, so it is returned unchanged.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties returns only public properties. The private Localize property is
            // therefore never a candidate, and only the text getters can match.
            foreach (var property in Localized.GetType().GetProperties())
            {
                // Both sides are lowercased with the invariant culture, which makes the match
                // case-insensitive and independent of the current culture. A null key would throw
                // NullReferenceException on the first loop pass.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The first matching property is read and the search stops. A null value falls
                    // back to the key. If the context's Language has no table in content, the
                    // getter throws KeyNotFoundException, which reaches the caller wrapped in
                    // TargetInvocationException by reflection.
                    return property?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            // An unmatched key is returned as is, so the caller sees the raw key instead of an
            // exception or an empty string.
            return key;
        }

        /// <summary>
        /// Works the same way as GetLocalizedString but reads the English-fixed Invariant provider.
        /// For example, GetInvariantString("yes") lowercases to "yes", matches the Yes property,
        /// and returns content["English"]["yes"], which is "Yes".
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // The property set is the same as in GetLocalizedString, because both methods reflect
            // over LocalizedContent. Only the instance being read differs.
            foreach (var property in Invariant.GetType().GetProperties())
            {
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The Invariant context always reports "English", and content has an "English"
                    // table. For keys that match a property, this read therefore does not fail on
                    // a missing language.
                    return property?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            // An unmatched key comes back unchanged, as in GetLocalizedString.
            return key;
        }
#nullable enable
        /// <summary>
        /// Serves the test's text for one language context. Each public string property looks up
        /// the context's current Language in content and then reads one fixed key from that table.
        /// Because the Language is read on every call, one instance can serve different languages
        /// over time if its context changes.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The context is private, so the reflection lookups in GetLocalizedString and
            /// GetInvariantString never treat it as a text property. It is set only by the two
            /// constructors.
            /// </summary>
            private ILocalizeContext? Localize { set; get; }
            /// <summary>
            /// Maps a language name to a table from string key to text. The outer keys line up with
            /// the names in the Value of SupportedLanguages entries, for example "English" for the
            /// "en" entry. Every table uses the same key set that the property getters read. The
            /// indexer-style initializer means a repeated outer key replaces the earlier table
            /// instead of throwing.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                ["English"] = new()
				{
					["cancel"] = "Cancel",
					["cursor_instruction"] = "Keep the mouse cursor within this window",
					["description"] = "Tester will test a drag and drop action by dragging and dropping a movable target on to the bullseye 6 times before the timer runs out. On the 4th, 5th, and 6th time, the drag-and-drop target should blink the first, second, and third times the target lands on the bullseye. On the 5th cycle, the target should blink once before it returns to the starting position; on the 6th cycle, it should blink three times before returning to the starting position. The tester will select yes or no to indicate if the drag and drop worked successfully",
					["drag_n_drop_instruction"] = "DRAG + DROP the 'O' object to the target",
					["drag_n_drop_instruction2"] = "4, 5 AND 6 times the target lands on the target it should",
					["drag_n_drop_instruction3"] = "to appear to indicate it is has landed on the target is the ",
					["drag_n_drop_instruction4"] = "of time: Once, twice and three times respectively",
					["finish"] = "Finish",
					["instructions"] = "Instructions",
					["left"] = "Left",
					["no"] = "No",
					["right"] = "Right",
					["timer_desc"] = "Time Remaining",
					["tool_name"] = "Drag And Drop Test",
					["yes"] = "Yes"
				},
                [StringTable.GetString10()] = new()
				{
					["cancel"] = StringTable.GetString122(),
					["cursor_instruction"] = StringTable.GetString123(),
					["description"] = StringTable.GetString124(),
					["drag_n_drop_instruction"] = StringTable.GetString125(),
					["drag_n_drop_instruction2"] = StringTable.GetString126(),
					["drag_n_drop_instruction3"] = StringTable.GetString127(),
					["drag_n_drop_instruction4"] = StringTable.GetString128(),
					["finish"] = StringTable.GetString129(),
					["instructions"] = StringTable.GetString130(),
					["left"] = StringTable.GetString131(),
					["no"] = StringTable.GetString132(),
					["right"] = StringTable.GetString133(),
					["timer_desc"] = StringTable.GetString134(),
					["tool_name"] = StringTable.GetString135(),
					["yes"] = StringTable.GetString136()
				},
                [StringTable.GetString12()] = new()
				{
					["cancel"] = StringTable.GetString137(),
					["cursor_instruction"] = StringTable.GetString138(),
					["description"] = StringTable.GetString139(),
					["drag_n_drop_instruction"] = StringTable.GetString140(),
					["drag_n_drop_instruction2"] = StringTable.GetString141(),
					["drag_n_drop_instruction3"] = StringTable.GetString142(),
					["drag_n_drop_instruction4"] = StringTable.GetString143(),
					["finish"] = StringTable.GetString144(),
					["instructions"] = StringTable.GetString145(),
					["left"] = StringTable.GetString146(),
					["no"] = StringTable.GetString147(),
					["right"] = StringTable.GetString148(),
					["timer_desc"] = StringTable.GetString149(),
					["tool_name"] = StringTable.GetString150(),
					["yes"] = StringTable.GetString151()
				},
                [StringTable.GetString14()] = new()
				{
					["cancel"] = StringTable.GetString152(),
					["cursor_instruction"] = StringTable.GetString153(),
					["description"] = StringTable.GetString154(),
					["drag_n_drop_instruction"] = StringTable.GetString155(),
					["drag_n_drop_instruction2"] = StringTable.GetString156(),
					["drag_n_drop_instruction3"] = StringTable.GetString157(),
					["drag_n_drop_instruction4"] = StringTable.GetString158(),
					["finish"] = StringTable.GetString159(),
					["instructions"] = StringTable.GetString160(),
					["left"] = StringTable.GetString161(),
					["no"] = StringTable.GetString162(),
					["right"] = StringTable.GetString163(),
					["timer_desc"] = StringTable.GetString164(),
					["tool_name"] = StringTable.GetString165(),
					["yes"] = StringTable.GetString166()
				},
                [StringTable.GetString16()] = new()
				{
					["cancel"] = StringTable.GetString167(),
					["cursor_instruction"] = StringTable.GetString168(),
					["description"] = StringTable.GetString169(),
					["drag_n_drop_instruction"] = StringTable.GetString170(),
					["drag_n_drop_instruction2"] = StringTable.GetString171(),
					["drag_n_drop_instruction3"] = StringTable.GetString172(),
					["drag_n_drop_instruction4"] = StringTable.GetString173(),
					["finish"] = StringTable.GetString174(),
					["instructions"] = StringTable.GetString175(),
					["left"] = StringTable.GetString176(),
					["no"] = StringTable.GetString177(),
					["right"] = StringTable.GetString178(),
					["timer_desc"] = StringTable.GetString179(),
					["tool_name"] = StringTable.GetString180(),
					["yes"] = StringTable.GetString181()
				},
                [StringTable.GetString18()] = new()
				{
					["cancel"] = StringTable.GetString182(),
					["cursor_instruction"] = StringTable.GetString183(),
					["description"] = StringTable.GetString184(),
					["drag_n_drop_instruction"] = StringTable.GetString185(),
					["drag_n_drop_instruction2"] = StringTable.GetString186(),
					["drag_n_drop_instruction3"] = StringTable.GetString187(),
					["drag_n_drop_instruction4"] = StringTable.GetString188(),
					["finish"] = StringTable.GetString189(),
					["instructions"] = StringTable.GetString190(),
					["left"] = StringTable.GetString191(),
					["no"] = StringTable.GetString192(),
					["right"] = StringTable.GetString193(),
					["timer_desc"] = StringTable.GetString194(),
					["tool_name"] = StringTable.GetString195(),
					["yes"] = StringTable.GetString181()
				},
                [StringTable.GetString20()] = new()
				{
					["cancel"] = StringTable.GetString196(),
					["cursor_instruction"] = StringTable.GetString197(),
					["description"] = StringTable.GetString198(),
					["drag_n_drop_instruction"] = StringTable.GetString199(),
					["drag_n_drop_instruction2"] = StringTable.GetString200(),
					["drag_n_drop_instruction3"] = StringTable.GetString201(),
					["drag_n_drop_instruction4"] = StringTable.GetString202(),
					["finish"] = StringTable.GetString203(),
					["instructions"] = StringTable.GetString204(),
					["left"] = StringTable.GetString205(),
					["no"] = StringTable.GetString206(),
					["right"] = StringTable.GetString207(),
					["timer_desc"] = StringTable.GetString208(),
					["tool_name"] = StringTable.GetString209(),
					["yes"] = StringTable.GetString210()
				},
                [StringTable.GetString23()] = new()
				{
					["cancel"] = StringTable.GetString211(),
					["cursor_instruction"] = StringTable.GetString212(),
					["description"] = StringTable.GetString213(),
					["drag_n_drop_instruction"] = StringTable.GetString214(),
					["drag_n_drop_instruction2"] = StringTable.GetString215(),
					["drag_n_drop_instruction3"] = StringTable.GetString216(),
					["drag_n_drop_instruction4"] = StringTable.GetString217(),
					["finish"] = StringTable.GetString218(),
					["instructions"] = StringTable.GetString219(),
					["left"] = StringTable.GetString220(),
					["no"] = "No",
					["right"] = StringTable.GetString221(),
					["timer_desc"] = StringTable.GetString222(),
					["tool_name"] = StringTable.GetString223(),
					["yes"] = StringTable.GetString224()
				},
                [StringTable.GetString25()] = new()
				{
					["cancel"] = StringTable.GetString211(),
					["cursor_instruction"] = StringTable.GetString212(),
					["description"] = StringTable.GetString213(),
					["drag_n_drop_instruction"] = StringTable.GetString214(),
					["drag_n_drop_instruction2"] = StringTable.GetString215(),
					["drag_n_drop_instruction3"] = StringTable.GetString216(),
					["drag_n_drop_instruction4"] = StringTable.GetString217(),
					["finish"] = StringTable.GetString218(),
					["instructions"] = StringTable.GetString219(),
					["left"] = StringTable.GetString220(),
					["no"] = "No",
					["right"] = StringTable.GetString221(),
					["timer_desc"] = StringTable.GetString222(),
					["tool_name"] = StringTable.GetString223(),
					["yes"] = StringTable.GetString224()
				},
                [StringTable.GetString27()] = new()
				{
					["cancel"] = StringTable.GetString211(),
					["cursor_instruction"] = StringTable.GetString212(),
					["description"] = StringTable.GetString213(),
					["drag_n_drop_instruction"] = StringTable.GetString214(),
					["drag_n_drop_instruction2"] = StringTable.GetString215(),
					["drag_n_drop_instruction3"] = StringTable.GetString216(),
					["drag_n_drop_instruction4"] = StringTable.GetString217(),
					["finish"] = StringTable.GetString218(),
					["instructions"] = StringTable.GetString219(),
					["left"] = StringTable.GetString220(),
					["no"] = "No",
					["right"] = StringTable.GetString221(),
					["timer_desc"] = StringTable.GetString222(),
					["tool_name"] = StringTable.GetString223(),
					["yes"] = StringTable.GetString224()
				},
                [StringTable.GetString29()] = new()
				{
					["cancel"] = StringTable.GetString211(),
					["cursor_instruction"] = StringTable.GetString212(),
					["description"] = StringTable.GetString213(),
					["drag_n_drop_instruction"] = StringTable.GetString214(),
					["drag_n_drop_instruction2"] = StringTable.GetString215(),
					["drag_n_drop_instruction3"] = StringTable.GetString216(),
					["drag_n_drop_instruction4"] = StringTable.GetString217(),
					["finish"] = StringTable.GetString218(),
					["instructions"] = StringTable.GetString219(),
					["left"] = StringTable.GetString220(),
					["no"] = "No",
					["right"] = StringTable.GetString221(),
					["timer_desc"] = StringTable.GetString222(),
					["tool_name"] = StringTable.GetString223(),
					["yes"] = StringTable.GetString224()
				},
                [StringTable.GetString31()] = new()
				{
					["cancel"] = StringTable.GetString225(),
					["cursor_instruction"] = StringTable.GetString226(),
					["description"] = StringTable.GetString227(),
					["drag_n_drop_instruction"] = StringTable.GetString228(),
					["drag_n_drop_instruction2"] = StringTable.GetString229(),
					["drag_n_drop_instruction3"] = StringTable.GetString230(),
					["drag_n_drop_instruction4"] = StringTable.GetString231(),
					["finish"] = StringTable.GetString232(),
					["instructions"] = StringTable.GetString233(),
					["left"] = StringTable.GetString234(),
					["no"] = StringTable.GetString235(),
					["right"] = StringTable.GetString236(),
					["timer_desc"] = StringTable.GetString237(),
					["tool_name"] = StringTable.GetString238(),
					["yes"] = StringTable.GetString239()
				},
                [StringTable.GetString33()] = new()
				{
					["cancel"] = StringTable.GetString240(),
					["cursor_instruction"] = StringTable.GetString241(),
					["description"] = StringTable.GetString242(),
					["drag_n_drop_instruction"] = StringTable.GetString243(),
					["drag_n_drop_instruction2"] = StringTable.GetString244(),
					["drag_n_drop_instruction3"] = StringTable.GetString245(),
					["drag_n_drop_instruction4"] = StringTable.GetString246(),
					["finish"] = StringTable.GetString247(),
					["instructions"] = StringTable.GetString248(),
					["left"] = StringTable.GetString249(),
					["no"] = StringTable.GetString235(),
					["right"] = StringTable.GetString250(),
					["timer_desc"] = StringTable.GetString251(),
					["tool_name"] = StringTable.GetString252(),
					["yes"] = StringTable.GetString253()
				},
                [StringTable.GetString35()] = new()
				{
					["cancel"] = StringTable.GetString254(),
					["cursor_instruction"] = StringTable.GetString255(),
					["description"] = StringTable.GetString256(),
					["drag_n_drop_instruction"] = StringTable.GetString257(),
					["drag_n_drop_instruction2"] = StringTable.GetString258(),
					["drag_n_drop_instruction3"] = StringTable.GetString259(),
					["drag_n_drop_instruction4"] = StringTable.GetString260(),
					["finish"] = StringTable.GetString261(),
					["instructions"] = StringTable.GetString262(),
					["left"] = StringTable.GetString263(),
					["no"] = StringTable.GetString264(),
					["right"] = StringTable.GetString265(),
					["timer_desc"] = StringTable.GetString266(),
					["tool_name"] = StringTable.GetString267(),
					["yes"] = StringTable.GetString268()
				},
                [StringTable.GetString37()] = new()
				{
					["cancel"] = StringTable.GetString269(),
					["cursor_instruction"] = StringTable.GetString270(),
					["description"] = StringTable.GetString271(),
					["drag_n_drop_instruction"] = StringTable.GetString272(),
					["drag_n_drop_instruction2"] = StringTable.GetString273(),
					["drag_n_drop_instruction3"] = StringTable.GetString274(),
					["drag_n_drop_instruction4"] = StringTable.GetString275(),
					["finish"] = StringTable.GetString276(),
					["instructions"] = StringTable.GetString277(),
					["left"] = StringTable.GetString278(),
					["no"] = StringTable.GetString279(),
					["right"] = StringTable.GetString280(),
					["timer_desc"] = StringTable.GetString281(),
					["tool_name"] = StringTable.GetString282(),
					["yes"] = StringTable.GetString283()
				},
                [StringTable.GetString39()] = new()
				{
					["cancel"] = StringTable.GetString284(),
					["cursor_instruction"] = StringTable.GetString285(),
					["description"] = StringTable.GetString286(),
					["drag_n_drop_instruction"] = StringTable.GetString287(),
					["drag_n_drop_instruction2"] = StringTable.GetString288(),
					["drag_n_drop_instruction3"] = StringTable.GetString289(),
					["drag_n_drop_instruction4"] = StringTable.GetString290(),
					["finish"] = StringTable.GetString291(),
					["instructions"] = StringTable.GetString292(),
					["left"] = StringTable.GetString293(),
					["no"] = StringTable.GetString162(),
					["right"] = StringTable.GetString294(),
					["timer_desc"] = StringTable.GetString295(),
					["tool_name"] = StringTable.GetString296(),
					["yes"] = StringTable.GetString297()
				},
                [StringTable.GetString41()] = new()
				{
					["cancel"] = StringTable.GetString298(),
					["cursor_instruction"] = StringTable.GetString299(),
					["description"] = StringTable.GetString300(),
					["drag_n_drop_instruction"] = StringTable.GetString301(),
					["drag_n_drop_instruction2"] = StringTable.GetString302(),
					["drag_n_drop_instruction3"] = StringTable.GetString303(),
					["drag_n_drop_instruction4"] = StringTable.GetString304(),
					["finish"] = StringTable.GetString305(),
					["instructions"] = StringTable.GetString306(),
					["left"] = StringTable.GetString307(),
					["no"] = StringTable.GetString308(),
					["right"] = StringTable.GetString309(),
					["timer_desc"] = StringTable.GetString310(),
					["tool_name"] = StringTable.GetString311(),
					["yes"] = StringTable.GetString312()
				},
                [StringTable.GetString43()] = new()
				{
					["cancel"] = StringTable.GetString313(),
					["cursor_instruction"] = StringTable.GetString314(),
					["description"] = StringTable.GetString315(),
					["drag_n_drop_instruction"] = StringTable.GetString316(),
					["drag_n_drop_instruction2"] = StringTable.GetString317(),
					["drag_n_drop_instruction3"] = StringTable.GetString318(),
					["drag_n_drop_instruction4"] = StringTable.GetString319(),
					["finish"] = StringTable.GetString320(),
					["instructions"] = StringTable.GetString321(),
					["left"] = StringTable.GetString322(),
					["no"] = StringTable.GetString323(),
					["right"] = StringTable.GetString324(),
					["timer_desc"] = StringTable.GetString325(),
					["tool_name"] = StringTable.GetString326(),
					["yes"] = StringTable.GetString327()
				},
                [StringTable.GetString45()] = new()
				{
					["cancel"] = StringTable.GetString328(),
					["cursor_instruction"] = StringTable.GetString329(),
					["description"] = StringTable.GetString330(),
					["drag_n_drop_instruction"] = StringTable.GetString331(),
					["drag_n_drop_instruction2"] = StringTable.GetString332(),
					["drag_n_drop_instruction3"] = StringTable.GetString333(),
					["drag_n_drop_instruction4"] = StringTable.GetString334(),
					["finish"] = StringTable.GetString335(),
					["instructions"] = StringTable.GetString336(),
					["left"] = StringTable.GetString337(),
					["no"] = "No",
					["right"] = StringTable.GetString338(),
					["timer_desc"] = StringTable.GetString339(),
					["tool_name"] = StringTable.GetString340(),
					["yes"] = StringTable.GetString341()
				},
                [StringTable.GetString47()] = new()
				{
					["cancel"] = StringTable.GetString342(),
					["cursor_instruction"] = StringTable.GetString343(),
					["description"] = StringTable.GetString344(),
					["drag_n_drop_instruction"] = StringTable.GetString345(),
					["drag_n_drop_instruction2"] = StringTable.GetString346(),
					["drag_n_drop_instruction3"] = StringTable.GetString347(),
					["drag_n_drop_instruction4"] = StringTable.GetString348(),
					["finish"] = StringTable.GetString349(),
					["instructions"] = StringTable.GetString350(),
					["left"] = StringTable.GetString351(),
					["no"] = StringTable.GetString352(),
					["right"] = StringTable.GetString353(),
					["timer_desc"] = StringTable.GetString354(),
					["tool_name"] = StringTable.GetString355(),
					["yes"] = StringTable.GetString356()
				},
                [StringTable.GetString49()] = new()
				{
					["cancel"] = StringTable.GetString357(),
					["cursor_instruction"] = StringTable.GetString358(),
					["description"] = StringTable.GetString359(),
					["drag_n_drop_instruction"] = StringTable.GetString360(),
					["drag_n_drop_instruction2"] = StringTable.GetString361(),
					["drag_n_drop_instruction3"] = StringTable.GetString362(),
					["drag_n_drop_instruction4"] = StringTable.GetString363(),
					["finish"] = StringTable.GetString364(),
					["instructions"] = StringTable.GetString365(),
					["left"] = StringTable.GetString366(),
					["no"] = StringTable.GetString367(),
					["right"] = StringTable.GetString368(),
					["timer_desc"] = StringTable.GetString369(),
					["tool_name"] = StringTable.GetString370(),
					["yes"] = StringTable.GetString371()
				},
                [StringTable.GetString51()] = new()
				{
					["cancel"] = StringTable.GetString372(),
					["cursor_instruction"] = StringTable.GetString373(),
					["description"] = StringTable.GetString374(),
					["drag_n_drop_instruction"] = StringTable.GetString375(),
					["drag_n_drop_instruction2"] = StringTable.GetString376(),
					["drag_n_drop_instruction3"] = StringTable.GetString377(),
					["drag_n_drop_instruction4"] = StringTable.GetString378(),
					["finish"] = StringTable.GetString379(),
					["instructions"] = StringTable.GetString380(),
					["left"] = StringTable.GetString381(),
					["no"] = StringTable.GetString162(),
					["right"] = StringTable.GetString382(),
					["timer_desc"] = StringTable.GetString383(),
					["tool_name"] = StringTable.GetString384(),
					["yes"] = StringTable.GetString385()
				},
                [StringTable.GetString53()] = new()
				{
					["cancel"] = StringTable.GetString386(),
					["cursor_instruction"] = StringTable.GetString387(),
					["description"] = StringTable.StringAt388(),
					["drag_n_drop_instruction"] = StringTable.StringAt389(),
					["drag_n_drop_instruction2"] = StringTable.StringAt390(),
					["drag_n_drop_instruction3"] = StringTable.StringAt391(),
					["drag_n_drop_instruction4"] = StringTable.StringAt392(),
					["finish"] = StringTable.StringAt393(),
					["instructions"] = StringTable.StringAt394(),
					["left"] = StringTable.StringAt395(),
					["no"] = StringTable.StringAt396(),
					["right"] = StringTable.StringAt397(),
					["timer_desc"] = StringTable.StringAt398(),
					["tool_name"] = StringTable.StringAt399(),
					["yes"] = StringTable.StringAt400()
				},
                [StringTable.GetString55()] = new()
				{
					["cancel"] = StringTable.StringAt401(),
					["cursor_instruction"] = StringTable.StringAt402(),
					["description"] = StringTable.StringAt403(),
					["drag_n_drop_instruction"] = StringTable.StringAt404(),
					["drag_n_drop_instruction2"] = StringTable.StringAt405(),
					["drag_n_drop_instruction3"] = StringTable.StringAt406(),
					["drag_n_drop_instruction4"] = StringTable.StringAt407(),
					["finish"] = StringTable.StringAt408(),
					["instructions"] = StringTable.StringAt409(),
					["left"] = StringTable.GetString191(),
					["no"] = StringTable.StringAt410(),
					["right"] = StringTable.GetString193(),
					["timer_desc"] = StringTable.StringAt411(),
					["tool_name"] = StringTable.StringAt412(),
					["yes"] = StringTable.GetString181()
				},
                [StringTable.GetString57()] = new()
				{
					["cancel"] = StringTable.StringAt413(),
					["cursor_instruction"] = StringTable.StringAt414(),
					["description"] = StringTable.StringAt415(),
					["drag_n_drop_instruction"] = StringTable.StringAt416(),
					["drag_n_drop_instruction2"] = StringTable.StringAt417(),
					["drag_n_drop_instruction3"] = StringTable.StringAt418(),
					["drag_n_drop_instruction4"] = StringTable.StringAt419(),
					["finish"] = StringTable.StringAt420(),
					["instructions"] = StringTable.StringAt421(),
					["left"] = StringTable.GetString176(),
					["no"] = StringTable.StringAt422(),
					["right"] = StringTable.StringAt423(),
					["timer_desc"] = StringTable.StringAt424(),
					["tool_name"] = StringTable.StringAt425(),
					["yes"] = StringTable.GetString181()
				},
                [StringTable.GetString61()] = new()
				{
					["cancel"] = StringTable.StringAt426(),
					["cursor_instruction"] = StringTable.StringAt427(),
					["description"] = StringTable.StringAt428(),
					["drag_n_drop_instruction"] = StringTable.StringAt429(),
					["drag_n_drop_instruction2"] = StringTable.StringAt430(),
					["drag_n_drop_instruction3"] = StringTable.StringAt431(),
					["drag_n_drop_instruction4"] = StringTable.StringAt432(),
					["finish"] = StringTable.StringAt433(),
					["instructions"] = StringTable.StringAt434(),
					["left"] = StringTable.StringAt435(),
					["no"] = StringTable.StringAt436(),
					["right"] = StringTable.StringAt437(),
					["timer_desc"] = StringTable.StringAt438(),
					["tool_name"] = StringTable.StringAt439(),
					["yes"] = StringTable.StringAt440()
				},
                [StringTable.GetString63()] = new()
				{
					["cancel"] = StringTable.GetString211(),
					["cursor_instruction"] = StringTable.StringAt441(),
					["description"] = StringTable.StringAt442(),
					["drag_n_drop_instruction"] = StringTable.StringAt443(),
					["drag_n_drop_instruction2"] = StringTable.StringAt444(),
					["drag_n_drop_instruction3"] = StringTable.StringAt445(),
					["drag_n_drop_instruction4"] = StringTable.StringAt446(),
					["finish"] = StringTable.StringAt447(),
					["instructions"] = StringTable.StringAt448(),
					["left"] = StringTable.StringAt449(),
					["no"] = StringTable.StringAt450(),
					["right"] = StringTable.StringAt451(),
					["timer_desc"] = StringTable.StringAt452(),
					["tool_name"] = StringTable.StringAt453(),
					["yes"] = StringTable.StringAt454()
				},
                [StringTable.GetString65()] = new()
				{
					["cancel"] = StringTable.GetString211(),
					["cursor_instruction"] = StringTable.StringAt455(),
					["description"] = StringTable.StringAt456(),
					["drag_n_drop_instruction"] = StringTable.StringAt457(),
					["drag_n_drop_instruction2"] = StringTable.StringAt458(),
					["drag_n_drop_instruction3"] = StringTable.StringAt459(),
					["drag_n_drop_instruction4"] = StringTable.StringAt460(),
					["finish"] = StringTable.StringAt447(),
					["instructions"] = StringTable.StringAt461(),
					["left"] = StringTable.StringAt449(),
					["no"] = StringTable.StringAt450(),
					["right"] = StringTable.StringAt451(),
					["timer_desc"] = StringTable.StringAt462(),
					["tool_name"] = StringTable.StringAt463(),
					["yes"] = StringTable.StringAt454()
				},
                [StringTable.GetString67()] = new()
				{
					["cancel"] = StringTable.StringAt464(),
					["cursor_instruction"] = StringTable.StringAt465(),
					["description"] = StringTable.StringAt466(),
					["drag_n_drop_instruction"] = StringTable.StringAt467(),
					["drag_n_drop_instruction2"] = StringTable.StringAt468(),
					["drag_n_drop_instruction3"] = StringTable.StringAt469(),
					["drag_n_drop_instruction4"] = StringTable.StringAt470(),
					["finish"] = StringTable.StringAt471(),
					["instructions"] = StringTable.StringAt472(),
					["left"] = StringTable.StringAt473(),
					["no"] = StringTable.StringAt474(),
					["right"] = StringTable.StringAt475(),
					["timer_desc"] = StringTable.StringAt476(),
					["tool_name"] = StringTable.StringAt477(),
					["yes"] = StringTable.GetString297()
				},
                [StringTable.GetString69()] = new()
				{
					["cancel"] = StringTable.StringAt478(),
					["cursor_instruction"] = StringTable.StringAt479(),
					["description"] = StringTable.StringAt480(),
					["drag_n_drop_instruction"] = StringTable.StringAt481(),
					["drag_n_drop_instruction2"] = StringTable.StringAt482(),
					["drag_n_drop_instruction3"] = StringTable.StringAt483(),
					["drag_n_drop_instruction4"] = StringTable.StringAt484(),
					["finish"] = StringTable.StringAt485(),
					["instructions"] = StringTable.StringAt486(),
					["left"] = StringTable.StringAt487(),
					["no"] = StringTable.StringAt488(),
					["right"] = StringTable.StringAt489(),
					["timer_desc"] = StringTable.StringAt490(),
					["tool_name"] = StringTable.StringAt491(),
					["yes"] = StringTable.GetString151()
				},
                [StringTable.GetString71()] = new()
				{
					["cancel"] = StringTable.StringAt492(),
					["cursor_instruction"] = StringTable.StringAt493(),
					["description"] = StringTable.StringAt494(),
					["drag_n_drop_instruction"] = StringTable.StringAt495(),
					["drag_n_drop_instruction2"] = StringTable.StringAt496(),
					["drag_n_drop_instruction3"] = StringTable.StringAt497(),
					["drag_n_drop_instruction4"] = StringTable.StringAt498(),
					["finish"] = StringTable.StringAt499(),
					["instructions"] = StringTable.StringAt500(),
					["left"] = StringTable.StringAt501(),
					["no"] = StringTable.StringAt436(),
					["right"] = StringTable.StringAt502(),
					["timer_desc"] = StringTable.StringAt503(),
					["tool_name"] = StringTable.StringAt504(),
					["yes"] = StringTable.StringAt505()
				},
                [StringTable.GetString73()] = new()
				{
					["cancel"] = StringTable.StringAt506(),
					["cursor_instruction"] = StringTable.StringAt507(),
					["description"] = StringTable.StringAt508(),
					["drag_n_drop_instruction"] = StringTable.StringAt509(),
					["drag_n_drop_instruction2"] = StringTable.StringAt510(),
					["drag_n_drop_instruction3"] = StringTable.StringAt511(),
					["drag_n_drop_instruction4"] = StringTable.StringAt512(),
					["finish"] = StringTable.StringAt513(),
					["instructions"] = StringTable.StringAt514(),
					["left"] = StringTable.StringAt515(),
					["no"] = StringTable.GetString162(),
					["right"] = StringTable.StringAt516(),
					["timer_desc"] = StringTable.StringAt517(),
					["tool_name"] = StringTable.StringAt518(),
					["yes"] = StringTable.GetString297()
				},
                [StringTable.GetString75()] = new()
				{
					["cancel"] = StringTable.StringAt519(),
					["cursor_instruction"] = StringTable.StringAt520(),
					["description"] = StringTable.StringAt521(),
					["drag_n_drop_instruction"] = StringTable.StringAt522(),
					["drag_n_drop_instruction2"] = StringTable.StringAt523(),
					["drag_n_drop_instruction3"] = StringTable.StringAt524(),
					["drag_n_drop_instruction4"] = StringTable.StringAt525(),
					["finish"] = StringTable.GetString291(),
					["instructions"] = StringTable.StringAt526(),
					["left"] = StringTable.StringAt527(),
					["no"] = StringTable.GetString162(),
					["right"] = StringTable.StringAt528(),
					["timer_desc"] = StringTable.StringAt529(),
					["tool_name"] = StringTable.StringAt530(),
					["yes"] = StringTable.GetString297()
				},
                [StringTable.GetString77()] = new()
				{
					["cancel"] = StringTable.StringAt413(),
					["cursor_instruction"] = StringTable.StringAt531(),
					["description"] = StringTable.StringAt532(),
					["drag_n_drop_instruction"] = StringTable.StringAt533(),
					["drag_n_drop_instruction2"] = StringTable.StringAt534(),
					["drag_n_drop_instruction3"] = StringTable.StringAt535(),
					["drag_n_drop_instruction4"] = StringTable.StringAt536(),
					["finish"] = StringTable.StringAt537(),
					["instructions"] = StringTable.StringAt538(),
					["left"] = StringTable.StringAt539(),
					["no"] = StringTable.GetString177(),
					["right"] = StringTable.StringAt540(),
					["timer_desc"] = StringTable.StringAt541(),
					["tool_name"] = StringTable.StringAt542(),
					["yes"] = StringTable.GetString181()
				},
                [StringTable.GetString79()] = new()
				{
					["cancel"] = StringTable.StringAt543(),
					["cursor_instruction"] = StringTable.StringAt544(),
					["description"] = StringTable.StringAt545(),
					["drag_n_drop_instruction"] = StringTable.StringAt546(),
					["drag_n_drop_instruction2"] = StringTable.StringAt547(),
					["drag_n_drop_instruction3"] = StringTable.StringAt548(),
					["drag_n_drop_instruction4"] = StringTable.StringAt549(),
					["finish"] = StringTable.StringAt550(),
					["instructions"] = StringTable.StringAt551(),
					["left"] = StringTable.StringAt552(),
					["no"] = StringTable.StringAt553(),
					["right"] = StringTable.StringAt554(),
					["timer_desc"] = StringTable.StringAt555(),
					["tool_name"] = StringTable.StringAt556(),
					["yes"] = StringTable.StringAt557()
				},
                [StringTable.GetString81()] = new()
				{
					["cancel"] = StringTable.StringAt558(),
					["cursor_instruction"] = StringTable.StringAt559(),
					["description"] = StringTable.StringAt560(),
					["drag_n_drop_instruction"] = StringTable.StringAt561(),
					["drag_n_drop_instruction2"] = StringTable.StringAt562(),
					["drag_n_drop_instruction3"] = StringTable.StringAt563(),
					["drag_n_drop_instruction4"] = StringTable.StringAt564(),
					["finish"] = StringTable.StringAt565(),
					["instructions"] = StringTable.StringAt566(),
					["left"] = StringTable.StringAt567(),
					["no"] = StringTable.StringAt568(),
					["right"] = StringTable.StringAt569(),
					["timer_desc"] = StringTable.StringAt570(),
					["tool_name"] = StringTable.StringAt571(),
					["yes"] = StringTable.StringAt572()
				},
                [StringTable.GetString83()] = new()
				{
					["cancel"] = StringTable.StringAt573(),
					["cursor_instruction"] = StringTable.StringAt574(),
					["description"] = StringTable.StringAt575(),
					["drag_n_drop_instruction"] = StringTable.StringAt576(),
					["drag_n_drop_instruction2"] = StringTable.StringAt577(),
					["drag_n_drop_instruction3"] = StringTable.StringAt578(),
					["drag_n_drop_instruction4"] = StringTable.StringAt579(),
					["finish"] = StringTable.StringAt580(),
					["instructions"] = StringTable.StringAt581(),
					["left"] = StringTable.StringAt582(),
					["no"] = StringTable.StringAt583(),
					["right"] = StringTable.StringAt584(),
					["timer_desc"] = StringTable.StringAt585(),
					["tool_name"] = StringTable.StringAt586(),
					["yes"] = StringTable.StringAt587()
				},
                [StringTable.GetString85()] = new()
				{
					["cancel"] = StringTable.StringAt588(),
					["cursor_instruction"] = StringTable.StringAt589(),
					["description"] = StringTable.StringAt590(),
					["drag_n_drop_instruction"] = StringTable.StringAt591(),
					["drag_n_drop_instruction2"] = StringTable.StringAt592(),
					["drag_n_drop_instruction3"] = StringTable.StringAt593(),
					["drag_n_drop_instruction4"] = StringTable.StringAt594(),
					["finish"] = StringTable.StringAt595(),
					["instructions"] = StringTable.StringAt596(),
					["left"] = StringTable.StringAt597(),
					["no"] = StringTable.StringAt598(),
					["right"] = StringTable.StringAt599(),
					["timer_desc"] = StringTable.StringAt600(),
					["tool_name"] = StringTable.StringAt601(),
					["yes"] = StringTable.StringAt602()
				},
                [StringTable.GetString91()] = new()
				{
					["cancel"] = StringTable.StringAt588(),
					["cursor_instruction"] = StringTable.StringAt603(),
					["description"] = StringTable.StringAt604(),
					["drag_n_drop_instruction"] = StringTable.StringAt605(),
					["drag_n_drop_instruction2"] = StringTable.StringAt606(),
					["drag_n_drop_instruction3"] = StringTable.StringAt607(),
					["drag_n_drop_instruction4"] = StringTable.StringAt608(),
					["finish"] = StringTable.StringAt595(),
					["instructions"] = StringTable.StringAt609(),
					["left"] = StringTable.StringAt610(),
					["no"] = StringTable.StringAt598(),
					["right"] = StringTable.StringAt611(),
					["timer_desc"] = StringTable.StringAt612(),
					["tool_name"] = StringTable.StringAt613(),
					["yes"] = StringTable.StringAt602()
				},
                [StringTable.GetString96()] = new()
				{
					["cancel"] = StringTable.StringAt614(),
					["cursor_instruction"] = StringTable.StringAt615(),
					["description"] = StringTable.StringAt616(),
					["drag_n_drop_instruction"] = StringTable.StringAt617(),
					["drag_n_drop_instruction2"] = StringTable.StringAt618(),
					["drag_n_drop_instruction3"] = StringTable.StringAt619(),
					["drag_n_drop_instruction4"] = StringTable.StringAt620(),
					["finish"] = StringTable.StringAt621(),
					["instructions"] = StringTable.StringAt622(),
					["left"] = StringTable.StringAt623(),
					["no"] = StringTable.StringAt624(),
					["right"] = StringTable.StringAt625(),
					["timer_desc"] = StringTable.StringAt626(),
					["tool_name"] = StringTable.StringAt627(),
					["yes"] = StringTable.StringAt628()
				}
            };

#nullable disable
			/// <summary>
			/// Binds the provider to a caller-supplied context. Nullable checks are disabled here,
			/// so null is accepted and only fails when a property getter reads Localize.Language.
			/// </summary>
			public LocalizedContent(ILocalizeContext localize)
            {
                // Only the reference is stored, so later Language changes on that context affect
                // every subsequent property read.
                Localize = localize;
            }

			/// <summary>
			/// With no context supplied, the provider falls back to DefaultLocalizeContext. As a
			/// result, its text always comes from the "English" table.
			/// </summary>
			public LocalizedContent()
            {
                // A new default context is created for each parameterless instance. It holds no
                // state, because its Language is constant and its setter ignores values.
                Localize = new DefaultLocalizeContext();
            }

            #region Properties
            /// <summary>
            /// Each getter indexes content twice, first by Localize.Language and then by a fixed
            /// key. If the language has no table, or the table lacks the key, the Dictionary
            /// indexer throws KeyNotFoundException instead of returning an empty string.
            /// </summary>
            public string Cancel
            {
                get => content[Localize.Language]["cancel"];
            }
            public string CursorInstruction
            {
                get => content[Localize.Language]["cursor_instruction"];
            }
            public string Description
            {
                get => content[Localize.Language]["description"];
            }
            public string DragNDropInstruction
            {
                // The four instruction properties map to separate keys. For English, instruction2
                // to instruction4 are sentence fragments, so the GUI must place them in the right
                // order with other text to form the full instruction.
                get => content[Localize.Language]["drag_n_drop_instruction"];
            }
            public string DragNDropInstruction2
            {
                get => content[Localize.Language]["drag_n_drop_instruction2"];
            }
            public string DragNDropInstruction3
            {
                get => content[Localize.Language]["drag_n_drop_instruction3"];
            }
            public string DragNDropInstruction4
            {
                get => content[Localize.Language]["drag_n_drop_instruction4"];
            }
            public string Finish
            {
                get => content[Localize.Language]["finish"];
            }
            public string Instructions
            {
                get => content[Localize.Language]["instructions"];
            }
            public string Left
            {
                get => content[Localize.Language]["left"];
            }
            /// <summary>
            /// The Yes and No getters, like the others, follow the context's language. Under the
            /// default context they return "Yes" and "No".
            /// </summary>
            public string No
            {
                get => content[Localize.Language]["no"];
            }
            public string Right
            {
                get => content[Localize.Language]["right"];
            }
            public string TimerDesc
            {
                get => content[Localize.Language]["timer_desc"];
            }
            public string ToolName
            {
                get => content[Localize.Language]["tool_name"];
            }
            public string Yes
            {
                get => content[Localize.Language]["yes"];
            }
            #endregion

            /// <summary>
            /// A minimal context used when no real one is given. It pins the language to "English",
            /// reports left-to-right layout, ignores assignments to Language, and never raises
            /// LanguageChanged.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Always false, so the English-only context never requests right-to-left layout.
                /// </summary>
                public bool IsRTL => false;

                public string Language
                {
                    // The returned value must equal an outer key of content. "English" is one of
                    // those keys, so lookups through this context find a table.
                    get => "English";
                    // Assignments are discarded, so setting Language on this context has no effect
                    // and later reads still return "English".
                    set { }
                }

                /// <summary>
                /// Explicit interface implementation with empty accessors. Subscribers are not
                /// stored, so handlers added through the interface are never called.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
#nullable enable

        #region Multi-language support
        /// <summary>
        /// Maps a lookup key to a pair of a language code and the language name used as a key into
        /// content. Most entries pair a key with itself, but some reuse another entry's pair, so
        /// several lookup keys resolve to the same code and table. Because it uses Add-style
        /// initializers, a repeated key would throw during type initialization.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
			{ StringTable.GetString9(), new KeyValuePair<string, string>(StringTable.GetString9(), StringTable.GetString10()) },
			{ StringTable.GetString11(), new KeyValuePair<string, string>(StringTable.GetString11(), StringTable.GetString12()) },
			{ StringTable.GetString13(), new KeyValuePair<string, string>(StringTable.GetString13(), StringTable.GetString14()) },
			{ StringTable.GetString15(), new KeyValuePair<string, string>(StringTable.GetString15(), StringTable.GetString16()) },
			{ StringTable.GetString17(), new KeyValuePair<string, string>(StringTable.GetString17(), StringTable.GetString18()) },
			{ StringTable.GetString19(), new KeyValuePair<string, string>(StringTable.GetString19(), StringTable.GetString20()) },
			{ "en", new KeyValuePair<string, string>("en", "English") },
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
			{ StringTable.GetString52(), new KeyValuePair<string, string>(StringTable.GetString52(), StringTable.GetString53()) },
			{ StringTable.GetString54(), new KeyValuePair<string, string>(StringTable.GetString54(), StringTable.GetString55()) },
			{ StringTable.GetString56(), new KeyValuePair<string, string>(StringTable.GetString56(), StringTable.GetString57()) },
			{ StringTable.GetString58(), new KeyValuePair<string, string>(StringTable.GetString56(), StringTable.GetString57()) },
			{ StringTable.GetString59(), new KeyValuePair<string, string>(StringTable.GetString56(), StringTable.GetString57()) },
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
			{ StringTable.GetString80(), new KeyValuePair<string, string>(StringTable.GetString80(), StringTable.GetString81()) },
			{ StringTable.GetString82(), new KeyValuePair<string, string>(StringTable.GetString82(), StringTable.GetString83()) },
			{ StringTable.GetString84(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
			{ StringTable.GetString86(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
			{ StringTable.GetString87(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
			{ StringTable.GetString88(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
			{ StringTable.GetString89(), new KeyValuePair<string, string>(StringTable.GetString84(), StringTable.GetString85()) },
			{ StringTable.GetString90(), new KeyValuePair<string, string>(StringTable.GetString90(), StringTable.GetString91()) },
			{ StringTable.GetString92(), new KeyValuePair<string, string>(StringTable.GetString90(), StringTable.GetString91()) },
			{ StringTable.GetString93(), new KeyValuePair<string, string>(StringTable.GetString90(), StringTable.GetString91()) },
			{ StringTable.GetString94(), new KeyValuePair<string, string>(StringTable.GetString90(), StringTable.GetString91()) },
			{ StringTable.GetString95(), new KeyValuePair<string, string>(StringTable.GetString95(), StringTable.GetString96()) }
		};

        /// <summary>
        /// Chooses a content language name from three facets of a culture. Keys longer than two
        /// characters are tried first as prefixes of the lowercased English culture name. Then the
        /// exact IETF tag is tried, then the two-letter code, and "English" is the fallback. For a
        /// culture named en-US whose English name no long key prefixes, and where en-US is not
        /// itself a key, the two-letter "en" selects "English".
        /// </summary>
        private static string GetLanguage(string twoLetterLanguageName, string englishLanguageName, string ietfLanguageTag)
        {
            // Seeds the result with the "en" entry's name, so a culture that matches nothing still
            // yields "English". The seed's key is not used, because only .Value is returned at the
            // end.
            var language = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            // The first matching entry in the dictionary's enumeration wins and ends the method.
            // If two long keys could both prefix a name, which one is chosen depends on that
            // order.
            foreach (var supportedLanguage in SupportedLanguages)
            {
                // Two-letter keys are skipped here, so they are reached only by the exact lookups
                // below. StartsWith(string) is case-sensitive, so only keys written in lowercase
                // can match the lowercased name.
                if (supportedLanguage.Key.Length > 2 && englishLanguageName.StartsWith(supportedLanguage.Key))
                {
                    // Returns the language name from the entry's pair, not its key. For an alias
                    // entry, that is the shared pair's name.
                    return supportedLanguage.Value.Value;
                }
            }

            // The full culture tag is tested before the bare two-letter code, so an entry for a
            // region-specific tag takes priority over the general language entry.
            if (SupportedLanguages.ContainsKey(ietfLanguageTag))
            {
                language = SupportedLanguages[ietfLanguageTag];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterLanguageName))
            {
                // Reached only when the full tag is not a key, so the language code alone decides
                // the table.
                language = SupportedLanguages[twoLetterLanguageName];
            }

            // Returns the name, never the code. This name is the form content is keyed by.
            return language.Value;
        }

        /// <summary>
        /// Caches the language name computed from the current culture. Because the cache is static,
        /// the first computation serves every instance in the process.
        /// </summary>
        private static string? defaultLanguage;
        /// <summary>
        /// Derives the culture facets once and caches the resulting name. A later change to
        /// CurrentCulture is not reflected once the cache holds a non-empty value. An empty or null
        /// cache causes a recompute on the next call.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // This is the two-letter language code of the current culture, for example "en"
                // for en-US. GetLanguage uses it last, after the prefix and full-tag checks.
                var twoLetterLanguageName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased so that lowercase keys can prefix-match. For example, "English
                // (United States)" becomes "english (united states)". Semicolons are removed
                // before the comparison.
                var englishLanguageName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(";", string.Empty);
                // The full culture name, for example "en-US", which GetLanguage checks as an exact
                // key before the two-letter code.
                var ietfLanguageTag = System.Globalization.CultureInfo.CurrentCulture.Name;
                // GetLanguage always returns a name, with "English" as the fallback. The stored
                // value therefore comes from the Value of a SupportedLanguages pair.
                defaultLanguage = GetLanguage(twoLetterLanguageName, englishLanguageName, ietfLanguageTag);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Works in the opposite direction to GetLanguage. It maps the context's language name back
        /// to a language code by scanning the pairs in SupportedLanguages. If no pair's name equals
        /// the context's Language, it returns "en".
        /// </summary>
        private static string GetDefaultLanguage(ILocalizeContext context)
        {
            var defaultLanguageAbr = "en";
            // Iterates the pairs, not the lookup keys. An alias entry carries the same pair as its
            // target, so a match returns the pair's own code, not the alias key.
            foreach (var supportedLanguage in SupportedLanguages.Values)
            {
                // The comparison is an exact ordinal string equality. The name must match the
                // pair's Value character for character, including case.
                if (supportedLanguage.Value == context.Language)
                {
                    defaultLanguageAbr = supportedLanguage.Key;
                    // Stops at the first matching pair. Repeated pairs from alias entries would
                    // produce the same code anyway.
                    break;
                }
            }

            // Returns a code such as "en", not a language name, even though this overload shares
            // its name with the one that returns names.
            return defaultLanguageAbr;
        }
        #endregion
    }
}
