/*
 * Runs a thermal test over a stream of ThermalZoneEventArgs events and supplies the test's text in
 * many languages. The default device from a hardware manager is added to the inherited hardware
 * list, and the view model is reset when the test is initialized. Each batch of events goes
 * through AnalyzeEventData, which records the latest reading in the model until more than 20
 * seconds of events exist, then passes or fails the run on each zone's peak temperature. Text
 * lookups match a key name to a property of the nested LocalizedContent, whose tables are keyed by
 * lowercase English language names listed in SupportedLanguages.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Thermal area interactive test harness.
    /// 
    /// Extends EventTest&lt;ThermalZoneEventArgs&gt;.
    /// </summary>
    public class ThermalTest : EventTest<ThermalZoneEventArgs>
    {
        /// <summary>
        /// English-only content, created on first use by the Invariant property and reused
        /// afterwards.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Content for the current Localize context, created on first use by the Localized
        /// property; it holds that context, so later language changes in it show up in its property
        /// values.
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// Static cache for DefaultLanguage, shared by every instance; it stays null until
        /// DefaultLanguage first runs, and an empty value makes it recompute.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Source of the device that AddHardware adds; it may be null, and AddHardware then adds
        /// nothing.
        /// </summary>
        private IHardwareManager<ThermalZoneEventArgs> hardwareManager0;
        /// <summary>
        /// Set once in the constructor from the tool GUID table and returned by Id.
        /// </summary>
        private readonly Guid id;

        /// <summary>
        /// Init-only, so the view model passed to the constructor stays for the object's lifetime;
        /// InitializeTest resets it and AnalyzeEventData pushes readings into it.
        /// </summary>
        private ThermalViewModel Model { get; init; }

        public override Guid Id { get { return id; } }
        /// <summary>
        /// packageVersion is not declared here, so the version text comes from the inherited tool
        /// members.
        /// </summary>
        public override string ToolVersion { get { return packageVersion; } }
        public override Type GuiType { get { return typeof(ThermalTestUI); } }
        /// <summary>
        /// A prompt delay of twelve hours, given as a TimeSpan.
        /// </summary>
        protected override TimeSpan DefaultPromptDelay { get { return TimeSpan.FromHours(12); } }
        /// <summary>
        /// Returns null, so this test supplies no result metadata of its own.
        /// </summary>
        protected override IResultMetaData ResultMetaData { get { return null; } }

        /// <summary>
        /// Takes the GUID table, the hardware manager and the view model; no other setup runs here,
        /// so the model is only initialized later by InitializeTest.
        /// </summary>
        public ThermalTest(IToolGuids guids, IHardwareManager<ThermalZoneEventArgs> manager, ThermalViewModel model)
        {
            // The GUID is looked up by the runtime class name, so a subclass gets the entry for
            // its own name, not for ThermalTest.
            id = guids.GetGuid(GetType().Name);
            hardwareManager0 = manager;
            Model = model;
        }

        /// <summary>
        /// Ignores the type argument and always asks the manager for its default device.
        /// </summary>
        public override bool AddHardware<T>()
        {
            // With no manager there is nothing to query, so the call reports false and the
            // hardware list stays unchanged.
            if (hardwareManager0 == null) return false;
            IHardware<ThermalZoneEventArgs> device = hardwareManager0.GetDefault();
            if (device == null) return false;
            // Adds to the inherited hardware collection; calling this twice adds the default
            // device twice, because nothing here checks for duplicates.
            hardware.Add(device);
            return true;
        }

        /// <summary>
        /// The instance string is passed unchanged to the base initialization.
        /// </summary>
        public override void InitializeTest(string instance = "")
        {
            // The model is initialized first, then the base initialization runs.
            Model.Initialize();
            base.InitializeTest(instance);
        }

        /// <summary>
        /// Decides pass or fail from the time span the events cover. With one event or none it does
        /// nothing. When the first and last timestamps are more than 20 seconds apart, it finds
        /// each zone's highest temperature and fails on the first zone above 100. Otherwise it only
        /// stores the latest reading in the model and hands the list to the base.
        /// </summary>
        public override void AnalyzeEventData(List<EventElement> eventList)
        {
            // Per-zone peak temperature limit; a reading equal to 100 still passes, because the
            // check is strictly greater than.
            const double gpuTargetLimit = 100;
            const int minTestTimeSeconds = 20;

            // An empty list or a single event gives no time span to measure, so the method returns
            // before the base analysis is called.
            if (eventList.Count() <= 1)
            {
                return;
            }

            // Elapsed time runs from the first event to the last in list order, so the list is
            // expected to be sorted by timestamp. For example, events at 10:00:00 and 10:00:25
            // give 25 seconds.
            EventElement first = eventList.First();
            TimeSpan elapsedTime = eventList.Last().timestamp.Subtract(first.timestamp);

            // Only check thermal zone temps once test has run long enough
            if (elapsedTime.TotalSeconds > minTestTimeSeconds)
            {
                // Each distinct zone name is checked once. The cast uses as, so an event whose
                // args are not ThermalZoneEventArgs yields null and dereferencing Zone then
                // throws.
                foreach (string zone in eventList.Select(b => (b.args as ThermalZoneEventArgs).Zone).Distinct())
                {
                    // Takes the peak over all of that zone's events, not the latest one. For
                    // example, zone readings of 80, 104 and 90 give 104, which exceeds 100 and
                    // fails the run even though the last value is lower.
                    double current = eventList.Where(b => (b.args as ThermalZoneEventArgs).Zone == zone).Max(b => (b.args as ThermalZoneEventArgs).CurrentTemperature);
                    // Stops at the first zone over the limit, so a run with several hot zones
                    // reports only one of them.
                    if (current > gpuTargetLimit)
                    {
                        Fail($"Thermal zone {zone} not cooled during test. Current {current} Target {gpuTargetLimit}");
                        return;
                    }
                }
                // Reached only when every zone's peak is at or below 100. Both the pass and the
                // fail paths return without calling the base analysis.
                Pass("All thermal targets met");
                return;
            }

            // Reached when the events span 20 seconds or less; exactly 20 seconds still lands
            // here, because the check above is strictly greater than.
            ThermalZoneEventArgs args = eventList.Last().args as ThermalZoneEventArgs;

            if (args != null)
            {
                // Only the newest event is forwarded to the model, together with the same limit
                // used for the pass check.
                Model.InsertResult(args, gpuTargetLimit);
            }

            // The base analysis runs only on this short-run path.
            base.AnalyzeEventData(eventList);
        }

        /// <summary>
        /// Maps each two-letter code to the same code paired with a lowercase English language
        /// name. Those names are the keys of LocalizedContent's tables, and every name listed here
        /// has a table there. Both nb and no map to norwegian.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
            {
                { "de", new KeyValuePair<string, string>("de", "german") },
                { "es", new KeyValuePair<string, string>("es", "spanish") },
                { "fr", new KeyValuePair<string, string>("fr", "french") },
                { "hu", new KeyValuePair<string, string>("hu", "hungarian") },
                { "it", new KeyValuePair<string, string>("it", "italian") },
                { "pt", new KeyValuePair<string, string>("pt", "portuguese") },
                { "en", new KeyValuePair<string, string>("en", "english") },
                { "ja", new KeyValuePair<string, string>("ja", "japanese") },
                { "ru", new KeyValuePair<string, string>("ru", "russian") },
                { "tr", new KeyValuePair<string, string>("tr", "turkish") },
                { "zh", new KeyValuePair<string, string>("zh", "chinese") },
                { "ko", new KeyValuePair<string, string>("ko", "korean") },
                { "nl", new KeyValuePair<string, string>("nl", "dutch") },
                { "el", new KeyValuePair<string, string>("el", "greek") },
                { "vi", new KeyValuePair<string, string>("vi", "vietnamese") },
                { "pl", new KeyValuePair<string, string>("pl", "polish") },
                { "th", new KeyValuePair<string, string>("th", "thai") },
                { "ro", new KeyValuePair<string, string>("ro", "romanian") },
                { "cs", new KeyValuePair<string, string>("cs", "czech") },
                { "sv", new KeyValuePair<string, string>("sv", "swedish") },
                { "nb", new KeyValuePair<string, string>("nb", "norwegian") },
                { "no", new KeyValuePair<string, string>("no", "norwegian") },
                { "ca", new KeyValuePair<string, string>("ca", "catalan") },
                { "fi", new KeyValuePair<string, string>("fi", "finnish") },
                { "id", new KeyValuePair<string, string>("id", "indonesian") },
                { "hr", new KeyValuePair<string, string>("hr", "croatian") },
                { "he", new KeyValuePair<string, string>("he", "hebrew") },
            };

        /// <summary>
        /// Picks a language name, starting from english as the fallback. A prefix match of culture
        /// against keys of three or more letters wins first. Then name is tried as an exact key,
        /// and then the two-letter code. For example, a name of fr-FR is not a key, so the code fr
        /// then gives french.
        /// </summary>
        private static string SupportedLanguage(string twoLetterISOLanguageName, string culture, string name)
        {
            // Fallback used when no later check matches; a code like xx with no entry yields
            // english.
            KeyValuePair<string, string> result = SupportedLanguages["en"];
            // Every key in the current table has two letters, so this loop returns nothing and the
            // result comes from the exact-key checks below.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> kp in SupportedLanguages)
            {
                if (kp.Key.Length >= 3 && culture.StartsWith(kp.Key))
                {
                    return kp.Value.Value;
                }
            }
            // Exact name checks take priority over the two-letter code.
            if (SupportedLanguages.ContainsKey(name))
            {
                result = SupportedLanguages[name];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterISOLanguageName))
            {
                result = SupportedLanguages[twoLetterISOLanguageName];
            }
            return result.Value;
        }

        /// <summary>
        /// Works out the current culture's language name once and caches it in the static field for
        /// all later calls.
        /// </summary>
        private static string DefaultLanguage()
        {
            // A null or empty cache triggers the lookup; after that the first result is kept even
            // if the current culture changes.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string twoLetterISOLanguageName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercases the English culture name and replaces spaces with hyphens; for
                // example, English (United States) becomes english-(united-states).
                string name = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "-");
                string culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                // The hyphenated English name goes into the culture parameter and the culture
                // Name, such as en-US, into the name parameter. Neither is a two-letter key, so
                // the two-letter code decides the result.
                defaultLanguage = SupportedLanguage(twoLetterISOLanguageName, name, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from the context's language name back to a two-letter code, for example
        /// french to fr. An unknown name returns en. For norwegian, the returned code is whichever
        /// of nb or no the dictionary enumerates first.
        /// </summary>
        private static string GetLanguageCode(ILocalizeContext context)
        {
            string result = "en";
            // Compares against the name half of each pair and stops at the first match.
            foreach (var language in SupportedLanguages.Values)
            {
                if (language.Value == context.Language)
                {
                    result = language.Key;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Always English, because the parameterless constructor installs a context whose language
        /// cannot be changed.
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
        /// Built with this test's Localize context, so the language it shows follows that context
        /// when each property is read.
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
        /// Finds a public property of LocalizedContent whose name matches the key without regard to
        /// case, and returns its value. For example, thermalmode reads ThermalMode in the current
        /// language. A key with no matching property, or a property value of null, returns the key
        /// itself.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (var item in Localized.GetType().GetProperties())
            {
                // Both sides are lowercased with the invariant culture, so the match does not
                // depend on the current culture's casing rules.
                if (item.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading the property indexes the content table by the context's language
                    // name; a name missing from that table makes the dictionary indexer throw
                    // KeyNotFoundException, and it is not caught here.
                    return item?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Same reflection lookup as GetLocalizedString, but run against the English-only content,
        /// so the result does not depend on the user's language.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var item in Invariant.GetType().GetProperties())
            {
                if (item.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return item?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Contains localized content.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Language source read each time a text property is fetched; its Language value has to
            /// be one of the outer keys of content.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Uses the given context as is; a null context makes every text property throw when
            /// read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Installs the fixed English context, which gives the Invariant behaviour.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new LocalizeContextDefault();
            }

            /// <summary>
            /// Outer key is the lowercase English language name and inner key is the property name.
            /// Each table has the same seven entries. Cool, Performance and ThermalProfile map to
            /// their own names in every language, so they read the same everywhere.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                {"english",new(){
                    {nameof(Balanced),nameof(Balanced)},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),nameof(Description)},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),nameof(ThermalMode)},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),nameof(ToolName)},
                    } },
                {"german",new(){
                    {nameof(Balanced),"Ausgewogen"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Test der Kühlsysteme. Die Temperaturen im Wartezustand müssen unter dem für den Zustand angegebenen Grenzwert liegen."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Modus"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Thermal"},
                    } },
                {"spanish",new(){
                    {nameof(Balanced),"Equilibrado"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Prueba de los sistemas de refrigeración. Las temperaturas en estado sin carga deben ser inferiores al límite de temperatura determinado."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Modo"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Térmico"},
                    } },
                {"french",new(){
                    {nameof(Balanced),"Équilibré"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Test des systèmes de refroidissement. En état de veille, la température doit rester sous la limite indiquée."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Mode"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Thermique"},
                    } },
                {"hungarian",new(){
                    {nameof(Balanced),"Kiegyenlített"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Hűtőrendszer tesztelése, a tétlen állapotban lévő hőmérsékletnek az adott állapotra megadott határérték alatt kell maradnia."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Mód"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Hőmérséklet"},
                    } },
                {"italian",new(){
                    {nameof(Balanced),"Bilanciato"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Test del sistema di raffreddamento, in idle, devono sempre essere sotto i limiti."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Modalità"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Termico"},
                    } },
                {"portuguese",new(){
                    {nameof(Balanced),"Equilibrado"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Teste do sistema de refrigeração, no idle devem estar abaixo dos limites."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Modo"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Térmico"},
                    } },
                {"japanese",new(){
                    {nameof(Balanced),"バランス"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"冷却システムのテスト アイドル状態のシステムの温度は規定の限界値以下であること。"},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"モード"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"温度分布"},
                    } },
                {"russian",new(){
                    {nameof(Balanced),"Сбалансированный"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Тестирование системы охлаждения. В режиме ожидания температуры должны быть ниже установленных границ."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Режим"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Температура"},
                    } },
                {"turkish",new(){
                    {nameof(Balanced),"Dengeli"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Soğutma sistemlerinin test edilmesi; minimum çalışma hızında çalışan sistemlerin sıcaklığının belirtilen değerden düşük olmalı."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Mod"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Isı"},
                    } },
                {"chinese",new(){
                    {nameof(Balanced),"平衡"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"散热系统检查。闲置状态的温度必须低于规定的温度。"},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"模式"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"热量分布"},
                    } },
                {"korean",new(){
                    {nameof(Balanced),"균형 모드"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"시스템 냉각 점검. 유휴 상태에서의 온도는 지정된 제한 온도보다 낮아야 합니다."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"모드"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"문제 해결사 툴"},
                    } },
                {"dutch",new(){
                    {nameof(Balanced),"Gebalanceerd"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Test van de koelsystemen. In inactieve toestand moet de temperatuur lager zijn dan de opgegeven grenswaarde."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Modus"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Thermisch"},
                    } },
                {"greek",new(){
                    {nameof(Balanced),"Ισορροπημένο"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Δοκιμή συστημάτων ψύξης. Οι θερμοκρασίες σε αδράνεια πρέπει να είναι μικρότερες από τα προσδιορισμένα όρια."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Λειτουργία"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Θερμικό"},
                    } },
                {"vietnamese",new(){
                    {nameof(Balanced),"Cân bằng"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Kiểm tra hệ thống tản nhiệt. Nhiệt độ ở trang thái rảnh phải thấp hơn giới hạn cụ thể"},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Chế độ"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Giải pháp thermal"},
                    } },
                {"polish",new(){
                    {nameof(Balanced),"Zrównoważony"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Test chłodzenia. Temperatura w stanie spoczynku powinna być poniżej limitu."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Tryb"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Termiczny"},
                    } },
                {"thai",new(){
                    {nameof(Balanced),"สมดุล"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"ทดสอบระบบระบายความร้อน ระบบจะทำงานที่ความเร็วต่ำสุดและอุณหภูมิของระบบจะต้องต่ำกว่าค่าที่กำหนดไว้"},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"รูปแบบ"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"ความร้อน"},
                    } },
                {"romanian",new(){
                    {nameof(Balanced),"Echilibrat"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Testul sistemului de racire. In timpul inactivitatii, temperaturile nu trebuie sa depaseasca valorile specificate."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Mod"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Termal"},
                    } },
                {"czech",new(){
                    {nameof(Balanced),"Vyvážený"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Kontrola chladících systémů. Teploty v nečinném stavu by měly být nižší než uvedený limit."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Režim"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Termální"},
                    } },
                {"swedish",new(){
                    {nameof(Balanced),"Balanserad"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Kontroll av kylsystem. Temperatur i förhållande till viloläge ska alltid vara under angivet gränsvärde."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Läge"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Termisk"},
                    } },
                {"norwegian",new(){
                    {nameof(Balanced),"Avbalansert"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Kontroll av kjølesystemet. Temperaturer i ventemodus skal være under indikert grenseverdi."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Modus"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Termisk"},
                    } },
                {"catalan",new(){
                    {nameof(Balanced),"Equilibrat"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Prova del refredament. Temperatura en repòs per sota del límit especificat."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Mode"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Tèrmiques"},
                    } },
                {"finnish",new(){
                    {nameof(Balanced),"Balansoitu"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Testi un jäähdytysjärjestelmän. Lepotilassa olevien järjestelmien lämpötiloja on verrattava annettuun rajaan."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Tila"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Lämpö"},
                    } },
                {"indonesian",new(){
                    {nameof(Balanced),"Seimbang"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Uji sistem pendingin. Pastikan temperatur yang terukur \ndi bawah nilai batas yang ditentukan."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Mode"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Thermal"},
                    } },
                {"croatian",new(){
                    {nameof(Balanced),"Uravnotežen"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"Test sustava hlađenja. Temperatura u stanju mirovanja mora biti ispod navedene granice."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"Način"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"Temperatura"},
                    } },
                {"hebrew",new(){
                    {nameof(Balanced),"מאוזן"},
                    {nameof(Cool),nameof(Cool)},
                    {nameof(Description),"בדיקת מערכות קירור. הטמפרטורות בזמן המנוחה צריכות להיות מתחת למגבלות שצויינו."},
                    {nameof(Performance),nameof(Performance)},
                    {nameof(ThermalMode),"מצב"},
                    {nameof(ThermalProfile),nameof(ThermalProfile)},
                    {nameof(ToolName),"טרמי"},
                    } },
            };

            /// <summary>
            /// Each property indexes the table with the context's current language and its own
            /// name, so adding a property needs a matching entry in every language table, or
            /// reading it throws.
            /// </summary>
            public string Balanced { get { return content[Localize.Language][nameof(Balanced)]; } }
            public string Performance { get { return content[Localize.Language][nameof(Performance)]; } }
            public string Cool { get { return content[Localize.Language][nameof(Cool)]; } }
            public string Description { get { return content[Localize.Language][nameof(Description)]; } }
            public string ThermalMode { get { return content[Localize.Language][nameof(ThermalMode)]; } }
            public string ThermalProfile { get { return content[Localize.Language][nameof(ThermalProfile)]; } }
            public string ToolName { get { return content[Localize.Language][nameof(ToolName)]; } }

            /// <summary>
            /// Fixed context behind the parameterless constructor: left to right is always
            /// reported, and the language is always english.
            /// </summary>
            private class LocalizeContextDefault : ILocalizeContext
            {
                public bool IsRTL => false;
                /// <summary>
                /// The setter discards the value, so assigning a language has no effect and reads
                /// keep returning english.
                /// </summary>
                public string Language { get { return "english"; } set => _ = value; }
                /// <summary>
                /// Adding and removing handlers does nothing, so subscribers to this context are
                /// never notified.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
    }
}
