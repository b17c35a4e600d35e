/*
 * Runs an extended drive self-test through ATAFirmwareExtendedDiagnostic as a framework tool, with
 * one tool instance per drive that passes the self-test support probe. ExPreInstall probes each
 * drive and builds instance names from DstIndex plus one, a separator and the model.
 * MapEligibleHardware builds keys in that same format, so ExExecute can turn the chosen instance
 * back into a drive. ExExecute runs PreFlight, Execute and PostFlight under one static semaphore
 * and passes progress through OnExecutionUpdates. User-facing text comes from LocalizedContent, a
 * per-language table read through the active language; GetLocalizedString and GetInvariantString
 * look entries up by property name.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using static Resources.EncodedStringTable;

namespace WelroLia
{
    /// <summary>
    /// Tool wrapper around one diagnostic object. Instances is filled by ExPreInstall and later
    /// read as the list of selectable instances; ExExecute builds new per-run contexts on each
    /// call.
    /// </summary>
    public class CDXExtendedDSTTest : CDXToolWrapperBase
    {
        /// <summary>
        /// Drives the tool works on. ExPreInstall filters them into instance names, and ExExecute
        /// maps all of them, not only the supported ones, into the lookup passed to the diagnostic.
        /// </summary>
        private readonly HardwareData<IHdd> _hdds;
        /// <summary>
        /// One diagnostic object, created in the constructor and reused by every ExExecute call for
        /// PreFlight, Execute and PostFlight.
        /// </summary>
        private readonly ATAFirmwareExtendedDiagnostic _diagnostic;
        private bool _isDSTSupport;
        /// <summary>
        /// Stored by the constructor; no method shown here reads it.
        /// </summary>
        private readonly IStorageEnvironment _storageEnv;
        /// <summary>
        /// Answers the per-drive self-test support question for IsDiskSelfTestSupports.
        /// </summary>
        private readonly SelfTestUtility _selfTestUtility;

        /// <summary>
        /// Replaced at the start of each ExExecute call, so results from one run never carry into
        /// the next.
        /// </summary>
        private CDXStorageExecutionDataContext _dataContext;
        /// <summary>
        /// Also replaced on each run. OnExecutionUpdates is attached to the new object each time,
        /// so handlers never pile up on one event source across runs.
        /// </summary>
        private CDXExecutionEventContext _eventContext;
        /// <summary>
        /// Lazily created by the Invariant property, with the fixed default language.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Lazily created by the Localized property, bound to the Localize context.
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// Static cache filled by the parameterless GetLanguage on its first call and shared by
        /// every object of this class afterwards.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Static, so the one-at-a-time rule holds across every CDXExtendedDSTTest object in the
        /// process, not just within one object.
        /// </summary>
        private static readonly SemaphoreSlim _driveSemaphore = new SemaphoreSlim(1, 1); // Only one drive self-test at a time.
        /// <summary>
        /// Maps a lookup key to a pair. GetLanguage matches the key against culture data, and the
        /// pair's Value is the language name that LocalizedContent indexes by. Several keys can
        /// share one pair, so different lookups resolve to the same language. Every distinct Value
        /// here has a matching entry in LocalizedContent.content, so a language chosen from this
        /// table can always be looked up there.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            [GetString11()] = new KeyValuePair<string, string>(GetString11(), GetString12()),
            [GetString13()] = new KeyValuePair<string, string>(GetString13(), GetString14()),
            [GetString15()] = new KeyValuePair<string, string>(GetString15(), GetString16()),
            [GetString17()] = new KeyValuePair<string, string>(GetString17(), GetString18()),
            [GetString19()] = new KeyValuePair<string, string>(GetString19(), GetString20()),
            [GetString21()] = new KeyValuePair<string, string>(GetString21(), GetString22()),
            [GetString8()] = new KeyValuePair<string, string>(GetString8(), GetString23()),
            [GetString24()] = new KeyValuePair<string, string>(GetString24(), GetString25()),
            [GetString26()] = new KeyValuePair<string, string>(GetString26(), GetString27()),
            [GetString28()] = new KeyValuePair<string, string>(GetString28(), GetString29()),
            [GetString30()] = new KeyValuePair<string, string>(GetString30(), GetString31()),
            [GetString32()] = new KeyValuePair<string, string>(GetString32(), GetString33()),
            [GetString34()] = new KeyValuePair<string, string>(GetString34(), GetString35()),
            [GetString36()] = new KeyValuePair<string, string>(GetString36(), GetString37()),
            [GetString38()] = new KeyValuePair<string, string>(GetString38(), GetString39()),
            [GetString40()] = new KeyValuePair<string, string>(GetString40(), GetString41()),
            [GetString42()] = new KeyValuePair<string, string>(GetString42(), GetString43()),
            [GetString44()] = new KeyValuePair<string, string>(GetString44(), GetString45()),
            [GetString46()] = new KeyValuePair<string, string>(GetString46(), GetString47()),
            [GetString48()] = new KeyValuePair<string, string>(GetString48(), GetString49()),
            [GetString50()] = new KeyValuePair<string, string>(GetString50(), GetString51()),
            [GetString52()] = new KeyValuePair<string, string>(GetString52(), GetString53()),
            [GetString54()] = new KeyValuePair<string, string>(GetString54(), GetString55()),
            [GetString56()] = new KeyValuePair<string, string>(GetString56(), GetString57()),
            [GetString58()] = new KeyValuePair<string, string>(GetString58(), GetString59()),
            [GetString60()] = new KeyValuePair<string, string>(GetString58(), GetString59()),
            [GetString61()] = new KeyValuePair<string, string>(GetString58(), GetString59()),
            [GetString62()] = new KeyValuePair<string, string>(GetString62(), GetString63()),
            [GetString64()] = new KeyValuePair<string, string>(GetString64(), GetString65()),
            [GetString66()] = new KeyValuePair<string, string>(GetString66(), GetString67()),
            [GetString68()] = new KeyValuePair<string, string>(GetString68(), GetString69()),
            [GetString70()] = new KeyValuePair<string, string>(GetString70(), GetString71()),
            [GetString72()] = new KeyValuePair<string, string>(GetString72(), GetString73()),
            [GetString74()] = new KeyValuePair<string, string>(GetString74(), GetString75()),
            [GetString76()] = new KeyValuePair<string, string>(GetString76(), GetString77()),
            [GetString78()] = new KeyValuePair<string, string>(GetString78(), GetString79()),
            [GetString80()] = new KeyValuePair<string, string>(GetString80(), GetString81()),
            [GetString82()] = new KeyValuePair<string, string>(GetString82(), GetString83()),
            [GetString84()] = new KeyValuePair<string, string>(GetString84(), GetString85()),
            [GetString86()] = new KeyValuePair<string, string>(GetString86(), GetString87()),
            [GetString88()] = new KeyValuePair<string, string>(GetString86(), GetString87()),
            [GetString89()] = new KeyValuePair<string, string>(GetString86(), GetString87()),
            [GetString90()] = new KeyValuePair<string, string>(GetString86(), GetString87()),
            [GetString91()] = new KeyValuePair<string, string>(GetString86(), GetString87()),
            [GetString92()] = new KeyValuePair<string, string>(GetString92(), GetString93()),
            [GetString94()] = new KeyValuePair<string, string>(GetString92(), GetString93()),
            [GetString95()] = new KeyValuePair<string, string>(GetString92(), GetString93()),
            [GetString96()] = new KeyValuePair<string, string>(GetString92(), GetString93()),
            [GetString97()] = new KeyValuePair<string, string>(GetString97(), GetString98())
        };

        /// <summary>
        /// Empty until ExPreInstall runs with its prerequisites met.
        /// </summary>
        public override List<string> Instances => _dstSupportedInstances;
        /// <summary>
        /// Starts empty rather than null, so Instances is safe to enumerate before ExPreInstall has
        /// run.
        /// </summary>
        private List<string> _dstSupportedInstances = new List<string>();
        /// <summary>
        /// Per-language text for the tool. Each property reads the current Localize.Language on
        /// every access, so a language change on the same context object shows up without
        /// rebuilding this object.
        /// </summary>
        public class LocalizedContent
        {

            /// <summary>
            /// Source of the language name used as the outer key of content.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// The outer key is a language name (the Values of SupportedLanguages) and the inner
            /// key picks one text item. All 40 languages define the same six inner keys. Within
            /// each language, Description and Instructions map to the same string, so both
            /// properties return identical text. A Language value missing from the outer keys makes
            /// every property throw KeyNotFoundException.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                [GetString23()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString102(),
                    [GetString103()] = GetString104(),
                    [GetString105()] = GetString106(),
                    [GetString107()] = GetString104(),
                    [GetString108()] = GetString109(),
                    [GetString110()] = GetString111()
                },
                [GetString12()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString112(),
                    [GetString103()] = GetString113(),
                    [GetString105()] = GetString114(),
                    [GetString107()] = GetString113(),
                    [GetString108()] = GetString115(),
                    [GetString110()] = GetString116()
                },
                [GetString14()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString117(),
                    [GetString103()] = GetString118(),
                    [GetString105()] = GetString119(),
                    [GetString107()] = GetString118(),
                    [GetString108()] = GetString120(),
                    [GetString110()] = GetString121()
                },
                [GetString16()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString122(),
                    [GetString103()] = GetString123(),
                    [GetString105()] = GetString124(),
                    [GetString107()] = GetString123(),
                    [GetString108()] = GetString125(),
                    [GetString110()] = GetString126()
                },
                [GetString18()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString127(),
                    [GetString103()] = GetString128(),
                    [GetString105()] = GetString129(),
                    [GetString107()] = GetString128(),
                    [GetString108()] = GetString130(),
                    [GetString110()] = GetString131()
                },
                [GetString20()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString132(),
                    [GetString103()] = GetString133(),
                    [GetString105()] = GetString134(),
                    [GetString107()] = GetString133(),
                    [GetString108()] = GetString135(),
                    [GetString110()] = GetString136()
                },
                [GetString22()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString137(),
                    [GetString103()] = GetString138(),
                    [GetString105()] = GetString139(),
                    [GetString107()] = GetString138(),
                    [GetString108()] = GetString140(),
                    [GetString110()] = GetString141()
                },
                [GetString25()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString142(),
                    [GetString103()] = GetString143(),
                    [GetString105()] = GetString144(),
                    [GetString107()] = GetString143(),
                    [GetString108()] = GetString145(),
                    [GetString110()] = GetString146()
                },
                [GetString27()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString142(),
                    [GetString103()] = GetString143(),
                    [GetString105()] = GetString144(),
                    [GetString107()] = GetString143(),
                    [GetString108()] = GetString145(),
                    [GetString110()] = GetString146()
                },
                [GetString29()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString142(),
                    [GetString103()] = GetString143(),
                    [GetString105()] = GetString144(),
                    [GetString107()] = GetString143(),
                    [GetString108()] = GetString145(),
                    [GetString110()] = GetString146()
                },
                [GetString31()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString142(),
                    [GetString103()] = GetString143(),
                    [GetString105()] = GetString144(),
                    [GetString107()] = GetString143(),
                    [GetString108()] = GetString145(),
                    [GetString110()] = GetString146()
                },
                [GetString33()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString147(),
                    [GetString103()] = GetString148(),
                    [GetString105()] = GetString149(),
                    [GetString107()] = GetString148(),
                    [GetString108()] = GetString150(),
                    [GetString110()] = GetString151()
                },
                [GetString35()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString152(),
                    [GetString103()] = GetString153(),
                    [GetString105()] = GetString154(),
                    [GetString107()] = GetString153(),
                    [GetString108()] = GetString155(),
                    [GetString110()] = GetString156()
                },
                [GetString37()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString157(),
                    [GetString103()] = GetString158(),
                    [GetString105()] = GetString159(),
                    [GetString107()] = GetString158(),
                    [GetString108()] = GetString160(),
                    [GetString110()] = GetString161()
                },
                [GetString39()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString162(),
                    [GetString103()] = GetString163(),
                    [GetString105()] = GetString164(),
                    [GetString107()] = GetString163(),
                    [GetString108()] = GetString165(),
                    [GetString110()] = GetString166()
                },
                [GetString41()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString167(),
                    [GetString103()] = GetString168(),
                    [GetString105()] = GetString169(),
                    [GetString107()] = GetString168(),
                    [GetString108()] = GetString170(),
                    [GetString110()] = GetString171()
                },
                [GetString43()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString172(),
                    [GetString103()] = GetString173(),
                    [GetString105()] = GetString174(),
                    [GetString107()] = GetString173(),
                    [GetString108()] = GetString175(),
                    [GetString110()] = GetString176()
                },
                [GetString45()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString177(),
                    [GetString103()] = GetString178(),
                    [GetString105()] = GetString179(),
                    [GetString107()] = GetString178(),
                    [GetString108()] = GetString180(),
                    [GetString110()] = GetString181()
                },
                [GetString47()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString182(),
                    [GetString103()] = GetString183(),
                    [GetString105()] = GetString184(),
                    [GetString107()] = GetString183(),
                    [GetString108()] = GetString185(),
                    [GetString110()] = GetString186()
                },
                [GetString49()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString187(),
                    [GetString103()] = GetString188(),
                    [GetString105()] = GetString189(),
                    [GetString107()] = GetString188(),
                    [GetString108()] = GetString190(),
                    [GetString110()] = GetString191()
                },
                [GetString51()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString192(),
                    [GetString103()] = GetString193(),
                    [GetString105()] = GetString194(),
                    [GetString107()] = GetString193(),
                    [GetString108()] = GetString195(),
                    [GetString110()] = GetString196()
                },
                [GetString53()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString197(),
                    [GetString103()] = GetString198(),
                    [GetString105()] = GetString199(),
                    [GetString107()] = GetString198(),
                    [GetString108()] = GetString200(),
                    [GetString110()] = GetString201()
                },
                [GetString55()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString202(),
                    [GetString103()] = GetString203(),
                    [GetString105()] = GetString204(),
                    [GetString107()] = GetString203(),
                    [GetString108()] = GetString205(),
                    [GetString110()] = GetString206()
                },
                [GetString57()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString207(),
                    [GetString103()] = GetString208(),
                    [GetString105()] = GetString209(),
                    [GetString107()] = GetString208(),
                    [GetString108()] = GetString210(),
                    [GetString110()] = GetString211()
                },
                [GetString59()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString212(),
                    [GetString103()] = GetString213(),
                    [GetString105()] = GetString214(),
                    [GetString107()] = GetString213(),
                    [GetString108()] = GetString215(),
                    [GetString110()] = GetString216()
                },
                [GetString63()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString217(),
                    [GetString103()] = GetString218(),
                    [GetString105()] = GetString219(),
                    [GetString107()] = GetString218(),
                    [GetString108()] = GetString220(),
                    [GetString110()] = GetString221()
                },
                [GetString65()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString222(),
                    [GetString103()] = GetString223(),
                    [GetString105()] = GetString224(),
                    [GetString107()] = GetString223(),
                    [GetString108()] = GetString225(),
                    [GetString110()] = GetString226()
                },
                [GetString67()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString227(),
                    [GetString103()] = GetString228(),
                    [GetString105()] = GetString224(),
                    [GetString107()] = GetString228(),
                    [GetString108()] = GetString229(),
                    [GetString110()] = GetString230()
                },
                [GetString69()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString231(),
                    [GetString103()] = GetString232(),
                    [GetString105()] = GetString233(),
                    [GetString107()] = GetString232(),
                    [GetString108()] = GetString234(),
                    [GetString110()] = GetString235()
                },
                [GetString71()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString236(),
                    [GetString103()] = GetString237(),
                    [GetString105()] = GetString238(),
                    [GetString107()] = GetString237(),
                    [GetString108()] = GetString239(),
                    [GetString110()] = GetString240()
                },
                [GetString73()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString241(),
                    [GetString103()] = GetString242(),
                    [GetString105()] = GetString243(),
                    [GetString107()] = GetString242(),
                    [GetString108()] = GetString244(),
                    [GetString110()] = GetString245()
                },
                [GetString75()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString246(),
                    [GetString103()] = GetString247(),
                    [GetString105()] = GetString248(),
                    [GetString107()] = GetString247(),
                    [GetString108()] = GetString249(),
                    [GetString110()] = GetString250()
                },
                [GetString77()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString251(),
                    [GetString103()] = GetString252(),
                    [GetString105()] = GetString253(),
                    [GetString107()] = GetString252(),
                    [GetString108()] = GetString254(),
                    [GetString110()] = GetString255()
                },
                [GetString79()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString256(),
                    [GetString103()] = GetString257(),
                    [GetString105()] = GetString129(),
                    [GetString107()] = GetString257(),
                    [GetString108()] = GetString258(),
                    [GetString110()] = GetString259()
                },
                [GetString81()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString260(),
                    [GetString103()] = GetString261(),
                    [GetString105()] = GetString262(),
                    [GetString107()] = GetString261(),
                    [GetString108()] = GetString263(),
                    [GetString110()] = GetString264()
                },
                [GetString83()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString265(),
                    [GetString103()] = GetString266(),
                    [GetString105()] = GetString267(),
                    [GetString107()] = GetString266(),
                    [GetString108()] = GetString268(),
                    [GetString110()] = GetString269()
                },
                [GetString85()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString270(),
                    [GetString103()] = GetString271(),
                    [GetString105()] = GetString272(),
                    [GetString107()] = GetString271(),
                    [GetString108()] = GetString273(),
                    [GetString110()] = GetString274()
                },
                [GetString87()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString275(),
                    [GetString103()] = GetString276(),
                    [GetString105()] = GetString277(),
                    [GetString107()] = GetString276(),
                    [GetString108()] = GetString278(),
                    [GetString110()] = GetString279()
                },
                [GetString93()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString280(),
                    [GetString103()] = GetString281(),
                    [GetString105()] = GetString282(),
                    [GetString107()] = GetString281(),
                    [GetString108()] = GetString283(),
                    [GetString110()] = GetString284()
                },
                [GetString98()] = new Dictionary<string, string>()
                {
                    [GetString101()] = GetString285(),
                    [GetString103()] = GetString286(),
                    [GetString105()] = GetString287(),
                    [GetString107()] = GetString286(),
                    [GetString108()] = GetString288(),
                    [GetString110()] = GetString289()
                },
            };


            /// <summary>
            /// Follows whatever language the given context reports at each property read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }
            /// <summary>
            /// Pins the language to the same value as SupportedLanguages' default entry (key
            /// GetString8, Value GetString23), so invariant text always comes from that one
            /// language.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new FixedLocalizeContext();
            }

            /// <summary>
            /// Shown by OnExecutionUpdates when progress reports -1.
            /// </summary>
            public string Canceled_Cooldown => content[Localize.Language][GetString101()];
            /// <summary>
            /// Returns the same text as Instructions, because both inner keys hold one string in
            /// every language.
            /// </summary>
            public string Description => content[Localize.Language][GetString103()];
            public string INSTANCE_PREFIX => content[Localize.Language][GetString105()];
            public string Instructions => content[Localize.Language][GetString107()];
            /// <summary>
            /// Shown by OnExecutionUpdates when progress reports -2.
            /// </summary>
            public string OccupiedDriveInformation => content[Localize.Language][GetString108()];
            public string ToolName => content[Localize.Language][GetString110()];

            /// <summary>
            /// Context with a constant language, used only by the parameterless constructor.
            /// Setting Language is ignored, so the returned value never changes.
            /// </summary>
            private class FixedLocalizeContext : ILocalizeContext
            {
                public string Language { get { return GetString23(); } set { } }
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged { add { throw new NotImplementedException(); } remove { throw new NotImplementedException(); } }
                /// <summary>
                /// Fixed to left-to-right.
                /// </summary>
                public bool IsRTL => false;
            }
        }

        /// <summary>
        /// Captures the drive list and environment and creates the diagnostic and self-test
        /// helpers. Nothing touches a drive until ExPreInstall or ExExecute runs.
        /// </summary>
        public CDXExtendedDSTTest(IToolGuids guids, HardwareData<IHdd> hdds, IStorageEnvironment storageEnv)
        {
            // The Guid is looked up by the runtime type name. A subclass would therefore get the
            // Guid registered under its own name, not this class's name.
            id = guids.GetGuid(GetType().Name);
            _hdds = hdds;
            _diagnostic = new ATAFirmwareExtendedDiagnostic();
            _storageEnv = storageEnv;
            _selfTestUtility = new SelfTestUtility();
            // Sets a three-day window on the inherited timer increment, well beyond the duration
            // argument, which ExExecute ignores.
            DefaultWatchdogTimerIncrement = TimeSpan.FromDays(3);
        }

        /// <summary>
        /// Returns true only when the diagnostic's prerequisites are met and at least one drive
        /// supports self-test. The instance list is rebuilt on every call.
        /// </summary>
        public override bool ExPreInstall()
        {
            TextLogging.Info(GetString0(), null);
            // If the prerequisites fail, no drive is probed and _dstSupportedInstances keeps
            // whatever it held before.
            if(CachedCDXInfo.AreCDXPrerequisitesMet<ATAFirmwareExtendedDiagnostic>())
            {
                // Sorts by DstIndex before filtering, so instances come out in drive order. The
                // index is shown one-based: a drive with DstIndex 0 and model M becomes "1", the
                // separator, then "M". This format must match MapEligibleHardware's keys, or
                // ExExecute cannot resolve the instance.
                _dstSupportedInstances = _hdds.Data.OrderBy(x => x.DstIndex).Where(IsDiskSelfTestSupports).Select(x => $"{x.DstIndex + 1}{GetString5()}{x.Model}").ToList();

                // Logs the total and supported counts only when some drive was filtered out. For
                // example, 3 drives with 2 supported logs 3 and 2.
                if (_dstSupportedInstances.Count != _hdds.Data.Count())
                {
                    TextLogging.Info($"{GetString1()}{_hdds.Data.Count()}{GetString2()}{_dstSupportedInstances.Count}{GetString3()}", null);
                }

                // Calls IsDiskSelfTestSupports again for every drive, including unsupported ones.
                // Each drive is therefore probed a second time, and this log can disagree with the
                // filter above if a probe result changes between calls.
                foreach (var hw in _hdds.Data)
                {
                    TextLogging.Info($"{GetString4()}{hw.DstIndex + 1}{GetString5()}{hw.Model}{GetString6()}{IsDiskSelfTestSupports(hw)}", null);
                }
                // False when no drive passed, which reports that the tool has nothing to install.
                return _dstSupportedInstances.Any();
            }
            else
            {
                TextLogging.Info(GetString7(), null);
                return false;
            }
        }

        /// <summary>
        /// Keys every drive, supported or not, in the same "index+1, separator, model" form
        /// ExPreInstall uses for instance names. ToDictionary throws ArgumentException when two
        /// drives produce the same key, so two drives that share DstIndex and model make ExExecute
        /// fail before the diagnostic starts.
        /// </summary>
        private static IInstanceDictionary<IHdd> MapEligibleHardware(IEnumerable<IHdd> hdds) => new InstanceDictionary<IHdd>(hdds.ToDictionary(k => $"{k.DstIndex + 1}{GetString5()}{k.Model}", v => v));

        /// <summary>
        /// A drive without SMART support counts as unsupported without being probed. Otherwise the
        /// async probe result decides.
        /// </summary>
        private bool IsDiskSelfTestSupports(IHdd hdd)
        {
            // Blocks the calling thread until the probe finishes. GetAwaiter().GetResult()
            // rethrows the probe's own exception rather than wrapping it in an AggregateException,
            // so a failing probe fails ExPreInstall directly.
            if (hdd.SMARTSupport)
                return _selfTestUtility.IsDriveSelfTestSupports(hdd.PhysicalDrive).GetAwaiter().GetResult();

            return false;
        }

        /// <summary>
        /// Created on first use and reused afterwards. Its text is always in the fixed default
        /// language.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                if (invariant == null)
                {
                    invariant = new LocalizedContent();
                }
                return invariant;
            }
        }

        /// <summary>
        /// Created once on first use and bound to the Localize context object held at that moment.
        /// If that object is later replaced, this cached content keeps reading the earlier one.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Matches key against LocalizedContent's public property names, ignoring case. For
        /// example, "toolname" or "TOOLNAME" returns the ToolName text in the current language. An
        /// unmatched key, or a property whose value is null, returns the key itself, so callers
        /// always get a string back.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties returns only public properties, so the private Localize property is
            // never matched.
            PropertyInfo[] props = Localized.GetType().GetProperties();
            foreach (PropertyInfo prop in props)
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading the value runs the property getter, which can throw
                    // KeyNotFoundException if the context's language has no entry in content.
                    return prop?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Same name lookup as GetLocalizedString, but reads Invariant, so the text always comes
        /// from the fixed default language.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            PropertyInfo[] props = Invariant.GetType().GetProperties();
            foreach (PropertyInfo prop in props)
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return prop?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Chooses a language name in three steps. First, the first key of three or more characters
        /// that starts englishName wins at once. Otherwise an exact match on the culture name is
        /// used. Failing that, the two-letter ISO name is used. If none match, the default entry
        /// stays. Because the prefix step comes first, a prefix match beats an exact culture-name
        /// match.
        /// </summary>
        private static string GetLanguage(string twoLetterISOLanguageName, string englishName, string currentCultureName)
        {
            // Fallback if nothing else matches. Its Value equals the fixed language used by
            // FixedLocalizeContext.
            KeyValuePair<string, string> dflt = SupportedLanguages[GetString8()];
            foreach (var lang in SupportedLanguages)
            {
                // The length check keeps short keys out of prefix matching on englishName. Those
                // keys can still match in the culture-name or ISO steps below. Dictionary order
                // decides which prefix wins when several match.
                if (lang.Key.Length >= 3 && englishName.StartsWith(lang.Key))
                    return lang.Value.Value;
            }

            // The full culture name is checked before the two-letter name, so a key for a regional
            // culture takes precedence over its base language.
            if (SupportedLanguages.ContainsKey(currentCultureName))
            {
                dflt = SupportedLanguages[currentCultureName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterISOLanguageName))
            {
                dflt = SupportedLanguages[twoLetterISOLanguageName];
            }

            // Returns the pair's Value, the language name that indexes LocalizedContent.content,
            // not the lookup key.
            return dflt.Value;
        }

        /// <summary>
        /// Reads CurrentCulture only once. Later culture changes do not affect the cached result,
        /// because defaultLanguage stays set for the life of the process.
        /// </summary>
        private static string GetLanguage()
        {
            // Empty is treated like unset, so an empty result from GetLanguage would cause a new
            // lookup on the next call.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var twoLetterISOLanguageName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased, with one substring replaced, before the prefix test in GetLanguage.
                // The prefix match is therefore case-sensitive against this lowercased form.
                var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(GetString9(), GetString10());
                var currentCultureName = CultureInfo.CurrentCulture.Name;

                defaultLanguage = GetLanguage(twoLetterISOLanguageName, englishName, currentCultureName);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup: finds the first pair whose Value equals the context's language and
        /// returns that pair's Key. If none matches, it returns the default key. Where several
        /// entries share a pair, that pair's own Key is returned, not the entry's dictionary key.
        /// </summary>
        private static string GetLanguageKey(ILocalizeContext Localize)
        {
            var lang = GetString8();
            foreach (var kvp in SupportedLanguages.Values)
            {
                // Equals is an ordinal, case-sensitive comparison, so the language name must match
                // exactly.
                if (kvp.Value.Equals(Localize.Language))
                {
                    lang = kvp.Key;
                    break;
                }
            }
            return lang;
        }

        /// <param name="duration">No watchdog timer is associated with the command.  Must include to conform to CDXToolWrapperBase.cs.</param>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Waits before entering try, so finally releases the semaphore only after it was
            // actually acquired. Concurrent calls queue here until the running one finishes.
            await _driveSemaphore.WaitAsync();
            try
            {
                // Assigns the inherited token source that PreFlight, Execute and PostFlight all
                // share. Cancelling it elsewhere during the run stops all three.
                _cancellationToken = new CancellationTokenSource();
                _dataContext = new CDXStorageExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();
                // Resolves the requested instance name against the drive map built in the same key
                // format as the instance names.
                var executionContextInfo = CDXDeviceIdMapper.MapShortandLongDST(MapEligibleHardware(_hdds.Data), instance);

                // A failed preflight does not return early. It cancels the shared token and lets
                // Execute and PostFlight run with that cancelled token, so the diagnostic itself
                // reports the outcome through the usual result path.
                var preflightResult = _diagnostic.PreFlight(_cancellationToken.Token, executionContextInfo);
                if (!preflightResult.IsSuccess)
                {
                    // From here on, the token every later call receives is already cancelled.
                    _cancellationToken.Cancel();
                }

                // Associate event contents to listening functions
                _eventContext.ExecutionUpdates += OnExecutionUpdates;

                // Sets a flag on a process-wide shared instance. The change stays in place after
                // this run and affects anything else that reads the same instance.
                CDXCmnData.GetInstance().SkipFusionVersionCheck = true;

                // Runs synchronously on this thread while holding the semaphore. Progress arrives
                // through the event context and ends up in OnExecutionUpdates.
                var result = _diagnostic.Execute(_cancellationToken.Token, executionContextInfo, _eventContext, _dataContext);
                // Runs only when Execute returns normally. If Execute throws, PostFlight is
                // skipped.
                _diagnostic.PostFlight(_cancellationToken.Token, executionContextInfo);
                // Hands the full result to the framework before it is reduced to a bool result for
                // the caller.
                FrameworkContext.ConsumeCDXExecutionResult(result);
                return result.ToBoolResult();
            }
            catch (CDXException e)
            {
                // Only CDXException is turned into a result here. Any other exception propagates
                // to the caller after finally has run.
                FrameworkContext.ConsumeCDXException(e);
                return e.ToBoolResult();
            }
            finally
            {
                // Replaces the used source with a fresh one, so the inherited field never holds a
                // disposed or cancelled source between runs.
                _cancellationToken.Dispose();
                _cancellationToken = new CancellationTokenSource();
                // Release is the last step. The next queued run cannot start until the token
                // source has been replaced.
                _driveSemaphore.Release();
            }
        }

        /// <summary>
        /// Fixed for the object's lifetime and set once in the constructor.
        /// </summary>
        public override Guid Id { get { return id; } }

        private readonly Guid id;

        /// <summary>
        /// The ResultMetaData property is relevant only to framework provided tools, and not to CDX SPs. Likewise the concept of OfflineIds is similarly not applicable to CDX SPs.
        /// </summary>
        protected override IResultMetaData ResultMetaData { get { throw new NotImplementedException(); } }

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            throw new NotImplementedException();
        }

        // We can capture executable updates from the test and push them to our execution context
        private void OnExecutionUpdates(object s, CDXUpdateEventArgs arg)
        {
            // -1 and -2 are special progress values. Each gets a localized message after the
            // prefix and is then passed on as the raw percentage. For example, -2 emits the prefix
            // with OccupiedDriveInformation, then the progress prefix followed by "-2".
            if (arg.Percentage == -1)
            {
                OutputDataReceived(GetString99() + Localized.Canceled_Cooldown);
                OutputDataReceived($"{GetString100()}{arg.Percentage}");
            }
            else if (arg.Percentage == -2)
            {
                OutputDataReceived(GetString99() + Localized.OccupiedDriveInformation);
                OutputDataReceived($"{GetString100()}{arg.Percentage}");
            }
            else
            {
                OutputDataReceived(GetString99());
                // A null percentage is reported as 0. A value such as 45 is emitted as the
                // progress prefix followed by "45".
                OutputDataReceived($"{GetString100()}{arg.Percentage ?? 0}");
            }
        }
    }
}
