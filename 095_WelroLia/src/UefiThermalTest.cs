/*
 * Decides whether a machine can run a pair of firmware-level diagnostics through a UEFI
 * diagnostics manager, sends that context to an interactive UI, and, if the user agrees, stages
 * the pair and reboots so the firmware can run them. The test keeps one mutable execution context.
 * ExPreInstall or InitializeTest fills it from the manager, GuiEventReceived replaces it with the
 * JSON the UI returns, and CleanupTest reads it to choose between resetting the environment,
 * staging and rebooting, or doing nothing. The nested LocalizedContent type holds fifteen display
 * strings for each of forty language entries, chosen by the current language of a localize
 * context. The static SupportedLanguages table maps culture-derived keys to a code and to the
 * language key that LocalizedContent indexes by.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using App.Text;
using Newtonsoft.Json;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Uefi;

namespace WelroLia
{
    /// <summary>
    /// Every hook that needs the diagnostics manager reaches it through UefiDiagnosticsManager. All
    /// hooks read or replace the same executionContext field, so the value CleanupTest sees depends
    /// on which hook assigned it last. CleanupTest dereferences that field without a check, so one
    /// of ExPreInstall, InitializeTest or GuiEventReceived must have assigned it first.
    /// </summary>
    public class UefiThermalTest : InteractiveTestBase
    {
        /// <summary>
        /// Backing field for Invariant. It stays null until the first read and is then reused for
        /// the life of this test object.
        /// </summary>
        private LocalizedContent invariant;

        /// <summary>
        /// Backing field for Localized. It is built once around the Localize context seen at first
        /// access and is never rebuilt afterwards, even if the base class later exposes a different
        /// context object.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Static, so the language derived from the current culture is shared by every instance.
        /// GetDefaultLanguage treats null or empty as not yet computed and recomputes in that case.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Supplied by the constructor and never replaced. The manager inside it is read only
        /// through the UefiDiagnosticsManager property, and that property does not cache the
        /// instance.
        /// </summary>
        private readonly BackgroundInit<DiagnosticsManager> uefiManager;

        #region const

        /// <summary>
        /// Passed as the version argument to GetUefiContext from both ExPreInstall and
        /// InitializeTest. Changing it here keeps the support check and the context sent to the UI
        /// consistent with each other.
        /// </summary>
        private const int UEFI_THERMAL_MINIMUM_VERSION = 708;

        #endregion

        #region inner classes

        /// <summary>
        /// A per-language table of fifteen strings, exposed as properties. Each property indexes
        /// the table with Localize.Language at the moment it is read, so nothing is cached. A
        /// language that is not a key of the table makes that read throw KeyNotFoundException.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Private, so the public-only GetProperties call in GetLocalizedString and
            /// GetInvariantString never returns it. Only the fifteen string properties can be
            /// matched by name.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// The outer key is a language key and the inner key is one of fifteen string
            /// identifiers. Every inner dictionary lists the same fifteen identifiers in the same
            /// order, so every property resolves for every language present. A new property needs
            /// its identifier added to all forty inner dictionaries, or it throws for the ones that
            /// lack it. Because this is an instance field initializer, each new LocalizedContent
            /// rebuilds the whole table with its StringTable calls. A repeated key inside any
            /// initializer would throw ArgumentException during construction.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new ()
            {
                {
                    StringTable.GetString15(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString108() },
                        { StringTable.GetString109(), StringTable.GetString110() },
                        { StringTable.GetString111(), StringTable.GetString112() },
                        { StringTable.GetString113(), StringTable.GetString113() },
                        { StringTable.GetString114(), StringTable.GetString114() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString118() },
                        { StringTable.GetString119(), StringTable.GetString120() },
                        { StringTable.GetString121(), StringTable.GetString122() },
                        { StringTable.GetString123(), StringTable.GetString123() },
                        { StringTable.GetString124(), StringTable.GetString125() },
                        { StringTable.GetString126(), StringTable.GetString127() },
                        { StringTable.GetString128(), StringTable.GetString129() },
                        { StringTable.GetString130(), StringTable.GetString131() },
                        { StringTable.GetString132(), StringTable.GetString133() }
                    }
                },
                {
                    StringTable.GetString4(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString134() },
                        { StringTable.GetString109(), StringTable.GetString135() },
                        { StringTable.GetString111(), StringTable.GetString136() },
                        { StringTable.GetString113(), StringTable.GetString137() },
                        { StringTable.GetString114(), StringTable.GetString138() },
                        { StringTable.GetString115(), StringTable.GetString139() },
                        { StringTable.GetString117(), StringTable.GetString140() },
                        { StringTable.GetString119(), StringTable.GetString141() },
                        { StringTable.GetString121(), StringTable.GetString142() },
                        { StringTable.GetString123(), StringTable.GetString143() },
                        { StringTable.GetString124(), StringTable.GetString144() },
                        { StringTable.GetString126(), StringTable.GetString145() },
                        { StringTable.GetString128(), StringTable.GetString146() },
                        { StringTable.GetString130(), StringTable.GetString147() },
                        { StringTable.GetString132(), StringTable.GetString148() }
                    }
                },
                {
                    StringTable.GetString6(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString149() },
                        { StringTable.GetString109(), StringTable.GetString150() },
                        { StringTable.GetString111(), StringTable.GetString151() },
                        { StringTable.GetString113(), StringTable.GetString152() },
                        { StringTable.GetString114(), StringTable.GetString153() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString154() },
                        { StringTable.GetString119(), StringTable.GetString155() },
                        { StringTable.GetString121(), StringTable.GetString156() },
                        { StringTable.GetString123(), StringTable.GetString157() },
                        { StringTable.GetString124(), StringTable.GetString158() },
                        { StringTable.GetString126(), StringTable.GetString159() },
                        { StringTable.GetString128(), StringTable.GetString160() },
                        { StringTable.GetString130(), StringTable.GetString161() },
                        { StringTable.GetString132(), StringTable.GetString162() }
                    }
                },
                {
                    StringTable.GetString8(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString163() },
                        { StringTable.GetString109(), StringTable.GetString164() },
                        { StringTable.GetString111(), StringTable.GetString165() },
                        { StringTable.GetString113(), StringTable.GetString166() },
                        { StringTable.GetString114(), StringTable.GetString167() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString168() },
                        { StringTable.GetString119(), StringTable.GetString169() },
                        { StringTable.GetString121(), StringTable.GetString170() },
                        { StringTable.GetString123(), StringTable.GetString171() },
                        { StringTable.GetString124(), StringTable.GetString172() },
                        { StringTable.GetString126(), StringTable.GetString173() },
                        { StringTable.GetString128(), StringTable.GetString174() },
                        { StringTable.GetString130(), StringTable.GetString175() },
                        { StringTable.GetString132(), StringTable.GetString176() }
                    }
                },
                {
                    StringTable.GetString10(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString177() },
                        { StringTable.GetString109(), StringTable.GetString178() },
                        { StringTable.GetString111(), StringTable.GetString179() },
                        { StringTable.GetString113(), StringTable.GetString180() },
                        { StringTable.GetString114(), StringTable.GetString181() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString182() },
                        { StringTable.GetString119(), StringTable.GetString183() },
                        { StringTable.GetString121(), StringTable.GetString184() },
                        { StringTable.GetString123(), StringTable.GetString185() },
                        { StringTable.GetString124(), StringTable.GetString186() },
                        { StringTable.GetString126(), StringTable.GetString187() },
                        { StringTable.GetString128(), StringTable.GetString188() },
                        { StringTable.GetString130(), StringTable.GetString189() },
                        { StringTable.GetString132(), StringTable.GetString190() }
                    }
                },
                {
                    StringTable.GetString12(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString191() },
                        { StringTable.GetString109(), StringTable.GetString192() },
                        { StringTable.GetString111(), StringTable.GetString193() },
                        { StringTable.GetString113(), StringTable.GetString194() },
                        { StringTable.GetString114(), StringTable.GetString195() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString196() },
                        { StringTable.GetString119(), StringTable.GetString197() },
                        { StringTable.GetString121(), StringTable.GetString198() },
                        { StringTable.GetString123(), StringTable.GetString185() },
                        { StringTable.GetString124(), StringTable.GetString199() },
                        { StringTable.GetString126(), StringTable.GetString200() },
                        { StringTable.GetString128(), StringTable.GetString201() },
                        { StringTable.GetString130(), StringTable.GetString202() },
                        { StringTable.GetString132(), StringTable.GetString203() }
                    }
                },
                {
                    StringTable.GetString14(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString204() },
                        { StringTable.GetString109(), StringTable.GetString205() },
                        { StringTable.GetString111(), StringTable.GetString206() },
                        { StringTable.GetString113(), StringTable.GetString207() },
                        { StringTable.GetString114(), StringTable.GetString208() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString209() },
                        { StringTable.GetString119(), StringTable.GetString210() },
                        { StringTable.GetString121(), StringTable.GetString211() },
                        { StringTable.GetString123(), StringTable.GetString212() },
                        { StringTable.GetString124(), StringTable.GetString213() },
                        { StringTable.GetString126(), StringTable.GetString214() },
                        { StringTable.GetString128(), StringTable.GetString215() },
                        { StringTable.GetString130(), StringTable.GetString216() },
                        { StringTable.GetString132(), StringTable.GetString217() }
                    }
                },
                {
                    StringTable.GetString17(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString218() },
                        { StringTable.GetString109(), StringTable.GetString219() },
                        { StringTable.GetString111(), StringTable.GetString220() },
                        { StringTable.GetString113(), StringTable.GetString221() },
                        { StringTable.GetString114(), StringTable.GetString222() },
                        { StringTable.GetString115(), StringTable.GetString223() },
                        { StringTable.GetString117(), StringTable.GetString224() },
                        { StringTable.GetString119(), StringTable.GetString225() },
                        { StringTable.GetString121(), StringTable.GetString226() },
                        { StringTable.GetString123(), StringTable.GetString227() },
                        { StringTable.GetString124(), StringTable.GetString228() },
                        { StringTable.GetString126(), StringTable.GetString229() },
                        { StringTable.GetString128(), StringTable.GetString230() },
                        { StringTable.GetString130(), StringTable.GetString231() },
                        { StringTable.GetString132(), StringTable.GetString232() }
                    }
                },
                {
                    StringTable.GetString19(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString218() },
                        { StringTable.GetString109(), StringTable.GetString219() },
                        { StringTable.GetString111(), StringTable.GetString220() },
                        { StringTable.GetString113(), StringTable.GetString221() },
                        { StringTable.GetString114(), StringTable.GetString222() },
                        { StringTable.GetString115(), StringTable.GetString223() },
                        { StringTable.GetString117(), StringTable.GetString224() },
                        { StringTable.GetString119(), StringTable.GetString225() },
                        { StringTable.GetString121(), StringTable.GetString226() },
                        { StringTable.GetString123(), StringTable.GetString227() },
                        { StringTable.GetString124(), StringTable.GetString228() },
                        { StringTable.GetString126(), StringTable.GetString229() },
                        { StringTable.GetString128(), StringTable.GetString230() },
                        { StringTable.GetString130(), StringTable.GetString231() },
                        { StringTable.GetString132(), StringTable.GetString232() }
                    }
                },
                {
                    StringTable.GetString21(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString218() },
                        { StringTable.GetString109(), StringTable.GetString219() },
                        { StringTable.GetString111(), StringTable.GetString220() },
                        { StringTable.GetString113(), StringTable.GetString221() },
                        { StringTable.GetString114(), StringTable.GetString222() },
                        { StringTable.GetString115(), StringTable.GetString223() },
                        { StringTable.GetString117(), StringTable.GetString224() },
                        { StringTable.GetString119(), StringTable.GetString225() },
                        { StringTable.GetString121(), StringTable.GetString226() },
                        { StringTable.GetString123(), StringTable.GetString227() },
                        { StringTable.GetString124(), StringTable.GetString228() },
                        { StringTable.GetString126(), StringTable.GetString229() },
                        { StringTable.GetString128(), StringTable.GetString230() },
                        { StringTable.GetString130(), StringTable.GetString231() },
                        { StringTable.GetString132(), StringTable.GetString232() }
                    }
                },
                {
                    StringTable.GetString23(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString218() },
                        { StringTable.GetString109(), StringTable.GetString219() },
                        { StringTable.GetString111(), StringTable.GetString220() },
                        { StringTable.GetString113(), StringTable.GetString221() },
                        { StringTable.GetString114(), StringTable.GetString222() },
                        { StringTable.GetString115(), StringTable.GetString223() },
                        { StringTable.GetString117(), StringTable.GetString224() },
                        { StringTable.GetString119(), StringTable.GetString225() },
                        { StringTable.GetString121(), StringTable.GetString226() },
                        { StringTable.GetString123(), StringTable.GetString227() },
                        { StringTable.GetString124(), StringTable.GetString228() },
                        { StringTable.GetString126(), StringTable.GetString229() },
                        { StringTable.GetString128(), StringTable.GetString230() },
                        { StringTable.GetString130(), StringTable.GetString231() },
                        { StringTable.GetString132(), StringTable.GetString232() }
                    }
                },
                {
                    StringTable.GetString25(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString233() },
                        { StringTable.GetString109(), StringTable.GetString234() },
                        { StringTable.GetString111(), StringTable.GetString235() },
                        { StringTable.GetString113(), StringTable.GetString236() },
                        { StringTable.GetString114(), StringTable.GetString237() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString238() },
                        { StringTable.GetString119(), StringTable.GetString239() },
                        { StringTable.GetString121(), StringTable.GetString240() },
                        { StringTable.GetString123(), StringTable.GetString241() },
                        { StringTable.GetString124(), StringTable.GetString242() },
                        { StringTable.GetString126(), StringTable.GetString243() },
                        { StringTable.GetString128(), StringTable.GetString244() },
                        { StringTable.GetString130(), StringTable.GetString245() },
                        { StringTable.GetString132(), StringTable.GetString246() }
                    }
                },
                {
                    StringTable.GetString27(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString247() },
                        { StringTable.GetString109(), StringTable.GetString248() },
                        { StringTable.GetString111(), StringTable.GetString249() },
                        { StringTable.GetString113(), StringTable.GetString250() },
                        { StringTable.GetString114(), StringTable.GetString251() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString252() },
                        { StringTable.GetString119(), StringTable.GetString253() },
                        { StringTable.GetString121(), StringTable.GetString254() },
                        { StringTable.GetString123(), StringTable.GetString255() },
                        { StringTable.GetString124(), StringTable.GetString256() },
                        { StringTable.GetString126(), StringTable.GetString257() },
                        { StringTable.GetString128(), StringTable.GetString258() },
                        { StringTable.GetString130(), StringTable.GetString259() },
                        { StringTable.GetString132(), StringTable.GetString260() }
                    }
                },
                {
                    StringTable.GetString29(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString261() },
                        { StringTable.GetString109(), StringTable.GetString262() },
                        { StringTable.GetString111(), StringTable.GetString263() },
                        { StringTable.GetString113(), StringTable.GetString264() },
                        { StringTable.GetString114(), StringTable.GetString265() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString266() },
                        { StringTable.GetString119(), StringTable.GetString267() },
                        { StringTable.GetString121(), StringTable.GetString268() },
                        { StringTable.GetString123(), StringTable.GetString269() },
                        { StringTable.GetString124(), StringTable.GetString270() },
                        { StringTable.GetString126(), StringTable.GetString271() },
                        { StringTable.GetString128(), StringTable.GetString272() },
                        { StringTable.GetString130(), StringTable.GetString273() },
                        { StringTable.GetString132(), StringTable.GetString274() }
                    }
                },
                {
                    StringTable.GetString31(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString275() },
                        { StringTable.GetString109(), StringTable.GetString276() },
                        { StringTable.GetString111(), StringTable.GetString277() },
                        { StringTable.GetString113(), StringTable.GetString278() },
                        { StringTable.GetString114(), StringTable.GetString279() },
                        { StringTable.GetString115(), StringTable.GetString280() },
                        { StringTable.GetString117(), StringTable.GetString281() },
                        { StringTable.GetString119(), StringTable.GetString282() },
                        { StringTable.GetString121(), StringTable.GetString283() },
                        { StringTable.GetString123(), StringTable.GetString284() },
                        { StringTable.GetString124(), StringTable.GetString285() },
                        { StringTable.GetString126(), StringTable.GetString286() },
                        { StringTable.GetString128(), StringTable.GetString287() },
                        { StringTable.GetString130(), StringTable.GetString288() },
                        { StringTable.GetString132(), StringTable.GetString289() }
                    }
                },
                {
                    StringTable.GetString33(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString290() },
                        { StringTable.GetString109(), StringTable.GetString291() },
                        { StringTable.GetString111(), StringTable.GetString292() },
                        { StringTable.GetString113(), StringTable.GetString293() },
                        { StringTable.GetString114(), StringTable.GetString294() },
                        { StringTable.GetString115(), StringTable.GetString295() },
                        { StringTable.GetString117(), StringTable.GetString296() },
                        { StringTable.GetString119(), StringTable.GetString297() },
                        { StringTable.GetString121(), StringTable.GetString298() },
                        { StringTable.GetString123(), StringTable.GetString299() },
                        { StringTable.GetString124(), StringTable.GetString300() },
                        { StringTable.GetString126(), StringTable.GetString301() },
                        { StringTable.GetString128(), StringTable.GetString302() },
                        { StringTable.GetString130(), StringTable.GetString303() },
                        { StringTable.GetString132(), StringTable.GetString304() }
                    }
                },
                {
                    StringTable.GetString35(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString305() },
                        { StringTable.GetString109(), StringTable.GetString306() },
                        { StringTable.GetString111(), StringTable.GetString307() },
                        { StringTable.GetString113(), StringTable.GetString308() },
                        { StringTable.GetString114(), StringTable.GetString309() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString310() },
                        { StringTable.GetString119(), StringTable.GetString311() },
                        { StringTable.GetString121(), StringTable.GetString312() },
                        { StringTable.GetString123(), StringTable.GetString313() },
                        { StringTable.GetString124(), StringTable.GetString314() },
                        { StringTable.GetString126(), StringTable.GetString315() },
                        { StringTable.GetString128(), StringTable.GetString316() },
                        { StringTable.GetString130(), StringTable.GetString317() },
                        { StringTable.GetString132(), StringTable.GetString318() }
                    }
                },
                {
                    StringTable.GetString37(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString319() },
                        { StringTable.GetString109(), StringTable.GetString320() },
                        { StringTable.GetString111(), StringTable.GetString321() },
                        { StringTable.GetString113(), StringTable.GetString322() },
                        { StringTable.GetString114(), StringTable.GetString323() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString324() },
                        { StringTable.GetString119(), StringTable.GetString325() },
                        { StringTable.GetString121(), StringTable.GetString326() },
                        { StringTable.GetString123(), StringTable.GetString327() },
                        { StringTable.GetString124(), StringTable.GetString328() },
                        { StringTable.GetString126(), StringTable.GetString329() },
                        { StringTable.GetString128(), StringTable.GetString330() },
                        { StringTable.GetString130(), StringTable.GetString331() },
                        { StringTable.GetString132(), StringTable.GetString332() }
                    }
                },
                {
                    StringTable.GetString39(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString333() },
                        { StringTable.GetString109(), StringTable.GetString334() },
                        { StringTable.GetString111(), StringTable.GetString335() },
                        { StringTable.GetString113(), StringTable.GetString336() },
                        { StringTable.GetString114(), StringTable.GetString337() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString338() },
                        { StringTable.GetString119(), StringTable.GetString339() },
                        { StringTable.GetString121(), StringTable.GetString340() },
                        { StringTable.GetString123(), StringTable.GetString341() },
                        { StringTable.GetString124(), StringTable.GetString342() },
                        { StringTable.GetString126(), StringTable.GetString343() },
                        { StringTable.GetString128(), StringTable.GetString344() },
                        { StringTable.GetString130(), StringTable.GetString345() },
                        { StringTable.GetString132(), StringTable.GetString346() }
                    }
                },
                {
                    StringTable.GetString41(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString347() },
                        { StringTable.GetString109(), StringTable.GetString348() },
                        { StringTable.GetString111(), StringTable.GetString349() },
                        { StringTable.GetString113(), StringTable.GetString350() },
                        { StringTable.GetString114(), StringTable.GetString351() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString352() },
                        { StringTable.GetString119(), StringTable.GetString353() },
                        { StringTable.GetString121(), StringTable.GetString354() },
                        { StringTable.GetString123(), StringTable.GetString355() },
                        { StringTable.GetString124(), StringTable.GetString356() },
                        { StringTable.GetString126(), StringTable.GetString357() },
                        { StringTable.GetString128(), StringTable.GetString358() },
                        { StringTable.GetString130(), StringTable.GetString359() },
                        { StringTable.GetString132(), StringTable.GetString360() }
                    }
                },
                {
                    StringTable.GetString43(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString361() },
                        { StringTable.GetString109(), StringTable.GetString362() },
                        { StringTable.GetString111(), StringTable.GetString363() },
                        { StringTable.GetString113(), StringTable.GetString364() },
                        { StringTable.GetString114(), StringTable.GetString365() },
                        { StringTable.GetString115(), StringTable.GetString366() },
                        { StringTable.GetString117(), StringTable.GetString367() },
                        { StringTable.GetString119(), StringTable.GetString368() },
                        { StringTable.GetString121(), StringTable.GetString369() },
                        { StringTable.GetString123(), StringTable.GetString370() },
                        { StringTable.GetString124(), StringTable.GetString371() },
                        { StringTable.GetString126(), StringTable.GetString372() },
                        { StringTable.GetString128(), StringTable.GetString373() },
                        { StringTable.GetString130(), StringTable.GetString374() },
                        { StringTable.GetString132(), StringTable.GetString375() }
                    }
                },
                {
                    StringTable.GetString45(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString376() },
                        { StringTable.GetString109(), StringTable.GetString377() },
                        { StringTable.GetString111(), StringTable.GetString378() },
                        { StringTable.GetString113(), StringTable.GetString379() },
                        { StringTable.GetString114(), StringTable.GetString380() },
                        { StringTable.GetString115(), StringTable.GetString381() },
                        { StringTable.GetString117(), StringTable.GetString382() },
                        { StringTable.GetString119(), StringTable.GetString383() },
                        { StringTable.GetString121(), StringTable.GetString384() },
                        { StringTable.GetString123(), StringTable.GetString385() },
                        { StringTable.GetString124(), StringTable.GetString386() },
                        { StringTable.GetString126(), StringTable.GetString387() },
                        { StringTable.GetString128(), StringTable.GetString388() },
                        { StringTable.GetString130(), StringTable.GetString389() },
                        { StringTable.GetString132(), StringTable.GetString390() }
                    }
                },
                {
                    StringTable.GetString47(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString391() },
                        { StringTable.GetString109(), StringTable.GetString392() },
                        { StringTable.GetString111(), StringTable.GetString393() },
                        { StringTable.GetString113(), StringTable.GetString394() },
                        { StringTable.GetString114(), StringTable.GetString395() },
                        { StringTable.GetString115(), StringTable.GetString396() },
                        { StringTable.GetString117(), StringTable.GetString397() },
                        { StringTable.GetString119(), StringTable.GetString398() },
                        { StringTable.GetString121(), StringTable.GetString399() },
                        { StringTable.GetString123(), StringTable.GetString400() },
                        { StringTable.GetString124(), StringTable.GetString401() },
                        { StringTable.GetString126(), StringTable.GetString402() },
                        { StringTable.GetString128(), StringTable.GetString403() },
                        { StringTable.GetString130(), StringTable.GetString404() },
                        { StringTable.GetString132(), StringTable.GetString405() }
                    }
                },
                {
                    StringTable.GetString49(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString406() },
                        { StringTable.GetString109(), StringTable.GetString407() },
                        { StringTable.GetString111(), StringTable.GetString408() },
                        { StringTable.GetString113(), StringTable.GetString409() },
                        { StringTable.GetString114(), StringTable.GetString410() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString411() },
                        { StringTable.GetString119(), StringTable.GetString412() },
                        { StringTable.GetString121(), StringTable.GetString413() },
                        { StringTable.GetString123(), StringTable.GetString185() },
                        { StringTable.GetString124(), StringTable.GetString414() },
                        { StringTable.GetString126(), StringTable.GetString415() },
                        { StringTable.GetString128(), StringTable.GetString416() },
                        { StringTable.GetString130(), StringTable.GetString417() },
                        { StringTable.GetString132(), StringTable.GetString418() }
                    }
                },
                {
                    StringTable.GetString51(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString419() },
                        { StringTable.GetString109(), StringTable.GetString420() },
                        { StringTable.GetString111(), StringTable.GetString421() },
                        { StringTable.GetString113(), StringTable.GetString422() },
                        { StringTable.GetString114(), StringTable.GetString423() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString424() },
                        { StringTable.GetString119(), StringTable.GetString425() },
                        { StringTable.GetString121(), StringTable.GetString426() },
                        { StringTable.GetString123(), StringTable.GetString185() },
                        { StringTable.GetString124(), StringTable.GetString427() },
                        { StringTable.GetString126(), StringTable.GetString428() },
                        { StringTable.GetString128(), StringTable.GetString429() },
                        { StringTable.GetString130(), StringTable.GetString430() },
                        { StringTable.GetString132(), StringTable.GetString431() }
                    }
                },
                {
                    StringTable.GetString55(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString432() },
                        { StringTable.GetString109(), StringTable.GetString433() },
                        { StringTable.GetString111(), StringTable.GetString434() },
                        { StringTable.GetString113(), StringTable.GetString435() },
                        { StringTable.GetString114(), StringTable.GetString436() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString437() },
                        { StringTable.GetString119(), StringTable.GetString438() },
                        { StringTable.GetString121(), StringTable.GetString439() },
                        { StringTable.GetString123(), StringTable.GetString440() },
                        { StringTable.GetString124(), StringTable.GetString441() },
                        { StringTable.GetString126(), StringTable.GetString442() },
                        { StringTable.GetString128(), StringTable.GetString443() },
                        { StringTable.GetString130(), StringTable.GetString444() },
                        { StringTable.GetString132(), StringTable.GetString445() }
                    }
                },
                {
                    StringTable.GetString57(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString446() },
                        { StringTable.GetString109(), StringTable.GetString447() },
                        { StringTable.GetString111(), StringTable.GetString448() },
                        { StringTable.GetString113(), StringTable.GetString221() },
                        { StringTable.GetString114(), StringTable.GetString222() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString224() },
                        { StringTable.GetString119(), StringTable.GetString449() },
                        { StringTable.GetString121(), StringTable.GetString450() },
                        { StringTable.GetString123(), StringTable.GetString451() },
                        { StringTable.GetString124(), StringTable.GetString452() },
                        { StringTable.GetString126(), StringTable.GetString453() },
                        { StringTable.GetString128(), StringTable.GetString454() },
                        { StringTable.GetString130(), StringTable.GetString455() },
                        { StringTable.GetString132(), StringTable.GetString456() }
                    }
                },
                {
                    StringTable.GetString59(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString457() },
                        { StringTable.GetString109(), StringTable.GetString458() },
                        { StringTable.GetString111(), StringTable.GetString459() },
                        { StringTable.GetString113(), StringTable.GetString221() },
                        { StringTable.GetString114(), StringTable.GetString222() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString224() },
                        { StringTable.GetString119(), StringTable.GetString460() },
                        { StringTable.GetString121(), StringTable.GetString461() },
                        { StringTable.GetString123(), StringTable.GetString451() },
                        { StringTable.GetString124(), StringTable.GetString462() },
                        { StringTable.GetString126(), StringTable.GetString463() },
                        { StringTable.GetString128(), StringTable.GetString464() },
                        { StringTable.GetString130(), StringTable.GetString465() },
                        { StringTable.GetString132(), StringTable.GetString466() }
                    }
                },
                {
                    StringTable.GetString61(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString467() },
                        { StringTable.GetString109(), StringTable.GetString468() },
                        { StringTable.GetString111(), StringTable.GetString469() },
                        { StringTable.GetString113(), StringTable.GetString470() },
                        { StringTable.GetString114(), StringTable.GetString471() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString472() },
                        { StringTable.GetString119(), StringTable.GetString473() },
                        { StringTable.GetString121(), StringTable.GetString474() },
                        { StringTable.GetString123(), StringTable.GetString299() },
                        { StringTable.GetString124(), StringTable.GetString475() },
                        { StringTable.GetString126(), StringTable.GetString476() },
                        { StringTable.GetString128(), StringTable.GetString477() },
                        { StringTable.GetString130(), StringTable.GetString478() },
                        { StringTable.GetString132(), StringTable.GetString479() }
                    }
                },
                {
                    StringTable.GetString63(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString480() },
                        { StringTable.GetString109(), StringTable.GetString481() },
                        { StringTable.GetString111(), StringTable.GetString482() },
                        { StringTable.GetString113(), StringTable.GetString483() },
                        { StringTable.GetString114(), StringTable.GetString484() },
                        { StringTable.GetString115(), StringTable.GetString485() },
                        { StringTable.GetString117(), StringTable.GetString486() },
                        { StringTable.GetString119(), StringTable.GetString487() },
                        { StringTable.GetString121(), StringTable.GetString488() },
                        { StringTable.GetString123(), StringTable.GetString157() },
                        { StringTable.GetString124(), StringTable.GetString489() },
                        { StringTable.GetString126(), StringTable.GetString490() },
                        { StringTable.GetString128(), StringTable.GetString491() },
                        { StringTable.GetString130(), StringTable.GetString492() },
                        { StringTable.GetString132(), StringTable.GetString493() }
                    }
                },
                {
                    StringTable.GetString65(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString494() },
                        { StringTable.GetString109(), StringTable.GetString495() },
                        { StringTable.GetString111(), StringTable.GetString496() },
                        { StringTable.GetString113(), StringTable.GetString497() },
                        { StringTable.GetString114(), StringTable.GetString498() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString499() },
                        { StringTable.GetString119(), StringTable.GetString500() },
                        { StringTable.GetString121(), StringTable.GetString501() },
                        { StringTable.GetString123(), StringTable.GetString502() },
                        { StringTable.GetString124(), StringTable.GetString503() },
                        { StringTable.GetString126(), StringTable.GetString504() },
                        { StringTable.GetString128(), StringTable.GetString505() },
                        { StringTable.GetString130(), StringTable.GetString506() },
                        { StringTable.GetString132(), StringTable.GetString507() }
                    }
                },
                {
                    StringTable.GetString67(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString508() },
                        { StringTable.GetString109(), StringTable.GetString509() },
                        { StringTable.GetString111(), StringTable.GetString510() },
                        { StringTable.GetString113(), StringTable.GetString511() },
                        { StringTable.GetString114(), StringTable.GetString512() },
                        { StringTable.GetString115(), StringTable.GetString513() },
                        { StringTable.GetString117(), StringTable.GetString514() },
                        { StringTable.GetString119(), StringTable.GetString515() },
                        { StringTable.GetString121(), StringTable.GetString516() },
                        { StringTable.GetString123(), StringTable.GetString299() },
                        { StringTable.GetString124(), StringTable.GetString517() },
                        { StringTable.GetString126(), StringTable.GetString518() },
                        { StringTable.GetString128(), StringTable.GetString519() },
                        { StringTable.GetString130(), StringTable.GetString520() },
                        { StringTable.GetString132(), StringTable.GetString521() }
                    }
                },
                {
                    StringTable.GetString69(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString522() },
                        { StringTable.GetString109(), StringTable.GetString291() },
                        { StringTable.GetString111(), StringTable.GetString523() },
                        { StringTable.GetString113(), StringTable.GetString524() },
                        { StringTable.GetString114(), StringTable.GetString294() },
                        { StringTable.GetString115(), StringTable.GetString295() },
                        { StringTable.GetString117(), StringTable.GetString525() },
                        { StringTable.GetString119(), StringTable.GetString526() },
                        { StringTable.GetString121(), StringTable.GetString527() },
                        { StringTable.GetString123(), StringTable.GetString299() },
                        { StringTable.GetString124(), StringTable.GetString300() },
                        { StringTable.GetString126(), StringTable.GetString301() },
                        { StringTable.GetString128(), StringTable.GetString302() },
                        { StringTable.GetString130(), StringTable.GetString528() },
                        { StringTable.GetString132(), StringTable.GetString304() }
                    }
                },
                {
                    StringTable.GetString71(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString529() },
                        { StringTable.GetString109(), StringTable.GetString530() },
                        { StringTable.GetString111(), StringTable.GetString531() },
                        { StringTable.GetString113(), StringTable.GetString422() },
                        { StringTable.GetString114(), StringTable.GetString532() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString533() },
                        { StringTable.GetString119(), StringTable.GetString534() },
                        { StringTable.GetString121(), StringTable.GetString535() },
                        { StringTable.GetString123(), StringTable.GetString185() },
                        { StringTable.GetString124(), StringTable.GetString536() },
                        { StringTable.GetString126(), StringTable.GetString537() },
                        { StringTable.GetString128(), StringTable.GetString538() },
                        { StringTable.GetString130(), StringTable.GetString539() },
                        { StringTable.GetString132(), StringTable.GetString540() }
                    }
                },
                {
                    StringTable.GetString73(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString541() },
                        { StringTable.GetString109(), StringTable.GetString542() },
                        { StringTable.GetString111(), StringTable.GetString543() },
                        { StringTable.GetString113(), StringTable.GetString544() },
                        { StringTable.GetString114(), StringTable.GetString545() },
                        { StringTable.GetString115(), StringTable.GetString546() },
                        { StringTable.GetString117(), StringTable.GetString547() },
                        { StringTable.GetString119(), StringTable.GetString548() },
                        { StringTable.GetString121(), StringTable.GetString549() },
                        { StringTable.GetString123(), StringTable.GetString550() },
                        { StringTable.GetString124(), StringTable.GetString551() },
                        { StringTable.GetString126(), StringTable.GetString552() },
                        { StringTable.GetString128(), StringTable.GetString553() },
                        { StringTable.GetString130(), StringTable.GetString554() },
                        { StringTable.GetString132(), StringTable.GetString555() }
                    }
                },
                {
                    StringTable.GetString75(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString556() },
                        { StringTable.GetString109(), StringTable.GetString557() },
                        { StringTable.GetString111(), StringTable.GetString558() },
                        { StringTable.GetString113(), StringTable.GetString559() },
                        { StringTable.GetString114(), StringTable.GetString560() },
                        { StringTable.GetString115(), StringTable.GetString561() },
                        { StringTable.GetString117(), StringTable.GetString562() },
                        { StringTable.GetString119(), StringTable.GetString563() },
                        { StringTable.GetString121(), StringTable.GetString564() },
                        { StringTable.GetString123(), StringTable.GetString565() },
                        { StringTable.GetString124(), StringTable.GetString566() },
                        { StringTable.GetString126(), StringTable.GetString567() },
                        { StringTable.GetString128(), StringTable.GetString568() },
                        { StringTable.GetString130(), StringTable.GetString569() },
                        { StringTable.GetString132(), StringTable.GetString570() }
                    }
                },
                {
                    StringTable.GetString77(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString571() },
                        { StringTable.GetString109(), StringTable.GetString572() },
                        { StringTable.GetString111(), StringTable.GetString573() },
                        { StringTable.GetString113(), StringTable.GetString574() },
                        { StringTable.GetString114(), StringTable.GetString575() },
                        { StringTable.GetString115(), StringTable.GetString576() },
                        { StringTable.GetString117(), StringTable.GetString577() },
                        { StringTable.GetString119(), StringTable.GetString578() },
                        { StringTable.GetString121(), StringTable.GetString579() },
                        { StringTable.GetString123(), StringTable.GetString580() },
                        { StringTable.GetString124(), StringTable.GetString581() },
                        { StringTable.GetString126(), StringTable.GetString582() },
                        { StringTable.GetString128(), StringTable.GetString583() },
                        { StringTable.GetString130(), StringTable.GetString584() },
                        { StringTable.GetString132(), StringTable.GetString585() }
                    }
                },
                {
                    StringTable.GetString79(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString586() },
                        { StringTable.GetString109(), StringTable.GetString587() },
                        { StringTable.GetString111(), StringTable.GetString588() },
                        { StringTable.GetString113(), StringTable.GetString589() },
                        { StringTable.GetString114(), StringTable.GetString590() },
                        { StringTable.GetString115(), StringTable.GetString591() },
                        { StringTable.GetString117(), StringTable.GetString592() },
                        { StringTable.GetString119(), StringTable.GetString593() },
                        { StringTable.GetString121(), StringTable.GetString594() },
                        { StringTable.GetString123(), StringTable.GetString595() },
                        { StringTable.GetString124(), StringTable.GetString596() },
                        { StringTable.GetString126(), StringTable.GetString597() },
                        { StringTable.GetString128(), StringTable.GetString598() },
                        { StringTable.GetString130(), StringTable.GetString599() },
                        { StringTable.GetString132(), StringTable.GetString600() }
                    }
                },
                {
                    StringTable.GetString85(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString601() },
                        { StringTable.GetString109(), StringTable.GetString602() },
                        { StringTable.GetString111(), StringTable.GetString603() },
                        { StringTable.GetString113(), StringTable.GetString589() },
                        { StringTable.GetString114(), StringTable.GetString604() },
                        { StringTable.GetString115(), StringTable.GetString605() },
                        { StringTable.GetString117(), StringTable.GetString606() },
                        { StringTable.GetString119(), StringTable.GetString607() },
                        { StringTable.GetString121(), StringTable.GetString608() },
                        { StringTable.GetString123(), StringTable.GetString595() },
                        { StringTable.GetString124(), StringTable.GetString609() },
                        { StringTable.GetString126(), StringTable.GetString610() },
                        { StringTable.GetString128(), StringTable.GetString611() },
                        { StringTable.GetString130(), StringTable.GetString612() },
                        { StringTable.GetString132(), StringTable.GetString613() }
                    }
                },
                {
                    StringTable.GetString90(),
                    new Dictionary<string, string>
                    {
                        { StringTable.GetString107(), StringTable.GetString614() },
                        { StringTable.GetString109(), StringTable.GetString615() },
                        { StringTable.GetString111(), StringTable.GetString616() },
                        { StringTable.GetString113(), StringTable.GetString617() },
                        { StringTable.GetString114(), StringTable.GetString618() },
                        { StringTable.GetString115(), StringTable.GetString116() },
                        { StringTable.GetString117(), StringTable.GetString619() },
                        { StringTable.GetString119(), StringTable.GetString620() },
                        { StringTable.GetString121(), StringTable.GetString621() },
                        { StringTable.GetString123(), StringTable.GetString622() },
                        { StringTable.GetString124(), StringTable.GetString623() },
                        { StringTable.GetString126(), StringTable.GetString624() },
                        { StringTable.GetString128(), StringTable.GetString625() },
                        { StringTable.GetString130(), StringTable.GetString626() },
                        { StringTable.GetString132(), StringTable.GetString627() }
                    }
                }
            };

            /// <summary>
            /// Binds the table to an outside context. Language is read again on every property
            /// access, so changing that context's language takes effect on the next read without
            /// creating a new object.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // There is no null check here; a null context makes every string property throw
                // NullReferenceException on its first read.
                Localize = localize;
            }

            /// <summary>
            /// Used by Invariant. The private default context pins the language to one fixed key,
            /// so reads never depend on user or culture settings.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// Each string property does two dictionary lookups: the language block first, then the
            /// identifier inside it. For example, with Language equal to the GetString15 key,
            /// Instructions returns the value paired with GetString107 in the first block.
            /// </summary>
            public string Instructions => content[Localize.Language][StringTable.GetString107()];

            /// <summary>
            /// Same two-step lookup as Instructions; only the identifier passed to the inner
            /// dictionary differs.
            /// </summary>
            public string ToolName => content[Localize.Language][StringTable.GetString109()];

            public string Description => content[Localize.Language][StringTable.GetString111()];

            public string Cancel => content[Localize.Language][StringTable.GetString113()];

            public string Continue => content[Localize.Language][StringTable.GetString114()];

            /// <summary>
            /// Many language blocks pair this identifier with the same GetString116 value. Changing
            /// that one entry therefore changes Ok for all of those languages together.
            /// </summary>
            public string Ok => content[Localize.Language][StringTable.GetString115()];

            public string Reboot => content[Localize.Language][StringTable.GetString117()];

            public string RunTestNow => content[Localize.Language][StringTable.GetString119()];

            public string TestCompleted => content[Localize.Language][StringTable.GetString121()];

            /// <summary>
            /// Several blocks share the GetString185, GetString299 or GetString157 value here. In
            /// the first block the key is mapped to itself.
            /// </summary>
            public string Yes => content[Localize.Language][StringTable.GetString123()];

            /// <summary>
            /// This and the next four properties are separate entries per language. Nothing in
            /// LocalizedContent picks among them; a reader asks for one by name.
            /// </summary>
            public string NoSupport => content[Localize.Language][StringTable.GetString124()];

            public string NoSupportBitLocker => content[Localize.Language][StringTable.GetString126()];

            public string NoSupportFastBoot => content[Localize.Language][StringTable.GetString128()];

            public string NoSupportUefiDiagnosticsNotInstalled => content[Localize.Language][StringTable.GetString130()];

            public string NoSupportUefiDiagnosticsVersion => content[Localize.Language][StringTable.GetString132()];

            /// <summary>
            /// A fixed context with one language, left-to-right layout and no change notifications.
            /// It backs the parameterless constructor, and so the Invariant property.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;

                /// <summary>
                /// The getter always returns the key of the first content block, and the setter
                /// discards any assigned value. Invariant reads can only throw if that block is
                /// removed from the table.
                /// </summary>
                public string Language { get { return StringTable.GetString15(); } set { } }

                /// <summary>
                /// The add and remove accessors drop their handlers, so subscribers are never
                /// called. This matches a language that never changes.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }

        #endregion

        /// <summary>
        /// Lazily creates the fixed-language table with ??=. Two threads making the first read at
        /// the same time can each build one, and only the last assignment is kept; the strings are
        /// the same either way.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // The parameterless constructor is chosen so that these strings never follow the
                // user's language setting.
                return invariant ??= new LocalizedContent();
            }
        }

        /// <summary>
        /// Lazily creates the table bound to the inherited Localize context. Strings read through
        /// it follow that context's current language.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // The inherited context is captured here once. Later language changes on that same
                // object still show up, because every property re-reads Language.
                return localized ??= new LocalizedContent(Localize);
            }
        }

        /// <summary>
        /// Resolves a key against the property names of Localized, ignoring case. For example, key
        /// "TOOLNAME" lowercases to "toolname", matches the ToolName property, and returns the
        /// ToolName string in the current language. An unmatched key is returned unchanged. A null
        /// key throws NullReferenceException on the first comparison. If the table lookup inside a
        /// property throws, reflection surfaces it wrapped in TargetInvocationException.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties with no flags returns only public properties. The private Localize
            // property is never a candidate, so a key of "localize" falls through and returns
            // itself.
            foreach (var property in Localized.GetType().GetProperties())
            {
                // Both sides are lowercased with invariant rules, so the comparison does not
                // depend on the current culture. The key is lowercased again on every iteration.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The first matching property returns immediately. A null property value falls
                    // back to the key itself.
                    return property?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            // Reached when no property name matches. Callers get their own key back rather than an
            // error.
            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString, but against the fixed-language Invariant table. The
        /// same key always yields the same text regardless of the user's language.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var property in Invariant.GetType().GetProperties())
            {
                // Case-insensitive match through invariant lowercasing. As above, a null key
                // throws here.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return property?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            // An unmatched key comes back unchanged.
            return key;
        }

        /// <summary>
        /// Maps culture-derived names to a language key that LocalizedContent can index. Matching
        /// runs in three stages. First, any SupportedLanguages key of at least three characters
        /// that is a prefix of threeLetterLanguage. Then an exact key equal to englishName. Then an
        /// exact key equal to twoLetterLanguage. If none match, the result is the language of the
        /// GetString0 entry. Only the Value half of the matched pair is returned.
        /// </summary>
        private static string ToSupported(string twoLetterLanguage, string threeLetterLanguage, string englishName)
        {
            // Seeds the fallback before any matching. This indexer throws KeyNotFoundException if
            // the GetString0 entry is ever removed from SupportedLanguages.
            var language = new KeyValuePair<string, string>(StringTable.GetString0(), SupportedLanguages[StringTable.GetString0()].Value);
            // The prefix stage returns on the first hit in dictionary enumeration order. Such a
            // match wins even when an exact match exists for englishName or twoLetterLanguage.
            foreach (var supported in SupportedLanguages)
            {
                // Keys shorter than three characters are skipped here and can only match exactly
                // below. StartsWith(string) uses a culture-sensitive comparison. A null
                // threeLetterLanguage throws as soon as a long enough key is reached.
                if (supported.Key.Length >= 3 && threeLetterLanguage.StartsWith(supported.Key))
                {
                    return supported.Value.Value;
                }
            }

            // An exact englishName key takes precedence over the two-letter key. ContainsKey
            // throws ArgumentNullException if englishName is null, and the dictionary's default
            // comparer is case-sensitive.
            if (SupportedLanguages.ContainsKey(englishName))
            {
                language = SupportedLanguages[englishName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterLanguage))
            {
                // Last exact-match chance before the seeded fallback is used.
                language = SupportedLanguages[twoLetterLanguage];
            }

            // Returns only the language key of the pair. For alias entries such as GetString52,
            // whose pair repeats GetString50's, the result is identical to the canonical key's.
            return language.Value;
        }

        /// <summary>
        /// Computes a language key from CultureInfo.CurrentCulture and caches it in the static
        /// field. Later culture changes in the process do not alter the returned value while the
        /// cache is non-empty.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Two-letter ISO language name of the current culture.
                var twoLetterLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // The English display name is lowercased with invariant rules, and every
                // GetString1 occurrence is replaced with GetString2. This puts it in the form
                // compared against SupportedLanguages keys.
                var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.GetString1(), StringTable.GetString2());
                // CultureInfo.Name, the language-region culture name.
                var threeLetterLanguage = CultureInfo.CurrentCulture.Name;

                // Whatever ToSupported returns becomes the shared cached value for every instance.
                defaultLanguage = ToSupported(twoLetterLanguage, englishName, threeLetterLanguage);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's language key to the code stored in SupportedLanguages.
        /// It walks the pairs, takes the Key of the first pair whose Value equals item.Language,
        /// and defaults to the GetString0 code when none match. Alias entries store the same pair
        /// as their canonical entry, so an alias can only ever yield the canonical code. A null
        /// item throws NullReferenceException at the first comparison.
        /// </summary>
        private static string ToAllCaps(ILocalizeContext item)
        {
            // Default code used when the context's language appears in no pair.
            var locale = StringTable.GetString0();
            // Iterates the dictionary's values, that is the code-and-language pairs, not the
            // lookup keys. Alias keys therefore never appear in the result.
            foreach (var willnotbeizzed in SupportedLanguages.Values)
            {
                // Ordinal string equality against the context's current language.
                if (willnotbeizzed.Value == item.Language)
                {
                    locale = willnotbeizzed.Key;
                    // Stops at the first match. Duplicate pairs from aliases carry the same Key,
                    // so enumeration order does not change the result for them.
                    break;
                }
            }

            return locale;
        }

        /// <summary>
        /// Maps a lookup key to a pair of code and language key. Most entries use their own key as
        /// the code. The GetString52 and GetString53 entries alias GetString50, GetString80 through
        /// GetString83 alias GetString78, and GetString86 through GetString88 alias GetString84.
        /// Every language key used as a Value here is also a top-level key of LocalizedContent's
        /// table, so ToSupported's result can always index it. The field is readonly, but its
        /// contents can still be changed at runtime.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string,string>> SupportedLanguages = new()
        {
            [StringTable.GetString3()] = new(StringTable.GetString3(), StringTable.GetString4()),
            [StringTable.GetString5()] = new(StringTable.GetString5(), StringTable.GetString6()),
            [StringTable.GetString7()] = new(StringTable.GetString7(), StringTable.GetString8()),
            [StringTable.GetString9()] = new(StringTable.GetString9(), StringTable.GetString10()),
            [StringTable.GetString11()] = new(StringTable.GetString11(), StringTable.GetString12()),
            [StringTable.GetString13()] = new(StringTable.GetString13(), StringTable.GetString14()),
            [StringTable.GetString0()] = new(StringTable.GetString0(), StringTable.GetString15()),
            [StringTable.GetString16()] = new(StringTable.GetString16(), StringTable.GetString17()),
            [StringTable.GetString18()] = new(StringTable.GetString18(), StringTable.GetString19()),
            [StringTable.GetString20()] = new(StringTable.GetString20(), StringTable.GetString21()),
            [StringTable.GetString22()] = new(StringTable.GetString22(), StringTable.GetString23()),
            [StringTable.GetString24()] = new(StringTable.GetString24(), StringTable.GetString25()),
            [StringTable.GetString26()] = new(StringTable.GetString26(), StringTable.GetString27()),
            [StringTable.GetString28()] = new(StringTable.GetString28(), StringTable.GetString29()),
            [StringTable.GetString30()] = new(StringTable.GetString30(), StringTable.GetString31()),
            [StringTable.GetString32()] = new(StringTable.GetString32(), StringTable.GetString33()),
            [StringTable.GetString34()] = new(StringTable.GetString34(), StringTable.GetString35()),
            [StringTable.GetString36()] = new(StringTable.GetString36(), StringTable.GetString37()),
            [StringTable.GetString38()] = new(StringTable.GetString38(), StringTable.GetString39()),
            [StringTable.GetString40()] = new(StringTable.GetString40(), StringTable.GetString41()),
            [StringTable.GetString42()] = new(StringTable.GetString42(), StringTable.GetString43()),
            [StringTable.GetString44()] = new(StringTable.GetString44(), StringTable.GetString45()),
            [StringTable.GetString46()] = new(StringTable.GetString46(), StringTable.GetString47()),
            [StringTable.GetString48()] = new(StringTable.GetString48(), StringTable.GetString49()),
            [StringTable.GetString50()] = new(StringTable.GetString50(), StringTable.GetString51()),
            [StringTable.GetString52()] = new(StringTable.GetString50(), StringTable.GetString51()),
            [StringTable.GetString53()] = new(StringTable.GetString50(), StringTable.GetString51()),
            [StringTable.GetString54()] = new(StringTable.GetString54(), StringTable.GetString55()),
            [StringTable.GetString56()] = new(StringTable.GetString56(), StringTable.GetString57()),
            [StringTable.GetString58()] = new(StringTable.GetString58(), StringTable.GetString59()),
            [StringTable.GetString60()] = new(StringTable.GetString60(), StringTable.GetString61()),
            [StringTable.GetString62()] = new(StringTable.GetString62(), StringTable.GetString63()),
            [StringTable.GetString64()] = new(StringTable.GetString64(), StringTable.GetString65()),
            [StringTable.GetString66()] = new(StringTable.GetString66(), StringTable.GetString67()),
            [StringTable.GetString68()] = new(StringTable.GetString68(), StringTable.GetString69()),
            [StringTable.GetString70()] = new(StringTable.GetString70(), StringTable.GetString71()),
            [StringTable.GetString72()] = new(StringTable.GetString72(), StringTable.GetString73()),
            [StringTable.GetString74()] = new(StringTable.GetString74(), StringTable.GetString75()),
            [StringTable.GetString76()] = new(StringTable.GetString76(), StringTable.GetString77()),
            [StringTable.GetString78()] = new(StringTable.GetString78(), StringTable.GetString79()),
            [StringTable.GetString80()] = new(StringTable.GetString78(), StringTable.GetString79()),
            [StringTable.GetString81()] = new(StringTable.GetString78(), StringTable.GetString79()),
            [StringTable.GetString82()] = new(StringTable.GetString78(), StringTable.GetString79()),
            [StringTable.GetString83()] = new(StringTable.GetString78(), StringTable.GetString79()),
            [StringTable.GetString84()] = new(StringTable.GetString84(), StringTable.GetString85()),
            [StringTable.GetString86()] = new(StringTable.GetString84(), StringTable.GetString85()),
            [StringTable.GetString87()] = new(StringTable.GetString84(), StringTable.GetString85()),
            [StringTable.GetString88()] = new(StringTable.GetString84(), StringTable.GetString85()),
            [StringTable.GetString89()] = new(StringTable.GetString89(), StringTable.GetString90())
        };

        /// <summary>
        /// The fixed pair of test descriptions handed to Stage by CleanupTest. Both entries pass
        /// null as the third argument and share the same fourth and fifth arguments. The list is
        /// static and not readonly, so it is shared by every instance, and a reassignment or edit
        /// anywhere changes what every later staging sends.
        /// </summary>
        public static List<TestDescription> fanTestSet = new List<TestDescription>
        {
            new TestDescription(
                StringTable.GetString91(),
                StringTable.GetString92(),
                null,
                StringTable.GetString93(),
                StringTable.GetString2()
            ),
            new TestDescription(
                StringTable.GetString94(),
                StringTable.GetString95(),
                null,
                StringTable.GetString93(),
                StringTable.GetString2()
            )
        };

        /// <summary>
        /// Every read goes back through the background-initialization wrapper, so the first use is
        /// the point where its result is taken. CleanupTest can read this several times in one
        /// call; each read goes through the wrapper again.
        /// </summary>
        private DiagnosticsManager UefiDiagnosticsManager
        {
            get
            {
                // Result of the wrapper's Instance, returned as-is without a null check.
                return uefiManager.Instance.Result;
            }
        }

        /// <summary>
        /// Set once by the constructor and read only by ExPreInstall, to test for the notebook
        /// family class.
        /// </summary>
        private IHpProductFamily HpProductFamily { get; }

        /// <summary>
        /// A new metadata object is built on every read, holding whatever executionContext refers
        /// to at that moment. A metadata object built before GuiEventReceived replaces the context
        /// keeps a reference to the old one.
        /// </summary>
        protected override IResultMetaData ResultMetaData => new UefiThermalTestResultMetaData() { DataFromUi = executionContext };

        #region jsonData

        /// <summary>
        /// Receives the user's answer from the UI as JSON. It replaces the whole execution context
        /// with it, marks input as received, and asks the framework to cancel the running tool.
        /// CleanupTest afterwards decides from this replaced object, including
        /// uefidiagnosticscanrun and haspendingresult, not from the manager's earlier answer.
        /// </summary>
        public override Task GuiEventReceived(string data)
        {
            // Newtonsoft builds a new object, so members absent from the JSON keep the type's
            // defaults rather than the values GetUefiContext produced. JSON of null yields a null
            // context, and the next line then throws NullReferenceException.
            executionContext = JsonConvert.DeserializeObject<UefiDiagnosticsEventArgs>(data);
            // Set after deserializing, so the flag is true whatever the JSON contained for it.
            executionContext.userinputreceived = true;
            // The context is replaced before CancelTool is called, so anything the cancel triggers
            // already sees the user's answer.
            FrameworkContext.CancelTool();

            // All work is synchronous; the returned task is already complete.
            return Task.CompletedTask;
        }

        #endregion

        /// <summary>
        /// Cached support decision. Null means the criteria have not been evaluated yet. Once set,
        /// it is never cleared by this class.
        /// </summary>
        private bool? IsSupported { get; set; }

        /// <summary>
        /// Reports whether the tests can be offered on this machine. ARM operating systems are
        /// rejected before the cache is consulted. Otherwise the first call queries the manager and
        /// combines the notebook check with four criteria flags, and every later call returns the
        /// cached answer. For example, a notebook whose fast-boot flag is false caches false, and
        /// repeated calls never query the manager again.
        /// </summary>
        public override bool ExPreInstall()
        {
            // Checks the OS architecture, not the process architecture. This early return does not
            // set IsSupported, so the check repeats on every call.
            if (RuntimeInformation.OSArchitecture is Architecture.Arm64 or Architecture.Arm)
            {
                return false;
            }

            if (IsSupported == null)
            {
                // Only the Notebook family class qualifies. Every other class makes the result
                // false, whatever the criteria say.
                var isNotebook = HpProductFamily.FamilyClass == HPFamilyClass.Notebook;
                // Also assigns the shared context as a side effect. InitializeTest later replaces
                // it with a freshly queried one.
                executionContext = UefiDiagnosticsManager.GetUefiContext(Id, UEFI_THERMAL_MINIMUM_VERSION);
                // All four flags must be true; a single false flag makes the machine unsupported.
                var meetsCriteria = executionContext.bitlockermeetscriteria && executionContext.uefidiagnosticsmeetcriteria && executionContext.pincyclemeetscriteria && executionContext.fastbootmeetscriteria;
                // Uses the non-short-circuit & operator. Both operands are already computed bools,
                // so the result equals &&. For example, true & false caches false.
                IsSupported = isNotebook & meetsCriteria;
            }

            // Non-null at this point, because the branch above assigns it whenever it was null.
            return IsSupported.Value;
        }

        /// <summary>
        /// Prepares a run. It resets the log text, queries the manager again with the same minimum
        /// version, and pushes the new context to the UI through the framework.
        /// </summary>
        public override void InitializeTest(string instance)
        {
            // Overwrites rather than appends, so log text from an earlier run on this instance is
            // dropped. CleanupTest later appends the manager's trace with +=.
            FrameworkContext.LogData = StringTable.GetString2();
            // Re-queried rather than reused from ExPreInstall, so the UI gets the state at
            // initialization time.
            executionContext = UefiDiagnosticsManager.GetUefiContext(Id, UEFI_THERMAL_MINIMUM_VERSION);
            // The same object is kept in executionContext until GuiEventReceived replaces it with
            // the UI's answer.
            FrameworkContext.FireTestDataReceived(executionContext);
        }

        /// <summary>
        /// Acts on the final context, checked in this order. If the diagnostics cannot run, it does
        /// nothing. If a result is pending, it resets the environment. Otherwise, if the user did
        /// not cancel and agreed to reboot, it stages the test pair and reboots on success, or
        /// resets on failure. For example, uefidiagnosticscanrun true, haspendingresult false,
        /// usercanceled false and useragreestoreboot true leads to Stage, then a reboot after ten
        /// seconds if Stage returns true.
        /// </summary>
        public override void CleanupTest()
        {
            // Returns before any manager call, so no reset happens either. A null executionContext
            // throws NullReferenceException here.
            if (!executionContext.uefidiagnosticscanrun)
            {
                return;
            }

            // A pending result takes precedence over the user's reboot answer. The environment is
            // reset and nothing is staged.
            if (executionContext.haspendingresult)
            {
                // Called with an empty GUID; this is the same call the staging-failure branch
                // below uses.
                UefiDiagnosticsManager.ResetUefiExecutionEnvironment(Guid.Empty);
            }
            else
            {
                // Both conditions are required. A user who cancelled, or who did not agree to
                // reboot, leaves the environment untouched and gets no reboot.
                if (!executionContext.usercanceled && executionContext.useragreestoreboot)
                {
                    // Stages the shared two-entry set under this test's Id. The bool result alone
                    // decides between rebooting and resetting.
                    if (UefiDiagnosticsManager.Stage(fanTestSet, Id))
                    {
                        // The manager's trace is appended after Stage in both branches, so the log
                        // records the staging attempt whatever its outcome.
                        FrameworkContext.LogData += UefiDiagnosticsManager.Trace;
                        // Reboots only after staging succeeded, with a ten-second delay.
                        platformContext.Reboot(TimeSpan.FromSeconds(10));
                    }
                    else
                    {
                        // Same trace append as the success branch, so failures are logged too.
                        FrameworkContext.LogData += UefiDiagnosticsManager.Trace;
                        // Marks the context so that anything reading it after cleanup sees the
                        // diagnostics as unable to run.
                        executionContext.uefidiagnosticscanrun = false;
                        // Resets with an empty GUID after the failed staging, as in the
                        // pending-result branch.
                        UefiDiagnosticsManager.ResetUefiExecutionEnvironment(Guid.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Assigned once by the constructor and exposed through Id. It is the identifier sent to
        /// GetUefiContext and Stage.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// Shared state for all hooks. It is null until ExPreInstall, InitializeTest or
        /// GuiEventReceived assigns it, and each of them replaces the whole object rather than
        /// updating fields.
        /// </summary>
        private UefiDiagnosticsEventArgs executionContext;
        /// <summary>
        /// Used only by CleanupTest, to request the reboot after successful staging.
        /// </summary>
        private IPlatform platformContext;

        /// <summary>
        /// Returns the GUID resolved in the constructor; it does not change for the life of the
        /// object.
        /// </summary>
        public override Guid Id => id;

        /// <summary>
        /// Only stores its dependencies and resolves the identifier. Nothing here touches the
        /// diagnostics manager, so the background initialization is first used when a hook reads
        /// UefiDiagnosticsManager.
        /// </summary>
        public UefiThermalTest(IToolGuids guids, BackgroundInit<DiagnosticsManager> uefiManager, IPlatform platform, IHpProductFamily hpFamily)
        {
            // The GUID is looked up by the runtime type name, so a subclass would receive the
            // identifier registered under its own name.
            id = guids.GetGuid(GetType().Name);
            this.uefiManager = uefiManager;
            HpProductFamily = hpFamily;
            platformContext = platform;
        }
    }
}
