/*
 * Runs the SmartCheck subtest through the WinDSTToolWrapper base and serves its user-facing text
 * in many languages from a built-in table. Text is read through two LocalizedContent objects, each
 * built on first use: Invariant always reads the English row, and Localized reads whichever
 * language its context names at the moment of the read. GetLocalizedString and GetInvariantString
 * find a property on those objects by case-insensitive name. Each property indexes the nested
 * content table, first by a native language display name and then by a fixed entry key.
 * SupportedLanguages links culture names to those display names, and the static helpers use it to
 * turn the current culture into a display name (cached per process) or a context's display name
 * back into a culture code.
 */
using System.ComponentModel;
using System.Globalization;

namespace WelroLia;

/// <summary>
/// Adds no fields beyond the two cached text sources; everything else is supplied by overriding the
/// base wrapper's subtest kind, test argument, run length, id and string lookups.
/// </summary>
public class SmartCheckWrapper : WinDSTToolWrapper
{
    /// <summary>
    /// Reports SmartCheck from the WinDSTMetaData tool enumeration as this wrapper's subtest kind.
    /// </summary>
    protected override WinDSTMetaData.ToolName WinDSTSubtest => WinDSTMetaData.ToolName.SmartCheck;

    /// <summary>
    /// Get-only with an initializer, so every instance reports the same '--status' argument and
    /// nothing can reassign it.
    /// </summary>
    protected override string COMMAND_LINE_TEST_ARGUMENT { get; } = "--status";
    /// <summary>
    /// Starts at 1 minute but keeps a setter, so the base class or a subclass may change the run
    /// length after construction.
    /// </summary>
    protected override int DurationInMinutes { get; set; } = 1;

    /// <summary>
    /// The disk instance dictionary is handed straight to the base constructor.
    /// </summary>
    public SmartCheckWrapper(ToolFrameworkPackage.IInstanceDictionary<ToolFrameworkPackage.IHdd> hdds) : base(hdds) { }

    /// <summary>
    /// Parses the same fixed string on every read, with nothing cached; each read therefore yields
    /// an equal Guid, so comparisons against a stored id keep working.
    /// </summary>
    public override Guid Id { get => new Guid("94B6E0D7-9193-4478-95EE-63C68953E262"); }

    /// <summary>
    /// Backing field for Invariant; it stays null until that property is first read.
    /// </summary>
    private LocalizedContent? invariant;
    /// <summary>
    /// English-only text source built with the parameterless LocalizedContent constructor, whose
    /// context always names 'English'. Its property values therefore never follow a language
    /// change.
    /// </summary>
    public LocalizedContent Invariant { get
        {
            // ??= creates the object only on the first read; every later read returns that same
            // instance.
            invariant ??= new LocalizedContent();
            return invariant;
        }
    }

