/*
 * Coordinates a UEFI memory test run as a framework tool. ExPreInstall decides once, from
 * product-family flags and a UEFI diagnostics context, whether the tool can run. ExExecute builds
 * a UefiEventArgs snapshot from a fresh context, fires it to the UI, then blocks in
 * WaitForUserInput until the shared tokenSource is cancelled by ExCancel or ExAbort.
 * GuiEventReceived stores the UI's JSON reply in dataFromUi. ExExecute then uses that reply to run
 * the short-memory command and reboot, or to reset the UEFI execution environment. The nested
 * LocalizedContent class and the SupportedLanguages table supply the text returned by
 * GetLocalizedString and GetInvariantString.
 */
using App.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage.AlneTo;
using ToolFrameworkPackage.Uefi;

namespace WelroLia
{
    /// <summary>
    /// Tool wrapper whose run state lives in per-instance fields: dataFromUi holds the latest UI
    /// reply, dataToUi the snapshot sent out, tokenSource the wait that ExExecute blocks on, and
    /// IsSupported the cached support decision. ExCancel and ExAbort cancel that token, and that
    /// cancellation is what lets ExExecute continue past WaitForUserInput.
    /// </summary>
    public class UefiMemoryTest : ProcessToolWrapperBase
    {
        /// <summary>
        /// String source for the tool's UI text, keyed first by a language value taken from an
        /// ILocalizeContext and then by a fixed entry key. Each public property reads
        /// Localize.Language at the moment it is called, so a context whose language changes later
        /// yields the new language's text without this object being rebuilt.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Context consulted on every property read; only its Language value is used here.
            /// </summary>
            private ILocalizeContext Localize { get; set; }
            /// <summary>
            /// Two-level table. The outer key is a language value as reported by
            /// ILocalizeContext.Language, and each inner table maps the same ten entry keys
            /// (GetString148, 150, 152, 154, 155, 156, 158, 160, 162, 164) to that language's text.
            /// Every Value in SupportedLanguages appears here as an outer key. A language missing
            /// from the outer keys makes the property indexers below throw KeyNotFoundException.
            /// Because this is a collection initializer, adding an outer key twice throws
            /// ArgumentException when an instance is constructed. The tables under GetString26, 28,
            /// 30 and 32 hold identical entries, and many rows reuse GetString157 for the Ok entry.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                {StringTable.GetString24(),
                        new Dictionary<string, string>
                        {
                            {StringTable.GetString148(), StringTable.GetString149()},
                            {StringTable.GetString150(), StringTable.GetString151()},
                            {StringTable.GetString152(), StringTable.GetString153()},
                            {StringTable.GetString154(), StringTable.GetString154()},
                            {StringTable.GetString155(), StringTable.GetString155()},
                            {StringTable.GetString156(), StringTable.GetString157()},
                            {StringTable.GetString158(), StringTable.GetString159()},
                            {StringTable.GetString160(), StringTable.GetString161()},
                            {StringTable.GetString162(), StringTable.GetString163()},
                            {StringTable.GetString164(), StringTable.GetString164()}
                        }
                },
                {StringTable.GetString13(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString165()},
                        {StringTable.GetString150(), StringTable.GetString166()},
                        {StringTable.GetString152(), StringTable.GetString167()},
                        {StringTable.GetString154(), StringTable.GetString168()},
                        {StringTable.GetString155(), StringTable.GetString169()},
                        {StringTable.GetString156(), StringTable.GetString170()},
                        {StringTable.GetString158(), StringTable.GetString171()},
                        {StringTable.GetString160(), StringTable.GetString172()},
                        {StringTable.GetString162(), StringTable.GetString173()},
                        {StringTable.GetString164(), StringTable.GetString174()}
                    }
                },
                {StringTable.GetString15(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString175()},
                        {StringTable.GetString150(), StringTable.GetString176()},
                        {StringTable.GetString152(), StringTable.GetString177()},
                        {StringTable.GetString154(), StringTable.GetString178()},
                        {StringTable.GetString155(), StringTable.GetString179()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString180()},
                        {StringTable.GetString160(), StringTable.GetString181()},
                        {StringTable.GetString162(), StringTable.GetString182()},
                        {StringTable.GetString164(), StringTable.GetString183()}
                    }
                },
                {StringTable.GetString17(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString184()},
                        {StringTable.GetString150(), StringTable.GetString185()},
                        {StringTable.GetString152(), StringTable.GetString186()},
                        {StringTable.GetString154(), StringTable.GetString187()},
                        {StringTable.GetString155(), StringTable.GetString188()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString189()},
                        {StringTable.GetString160(), StringTable.GetString190()},
                        {StringTable.GetString162(), StringTable.GetString191()},
                        {StringTable.GetString164(), StringTable.GetString192()}
                    }
                },
                {StringTable.GetString19(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString193()},
                        {StringTable.GetString150(), StringTable.GetString194()},
                        {StringTable.GetString152(), StringTable.GetString195()},
                        {StringTable.GetString154(), StringTable.GetString196()},
                        {StringTable.GetString155(), StringTable.GetString197()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString198()},
                        {StringTable.GetString160(), StringTable.GetString199()},
                        {StringTable.GetString162(), StringTable.GetString200()},
                        {StringTable.GetString164(), StringTable.GetString201()}
                    }
                },
                {StringTable.GetString21(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString202()},
                        {StringTable.GetString150(), StringTable.GetString203()},
                        {StringTable.GetString152(), StringTable.GetString204()},
                        {StringTable.GetString154(), StringTable.GetString205()},
                        {StringTable.GetString155(), StringTable.GetString206()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString207()},
                        {StringTable.GetString160(), StringTable.GetString208()},
                        {StringTable.GetString162(), StringTable.GetString209()},
                        {StringTable.GetString164(), StringTable.GetString201()}
                    }
                },
                {StringTable.GetString23(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString210()},
                        {StringTable.GetString150(), StringTable.GetString211()},
                        {StringTable.GetString152(), StringTable.GetString212()},
                        {StringTable.GetString154(), StringTable.GetString213()},
                        {StringTable.GetString155(), StringTable.GetString214()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString215()},
                        {StringTable.GetString160(), StringTable.GetString216()},
                        {StringTable.GetString162(), StringTable.GetString217()},
                        {StringTable.GetString164(), StringTable.GetString218()}
                    }
                },
                {StringTable.GetString26(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString219()},
                        {StringTable.GetString150(), StringTable.GetString220()},
                        {StringTable.GetString152(), StringTable.GetString221()},
                        {StringTable.GetString154(), StringTable.GetString222()},
                        {StringTable.GetString155(), StringTable.GetString223()},
                        {StringTable.GetString156(), StringTable.GetString224()},
                        {StringTable.GetString158(), StringTable.GetString225()},
                        {StringTable.GetString160(), StringTable.GetString226()},
                        {StringTable.GetString162(), StringTable.GetString227()},
                        {StringTable.GetString164(), StringTable.GetString228()}
                    }
                },
                {StringTable.GetString28(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString219()},
                        {StringTable.GetString150(), StringTable.GetString220()},
                        {StringTable.GetString152(), StringTable.GetString221()},
                        {StringTable.GetString154(), StringTable.GetString222()},
                        {StringTable.GetString155(), StringTable.GetString223()},
                        {StringTable.GetString156(), StringTable.GetString224()},
                        {StringTable.GetString158(), StringTable.GetString225()},
                        {StringTable.GetString160(), StringTable.GetString226()},
                        {StringTable.GetString162(), StringTable.GetString227()},
                        {StringTable.GetString164(), StringTable.GetString228()}
                    }
                },
                {StringTable.GetString30(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString219()},
                        {StringTable.GetString150(), StringTable.GetString220()},
                        {StringTable.GetString152(), StringTable.GetString221()},
                        {StringTable.GetString154(), StringTable.GetString222()},
                        {StringTable.GetString155(), StringTable.GetString223()},
                        {StringTable.GetString156(), StringTable.GetString224()},
                        {StringTable.GetString158(), StringTable.GetString225()},
                        {StringTable.GetString160(), StringTable.GetString226()},
                        {StringTable.GetString162(), StringTable.GetString227()},
                        {StringTable.GetString164(), StringTable.GetString228()}
                    }
                },
                {StringTable.GetString32(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString219()},
                        {StringTable.GetString150(), StringTable.GetString220()},
                        {StringTable.GetString152(), StringTable.GetString221()},
                        {StringTable.GetString154(), StringTable.GetString222()},
                        {StringTable.GetString155(), StringTable.GetString223()},
                        {StringTable.GetString156(), StringTable.GetString224()},
                        {StringTable.GetString158(), StringTable.GetString225()},
                        {StringTable.GetString160(), StringTable.GetString226()},
                        {StringTable.GetString162(), StringTable.GetString227()},
                        {StringTable.GetString164(), StringTable.GetString228()}
                    }
                },
                {StringTable.GetString34(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString229()},
                        {StringTable.GetString150(), StringTable.GetString230()},
                        {StringTable.GetString152(), StringTable.GetString231()},
                        {StringTable.GetString154(), StringTable.GetString232()},
                        {StringTable.GetString155(), StringTable.GetString233()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString234()},
                        {StringTable.GetString160(), StringTable.GetString235()},
                        {StringTable.GetString162(), StringTable.GetString236()},
                        {StringTable.GetString164(), StringTable.GetString237()}
                    }
                },
                {StringTable.GetString36(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString238()},
                        {StringTable.GetString150(), StringTable.GetString239()},
                        {StringTable.GetString152(), StringTable.GetString240()},
                        {StringTable.GetString154(), StringTable.GetString241()},
                        {StringTable.GetString155(), StringTable.GetString242()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString243()},
                        {StringTable.GetString160(), StringTable.GetString244()},
                        {StringTable.GetString162(), StringTable.GetString245()},
                        {StringTable.GetString164(), StringTable.GetString246()}
                    }
                },
                {StringTable.GetString38(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString247()},
                        {StringTable.GetString150(), StringTable.GetString248()},
                        {StringTable.GetString152(), StringTable.GetString249()},
                        {StringTable.GetString154(), StringTable.GetString250()},
                        {StringTable.GetString155(), StringTable.GetString251()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString252()},
                        {StringTable.GetString160(), StringTable.GetString253()},
                        {StringTable.GetString162(), StringTable.GetString254()},
                        {StringTable.GetString164(), StringTable.GetString255()}
                    }
                },
                {StringTable.GetString40(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString256()},
                        {StringTable.GetString150(), StringTable.GetString257()},
                        {StringTable.GetString152(), StringTable.GetString258()},
                        {StringTable.GetString154(), StringTable.GetString259()},
                        {StringTable.GetString155(), StringTable.GetString260()},
                        {StringTable.GetString156(), StringTable.GetString261()},
                        {StringTable.GetString158(), StringTable.GetString262()},
                        {StringTable.GetString160(), StringTable.GetString263()},
                        {StringTable.GetString162(), StringTable.GetString264()},
                        {StringTable.GetString164(), StringTable.GetString265()}
                    }
                },
                {StringTable.GetString42(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString266()},
                        {StringTable.GetString150(), StringTable.GetString267()},
                        {StringTable.GetString152(), StringTable.GetString268()},
                        {StringTable.GetString154(), StringTable.GetString269()},
                        {StringTable.GetString155(), StringTable.GetString270()},
                        {StringTable.GetString156(), StringTable.GetString271()},
                        {StringTable.GetString158(), StringTable.GetString272()},
                        {StringTable.GetString160(), StringTable.GetString273()},
                        {StringTable.GetString162(), StringTable.GetString274()},
                        {StringTable.GetString164(), StringTable.GetString275()}
                    }
                },
                {StringTable.GetString44(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString276()},
                        {StringTable.GetString150(), StringTable.GetString277()},
                        {StringTable.GetString152(), StringTable.GetString278()},
                        {StringTable.GetString154(), StringTable.GetString279()},
                        {StringTable.GetString155(), StringTable.GetString280()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString281()},
                        {StringTable.GetString160(), StringTable.GetString282()},
                        {StringTable.GetString162(), StringTable.GetString283()},
                        {StringTable.GetString164(), StringTable.GetString284()}
                    }
                },
                {StringTable.GetString46(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString285()},
                        {StringTable.GetString150(), StringTable.GetString286()},
                        {StringTable.GetString152(), StringTable.GetString287()},
                        {StringTable.GetString154(), StringTable.GetString288()},
                        {StringTable.GetString155(), StringTable.GetString289()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString290()},
                        {StringTable.GetString160(), StringTable.GetString291()},
                        {StringTable.GetString162(), StringTable.GetString292()},
                        {StringTable.GetString164(), StringTable.GetString293()}
                    }
                },
                {StringTable.GetString48(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString294()},
                        {StringTable.GetString150(), StringTable.GetString295()},
                        {StringTable.GetString152(), StringTable.GetString296()},
                        {StringTable.GetString154(), StringTable.GetString297()},
                        {StringTable.GetString155(), StringTable.GetString298()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString299()},
                        {StringTable.GetString160(), StringTable.GetString300()},
                        {StringTable.GetString162(), StringTable.GetString301()},
                        {StringTable.GetString164(), StringTable.GetString302()}
                    }
                },
                {StringTable.GetString50(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString303()},
                        {StringTable.GetString150(), StringTable.GetString304()},
                        {StringTable.GetString152(), StringTable.GetString305()},
                        {StringTable.GetString154(), StringTable.GetString306()},
                        {StringTable.GetString155(), StringTable.GetString307()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString308()},
                        {StringTable.GetString160(), StringTable.GetString309()},
                        {StringTable.GetString162(), StringTable.GetString310()},
                        {StringTable.GetString164(), StringTable.GetString311()}
                    }
                },
                {StringTable.GetString52(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString312()},
                        {StringTable.GetString150(), StringTable.GetString313()},
                        {StringTable.GetString152(), StringTable.GetString314()},
                        {StringTable.GetString154(), StringTable.GetString315()},
                        {StringTable.GetString155(), StringTable.GetString316()},
                        {StringTable.GetString156(), StringTable.GetString317()},
                        {StringTable.GetString158(), StringTable.GetString318()},
                        {StringTable.GetString160(), StringTable.GetString319()},
                        {StringTable.GetString162(), StringTable.GetString320()},
                        {StringTable.GetString164(), StringTable.GetString321()}
                    }
                },
                {StringTable.GetString54(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString322()},
                        {StringTable.GetString150(), StringTable.GetString323()},
                        {StringTable.GetString152(), StringTable.GetString324()},
                        {StringTable.GetString154(), StringTable.GetString325()},
                        {StringTable.GetString155(), StringTable.GetString326()},
                        {StringTable.GetString156(), StringTable.GetString327()},
                        {StringTable.GetString158(), StringTable.GetString328()},
                        {StringTable.GetString160(), StringTable.GetString329()},
                        {StringTable.GetString162(), StringTable.GetString330()},
                        {StringTable.GetString164(), StringTable.GetString331()}
                    }
                },
                {StringTable.GetString56(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString332()},
                        {StringTable.GetString150(), StringTable.GetString333()},
                        {StringTable.GetString152(), StringTable.GetString334()},
                        {StringTable.GetString154(), StringTable.GetString335()},
                        {StringTable.GetString155(), StringTable.GetString336()},
                        {StringTable.GetString156(), StringTable.GetString337()},
                        {StringTable.GetString158(), StringTable.GetString338()},
                        {StringTable.GetString160(), StringTable.GetString339()},
                        {StringTable.GetString162(), StringTable.GetString340()},
                        {StringTable.GetString164(), StringTable.GetString341()}
                    }
                },
                {StringTable.GetString58(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString342()},
                        {StringTable.GetString150(), StringTable.GetString343()},
                        {StringTable.GetString152(), StringTable.GetString344()},
                        {StringTable.GetString154(), StringTable.GetString345()},
                        {StringTable.GetString155(), StringTable.GetString346()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString347()},
                        {StringTable.GetString160(), StringTable.GetString348()},
                        {StringTable.GetString162(), StringTable.GetString349()},
                        {StringTable.GetString164(), StringTable.GetString201()}
                    }
                },
                {StringTable.GetString60(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString350()},
                        {StringTable.GetString150(), StringTable.GetString351()},
                        {StringTable.GetString152(), StringTable.GetString352()},
                        {StringTable.GetString154(), StringTable.GetString353()},
                        {StringTable.GetString155(), StringTable.GetString354()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString355()},
                        {StringTable.GetString160(), StringTable.GetString356()},
                        {StringTable.GetString162(), StringTable.GetString357()},
                        {StringTable.GetString164(), StringTable.GetString201()}
                    }
                },
                {StringTable.GetString64(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString358()},
                        {StringTable.GetString150(), StringTable.GetString359()},
                        {StringTable.GetString152(), StringTable.GetString360()},
                        {StringTable.GetString154(), StringTable.GetString361()},
                        {StringTable.GetString155(), StringTable.GetString362()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString363()},
                        {StringTable.GetString160(), StringTable.GetString364()},
                        {StringTable.GetString162(), StringTable.GetString365()},
                        {StringTable.GetString164(), StringTable.GetString366()}
                    }
                },
                {StringTable.GetString66(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString367()},
                        {StringTable.GetString150(), StringTable.GetString368()},
                        {StringTable.GetString152(), StringTable.GetString369()},
                        {StringTable.GetString154(), StringTable.GetString222()},
                        {StringTable.GetString155(), StringTable.GetString223()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString225()},
                        {StringTable.GetString160(), StringTable.GetString370()},
                        {StringTable.GetString162(), StringTable.GetString371()},
                        {StringTable.GetString164(), StringTable.GetString372()}
                    }
                },
                {StringTable.GetString68(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString373()},
                        {StringTable.GetString150(), StringTable.GetString374()},
                        {StringTable.GetString152(), StringTable.GetString375()},
                        {StringTable.GetString154(), StringTable.GetString222()},
                        {StringTable.GetString155(), StringTable.GetString223()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString225()},
                        {StringTable.GetString160(), StringTable.GetString376()},
                        {StringTable.GetString162(), StringTable.GetString377()},
                        {StringTable.GetString164(), StringTable.GetString372()}
                    }
                },
                {StringTable.GetString70(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString378()},
                        {StringTable.GetString150(), StringTable.GetString379()},
                        {StringTable.GetString152(), StringTable.GetString380()},
                        {StringTable.GetString154(), StringTable.GetString381()},
                        {StringTable.GetString155(), StringTable.GetString382()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString383()},
                        {StringTable.GetString160(), StringTable.GetString384()},
                        {StringTable.GetString162(), StringTable.GetString385()},
                        {StringTable.GetString164(), StringTable.GetString275()}
                    }
                },
                {StringTable.GetString72(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString386()},
                        {StringTable.GetString150(), StringTable.GetString387()},
                        {StringTable.GetString152(), StringTable.GetString388()},
                        {StringTable.GetString154(), StringTable.GetString389()},
                        {StringTable.GetString155(), StringTable.GetString390()},
                        {StringTable.GetString156(), StringTable.GetString391()},
                        {StringTable.GetString158(), StringTable.GetString392()},
                        {StringTable.GetString160(), StringTable.GetString393()},
                        {StringTable.GetString162(), StringTable.GetString394()},
                        {StringTable.GetString164(), StringTable.GetString183()}
                    }
                },
                {StringTable.GetString74(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString395()},
                        {StringTable.GetString150(), StringTable.GetString396()},
                        {StringTable.GetString152(), StringTable.GetString397()},
                        {StringTable.GetString154(), StringTable.GetString398()},
                        {StringTable.GetString155(), StringTable.GetString399()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString400()},
                        {StringTable.GetString160(), StringTable.GetString401()},
                        {StringTable.GetString162(), StringTable.GetString402()},
                        {StringTable.GetString164(), StringTable.GetString403()}
                    }
                },
                {StringTable.GetString76(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString404()},
                        {StringTable.GetString150(), StringTable.GetString405()},
                        {StringTable.GetString152(), StringTable.GetString406()},
                        {StringTable.GetString154(), StringTable.GetString407()},
                        {StringTable.GetString155(), StringTable.GetString408()},
                        {StringTable.GetString156(), StringTable.GetString409()},
                        {StringTable.GetString158(), StringTable.GetString410()},
                        {StringTable.GetString160(), StringTable.GetString411()},
                        {StringTable.GetString162(), StringTable.GetString412()},
                        {StringTable.GetString164(), StringTable.GetString275()}
                    }
                },
                {StringTable.GetString78(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString413()},
                        {StringTable.GetString150(), StringTable.GetString414()},
                        {StringTable.GetString152(), StringTable.GetString415()},
                        {StringTable.GetString154(), StringTable.GetString416()},
                        {StringTable.GetString155(), StringTable.GetString270()},
                        {StringTable.GetString156(), StringTable.GetString271()},
                        {StringTable.GetString158(), StringTable.GetString417()},
                        {StringTable.GetString160(), StringTable.GetString418()},
                        {StringTable.GetString162(), StringTable.GetString419()},
                        {StringTable.GetString164(), StringTable.GetString275()}
                    }
                },
                {StringTable.GetString80(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString420()},
                        {StringTable.GetString150(), StringTable.GetString421()},
                        {StringTable.GetString152(), StringTable.GetString422()},
                        {StringTable.GetString154(), StringTable.GetString353()},
                        {StringTable.GetString155(), StringTable.GetString423()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString424()},
                        {StringTable.GetString160(), StringTable.GetString425()},
                        {StringTable.GetString162(), StringTable.GetString426()},
                        {StringTable.GetString164(), StringTable.GetString201()}
                    }
                },
                {StringTable.GetString82(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString427()},
                        {StringTable.GetString150(), StringTable.GetString428()},
                        {StringTable.GetString152(), StringTable.GetString429()},
                        {StringTable.GetString154(), StringTable.GetString430()},
                        {StringTable.GetString155(), StringTable.GetString431()},
                        {StringTable.GetString156(), StringTable.GetString432()},
                        {StringTable.GetString158(), StringTable.GetString433()},
                        {StringTable.GetString160(), StringTable.GetString434()},
                        {StringTable.GetString162(), StringTable.GetString435()},
                        {StringTable.GetString164(), StringTable.GetString436()}
                    }
                },
                {StringTable.GetString84(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString437()},
                        {StringTable.GetString150(), StringTable.GetString438()},
                        {StringTable.GetString152(), StringTable.GetString439()},
                        {StringTable.GetString154(), StringTable.GetString440()},
                        {StringTable.GetString155(), StringTable.GetString441()},
                        {StringTable.GetString156(), StringTable.GetString442()},
                        {StringTable.GetString158(), StringTable.GetString443()},
                        {StringTable.GetString160(), StringTable.GetString444()},
                        {StringTable.GetString162(), StringTable.GetString445()},
                        {StringTable.GetString164(), StringTable.GetString446()}
                    }
                },
                {StringTable.GetString86(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString447()},
                        {StringTable.GetString150(), StringTable.GetString448()},
                        {StringTable.GetString152(), StringTable.GetString449()},
                        {StringTable.GetString154(), StringTable.GetString450()},
                        {StringTable.GetString155(), StringTable.GetString451()},
                        {StringTable.GetString156(), StringTable.GetString452()},
                        {StringTable.GetString158(), StringTable.GetString453()},
                        {StringTable.GetString160(), StringTable.GetString454()},
                        {StringTable.GetString162(), StringTable.GetString455()},
                        {StringTable.GetString164(), StringTable.GetString456()}
                    }
                },
                {StringTable.GetString88(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString457()},
                        {StringTable.GetString150(), StringTable.GetString458()},
                        {StringTable.GetString152(), StringTable.GetString459()},
                        {StringTable.GetString154(), StringTable.GetString460()},
                        {StringTable.GetString155(), StringTable.GetString461()},
                        {StringTable.GetString156(), StringTable.GetString462()},
                        {StringTable.GetString158(), StringTable.GetString463()},
                        {StringTable.GetString160(), StringTable.GetString464()},
                        {StringTable.GetString162(), StringTable.GetString465()},
                        {StringTable.GetString164(), StringTable.GetString466()}
                    }
                },
                {StringTable.GetString94(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString467()},
                        {StringTable.GetString150(), StringTable.GetString468()},
                        {StringTable.GetString152(), StringTable.GetString469()},
                        {StringTable.GetString154(), StringTable.GetString460()},
                        {StringTable.GetString155(), StringTable.GetString470()},
                        {StringTable.GetString156(), StringTable.GetString471()},
                        {StringTable.GetString158(), StringTable.GetString472()},
                        {StringTable.GetString160(), StringTable.GetString473()},
                        {StringTable.GetString162(), StringTable.GetString474()},
                        {StringTable.GetString164(), StringTable.GetString466()}
                    }
                },
                {StringTable.GetString99(),
                    new Dictionary<string, string>
                    {
                        {StringTable.GetString148(), StringTable.GetString475()},
                        {StringTable.GetString150(), StringTable.GetString476()},
                        {StringTable.GetString152(), StringTable.GetString477()},
                        {StringTable.GetString154(), StringTable.GetString478()},
                        {StringTable.GetString155(), StringTable.GetString479()},
                        {StringTable.GetString156(), StringTable.GetString157()},
                        {StringTable.GetString158(), StringTable.GetString480()},
                        {StringTable.GetString160(), StringTable.GetString481()},
                        {StringTable.GetString162(), StringTable.GetString482()},
                        {StringTable.GetString164(), StringTable.GetString483()}
                    }
                },
            };

            /// <summary>
            /// Used for the Localized view, where the text follows whatever language the supplied
            /// context reports. A null context is not checked here; it only fails, with
            /// NullReferenceException, when a property is first read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }


            //to deal with class without input - XMLSerializer requires
            public LocalizedContent()
            {
                // Falls back to DefaultLocalizeContext, whose Language is always GetString24, the
                // first outer key of content. The Invariant view is built through this
                // constructor, so it always reads that one inner table.
                Localize = new DefaultLocalizeContext();
            }

            // NOTE: All constants in Localized key must match
            public string Instructions => content[Localize.Language][StringTable.GetString148()];
            /// <summary>
            /// Property names double as lookup keys, because GetLocalizedString and
            /// GetInvariantString find these properties by a case-insensitive name match. Renaming
            /// a property therefore changes which key string reaches it, and adding a public
            /// property adds a new reachable key.
            /// </summary>
            public string ToolName => content[Localize.Language][StringTable.GetString150()];
            public string Description => content[Localize.Language][StringTable.GetString152()];
            public string Cancel => content[Localize.Language][StringTable.GetString154()];
            public string Continue => content[Localize.Language][StringTable.GetString155()];
            public string Ok => content[Localize.Language][StringTable.GetString156()];
            public string Reboot => content[Localize.Language][StringTable.GetString158()];
            public string RunTestNow => content[Localize.Language][StringTable.GetString160()];
            public string TestCompleted => content[Localize.Language][StringTable.GetString162()];
            public string Yes => content[Localize.Language][StringTable.GetString164()];

            /// <summary>
            /// Fallback context with a fixed language and no change notifications. It lets
            /// LocalizedContent resolve strings when no host context is supplied.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Always reports left-to-right layout.
                /// </summary>
                public bool IsRTL => false;

                public string Language
                {
                    get
                    {
                        // Returns the key of the first inner table in content on every read, so a
                        // LocalizedContent built on this context can always resolve its
                        // properties.
                        return StringTable.GetString24();
                    }
                    set
                    {
                        Language = value;
                    }
                }

                /// <summary>
                /// Explicit interface implementation with empty accessors, so handlers are neither
                /// stored nor raised. Subscribers never hear of a change, which is consistent with
                /// a Language that never varies.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }

        /// <summary>
        /// Lazily built views. invariant always uses the fixed default language, and localized
        /// follows the tool's Localize context. Both start null and are created on the first read
        /// of their property.
        /// </summary>
        private LocalizedContent invariant;
        private LocalizedContent localized;

        public LocalizedContent Invariant
        {
            get
            {
                if (invariant == null)
                {
                    // Created only once; later reads reuse the same instance, which keeps
                    // returning the default table's text.
                    invariant = new LocalizedContent();
                }

                return invariant;
            }
        }

        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    // Captures the Localize context object held at first access. A later language
                    // change on that same context still shows through, because properties read
                    // Language on every call. If the tool's Localize is later set to a different
                    // object, this cached instance does not see it.
                    localized = new LocalizedContent(this.Localize);
                }

                return localized;
                
            }
        }

        /// <summary>
        /// Resolves a key to display text by reflection. It walks the public properties of
        /// LocalizedContent and returns the value of the one whose name equals the key ignoring
        /// case. For example, "toolname" and "TOOLNAME" both reach ToolName, which reads
        /// content[Localize.Language][GetString150()]. A key matching no property comes back
        /// unchanged, so callers can pass keys this tool does not define. A null key throws
        /// NullReferenceException at the comparison.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach(var prop in Localized.GetType().GetProperties())
            {
                // Both sides are lowered with the invariant culture, so the match does not depend
                // on the current culture's casing rules.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // A null property value falls back to the key. If the language is missing from
                    // content, the getter throws KeyNotFoundException, which PropertyInfo.GetValue
                    // delivers wrapped in TargetInvocationException instead of falling back.
                    return prop?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            // No property name matched, so the caller gets its own key back as the display text.
            return key;
        }

        /// <summary>
        /// Same reflective lookup as GetLocalizedString, but against the Invariant view, so the
        /// text always comes from the GetString24 table whatever language the tool runs in.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var prop in Invariant.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Here too a null value falls back to the key, and a lookup failure inside the
                    // getter surfaces as TargetInvocationException.
                    return prop?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Maps a culture-derived key to a pair. The pair's Key is the canonical table key, and its
        /// Value is the language value that LocalizedContent uses as an outer key in content. Most
        /// entries map a key to itself, but alias keys share another entry's pair: GetString61 and
        /// GetString62 resolve to GetString59's pair, GetString89 through GetString92 to
        /// GetString87's, and GetString95 through GetString97 to GetString93's. Every Value here
        /// exists in content, so a language picked from this table never misses the outer lookup. A
        /// duplicate key would throw in the type initializer and leave the type unusable.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            {StringTable.GetString12(), new KeyValuePair<string, string>(StringTable.GetString12(), StringTable.GetString13())},
            {StringTable.GetString14(), new KeyValuePair<string, string>(StringTable.GetString14(), StringTable.GetString15())},
            {StringTable.GetString16(), new KeyValuePair<string, string>(StringTable.GetString16(), StringTable.GetString17())},
            {StringTable.GetString18(), new KeyValuePair<string, string>(StringTable.GetString18(), StringTable.GetString19())},
            {StringTable.GetString20(), new KeyValuePair<string, string>(StringTable.GetString20(), StringTable.GetString21())},
            {StringTable.GetString22(), new KeyValuePair<string, string>(StringTable.GetString22(), StringTable.GetString23())},
            {StringTable.GetString7(), new KeyValuePair<string, string>(StringTable.GetString7(), StringTable.GetString24())},
            {StringTable.GetString25(), new KeyValuePair<string, string>(StringTable.GetString25(), StringTable.GetString26())},
            {StringTable.GetString27(), new KeyValuePair<string, string>(StringTable.GetString27(), StringTable.GetString28())},
            {StringTable.GetString29(), new KeyValuePair<string, string>(StringTable.GetString29(), StringTable.GetString30())},
            {StringTable.GetString31(), new KeyValuePair<string, string>(StringTable.GetString31(), StringTable.GetString32())},
            {StringTable.GetString33(), new KeyValuePair<string, string>(StringTable.GetString33(), StringTable.GetString34())},
            {StringTable.GetString35(), new KeyValuePair<string, string>(StringTable.GetString35(), StringTable.GetString36())},
            {StringTable.GetString37(), new KeyValuePair<string, string>(StringTable.GetString37(), StringTable.GetString38())},
            {StringTable.GetString39(), new KeyValuePair<string, string>(StringTable.GetString39(), StringTable.GetString40())},
            {StringTable.GetString41(), new KeyValuePair<string, string>(StringTable.GetString41(), StringTable.GetString42())},
            {StringTable.GetString43(), new KeyValuePair<string, string>(StringTable.GetString43(), StringTable.GetString44())},
            {StringTable.GetString45(), new KeyValuePair<string, string>(StringTable.GetString45(), StringTable.GetString46())},
            {StringTable.GetString47(), new KeyValuePair<string, string>(StringTable.GetString47(), StringTable.GetString48())},
            {StringTable.GetString49(), new KeyValuePair<string, string>(StringTable.GetString49(), StringTable.GetString50())},
            {StringTable.GetString51(), new KeyValuePair<string, string>(StringTable.GetString51(), StringTable.GetString52())},
            {StringTable.GetString53(), new KeyValuePair<string, string>(StringTable.GetString53(), StringTable.GetString54())},
            {StringTable.GetString55(), new KeyValuePair<string, string>(StringTable.GetString55(), StringTable.GetString56())},
            {StringTable.GetString57(), new KeyValuePair<string, string>(StringTable.GetString57(), StringTable.GetString58())},
            {StringTable.GetString59(), new KeyValuePair<string, string>(StringTable.GetString59(), StringTable.GetString60())},
            {StringTable.GetString61(), new KeyValuePair<string, string>(StringTable.GetString59(), StringTable.GetString60())},
            {StringTable.GetString62(), new KeyValuePair<string, string>(StringTable.GetString59(), StringTable.GetString60())},
            {StringTable.GetString63(), new KeyValuePair<string, string>(StringTable.GetString63(), StringTable.GetString64())},
            {StringTable.GetString65(), new KeyValuePair<string, string>(StringTable.GetString65(), StringTable.GetString66())},
            {StringTable.GetString67(), new KeyValuePair<string, string>(StringTable.GetString67(), StringTable.GetString68())},
            {StringTable.GetString69(), new KeyValuePair<string, string>(StringTable.GetString69(), StringTable.GetString70())},
            {StringTable.GetString71(), new KeyValuePair<string, string>(StringTable.GetString71(), StringTable.GetString72())},
            {StringTable.GetString73(), new KeyValuePair<string, string>(StringTable.GetString73(), StringTable.GetString74())},
            {StringTable.GetString75(), new KeyValuePair<string, string>(StringTable.GetString75(), StringTable.GetString76())},
            {StringTable.GetString77(), new KeyValuePair<string, string>(StringTable.GetString77(), StringTable.GetString78())},
            {StringTable.GetString79(), new KeyValuePair<string, string>(StringTable.GetString79(), StringTable.GetString80())},
            {StringTable.GetString81(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82())},
            {StringTable.GetString83(), new KeyValuePair<string, string>(StringTable.GetString83(), StringTable.GetString84())},
            {StringTable.GetString85(), new KeyValuePair<string, string>(StringTable.GetString85(), StringTable.GetString86())},
            {StringTable.GetString87(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88())},
            {StringTable.GetString89(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88())},
            {StringTable.GetString90(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88())},
            {StringTable.GetString91(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88())},
            {StringTable.GetString92(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88())},
            {StringTable.GetString93(), new KeyValuePair<string, string>(StringTable.GetString93(), StringTable.GetString94())},
            {StringTable.GetString95(), new KeyValuePair<string, string>(StringTable.GetString93(), StringTable.GetString94())},
            {StringTable.GetString96(), new KeyValuePair<string, string>(StringTable.GetString93(), StringTable.GetString94())},
            {StringTable.GetString97(), new KeyValuePair<string, string>(StringTable.GetString93(), StringTable.GetString94())},
            {StringTable.GetString98(), new KeyValuePair<string, string>(StringTable.GetString98(), StringTable.GetString99())},
        };

        /// <summary>
        /// Process-wide cache for the parameterless GetCurrentSupportedLanguage; null or empty
        /// means the value has not been computed yet.
        /// </summary>
        private static string defaultLanguage = null;

        /// <summary>
        /// Chooses a content language from culture details in three tiers. First, any table key of
        /// at least three characters that englishName starts with wins outright, taking the first
        /// match in dictionary enumeration order. Otherwise the full culture name is tried, then
        /// the two-letter code. If neither is a key, the GetString7 entry's language is returned.
        /// For example, for a culture named like "xx-YY", a key "xx-YY" beats a key "xx"; with
        /// neither present, the result is SupportedLanguages[GetString7()].Value.
        /// </summary>
        private static string GetCurrentSupportedLanguage(string twoLetterIso, string englishName, string twoLetterISOandCountry)
        {
            // Default to English first then attempt to get other languages
            var curLanguage = new KeyValuePair<string, string>(StringTable.GetString7(), SupportedLanguages[StringTable.GetString7()].Value);

            // The length test keeps two-letter keys out of the prefix match. Short codes are only
            // matched exactly below and can never claim a longer English name by its first
            // letters.
            foreach (var language in SupportedLanguages)
            {
                // The single-argument StartsWith compares with the current culture and is
                // case-sensitive. Since the caller lower-cases englishName, only keys written in
                // lower case can match at this stage.
                if (language.Key.Length >= 3 && englishName.StartsWith(language.Key))
                {
                    return language.Value.Value;
                }
            }

            // The full culture name is checked before the two-letter code, so a region-specific
            // entry takes priority over a general one.
            if (SupportedLanguages.ContainsKey(twoLetterISOandCountry))
            {
                curLanguage = SupportedLanguages[twoLetterISOandCountry];

            }
            else if (SupportedLanguages.ContainsKey(twoLetterIso))
            {
                // Reached only when the full culture name is not a key. An alias key found here
                // still yields its target's pair.
                curLanguage = SupportedLanguages[twoLetterIso];
            }

            // Only the language value is returned; the canonical key in the pair is dropped.
            return curLanguage.Value;
        }

        /// <summary>
        /// Computes the culture-based language once per process and keeps it in defaultLanguage.
        /// CurrentCulture is per thread, so the culture of whichever thread calls first decides the
        /// cached value, and later culture changes are not reflected.
        /// </summary>
        private static string GetCurrentSupportedLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var isoLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // The English name is lower-cased, and every occurrence of one table string is
                // replaced by another, before prefix matching. Keys that should match at the
                // prefix stage must therefore be written in that normalized form.
                var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.GetString8(), StringTable.GetString2());

                // CultureInfo.Name is the full culture name. It combines language and region for
                // specific cultures and is empty for the invariant culture, which then cannot
                // match a table key.
                var twoLetterISOandCountry = CultureInfo.CurrentCulture.Name;

                defaultLanguage = GetCurrentSupportedLanguage(isoLanguage, englishName, twoLetterISOandCountry);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's Language value back to a canonical table key. The first
        /// SupportedLanguages pair whose Value equals Localize.Language supplies its Key, and
        /// GetString7 is returned when nothing matches. Because alias entries store their target's
        /// pair, a Language of GetString60 maps to GetString59 whichever of GetString59,
        /// GetString61 or GetString62 first selected it. A null Localize throws
        /// NullReferenceException at the first comparison.
        /// </summary>
        private static string GetMappedExternalLanguage(ILocalizeContext Localize)
        {
            //set language to current default
            var mappedLanguage = StringTable.GetString7();

            // find internal keys and return mapped value. Otherwise return english
            foreach (var language in SupportedLanguages.Values)
            {
                // String == is an ordinal, case-sensitive comparison, so the context's Language
                // must match the table value exactly.
                if (language.Value == Localize.Language)
                {
                    mappedLanguage = language.Key;
                    // Stopping at the first match is enough: pairs that share a Value are the
                    // alias pairs, and they also share the same Key, so enumeration order cannot
                    // change the result.
                    break;
                }
            }

            return mappedLanguage;
        }

        /// <summary>
        /// Runs the short-memory command used by IsShortMemOk.
        /// </summary>
        private readonly IAlneTo hpWmi;
        /// <summary>
        /// Used only to request the reboot in ExExecute.
        /// </summary>
        private readonly IPlatform _platform;

        /// <summary>
        /// Latest reply from the UI. It starts as an empty object so ResultMetaData has something
        /// to wrap before any run. It is replaced at the start of ExExecute and again by each
        /// GuiEventReceived.
        /// </summary>
        private UefiEventArgs dataFromUi = new UefiEventArgs(); 
        /// <summary>
        /// Snapshot built by ResultDataToCe and fired to the UI at the start of ExExecute.
        /// </summary>
        private UefiEventArgs dataToUi;

        /// <summary>
        /// Shared between WaitForUserInput, which blocks on its token, and ExCancel and ExAbort,
        /// which cancel it. WaitForUserInput swaps in a fresh source after each cancellation.
        /// </summary>
        protected CancellationTokenSource tokenSource = new CancellationTokenSource();

        // In order to reset a cancellation token you must instantiate a new one as cancellation tokens are immutable
        // As such calling wait for user input more than once will require a new token source created for it or it will throw an exception
        public void WaitForUserInput()
        {
            // Task.Delay with a timeout of -1 never ends on its own, so Wait blocks the calling
            // thread until tokenSource is cancelled. Wait then throws an AggregateException
            // wrapping the cancellation, which is the normal way out of this method.
            try
            {
                // Delay with token will allow us to signal this delay to stop when we cancel the task if we do not do this then the thread will be
                // dangling whether we like it or not and it will never stop whether we like it or not
                Task.Delay(-1, tokenSource.Token).Wait();
            }
            catch (Exception )
            {
                // Any exception is treated as the end of the wait and replaces the source, so the
                // next wait starts uncancelled. If the token was already cancelled when the wait
                // began, Delay fails at once and this reset still happens; a cancel that arrives
                // before the wait is therefore consumed rather than lost.
                tokenSource = new CancellationTokenSource();
            }
            
        }
        /// <summary>
        /// Reads the manager through _uefiManager on every access instead of keeping it in a field.
        /// </summary>
        private DiagnosticsManager UefiDiagnosticsManager
        {
            get
            {
                return _uefiManager.Instance.Result;
            }
        }
        /// <summary>
        /// Product-family flags consulted by UefiIsSupported and ResultDataToCe; set once in the
        /// constructor.
        /// </summary>
        private IHpProductFamily HpProductFamily { get; set; }

        private bool IsShortMemOk()
        {
            // True only when the command ran and reported success. A null result counts as failure
            // through the ?? false fallback.
            return hpWmi.RunHpWmiCmd(ToolFrameworkPackage.AlneTo.AlneTo.ShortMemoryCommand)?.IsSuccess ?? false;
        }

        /// <summary>
        /// Builds a new metadata object on every read, wrapping whichever dataFromUi object is
        /// current at that moment. Reading it after the reply and the reboot decision therefore
        /// captures those updates.
        /// </summary>
        protected override IResultMetaData ResultMetaData => new UefiMemoryTestResultMetaData() { DataFromUi = dataFromUi };


        /// <summary>
        /// Entry point for the UI's reply. The JSON string replaces dataFromUi, the object is
        /// marked as carrying user input, and the framework is asked to cancel the tool. The method
        /// completes synchronously.
        /// </summary>
        public override Task GuiEventReceived(string data)
        {
            // Newtonsoft.Json returns null for the JSON text null, in which case the next line
            // throws NullReferenceException. Fields absent from the JSON keep the values a new
            // UefiEventArgs starts with.
            dataFromUi = JsonConvert.DeserializeObject<UefiEventArgs>(data);
            // Set here rather than taken from the JSON, so it is true for every reply that
            // deserializes.
            dataFromUi.userinputreceived = true;
            // The reply is stored before cancellation is requested, so whatever resumes after the
            // cancel sees the new dataFromUi.
            FrameworkContext.CancelTool(); //clean close down guaranteed
            return Task.CompletedTask;
        }

        public override bool ExCancel()
        {
            // Cancelling the token first releases WaitForUserInput; the base cancellation then
            // runs and its result is returned unchanged.
            tokenSource.Cancel();
            return base.ExCancel();
        }

        public override bool ExAbort()
        {
            // Abort ends the wait the same way before the base abort logic runs.
            tokenSource.Cancel();
            return base.ExAbort();
        }

        /// <summary>
        /// Tri-state cache: null means not yet evaluated. Once UefiIsSupported sets it, nothing
        /// here clears it, so later calls reuse the first answer.
        /// </summary>
        private bool ? IsSupported { get; set; } = null;

        /// <summary>
        /// Install succeeds only when the tool is supported; the answer is stored in IsSupported
        /// and returned.
        /// </summary>
        public override bool ExPreInstall()
        {
            IsSupported = UefiIsSupported();
            return IsSupported.Value;
        }

        /// <summary>
        /// Support needs both a product-family condition and three diagnostics criteria from a UEFI
        /// context requested with UEFI_MEMORY_MINIMUM_VERSION. The combined answer is computed on
        /// the first call and cached.
        /// </summary>
        private bool UefiIsSupported()
        {
            if (IsSupported == null)
            {
                // && binds tighter than ||, so this reads (IsBusinessProduct && IsCybeZo) ||
                // FamilyClass == NotebookSensor. For example, IsBusinessProduct true, IsCybeZo
                // false and a NotebookSensor family class passes, while the same flags with
                // another family class fail.
                var uefiMemorySupport = HpProductFamily.IsBusinessProduct && HpProductFamily.IsCybeZo || HpProductFamily.FamilyClass == HPFamilyClass.NotebookSensor;
                // Requested even when the product-family check has already failed, so the
                // diagnostics manager is consulted on every first evaluation.
                var uefiContext = UefiDiagnosticsManager.GetUefiContext(Id, UEFI_MEMORY_MINIMUM_VERSION);
                // All three context flags must hold; any false one makes the tool unsupported.
                var uefiSupport = uefiContext.uefidiagnosticsmeetcriteria && uefiContext.pincyclemeetscriteria && uefiContext.fastbootmeetscriteria;
                IsSupported = uefiMemorySupport && uefiSupport;
            }

            return IsSupported.Value;
        }

        /// <summary>
        /// Builds the snapshot sent to the UI from a fresh UEFI context, filling status flags, the
        /// result collection and the report XML. Pending-result flags are written only when the
        /// context reports a pending result; otherwise they keep whatever a new UefiEventArgs
        /// starts with.
        /// </summary>
        private UefiEventArgs ResultDataToCe()
        {
            UefiEventArgs dataToCe = new UefiEventArgs();

            // A new context is requested here rather than the one used by UefiIsSupported, so the
            // snapshot reflects the diagnostics state at execution time.
            var uefiContext = UefiDiagnosticsManager.GetUefiContext(Id, UEFI_MEMORY_MINIMUM_VERSION);
            dataToCe.uefidiagnosticsareinstalled = uefiContext.uefidiagnosticsversionmeetscriteria;
            dataToCe.uefidiagnosticversionok = uefiContext.uefidiagnosticsversionmeetscriteria;
            dataToCe.pincyclecheck = uefiContext.pincyclemeetscriteria;
            dataToCe.commercialnotebookcheck = HpProductFamily.IsBusinessProduct;
            dataToCe.driveencryptioncheck = true;

            // Copy over the Collection for test details this is okay so long as we never create the events with their own 
            // not local to them collections as resultdata
            dataToCe.ceement = uefiContext.ceement;
            // The report XML travels with the snapshot, so the UI holds the results text it can
            // pass on.
            dataToCe.ReportXml = uefiContext.xml; //output to ui for ability to send results

            // With a pending result, the snapshot also records that the user has neither cancelled
            // nor agreed to a reboot yet.
            if (uefiContext.haspendingresult)
            {
                dataToCe.pendingresult = true;
                dataToCe.usercanceled = false;
                dataToCe.useragreestoreboot = false;
            }

            // Valid only when the context's collection has at least one element; Enumerable.Any
            // throws ArgumentNullException if ceement is null.
            dataToCe.isvalidpendingresult = uefiContext.ceement.Any();
            return dataToCe;
        }

        /// <summary>
        /// Runs one pass of the tool: reset the log and the reply, send the current diagnostics
        /// snapshot, block until cancelled, then act on the reply. A reply agreeing to reboot
        /// either runs the short-memory command and requests a reboot in five seconds, or marks a
        /// pending result when the command fails. A pending result from either the reply or that
        /// failure resets the UEFI execution environment. The duration, framework, instance and
        /// command-line parameters are not read; logging and events go through FrameworkContext,
        /// and the returned result always wraps the final metadata.
        /// </summary>
        public override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // The log is reset to a table string at the start, so the lines appended below belong
            // to this run only.
            FrameworkContext.LogData = StringTable.GetString2();

            // A fresh reply object keeps flags from an earlier run from driving this one; only a
            // GuiEventReceived during the wait can set them.
            dataFromUi = new UefiEventArgs();
            dataToUi = ResultDataToCe();

            // send results gathered at the start back to CE ASAP
            FrameworkContext.FireTestDataReceived(dataToUi);

            // Blocks this call until tokenSource is cancelled. Without a cancel or abort,
            // ExExecute never reaches the code below.
            WaitForUserInput();

            // Only an explicit agreement in the reply leads to the command and the reboot. Any
            // other reply goes straight to the pending check below.
            if (dataFromUi.useragreestoreboot)
            {
                if (IsShortMemOk())
                {
                    FrameworkContext.LogData += StringTable.GetString9() + Environment.NewLine;
                    // The reboot is requested with a five-second delay, and only after the command
                    // succeeded and its log line was appended.
                    _platform.Reboot(TimeSpan.FromSeconds(5));
                }
                else
                {
                    // A failed command is turned into a pending result, so the check below resets
                    // the execution environment instead of rebooting.
                    dataFromUi.pendingresult = true;
                    FrameworkContext.LogData += StringTable.GetString10() + Environment.NewLine;
                }
            }

            // Reached both when the reply itself carried pendingresult and when the short-memory
            // command failed above.
            if (dataFromUi.pendingresult)
            {
                // Uses the same Id as the context requests, so the reset targets this tool's UEFI
                // state.
                UefiDiagnosticsManager.ResetUefiExecutionEnvironment(Id);
            }

            // Read after every update to dataFromUi, so the logged and returned metadata include
            // the reply and any pending flag set above.
            var data = ResultMetaData;
            FrameworkContext.LogData += data.ToString();

            // Framework Calls the Cancel Tool when this function returns so we cant await cancel tool. Any attempts to check if executing process finished or not will return is not running 
            // As such cant clean kill and must always assume success unless there is some wait that we can avoid and risk misbehavior
            return Task.FromResult((ITestResult)new BoolTestResult(data));
        }

        /// <summary>
        /// Returns the same table string whatever duration, log file or instance is passed.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            return StringTable.GetString11();
        }

        /// <summary>
        /// Tool identity, fixed at construction from the GUID provider and exposed through Id.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// Background initializer for the diagnostics manager; read only through
        /// UefiDiagnosticsManager.
        /// </summary>
        private readonly BackgroundInit<DiagnosticsManager> _uefiManager;
        /// <summary>
        /// Passed as the minimum version to both GetUefiContext calls, in UefiIsSupported and in
        /// ResultDataToCe.
        /// </summary>
        private const int UEFI_MEMORY_MINIMUM_VERSION = 708;
        /// <summary>
        /// Stores the injected services without calling any of them except the GUID provider. No
        /// argument is null-checked, so a null service only fails when first used.
        /// </summary>
        public UefiMemoryTest(
            IToolGuids guids,
            BackgroundInit<DiagnosticsManager> uefiManager,
            IHpProductFamily hpFamily,
            IAlneTo wmiBios,
            IPlatform platform)
        {
            // GetType() returns the runtime type, so a subclass resolves a GUID under its own
            // class name rather than this one's.
            id = guids.GetGuid(GetType().Name);
            HpProductFamily = hpFamily;
            hpWmi = wmiBios;
            _platform = platform;
            _uefiManager = uefiManager;
        }

        /// <summary>
        /// Every diagnostics call in this class passes this value, so they all use the GUID
        /// resolved in the constructor.
        /// </summary>
        public override Guid Id => id;
    }
}
