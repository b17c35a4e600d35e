/*
 * Supplies translated display labels for hardware and system details in 39 languages and tracks
 * which language is current. SystemLocalizer picks a default language from the OS culture the
 * first time Language is read. That default is cached in a static field shared by all instances.
 * Callers can switch Language only to a display name listed in SupportedLanguages, and
 * LanguageChanged is raised only when the value actually changes. The nested LocalizedContent
 * exposes one string property per label, each reading a two-level table keyed by language display
 * name and then by the property's own name. SystemLocalizer keeps two lazily created
 * LocalizedContent objects, Localized bound to itself and Invariant bound to a fixed English
 * context, and resolves string keys against their property names by reflection, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ToolFrameworkPackage.Localization;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Acts both as the LocalizerBase implementation and as the ILocalizeContext that its own
    /// Localized content reads. Setting Language on this object therefore changes every label that
    /// GetLocalizedString returns, without rebuilding anything.
    /// </summary>
    public class SystemLocalizer : LocalizerBase, ILocalizeContext
    {
        /// <summary>
        /// Backing field for Invariant. It stays null until the first read, after which the same
        /// English-bound instance is reused for the life of this localizer.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Backing field for Localized. It is created once, with this localizer as its context, and
        /// never needs replacing when Language changes because each label read looks up the current
        /// Language at call time.
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// Process-wide cache of the language chosen from the OS culture. Because it is static, the
        /// culture is inspected once and every SystemLocalizer created later starts from that same
        /// default, even if CurrentCulture has changed since. It holds a display name such as
        /// 'Deutsch', not a culture code.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Per-instance current display name. Null means no language has been chosen yet, which the
        /// Language getter treats as the cue to fill it from the shared default. IsRTL reads this
        /// field directly rather than through the property.
        /// </summary>
        private string language;

        /// <summary>
        /// Label texts taken from the English entries of the table, whatever Language is set to;
        /// GetInvariantString reads through this property.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // Created only on first access, so a localizer whose invariant labels are never
                // requested never builds the second copy of the translation table that each
                // LocalizedContent carries.
                if (invariant == null)
                {
                    // The parameterless constructor binds this content to the fixed English
                    // context.
                    invariant = new LocalizedContent();
                }
                return invariant;
            }
        }

        /// <summary>
        /// Label texts in the language currently held by Language; GetLocalizedString reads through
        /// this property.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // Same lazy pattern as Invariant: the instance, and its copy of the table, is
                // built on the first read only.
                if (localized == null)
                {
                    // Passing Localize, which is this object, makes every label read use the
                    // localizer's live Language, so a later Language change is seen on the next
                    // property read. Reading any label through it also reads Language, which fills
                    // in the OS default on first use.
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Looks up a label by name in the current language. It scans the public properties of
        /// LocalizedContent, compares each property name with key after lower-casing both with
        /// invariant casing, and returns the first match's value; when nothing matches, key itself
        /// comes back. Example: with Language 'Deutsch', both 'fanspeed' and 'FANSPEED' give
        /// 'Lüfterdrehzahl'. 'Fan Speed' (with a space) and 'Localize' (a private property) are
        /// returned unchanged. key must not be null, since ToLowerInvariant is called on it.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection returns only public instance properties, so the private Localize property
            // and the content field can never be reached by a key. Properties are re-read on every
            // call, so a newly added label property becomes reachable by its name with no
            // registration step.
            foreach (var property in Localized.GetType().GetProperties())
            {
                // Invariant lower-casing on both sides keeps the match independent of the OS
                // culture; under a Turkish culture, for example, 'I' still lowers to 'i'.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return property?.GetValue(Localized)?.ToString() ?? key;
            }
            // Reached only when no property name matches. Returning the key gives callers the raw
            // key text instead of an exception.
            return key;
        }

        /// <summary>
        /// Same reflection lookup as GetLocalizedString, but read through Invariant, so the result
        /// is always the English entry. For example, 'fanspeed' gives 'Fan Speed' even while
        /// Language is 'Deutsch'. Unknown keys come back unchanged, and key must not be null.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Invariant is also a LocalizedContent, so exactly the same set of property names is
            // scanned as in GetLocalizedString.
            foreach (var property in Invariant.GetType().GetProperties())
            {
                // Same invariant-casing comparison as GetLocalizedString, so both methods accept
                // the same key spellings.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return property?.GetValue(Invariant)?.ToString() ?? key;
            }
            // An unmatched key falls back to itself, as in GetLocalizedString.
            return key;
        }

        /// <summary>
        /// Holds the full translation table and reads it through an ILocalizeContext whose Language
        /// selects the outer entry; each public string property returns the entry named after
        /// itself. Nothing is cached per language: every property read performs two dictionary
        /// lookups against the context's Language at that moment.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Source of the language name used by every getter below. It is private, so reflection
            /// over public properties in GetLocalizedString and GetInvariantString never treats it
            /// as a label.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Translation table whose outer key is a language display name (the same strings
            /// SupportedLanguages carries as values) and whose inner key is a label name matching a
            /// property below. Lookups use the default case-sensitive ordinal string comparison, so
            /// 'english' would not find 'English'. It is an instance field, so each
            /// LocalizedContent builds its own copy. Adding a label means adding a property and an
            /// inner entry under every language; a language missing the entry throws
            /// KeyNotFoundException when that property is read under it.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
        {
            { "العربية", new Dictionary<string, string>
                {
                    { "AssetTag", "علامة الأصل" },
                    { "Battery", "البطارية" },
                    { "BiosDate", "تاريخ BIOS" },
                    { "BiosRevision", "مراجعة BIOS" },
                    { "Capacity", "السعة" },
                    { "Chemistry", "الكيمياء" },
                    { "CurrentProcessorSpeed", "السرعة الحالية لوحدة المُعالِج" },
                    { "DeviceLocator", "محدد موقع الجهاز" },
                    { "DeviceName", "اسم الجهاز" },
                    { "FirmwareVersion", "إصدار البرنامج الثابت" },
                    { "HardDrive", "محرك القرص الثابت / محرك الأقراص الصلب الحالة" },
                    { "KeyboardControllerRevision", "مراجعة أداة تحكم لوحة المفاتيح" },
                    { "LBA48", "LBA48" },
                    { "Location", "الموقع" },
                    { "Manufacturer", "الشركة المصنعة" },
                    { "MaximumMemorySpeed", "الحد الأقصى لسرعة الذاكرة" },
                    { "Memory", "الذاكرة" },
                    { "MemoryClockSpeed", "سرعة ساعة الذاكرة" },
                    { "MemorySize", "حجم الذاكرة" },
                    { "MemoryType", "نوع الذاكرة" },
                    { "Model", "الطراز" },
                    { "OperatingSystemImage", "صورة نظام التشغيل" },
                    { "OpticalDrive", "محرك الأقراص البصرية" },
                    { "PartNumber", "رقم الجزء" },
                    { "ProcessorType", "نوع المعالج" },
                    { "ProductId", "معرف المنتج" },
                    { "ReadSupport", "دعم القراءة" },
                    { "SectorType", "نوع القطاع" },
                    { "SerialNumber", "الرقم التسلسلي" },
                    { "SMART", "SMART" },
                    { "System", "النظام" },
                    { "SystemId", "معرف النظام" },
                    { "Type", "النوع" },
                    { "TypeDetail", "تفاصيل النوع" },
                    { "Voltage", "الفولتية" },
                    { "WriteSupport", "دعم الكتابة" },
                    { "SmartSupport", "دعم \"الاختبار الذاتي لمحرك الأقراص\"" },
                    { "SolidStateDriveWearLevel", "مستوى تهرؤ محرك الأقراص الصلب الحالة" },
                    { "Processor", "المعالج" },
                    { "InstalledOSVersion", "إصدار نظام التشغيل المُثبت" },
                    { "NOTAVAILABLE", "غير متوفر" },
                    { "MemoryDevice", "جهاز الذاكرة" },
                    { "BankLocator", "محدد الحجرة" },
                    { "BytesPerSector", "بايت لكل قطاع" },
                    { "BatteryInformation", "معلومات البطارية" },
                    { "DriveLetter", "حرف محرك الأقراص" },
                    { "VolumeLabel", "عنوان جهاز التخزين" },
                    { "Storage", "التخزين" },
                    { "Temperature", "درجة الحرارة" },
                    { "PowerSupply", "مورَّد الطاقة" },
                    { "Redundant", "مكرر" },
                    { "Status", "الحالة" },
                    { "InputVoltageWideRange", "النطاق الواسع لجهد الإدخال" },
                    { "LocationBay", "فتحة الموقع" },
                    { "MaximumPowerCapacityWatts", "سعة الطاقة القصوى (واط)" },
                    { "PowerSupplyIsPresent", "مورِّد الطاقة موجود" },
                    { "No", "لا" },
                    { "Yes", "نعم" },
                    { "Thermal", "الحراري" },
                    { "FanSpeed", "سرعة المروحة" },
                }
            },
            { "български", new Dictionary<string, string>
                {
                    { "AssetTag", "Сервизен етикет" },
                    { "Battery", "Батерия" },
                    { "BiosDate", "Дата на BIOS" },
                    { "BiosRevision", "Ревизия на BIOS" },
                    { "Capacity", "Капацитет" },
                    { "Chemistry", "Химия" },
                    { "CurrentProcessorSpeed", "Текуща скорост на процесора" },
                    { "DeviceLocator", "Локатор на устройство" },
                    { "DeviceName", "Име на устройството" },
                    { "FirmwareVersion", "Версия на фърмуер" },
                    { "HardDrive", "Твърд диск/немагнитен твърд диск" },
                    { "KeyboardControllerRevision", "Ревизия на контролера за клавиатура" },
                    { "LBA48", "LBA48" },
                    { "Location", "Локация" },
                    { "Manufacturer", "Производител" },
                    { "MaximumMemorySpeed", "Максимална скорост на паметта" },
                    { "Memory", "Памет" },
                    { "MemoryClockSpeed", "Тактова честота на паметта" },
                    { "MemorySize", "Размер на паметта" },
                    { "MemoryType", "Тип на паметта" },
                    { "Model", "Модел" },
                    { "OperatingSystemImage", "Копие на операционната система" },
                    { "OpticalDrive", "Оптично дисково устройство" },
                    { "PartNumber", "Номенклатурен номер" },
                    { "ProcessorType", "Тип на процесора" },
                    { "ProductId", "ИД на продукта" },
                    { "ReadSupport", "Поддръжка на четене" },
                    { "SectorType", "Вид сектор" },
                    { "SerialNumber", "Сериен номер" },
                    { "SMART", "SMART" },
                    { "System", "Система" },
                    { "SystemId", "ИД на системата" },
                    { "Type", "Тип" },
                    { "TypeDetail", "Подробно за типа" },
                    { "Voltage", "Напрежение" },
                    { "WriteSupport", "Поддръжка на запис" },
                    { "SmartSupport", "Поддръжка на автотест на дисково устройство" },
                    { "SolidStateDriveWearLevel", "Ниво на износване на немагнитен твърд диск" },
                    { "Processor", "Процесор" },
                    { "InstalledOSVersion", "Инсталирана версия на ОС" },
                    { "NOTAVAILABLE", "НЕ Е ДОСТЪПНО" },
                    { "MemoryDevice", "Устройство с памет" },
                    { "BankLocator", "Банков локатор" },
                    { "BytesPerSector", "Бита на сектор" },
                    { "BatteryInformation", "Информация за батерията" },
                    { "DriveLetter", "Буква на дисковото устройство" },
                    { "VolumeLabel", "Етикет за сила на звука" },
                    { "Storage", "Съхранение" },
                    { "Temperature", "Температура" },
                    { "PowerSupply", "Захранване" },
                    { "Redundant", "Резерва" },
                    { "Status", "Състояние" },
                    { "InputVoltageWideRange", "Широк обхват от входящо напрежение" },
                    { "LocationBay", "Местоположение на отделението" },
                    { "MaximumPowerCapacityWatts", "Максимален капацитет на захранване (ватове)" },
                    { "PowerSupplyIsPresent", "Има захранване" },
                    { "No", "Не" },
                    { "Yes", "Да" },
                    { "Thermal", "Топлинни" },
                    { "FanSpeed", "Скорост на вентилатора" },
                }
            },
            { "Čeština", new Dictionary<string, string>
                {
                    { "AssetTag", "Inventární číslo majetku" },
                    { "Battery", "Baterie" },
                    { "BiosDate", "Datum systému BIOS" },
                    { "BiosRevision", "Revize systému BIOS" },
                    { "Capacity", "Kapacita" },
                    { "Chemistry", "Chemické složení" },
                    { "CurrentProcessorSpeed", "Aktuální rychlost procesoru" },
                    { "DeviceLocator", "Lokátor zařízení" },
                    { "DeviceName", "Název zařízení" },
                    { "FirmwareVersion", "Verze firmwaru" },
                    { "HardDrive", "Jednotka pevného disku\u00A0/ jednotka SSD" },
                    { "KeyboardControllerRevision", "Revize řadiče klávesnice" },
                    { "LBA48", "LBA48" },
                    { "Location", "Umístění" },
                    { "Manufacturer", "Výrobce" },
                    { "MaximumMemorySpeed", "Maximální rychlost paměti" },
                    { "Memory", "Paměť" },
                    { "MemoryClockSpeed", "Maximální taktovací frekvence paměti" },
                    { "MemorySize", "Velikost paměti" },
                    { "MemoryType", "Typ paměti" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Obraz operačního systému" },
                    { "OpticalDrive", "Optická jednotka" },
                    { "PartNumber", "Číslo součástky" },
                    { "ProcessorType", "Typ procesoru" },
                    { "ProductId", "ID produktu" },
                    { "ReadSupport", "Podpora čtení" },
                    { "SectorType", "Typ sektoru" },
                    { "SerialNumber", "Sériové číslo" },
                    { "SMART", "SMART" },
                    { "System", "Systém" },
                    { "SystemId", "ID systému" },
                    { "Type", "Typ" },
                    { "TypeDetail", "Podrobnosti o typu" },
                    { "Voltage", "Napětí" },
                    { "WriteSupport", "Podpora zápisu" },
                    { "SmartSupport", "Obraťte se na podporu Self-Test" },
                    { "SolidStateDriveWearLevel", "Úroveň opotřebení jednotky SSD" },
                    { "Processor", "Procesor" },
                    { "InstalledOSVersion", "Instalovaná verze OS" },
                    { "NOTAVAILABLE", "NENÍ K DISPOZICI" },
                    { "MemoryDevice", "Paměťové zařízení" },
                    { "BankLocator", "Bankovní lokátor" },
                    { "BytesPerSector", "Bajty na sektor" },
                    { "BatteryInformation", "Informace o baterii" },
                    { "DriveLetter", "Písmeno jednotky" },
                    { "VolumeLabel", "Označení svazku" },
                    { "Storage", "Úložiště" },
                    { "Temperature", "Teplota" },
                    { "PowerSupply", "Zdroj napájení" },
                    { "Redundant", "Redundantní" },
                    { "Status", "Stav" },
                    { "InputVoltageWideRange", "Velký rozsah vstupního napětí" },
                    { "LocationBay", "Umístění pozice" },
                    { "MaximumPowerCapacityWatts", "Maximální výkon (wattů)" },
                    { "PowerSupplyIsPresent", "Zdroj napájení je instalován" },
                    { "No", "Ne" },
                    { "Yes", "Ano" },
                    { "Thermal", "Tepelný" },
                    { "FanSpeed", "Otáčky ventilátoru" },
                }
            },
            { "Dansk", new Dictionary<string, string>
                {
                    { "AssetTag", "Aktivnummer" },
                    { "Battery", "Batteri" },
                    { "BiosDate", "BIOS-dato" },
                    { "BiosRevision", "BIOS-revision" },
                    { "Capacity", "Kapacitet" },
                    { "Chemistry", "Kemi" },
                    { "CurrentProcessorSpeed", "Aktuel processorhastighed" },
                    { "DeviceLocator", "Enhedsfinder" },
                    { "DeviceName", "Enhedsnavn" },
                    { "FirmwareVersion", "Firmwareversion" },
                    { "HardDrive", "Harddisk/SSD-drev" },
                    { "KeyboardControllerRevision", "Tastaturcontrollerrevision" },
                    { "LBA48", "LBA48" },
                    { "Location", "Sted" },
                    { "Manufacturer", "Producent" },
                    { "MaximumMemorySpeed", "Maksimal hukommelseshastighed" },
                    { "Memory", "Hukommelse" },
                    { "MemoryClockSpeed", "Hukommelsesurhastighed" },
                    { "MemorySize", "Hukommelsesstørrelse" },
                    { "MemoryType", "Hukommelsestype" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Operativsystembillede" },
                    { "OpticalDrive", "Optisk drev" },
                    { "PartNumber", "Bestillingsnummer" },
                    { "ProcessorType", "Processortype" },
                    { "ProductId", "Produkt-id" },
                    { "ReadSupport", "Stavehjælp" },
                    { "SectorType", "Sektortype" },
                    { "SerialNumber", "Serienummer" },
                    { "SMART", "SMART" },
                    { "System", "System" },
                    { "SystemId", "System-id" },
                    { "Type", "Type" },
                    { "TypeDetail", "Typedetaljer" },
                    { "Voltage", "Spænding" },
                    { "WriteSupport", "Skrivehjælp" },
                    { "SmartSupport", "Support til selvtest af drevet" },
                    { "SolidStateDriveWearLevel", "Slidniveau for SSD-drev" },
                    { "Processor", "Processor" },
                    { "InstalledOSVersion", "Installeret OS-version" },
                    { "NOTAVAILABLE", "IKKE TILGÆNGELIG" },
                    { "MemoryDevice", "Hukommelsesenhed" },
                    { "BankLocator", "Banksøger" },
                    { "BytesPerSector", "Byte pr. sektor" },
                    { "BatteryInformation", "Batterioplysninger" },
                    { "DriveLetter", "Drevbogstav" },
                    { "VolumeLabel", "Diskenhedsnavn" },
                    { "Storage", "Lagring" },
                    { "Temperature", "Temperatur" },
                    { "PowerSupply", "Strømforsyning" },
                    { "Redundant", "Redundant" },
                    { "Status", "Status" },
                    { "InputVoltageWideRange", "Interval for inputspænding" },
                    { "LocationBay", "Placeringsbås" },
                    { "MaximumPowerCapacityWatts", "Maks. strømkapacitet (watt)" },
                    { "PowerSupplyIsPresent", "Der er strømforsyning" },
                    { "No", "Nej" },
                    { "Yes", "Ja" },
                    { "Thermal", "Termisk" },
                    { "FanSpeed", "Ventilatorhastighed" },
                }
            },
            { "Deutsch", new Dictionary<string, string>
                {
                    { "AssetTag", "Systemkennung" },
                    { "Battery", "Akku" },
                    { "BiosDate", "BIOS-Datum" },
                    { "BiosRevision", "BIOS-Revision" },
                    { "Capacity", "Kapazität" },
                    { "Chemistry", "Chemische Zusammensetzung" },
                    { "CurrentProcessorSpeed", "Aktuelle Prozessorgeschwindigkeit" },
                    { "DeviceLocator", "Geräte finden" },
                    { "DeviceName", "Gerätename" },
                    { "FirmwareVersion", "Firmware-Version" },
                    { "HardDrive", "Festplatte/Solid-State-Laufwerk" },
                    { "KeyboardControllerRevision", "Tastaturcontroller-Revision" },
                    { "LBA48", "LBA48" },
                    { "Location", "Ort" },
                    { "Manufacturer", "Hersteller" },
                    { "MaximumMemorySpeed", "Maximale Speichergeschwindigkeit" },
                    { "Memory", "Speicher" },
                    { "MemoryClockSpeed", "Speichertaktfrequenz" },
                    { "MemorySize", "Speichergröße" },
                    { "MemoryType", "Speichertyp" },
                    { "Model", "Modell" },
                    { "OperatingSystemImage", "Betriebssystem-Image" },
                    { "OpticalDrive", "Optisches Laufwerk" },
                    { "PartNumber", "Teilenummer" },
                    { "ProcessorType", "Prozessortyp" },
                    { "ProductId", "Produkt-ID" },
                    { "ReadSupport", "Leseunterstützung" },
                    { "SectorType", "Sektortyp" },
                    { "SerialNumber", "Seriennummer" },
                    { "SMART", "SMART" },
                    { "System", "System" },
                    { "SystemId", "System-ID" },
                    { "Type", "Typ" },
                    { "TypeDetail", "Typdetails" },
                    { "Voltage", "Spannung" },
                    { "WriteSupport", "Schreibunterstützung" },
                    { "SmartSupport", "Self-Test für Laufwerke - Support" },
                    { "SolidStateDriveWearLevel", "Verschleißlevel des Solid-State-Laufwerks" },
                    { "Processor", "Prozessor" },
                    { "InstalledOSVersion", "Installierte Betriebssystemversion" },
                    { "NOTAVAILABLE", "NICHT VERFÜGBAR" },
                    { "MemoryDevice", "Speichergerät" },
                    { "BankLocator", "Platinenfinder" },
                    { "BytesPerSector", "Bytes pro Sektor" },
                    { "BatteryInformation", "Akkuinformationen" },
                    { "DriveLetter", "Laufwerksbuchstabe" },
                    { "VolumeLabel", "Volumebezeichnung" },
                    { "Storage", "Speicherung" },
                    { "Temperature", "Temperatur" },
                    { "PowerSupply", "Stromversorgung" },
                    { "Redundant", "Redundant" },
                    { "Status", "Status" },
                    { "InputVoltageWideRange", "Breites Spektrum der Eingangsspannung" },
                    { "LocationBay", "Schacht" },
                    { "MaximumPowerCapacityWatts", "Maximale Leistung (Watt)" },
                    { "PowerSupplyIsPresent", "Stromversorgung ist vorhanden" },
                    { "No", "Nein" },
                    { "Yes", "Ja" },
                    { "Thermal", "Wärme" },
                    { "FanSpeed", "Lüfterdrehzahl" },
                }
            },
            { "ελληνικά", new Dictionary<string, string>
                {
                    { "AssetTag", "Ετικέτα πόρου" },
                    { "Battery", "Μπαταρία" },
                    { "BiosDate", "Ημερομηνία BIOS" },
                    { "BiosRevision", "Αναθεώρηση BIOS" },
                    { "Capacity", "Χωρητικότητα" },
                    { "Chemistry", "Χημική σύσταση" },
                    { "CurrentProcessorSpeed", "Τρέχουσα ταχύτητα επεξεργαστή" },
                    { "DeviceLocator", "Εντοπισμός συσκευής" },
                    { "DeviceName", "Όνομα συσκευής" },
                    { "FirmwareVersion", "Έκδοση υλικολογισμικού" },
                    { "HardDrive", "Σκληρός δίσκος / Μονάδα στερεάς κατάστασης" },
                    { "KeyboardControllerRevision", "Αναθεώρηση ελεγκτή πληκτρολογίου" },
                    { "LBA48", "LBA48" },
                    { "Location", "Θέση" },
                    { "Manufacturer", "Κατασκευαστής" },
                    { "MaximumMemorySpeed", "Μέγιστη ταχύτητα μνήμης" },
                    { "Memory", "Mνήμη" },
                    { "MemoryClockSpeed", "Ταχύτητα ρολογιού μνήμης" },
                    { "MemorySize", "Μέγεθος μνήμης" },
                    { "MemoryType", "Τύπος μνήμης" },
                    { "Model", "Μοντέλο" },
                    { "OperatingSystemImage", "Είδωλο λειτουργικού συστήματος" },
                    { "OpticalDrive", "Μονάδα οπτικού δίσκου" },
                    { "PartNumber", "Αριθμός εξαρτήματος" },
                    { "ProcessorType", "Τύπος επεξεργαστή" },
                    { "ProductId", "Αναγνωριστικό προϊόντος" },
                    { "ReadSupport", "Υποστήριξη ανάγνωσης" },
                    { "SectorType", "Τύπος τομέα" },
                    { "SerialNumber", "Σειριακός αριθμός" },
                    { "SMART", "SMART" },
                    { "System", "Σύστημα" },
                    { "SystemId", "Αναγνωριστικό συστήματος" },
                    { "Type", "Τύπος" },
                    { "TypeDetail", "Λεπτομέρειες τύπου" },
                    { "Voltage", "Τάση" },
                    { "WriteSupport", "Υποστήριξη εγγραφής" },
                    { "SmartSupport", "Υποστήριξη για τον αυτόματο έλεγχο μονάδας δίσκου" },
                    { "SolidStateDriveWearLevel", "Επίπεδο φθοράς μονάδας στερεάς κατάστασης" },
                    { "Processor", "Επεξεργαστής" },
                    { "InstalledOSVersion", "Εγκατεστημένη έκδοση λειτουργικού συστήματος" },
                    { "NOTAVAILABLE", "ΔΕΝ ΔΙΑΤΙΘΕΤΑΙ" },
                    { "MemoryDevice", "Συσκευή αποθήκευσης" },
                    { "BankLocator", "Εργαλείο εντοπισμού bank" },
                    { "BytesPerSector", "Byte ανά τομέα" },
                    { "BatteryInformation", "Πληροφορίες μπαταρίας" },
                    { "DriveLetter", "Γράμμα μονάδας δίσκου" },
                    { "VolumeLabel", "Ετικέτα τόμου" },
                    { "Storage", "Αποθήκευση" },
                    { "Temperature", "Θερμοκρασία" },
                    { "PowerSupply", "Τροφοδοσία ρεύματος" },
                    { "Redundant", "Υπάρχει εφεδρικό" },
                    { "Status", "Κατάσταση" },
                    { "InputVoltageWideRange", "Μεγάλο εύρος τάσης εισόδου" },
                    { "LocationBay", "Θέση υποδοχής" },
                    { "MaximumPowerCapacityWatts", "Μέγιστη απόδοση ισχύος (Watt)" },
                    { "PowerSupplyIsPresent", "Υπάρχει τροφοδοσία" },
                    { "No", "Όχι" },
                    { "Yes", "Ναι" },
                    { "Thermal", "Θερμικά στοιχεία" },
                    { "FanSpeed", "Ταχύτητα ανεμιστήρα" },
                }
            },
            { "English", new Dictionary<string, string>
                {
                    { "AssetTag", "Asset Tag" },
                    { "Battery", "Battery" },
                    { "BiosDate", "BIOS Date" },
                    { "BiosRevision", "BIOS Revision" },
                    { "Capacity", "Capacity" },
                    { "Chemistry", "Chemistry" },
                    { "CurrentProcessorSpeed", "Current Processor Speed" },
                    { "DeviceLocator", "Device Locator" },
                    { "DeviceName", "Device Name" },
                    { "FirmwareVersion", "Firmware version" },
                    { "HardDrive", "Hard Drive / Solid State Drive" },
                    { "KeyboardControllerRevision", "Keyboard Controller Revision" },
                    { "LBA48", "LBA48" },
                    { "Location", "Location" },
                    { "Manufacturer", "Manufacturer" },
                    { "MaximumMemorySpeed", "Maximum Memory Speed" },
                    { "Memory", "Memory" },
                    { "MemoryClockSpeed", "Memory Clock Speed" },
                    { "MemorySize", "Memory Size" },
                    { "MemoryType", "Memory Type" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Operating System Image" },
                    { "OpticalDrive", "Optical Drive" },
                    { "PartNumber", "Part Number" },
                    { "ProcessorType", "Processor Type" },
                    { "ProductId", "Product ID" },
                    { "ReadSupport", "Read Support" },
                    { "SectorType", "Sector Type" },
                    { "SerialNumber", "Serial Number" },
                    { "SMART", "SMART" },
                    { "System", "System" },
                    { "SystemId", "System ID" },
                    { "Type", "Type" },
                    { "TypeDetail", "Type Detail" },
                    { "Voltage", "Voltage" },
                    { "WriteSupport", "Write Support" },
                    { "SmartSupport", "Drive Self-Test support" },
                    { "SolidStateDriveWearLevel", "Solid State Drive wear level" },
                    { "Processor", "Processor" },
                    { "InstalledOSVersion", "Installed OS version" },
                    { "NOTAVAILABLE", "NOT AVAILABLE" },
                    { "MemoryDevice", "Memory Device" },
                    { "BankLocator", "Bank Locator" },
                    { "BytesPerSector", "Bytes per Sector" },
                    { "BatteryInformation", "Battery Information" },
                    { "DriveLetter", "Drive Letter" },
                    { "VolumeLabel", "Volume Label" },
                    { "Storage", "Storage" },
                    { "Temperature", "Temperature" },
                    { "PowerSupply", "Power Supply" },
                    { "Redundant", "Redundant" },
                    { "Status", "Status" },
                    { "InputVoltageWideRange", "Input Voltage Wide Range" },
                    { "LocationBay", "Location Bay" },
                    { "MaximumPowerCapacityWatts", "Maximum Power Capacity (Watts)" },
                    { "PowerSupplyIsPresent", "Power supply is present" },
                    { "No", "No" },
                    { "Yes", "Yes" },
                    { "Thermal", "Thermal" },
                    { "FanSpeed", "Fan Speed" },
                }
            },
            { "Español", new Dictionary<string, string>
                {
                    { "AssetTag", "Etiqueta de activo" },
                    { "Battery", "Batería" },
                    { "BiosDate", "Fecha del BIOS" },
                    { "BiosRevision", "Revisión del BIOS" },
                    { "Capacity", "Capacidad" },
                    { "Chemistry", "Química" },
                    { "CurrentProcessorSpeed", "Velocidad actual del procesador" },
                    { "DeviceLocator", "Localizador del dispositivo" },
                    { "DeviceName", "Nombre del dispositivo" },
                    { "FirmwareVersion", "Versión del firmware" },
                    { "HardDrive", "Unidad de disco duro / Unidad de estado sólido" },
                    { "KeyboardControllerRevision", "Versión de la controladora del teclado" },
                    { "LBA48", "LBA48" },
                    { "Location", "Localización" },
                    { "Manufacturer", "Fabricante" },
                    { "MaximumMemorySpeed", "Velocidad de memoria máxima" },
                    { "Memory", "Memoria" },
                    { "MemoryClockSpeed", "Velocidad del reloj de la memoria" },
                    { "MemorySize", "Tamaño de la memoria" },
                    { "MemoryType", "Tipo de memoria" },
                    { "Model", "Modelo" },
                    { "OperatingSystemImage", "Imagen del sistema operativo" },
                    { "OpticalDrive", "Unidad óptica" },
                    { "PartNumber", "Número de pieza" },
                    { "ProcessorType", "Tipo de procesador" },
                    { "ProductId", "ID del producto" },
                    { "ReadSupport", "Compatibilidad con lectura" },
                    { "SectorType", "Tipo de sector" },
                    { "SerialNumber", "Número de serie" },
                    { "SMART", "SMART" },
                    { "System", "Sistema" },
                    { "SystemId", "ID del sistema" },
                    { "Type", "Tipo" },
                    { "TypeDetail", "Detalle del tipo" },
                    { "Voltage", "Voltaje" },
                    { "WriteSupport", "Compatibilidad con escritura" },
                    { "SmartSupport", "Soporte técnico de Autocomprobación de la unidad" },
                    { "SolidStateDriveWearLevel", "Nivel de desgaste de la Unidad de estado sólido" },
                    { "Processor", "Procesador" },
                    { "InstalledOSVersion", "Versión del SO instalada" },
                    { "NOTAVAILABLE", "NO ESTÁ DISPONIBLE" },
                    { "MemoryDevice", "Dispositivo de memoria" },
                    { "BankLocator", "Localizador de banco" },
                    { "BytesPerSector", "Bytes por sector" },
                    { "BatteryInformation", "Información de la batería" },
                    { "DriveLetter", "Letra de la unidad" },
                    { "VolumeLabel", "Etiqueta de volumen" },
                    { "Storage", "Almacenamiento" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Fuente de alimentación" },
                    { "Redundant", "Redundante" },
                    { "Status", "Estado" },
                    { "InputVoltageWideRange", "Rango amplio de voltaje de entrada" },
                    { "LocationBay", "Compartimiento de la ubicación" },
                    { "MaximumPowerCapacityWatts", "Capacidad máxima de energía (vatios)" },
                    { "PowerSupplyIsPresent", "La fuente de alimentación está presente" },
                    { "No", "No" },
                    { "Yes", "Sí" },
                    { "Thermal", "Térmico" },
                    { "FanSpeed", "Velocidad del ventilador" },
                }
            },
            { "Català castellà", new Dictionary<string, string>
                {
                    { "AssetTag", "Etiqueta de activo" },
                    { "Battery", "Batería" },
                    { "BiosDate", "Fecha del BIOS" },
                    { "BiosRevision", "Revisión del BIOS" },
                    { "Capacity", "Capacidad" },
                    { "Chemistry", "Química" },
                    { "CurrentProcessorSpeed", "Velocidad actual del procesador" },
                    { "DeviceLocator", "Localizador del dispositivo" },
                    { "DeviceName", "Nombre del dispositivo" },
                    { "FirmwareVersion", "Versión del firmware" },
                    { "HardDrive", "Unidad de disco duro / Unidad de estado sólido" },
                    { "KeyboardControllerRevision", "Versión de la controladora del teclado" },
                    { "LBA48", "LBA48" },
                    { "Location", "Localización" },
                    { "Manufacturer", "Fabricante" },
                    { "MaximumMemorySpeed", "Velocidad de memoria máxima" },
                    { "Memory", "Memoria" },
                    { "MemoryClockSpeed", "Velocidad del reloj de la memoria" },
                    { "MemorySize", "Tamaño de la memoria" },
                    { "MemoryType", "Tipo de memoria" },
                    { "Model", "Modelo" },
                    { "OperatingSystemImage", "Imagen del sistema operativo" },
                    { "OpticalDrive", "Unidad óptica" },
                    { "PartNumber", "Número de pieza" },
                    { "ProcessorType", "Tipo de procesador" },
                    { "ProductId", "ID del producto" },
                    { "ReadSupport", "Compatibilidad con lectura" },
                    { "SectorType", "Tipo de sector" },
                    { "SerialNumber", "Número de serie" },
                    { "SMART", "SMART" },
                    { "System", "Sistema" },
                    { "SystemId", "ID del sistema" },
                    { "Type", "Tipo" },
                    { "TypeDetail", "Detalle del tipo" },
                    { "Voltage", "Voltaje" },
                    { "WriteSupport", "Compatibilidad con escritura" },
                    { "SmartSupport", "Soporte técnico de Autocomprobación de la unidad" },
                    { "SolidStateDriveWearLevel", "Nivel de desgaste de la Unidad de estado sólido" },
                    { "Processor", "Procesador" },
                    { "InstalledOSVersion", "Versión del SO instalada" },
                    { "NOTAVAILABLE", "NO ESTÁ DISPONIBLE" },
                    { "MemoryDevice", "Dispositivo de memoria" },
                    { "BankLocator", "Localizador de banco" },
                    { "BytesPerSector", "Bytes por sector" },
                    { "BatteryInformation", "Información de la batería" },
                    { "DriveLetter", "Letra de la unidad" },
                    { "VolumeLabel", "Etiqueta de volumen" },
                    { "Storage", "Almacenamiento" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Fuente de alimentación" },
                    { "Redundant", "Redundante" },
                    { "Status", "Estado" },
                    { "InputVoltageWideRange", "Rango amplio de voltaje de entrada" },
                    { "LocationBay", "Compartimiento de la ubicación" },
                    { "MaximumPowerCapacityWatts", "Capacidad máxima de energía (vatios)" },
                    { "PowerSupplyIsPresent", "La fuente de alimentación está presente" },
                    { "No", "No" },
                    { "Yes", "Sí" },
                    { "Thermal", "Térmico" },
                    { "FanSpeed", "Velocidad del ventilador" },
                }
            },
            { "Euskara gaztelania", new Dictionary<string, string>
                {
                    { "AssetTag", "Etiqueta de activo" },
                    { "Battery", "Batería" },
                    { "BiosDate", "Fecha del BIOS" },
                    { "BiosRevision", "Revisión del BIOS" },
                    { "Capacity", "Capacidad" },
                    { "Chemistry", "Química" },
                    { "CurrentProcessorSpeed", "Velocidad actual del procesador" },
                    { "DeviceLocator", "Localizador del dispositivo" },
                    { "DeviceName", "Nombre del dispositivo" },
                    { "FirmwareVersion", "Versión del firmware" },
                    { "HardDrive", "Unidad de disco duro / Unidad de estado sólido" },
                    { "KeyboardControllerRevision", "Versión de la controladora del teclado" },
                    { "LBA48", "LBA48" },
                    { "Location", "Localización" },
                    { "Manufacturer", "Fabricante" },
                    { "MaximumMemorySpeed", "Velocidad de memoria máxima" },
                    { "Memory", "Memoria" },
                    { "MemoryClockSpeed", "Velocidad del reloj de la memoria" },
                    { "MemorySize", "Tamaño de la memoria" },
                    { "MemoryType", "Tipo de memoria" },
                    { "Model", "Modelo" },
                    { "OperatingSystemImage", "Imagen del sistema operativo" },
                    { "OpticalDrive", "Unidad óptica" },
                    { "PartNumber", "Número de pieza" },
                    { "ProcessorType", "Tipo de procesador" },
                    { "ProductId", "ID del producto" },
                    { "ReadSupport", "Compatibilidad con lectura" },
                    { "SectorType", "Tipo de sector" },
                    { "SerialNumber", "Número de serie" },
                    { "SMART", "SMART" },
                    { "System", "Sistema" },
                    { "SystemId", "ID del sistema" },
                    { "Type", "Tipo" },
                    { "TypeDetail", "Detalle del tipo" },
                    { "Voltage", "Voltaje" },
                    { "WriteSupport", "Compatibilidad con escritura" },
                    { "SmartSupport", "Soporte técnico de Autocomprobación de la unidad" },
                    { "SolidStateDriveWearLevel", "Nivel de desgaste de la Unidad de estado sólido" },
                    { "Processor", "Procesador" },
                    { "InstalledOSVersion", "Versión del SO instalada" },
                    { "NOTAVAILABLE", "NO ESTÁ DISPONIBLE" },
                    { "MemoryDevice", "Dispositivo de memoria" },
                    { "BankLocator", "Localizador de banco" },
                    { "BytesPerSector", "Bytes por sector" },
                    { "BatteryInformation", "Información de la batería" },
                    { "DriveLetter", "Letra de la unidad" },
                    { "VolumeLabel", "Etiqueta de volumen" },
                    { "Storage", "Almacenamiento" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Fuente de alimentación" },
                    { "Redundant", "Redundante" },
                    { "Status", "Estado" },
                    { "InputVoltageWideRange", "Rango amplio de voltaje de entrada" },
                    { "LocationBay", "Compartimiento de la ubicación" },
                    { "MaximumPowerCapacityWatts", "Capacidad máxima de energía (vatios)" },
                    { "PowerSupplyIsPresent", "La fuente de alimentación está presente" },
                    { "No", "No" },
                    { "Yes", "Sí" },
                    { "Thermal", "Térmico" },
                    { "FanSpeed", "Velocidad del ventilador" },
                }
            },
            { "Castelán galego", new Dictionary<string, string>
                {
                    { "AssetTag", "Etiqueta de activo" },
                    { "Battery", "Batería" },
                    { "BiosDate", "Fecha del BIOS" },
                    { "BiosRevision", "Revisión del BIOS" },
                    { "Capacity", "Capacidad" },
                    { "Chemistry", "Química" },
                    { "CurrentProcessorSpeed", "Velocidad actual del procesador" },
                    { "DeviceLocator", "Localizador del dispositivo" },
                    { "DeviceName", "Nombre del dispositivo" },
                    { "FirmwareVersion", "Versión del firmware" },
                    { "HardDrive", "Unidad de disco duro / Unidad de estado sólido" },
                    { "KeyboardControllerRevision", "Versión de la controladora del teclado" },
                    { "LBA48", "LBA48" },
                    { "Location", "Localización" },
                    { "Manufacturer", "Fabricante" },
                    { "MaximumMemorySpeed", "Velocidad de memoria máxima" },
                    { "Memory", "Memoria" },
                    { "MemoryClockSpeed", "Velocidad del reloj de la memoria" },
                    { "MemorySize", "Tamaño de la memoria" },
                    { "MemoryType", "Tipo de memoria" },
                    { "Model", "Modelo" },
                    { "OperatingSystemImage", "Imagen del sistema operativo" },
                    { "OpticalDrive", "Unidad óptica" },
                    { "PartNumber", "Número de pieza" },
                    { "ProcessorType", "Tipo de procesador" },
                    { "ProductId", "ID del producto" },
                    { "ReadSupport", "Compatibilidad con lectura" },
                    { "SectorType", "Tipo de sector" },
                    { "SerialNumber", "Número de serie" },
                    { "SMART", "SMART" },
                    { "System", "Sistema" },
                    { "SystemId", "ID del sistema" },
                    { "Type", "Tipo" },
                    { "TypeDetail", "Detalle del tipo" },
                    { "Voltage", "Voltaje" },
                    { "WriteSupport", "Compatibilidad con escritura" },
                    { "SmartSupport", "Soporte técnico de Autocomprobación de la unidad" },
                    { "SolidStateDriveWearLevel", "Nivel de desgaste de la Unidad de estado sólido" },
                    { "Processor", "Procesador" },
                    { "InstalledOSVersion", "Versión del SO instalada" },
                    { "NOTAVAILABLE", "NO ESTÁ DISPONIBLE" },
                    { "MemoryDevice", "Dispositivo de memoria" },
                    { "BankLocator", "Localizador de banco" },
                    { "BytesPerSector", "Bytes por sector" },
                    { "BatteryInformation", "Información de la batería" },
                    { "DriveLetter", "Letra de la unidad" },
                    { "VolumeLabel", "Etiqueta de volumen" },
                    { "Storage", "Almacenamiento" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Fuente de alimentación" },
                    { "Redundant", "Redundante" },
                    { "Status", "Estado" },
                    { "InputVoltageWideRange", "Rango amplio de voltaje de entrada" },
                    { "LocationBay", "Compartimiento de la ubicación" },
                    { "MaximumPowerCapacityWatts", "Capacidad máxima de energía (vatios)" },
                    { "PowerSupplyIsPresent", "La fuente de alimentación está presente" },
                    { "No", "No" },
                    { "Yes", "Sí" },
                    { "Thermal", "Térmico" },
                    { "FanSpeed", "Velocidad del ventilador" },
                }
            },
            { "esti keel", new Dictionary<string, string>
                {
                    { "AssetTag", "Vara silt" },
                    { "Battery", "Aku" },
                    { "BiosDate", "BIOS-i kuupäev" },
                    { "BiosRevision", "BIOS-i redaktsioon" },
                    { "Capacity", "Mahtuvus" },
                    { "Chemistry", "Keemiline koostis" },
                    { "CurrentProcessorSpeed", "Protsessori praegune kiirus" },
                    { "DeviceLocator", "Seadme lokaator" },
                    { "DeviceName", "Seadme nimi" },
                    { "FirmwareVersion", "Püsivara versioon" },
                    { "HardDrive", "Kõvaketas / välkdraiv" },
                    { "KeyboardControllerRevision", "Klaviatuuri kontrolleri redaktsioon" },
                    { "LBA48", "LBA48" },
                    { "Location", "Asukoht" },
                    { "Manufacturer", "Tootja" },
                    { "MaximumMemorySpeed", "Mälu maksimaalne kiirus" },
                    { "Memory", "Mälu" },
                    { "MemoryClockSpeed", "Mälu taktsagedus" },
                    { "MemorySize", "Mälumaht" },
                    { "MemoryType", "Mälu tüüp" },
                    { "Model", "Mudel" },
                    { "OperatingSystemImage", "Operatsioonisüsteemi kujutis" },
                    { "OpticalDrive", "Optiline draiv" },
                    { "PartNumber", "Osa number" },
                    { "ProcessorType", "Protsessori tüüp" },
                    { "ProductId", "Toote ID" },
                    { "ReadSupport", "Lugemise tugi" },
                    { "SectorType", "Sektori tüüp" },
                    { "SerialNumber", "Seerianumber" },
                    { "SMART", "SMART" },
                    { "System", "Süsteem" },
                    { "SystemId", "Süsteemi ID" },
                    { "Type", "Tüüp" },
                    { "TypeDetail", "Tüübi üksikasi" },
                    { "Voltage", "Pinge" },
                    { "WriteSupport", "Kirjutamise tugi" },
                    { "SmartSupport", "Draivi enesetesti tugi" },
                    { "SolidStateDriveWearLevel", "Välkdraivi kulumistase" },
                    { "Processor", "Protsessor" },
                    { "InstalledOSVersion", "Installitud operatsioonisüsteemi versioon" },
                    { "NOTAVAILABLE", "POLE SAADAVAL" },
                    { "MemoryDevice", "Mäluseade" },
                    { "BankLocator", "Panga lokaator" },
                    { "BytesPerSector", "Baite sektori kohta" },
                    { "BatteryInformation", "Akuteave" },
                    { "DriveLetter", "Draivi täht" },
                    { "VolumeLabel", "Draivi silt" },
                    { "Storage", "Salvesti" },
                    { "Temperature", "Temperatuur" },
                    { "PowerSupply", "Toiteallikas" },
                    { "Redundant", "Varu olemas" },
                    { "Status", "Olek" },
                    { "InputVoltageWideRange", "Sisendpinge lai vahemik" },
                    { "LocationBay", "Asukoht" },
                    { "MaximumPowerCapacityWatts", "Maksimaalne võimsus (vattides)" },
                    { "PowerSupplyIsPresent", "Toiteallikas on olemas" },
                    { "No", "Ei" },
                    { "Yes", "Jah" },
                    { "Thermal", "Termo" },
                    { "FanSpeed", "Ventilaatori kiirus" },
                }
            },
            { "Suomi", new Dictionary<string, string>
                {
                    { "AssetTag", "Hallintatunnus" },
                    { "Battery", "Akku" },
                    { "BiosDate", "BIOS-päivämäärä" },
                    { "BiosRevision", "BIOS-versio" },
                    { "Capacity", "Kapasiteetti" },
                    { "Chemistry", "Kemia" },
                    { "CurrentProcessorSpeed", "Nykyinen suorittimen nopeus" },
                    { "DeviceLocator", "Laitteen paikannin" },
                    { "DeviceName", "Laitteen nimi" },
                    { "FirmwareVersion", "Laiteohjelmistoversio" },
                    { "HardDrive", "Kiintolevy/SSD-asema" },
                    { "KeyboardControllerRevision", "Näppäimistöohjaimen versio" },
                    { "LBA48", "LBA48" },
                    { "Location", "Sijainti" },
                    { "Manufacturer", "Valmistaja" },
                    { "MaximumMemorySpeed", "Muistin enimmäisnopeus" },
                    { "Memory", "Muisti" },
                    { "MemoryClockSpeed", "Muistin kellonopeus" },
                    { "MemorySize", "Muistin koko" },
                    { "MemoryType", "Muistin tyyppi" },
                    { "Model", "Malli" },
                    { "OperatingSystemImage", "Käyttöjärjestelmän näköistiedosto" },
                    { "OpticalDrive", "Optinen asema" },
                    { "PartNumber", "Osanumero" },
                    { "ProcessorType", "Suorittimen tyyppi" },
                    { "ProductId", "Tuotetunnus" },
                    { "ReadSupport", "Lukemisen tuki" },
                    { "SectorType", "Sektorin tyyppi" },
                    { "SerialNumber", "Sarjanumero" },
                    { "SMART", "SMART" },
                    { "System", "Järjestelmä" },
                    { "SystemId", "Järjestelmätunnus" },
                    { "Type", "Tyyppi" },
                    { "TypeDetail", "Tyyppitiedot" },
                    { "Voltage", "Jännite" },
                    { "WriteSupport", "Kirjoittamisen tuki" },
                    { "SmartSupport", "DST-tuki" },
                    { "SolidStateDriveWearLevel", "SSD-aseman kulumistaso" },
                    { "Processor", "Suoritin" },
                    { "InstalledOSVersion", "Asennettu käyttöjärjestelmäversio" },
                    { "NOTAVAILABLE", "EI KÄYTETTÄVISSÄ" },
                    { "MemoryDevice", "Muistilaite" },
                    { "BankLocator", "Pankin paikannin" },
                    { "BytesPerSector", "Tavua sektorilla" },
                    { "BatteryInformation", "Akun tiedot" },
                    { "DriveLetter", "Aseman kirjaintunnus" },
                    { "VolumeLabel", "Aseman nimi" },
                    { "Storage", "Tallennus" },
                    { "Temperature", "Lämpötila" },
                    { "PowerSupply", "Virtalähde" },
                    { "Redundant", "Vikasietoinen" },
                    { "Status", "Tila" },
                    { "InputVoltageWideRange", "Laaja tulojännitealue" },
                    { "LocationBay", "Paikka" },
                    { "MaximumPowerCapacityWatts", "Enimmäisvirtakapasiteetti (watteina)" },
                    { "PowerSupplyIsPresent", "Virtalähde havaittu" },
                    { "No", "Ei" },
                    { "Yes", "Kyllä" },
                    { "Thermal", "Lämpö" },
                    { "FanSpeed", "Tuulettimen nopeus" },
                }
            },
            { "Français", new Dictionary<string, string>
                {
                    { "AssetTag", "Étiquette d'actif" },
                    { "Battery", "Batterie" },
                    { "BiosDate", "Date BIOS" },
                    { "BiosRevision", "Révision BIOS" },
                    { "Capacity", "Capacité" },
                    { "Chemistry", "Composition chimique" },
                    { "CurrentProcessorSpeed", "Vitesse actuelle du processeur" },
                    { "DeviceLocator", "Localisateur périphérique" },
                    { "DeviceName", "Nom du périphérique" },
                    { "FirmwareVersion", "Version du microprogramme" },
                    { "HardDrive", "Disque dur / Disque dur électronique" },
                    { "KeyboardControllerRevision", "Révision contrôleur du clavier" },
                    { "LBA48", "LBA48" },
                    { "Location", "Emplacement" },
                    { "Manufacturer", "Fabricant" },
                    { "MaximumMemorySpeed", "Vitesse maximale de la mémoire" },
                    { "Memory", "Mémoire" },
                    { "MemoryClockSpeed", "Vitesse maximale de l’horloge" },
                    { "MemorySize", "Taille de la mémoire" },
                    { "MemoryType", "Type de mémoire" },
                    { "Model", "Modèle" },
                    { "OperatingSystemImage", "Image du système d'exploitation" },
                    { "OpticalDrive", "Disque optique" },
                    { "PartNumber", "Référence" },
                    { "ProcessorType", "Type de processeur" },
                    { "ProductId", "ID produit" },
                    { "ReadSupport", "Lire le contenu de l'assistance" },
                    { "SectorType", "Type de secteur" },
                    { "SerialNumber", "Numéro de série" },
                    { "SMART", "SMART" },
                    { "System", "Système" },
                    { "SystemId", "ID système" },
                    { "Type", "Type" },
                    { "TypeDetail", "Détails du type" },
                    { "Voltage", "Tension" },
                    { "WriteSupport", "Écrire à l'assistance" },
                    { "SmartSupport", "Support d’auto-contrôle du lecteur" },
                    { "SolidStateDriveWearLevel", "Niveau d'usure du disque dur électronique" },
                    { "Processor", "Processeur" },
                    { "InstalledOSVersion", "Version du SE installée" },
                    { "NOTAVAILABLE", "NON DISPONIBLE" },
                    { "MemoryDevice", "Périphérique de mémoire" },
                    { "BankLocator", "Emplacement carte" },
                    { "BytesPerSector", "Octets par secteur" },
                    { "BatteryInformation", "Informations sur la batterie" },
                    { "DriveLetter", "Lettre du lecteur" },
                    { "VolumeLabel", "Étiquette du volume" },
                    { "Storage", "Stockage" },
                    { "Temperature", "Température" },
                    { "PowerSupply", "Source d'alimentation" },
                    { "Redundant", "Sauvegardé" },
                    { "Status", "État" },
                    { "InputVoltageWideRange", "Large plage de tension en entrée" },
                    { "LocationBay", "Emplacement de la baie" },
                    { "MaximumPowerCapacityWatts", "Capacité d'alimentation maximale (Watts)" },
                    { "PowerSupplyIsPresent", "La source d'alimentation est présente" },
                    { "No", "Non" },
                    { "Yes", "Oui" },
                    { "Thermal", "Thermique" },
                    { "FanSpeed", "Vitesse ventilateur" },
                }
            },
            { "עברית", new Dictionary<string, string>
                {
                    { "AssetTag", "תווית נכס" },
                    { "Battery", "סוללה" },
                    { "BiosDate", "תאריך BIOS" },
                    { "BiosRevision", "מהדורת BIOS" },
                    { "Capacity", "קיבולת" },
                    { "Chemistry", "מבנה כימי" },
                    { "CurrentProcessorSpeed", "מהירות מעבד נוכחית" },
                    { "DeviceLocator", "מאתר התקן" },
                    { "DeviceName", "שם התקן" },
                    { "FirmwareVersion", "גרסת קושחה" },
                    { "HardDrive", "כונן קשיח / כונן Solid State" },
                    { "KeyboardControllerRevision", "מהדורת בקר מקלדת" },
                    { "LBA48", "LBA48" },
                    { "Location", "מיקום" },
                    { "Manufacturer", "יצרן" },
                    { "MaximumMemorySpeed", "מהירות זיכרון מרבית" },
                    { "Memory", "זיכרון" },
                    { "MemoryClockSpeed", "מהירות שעון זיכרון" },
                    { "MemorySize", "נפח זיכרון" },
                    { "MemoryType", "סוג זיכרון" },
                    { "Model", "דגם" },
                    { "OperatingSystemImage", "תמונת מערכת ההפעלה" },
                    { "OpticalDrive", "כונן אופטי" },
                    { "PartNumber", "מקט" },
                    { "ProcessorType", "סוג מעבד" },
                    { "ProductId", "מזהה מוצר" },
                    { "ReadSupport", "תמיכה ביכולת קריאה" },
                    { "SectorType", "סוג סקטור" },
                    { "SerialNumber", "מספר סידורי" },
                    { "SMART", "SMART" },
                    { "System", "מערכת" },
                    { "SystemId", "מזהה מערכת" },
                    { "Type", "סוג" },
                    { "TypeDetail", "פירוט הסוג" },
                    { "Voltage", "מתח חשמלי" },
                    { "WriteSupport", "תמיכה ביכולת כתיבה" },
                    { "SmartSupport", "תמיכה של Self-Test של הכונן" },
                    { "SolidStateDriveWearLevel", "רמת שחיקה של כונן Solid State" },
                    { "Processor", "מעבד" },
                    { "InstalledOSVersion", "גרסת מערכת ההפעלה המותקנת" },
                    { "NOTAVAILABLE", "לא זמין" },
                    { "MemoryDevice", "התקן זיכרון" },
                    { "BankLocator", "מאתר לוח עבור זיכרון" },
                    { "BytesPerSector", "בתים לגזרה" },
                    { "BatteryInformation", "מידע אודות הסוללה" },
                    { "DriveLetter", "אות כונן" },
                    { "VolumeLabel", "תווית עוצמת קול" },
                    { "Storage", "אחסון" },
                    { "Temperature", "טמפרטורה" },
                    { "PowerSupply", "ספק מתח" },
                    { "Redundant", "קיים רכיב גיבוי" },
                    { "Status", "מצב" },
                    { "InputVoltageWideRange", "מתח כניסה בטווח רחב" },
                    { "LocationBay", "תא מיקום" },
                    { "MaximumPowerCapacityWatts", "קיבולת מתח מרבית (וואט)" },
                    { "PowerSupplyIsPresent", "אספקת מתח פעילה" },
                    { "No", "לא" },
                    { "Yes", "כן" },
                    { "Thermal", "תרמי" },
                    { "FanSpeed", "מהירות המאוורר" },
                }
            },
            { "Hrvatski", new Dictionary<string, string>
                {
                    { "AssetTag", "Oznaka imovine" },
                    { "Battery", "Baterija" },
                    { "BiosDate", "Datum BIOS-a" },
                    { "BiosRevision", "Revizija BIOS-a" },
                    { "Capacity", "Kapacitet" },
                    { "Chemistry", "Kemija" },
                    { "CurrentProcessorSpeed", "Trenutna brzina procesora" },
                    { "DeviceLocator", "Lokator uređaja" },
                    { "DeviceName", "Naziv uređaja" },
                    { "FirmwareVersion", "Verzija firmvera" },
                    { "HardDrive", "Tvrdi disk / SSD disk" },
                    { "KeyboardControllerRevision", "Revizija upravljača tipkovnicom" },
                    { "LBA48", "LBA48" },
                    { "Location", "Lokacija" },
                    { "Manufacturer", "Proizvođač" },
                    { "MaximumMemorySpeed", "Maksimalna brzina memorije" },
                    { "Memory", "Memorija" },
                    { "MemoryClockSpeed", "Maksimalan takt memorije" },
                    { "MemorySize", "Veličina memorije" },
                    { "MemoryType", "Vrsta memorije" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Slika operacijskog sustava" },
                    { "OpticalDrive", "Optièki pogon" },
                    { "PartNumber", "Broj dijela" },
                    { "ProcessorType", "Vrsta procesora" },
                    { "ProductId", "ID proizvoda" },
                    { "ReadSupport", "Podrška za čitanje" },
                    { "SectorType", "Vrsta sektora" },
                    { "SerialNumber", "Serijski broj" },
                    { "SMART", "SMART" },
                    { "System", "Sustav" },
                    { "SystemId", "ID sustava" },
                    { "Type", "Vrsta" },
                    { "TypeDetail", "Pojedinosti vrste" },
                    { "Voltage", "Napon" },
                    { "WriteSupport", "Podrška za pisanje" },
                    { "SmartSupport", "Podrška za automatsku provjeru pogona" },
                    { "SolidStateDriveWearLevel", "Razina istrošenosti SSD diska" },
                    { "Processor", "Procesor" },
                    { "InstalledOSVersion", "Verzija instaliranog OS-a" },
                    { "NOTAVAILABLE", "NIJE DOSTUPNO" },
                    { "MemoryDevice", "Memorijski uređaj" },
                    { "BankLocator", "Lokator banke" },
                    { "BytesPerSector", "Bajti po sektoru" },
                    { "BatteryInformation", "Podaci o bateriji" },
                    { "DriveLetter", "Slovo pogona" },
                    { "VolumeLabel", "Oznaka jedinice" },
                    { "Storage", "Jedinica za pohranu" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Napajanje" },
                    { "Redundant", "Redundantno" },
                    { "Status", "Stanje" },
                    { "InputVoltageWideRange", "Širok raspon ulaznog napona" },
                    { "LocationBay", "Ležište" },
                    { "MaximumPowerCapacityWatts", "Maksimalni kapacitet napajanja (watti)" },
                    { "PowerSupplyIsPresent", "Napajanje je prisutno" },
                    { "No", "Ne" },
                    { "Yes", "Da" },
                    { "Thermal", "Hlađenje" },
                    { "FanSpeed", "Brzina ventilatora" },
                }
            },
            { "Magyar", new Dictionary<string, string>
                {
                    { "AssetTag", "Leltárcímke" },
                    { "Battery", "Akkumulátor" },
                    { "BiosDate", "BIOS dátuma" },
                    { "BiosRevision", "BIOS verziója" },
                    { "Capacity", "Kapacitás" },
                    { "Chemistry", "Kémiai összetétel" },
                    { "CurrentProcessorSpeed", "Aktuális processzorsebesség" },
                    { "DeviceLocator", "Eszközkereső" },
                    { "DeviceName", "Eszköz neve" },
                    { "FirmwareVersion", "Firmware verziója" },
                    { "HardDrive", "Merevlemez meghajtó / SSD meghajtó" },
                    { "KeyboardControllerRevision", "Billentyűzetvezérlő verziója" },
                    { "LBA48", "LBA48" },
                    { "Location", "Hely" },
                    { "Manufacturer", "Gyártó" },
                    { "MaximumMemorySpeed", "Memória maximális sebessége" },
                    { "Memory", "Memória" },
                    { "MemoryClockSpeed", "Memória órajele" },
                    { "MemorySize", "Memória mérete" },
                    { "MemoryType", "Memória típusa" },
                    { "Model", "Modell" },
                    { "OperatingSystemImage", "Operációsrendszer-kép" },
                    { "OpticalDrive", "Optikai meghajtó" },
                    { "PartNumber", "Cikkszám" },
                    { "ProcessorType", "Processzor típusa" },
                    { "ProductId", "Termékazonosító" },
                    { "ReadSupport", "Olvasás támogatása" },
                    { "SectorType", "Szektortípus" },
                    { "SerialNumber", "Sorozatszám" },
                    { "SMART", "SMART" },
                    { "System", "Rendszer" },
                    { "SystemId", "Rendszerazonosító" },
                    { "Type", "Típus" },
                    { "TypeDetail", "Típus részletei" },
                    { "Voltage", "Feszültség" },
                    { "WriteSupport", "Írás támogatása" },
                    { "SmartSupport", "Meghajtó öntesztje – támogatás" },
                    { "SolidStateDriveWearLevel", "Az SSD meghajtó kihasználtsági szintje" },
                    { "Processor", "Processzor" },
                    { "InstalledOSVersion", "Operációs rendszer telepített verziója" },
                    { "NOTAVAILABLE", "NEM ÉRHETŐ EL" },
                    { "MemoryDevice", "Memóriaeszköz" },
                    { "BankLocator", "Bankkereső" },
                    { "BytesPerSector", "Szektoronkénti bájtok száma" },
                    { "BatteryInformation", "Akkumulátorinformáció" },
                    { "DriveLetter", "Meghajtó betűjele" },
                    { "VolumeLabel", "Kötetcímke" },
                    { "Storage", "Adattároló" },
                    { "Temperature", "Hőmérséklet" },
                    { "PowerSupply", "Tápellátás" },
                    { "Redundant", "Redundáns" },
                    { "Status", "Állapot" },
                    { "InputVoltageWideRange", "Bemeneti feszültség – széles tartomány" },
                    { "LocationBay", "Rekesz helye" },
                    { "MaximumPowerCapacityWatts", "Maximális teljesítmény (watt)" },
                    { "PowerSupplyIsPresent", "Tápellátás észlelhető" },
                    { "No", "Nem" },
                    { "Yes", "Igen" },
                    { "Thermal", "Hőmérséklet" },
                    { "FanSpeed", "Ventilátorsebesség" },
                }
            },
            { "Bahasa Indo", new Dictionary<string, string>
                {
                    { "AssetTag", "idoAsset Tag" },
                    { "Battery", "idoBattery" },
                    { "BiosDate", "idoBIOS Date" },
                    { "BiosRevision", "idoBIOS Revision" },
                    { "Capacity", "idoCapacity" },
                    { "Chemistry", "idoChemistry" },
                    { "CurrentProcessorSpeed", "idoCurrent Processor Speed" },
                    { "DeviceLocator", "idoDevice Locator" },
                    { "DeviceName", "idoDevice Name" },
                    { "FirmwareVersion", "idoFirmware version" },
                    { "HardDrive", "idoHard Drive / Solid State Drive" },
                    { "KeyboardControllerRevision", "idoKeyboard Controller Revision" },
                    { "LBA48", "idoLBA48" },
                    { "Location", "idoLocation" },
                    { "Manufacturer", "idoManufacturer" },
                    { "MaximumMemorySpeed", "idoMaximum Memory Speed" },
                    { "Memory", "idoMemory" },
                    { "MemoryClockSpeed", "idoMemory Clock Speed" },
                    { "MemorySize", "idoMemory Size" },
                    { "MemoryType", "idoMemory Type" },
                    { "Model", "idoModel" },
                    { "OperatingSystemImage", "idoOperating System Image" },
                    { "OpticalDrive", "idoOptical Drive" },
                    { "PartNumber", "idoPart Number" },
                    { "ProcessorType", "idoProcessor Type" },
                    { "ProductId", "idoProduct ID" },
                    { "ReadSupport", "idoRead Support" },
                    { "SectorType", "idoSector Type" },
                    { "SerialNumber", "idoSerial Number" },
                    { "SMART", "idoSMART" },
                    { "System", "idoSystem" },
                    { "SystemId", "idoSystem ID" },
                    { "Type", "idoType" },
                    { "TypeDetail", "idoType Detail" },
                    { "Voltage", "idoVoltage" },
                    { "WriteSupport", "idoWrite Support" },
                    { "SmartSupport", "idoDrive Self-Test support" },
                    { "SolidStateDriveWearLevel", "idoSolid State Drive wear level" },
                    { "Processor", "idoProcessor" },
                    { "InstalledOSVersion", "idoInstalled OS version" },
                    { "NOTAVAILABLE", "idoNOT AVAILABLE" },
                    { "MemoryDevice", "idoMemory Device" },
                    { "BankLocator", "idoBank Locator" },
                    { "BytesPerSector", "idoBytes per Sector" },
                    { "BatteryInformation", "idoBattery Information" },
                    { "DriveLetter", "idoDrive Letter" },
                    { "VolumeLabel", "idoVolume Label" },
                    { "Storage", "idoStorage" },
                    { "Temperature", "idoTemperature" },
                    { "PowerSupply", "idoPower Supply" },
                    { "Redundant", "idoRedundant" },
                    { "Status", "idoStatus" },
                    { "InputVoltageWideRange", "idoInput Voltage Wide Range" },
                    { "LocationBay", "idoLocation Bay" },
                    { "MaximumPowerCapacityWatts", "idoMaximum Power Capacity (Watts)" },
                    { "PowerSupplyIsPresent", "idoPower supply is present" },
                    { "No", "idoNo" },
                    { "Yes", "idoYes" },
                    { "Thermal", "idoThermal" },
                    { "FanSpeed", "idoFan Speed" },
                }
            },
            { "Italiano", new Dictionary<string, string>
                {
                    { "AssetTag", "Contrassegno risorsa" },
                    { "Battery", "Batteria" },
                    { "BiosDate", "Data BIOS" },
                    { "BiosRevision", "Revisione BIOS" },
                    { "Capacity", "Capacità" },
                    { "Chemistry", "Composizione chimica" },
                    { "CurrentProcessorSpeed", "Velocità corrente del processore" },
                    { "DeviceLocator", "Localizzazione periferica" },
                    { "DeviceName", "Nome periferica" },
                    { "FirmwareVersion", "Versione firmware" },
                    { "HardDrive", "Disco rigido/Unità SSD" },
                    { "KeyboardControllerRevision", "Revisione controller tastiera" },
                    { "LBA48", "LBA48" },
                    { "Location", "Percorso" },
                    { "Manufacturer", "Produttore" },
                    { "MaximumMemorySpeed", "Velocità massima della memoria" },
                    { "Memory", "Memoria" },
                    { "MemoryClockSpeed", "Velocità di clock della memoria" },
                    { "MemorySize", "Dimensione memoria" },
                    { "MemoryType", "Tipo di memoria" },
                    { "Model", "Modello" },
                    { "OperatingSystemImage", "Immagine del sistema operativo" },
                    { "OpticalDrive", "Unità ottica" },
                    { "PartNumber", "Numero di parte" },
                    { "ProcessorType", "Tipo processore" },
                    { "ProductId", "ID prodotto" },
                    { "ReadSupport", "Supporto lettura" },
                    { "SectorType", "Tipo settore" },
                    { "SerialNumber", "Numero di serie" },
                    { "SMART", "SMART" },
                    { "System", "Sistema" },
                    { "SystemId", "ID sistema" },
                    { "Type", "Tipo" },
                    { "TypeDetail", "Dettagli tipo" },
                    { "Voltage", "Voltaggio" },
                    { "WriteSupport", "Supporto scrittura" },
                    { "SmartSupport", "Supporto per Drive Self-Test" },
                    { "SolidStateDriveWearLevel", "Livello di usura unità SSD" },
                    { "Processor", "Processore" },
                    { "InstalledOSVersion", "Versione SO installato" },
                    { "NOTAVAILABLE", "NON DISPONIBILE" },
                    { "MemoryDevice", "Dispositivo di memoria" },
                    { "BankLocator", "Localizzatore banco" },
                    { "BytesPerSector", "Byte per settore" },
                    { "BatteryInformation", "Informazioni sulla batteria" },
                    { "DriveLetter", "Lettera unità" },
                    { "VolumeLabel", "Etichetta volume" },
                    { "Storage", "Archiviazione" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Alimentazione" },
                    { "Redundant", "Backup presente" },
                    { "Status", "Stato" },
                    { "InputVoltageWideRange", "Ampia gamma di tensioni in ingresso" },
                    { "LocationBay", "Alloggiamento di posizione" },
                    { "MaximumPowerCapacityWatts", "Capacità di alimentazione massima (Watt)" },
                    { "PowerSupplyIsPresent", "Alimentazione presente" },
                    { "No", "No" },
                    { "Yes", "Sì" },
                    { "Thermal", "Termico" },
                    { "FanSpeed", "Velocità ventola" },
                }
            },
            { "日本語", new Dictionary<string, string>
                {
                    { "AssetTag", "アセット タグ" },
                    { "Battery", "バッテリ" },
                    { "BiosDate", "BIOS日付" },
                    { "BiosRevision", "BIOSリビジョン" },
                    { "Capacity", "容量" },
                    { "Chemistry", "化学物質" },
                    { "CurrentProcessorSpeed", "現在のプロセッサ速度" },
                    { "DeviceLocator", "デバイス ロケータ" },
                    { "DeviceName", "デバイス名" },
                    { "FirmwareVersion", "ファームウェア バージョン" },
                    { "HardDrive", "ハードドライブ/ソリッド ステート ドライブ" },
                    { "KeyboardControllerRevision", "キーボード コントローラー リビジョン" },
                    { "LBA48", "LBA48" },
                    { "Location", "場所" },
                    { "Manufacturer", "製造元" },
                    { "MaximumMemorySpeed", "メモリの最大速度" },
                    { "Memory", "メモリ" },
                    { "MemoryClockSpeed", "メモリ クロック速度" },
                    { "MemorySize", "メモリ サイズ" },
                    { "MemoryType", "メモリ タイプ" },
                    { "Model", "モデル" },
                    { "OperatingSystemImage", "オペレーティング システム イメージ" },
                    { "OpticalDrive", "オプティカル ドライブ" },
                    { "PartNumber", "製品番号" },
                    { "ProcessorType", "プロセッサ タイプ" },
                    { "ProductId", "製品ID" },
                    { "ReadSupport", "読み取り対応" },
                    { "SectorType", "セクターの種類" },
                    { "SerialNumber", "シリアル番号" },
                    { "SMART", "SMART" },
                    { "System", "システム" },
                    { "SystemId", "システムID" },
                    { "Type", "タイプ" },
                    { "TypeDetail", "タイプ詳細" },
                    { "Voltage", "電圧" },
                    { "WriteSupport", "書き込み対応" },
                    { "SmartSupport", "ドライブ セルフテストのサポート" },
                    { "SolidStateDriveWearLevel", "ソリッド ステート ドライブの消耗レベル" },
                    { "Processor", "プロセッサ" },
                    { "InstalledOSVersion", "インストールされているOSのバージョン" },
                    { "NOTAVAILABLE", "利用できません" },
                    { "MemoryDevice", "メモリ デバイス" },
                    { "BankLocator", "バンク ロケーター" },
                    { "BytesPerSector", "セクターあたりバイト数" },
                    { "BatteryInformation", "バッテリ情報" },
                    { "DriveLetter", "ドライブ文字" },
                    { "VolumeLabel", "ボリューム ラベル" },
                    { "Storage", "ストレージ" },
                    { "Temperature", "温度" },
                    { "PowerSupply", "電源" },
                    { "Redundant", "冗長化されています" },
                    { "Status", "状態" },
                    { "InputVoltageWideRange", "入力電圧ワイド レンジ" },
                    { "LocationBay", "場所ベイ" },
                    { "MaximumPowerCapacityWatts", "最大電源容量（ワット）" },
                    { "PowerSupplyIsPresent", "電源が存在します" },
                    { "No", "いいえ" },
                    { "Yes", "はい" },
                    { "Thermal", "温度" },
                    { "FanSpeed", "ファンの速度" },
                }
            },
            { "한국어", new Dictionary<string, string>
                {
                    { "AssetTag", "자산 태그" },
                    { "Battery", "배터리" },
                    { "BiosDate", "BIOS날짜" },
                    { "BiosRevision", "BIOS 개정" },
                    { "Capacity", "용량" },
                    { "Chemistry", "화학 물질" },
                    { "CurrentProcessorSpeed", "현재 프로세서 속도" },
                    { "DeviceLocator", "장치 탐색기" },
                    { "DeviceName", "장치 이름" },
                    { "FirmwareVersion", "펌웨어 버전" },
                    { "HardDrive", "하드 드라이브/솔리드 스테이트 드라이브" },
                    { "KeyboardControllerRevision", "키보드 컨트롤러 개정" },
                    { "LBA48", "LBA48" },
                    { "Location", "위치" },
                    { "Manufacturer", "제조업체" },
                    { "MaximumMemorySpeed", "최대 메모리 속도" },
                    { "Memory", "메모리" },
                    { "MemoryClockSpeed", "메모리 클럭 속도" },
                    { "MemorySize", "메모리 크기" },
                    { "MemoryType", "메모리 유형" },
                    { "Model", "모델" },
                    { "OperatingSystemImage", "운영 체제 이미지" },
                    { "OpticalDrive", "광 드라이브" },
                    { "PartNumber", "부품 번호" },
                    { "ProcessorType", "프로세서 유형" },
                    { "ProductId", "제품 ID" },
                    { "ReadSupport", "읽기 지원" },
                    { "SectorType", "섹터 유형" },
                    { "SerialNumber", "일련 번호" },
                    { "SMART", "SMART" },
                    { "System", "시스템" },
                    { "SystemId", "시스템 ID" },
                    { "Type", "형식" },
                    { "TypeDetail", "유형 정보" },
                    { "Voltage", "전압" },
                    { "WriteSupport", "쓰기 지원" },
                    { "SmartSupport", "드라이브 Self-Test 지원" },
                    { "SolidStateDriveWearLevel", "솔리드 스테이트 드라이브 마모 수준" },
                    { "Processor", "프로세서" },
                    { "InstalledOSVersion", "설치된 OS 버전" },
                    { "NOTAVAILABLE", "사용할 수 없음" },
                    { "MemoryDevice", "메모리 장치" },
                    { "BankLocator", "뱅크 로케이터" },
                    { "BytesPerSector", "섹터당 바이트 수" },
                    { "BatteryInformation", "배터리 정보" },
                    { "DriveLetter", "드라이브 문자" },
                    { "VolumeLabel", "볼륨 레이블" },
                    { "Storage", "저장소" },
                    { "Temperature", "온도" },
                    { "PowerSupply", "전원 공급 장치" },
                    { "Redundant", "이중화" },
                    { "Status", "상태" },
                    { "InputVoltageWideRange", "입력 전압 범위" },
                    { "LocationBay", "위치 베이" },
                    { "MaximumPowerCapacityWatts", "최대 전원 용량(와트)" },
                    { "PowerSupplyIsPresent", "전원 공급 장치 존재" },
                    { "No", "아니요" },
                    { "Yes", "예" },
                    { "Thermal", "온도" },
                    { "FanSpeed", "팬 속도" },
                }
            },
            { "Lietuvių kalba", new Dictionary<string, string>
                {
                    { "AssetTag", "Sąrašo punkto gairė" },
                    { "Battery", "Baterija" },
                    { "BiosDate", "BIOS data" },
                    { "BiosRevision", "BIOS pataisa" },
                    { "Capacity", "Talpa" },
                    { "Chemistry", "Cheminės savybės" },
                    { "CurrentProcessorSpeed", "Dabartinė procesoriaus sparta" },
                    { "DeviceLocator", "Įrenginio vietos nustatymo įtaisas" },
                    { "DeviceName", "Įrenginio pavadinimas" },
                    { "FirmwareVersion", "Programinės aparatinės įrangos versija" },
                    { "HardDrive", "Standusis diskas / netrinusis loginis diskas" },
                    { "KeyboardControllerRevision", "Klaviatūros valdiklio peržiūra" },
                    { "LBA48", "LBA48" },
                    { "Location", "Vieta" },
                    { "Manufacturer", "Gamintojas" },
                    { "MaximumMemorySpeed", "Didžiausias atminties greitis" },
                    { "Memory", "Atmintis" },
                    { "MemoryClockSpeed", "Atminties laikrodžio greitis" },
                    { "MemorySize", "Atminties dydis" },
                    { "MemoryType", "Atminties tipas" },
                    { "Model", "Modelis" },
                    { "OperatingSystemImage", "Operacinės sistemos vaizdas" },
                    { "OpticalDrive", "Optinių diskų įrenginys" },
                    { "PartNumber", "Dalies numeris" },
                    { "ProcessorType", "Procesoriaus tipas" },
                    { "ProductId", "Produkto ID" },
                    { "ReadSupport", "Palaikomas nuskaitymas" },
                    { "SectorType", "Sektoriaus tipas" },
                    { "SerialNumber", "Serijos numeris" },
                    { "SMART", "SMART" },
                    { "System", "Sistema" },
                    { "SystemId", "Sistemos ID" },
                    { "Type", "Tipas" },
                    { "TypeDetail", "Tipo informacija" },
                    { "Voltage", "Įtampa" },
                    { "WriteSupport", "Palaikomas įrašymas" },
                    { "SmartSupport", "Susisiekite su automatinio testo palaikymo tarnyba" },
                    { "SolidStateDriveWearLevel", "Netriniojo loginio disko nusidėvėjimo lygis" },
                    { "Processor", "Procesorius" },
                    { "InstalledOSVersion", "Įdiegta OS versija" },
                    { "NOTAVAILABLE", "NEPASIEKIAMA" },
                    { "MemoryDevice", "Atminties įrenginys" },
                    { "BankLocator", "Bankų ieškyklė" },
                    { "BytesPerSector", "Baitų sektoriuje" },
                    { "BatteryInformation", "Akumuliatoriaus informacija" },
                    { "DriveLetter", "Disko raidė" },
                    { "VolumeLabel", "Garsumo žymė" },
                    { "Storage", "Saugojimo laikmena" },
                    { "Temperature", "Temperatūra" },
                    { "PowerSupply", "Maitinimas" },
                    { "Redundant", "Rezervinis" },
                    { "Status", "Būsena" },
                    { "InputVoltageWideRange", "Platus įvado įtampos diapazonas" },
                    { "LocationBay", "Vietos niša" },
                    { "MaximumPowerCapacityWatts", "Didžiausia maitinimo galia (vatai)" },
                    { "PowerSupplyIsPresent", "Maitinimas teikiamas" },
                    { "No", "Ne" },
                    { "Yes", "Taip" },
                    { "Thermal", "Šiluminis" },
                    { "FanSpeed", "Ventiliatoriaus greitis" },
                }
            },
            { "Latviešu valoda", new Dictionary<string, string>
                {
                    { "AssetTag", "Marķējums" },
                    { "Battery", "Akumulators" },
                    { "BiosDate", "BIOS datums" },
                    { "BiosRevision", "BIOS laidiens" },
                    { "Capacity", "Ietilpība" },
                    { "Chemistry", "Ķīmiskais sastāvs" },
                    { "CurrentProcessorSpeed", "Pašreizējais procesora ātrums" },
                    { "DeviceLocator", "Ierīces vietrādis" },
                    { "DeviceName", "Ierīces nosaukums" },
                    { "FirmwareVersion", "Aparātprogrammatūras versija" },
                    { "HardDrive", "Cietais disks / cietvielu disks" },
                    { "KeyboardControllerRevision", "Tastatūras kontrollera laidiens" },
                    { "LBA48", "LBA48" },
                    { "Location", "Atrašanās vieta" },
                    { "Manufacturer", "Ražotājs" },
                    { "MaximumMemorySpeed", "Maksimālais atmiņas darbības ātrums" },
                    { "Memory", "Atmiņa" },
                    { "MemoryClockSpeed", "Atmiņas pulksteņa darbības ātrums" },
                    { "MemorySize", "Atmiņas lielums" },
                    { "MemoryType", "Atmiņas tips" },
                    { "Model", "Modelis" },
                    { "OperatingSystemImage", "Operētājsistēmas attēls" },
                    { "OpticalDrive", "Optiskais diskdzinis" },
                    { "PartNumber", "Daļas numurs" },
                    { "ProcessorType", "Procesora tips" },
                    { "ProductId", "Izstrādājuma ID" },
                    { "ReadSupport", "Lasīšanas atbalsts" },
                    { "SectorType", "Sektora veids" },
                    { "SerialNumber", "Sērijas numurs" },
                    { "SMART", "SMART" },
                    { "System", "Sistēma" },
                    { "SystemId", "Sistēmas ID" },
                    { "Type", "Veids" },
                    { "TypeDetail", "Detalizēta informācija par tipu" },
                    { "Voltage", "Spriegums" },
                    { "WriteSupport", "Rakstīšanas atbalsts" },
                    { "SmartSupport", "Izmantojiet Self-Test pārbaudes atbalsta dienestu" },
                    { "SolidStateDriveWearLevel", "Cietvielu diska nodiluma pakāpe" },
                    { "Processor", "Procesors" },
                    { "InstalledOSVersion", "Instalētā OS versija" },
                    { "NOTAVAILABLE", "NAV PIEEJAMS" },
                    { "MemoryDevice", "Atmiņas ierīce" },
                    { "BankLocator", "Banku meklētājs" },
                    { "BytesPerSector", "Biti sektorā" },
                    { "BatteryInformation", "Akumulatora informācija" },
                    { "DriveLetter", "Diskdziņa nodalījums" },
                    { "VolumeLabel", "Sējuma nosaukums" },
                    { "Storage", "Krātuve" },
                    { "Temperature", "Temperatūra" },
                    { "PowerSupply", "Strāvas padeve" },
                    { "Redundant", "Ir dublējuma komponents" },
                    { "Status", "Statuss" },
                    { "InputVoltageWideRange", "Plaša spektra ievades strāva" },
                    { "LocationBay", "Atrašanās sekcija" },
                    { "MaximumPowerCapacityWatts", "Maksimālā jaudas kapacitāte (vatos)" },
                    { "PowerSupplyIsPresent", "Ir atrasta strāvas padeve" },
                    { "No", "Nē" },
                    { "Yes", "Jā" },
                    { "Thermal", "Termisks" },
                    { "FanSpeed", "Ventilatora ātrums" },
                }
            },
            { "Nederlands", new Dictionary<string, string>
                {
                    { "AssetTag", "Inventarisnummer" },
                    { "Battery", "Accu" },
                    { "BiosDate", "BIOS-datum" },
                    { "BiosRevision", "BIOS-revisie" },
                    { "Capacity", "Capaciteit" },
                    { "Chemistry", "Chemie" },
                    { "CurrentProcessorSpeed", "Huidige processorsnelheid" },
                    { "DeviceLocator", "Apparaatzoeker" },
                    { "DeviceName", "Apparaatnaam" },
                    { "FirmwareVersion", "Firmwareversie" },
                    { "HardDrive", "Harde schijf / Solid State Drive" },
                    { "KeyboardControllerRevision", "Revisie van toetsenbordcontroller" },
                    { "LBA48", "LBA48" },
                    { "Location", "Locatie" },
                    { "Manufacturer", "Fabrikant" },
                    { "MaximumMemorySpeed", "Maximale geheugensnelheid" },
                    { "Memory", "Geheugen" },
                    { "MemoryClockSpeed", "Geheugenkloksnelheid" },
                    { "MemorySize", "Geheugengrootte" },
                    { "MemoryType", "Type geheugen" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Installatiekopie van het besturingssysteem" },
                    { "OpticalDrive", "Optischeschijfeenheid" },
                    { "PartNumber", "Artikelnummer" },
                    { "ProcessorType", "Type processor" },
                    { "ProductId", "Productnaam" },
                    { "ReadSupport", "Read support" },
                    { "SectorType", "Type sector" },
                    { "SerialNumber", "Serienummer" },
                    { "SMART", "SMART" },
                    { "System", "Systeem" },
                    { "SystemId", "Systeemnaam" },
                    { "Type", "Type" },
                    { "TypeDetail", "Typegegevens" },
                    { "Voltage", "Voltage" },
                    { "WriteSupport", "Write support" },
                    { "SmartSupport", "Ondersteuning voor schijfzelftest" },
                    { "SolidStateDriveWearLevel", "Slijtageniveau Solid State Drive" },
                    { "Processor", "Processor" },
                    { "InstalledOSVersion", "Versie van geïnstalleerd besturingssysteem" },
                    { "NOTAVAILABLE", "NIET BESCHIKBAAR" },
                    { "MemoryDevice", "Geheugenapparaat" },
                    { "BankLocator", "Banklocator" },
                    { "BytesPerSector", "Bytes per sector" },
                    { "BatteryInformation", "Accu-informatie" },
                    { "DriveLetter", "Stationsletter" },
                    { "VolumeLabel", "Volumelabel" },
                    { "Storage", "Opslagmedium" },
                    { "Temperature", "Temperatuur" },
                    { "PowerSupply", "Voedingsbron" },
                    { "Redundant", "Redundant" },
                    { "Status", "Status" },
                    { "InputVoltageWideRange", "Breed bereik ingangsspanning" },
                    { "LocationBay", "Locatie van aansluitpunt" },
                    { "MaximumPowerCapacityWatts", "Maximaal vermogen (watt)" },
                    { "PowerSupplyIsPresent", "Voedingsbron aanwezig" },
                    { "No", "Nee" },
                    { "Yes", "Ja" },
                    { "Thermal", "Temperatuur" },
                    { "FanSpeed", "Ventilatorsnelheid" },
                }
            },
            { "Norsk", new Dictionary<string, string>
                {
                    { "AssetTag", "Gjenstandsmerke" },
                    { "Battery", "batteri" },
                    { "BiosDate", "BIOS-dato" },
                    { "BiosRevision", "BIOS-endring" },
                    { "Capacity", "Kapasitet" },
                    { "Chemistry", "Kjemiske egenskaper" },
                    { "CurrentProcessorSpeed", "Gjeldende prosessorhastighet" },
                    { "DeviceLocator", "Enhetslokalisering" },
                    { "DeviceName", "Enhetsnavn" },
                    { "FirmwareVersion", "Fastvareversjon" },
                    { "HardDrive", "Harddisk/halvlederstasjon" },
                    { "KeyboardControllerRevision", "Tastaturkontrollerendring" },
                    { "LBA48", "LBA48" },
                    { "Location", "Plassering" },
                    { "Manufacturer", "Produsent" },
                    { "MaximumMemorySpeed", "Maksimal minnehastighet" },
                    { "Memory", "Minne" },
                    { "MemoryClockSpeed", "Minne, klokkehastighet" },
                    { "MemorySize", "Minnestørrelse" },
                    { "MemoryType", "Minnetype" },
                    { "Model", "Modell" },
                    { "OperatingSystemImage", "Operativsystembilde" },
                    { "OpticalDrive", "Optisk stasjon" },
                    { "PartNumber", "Delenummer" },
                    { "ProcessorType", "Prosessortype" },
                    { "ProductId", "Produkt-ID" },
                    { "ReadSupport", "Lesestøtte" },
                    { "SectorType", "Sektortype" },
                    { "SerialNumber", "Serienummer" },
                    { "SMART", "SMART" },
                    { "System", "System" },
                    { "SystemId", "System-ID" },
                    { "Type", "Type" },
                    { "TypeDetail", "Typedetalj" },
                    { "Voltage", "Spenning" },
                    { "WriteSupport", "Skrivestøtte" },
                    { "SmartSupport", "Kundestøtte for Drive Self-Test (DST)" },
                    { "SolidStateDriveWearLevel", "Slitasjenivå, halvlederstasjon" },
                    { "Processor", "Prosessor" },
                    { "InstalledOSVersion", "Installert OS-versjon" },
                    { "NOTAVAILABLE", "IKKE TILGJENGELIG" },
                    { "MemoryDevice", "Minneenhet" },
                    { "BankLocator", "Bankplassering" },
                    { "BytesPerSector", "Bytes per sektor" },
                    { "BatteryInformation", "Batteriinformasjon" },
                    { "DriveLetter", "Stasjonsbokstav" },
                    { "VolumeLabel", "Volumnavn" },
                    { "Storage", "Lagringsplass" },
                    { "Temperature", "Temperatur" },
                    { "PowerSupply", "Strømforsyning" },
                    { "Redundant", "Redundant" },
                    { "Status", "Status" },
                    { "InputVoltageWideRange", "Bredt inngangsspenningsområde" },
                    { "LocationBay", "Plassering" },
                    { "MaximumPowerCapacityWatts", "Maksimal strømkapasitet (watt)" },
                    { "PowerSupplyIsPresent", "Strømforsyning er til stede" },
                    { "No", "Nei" },
                    { "Yes", "Ja" },
                    { "Thermal", "Termisk" },
                    { "FanSpeed", "Viftehastighet" },
                }
            },
            { "Polski", new Dictionary<string, string>
                {
                    { "AssetTag", "Etykieta zasobu" },
                    { "Battery", "Bateria" },
                    { "BiosDate", "Data systemu BIOS" },
                    { "BiosRevision", "Wersja systemu BIOS" },
                    { "Capacity", "Pojemność" },
                    { "Chemistry", "Skład chemiczny" },
                    { "CurrentProcessorSpeed", "Obecna szybkość procesora" },
                    { "DeviceLocator", "Lokalizacja urządzenia" },
                    { "DeviceName", "Nazwa urządzenia" },
                    { "FirmwareVersion", "Wersja oprogramowania układowego" },
                    { "HardDrive", "Dysk twardy / dysk półprzewodnikowy" },
                    { "KeyboardControllerRevision", "Wersja sterownika klawiatury" },
                    { "LBA48", "LBA48" },
                    { "Location", "Miejsce" },
                    { "Manufacturer", "Producent" },
                    { "MaximumMemorySpeed", "Maksymalna szybkość pamięci" },
                    { "Memory", "Pamięć" },
                    { "MemoryClockSpeed", "Szybkość zegara pamięci" },
                    { "MemorySize", "Rozmiar pamięci" },
                    { "MemoryType", "Typ pamięci" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Obraz systemu operacyjnego" },
                    { "OpticalDrive", "Napęd optyczny" },
                    { "PartNumber", "Numer części" },
                    { "ProcessorType", "Typ procesora" },
                    { "ProductId", "Identyfikator produktu" },
                    { "ReadSupport", "Obsługa odczytu" },
                    { "SectorType", "Typ sektora" },
                    { "SerialNumber", "Numer seryjny" },
                    { "SMART", "SMART" },
                    { "System", "System" },
                    { "SystemId", "Identyfikator systemu" },
                    { "Type", "Typ" },
                    { "TypeDetail", "Szczegóły typu" },
                    { "Voltage", "Napięcie" },
                    { "WriteSupport", "Obsługa zapisu" },
                    { "SmartSupport", "Pomocą techniczna autotestu napędu" },
                    { "SolidStateDriveWearLevel", "Poziom zużycia dysku półprzewodnikowego" },
                    { "Processor", "Procesor" },
                    { "InstalledOSVersion", "Wersja zainstalowanego systemu operacyjnego" },
                    { "NOTAVAILABLE", "NIEDOSTĘPNE" },
                    { "MemoryDevice", "Urządzenie pamięci" },
                    { "BankLocator", "Lokalizator banku" },
                    { "BytesPerSector", "Bajty na sektor" },
                    { "BatteryInformation", "Informacje o akumulatorze" },
                    { "DriveLetter", "Litera napędu" },
                    { "VolumeLabel", "Etykieta woluminu" },
                    { "Storage", "Pamięć masowa" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Zasilanie" },
                    { "Redundant", "Nadmiarowe" },
                    { "Status", "Stan" },
                    { "InputVoltageWideRange", "Szeroki zakres napięcia wejściowego" },
                    { "LocationBay", "Umiejscowienie" },
                    { "MaximumPowerCapacityWatts", "Maksymalna moc (wat)" },
                    { "PowerSupplyIsPresent", "Zasilanie dostępne" },
                    { "No", "Nie" },
                    { "Yes", "Tak" },
                    { "Thermal", "Układ termiczny" },
                    { "FanSpeed", "Prędkość wentylatora" },
                }
            },
            { "Português (Brasil)", new Dictionary<string, string>
                {
                    { "AssetTag", "Etiqueta de ativo" },
                    { "Battery", "Bateria" },
                    { "BiosDate", "Data do BIOS" },
                    { "BiosRevision", "Versão do BIOS" },
                    { "Capacity", "Capacidade" },
                    { "Chemistry", "Química" },
                    { "CurrentProcessorSpeed", "Velocidade atual do processador" },
                    { "DeviceLocator", "Localizador de dispositivo" },
                    { "DeviceName", "Nome do dispositivo" },
                    { "FirmwareVersion", "Versão do Firmware" },
                    { "HardDrive", "Disco rígido / unidade de estado sólido" },
                    { "KeyboardControllerRevision", "Versão da controladora de teclado" },
                    { "LBA48", "LBA48" },
                    { "Location", "Localização" },
                    { "Manufacturer", "Fabricante" },
                    { "MaximumMemorySpeed", "Velocidade máxima da memória" },
                    { "Memory", "Memória" },
                    { "MemoryClockSpeed", "Velocidade do clock da memória" },
                    { "MemorySize", "Tamanho da memória" },
                    { "MemoryType", "Tipo de memória" },
                    { "Model", "Modelo" },
                    { "OperatingSystemImage", "Imagem do sistema operacional" },
                    { "OpticalDrive", "Unidade óptica" },
                    { "PartNumber", "Número de peça" },
                    { "ProcessorType", "Tipo do processador" },
                    { "ProductId", "ID do produto" },
                    { "ReadSupport", "Suporte de leitura" },
                    { "SectorType", "Tipo de setor" },
                    { "SerialNumber", "Número de série" },
                    { "SMART", "SMART" },
                    { "System", "Sistema" },
                    { "SystemId", "ID do sistema" },
                    { "Type", "Tipo" },
                    { "TypeDetail", "Detalhe do tipo" },
                    { "Voltage", "Tensão" },
                    { "WriteSupport", "Suporte de gravação" },
                    { "SmartSupport", "Suporte à autoverificação da unidade de disco" },
                    { "SolidStateDriveWearLevel", "Nível de desgaste da unidade de estado sólido" },
                    { "Processor", "Processador" },
                    { "InstalledOSVersion", "Versão do SO instalado" },
                    { "NOTAVAILABLE", "NÃO DISPONÍVEL" },
                    { "MemoryDevice", "Dispositivo de memória" },
                    { "BankLocator", "Localizador de banco" },
                    { "BytesPerSector", "Bytes por setor" },
                    { "BatteryInformation", "Informação da bateria" },
                    { "DriveLetter", "Letra da unidade" },
                    { "VolumeLabel", "Rótulo do volume" },
                    { "Storage", "Armazenamento" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Fonte de alimentação" },
                    { "Redundant", "Redundante" },
                    { "Status", "Estado" },
                    { "InputVoltageWideRange", "Faixa de tensão de entrada ampla" },
                    { "LocationBay", "Baia de localização" },
                    { "MaximumPowerCapacityWatts", "Capacidade máxima de energia (watts)" },
                    { "PowerSupplyIsPresent", "A fonte de alimentação está presente" },
                    { "No", "Não" },
                    { "Yes", "Sim" },
                    { "Thermal", "Térmica" },
                    { "FanSpeed", "Velocidade da ventoinha" },
                }
            },
            { "Português (Portugal)", new Dictionary<string, string>
                {
                    { "AssetTag", "Etiqueta de ativo" },
                    { "Battery", "Bateria" },
                    { "BiosDate", "Data do BIOS" },
                    { "BiosRevision", "Revisão do BIOS" },
                    { "Capacity", "Capacidade" },
                    { "Chemistry", "Química" },
                    { "CurrentProcessorSpeed", "Velocidade atual do processador" },
                    { "DeviceLocator", "Localizador de dispositivo" },
                    { "DeviceName", "Nome do dispositivo" },
                    { "FirmwareVersion", "Versão do firmware" },
                    { "HardDrive", "Unidade de disco rígido/Unidade de estado sólido" },
                    { "KeyboardControllerRevision", "Revisão do controlador de teclado" },
                    { "LBA48", "LBA48" },
                    { "Location", "Localização" },
                    { "Manufacturer", "Fabricante" },
                    { "MaximumMemorySpeed", "Máxima velocidade da memória" },
                    { "Memory", "Memória" },
                    { "MemoryClockSpeed", "Velocidade de relógio da memória" },
                    { "MemorySize", "Volume de memória" },
                    { "MemoryType", "Tipo de memória" },
                    { "Model", "Modelo" },
                    { "OperatingSystemImage", "Imagem do sistema operativo" },
                    { "OpticalDrive", "Unidade Ótica" },
                    { "PartNumber", "N.º de peça" },
                    { "ProcessorType", "Tipo de processador" },
                    { "ProductId", "ID do produto" },
                    { "ReadSupport", "Suporte de leitura" },
                    { "SectorType", "Tipo de setor" },
                    { "SerialNumber", "Número de série" },
                    { "SMART", "SMART" },
                    { "System", "Sistema" },
                    { "SystemId", "ID do sistema" },
                    { "Type", "Tipo" },
                    { "TypeDetail", "Detalhe de tipo" },
                    { "Voltage", "Voltagem" },
                    { "WriteSupport", "Suporte de gravação" },
                    { "SmartSupport", "Suporte da unidade de Self-Test" },
                    { "SolidStateDriveWearLevel", "Nível de desgaste de unidade de estado sólido" },
                    { "Processor", "Processador" },
                    { "InstalledOSVersion", "Versão do sistema operativo instalado" },
                    { "NOTAVAILABLE", "NÃO DISPONÍVEL" },
                    { "MemoryDevice", "Dispositivo de memória" },
                    { "BankLocator", "Localização na placa" },
                    { "BytesPerSector", "Bytes por sector" },
                    { "BatteryInformation", "Informação da bateria" },
                    { "DriveLetter", "Letra de unidade" },
                    { "VolumeLabel", "Etiqueta de volume" },
                    { "Storage", "Armazenamento" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Fonte de alimentação" },
                    { "Redundant", "Redundante" },
                    { "Status", "Estado" },
                    { "InputVoltageWideRange", "Ampla variedade de tensões de entrada" },
                    { "LocationBay", "Localização do compartimento" },
                    { "MaximumPowerCapacityWatts", "Potência máxima (Watts)" },
                    { "PowerSupplyIsPresent", "Está presente uma fonte de alimentação" },
                    { "No", "Não" },
                    { "Yes", "Sim" },
                    { "Thermal", "Térmico" },
                    { "FanSpeed", "Velocidade da Ventoinha" },
                }
            },
            { "Română", new Dictionary<string, string>
                {
                    { "AssetTag", "Etichetă activ" },
                    { "Battery", "Acumulator" },
                    { "BiosDate", "Data BIOS" },
                    { "BiosRevision", "Versiune BIOS" },
                    { "Capacity", "Capacitate" },
                    { "Chemistry", "Compoziţie chimică" },
                    { "CurrentProcessorSpeed", "Viteză procesor curent" },
                    { "DeviceLocator", "Detector dispozitive" },
                    { "DeviceName", "Nume dispozitiv" },
                    { "FirmwareVersion", "Versiune firmware" },
                    { "HardDrive", "Unitate de disc / unitate SSD" },
                    { "KeyboardControllerRevision", "Versiune controler tastatură" },
                    { "LBA48", "LBA48" },
                    { "Location", "Localizare" },
                    { "Manufacturer", "Producător" },
                    { "MaximumMemorySpeed", "Viteză maximă memorie" },
                    { "Memory", "Memorie" },
                    { "MemoryClockSpeed", "Viteză ceas memorie" },
                    { "MemorySize", "Dimensiune memorie" },
                    { "MemoryType", "Tip memorie" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Imaginea sistemului de operare" },
                    { "OpticalDrive", "Unitate optică" },
                    { "PartNumber", "Cod componentă" },
                    { "ProcessorType", "Tip procesor" },
                    { "ProductId", "ID produs" },
                    { "ReadSupport", "Suport citire" },
                    { "SectorType", "Tip sector" },
                    { "SerialNumber", "Număr de serie" },
                    { "SMART", "SMART" },
                    { "System", "Sistem" },
                    { "SystemId", "ID sistem" },
                    { "Type", "Tip" },
                    { "TypeDetail", "Detaliu tip" },
                    { "Voltage", "Tensiune" },
                    { "WriteSupport", "Suport scriere" },
                    { "SmartSupport", "Asistenţă pentru testul automat al unităţii" },
                    { "SolidStateDriveWearLevel", "Nivel uzură unitate SSD" },
                    { "Processor", "Procesor" },
                    { "InstalledOSVersion", "Versiune OS instalată" },
                    { "NOTAVAILABLE", "INDISPONIBIL" },
                    { "MemoryDevice", "Dispozitiv de memorie" },
                    { "BankLocator", "Detector bancă" },
                    { "BytesPerSector", "Octeţi per sector" },
                    { "BatteryInformation", "Informaţii acumulator" },
                    { "DriveLetter", "Literă unitate" },
                    { "VolumeLabel", "Etichetă volum" },
                    { "Storage", "Stocare" },
                    { "Temperature", "Temperatură" },
                    { "PowerSupply", "Sursă de alimentare" },
                    { "Redundant", "Redundant" },
                    { "Status", "Stare" },
                    { "InputVoltageWideRange", "Interval mare de tensiune de intrare" },
                    { "LocationBay", "Locul de amplasare" },
                    { "MaximumPowerCapacityWatts", "Putere maximă (W)" },
                    { "PowerSupplyIsPresent", "Sursa de alimentare este prezentă" },
                    { "No", "Nu" },
                    { "Yes", "Da" },
                    { "Thermal", "Termic" },
                    { "FanSpeed", "Turaţie ventilator" },
                }
            },
            { "Русский", new Dictionary<string, string>
                {
                    { "AssetTag", "Инвентарный номер" },
                    { "Battery", "Аккумулятор" },
                    { "BiosDate", "Дата BIOS" },
                    { "BiosRevision", "Проверка BIOS" },
                    { "Capacity", "Емкость" },
                    { "Chemistry", "Химический состав" },
                    { "CurrentProcessorSpeed", "Текущая скорость процессора" },
                    { "DeviceLocator", "Средство обнаружения устройств" },
                    { "DeviceName", "Название устройства" },
                    { "FirmwareVersion", "Версия микропрограммы" },
                    { "HardDrive", "Жесткий диск\u00A0/ твердотельный накопитель" },
                    { "KeyboardControllerRevision", "Проверка контроллера клавиатуры" },
                    { "LBA48", "LBA48" },
                    { "Location", "Местоположение" },
                    { "Manufacturer", "Производитель" },
                    { "MaximumMemorySpeed", "Максимальное быстродействие памяти" },
                    { "Memory", "Память" },
                    { "MemoryClockSpeed", "Тактовая частота памяти" },
                    { "MemorySize", "Объем памяти" },
                    { "MemoryType", "Тип памяти" },
                    { "Model", "Модель" },
                    { "OperatingSystemImage", "Образ операционной системы" },
                    { "OpticalDrive", "Оптический привод" },
                    { "PartNumber", "Номер детали" },
                    { "ProcessorType", "Тип процессора" },
                    { "ProductId", "Идентификатор продукта" },
                    { "ReadSupport", "Поддержка чтения" },
                    { "SectorType", "Тип сектора" },
                    { "SerialNumber", "Серийный номер" },
                    { "SMART", "SMART" },
                    { "System", "Система" },
                    { "SystemId", "Системный идентификатор" },
                    { "Type", "Тип" },
                    { "TypeDetail", "Сведения о типе" },
                    { "Voltage", "Напряжение" },
                    { "WriteSupport", "Поддержка записи" },
                    { "SmartSupport", "Поддержка по самопроверке диска" },
                    { "SolidStateDriveWearLevel", "Уровень износа твердотельного накопителя" },
                    { "Processor", "Процессор" },
                    { "InstalledOSVersion", "Версия установленной ОС" },
                    { "NOTAVAILABLE", "НЕ ДОСТУПНО" },
                    { "MemoryDevice", "Запоминающее устройство" },
                    { "BankLocator", "Расположение модуля памяти" },
                    { "BytesPerSector", "Количество байтов в секторе" },
                    { "BatteryInformation", "Сведения о батарее" },
                    { "DriveLetter", "Буква диска" },
                    { "VolumeLabel", "Метка тома" },
                    { "Storage", "Хранилище" },
                    { "Temperature", "Температура" },
                    { "PowerSupply", "Источник питания" },
                    { "Redundant", "Резервное устройство" },
                    { "Status", "Состояние" },
                    { "InputVoltageWideRange", "Широкий диапазон входного напряжения" },
                    { "LocationBay", "Отсек" },
                    { "MaximumPowerCapacityWatts", "Максимальная мощность питания (Вт)" },
                    { "PowerSupplyIsPresent", "Источник питания присутствует" },
                    { "No", "Нет" },
                    { "Yes", "Да" },
                    { "Thermal", "Термальный" },
                    { "FanSpeed", "Скорость работы вентилятора" },
                }
            },
            { "Slovenčina", new Dictionary<string, string>
                {
                    { "AssetTag", "Značka aktíva" },
                    { "Battery", "Batéria" },
                    { "BiosDate", "Dátum systému BIOS" },
                    { "BiosRevision", "Revízia systému BIOS" },
                    { "Capacity", "Kapacita" },
                    { "Chemistry", "Chemické zloženie" },
                    { "CurrentProcessorSpeed", "Aktuálna rýchlosť procesora" },
                    { "DeviceLocator", "Vyhľadávač zariadení" },
                    { "DeviceName", "Názov zariadenia" },
                    { "FirmwareVersion", "Verzia firmvéru" },
                    { "HardDrive", "Pevný disk/jednotka SSD" },
                    { "KeyboardControllerRevision", "Revízia radiča klávesnice" },
                    { "LBA48", "LBA48" },
                    { "Location", "Lokalita" },
                    { "Manufacturer", "Výrobca" },
                    { "MaximumMemorySpeed", "Maximálna rýchlosť pamäte" },
                    { "Memory", "Pamäť" },
                    { "MemoryClockSpeed", "Taktovacia rýchlosť pamäte" },
                    { "MemorySize", "Veľkosť pamäte" },
                    { "MemoryType", "Typ pamäte" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Obraz operačného systému" },
                    { "OpticalDrive", "Optická jednotka" },
                    { "PartNumber", "Číslo súčiastky" },
                    { "ProcessorType", "Typ procesora" },
                    { "ProductId", "ID produktu" },
                    { "ReadSupport", "Podpora čítania" },
                    { "SectorType", "Typ sektora" },
                    { "SerialNumber", "Sériové číslo" },
                    { "SMART", "SMART" },
                    { "System", "Systém" },
                    { "SystemId", "ID systému" },
                    { "Type", "Typ" },
                    { "TypeDetail", "Podrobnosti o type" },
                    { "Voltage", "Napätie" },
                    { "WriteSupport", "Podpora zápisu" },
                    { "SmartSupport", "Podpora pre autodiagnostický test disku" },
                    { "SolidStateDriveWearLevel", "Úroveň opotrebovania jednotky SSD" },
                    { "Processor", "Procesor" },
                    { "InstalledOSVersion", "Verzia nainštalovaného OS" },
                    { "NOTAVAILABLE", "NEDOSTUPNÉ" },
                    { "MemoryDevice", "Pamäťové zariadenie" },
                    { "BankLocator", "Lokátor pamäťového bloku" },
                    { "BytesPerSector", "Bajtov na sektor" },
                    { "BatteryInformation", "Informácie o batérii" },
                    { "DriveLetter", "Písmeno jednotky" },
                    { "VolumeLabel", "Označenie zväzku" },
                    { "Storage", "Ukladacie zariadenie" },
                    { "Temperature", "Teplota" },
                    { "PowerSupply", "Zdroj napájania" },
                    { "Redundant", "S redundanciou" },
                    { "Status", "Stav" },
                    { "InputVoltageWideRange", "Široký rozsah vstupného napätia" },
                    { "LocationBay", "Port umiestnenia" },
                    { "MaximumPowerCapacityWatts", "Maximálny inštalovaný výkon (W)" },
                    { "PowerSupplyIsPresent", "Je prítomný zdroj napájania" },
                    { "No", "Nie" },
                    { "Yes", "Áno" },
                    { "Thermal", "Teplota" },
                    { "FanSpeed", "Otáčky ventilátora" },
                }
            },
            { "Slovenščina", new Dictionary<string, string>
                {
                    { "AssetTag", "Oznaka sredstva" },
                    { "Battery", "Akumulator" },
                    { "BiosDate", "Datum sistemskega BIOS-a" },
                    { "BiosRevision", "Revizija BIOS-a" },
                    { "Capacity", "Zmogljivost" },
                    { "Chemistry", "Kemija" },
                    { "CurrentProcessorSpeed", "Trenutna hitrost procesorja" },
                    { "DeviceLocator", "Orodje za iskanje naprav" },
                    { "DeviceName", "Ime naprave" },
                    { "FirmwareVersion", "Različica vdelane programske opreme" },
                    { "HardDrive", "Trdi disk/fiksni pogon" },
                    { "KeyboardControllerRevision", "Revizija krmilnika tipkovnice" },
                    { "LBA48", "LBA48" },
                    { "Location", "Lokacija" },
                    { "Manufacturer", "Proizvajalec" },
                    { "MaximumMemorySpeed", "Največja hitrost pomnilnika" },
                    { "Memory", "Pomnilnik" },
                    { "MemoryClockSpeed", "Hitrost takta pomnilnika" },
                    { "MemorySize", "Velikost pomnilnika" },
                    { "MemoryType", "Vrsta pomnilnika" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Slika operacijskega sistema" },
                    { "OpticalDrive", "Optični pogon" },
                    { "PartNumber", "Številka dela" },
                    { "ProcessorType", "Vrsta procesorja" },
                    { "ProductId", "ID izdelka" },
                    { "ReadSupport", "Podpora za branje" },
                    { "SectorType", "Vrsta sektorja" },
                    { "SerialNumber", "Serijska številka" },
                    { "SMART", "SMART" },
                    { "System", "Sistem" },
                    { "SystemId", "ID sistema" },
                    { "Type", "Vrsta" },
                    { "TypeDetail", "Podrobnost vrste" },
                    { "Voltage", "Napetost" },
                    { "WriteSupport", "Podpora za pisanje" },
                    { "SmartSupport", "Podpora za samopreizkus pogona" },
                    { "SolidStateDriveWearLevel", "Raven obrabe fiksnega pogona" },
                    { "Processor", "Procesor" },
                    { "InstalledOSVersion", "Različica nameščenega OS" },
                    { "NOTAVAILABLE", "NI NA VOLJO" },
                    { "MemoryDevice", "Pomnilniška naprava" },
                    { "BankLocator", "Iskalnik prenosne baterije" },
                    { "BytesPerSector", "Bajtov na sektor" },
                    { "BatteryInformation", "Informacije o akumulatorju" },
                    { "DriveLetter", "Črka pogona" },
                    { "VolumeLabel", "Oznaka nosilca" },
                    { "Storage", "Shranjevalna naprava" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Napajanje" },
                    { "Redundant", "Redundanten" },
                    { "Status", "Stanje" },
                    { "InputVoltageWideRange", "Širok razpon vhodne napetosti" },
                    { "LocationBay", "Razdelek lokacije" },
                    { "MaximumPowerCapacityWatts", "Največja zmogljivost (v vatih)" },
                    { "PowerSupplyIsPresent", "Na voljo je napajalna oskrba" },
                    { "No", "Ne" },
                    { "Yes", "Da" },
                    { "Thermal", "Toplotni" },
                    { "FanSpeed", "Hitrost ventilatorja" },
                }
            },
            { "Srpski", new Dictionary<string, string>
                {
                    { "AssetTag", "Oznaka sredstava" },
                    { "Battery", "Baterija" },
                    { "BiosDate", "Verzija BIOS-a" },
                    { "BiosRevision", "Revizija BIOS-a" },
                    { "Capacity", "Kapacitet" },
                    { "Chemistry", "Hemija" },
                    { "CurrentProcessorSpeed", "Trenutna brzina procesora" },
                    { "DeviceLocator", "Lokator uređaja" },
                    { "DeviceName", "Ime uređaja" },
                    { "FirmwareVersion", "Verzija firmvera" },
                    { "HardDrive", "Čvrsti disk/Solid State disk" },
                    { "KeyboardControllerRevision", "Revizija kontrolera tastature" },
                    { "LBA48", "LBA48" },
                    { "Location", "Lokacija" },
                    { "Manufacturer", "Proizvođač" },
                    { "MaximumMemorySpeed", "Maksimalna brzina memorije" },
                    { "Memory", "Memorija" },
                    { "MemoryClockSpeed", "Frekvencija rada memorije" },
                    { "MemorySize", "Veličina memorije" },
                    { "MemoryType", "Tip memorije" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "Slika operativnog sistema" },
                    { "OpticalDrive", "Optička disk jedinica" },
                    { "PartNumber", "Broj dela" },
                    { "ProcessorType", "Tip procesora" },
                    { "ProductId", "ID proizvoda" },
                    { "ReadSupport", "Podrška za čitanje" },
                    { "SectorType", "Tip sektora" },
                    { "SerialNumber", "Serijski broj" },
                    { "SMART", "SMART" },
                    { "System", "Sistem" },
                    { "SystemId", "ID sistema" },
                    { "Type", "Tip" },
                    { "TypeDetail", "Detalji o tipu" },
                    { "Voltage", "Voltaža" },
                    { "WriteSupport", "Podrška za pisanje" },
                    { "SmartSupport", "Pokretanje Self-Test podrške" },
                    { "SolidStateDriveWearLevel", "Nivo iskorišćenosti Solid State diska" },
                    { "Processor", "Procesor" },
                    { "InstalledOSVersion", "Instalirana verzija OS-a" },
                    { "NOTAVAILABLE", "NIJE DOSTUPNO" },
                    { "MemoryDevice", "Memorijski uređaj" },
                    { "BankLocator", "Lokator banaka" },
                    { "BytesPerSector", "Broj bajtova po sektoru" },
                    { "BatteryInformation", "Informacije o bateriji" },
                    { "DriveLetter", "Oznaka disk jedinice" },
                    { "VolumeLabel", "Oznaka volumena" },
                    { "Storage", "Skladištenje" },
                    { "Temperature", "Temperatura" },
                    { "PowerSupply", "Izvor napajanja" },
                    { "Redundant", "Redundantno" },
                    { "Status", "Status" },
                    { "InputVoltageWideRange", "Širok opseg ulaznog napona" },
                    { "LocationBay", "Odeljak lokacije" },
                    { "MaximumPowerCapacityWatts", "Maksimalni kapacitet napajanja (vati)" },
                    { "PowerSupplyIsPresent", "Napajanje je prisutno" },
                    { "No", "Ne" },
                    { "Yes", "Da" },
                    { "Thermal", "Termalno" },
                    { "FanSpeed", "Brzina ventilatora" },
                }
            },
            { "Svenska", new Dictionary<string, string>
                {
                    { "AssetTag", "Inventarienummer" },
                    { "Battery", "Batteri" },
                    { "BiosDate", "BIOS, datum" },
                    { "BiosRevision", "BIOS-revision" },
                    { "Capacity", "Kapacitet" },
                    { "Chemistry", "Kemi" },
                    { "CurrentProcessorSpeed", "Aktuell processorhastighet" },
                    { "DeviceLocator", "Enhetsplacerare" },
                    { "DeviceName", "Enhetsnamn" },
                    { "FirmwareVersion", "Inbyggd programvaruversion" },
                    { "HardDrive", "Hårddisk/SSD-enhet" },
                    { "KeyboardControllerRevision", "Version av tangentbordsstyrenhet" },
                    { "LBA48", "LBA48" },
                    { "Location", "Plats" },
                    { "Manufacturer", "Tillverkare" },
                    { "MaximumMemorySpeed", "Maximal minneshastighet" },
                    { "Memory", "Minne" },
                    { "MemoryClockSpeed", "Minnesklockans hastighet" },
                    { "MemorySize", "Minnesstorlek" },
                    { "MemoryType", "Minnestyp" },
                    { "Model", "Modell" },
                    { "OperatingSystemImage", "Operativsystemsavbildning" },
                    { "OpticalDrive", "Optisk enhet" },
                    { "PartNumber", "Beställningsnummer" },
                    { "ProcessorType", "Processor, typ" },
                    { "ProductId", "Produkt-ID" },
                    { "ReadSupport", "Stöd för läsning" },
                    { "SectorType", "Sektortyp" },
                    { "SerialNumber", "Serienummer" },
                    { "SMART", "SMART" },
                    { "System", "System" },
                    { "SystemId", "System-ID" },
                    { "Type", "Typ" },
                    { "TypeDetail", "Typdetaljer" },
                    { "Voltage", "Spänning" },
                    { "WriteSupport", "Stöd för skrivning" },
                    { "SmartSupport", "Support för hårddiskens självkontroll" },
                    { "SolidStateDriveWearLevel", "SSD-nötningsnivå" },
                    { "Processor", "Processor" },
                    { "InstalledOSVersion", "Installerad OS-version" },
                    { "NOTAVAILABLE", "INTE TILLGÄNGLIG" },
                    { "MemoryDevice", "Minnesenhet" },
                    { "BankLocator", "Bankplacerare" },
                    { "BytesPerSector", "Bytes per sektor" },
                    { "BatteryInformation", "Batteriinformation" },
                    { "DriveLetter", "Enhetsbokstav" },
                    { "VolumeLabel", "Volymetikett" },
                    { "Storage", "Lagring" },
                    { "Temperature", "Temperatur" },
                    { "PowerSupply", "Strömförsörjning" },
                    { "Redundant", "Redundant" },
                    { "Status", "Status" },
                    { "InputVoltageWideRange", "Ingångsspänning, brett område" },
                    { "LocationBay", "Plats" },
                    { "MaximumPowerCapacityWatts", "Max. effektkapacitet (watt)" },
                    { "PowerSupplyIsPresent", "Strömförsörjning finns" },
                    { "No", "Nej" },
                    { "Yes", "Ja" },
                    { "Thermal", "Temperatur" },
                    { "FanSpeed", "Fläkthastighet" },
                }
            },
            { "ภาษาไทย", new Dictionary<string, string>
                {
                    { "AssetTag", "แท็กสินทรัพย์" },
                    { "Battery", "แบตเตอรี่" },
                    { "BiosDate", "วันที่ BIOS" },
                    { "BiosRevision", "การแก้ไข BIOS" },
                    { "Capacity", "ความจุ" },
                    { "Chemistry", "เคมี" },
                    { "CurrentProcessorSpeed", "ความเร็วโปรเซสเซอร์ปัจจุบัน" },
                    { "DeviceLocator", "ตัวระบุตำแหน่งอุปกรณ์" },
                    { "DeviceName", "ชื่ออุปกรณ์" },
                    { "FirmwareVersion", "เวอร์ชันของเฟิร์มแวร์" },
                    { "HardDrive", "ฮาร์ดไดรฟ / โซลิดสเตทไดรฟ์" },
                    { "KeyboardControllerRevision", "การแก้ไขตัวควบคุมแป้นพิมพ์" },
                    { "LBA48", "LBA48" },
                    { "Location", "ที่ตั้ง" },
                    { "Manufacturer", "ผู้ผลิต" },
                    { "MaximumMemorySpeed", "ความเร็วสูงสุดของหน่วยความจำ" },
                    { "Memory", "หน่วยความจำ" },
                    { "MemoryClockSpeed", "ความเร็วของนาฬิกาบนหน่วยความจำ" },
                    { "MemorySize", "ขนาดหน่วยความจำ" },
                    { "MemoryType", "ประเภทของหน่วยความจำ" },
                    { "Model", "รุ่น" },
                    { "OperatingSystemImage", "อิมเมจของระบบปฏิบัติการ" },
                    { "OpticalDrive", "ไดร์ฟแบบออปติคอล" },
                    { "PartNumber", "หมายเลขชิ้นส่วน" },
                    { "ProcessorType", "ประเภทของโปรเซสเซอร์" },
                    { "ProductId", "ID ผลิตภัณฑ์" },
                    { "ReadSupport", "สนับสนุนการอ่าน" },
                    { "SectorType", "ประเภทเซกเตอร์" },
                    { "SerialNumber", "หมายเลขลำดับ" },
                    { "SMART", "SMART" },
                    { "System", "ระบบ" },
                    { "SystemId", "ID ระบบ" },
                    { "Type", "ประเภท" },
                    { "TypeDetail", "รายละเอียดของประเภท" },
                    { "Voltage", "แรงดันไฟฟ้า" },
                    { "WriteSupport", "สนับสนุนการเขียน" },
                    { "SmartSupport", "ฝ่ายสนับสนุนระบบทดสอบแบบรวดเร็ว" },
                    { "SolidStateDriveWearLevel", "ระดับการสึกหรอของโซลิดสเตทไดรฟ์" },
                    { "Processor", "โปรเซสเซอร์" },
                    { "InstalledOSVersion", "เวอร์ชันของระบบปฏิบัติการที่ติดตั้ง" },
                    { "NOTAVAILABLE", "ไม่พร้อมใช้งาน" },
                    { "MemoryDevice", "อุปกรณ์หน่วยความจำ" },
                    { "BankLocator", "ตัวระบุที่จัดเก็บ" },
                    { "BytesPerSector", "ไบต์ต่อเซคเตอร์" },
                    { "BatteryInformation", "ข้อมูลแบตเตอรี่" },
                    { "DriveLetter", "ตัวอักษรชื่อไดรฟ์" },
                    { "VolumeLabel", "ชื่อไดรฟ์" },
                    { "Storage", "อุปกรณ์จัดเก็บข้อมูล" },
                    { "Temperature", "อุณหภูมิ" },
                    { "PowerSupply", "พาวเวอร์ซัพพลาย" },
                    { "Redundant", "มีสำรองข้อมูล" },
                    { "Status", "สถานะ" },
                    { "InputVoltageWideRange", "แรงดันไฟฟ้าอินพุทช่วงกว้าง" },
                    { "LocationBay", "ตำแหน่งช่อง" },
                    { "MaximumPowerCapacityWatts", "ความจุไฟฟ้าสูงสุด (วัตต์)" },
                    { "PowerSupplyIsPresent", "มีพาวเวอร์ซัพพลายอยู่" },
                    { "No", "ไม่ใช่" },
                    { "Yes", "ใช่" },
                    { "Thermal", "ความร้อน" },
                    { "FanSpeed", "ความเร็วพัดลม" },
                }
            },
            { "Türkçe", new Dictionary<string, string>
                {
                    { "AssetTag", "Varlık Etiketi" },
                    { "Battery", "Pil" },
                    { "BiosDate", "BIOS Tarihi" },
                    { "BiosRevision", "BIOS Revizyonu" },
                    { "Capacity", "Kapasite" },
                    { "Chemistry", "Kimyasallar" },
                    { "CurrentProcessorSpeed", "Geçerli İşlemci Hızı" },
                    { "DeviceLocator", "Aygıt Bulucu" },
                    { "DeviceName", "Aygıt Adı" },
                    { "FirmwareVersion", "Bellenim sürümü" },
                    { "HardDrive", "Sabit Sürücü / Katı Hal Sürücüsü" },
                    { "KeyboardControllerRevision", "Klavye Denetleyici Revizyonu" },
                    { "LBA48", "LBA48" },
                    { "Location", "Konum" },
                    { "Manufacturer", "Üretici" },
                    { "MaximumMemorySpeed", "Maksimum Bellek Hızı" },
                    { "Memory", "Bellek" },
                    { "MemoryClockSpeed", "Bellek Saat Hızı" },
                    { "MemorySize", "Bellek Boyutu" },
                    { "MemoryType", "Bellek Türü" },
                    { "Model", "Model" },
                    { "OperatingSystemImage", "İşletim Sistemi Görüntüsü" },
                    { "OpticalDrive", "Optik Sürücü" },
                    { "PartNumber", "Parça Numarası" },
                    { "ProcessorType", "İşlemci Türü" },
                    { "ProductId", "Ürün Tanıtım Bilgisi" },
                    { "ReadSupport", "Okuma desteği" },
                    { "SectorType", "Bölüm Türü" },
                    { "SerialNumber", "Seri Numarası" },
                    { "SMART", "SMART" },
                    { "System", "Sistem" },
                    { "SystemId", "Sistem Tanıtım Bilgisi" },
                    { "Type", "Tür" },
                    { "TypeDetail", "Tür Ayrıntısı" },
                    { "Voltage", "Voltaj" },
                    { "WriteSupport", "Yazma desteği" },
                    { "SmartSupport", "Sürücünün Kendi Kendine Testi desteği" },
                    { "SolidStateDriveWearLevel", "Katı Hal Sürücüsü eskime düzeyi" },
                    { "Processor", "İşlemci" },
                    { "InstalledOSVersion", "Yüklü İS sürümü" },
                    { "NOTAVAILABLE", "KULLANILAMIYOR" },
                    { "MemoryDevice", "Bellek Aygıtı" },
                    { "BankLocator", "Kart Bulucu" },
                    { "BytesPerSector", "Sektör başına Bayt" },
                    { "BatteryInformation", "Pil Bilgisi" },
                    { "DriveLetter", "Sürücü Harfi" },
                    { "VolumeLabel", "Ses Etiketi" },
                    { "Storage", "Depo" },
                    { "Temperature", "Sıcaklık" },
                    { "PowerSupply", "Güç Kaynağı" },
                    { "Redundant", "Artıklık" },
                    { "Status", "Durum." },
                    { "InputVoltageWideRange", "Giriş Voltajı: Geniş Aralık" },
                    { "LocationBay", "Konum Bölmesi" },
                    { "MaximumPowerCapacityWatts", "Maksimum Güç Kapasitesi (Watt)" },
                    { "PowerSupplyIsPresent", "Güç kaynağı var" },
                    { "No", "Hayır" },
                    { "Yes", "Evet" },
                    { "Thermal", "Isı" },
                    { "FanSpeed", "Fan Hızı" },
                }
            },
            { "Українська", new Dictionary<string, string>
                {
                    { "AssetTag", "Інвентарний номер" },
                    { "Battery", "Батарея" },
                    { "BiosDate", "Дата BIOS" },
                    { "BiosRevision", "Версія BIOS" },
                    { "Capacity", "Об’єм" },
                    { "Chemistry", "Хімічний склад" },
                    { "CurrentProcessorSpeed", "Поточна тактова частота процесора" },
                    { "DeviceLocator", "Визначник пристрою" },
                    { "DeviceName", "Ім’я пристрою" },
                    { "FirmwareVersion", "Версія мікропрограми" },
                    { "HardDrive", "Жорсткий диск\u00A0/ твердотільний жорсткий диск" },
                    { "KeyboardControllerRevision", "Версія контролера клавіатури" },
                    { "LBA48", "LBA48" },
                    { "Location", "Розташування" },
                    { "Manufacturer", "Виробник" },
                    { "MaximumMemorySpeed", "Максимальна швидкодія пам’яті" },
                    { "Memory", "Пам’ять" },
                    { "MemoryClockSpeed", "Тактова частота пам’яті" },
                    { "MemorySize", "Обсяг пам’яті" },
                    { "MemoryType", "Тип пам’яті" },
                    { "Model", "Модель" },
                    { "OperatingSystemImage", "Образ операційної системи" },
                    { "OpticalDrive", "Оптичний дисковод" },
                    { "PartNumber", "Номер компонента" },
                    { "ProcessorType", "Тип процесора" },
                    { "ProductId", "Ідентифікатор продукту" },
                    { "ReadSupport", "Підтримка читання" },
                    { "SectorType", "Тип сектора" },
                    { "SerialNumber", "Серійний номер" },
                    { "SMART", "SMART" },
                    { "System", "Система" },
                    { "SystemId", "Ідентифікатор системи" },
                    { "Type", "Тип" },
                    { "TypeDetail", "Інформація про тип" },
                    { "Voltage", "Напруга" },
                    { "WriteSupport", "Підтримка запису" },
                    { "SmartSupport", "Служба підтримки з питань самоперевірки диска" },
                    { "SolidStateDriveWearLevel", "Рівень зношення твердотільного жорсткого диску" },
                    { "Processor", "Процесор" },
                    { "InstalledOSVersion", "Версія інстальованої ОС" },
                    { "NOTAVAILABLE", "НЕДОСТУПНО" },
                    { "MemoryDevice", "Пристрій пам’яті" },
                    { "BankLocator", "Розташування модуля пам’яті" },
                    { "BytesPerSector", "Кількість байтів у секторі" },
                    { "BatteryInformation", "Інформація про батарею" },
                    { "DriveLetter", "Літера диска" },
                    { "VolumeLabel", "Позначка тому" },
                    { "Storage", "Сховище" },
                    { "Temperature", "Температура" },
                    { "PowerSupply", "Джерело живлення" },
                    { "Redundant", "Резервний пристрій" },
                    { "Status", "Стан" },
                    { "InputVoltageWideRange", "Широкий діапазон вхідної напруги" },
                    { "LocationBay", "Відсік" },
                    { "MaximumPowerCapacityWatts", "Максимальна потужність живлення (Вт)" },
                    { "PowerSupplyIsPresent", "Джерело живлення наявне" },
                    { "No", "Ні" },
                    { "Yes", "Так" },
                    { "Thermal", "Термальний" },
                    { "FanSpeed", "Швидкість вентилятора" },
                }
            },
            { "繁體中文", new Dictionary<string, string>
                {
                    { "AssetTag", "資產標籤" },
                    { "Battery", "電池" },
                    { "BiosDate", "BIOS 日期" },
                    { "BiosRevision", "BIOS 修訂" },
                    { "Capacity", "容量" },
                    { "Chemistry", "化學" },
                    { "CurrentProcessorSpeed", "目前的處理器速度" },
                    { "DeviceLocator", "裝置定位器" },
                    { "DeviceName", "裝置名稱" },
                    { "FirmwareVersion", "韌體版本" },
                    { "HardDrive", "硬碟/固態硬碟" },
                    { "KeyboardControllerRevision", "鍵盤控制器修訂" },
                    { "LBA48", "LBA48" },
                    { "Location", "位置" },
                    { "Manufacturer", "製造商" },
                    { "MaximumMemorySpeed", "最大記憶體速度" },
                    { "Memory", "記憶體" },
                    { "MemoryClockSpeed", "記憶體時脈速度" },
                    { "MemorySize", "記憶體大小" },
                    { "MemoryType", "記憶體類型" },
                    { "Model", "機型" },
                    { "OperatingSystemImage", "作業系統映像" },
                    { "OpticalDrive", "光碟機" },
                    { "PartNumber", "零件編號" },
                    { "ProcessorType", "處理器類型" },
                    { "ProductId", "產品 ID" },
                    { "ReadSupport", "讀取支援" },
                    { "SectorType", "磁區類型" },
                    { "SerialNumber", "序號" },
                    { "SMART", "SMART" },
                    { "System", "系統" },
                    { "SystemId", "系統 ID" },
                    { "Type", "類型" },
                    { "TypeDetail", "類型詳細資料" },
                    { "Voltage", "電壓" },
                    { "WriteSupport", "寫入支援" },
                    { "SmartSupport", "磁碟機自我測試支援" },
                    { "SolidStateDriveWearLevel", "固態硬碟磨損程度" },
                    { "Processor", "處理器" },
                    { "InstalledOSVersion", "安裝的作業系統版本" },
                    { "NOTAVAILABLE", "無法使用" },
                    { "MemoryDevice", "記憶體裝置" },
                    { "BankLocator", "插槽定位器" },
                    { "BytesPerSector", "每個磁區的位元組數" },
                    { "BatteryInformation", "電池資訊" },
                    { "DriveLetter", "磁碟機代號" },
                    { "VolumeLabel", "磁碟區標籤" },
                    { "Storage", "儲存區" },
                    { "Temperature", "溫度" },
                    { "PowerSupply", "電源供應器" },
                    { "Redundant", "重複" },
                    { "Status", "狀態" },
                    { "InputVoltageWideRange", "寬輸入電壓範圍" },
                    { "LocationBay", "位置插槽" },
                    { "MaximumPowerCapacityWatts", "最大供電容量 (瓦)" },
                    { "PowerSupplyIsPresent", "電源供應器已存在" },
                    { "No", "否" },
                    { "Yes", "是" },
                    { "Thermal", "散熱" },
                    { "FanSpeed", "風扇速度" },
                }
            },
            { "简体中文", new Dictionary<string, string>
                {
                    { "AssetTag", "资产标签" },
                    { "Battery", "电池" },
                    { "BiosDate", "BIOS 日期" },
                    { "BiosRevision", "BIOS 修订版" },
                    { "Capacity", "容量" },
                    { "Chemistry", "化学成分" },
                    { "CurrentProcessorSpeed", "当前处理器速度" },
                    { "DeviceLocator", "设备定位器" },
                    { "DeviceName", "设备名称" },
                    { "FirmwareVersion", "固件版本" },
                    { "HardDrive", "硬盘驱动器/固态硬盘" },
                    { "KeyboardControllerRevision", "键盘控制器修订版" },
                    { "LBA48", "LBA48" },
                    { "Location", "位置" },
                    { "Manufacturer", "生产商" },
                    { "MaximumMemorySpeed", "最大内存速度" },
                    { "Memory", "内存" },
                    { "MemoryClockSpeed", "内存时钟速度" },
                    { "MemorySize", "内存大小" },
                    { "MemoryType", "内存类型" },
                    { "Model", "型号" },
                    { "OperatingSystemImage", "操作系统映像" },
                    { "OpticalDrive", "光驱" },
                    { "PartNumber", "部件号" },
                    { "ProcessorType", "处理器类型" },
                    { "ProductId", "产品 ID" },
                    { "ReadSupport", "读取支持" },
                    { "SectorType", "扇区类型" },
                    { "SerialNumber", "序列号" },
                    { "SMART", "SMART" },
                    { "System", "系统" },
                    { "SystemId", "系统 ID" },
                    { "Type", "类型" },
                    { "TypeDetail", "类型详细信息" },
                    { "Voltage", "电压" },
                    { "WriteSupport", "写入支持" },
                    { "SmartSupport", "驱动器自检支持" },
                    { "SolidStateDriveWearLevel", "固态硬盘损耗程度" },
                    { "Processor", "处理器" },
                    { "InstalledOSVersion", "安装的 OS 版本" },
                    { "NOTAVAILABLE", "无法使用" },
                    { "MemoryDevice", "内存设备" },
                    { "BankLocator", "组定位器" },
                    { "BytesPerSector", "每个扇区的字节数" },
                    { "BatteryInformation", "电池信息" },
                    { "DriveLetter", "驱动器号" },
                    { "VolumeLabel", "卷标签" },
                    { "Storage", "存储器" },
                    { "Temperature", "温度" },
                    { "PowerSupply", "电源" },
                    { "Redundant", "冗余" },
                    { "Status", "状态" },
                    { "InputVoltageWideRange", "输入电压宽量程" },
                    { "LocationBay", "位置槽" },
                    { "MaximumPowerCapacityWatts", "最大额定功率(瓦)" },
                    { "PowerSupplyIsPresent", "电源已经存在" },
                    { "No", "否" },
                    { "Yes", "是" },
                    { "Thermal", "散热" },
                    { "FanSpeed", "风扇转速" },
                }
            },
        };

            /// <summary>
            /// Binds the content to the given context. That context's Language must be an outer key
            /// of the table, or every property read throws KeyNotFoundException. SystemLocalizer
            /// passes itself, and its Language can only hold names from SupportedLanguages, each of
            /// which is an outer key here.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // The context reference is stored, not its Language value, so a later change on
                // the context takes effect on the next property read.
                Localize = localize;
            }

            /// <summary>
            /// Binds the content to InvariantContext, whose Language is always 'English', so every
            /// property yields the English entry.
            /// </summary>
            public LocalizedContent()
            {
                // A fresh InvariantContext per instance; it holds no state, so results are the
                // same as if one were shared.
                Localize = new InvariantContext();
            }

            /// <summary>
            /// English entry 'Asset Tag'; with Language 'Deutsch' the Localized copy gives
            /// 'Systemkennung'.
            /// </summary>
            public string AssetTag
            {
                // The outer lookup uses the context's current display name and the inner lookup
                // uses this literal. Keep the literal equal to the property name, because
                // GetLocalizedString finds the property by its name, but the text comes from
                // whichever entry the literal names. The other getters follow the same pattern.
                get { return content[Localize.Language]["AssetTag"]; }
            }

            /// <summary>
            /// English entry 'Battery'; with Language 'Français' the Localized copy gives
            /// 'Batterie'.
            /// </summary>
            public string Battery
            {
                get { return content[Localize.Language]["Battery"]; }
            }

            /// <summary>
            /// English entry 'BIOS Date'; under 'Italiano' it reads 'Data BIOS'.
            /// </summary>
            public string BiosDate
            {
                get { return content[Localize.Language]["BiosDate"]; }
            }

            /// <summary>
            /// English entry 'BIOS Revision'; under 'Español' it reads 'Revisión del BIOS'.
            /// </summary>
            public string BiosRevision
            {
                get { return content[Localize.Language]["BiosRevision"]; }
            }

            /// <summary>
            /// English entry 'Capacity'; under 'Polski' it reads 'Pojemność'.
            /// </summary>
            public string Capacity
            {
                get { return content[Localize.Language]["Capacity"]; }
            }

            /// <summary>
            /// English entry 'Chemistry'; under 'Nederlands' it reads 'Chemie'.
            /// </summary>
            public string Chemistry
            {
                get { return content[Localize.Language]["Chemistry"]; }
            }

            /// <summary>
            /// English entry 'Current Processor Speed'; under 'Svenska' it reads 'Aktuell
            /// processorhastighet'.
            /// </summary>
            public string CurrentProcessorSpeed
            {
                get { return content[Localize.Language]["CurrentProcessorSpeed"]; }
            }

            /// <summary>
            /// English entry 'Device Locator'; under 'Suomi' it reads 'Laitteen paikannin'.
            /// </summary>
            public string DeviceLocator
            {
                get { return content[Localize.Language]["DeviceLocator"]; }
            }

            /// <summary>
            /// English entry 'Device Name'; under 'Dansk' it reads 'Enhedsnavn'.
            /// </summary>
            public string DeviceName
            {
                get { return content[Localize.Language]["DeviceName"]; }
            }

            /// <summary>
            /// English entry 'Firmware version'; under 'Magyar' it reads 'Firmware verziója'.
            /// </summary>
            public string FirmwareVersion
            {
                get { return content[Localize.Language]["FirmwareVersion"]; }
            }

            public string HardDrive
            {
                get { return content[Localize.Language]["HardDrive"]; }
            }

            /// <summary>
            /// English entry 'Keyboard Controller Revision'; under 'Română' it reads 'Versiune
            /// controler tastatură'.
            /// </summary>
            public string KeyboardControllerRevision
            {
                get { return content[Localize.Language]["KeyboardControllerRevision"]; }
            }

            /// <summary>
            /// English entry 'LBA48'. The 'Deutsch' entry is the same text, so under those
            /// languages the label equals its key; GetLocalizedString('lba48') reaches it because
            /// the digits are unaffected by lower-casing.
            /// </summary>
            public string LBA48
            {
                get { return content[Localize.Language]["LBA48"]; }
            }

            /// <summary>
            /// English entry 'Location'; under 'Türkçe' it reads 'Konum'. The key 'location'
            /// matches only this property, not LocationBay, because the whole name must match.
            /// </summary>
            public string Location
            {
                get { return content[Localize.Language]["Location"]; }
            }

            /// <summary>
            /// English entry 'Manufacturer'; under 'Italiano' it reads 'Produttore'.
            /// </summary>
            public string Manufacturer
            {
                get { return content[Localize.Language]["Manufacturer"]; }
            }

            /// <summary>
            /// English entry 'Maximum Memory Speed'; under 'Norsk' it reads 'Maksimal
            /// minnehastighet'.
            /// </summary>
            public string MaximumMemorySpeed
            {
                get { return content[Localize.Language]["MaximumMemorySpeed"]; }
            }

            /// <summary>
            /// English entry 'Memory'; under '日本語' it reads 'メモリ'. The key 'memory' matches only
            /// this property, not MemorySize or MemoryType, because the whole name must match.
            /// </summary>
            public string Memory
            {
                get { return content[Localize.Language]["Memory"]; }
            }

            /// <summary>
            /// English entry 'Memory Clock Speed'; under 'Hrvatski' it reads 'Maksimalan takt
            /// memorije'.
            /// </summary>
            public string MemoryClockSpeed
            {
                get { return content[Localize.Language]["MemoryClockSpeed"]; }
            }

            /// <summary>
            /// English entry 'Memory Size'; under 'Português (Portugal)' it reads 'Volume de
            /// memória'.
            /// </summary>
            public string MemorySize
            {
                get { return content[Localize.Language]["MemorySize"]; }
            }

            /// <summary>
            /// English entry 'Memory Type'; under 'Latviešu valoda' it reads 'Atmiņas tips'.
            /// </summary>
            public string MemoryType
            {
                get { return content[Localize.Language]["MemoryType"]; }
            }

            /// <summary>
            /// English entry 'Model'; under 'Deutsch' it reads 'Modell'.
            /// </summary>
            public string Model
            {
                get { return content[Localize.Language]["Model"]; }
            }

            /// <summary>
            /// English entry 'Operating System Image'; under 'Nederlands' it reads
            /// 'Installatiekopie van het besturingssysteem'.
            /// </summary>
            public string OperatingSystemImage
            {
                get { return content[Localize.Language]["OperatingSystemImage"]; }
            }

            /// <summary>
            /// English entry 'Optical Drive'; under 'Español' it reads 'Unidad óptica'.
            /// </summary>
            public string OpticalDrive
            {
                get { return content[Localize.Language]["OpticalDrive"]; }
            }

            /// <summary>
            /// English entry 'Part Number'; under 'Français' it reads 'Référence'.
            /// </summary>
            public string PartNumber
            {
                get { return content[Localize.Language]["PartNumber"]; }
            }

            /// <summary>
            /// English entry 'Processor Type'; under 'Slovenčina' it reads 'Typ procesora'.
            /// </summary>
            public string ProcessorType
            {
                get { return content[Localize.Language]["ProcessorType"]; }
            }

            /// <summary>
            /// English entry 'Product ID'. Because case is ignored, GetLocalizedString reaches it
            /// with 'productid' or 'ProductID'; under 'Deutsch' it gives 'Produkt-ID'.
            /// </summary>
            public string ProductId
            {
                get { return content[Localize.Language]["ProductId"]; }
            }

            /// <summary>
            /// English entry 'Read Support'; under 'Suomi' it reads 'Lukemisen tuki'.
            /// </summary>
            public string ReadSupport
            {
                get { return content[Localize.Language]["ReadSupport"]; }
            }

            /// <summary>
            /// English entry 'Sector Type'; under 'Polski' it reads 'Typ sektora'.
            /// </summary>
            public string SectorType
            {
                get { return content[Localize.Language]["SectorType"]; }
            }

            /// <summary>
            /// English entry 'Serial Number'; under 'Italiano' it reads 'Numero di serie'.
            /// </summary>
            public string SerialNumber
            {
                get { return content[Localize.Language]["SerialNumber"]; }
            }

            /// <summary>
            /// English entry 'SMART'. Under case-insensitive matching the key 'smart' lands here,
            /// not on SmartSupport.
            /// </summary>
            public string SMART
            {
                get { return content[Localize.Language]["SMART"]; }
            }

            /// <summary>
            /// English entry 'System'; under 'Srpski' it reads 'Sistem'.
            /// </summary>
            public string System
            {
                get { return content[Localize.Language]["System"]; }
            }

            /// <summary>
            /// English entry 'System ID'; under 'Svenska' it reads 'System-ID'.
            /// </summary>
            public string SystemId
            {
                get { return content[Localize.Language]["SystemId"]; }
            }

            /// <summary>
            /// English entry 'Type'; under '한국어' it reads '형식'.
            /// </summary>
            public string Type
            {
                get { return content[Localize.Language]["Type"]; }
            }

            /// <summary>
            /// English entry 'Type Detail'; under 'Deutsch' it reads 'Typdetails'.
            /// </summary>
            public string TypeDetail
            {
                get { return content[Localize.Language]["TypeDetail"]; }
            }

            /// <summary>
            /// English entry 'Voltage'; under 'Français' it reads 'Tension'.
            /// </summary>
            public string Voltage
            {
                get { return content[Localize.Language]["Voltage"]; }
            }

            /// <summary>
            /// English entry 'Write Support'; under 'Norsk' it reads 'Skrivestøtte'.
            /// </summary>
            public string WriteSupport
            {
                get { return content[Localize.Language]["WriteSupport"]; }
            }

            /// <summary>
            /// The property name differs from its English entry 'Drive Self-Test support', so
            /// callers of GetLocalizedString must pass 'SmartSupport' (in any case) to get it;
            /// under 'Deutsch' it gives 'Self-Test für Laufwerke - Support'.
            /// </summary>
            public string SmartSupport
            {
                get { return content[Localize.Language]["SmartSupport"]; }
            }

            /// <summary>
            /// English entry 'Solid State Drive wear level'; under 'Svenska' it reads
            /// 'SSD-nötningsnivå'.
            /// </summary>
            public string SolidStateDriveWearLevel
            {
                get { return content[Localize.Language]["SolidStateDriveWearLevel"]; }
            }

            /// <summary>
            /// English entry 'Processor'; under 'Polski' it reads 'Procesor'. The key 'processor'
            /// matches only this property, not ProcessorType.
            /// </summary>
            public string Processor
            {
                get { return content[Localize.Language]["Processor"]; }
            }

            /// <summary>
            /// English entry 'Installed OS version'; under 'Español' it reads 'Versión del SO
            /// instalada'.
            /// </summary>
            public string InstalledOSVersion
            {
                get { return content[Localize.Language]["InstalledOSVersion"]; }
            }

            /// <summary>
            /// English entry 'NOT AVAILABLE'; under 'Français' it reads 'NON DISPONIBLE'.
            /// GetLocalizedString reaches it with any casing, such as 'NotAvailable', but not with
            /// a space between the words.
            /// </summary>
            public string NOTAVAILABLE
            {
                get { return content[Localize.Language]["NOTAVAILABLE"]; }
            }

            /// <summary>
            /// English entry 'Memory Device'; under 'Italiano' it reads 'Dispositivo di memoria'.
            /// </summary>
            public string MemoryDevice
            {
                get { return content[Localize.Language]["MemoryDevice"]; }
            }

            /// <summary>
            /// English entry 'Bank Locator'; under 'Español' it reads 'Localizador de banco'.
            /// </summary>
            public string BankLocator
            {
                get { return content[Localize.Language]["BankLocator"]; }
            }

            /// <summary>
            /// English entry 'Bytes per Sector'; under 'Deutsch' it reads 'Bytes pro Sektor'.
            /// </summary>
            public string BytesPerSector
            {
                get { return content[Localize.Language]["BytesPerSector"]; }
            }

            /// <summary>
            /// English entry 'Battery Information'; under 'Français' it reads 'Informations sur la
            /// batterie'.
            /// </summary>
            public string BatteryInformation
            {
                get { return content[Localize.Language]["BatteryInformation"]; }
            }

            /// <summary>
            /// English entry 'Drive Letter'; under 'Svenska' it reads 'Enhetsbokstav'.
            /// </summary>
            public string DriveLetter
            {
                get { return content[Localize.Language]["DriveLetter"]; }
            }

            /// <summary>
            /// English entry 'Volume Label'; under 'Deutsch' it reads 'Volumebezeichnung'.
            /// </summary>
            public string VolumeLabel
            {
                get { return content[Localize.Language]["VolumeLabel"]; }
            }

            /// <summary>
            /// English entry 'Storage'; under 'Nederlands' it reads 'Opslagmedium'.
            /// </summary>
            public string Storage
            {
                get { return content[Localize.Language]["Storage"]; }
            }

            /// <summary>
            /// English entry 'Temperature'; under 'Suomi' it reads 'Lämpötila'.
            /// </summary>
            public string Temperature
            {
                get { return content[Localize.Language]["Temperature"]; }
            }

            /// <summary>
            /// English entry 'Power Supply'; under 'Deutsch' it reads 'Stromversorgung'.
            /// </summary>
            public string PowerSupply
            {
                get { return content[Localize.Language]["PowerSupply"]; }
            }

            /// <summary>
            /// English entry 'Redundant'; under 'Italiano' it reads 'Backup presente'.
            /// </summary>
            public string Redundant
            {
                get { return content[Localize.Language]["Redundant"]; }
            }

            /// <summary>
            /// English entry 'Status'; under 'Română' it reads 'Stare'.
            /// </summary>
            public string Status
            {
                get { return content[Localize.Language]["Status"]; }
            }

            /// <summary>
            /// English entry 'Input Voltage Wide Range'; under 'Dansk' it reads 'Interval for
            /// inputspænding'.
            /// </summary>
            public string InputVoltageWideRange
            {
                get { return content[Localize.Language]["InputVoltageWideRange"]; }
            }

            /// <summary>
            /// English entry 'Location Bay'; under 'Deutsch' it reads 'Schacht'.
            /// </summary>
            public string LocationBay
            {
                get { return content[Localize.Language]["LocationBay"]; }
            }

            /// <summary>
            /// English entry 'Maximum Power Capacity (Watts)'; under 'Svenska' it reads 'Max.
            /// effektkapacitet (watt)'.
            /// </summary>
            public string MaximumPowerCapacityWatts
            {
                get { return content[Localize.Language]["MaximumPowerCapacityWatts"]; }
            }

            /// <summary>
            /// English entry 'Power supply is present'; under 'Norsk' it reads 'Strømforsyning er
            /// til stede'.
            /// </summary>
            public string PowerSupplyIsPresent
            {
                get { return content[Localize.Language]["PowerSupplyIsPresent"]; }
            }

            /// <summary>
            /// English entry 'No'; under 'Suomi' it reads 'Ei'.
            /// </summary>
            public string No
            {
                get { return content[Localize.Language]["No"]; }
            }

            /// <summary>
            /// English entry 'Yes'; under '日本語' it reads 'はい'.
            /// </summary>
            public string Yes
            {
                get { return content[Localize.Language]["Yes"]; }
            }

            /// <summary>
            /// English entry 'Thermal'; under 'Polski' it reads 'Układ termiczny'.
            /// </summary>
            public string Thermal
            {
                get { return content[Localize.Language]["Thermal"]; }
            }

            /// <summary>
            /// English entry 'Fan Speed'; under 'Deutsch' it reads 'Lüfterdrehzahl'.
            /// </summary>
            public string FanSpeed
            {
                get { return content[Localize.Language]["FanSpeed"]; }
            }

            /// <summary>
            /// Minimal ILocalizeContext pinned to English. The parameterless LocalizedContent
            /// constructor uses it so the Invariant content never follows the localizer's language
            /// choice.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                /// <summary>
                /// Always left-to-right, consistent with the fixed English language.
                /// </summary>
                public bool IsRTL => false;

                /// <summary>
                /// The getter always returns 'English', which is an outer key of the table. The
                /// empty setter discards any assignment, so this context can never move off
                /// English.
                /// </summary>
                public string Language { get => "English"; set { } }

                /// <summary>
                /// Explicit interface implementation with empty accessors: handlers are neither
                /// stored nor raised, matching a language that never changes.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    // The handler is discarded, so subscribers never hear from this context.
                    add
                    {
                    }

                    // Nothing was stored on add, so there is nothing to remove.
                    remove
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Maps a culture name or alias to a pair of canonical culture code and display name.
        /// Aliases fold related cultures onto one language: 'nb-NO' and 'nn-NO' map to ('no',
        /// 'Norsk'); 'zh-HK', 'zh-MO' and 'zh-CHT' map to ('zh-TW', '繁體中文'); 'zh-SG' and 'zh-CHS'
        /// map to ('zh-CN', '简体中文'). Its display names are the only values the Language setter
        /// accepts, and each is an outer key of the translation table. Because several keys share a
        /// pair, searches over Values can meet the same display name more than once.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            { "ar", new KeyValuePair<string, string>("ar", "العربية") },
            { "bg", new KeyValuePair<string, string>("bg", "български") },
            { "cs", new KeyValuePair<string, string>("cs", "Čeština") },
            { "da", new KeyValuePair<string, string>("da", "Dansk") },
            { "de", new KeyValuePair<string, string>("de", "Deutsch") },
            { "el", new KeyValuePair<string, string>("el", "ελληνικά") },
            { "en", new KeyValuePair<string, string>("en", "English") },
            { "es", new KeyValuePair<string, string>("es", "Español") },
            { "ca-ES", new KeyValuePair<string, string>("ca-ES", "Català castellà") },
            { "eu-ES", new KeyValuePair<string, string>("eu-ES", "Euskara gaztelania") },
            { "gl-ES", new KeyValuePair<string, string>("gl-ES", "Castelán galego") },
            { "et", new KeyValuePair<string, string>("et", "esti keel") },
            { "fi", new KeyValuePair<string, string>("fi", "Suomi") },
            { "fr", new KeyValuePair<string, string>("fr", "Français") },
            { "he", new KeyValuePair<string, string>("he", "עברית") },
            { "hr", new KeyValuePair<string, string>("hr", "Hrvatski") },
            { "hu", new KeyValuePair<string, string>("hu", "Magyar") },
            { "id", new KeyValuePair<string, string>("id", "Bahasa Indo") },
            { "it", new KeyValuePair<string, string>("it", "Italiano") },
            { "ja", new KeyValuePair<string, string>("ja", "日本語") },
            { "ko", new KeyValuePair<string, string>("ko", "한국어") },
            { "lt", new KeyValuePair<string, string>("lt", "Lietuvių kalba") },
            { "lv", new KeyValuePair<string, string>("lv", "Latviešu valoda") },
            { "nl", new KeyValuePair<string, string>("nl", "Nederlands") },
            { "no", new KeyValuePair<string, string>("no", "Norsk") },
            { "nb-NO", new KeyValuePair<string, string>("no", "Norsk") },
            { "nn-NO", new KeyValuePair<string, string>("no", "Norsk") },
            { "pl", new KeyValuePair<string, string>("pl", "Polski") },
            { "pt-BR", new KeyValuePair<string, string>("pt-BR", "Português (Brasil)") },
            { "pt-PT", new KeyValuePair<string, string>("pt-PT", "Português (Portugal)") },
            { "ro", new KeyValuePair<string, string>("ro", "Română") },
            { "ru", new KeyValuePair<string, string>("ru", "Русский") },
            { "sk", new KeyValuePair<string, string>("sk", "Slovenčina") },
            { "sl", new KeyValuePair<string, string>("sl", "Slovenščina") },
            { "sr", new KeyValuePair<string, string>("sr", "Srpski") },
            { "sv", new KeyValuePair<string, string>("sv", "Svenska") },
            { "th", new KeyValuePair<string, string>("th", "ภาษาไทย") },
            { "tr", new KeyValuePair<string, string>("tr", "Türkçe") },
            { "uk", new KeyValuePair<string, string>("uk", "Українська") },
            { "zh-TW", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-Hans-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-MO", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-CHT", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-CN", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "chinese(simplified", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "zh-SG", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") },
        };

        /// <summary>
        /// Chooses a display name from three forms of one culture, in this order: an English-name
        /// prefix match against the longer keys, then an exact full culture name, then the
        /// two-letter code, and finally English. Examples: 'pt-BR' is found exactly and gives
        /// 'Português (Brasil)'; 'fr-CA' is not a key, so 'fr' gives 'Français'; a culture matching
        /// none of these gives 'English'. englishName is expected lower-cased with spaces removed,
        /// as the caller supplies it.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Fallback result, kept when neither culture form is a key. Indexing 'en' directly
            // requires that key to stay in SupportedLanguages, or this line throws.
            var ret = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            // First pass, over English-name prefixes. A match here returns at once, so it outranks
            // an exact culture-name match.
            foreach (var kv in SupportedLanguages)
            {
                // Keys shorter than three characters, the plain two-letter codes, are not tried as
                // English-name prefixes; they are left to the later two-letter lookup.
                if (kv.Key.Length < 3)
                {
                    continue;
                }
                // This StartsWith overload is culture-sensitive and case-sensitive, and
                // englishName is lower case. Keys containing capitals, such as 'zh-TW' or 'pt-BR',
                // therefore cannot match. The lower-case key 'chinese(simplified' does match a
                // name such as 'chinese(simplified,singapore)' and yields '简体中文'.
                if (englishName.StartsWith(kv.Key))
                {
                    // Returns the display name, the second item of the pair, not the canonical
                    // code.
                    return kv.Value.Value;
                }
            }
            // Exact full-name match: 'zh-HK' gives '繁體中文' and 'nn-NO' gives 'Norsk'. The
            // comparison is ordinal and case-sensitive, so the casing CultureInfo reports must
            // match the keys.
            if (SupportedLanguages.ContainsKey(culture))
            {
                ret = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Language-only fallback: 'de-AT' is not a key, but its two-letter code 'de' is
                // and gives 'Deutsch'.
                ret = SupportedLanguages[twoLetterCulture];
            }
            // Only the display name leaves the method; the canonical code in the pair is dropped.
            return ret.Value;
        }

        /// <summary>
        /// Reads the current culture once and caches the chosen display name in the static field.
        /// The cache is recomputed only while it is null or empty. That never recurs after a first
        /// call, because every possible result is a non-empty display name.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // The two-letter ISO code, such as 'fr' for 'fr-CA', feeds the last lookup before
                // the English fallback.
                string twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lower-cased with invariant casing and stripped of every space, so 'Chinese
                // (Simplified, Singapore)' becomes 'chinese(simplified,singapore)' for the prefix
                // test.
                string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // Full culture name such as 'pt-BR'. The invariant culture has an empty name and
                // the code 'iv', neither of which is a key, so it ends up with English.
                string culture = CultureInfo.CurrentCulture.Name;
                // Stored before returning, so any SystemLocalizer whose Language is read later
                // reuses this result without consulting the culture again.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Maps a context's display name back to its canonical culture code: 'Norsk' gives 'no' and
        /// '繁體中文' gives 'zh-TW'. A name not found among the pairs gives 'en'. Alias entries share
        /// one pair per display name, so whichever matching entry is met first yields the same
        /// code.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // Result when no pair carries the context's Language.
            string culture = "en";
            // Iterates the pairs in Values rather than the lookup keys, so only canonical codes
            // come back and an alias such as 'nb-NO' never does.
            foreach (KeyValuePair<string, string> kv in SupportedLanguages.Values)
            {
                // Exact ordinal comparison of display names, so 'english' would not match
                // 'English'.
                if (kv.Value == language.Language)
                {
                    culture = kv.Key;
                    // Stops at the first hit; later alias entries would give the same code anyway.
                    break;
                }
            }
            return culture;
        }

        /// <summary>
        /// Diagnostics sink, set only by the constructor. It may be null, which the Language getter
        /// tolerates through a null-conditional call.
        /// </summary>
        private ITrace Trace { get; }

        /// <summary>
        /// Only stores the trace. No language is chosen here, so the OS culture is first consulted
        /// on the first read of Language.
        /// </summary>
        public SystemLocalizer(ITrace trace)
        {
            Trace = trace;
        }

        /// <summary>
        /// Exposes this object as its own ILocalizeContext; it is handed to LocalizedContent so
        /// that Localized follows this instance's Language.
        /// </summary>
        private ILocalizeContext Localize { get { return this; } }

        /// <summary>
        /// Current language as a display name such as 'Deutsch', never a culture code. The getter
        /// fills it lazily from the OS culture, and the setter accepts only names present in
        /// SupportedLanguages.
        /// </summary>
        public string Language
        {
            get
            {
                // First read on this instance: the shared default is adopted and logged. The
                // setter writes the field directly, so an instance whose Language is set before
                // any read never consults the OS culture.
                if (language == null)
                {
                    // Captured only for the log message. The choice itself comes from
                    // GetDefaultLanguage, which may already have been cached by an earlier
                    // instance.
                    string culture = CultureInfo.CurrentCulture.Name;
                    // Assigns the field directly, so this initial choice raises no
                    // LanguageChanged; only changes made through the setter notify.
                    language = GetDefaultLanguage();
                    // Produces, for example, 'OS culture: fr-CA, default language set to
                    // Français'.
                    Trace?.Info($"OS culture: {culture}, default language set to {language}");
                }
                return language;
            }

            // Silently ignores any value that is not a display name from SupportedLanguages.
            // Culture codes such as 'fr', misspellings and null leave the language unchanged and
            // raise nothing. For example, 'Français' is accepted but 'French' is not.
            set
            {
                // Scans all pairs on each set; 'Norsk' appears under three keys, but a single hit
                // is enough.
                if (SupportedLanguages.Select(kv => kv.Value.Value).Contains(value))
                {
                    // Stores the value and raises LanguageChanged with the property name
                    // 'Language', supplied by CallerMemberName, only when it differs from the
                    // current value. Re-setting the same name does nothing.
                    SetLanguageProperty(ref language, value);
                }
            }
        }

        /// <summary>
        /// True for the two right-to-left languages in the table, Arabic and Hebrew, matched by
        /// their display names. It reads the backing field, so until Language has been read or set
        /// it returns false, even when the OS default would be one of them. Any new right-to-left
        /// language needs its display name added to this test.
        /// </summary>
        public bool IsRTL
        {
            get
            {
                // Any other name, or a still-null field, gives false.
                return language == "العربية" || language == "עברית";
            }
        }

        /// <summary>
        /// Generic set-and-notify helper. When the stored value already equals the new one it
        /// returns false and raises nothing; otherwise it assigns and raises LanguageChanged.
        /// propertyName defaults to the calling member's name through CallerMemberName.
        /// </summary>
        private bool SetLanguageProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] String propertyName = null)
        {
            // Object.Equals handles nulls, so moving from the unset null state to a name counts as
            // a change; strings compare by content.
            if (Object.Equals(storage, value))
                return false;

            // Assigned before the event fires, so handlers that read Language or any Localized
            // label already see the new language.
            storage = value;

            // With no subscribers the null-conditional invoke does nothing. The sender is this
            // localizer, and the args carry the property name.
            LanguageChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            // True tells the caller that a change was made and announced.
            return true;
        }

        /// <summary>
        /// Raised from SetLanguageProperty after an actual Language change through the setter,
        /// never for the lazy default choice.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler LanguageChanged;

        /// <summary>
        /// Specific culture name, such as 'de-DE', for the current language. It walks every pair
        /// and, for each pair whose display name equals Language, builds a specific culture from
        /// the canonical code. There is no break, so the last successful build wins, though alias
        /// pairs share one code per language. It falls back to 'en-US'.
        /// </summary>
        public string CountryCodeName
        {
            get
            {
                // Result kept when no pair matches or when every culture creation throws.
                string culture = "en-US";
                // Language is read on every comparison, so the first use of this property also
                // triggers the lazy default choice.
                foreach (KeyValuePair<string, string> kv in SupportedLanguages.Values)
                {
                    // Compares display names, so 'Norsk' matches all three of its pairs, each
                    // carrying 'no'.
                    if (kv.Value.Equals(Language))
                    {
                        // Any exception from culture creation is swallowed and culture keeps its
                        // previous value, so this property does not throw for a code the platform
                        // rejects.
                        try
                        {
                            // CreateSpecificCulture turns a neutral code into a specific culture,
                            // for example 'de' into 'de-DE'; an already specific code such as
                            // 'pt-BR' keeps its name.
                            culture = CultureInfo.CreateSpecificCulture(kv.Key).Name;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                return culture;
            }
        }
    }
}
