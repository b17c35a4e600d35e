/*
 * Runs an interactive USB port check and collects the result. ExExecute reads the port records,
 * sorts them by path, splits them into pages of ten and sends the first page to the user interface
 * through FrameworkContext.FireTestDataReceived. Each later "next" reply from the interface,
 * handled in GuiEventReceived, sends the following page, then a rendered device tree, and after
 * that a fresh tree on every further "next". A "yes", "no" or "cancel" reply ends the run: it sets
 * ErrorNumber or the cancel flag that ResultMetaData reports. ExExecute must run before GUI events
 * arrive, because it builds the shared page array and index that GuiEventReceived advances. Log
 * lines gather in one StringBuilder, which is written out once the awaited base execution returns.
 */
using DeviceTree;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static System.Diagnostics.Trace;
using ToolFrameworkPackage;
using System.ComponentModel;
using Newtonsoft.Json;
using CYBEZO;

namespace WelroLia
{
    /// <summary>
    /// Interactive test built on InteractiveTestBase. It uses the base members FrameworkContext,
    /// Localize and Log, and overrides the pre-install check, execution, GUI event handling,
    /// identity and string lookup hooks. One instance holds the state of one run at a time: the log
    /// buffer, the discovered ports, the page array, the page index, the cancel flag and
    /// ErrorNumber. ExExecute resets all of them when it starts, so an instance can be run again
    /// without stale pages or an old error number.
    /// </summary>
    public class UsbTest : InteractiveTestBase
    {
        #region Language support
        /// <summary>
        /// Gives the interface text for the language named by an ILocalizeContext. Each property
        /// looks the context's Language up in the content table on every read, so a language change
        /// on the same context shows up on the next read without building a new object. Language
        /// must exactly match one of the table's outer keys, such as "Deutsch" or "日本語". Any other
        /// value makes every property throw KeyNotFoundException.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The context is kept only so its Language can be read on each property access. No
            /// other member of ILocalizeContext is used by this class.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Create a new LocalizedContent that will use the specified parent context for language.
            /// </summary>
            /// <param name="localize">The ILocalizeContext to use for properties.</param>
            public LocalizedContent(ILocalizeContext localize)
            {
                // The context is stored as given, with no null check. A null context therefore
                // turns every later property read into a NullReferenceException rather than
                // failing here.
                Localize = localize;
            }

            /// <summary>
            /// Default constructor will use an invariant context for the language.
            /// </summary>
            public LocalizedContent()
            {
                // With InvariantContext, Language is fixed to "English", so every property returns
                // the English column whatever the program's current language is.
                Localize = new InvariantContext();
            }

            /// <summary>
            /// This is the full instruction sentence, unlike DeviceInstructions, which is a
            /// one-word heading. With Language "Deutsch" it returns the German sentence from the
            /// "Deutsch" block, and with "English" the English one.
            /// </summary>
            public string Instructions => content[Localize.Language]["Instructions"];
            /// <summary>
            /// The tool title, for example "USB Test" in English or "USB-Test" in German. Like
            /// every property here, it indexes the outer table first and then the inner key, so a
            /// language block without this key throws KeyNotFoundException.
            /// </summary>
            public string ToolName => content[Localize.Language]["ToolName"];
            /// <summary>
            /// The heading word for a name column. Its value is the same word in English and
            /// German, so a check on language switching should use a different property.
            /// </summary>
            public string Name => content[Localize.Language]["Name"];
            /// <summary>
            /// A heading for failure details. No member of this class reads it; it is reached
            /// through GetLocalizedString or GetInvariantString by name.
            /// </summary>
            public string FailureDetails => content[Localize.Language]["FailureDetails"];
            /// <summary>
            /// The returned text keeps the "%s" placeholder just as stored, for example "For more
            /// information about %s,". Nothing in this class fills the placeholder, so whatever
            /// shows the text must put the subject in.
            /// </summary>
            public string ForMoreInformation => content[Localize.Language]["ForMoreInformation"];
            /// <summary>
            /// The full sentence describing the test. Description1 holds only the single word used
            /// as a heading, so the two keys must not be swapped.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            /// <summary>
            /// The label for the button that moves forward. In GuiEventReceived, each reply
            /// described as "next" pushes the next page of ports or a device tree.
            /// </summary>
            public string Next => content[Localize.Language]["Next"];
            /// <summary>
            /// The one-word "Description" heading, not the longer sentence kept under Description.
            /// </summary>
            public string Description1 => content[Localize.Language]["Description1"];
            /// <summary>
            /// The negative answer label. In GuiEventReceived, a "no" reply marks the run as failed
            /// with ErrorNumber 11.
            /// </summary>
            public string No => content[Localize.Language]["No"];
            /// <summary>
            /// The positive answer label. In GuiEventReceived, a "yes" reply ends the run while
            /// ErrorNumber stays 0.
            /// </summary>
            public string Yes => content[Localize.Language]["Yes"];
            /// <summary>
            /// A status word for a port that is turned off. Enabled is the matching positive
            /// status, and Enable is the action verb.
            /// </summary>
            public string Disabled => content[Localize.Language]["Disabled"];
            /// <summary>
            /// A status word shown for a port that is turned on, as opposed to the imperative
            /// Enable below.
            /// </summary>
            public string Enabled => content[Localize.Language]["Enabled"];
            /// <summary>
            /// The action verb, for example "Enable" or "Aktivieren", as opposed to the status
            /// adjective Enabled.
            /// </summary>
            public string Enable => content[Localize.Language]["Enable"];
            /// <summary>
            /// A short heading, for example "Instructions". The full instruction sentence is the
            /// separate Instructions property.
            /// </summary>
            public string DeviceInstructions => content[Localize.Language]["DeviceInstructions"];
            /// <summary>
            /// A status word for an active port. DeviceEventPort carries an Active value copied
            /// from each port record, which this word can label.
            /// </summary>
            public string Active => content[Localize.Language]["Active"];
            /// <summary>
            /// The opposite status word to Active, for example "Inactive" in English or "Inaktiv"
            /// in German.
            /// </summary>
            public string Inactive => content[Localize.Language]["Inactive"];
            /// <summary>
            /// The yes/no question asked after the device list, for example "Do all the connected
            /// USB devices work?".
            /// </summary>
            public string FailureSelect => content[Localize.Language]["FailureSelect"];
            /// <summary>
            /// The introduction placed above the list of connected devices.
            /// </summary>
            public string UseUsbDevice1 => content[Localize.Language]["UseUsbDevice1"];
            /// <summary>
            /// Asks the user to check that every connected device appears in the list.
            /// </summary>
            public string VerifyDevice => content[Localize.Language]["VerifyDevice"];
            /// <summary>
            /// Asks the user to check that every connected device works. FailureSelect is the
            /// matching question.
            /// </summary>
            public string VerifyDeviceWorks => content[Localize.Language]["VerifyDeviceWorks"];
            /// <summary>
            /// The note for when no USB ports are found. It suggests changing BIOS settings.
            /// Nothing in this class chooses among PortNote0, PortNote1 and PortNote2; the choice
            /// is left to the caller.
            /// </summary>
            public string PortNote1 => content[Localize.Language]["PortNote1"];
            /// <summary>
            /// The note for when inactive or disabled ports are found. Like PortNote1, it points
            /// the user at BIOS settings.
            /// </summary>
            public string PortNote2 => content[Localize.Language]["PortNote2"];
            /// <summary>
            /// An invitation to connect more devices before moving on. Its text is read as stored.
            /// </summary>
            public string UseUsbDevice2 => content[Localize.Language]["UseUsbDevice2"];
            /// <summary>
            /// Tells the user to press Next when ready. That press reaches GuiEventReceived as a
            /// "next" reply.
            /// </summary>
            public string UseUsbDevice3 => content[Localize.Language]["UseUsbDevice3"];
            /// <summary>
            /// The introduction placed above the list of detected ports. PortNote1 and PortNote2
            /// are the notes for the no-ports case and the inactive-ports case.
            /// </summary>
            public string PortNote0 => content[Localize.Language]["PortNote0"];
            /// <summary>
            /// The label for the cancel button. A "cancel" reply sets the cancelled flag and calls
            /// FrameworkContext.CancelTool.
            /// </summary>
            public string Cancel => content[Localize.Language]["Cancel"];