    /// <summary>
    /// Backing field for Localized; it stays null until that property is first read.
    /// </summary>
    private LocalizedContent? localized;
    /// <summary>
    /// Language-following text source. It keeps a reference to the wrapper's Localize context and
    /// reads that context's Language on every property access. Switching the context's language
    /// therefore changes later results without rebuilding this object.
    /// </summary>
    public LocalizedContent Localized { get
        {
            // The context is captured once, on the first read. If the wrapper's Localize member
            // later refers to a different context object, this cached instance keeps reading the
            // first one.
            localized ??= new LocalizedContent(Localize);
            return localized;
        }
    }
    /// <summary>
    /// Finds a key by comparing it, case-insensitively, with the public property names of
    /// LocalizedContent (Description, INSTANCE_PREFIX, Instructions, ToolName) and returns that
    /// property's current value. For example, 'toolname' matches ToolName and yields the ToolName
    /// entry for the context's current language. An unknown key such as 'Title' comes back
    /// unchanged.
    /// </summary>
    public override string GetLocalizedString(string key) 
    {
        // The property list is fetched by reflection on every call; no name-to-property table is
        // kept between calls. GetProperties returns public properties only, so the private
        // Localize property can never be selected by a key.
        foreach (var prop in Localized.GetType().GetProperties()) {
            // Both sides are lower-cased with the invariant culture, so 'INSTANCE_PREFIX',
            // 'instance_prefix' and 'Instance_Prefix' all select the same property whatever the
            // current culture's casing rules are.
            if(prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())) { 
                // Reading the property indexes the content table with the context's Language. If
                // that name is not a row key there, the getter's KeyNotFoundException comes out of
                // GetValue wrapped in a TargetInvocationException rather than falling back to the
                // key. Only a null value falls back to the key.
                return prop?.GetValue(Localized)?.ToString() ?? key;
            }
        }
        // Reached only when no property name matches, so unknown keys pass through as their own
        // text.
        return key;
    }

    /// <summary>
    /// Same reflective match as GetLocalizedString, but against Invariant, so a matched key always
    /// yields the English entry. For example, 'ToolName' gives 'Storage Health Monitor' whatever
    /// language the user has chosen.
    /// </summary>
    public override string GetInvariantString(string key) 
    {
        foreach (var prop in Invariant.GetType().GetProperties()) {
            if(prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())) { 
                // The invariant context always names 'English', and that row holds all four entry
                // keys, so a matched property read here always finds a value.
                return prop?.GetValue(Invariant)?.ToString() ?? key;
            }
        }
        // As in the localized lookup, an unmatched key is returned as its own text.
        return key;
    }

    /// <summary>
    /// Exposes the four text entries of the content table as properties for one language context.
    /// Each property read indexes the table twice: first by the context's Language display name,
    /// then by a fixed entry key. A result therefore reflects the language the context names at the
    /// moment of the read, not at construction.
    /// </summary>
    public class LocalizedContent
    {
        /// <summary>
        /// Because it is private, the public-property scans in the outer lookup methods skip it, so
        /// no lookup key can reach the context object.
        /// </summary>
        private ToolFrameworkPackage.ILocalizeContext Localize { get; set; }
        /// <summary>
        /// Wraps a context supplied by the caller. That context's Language must equal one of the
        /// row keys of the content table, such as 'Deutsch' or '日本語', or every property read
        /// throws.
        /// </summary>
        public LocalizedContent(ToolFrameworkPackage.ILocalizeContext localize)
        {
            Localize = localize;
        }

        /// <summary>
        /// Installs the private English-only context; the outer Invariant property is built through
        /// this constructor.
        /// </summary>
        public LocalizedContent()
        {
            Localize = new InvariantContext();
        }

        /// <summary>
        /// Description and Instructions carry the same sentence in every row of the table, so
        /// either key yields the same text.
        /// </summary>
        public string Description => content[Localize.Language]["Description"];
        /// <summary>
        /// Short label for a storage device in the chosen language, e.g. 'Storage' in the English
        /// row or 'Speicherung' in the Deutsch row.
        /// </summary>
        public string INSTANCE_PREFIX => content[Localize.Language]["INSTANCE_PREFIX"];
        public string Instructions => content[Localize.Language]["Instructions"];
        /// <summary>
        /// Display name of the tool. Some rows, such as Svenska, esti keel and Português
        /// (Portugal), keep the English 'Storage Health Monitor' here.
        /// </summary>
        public string ToolName => content[Localize.Language]["ToolName"];

        /// <summary>
        /// Minimal context that reports English with left-to-right text; the parameterless
        /// LocalizedContent constructor installs it.
        /// </summary>
        private class InvariantContext : ToolFrameworkPackage.ILocalizeContext
        {
            public bool IsRTL { get { return false; } }
            /// <summary>
            /// The setter discards whatever is assigned, so this context can never be switched away
            /// from 'English'.
            /// </summary>
            public string Language { get { return "English"; } set { } }

            /// <summary>
            /// Required by the context interface. This class never raises it, and its language
            /// cannot change, so handlers attached here are never called.
            /// </summary>
            public event PropertyChangedEventHandler? LanguageChanged;
        }
 
        /// <summary>
        /// Nested text table. The outer key is a language's native display name, and every display
        /// name used in SupportedLanguages has a row here. Each inner table holds the four entry
        /// keys the properties above read. A new language needs a row with all four keys plus a
        /// SupportedLanguages entry whose display name matches the row key exactly. The Castelán
        /// galego, Euskara gaztelania and Català castellà rows carry the same Spanish text as the
        /// Español row.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> content = 
            new() {
                {
                    "English", new ()
                    {
                        {"Description", "The Storage Health Monitor will determine your hard drive (hard disk or solid state drive) health."},
                        {"INSTANCE_PREFIX", "Storage"},
                        {"Instructions", "The Storage Health Monitor will determine your hard drive (hard disk or solid state drive) health."},
                        {"ToolName", "Storage Health Monitor"}
                    }
                },
                {
                    "العربية", new ()
                    {
                        {"Description", "ستحدد \"مراقبة صحة التخزين\" محرك الأقراص الثابت (القرص الثابت أو محرك الأقراص حالة الحالة)."},
                        {"INSTANCE_PREFIX", "التخزين"},
                        {"Instructions", "ستحدد \"مراقبة صحة التخزين\" محرك الأقراص الثابت (القرص الثابت أو محرك الأقراص حالة الحالة)."},
                        {"ToolName", "مراقبة صحة التخزين"}
                    }
                },
                {
                    "български", new ()
                    {
                        {"Description", "Storage Health Monitor ще определи състоянието на вашия твърд диск (твърд диск или SSD диск)."},
                        {"INSTANCE_PREFIX", "Съхранение"},
                        {"Instructions", "Storage Health Monitor ще определи състоянието на вашия твърд диск (твърд диск или SSD диск)."},
                        {"ToolName", "Монитор за изправност на хранилището"}
                    }
                },
                {
                    "Čeština", new ()
                    {
                        {"Description", "Monitor stavu úložiště zjistí stav vašeho pevného disku (pevného disku nebo disku SSD)."},
                        {"INSTANCE_PREFIX", "Úložiště"},
                        {"Instructions", "Monitor stavu úložiště zjistí stav vašeho pevného disku (pevného disku nebo disku SSD)."},
                        {"ToolName", "Monitor stavu úložiště"}
                    }
                },
                {
                    "Dansk", new ()
                    {
                        {"Description", "Lagringstilstandsovervågningen vurderer din harddisktilstand (harddisk eller SSD)."},
                        {"INSTANCE_PREFIX", "Lagring"},
                        {"Instructions", "Lagringstilstandsovervågningen vurderer din harddisktilstand (harddisk eller SSD)."},
                        {"ToolName", "Lagringstilstandsovervågning"}
                    }
                },
                {
                    "Deutsch", new ()
                    {
                        {"Description", "Bei der Überwachung des Speicherzustands wird der Zustand Ihrer Festplatte (Festplatten- oder Solid-State-Laufwerk) bestimmt."},
                        {"INSTANCE_PREFIX", "Speicherung"},
                        {"Instructions", "Bei der Überwachung des Speicherzustands wird der Zustand Ihrer Festplatte (Festplatten- oder Solid-State-Laufwerk) bestimmt."},
                        {"ToolName", "Überwachung des Speicherzustands"}
                    }
                },
                {
                    "ελληνικά", new ()
                    {
                        {"Description", "Η Παρακολούθηση κατάστασης αποθήκευσης θα προσδιορίσει την κατάσταση λειτουργίας της μονάδας σκληρού δίσκου (σκληρός δίσκος ή μονάδα στερεάς κατάστασης)."},
                        {"INSTANCE_PREFIX", "Αποθήκευση"},
                        {"Instructions", "Η Παρακολούθηση κατάστασης αποθήκευσης θα προσδιορίσει την κατάσταση λειτουργίας της μονάδας σκληρού δίσκου (σκληρός δίσκος ή μονάδα στερεάς κατάστασης)."},
                        {"ToolName", "Παρακολούθηση κατάστασης αποθήκευσης"}
                    }
                },
                {
                    "Español", new ()
                    {
                        {"Description", "El Monitor de estado del almacenamiento determinará el estado de su unidad (unidad de estado sólido o de disco duro)."},
                        {"INSTANCE_PREFIX", "Almacenamiento"},
                        {"Instructions", "El Monitor de estado del almacenamiento determinará el estado de su unidad (unidad de estado sólido o de disco duro)."},
                        {"ToolName", "Monitor de estado del almacenamiento"}
                    }
                },
                {
                    "Castelán galego", new ()
                    {
                        {"Description", "El Monitor de estado del almacenamiento determinará el estado de su unidad (unidad de estado sólido o de disco duro)."},
                        {"INSTANCE_PREFIX", "Almacenamiento"},
                        {"Instructions", "El Monitor de estado del almacenamiento determinará el estado de su unidad (unidad de estado sólido o de disco duro)."},
                        {"ToolName", "Monitor de estado del almacenamiento"}
                    }
                },
                {
                    "Euskara gaztelania", new ()
                    {
                        {"Description", "El Monitor de estado del almacenamiento determinará el estado de su unidad (unidad de estado sólido o de disco duro)."},
                        {"INSTANCE_PREFIX", "Almacenamiento"},
                        {"Instructions", "El Monitor de estado del almacenamiento determinará el estado de su unidad (unidad de estado sólido o de disco duro)."},
                        {"ToolName", "Monitor de estado del almacenamiento"}
                    }
                },
                {
                    "Català castellà", new ()
                    {
                        {"Description", "El Monitor de estado del almacenamiento determinará el estado de su unidad (unidad de estado sólido o de disco duro)."},
                        {"INSTANCE_PREFIX", "Almacenamiento"},
                        {"Instructions", "El Monitor de estado del almacenamiento determinará el estado de su unidad (unidad de estado sólido o de disco duro)."},
                        {"ToolName", "Monitor de estado del almacenamiento"}
                    }
                },
                {
                    "esti keel", new ()
                    {
                        {"Description", "Storage Health Monitor tuvastab teie kõvaketta (kõvaketta või välkdraivi) seisukorra."},
                        {"INSTANCE_PREFIX", "Salvesti"},
                        {"Instructions", "Storage Health Monitor tuvastab teie kõvaketta (kõvaketta või välkdraivi) seisukorra."},
                        {"ToolName", "Storage Health Monitor"}
                    }
                },
                {
                    "Suomi", new ()
                    {
                        {"Description", "Tallennustilan kunnon valvonta määrittää kiintolevyn (kiintolevy tai SSD-levy) kunnon."},
                        {"INSTANCE_PREFIX", "Tallennus"},
                        {"Instructions", "Tallennustilan kunnon valvonta määrittää kiintolevyn (kiintolevy tai SSD-levy) kunnon."},
                        {"ToolName", "Tallennustilan kunnon valvonta"}
                    }
                },
                {
                    "Français", new ()
                    {
                        {"Description", "L\u0027écran de l\u0027état de santé du stockage détermine l\u0027état de santé du disque dur (ou disque SSD)."},
                        {"INSTANCE_PREFIX", "Stockage"},
                        {"Instructions", "L\u0027écran de l\u0027état de santé du stockage détermine l\u0027état de santé du disque dur (ou disque SSD)."},
                        {"ToolName", "Écran de l\u0027état de santé du stockage"}
                    }
                },
                {
                    "עברית", new ()
                    {
                        {"Description", "ניטור תקינות האחסון יקבע את תקינות הכונן הקשיח שלך (כונן קשיח או כונן Solid State)."},
                        {"INSTANCE_PREFIX", "אחסון"},
                        {"Instructions", "ניטור תקינות האחסון יקבע את תקינות הכונן הקשיח שלך (כונן קשיח או כונן Solid State)."},
                        {"ToolName", "ניטור תקינות אחסון"}
                    }
                },
                {
                    "Hrvatski", new ()
                    {
                        {"Description", "Alat za nadzor stanja pohrane određuje stanje pogona (tvrdog diska ili solid-state pogona)."},
                        {"INSTANCE_PREFIX", "Jedinica za pohranu"},
                        {"Instructions", "Alat za nadzor stanja pohrane određuje stanje pogona (tvrdog diska ili solid-state pogona)."},
                        {"ToolName", "Alat za nadzor stanja pohrane"}
                    }
                },
                {
                    "Magyar", new ()
                    {
                        {"Description", "A Tárolóállapot-figyelő megállapítja a merevlemez-meghajtó (merevlemez vagy félvezető-alapú meghajtó) állapotát."},
                        {"INSTANCE_PREFIX", "Adattároló"},
                        {"Instructions", "A Tárolóállapot-figyelő megállapítja a merevlemez-meghajtó (merevlemez vagy félvezető-alapú meghajtó) állapotát."},
                        {"ToolName", "Tárolóállapot-figyelő"}
                    }
                },
                {
                    "Bahasa Indo", new ()
                    {
                        {"Description", "Monitor Kesehatan Penyimpanan akan menentukan kesehatan hard drive (hard disk atau solid state drive) Anda."},
                        {"INSTANCE_PREFIX", "Penyimpanan"},
                        {"Instructions", "Monitor Kesehatan Penyimpanan akan menentukan kesehatan hard drive (hard disk atau solid state drive) Anda."},
                        {"ToolName", "Monitor Kesehatan Penyimpanan"}
                    }
                },
                {
                    "Italiano", new ()
                    {
                        {"Description", "Monitor integrità archiviazione stabilisce l\u0027integrità dell\u0027unità disco rigido (disco rigido o unità a stato solido)."},
                        {"INSTANCE_PREFIX", "Archiviazione"},
                        {"Instructions", "Monitor integrità archiviazione stabilisce l\u0027integrità dell\u0027unità disco rigido (disco rigido o unità a stato solido)."},
                        {"ToolName", "Monitor integrità archiviazione"}
                    }
                },
                {
                    "日本語", new ()
                    {
                        {"Description", "[ストレージの状態]モニターでは、ハード ドライブ（ハード ディスク ドライブまたはソリッド ステート ドライブ）の状態を判定します。"},
                        {"INSTANCE_PREFIX", "ストレージ"},
                        {"Instructions", "[ストレージの状態]モニターでは、ハード ドライブ（ハード ディスク ドライブまたはソリッド ステート ドライブ）の状態を判定します。"},
                        {"ToolName", "[ストレージの状態]モニター"}
                    }
                },
                {
                    "한국어", new ()
                    {
                        {"Description", "스토리지 상태 모니터는 하드 드라이브(하드 디스크 또는 반도체 드라이브) 상태를 확인합니다."},
                        {"INSTANCE_PREFIX", "저장소"},
                        {"Instructions", "스토리지 상태 모니터는 하드 드라이브(하드 디스크 또는 반도체 드라이브) 상태를 확인합니다."},
                        {"ToolName", "스토리지 상태 모니터"}
                    }
                },
                {
                    "Lietuvių kalba", new ()
                    {
                        {"Description", "„Storage Health Monitor“ nustatys jūsų standžiojo disko (standžiojo ar puslaidininkinio disko) būklę."},
                        {"INSTANCE_PREFIX", "Saugojimo laikmena"},
                        {"Instructions", "„Storage Health Monitor“ nustatys jūsų standžiojo disko (standžiojo ar puslaidininkinio disko) būklę."},
                        {"ToolName", "„Storage Health Monitor“"}
                    }
                },
                {
                    "Latviešu valoda", new ()
                    {
                        {"Description", "Krātuves darbspējas pārraugs noteiks jūsu ierīces cietā diska (cietā diska vai cietvielu diska) darbspējas stāvokli."},
                        {"INSTANCE_PREFIX", "Krātuve"},
                        {"Instructions", "Krātuves darbspējas pārraugs noteiks jūsu ierīces cietā diska (cietā diska vai cietvielu diska) darbspējas stāvokli."},
                        {"ToolName", "Krātuves darbspējas pārraugs"}
                    }
                },
                {
                    "Nederlands", new ()
                    {
                        {"Description", "De Monitor opslagstatus stelt de status van uw harde schijf (vaste schijf of solid-state drive) vast."},
                        {"INSTANCE_PREFIX", "Opslagmedium"},
                        {"Instructions", "De Monitor opslagstatus stelt de status van uw harde schijf (vaste schijf of solid-state drive) vast."},
                        {"ToolName", "Monitor opslagstatus"}
                    }
                },
                {
                    "Norsk", new ()
                    {
                        {"Description", "Overvåking av lagertilstand vil fastslå tilstanden av harddisken din (harddisk eller halvlederstasjon)."},
                        {"INSTANCE_PREFIX", "Lagringsplass"},
                        {"Instructions", "Overvåking av lagertilstand vil fastslå tilstanden av harddisken din (harddisk eller halvlederstasjon)."},
                        {"ToolName", "Overvåking av lagertilstand"}
                    }
                },
                {
                    "Polski", new ()
                    {
                        {"Description", "Monitor kondycji pamięci określi stan dysku twardego (dysku twardego lub dysku półprzewodnikowego)."},
                        {"INSTANCE_PREFIX", "Pamięć masowa"},
                        {"Instructions", "Monitor kondycji pamięci określi stan dysku twardego (dysku twardego lub dysku półprzewodnikowego)."},
                        {"ToolName", "Monitor kondycji pamięci"}
                    }
                },
                {
                    "Português (Brasil)", new ()
                    {
                        {"Description", "O Monitor de integridade do armazenamento determinará a integridade da sua unidade de disco rígido (unidade de disco rígido ou de estado sólido)."},
                        {"INSTANCE_PREFIX", "Armazenamento"},
                        {"Instructions", "O Monitor de integridade do armazenamento determinará a integridade da sua unidade de disco rígido (unidade de disco rígido ou de estado sólido)."},
                        {"ToolName", "Monitor de integridade do armazenamento"}
                    }
                },
                {
                    "Português (Portugal)", new ()
                    {
                        {"Description", "O Storage Health Monitor determinará o estado de funcionamento da unidade de disco rígido (unidade de disco rígido ou unidade de estado sólido)."},
                        {"INSTANCE_PREFIX", "Armazenamento"},
                        {"Instructions", "O Storage Health Monitor determinará o estado de funcionamento da unidade de disco rígido (unidade de disco rígido ou unidade de estado sólido)."},
                        {"ToolName", "Storage Health Monitor"}
                    }
                },
                {
                    "Română", new ()
                    {
                        {"Description", "Monitorizarea stării de funcţionare a spaţiului de stocare va determina starea unităţii dvs. de disc (unitatea de disc sau unitatea SSD)."},
                        {"INSTANCE_PREFIX", "Stocare"},
                        {"Instructions", "Monitorizarea stării de funcţionare a spaţiului de stocare va determina starea unităţii dvs. de disc (unitatea de disc sau unitatea SSD)."},
                        {"ToolName", "Monitorizarea stării de funcţionare a spaţiului de stocare"}
                    }
                },
                {
                    "Русский", new ()
                    {
                        {"Description", "Решение для мониторинга состояния памяти проверит работоспособность жесткого диска или твердотельного накопителя."},
                        {"INSTANCE_PREFIX", "Хранилище"},
                        {"Instructions", "Решение для мониторинга состояния памяти проверит работоспособность жесткого диска или твердотельного накопителя."},
                        {"ToolName", "Мониторинг состояния памяти"}
                    }
                },
                {
                    "Slovenčina", new ()
                    {
                        {"Description", "Monitorovanie stavu ukladacieho zariadenia určí stav pevného disku (pevného disku alebo jednotky SSD)."},
                        {"INSTANCE_PREFIX", "Ukladacie zariadenie"},
                        {"Instructions", "Monitorovanie stavu ukladacieho zariadenia určí stav pevného disku (pevného disku alebo jednotky SSD)."},
                        {"ToolName", "Monitorovanie stavu ukladacieho zariadenia"}
                    }
                },
                {
                    "Slovenščina", new ()
                    {
                        {"Description", "Nadzornik zdravja shrambe bo določil zdravje diska (trdega diska ali pogona SSD)."},
                        {"INSTANCE_PREFIX", "Shranjevalna naprava"},
                        {"Instructions", "Nadzornik zdravja shrambe bo določil zdravje diska (trdega diska ali pogona SSD)."},
                        {"ToolName", "Nadzornik zdravja shrambe"}
                    }
                },
                {
                    "Srpski", new ()
                    {
                        {"Description", "Pomoću nadgledanje stanja skladišta određuje se ispravnost vašeg čvrstog diska (čvrsti disk ili solid state uređaj)."},
                        {"INSTANCE_PREFIX", "Skladištenje"},
                        {"Instructions", "Pomoću nadgledanje stanja skladišta određuje se ispravnost vašeg čvrstog diska (čvrsti disk ili solid state uređaj)."},
                        {"ToolName", "Nadgledanje stanja skladišta"}
                    }
                },
                {
                    "Svenska", new ()
                    {
                        {"Description", "Storage Health Monitor fastställer statusen för din hårddisk (HDD eller SSD)."},
                        {"INSTANCE_PREFIX", "Lagring"},
                        {"Instructions", "Storage Health Monitor fastställer statusen för din hårddisk (HDD eller SSD)."},
                        {"ToolName", "Storage Health Monitor"}
                    }
                },
                {
                    "ภาษาไทย", new ()
                    {
                        {"Description", "ตัวตรวจสอบสถานภาพที่จัดเก็บข้อมูล จะประเมินสถานะฮาร์ดไดรฟ์ของคุณ (ฮาร์ดดิสก์หรือไดรฟ์โซลิดสเทต)"},
                        {"INSTANCE_PREFIX", "อุปกรณ์จัดเก็บข้อมูล"},
                        {"Instructions", "ตัวตรวจสอบสถานภาพที่จัดเก็บข้อมูล จะประเมินสถานะฮาร์ดไดรฟ์ของคุณ (ฮาร์ดดิสก์หรือไดรฟ์โซลิดสเทต)"},
                        {"ToolName", "ตัวตรวจสอบสถานภาพที่จัดเก็บข้อมูล"}
                    }
                },
                {
                    "Türkçe", new ()
                    {
                        {"Description", "Depolama Sağlığı Monitörü sabit sürücünüzün (sabit disk veya katı hal sürücüsü) sağlığını tespit eder."},
                        {"INSTANCE_PREFIX", "Depo"},
                        {"Instructions", "Depolama Sağlığı Monitörü sabit sürücünüzün (sabit disk veya katı hal sürücüsü) sağlığını tespit eder."},
                        {"ToolName", "Depolama Sağlığı Monitörü"}
                    }
                },
                {
                    "Українська", new ()
                    {
                        {"Description", "Рішення для моніторингу стану пам’яті перевірить працездатність жорсткого диска або твердотілого накопичувача."},
                        {"INSTANCE_PREFIX", "Сховище"},
                        {"Instructions", "Рішення для моніторингу стану пам’яті перевірить працездатність жорсткого диска або твердотілого накопичувача."},
                        {"ToolName", "Моніторинг стану пам’яті"}
                    }
                },
                {
                    "繁體中文", new ()
                    {
                        {"Description", "儲存裝置健全狀況監控程式會判斷硬碟 (硬碟或固態硬碟) 的健全狀況。"},
                        {"INSTANCE_PREFIX", "儲存區"},
                        {"Instructions", "儲存裝置健全狀況監控程式會判斷硬碟 (硬碟或固態硬碟) 的健全狀況。"},
                        {"ToolName", "儲存裝置健全狀況監控程式"}
                    }
                },
                {
                    "简体中文", new ()
                    {
                        {"Description", "存储运行状况监视器将确定您的硬盘驱动器(硬盘或固态硬盘)是否正常运行。"},
                        {"INSTANCE_PREFIX", "存储器"},
                        {"Instructions", "存储运行状况监视器将确定您的硬盘驱动器(硬盘或固态硬盘)是否正常运行。"},
                        {"ToolName", "存储运行状况监视器"}
                    }
                }
        };
    }
    /// <summary>
    /// Maps a culture name to a pair of (culture code, native display name); the display name is
    /// the row key in the content table. Several culture names share one pair: nb-NO and nn-NO
    /// resolve to ('no', 'Norsk'); zh-HK, zh-Hans-HK, zh-MO and zh-CHT resolve to zh-TW; zh-SG,
    /// zh-CHS and 'chinese(simplified' resolve to zh-CN. The dictionary uses the default
    /// case-sensitive ordinal comparer, so 'zh-cn' does not find 'zh-CN'.
    /// </summary>
    public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = 
        new () {{ "ar", new KeyValuePair<string, string>("ar", "العربية" ) }
        , { "bg", new KeyValuePair<string, string>("bg", "български" ) }
        , { "cs", new KeyValuePair<string, string>("cs", "Čeština" ) }
        , { "da", new KeyValuePair<string, string>("da", "Dansk" ) }
        , { "de", new KeyValuePair<string, string>("de", "Deutsch" ) }
        , { "el", new KeyValuePair<string, string>("el", "ελληνικά" ) }
        , { "en", new KeyValuePair<string, string>("en", "English" ) }
        , { "es", new KeyValuePair<string, string>("es", "Español" ) }
        , { "gl-ES", new KeyValuePair<string, string>("gl-ES", "Castelán galego" ) }
        , { "eu-ES", new KeyValuePair<string, string>("eu-ES", "Euskara gaztelania" ) }
        , { "ca-ES", new KeyValuePair<string, string>("ca-ES", "Català castellà" ) }
        , { "et", new KeyValuePair<string, string>("et", "esti keel" ) }
        , { "fi", new KeyValuePair<string, string>("fi", "Suomi" ) }
        , { "fr", new KeyValuePair<string, string>("fr", "Français" ) }
        , { "he", new KeyValuePair<string, string>("he", "עברית" ) }
        , { "hr", new KeyValuePair<string, string>("hr", "Hrvatski" ) }
        , { "hu", new KeyValuePair<string, string>("hu", "Magyar" ) }
        , { "id", new KeyValuePair<string, string>("id", "Bahasa Indo" ) }
        , { "it", new KeyValuePair<string, string>("it", "Italiano" ) }
        , { "ja", new KeyValuePair<string, string>("ja", "日本語" ) }
        , { "ko", new KeyValuePair<string, string>("ko", "한국어" ) }
        , { "lt", new KeyValuePair<string, string>("lt", "Lietuvių kalba" ) }
        , { "lv", new KeyValuePair<string, string>("lv", "Latviešu valoda" ) }
        , { "nl", new KeyValuePair<string, string>("nl", "Nederlands" ) }
        , { "no", new KeyValuePair<string, string>("no", "Norsk" ) }
        , { "nb-NO", new KeyValuePair<string, string>("no", "Norsk" ) }
        , { "nn-NO", new KeyValuePair<string, string>("no", "Norsk" ) }
        , { "pl", new KeyValuePair<string, string>("pl", "Polski" ) }
        , { "pt-BR", new KeyValuePair<string, string>("pt-BR", "Português (Brasil)" ) }
        , { "pt-PT", new KeyValuePair<string, string>("pt-PT", "Português (Portugal)" ) }
        , { "ro", new KeyValuePair<string, string>("ro", "Română" ) }
        , { "ru", new KeyValuePair<string, string>("ru", "Русский" ) }
        , { "sk", new KeyValuePair<string, string>("sk", "Slovenčina" ) }
        , { "sl", new KeyValuePair<string, string>("sl", "Slovenščina" ) }
        , { "sr", new KeyValuePair<string, string>("sr", "Srpski" ) }
        , { "sv", new KeyValuePair<string, string>("sv", "Svenska" ) }
        , { "th", new KeyValuePair<string, string>("th", "ภาษาไทย" ) }
        , { "tr", new KeyValuePair<string, string>("tr", "Türkçe" ) }
        , { "uk", new KeyValuePair<string, string>("uk", "Українська" ) }
        , { "zh-TW", new KeyValuePair<string, string>("zh-TW", "繁體中文" ) }
        , { "zh-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文" ) }
        , { "zh-Hans-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文" ) }
        , { "zh-MO", new KeyValuePair<string, string>("zh-TW", "繁體中文" ) }
        , { "zh-CHT", new KeyValuePair<string, string>("zh-TW", "繁體中文" ) }
        , { "zh-CN", new KeyValuePair<string, string>("zh-CN", "简体中文" ) }
        , { "chinese(simplified", new KeyValuePair<string, string>("zh-CN", "简体中文" ) }
        , { "zh-SG", new KeyValuePair<string, string>("zh-CN", "简体中文" ) }
        , { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文" ) }
        };
    /// <summary>
    /// Resolves a culture to a display name in three stages: a prefix test of the English name
    /// against the longer keys, then an exact culture-name lookup, then a two-letter lookup, with
    /// English as the final fallback. It returns the display name, not the culture code. For
    /// example, 'nb-NO' matches exactly and gives 'Norsk'; 'fr-CA' is no key, so its two-letter
    /// 'fr' gives 'Français'; a culture found at neither level gives 'English'.
    /// </summary>
    private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
    {
        // Starts from the English pair, so every path that finds no match still returns 'English'.
        var defaultPair = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
        foreach (var pair in SupportedLanguages)
        {
            // Only keys of three or more characters are tried, which leaves out the plain
            // two-letter codes. The English name arrives lower-cased with spaces removed, so only
            // a key without upper-case letters can match; in this table that is
            // 'chinese(simplified'. For example, 'Chinese (Simplified, China)' becomes
            // 'chinese(simplified,china)', which starts with that key.
            if (pair.Key.Length >= 3 && englishName.StartsWith(pair.Key))
            {
                // A prefix match returns at once and takes precedence over both lookups below.
                return pair.Value.Value;
            }
        }

        // The full culture name is tried first because some languages are listed only with a
        // region. 'pt-BR', 'pt-PT' and the zh-* names have no two-letter key, so 'pt' or 'zh'
        // alone would fall through to English.
        if (SupportedLanguages.ContainsKey(culture))
        {
            defaultPair = SupportedLanguages[culture];
        }
        else if (SupportedLanguages.ContainsKey(twoLetterCulture))
        {
            // Covers regional variants of languages listed under a two-letter code, e.g. 'de-AT'
            // is no key but resolves through 'de' to 'Deutsch'.
            defaultPair = SupportedLanguages[twoLetterCulture];
        }
        return defaultPair.Value;
    }
    /// <summary>
    /// Computes the display name for the current culture on the first call and stores it in
    /// defaultLanguage. Later calls return the stored string, so a culture change after that first
    /// call does not affect the result.
    /// </summary>
    private static string GetDefaultLanguage()
    {
        // An empty cache means no value has been computed yet. The three-argument resolver always
        // returns one of the non-empty display names, so once the cache is filled this branch is
        // skipped for good.
        if (string.IsNullOrEmpty(defaultLanguage))
        {
            // Two-letter ISO code, e.g. 'de' for 'de-AT', used by the last lookup stage.
            var twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // Lower-cased with spaces removed to suit the prefix test in the resolver; 'Chinese
            // (Simplified, China)' becomes 'chinese(simplified,china)'.
            var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
            // Full culture name such as 'pt-BR', used by the exact lookup stage before the
            // two-letter code is tried.
            var culture = CultureInfo.CurrentCulture.Name;
            defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
        }
        return defaultLanguage;
    }

    /// <summary>
    /// Reverse lookup from a context's display name to a culture code. It scans the pair values for
    /// the first display name equal to the context's Language and returns that pair's code, or 'en'
    /// if none matches. Entries that share a display name also share a code, so scan order cannot
    /// change the answer: 'Norsk' gives 'no' whether the no, nb-NO or nn-NO entry comes first.
    /// </summary>
    private static string GetSupportedLanguageCultureName(ToolFrameworkPackage.ILocalizeContext language)
    {
        // Returned when no display name matches. The == comparison is ordinal and case-sensitive,
        // so 'deutsch' gives 'en' rather than 'de'.
        var defaultCulture = "en";
        foreach (var pair in SupportedLanguages.Values)
        {
            if (pair.Value == language.Language)
            {
                defaultCulture = pair.Key;
                // Stops at the first match; any later entry with the same display name would give
                // the same code.
                break;
            }
        }
        return defaultCulture;
    }
    /// <summary>
    /// Static, so the cached display name is shared by every wrapper in the process; it starts
    /// empty, which GetDefaultLanguage() reads as not yet computed.
    /// </summary>
    private static string defaultLanguage = "";
}
