/*
 * Runs an interactive pointing-device test and supplies its on-screen text in many languages. The
 * constructor decides from the product family whether the machine is a notebook. ExExecute starts
 * a driver query, clears the stored result text, tells the GUI which device kind to test, waits
 * for the base run, then finishes the driver log. While the run is active, GuiEventReceived stores
 * the text the GUI sends back, or clears it on the cancel flag, and asks the framework to cancel.
 * ResultMetaData reports that stored text. LocalizedContent picks strings per language, and
 * SupportedLanguages with its helpers maps culture codes to string tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Resources;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.IFrameworkContext;

namespace WelroLia
{
    /// <summary>
    /// State flows through three members: GuiDataReceived is cleared by ExExecute, written by
    /// GuiEventReceived and read by ResultMetaData, so ResultMetaData reflects whatever the GUI
    /// sent most recently in the current run. isLaptop is fixed in the constructor and chooses both
    /// the driver category and the flag sent to the GUI.
    /// </summary>
    public class PointerTest : InteractiveTestBase
    {
        #region Localization

        /// <summary>
        /// Created lazily by Invariant with the parameterless LocalizedContent constructor, so its
        /// language never follows the user's setting.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Created lazily by Localized around this.Localize, so its strings follow whatever
        /// language that context reports at the moment each property is read.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Gives strings from the default-language table only: the DefaultLocalizeContext behind it
        /// always reports StringTable.GetString16(), which is the first key of every content
        /// dictionary. GetInvariantString reads from this instance.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // The instance is built on first access and reused after that, so the nested
                // dictionaries are filled once per PointerTest rather than on every lookup.
                if (this.invariant == null)
                {
                    this.invariant = new LocalizedContent();
                }

                return this.invariant;
            }
        }

        /// <summary>
        /// Gives strings in the language that this.Localize currently reports. GetLocalizedString
        /// reads from this instance.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // Built once on first access. The same context reference is kept rather than a
                // copy of its language, so a later language change on that context affects the
                // next property read without rebuilding this object.
                if (this.localized == null)
                {
                    this.localized = new LocalizedContent(this.Localize);
                }

                return this.localized;
            }
        }

        /// <summary>
        /// Holds one string table per language, keyed by table name, with one entry per public
        /// string property below. Every property getter reads Localize.Language at call time and
        /// indexes content twice: first by that language, then by the property's own name.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The language source for all getters. It is private, so Type.GetProperties in
            /// GetLocalizedString and GetInvariantString does not return it, and it can never be
            /// matched as a string key.
            /// </summary>
            private ToolFrameworkPackage.ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Ties the instance to an outside context, so the strings follow that context's
            /// Language value. A null context makes every string property throw when it
            /// dereferences Localize.
            /// </summary>
            public LocalizedContent(ToolFrameworkPackage.ILocalizeContext localize)
            {
                this.Localize = localize;
            }

            /// <summary>
            /// Uses the private DefaultLocalizeContext. Its Language is fixed and its setter does
            /// nothing, so this instance always reads the table keyed by StringTable.GetString16().
            /// </summary>
            public LocalizedContent()
            {
                this.Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// Outer key is a table name that the context's Language must equal exactly, because
            /// the default case-sensitive comparer is used. Inner key is the property name. Each
            /// inner table carries the same set of names, and in each table PointerTestInstruction
            /// is filled from the same StringTable call as Instructions. The dictionary is an
            /// instance field, so the StringTable calls run again for every new LocalizedContent. A
            /// repeated outer key would make the collection initializer's Add throw
            /// ArgumentException when the object is constructed. Every table name used as a value
            /// in SupportedLanguages has a table here.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                {StringTable.GetString16(), new Dictionary<string, string>() {
                    { "Cancel", "Cancel" },
                    { "Center", "Center" },
                    { "CenterBtnSelection", StringTable.GetString101() },
                    { "ClickBtnInstruction", StringTable.GetString103() },
                    { "CursorInstruction", StringTable.GetString105() },
                    { "Description", StringTable.GetString107() },
                    { "DoubleClickCenterButton", StringTable.GetString109() },
                    { "DoubleClickLeftButton", StringTable.GetString111() },
                    { "DoubleClickRightButton", StringTable.GetString113() },
                    { "Finish", StringTable.GetString115() },
                    { "Instructions", StringTable.GetString117() },
                    { "Left", "Left"},
                    { "No", "No" },
                    { "PointerTestInstruction", StringTable.GetString117() },
                    { "Right", "Right" },
                    { "SelectConfiguration", StringTable.GetString123() },
                    { "TimerDesc", StringTable.GetString125() },
                    { "ToolName", StringTable.GetString127() },
                    { "Yes", "Yes" },
                }},
                {StringTable.GetString5(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString129() },
                    { "Center", StringTable.GetString130() },
                    { "CenterBtnSelection", StringTable.GetString131() },
                    { "ClickBtnInstruction", StringTable.GetString132() },
                    { "CursorInstruction", StringTable.GetString133() },
                    { "Description", StringTable.GetString134() },
                    { "DoubleClickCenterButton", StringTable.GetString135() },
                    { "DoubleClickLeftButton", StringTable.GetString136() },
                    { "DoubleClickRightButton", StringTable.GetString137() },
                    { "Finish", StringTable.GetString138() },
                    { "Instructions", StringTable.GetString139() },
                    { "Left", StringTable.GetString140() },
                    { "No", StringTable.GetString141() },
                    { "PointerTestInstruction", StringTable.GetString139() },
                    { "Right", StringTable.GetString142() },
                    { "SelectConfiguration", StringTable.GetString143() },
                    { "TimerDesc", StringTable.GetString144() },
                    { "ToolName", StringTable.GetString145() },
                    { "Yes", StringTable.GetString146() },
                }},
                {StringTable.GetString7(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString147() },
                    { "Center", StringTable.GetString148() },
                    { "CenterBtnSelection", StringTable.GetString149() },
                    { "ClickBtnInstruction", StringTable.GetString150() },
                    { "CursorInstruction", StringTable.GetString151() },
                    { "Description", StringTable.GetString152() },
                    { "DoubleClickCenterButton", StringTable.GetString153() },
                    { "DoubleClickLeftButton", StringTable.GetString154() },
                    { "DoubleClickRightButton", StringTable.GetString155() },
                    { "Finish", StringTable.GetString156() },
                    { "Instructions", StringTable.GetString157() },
                    { "Left", StringTable.GetString158() },
                    { "No", StringTable.GetString159() },
                    { "PointerTestInstruction", StringTable.GetString157() },
                    { "Right", StringTable.GetString160() },
                    { "SelectConfiguration", StringTable.GetString161() },
                    { "TimerDesc", StringTable.GetString162() },
                    { "ToolName", StringTable.GetString163() },
                    { "Yes", StringTable.GetString164() },
                }},
                {StringTable.GetString9(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString165() },
                    { "Center", StringTable.GetString166() },
                    { "CenterBtnSelection", StringTable.GetString167() },
                    { "ClickBtnInstruction", StringTable.GetString168() },
                    { "CursorInstruction", StringTable.GetString169() },
                    { "Description", StringTable.GetString170() },
                    { "DoubleClickCenterButton", StringTable.GetString171() },
                    { "DoubleClickLeftButton", StringTable.GetString172() },
                    { "DoubleClickRightButton", StringTable.GetString173() },
                    { "Finish", StringTable.GetString174() },
                    { "Instructions", StringTable.GetString175() },
                    { "Left", StringTable.GetString176() },
                    { "No", StringTable.GetString177() },
                    { "PointerTestInstruction", StringTable.GetString175() },
                    { "Right", StringTable.GetString178() },
                    { "SelectConfiguration", StringTable.GetString179() },
                    { "TimerDesc", StringTable.GetString180() },
                    { "ToolName", StringTable.GetString181() },
                    { "Yes", StringTable.GetString182() },
                }},
                {StringTable.GetString11(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString183() },
                    { "Center", StringTable.GetString184() },
                    { "CenterBtnSelection", StringTable.GetString185() },
                    { "ClickBtnInstruction", StringTable.GetString186() },
                    { "CursorInstruction", StringTable.GetString187() },
                    { "Description", StringTable.GetString188() },
                    { "DoubleClickCenterButton", StringTable.GetString189() },
                    { "DoubleClickLeftButton", StringTable.GetString190() },
                    { "DoubleClickRightButton", StringTable.GetString191() },
                    { "Finish", StringTable.GetString192() },
                    { "Instructions", StringTable.GetString193() },
                    { "Left", StringTable.GetString194() },
                    { "No", StringTable.GetString195() },
                    { "PointerTestInstruction", StringTable.GetString193() },
                    { "Right", StringTable.GetString196() },
                    { "SelectConfiguration", StringTable.GetString197() },
                    { "TimerDesc", StringTable.GetString198() },
                    { "ToolName", StringTable.GetString199() },
                    { "Yes", StringTable.GetString200() },
                }},
                {StringTable.GetString13(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString201() },
                    { "Center", StringTable.GetString202() },
                    { "CenterBtnSelection", StringTable.GetString203() },
                    { "ClickBtnInstruction", StringTable.GetString204() },
                    { "CursorInstruction", StringTable.GetString205() },
                    { "Description", StringTable.GetString206() },
                    { "DoubleClickCenterButton", StringTable.GetString207() },
                    { "DoubleClickLeftButton", StringTable.GetString208() },
                    { "DoubleClickRightButton", StringTable.GetString209() },
                    { "Finish", StringTable.GetString210() },
                    { "Instructions", StringTable.GetString211() },
                    { "Left", StringTable.GetString212() },
                    { "No", StringTable.GetString213() },
                    { "PointerTestInstruction", StringTable.GetString211() },
                    { "Right", StringTable.GetString214() },
                    { "SelectConfiguration", StringTable.GetString215() },
                    { "TimerDesc", StringTable.GetString216() },
                    { "ToolName", StringTable.GetString217() },
                    { "Yes", StringTable.GetString200() },
                }},
                {StringTable.GetString15(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString218() },
                    { "Center", StringTable.GetString219() },
                    { "CenterBtnSelection", StringTable.GetString220() },
                    { "ClickBtnInstruction", StringTable.GetString221() },
                    { "CursorInstruction", StringTable.GetString222() },
                    { "Description", StringTable.GetString223() },
                    { "DoubleClickCenterButton", StringTable.GetString224() },
                    { "DoubleClickLeftButton", StringTable.GetString225() },
                    { "DoubleClickRightButton", StringTable.GetString226() },
                    { "Finish", StringTable.GetString227() },
                    { "Instructions", StringTable.GetString228() },
                    { "Left", StringTable.GetString229() },
                    { "No", StringTable.GetString230() },
                    { "PointerTestInstruction", StringTable.GetString228() },
                    { "Right", StringTable.GetString231() },
                    { "SelectConfiguration", StringTable.GetString232() },
                    { "TimerDesc", StringTable.GetString233() },
                    { "ToolName", StringTable.GetString234() },
                    { "Yes", StringTable.GetString235() },
                }},
                {StringTable.GetString18(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString236() },
                    { "Center", StringTable.GetString237() },
                    { "CenterBtnSelection", StringTable.GetString238() },
                    { "ClickBtnInstruction", StringTable.GetString239() },
                    { "CursorInstruction", StringTable.GetString240() },
                    { "Description", StringTable.GetString241() },
                    { "DoubleClickCenterButton", StringTable.GetString242() },
                    { "DoubleClickLeftButton", StringTable.GetString243() },
                    { "DoubleClickRightButton", StringTable.GetString244() },
                    { "Finish", StringTable.GetString245() },
                    { "Instructions", StringTable.GetString246() },
                    { "Left", StringTable.GetString247() },
                    { "No", "No" },
                    { "PointerTestInstruction", StringTable.GetString246() },
                    { "Right", StringTable.GetString248() },
                    { "SelectConfiguration", StringTable.GetString249() },
                    { "TimerDesc", StringTable.GetString250() },
                    { "ToolName", StringTable.GetString251() },
                    { "Yes", StringTable.GetString252() },
                }},
                {StringTable.GetString20(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString236() },
                    { "Center", StringTable.GetString237() },
                    { "CenterBtnSelection", StringTable.GetString238() },
                    { "ClickBtnInstruction", StringTable.GetString239() },
                    { "CursorInstruction", StringTable.GetString240() },
                    { "Description", StringTable.GetString241() },
                    { "DoubleClickCenterButton", StringTable.GetString242() },
                    { "DoubleClickLeftButton", StringTable.GetString243() },
                    { "DoubleClickRightButton", StringTable.GetString244() },
                    { "Finish", StringTable.GetString245() },
                    { "Instructions", StringTable.GetString246() },
                    { "Left", StringTable.GetString247() },
                    { "No", "No" },
                    { "PointerTestInstruction", StringTable.GetString246() },
                    { "Right", StringTable.GetString248() },
                    { "SelectConfiguration", StringTable.GetString249() },
                    { "TimerDesc", StringTable.GetString250() },
                    { "ToolName", StringTable.GetString251() },
                    { "Yes", StringTable.GetString252() },
                }},
                {StringTable.GetString22(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString236() },
                    { "Center", StringTable.GetString237() },
                    { "CenterBtnSelection", StringTable.GetString238() },
                    { "ClickBtnInstruction", StringTable.GetString239() },
                    { "CursorInstruction", StringTable.GetString240() },
                    { "Description", StringTable.GetString241() },
                    { "DoubleClickCenterButton", StringTable.GetString242() },
                    { "DoubleClickLeftButton", StringTable.GetString243() },
                    { "DoubleClickRightButton", StringTable.GetString244() },
                    { "Finish", StringTable.GetString245() },
                    { "Instructions", StringTable.GetString246() },
                    { "Left", StringTable.GetString247() },
                    { "No", "No" },
                    { "PointerTestInstruction", StringTable.GetString246() },
                    { "Right", StringTable.GetString248() },
                    { "SelectConfiguration", StringTable.GetString249() },
                    { "TimerDesc", StringTable.GetString250() },
                    { "ToolName", StringTable.GetString251() },
                    { "Yes", StringTable.GetString252() },
                }},
                {StringTable.GetString24(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString236() },
                    { "Center", StringTable.GetString237() },
                    { "CenterBtnSelection", StringTable.GetString238() },
                    { "ClickBtnInstruction", StringTable.GetString239() },
                    { "CursorInstruction", StringTable.GetString240() },
                    { "Description", StringTable.GetString241() },
                    { "DoubleClickCenterButton", StringTable.GetString242() },
                    { "DoubleClickLeftButton", StringTable.GetString243() },
                    { "DoubleClickRightButton", StringTable.GetString244() },
                    { "Finish", StringTable.GetString245() },
                    { "Instructions", StringTable.GetString246() },
                    { "Left", StringTable.GetString247() },
                    { "No", "No" },
                    { "PointerTestInstruction", StringTable.GetString246() },
                    { "Right", StringTable.GetString248() },
                    { "SelectConfiguration", StringTable.GetString249() },
                    { "TimerDesc", StringTable.GetString250() },
                    { "ToolName", StringTable.GetString251() },
                    { "Yes", StringTable.GetString252() },
                }},
                {StringTable.GetString26(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString253() },
                    { "Center", StringTable.GetString254() },
                    { "CenterBtnSelection", StringTable.GetString255() },
                    { "ClickBtnInstruction", StringTable.GetString256() },
                    { "CursorInstruction", StringTable.GetString257() },
                    { "Description", StringTable.GetString258() },
                    { "DoubleClickCenterButton", StringTable.GetString259() },
                    { "DoubleClickLeftButton", StringTable.GetString260() },
                    { "DoubleClickRightButton", StringTable.GetString261() },
                    { "Finish", StringTable.GetString262() },
                    { "Instructions", StringTable.GetString263() },
                    { "Left", StringTable.GetString264() },
                    { "No", StringTable.GetString265() },
                    { "PointerTestInstruction", StringTable.GetString263() },
                    { "Right", StringTable.GetString266() },
                    { "SelectConfiguration", StringTable.GetString267() },
                    { "TimerDesc", StringTable.GetString268() },
                    { "ToolName", StringTable.GetString269() },
                    { "Yes", StringTable.GetString270() },
                }},
                {StringTable.GetString28(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString271() },
                    { "Center", StringTable.GetString272() },
                    { "CenterBtnSelection", StringTable.GetString273() },
                    { "ClickBtnInstruction", StringTable.GetString274() },
                    { "CursorInstruction", StringTable.GetString275() },
                    { "Description", StringTable.GetString276() },
                    { "DoubleClickCenterButton", StringTable.GetString277() },
                    { "DoubleClickLeftButton", StringTable.GetString278() },
                    { "DoubleClickRightButton", StringTable.GetString279() },
                    { "Finish", StringTable.GetString280() },
                    { "Instructions", StringTable.GetString281() },
                    { "Left", StringTable.GetString282() },
                    { "No", StringTable.GetString265() },
                    { "PointerTestInstruction", StringTable.GetString281() },
                    { "Right", StringTable.GetString283() },
                    { "SelectConfiguration", StringTable.GetString284() },
                    { "TimerDesc", StringTable.GetString285() },
                    { "ToolName", StringTable.GetString286() },
                    { "Yes", StringTable.GetString287() },
                }},
                {StringTable.GetString30(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString288() },
                    { "Center", StringTable.GetString289() },
                    { "CenterBtnSelection", StringTable.GetString290() },
                    { "ClickBtnInstruction", StringTable.GetString291() },
                    { "CursorInstruction", StringTable.GetString292() },
                    { "Description", StringTable.GetString293() },
                    { "DoubleClickCenterButton", StringTable.GetString294() },
                    { "DoubleClickLeftButton", StringTable.GetString295() },
                    { "DoubleClickRightButton", StringTable.GetString296() },
                    { "Finish", StringTable.GetString297() },
                    { "Instructions", StringTable.GetString298() },
                    { "Left", StringTable.GetString299() },
                    { "No", StringTable.GetString300() },
                    { "PointerTestInstruction", StringTable.GetString298() },
                    { "Right", StringTable.GetString301() },
                    { "SelectConfiguration", StringTable.GetString302() },
                    { "TimerDesc", StringTable.GetString303() },
                    { "ToolName", StringTable.GetString304() },
                    { "Yes", StringTable.GetString305() },
                }},
                {StringTable.GetString32(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString306() },
                    { "Center", StringTable.GetString307() },
                    { "CenterBtnSelection", StringTable.GetString308() },
                    { "ClickBtnInstruction", StringTable.GetString309() },
                    { "CursorInstruction", StringTable.GetString310() },
                    { "Description", StringTable.GetString311() },
                    { "DoubleClickCenterButton", StringTable.GetString312() },
                    { "DoubleClickLeftButton", StringTable.GetString313() },
                    { "DoubleClickRightButton", StringTable.GetString314() },
                    { "Finish", StringTable.GetString315() },
                    { "Instructions", StringTable.GetString316() },
                    { "Left", StringTable.GetString317() },
                    { "No", StringTable.GetString318() },
                    { "PointerTestInstruction", StringTable.GetString316() },
                    { "Right", StringTable.GetString319() },
                    { "SelectConfiguration", StringTable.GetString320() },
                    { "TimerDesc", StringTable.GetString321() },
                    { "ToolName", StringTable.GetString322() },
                    { "Yes", StringTable.GetString323() },
                }},
                {StringTable.GetString34(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString324() },
                    { "Center", StringTable.GetString325() },
                    { "CenterBtnSelection", StringTable.GetString326() },
                    { "ClickBtnInstruction", StringTable.GetString327() },
                    { "CursorInstruction", StringTable.GetString328() },
                    { "Description", StringTable.GetString329() },
                    { "DoubleClickCenterButton", StringTable.GetString330() },
                    { "DoubleClickLeftButton", StringTable.GetString331() },
                    { "DoubleClickRightButton", StringTable.GetString332() },
                    { "Finish", StringTable.GetString333() },
                    { "Instructions", StringTable.GetString334() },
                    { "Left", StringTable.GetString335() },
                    { "No", StringTable.GetString177() },
                    { "PointerTestInstruction", StringTable.GetString334() },
                    { "Right", StringTable.GetString336() },
                    { "SelectConfiguration", StringTable.GetString337() },
                    { "TimerDesc", StringTable.GetString338() },
                    { "ToolName", StringTable.GetString339() },
                    { "Yes", StringTable.GetString340() },
                }},
                {StringTable.GetString36(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString341() },
                    { "Center", StringTable.GetString342() },
                    { "CenterBtnSelection", StringTable.GetString343() },
                    { "ClickBtnInstruction", StringTable.GetString344() },
                    { "CursorInstruction", StringTable.GetString345() },
                    { "Description", StringTable.GetString346() },
                    { "DoubleClickCenterButton", StringTable.GetString347() },
                    { "DoubleClickLeftButton", StringTable.GetString348() },
                    { "DoubleClickRightButton", StringTable.GetString349() },
                    { "Finish", StringTable.GetString350() },
                    { "Instructions", StringTable.GetString351() },
                    { "Left", StringTable.GetString352() },
                    { "No", StringTable.GetString353() },
                    { "PointerTestInstruction", StringTable.GetString351() },
                    { "Right", StringTable.GetString354() },
                    { "SelectConfiguration", StringTable.GetString355() },
                    { "TimerDesc", StringTable.GetString356() },
                    { "ToolName", StringTable.GetString357() },
                    { "Yes", StringTable.GetString358() },
                }},
                {StringTable.GetString38(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString359() },
                    { "Center", StringTable.GetString360() },
                    { "CenterBtnSelection", StringTable.GetString361() },
                    { "ClickBtnInstruction", StringTable.GetString362() },
                    { "CursorInstruction", StringTable.GetString363() },
                    { "Description", StringTable.GetString364() },
                    { "DoubleClickCenterButton", StringTable.GetString365() },
                    { "DoubleClickLeftButton", StringTable.GetString366() },
                    { "DoubleClickRightButton", StringTable.GetString367() },
                    { "Finish", StringTable.GetString368() },
                    { "Instructions", StringTable.GetString369() },
                    { "Left", StringTable.GetString370() },
                    { "No", StringTable.GetString371() },
                    { "PointerTestInstruction", StringTable.GetString369() },
                    { "Right", StringTable.GetString372() },
                    { "SelectConfiguration", StringTable.GetString373() },
                    { "TimerDesc", StringTable.GetString374() },
                    { "ToolName", StringTable.GetString375() },
                    { "Yes", StringTable.GetString376() },
                }},
                {StringTable.GetString40(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry377() },
                    { "Center", StringTable.GetEntry378() },
                    { "CenterBtnSelection", StringTable.GetEntry379() },
                    { "ClickBtnInstruction", StringTable.GetEntry380() },
                    { "CursorInstruction", StringTable.GetEntry381() },
                    { "Description", StringTable.GetEntry382() },
                    { "DoubleClickCenterButton", StringTable.GetEntry383() },
                    { "DoubleClickLeftButton", StringTable.GetEntry384() },
                    { "DoubleClickRightButton", StringTable.GetEntry385() },
                    { "Finish", StringTable.GetEntry386() },
                    { "Instructions", StringTable.GetEntry387() },
                    { "Left", StringTable.GetEntry388() },
                    { "No", "No" },
                    { "PointerTestInstruction", StringTable.GetEntry387() },
                    { "Right", StringTable.GetEntry389() },
                    { "SelectConfiguration", StringTable.GetEntry390() },
                    { "TimerDesc", StringTable.GetEntry391() },
                    { "ToolName", StringTable.GetEntry392() },
                    { "Yes", StringTable.GetEntry393() },
                }},
                {StringTable.GetString42(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry394() },
                    { "Center", StringTable.GetEntry395() },
                    { "CenterBtnSelection", StringTable.GetEntry396() },
                    { "ClickBtnInstruction", StringTable.GetEntry397() },
                    { "CursorInstruction", StringTable.GetEntry398() },
                    { "Description", StringTable.GetEntry399() },
                    { "DoubleClickCenterButton", StringTable.GetEntry400() },
                    { "DoubleClickLeftButton", StringTable.GetEntry401() },
                    { "DoubleClickRightButton", StringTable.GetEntry402() },
                    { "Finish", StringTable.GetEntry403() },
                    { "Instructions", StringTable.GetEntry404() },
                    { "Left", StringTable.GetEntry405() },
                    { "No", StringTable.GetEntry406() },
                    { "PointerTestInstruction", StringTable.GetEntry404() },
                    { "Right", StringTable.GetEntry407() },
                    { "SelectConfiguration", StringTable.GetEntry408() },
                    { "TimerDesc", StringTable.GetEntry409() },
                    { "ToolName", StringTable.GetEntry410() },
                    { "Yes", StringTable.GetEntry411() },
                }},
                {StringTable.GetString44(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry412() },
                    { "Center", StringTable.GetEntry413() },
                    { "CenterBtnSelection", StringTable.GetEntry414() },
                    { "ClickBtnInstruction", StringTable.GetEntry415() },
                    { "CursorInstruction", StringTable.GetEntry416() },
                    { "Description", StringTable.GetEntry417() },
                    { "DoubleClickCenterButton", StringTable.GetEntry418() },
                    { "DoubleClickLeftButton", StringTable.GetEntry419() },
                    { "DoubleClickRightButton", StringTable.GetEntry420() },
                    { "Finish", StringTable.GetEntry421() },
                    { "Instructions", StringTable.GetEntry422() },
                    { "Left", StringTable.GetEntry423() },
                    { "No", StringTable.GetEntry424() },
                    { "PointerTestInstruction", StringTable.GetEntry422() },
                    { "Right", StringTable.GetEntry425() },
                    { "SelectConfiguration", StringTable.GetEntry426() },
                    { "TimerDesc", StringTable.GetEntry427() },
                    { "ToolName", StringTable.GetEntry428() },
                    { "Yes", StringTable.GetEntry429() },
                }},
                {StringTable.GetString46(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry430() },
                    { "Center", StringTable.GetEntry431() },
                    { "CenterBtnSelection", StringTable.GetEntry432() },
                    { "ClickBtnInstruction", StringTable.GetEntry433() },
                    { "CursorInstruction", StringTable.GetEntry434() },
                    { "Description", StringTable.GetEntry435() },
                    { "DoubleClickCenterButton", StringTable.GetEntry436() },
                    { "DoubleClickLeftButton", StringTable.GetEntry437() },
                    { "DoubleClickRightButton", StringTable.GetEntry438() },
                    { "Finish", StringTable.GetEntry439() },
                    { "Instructions", StringTable.GetEntry440() },
                    { "Left", StringTable.GetEntry441() },
                    { "No", StringTable.GetString177() },
                    { "PointerTestInstruction", StringTable.GetEntry440() },
                    { "Right", StringTable.GetEntry442() },
                    { "SelectConfiguration", StringTable.GetEntry443() },
                    { "TimerDesc", StringTable.GetEntry444() },
                    { "ToolName", StringTable.GetEntry445() },
                    { "Yes", StringTable.GetEntry446() },
                }},
                {StringTable.GetString48(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry447() },
                    { "Center", StringTable.GetEntry448() },
                    { "CenterBtnSelection", StringTable.GetEntry449() },
                    { "ClickBtnInstruction", StringTable.GetEntry450() },
                    { "CursorInstruction", StringTable.GetEntry451() },
                    { "Description", StringTable.GetEntry452() },
                    { "DoubleClickCenterButton", StringTable.GetEntry453() },
                    { "DoubleClickLeftButton", StringTable.GetEntry454() },
                    { "DoubleClickRightButton", StringTable.GetEntry455() },
                    { "Finish", StringTable.GetEntry456() },
                    { "Instructions", StringTable.GetEntry457() },
                    { "Left", StringTable.GetEntry458() },
                    { "No", StringTable.GetEntry459() },
                    { "PointerTestInstruction", StringTable.GetEntry457() },
                    { "Right", StringTable.GetEntry460() },
                    { "SelectConfiguration", StringTable.GetEntry461() },
                    { "TimerDesc", StringTable.GetEntry462() },
                    { "ToolName", StringTable.GetEntry463() },
                    { "Yes", StringTable.GetEntry464() },
                }},
                {StringTable.GetString50(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry465() },
                    { "Center", StringTable.GetEntry466() },
                    { "CenterBtnSelection", StringTable.GetEntry467() },
                    { "ClickBtnInstruction", StringTable.GetEntry468() },
                    { "CursorInstruction", StringTable.GetEntry469() },
                    { "Description", StringTable.GetEntry470() },
                    { "DoubleClickCenterButton", StringTable.GetEntry471() },
                    { "DoubleClickLeftButton", StringTable.GetEntry472() },
                    { "DoubleClickRightButton", StringTable.GetEntry473() },
                    { "Finish", StringTable.GetEntry474() },
                    { "Instructions", StringTable.GetEntry475() },
                    { "Left", StringTable.GetString212() },
                    { "No", StringTable.GetEntry476() },
                    { "PointerTestInstruction", StringTable.GetEntry475() },
                    { "Right", StringTable.GetString214() },
                    { "SelectConfiguration", StringTable.GetEntry477() },
                    { "TimerDesc", StringTable.GetEntry478() },
                    { "ToolName", StringTable.GetEntry479() },
                    { "Yes", StringTable.GetString200() },
                }},
                {StringTable.GetString52(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry480() },
                    { "Center", StringTable.GetEntry481() },
                    { "CenterBtnSelection", StringTable.GetEntry482() },
                    { "ClickBtnInstruction", StringTable.GetEntry483() },
                    { "CursorInstruction", StringTable.GetEntry484() },
                    { "Description", StringTable.GetEntry485() },
                    { "DoubleClickCenterButton", StringTable.GetEntry486() },
                    { "DoubleClickLeftButton", StringTable.GetEntry487() },
                    { "DoubleClickRightButton", StringTable.GetEntry488() },
                    { "Finish", StringTable.GetEntry489() },
                    { "Instructions", StringTable.GetEntry490() },
                    { "Left", StringTable.GetString194() },
                    { "No", StringTable.GetEntry491() },
                    { "PointerTestInstruction", StringTable.GetEntry490() },
                    { "Right", StringTable.GetEntry492() },
                    { "SelectConfiguration", StringTable.GetEntry493() },
                    { "TimerDesc", StringTable.GetEntry494() },
                    { "ToolName", StringTable.GetEntry495() },
                    { "Yes", StringTable.GetString200() },
                }},
                {StringTable.GetString56(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry496() },
                    { "Center", StringTable.GetEntry497() },
                    { "CenterBtnSelection", StringTable.GetEntry498() },
                    { "ClickBtnInstruction", StringTable.GetEntry499() },
                    { "CursorInstruction", StringTable.GetEntry500() },
                    { "Description", StringTable.GetEntry501() },
                    { "DoubleClickCenterButton", StringTable.GetEntry502() },
                    { "DoubleClickLeftButton", StringTable.GetEntry503() },
                    { "DoubleClickRightButton", StringTable.GetEntry503() },
                    { "Finish", StringTable.GetEntry504() },
                    { "Instructions", StringTable.GetEntry505() },
                    { "Left", StringTable.GetEntry506() },
                    { "No", StringTable.GetEntry507() },
                    { "PointerTestInstruction", StringTable.GetEntry505() },
                    { "Right", StringTable.GetEntry508() },
                    { "SelectConfiguration", StringTable.GetEntry509() },
                    { "TimerDesc", StringTable.GetEntry510() },
                    { "ToolName", StringTable.GetEntry511() },
                    { "Yes", StringTable.GetEntry512() },
                }},
                {StringTable.GetString58(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString236() },
                    { "Center", StringTable.GetEntry513() },
                    { "CenterBtnSelection", StringTable.GetEntry514() },
                    { "ClickBtnInstruction", StringTable.GetEntry515() },
                    { "CursorInstruction", StringTable.GetEntry516() },
                    { "Description", StringTable.GetEntry517() },
                    { "DoubleClickCenterButton", StringTable.GetEntry518() },
                    { "DoubleClickLeftButton", StringTable.GetEntry519() },
                    { "DoubleClickRightButton", StringTable.GetEntry520() },
                    { "Finish", StringTable.GetEntry521() },
                    { "Instructions", StringTable.GetEntry522() },
                    { "Left", StringTable.GetEntry523() },
                    { "No", StringTable.GetEntry524() },
                    { "PointerTestInstruction", StringTable.GetEntry522() },
                    { "Right", StringTable.GetEntry525() },
                    { "SelectConfiguration", StringTable.GetEntry526() },
                    { "TimerDesc", StringTable.GetEntry527() },
                    { "ToolName", StringTable.GetEntry528() },
                    { "Yes", StringTable.GetEntry529() },
                }},
                {StringTable.GetString60(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetString236() },
                    { "Center", StringTable.GetString237() },
                    { "CenterBtnSelection", StringTable.GetEntry530() },
                    { "ClickBtnInstruction", StringTable.GetEntry515() },
                    { "CursorInstruction", StringTable.GetEntry531() },
                    { "Description", StringTable.GetEntry532() },
                    { "DoubleClickCenterButton", StringTable.GetEntry533() },
                    { "DoubleClickLeftButton", StringTable.GetEntry534() },
                    { "DoubleClickRightButton", StringTable.GetEntry535() },
                    { "Finish", StringTable.GetEntry521() },
                    { "Instructions", StringTable.GetEntry536() },
                    { "Left", StringTable.GetEntry523() },
                    { "No", StringTable.GetEntry524() },
                    { "PointerTestInstruction", StringTable.GetEntry536() },
                    { "Right", StringTable.GetEntry525() },
                    { "SelectConfiguration", StringTable.GetEntry537() },
                    { "TimerDesc", StringTable.GetEntry538() },
                    { "ToolName", StringTable.GetEntry539() },
                    { "Yes", StringTable.GetEntry529() },
                }},
                {StringTable.GetString62(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry540() },
                    { "Center", StringTable.GetEntry541() },
                    { "CenterBtnSelection", StringTable.GetEntry542() },
                    { "ClickBtnInstruction", StringTable.GetEntry543() },
                    { "CursorInstruction", StringTable.GetEntry544() },
                    { "Description", StringTable.GetEntry545() },
                    { "DoubleClickCenterButton", StringTable.GetEntry546() },
                    { "DoubleClickLeftButton", StringTable.GetEntry547() },
                    { "DoubleClickRightButton", StringTable.GetEntry548() },
                    { "Finish", StringTable.GetEntry549() },
                    { "Instructions", StringTable.GetEntry550() },
                    { "Left", StringTable.GetEntry551() },
                    { "No", StringTable.GetEntry552() },
                    { "PointerTestInstruction", StringTable.GetEntry550() },
                    { "Right", StringTable.GetEntry553() },
                    { "SelectConfiguration", StringTable.GetEntry554() },
                    { "TimerDesc", StringTable.GetEntry555() },
                    { "ToolName", StringTable.GetEntry556() },
                    { "Yes", StringTable.GetString340() },
                }},
                {StringTable.GetString64(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry557() },
                    { "Center", StringTable.GetEntry558() },
                    { "CenterBtnSelection", StringTable.GetEntry559() },
                    { "ClickBtnInstruction", StringTable.GetEntry560() },
                    { "CursorInstruction", StringTable.GetEntry561() },
                    { "Description", StringTable.GetEntry562() },
                    { "DoubleClickCenterButton", StringTable.GetEntry563() },
                    { "DoubleClickLeftButton", StringTable.GetEntry564() },
                    { "DoubleClickRightButton", StringTable.GetEntry565() },
                    { "Finish", StringTable.GetEntry566() },
                    { "Instructions", StringTable.GetEntry567() },
                    { "Left", StringTable.GetEntry568() },
                    { "No", StringTable.GetEntry569() },
                    { "PointerTestInstruction", StringTable.GetEntry567() },
                    { "Right", StringTable.GetEntry570() },
                    { "SelectConfiguration", StringTable.GetEntry571() },
                    { "TimerDesc", StringTable.GetEntry572() },
                    { "ToolName", StringTable.GetEntry573() },
                    { "Yes", StringTable.GetString164() },
                }},
                {StringTable.GetString66(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry574() },
                    { "Center", StringTable.GetEntry575() },
                    { "CenterBtnSelection", StringTable.GetEntry576() },
                    { "ClickBtnInstruction", StringTable.GetEntry577() },
                    { "CursorInstruction", StringTable.GetEntry578() },
                    { "Description", StringTable.GetEntry579() },
                    { "DoubleClickCenterButton", StringTable.GetEntry580() },
                    { "DoubleClickLeftButton", StringTable.GetEntry581() },
                    { "DoubleClickRightButton", StringTable.GetEntry582() },
                    { "Finish", StringTable.GetEntry583() },
                    { "Instructions", StringTable.GetEntry584() },
                    { "Left", StringTable.GetEntry585() },
                    { "No", StringTable.GetEntry507() },
                    { "PointerTestInstruction", StringTable.GetEntry584() },
                    { "Right", StringTable.GetEntry586() },
                    { "SelectConfiguration", StringTable.GetEntry587() },
                    { "TimerDesc", StringTable.GetEntry588() },
                    { "ToolName", StringTable.GetEntry589() },
                    { "Yes", StringTable.GetEntry590() },
                }},
                {StringTable.GetString68(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry591() },
                    { "Center", StringTable.GetString325() },
                    { "CenterBtnSelection", StringTable.GetEntry592() },
                    { "ClickBtnInstruction", StringTable.GetEntry593() },
                    { "CursorInstruction", StringTable.GetEntry594() },
                    { "Description", StringTable.GetEntry595() },
                    { "DoubleClickCenterButton", StringTable.GetEntry596() },
                    { "DoubleClickLeftButton", StringTable.GetEntry597() },
                    { "DoubleClickRightButton", StringTable.GetEntry598() },
                    { "Finish", StringTable.GetEntry599() },
                    { "Instructions", StringTable.GetEntry600() },
                    { "Left", StringTable.GetEntry601() },
                    { "No", StringTable.GetString177() },
                    { "PointerTestInstruction", StringTable.GetEntry600() },
                    { "Right", StringTable.GetEntry602() },
                    { "SelectConfiguration", StringTable.GetEntry603() },
                    { "TimerDesc", StringTable.GetEntry604() },
                    { "ToolName", StringTable.GetEntry605() },
                    { "Yes", StringTable.GetString340() },
                }},
                {StringTable.GetString70(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry606() },
                    { "Center", StringTable.GetEntry607() },
                    { "CenterBtnSelection", StringTable.GetEntry608() },
                    { "ClickBtnInstruction", StringTable.GetEntry609() },
                    { "CursorInstruction", StringTable.GetEntry610() },
                    { "Description", StringTable.GetEntry611() },
                    { "DoubleClickCenterButton", StringTable.GetEntry612() },
                    { "DoubleClickLeftButton", StringTable.GetEntry613() },
                    { "DoubleClickRightButton", StringTable.GetEntry614() },
                    { "Finish", StringTable.GetString333() },
                    { "Instructions", StringTable.GetEntry615() },
                    { "Left", StringTable.GetEntry616() },
                    { "No", StringTable.GetString177() },
                    { "PointerTestInstruction", StringTable.GetEntry615() },
                    { "Right", StringTable.GetEntry617() },
                    { "SelectConfiguration", StringTable.GetEntry618() },
                    { "TimerDesc", StringTable.GetEntry619() },
                    { "ToolName", StringTable.GetEntry620() },
                    { "Yes", StringTable.GetString340() },
                }},
                {StringTable.GetString72(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry480() },
                    { "Center", StringTable.GetEntry621() },
                    { "CenterBtnSelection", StringTable.GetEntry622() },
                    { "ClickBtnInstruction", StringTable.GetEntry623() },
                    { "CursorInstruction", StringTable.GetEntry624() },
                    { "Description", StringTable.GetEntry625() },
                    { "DoubleClickCenterButton", StringTable.GetEntry626() },
                    { "DoubleClickLeftButton", StringTable.GetEntry627() },
                    { "DoubleClickRightButton", StringTable.GetEntry628() },
                    { "Finish", StringTable.GetEntry629() },
                    { "Instructions", StringTable.GetEntry630() },
                    { "Left", StringTable.GetEntry631() },
                    { "No", StringTable.GetString195() },
                    { "PointerTestInstruction", StringTable.GetEntry630() },
                    { "Right", StringTable.GetEntry632() },
                    { "SelectConfiguration", StringTable.GetEntry633() },
                    { "TimerDesc", StringTable.GetEntry634() },
                    { "ToolName", StringTable.GetEntry635() },
                    { "Yes", StringTable.GetString200() },
                }},
                {StringTable.GetString74(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry636() },
                    { "Center", StringTable.GetEntry637() },
                    { "CenterBtnSelection", StringTable.GetEntry638() },
                    { "ClickBtnInstruction", StringTable.GetEntry639() },
                    { "CursorInstruction", StringTable.GetEntry640() },
                    { "Description", StringTable.GetEntry641() },
                    { "DoubleClickCenterButton", StringTable.GetEntry642() },
                    { "DoubleClickLeftButton", StringTable.GetEntry643() },
                    { "DoubleClickRightButton", StringTable.GetEntry644() },
                    { "Finish", StringTable.GetEntry645() },
                    { "Instructions", StringTable.GetEntry646() },
                    { "Left", StringTable.GetEntry647() },
                    { "No", StringTable.GetEntry648() },
                    { "PointerTestInstruction", StringTable.GetEntry646() },
                    { "Right", StringTable.GetEntry649() },
                    { "SelectConfiguration", StringTable.GetEntry650() },
                    { "TimerDesc", StringTable.GetEntry651() },
                    { "ToolName", StringTable.GetEntry652() },
                    { "Yes", StringTable.GetEntry653() },
                }},
                {StringTable.GetString76(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry654() },
                    { "Center", StringTable.GetEntry655() },
                    { "CenterBtnSelection", StringTable.GetEntry656() },
                    { "ClickBtnInstruction", StringTable.GetEntry657() },
                    { "CursorInstruction", StringTable.GetEntry658() },
                    { "Description", StringTable.GetEntry659() },
                    { "DoubleClickCenterButton", StringTable.GetEntry660() },
                    { "DoubleClickLeftButton", StringTable.GetEntry661() },
                    { "DoubleClickRightButton", StringTable.GetEntry662() },
                    { "Finish", StringTable.GetEntry663() },
                    { "Instructions", StringTable.GetEntry664() },
                    { "Left", StringTable.GetEntry665() },
                    { "No", StringTable.GetEntry666() },
                    { "PointerTestInstruction", StringTable.GetEntry664() },
                    { "Right", StringTable.GetEntry667() },
                    { "SelectConfiguration", StringTable.GetEntry668() },
                    { "TimerDesc", StringTable.GetEntry669() },
                    { "ToolName", StringTable.GetEntry670() },
                    { "Yes", StringTable.GetEntry671() },
                }},
                {StringTable.GetString78(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry672() },
                    { "Center", StringTable.GetEntry673() },
                    { "CenterBtnSelection", StringTable.GetEntry674() },
                    { "ClickBtnInstruction", StringTable.GetEntry675() },
                    { "CursorInstruction", StringTable.GetEntry676() },
                    { "Description", StringTable.GetEntry677() },
                    { "DoubleClickCenterButton", StringTable.GetEntry678() },
                    { "DoubleClickLeftButton", StringTable.GetEntry679() },
                    { "DoubleClickRightButton", StringTable.GetEntry680() },
                    { "Finish", StringTable.GetEntry681() },
                    { "Instructions", StringTable.GetEntry682() },
                    { "Left", StringTable.GetEntry683() },
                    { "No", StringTable.GetEntry684() },
                    { "PointerTestInstruction", StringTable.GetEntry682() },
                    { "Right", StringTable.GetEntry685() },
                    { "SelectConfiguration", StringTable.GetEntry686() },
                    { "TimerDesc", StringTable.GetEntry687() },
                    { "ToolName", StringTable.GetEntry688() },
                    { "Yes", StringTable.GetEntry689() },
                }},
                {StringTable.GetString80(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry690() },
                    { "Center", StringTable.GetEntry691() },
                    { "CenterBtnSelection", StringTable.GetEntry692() },
                    { "ClickBtnInstruction", StringTable.GetEntry693() },
                    { "CursorInstruction", StringTable.GetEntry694() },
                    { "Description", StringTable.GetEntry695() },
                    { "DoubleClickCenterButton", StringTable.GetEntry696() },
                    { "DoubleClickLeftButton", StringTable.GetEntry697() },
                    { "DoubleClickRightButton", StringTable.GetEntry698() },
                    { "Finish", StringTable.GetEntry699() },
                    { "Instructions", StringTable.GetEntry700() },
                    { "Left", StringTable.GetEntry701() },
                    { "No", StringTable.GetEntry702() },
                    { "PointerTestInstruction", StringTable.GetEntry700() },
                    { "Right", StringTable.GetEntry703() },
                    { "SelectConfiguration", StringTable.GetEntry704() },
                    { "TimerDesc", StringTable.GetEntry705() },
                    { "ToolName", StringTable.GetEntry706() },
                    { "Yes", StringTable.GetEntry707() },
                }},
                {StringTable.GetString86(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry690() },
                    { "Center", StringTable.GetEntry708() },
                    { "CenterBtnSelection", StringTable.GetEntry709() },
                    { "ClickBtnInstruction", StringTable.GetEntry710() },
                    { "CursorInstruction", StringTable.GetEntry711() },
                    { "Description", StringTable.GetEntry712() },
                    { "DoubleClickCenterButton", StringTable.GetEntry713() },
                    { "DoubleClickLeftButton", StringTable.GetEntry714() },
                    { "DoubleClickRightButton", StringTable.GetEntry715() },
                    { "Finish", StringTable.GetEntry699() },
                    { "Instructions", StringTable.GetEntry716() },
                    { "Left", StringTable.GetEntry717() },
                    { "No", StringTable.GetEntry702() },
                    { "PointerTestInstruction", StringTable.GetEntry716() },
                    { "Right", StringTable.GetEntry718() },
                    { "SelectConfiguration", StringTable.GetEntry719() },
                    { "TimerDesc", StringTable.GetEntry720() },
                    { "ToolName", StringTable.GetEntry721() },
                    { "Yes", StringTable.GetEntry707() },
                }},
                {StringTable.GetString91(), new Dictionary<string, string>() {
                    { "Cancel", StringTable.GetEntry722() },
                    { "Center", StringTable.GetEntry723() },
                    { "CenterBtnSelection", StringTable.GetEntry724() },
                    { "ClickBtnInstruction", StringTable.GetEntry725() },
                    { "CursorInstruction", StringTable.GetEntry726() },
                    { "Description", StringTable.GetEntry727() },
                    { "DoubleClickCenterButton", StringTable.GetEntry728() },
                    { "DoubleClickLeftButton", StringTable.GetEntry729() },
                    { "DoubleClickRightButton", StringTable.GetEntry730() },
                    { "Finish", StringTable.GetEntry731() },
                    { "Instructions", StringTable.GetEntry732() },
                    { "Left", StringTable.GetEntry733() },
                    { "No", StringTable.GetEntry734() },
                    { "PointerTestInstruction", StringTable.GetEntry732() },
                    { "Right", StringTable.GetEntry735() },
                    { "SelectConfiguration", StringTable.GetEntry736() },
                    { "TimerDesc", StringTable.GetEntry737() },
                    { "ToolName", StringTable.GetEntry738() },
                    { "Yes", StringTable.GetEntry739() },
                }},
            };

            /// <summary>
            /// The lookup gets its result in two steps. For example, if Localize.Language equals
            /// StringTable.GetString5(), the getter returns the "Cancel" entry of that table, which
            /// comes from StringTable.GetString129(). If Language matches no outer key, the indexer
            /// throws KeyNotFoundException.
            /// </summary>
            public string Cancel
            {
                get
                {
                    // The literal "Cancel" must match the inner key exactly. Inner keys use the
                    // default case-sensitive comparer, so "cancel" would not be found.
                    return this.content[Localize.Language]["Cancel"];
                }
            }

            /// <summary>
            /// Reads the "Center" entry for the current language. In the table keyed by
            /// StringTable.GetString16() the value is the literal text "Center" rather than a
            /// StringTable call.
            /// </summary>
            public string Center
            {
                get
                {
                    return this.content[Localize.Language]["Center"];
                }
            }

            /// <summary>
            /// Reads the "CenterBtnSelection" entry. As with every getter here, the language is
            /// re-read on each call, so two reads can return different languages if the context
            /// changes in between.
            /// </summary>
            public string CenterBtnSelection
            {
                get
                {
                    return this.content[Localize.Language]["CenterBtnSelection"];
                }
            }

            /// <summary>
            /// Reads the "ClickBtnInstruction" entry for the language the context reports when the
            /// call is made.
            /// </summary>
            public string ClickBtnInstruction
            {
                get
                {
                    return this.content[Localize.Language]["ClickBtnInstruction"];
                }
            }

            /// <summary>
            /// Reads the "CursorInstruction" entry. GetLocalizedString reaches this getter by
            /// reflection when asked for "CursorInstruction" in any letter case.
            /// </summary>
            public string CursorInstruction
            {
                get
                {
                    return this.content[Localize.Language]["CursorInstruction"];
                }
            }

            /// <summary>
            /// Reads the "Description" entry for the current language. A missing language key
            /// surfaces here as KeyNotFoundException, or wrapped in TargetInvocationException when
            /// the getter is called through reflection.
            /// </summary>
            public string Description
            {
                get
                {
                    return this.content[Localize.Language]["Description"];
                }
            }

            /// <summary>
            /// Reads the "DoubleClickCenterButton" entry, the center-button counterpart of the two
            /// double-click properties that follow.
            /// </summary>
            public string DoubleClickCenterButton
            {
                get
                {
                    return this.content[Localize.Language]["DoubleClickCenterButton"];
                }
            }

            /// <summary>
            /// Reads the "DoubleClickLeftButton" entry for the language reported at call time.
            /// </summary>
            public string DoubleClickLeftButton
            {
                get
                {
                    return this.content[Localize.Language]["DoubleClickLeftButton"];
                }
            }

            /// <summary>
            /// Reads the "DoubleClickRightButton" entry for the language reported at call time.
            /// </summary>
            public string DoubleClickRightButton
            {
                get
                {
                    return this.content[Localize.Language]["DoubleClickRightButton"];
                }
            }
            
            /// <summary>
            /// Reads the "Finish" entry. Several tables share values taken from the same
            /// StringTable call, so the same text can come back for more than one language.
            /// </summary>
            public string Finish
            {
                get
                {
                    return this.content[Localize.Language]["Finish"];
                }
            }

            /// <summary>
            /// Reads the "Instructions" entry. Each table fills it from the same StringTable call
            /// as "PointerTestInstruction", so the two properties return equal text.
            /// </summary>
            public string Instructions
            {
                get
                {
                    return this.content[Localize.Language]["Instructions"];
                }
            }

            /// <summary>
            /// Reads the "Left" entry. In some tables it is filled from the same StringTable call
            /// as another language's table, so those languages share this text.
            /// </summary>
            public string Left 
            {
                get
                {
                    return this.content[Localize.Language]["Left"];
                }
            }

            /// <summary>
            /// Reads the "No" entry. Several tables store the literal text "No" here instead of a
            /// StringTable call.
            /// </summary>
            public string No
            {
                get
                {
                    return this.content[Localize.Language]["No"];
                }
            }

            /// <summary>
            /// Reads the "PointerTestInstruction" entry, which in every table comes from the same
            /// call as "Instructions".
            /// </summary>
            public string PointerTestInstruction
            {
                get
                {
                    return this.content[Localize.Language]["PointerTestInstruction"];
                }
            }

            /// <summary>
            /// Reads the "Right" entry for the current language.
            /// </summary>
            public string Right 
            {
                get
                {
                    return this.content[Localize.Language]["Right"];
                }
            }

            /// <summary>
            /// Reads the "SelectConfiguration" entry for the language reported at call time.
            /// </summary>
            public string SelectConfiguration
            {
                get
                {
                    return this.content[Localize.Language]["SelectConfiguration"];
                }
            }

            /// <summary>
            /// Reads the "TimerDesc" entry for the language reported at call time.
            /// </summary>
            public string TimerDesc
            {
                get
                {
                    return this.content[Localize.Language]["TimerDesc"];
                }
            }

            /// <summary>
            /// Reads the "ToolName" entry. Through GetLocalizedString or GetInvariantString, the
            /// key "toolname" in any letter case resolves to this property.
            /// </summary>
            public string ToolName
            {
                get
                {
                    return this.content[Localize.Language]["ToolName"];
                }
            }

            /// <summary>
            /// Reads the "Yes" entry. Some tables reuse another table's StringTable call for this
            /// value, so identical text can appear under several languages.
            /// </summary>
            public string Yes
            {
                get
                {
                    return this.content[Localize.Language]["Yes"];
                }
            }

            /// <summary>
            /// A fixed stand-alone context for the parameterless constructor. It always reports the
            /// first table's key, ignores attempts to change the language and never raises
            /// LanguageChanged.
            /// </summary>
            private class DefaultLocalizeContext : ToolFrameworkPackage.ILocalizeContext
            {
                /// <summary>
                /// Always left-to-right, whatever language is reported.
                /// </summary>
                public bool IsRTL => false;

                public string Language
                {
                    get
                    {
                        // This value is the outer key of the first content table, so the default
                        // context always resolves to an existing table.
                        return StringTable.GetString16();
                    }
                    // Assignments are discarded, so setting Language on this context has no effect
                    // on the strings returned.
                    set
                    {
                    }
                }

                /// <summary>
                /// Implemented explicitly with empty accessors. Handlers can be added or removed
                /// without error, but they are never stored and never called.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }

                    remove { }
                }
            }
        }

        /// <summary>
        /// Maps a lookup code to a pair. The pair's Key is the canonical code and its Value is the
        /// name of a content table. Several lookup codes share one pair; for example, the entries
        /// keyed by StringTable.GetString53() and GetString54() both point to the pair built for
        /// GetString51(), so those codes resolve to the same table and the same canonical code.
        /// This is a static initializer, so a repeated key would throw while the type initializes.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>() {
            { StringTable.GetString4(), new KeyValuePair<string, string>( StringTable.GetString4(), StringTable.GetString5() ) },
            { StringTable.GetString6(), new KeyValuePair<string, string>( StringTable.GetString6(), StringTable.GetString7() ) },
            { StringTable.GetString8(), new KeyValuePair<string, string>( StringTable.GetString8(), StringTable.GetString9() ) },
            { StringTable.GetString10(), new KeyValuePair<string, string>( StringTable.GetString10(), StringTable.GetString11() ) },
            { StringTable.GetString12(), new KeyValuePair<string, string>( StringTable.GetString12(), StringTable.GetString13() ) },
            { StringTable.GetString14(), new KeyValuePair<string, string>( StringTable.GetString14(), StringTable.GetString15() ) },
            { StringTable.GetString0(), new KeyValuePair<string, string>( StringTable.GetString0(), StringTable.GetString16() ) },
            { StringTable.GetString17(), new KeyValuePair<string, string>( StringTable.GetString17(), StringTable.GetString18() ) },
            { StringTable.GetString19(), new KeyValuePair<string, string>( StringTable.GetString19(), StringTable.GetString20() ) },
            { StringTable.GetString21(), new KeyValuePair<string, string>( StringTable.GetString21(), StringTable.GetString22() ) },
            { StringTable.GetString23(), new KeyValuePair<string, string>( StringTable.GetString23(), StringTable.GetString24() ) },
            { StringTable.GetString25(), new KeyValuePair<string, string>( StringTable.GetString25(), StringTable.GetString26() ) },
            { StringTable.GetString27(), new KeyValuePair<string, string>( StringTable.GetString27(), StringTable.GetString28() ) },
            { StringTable.GetString29(), new KeyValuePair<string, string>( StringTable.GetString29(), StringTable.GetString30() ) },
            { StringTable.GetString31(), new KeyValuePair<string, string>( StringTable.GetString31(), StringTable.GetString32() ) },
            { StringTable.GetString33(), new KeyValuePair<string, string>( StringTable.GetString33(), StringTable.GetString34() ) },
            { StringTable.GetString35(), new KeyValuePair<string, string>( StringTable.GetString35(), StringTable.GetString36() ) },
            { StringTable.GetString37(), new KeyValuePair<string, string>( StringTable.GetString37(), StringTable.GetString38() ) },
            { StringTable.GetString39(), new KeyValuePair<string, string>( StringTable.GetString39(), StringTable.GetString40() ) },
            { StringTable.GetString41(), new KeyValuePair<string, string>( StringTable.GetString41(), StringTable.GetString42() ) },
            { StringTable.GetString43(), new KeyValuePair<string, string>( StringTable.GetString43(), StringTable.GetString44() ) },
            { StringTable.GetString45(), new KeyValuePair<string, string>( StringTable.GetString45(), StringTable.GetString46() ) },
            { StringTable.GetString47(), new KeyValuePair<string, string>( StringTable.GetString47(), StringTable.GetString48() ) },
            { StringTable.GetString49(), new KeyValuePair<string, string>( StringTable.GetString49(), StringTable.GetString50() ) },
            { StringTable.GetString51(), new KeyValuePair<string, string>( StringTable.GetString51(), StringTable.GetString52() ) },
            { StringTable.GetString53(), new KeyValuePair<string, string>( StringTable.GetString51(), StringTable.GetString52() ) },
            { StringTable.GetString54(), new KeyValuePair<string, string>( StringTable.GetString51(), StringTable.GetString52() ) },
            { StringTable.GetString55(), new KeyValuePair<string, string>( StringTable.GetString55(), StringTable.GetString56() ) },
            { StringTable.GetString57(), new KeyValuePair<string, string>( StringTable.GetString57(), StringTable.GetString58() ) },
            { StringTable.GetString59(), new KeyValuePair<string, string>( StringTable.GetString59(), StringTable.GetString60() ) },
            { StringTable.GetString61(), new KeyValuePair<string, string>( StringTable.GetString61(), StringTable.GetString62() ) },
            { StringTable.GetString63(), new KeyValuePair<string, string>( StringTable.GetString63(), StringTable.GetString64() ) },
            { StringTable.GetString65(), new KeyValuePair<string, string>( StringTable.GetString65(), StringTable.GetString66() ) },
            { StringTable.GetString67(), new KeyValuePair<string, string>( StringTable.GetString67(), StringTable.GetString68() ) },
            { StringTable.GetString69(), new KeyValuePair<string, string>( StringTable.GetString69(), StringTable.GetString70() ) },
            { StringTable.GetString71(), new KeyValuePair<string, string>( StringTable.GetString71(), StringTable.GetString72() ) },
            { StringTable.GetString73(), new KeyValuePair<string, string>( StringTable.GetString73(), StringTable.GetString74() ) },
            { StringTable.GetString75(), new KeyValuePair<string, string>( StringTable.GetString75(), StringTable.GetString76() ) },
            { StringTable.GetString77(), new KeyValuePair<string, string>( StringTable.GetString77(), StringTable.GetString78() ) },
            { StringTable.GetString79(), new KeyValuePair<string, string>( StringTable.GetString79(), StringTable.GetString80() ) },
            { StringTable.GetString81(), new KeyValuePair<string, string>( StringTable.GetString79(), StringTable.GetString80() ) },
            { StringTable.GetString82(), new KeyValuePair<string, string>( StringTable.GetString79(), StringTable.GetString80() ) },
            { StringTable.GetString83(), new KeyValuePair<string, string>( StringTable.GetString79(), StringTable.GetString80() ) },
            { StringTable.GetString84(), new KeyValuePair<string, string>( StringTable.GetString79(), StringTable.GetString80() ) },
            { StringTable.GetString85(), new KeyValuePair<string, string>( StringTable.GetString85(), StringTable.GetString86() ) },
            { StringTable.GetString87(), new KeyValuePair<string, string>( StringTable.GetString85(), StringTable.GetString86() ) },
            { StringTable.GetString88(), new KeyValuePair<string, string>( StringTable.GetString85(), StringTable.GetString86() ) },
            { StringTable.GetString89(), new KeyValuePair<string, string>( StringTable.GetString85(), StringTable.GetString86() ) },
            { StringTable.GetString90(), new KeyValuePair<string, string>( StringTable.GetString90(), StringTable.GetString91() ) },
            };
            /// <summary>
            /// Static cache for DefaultLanguage, shared by every PointerTest instance. It stays
            /// null until DefaultLanguage first runs, and is then filled for the rest of the
            /// process.
            /// </summary>
            private static string defaultLanguage;
            /// <summary>
            /// Set once in the constructor and returned by Id. It is never reassigned because it is
            /// readonly.
            /// </summary>
            private readonly Guid id;

            /// <summary>
            /// Matches the key against the names of LocalizedContent's public properties by
            /// lowercasing both sides, so "CANCEL", "cancel" and "Cancel" all return
            /// Localized.Cancel. Any key that matches no property, such as "Unknown", is returned
            /// unchanged. The property names differ even ignoring case, so at most one can match.
            /// Reading the property uses the current language and throws if that language has no
            /// table. The key must be non-null, since ToLowerInvariant is called on it.
            /// </summary>
            public override string GetLocalizedString(string key)
            {
                // GetProperties lists only public properties, so the private Localize member is
                // never a candidate.
                foreach (var p in this.Localized.GetType().GetProperties())
                {
                    if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    {
                        // Reads the matching property on the Localized instance through
                        // reflection. If the value is null, the key itself is returned instead.
                        return p?.GetValue(this.Localized)?.ToString() ?? key;
                    }
                }

                // Falls back to the caller's key, so an unknown name shows up as its own text
                // rather than causing an error.
                return key;
            }

            /// <summary>
            /// Works the same way as GetLocalizedString but reads from Invariant. Its result
            /// therefore always comes from the table keyed by StringTable.GetString16(), whatever
            /// language the user has chosen.
            /// </summary>
            public override string GetInvariantString(string key)
            {
                foreach (var p in this.Invariant.GetType().GetProperties())
                {
                    if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    {
                        // Reads the property from Invariant, so only the fixed default-context
                        // table is consulted.
                        return p?.GetValue(this.Invariant)?.ToString() ?? key;
                    }
                }

                // An unmatched key is returned as given, as in GetLocalizedString.
                return key;
            }

            #endregion

            /// <summary>
            /// Returns a content table name, not a code. The fallback is the Value of the pair
            /// keyed by StringTable.GetString0(), which is StringTable.GetString16(), the first
            /// table. Matching happens in this order: first a prefix test of the English culture
            /// name against keys of three or more characters, then an exact match on the full
            /// culture name, then an exact match on the two-letter code. The first stage returns at
            /// once on a hit.
            /// </summary>
            private static string FindClosestLanguages(string languageCode, string lowercaseEnglishName, string languageDashCode)
            {
                // Reading SupportedLanguages[GetString0()] needs that key to exist, and it does,
                // so this fallback lookup does not throw. Only the Value half of this pair is
                // returned at the end.
                var closestLanguage = new KeyValuePair<string, string>(StringTable.GetString0(), SupportedLanguages[StringTable.GetString0()].Value);

                // Enumeration follows the dictionary's order, and the first key that passes the
                // test wins, so a shorter key that is also a prefix of the name can win over a
                // longer one listed after it.
                foreach (var lang in SupportedLanguages)
                {
                    // Keys shorter than three characters are excluded from the name-prefix test. A
                    // two-letter code could otherwise be a prefix of an unrelated culture's
                    // English name and pick the wrong table. The name has been lowercased with
                    // spaces removed before it arrives here.
                    if ((lang.Key.Length >= 3) && (lowercaseEnglishName.StartsWith(lang.Key)))
                    {
                        return lang.Value.Value;
                    }
                }

                // An exact full culture name is checked before the two-letter code, so a
                // region-specific entry takes priority over the general language entry. The
                // comparison is case-sensitive because the dictionary uses the default comparer.
                if (SupportedLanguages.ContainsKey(languageDashCode))
                {
                    closestLanguage = SupportedLanguages[languageDashCode];
                }
                else if (SupportedLanguages.ContainsKey(languageCode))
                {
                    // Reached only when neither the name prefix nor the full culture name matched.
                    // If the two-letter code also misses, the fallback set at the start of the
                    // method stays in place.
                    closestLanguage = SupportedLanguages[languageCode];
                }

                // Returns the table name from the chosen pair. For aliased codes this is the
                // shared table of their canonical entry.
                return closestLanguage.Value;
            }
            /// <summary>
            /// Works out the table name for the current culture on first use and caches it in the
            /// static field. Later calls return the cached name even if CurrentCulture has changed
            /// since. The cache is refilled only while the field is null or empty.
            /// </summary>
            private static string DefaultLanguage()
            {
                if (string.IsNullOrEmpty(defaultLanguage))
                {
                    // For a culture such as en-US this is "en", the last of the three candidates
                    // tried.
                    var languageCode = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                    // For en-US, EnglishName is "English (United States)", which becomes
                    // "english(unitedstates)" after lowercasing and removing spaces. Only spaces
                    // are removed, so parentheses and other characters stay in the prefix test.
                    var lowercaseEnglishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(@" ", string.Empty);
                    // For en-US this is "en-US", tried as an exact key before the two-letter code.
                    var languageDashCode = System.Globalization.CultureInfo.CurrentCulture.Name;
                    defaultLanguage = FindClosestLanguages(languageCode, lowercaseEnglishName, languageDashCode);
                }

                return defaultLanguage;
            }
            /// <summary>
            /// Performs the reverse of the lookup: it finds the first pair whose table name equals
            /// the context's current Language and returns that pair's canonical code. Aliased
            /// entries share a pair, so they all give back the canonical code; for example, a
            /// Language equal to StringTable.GetString52() yields StringTable.GetString51(). When
            /// nothing matches, the result stays StringTable.GetString0().
            /// </summary>
            private static string GetLanguageCode(ILocalizeContext localize)
            {
                // This default is the code whose pair points to the first table, so an unknown
                // language maps to the same entry that FindClosestLanguages falls back to.
                string languageCode = StringTable.GetString0();

                foreach (var language in SupportedLanguages.Values)
                {
                    // String equality is ordinal here, so the context's Language must equal a
                    // table name exactly.
                    if (language.Value == localize.Language)
                    {
                        languageCode = language.Key;
                        // Stops at the first hit. Aliases repeat the same pair, so later hits
                        // would give the same code anyway.
                        break;
                    }
                }

                return languageCode;
            }

            /// <summary>
            /// Creates a new metadata object on every read and copies in the current
            /// GuiDataReceived. A read before the GUI replies, or after a cancel, therefore carries
            /// an empty string.
            /// </summary>
            protected override IResultMetaData ResultMetaData => new PointerResultMetaData() { RawData = this.GuiDataReceived };

            /// <summary>
            /// Holds the raw text from the GUI for the current run. ExExecute clears it before the
            /// run, GuiEventReceived sets it, and it is cleared again when the cancel flag arrives.
            /// </summary>
            string GuiDataReceived = string.Empty;

            /// <summary>
            /// The initializer's true is always replaced, because the only constructor assigns this
            /// field from the product family.
            /// </summary>
            private readonly bool isLaptop = true;
            /// <summary>
            /// Looks up the test's GUID by the runtime type name. A subclass would therefore be
            /// looked up under its own name, not under "PointerTest".
            /// </summary>
            public PointerTest(IToolGuids guids, IHpProductFamily famType)
            {
                this.id = guids.GetGuid(this.GetType().Name);
                // True only for the NOTEBOOK computer type. Every other type runs as an external
                // pointing-device test with the POINTING_DEVICE driver category.
                isLaptop = famType.ComputerType == HPComputerType.NOTEBOOK;
            }
            public override bool ExPreInstall()
            {
                // Always reports success, so this test has no install-time step that can fail.
                return true;
            }
            /// <summary>
            /// Always true for this test.
            /// </summary>
            public override bool HasTroubleshootingUI => true;

            public override Guid Id => id;
            /// <summary>
            /// The body is empty, so a call to this hook does nothing for this test.
            /// </summary>
            protected override void InitiateCountDownForUserPromptToExit()
            {

            }
            /// <summary>
            /// the consumer will call this methode when he wants to abort
            /// the current tool execution and go back to the tool selection
            /// </summary>
            
            public override Task GuiEventReceived(string data)
            {
                // The incoming text is compared with the usercanceledflag field of a newly created
                // PointerTestEventArgs, so the flag value comes from that type's own
                // initialization. A match means the user left without a result: it is logged and
                // any stored data is cleared, so ResultMetaData reports an empty string. Any other
                // text is kept as the raw result.
                if(data == new PointerTestEventArgs().usercanceledflag)
                {
                    Log("User has cancelled the Pointer Tool by clicking on 'Cancel/Finish 'button ");
                    this.GuiDataReceived = string.Empty;
                }
                else
                {
                    this.GuiDataReceived = data;
                }
                // Called for both the cancel flag and real result data, so any message from the
                // GUI triggers a cancel request. By this point GuiDataReceived already holds the
                // value that ResultMetaData will report.
                this.FrameworkContext.CancelTool();
               
                // Has no asynchronous work of its own and returns a completed task.
                return Task.CompletedTask;
            }
            /// <summary>
            /// This function satrts the execution of tool 
            /// </summary>
            /// <param name="duration">
            /// Time the tool is allowed to execute.
            /// </param>
            /// <param name="framework">
            /// framework Object passed given by framework,which used to access framework services*
            /// </param>
            /// <param name="instance">
            /// the GUID of the instance to run against. It may be null in cases of one single test for all instanceses
            /// </param>
            /// <returns>Return execution results</returns>
            public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
            {
                // The driver query starts here and is not awaited yet. It runs while the
                // interactive part is in progress, and its task is handed to
                // FinalizeDriverInfoAsync afterwards. Notebooks query the DISPLAY_TOUCHPAD
                // category; all other machines query POINTING_DEVICE.
                var uidsWithPropertyValue = DriverInfoLogger.StartDriverQueryAsync(this.isLaptop ? DriverCategory.DISPLAY_TOUCHPAD : DriverCategory.POINTING_DEVICE);
                // Clears text left from an earlier run on this instance, so a new run starts
                // without a stale result.
                GuiDataReceived = string.Empty;
                // Tells the GUI whether to run the notebook variant, before the base run starts
                // waiting for user input.
                this.FrameworkContext.FireTestDataReceived(new PointerTestEventArgs() { islaptop = isLaptop });
                // Waits for the base interactive run. Any GUI message ends up calling CancelTool,
                // and the result is captured here before the driver information is finalized.
                ITestResult result = await base.ExExecute(duration, framework, instance, commandLineArgs);
                // Recomputed from the same isLaptop value, so it always matches the category used
                // to start the query.
                var category = this.isLaptop ? DriverCategory.DISPLAY_TOUCHPAD : DriverCategory.POINTING_DEVICE;
                // Completes the driver information using the task started at the beginning. It
                // runs after the base run, so the driver log is finished before the test result is
                // returned.
                await DriverInfoLogger.FinalizeDriverInfoAsync(this.FrameworkContext, uidsWithPropertyValue, category);
                // Returns the result from the base run unchanged. The driver logging does not
                // alter the result.
                return result;
            }

        }

}