            /// <summary>
            /// A two-level lookup table. The outer key is a language's own name, the same strings
            /// used as the Value of the SupportedLanguages pairs. The inner key is the name of the
            /// property that reads it. Adding a property means adding its key to every language
            /// block, or reads in a block without it will throw. Renaming an outer key breaks the
            /// link to SupportedLanguages and to any context that reports the old name.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                {"English", new Dictionary<string, string>
                    {
                        { "Instructions", "Ensure that all the connected USB devices work properly." },
                        { "ToolName", "USB Test" },
                        { "Name", "Name" },
                        { "FailureDetails", "Failure details" },
                        { "ForMoreInformation", "For more information about %s," },
                        { "Description", "The USB Test helps you ensure that all connected USB devices work properly." },
                        { "Next", "Next" },
                        { "Description1", "Description" },
                        { "No", "No" },
                        { "Yes", "Yes" },
                        { "Disabled", "Disabled" },
                        { "Enabled", "Enabled" },
                        { "Enable", "Enable" },
                        { "DeviceInstructions", "Instructions" },
                        { "Active", "Active" },
                        { "Inactive", "Inactive" },
                        { "FailureSelect", "Do all the connected USB devices work?" },
                        { "UseUsbDevice1", "Below is the list of currently connected USB devices." },
                        { "VerifyDevice", "Verify that all the connected USB devices appear in the following list." },
                        { "VerifyDeviceWorks", "Verify that all the connected USB devices work properly." },
                        { "PortNote1", "No USB were found. You may need to change BIOS settings to activate and enable USB ports." },
                        { "PortNote2", "Inactive or disabled USB ports were detected. You may need to change BIOS settings to activate and enable these USB ports." },
                        { "UseUsbDevice2", "You can now connect additional display devices." },
                        { "UseUsbDevice3", "Select the Next button when ready." },
                        { "PortNote0", "Below is the list of detected USB ports." },
                        { "Cancel", "Cancel" }
                    }
                },
                {"العربية", new Dictionary<string, string>
                    {
                        { "Instructions", "تأكد من أن جميع أجهزة USB المتصلة تعمل بشكل صحيح." },
                        { "ToolName", "اختبار USB" },
                        { "Name", "الاسم" },
                        { "FailureDetails", "تفاصيل الفشل" },
                        { "ForMoreInformation", "لمزيد من المعلومات عن %s،" },
                        { "Description", "يساعدك اختبار USB على التأكد من أن جميع أجهزة USB المتصلة تعمل بشكل صحيح." },
                        { "Next", "التالي" },
                        { "Description1", "الوصف" },
                        { "No", "لا" },
                        { "Yes", "نعم" },
                        { "Disabled", "مُعّطل" },
                        { "Enabled", "مُمكن" },
                        { "Enable", "تمكين" },
                        { "DeviceInstructions", "التعليمات" },
                        { "Active", "نشط" },
                        { "Inactive", "غير نشط" },
                        { "FailureSelect", "هل تعمل جميع أجهزة USB المتصلة؟" },
                        { "UseUsbDevice1", "فيما يلي قائمة بأجهزة USB المتصلة حاليًا." },
                        { "VerifyDevice", "تحقق من ظهور جميع أجهزة USB المتصلة في القائمة التالية." },
                        { "VerifyDeviceWorks", "تحقق من أن جميع أجهزة USB المتصلة تعمل بشكل صحيح." },
                        { "PortNote1", "لم يتم العثور على USB. قد تحتاج إلى تغيير إعدادات BIOS لتنشيط وتمكين منافذ USB." },
                        { "PortNote2", "تم اكتشاف منافذ USB غير نشطة أو معطلة. قد تحتاج إلى تغيير إعدادات BIOS لتنشيط وتمكين منافذ USB هذه." },
                        { "UseUsbDevice2", "يمكنك الآن توصيل أجهزة عرض إضافية." },
                        { "UseUsbDevice3", "حدد زر \"التالي\" عندما تكون جاهزًا." },
                        { "PortNote0", "فيما يلي قائمة بمنافذ USB المكتشفة." },
                        { "Cancel", "إلغاء" }
                    }
                },
                {"български", new Dictionary<string, string>
                    {
                        { "Instructions", "Уверете се, че всички свързани USB устройства работят изправно." },
                        { "ToolName", "USB тест" },
                        { "Name", "Име" },
                        { "FailureDetails", "Подробности за неизправността" },
                        { "ForMoreInformation", "За повече информация относно %s," },
                        { "Description", "USB тестът спомага за това да се уверите, че всички свързани USB устройства работят изправно." },
                        { "Next", "Напред" },
                        { "Description1", "Описание" },
                        { "No", "Не" },
                        { "Yes", "Да" },
                        { "Disabled", "Забранен" },
                        { "Enabled", "Разрешен" },
                        { "Enable", "Активиране" },
                        { "DeviceInstructions", "Инструкции" },
                        { "Active", "Активно" },
                        { "Inactive", "Неактивно" },
                        { "FailureSelect", "Доколко всички свързани USB устройства работят?" },
                        { "UseUsbDevice1", "По-долу следва списък на текущо свързаните USB устройства." },
                        { "VerifyDevice", "Проверете дали всички свързани USB устройства са включени в следния списък." },
                        { "VerifyDeviceWorks", "Проверете дали всички свързани USB устройства работят изправно." },
                        { "PortNote1", "Не са открити никакви USB устройства. Може да се наложи да смените BIOS настройки, за да активирате и разрешите USB портовете." },
                        { "PortNote2", "Открити са деактивирани или забранени USB портове. Може да се наложи да смените BIOS настройки, за да активирате и разрешите тези USB портове." },
                        { "UseUsbDevice2", "Вече можете да свържете допълнителни дисплей устройства." },
                        { "UseUsbDevice3", "Когато сте готови, изберете бутона Напред." },
                        { "PortNote0", "По-долу е списъкът с открити USB портове." },
                        { "Cancel", "Отказ" }
                    }
                },
                {"Čeština", new Dictionary<string, string>
                    {
                        { "Instructions", "Zkontrolujte, zda všechna připojená zařízení USB fungují správně." },
                        { "ToolName", "Test USB" },
                        { "Name", "Název" },
                        { "FailureDetails", "Podrobnosti selhání" },
                        { "ForMoreInformation", "Více informací o %s" },
                        { "Description", "Test USB vám pomůže zajistit, aby všechna připojená zařízení USB fungovala správně." },
                        { "Next", "Další" },
                        { "Description1", "Popis" },
                        { "No", "Ne" },
                        { "Yes", "Ano" },
                        { "Disabled", "Zakázáno" },
                        { "Enabled", "Povoleno" },
                        { "Enable", "Povolit" },
                        { "DeviceInstructions", "Pokyny" },
                        { "Active", "Aktivní" },
                        { "Inactive", "Neaktivní" },
                        { "FailureSelect", "Fungují všechna připojená zařízení USB?" },
                        { "UseUsbDevice1", "Níže je uveden seznam aktuálně připojených zařízení USB." },
                        { "VerifyDevice", "Zkontrolujte, zda se všechna připojená zařízení USB zobrazují v následujícím seznamu." },
                        { "VerifyDeviceWorks", "Zkontrolujte, zda všechna připojená zařízení USB fungují správně." },
                        { "PortNote1", "Nenalezeno žádné USB. Pro aktivaci a povolení portů USB bude možná nutné změnit nastavení systému BIOS." },
                        { "PortNote2", "Byly rozpoznány neaktivní nebo zakázané porty USB. Pro aktivaci a povolení těchto portů USB bude možná nutné změnit nastavení systému BIOS." },
                        { "UseUsbDevice2", "Nyní můžete připojit další zobrazovací zařízení." },
                        { "UseUsbDevice3", "Až budete připraveni, zvolte tlačítko Další." },
                        { "PortNote0", "Níže je uveden seznam rozpoznaných portů USB." },
                        { "Cancel", "Storno" }
                    }
                },
                {"Dansk", new Dictionary<string, string>
                    {
                        { "Instructions", "Kontroller, at alle tilsluttede USB-enheder fungerer korrekt." },
                        { "ToolName", "USB-test" },
                        { "Name", "Navn" },
                        { "FailureDetails", "Fejloplysninger" },
                        { "ForMoreInformation", "Du kan få flere oplysninger om %s" },
                        { "Description", "USB-testen gør det muligt for dig at sikre, at alle USB-enheder fungerer korrekt." },
                        { "Next", "Næste" },
                        { "Description1", "Beskrivelse" },
                        { "No", "Nej" },
                        { "Yes", "Ja" },
                        { "Disabled", "Slået fra" },
                        { "Enabled", "Aktiveret" },
                        { "Enable", "Slå til" },
                        { "DeviceInstructions", "Anvisninger" },
                        { "Active", "Aktiv" },
                        { "Inactive", "Inaktiv" },
                        { "FailureSelect", "Fungerer alle tilsluttede USB-enheder?" },
                        { "UseUsbDevice1", "Nedenfor kan du se listen over de USB-enheder, der i øjeblikke er tilsluttet." },
                        { "VerifyDevice", "Kontroller, at alle tilsluttede USB-enheder fremgår af listen." },
                        { "VerifyDeviceWorks", "Kontroller, at alle tilsluttede USB-enheder fungerer korrekt." },
                        { "PortNote1", "Ingen USB fundet. Du skal muligvis ændre BIOS-indstillingerne for at aktivere og deaktivere USB-porte." },
                        { "PortNote2", "Der blev registreret Inaktive eller deaktiverede USB-porte. Du skal muligvis ændre BIOS-indstillingerne for at aktivere og deaktivere disse USB-porte." },
                        { "UseUsbDevice2", "Du kan nu tilslutte yderligere skærmenheder." },
                        { "UseUsbDevice3", "Vælg derefter Næste-knappen." },
                        { "PortNote0", "Nedenfor kan du se listen over registrerede USB-porte." },
                        { "Cancel", "Annullér" }
                    }
                },
                {"Deutsch", new Dictionary<string, string>
                    {
                        { "Instructions", "Stellen Sie sicher, dass alle angeschlossenen USB-Geräte ordnungsgemäß funktionieren." },
                        { "ToolName", "USB-Test" },
                        { "Name", "Name" },
                        { "FailureDetails", "Fehlerdetails" },
                        { "ForMoreInformation", "Weitere Informationen zu %s," },
                        { "Description", "Mit dem USB-Test können Sie sicherstellen, dass alle angeschlossenen USB-Geräte ordnungsgemäß funktionieren." },
                        { "Next", "Weiter" },
                        { "Description1", "Beschreibung" },
                        { "No", "Nein" },
                        { "Yes", "Ja" },
                        { "Disabled", "Deaktiviert" },
                        { "Enabled", "Aktiviert" },
                        { "Enable", "Aktivieren" },
                        { "DeviceInstructions", "Anleitungen" },
                        { "Active", "Aktiv" },
                        { "Inactive", "Inaktiv" },
                        { "FailureSelect", "Funktionieren alle angeschlossenen USB-Geräte?" },
                        { "UseUsbDevice1", "Nachstehend finden Sie die Liste der derzeit angeschlossenen USB-Geräte." },
                        { "VerifyDevice", "Überprüfen Sie, ob alle angeschlossenen USB-Geräte in der folgenden Liste aufgeführt sind." },
                        { "VerifyDeviceWorks", "Überprüfen Sie, ob alle angeschlossenen USB-Geräte ordnungsgemäß funktionieren." },
                        { "PortNote1", "Es wurden keine USB gefunden. Möglicherweise müssen Sie die BIOS-Einstellungen ändern, um die USB-Ports zu aktivieren und freizugeben." },
                        { "PortNote2", "Es wurden inaktive oder deaktivierte USB-Ports erkannt. Möglicherweise müssen Sie die BIOS-Einstellungen ändern, um diese USB-Ports zu aktivieren und freizugeben." },
                        { "UseUsbDevice2", "Sie können nun weitere Anzeigegeräte anschließen." },
                        { "UseUsbDevice3", "Wählen Sie die Schaltfläche \"Weiter\", wenn alles bereit ist." },
                        { "PortNote0", "Nachstehend finden Sie die Liste der erkannten USB-Ports." },
                        { "Cancel", "Abbrechen" }
                    }
                },
                {"ελληνικά", new Dictionary<string, string>
                    {
                        { "Instructions", "Βεβαιωθείτε ότι όλες οι συνδεδεμένες συσκευές USB λειτουργούν σωστά." },
                        { "ToolName", "Δοκιμή USB" },
                        { "Name", "Όνομα" },
                        { "FailureDetails", "Λεπτομέρειες αποτυχίας" },
                        { "ForMoreInformation", "Για περισσότερες πληροφορίες σχετικά με το %s," },
                        { "Description", "Η δοκιμή USB σας βοηθά να διασφαλίσετε ότι όλες οι συνδεδεμένες συσκευές USB λειτουργούν σωστά." },
                        { "Next", "Επόμενο" },
                        { "Description1", "Περιγραφή" },
                        { "No", "Όχι" },
                        { "Yes", "Ναι" },
                        { "Disabled", "Απενεργοποιήθηκε" },
                        { "Enabled", "Ενεργοποιημένος" },
                        { "Enable", "Ενεργοποίηση" },
                        { "DeviceInstructions", "Οδηγίες" },
                        { "Active", "Ενεργή" },
                        { "Inactive", "Ανενεργή" },
                        { "FailureSelect", "Λειτουργούν όλες οι συνδεδεμένες συσκευές USB;" },
                        { "UseUsbDevice1", "Παρακάτω εμφανίζεται η λίστα των τρεχουσών συνδεδεμένων συσκευών USB." },
                        { "VerifyDevice", "Βεβαιωθείτε ότι όλες οι συνδεδεμένες συσκευές USB εμφανίζονται στην παρακάτω λίστα." },
                        { "VerifyDeviceWorks", "Βεβαιωθείτε ότι όλες οι συνδεδεμένες συσκευές USB λειτουργούν σωστά." },
                        { "PortNote1", "Δεν βρέθηκε USB. Ίσως χρειαστεί να αλλάξετε τις ρυθμίσεις του BIOS για να ενεργοποιήσετε και να εμφανίσετε τις θύρες USB." },
                        { "PortNote2", "Εντοπίστηκαν ανενεργές ή απενεργοποιημένες θύρες USB. Ίσως χρειαστεί να αλλάξετε τις ρυθμίσεις του BIOS για να ενεργοποιήσετε και να εμφανίσετε τις θύρες USB." },
                        { "UseUsbDevice2", "Μπορείτε τώρα να συνδέσετε επιπλέον συσκευές απεικόνισης." },
                        { "UseUsbDevice3", "Επιλέξτε το κουμπί Επόμενο όταν είστε έτοιμοι." },
                        { "PortNote0", "Παρακάτω εμφανίζεται η λίστα των εντοπισμένων θυρών USB." },
                        { "Cancel", "Άκυρο" }
                    }
                },
                {"Español", new Dictionary<string, string>
                    {
                        { "Instructions", "Asegúrese de que todos los dispositivos USB conectados funcionen correctamente." },
                        { "ToolName", "Prueba de USB" },
                        { "Name", "Nombre" },
                        { "FailureDetails", "Detalles de la falla" },
                        { "ForMoreInformation", "Para obtener más información acerca de %s," },
                        { "Description", "La prueba de USB ayuda a verificar si todos los dispositivos USB conectados funcionan bien." },
                        { "Next", "Siguiente" },
                        { "Description1", "Descripción" },
                        { "No", "No" },
                        { "Yes", "Sí" },
                        { "Disabled", "Deshabilitada" },
                        { "Enabled", "Activado" },
                        { "Enable", "Habilitar" },
                        { "DeviceInstructions", "Instrucciones" },
                        { "Active", "Activo" },
                        { "Inactive", "Inactivo" },
                        { "FailureSelect", "¿Todos los dispositivos USB conectados funcionan?" },
                        { "UseUsbDevice1", "Vea a continuación una lista de los dispositivos USB conectados actualmente." },
                        { "VerifyDevice", "Verifique si todos los dispositivos USB aparecen en la siguiente lista." },
                        { "VerifyDeviceWorks", "Verifique que todos los dispositivos USB conectados funcionen correctamente." },
                        { "PortNote1", "No se encontraron dispositivos USB. Tal vez necesite cambiar la configuración del BIOS para activar y habilitar puertos USB." },
                        { "PortNote2", "Se detectaron puertos USB desactivados o deshabilitados. Tal vez necesite cambiar la configuración del BIOS para activar y habilitar esos puertos USB." },
                        { "UseUsbDevice2", "Ahora puede conectar dispositivos de pantalla adicionales." },
                        { "UseUsbDevice3", "Seleccione el botón Siguiente cuando esté listo." },
                        { "PortNote0", "Vea a continuación una lista de los puertos USB detectados." },
                        { "Cancel", "Cancelar" }
                    }
                },
                {"Castelán galego", new Dictionary<string, string>
                    {
                        { "Instructions", "Asegúrese de que todos los dispositivos USB conectados funcionen correctamente." },
                        { "ToolName", "Prueba de USB" },
                        { "Name", "Nombre" },
                        { "FailureDetails", "Detalles de la falla" },
                        { "ForMoreInformation", "Para obtener más información acerca de %s," },
                        { "Description", "La prueba de USB ayuda a verificar si todos los dispositivos USB conectados funcionan bien." },
                        { "Next", "Siguiente" },
                        { "Description1", "Descripción" },
                        { "No", "No" },
                        { "Yes", "Sí" },
                        { "Disabled", "Deshabilitada" },
                        { "Enabled", "Activado" },
                        { "Enable", "Habilitar" },
                        { "DeviceInstructions", "Instrucciones" },
                        { "Active", "Activo" },
                        { "Inactive", "Inactivo" },
                        { "FailureSelect", "¿Todos los dispositivos USB conectados funcionan?" },
                        { "UseUsbDevice1", "Vea a continuación una lista de los dispositivos USB conectados actualmente." },
                        { "VerifyDevice", "Verifique si todos los dispositivos USB aparecen en la siguiente lista." },
                        { "VerifyDeviceWorks", "Verifique que todos los dispositivos USB conectados funcionen correctamente." },
                        { "PortNote1", "No se encontraron dispositivos USB. Tal vez necesite cambiar la configuración del BIOS para activar y habilitar puertos USB." },
                        { "PortNote2", "Se detectaron puertos USB desactivados o deshabilitados. Tal vez necesite cambiar la configuración del BIOS para activar y habilitar esos puertos USB." },
                        { "UseUsbDevice2", "Ahora puede conectar dispositivos de pantalla adicionales." },
                        { "UseUsbDevice3", "Seleccione el botón Siguiente cuando esté listo." },
                        { "PortNote0", "Vea a continuación una lista de los puertos USB detectados." },
                        { "Cancel", "Cancelar" }
                    }
                },
                {"Euskara gaztelania", new Dictionary<string, string>
                    {
                        { "Instructions", "Asegúrese de que todos los dispositivos USB conectados funcionen correctamente." },
                        { "ToolName", "Prueba de USB" },
                        { "Name", "Nombre" },
                        { "FailureDetails", "Detalles de la falla" },
                        { "ForMoreInformation", "Para obtener más información acerca de %s," },
                        { "Description", "La prueba de USB ayuda a verificar si todos los dispositivos USB conectados funcionan bien." },
                        { "Next", "Siguiente" },
                        { "Description1", "Descripción" },
                        { "No", "No" },
                        { "Yes", "Sí" },
                        { "Disabled", "Deshabilitada" },
                        { "Enabled", "Activado" },
                        { "Enable", "Habilitar" },
                        { "DeviceInstructions", "Instrucciones" },
                        { "Active", "Activo" },
                        { "Inactive", "Inactivo" },
                        { "FailureSelect", "¿Todos los dispositivos USB conectados funcionan?" },
                        { "UseUsbDevice1", "Vea a continuación una lista de los dispositivos USB conectados actualmente." },
                        { "VerifyDevice", "Verifique si todos los dispositivos USB aparecen en la siguiente lista." },
                        { "VerifyDeviceWorks", "Verifique que todos los dispositivos USB conectados funcionen correctamente." },
                        { "PortNote1", "No se encontraron dispositivos USB. Tal vez necesite cambiar la configuración del BIOS para activar y habilitar puertos USB." },
                        { "PortNote2", "Se detectaron puertos USB desactivados o deshabilitados. Tal vez necesite cambiar la configuración del BIOS para activar y habilitar esos puertos USB." },
                        { "UseUsbDevice2", "Ahora puede conectar dispositivos de pantalla adicionales." },
                        { "UseUsbDevice3", "Seleccione el botón Siguiente cuando esté listo." },
                        { "PortNote0", "Vea a continuación una lista de los puertos USB detectados." },
                        { "Cancel", "Cancelar" }
                    }
                },
                {"Català castellà", new Dictionary<string, string>
                    {
                        { "Instructions", "Asegúrese de que todos los dispositivos USB conectados funcionen correctamente." },
                        { "ToolName", "Prueba de USB" },
                        { "Name", "Nombre" },
                        { "FailureDetails", "Detalles de la falla" },
                        { "ForMoreInformation", "Para obtener más información acerca de %s," },
                        { "Description", "La prueba de USB ayuda a verificar si todos los dispositivos USB conectados funcionan bien." },
                        { "Next", "Siguiente" },
                        { "Description1", "Descripción" },
                        { "No", "No" },
                        { "Yes", "Sí" },
                        { "Disabled", "Deshabilitada" },
                        { "Enabled", "Activado" },
                        { "Enable", "Habilitar" },
                        { "DeviceInstructions", "Instrucciones" },
                        { "Active", "Activo" },
                        { "Inactive", "Inactivo" },
                        { "FailureSelect", "¿Todos los dispositivos USB conectados funcionan?" },
                        { "UseUsbDevice1", "Vea a continuación una lista de los dispositivos USB conectados actualmente." },
                        { "VerifyDevice", "Verifique si todos los dispositivos USB aparecen en la siguiente lista." },
                        { "VerifyDeviceWorks", "Verifique que todos los dispositivos USB conectados funcionen correctamente." },
                        { "PortNote1", "No se encontraron dispositivos USB. Tal vez necesite cambiar la configuración del BIOS para activar y habilitar puertos USB." },
                        { "PortNote2", "Se detectaron puertos USB desactivados o deshabilitados. Tal vez necesite cambiar la configuración del BIOS para activar y habilitar esos puertos USB." },
                        { "UseUsbDevice2", "Ahora puede conectar dispositivos de pantalla adicionales." },
                        { "UseUsbDevice3", "Seleccione el botón Siguiente cuando esté listo." },
                        { "PortNote0", "Vea a continuación una lista de los puertos USB detectados." },
                        { "Cancel", "Cancelar" }
                    }
                },
                {"esti keel", new Dictionary<string, string>
                    {
                        { "Instructions", "Veenduge, kas kõik ühendatud USB-seadmed töötavad nõuetekohaselt." },
                        { "ToolName", "USB test" },
                        { "Name", "Nimi" },
                        { "FailureDetails", "Tõrke üksikasjad" },
                        { "ForMoreInformation", "Lisateabe saamiseks %s kohta" },
                        { "Description", "USB test aitab tagada, et kõik ühendatud USB-seadmed töötavad nõuetekohaselt." },
                        { "Next", "Edasi" },
                        { "Description1", "Kirjeldus" },
                        { "No", "Ei" },
                        { "Yes", "Jah" },
                        { "Disabled", "Keelatud" },
                        { "Enabled", "Lubatud" },
                        { "Enable", "Luba" },
                        { "DeviceInstructions", "Suunised" },
                        { "Active", "Aktiivne" },
                        { "Inactive", "Inaktiivne" },
                        { "FailureSelect", "Kas kõik ühendatud USB-seadmed töötavad?" },
                        { "UseUsbDevice1", "Allpool on loend hetkel ühendatud USB-seadmetest." },
                        { "VerifyDevice", "Veenduge, kas alljärgnev loend sisaldab kõiki ühendatud USB-seadmeid." },
                        { "VerifyDeviceWorks", "Veenduge, kas kõik ühendatud USB-seadmed töötavad nõuetekohaselt." },
                        { "PortNote1", "Ühtegi USB-seadet ei leitud. USB-portide aktiveerimiseks ja lubamiseks võib olla vaja muuta BIOSi seadeid." },
                        { "PortNote2", "Tuvastati inaktiivsed või keelatud USB-pordid. Nende USB-portide aktiveerimiseks ja lubamiseks võib olla vaja muuta BIOSi seadeid." },
                        { "UseUsbDevice2", "Nüüd saate ühendada täiendavad kuvaseadmed." },
                        { "UseUsbDevice3", "Kui olete lõpetanud, vajutage nupule Järgmine." },
                        { "PortNote0", "Allpool on loend tuvastatud USB-portidest." },
                        { "Cancel", "Tühista" }
                    }
                },
                {"Suomi", new Dictionary<string, string>
                    {
                        { "Instructions", "Varmista, että kaikki liitetyt USB-laitteet toimivat oikein." },
                        { "ToolName", "USB-testi" },
                        { "Name", "Nimi" },
                        { "FailureDetails", "Vian tiedot" },
                        { "ForMoreInformation", "Lisätietoja aiheesta %s:" },
                        { "Description", "USB-testi auttaa varmistamaan, että kaikki USB-laitteet toimivat oikein." },
                        { "Next", "Seuraava" },
                        { "Description1", "Kuvaus" },
                        { "No", "Ei" },
                        { "Yes", "Kyllä" },
                        { "Disabled", "Poistettu käytöstä" },
                        { "Enabled", "Käytössä" },
                        { "Enable", "Ota käyttöön" },
                        { "DeviceInstructions", "Ohjeet" },
                        { "Active", "Aktiivinen" },
                        { "Inactive", "Ei aktiivinen" },
                        { "FailureSelect", "Toimivatko kaikki liitetyt USB-laitteet?" },
                        { "UseUsbDevice1", "Alla on luettelo tällä hetkellä liitetyistä USB-laitteista." },
                        { "VerifyDevice", "Varmista, että kaikki liitetyt USB-laitteet näkyvät seuraavassa luettelossa." },
                        { "VerifyDeviceWorks", "Vahvista, että kaikki liitetyt USB-laitteet toimivat oikein." },
                        { "PortNote1", "USB-laitteita ei löytynyt. Joudut ehkä muuttamaan BIOS-asetuksia USB-porttien aktivoimiseksi ja ottamiseksi käyttöön." },
                        { "PortNote2", "Epäaktiivisia tai käytöstä poistettuja USB-portteja havaittiin. Joudut ehkä muuttamaan BIOS-asetuksia näiden USB-porttien aktivoimiseksi ja ottamiseksi käyttöön." },
                        { "UseUsbDevice2", "Voit nyt liittää lisää näyttölaitteita." },
                        { "UseUsbDevice3", "Kun olet valmis, paina Seuraava." },
                        { "PortNote0", "Alla on luettelo havaituista USB-porteista." },
                        { "Cancel", "Peruuta" }
                    }
                },
                {"Français", new Dictionary<string, string>
                    {
                        { "Instructions", "Vérifiez que tous les périphériques USB connectés fonctionnent correctement." },
                        { "ToolName", "Test USB" },
                        { "Name", "Nom" },
                        { "FailureDetails", "Détails sur l’anomalie" },
                        { "ForMoreInformation", "Pour plus d’informations sur %s," },
                        { "Description", "Le test USB vous permet de vérifier que tous les périphériques USB connectés fonctionnent correctement." },
                        { "Next", "Suivant" },
                        { "Description1", "Description" },
                        { "No", "Non" },
                        { "Yes", "Oui" },
                        { "Disabled", "Désactiver" },
                        { "Enabled", "Activé" },
                        { "Enable", "Activer" },
                        { "DeviceInstructions", "Instructions" },
                        { "Active", "Actif" },
                        { "Inactive", "Inactif" },
                        { "FailureSelect", "Tous les périphériques USB connectés fonctionnent-ils\u00a0?" },
                        { "UseUsbDevice1", "Vous trouverez ci-dessous la liste des périphériques USB actuellement connectés." },
                        { "VerifyDevice", "Vérifiez que tous les périphériques USB connectés apparaissent dans la liste suivante." },
                        { "VerifyDeviceWorks", "Vérifiez que tous les périphériques USB connectés fonctionnent correctement." },
                        { "PortNote1", "Aucun port USB n'a été trouvé. Il se peut que vous deviez modifier les paramètres du BIOS pour activer et autoriser les ports USB." },
                        { "PortNote2", "Des ports USB inactifs ou désactivés ont été détectés. Il se peut que vous deviez modifier les paramètres du BIOS pour activer et autoriser ces ports USB." },
                        { "UseUsbDevice2", "Vous pouvez maintenant connecter d’autres périphériques d’affichage." },
                        { "UseUsbDevice3", "Sélectionnez le bouton Suivant lorsque vous avez terminé." },
                        { "PortNote0", "Vous trouverez ci-dessous la liste des ports USB détectés." },
                        { "Cancel", "Annuler" }
                    }
                },
                {"עברית", new Dictionary<string, string>
                    {
                        { "Instructions", "ודא שכל התקני ה-USB שמחוברים פועלים כהלכה." },
                        { "ToolName", "בדיקת USB" },
                        { "Name", "שם" },
                        { "FailureDetails", "פרטי השגיאה" },
                        { "ForMoreInformation", "לקבלת מידע נוסף על %s," },
                        { "Description", "בדיקת USB עוזרות לוודא שכל התקני ה-USB שמחוברים פועלים כהלכה." },
                        { "Next", "הבא" },
                        { "Description1", "תיאור" },
                        { "No", "לא" },
                        { "Yes", "כן" },
                        { "Disabled", "מושבת" },
                        { "Enabled", "זמין" },
                        { "Enable", "הפעלה" },
                        { "DeviceInstructions", "התקנה" },
                        { "Active", "פעיל" },
                        { "Inactive", "לא פעיל" },
                        { "FailureSelect", "האם כל התקני ה-USB פועלים?" },
                        { "UseUsbDevice1", "להלן רשימה של כל התקני ה-USB שמחוברים כרגע." },
                        { "VerifyDevice", "ודא שכל התקני ה-USB שמחוברים מופיעים ברשימה להלן." },
                        { "VerifyDeviceWorks", "ודא שכל התקני ה-USB שמחוברים פועלים כהלכה." },
                        { "PortNote1", "לא נמצא USB. ייתכן שיידרש לשנות את הגדרות ה-BIOS כדי להפעיל ולאפשר יציאות USB." },
                        { "PortNote2", "זוהו יציאות USB לא פעילות או מושבתות. ייתכן שיידרש לשנות את הגדרות ה-BIOS כדי להפעיל ולאפשר יציאות USB אלה." },
                        { "UseUsbDevice2", "כעת תוכל לחבר התקני תצוגה נוספים\u200e." },
                        { "UseUsbDevice3", "כשתהיה מוכן, לחץ על 'הבא'." },
                        { "PortNote0", "להלן רשימה של יציאות USB שזוהו." },
                        { "Cancel", "ביטול" }
                    }
                },
                {"Hrvatski", new Dictionary<string, string>
                    {
                        { "Instructions", "Uvjerite se da svi povezani USB uređaji ispravno rade." },
                        { "ToolName", "Provjera USB-a" },
                        { "Name", "Naziv" },
                        { "FailureDetails", "Detalji o kvaru" },
                        { "ForMoreInformation", "Dodatne informacije o proizvodu %s" },
                        { "Description", "Provjera USB-a pomaže osigurati ispravan rad svih povezanih USB uređaja." },
                        { "Next", "Dalje" },
                        { "Description1", "Opis" },
                        { "No", "Ne" },
                        { "Yes", "Da" },
                        { "Disabled", "Onemogućeno" },
                        { "Enabled", "Omogućeno" },
                        { "Enable", "Omogući" },
                        { "DeviceInstructions", "Upute" },
                        { "Active", "Aktivno" },
                        { "Inactive", "Neaktivno" },
                        { "FailureSelect", "Rade li svi povezani USB uređaji?" },
                        { "UseUsbDevice1", "U nastavku je popis trenutno priključenih USB uređaja." },
                        { "VerifyDevice", "Provjerite jesu li svi priključeni USB uređaji navedeni na sljedećem popisu." },
                        { "VerifyDeviceWorks", "Provjerite rade li svi povezani USB uređaji ispravno." },
                        { "PortNote1", "Nije pronađen nijedan USB uređaj. Možda ćete morati promijeniti postavke BIOS-a kako biste aktivirali i omogućili USB priključke." },
                        { "PortNote2", "Otkriveni su neaktivni ili onemogućeni USB priključci. Možda ćete morati promijeniti postavke BIOS-a kako biste aktivirali i omogućili te USB priključke." },
                        { "UseUsbDevice2", "Sada možete povezati dodatne uređaje za prikaz." },
                        { "UseUsbDevice3", "Kada ste spremni odaberite gumb Dalje." },
                        { "PortNote0", "U nastavku je popis otkrivenih USB uređaja." },
                        { "Cancel", "Odustani" }
                    }
                },
                {"Magyar", new Dictionary<string, string>
                    {
                        { "Instructions", "Győződjön meg róla, hogy minden csatlakoztatott USB-eszköz megfelelően működik." },
                        { "ToolName", "USB tesztje" },
                        { "Name", "Név" },
                        { "FailureDetails", "Hiba részletei" },
                        { "ForMoreInformation", "A(z) %s eszközzel kapcsolatos további információkért" },
                        { "Description", "Az USB tesztje segít meggyőződni róla, hogy minden csatlakoztatott USB-eszköz megfelelően működik." },
                        { "Next", "Tovább" },
                        { "Description1", "Leírás" },
                        { "No", "Nem" },
                        { "Yes", "Igen" },
                        { "Disabled", "Letiltva" },
                        { "Enabled", "Engedélyezve" },
                        { "Enable", "Engedélyezés" },
                        { "DeviceInstructions", "Utasítások" },
                        { "Active", "Aktív" },
                        { "Inactive", "Inaktív" },
                        { "FailureSelect", "Minden csatlakoztatott USB-eszköz működik?" },
                        { "UseUsbDevice1", "Lejjebb találja a jelenleg csatlakoztatott USB-eszközök listáját." },
                        { "VerifyDevice", "Ellenőrizze, hogy minden csatlakoztatott USB-eszköz megjelenik-e a következő listában." },
                        { "VerifyDeviceWorks", "Ellenőrizze, hogy minden csatlakoztatott USB-eszköz megfelelően működik-e." },
                        { "PortNote1", "Nem található USB. Előfordulhat, hogy módosítania kell a BIOS-beállításokon az USB-portok aktiválásához és engedélyezéséhez." },
                        { "PortNote2", "Egyes USB-portok inaktívak vagy le vannak tiltva. Előfordulhat, hogy módosítania kell a BIOS-beállításokon az USB-portok aktiválásához és engedélyezéséhez." },
                        { "UseUsbDevice2", "Most már csatlakoztathat további megjelenítőeszközöket." },
                        { "UseUsbDevice3", "Ha kész van, válassza ki a Tovább gombot." },
                        { "PortNote0", "Lejjebb találja az észlelt USB-portok listáját." },
                        { "Cancel", "Mégse" }
                    }
                },
                {"Bahasa Indo", new Dictionary<string, string>
                    {
                        { "Instructions", "Pastikan bahwa semua perangkat USB yang terkoneksi berfungsi dengan benar." },
                        { "ToolName", "Uji USB" },
                        { "Name", "Nama" },
                        { "FailureDetails", "Rincian kegagalan" },
                        { "ForMoreInformation", "Untuk informasi selengkapnya tentang %s," },
                        { "Description", "Uji USB membantu untuk memastikan bahwa semua perangkat USB yang terkoneksi berfungsi dengan benar." },
                        { "Next", "Berikutnya" },
                        { "Description1", "Keterangan" },
                        { "No", "Tidak" },
                        { "Yes", "Ya" },
                        { "Disabled", "Dinonaktifkan" },
                        { "Enabled", "Diaktifkan" },
                        { "Enable", "Aktifkan" },
                        { "DeviceInstructions", "Petunjuk" },
                        { "Active", "Aktif" },
                        { "Inactive", "Tidak aktif" },
                        { "FailureSelect", "Apakah semua perangkat USB yang terkoneksi berfungsi?" },
                        { "UseUsbDevice1", "Di bawah ini adalah daftar perangkat USB yang saat ini terkoneksi." },
                        { "VerifyDevice", "Pastikan bahwa semua perangkat USB yang terkoneksi ada di daftar berikut." },
                        { "VerifyDeviceWorks", "Pastikan bahwa semua perangkat USB yang terkoneksi berfungsi dengan benar." },
                        { "PortNote1", "Tidak ada USB yang ditemukan. Anda mungkin perlu mengubah pengaturan BIOS untuk mengaktifkan dan menghidupkan port USB." },
                        { "PortNote2", "Port USB yang tidak aktif atau mati terdeteksi. Anda mungkin perlu mengubah pengaturan BIOS untuk mengaktifkan dan menghidupkan port USB ini." },
                        { "UseUsbDevice2", "Kini Anda dapat menghubungkan perangkat layar tambahan." },
                        { "UseUsbDevice3", "Pilih tombol Selanjutnya ketika siap." },
                        { "PortNote0", "Di bawah ini adalah daftar port USB yang terdeteksi." },
                        { "Cancel", "Batal" }
                    }
                },
                {"Italiano", new Dictionary<string, string>
                    {
                        { "Instructions", "Assicurarsi che tutti i dispositivi USB connessi funzionino correttamente." },
                        { "ToolName", "Test USB" },
                        { "Name", "Nome" },
                        { "FailureDetails", "Dettagli errore" },
                        { "ForMoreInformation", "Per ulteriori informazioni su %s," },
                        { "Description", "Il test USB consente di verificare che tutti i dispositivi USB connessi funzionino correttamente." },
                        { "Next", "Avanti" },
                        { "Description1", "Descrizione" },
                        { "No", "No" },
                        { "Yes", "Sì" },
                        { "Disabled", "Disabilitata" },
                        { "Enabled", "Abilitato" },
                        { "Enable", "Abilita" },
                        { "DeviceInstructions", "Istruzioni" },
                        { "Active", "Attivo" },
                        { "Inactive", "Non attivo" },
                        { "FailureSelect", "Tutti i dispositivi USB connessi funzionano?" },
                        { "UseUsbDevice1", "Di seguito è riportato l'elenco dei dispositivi USB attualmente connessi." },
                        { "VerifyDevice", "Verificare che tutti i dispositivi USB connessi appaiano nel seguente elenco." },
                        { "VerifyDeviceWorks", "Verificare che tutti i dispositivi USB connessi funzionino correttamente." },
                        { "PortNote1", "Non sono state trovate porte USB. Potrebbe essere necessario modificare le impostazioni del BIOS per attivare e abilitare le porte USB." },
                        { "PortNote2", "Sono state rilevate porte USB inattive o disabilitate. Potrebbe essere necessario modificare le impostazioni del BIOS per attivare e abilitare queste porte USB." },
                        { "UseUsbDevice2", "Ora è possibile collegare altri dispositivi di visualizzazione." },
                        { "UseUsbDevice3", "Selezionare il pulsante Avanti quando si è pronti." },
                        { "PortNote0", "Di seguito è riportato l’elenco delle porte USB rilevate." },
                        { "Cancel", "Annulla" }
                    }
                },
                {"日本語", new Dictionary<string, string>
                    {
                        { "Instructions", "接続されたすべてのUSBデバイスが確実に正常に機能するようにします。" },
                        { "ToolName", "USBテスト" },
                        { "Name", "名前" },
                        { "FailureDetails", "障害の詳細" },
                        { "ForMoreInformation", "%sについて詳しくは、" },
                        { "Description", "USBテストは、接続されたすべてのUSBデバイスを正常に機能させるのに役立ちます。" },
                        { "Next", "次へ" },
                        { "Description1", "説明" },
                        { "No", "いいえ" },
                        { "Yes", "はい" },
                        { "Disabled", "無効" },
                        { "Enabled", "有効" },
                        { "Enable", "有効" },
                        { "DeviceInstructions", "説明" },
                        { "Active", "アクティブ" },
                        { "Inactive", "アイドル状態" },
                        { "FailureSelect", "接続されたすべてのUSBデバイスが機能していますか？" },
                        { "UseUsbDevice1", "以下は、現在接続されているUSBデバイスの一覧です。" },
                        { "VerifyDevice", "接続されたすべてのUSBデバイスが以下の一覧に表示されていることを確認します。" },
                        { "VerifyDeviceWorks", "接続されたすべてのUSBデバイスが正常に機能していることを確認します。" },
                        { "PortNote1", "USBが見つかりませんでした。USBポートをアクティブにし、有効にするためには、BIOS設定の変更が必要な可能性があります。" },
                        { "PortNote2", "アイドル状態または無効になっているUSBポートが検出されました。これらのUSBポートをアクティブにし、有効にするためには、BIOS設定の変更が必要な可能性があります。" },
                        { "UseUsbDevice2", "追加のディスプレイ デバイスを接続できる状態になりました。" },
                        { "UseUsbDevice3", "準備ができたら、[次へ]ボタンを選択します。" },
                        { "PortNote0", "以下は、検出されたUSBポートの一覧です。" },
                        { "Cancel", "キャンセル" }
                    }
                },
                {"한국어", new Dictionary<string, string>
                    {
                        { "Instructions", "모든 연결된 USB 장치가 제대로 동작하는지 확인합니다." },
                        { "ToolName", "USB 테스트" },
                        { "Name", "이름" },
                        { "FailureDetails", "실패 세부 정보" },
                        { "ForMoreInformation", "%s에 대한 자세한 내용을 확인하려면" },
                        { "Description", "USB 테스트는 모든 연결된 USB 장치가 제대로 동작하는지 확인합니다." },
                        { "Next", "다음" },
                        { "Description1", "설명" },
                        { "No", "아니요" },
                        { "Yes", "예" },
                        { "Disabled", "비활성화됨" },
                        { "Enabled", "사용" },
                        { "Enable", "활성화" },
                        { "DeviceInstructions", "지침" },
                        { "Active", "활성" },
                        { "Inactive", "비활성" },
                        { "FailureSelect", "모든 연결된 USB 장치가 동작합니까?" },
                        { "UseUsbDevice1", "다음은 현재 연결된 USB 장치 목록입니다." },
                        { "VerifyDevice", "다음 목록에 모든 연결된 USB 장치가 표시되는지 확인하세요." },
                        { "VerifyDeviceWorks", "모든 연결된 USB 장치가 제대로 동작하는지 확인합니다." },
                        { "PortNote1", "발견된 USB가 없습니다. USB 포트를 활성화하고 사용하려면 BIOS 설정을 변경해야 할 수 있습니다." },
                        { "PortNote2", "비활성화 또는 사용 중단된 USB 포트가 감지되었습니다. 이러한 USB 포트를 활성화하고 사용하려면 BIOS 설정을 변경해야 할 수 있습니다." },
                        { "UseUsbDevice2", "이제 디스플레이 장치를 추가로 연결할 수 있습니다." },
                        { "UseUsbDevice3", "준비되면 다음 버튼을 선택하십시오." },
                        { "PortNote0", "다음은 감지된 USB 포트 목록입니다." },
                        { "Cancel", "취소" }
                    }
                },
                {"Lietuvių kalba", new Dictionary<string, string>
                    {
                        { "Instructions", "Įsitikinkite, kad visi prijungti USB įrenginiai veikia tinkamai." },
                        { "ToolName", "USB testas" },
                        { "Name", "Pavadinimas" },
                        { "FailureDetails", "Trikties informacija" },
                        { "ForMoreInformation", "Norėdami gauti daugiau informacijos apie% s," },
                        { "Description", "USB testas padeda užtikrinti, kad visi prijungti USB įrenginiai veiktų tinkamai." },
                        { "Next", "Toliau" },
                        { "Description1", "Aprašas" },
                        { "No", "Ne" },
                        { "Yes", "Taip" },
                        { "Disabled", "Išjungta" },
                        { "Enabled", "Įjungta" },
                        { "Enable", "Įjungti" },
                        { "DeviceInstructions", "Instrukcijos" },
                        { "Active", "Aktyvi" },
                        { "Inactive", "Neaktyvi" },
                        { "FailureSelect", "Ar visi prijungti USB įrenginiai veikia?" },
                        { "UseUsbDevice1", "Toliau pateikiamas šiuo metu prijungtų USB įrenginių sąrašas." },
                        { "VerifyDevice", "Patikrinkite, ar visi prijungti USB įrenginiai rodomi toliau pateiktame sąraše." },
                        { "VerifyDeviceWorks", "Patikrinkite, ar visi prijungti USB įrenginiai veikia tinkamai." },
                        { "PortNote1", "Nebuvo rasta USB. Gali tekti pakeisti BIOS nustatymus, kad suaktyvintumėte ir įjungtumėte USB prievadus." },
                        { "PortNote2", "Buvo aptikti neaktyvūs arba išjungti USB prievadai. Jums gali tekti pakeisti BIOS nustatymus, kad suaktyvintumėte ir įjungtumėte šiuos USB prievadus." },
                        { "UseUsbDevice2", "Dabar galite prijungti papildomus vaizdo prietaisus." },
                        { "UseUsbDevice3", "Kai būsite pasiruošę, pasirinkite mygtuką „Next“ (toliau)." },
                        { "PortNote0", "Toliau pateikiamas aptiktų USB prievadų sąrašas." },
                        { "Cancel", "Atšaukti" }
                    }
                },
                {"Latviešu valoda", new Dictionary<string, string>
                    {
                        { "Instructions", "Pārliecinieties, vai visas savienotās USB ierīces darbojas pareizi." },
                        { "ToolName", "USB tests" },
                        { "Name", "Nosaukums" },
                        { "FailureDetails", "Informācija par kļūmi" },
                        { "ForMoreInformation", "Lai iegūtu papildinformāciju par %s," },
                        { "Description", "USB tests palīdz pārliecināties, vai visas savienotās USB ierīces darbojas pareizi." },
                        { "Next", "Tālāk" },
                        { "Description1", "Apraksts" },
                        { "No", "Nē" },
                        { "Yes", "Jā" },
                        { "Disabled", "Atspējota" },
                        { "Enabled", "Iespējots" },
                        { "Enable", "Iespējot" },
                        { "DeviceInstructions", "Norādījumi" },
                        { "Active", "Aktīvs" },
                        { "Inactive", "Neaktīvs" },
                        { "FailureSelect", "Vai visas savienotās USB ierīces darbojas?" },
                        { "UseUsbDevice1", "Tālāk ir sniegts pašlaik savienoto USB ierīču saraksts." },
                        { "VerifyDevice", "Pārbaudiet, vai nākamajā sarakstā ir redzamas visas savienotās USB ierīces." },
                        { "VerifyDeviceWorks", "Pārbaudiet, vai visas savienotās USB ierīces darbojas pareizi." },
                        { "PortNote1", "USB nav atrasti. Lai aktivizētu un iespējotu USB portus, iespējams, jāmaina BIOS iestatījumi." },
                        { "PortNote2", "Konstatēti neaktīvi vai atspējoti USB porti. Lai aktivizētu un iespējotu šos USB portus, iespējams, jāmaina BIOS iestatījumi." },
                        { "UseUsbDevice2", "Tagad varat savienot papildu displeja ierīces." },
                        { "UseUsbDevice3", "Pēc pabeigšanas atlasiet pogu Tālāk." },
                        { "PortNote0", "Tālāk ir sniegts atrasto USB portu saraksts." },
                        { "Cancel", "Atcelt" }
                    }
                },
                {"Nederlands", new Dictionary<string, string>
                    {
                        { "Instructions", "Zorg ervoor dat alle aangesloten USB-apparaten naar behoren werken." },
                        { "ToolName", "USB-test" },
                        { "Name", "Naam" },
                        { "FailureDetails", "Foutdetails" },
                        { "ForMoreInformation", "Voor meer informatie over %s," },
                        { "Description", "Met de USB-test kunt u ervoor zorgen dat alle aangesloten USB-apparaten naar behoren werken." },
                        { "Next", "Volgende" },
                        { "Description1", "Beschrijving" },
                        { "No", "Nee" },
                        { "Yes", "Ja" },
                        { "Disabled", "Uitgeschakeld" },
                        { "Enabled", "Ingeschakeld" },
                        { "Enable", "Inschakelen" },
                        { "DeviceInstructions", "Instructies" },
                        { "Active", "Actief" },
                        { "Inactive", "Inactief" },
                        { "FailureSelect", "Werken alle aangesloten USB-apparaten?" },
                        { "UseUsbDevice1", "Hieronder vindt u een lijst met momenteel aangesloten USB-apparaten." },
                        { "VerifyDevice", "Controleer of alle aangesloten USB-apparaten voorkomen in de volgende lijst." },
                        { "VerifyDeviceWorks", "Controleer of alle aangesloten USB-apparaten naar behoren werken." },
                        { "PortNote1", "Geen USB gevonden. U moet mogelijk BIOS-instellingen wijzigen om USB-poorten te activeren en in te schakelen." },
                        { "PortNote2", "Er zijn inactieve of uitgeschakelde USB-poorten gedetecteerd. U moet mogelijk BIOS-instellingen wijzigen om deze USB-poorten te activeren en in te schakelen." },
                        { "UseUsbDevice2", "U kunt nu extra weergaveapparaten aansluiten." },
                        { "UseUsbDevice3", "Selecteer de knop Volgende als u klaar bent." },
                        { "PortNote0", "Hieronder vindt u een lijst met gedetecteerde USB-poorten." },
                        { "Cancel", "Annuleren" }
                    }
                },
                {"Norsk", new Dictionary<string, string>
                    {
                        { "Instructions", "Sørg for at alle tilkoblede USB-enheter fungerer som de skal." },
                        { "ToolName", "USB-test" },
                        { "Name", "Navn" },
                        { "FailureDetails", "Feildetaljer" },
                        { "ForMoreInformation", "Hvis du vil ha mer informasjon om %s," },
                        { "Description", "En USB-test hjelper deg med å sørge for at alle USB-enheter fungerer som de skal." },
                        { "Next", "Neste" },
                        { "Description1", "Beskrivelse" },
                        { "No", "Nei" },
                        { "Yes", "Ja" },
                        { "Disabled", "Deaktivert" },
                        { "Enabled", "Aktivert" },
                        { "Enable", "Aktiver" },
                        { "DeviceInstructions", "Instruksjoner" },
                        { "Active", "Aktiv" },
                        { "Inactive", "Inaktiv" },
                        { "FailureSelect", "Fungerer alle tilkoblede USB-enheter?" },
                        { "UseUsbDevice1", "Nedenfor finner du listen over tilkoblede USB-enheter." },
                        { "VerifyDevice", "Bekreft at alle tilkoblede USB-enheter vises på følgende liste." },
                        { "VerifyDeviceWorks", "Bekreft at alle tilkoblede USB-enheter fungerer som de skal." },
                        { "PortNote1", "Ingen USB ble funnet. Du må kanskje endre BIOS-innstillingene for å aktivere USB-portene." },
                        { "PortNote2", "Inaktive eller deaktiverte USB-porter ble oppdaget. Du må kanskje endre BIOS-innstillingene for å aktivere disse USB-portene." },
                        { "UseUsbDevice2", "Du kan nå koble til flere skjermenheter." },
                        { "UseUsbDevice3", "Velg Neste-knappen når du er klar." },
                        { "PortNote0", "Nedenfor finner du listen over oppdagede USB-porter." },
                        { "Cancel", "Avbryt" }
                    }
                },
                {"Polski", new Dictionary<string, string>
                    {
                        { "Instructions", "Upewnij się, że wszystkie podłączone urządzenia USB działają poprawnie." },
                        { "ToolName", "Test USB" },
                        { "Name", "Nazwa" },
                        { "FailureDetails", "Szczegóły niepowodzenia" },
                        { "ForMoreInformation", "Więcej informacji o: %s," },
                        { "Description", "Test USB pozwala sprawdzić, czy wszystkie podłączone urządzenia USB działają poprawnie." },
                        { "Next", "Dalej" },
                        { "Description1", "Opis" },
                        { "No", "Nie" },
                        { "Yes", "Tak" },
                        { "Disabled", "Wyłączone" },
                        { "Enabled", "Włączone" },
                        { "Enable", "Włącz" },
                        { "DeviceInstructions", "Instrukcja" },
                        { "Active", "Aktywne" },
                        { "Inactive", "Nieaktywne" },
                        { "FailureSelect", "Czy wszystkie podłączone urządzenia USB działają?" },
                        { "UseUsbDevice1", "Poniżej znajduje się lista aktualnie podłączonych urządzeń USB." },
                        { "VerifyDevice", "Sprawdź, czy wszystkie podłączone urządzenia USB są widoczne na liście." },
                        { "VerifyDeviceWorks", "Sprawdź, czy wszystkie podłączone urządzenia USB działają poprawnie." },
                        { "PortNote1", "Nie znaleziono żadnych urządzeń USB. Aby aktywować i włączyć porty USB, konieczna może być zmiana ustawień w systemie BIOS." },
                        { "PortNote2", "Wykryto nieaktywne lub wyłączone porty USB. Aby aktywować i włączyć te porty USB, konieczna może być zmiana ustawień w systemie BIOS." },
                        { "UseUsbDevice2", "Możesz teraz podłączyć dodatkowe urządzenia wyświetlające." },
                        { "UseUsbDevice3", "Naciśnij przycisk Dalej, aby kontynuować." },
                        { "PortNote0", "Poniżej znajduje się lista wykrytych portów USB." },
                        { "Cancel", "Anuluj" }
                    }
                },
                {"Português (Brasil)", new Dictionary<string, string>
                    {
                        { "Instructions", "Assegure-se de que todos os dispositivos USB conectados estejam funcionando adequadamente." },
                        { "ToolName", "Teste de USB" },
                        { "Name", "Nome" },
                        { "FailureDetails", "Detalhes da falha" },
                        { "ForMoreInformation", "Para obter mais informações sobre %s," },
                        { "Description", "O teste de USB ajuda você a garantir que todos os dispositivos USB conectados funcionem adequadamente." },
                        { "Next", "Avançar" },
                        { "Description1", "Descrição" },
                        { "No", "Não" },
                        { "Yes", "Sim" },
                        { "Disabled", "Desativado" },
                        { "Enabled", "Ativado" },
                        { "Enable", "Ativar" },
                        { "DeviceInstructions", "Instruções" },
                        { "Active", "Ativo" },
                        { "Inactive", "Inativo" },
                        { "FailureSelect", "Todos os dispositivos USB conectados estão funcionando?" },
                        { "UseUsbDevice1", "Abaixo, uma lista dos dispositivos USB conectados." },
                        { "VerifyDevice", "Verifique se todos os dispositivos USB conectados aparecem na lista a seguir." },
                        { "VerifyDeviceWorks", "Verifique se todos os dispositivos USB conectados estejam funcionando adequadamente." },
                        { "PortNote1", "Não foram encontrados dispositivos USB. Poderá ser necessário alterar as configurações do BIOS para ativar e habilitar portas USB." },
                        { "PortNote2", "Foram detectadas portas USB inativas ou desabilitadas. Poderá ser necessário alterar as configurações do BIOS para ativar e habilitar essas portas USB." },
                        { "UseUsbDevice2", "Você já pode conectar mais dispositivos de exibição." },
                        { "UseUsbDevice3", "Selecione o botão Avançar quando você estiver pronto." },
                        { "PortNote0", "Abaixo, uma lista dos dispositivos USB detectados." },
                        { "Cancel", "Cancelar" }
                    }
                },
                {"Português (Portugal)", new Dictionary<string, string>
                    {
                        { "Instructions", "Certifique que todos os dispositivos USB ligados funcionam corretamente." },
                        { "ToolName", "Teste de USB" },
                        { "Name", "Nome" },
                        { "FailureDetails", "Detalhes da falha" },
                        { "ForMoreInformation", "Para mais informações acerca do %s," },
                        { "Description", "O Teste de USB permite-lhe certificar que todos os dispositivos USB ligados funcionam corretamente." },
                        { "Next", "Seguinte" },
                        { "Description1", "Descrição" },
                        { "No", "Não" },
                        { "Yes", "Sim" },
                        { "Disabled", "Desativado" },
                        { "Enabled", "Ativado" },
                        { "Enable", "Ativar" },
                        { "DeviceInstructions", "Instruções" },
                        { "Active", "Ativo" },
                        { "Inactive", "Inativo" },
                        { "FailureSelect", "Todos os dispositivos USB ligados funcionam?" },
                        { "UseUsbDevice1", "Abaixo encontra uma lista dos dispositivos USB atualmente ligados." },
                        { "VerifyDevice", "Verifique se todos os dispositivos USB ligados aparecem na seguinte lista." },
                        { "VerifyDeviceWorks", "Verifique se todos os dispositivos USB ligados funcionam corretamente." },
                        { "PortNote1", "Nenhum USB encontrado. Pode necessitar de alterar as definições do BIOS para ativar as portas USB." },
                        { "PortNote2", "Portas USB inativas ou desativadas foram detetadas. Pode necessitar de alterar as definições do BIOS para ativar estas portas USB." },
                        { "UseUsbDevice2", "Pode agora ligar dispositivos de visualização adicionais." },
                        { "UseUsbDevice3", "Selecione o botão Seguinte quando estiver pronto." },
                        { "PortNote0", "Abaixo encontra uma lista das portas USB detetadas." },
                        { "Cancel", "Cancelar" }
                    }
                },
                {"Română", new Dictionary<string, string>
                    {
                        { "Instructions", "Asiguraţi-vă că toate dispozitivele USB conectate funcţionează corect." },
                        { "ToolName", "Test USB" },
                        { "Name", "Denumire" },
                        { "FailureDetails", "Detalii despre eroare" },
                        { "ForMoreInformation", "Pentru mai multe informaţii despre %s," },
                        { "Description", "Testul USB ajută să vă asiguraţi că toate dispozitivele USB conectate funcţionează corect." },
                        { "Next", "Următor" },
                        { "Description1", "Descriere" },
                        { "No", "Nu" },
                        { "Yes", "Da" },
                        { "Disabled", "Dezactivat" },
                        { "Enabled", "Activat" },
                        { "Enable", "Activare" },
                        { "DeviceInstructions", "Instrucțiuni" },
                        { "Active", "Activ" },
                        { "Inactive", "Inactiv" },
                        { "FailureSelect", "Funcţionează toate dispozitivele USB conectate?" },
                        { "UseUsbDevice1", "Mai jos este lista curentă de dispozitive conectate." },
                        { "VerifyDevice", "Asiguraţi-vă că toate dispozitivele USB conectate figurează în lista următoare." },
                        { "VerifyDeviceWorks", "Verificaţi dacă toate dispozitivele USB conectate funcţionează corect." },
                        { "PortNote1", "Nu a fost găsit niciun USB. Este posibil să fie necesar să modificaţi setările BIOS pentru a activa şi autoriza porturile USB." },
                        { "PortNote2", "Au fost detectate porturi USB inactive sau dezactivate. Este posibil să fie necesar să modificaţi setările BIOS pentru a activa şi autoriza aceste porturi USB." },
                        { "UseUsbDevice2", "Acum puteţi conecta dispozitive de afişare suplimentare." },
                        { "UseUsbDevice3", "Selectaţi butonul Următorul când sunteţi gata." },
                        { "PortNote0", "Mai jos este lista porturilor USB detectate." },
                        { "Cancel", "Anulare" }
                    }
                },
                {"Русский", new Dictionary<string, string>
                    {
                        { "Instructions", "Убедитесь, что все подключенные USB-устройства работают правильно." },
                        { "ToolName", "Проверка USB" },
                        { "Name", "Имя" },
                        { "FailureDetails", "Сведения о сбое" },
                        { "ForMoreInformation", "Чтобы получить дополнительную информацию о %s," },
                        { "Description", "Проверка USB помогает убедиться, что все подключенные USB-устройства работают правильно." },
                        { "Next", "Далее" },
                        { "Description1", "Описание" },
                        { "No", "Нет" },
                        { "Yes", "Да" },
                        { "Disabled", "Отключено" },
                        { "Enabled", "Включено" },
                        { "Enable", "Включить" },
                        { "DeviceInstructions", "Инструкции" },
                        { "Active", "Активно" },
                        { "Inactive", "Неактивно" },
                        { "FailureSelect", "Все подключенные USB-устройства работают?" },
                        { "UseUsbDevice1", "Ниже приведен список подключенных в данный момент USB-устройств." },
                        { "VerifyDevice", "Проверьте, чтобы все подключенные USB-устройства отображались в следующем списке." },
                        { "VerifyDeviceWorks", "Проверьте, чтобы все подключенные USB-устройства работали правильно." },
                        { "PortNote1", "USB не обнаружено. Возможно, вам потребуется изменить настройки BIOS, чтобы активировать и включить USB-порты." },
                        { "PortNote2", "Обнаружены неактивные или отключенные порты USB. Возможно, чтобы активировать и включить эти USB-порты, вам потребуется изменить настройки BIOS." },
                        { "UseUsbDevice2", "Теперь вы можете подключить дополнительные устройства отображения." },
                        { "UseUsbDevice3", "Когда будете готовы, нажмите кнопку «Далее»." },
                        { "PortNote0", "Ниже приведен список обнаруженных портов USB." },
                        { "Cancel", "Отмена" }
                    }
                },
                {"Slovenčina", new Dictionary<string, string>
                    {
                        { "Instructions", "Uistite sa, že všetky pripojené zariadenia USB fungujú správne." },
                        { "ToolName", "Test USB" },
                        { "Name", "Názov" },
                        { "FailureDetails", "Podrobnosti o zlyhaní" },
                        { "ForMoreInformation", "Ak chcete získať ďalšie informácie o %s," },
                        { "Description", "Test USB pomáha zaručiť, že všetky pripojené zariadenia USB fungujú správne." },
                        { "Next", "Ďalej" },
                        { "Description1", "Popis" },
                        { "No", "Nie" },
                        { "Yes", "Áno" },
                        { "Disabled", "Zakázané" },
                        { "Enabled", "Povolené" },
                        { "Enable", "Povoliť" },
                        { "DeviceInstructions", "Pokyny" },
                        { "Active", "Aktívne" },
                        { "Inactive", "Neaktívne" },
                        { "FailureSelect", "Fungujú všetky pripojené zariadenia USB?" },
                        { "UseUsbDevice1", "Nižšie je zoznam aktuálne pripojených zariadení USB." },
                        { "VerifyDevice", "Skontrolujte, či sa v nasledujúcom zozname zobrazujú všetky pripojené zariadenia USB." },
                        { "VerifyDeviceWorks", "Overte, či všetky pripojené zariadenia USB fungujú správne." },
                        { "PortNote1", "Nenašlo sa žiadne zariadenie USB. Ak chcete aktivovať a povoliť porty USB, možno budete musieť zmeniť nastavenia systému BIOS." },
                        { "PortNote2", "Zistili sa neaktívne alebo zakázané porty USB. Ak chcete aktivovať a povoliť tieto porty USB, možno budete musieť zmeniť nastavenia systému BIOS." },
                        { "UseUsbDevice2", "Môžete pripojiť ďalšie zobrazovacie zariadenia." },
                        { "UseUsbDevice3", "Keď budete pripravení, vyberte tlačidlo Ďalej." },
                        { "PortNote0", "Nižšie je zoznam zistených portov USB." },
                        { "Cancel", "Zrušiť" }
                    }
                },
                {"Slovenščina", new Dictionary<string, string>
                    {
                        { "Instructions", "Prepričajte se, da vse priključene naprave USB pravilno delujejo." },
                        { "ToolName", "Preskus USB" },
                        { "Name", "Ime" },
                        { "FailureDetails", "Podrobnosti napake" },
                        { "ForMoreInformation", "Za dodatne informacije o %s" },
                        { "Description", "Preskus USB vam pomaga zagotoviti, da vse priključene naprave USB pravilno delujejo." },
                        { "Next", "Naprej" },
                        { "Description1", "Opis" },
                        { "No", "Ne" },
                        { "Yes", "Da" },
                        { "Disabled", "Onemogočeno" },
                        { "Enabled", "Omogočeno" },
                        { "Enable", "Omogoči" },
                        { "DeviceInstructions", "Navodila" },
                        { "Active", "Aktivno" },
                        { "Inactive", "Neaktivno" },
                        { "FailureSelect", "Ali vse priključene naprave USB delujejo?" },
                        { "UseUsbDevice1", "Spodaj je seznam trenutno priključenih naprave USB." },
                        { "VerifyDevice", "Preverite, ali so na naslednjem seznamu navedene vse povezane naprave USB." },
                        { "VerifyDeviceWorks", "Preverite, ali vse priključene naprave USB pravilno delujejo." },
                        { "PortNote1", "Ni najdenih USB. Za aktiviranje in omogočitev vrat USB morate morda spremeniti nastavitve BIOS." },
                        { "PortNote2", "Zaznana so neaktivna ali onemogočena vrata USB. Za aktiviranje in omogočitev teh vrat USB morate morda spremeniti nastavitve BIOS." },
                        { "UseUsbDevice2", "Zdaj lahko priključite dodatne prikazovalne naprave." },
                        { "UseUsbDevice3", "Ko ste pripravljeni, izberite gumb Naprej." },
                        { "PortNote0", "Spodaj je seznam zaznanih vrat USB." },
                        { "Cancel", "Prekliči" }
                    }
                },
                {"Srpski", new Dictionary<string, string>
                    {
                        { "Instructions", "Uverite se da svi povezani USB uređaji rade pravilno." },
                        { "ToolName", "USB test" },
                        { "Name", "Naziv" },
                        { "FailureDetails", "Detalji greške" },
                        { "ForMoreInformation", "Za dodatne informacije koje se odnose na %s," },
                        { "Description", "USB test pomaže vam da se uverite da svi povezani USB uređaji rade pravilno." },
                        { "Next", "Dalje" },
                        { "Description1", "Opis" },
                        { "No", "Ne" },
                        { "Yes", "Da" },
                        { "Disabled", "Onemogućeno" },
                        { "Enabled", "Omogućeno" },
                        { "Enable", "Omogući" },
                        { "DeviceInstructions", "Uputstva" },
                        { "Active", "Aktivan" },
                        { "Inactive", "Neaktivan" },
                        { "FailureSelect", "Da li svi povezani USB uređaji funkcionišu?" },
                        { "UseUsbDevice1", "Ispod se nalazi spisak trenutno povezanih USB uređaja." },
                        { "VerifyDevice", "Potvrdite da se svi povezani USB uređaji pojavljuju na sledećem spisku." },
                        { "VerifyDeviceWorks", "Potvrdite da svi povezani USB uređaji rade pravilno." },
                        { "PortNote1", "USB nije pronađen. Može biti potrebno da promenite podešavanja BIOS-a da biste aktivirali i omogućili USB priključke." },
                        { "PortNote2", "Detektovani su neaktivni ili onemogućeni USB priključci. Može biti potrebno da promenite podešavanja BIOS-a da biste aktivirali i omogućili ove USB priključke." },
                        { "UseUsbDevice2", "Sada možete da povežete dodatne uređaje za prikaz." },
                        { "UseUsbDevice3", "Izaberite dugme Dalje kada budete bili spremni." },
                        { "PortNote0", "Ispod se nalazi spisak detektovanih USB priključaka." },
                        { "Cancel", "Otkaži" }
                    }
                },
                {"Svenska", new Dictionary<string, string>
                    {
                        { "Instructions", "Garantera att alla anslutna USB-enheter fungerar korrekt." },
                        { "ToolName", "USB-test" },
                        { "Name", "Namn" },
                        { "FailureDetails", "Information om fel" },
                        { "ForMoreInformation", "Om du vill ha mer information om %s," },
                        { "Description", "USB-testet hjälper till att garantera att alla anslutna USB-enheter fungerar korrekt." },
                        { "Next", "Nästa" },
                        { "Description1", "Beskrivning" },
                        { "No", "Nej" },
                        { "Yes", "Ja" },
                        { "Disabled", "Inaktiverad" },
                        { "Enabled", "Aktiverad" },
                        { "Enable", "Aktivera" },
                        { "DeviceInstructions", "Instruktioner" },
                        { "Active", "Aktiv" },
                        { "Inactive", "Inaktiv" },
                        { "FailureSelect", "Fungerar alla anslutna USB-enheter?" },
                        { "UseUsbDevice1", "Nedan följer listan över för närvarande anslutna USB-enheter." },
                        { "VerifyDevice", "Verifiera att alla anslutna USB-enheter visas i följande lista." },
                        { "VerifyDeviceWorks", "Verifiera att alla anslutna USB-enheter fungerar korrekt." },
                        { "PortNote1", "Ingen USB-enhet hittades. Du kan behöva ändra BIOS-inställningarna för att aktivera USB-portar." },
                        { "PortNote2", "Inaktiva eller inaktiverade USB-portar detekterades. Du kan behöva ändra BIOS-inställningarna för att aktivera dessa USB-portar." },
                        { "UseUsbDevice2", "Du kan nu ansluta ytterligare skärmenheter." },
                        { "UseUsbDevice3", "Välj knappen Nästa när du är redo." },
                        { "PortNote0", "Nedan följer listan över detekterade USB-portar." },
                        { "Cancel", "Avbryt" }
                    }
                },
                {"ภาษาไทย", new Dictionary<string, string>
                    {
                        { "Instructions", "ตรวจสอบให้แน่ใจว่าอุปกรณ์ USB ที่เชื่อมต่อทั้งหมดนั้นสามารถทำงานได้อย่างถูกต้อง" },
                        { "ToolName", "การทดสอบ USB" },
                        { "Name", "ชื่อ" },
                        { "FailureDetails", "รายละเอียดความล้มเหลว" },
                        { "ForMoreInformation", "สำหรับข้อมูลเพิ่มเติมเกี่ยวกับ %s" },
                        { "Description", "การทดสอบ USB จะช่วยให้คุณมั่นใจได้ว่าอุปกรณ์ USB ที่เชื่อมต่อทั้งหมดนั้นสามารถทำงานได้อย่างถูกต้อง" },
                        { "Next", "ถัดไป" },
                        { "Description1", "คำอธิบาย" },
                        { "No", "ไม่ใช่" },
                        { "Yes", "ใช่" },
                        { "Disabled", "ปิดใช้งานแล้ว" },
                        { "Enabled", "เปิดใช้งาน" },
                        { "Enable", "เปิดใช้งาน" },
                        { "DeviceInstructions", "คำแนะนำ" },
                        { "Active", "ใช้งานอยู่" },
                        { "Inactive", "ไม่ได้ใช้งาน" },
                        { "FailureSelect", "อุปกรณ์ USB ที่เชื่อมต่อทั้งหมดสามารถทำงานได้หรือไม่" },
                        { "UseUsbDevice1", "รายการด้านล่างคืออุปกรณ์ USB ที่เชื่อมต่ออยู่ในขณะนี้" },
                        { "VerifyDevice", "ยืนยันว่าอุปกรณ์ USB ที่เชื่อมต่อทั้งหมดปรากฏอยู่ในรายการต่อไปนี้" },
                        { "VerifyDeviceWorks", "ยืนยันว่าอุปกรณ์ USB ที่เชื่อมต่อทั้งหมดสามารถทำงานได้อย่างถูกต้อง" },
                        { "PortNote1", "ไม่พบ USB คุณอาจต้องเปลี่ยนแปลงการตั้งค่า BIOS เพื่อเริ่มใช้งานและเปิดใช้งานพอร์ต USB" },
                        { "PortNote2", "ตรวจพบพอร์ต USB ที่ไม่ได้ใช้งานหรือถูกปิดใช้งานไว้ คุณอาจต้องเปลี่ยนแปลงการตั้งค่า BIOS เพื่อเริ่มใช้งานและเปิดใช้งานพอร์ต USB เหล่านี้" },
                        { "UseUsbDevice2", "ขณะนี้คุณสามารถเชื่อมต่ออุปกรณ์การแสดงผลเพิ่มเติมได้แล้ว" },
                        { "UseUsbDevice3", "เลือกปุ่ม ถัดไป เมื่อคุณพร้อม" },
                        { "PortNote0", "รายการด้านล่างคือพอร์ต USB ที่ตรวจพบ" },
                        { "Cancel", "ยกเลิก" }
                    }
                },
                {"Türkçe", new Dictionary<string, string>
                    {
                        { "Instructions", "Tüm bağlı USB cihazlarının düzgün bir şekilde çalıştığından emin olun." },
                        { "ToolName", "USB Testi" },
                        { "Name", "Ad" },
                        { "FailureDetails", "Arıza detayları" },
                        { "ForMoreInformation", "%s hakkında daha fazla bilgi için," },
                        { "Description", "USB Testi, tüm bağlı USB cihazlarının düzgün bir şekilde çalıştığından emin olmanızı sağlar." },
                        { "Next", "İleri" },
                        { "Description1", "Açıklama" },
                        { "No", "Hayır" },
                        { "Yes", "Evet" },
                        { "Disabled", "Devre Dışı" },
                        { "Enabled", "Etkin" },
                        { "Enable", "Etkinleştir" },
                        { "DeviceInstructions", "Talimatlar" },
                        { "Active", "Etkin" },
                        { "Inactive", "Etkin değil" },
                        { "FailureSelect", "Tüm bağlı USB cihazları çalışıyor mu?" },
                        { "UseUsbDevice1", "Aşağıda şu anda bağlı olan USB cihazlarının listesi verilmiştir." },
                        { "VerifyDevice", "Tüm bağlı USB cihazlarının aşağıdaki listede gösterildiğini doğrulayın." },
                        { "VerifyDeviceWorks", "Tüm bağlı USB cihazlarının düzgün bir şekilde çalıştığını doğrulayın." },
                        { "PortNote1", "USB bulunamadı. USB bağlantı noktalarını etkinleştirmek ve devreye almak için BIOS ayarlarını değiştirmeniz gerekebilir." },
                        { "PortNote2", "Etkin olmayan veya devre dışı bırakılmış USB bağlantı noktaları tespit edildi. Bu USB bağlantı noktalarını etkinleştirmek ve devreye almak için BIOS ayarlarını değiştirmeniz gerekebilir." },
                        { "UseUsbDevice2", "Artık ek görüntü aygıtlarını bağlayabilirsiniz." },
                        { "UseUsbDevice3", "Hazır olduğunuzda İleri düğmesini seçin." },
                        { "PortNote0", "Aşağıda tespit edilen USB bağlantı noktalarının listesi verilmiştir." },
                        { "Cancel", "İptal" }
                    }
                },
                {"Українська", new Dictionary<string, string>
                    {
                        { "Instructions", "Переконайтеся, що всі підключені USB пристрої працюють належним чином." },
                        { "ToolName", "Перевірка USB" },
                        { "Name", "Назва" },
                        { "FailureDetails", "Докладніше про збій" },
                        { "ForMoreInformation", "Щоб отримати додаткову інформацію про %s," },
                        { "Description", "Перевірка USB допомагає переконатися, що всі підключені USB пристрої працюють належним чином." },
                        { "Next", "Далі" },
                        { "Description1", "Опис" },
                        { "No", "Ні" },
                        { "Yes", "Так" },
                        { "Disabled", "Вимкнено" },
                        { "Enabled", "Увімкнено" },
                        { "Enable", "Увімкнути" },
                        { "DeviceInstructions", "Інструкції" },
                        { "Active", "Активно" },
                        { "Inactive", "Неактивно" },
                        { "FailureSelect", "Чи всі підключені USB пристрої працюють?" },
                        { "UseUsbDevice1", "Нижче наведено список підключених USB пристроїв." },
                        { "VerifyDevice", "Переконайтеся, що всі підключені USB пристрої відображаються в наведеному нижче списку." },
                        { "VerifyDeviceWorks", "Перевірте, що всі підключені USB пристрої працюють належним чином." },
                        { "PortNote1", "USB не знайдено. Можливо, щоб активувати та вимкнути порти USB, вам знадобиться змінити налаштування BIOS." },
                        { "PortNote2", "Виявлено неактивні або вимкнені порти USB. Можливо, щоб активувати та ввімкнути ці порти USB, вам знадобитися змінити налаштування BIOS." },
                        { "UseUsbDevice2", "Тепер можна підключати додаткові пристрої відображення." },
                        { "UseUsbDevice3", "Коли будете готові, натисніть кнопку «Далі»." },
                        { "PortNote0", "Нижче наведено список виявлених портів USB." },
                        { "Cancel", "Скасувати" }
                    }
                },
                {"繁體中文", new Dictionary<string, string>
                    {
                        { "Instructions", "確保所有連接的 USB 裝置均運作正常。" },
                        { "ToolName", "USB 測試" },
                        { "Name", "名稱" },
                        { "FailureDetails", "失敗詳細資訊" },
                        { "ForMoreInformation", "如需有關 %s 的詳細資訊，" },
                        { "Description", "USB 測試可協助您確保所有連接的 USB 裝置均運作正常。" },
                        { "Next", "下一步" },
                        { "Description1", "說明" },
                        { "No", "否" },
                        { "Yes", "是" },
                        { "Disabled", "已停用" },
                        { "Enabled", "已啟用" },
                        { "Enable", "啟用" },
                        { "DeviceInstructions", "指示" },
                        { "Active", "使用中" },
                        { "Inactive", "非使用中" },
                        { "FailureSelect", "所有連接的 USB 裝置是否均運作正常?" },
                        { "UseUsbDevice1", "以下是目前連接的 USB 裝置的清單。" },
                        { "VerifyDevice", "驗證所有連接的 USB 裝置是否均出現在下列清單中。" },
                        { "VerifyDeviceWorks", "驗證所有連接的 USB 裝置是否均運作正常。" },
                        { "PortNote1", "找不到 USB。您可能需要變更 BIOS 設定才能啟動並啟用 USB 連接埠。" },
                        { "PortNote2", "偵測到非使用中或停用的 USB 連接埠。您可能需要變更 BIOS 設定才能啟動並啟用這些 USB 連接埠。" },
                        { "UseUsbDevice2", "您現在可以連接其他顯示裝置。" },
                        { "UseUsbDevice3", "當準備就緒時，選取「下一步」按鈕。" },
                        { "PortNote0", "以下是偵測到的 USB 連接埠的清單。" },
                        { "Cancel", "取消" }
                    }
                },
                {"简体中文", new Dictionary<string, string>
                    {
                        { "Instructions", "请确保所有已连接的 USB 设备均正常工作。" },
                        { "ToolName", "USB 测试" },
                        { "Name", "名称" },
                        { "FailureDetails", "故障详细信息" },
                        { "ForMoreInformation", "要获取有关 %s 的更多信息，" },
                        { "Description", "USB 测试可帮助您确保所有已连接的 USB 设备均正常工作。" },
                        { "Next", "下一步" },
                        { "Description1", "描述" },
                        { "No", "否" },
                        { "Yes", "是" },
                        { "Disabled", "已禁用" },
                        { "Enabled", "已启用" },
                        { "Enable", "启用" },
                        { "DeviceInstructions", "说明" },
                        { "Active", "活动" },
                        { "Inactive", "非活动" },
                        { "FailureSelect", "所有已连接的 USB 设备是否均正常工作?" },
                        { "UseUsbDevice1", "下面是当前已连接的 USB 设备的列表。" },
                        { "VerifyDevice", "验证所有已连接的 USB 设备是否均显示在以下列表中。" },
                        { "VerifyDeviceWorks", "验证所有已连接的 USB 设备是否均正常工作。" },
                        { "PortNote1", "未找到任何 USB。您可能需要更改 BIOS 设置以激活和启用 USB 端口。" },
                        { "PortNote2", "检测到未激活或已禁用的 USB 端口。您可能需要更改 BIOS 设置以激活和启用这些 USB 端口。" },
                        { "UseUsbDevice2", "您现在可以连接其他显示设备。" },
                        { "UseUsbDevice3", "准备就绪后，选择“下一步”按钮。" },
                        { "PortNote0", "下面是检测到的 USB 端口的列表。" },
                        { "Cancel", "取消" }
                    }
                }
            };

            /// <summary>
            /// A fixed ILocalizeContext used by the parameterless LocalizedContent constructor, so
            /// that the Invariant strings stay English whatever context the program uses.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                /// <summary>
                /// Always false, which matches the left-to-right English text this context selects.
                /// </summary>
                public bool IsRTL => false;

                /// <summary>
                /// Always reports "English", which is the outer key of the English block in the
                /// content table.
                /// </summary>
                public string Language
                {
                    // The returned name must match the table key exactly, because the lookup
                    // compares strings case-sensitively.
                    get { return "English"; }
                    // Assignments are dropped on purpose, so this context can never be switched to
                    // another language.
                    set { }
                }

                /// <summary>
                /// The event is implemented explicitly with empty accessors. Handlers added here
                /// are discarded and never raised, which fits a language that cannot change.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    // Subscribing stores nothing, so no reference to the subscriber is kept.
                    add { }
                    // Unsubscribing has nothing to remove and does nothing.
                    remove { }
                }
            }
        }

        /// <summary>
        /// Creates an English-only LocalizedContent on the first read and returns that same
        /// instance afterwards. GetInvariantString reflects over this instance.
        /// </summary>
        public LocalizedContent Invariant 
        {
            get 
            {
                // The null check is the only creation guard. The instance is built once per
                // UsbTest object, not per call.
                if (invariant == null)
                {
                    invariant = new LocalizedContent();
                }
                return invariant;
            }
        }
        /// <summary>
        /// Backing field for Invariant. It stays null until the property is first read.
        /// </summary>
        private LocalizedContent invariant;

        /// <summary>
        /// Creates a LocalizedContent bound to the base class's Localize context on the first read
        /// and caches it. Language changes inside that context still show up, because each property
        /// re-reads Language. If the base Localize object itself is replaced after the first read,
        /// the cached instance keeps the old one.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // The context is captured only here, at first access, so Localize has to be usable
                // by the time anything asks for localized text.
                if (localized == null)
                {
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }
        /// <summary>
        /// Backing field for Localized. It stays null until the property is first read.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Looks up a display string by property name, ignoring case, in the current language. For
        /// example, "portnote1" and "PortNote1" both return the PortNote1 text. A key that matches
        /// no public property is returned unchanged, so the caller sees the raw key instead of an
        /// error. A null key throws NullReferenceException at the first comparison.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties() with no arguments returns only public properties, so the private
            // Localize member can never be matched by a key.
            foreach (System.Reflection.PropertyInfo info in Localized.GetType().GetProperties())
            {
                // Both sides are lowered with ToLowerInvariant, so the match does not depend on
                // the current culture's casing rules. A culture with special casing rules for the
                // letter i gives the same result.
                if (info.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The property is fetched again by its exact name and read through reflection.
                    // If the current language has no block in the table, the getter's
                    // KeyNotFoundException comes out wrapped in a TargetInvocationException. A
                    // null value falls back to returning the key.
                    return Localized?.GetType()?.GetProperty(info.Name)?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            // Reached when no property name matches, for example a key such as "Title" that is not
            // defined here.
            return key;
        }

        /// <summary>
        /// Works like GetLocalizedString but reads from Invariant, so a matching key always gives
        /// the English text, for example "Cancel" for "cancel". An unknown key is returned
        /// unchanged.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // It scans the same public property set as GetLocalizedString, because Invariant and
            // Localized are the same LocalizedContent type.
            foreach (System.Reflection.PropertyInfo info in Invariant.GetType().GetProperties())
            {
                // The key is compared after ToLowerInvariant, so case differences in the key never
                // prevent a match.
                if (info.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The English context cannot be missing its table block, so only a missing
                    // inner key could make this read throw.
                    return Invariant?.GetType()?.GetProperty(info.Name)?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            // The unknown key is returned as given, with its original casing.
            return key;
        }

        /// <summary>
        /// Mapping for Microsoft supported languages 
        /// https://docs.microsoft.com/en-us/azure/cognitive-services/translator/language-support
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            { "ar", new KeyValuePair<string, string>("ar","العربية") },                                         //Arabic
            { "bg", new KeyValuePair<string, string>("bg", "български") },                                      //Bulgarian
            { "cs", new KeyValuePair<string, string>("cs", "Čeština") },                                        //Czech
            { "da", new KeyValuePair<string, string>("da", "Dansk") },                                          //Danish
            { "de", new KeyValuePair<string, string>("de", "Deutsch") },                                        //German
            { "el", new KeyValuePair<string, string>("el", "ελληνικά") },                                       //Greek
            { "en", new KeyValuePair<string, string>("en", "English") },                                        //English
            { "es", new KeyValuePair<string, string>("es", "Español") },                                        //Spanish
            { "gl-ES", new KeyValuePair<string, string>("gl-ES", "Castelán galego") },                          //Galician "Galego" isn't working!
            { "eu-ES", new KeyValuePair<string, string>("eu-ES", "Euskara gaztelania") },                       //Basque dialect
            { "ca-ES", new KeyValuePair<string, string>("ca-ES", "Català castellà") },                          //Catalan dialect
            { "et", new KeyValuePair<string, string>("et", "esti keel") },                                      //Estonian
            { "fi", new KeyValuePair<string, string>("fi", "Suomi") },                                          //Finnish
            { "fr", new KeyValuePair<string, string>("fr", "Français") },                                       //French
            { "he", new KeyValuePair<string, string>("he", "עברית") },                                          //Hebrew
            { "hr", new KeyValuePair<string, string>("hr", "Hrvatski") },                                       //Croatian
            { "hu", new KeyValuePair<string, string>("hu", "Magyar") },                                         //Hungarian
            { "id", new KeyValuePair<string, string>("id", "Bahasa Indo") },                                    //Indonesian
            { "it", new KeyValuePair<string, string>("it", "Italiano") },                                       //Italian
            { "ja", new KeyValuePair<string, string>("ja", "日本語") },                                          //Japanese
            { "ko", new KeyValuePair<string, string>("ko", "한국어") },                                          //Korean
            { "lt", new KeyValuePair<string, string>("lt", "Lietuvių kalba") },                                 //Lithuanian
            { "lv", new KeyValuePair<string, string>("lv", "Latviešu valoda") },                                //Latvian
            { "nl", new KeyValuePair<string, string>("nl", "Nederlands") },                                     //Dutch
            { "no", new KeyValuePair<string, string>("no", "Norsk") },                                          //Norwegian
            { "nb-NO", new KeyValuePair<string, string>("no", "Norsk") },                                       //Norwegian alt
            { "nn-NO", new KeyValuePair<string, string>("no", "Norsk") },                                       //Norwegian alt
            { "pl", new KeyValuePair<string, string>("pl", "Polski") },                                         //Polish
            { "pt-BR", new KeyValuePair<string, string>("pt-BR", "Português (Brasil)") },                       //Portuguese-Brazil
            { "pt-PT", new KeyValuePair<string, string>("pt-PT", "Português (Portugal)") },                     //Portuguese-Portugal
            { "ro", new KeyValuePair<string, string>("ro", "Română") },                                         //Romanian
            { "ru", new KeyValuePair<string, string>("ru", "Русский") },                                        //Russian
            { "sk", new KeyValuePair<string, string>("sk", "Slovenčina") },                                     //Slovak
            { "sl", new KeyValuePair<string, string>("sl", "Slovenščina") },                                    //Slovenian
            { "sr", new KeyValuePair<string, string>("sr", "Srpski") },                                         //Serbian
            { "sv", new KeyValuePair<string, string>("sv", "Svenska") },                                        //Swedish
            { "th", new KeyValuePair<string, string>("th", "ภาษาไทย") },                                        //Thai
            { "tr", new KeyValuePair<string, string>("tr", "Türkçe") },                                         //Turkish
            { "uk", new KeyValuePair<string, string>("uk", "Українська") },                                    //Ukranian
            { "zh-TW", new KeyValuePair<string, string>("zh-TW", "繁體中文") },                                   //Chinese Traditional
            { "zh-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },                                   //Chinese Traditional Hongkong
            { "zh-Hans-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },                              //Chinese Traditional Hongkong
            { "zh-MO", new KeyValuePair<string, string>("zh-TW", "繁體中文") },                                   //Chinese Traditional Macau
            { "zh-CHT", new KeyValuePair<string, string>("zh-TW", "繁體中文") },                                  //Chinese Traditional Macau
            { "zh-CN", new KeyValuePair<string, string>("zh-CN", "简体中文") },                                   //Chinese Simplified
            { "chinese(simplified", new KeyValuePair<string, string>("zh-CN", "简体中文") },                      //Chinese Simplified
            { "zh-SG", new KeyValuePair<string, string>("zh-CN", "简体中文") },                                   //Chinese Simplified Singapore
            { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") }                                  //Chinese Simplified
        };

        /// <summary>
        /// Picks the language's own name, the outer content key, for a culture in three steps.
        /// First, any SupportedLanguages key of three or more characters that starts the given
        /// English name wins. Next comes an exact match on the full culture name, then one on the
        /// two-letter code, and the fallback is "English". For "de-AT": no long key prefixes
        /// "german(austria)", "de-AT" is absent, "de" exists, so the result is "Deutsch".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Starts from the English entry, so a culture that matches nothing still gives
            // "English".
            KeyValuePair<string, string> defaultCulture = new KeyValuePair<string, string>("en", UsbTest.SupportedLanguages["en"].Value);

            // Every entry is checked in the dictionary's enumeration order, and the first long key
            // that prefixes the name returns at once.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> entry in UsbTest.SupportedLanguages)
            {
                // Only keys of three or more characters are tried against the English name.
                // Two-letter codes such as "de" are left to the exact lookups below.
                if (entry.Key.Length >= 3)
                {
                    // englishName arrives lowercased with spaces removed. For "Chinese
                    // (Simplified, PRC)" that is "chinese(simplified,prc)", which starts with the
                    // key "chinese(simplified" and so gives "简体中文". StartsWith with a string
                    // argument compares using the current culture.
                    if (englishName.StartsWith(entry.Key))
                    {
                        // The native name is returned at once, skipping the culture-name checks
                        // below.
                        return entry.Value.Value;
                    }
                }
            }

            // An exact, case-sensitive match on the full culture name comes first. For example,
            // "pt-BR" gives "Português (Brasil)" and "zh-HK" gives "繁體中文", which a two-letter
            // lookup could not tell apart.
            if (UsbTest.SupportedLanguages.ContainsKey(culture))
            {
                // Regional variants that share one language code, such as "nb-NO" and "nn-NO",
                // both come out as "Norsk" here.
                defaultCulture = UsbTest.SupportedLanguages[culture];
            }
            else if (UsbTest.SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Falls back to the two-letter code, so "fr-CA" becomes "fr" and gives "Français".
                // A code missing from the table leaves the English default in place.
                defaultCulture = UsbTest.SupportedLanguages[twoLetterCulture];
            }

            // Returns the native display name, not the code, so the result can be used directly as
            // an outer key of the content table.
            return defaultCulture.Value;
        }

        
        /// <summary>
        /// Cache shared by every UsbTest instance. An empty string means the value has not been
        /// computed yet.
        /// </summary>
        private static string defaultLanguage = string.Empty;
        /// <summary>
        /// Works out the default language from CurrentCulture once per process and then returns the
        /// cached name. A culture change after the first call is not picked up.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // The check is made on each call, but the culture is read only while the cache is
            // still empty.
            if(string.IsNullOrEmpty(defaultLanguage))
            {
                // For the culture de-DE this is "de".
                string twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // For de-DE the English name "German (Germany)" becomes "german(germany)". The
                // lower-casing and removal of spaces are needed so that the long dictionary keys
                // can match it as a prefix.
                string englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // The full culture name, for example "de-DE" or "zh-HK", used for the exact
                // lookup.
                string culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                // The three forms are passed on to the overload, which tries them in order: name
                // prefix, full name, then two-letter code.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            // Later calls return the stored name without reading the culture again.
            return defaultLanguage;
        }

        /// <summary>
        /// Maps a context's language display name back to a language code, for example "Deutsch" to
        /// "de". Several keys can share one pair, for example "nb-NO" and "nn-NO" both hold ("no",
        /// "Norsk"). Pairs with the same name always hold the same code, so the first match gives
        /// the same code whatever the enumeration order.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // A context whose Language matches no entry gets "en".
            string defaultCulture = "en";
            foreach (KeyValuePair<string, string> culture in UsbTest.SupportedLanguages.Values)
            {
                // A case-sensitive comparison against the display name stored in each pair, such
                // as "Français".
                if (culture.Value == language.Language)
                {
                    // The pair's Key is the code. For the "zh-MO" entry it is "zh-TW", not the
                    // dictionary key.
                    defaultCulture = culture.Key;
                    // Stops at the first hit, since any other hit for the same name holds the same
                    // code.
                    break;
                }
            }

            // Returns either the matched code or "en".
            return defaultCulture;
        }
        #endregion

        #region ip_interface with Listen Dialog
        /// <summary>
        /// A fixed identity for this test. It is parsed from a constant on every read, so the same
        /// GUID comes back on every read and every run.
        /// </summary>
        public override Guid Id
        {
            // Guid.Parse would throw FormatException on a malformed constant, so the literal must
            // stay valid GUID text.
            get { return Guid.Parse("43BD3DB7-60A6-4953-9541-6093BFC366ED"); }
        }

        /// <summary>
        /// Reports no instances. A new empty list is built on each read, so changes a caller makes
        /// to it are not kept.
        /// </summary>
        public override List<string> Instances
        {
            // Each read allocates a fresh list rather than sharing one.
            get { return new List<string>(); }
        }
        #endregion

        #region class_variables
        /// <summary>
        /// Collects the run's log text. ExExecute replaces it at the start and passes its contents
        /// to Log after the base execution returns. GuiEventReceived appends to it in the meantime.
        /// </summary>
        StringBuilder logMsg = new StringBuilder();
        /// <summary>
        /// The sorted port list from GetDiscoveredDevices. ExPreInstall fills it and ExExecute
        /// fills it again, and ResultMetaData reports it.
        /// </summary>
        IList<DeviceEventPort> DiscoveredDevices = new List<DeviceEventPort>();
        /// <summary>
        /// The ports split into pages of at most ten, built by ExExecute. It stays null until
        /// ExExecute runs, so a "next" reply that comes earlier throws inside GuiEventReceived and
        /// is handled by its catch block.
        /// </summary>
        List<DeviceEventPort>[] ChunkedDiscoveredDevices;
        /// <summary>
        /// The index of the next page to send. Values past the page count mark the device-tree
        /// phase: equal to the count means the first tree comes next, and greater means repeat
        /// trees.
        /// </summary>
        int ChunkedDiscoveredDevicesIndex;
        /// <summary>
        /// Set only by the "cancel" reply and cleared at the start of ExExecute. ResultMetaData
        /// reports it as IsCancelled.
        /// </summary>
        bool _isCancelled;
        #endregion

        /// <summary>
        /// Builds a new metadata object on every read from the current field values, so it shows
        /// the state at the moment of reading. ErrorNumber is 0 unless a "no" reply set it to 11.
        /// ForceCancelToPass is always true.
        /// </summary>
        protected override IResultMetaData ResultMetaData => new UsbTestResultMetadata { ErrorNumber = this.ErrorNumber, IsCancelled = this._isCancelled, ForceCancelToPass = true, TestName = UsbTestResultMetadata.ToolName.Usb, DiscoveredDevices = this.DiscoveredDevices };


        /// <summary>
        /// Nothing to set up here: field initializers create the log buffer and the empty port
        /// list, and ExExecute resets the rest.
        /// </summary>
        public UsbTest()
        {
        }


        /// <summary>
        /// Reports whether any USB port can be read. It returns false when the port query yields
        /// nothing, including when every read failed and was skipped. As a side effect, it stores
        /// the list in DiscoveredDevices.
        /// </summary>
        public override bool ExPreInstall()
        {
           // The same enumeration is done again in ExExecute, so this copy only serves the check
           // below and any metadata read before execution.
           DiscoveredDevices = GetDiscoveredDevices();
           // Any() is true for one or more ports, so a machine reporting zero ports returns false.
           return DiscoveredDevices.Any();
        }

        /// <summary>
        /// Handles one reply from the user interface. The JSON is turned into a DeviceTestUi2Tool,
        /// and its Description picks the action: page forward, pass, fail or cancel. All the work
        /// runs inside Task.Run, and any exception is logged and ends the tool through CancelTool,
        /// so nothing is thrown back to the caller.
        /// </summary>
        public override async Task GuiEventReceived(string data)
        {
            // The body runs on a thread-pool thread. The returned task completes only when that
            // work has finished, because it is awaited.
            await Task.Run(() =>
            {
                try
                {
                    // Malformed JSON makes Json.NET throw, and the catch below handles it. A JSON
                    // null gives a null object, and reading its Description then throws
                    // NullReferenceException, which is caught the same way.
                    DeviceTestUi2Tool testDataSent = JsonConvert.DeserializeObject<DeviceTestUi2Tool>(data);

                    // The comparison is exact and case-sensitive: "Next" or "YES" match no case,
                    // and an unknown description does nothing.
                    switch (testDataSent.Description)
                    {
                        // Walks the paging state. With 23 ports there are 3 pages and ExExecute
                        // has already sent page 0, leaving the index at 1. The next two replies
                        // send pages 1 and 2, raising the index to 3. The fourth reply finds 3
                        // equal to 3, sends "firstDeviceTree" and sets the index to 4. Every reply
                        // after that sends "deviceTree".
                        case "next":
                            {
                                // There are still port pages to send. The post-increment inside
                                // the initializer sends the current page and advances the index in
                                // the same step.
                                if (ChunkedDiscoveredDevicesIndex < ChunkedDiscoveredDevices.Length)
                                {
                                    // Each page is sent with an empty DeviceTree, so the interface
                                    // can tell a port page from a tree by Description.
                                    this.FrameworkContext.FireTestDataReceived(new DeviceTestTool2Ui
                                    {
                                        Description = "ports",
                                        Ports = ChunkedDiscoveredDevices[this.ChunkedDiscoveredDevicesIndex++],
                                        DeviceTree = string.Empty
                                    });
                                    // break leaves the switch, so only one message goes out per
                                    // "next" reply.
                                    break;
                                }

                                // The pages have run out. This branch runs once, when the index
                                // has just passed the last page.
                                if (ChunkedDiscoveredDevicesIndex == ChunkedDiscoveredDevices.Length)
                                {
                                    // The index is raised before sending so that the next "next"
                                    // reply goes to the repeat-tree branch rather than sending
                                    // "firstDeviceTree" again.
                                    this.ChunkedDiscoveredDevicesIndex++;
                                    // The first tree message carries an empty port list.
                                    // GetDeviceTree returns an empty string if no tree can be
                                    // built, and that empty tree is still sent.
                                    this.FrameworkContext.FireTestDataReceived(new DeviceTestTool2Ui
                                    {
                                        Description = "firstDeviceTree",
                                        Ports = new List<DeviceEventPort>(),
                                        DeviceTree = GetDeviceTree()
                                    });
                                    // This branch is complete once the first tree has been sent.
                                    break;
                                }

                                // Every reply after the first tree rebuilds the tree, so it shows
                                // what is connected at that moment.
                                if (ChunkedDiscoveredDevicesIndex > ChunkedDiscoveredDevices.Length)
                                {
                                    // The index keeps growing here, so that every further "next"
                                    // reply lands in this branch again.
                                    this.ChunkedDiscoveredDevicesIndex++;
                                    // The message matches the first tree message apart from
                                    // Description, which lets the interface treat the first
                                    // display differently from refreshes.
                                    this.FrameworkContext.FireTestDataReceived(new DeviceTestTool2Ui
                                    {
                                        Description = "deviceTree",
                                        Ports = new List<DeviceEventPort>(),
                                        DeviceTree = GetDeviceTree()
                                    });
                                }

                                // Reached after the repeat-tree branch. The two earlier branches
                                // leave the switch through their own break.
                                break;
                            }
                        // The user said not all devices work. The run is ended as failed.
                        case "no":
                            {
                                // The page index is set back to the start, so a later "next" on
                                // this instance would begin with page 1 again.
                                ChunkedDiscoveredDevicesIndex = 0;
                                // 11 is the only failure code set in this class. ResultMetaData
                                // passes it on, and ExExecute sets it back to 0 at the start of
                                // the next run.
                                this.ErrorNumber = 11;
                                // The log line records that the user reported the failure. It
                                // reaches Log only when ExExecute finishes.
                                LogMsg("Test failed. User reported issues.");
                                // Yes and no both end the run through Cancel, unlike the "cancel"
                                // reply, which uses CancelTool.
                                this.FrameworkContext.Cancel();
                                break;
                            }
                        // The user confirmed that all devices work. ErrorNumber stays at the 0 set
                        // by ExExecute.
                        case "yes":
                            {
                                // The index is reset just as in the "no" case, so both answers
                                // leave the same paging state behind.
                                ChunkedDiscoveredDevicesIndex = 0;
                                // The success log line is added to logMsg and written out with the
                                // rest when ExExecute finishes.
                                LogMsg("Test success. User reported no issues.");
                                // The run ends through the same Cancel call as the "no" branch.
                                // Only ErrorNumber and the log line differ between the two.
                                this.FrameworkContext.Cancel();
                                break;
                            }
                        // The user abandoned the test. The flag makes ResultMetaData report
                        // IsCancelled as true, with ForceCancelToPass also set.
                        case "cancel":
                            {
                                // The flag is set before CancelTool is called, so any metadata
                                // read during cancellation already sees it.
                                _isCancelled = true;
                                // CancelTool is the same call the error handler uses. ErrorNumber
                                // is left unchanged.
                                FrameworkContext.CancelTool();
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // The exception message goes into the run log first. LogMsg skips it if it is
                    // empty.
                    this.LogMsg(ex.Message);
                    // A fixed line marks the failure in the log whatever the exception was.
                    this.LogMsg("Test failed. Processing error.");
                    // A processing error ends the tool the same way as a user cancel, except that
                    // _isCancelled is not set.
                    this.FrameworkContext.CancelTool();
                }
            });
        }

        /// <summary>
        /// Renders the current device tree as HTML for the interface and records its text form in
        /// the run log. It returns an empty string when there is no root or no port view, and that
        /// empty string is what GuiEventReceived sends.
        /// </summary>
        private string GetDeviceTree()
        {
            // Starts empty so that both failure paths return "" rather than null.
            string deviceTree = string.Empty;

            // The tree is fetched fresh on every call, so repeat "next" replies show changes in
            // what is connected.
            DeviceTree.DeviceNode root = DeviceTree.DeviceTree.GetRoot();
            // A null root leaves the result empty and nothing is logged.
            if (root != null)
            {
                // The root is converted to a port-oriented view. A null result is handled the same
                // way as a missing root.
                DeviceTree.PortNode portNode = root.ToPortNode();
                if (portNode != null)
                {
                    // The HTML form is what goes to the interface.
                    deviceTree = portNode.ToHtml();
                    // The text form goes into logMsg, so every tree sent also appears in the final
                    // log.
                    LogMsg(portNode.ToString());
                }
            }

            // Returns the HTML, or "" if either step yielded null.
            return deviceTree;
        }

        /// <summary>
        /// Runs one test pass. It resets the per-run state, reads and pages the ports, logs each
        /// one, sends page 0 to the interface and then awaits the base execution, while
        /// GuiEventReceived handles the replies. The collected log is written only after the base
        /// call returns. It needs at least one port, because page 0 is read from the page array
        /// directly.
        /// </summary>
        public async override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // The cancel flag from an earlier run is cleared so it cannot leak into this result.
            this._isCancelled = false;
            // Resets the failure code. Only a "no" reply in this run can set it to 11.
            this.ErrorNumber = 0;
            // A fresh buffer, so the final Log call contains only this run's lines.
            logMsg = new StringBuilder();
            // The ports are read again here, so changes since ExPreInstall are picked up.
            DiscoveredDevices = GetDiscoveredDevices();
            // Ten ports per page: 23 ports give pages of 10, 10 and 3. An empty port list gives an
            // empty array.
            ChunkedDiscoveredDevices = ChunkBy(DiscoveredDevices, 10).ToArray();
            // ChunkBy has already reset the index, and it is set to 0 again here before the first
            // page is sent.
            ChunkedDiscoveredDevicesIndex = 0;
            // Every port is logged, not just those on the first page.
            foreach (DeviceEventPort port in DiscoveredDevices)
            {
                // Writes the port's ToString() form into the run log.
                LogMsg(port.ToString());
            }

            // Sends page 0 and leaves the index at 1, which is where GuiEventReceived resumes.
            // With no ports the array is empty and this indexing throws IndexOutOfRangeException.
            this.FrameworkContext.FireTestDataReceived(new DeviceTestTool2Ui
            {
                Description = "ports",
                Ports = ChunkedDiscoveredDevices[ChunkedDiscoveredDevicesIndex++],
                DeviceTree = string.Empty
            });

            // The base execution receives the original arguments. Replies arriving through
            // GuiEventReceived change ErrorNumber, _isCancelled and the log in the meantime.
            var result = await base.ExExecute(duration, framework, instance, commandLineArgs);
            // All lines gathered during the run, including those from GUI events, are logged
            // together at this point.
            Log(logMsg.ToString());

            // The base result is returned unchanged. The outcome of this test is carried in
            // ResultMetaData.
            return result;
        }

        /// <summary>
        /// Overridden with an empty body, so this test does nothing at this hook.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {

        }

        /// <summary>
        /// Gets the error number associated with the failure. If no error number it will return 0.
        /// </summary>
        public int ErrorNumber { get; private set; } = 0;

        /// <summary>
        /// Appends one line to the run buffer. The text reaches Log only at the end of ExExecute.
        /// </summary>
        private void LogMsg(string value)
        {
            // Null or empty values are skipped, so an exception with an empty message adds no
            // blank line.
            if(string.IsNullOrEmpty(value))
            {
                return;
            }
            // AppendLine ends each entry with the platform newline.
            logMsg.AppendLine($"{value}");
        }

        /// <summary>
        /// Get all the current known Ports
        /// </summary>
        /// <returns>IList of DeviceEventPort</returns>
        private static IList<DeviceEventPort> GetDiscoveredDevices()
        {
            // Collects the port records. The list is kept even if enumeration fails partway, so
            // already-read ports are still returned.
            List<DeviceEventPort> deviceEventPorts = new List<DeviceEventPort>();
            // A failure of the whole query is swallowed below, leaving an empty or partial list
            // instead of an exception.
            try
            {
                // ToArray reads the whole port query at once. An exception here lands in the outer
                // catch, which gives an empty result.
                CYBEZO_BiosEnumeration[] ports = HPInstrumentedBios.GetPorts().ToArray();
                // Each CYBEZO_BiosEnumeration record is mapped to a DeviceEventPort in turn.
                foreach (CYBEZO_BiosEnumeration port in ports)
                {
                    // Guards a single record, so one unreadable record does not lose the others.
                    try
                    {
                        // Copies the five fields the interface and metadata use: Name,
                        // CurrentValue, Path, DisplayInUI and Active.
                        DeviceEventPort devicePort = new DeviceEventPort
                        {
                            Name = port.Name,
                            CurrentValue = port.CurrentValue,
                            Path = port.Path,
                            DisplayInUI = port.DisplayInUI,
                            Active = port.Active
                        };

                        // A port is added only after all five fields have been read, so a failing
                        // record adds nothing.
                        deviceEventPorts.Add(devicePort);
                    }
                    catch { } //skip the bad reading
                }
            }
            catch { } //skip the bad reading
            // Sorting by Path gives a stable page layout between runs. OrderBy uses the default
            // string comparer, which is culture-sensitive and places null paths first.
            return deviceEventPorts.OrderBy(s => s.Path).ToList();
        }


        //How many buttons by page - Max
        public List<List<DeviceEventPort>> ChunkBy(IList<DeviceEventPort> source, int chunkSize)
        {
            // Resets the page index as a side effect, so any call to ChunkBy restarts paging from
            // the first page.
            this.ChunkedDiscoveredDevicesIndex = 0;
            // Pairs each item with its position, groups by position divided by chunkSize and turns
            // each group into a list. With size 10, positions 0 to 9 form page 0 and 10 to 19 form
            // page 1. A chunkSize of 0 throws DivideByZeroException when the query runs.
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }
    } //END USB
} //End Namespace
