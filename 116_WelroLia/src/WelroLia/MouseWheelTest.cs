using System;
using System.Collections.Generic;
using System.ComponentModel;
#if FRAMEWORK
using IXVEVO.DAU.Tool.Abstractions;
using IXVEVO.DAU.Tool.Abstractions.PinnedData;
#else
using ToolFrameworkPackage;
#endif
using System.Reflection;


using System.Linq;
using System.Threading.Tasks;
using Localization;

namespace WelroLia
{
    public class MouseWheelTest : InteractiveTestBase
    {
        private LocalizedContent invariant;
        public LocalizedContent Invariant => invariant ?? (invariant = new LocalizedContent());
        private LocalizedContent localized;

        public LocalizedContent Localized => localized ?? (localized = new LocalizedContent(Localize));
        public override string GetLocalizedString(string key)
        {
            var props = Localized.GetType().GetProperties();
            foreach (var property in props)
            {
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return property?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            return key;
        }
        public override string GetInvariantString(string key)
        {
            var props = Invariant.GetType().GetProperties();
            foreach (var property in props)
            {
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return property?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            return key;
        }

        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages =
           new Dictionary<string, KeyValuePair<string, string>>
           {
                { StringTable.Text3(), new KeyValuePair<string, string>(StringTable.Text3(), StringTable.Text4()) },
                { StringTable.Text5(), new KeyValuePair<string, string>(StringTable.Text5(), StringTable.Text6()) },
                { StringTable.Text7(), new KeyValuePair<string, string>(StringTable.Text7(), StringTable.Text8()) },
                { StringTable.Text9(), new KeyValuePair<string, string>(StringTable.Text9(), StringTable.Text10()) },
                { StringTable.Text11(), new KeyValuePair<string, string>(StringTable.Text11(), StringTable.Text12()) },
                { StringTable.Text13(), new KeyValuePair<string, string>(StringTable.Text13(), StringTable.Text14()) },
                { StringTable.Text0(), new KeyValuePair<string, string>(StringTable.Text0(), StringTable.Text15()) },
                { StringTable.Text16(), new KeyValuePair<string, string>(StringTable.Text16(), StringTable.Text17()) },
                { StringTable.Text18(), new KeyValuePair<string, string>(StringTable.Text18(), StringTable.Text19()) },
                { StringTable.Text20(), new KeyValuePair<string, string>(StringTable.Text20(), StringTable.Text21()) },
                { StringTable.Text22(), new KeyValuePair<string, string>(StringTable.Text22(), StringTable.Text23()) },
                { StringTable.Text24(), new KeyValuePair<string, string>(StringTable.Text24(), StringTable.Text25()) },
                { StringTable.Text26(), new KeyValuePair<string, string>(StringTable.Text26(), StringTable.Text27()) },
                { StringTable.Text28(), new KeyValuePair<string, string>(StringTable.Text28(), StringTable.Text29()) },
                { StringTable.Text30(), new KeyValuePair<string, string>(StringTable.Text30(), StringTable.Text31()) },
                { StringTable.Text32(), new KeyValuePair<string, string>(StringTable.Text32(), StringTable.Text33()) },
                { StringTable.Text34(), new KeyValuePair<string, string>(StringTable.Text34(), StringTable.Text35()) },
                { StringTable.Text36(), new KeyValuePair<string, string>(StringTable.Text36(), StringTable.Text37()) },
                { StringTable.Text38(), new KeyValuePair<string, string>(StringTable.Text38(), StringTable.Text39()) },
                { StringTable.Text40(), new KeyValuePair<string, string>(StringTable.Text40(), StringTable.Text41()) },
                { StringTable.Text42(), new KeyValuePair<string, string>(StringTable.Text42(), StringTable.Text43()) },
                { StringTable.Text44(), new KeyValuePair<string, string>(StringTable.Text44(), StringTable.Text45()) },
                { StringTable.Text46(), new KeyValuePair<string, string>(StringTable.Text46(), StringTable.Text47()) },
                { StringTable.Text48(), new KeyValuePair<string, string>(StringTable.Text48(), StringTable.Text49()) },
                { StringTable.Text50(), new KeyValuePair<string, string>(StringTable.Text50(), StringTable.Text51()) },
                { StringTable.Text52(), new KeyValuePair<string, string>(StringTable.Text50(), StringTable.Text51()) },
                { StringTable.Text53(), new KeyValuePair<string, string>(StringTable.Text50(), StringTable.Text51()) },
                { StringTable.Text54(), new KeyValuePair<string, string>(StringTable.Text54(), StringTable.Text55()) },
                { StringTable.Text56(), new KeyValuePair<string, string>(StringTable.Text56(), StringTable.Text57()) },
                { StringTable.Text58(), new KeyValuePair<string, string>(StringTable.Text58(), StringTable.Text59()) },
                { StringTable.Text60(), new KeyValuePair<string, string>(StringTable.Text60(), StringTable.Text61()) },
                { StringTable.Text62(), new KeyValuePair<string, string>(StringTable.Text62(), StringTable.Text63()) },
                { StringTable.Text64(), new KeyValuePair<string, string>(StringTable.Text64(), StringTable.Text65()) },
                { StringTable.Text66(), new KeyValuePair<string, string>(StringTable.Text66(), StringTable.Text67()) },
                { StringTable.Text68(), new KeyValuePair<string, string>(StringTable.Text68(), StringTable.Text69()) },
                { StringTable.Text70(), new KeyValuePair<string, string>(StringTable.Text70(), StringTable.Text71()) },
                { StringTable.Text72(), new KeyValuePair<string, string>(StringTable.Text72(), StringTable.Text73()) },
                { StringTable.Text74(), new KeyValuePair<string, string>(StringTable.Text74(), StringTable.Text75()) },
                { StringTable.Text76(), new KeyValuePair<string, string>(StringTable.Text76(), StringTable.Text77()) },
                { StringTable.Text78(), new KeyValuePair<string, string>(StringTable.Text78(), StringTable.Text79()) },
                { StringTable.Text80(), new KeyValuePair<string, string>(StringTable.Text78(), StringTable.Text79()) },
                { StringTable.Text81(), new KeyValuePair<string, string>(StringTable.Text78(), StringTable.Text79()) },
                { StringTable.Text82(), new KeyValuePair<string, string>(StringTable.Text78(), StringTable.Text79()) },
                { StringTable.Text83(), new KeyValuePair<string, string>(StringTable.Text78(), StringTable.Text79()) },
                { StringTable.Text84(), new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85()) },
                { StringTable.Text86(), new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85()) },
                { StringTable.Text87(), new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85()) },
                { StringTable.Text88(), new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85()) },
                { StringTable.Text89(), new KeyValuePair<string, string>(StringTable.Text89(), StringTable.Text90()) },
           };

        private static string SetTestLanguage(string twoLetterAbbreviation, string englishName, string cultureName)
        {
            var language = new KeyValuePair<string, string>(StringTable.Text0(), SupportedLanguages[StringTable.Text0()].Value);
            foreach (var currentlanguage in SupportedLanguages)
            {

                if (currentlanguage.Key.Length >= 3 && englishName.StartsWith(currentlanguage.Key))
                {
                    return currentlanguage.Value.Value;
                }
            }

            if (SupportedLanguages.ContainsKey(cultureName))
            {
                language = SupportedLanguages[cultureName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterAbbreviation))
            {
                language = SupportedLanguages[twoLetterAbbreviation];
            }
            return language.Value;
        }
        private static string defaultLanguage;
        private static string SetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var letter = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                var name = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.Text1(), StringTable.Text2());
                var cultureName =  System.Globalization.CultureInfo.CurrentCulture.Name;
                defaultLanguage = SetTestLanguage(letter, name, cultureName);
            }

            return defaultLanguage;
        }
        private static string SetLanguageCode(ILocalizeContext context)
        {
            var languageCode = StringTable.Text0();

            foreach (var language in SupportedLanguages.Values)
            {
                if (language.Value == context.Language)
                {
                    languageCode = language.Key;
                    break;
                }
            }

            return languageCode;
        }


        private string GuiDataReceived = StringTable.Text2();
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                return new MouseWheelResultMetaData() {RawData = GuiDataReceived };
            }
        }
        private readonly Guid id;
        private  bool isLaptop = true;
        public MouseWheelTest(IToolGuids guids, IHpProductFamily famType )
        {

            id = guids.GetGuid(GetType().Name);
            isLaptop = famType.ComputerType == ToolFrameworkPackage.HPComputerType.Laptop;
        }

        public override bool ExPreInstall()
        {
            return true;
        }

        public override bool HasTroubleshootingUI => true;

        public override Guid Id => id;


        protected override void InitiateCountDownForUserPromptToExit()
        {

            //Intentionally left blank!
        }
        /// <summary>
        /// Override method GuiEventReceived to handle the raw event data received from
        /// the GUI.
        /// </summary>
        /// <param name="data">The Tool Event data received from the GUI</param>
        /// <returns></returns>
        public override  async  Task GuiEventReceived(string data)
        {
            if (data == new MouseWheelTestEventArgs().usercanceledflag)
            {
                Log(StringTable.GetString935());
               GuiDataReceived = StringTable.Text2();
            }
            else
            {
                GuiDataReceived = data;
            }
            FrameworkContext.CancelTool();


            await System.Threading.Tasks.Task.CompletedTask;
        }


        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            System.Threading.Tasks.Task<List<(string, string)>> driverTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.InputDevice);
            GuiDataReceived = StringTable.Text2();
            FrameworkContext.FireTestDataReceived(new MouseWheelTestEventArgs() { islaptop =this.isLaptop });
            ITestResult result = await base.ExExecute(duration, framework, instance, commandLineArgs);
            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverTask, DriverCategory.InputDevice);

            return result;
        }

        public class LocalizedContent
        {
            private ILocalizeContext Localize { get; set; }

            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                {
                    StringTable.Text15(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text101() },
                        { StringTable.Text102(), StringTable.Text102() },
                        { StringTable.Text103(), StringTable.Text104() },
                        { StringTable.Text105(), StringTable.Text106() },
                        { StringTable.Text107(), StringTable.Text108() },
                        { StringTable.Text109(), StringTable.Text110() },
                        { StringTable.Text111(), StringTable.Text112() },
                        { StringTable.Text113(), StringTable.Text114() },
                        { StringTable.Text115(), StringTable.Text116() },
                        { StringTable.Text117(), StringTable.Text118() },
                        { StringTable.Text119(), StringTable.Text120() },
                        { StringTable.Text121(), StringTable.Text122() },
                        { StringTable.Text123(), StringTable.Text110() },
                        { StringTable.Text124(), StringTable.Text124() },
                        { StringTable.Text125(), StringTable.Text110() },
                        { StringTable.Text126(), StringTable.Text126() },
                        { StringTable.Text127(), StringTable.Text110() },
                        { StringTable.Text128(), StringTable.Text128() },
                        { StringTable.Text129(), StringTable.Text130() },
                        { StringTable.Text131(), StringTable.Text132() },
                        { StringTable.Text133(), StringTable.Text134() },
                        { StringTable.Text135(), StringTable.Text135() },
                        { StringTable.Text136(), StringTable.Text137() },
                        { StringTable.Text138(), StringTable.Text139() },
                        { StringTable.Text140(), StringTable.Text141() },
                        { StringTable.Text142(), StringTable.Text143() }
                    }
                },
                {
                    StringTable.Text4(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text144() },
                        { StringTable.Text102(), StringTable.Text145() },
                        { StringTable.Text103(), StringTable.Text146() },
                        { StringTable.Text105(), StringTable.Text147() },
                        { StringTable.Text107(), StringTable.Text148() },
                        { StringTable.Text109(), StringTable.Text149() },
                        { StringTable.Text111(), StringTable.Text150() },
                        { StringTable.Text113(), StringTable.Text151() },
                        { StringTable.Text115(), StringTable.Text152() },
                        { StringTable.Text117(), StringTable.Text153() },
                        { StringTable.Text119(), StringTable.Text154() },
                        { StringTable.Text121(), StringTable.Text155() },
                        { StringTable.Text123(), StringTable.Text149() },
                        { StringTable.Text124(), StringTable.Text156() },
                        { StringTable.Text125(), StringTable.Text149() },
                        { StringTable.Text126(), StringTable.Text157() },
                        { StringTable.Text127(), StringTable.Text149() },
                        { StringTable.Text128(), StringTable.Text158() },
                        { StringTable.Text129(), StringTable.Text159() },
                        { StringTable.Text131(), StringTable.Text160() },
                        { StringTable.Text133(), StringTable.Text161() },
                        { StringTable.Text135(), StringTable.Text162() },
                        { StringTable.Text136(), StringTable.Text163() },
                        { StringTable.Text138(), StringTable.Text164() },
                        { StringTable.Text140(), StringTable.Text165() },
                        { StringTable.Text142(), StringTable.Text166() }
                    }
                },
                {
                    StringTable.Text6(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text167() },
                        { StringTable.Text102(), StringTable.Text168() },
                        { StringTable.Text103(), StringTable.Text169() },
                        { StringTable.Text105(), StringTable.Text170() },
                        { StringTable.Text107(), StringTable.Text171() },
                        { StringTable.Text109(), StringTable.Text172() },
                        { StringTable.Text111(), StringTable.Text173() },
                        { StringTable.Text113(), StringTable.Text174() },
                        { StringTable.Text115(), StringTable.Text175() },
                        { StringTable.Text117(), StringTable.Text176() },
                        { StringTable.Text119(), StringTable.Text177() },
                        { StringTable.Text121(), StringTable.Text178() },
                        { StringTable.Text123(), StringTable.Text172() },
                        { StringTable.Text124(), StringTable.Text179() },
                        { StringTable.Text125(), StringTable.Text172() },
                        { StringTable.Text126(), StringTable.Text180() },
                        { StringTable.Text127(), StringTable.Text172() },
                        { StringTable.Text128(), StringTable.Text181() },
                        { StringTable.Text129(), StringTable.Text182() },
                        { StringTable.Text131(), StringTable.Text183() },
                        { StringTable.Text133(), StringTable.Text184() },
                        { StringTable.Text135(), StringTable.Text185() },
                        { StringTable.Text136(), StringTable.Text186() },
                        { StringTable.Text138(), StringTable.Text187() },
                        { StringTable.Text140(), StringTable.Text188() },
                        { StringTable.Text142(), StringTable.Text189() }
                    }
                },
                {
                    StringTable.Text8(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text190() },
                        { StringTable.Text102(), StringTable.Text191() },
                        { StringTable.Text103(), StringTable.Text192() },
                        { StringTable.Text105(), StringTable.Text193() },
                        { StringTable.Text107(), StringTable.Text194() },
                        { StringTable.Text109(), StringTable.Text195() },
                        { StringTable.Text111(), StringTable.Text196() },
                        { StringTable.Text113(), StringTable.Text197() },
                        { StringTable.Text115(), StringTable.Text198() },
                        { StringTable.Text117(), StringTable.Text199() },
                        { StringTable.Text119(), StringTable.Text200() },
                        { StringTable.Text121(), StringTable.Text201() },
                        { StringTable.Text123(), StringTable.Text195() },
                        { StringTable.Text124(), StringTable.Text202() },
                        { StringTable.Text125(), StringTable.Text195() },
                        { StringTable.Text126(), StringTable.Text203() },
                        { StringTable.Text127(), StringTable.Text195() },
                        { StringTable.Text128(), StringTable.Text204() },
                        { StringTable.Text129(), StringTable.Text205() },
                        { StringTable.Text131(), StringTable.Text206() },
                        { StringTable.Text133(), StringTable.Text207() },
                        { StringTable.Text135(), StringTable.Text208() },
                        { StringTable.Text136(), StringTable.Text209() },
                        { StringTable.Text138(), StringTable.Text210() },
                        { StringTable.Text140(), StringTable.Text211() },
                        { StringTable.Text142(), StringTable.Text212() }
                    }
                },
                {
                    StringTable.Text10(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text213() },
                        { StringTable.Text102(), StringTable.Text214() },
                        { StringTable.Text103(), StringTable.Text215() },
                        { StringTable.Text105(), StringTable.Text216() },
                        { StringTable.Text107(), StringTable.Text217() },
                        { StringTable.Text109(), StringTable.Text218() },
                        { StringTable.Text111(), StringTable.Text219() },
                        { StringTable.Text113(), StringTable.Text220() },
                        { StringTable.Text115(), StringTable.Text221() },
                        { StringTable.Text117(), StringTable.Text222() },
                        { StringTable.Text119(), StringTable.Text223() },
                        { StringTable.Text121(), StringTable.Text224() },
                        { StringTable.Text123(), StringTable.Text218() },
                        { StringTable.Text124(), StringTable.Text225() },
                        { StringTable.Text125(), StringTable.Text218() },
                        { StringTable.Text126(), StringTable.Text226() },
                        { StringTable.Text127(), StringTable.Text218() },
                        { StringTable.Text128(), StringTable.Text227() },
                        { StringTable.Text129(), StringTable.Text228() },
                        { StringTable.Text131(), StringTable.Text229() },
                        { StringTable.Text133(), StringTable.Text230() },
                        { StringTable.Text135(), StringTable.Text231() },
                        { StringTable.Text136(), StringTable.Text232() },
                        { StringTable.Text138(), StringTable.Text233() },
                        { StringTable.Text140(), StringTable.Text234() },
                        { StringTable.Text142(), StringTable.Text235() }
                    }
                },
                {
                    StringTable.Text12(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text236() },
                        { StringTable.Text102(), StringTable.Text237() },
                        { StringTable.Text103(), StringTable.Text238() },
                        { StringTable.Text105(), StringTable.Text239() },
                        { StringTable.Text107(), StringTable.Text240() },
                        { StringTable.Text109(), StringTable.Text241() },
                        { StringTable.Text111(), StringTable.Text242() },
                        { StringTable.Text113(), StringTable.Text243() },
                        { StringTable.Text115(), StringTable.Text244() },
                        { StringTable.Text117(), StringTable.Text245() },
                        { StringTable.Text119(), StringTable.Text246() },
                        { StringTable.Text121(), StringTable.Text247() },
                        { StringTable.Text123(), StringTable.Text241() },
                        { StringTable.Text124(), StringTable.Text248() },
                        { StringTable.Text125(), StringTable.Text241() },
                        { StringTable.Text126(), StringTable.Text249() },
                        { StringTable.Text127(), StringTable.Text241() },
                        { StringTable.Text128(), StringTable.Text250() },
                        { StringTable.Text129(), StringTable.Text251() },
                        { StringTable.Text131(), StringTable.Text252() },
                        { StringTable.Text133(), StringTable.Text253() },
                        { StringTable.Text135(), StringTable.Text231() },
                        { StringTable.Text136(), StringTable.Text254() },
                        { StringTable.Text138(), StringTable.Text255() },
                        { StringTable.Text140(), StringTable.Text256() },
                        { StringTable.Text142(), StringTable.Text257() }
                    }
                },
                {
                    StringTable.Text14(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text258() },
                        { StringTable.Text102(), StringTable.Text259() },
                        { StringTable.Text103(), StringTable.Text260() },
                        { StringTable.Text105(), StringTable.Text261() },
                        { StringTable.Text107(), StringTable.Text262() },
                        { StringTable.Text109(), StringTable.Text263() },
                        { StringTable.Text111(), StringTable.Text264() },
                        { StringTable.Text113(), StringTable.Text265() },
                        { StringTable.Text115(), StringTable.Text266() },
                        { StringTable.Text117(), StringTable.Text267() },
                        { StringTable.Text119(), StringTable.Text268() },
                        { StringTable.Text121(), StringTable.Text269() },
                        { StringTable.Text123(), StringTable.Text263() },
                        { StringTable.Text124(), StringTable.Text270() },
                        { StringTable.Text125(), StringTable.Text263() },
                        { StringTable.Text126(), StringTable.Text271() },
                        { StringTable.Text127(), StringTable.Text263() },
                        { StringTable.Text128(), StringTable.Text272() },
                        { StringTable.Text129(), StringTable.Text273() },
                        { StringTable.Text131(), StringTable.Text274() },
                        { StringTable.Text133(), StringTable.Text275() },
                        { StringTable.Text135(), StringTable.Text276() },
                        { StringTable.Text136(), StringTable.Text277() },
                        { StringTable.Text138(), StringTable.Text278() },
                        { StringTable.Text140(), StringTable.Text279() },
                        { StringTable.Text142(), StringTable.Text280() }
                    }
                },
                {
                    StringTable.Text17(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text281() },
                        { StringTable.Text102(), StringTable.Text282() },
                        { StringTable.Text103(), StringTable.Text283() },
                        { StringTable.Text105(), StringTable.Text284() },
                        { StringTable.Text107(), StringTable.Text285() },
                        { StringTable.Text109(), StringTable.Text286() },
                        { StringTable.Text111(), StringTable.Text287() },
                        { StringTable.Text113(), StringTable.Text288() },
                        { StringTable.Text115(), StringTable.Text289() },
                        { StringTable.Text117(), StringTable.Text290() },
                        { StringTable.Text119(), StringTable.Text291() },
                        { StringTable.Text121(), StringTable.Text292() },
                        { StringTable.Text123(), StringTable.Text286() },
                        { StringTable.Text124(), StringTable.Text293() },
                        { StringTable.Text125(), StringTable.Text286() },
                        { StringTable.Text126(), StringTable.Text126() },
                        { StringTable.Text127(), StringTable.Text286() },
                        { StringTable.Text128(), StringTable.Text294() },
                        { StringTable.Text129(), StringTable.Text295() },
                        { StringTable.Text131(), StringTable.Text296() },
                        { StringTable.Text133(), StringTable.Text297() },
                        { StringTable.Text135(), StringTable.Text298() },
                        { StringTable.Text136(), StringTable.Text299() },
                        { StringTable.Text138(), StringTable.Text300() },
                        { StringTable.Text140(), StringTable.Text301() },
                        { StringTable.Text142(), StringTable.Text302() }
                    }
                },
                {
                    StringTable.Text19(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text281() },
                        { StringTable.Text102(), StringTable.Text282() },
                        { StringTable.Text103(), StringTable.Text283() },
                        { StringTable.Text105(), StringTable.Text284() },
                        { StringTable.Text107(), StringTable.Text285() },
                        { StringTable.Text109(), StringTable.Text286() },
                        { StringTable.Text111(), StringTable.Text287() },
                        { StringTable.Text113(), StringTable.Text288() },
                        { StringTable.Text115(), StringTable.Text289() },
                        { StringTable.Text117(), StringTable.Text290() },
                        { StringTable.Text119(), StringTable.Text291() },
                        { StringTable.Text121(), StringTable.Text292() },
                        { StringTable.Text123(), StringTable.Text286() },
                        { StringTable.Text124(), StringTable.Text293() },
                        { StringTable.Text125(), StringTable.Text286() },
                        { StringTable.Text126(), StringTable.Text126() },
                        { StringTable.Text127(), StringTable.Text286() },
                        { StringTable.Text128(), StringTable.Text294() },
                        { StringTable.Text129(), StringTable.Text295() },
                        { StringTable.Text131(), StringTable.Text296() },
                        { StringTable.Text133(), StringTable.Text297() },
                        { StringTable.Text135(), StringTable.Text298() },
                        { StringTable.Text136(), StringTable.Text299() },
                        { StringTable.Text138(), StringTable.Text300() },
                        { StringTable.Text140(), StringTable.Text301() },
                        { StringTable.Text142(), StringTable.Text302() }
                    }
                },
                {
                    StringTable.Text21(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text281() },
                        { StringTable.Text102(), StringTable.Text282() },
                        { StringTable.Text103(), StringTable.Text283() },
                        { StringTable.Text105(), StringTable.Text284() },
                        { StringTable.Text107(), StringTable.Text285() },
                        { StringTable.Text109(), StringTable.Text286() },
                        { StringTable.Text111(), StringTable.Text287() },
                        { StringTable.Text113(), StringTable.Text288() },
                        { StringTable.Text115(), StringTable.Text289() },
                        { StringTable.Text117(), StringTable.Text290() },
                        { StringTable.Text119(), StringTable.Text291() },
                        { StringTable.Text121(), StringTable.Text292() },
                        { StringTable.Text123(), StringTable.Text286() },
                        { StringTable.Text124(), StringTable.Text293() },
                        { StringTable.Text125(), StringTable.Text286() },
                        { StringTable.Text126(), StringTable.Text126() },
                        { StringTable.Text127(), StringTable.Text286() },
                        { StringTable.Text128(), StringTable.Text294() },
                        { StringTable.Text129(), StringTable.Text295() },
                        { StringTable.Text131(), StringTable.Text296() },
                        { StringTable.Text133(), StringTable.Text297() },
                        { StringTable.Text135(), StringTable.Text298() },
                        { StringTable.Text136(), StringTable.Text299() },
                        { StringTable.Text138(), StringTable.Text300() },
                        { StringTable.Text140(), StringTable.Text301() },
                        { StringTable.Text142(), StringTable.Text302() }
                    }
                },
                {
                    StringTable.Text23(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text281() },
                        { StringTable.Text102(), StringTable.Text282() },
                        { StringTable.Text103(), StringTable.Text283() },
                        { StringTable.Text105(), StringTable.Text284() },
                        { StringTable.Text107(), StringTable.Text285() },
                        { StringTable.Text109(), StringTable.Text286() },
                        { StringTable.Text111(), StringTable.Text287() },
                        { StringTable.Text113(), StringTable.Text288() },
                        { StringTable.Text115(), StringTable.Text289() },
                        { StringTable.Text117(), StringTable.Text290() },
                        { StringTable.Text119(), StringTable.Text291() },
                        { StringTable.Text121(), StringTable.Text292() },
                        { StringTable.Text123(), StringTable.Text286() },
                        { StringTable.Text124(), StringTable.Text293() },
                        { StringTable.Text125(), StringTable.Text286() },
                        { StringTable.Text126(), StringTable.Text126() },
                        { StringTable.Text127(), StringTable.Text286() },
                        { StringTable.Text128(), StringTable.Text294() },
                        { StringTable.Text129(), StringTable.Text295() },
                        { StringTable.Text131(), StringTable.Text296() },
                        { StringTable.Text133(), StringTable.Text297() },
                        { StringTable.Text135(), StringTable.Text298() },
                        { StringTable.Text136(), StringTable.Text299() },
                        { StringTable.Text138(), StringTable.Text300() },
                        { StringTable.Text140(), StringTable.Text301() },
                        { StringTable.Text142(), StringTable.Text302() }
                    }
                },
                {
                    StringTable.Text25(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text303() },
                        { StringTable.Text102(), StringTable.Text304() },
                        { StringTable.Text103(), StringTable.Text305() },
                        { StringTable.Text105(), StringTable.Text306() },
                        { StringTable.Text107(), StringTable.Text307() },
                        { StringTable.Text109(), StringTable.Text308() },
                        { StringTable.Text111(), StringTable.Text309() },
                        { StringTable.Text113(), StringTable.Text310() },
                        { StringTable.Text115(), StringTable.Text311() },
                        { StringTable.Text117(), StringTable.Text312() },
                        { StringTable.Text119(), StringTable.Text313() },
                        { StringTable.Text121(), StringTable.Text314() },
                        { StringTable.Text123(), StringTable.Text308() },
                        { StringTable.Text124(), StringTable.Text315() },
                        { StringTable.Text125(), StringTable.Text308() },
                        { StringTable.Text126(), StringTable.Text316() },
                        { StringTable.Text127(), StringTable.Text308() },
                        { StringTable.Text128(), StringTable.Text317() },
                        { StringTable.Text129(), StringTable.Text318() },
                        { StringTable.Text131(), StringTable.Text319() },
                        { StringTable.Text133(), StringTable.Text320() },
                        { StringTable.Text135(), StringTable.Text321() },
                        { StringTable.Text136(), StringTable.Text322() },
                        { StringTable.Text138(), StringTable.Text323() },
                        { StringTable.Text140(), StringTable.Text324() },
                        { StringTable.Text142(), StringTable.Text325() }
                    }
                },
                {
                    StringTable.Text27(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text326() },
                        { StringTable.Text102(), StringTable.Text327() },
                        { StringTable.Text103(), StringTable.Text328() },
                        { StringTable.Text105(), StringTable.Text329() },
                        { StringTable.Text107(), StringTable.Text330() },
                        { StringTable.Text109(), StringTable.Text331() },
                        { StringTable.Text111(), StringTable.Text332() },
                        { StringTable.Text113(), StringTable.Text333() },
                        { StringTable.Text115(), StringTable.Text334() },
                        { StringTable.Text117(), StringTable.Text335() },
                        { StringTable.Text119(), StringTable.Text336() },
                        { StringTable.Text121(), StringTable.Text337() },
                        { StringTable.Text123(), StringTable.Text331() },
                        { StringTable.Text124(), StringTable.Text338() },
                        { StringTable.Text125(), StringTable.Text331() },
                        { StringTable.Text126(), StringTable.Text316() },
                        { StringTable.Text127(), StringTable.Text331() },
                        { StringTable.Text128(), StringTable.Text339() },
                        { StringTable.Text129(), StringTable.Text340() },
                        { StringTable.Text131(), StringTable.Text341() },
                        { StringTable.Text133(), StringTable.Text342() },
                        { StringTable.Text135(), StringTable.Text343() },
                        { StringTable.Text136(), StringTable.Text344() },
                        { StringTable.Text138(), StringTable.Text345() },
                        { StringTable.Text140(), StringTable.Text346() },
                        { StringTable.Text142(), StringTable.Text347() }
                    }
                },
                {
                    StringTable.Text29(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text348() },
                        { StringTable.Text102(), StringTable.Text349() },
                        { StringTable.Text103(), StringTable.Text350() },
                        { StringTable.Text105(), StringTable.Text351() },
                        { StringTable.Text107(), StringTable.Text352() },
                        { StringTable.Text109(), StringTable.Text353() },
                        { StringTable.Text111(), StringTable.Text354() },
                        { StringTable.Text113(), StringTable.Text355() },
                        { StringTable.Text115(), StringTable.Text356() },
                        { StringTable.Text117(), StringTable.Text357() },
                        { StringTable.Text119(), StringTable.Text358() },
                        { StringTable.Text121(), StringTable.Text359() },
                        { StringTable.Text123(), StringTable.Text353() },
                        { StringTable.Text124(), StringTable.Text360() },
                        { StringTable.Text125(), StringTable.Text353() },
                        { StringTable.Text126(), StringTable.Text361() },
                        { StringTable.Text127(), StringTable.Text353() },
                        { StringTable.Text128(), StringTable.Text362() },
                        { StringTable.Text129(), StringTable.Text363() },
                        { StringTable.Text131(), StringTable.Text364() },
                        { StringTable.Text133(), StringTable.Text365() },
                        { StringTable.Text135(), StringTable.Text366() },
                        { StringTable.Text136(), StringTable.Text367() },
                        { StringTable.Text138(), StringTable.Text368() },
                        { StringTable.Text140(), StringTable.Text369() },
                        { StringTable.Text142(), StringTable.Text370() }
                    }
                },
                {
                    StringTable.Text31(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text371() },
                        { StringTable.Text102(), StringTable.Text372() },
                        { StringTable.Text103(), StringTable.Text373() },
                        { StringTable.Text105(), StringTable.Text374() },
                        { StringTable.Text107(), StringTable.Text375() },
                        { StringTable.Text109(), StringTable.Text376() },
                        { StringTable.Text111(), StringTable.Text377() },
                        { StringTable.Text113(), StringTable.Text378() },
                        { StringTable.Text115(), StringTable.Text379() },
                        { StringTable.Text117(), StringTable.Text380() },
                        { StringTable.Text119(), StringTable.Text381() },
                        { StringTable.Text121(), StringTable.Text382() },
                        { StringTable.Text123(), StringTable.Text376() },
                        { StringTable.Text124(), StringTable.Text383() },
                        { StringTable.Text125(), StringTable.Text376() },
                        { StringTable.Text126(), StringTable.Text384() },
                        { StringTable.Text127(), StringTable.Text376() },
                        { StringTable.Text128(), StringTable.Text385() },
                        { StringTable.Text129(), StringTable.Text386() },
                        { StringTable.Text131(), StringTable.Text387() },
                        { StringTable.Text133(), StringTable.LoadString388() },
                        { StringTable.Text135(), StringTable.LoadString389() },
                        { StringTable.Text136(), StringTable.LoadString390() },
                        { StringTable.Text138(), StringTable.LoadString391() },
                        { StringTable.Text140(), StringTable.LoadString392() },
                        { StringTable.Text142(), StringTable.LoadString393() }
                    }
                },
                {
                    StringTable.Text33(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString394() },
                        { StringTable.Text102(), StringTable.LoadString395() },
                        { StringTable.Text103(), StringTable.LoadString396() },
                        { StringTable.Text105(), StringTable.LoadString397() },
                        { StringTable.Text107(), StringTable.LoadString398() },
                        { StringTable.Text109(), StringTable.LoadString399() },
                        { StringTable.Text111(), StringTable.LoadString400() },
                        { StringTable.Text113(), StringTable.LoadString401() },
                        { StringTable.Text115(), StringTable.LoadString402() },
                        { StringTable.Text117(), StringTable.LoadString403() },
                        { StringTable.Text119(), StringTable.LoadString404() },
                        { StringTable.Text121(), StringTable.LoadString405() },
                        { StringTable.Text123(), StringTable.LoadString399() },
                        { StringTable.Text124(), StringTable.LoadString406() },
                        { StringTable.Text125(), StringTable.LoadString399() },
                        { StringTable.Text126(), StringTable.Text203() },
                        { StringTable.Text127(), StringTable.LoadString399() },
                        { StringTable.Text128(), StringTable.LoadString407() },
                        { StringTable.Text129(), StringTable.LoadString408() },
                        { StringTable.Text131(), StringTable.LoadString409() },
                        { StringTable.Text133(), StringTable.LoadString410() },
                        { StringTable.Text135(), StringTable.LoadString411() },
                        { StringTable.Text136(), StringTable.LoadString412() },
                        { StringTable.Text138(), StringTable.LoadString413() },
                        { StringTable.Text140(), StringTable.LoadString414() },
                        { StringTable.Text142(), StringTable.LoadString415() }
                    }
                },
                {
                    StringTable.Text35(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString416() },
                        { StringTable.Text102(), StringTable.LoadString417() },
                        { StringTable.Text103(), StringTable.LoadString418() },
                        { StringTable.Text105(), StringTable.LoadString419() },
                        { StringTable.Text107(), StringTable.LoadString420() },
                        { StringTable.Text109(), StringTable.LoadString421() },
                        { StringTable.Text111(), StringTable.LoadString422() },
                        { StringTable.Text113(), StringTable.LoadString423() },
                        { StringTable.Text115(), StringTable.LoadString424() },
                        { StringTable.Text117(), StringTable.LoadString425() },
                        { StringTable.Text119(), StringTable.LoadString426() },
                        { StringTable.Text121(), StringTable.LoadString427() },
                        { StringTable.Text123(), StringTable.LoadString421() },
                        { StringTable.Text124(), StringTable.LoadString428() },
                        { StringTable.Text125(), StringTable.LoadString421() },
                        { StringTable.Text126(), StringTable.LoadString429() },
                        { StringTable.Text127(), StringTable.LoadString421() },
                        { StringTable.Text128(), StringTable.LoadString430() },
                        { StringTable.Text129(), StringTable.LoadString431() },
                        { StringTable.Text131(), StringTable.LoadString432() },
                        { StringTable.Text133(), StringTable.LoadString433() },
                        { StringTable.Text135(), StringTable.LoadString434() },
                        { StringTable.Text136(), StringTable.LoadString435() },
                        { StringTable.Text138(), StringTable.LoadString436() },
                        { StringTable.Text140(), StringTable.LoadString437() },
                        { StringTable.Text142(), StringTable.LoadString438() }
                    }
                },
                {
                    StringTable.Text37(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString439() },
                        { StringTable.Text102(), StringTable.LoadString440() },
                        { StringTable.Text103(), StringTable.LoadString441() },
                        { StringTable.Text105(), StringTable.LoadString442() },
                        { StringTable.Text107(), StringTable.LoadString443() },
                        { StringTable.Text109(), StringTable.LoadString444() },
                        { StringTable.Text111(), StringTable.LoadString445() },
                        { StringTable.Text113(), StringTable.LoadString446() },
                        { StringTable.Text115(), StringTable.LoadString447() },
                        { StringTable.Text117(), StringTable.LoadString448() },
                        { StringTable.Text119(), StringTable.LoadString449() },
                        { StringTable.Text121(), StringTable.LoadString450() },
                        { StringTable.Text123(), StringTable.LoadString444() },
                        { StringTable.Text124(), StringTable.LoadString451() },
                        { StringTable.Text125(), StringTable.LoadString444() },
                        { StringTable.Text126(), StringTable.LoadString452() },
                        { StringTable.Text127(), StringTable.LoadString444() },
                        { StringTable.Text128(), StringTable.LoadString453() },
                        { StringTable.Text129(), StringTable.LoadString454() },
                        { StringTable.Text131(), StringTable.LoadString455() },
                        { StringTable.Text133(), StringTable.LoadString456() },
                        { StringTable.Text135(), StringTable.LoadString457() },
                        { StringTable.Text136(), StringTable.LoadString458() },
                        { StringTable.Text138(), StringTable.LoadString459() },
                        { StringTable.Text140(), StringTable.LoadString460() },
                        { StringTable.Text142(), StringTable.LoadString461() }
                    }
                },
                {
                    StringTable.Text39(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString462() },
                        { StringTable.Text102(), StringTable.LoadString463() },
                        { StringTable.Text103(), StringTable.LoadString464() },
                        { StringTable.Text105(), StringTable.LoadString465() },
                        { StringTable.Text107(), StringTable.LoadString466() },
                        { StringTable.Text109(), StringTable.LoadString467() },
                        { StringTable.Text111(), StringTable.LoadString468() },
                        { StringTable.Text113(), StringTable.LoadString469() },
                        { StringTable.Text115(), StringTable.LoadString470() },
                        { StringTable.Text117(), StringTable.LoadString471() },
                        { StringTable.Text119(), StringTable.LoadString472() },
                        { StringTable.Text121(), StringTable.LoadString473() },
                        { StringTable.Text123(), StringTable.LoadString467() },
                        { StringTable.Text124(), StringTable.LoadString474() },
                        { StringTable.Text125(), StringTable.LoadString467() },
                        { StringTable.Text126(), StringTable.Text126() },
                        { StringTable.Text127(), StringTable.LoadString467() },
                        { StringTable.Text128(), StringTable.LoadString475() },
                        { StringTable.Text129(), StringTable.LoadString476() },
                        { StringTable.Text131(), StringTable.LoadString477() },
                        { StringTable.Text133(), StringTable.LoadString478() },
                        { StringTable.Text135(), StringTable.LoadString479() },
                        { StringTable.Text136(), StringTable.LoadString480() },
                        { StringTable.Text138(), StringTable.LoadString481() },
                        { StringTable.Text140(), StringTable.LoadString482() },
                        { StringTable.Text142(), StringTable.LoadString483() }
                    }
                },
                {
                    StringTable.Text41(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString484() },
                        { StringTable.Text102(), StringTable.LoadString485() },
                        { StringTable.Text103(), StringTable.LoadString486() },
                        { StringTable.Text105(), StringTable.LoadString487() },
                        { StringTable.Text107(), StringTable.LoadString488() },
                        { StringTable.Text109(), StringTable.LoadString489() },
                        { StringTable.Text111(), StringTable.LoadString490() },
                        { StringTable.Text113(), StringTable.LoadString491() },
                        { StringTable.Text115(), StringTable.LoadString492() },
                        { StringTable.Text117(), StringTable.LoadString493() },
                        { StringTable.Text119(), StringTable.LoadString494() },
                        { StringTable.Text121(), StringTable.LoadString495() },
                        { StringTable.Text123(), StringTable.LoadString489() },
                        { StringTable.Text124(), StringTable.LoadString496() },
                        { StringTable.Text125(), StringTable.LoadString489() },
                        { StringTable.Text126(), StringTable.LoadString497() },
                        { StringTable.Text127(), StringTable.LoadString489() },
                        { StringTable.Text128(), StringTable.LoadString498() },
                        { StringTable.Text129(), StringTable.LoadString499() },
                        { StringTable.Text131(), StringTable.LoadString500() },
                        { StringTable.Text133(), StringTable.LoadString501() },
                        { StringTable.Text135(), StringTable.LoadString502() },
                        { StringTable.Text136(), StringTable.LoadString503() },
                        { StringTable.Text138(), StringTable.LoadString504() },
                        { StringTable.Text140(), StringTable.LoadString505() },
                        { StringTable.Text142(), StringTable.LoadString506() }
                    }
                },
                {
                    StringTable.Text43(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString507() },
                        { StringTable.Text102(), StringTable.LoadString508() },
                        { StringTable.Text103(), StringTable.LoadString509() },
                        { StringTable.Text105(), StringTable.LoadString510() },
                        { StringTable.Text107(), StringTable.LoadString511() },
                        { StringTable.Text109(), StringTable.LoadString512() },
                        { StringTable.Text111(), StringTable.LoadString513() },
                        { StringTable.Text113(), StringTable.LoadString514() },
                        { StringTable.Text115(), StringTable.LoadString515() },
                        { StringTable.Text117(), StringTable.LoadString516() },
                        { StringTable.Text119(), StringTable.LoadString517() },
                        { StringTable.Text121(), StringTable.LoadString518() },
                        { StringTable.Text123(), StringTable.LoadString512() },
                        { StringTable.Text124(), StringTable.LoadString519() },
                        { StringTable.Text125(), StringTable.LoadString512() },
                        { StringTable.Text126(), StringTable.LoadString520() },
                        { StringTable.Text127(), StringTable.LoadString512() },
                        { StringTable.Text128(), StringTable.LoadString521() },
                        { StringTable.Text129(), StringTable.LoadString522() },
                        { StringTable.Text131(), StringTable.LoadString523() },
                        { StringTable.Text133(), StringTable.LoadString524() },
                        { StringTable.Text135(), StringTable.LoadString525() },
                        { StringTable.Text136(), StringTable.LoadString526() },
                        { StringTable.Text138(), StringTable.LoadString527() },
                        { StringTable.Text140(), StringTable.LoadString528() },
                        { StringTable.Text142(), StringTable.LoadString529() }
                    }
                },
                {
                    StringTable.Text45(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString530() },
                        { StringTable.Text102(), StringTable.LoadString531() },
                        { StringTable.Text103(), StringTable.LoadString532() },
                        { StringTable.Text105(), StringTable.LoadString533() },
                        { StringTable.Text107(), StringTable.LoadString534() },
                        { StringTable.Text109(), StringTable.LoadString535() },
                        { StringTable.Text111(), StringTable.LoadString536() },
                        { StringTable.Text113(), StringTable.LoadString537() },
                        { StringTable.Text115(), StringTable.LoadString538() },
                        { StringTable.Text117(), StringTable.LoadString539() },
                        { StringTable.Text119(), StringTable.LoadString540() },
                        { StringTable.Text121(), StringTable.LoadString541() },
                        { StringTable.Text123(), StringTable.LoadString535() },
                        { StringTable.Text124(), StringTable.LoadString542() },
                        { StringTable.Text125(), StringTable.LoadString535() },
                        { StringTable.Text126(), StringTable.Text203() },
                        { StringTable.Text127(), StringTable.LoadString535() },
                        { StringTable.Text128(), StringTable.LoadString543() },
                        { StringTable.Text129(), StringTable.LoadString544() },
                        { StringTable.Text131(), StringTable.LoadString545() },
                        { StringTable.Text133(), StringTable.LoadString546() },
                        { StringTable.Text135(), StringTable.LoadString547() },
                        { StringTable.Text136(), StringTable.LoadString548() },
                        { StringTable.Text138(), StringTable.LoadString549() },
                        { StringTable.Text140(), StringTable.LoadString550() },
                        { StringTable.Text142(), StringTable.LoadString551() }
                    }
                },
                {
                    StringTable.Text47(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString552() },
                        { StringTable.Text102(), StringTable.LoadString553() },
                        { StringTable.Text103(), StringTable.LoadString554() },
                        { StringTable.Text105(), StringTable.LoadString555() },
                        { StringTable.Text107(), StringTable.LoadString556() },
                        { StringTable.Text109(), StringTable.LoadString557() },
                        { StringTable.Text111(), StringTable.LoadString558() },
                        { StringTable.Text113(), StringTable.LoadString559() },
                        { StringTable.Text115(), StringTable.LoadString560() },
                        { StringTable.Text117(), StringTable.LoadString561() },
                        { StringTable.Text119(), StringTable.LoadString562() },
                        { StringTable.Text121(), StringTable.LoadString563() },
                        { StringTable.Text123(), StringTable.LoadString557() },
                        { StringTable.Text124(), StringTable.LoadString564() },
                        { StringTable.Text125(), StringTable.LoadString557() },
                        { StringTable.Text126(), StringTable.LoadString565() },
                        { StringTable.Text127(), StringTable.LoadString557() },
                        { StringTable.Text128(), StringTable.LoadString566() },
                        { StringTable.Text129(), StringTable.LoadString567() },
                        { StringTable.Text131(), StringTable.LoadString568() },
                        { StringTable.Text133(), StringTable.LoadString569() },
                        { StringTable.Text135(), StringTable.LoadString570() },
                        { StringTable.Text136(), StringTable.LoadString571() },
                        { StringTable.Text138(), StringTable.LoadString572() },
                        { StringTable.Text140(), StringTable.LoadString573() },
                        { StringTable.Text142(), StringTable.LoadString574() }
                    }
                },
                {
                    StringTable.Text49(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString575() },
                        { StringTable.Text102(), StringTable.LoadString576() },
                        { StringTable.Text103(), StringTable.LoadString577() },
                        { StringTable.Text105(), StringTable.LoadString578() },
                        { StringTable.Text107(), StringTable.LoadString579() },
                        { StringTable.Text109(), StringTable.LoadString580() },
                        { StringTable.Text111(), StringTable.LoadString581() },
                        { StringTable.Text113(), StringTable.LoadString582() },
                        { StringTable.Text115(), StringTable.LoadString583() },
                        { StringTable.Text117(), StringTable.LoadString584() },
                        { StringTable.Text119(), StringTable.LoadString585() },
                        { StringTable.Text121(), StringTable.LoadString586() },
                        { StringTable.Text123(), StringTable.LoadString580() },
                        { StringTable.Text124(), StringTable.Text248() },
                        { StringTable.Text125(), StringTable.LoadString580() },
                        { StringTable.Text126(), StringTable.LoadString587() },
                        { StringTable.Text127(), StringTable.LoadString580() },
                        { StringTable.Text128(), StringTable.Text250() },
                        { StringTable.Text129(), StringTable.LoadString588() },
                        { StringTable.Text131(), StringTable.LoadString589() },
                        { StringTable.Text133(), StringTable.LoadString590() },
                        { StringTable.Text135(), StringTable.Text231() },
                        { StringTable.Text136(), StringTable.LoadString591() },
                        { StringTable.Text138(), StringTable.LoadString592() },
                        { StringTable.Text140(), StringTable.LoadString593() },
                        { StringTable.Text142(), StringTable.LoadString594() }
                    }
                },
                {
                    StringTable.Text51(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString595() },
                        { StringTable.Text102(), StringTable.LoadString596() },
                        { StringTable.Text103(), StringTable.LoadString597() },
                        { StringTable.Text105(), StringTable.LoadString598() },
                        { StringTable.Text107(), StringTable.LoadString599() },
                        { StringTable.Text109(), StringTable.LoadString600() },
                        { StringTable.Text111(), StringTable.LoadString601() },
                        { StringTable.Text113(), StringTable.LoadString602() },
                        { StringTable.Text115(), StringTable.LoadString603() },
                        { StringTable.Text117(), StringTable.LoadString604() },
                        { StringTable.Text119(), StringTable.LoadString605() },
                        { StringTable.Text121(), StringTable.LoadString606() },
                        { StringTable.Text123(), StringTable.LoadString600() },
                        { StringTable.Text124(), StringTable.Text225() },
                        { StringTable.Text125(), StringTable.LoadString600() },
                        { StringTable.Text126(), StringTable.LoadString607() },
                        { StringTable.Text127(), StringTable.LoadString600() },
                        { StringTable.Text128(), StringTable.LoadString608() },
                        { StringTable.Text129(), StringTable.LoadString609() },
                        { StringTable.Text131(), StringTable.LoadString610() },
                        { StringTable.Text133(), StringTable.LoadString611() },
                        { StringTable.Text135(), StringTable.Text231() },
                        { StringTable.Text136(), StringTable.LoadString612() },
                        { StringTable.Text138(), StringTable.LoadString613() },
                        { StringTable.Text140(), StringTable.LoadString614() },
                        { StringTable.Text142(), StringTable.LoadString615() }
                    }
                },
                {
                    StringTable.Text55(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString616() },
                        { StringTable.Text102(), StringTable.LoadString617() },
                        { StringTable.Text103(), StringTable.LoadString618() },
                        { StringTable.Text105(), StringTable.LoadString619() },
                        { StringTable.Text107(), StringTable.LoadString620() },
                        { StringTable.Text109(), StringTable.LoadString621() },
                        { StringTable.Text111(), StringTable.LoadString622() },
                        { StringTable.Text113(), StringTable.LoadString623() },
                        { StringTable.Text115(), StringTable.LoadString624() },
                        { StringTable.Text117(), StringTable.LoadString625() },
                        { StringTable.Text119(), StringTable.LoadString623() },
                        { StringTable.Text121(), StringTable.LoadString626() },
                        { StringTable.Text123(), StringTable.LoadString621() },
                        { StringTable.Text124(), StringTable.LoadString627() },
                        { StringTable.Text125(), StringTable.LoadString621() },
                        { StringTable.Text126(), StringTable.LoadString628() },
                        { StringTable.Text127(), StringTable.LoadString621() },
                        { StringTable.Text128(), StringTable.LoadString629() },
                        { StringTable.Text129(), StringTable.LoadString630() },
                        { StringTable.Text131(), StringTable.LoadString631() },
                        { StringTable.Text133(), StringTable.LoadString632() },
                        { StringTable.Text135(), StringTable.LoadString633() },
                        { StringTable.Text136(), StringTable.LoadString634() },
                        { StringTable.Text138(), StringTable.LoadString635() },
                        { StringTable.Text140(), StringTable.LoadString636() },
                        { StringTable.Text142(), StringTable.LoadString637() }
                    }
                },
                {
                    StringTable.Text57(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text281() },
                        { StringTable.Text102(), StringTable.LoadString638() },
                        { StringTable.Text103(), StringTable.LoadString639() },
                        { StringTable.Text105(), StringTable.LoadString640() },
                        { StringTable.Text107(), StringTable.LoadString641() },
                        { StringTable.Text109(), StringTable.LoadString642() },
                        { StringTable.Text111(), StringTable.LoadString643() },
                        { StringTable.Text113(), StringTable.LoadString644() },
                        { StringTable.Text115(), StringTable.LoadString645() },
                        { StringTable.Text117(), StringTable.LoadString646() },
                        { StringTable.Text119(), StringTable.LoadString647() },
                        { StringTable.Text121(), StringTable.LoadString648() },
                        { StringTable.Text123(), StringTable.LoadString642() },
                        { StringTable.Text124(), StringTable.LoadString649() },
                        { StringTable.Text125(), StringTable.LoadString642() },
                        { StringTable.Text126(), StringTable.LoadString650() },
                        { StringTable.Text127(), StringTable.LoadString642() },
                        { StringTable.Text128(), StringTable.LoadString651() },
                        { StringTable.Text129(), StringTable.LoadString652() },
                        { StringTable.Text131(), StringTable.LoadString653() },
                        { StringTable.Text133(), StringTable.LoadString654() },
                        { StringTable.Text135(), StringTable.LoadString655() },
                        { StringTable.Text136(), StringTable.LoadString656() },
                        { StringTable.Text138(), StringTable.LoadString657() },
                        { StringTable.Text140(), StringTable.LoadString658() },
                        { StringTable.Text142(), StringTable.LoadString659() }
                    }
                },
                {
                    StringTable.Text59(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.Text281() },
                        { StringTable.Text102(), StringTable.Text282() },
                        { StringTable.Text103(), StringTable.LoadString660() },
                        { StringTable.Text105(), StringTable.LoadString640() },
                        { StringTable.Text107(), StringTable.LoadString661() },
                        { StringTable.Text109(), StringTable.LoadString662() },
                        { StringTable.Text111(), StringTable.LoadString663() },
                        { StringTable.Text113(), StringTable.LoadString664() },
                        { StringTable.Text115(), StringTable.LoadString665() },
                        { StringTable.Text117(), StringTable.LoadString666() },
                        { StringTable.Text119(), StringTable.LoadString667() },
                        { StringTable.Text121(), StringTable.LoadString648() },
                        { StringTable.Text123(), StringTable.LoadString662() },
                        { StringTable.Text124(), StringTable.LoadString649() },
                        { StringTable.Text125(), StringTable.LoadString662() },
                        { StringTable.Text126(), StringTable.LoadString650() },
                        { StringTable.Text127(), StringTable.LoadString662() },
                        { StringTable.Text128(), StringTable.LoadString651() },
                        { StringTable.Text129(), StringTable.LoadString668() },
                        { StringTable.Text131(), StringTable.LoadString669() },
                        { StringTable.Text133(), StringTable.LoadString670() },
                        { StringTable.Text135(), StringTable.LoadString655() },
                        { StringTable.Text136(), StringTable.LoadString671() },
                        { StringTable.Text138(), StringTable.LoadString672() },
                        { StringTable.Text140(), StringTable.LoadString673() },
                        { StringTable.Text142(), StringTable.LoadString674() }
                    }
                },
                {
                    StringTable.Text61(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString675() },
                        { StringTable.Text102(), StringTable.LoadString676() },
                        { StringTable.Text103(), StringTable.LoadString677() },
                        { StringTable.Text105(), StringTable.LoadString678() },
                        { StringTable.Text107(), StringTable.LoadString679() },
                        { StringTable.Text109(), StringTable.LoadString680() },
                        { StringTable.Text111(), StringTable.LoadString681() },
                        { StringTable.Text113(), StringTable.LoadString682() },
                        { StringTable.Text115(), StringTable.LoadString683() },
                        { StringTable.Text117(), StringTable.LoadString684() },
                        { StringTable.Text119(), StringTable.LoadString685() },
                        { StringTable.Text121(), StringTable.LoadString686() },
                        { StringTable.Text123(), StringTable.LoadString680() },
                        { StringTable.Text124(), StringTable.LoadString687() },
                        { StringTable.Text125(), StringTable.LoadString680() },
                        { StringTable.Text126(), StringTable.LoadString688() },
                        { StringTable.Text127(), StringTable.LoadString680() },
                        { StringTable.Text128(), StringTable.LoadString689() },
                        { StringTable.Text129(), StringTable.LoadString690() },
                        { StringTable.Text131(), StringTable.LoadString691() },
                        { StringTable.Text133(), StringTable.LoadString692() },
                        { StringTable.Text135(), StringTable.LoadString411() },
                        { StringTable.Text136(), StringTable.LoadString693() },
                        { StringTable.Text138(), StringTable.LoadString694() },
                        { StringTable.Text140(), StringTable.LoadString695() },
                        { StringTable.Text142(), StringTable.LoadString696() }
                    }
                },
                {
                    StringTable.Text63(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString697() },
                        { StringTable.Text102(), StringTable.LoadString698() },
                        { StringTable.Text103(), StringTable.LoadString699() },
                        { StringTable.Text105(), StringTable.LoadString700() },
                        { StringTable.Text107(), StringTable.LoadString701() },
                        { StringTable.Text109(), StringTable.LoadString702() },
                        { StringTable.Text111(), StringTable.LoadString703() },
                        { StringTable.Text113(), StringTable.LoadString704() },
                        { StringTable.Text115(), StringTable.LoadString705() },
                        { StringTable.Text117(), StringTable.LoadString706() },
                        { StringTable.Text119(), StringTable.LoadString707() },
                        { StringTable.Text121(), StringTable.LoadString708() },
                        { StringTable.Text123(), StringTable.LoadString702() },
                        { StringTable.Text124(), StringTable.LoadString709() },
                        { StringTable.Text125(), StringTable.LoadString702() },
                        { StringTable.Text126(), StringTable.LoadString710() },
                        { StringTable.Text127(), StringTable.LoadString702() },
                        { StringTable.Text128(), StringTable.LoadString711() },
                        { StringTable.Text129(), StringTable.LoadString712() },
                        { StringTable.Text131(), StringTable.LoadString713() },
                        { StringTable.Text133(), StringTable.LoadString714() },
                        { StringTable.Text135(), StringTable.Text185() },
                        { StringTable.Text136(), StringTable.LoadString715() },
                        { StringTable.Text138(), StringTable.LoadString716() },
                        { StringTable.Text140(), StringTable.LoadString717() },
                        { StringTable.Text142(), StringTable.LoadString718() }
                    }
                },
                {
                    StringTable.Text65(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString719() },
                        { StringTable.Text102(), StringTable.LoadString720() },
                        { StringTable.Text103(), StringTable.LoadString721() },
                        { StringTable.Text105(), StringTable.LoadString722() },
                        { StringTable.Text107(), StringTable.LoadString723() },
                        { StringTable.Text109(), StringTable.LoadString724() },
                        { StringTable.Text111(), StringTable.LoadString725() },
                        { StringTable.Text113(), StringTable.LoadString726() },
                        { StringTable.Text115(), StringTable.LoadString727() },
                        { StringTable.Text117(), StringTable.LoadString728() },
                        { StringTable.Text119(), StringTable.LoadString729() },
                        { StringTable.Text121(), StringTable.LoadString730() },
                        { StringTable.Text123(), StringTable.LoadString724() },
                        { StringTable.Text124(), StringTable.LoadString731() },
                        { StringTable.Text125(), StringTable.LoadString724() },
                        { StringTable.Text126(), StringTable.LoadString628() },
                        { StringTable.Text127(), StringTable.LoadString724() },
                        { StringTable.Text128(), StringTable.LoadString732() },
                        { StringTable.Text129(), StringTable.LoadString733() },
                        { StringTable.Text131(), StringTable.LoadString734() },
                        { StringTable.Text133(), StringTable.LoadString735() },
                        { StringTable.Text135(), StringTable.LoadString736() },
                        { StringTable.Text136(), StringTable.LoadString737() },
                        { StringTable.Text138(), StringTable.LoadString738() },
                        { StringTable.Text140(), StringTable.LoadString739() },
                        { StringTable.Text142(), StringTable.LoadString740() }
                    }
                },
                {
                    StringTable.Text67(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString741() },
                        { StringTable.Text102(), StringTable.LoadString395() },
                        { StringTable.Text103(), StringTable.LoadString742() },
                        { StringTable.Text105(), StringTable.LoadString743() },
                        { StringTable.Text107(), StringTable.LoadString744() },
                        { StringTable.Text109(), StringTable.LoadString745() },
                        { StringTable.Text111(), StringTable.LoadString746() },
                        { StringTable.Text113(), StringTable.LoadString747() },
                        { StringTable.Text115(), StringTable.LoadString748() },
                        { StringTable.Text117(), StringTable.LoadString749() },
                        { StringTable.Text119(), StringTable.LoadString750() },
                        { StringTable.Text121(), StringTable.LoadString751() },
                        { StringTable.Text123(), StringTable.LoadString745() },
                        { StringTable.Text124(), StringTable.LoadString752() },
                        { StringTable.Text125(), StringTable.LoadString745() },
                        { StringTable.Text126(), StringTable.Text203() },
                        { StringTable.Text127(), StringTable.LoadString745() },
                        { StringTable.Text128(), StringTable.LoadString753() },
                        { StringTable.Text129(), StringTable.LoadString754() },
                        { StringTable.Text131(), StringTable.LoadString755() },
                        { StringTable.Text133(), StringTable.LoadString756() },
                        { StringTable.Text135(), StringTable.LoadString411() },
                        { StringTable.Text136(), StringTable.LoadString757() },
                        { StringTable.Text138(), StringTable.LoadString758() },
                        { StringTable.Text140(), StringTable.LoadString759() },
                        { StringTable.Text142(), StringTable.LoadString760() }
                    }
                },
                {
                    StringTable.Text69(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString761() },
                        { StringTable.Text102(), StringTable.LoadString762() },
                        { StringTable.Text103(), StringTable.LoadString763() },
                        { StringTable.Text105(), StringTable.LoadString764() },
                        { StringTable.Text107(), StringTable.LoadString765() },
                        { StringTable.Text109(), StringTable.LoadString766() },
                        { StringTable.Text111(), StringTable.LoadString767() },
                        { StringTable.Text113(), StringTable.LoadString768() },
                        { StringTable.Text115(), StringTable.LoadString769() },
                        { StringTable.Text117(), StringTable.LoadString770() },
                        { StringTable.Text119(), StringTable.LoadString771() },
                        { StringTable.Text121(), StringTable.LoadString405() },
                        { StringTable.Text123(), StringTable.LoadString766() },
                        { StringTable.Text124(), StringTable.LoadString772() },
                        { StringTable.Text125(), StringTable.LoadString766() },
                        { StringTable.Text126(), StringTable.Text203() },
                        { StringTable.Text127(), StringTable.LoadString766() },
                        { StringTable.Text128(), StringTable.GetString773() },
                        { StringTable.Text129(), StringTable.GetString774() },
                        { StringTable.Text131(), StringTable.GetString775() },
                        { StringTable.Text133(), StringTable.GetString776() },
                        { StringTable.Text135(), StringTable.LoadString411() },
                        { StringTable.Text136(), StringTable.GetString777() },
                        { StringTable.Text138(), StringTable.GetString778() },
                        { StringTable.Text140(), StringTable.GetString779() },
                        { StringTable.Text142(), StringTable.GetString780() }
                    }
                },
                {
                    StringTable.Text71(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.LoadString595() },
                        { StringTable.Text102(), StringTable.GetString781() },
                        { StringTable.Text103(), StringTable.GetString782() },
                        { StringTable.Text105(), StringTable.GetString783() },
                        { StringTable.Text107(), StringTable.GetString784() },
                        { StringTable.Text109(), StringTable.GetString785() },
                        { StringTable.Text111(), StringTable.GetString786() },
                        { StringTable.Text113(), StringTable.GetString787() },
                        { StringTable.Text115(), StringTable.GetString788() },
                        { StringTable.Text117(), StringTable.GetString789() },
                        { StringTable.Text119(), StringTable.GetString790() },
                        { StringTable.Text121(), StringTable.GetString791() },
                        { StringTable.Text123(), StringTable.GetString785() },
                        { StringTable.Text124(), StringTable.GetString792() },
                        { StringTable.Text125(), StringTable.GetString785() },
                        { StringTable.Text126(), StringTable.Text226() },
                        { StringTable.Text127(), StringTable.GetString785() },
                        { StringTable.Text128(), StringTable.GetString793() },
                        { StringTable.Text129(), StringTable.GetString794() },
                        { StringTable.Text131(), StringTable.GetString795() },
                        { StringTable.Text133(), StringTable.GetString796() },
                        { StringTable.Text135(), StringTable.Text231() },
                        { StringTable.Text136(), StringTable.GetString797() },
                        { StringTable.Text138(), StringTable.GetString798() },
                        { StringTable.Text140(), StringTable.GetString799() },
                        { StringTable.Text142(), StringTable.GetString800() }
                    }
                },
                {
                    StringTable.Text73(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.GetString801() },
                        { StringTable.Text102(), StringTable.GetString802() },
                        { StringTable.Text103(), StringTable.GetString803() },
                        { StringTable.Text105(), StringTable.GetString804() },
                        { StringTable.Text107(), StringTable.GetString805() },
                        { StringTable.Text109(), StringTable.GetString806() },
                        { StringTable.Text111(), StringTable.GetString807() },
                        { StringTable.Text113(), StringTable.GetString808() },
                        { StringTable.Text115(), StringTable.GetString809() },
                        { StringTable.Text117(), StringTable.GetString810() },
                        { StringTable.Text119(), StringTable.GetString811() },
                        { StringTable.Text121(), StringTable.GetString812() },
                        { StringTable.Text123(), StringTable.GetString806() },
                        { StringTable.Text124(), StringTable.GetString813() },
                        { StringTable.Text125(), StringTable.GetString806() },
                        { StringTable.Text126(), StringTable.GetString814() },
                        { StringTable.Text127(), StringTable.GetString806() },
                        { StringTable.Text128(), StringTable.GetString815() },
                        { StringTable.Text129(), StringTable.GetString816() },
                        { StringTable.Text131(), StringTable.GetString817() },
                        { StringTable.Text133(), StringTable.GetString818() },
                        { StringTable.Text135(), StringTable.GetString819() },
                        { StringTable.Text136(), StringTable.GetString820() },
                        { StringTable.Text138(), StringTable.GetString821() },
                        { StringTable.Text140(), StringTable.GetString822() },
                        { StringTable.Text142(), StringTable.GetString823() }
                    }
                },
                {
                    StringTable.Text75(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.GetString824() },
                        { StringTable.Text102(), StringTable.GetString825() },
                        { StringTable.Text103(), StringTable.GetString826() },
                        { StringTable.Text105(), StringTable.GetString827() },
                        { StringTable.Text107(), StringTable.GetString828() },
                        { StringTable.Text109(), StringTable.GetString829() },
                        { StringTable.Text111(), StringTable.GetString830() },
                        { StringTable.Text113(), StringTable.GetString831() },
                        { StringTable.Text115(), StringTable.GetString832() },
                        { StringTable.Text117(), StringTable.GetString833() },
                        { StringTable.Text119(), StringTable.GetString834() },
                        { StringTable.Text121(), StringTable.GetString835() },
                        { StringTable.Text123(), StringTable.GetString829() },
                        { StringTable.Text124(), StringTable.GetString836() },
                        { StringTable.Text125(), StringTable.GetString829() },
                        { StringTable.Text126(), StringTable.GetString837() },
                        { StringTable.Text127(), StringTable.GetString829() },
                        { StringTable.Text128(), StringTable.GetString838() },
                        { StringTable.Text129(), StringTable.GetString839() },
                        { StringTable.Text131(), StringTable.GetString840() },
                        { StringTable.Text133(), StringTable.GetString841() },
                        { StringTable.Text135(), StringTable.GetString842() },
                        { StringTable.Text136(), StringTable.GetString843() },
                        { StringTable.Text138(), StringTable.GetString844() },
                        { StringTable.Text140(), StringTable.GetString845() },
                        { StringTable.Text142(), StringTable.GetString846() }
                    }
                },
                {
                    StringTable.Text77(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.GetString847() },
                        { StringTable.Text102(), StringTable.GetString848() },
                        { StringTable.Text103(), StringTable.GetString849() },
                        { StringTable.Text105(), StringTable.GetString850() },
                        { StringTable.Text107(), StringTable.GetString851() },
                        { StringTable.Text109(), StringTable.GetString852() },
                        { StringTable.Text111(), StringTable.GetString853() },
                        { StringTable.Text113(), StringTable.GetString854() },
                        { StringTable.Text115(), StringTable.GetString855() },
                        { StringTable.Text117(), StringTable.GetString856() },
                        { StringTable.Text119(), StringTable.GetString857() },
                        { StringTable.Text121(), StringTable.GetString858() },
                        { StringTable.Text123(), StringTable.GetString852() },
                        { StringTable.Text124(), StringTable.GetString859() },
                        { StringTable.Text125(), StringTable.GetString852() },
                        { StringTable.Text126(), StringTable.GetString860() },
                        { StringTable.Text127(), StringTable.GetString852() },
                        { StringTable.Text128(), StringTable.GetString861() },
                        { StringTable.Text129(), StringTable.GetString862() },
                        { StringTable.Text131(), StringTable.GetString863() },
                        { StringTable.Text133(), StringTable.GetString864() },
                        { StringTable.Text135(), StringTable.GetString865() },
                        { StringTable.Text136(), StringTable.GetString866() },
                        { StringTable.Text138(), StringTable.GetString867() },
                        { StringTable.Text140(), StringTable.GetString868() },
                        { StringTable.Text142(), StringTable.GetString869() }
                    }
                },
                {
                    StringTable.Text79(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.GetString870() },
                        { StringTable.Text102(), StringTable.GetString871() },
                        { StringTable.Text103(), StringTable.GetString872() },
                        { StringTable.Text105(), StringTable.GetString873() },
                        { StringTable.Text107(), StringTable.GetString874() },
                        { StringTable.Text109(), StringTable.GetString875() },
                        { StringTable.Text111(), StringTable.GetString876() },
                        { StringTable.Text113(), StringTable.GetString877() },
                        { StringTable.Text115(), StringTable.GetString878() },
                        { StringTable.Text117(), StringTable.GetString879() },
                        { StringTable.Text119(), StringTable.GetString880() },
                        { StringTable.Text121(), StringTable.GetString881() },
                        { StringTable.Text123(), StringTable.GetString875() },
                        { StringTable.Text124(), StringTable.GetString882() },
                        { StringTable.Text125(), StringTable.GetString875() },
                        { StringTable.Text126(), StringTable.GetString883() },
                        { StringTable.Text127(), StringTable.GetString875() },
                        { StringTable.Text128(), StringTable.GetString884() },
                        { StringTable.Text129(), StringTable.GetString885() },
                        { StringTable.Text131(), StringTable.GetString886() },
                        { StringTable.Text133(), StringTable.GetString887() },
                        { StringTable.Text135(), StringTable.GetString888() },
                        { StringTable.Text136(), StringTable.GetString889() },
                        { StringTable.Text138(), StringTable.GetString890() },
                        { StringTable.Text140(), StringTable.GetString891() },
                        { StringTable.Text142(), StringTable.GetString892() }
                    }
                },
                {
                    StringTable.Text85(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.GetString870() },
                        { StringTable.Text102(), StringTable.GetString893() },
                        { StringTable.Text103(), StringTable.GetString894() },
                        { StringTable.Text105(), StringTable.GetString895() },
                        { StringTable.Text107(), StringTable.GetString896() },
                        { StringTable.Text109(), StringTable.GetString897() },
                        { StringTable.Text111(), StringTable.GetString898() },
                        { StringTable.Text113(), StringTable.GetString899() },
                        { StringTable.Text115(), StringTable.GetString900() },
                        { StringTable.Text117(), StringTable.GetString901() },
                        { StringTable.Text119(), StringTable.GetString902() },
                        { StringTable.Text121(), StringTable.GetString881() },
                        { StringTable.Text123(), StringTable.GetString897() },
                        { StringTable.Text124(), StringTable.GetString903() },
                        { StringTable.Text125(), StringTable.GetString897() },
                        { StringTable.Text126(), StringTable.GetString883() },
                        { StringTable.Text127(), StringTable.GetString897() },
                        { StringTable.Text128(), StringTable.GetString904() },
                        { StringTable.Text129(), StringTable.GetString905() },
                        { StringTable.Text131(), StringTable.GetString906() },
                        { StringTable.Text133(), StringTable.GetString907() },
                        { StringTable.Text135(), StringTable.GetString888() },
                        { StringTable.Text136(), StringTable.GetString908() },
                        { StringTable.Text138(), StringTable.GetString909() },
                        { StringTable.Text140(), StringTable.GetString910() },
                        { StringTable.Text142(), StringTable.GetString911() }
                    }
                },
                {
                    StringTable.Text90(), new Dictionary<string, string>
                    {
                        { StringTable.Text101(), StringTable.GetString912() },
                        { StringTable.Text102(), StringTable.GetString913() },
                        { StringTable.Text103(), StringTable.GetString914() },
                        { StringTable.Text105(), StringTable.GetString915() },
                        { StringTable.Text107(), StringTable.GetString916() },
                        { StringTable.Text109(), StringTable.GetString917() },
                        { StringTable.Text111(), StringTable.GetString918() },
                        { StringTable.Text113(), StringTable.GetString919() },
                        { StringTable.Text115(), StringTable.GetString920() },
                        { StringTable.Text117(), StringTable.GetString921() },
                        { StringTable.Text119(), StringTable.GetString922() },
                        { StringTable.Text121(), StringTable.GetString923() },
                        { StringTable.Text123(), StringTable.GetString917() },
                        { StringTable.Text124(), StringTable.GetString924() },
                        { StringTable.Text125(), StringTable.GetString917() },
                        { StringTable.Text126(), StringTable.GetString925() },
                        { StringTable.Text127(), StringTable.GetString917() },
                        { StringTable.Text128(), StringTable.GetString926() },
                        { StringTable.Text129(), StringTable.GetString927() },
                        { StringTable.Text131(), StringTable.GetString928() },
                        { StringTable.Text133(), StringTable.GetString929() },
                        { StringTable.Text135(), StringTable.GetString930() },
                        { StringTable.Text136(), StringTable.GetString931() },
                        { StringTable.Text138(), StringTable.GetString932() },
                        { StringTable.Text140(), StringTable.GetString933() },
                        { StringTable.Text142(), StringTable.GetString934() }
                    }
                }
            };

            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            public LocalizedContent()
            {
                Localize = new DefaultLocalizeContext();
            }

            public string Cancel => content[Localize.Language][StringTable.Text101()];
            public string Center => content[Localize.Language][StringTable.Text102()];
            public string CenterBtnSelection => content[Localize.Language][StringTable.Text103()];
            public string ClickBtnInstruction => content[Localize.Language][StringTable.Text105()];
            public string CursorInstruction => content[Localize.Language][StringTable.Text107()];
            public string Description => content[Localize.Language][StringTable.Text109()];
            public string DoubleClickCenterButton => content[Localize.Language][StringTable.Text111()];
            public string DoubleClickLeftButton => content[Localize.Language][StringTable.Text113()];
            public string InstructionScrollMouseWheel => content[Localize.Language][StringTable.Text115()];
            public string InstructionScrollTouchpad => content[Localize.Language][StringTable.Text117()];
            public string DoubleClickRightButton => content[Localize.Language][StringTable.Text119()];
            public string Finish => content[Localize.Language][StringTable.Text121()];
            public string Instructions => content[Localize.Language][StringTable.Text123()];
            public string Left => content[Localize.Language][StringTable.Text124()];
            public string MouseWheelTestInstruction => content[Localize.Language][StringTable.Text125()];
            public string No => content[Localize.Language][StringTable.Text126()];
            public string PointerTestInstruction => content[Localize.Language][StringTable.Text127()];
            public string Right => content[Localize.Language][StringTable.Text128()];
            public string SelectConfiguration => content[Localize.Language][StringTable.Text129()];
            public string TimerDesc => content[Localize.Language][StringTable.Text131()];
            public string ToolName => content[Localize.Language][StringTable.Text133()];
            public string Yes => content[Localize.Language][StringTable.Text135()];
            public string CenterBtnSelection1 => content[Localize.Language][StringTable.Text136()];
            public string Instructions3 => content[Localize.Language][StringTable.Text138()];
            public string KeepScrolling => content[Localize.Language][StringTable.Text140()];
            public string SelectTouchpadOrMouse => content[Localize.Language][StringTable.Text142()];

            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;

                public string Language
                {
                    get { return StringTable.Text15(); }
                    set { }
                }

                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
    }
}
