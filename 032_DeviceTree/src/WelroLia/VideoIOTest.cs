/*
 * Runs an interactive video-output check. It reads active monitors from WMI, turns each monitor's
 * Type 1 EDID block into a DisplayTargetWithMonitor entry, and sends the entries to the user
 * interface in pages of ten. Each Yes reply shows the next page, then a Question1 page and after
 * that Question2 pages, both carrying an HTML device tree. Replies reach GuiEventReceived and are
 * compared against the English strings of Invariant; No, Disabled and Cancel each end the session
 * in a different way, and everything gathered goes into one log when base.ExExecute returns. The
 * nested LocalizedContent holds the UI text per language code, and string lookups find it by
 * matching property names through reflection. ExExecute has to run before GuiEventReceived,
 * because it builds the page array and sets the page index that the handler advances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;

using System.Reflection;
using System.Text;

using System.Threading.Tasks;


using Newtonsoft.Json;


namespace WelroLia
{
	/// <summary>
	/// Test class built on InteractiveTestBase. ExPreInstall reports whether any monitor is found,
	/// ExExecute runs the session and pushes the first page, and GuiEventReceived handles each
	/// reply from the interface. Instance state is shared across those calls: the chunked monitor
	/// list, its page index, the log buffer, the error number and the cancel flag. ExExecute resets
	/// the flags, log, device list and page index at its start, so one object can be run again. The
	/// two cached string sets, invariant and localized, are never reset.
	/// </summary>
	public class VideoIOTest : ToolFrameworkPackage.InteractiveTestBase
    {
        /// <summary>
        /// Maps a culture name to a pair whose Key is the culture name the tool uses and whose
        /// Value is the key into LocalizedContent.content. Several names can share a pair: nl-BE
        /// resolves to (nl-NL, nl), and zh-cn, zh-CN and zh-Hans all resolve to (zh-cn, zh).
        /// Lookups by culture name use the default case-sensitive comparer, so only the spellings
        /// listed here are found. Every Value here has an entry in content, but et, fi, lt, lv, sv,
        /// uk and vi point at entries whose strings are all null.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            { "en-US", new KeyValuePair<string, string>("en-US","en")},
            { "ar-SA", new KeyValuePair<string, string>("ar-SA","ar")},
            { "cs", new KeyValuePair<string, string>("cs","cs")},
            { "da", new KeyValuePair<string, string>("da","da")},
            { "de-DE", new KeyValuePair<string, string>("de-DE","de")},
            { "el", new KeyValuePair<string, string>("el","el")},
            { "es-ES", new KeyValuePair<string, string>("es-ES","es")},
            { "et", new KeyValuePair<string, string>("et","et")},
            { "fi", new KeyValuePair<string, string>("fi","fi")},
            { "fr-FR", new KeyValuePair<string, string>("fr-FR","fr")},
            { "he-IL", new KeyValuePair<string, string>("he-IL","he")},
            { "hi", new KeyValuePair<string, string>("hi","hi")},
            { "hr", new KeyValuePair<string, string>("hr","hr")},
            { "hu", new KeyValuePair<string, string>("hu","hu")},
            { "id", new KeyValuePair<string, string>("id","id")},
            { "it-IT", new KeyValuePair<string, string>("it-IT","it")},
            { "ja-JP", new KeyValuePair<string, string>("ja-JP","ja")},
            { "ko-KR", new KeyValuePair<string, string>("ko-KR","ko")},
            { "lt", new KeyValuePair<string, string>("lt","lt")},
            { "lv", new KeyValuePair<string, string>("lv","lv")},
            { "nb", new KeyValuePair<string, string>("nb","nb")},
            { "nb-NO", new KeyValuePair<string, string>("nb-NO","nb")},
            { "nl-NL", new KeyValuePair<string, string>("nl-NL","nl")},
            { "nl-BE", new KeyValuePair<string, string>("nl-NL","nl")},
            { "pl", new KeyValuePair<string, string>("pl","pl")},
            { "pt-BR", new KeyValuePair<string, string>("pt-BR","pt-BR")},
            { "pt-PT", new KeyValuePair<string, string>("pt-PT","pt")},
            { "ro", new KeyValuePair<string, string>("ro","ro")},
            { "ru", new KeyValuePair<string, string>("ru","ru")},
            { "sk", new KeyValuePair<string, string>("sk","sk")},
            { "sl", new KeyValuePair<string, string>("sl","sl")},
            { "sv-SE", new KeyValuePair<string, string>("sv-SE","sv")},
            { "th", new KeyValuePair<string, string>("th","th")},
            { "tr", new KeyValuePair<string, string>("tr","tr")},
            { "uk", new KeyValuePair<string, string>("uk","uk")},
            { "vi", new KeyValuePair<string, string>("vi","vi")},
            { "zh-cn", new KeyValuePair<string, string>("zh-cn","zh")},
            { "zh-CN", new KeyValuePair<string, string>("zh-cn","zh")},
            { "zh-Hans", new KeyValuePair<string, string>("zh-cn","zh")},
            { "zh-HK", new KeyValuePair<string, string>("zh-HK","zh-HK")},
            { "zh-TW", new KeyValuePair<string, string>("zh-TW","zh-TW")}
        };

        /// <summary>
        /// Holds the UI strings for each language code and exposes one read-only property per
        /// string key. Each property looks up content[Localize.Language][key] on every read, so the
        /// text follows the context's current Language without the object being rebuilt. The
        /// property names matter outside this class too: GetLocalizedString and GetInvariantString
        /// find a string by matching the requested key against these public property names,
        /// ignoring case. Renaming a property therefore changes which key reaches it, and a key
        /// with no property comes back unchanged.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Supplies the language code used as the outer key into content. It is private, so the
            /// reflection in GetLocalizedString and GetInvariantString, which enumerates only
            /// public properties, never treats it as a string entry.
            /// </summary>
            private ToolFrameworkPackage.ILocalizeContext Localize { get; set; }

            /// <summary>
            /// The outer key is a language code of the kind found in SupportedLanguages values (en,
            /// fr, pt-BR, zh-TW and so on); the inner key is the string name read by the properties
            /// below. Because this is an instance field initializer, the whole table is built again
            /// for each LocalizedContent, so Invariant and Localized each carry their own copy. The
            /// entries bg, cy, et, fi, lv, sv, lt, uk and vi hold null for every key; reading one
            /// of them returns null, and the string lookups on VideoIOTest then fall back to the
            /// key itself.
            /// </summary>
            readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                { "en",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "In this test, the Video IO Tool will find the video outputs connected to the display(s) and display the results. You must disconnect and reconnect the display cable for every connector to check whether the player works on all outputs rather than just the first output on the system. If there is a problem with any output, click the No button and record the failure details. If the correct output type is displayed, but the connected display is not found, it could be that the display in not being recognized correctly by the WMI invoke interface." },
                        { "ToolName", "Video IO" },
                        { "Name", "Name" },
                        { "FailureDetails", "Failure Details" },
                        { "ForMoreInformation", "For more information" },
                        { "Description", "If there is a problem with any output, click the No button and record failure detail. If the correct output type is displayed but the displayed is not found, and the display is not being recognized correctly by the WMI." },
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
                        { "VideoIOText7", "Video Connector" },
                        { "Question1", "Device driver version information" },
                        { "Question2", "Monitor name:" },
                        { "PortNote1", "The upper part of the page will be used to detect the ports that shown as false." },
                        { "PortNote2", "Make sure these are the same ports as what you connected to monitors." },
                        { "VideoIOText6", "Device driver version information:" },
                        { "VideoIOText5", "Not populated" },
                        { "Refresh", "Refresh" },
                        { "VideoIOText1", "True" },
                        { "VideoIOText2", "False" },
                        { "VideoIOText3", "Video connector:" },
                        { "VideoIOText4", "Grey - Inactive Video connector" },
                        { "Cancel", "Cancel" },
                    }
                },
                { "fr",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "Dans ce test, l'outil Entrée/Sortie Vidéo  recherche les sorties vidéo connectées à l'écran et affiche les résultats. Vous devez déconnecter et reconnecter le câble de l'écran pour chaque connecteur pour vérifier que le lecteur fonctionne sur toutes les sorties plutôt que sur la première sortie du système. S'il y a un problème sur l'une des sorties, cliquez sur le bouton Non et noter les détails de l'échec. Si le type de sortie correct est affiché, mais que l'écran connecté n'est pas détectée, cela pourrait signifier que l'écran n'est pas détectée correctement par l'interface WMI." },
                        { "ToolName", "Entrée/Sortie  Vidéo" },
                        { "Name", "Entrée/Sortie Vidéo" },
                        { "FailureDetails", "Détail de l'échec" },
                        { "ForMoreInformation", "Pour plus d'information" },
                        { "Description", "S'il y a un problème sur l'une des sorties, cliquez sur le bouton Non et noter les détails de l'échec. Si le type de sortie correct est affiché, mais que l'écran connecté n'est pas détectée, cela pourrait signifier que l'écran n'est pas détectée correctement par l'interface WMI." },
                        { "Next", "Suivant" },
                        { "Description1", "Activer" },
                        { "No", "Non" },
                        { "Yes", "Oui" },
                        { "Disabled", "Désactivé" },
                        { "Enabled", "Activé" },
                        { "Enable", "Activer" },
                        { "DeviceInstructions", "Le test va détecter toutes les sorties vidéo connectées au(x) écran(s) et affiche les résultats. Vous devez déconnecter et reconnecter le câble de l'écran pour chaque connecteur pour vérifier que le lecteur fonctionne sur toutes les sorties plutôt que sur la première sortie du système." },
                        { "Active", "Actif" },
                        { "Inactive", "Inactif" },
                        { "VideoIOText7", "Connecteur vidéo" },
                        { "Question1", "Informations sur la version du pilote" },
                        { "Question2", "Nom du moniteur:" },
                        { "PortNote1", "La partie supérieure de la page servira à détecter les ports signalés comme faux." },
                        { "PortNote2", "Assurez-vous que ce sont les mêmes ports que ceux connectés aux moniteurs." },
                        { "VideoIOText6", "Informations sur la version du pilote:" },
                        { "VideoIOText5", "Non peuplée" },
                        { "Refresh", "Remettre à jour" },
                        { "VideoIOText1", "Vrai" },
                        { "VideoIOText2", "Faux" },
                        { "VideoIOText3", "Connecteur vidéo:" },
                        { "VideoIOText4", "Gris - Connecteur vidéo inactivé" },
                        { "Cancel", "Annuler" },
                    }
                },
                { "it",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "Durante questo test, lo strumento di test I/O video (VideoIO Tool) troverà le porte video collegate al display e ne visualizzerà i risultati. È necessario scollegare e ricollegare il cavo del display per ciascuna porta al fine di verificare se la riproduzione avviene attraverso tutte le porte e non solo attraverso la prima porta del sistema. Se si verificano problemi con una qualsiasi delle porte video, fare clic sul pulsante “No” e prendere nota dei dettagli dell'errore. Se il tipo di porta corretto viene visualizzato ma non viene rilevato il display collegato, è possibile che il relativo driver non ne rilevi la presenza." },
                        { "ToolName", "I/O Video" },
                        { "Name", "I/O Video " },
                        { "FailureDetails", "Dettagli dell'errore" },
                        { "ForMoreInformation", "Per ulteriori informazioni" },
                        { "Description", "Se si verificano problemi con una qualsiasi delle porte video, fare clic sul pulsante “No” e prendere nota dei dettagli dell'errore. Se il tipo di porta corretto viene visualizzato ma non viene rilevato il display collegato, è possibile che il relativo driver non ne rilevi la presenza." },
                        { "Next", "Avanti" },
                        { "Description1", "Abilitato" },
                        { "No", "No" },
                        { "Yes", "Sì" },
                        { "Disabled", "Disabilitato" },
                        { "Enabled", "Abilitato" },
                        { "Enable", "Abilita" },
                        { "DeviceInstructions", "Il test troverà tutte le porte di uscita video collegate ai display e ne visualizzerà i risultati. È necessario scollegare e ricollegare il cavo del display per ciascuna porta al fine di verificare se la riproduzione avviene attraverso tutte le porte e non solo attraverso la prima porta del sistema." },
                        { "Active", "Attivo" },
                        { "Inactive", "Inattivo" },
                        { "VideoIOText7", "Connettore video" },
                        { "Question1", "Informazioni sulla versione del driver del dispositivo:" },
                        { "Question2", "Nome del monitor:" },
                        { "PortNote1", "La parte superiore della pagina verrà utilizzata per rilevare le porte visualizzate come false." },
                        { "PortNote2", "Assicurarsi che queste porte siano le stesse alle quali sono stati collegati i monitor." },
                        { "VideoIOText6", "Informazioni sulla versione del driver del dispositivo:" },
                        { "VideoIOText5", "Non compilato" },
                        { "Refresh", "Aggiorna" },
                        { "VideoIOText1", "Vero" },
                        { "VideoIOText2", "Falso" },
                        { "VideoIOText3", "Connettore video:" },
                        { "VideoIOText4", "Grigio - Connettore video inattivo" },
                        { "Cancel", "Annulla" },
                    }
                },
                { "de",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "In diesem Test sucht das Programm nach den Videoausgängen, die am Display angeschlossen sind, und zeigt die Ergebnisse. Sie müssen die Verbindung des Displaykabels am Stecker trennen und neu herstellen, um zu prüfen, ob der Player an allen Ausgängen den Videostream wiedergibt. Falls an einem der Ausgänge ein Problem auftritt, wählen Sie „Nein“ und notieren Sie die Fehlerdetails. Wird der korrekte Ausgangstyp angezeigt, das angeschlossene Display aber nicht gefunden, liegt es eventuell daran, dass das Display von der WMI-Schnittstelle nicht richtig erkannt wird." },
                        { "ToolName", "Video-E/A" },
                        { "Name", "Video-E/A" },
                        { "FailureDetails", "Einzelheiten zum Fehler" },
                        { "ForMoreInformation", "Weitere Informationen" },
                        { "Description", "Bei einem Fehler wählen Sie die Schaltfläche „Nein“ und notieren die Einzelheiten zum Fehler. Wird der korrekte Ausgabetyp angezeigt, das angeschlossene Display aber nicht gefunden, kann das darauf hinweisen, dass das Display vom WMI nicht richtig erkannt wird." },
                        { "Next", "Weiter" },
                        { "Description1", "Aktivieren" },
                        { "No", "Nein" },
                        { "Yes", "Ja" },
                        { "Disabled", "Deaktiviert" },
                        { "Enabled", "Aktiviert" },
                        { "Enable", "Aktivieren" },
                        { "DeviceInstructions", "Der Test sucht nach allen an den Displays vorhandenen Videoausgängen und zeigt die Ergebnisse an. Sie müssen die Verbindung des Displaykabels am Stecker trennen und neu herstellen, um zu prüfen, ob der Player an allen Ausgängen den Videostream wiedergibt." },
                        { "Active", "Aktiv" },
                        { "Inactive", "Inaktiv" },
                        { "VideoIOText7", "Video-Anschluss" },
                        { "Question1", "Informationen zur Geräteversion:" },
                        { "Question2", "Monitorname:" },
                        { "PortNote1", "Anhand des oberen Teils der Seite werden die Anschlüsse ermittelt, die als \"Falsch\" angezeigt werden." },
                        { "PortNote2", "Achten Sie darauf, dass es sich nur um die Anschlüsse handelt, die bei den Monitoren angezeigt werden." },
                        { "VideoIOText6", "Informationen zur Version des Geräteverwaltungsprogramms:" },
                        { "VideoIOText5", "Nicht ausgefüllt" },
                        { "Refresh", "Aktualisieren" },
                        { "VideoIOText1", "Richtig" },
                        { "VideoIOText2", "Falsch" },
                        { "VideoIOText3", "Video-Anschluss:" },
                        { "VideoIOText4", "Grau - Inaktiver Video-Anschluss" },
                        { "Cancel", "Abbrechen" },
                    }
                },
                { "es",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "Esta prueba detectará las salidas de vídeo conectadas a la pantalla y mostrará los resultados. Debe desconectar y volver a conectar el cable de la pantalla para cada conector y comprobar si el reproductor funciona en todas las salidas y no sólo en la primera salida del sistema. Si hay un problema con alguna salida, haga clic en el botón No y anote los detalles del error. Si se muestra el tipo de salida correcto pero la pantalla conectada no se encuentra, es posible que no se esté detectando la pantalla correctamente a través de la interfaz de invocación WMI." },
                        { "ToolName", "Entrada/Salida de vídeo" },
                        { "Name", "Entrada/Salida de vídeo" },
                        { "FailureDetails", "Detalles del error" },
                        { "ForMoreInformation", "Para obtener más información" },
                        { "Description", "Si hay un problema con alguna salida, haga clic en el botón No y anote los detalles de dicho error. Si se muestra el tipo de salida correcto pero la pantalla conectada no se encuentra y no se detecta correctamente dicha pantalla a través de WMI." },
                        { "Next", "Siguiente" },
                        { "Description1", "Activar" },
                        { "No", "No" },
                        { "Yes", "Sí" },
                        { "Disabled", "Desactivado" },
                        { "Enabled", "Activado" },
                        { "Enable", "Activar" },
                        { "DeviceInstructions", "La prueba encontrará todas las salidas de vídeo conectadas a las pantallas y mostrará los resultados. Debe desconectar y volver a conectar el cable de la pantalla para cada conector y comprobar si el reproductor funciona en todas las salidas y no sólo en la primera salida del sistema." },
                        { "Active", "Activo" },
                        { "Inactive", "Inactivo" },
                        { "VideoIOText7", "Conector de vídeo" },
                        { "Question1", "Información sobre la versión del controlador del dispositivo:" },
                        { "Question2", "Nombre del monitor:" },
                        { "PortNote1", "La parte superior de la página se utilizará para detectar los puertos que se muestran  como FALSO (False)." },
                        { "PortNote2", "Asegúrese de que estos son los mismos puertos que los que conectó a los monitores." },
                        { "VideoIOText6", "Información sobre la versión del controlador del dispositivo:" },
                        { "VideoIOText5", "No se han rellenado" },
                        { "Refresh", "Actualizar" },
                        { "VideoIOText1", "VERDADERO" },
                        { "VideoIOText2", "FALSO" },
                        { "VideoIOText3", "Conector de vídeo:" },
                        { "VideoIOText4", "Gris - Conector de vídeo inactivo" },
                        { "Cancel", "Cancelar" },
                    }
                },
                { "ja",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "このテストでは、ビデオ IO ツールが、ディスプレイに接続されているビデオ出力(複数可)を見つけて、結果を表示します。システム上の最初の出力だけでなく、すべての出力でプレーヤーが動作しているかどうかをチェックするには、ディスプレイケーブルを切断して再接続する必要があります。いずれかの出力に問題がある場合は、[いいえ]ボタンをクリックして、失敗の詳細を記録してください。正しい出力タイプが表示されているのに、接続しているディスプレイが見つからない場合は、WMI 呼び出しインターフェースでディスプレイが正しく認識されていないことが考えられます。" },
                        { "ToolName", "ビデオ IO" },
                        { "Name", "ビデオ IO" },
                        { "FailureDetails", "失敗の詳細" },
                        { "ForMoreInformation", "追加情報" },
                        { "Description", "いずれかの出力に問題がある場合は、[いいえ]ボタンをクリックして、失敗の詳細を記録してください。正しい出力タイプが表示されているのに、表示対象が見つからず、WMI によってディスプレイが正しく認識されていない場合は、ディスプレイが正しく認識されていないことが考えられます。" },
                        { "Next", "次へ" },
                        { "Description1", "有効にする" },
                        { "No", "いいえ" },
                        { "Yes", "はい" },
                        { "Disabled", "無効" },
                        { "Enabled", "有効" },
                        { "Enable", "有効にする" },
                        { "DeviceInstructions", "テストは、ディスプレイに接続されているすべてのビデオ出力を見つけて、結果を表示します。システム上の最初の出力だけでなく、すべての出力でプレーヤーが動作しているかどうかをチェックするには、ディスプレイケーブルを切断して再接続する必要があります。" },
                        { "Active", "アクティブ" },
                        { "Inactive", "非アクティブ" },
                        { "VideoIOText7", "ビデオコネクタ" },
                        { "Question1", "デバイス ドライバーのバージョン情報" },
                        { "Question2", "モニター名:" },
                        { "PortNote1", "ページの上部は、[False(誤り)]と表示されるポートを検出するために使用されます。" },
                        { "PortNote2", "これらがモニターに接続したのと同じポートであることを確認してください。" },
                        { "VideoIOText6", "デバイス ドライバーのバージョン情報:" },
                        { "VideoIOText5", "入力なし" },
                        { "Refresh", "更新" },
                        { "VideoIOText1", "True" },
                        { "VideoIOText2", "False" },
                        { "VideoIOText3", "ビデオ コネクタ:" },
                        { "VideoIOText4", "グレー - ビデオ コネクタは非アクティブ" },
                        { "Cancel", "キャンセル" },
                    }
                },
                { "ko",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "이 테스트에서 Video IO Tool에서 디스플레이에 연결된 비디오 출력을 찾아 결과를 표시합니다. 시스템의 첫 번째 출력뿐 아니라 모든 출력에서 플레이어가 작동되는지 확인하려면 각각의 연결에 대해 디스플레이 케이블을 분리하고 다시 연결해야 합니다. 출력 중 문제가 있는 경우 [No] 버튼을 클릭하고 실패 세부 정보를 기록해 두십시오. 올바른 출력 유형이 표시되지만 연결된 디스플레이가 검색되지 않을 경우, WMI 호출 인터페이스가 디스플레이를 제대로 인식하지 못했을 가능성이 있습니다." },
                        { "ToolName", "비디오 IO" },
                        { "Name", "비디오 IO" },
                        { "FailureDetails", "실패 세부 사항" },
                        { "ForMoreInformation", "추가 정보는" },
                        { "Description", "출력 중 문제가 있는 경우 [No] 버튼을 클릭하여 실패 세부 정보를 기록하십시오. 올바른 출력 유형이 표시되지만 표시되는 디스플레이가 검색되지 않고 WMI에서 디스플레이를 제대로 인식하지 못하는 경우." },
                        { "Next", "다음" },
                        { "Description1", "사용" },
                        { "No", "아니요" },
                        { "Yes", "예" },
                        { "Disabled", "사용 안 함" },
                        { "Enabled", "사용" },
                        { "Enable", "사용" },
                        { "DeviceInstructions", "테스트에서 디스플레이에 연결된 모든 비디오 출력을 찾아 결과를 표시합니다. 시스템의 첫 번째 출력뿐 아니라 모든 출력에서 플레이어가 작동되는지 확인하려면 각각의 연결에 대해 디스플레이 케이블을 분리하고 다시 연결해야 합니다." },
                        { "Active", "활성" },
                        { "Inactive", "비활성" },
                        { "VideoIOText7", "비디오 커넥터" },
                        { "Question1", "장치 드라이버 버전 정보" },
                        { "Question2", "모니터 이름:" },
                        { "PortNote1", "페이지의 윗부분은 False(거짓)로 표시되는 포트를 검출하는 데 사용됩니다." },
                        { "PortNote2", "모니터에 연결된 것과 동일한 포트인지 확인합니다." },
                        { "VideoIOText6", "장치 드라이버 버전 정보:" },
                        { "VideoIOText5", "채워지지 않음" },
                        { "Refresh", "새로 고침" },
                        { "VideoIOText1", "참" },
                        { "VideoIOText2", "거짓" },
                        { "VideoIOText3", "비디오 커넥터:" },
                        { "VideoIOText4", "회색 - 비디오 커넥터 활성화되지 않음" },
                        { "Cancel", "취소" },
                    }
                },
                { "pt-BR",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "No teste, a ferramenta de E/S de Vídeo encontrará as saídas de vídeo conectadas ao(s) mostrador(es) e exibirá os resultados. Desconecte e reconecte o cabo do mostrador para cada conector para verificar se o player funciona em todas as saídas, e não apenas na primeira saída do sistema. Se houver um problema em qualquer saída, clique no botão Não e registre os detalhes da falha. Se o tipo de saída correto for exibido, mas o mostrador conectado não for encontrado, talvez o mostrador não esteja sendo reconhecido corretamente pela interface WMI." },
                        { "ToolName", "E/S de Vídeo" },
                        { "Name", "E/S de Vídeo" },
                        { "FailureDetails", "Detalhes da Falha" },
                        { "ForMoreInformation", "Para obter mais informações," },
                        { "Description", "Se houver um problema em qualquer saída, clique no botão Não e registre os detalhes da falha. Se o tipo de saída correto for exibido, mas o mostrador conectado não for encontrado e o mostrador não estiver sendo reconhecido corretamente por meio do WMI." },
                        { "Next", "Avançar" },
                        { "Description1", "Ativar" },
                        { "No", "Não" },
                        { "Yes", "Sim" },
                        { "Disabled", "Desabilitada" },
                        { "Enabled", "Habilitado" },
                        { "Enable", "Ativar" },
                        { "DeviceInstructions", "O teste encontrará todas as saídas de vídeo conectadas ao(s) mostrador(es) e exibirá os resultados. Você deve desconectar e reconectar o cabo do mostrador para cada conector a fim de verificar se o player funciona em todas as saídas, e não apenas na primeira saída do sistema." },
                        { "Active", "Ativo" },
                        { "Inactive", "Inativo" },
                        { "VideoIOText7", "Conector de Vídeo" },
                        { "Question1", "Informações da versão do driver do dispositivo:" },
                        { "Question2", "Nome do monitor:" },
                        { "PortNote1", "A parte superior da página será usada para detectar as portas que são mostradas como \"Falso\"." },
                        { "PortNote2", "Certifique-se de que estas são as mesmas portas que você conectou aos monitores." },
                        { "VideoIOText6", "Informações da versão do driver do dispositivo:" },
                        { "VideoIOText5", "Não preenchido" },
                        { "Refresh", "Atualizar" },
                        { "VideoIOText1", "Verdadeiro" },
                        { "VideoIOText2", "Falso" },
                        { "VideoIOText3", "Conector de vídeo:" },
                        { "VideoIOText4", "Cinza - Conector de vídeo inativo" },
                        { "Cancel", "Cancelar" },
                    }
                },
                { "pt",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "No teste, a ferramenta de E/S de Vídeo encontrará as saídas de vídeo conectadas ao(s) mostrador(es) e exibirá os resultados. Desligue e volte a ligar o cabo do mostrador para cada conector para verificar se o player funciona em todas as saídas, e não apenas na primeira saída do sistema. Se houver um problema em qualquer saída, clique no botão Não e registe os detalhes da falha. Se o tipo de saída correto for apresentado, mas o mostrador ligado não for encontrado, talvez o mostrador não esteja a ser reconhecido corretamente pela interface WMI." },
                        { "ToolName", "E/S de Vídeo" },
                        { "Name", "E/S de Vídeo" },
                        { "FailureDetails", "Detalhes da Falha" },
                        { "ForMoreInformation", "Para obter mais informações," },
                        { "Description", "Se houver um problema em qualquer saída, clique no botão Não e registe os detalhes da falha. Se o tipo de saída correto for apresentado, mas o mostrador ligado não for encontrado e o mostrador não estiver a ser reconhecido corretamente através do WMI." },
                        { "Next", "Seguinte" },
                        { "Description1", "Ativar" },
                        { "No", "Não" },
                        { "Yes", "Sim" },
                        { "Disabled", "Desativado" },
                        { "Enabled", "Ativado" },
                        { "Enable", "Ativar" },
                        { "DeviceInstructions", "O teste encontrará todas as saídas de vídeo conectadas ao(s) mostrador(es) e exibirá os resultados. Deve desligar e voltar a ligar o cabo do mostrador para cada conector a fim de verificar se o player funciona em todas as saídas, e não apenas na primeira saída do sistema." },
                        { "Active", "Ativo" },
                        { "Inactive", "Inativo" },
                        { "VideoIOText7", "Conector de Vídeo" },
                        { "Question1", "Informações da versão do driver do dispositivo:" },
                        { "Question2", "Nome do monitor:" },
                        { "PortNote1", "A parte superior da página será usada para detetar as portas que são mostradas como \"Falso\"." },
                        { "PortNote2", "Certifique-se de que estas são as mesmas portas que ligou aos monitores." },
                        { "VideoIOText6", "Informações da versão do driver do dispositivo:" },
                        { "VideoIOText5", "Não preenchido" },
                        { "Refresh", "Atualizar" },
                        { "VideoIOText1", "Verdadeiro" },
                        { "VideoIOText2", "Falso" },
                        { "VideoIOText3", "Conector de vídeo:" },
                        { "VideoIOText4", "Cinza - Conector de vídeo inativo" },
                        { "Cancel", "Cancelar" },
                    }
                },
                { "ru",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "В ходе данного теста программа диагностики ввода-вывода выполнит поиск видеовыводов, подключенных к экрану(экранам), и отобразит результаты. Чтобы убедиться в том, что плеер работает при подключении ко всем выводам, а не только к первому, отключите и заново подключите кабель экрана к каждому разъему. В случае появления ошибки відеовывода необходимо нажать кнопку \"Нет\" и зафиксировать сведения о возникшей проблеме. Если указан правильный тип видеовывода, но подключенный экран не обнаружен, возможной причиной может быть его некорректное распознавание программой в реальном времени. (de)" },
                        { "ToolName", "Инструмент дисковой проверки" },
                        { "Name", "Инструмент дисковой проверки" },
                        { "FailureDetails", "Подробная информация об ошибке" },
                        { "ForMoreInformation", "Для получения дополнительной информации" },
                        { "Description", "В случае появления ошибки видеовывода необходимо нажать кнопку \"Нет\" и зафиксировать подробные сведения о возникшей проблеме. Если указан правильный тип видеовывода, но подключенный экран не обнаружен, возможной причиной может быть его некорректное распознавание программой в реальном времени." },
                        { "Next", "Далее" },
                        { "Description1", "Включить" },
                        { "No", "Нет" },
                        { "Yes", "Да" },
                        { "Disabled", "Отключено" },
                        { "Enabled", "Включить" },
                        { "Enable", "Включить" },
                        { "DeviceInstructions", "В ходе данного теста будут выполнены поиск видеовыводов, подключенных к экрану (экранам), и отображение результатов. Чтобы убедиться в том, что плеер работает при подключении ко всем выводам, а не только к первому, отключите и заново подключите кабель экрана к каждому разъему." },
                        { "Active", "Активно" },
                        { "Inactive", "Неактивно" },
                        { "VideoIOText7", "Видеоразъем" },
                        { "Question1", "сведения о версии драйвера" },
                        { "Question2", "Имя монитора" },
                        { "PortNote1", "В верхней части страницы будут показаны порты, неправильно указанные программой." },
                        { "PortNote2", "Проверьте, эти ли порты подключены мониторам." },
                        { "VideoIOText6", "Сведения о версии драйвера:" },
                        { "VideoIOText5", "Ненастроено" },
                        { "Refresh", "Обновить" },
                        { "VideoIOText1", "Правильно" },
                        { "VideoIOText2", "Неправильно" },
                        { "VideoIOText3", "Видеоразъем:" },
                        { "VideoIOText4", "Серый цвет, неактивный видеоразъем" },
                        { "Cancel", "Отмена" },
                    }
                },
                { "tr",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "Bu testte Video GÇ Aracı ekrana bağlı video çıkışlarını bulacak ve sonuçları görüntüleyecektir. Oynatıcının sadece sistemdeki ilk çıkış yerine tüm çıkışlarda çalışıp çalışmadığını kontrol etmek için her konektör üzerindeki ekran kablosunu sökmeli ve yeniden takmalısınız. Çıkışlardan herhangi birinde problem varsa, Hayır düğmesine tıklayın ve arıza bilgisini kaydedin. Eğer doğru çıkış türü gösteriliyor, ama bağlı ekran bulunamıyor ise, WMI çağrısı ekranı doğru tanımlamıyor olabilir." },
                        { "ToolName", "Video GÇ" },
                        { "Name", "Video GÇ" },
                        { "FailureDetails", "Arıza ayrıntıları" },
                        { "ForMoreInformation", "Daha fazla bilgi için" },
                        { "Description", "Herhangi bir çıkışta sorun varsa, Hayır düğmesini tıklayın ve arıza ayrıntılarını kaydedin. Eğer doğru çıkış türü gösteriliyor ama görüntülenen ekran bulunamıyor ve ekran WMI tarafından doğru tanımlanmıyorsa." },
                        { "Next", "Sonraki" },
                        { "Description1", "Etkinleştir" },
                        { "No", "Hayır" },
                        { "Yes", "Evet" },
                        { "Disabled", "Devre dışı" },
                        { "Enabled", "Etkin" },
                        { "Enable", "Etkinleştir" },
                        { "DeviceInstructions", "Bu test ekrana bağlanmış tüm video çıkışlarını bulacak ve sonuçları görüntüleyecektir. Oynatıcının sadece sistemdeki ilk çıkış yerine tüm çıkışlarda çalışıp çalışmadığını kontrol etmek için her konektör üzerindeki ekran kablosunu sökmeli ve yeniden takmalısınız." },
                        { "Active", "Aktif" },
                        { "Inactive", "Etkin değil" },
                        { "VideoIOText7", "Video Konektörü" },
                        { "Question1", "Cihaz sürücü sürüm bilgileri" },
                        { "Question2", "Monitör adı:" },
                        { "PortNote1", "Sayfanın üst kısmı Yanlış olarak gösterilen portları belirlemek için kullanılacaktır." },
                        { "PortNote2", "Bunların monitörlere bağladığınız portlarla aynı olduğundan emin olun." },
                        { "VideoIOText6", "Cihaz sürücü sürüm bilgileri:" },
                        { "VideoIOText5", "Doldurulmamış" },
                        { "Refresh", "Yenile" },
                        { "VideoIOText1", "Doğru" },
                        { "VideoIOText2", "Yanlış" },
                        { "VideoIOText3", "Video konektörü:" },
                        { "VideoIOText4", "Griler-Devre dışı video konektörü" },
                        { "Cancel", "Vazgeç" },
                    }
                },
                { "cs",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "V tomto testu nástroj Video IO najde připojené výstupy displejů a zobrazí výsledky. Kabel displeje je nutné pro každý konektor odpojit a připojit, abyste zjistili, zda přehrávač funguje ve všech výstupech, nikoli pouze v prvním výstupu systému. Pokud některý výstup nefunguje, klikněte na tlačítko Ne a zaznamenejte podrobnosti o chybě. Pokud se zobrazí správný typ výstupu, ale nenajde se příslušný displej, není spravně rozpoznáván rozhraním pro vyvolání WMI." },
                        { "ToolName", "Video I/O" },
                        { "Name", "Video I/O" },
                        { "FailureDetails", "Podrobnosti selhání" },
                        { "ForMoreInformation", "Další informace" },
                        { "Description", "Pokud při některém z výstupů nastane problém, klikněte na tlačítko Ne a zaznamenejte informace o chybě. Pokud se zobrazí správný typ výstupu, ale najde se příslušný displej, není spravně rozpoznáván WMI." },
                        { "Next", "Další" },
                        { "Description1", "Povolit" },
                        { "No", "Ne" },
                        { "Yes", "Ano" },
                        { "Disabled", "Zakázáno" },
                        { "Enabled", "Povoleno" },
                        { "Enable", "Povolit" },
                        { "DeviceInstructions", "Nástroj Video IO najde připojené výstupy displejů a zobrazí výsledky. Kabel displeje je nutné pro každý konektor odpojit a připojit, abyste zjistili, zda přehrávač funguje ve všech výstupech, nikoli pouze v prvním výstupu systému." },
                        { "Active", "Aktivní" },
                        { "Inactive", "Neaktivní" },
                        { "VideoIOText7", "Video konektor" },
                        { "Question1", "Informace o verzi ovladače zařízení" },
                        { "Question2", "Název monitoru:" },
                        { "PortNote1", "Horní část stránky slouží ke zjišťování portů, které budou zobrazeny jako nepravdivé." },
                        { "PortNote2", "Ujistěte se, že jde o stejné porty, ke kterým jste připojili monitory." },
                        { "VideoIOText6", "Informace o verzi ovladače zařízení:" },
                        { "VideoIOText5", "Nevyplněno" },
                        { "Refresh", "Aktualizovat" },
                        { "VideoIOText1", "True" },
                        { "VideoIOText2", "False" },
                        { "VideoIOText3", "Video konektor:" },
                        { "VideoIOText4", "Šedý – neaktivní video konektor" },
                        { "Cancel", "Zrušit" },
                    }
                },
                { "da",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "I denne test finder Videoudstyr-værktøjet de videoudgange, der er tilsluttet skærmen, og viser resultaterne. Du skal frakoble og tilslutte skærmkablet igen for hver stikforbindelse for at kontrollere, om afspilleren fungerer på alle udgange og ikke kun den første udgang i systemet. Hvis der er et problem med en udgang, skal du klikke på knappen Nej og notere fejldetaljerne. Hvis der vises den korrekte udgangstype, men den tilsluttede skærm ikke findes, skyldes det muligvis, at skærmen ikke genkendes korrekt af appen til WMI-kald." },
                        { "ToolName", "Videoudstyr" },
                        { "Name", "Videoudstyr" },
                        { "FailureDetails", "Fejldetaljer" },
                        { "ForMoreInformation", "Få flere oplysninger" },
                        { "Description", "Hvis der er problemer med en udgang, skal du klikke på knappen Nej og optegne fejldetaljerne. Hvis den korrekte udgangstype vises, men den skærm, der er tilsluttet, ikke findes, og skærmen ikke genkendes korrekt af WMI." },
                        { "Next", "Næste" },
                        { "Description1", "Aktiver" },
                        { "No", "Nej" },
                        { "Yes", "Ja" },
                        { "Disabled", "Deaktiveret" },
                        { "Enabled", "Aktiveret" },
                        { "Enable", "Aktiver" },
                        { "DeviceInstructions", "Med denne test finder Videoudstyr-værktøjet alle de videoudgange, der er tilsluttet skærmen, og viser resultaterne. Du skal frakoble og tilslutte skærmkablet igen for hver stikforbindelse for at kontrollere, om afspilleren fungerer på alle udgange og ikke kun den første udgang i systemet." },
                        { "Active", "Aktiv" },
                        { "Inactive", "Inaktiv" },
                        { "VideoIOText7", "Stik til video" },
                        { "Question1", "Enhedsdriverens versionsoplysninger" },
                        { "Question2", "Skærmens navn:" },
                        { "PortNote1", "Denne del af siden bruges til at registrere, hvilke porte der vises som forkerte." },
                        { "PortNote2", "Kontrollér, at det er de samme porte, som du har tilsluttet skærmene." },
                        { "VideoIOText6", "Enhedsdriverens versionsoplysninger:" },
                        { "VideoIOText5", "Ikke udfyldt" },
                        { "Refresh", "Opdater" },
                        { "VideoIOText1", "Sand" },
                        { "VideoIOText2", "Falsk" },
                        { "VideoIOText3", "Stik til video:" },
                        { "VideoIOText4", "Gråt – inaktivt stik til video" },
                        { "Cancel", "Annuller" },
                    }
                },
                { "el",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "Σε αυτή τη δοκιμή, το εργαλείο Video IO θα ελέγξει αν συμβαίνει επικοινωνία στις καρτζιτικές εισόδους/εξόδους εικόνας που είναι συνδεδεμένες με την (τις) οθόνη(ες). Πρέπει να αποσυνδέσετε και να επανασυνδέσετε το καλώδιο της οθόνης για κάθε υποδοχή για να ελέγξετε αν η συσκευή αναπαραγωγής λειτουργεί σε όλες τις εισόδους/εξόδους και όχι μόνο στην πρώτη είσοδο/έξοδο στο σύστημα. Αν υπάρχει πρόβλημα με οποιαδήποτε είσοδο/έξοδο, κάντε κλικ στο κουμπί Όχι και καταγράψτε τις λεπτομέρειες του σφάλματος. Αν εμφανίζεται ο σωστός τύπος εισόδου/εξόδου, αλλά δεν βρίσκεται η συνδεδεμένη οθόνη, μπορεί να σημαίνει ότι η οθόνη δεν αναγνωρίζεται σωστά από τη διασύνδεση επικλήσεων WMI." },
                        { "ToolName", "Είσοδος/έξοδος βίντεο" },
                        { "Name", "Είσοδος/έξοδος βίντεο" },
                        { "FailureDetails", "Λεπτομέρειες που σφάλματος" },
                        { "ForMoreInformation", "Για περιόσοτερες πληροφορίες" },
                        { "Description", "Αν υπάρχει πρόβλημα με οποιαδήποτε είσοδο/έξοδο, κάντε κλικ στο κουμπί Όχι και καταγράψτε τις λεπτομέρειες του σφάλματος. Αν εμφανίζεται ο σωστός τύπος εισόδου/εξόδου, αλλά δεν ανιχνεύεται η συνδεδεμένη οθόνη και ο WMI δεν ανιχνεύει σωστά την οθόνη." },
                        { "Next", "Επόμενο" },
                        { "Description1", "Ενεργό" },
                        { "No", "Όχι" },
                        { "Yes", "Ναι" },
                        { "Disabled", "Απενεργοποιήμένο" },
                        { "Enabled", "Ενεργό" },
                        { "Enable", "Ενεργό" },
                        { "DeviceInstructions", "Στη δοκιμή θα βρεθούν όλες οι καρτζιτικές είσοδοι/έξοδοι εικόνας που είναι συνδεδεμένες με την οθόνη και θα εμφανιστούν τα αποτελέσματα. Πρέπει να αποσυνδέσετε και να επανασυνδέσετε το καλώδιο της οθόνης για κάθε υποδοχή για να ελέγξετε αν η συσκευή αναπαραγωγής λειτουργεί σε όλες τις εισόδους/εξόδους και όχι μόνο στην πρώτη είσοδο/έξοδο του συστήματος." },
                        { "Active", "Ενεργό" },
                        { "Inactive", "Μη ενεργό" },
                        { "VideoIOText7", "Σύνδεσμος βίντεο" },
                        { "Question1", "Πληροφορίες έκδοσης προγράμματος οδήγησης συσκευής" },
                        { "Question2", "Όνομα μόνιτορ:" },
                        { "PortNote1", "Το πάνω μέρος της σελίδας θα χρησιμοποιηθεί για τον εντοπισμό των θυρών που εμφανίζονται ως ψευδείς (False)." },
                        { "PortNote2", "Βεβαιωθείτε ότι πρόκειται για τις ίδιες θύρες με τις οποίες είναι συνδεδεμένα τα μόνιτορ." },
                        { "VideoIOText6", "Πληροφορίες έκδοσης προγράμματος οδήγησης συσκευής:" },
                        { "VideoIOText5", "Δεν έχει συμπληρωθεί" },
                        { "Refresh", "Ανανέωση" },
                        { "VideoIOText1", "Αληθής" },
                        { "VideoIOText2", "Ψευδής" },
                        { "VideoIOText3", "Σύνδεση τισ κάρτα οθόνης:" },
                        { "VideoIOText4", "Γκρι - Μη ενεργής θύρα τησ κάρτασ οθόνησ " },
                        { "Cancel", "Ακύρωση" },
                    }
                },
                { "he",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "בבדיקה זו, כלי VideoIO י מצא את היציאות מהצגה המחוברות לתצוגת ויציג את התוצאות. עליך לנתק ולחבר שוב את כבל התצוגה עבור כל מחבר כדי לבדוק אם נגן עובד עם כל היציאות ולא רק עם היציאה הראשונה במערכת. אם יש בעיה מהצגה יציאה, לחץ על הכפתור \"לא\" התקליטו את פרטי כשל. אם סוג היציאה הנכונה מוצג, אך התצוגה המחוברת אינה נמצאת, ייתכן שהתצוגה אינה נזהה כהלכה על ידי ממשק הקריאה WMI." },
                        { "ToolName", "VideoIO" },
                        { "Name", "VideoIO" },
                        { "FailureDetails", "פרטי כשל" },
                        { "ForMoreInformation", "למידע נוסף" },
                        { "Description", "אם יש בעיה מהצגה היציאה, לחץ על הכפתור \"לא\" הקלטת פרטי כשל. אם סוג היציאה הנכונה מוצג, אך התצוגה המחוברת אינה נמצאת ותצוגה אינה נזהה כהלכה על ידי וWMI." },
                        { "Next", "הבא" },
                        { "Description1", "הפעלה" },
                        { "No", "לא" },
                        { "Yes", "כן" },
                        { "Disabled", "מושבת" },
                        { "Enabled", "מופעל" },
                        { "Enable", "הפעלה" },
                        { "DeviceInstructions", "בדיקה ימצא את כל היציאות המופנים שמחובר לתצוגת (ים) ויציגו את התוצאות. עליך לנתק ולחבר שוב את כבל התצוגה עבור כל מחבר כדי לבדוק אם נגן עובד עם כל היציאות ולא רק עם היציאה הראשונה על המערכת." },
                        { "Active", "פעיל" },
                        { "Inactive", "לא פעיל" },
                        { "VideoIOText7", "מחבר וידאו" },
                        { "Question1", "נהג מכשיר מידע על הגרסאות" },
                        { "Question2", "שם המסך:" },
                        { "PortNote1", "החלק העליון של הדף ישמש כדי לזהות את היציאות המוצגים כ-FALSE (שקר)." },
                        { "PortNote2", "ודא אלה הנמלים זהים זה של המסכים." },
                        { "VideoIOText6", "מידע על הגרסה של נהג המכשיר:" },
                        { "VideoIOText5", "לא מאוכלס" },
                        { "Refresh", "רענון" },
                        { "VideoIOText1", "לפירוט" },
                        { "VideoIOText2", "באופן שגוי" },
                        { "VideoIOText3", "כבל מחבר תצוגה:" },
                        { "VideoIOText4", "אפור - הלא פעיל מחברי וידאו" },
                        { "Cancel", "ביטול" },
                    }
                },
                { "hi",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "इस परीक्षण में, ‘विडियो IO टूल’ प्रदर्शन (डिसप्ले) से संबद्ध विडियो आउटपुट को ढूंढेगा और परिणामों को प्रदर्शित करेगा। आपको प्रत्येक कनेक्टर के लिए डिसप्ले केबल को जाँचना होगा और तब पुनः संबद्ध करना होगा ताकि पता चल सके कि प्रणाली में मात्र पहले आउटपुट के बजाए पालक सभी आउटपुटों तक कार्य करता है या नहीं। यदि किसी आउटपुट के साथ कोई समस्या हो तो, बटन ‘विफलता’ पर क्लिक करें और विफलता के विवरण रिकॉर्ड करें। यदि सही आउटपुट प्रकार प्रदर्शित होता है, किन्तु संबद्ध डिसप्ले नहीं मिला तो, हो सकता है कि डिसप्ले WMI आहूत अंतराफलक द्वारा उचित तरीके से पहचाना नहीं गया हो।" },
                        { "ToolName", "विडियो IO" },
                        { "Name", "विडियो IO" },
                        { "FailureDetails", "विफलता के विवरण" },
                        { "ForMoreInformation", "अधिक जानकारी के लिए" },
                        { "Description", "यदि किसी आउटपुट के साथ कोई समस्या हो तो बटन \"नहीं\" पर क्लिक करें और विफलता के विवरण रिकॉर्ड करें। यदि सही आउटपुट प्रकार प्रदर्शित होता है किन्तु संबद्ध डिसप्ले नहीं मिलता और डिसप्ले टूल द्वारा उचित तरीके से पहचाना नहीं जाता।" },
                        { "Next", "अगला" },
                        { "Description1", "सक्षम" },
                        { "No", "नहीं" },
                        { "Yes", "हाँ" },
                        { "Disabled", "अक्षम" },
                        { "Enabled", "सक्षम" },
                        { "Enable", "सक्षम" },
                        { "DeviceInstructions", "परीक्षा डिसप्ले (प्रदर्शों) से कनेक्ट सभी प्रदर्शन आउटपुट को ढ़ूँढेंगा और परिणाम को प्रदर्शित करेंगा। आपको प्रत्येक कनेक्टर के लिए डिसप्ले केबल को जाँचना होगा और तब पुनः संलग्न करना होगा ताकि जान सकें कि क्या खिलाड़ी सभी आउटपुटों पर कार्य करता है, प्रणाली में प्रथम आउटपुट मात्र पर नहीं।" },
                        { "Active", "सक्रिय" },
                        { "Inactive", "निष्क्रिय" },
                        { "VideoIOText7", "वीडियो कनेक्टर" },
                        { "Question1", "डिवाइस ड्राइवर संस्करण की जानकारी" },
                        { "Question2", "मॉनिटर का नाम:" },
                        { "PortNote1", "पृष्ठ के ऊपरी भाग को उन   पोर्टों का पता लगाने के लिए उपयोग किया जाता है जो False दिखाए जाते हैं." },
                        { "PortNote2", "पुष्टि करें कि ये मॉनिटर के साथ कनेक्ट किए गए  पोर्ट हैं." },
                        { "VideoIOText6", "डिवाइस ड्राइवर संस्करण की जानकारी:" },
                        { "VideoIOText5", "आबाद नहीं" },
                        { "Refresh", "रिफ्रेश" },
                        { "VideoIOText1", "Truth" },
                        { "VideoIOText2", "False" },
                        { "VideoIOText3", "वीडियो कनेक्टर:" },
                        { "VideoIOText4", "ग्रे  - वीडियो कनेक्टर निष्क्रिय" },
                        { "Cancel", "रद्द करें" },
                    }
                },
                { "hr",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "U ovom će testu alat za video ulaze/izlaze pronaći video izlaze povezane s prikazom(ima) i prikazati rezultate. Kabel prikaza morat ćete za svaki priključak odspojiti pa povezati da provjerite funkcionira li medijski player na svim izlazima, a ne samo na prvom izlazu sustava. Ako dođete do problema s bilo kojim izlazom, kliknite gumb Ne i zabilježite pojedinosti o grešci. Ako se prikazuje odgovarajuća vrsta izlaza, ali nije pronađen povezani prikaz, moguće je da ga WMI poziv nije ispravno identificirao." },
                        { "ToolName", "Video ulaz/izlaz" },
                        { "Name", "Video ulaz/izlaz" },
                        { "FailureDetails", "Pojedinosti o grešci" },
                        { "ForMoreInformation", "Za više informacija" },
                        { "Description", "Ako postoji problem s bilo kojim izlazom, kliknite gumb Ne i zabilježite pojedinosti o grešci. Ako se prikazuje odgovarajuća vrsta izlaza, ali se ne pronalazi priključeni prikaz i WMI ga ne može ispravno prepoznati." },
                        { "Next", "Naprijed" },
                        { "Description1", "Omogući" },
                        { "No", "Ne" },
                        { "Yes", "Da" },
                        { "Disabled", "Onemogućeno" },
                        { "Enabled", "Omogućeno" },
                        { "Enable", "Omogući" },
                        { "DeviceInstructions", "Test će pronaći sve video izlaze povezane s prikazom(ima) i prikazati rezultate. Kabel prikaza morat ćete za svaki priključak odspojiti pa povezati da provjerite funkcionira li medijski player na svim izlazima, a ne samo na prvom izlazu sustava." },
                        { "Active", "Aktivni" },
                        { "Inactive", "Neaktivni" },
                        { "VideoIOText7", "Video priključak" },
                        { "Question1", "Informacije o verziji upravljačkog programa uređaja" },
                        { "Question2", "Ime monitora:" },
                        { "PortNote1", "Gornji dio stranice koristi se za otkrivanje priključaka koji se prikazuju kao \"False\"." },
                        { "PortNote2", "Provjerite jesu ovo isti priključci koje ste povezali s monitorima." },
                        { "VideoIOText6", "Informacije o verziji upravljačkog programa uređaja:" },
                        { "VideoIOText5", "Nije ispunjeno" },
                        { "Refresh", "Osvježi" },
                        { "VideoIOText1", "Istina" },
                        { "VideoIOText2", "Lažno" },
                        { "VideoIOText3", "Video priključak:" },
                        { "VideoIOText4", "Sivo - Video priključak je neaktivan" },
                        { "Cancel", "Odustani" },
                    }
                },
                { "hu",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "Ebben a tesztben a Videó I/O Eszköz megkeresi a megjelenítőre csatlakoztatott videokimeneteket és megjeleníti az eredményeket. Válassza le, majd csatlakoztassa újra a kijelzőkábelt az egyes csatlakozókhoz, hogy megállapítsa, a rendszer működik-e minden kimeneten, és nem csak az elsőn. Ha valamelyik kimenettel probléma van, kattintson a Nem gombra, és jegyezze fel a hiba részleteit. Ha a megfelelő kimenet típusa jelenik meg, de nem található a csatlakoztatott kijelző, akkor előfordulhat, hogy a megjelenítőt nem ismeri fel megfelelően a WMI hívási interfész." },
                        { "ToolName", "Videó bemenet/kimenet" },
                        { "Name", "Videó bemenet/kimenet" },
                        { "FailureDetails", "Hiba részletei" },
                        { "ForMoreInformation", "További információk" },
                        { "Description", "Ha bármelyik kiemenettel probléma van kattintson a Nem gombra és rögzítse a hiba részleteit. Ha megjelenik a helyes kimenet típusa, de nem található csatlakoztatott kijelző és a megjelenítőt nem ismeri fel megfelelően a WMI. " },
                        { "Next", "Következő" },
                        { "Description1", "Engedélyezés" },
                        { "No", "Nem" },
                        { "Yes", "Igen" },
                        { "Disabled", "Letitltve" },
                        { "Enabled", "Engedélyezve" },
                        { "Enable", "Engedélyezés" },
                        { "DeviceInstructions", "Ezzel a teszttel megtalálhatja a megjelenítőn (ökön) csatlakoztatott videokimeneteket és megjelenítheti az eredményeket. Válassza le, majd csatlakoztassa újra a kijelzőkábelt az egyes csatlakozókhoz, hogy megállapítsa, a rendszer működik-e minden kimeneten, és nem csak az elsőn." },
                        { "Active", "Aktív" },
                        { "Inactive", "Inaktív" },
                        { "VideoIOText7", "Videocsatlakozó" },
                        { "Question1", "Device driver verzió információ" },
                        { "Question2", "Monitor neve:" },
                        { "PortNote1", "Az oldal felső részén megállapítható, mely portok nem működőképesek." },
                        { "PortNote2", "Győződjön meg arról, hogy ezek ugyanazok a portok, mint amelyekhez rácsatlakozott a monitorok." },
                        { "VideoIOText6", "Device driver verzió információ:" },
                        { "VideoIOText5", "Nem adott meg adatot" },
                        { "Refresh", "Frissítés" },
                        { "VideoIOText1", "Igazság" },
                        { "VideoIOText2", "Hamis" },
                        { "VideoIOText3", "Videocsatlakozó:" },
                        { "VideoIOText4", "Szürke - Inaktív videocsatlakozó" },
                        { "Cancel", "Mégse" },
                    }
                },
                { "id",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "Pada pengujian ini, Alat I/O Video akan menemukan output video yang terhubung ke tampilan dan menampilkan hasilnya. Anda harus melepas dan menyambung kembali kabel tampilan pada setiap konektor untuk memastikan apakah pemutar bekerja pada semua output, bukan hanya pada output pertama sistem. Jika terjadi masalah dengan output, klik tombol Tidak dan rekam detail kegagalan. Jika tipe output yang tampil benar, namun tidak ditemukan tampilan yang terhubung, artinya mungkin tampilan tidak dikenali dengan benar melalui antarmuka panggilan WMI." },
                        { "ToolName", "I/O Video" },
                        { "Name", "I/O Video" },
                        { "FailureDetails", "Detail Kegagalan" },
                        { "ForMoreInformation", "Untuk informasi lebih lanjut" },
                        { "Description", "Jika ada masalah dengan output apa pun, klik tombol Tidak dan rekam detail kegagalan. Jika tipe output yang ditampilkan benar namun tampilan yang terhubung tidak ditemukan dan tampilan tidak dikenali dengan benar oleh WMI." },
                        { "Next", "Berikutnya" },
                        { "Description1", "Aktifkan" },
                        { "No", "Tidak" },
                        { "Yes", "Ya" },
                        { "Disabled", "Dinonaktifkan" },
                        { "Enabled", "Diaktifkan" },
                        { "Enable", "Aktifkan" },
                        { "DeviceInstructions", "Pengujian akan menemukan semua output video yang terhubung ke tampilan dan menampilkan hasilnya. Anda harus melepas dan menyambung kembali kabel tampilan pada setiap konektor untuk memastikan apakah pemutar bekerja pada semua output, bukan hanya pada output pertama sistem." },
                        { "Active", "Aktif" },
                        { "Inactive", "Tidak aktif" },
                        { "VideoIOText7", "Konektor Video" },
                        { "Question1", "Informasi versi perangkat driver" },
                        { "Question2", "Nama monitor:" },
                        { "PortNote1", "Bagian atas halaman akan digunakan untuk mendeteksi port yang ditampilkan sebagai Tidak benar." },
                        { "PortNote2", "Pastikan ini adalah port yang sama dengan yang telah dihubungkan ke monitor." },
                        { "VideoIOText6", "Informasi versi perangkat driver:" },
                        { "VideoIOText5", "Tidak diisi" },
                        { "Refresh", "Muat ulang" },
                        { "VideoIOText1", "Benar" },
                        { "VideoIOText2", "Tidak benar" },
                        { "VideoIOText3", "Konektor video:" },
                        { "VideoIOText4", "Abu-abu - Konektor Video Tidak Aktif" },
                        { "Cancel", "Batal" },
                    }
                },
                { "nl",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "In deze test geeft het programma aan welke videouitgangen zijn gekoppeld aan het beeldscherm. U moet voor elke uitgang de kabel loskoppelen en opnieuw aansluiten om te controleren of het programma werkt op alle uitgangen en niet slechts de eerste uitgang. Bij een uitvoerfout moet u de optie Nee selecteren en de foutdetails noteren. Als het type uitgang correct wordt weergegeven maar het gekoppelde beeldscherm niet wordt gevonden, wordt het scherm wellicht niet correct herkend door de WMI-interface." },
                        { "ToolName", "Videouitgang/-ingang" },
                        { "Name", "Videouitgang/-ingang" },
                        { "FailureDetails", "Foutdetails" },
                        { "ForMoreInformation", "Voor meer informatie" },
                        { "Description", "Als er een probleem is met een van de uitgangen, klikt u op de knop Nee en noteert u de foutgegevens. Als het juiste soort uitvoer wordt getoond, maar het verbonden beeldscherm niet wordt gevonden en het beeldscherm niet correct wordt herkend door WMI." },
                        { "Next", "Volgende" },
                        { "Description1", "inschakelen" },
                        { "No", "Nee" },
                        { "Yes", "Ja" },
                        { "Disabled", "Uitgeschakeld" },
                        { "Enabled", "Ingeschakeld" },
                        { "Enable", "inschakelen" },
                        { "DeviceInstructions", "Met de test worden alle videouitgangen gevonden die met het beeldscherm of de beeldschermen zijn verbonden, waarna de resultaten worden weergegeven. U moet voor elke uitgang de kabel loskoppelen en opnieuw aansluiten om te controleren of het programma werkt op alle uitgangen en niet slechts de eerste uitgang." },
                        { "Active", "Actief" },
                        { "Inactive", "Inactief" },
                        { "VideoIOText7", "Videoverbinder" },
                        { "Question1", "Gegevens met apparaatstuurprogramma" },
                        { "Question2", "Naam van de monitor" },
                        { "PortNote1", "In het bovenste deel van de pagina worden poorten als onwaar (False) weergegeven." },
                        { "PortNote2", "Deze poorten moeten dezelfde zijn als de poorten die u op de monitoren hebt aangesloten." },
                        { "VideoIOText6", "Gegevens met apparaatstuurprogramma:" },
                        { "VideoIOText5", "Niet opgegeven" },
                        { "Refresh", "Vernieuwen" },
                        { "VideoIOText1", "Waar" },
                        { "VideoIOText2", "Onwaar" },
                        { "VideoIOText3", "Videoverbinder:" },
                        { "VideoIOText4", "Grijs - Niet-actieve video-connector" },
                        { "Cancel", "Annuleren" },
                    }
                },
                { "nb",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "I denne testen finner Videoverktøyet videoutgangene som er tilkoblet skjermen og viser resultatene. Du må koble fra og koble til igjen skjermkabelen for hver kontakt for å sjekke om spilleren fungerer på alle utganger, og ikke bare på den første utgangen på systemet. Hvis det oppstår problemer med en utgang, klikker du på «Nei»-knappen og noterer feildetaljene. Viser det riktige utgangsformatet men ikke den tilkoblede skjermen, skyldes dette kanskje at skjermen ikke gjenkjennes riktig av ---" },
                        { "ToolName", "Videoutgang" },
                        { "Name", "Videoutgang" },
                        { "FailureDetails", "Feildetaljer" },
                        { "ForMoreInformation", "For mer informasjon" },
                        { "Description", "Hvis det oppstår problemer med noen av utgangene, klikker du på «Nein»-knappen og noterer feildetaljene. Hvis riktig utdatatype vises, men den tilkoblede skjermen ikke blir funnet, og skjermen ikke gjenkjennes riktig av WMI" },
                        { "Next", "Neste" },
                        { "Description1", "Aktiver" },
                        { "No", "Nei" },
                        { "Yes", "Ja" },
                        { "Disabled", "Avslått" },
                        { "Enabled", "Slått på" },
                        { "Enable", "Aktiver" },
                        { "DeviceInstructions", "Testen finner alle videoutgangene som er tilkoblet skjermen og viser resultatene. Du må koble fra og koble til igjen skjermkabelen for hver kontakt for å sjekke om spilleren fungerer på alle utganger, og ikke bare på den første utgangen på systemet." },
                        { "Active", "Aktivt" },
                        { "Inactive", "Inaktivt" },
                        { "VideoIOText7", "Videokontakt" },
                        { "Question1", "Informasjon om driverversjonen for enheten" },
                        { "Question2", "Skjermens navn:" },
                        { "PortNote1", "Øvre del av siden vil i brukes til å oppdage portene som vises som falske." },
                        { "PortNote2", "Kontroller at dette er de samme portene som det som er koblet til skjermene." },
                        { "VideoIOText6", "Informasjon om driverversjonen for enheten:" },
                        { "VideoIOText5", "Ikke utfylt" },
                        { "Refresh", "Oppdater" },
                        { "VideoIOText1", "Korrekt" },
                        { "VideoIOText2", "Falsk" },
                        { "VideoIOText3", "Videokontakt:" },
                        { "VideoIOText4", "Grå- Inaktiv videokontakt" },
                        { "Cancel", "Avbryt" },
                    }
                },
                { "pl",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "W tym teście narzędzie VideoIO będzie wyszukiwało porty wyjściowe podłączone do wyświetlaczy i wyświetli wyniki. Musisz odłączyć i ponownie podłączyć kabel wyświetlacza do wszystkich portów, aby przetestować sprzęt odtwarzający na wszystkich dostępnych wyjściach, a nie tylko na pierwszym wyjściu systemu. W przypadku wykrycia problemów z którymkolwiek z portów, kliknij przycisk Nie i odnotuj ewentualne komunikaty błędu. Jeśli właściwy typ wyjścia jest wyświetlany, jednak odpowiedni wyświetlacz nie został wykryty, może wynikać to z niepoprawnego odczytu danych w ramach ogólnej wywoływalnej usługi WMI." },
                        { "ToolName", "Narzędzie We/Wy dla wideo" },
                        { "Name", "Narzędzie We/Wy dla wideo" },
                        { "FailureDetails", "Informacje o błędzie" },
                        { "ForMoreInformation", "W celu zdobycia dodatkowych informacji" },
                        { "Description", "W przypadku wykrycia problemów z którymkolwiek z wyjść, kliknij przycisk Nie i odnotuj ewentualne komunikaty błędu. W przypadku wyświetlania właściwego rodzaju wyjścia, jednak gdy urządzenie wyświetlające informacje nie zostało wykryte, może zjawisko to wynikać z niepoprawnego odczytu danych w ramach ogólnej wywoływalnej usługi WMI." },
                        { "Next", "Dalej" },
                        { "Description1", "Włącz" },
                        { "No", "Nie" },
                        { "Yes", "Tak" },
                        { "Disabled", "Wyłączony" },
                        { "Enabled", "Włączony" },
                        { "Enable", "Włącz" },
                        { "DeviceInstructions", "Test ten wykryje porty wyjściowe podłączone do monitorów i wyświetli wyniki testu. W przypadku wykrycia problemów z którymkolwiek z wyjść, musisz odłączyć i ponownie podłączyć kabel wyświetlacza do wszystkich portów, aby przetestować sprzęt odtwarzający na wszystkich dostępnych wyjściach, a nie tylko na pierwszym wyjściu systemu." },
                        { "Active", "Aktywne" },
                        { "Inactive", "Nieaktywne" },
                        { "VideoIOText7", "Złącze wideo" },
                        { "Question1", "Informacje o wersji sterownika urządzenia" },
                        { "Question2", "Nazwa monitora:" },
                        { "PortNote1", "Górna część strony będzie wykorzystywana do wykrycia portów oznaczonych jako fałsz (False)." },
                        { "PortNote2", "Upewnij się, że to te same porty, które zostały podłączone do monitorów." },
                        { "VideoIOText6", "Informacje o wersji sterownika urządzenia:" },
                        { "VideoIOText5", "Nie wypełniono" },
                        { "Refresh", "Odśwież" },
                        { "VideoIOText1", "Prawda" },
                        { "VideoIOText2", "Fałsz" },
                        { "VideoIOText3", "Złącze wideo:" },
                        { "VideoIOText4", "Kolor szary - Złącze wideo nieaktywne" },
                        { "Cancel", "Anuluj" },
                    }
                },
                { "pt-PT",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "No teste, a ferramenta de E/S de Vídeo encontrará as saídas de vídeo conectadas ao(s) monitor(es) e exibirá os resultados. É necessário desconectar e reconectar o cabo do monitor para cada ponto de união a fim de verificar se o player funciona em todas as saídas, e não apenas na primeira saída do sistema. Se houver um problema em qualquer saída, clique no botão Não e anote os detalhes da falha. Se o tipo de saída correto for exibido, mas o monitor conectado não for encontrado, talvez o monitor não esteja sendo reconhecido corretamente através da interface de chamada do WMI." },
                        { "ToolName", "E/S de Vídeo" },
                        { "Name", "E/S de Vídeo" },
                        { "FailureDetails", "Detalhes da Falha" },
                        { "ForMoreInformation", "Para obter mais informações" },
                        { "Description", "Se houver um problema com alguma saída, clique no botão Não e anote os detalhes da falha. Se o tipo de saída correto for mostrado, mas o monitor conectado não for encontrado e o monitor não for reconhecido corretamente pelo WMI." },
                        { "Next", "Seguinte" },
                        { "Description1", "Ativar" },
                        { "No", "Não" },
                        { "Yes", "Sim" },
                        { "Disabled", "Desativado" },
                        { "Enabled", "Ativado" },
                        { "Enable", "Ativar" },
                        { "DeviceInstructions", "O teste encontrará todas as saídas de vídeo conectadas ao(s) monitor(es) e exibirá os resultados. Deve desligar e voltar a ligar o cabo do monitor para cada ponto de ligação a fim de verificar se o player funciona em todas as saídas, e não apenas na primeira saída do sistema." },
                        { "Active", "Ativo" },
                        { "Inactive", "Inativo" },
                        { "VideoIOText7", "Conector de Vídeo" },
                        { "Question1", "Informações da versão do controlador do dispositivo:" },
                        { "Question2", "Nome do monitor:" },
                        { "PortNote1", "A parte superior da página será usada para detetar as portas que são exibidas como \"Falso\"." },
                        { "PortNote2", "Certifique-se de que estas são as mesmas portas de ligação que ligou aos monitores." },
                        { "VideoIOText6", "Informações de versão do controlador do dispositivo:" },
                        { "VideoIOText5", "Não preenchida" },
                        { "Refresh", "Atualizar" },
                        { "VideoIOText1", "Verdadeiro" },
                        { "VideoIOText2", "Falso" },
                        { "VideoIOText3", "Conector de Vídeo:" },
                        { "VideoIOText4", "Cinzento- Conector de vídeo inativo" },
                        { "Cancel", "Cancelar" },
                    }
                },
                { "ro",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "În cadrul acestui test, Instrumentul Ieşiri/Intrări video va detecta porturile conectate la display-ul (display-urile) dvs. şi va afişa rezultatele. Deconectaţi şi reconectaţi cablul display-ului în fiecare conector pentru a verifica dacă player-ul funcţionează cu toate porturile, nu numai cu primul port al sistemului. Dacă există o problemă în cadrul unuia dintre porturi, clic pe Nu şi notaţi detaliile defecţiunii. Dacă tipul corect de port este afişat, însă display-ul conectat nu este detectat, display-ul ar putea să nu fie recunoscut corect prin intermediul interfeţei WMI apelate." },
                        { "ToolName", "Ieşiri/Intrări video" },
                        { "Name", "Ieşiri/Intrări video" },
                        { "FailureDetails", "Detalii defectare" },
                        { "ForMoreInformation", "Pentru mai multe informaţii" },
                        { "Description", "Dacă există o problemă cu orice ieşire, clic pe butonul Nu şi înregistraţi detaliile defectării. Dacă se afişează tipul corect de ieşire, dar display-ul conectat nu este găsit şi display-ul nu este recunoscut corect de WMI." },
                        { "Next", "Înainte" },
                        { "Description1", "Activează" },
                        { "No", "Nu" },
                        { "Yes", "Da" },
                        { "Disabled", "Dezactivat" },
                        { "Enabled", "Activat" },
                        { "Enable", "Activează" },
                        { "DeviceInstructions", "Testul va găsi toate ieşirile video conectate la display-ul (display-urile) dvs. şi va afişa rezultatele. Deconectaţi şi reconectaţi cablul display-ului în fiecare conector pentru a verifica dacă player-ul functionează cu toate porturile, nu numai cu primul port al sistemului." },
                        { "Active", "Activ" },
                        { "Inactive", "Inactiv" },
                        { "VideoIOText7", "Conector video" },
                        { "Question1", "Informaţii privind versiunea driver-ului dispozitivului" },
                        { "Question2", "Numele monitorului:" },
                        { "PortNote1", "Partea superioară a paginii va fi utilizată pentru a depista porturile afişate ca False (Fals)." },
                        { "PortNote2", "Asiguraţi-vă că acestea sunt aceleaşi porturi ca cele care v-au fost prezentate pentru monitoare." },
                        { "VideoIOText6", "Informaţii privind versiunea driver-ului dispozitivului:" },
                        { "VideoIOText5", "Neîncărcate" },
                        { "Refresh", "Reîmprospătare" },
                        { "VideoIOText1", "Adevărat" },
                        { "VideoIOText2", "False (Fals)" },
                        { "VideoIOText3", "Conector video:" },
                        { "VideoIOText4", "Gri - Conector video inactiv" },
                        { "Cancel", "Anulează" },
                    }
                },
                { "sk",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "V tomto teste nástroj VideoIO nájde výstupy videa pripojené k disleju a zobrazí výsledky. Pokiaľ chcete zistiť, či prehrávač funguje na všetkých výstupoch, a nie iba na prvom výstupe systému, musíte pre každý konektor odpojiť a znova pripojiť kábel displeja. Pokiaľ sa vyskytne problém s niektorým z výstupov, kliknite na tlačidlo Nie a zaznamenajte podrobnosti o chybe. Ak sa zobrazí správny typ výstupu, ale pripojený displej sa nenájde, môže to byť spôsobené tým, že WMI rozhranie nerozpoznalo displej správne." },
                        { "ToolName", "Video vstup/výstup" },
                        { "Name", "Video vstup/výstup" },
                        { "FailureDetails", "Podrobnosti o chybe" },
                        { "ForMoreInformation", "Ďalšie informácie" },
                        { "Description", "Ak je problém s ľubovoľným výstupom, kliknite na tlačidlo Nie a zaznamenajte si podrobnosti chyby. Ak sa zobrazuje správny výstupný typ, ale nenájde sa pripojená plocha displeja, displej aplikácia WMI nerozpoznala." },
                        { "Next", "Ďalej" },
                        { "Description1", "Povoliť" },
                        { "No", "Nie" },
                        { "Yes", "Áno" },
                        { "Disabled", "Zakázaný" },
                        { "Enabled", "Povolený" },
                        { "Enable", "Povoliť" },
                        { "DeviceInstructions", "Test vyhľadá všetky výstupy videa pripojené k displejom a zobrazí výsledky. Pokiaľ chcete zistiť, či prehrávač funguje na všetkých výstupoch, a nie iba na prvom výstupe systému, musíte pre každý konektor odpojiť a znova pripojiť kábel displeja." },
                        { "Active", "Aktívne" },
                        { "Inactive", "Neaktívne" },
                        { "VideoIOText7", "Nástroj Video konektor" },
                        { "Question1", "Informácie o verzii Device Driver" },
                        { "Question2", "Názov monitora:" },
                        { "PortNote1", "Horná časť stránky sa použije na zistenie portov, ktoré sú zobrazené ako nepravdivé." },
                        { "PortNote2", "Uistite sa, že ide o tie isté výstupy, na ktoré ste pripojili monitory." },
                        { "VideoIOText6", "Informácie o verzii ovládača zariadenia:" },
                        { "VideoIOText5", "Nie je vyplnené" },
                        { "Refresh", "Obnoviť" },
                        { "VideoIOText1", "Pravda" },
                        { "VideoIOText2", "Nepravda" },
                        { "VideoIOText3", "Video konektor:" },
                        { "VideoIOText4", "Sivá - Neaktívny video konektor" },
                        { "Cancel", "Zrušiť" },
                    }
                },
                { "sl",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "V tem testu bo orodje Video I/O poiskalo video izhode, priključene na zaslone, in prikazalo rezultate. Za vsak konektor morate izklopiti in znova priključiti kabel zaslona, da bi preverili, ali predvajalnik deluje z vsemi izhodi in ne samo s prvim izhodom v sistemu. Če se kakšen izhod ne odziva, z miško kliknite gumb Ne in vnesite podrobnosti napake. Če je prikazan pravi tip izhoda, priključen zaslon pa ne najde, ima morda preblem klic WMI vmesnika." },
                        { "ToolName", "Vhod/izhod videa" },
                        { "Name", "Vhod/izhod videa" },
                        { "FailureDetails", "Podrobnosti okvare" },
                        { "ForMoreInformation", "Za več informacij" },
                        { "Description", "Če je na voljo težava s kateremkoli izhodom, z miško kliknite gumb Ne in vnesite podrobnosti okvare. Če je izhod pravilen, vendar priključenega zaslona ne prepozna, se zaslon morda ne prepozna s strani WMI." },
                        { "Next", "Naprej" },
                        { "Description1", "Omogoči" },
                        { "No", "Ne" },
                        { "Yes", "Da" },
                        { "Disabled", "Onemogočeno" },
                        { "Enabled", "Omogočeno" },
                        { "Enable", "Omogoči" },
                        { "DeviceInstructions", "Test bo poiskal vse video izhode, priključene na zaslonih, in prikazal rezultate. Za vsak konektor morate izklopiti in znova priključiti kabel zaslona, da bi preverili, ali predvajalnik deluje z vsemi izhodi in ne samo s prvim izhodom v sistemu." },
                        { "Active", "Aktiven" },
                        { "Inactive", "Neaktiven" },
                        { "VideoIOText7", "Video konektor" },
                        { "Question1", "Informacije o različici gonilnika naprave" },
                        { "Question2", "Ime monitorja:" },
                        { "PortNote1", "Spodnji del strani bo uporabljen za zaznavanje izhodov, ki so predstavljeni kot napačni." },
                        { "PortNote2", "Preverite, ali je to isti izhod, na katerega ste priključili monitorje." },
                        { "VideoIOText6", "Informacije o različici gonilnika naprave:" },
                        { "VideoIOText5", "Ni določeno" },
                        { "Refresh", "Osveži" },
                        { "VideoIOText1", "true" },
                        { "VideoIOText2", "false" },
                        { "VideoIOText3", "Video konektor:" },
                        { "VideoIOText4", "Siv - Neaktiven video konektor" },
                        { "Cancel", "Prekliči" },
                    }
                },
                { "th",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "ในการทดสอบนี้ Video IO Tool จะค้นหาเอาต์พุตของวิดีโอที่เชื่อมต่อกับจอแสดงผล และแสดงผล โปรดดำเนินการในแต่ละการเชื่อมต่อ เพื่อดูว่าโปรแกรมพลิบสามารถอ่านเอาต์พุตบนพอร์ตอื่น ๆ ได้หรือไม่ หากมีปัญหาเกิดขึ้นกับพอร์ตใดพอร์ตหนึ่ง กรุณาคลิกไม่ และบันทึกรายละเอียดที่เกิดความผิดพลาดไว้ หากสามารถดูประเภทของเอาต์พุตที่ถูกต้อง แต่ไม่เห็นหน้าจอที่สัมพันธ์กัน ก็อาจเป็นไปได้ว่า หน้าจอไม่ได้รับการยอมรับโดย WMI เรียก URL" },
                        { "ToolName", "วิดีโอ IO" },
                        { "Name", "วิดีโอ IO" },
                        { "FailureDetails", "รายละเอียดความล้มเหลว" },
                        { "ForMoreInformation", "สำหรับหมายเหตุเพิ่มเติม" },
                        { "Description", "หากมีปัญหาใด ๆ ในผลผลิต ให้คลิกปุ่มไม่ และบันทึกรายละเอียดเรื่องความล้มเหลว หากแสดงผลผลิตที่ถูกต้อง แต่ไม่พบหน้าจอที่เชื่อมต่อ และจอแสดงผลไม่ได้รับการยอมรับจาก WMI" },
                        { "Next", "ถัดไป" },
                        { "Description1", "เปิดใช้งาน" },
                        { "No", "ไม่" },
                        { "Yes", "ใช่" },
                        { "Disabled", "Disabled" },
                        { "Enabled", "เปิดใช้ งาน" },
                        { "Enable", "เปิดใช้งาน" },
                        { "DeviceInstructions", "การทดสอบนี้จะหาเอาต์พุตวีดีโอที่เชื่อมต่อกับจอแสดงผล และแสดงผล โปรดดำเนินการในแต่ละการเชื่อมต่อ เพื่อดูว่าโปรแกรมพลิบสามารถอ่านเอาต์พุตบนพอร์ตอื่น ๆ ได้หรือไม่" },
                        { "Active", "ใช้งานแล้ว" },
                        { "Inactive", "ไม่ใช้งาน" },
                        { "VideoIOText7", "ตัวเชื่อมต่อวิดีโอ" },
                        { "Question1", "ข้อมูลเกี่ยวกับเวอร์ชันของไดร์เวอร์อุปกรณ์" },
                        { "Question2", "ชื่อจอภาพ:" },
                        { "PortNote1", "ส่วนบนของหน้าจะใช้สำหรับตรวจจับพอร์ตที่แสดงเป็นเท็จ" },
                        { "PortNote2", "กรุณาตรวจสอบว่าเป็นพอร์ทเดียวกับที่เชื่อมต่อกับจอภาพ" },
                        { "VideoIOText6", "ข้อมูลรุ่นของอุปกรณ์ไดร์เวอร์:" },
                        { "VideoIOText5", "ยังไม่ได้ระบุ" },
                        { "Refresh", "รีเฟรช" },
                        { "VideoIOText1", "ถูกต้อง" },
                        { "VideoIOText2", "ไม่ถูกต้อง" },
                        { "VideoIOText3", "ตัวเชื่อมต่อวิดีโอ:" },
                        { "VideoIOText4", "เทา - ตัวต่อวิดีโอไม่ทำงาน" },
                        { "Cancel", "ยกเลิก" },
                    }
                },
                { "ar",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "في هذا الاختبار، ستجد وسيلة الإدخال/الإخراج للفيديو منافذ الإخراج للفيديو التي تم توصيلها بالشاشة وعرض النتائج. عليك فصل وإعادة توصيل كابل الشاشة لكل موصل لمعرفة ما إذا كان الجهاز يعمل على جميع منافذ الإخراج وليس على منفذ الإخراج الأول للنظام فقط. ‫‬إذا حدثت أي مشكلة في أي منفذ، فانقر الزر \"لا\" ودون تفاصيل الفشل. ‫‬في حالة عرض نوع منفذ الإخراج الصحيح، مع عدم العثور على الشاشة المتوصلة، فقد يكون السبب أن الشاشة لم يتم التعرف عليها بشكل صحيح من خلال واجهة استدعاء WMI." },
                        { "ToolName", "Input/Output" },
                        { "Name", "Input/Output" },
                        { "FailureDetails", "تفاصيل الفشل" },
                        { "ForMoreInformation", "لمزيد من المعلومات" },
                        { "Description", "في حالة حدوث أي مشكلة في أي منفذ، فانقر على زر لا (No ) ودون تفاصيل الفشل. في حالة عرض نوع منفذ الإخراج الصحيح، بدون العثور على شاشة العرض التي تم توصيلها ولا تم تمييز شاشة العرض بشكل صحيح من خلال للواجهة البرمجية للتطبيقات WMI (WMI Application Programming Interface)." },
                        { "Next", "التالي" },
                        { "Description1", "تمكين" },
                        { "No", "لا (No" },
                        { "Yes", "نعم (Yes)" },
                        { "Disabled", "تم التعطيل" },
                        { "Enabled", "تم تمكينه" },
                        { "Enable", "تمكين" },
                        { "DeviceInstructions", "سيجد الاختبار منافذ إخراج الفيديو المتصلة بشاشة العرض تعرض النتائج. عليك فصل وإعادة توصيل كابل الشاشة لكل موصل لمعرفة ما إذا كان الجهاز يعمل على جميع منافذ الإخراج وليس على منفذ الإخراج الأول للنظام فقط." },
                        { "Active", "نشط" },
                        { "Inactive", "مُعطَّل" },
                        { "VideoIOText7", "موصل فيديو" },
                        { "Question1", "معلومات حول إصدار برنامج الجهاز" },
                        { "Question2", "اسم شاشة:" },
                        { "PortNote1", "سيُستخدم الجزء العلوي من الصفحة لاستشعار المنافذ التي تظهر على أنها منافذ غير صائبة (False). ‬" },
                        { "PortNote2", "تحقق من أن هذه هي المنافذ ذاتها التي قمت بتوصيلها إلى الشاشات. ‬" },
                        { "VideoIOText6", "معلومات إصدار برنامج تشغيل الجهاز:" },
                        { "VideoIOText5", "غير مأهول" },
                        { "Refresh", "تحديث" },
                        { "VideoIOText1", "صحيحة" },
                        { "VideoIOText2", "False" },
                        { "VideoIOText3", "موصل الفيديو:" },
                        { "VideoIOText4", "رمادي - موصل فيديو غير نشط" },
                        { "Cancel", "إلغاء" },
                    }
                },
                { "zh-TW",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "在這測試中，Video輸出/輸入工具將尋找連接到顯示器的視訊輸出，並顯示結果。 您必須斷開並重新連接為每一個連接器顯示電纜，檢查是否玩家在沒有去系統上的第一個輸出，但在所有輸出的工作。 如果有涉及到任何輸出的問題，請單擊【否】按鈕，並記錄錯誤的詳細資訊。 如果正確的輸出類型的顯示，但所連接的顯示沒有找到，它可能是在顯示器不能被正確認識的WMI接口。" },
                        { "ToolName", "視訊（Video）輸出/輸入" },
                        { "Name", "視訊（Video）輸出/輸入" },
                        { "FailureDetails", "故障詳細訊息" },
                        { "ForMoreInformation", "如需詳細訊息" },
                        { "Description", "如果有任何輸出的問題，點選【否】按鈕，並記錄錯誤的詳細資訊。 如果正確的輸出類型，但有關聯的顯示沒有找到和顯示不正確認可WMI。" },
                        { "Next", "下步" },
                        { "Description1", "啟用" },
                        { "No", "否" },
                        { "Yes", "是" },
                        { "Disabled", "已停用" },
                        { "Enabled", "已啟用" },
                        { "Enable", "啟用" },
                        { "DeviceInstructions", "測試將找到所有連接到「顯示器」（S）的視訊（Video）輸出，並顯示結果。 您需要斷開連線、重新連線每個連接器的「顯示器電纜」，以檢查播放器是在所有輸出上工作還是僅在系統上第一個輸出上工作。" },
                        { "Active", "作用" },
                        { "Inactive", "停用" },
                        { "VideoIOText7", "視訊接頭" },
                        { "Question1", "裝置驅動程式版本資訊" },
                        { "Question2", "顯示器名稱:" },
                        { "PortNote1", "本頁的頂端將被用來檢測顯示為False的埠。" },
                        { "PortNote2", "確認這些連接埠完全等於您連接到的顯示器。" },
                        { "VideoIOText6", "設備驅動程序版本資訊:" },
                        { "VideoIOText5", "沒有填" },
                        { "Refresh", "刷新" },
                        { "VideoIOText1", "True" },
                        { "VideoIOText2", "False" },
                        { "VideoIOText3", "視訊接頭:" },
                        { "VideoIOText4", "灰色 - 非作用視訊接頭" },
                        { "Cancel", "取消" },
                    }
                },
                { "zh-HK",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "在這測試中，Video輸出/輸入工具將尋找連接到顯示器的視訊輸出，並顯示結果。 您必須斷開並重新連接為每一個連接器顯示電纜，檢查是否玩家在沒有去系統上的第一個輸出，但在所有輸出的工作。 如果有涉及到任何輸出的問題，請單擊【否】按鈕，並記錄錯誤的詳細資訊。 如果正確的輸出類型的顯示，但所連接的顯示沒有找到，它可能是在顯示器不能被正確認識的WMI接口。" },
                        { "ToolName", "視訊（Video）輸出/輸入" },
                        { "Name", "視訊（Video）輸出/輸入" },
                        { "FailureDetails", "故障詳細資訊" },
                        { "ForMoreInformation", "如需詳細資訊" },
                        { "Description", "如果有任何輸出的問題，請點選【否】按鈕，並記錄錯誤的詳細資訊。 如果正確的輸出類型，但有關聯的顯示沒有找到和顯示不正確認可WMI。" },
                        { "Next", "下一個" },
                        { "Description1", "啟用" },
                        { "No", "否" },
                        { "Yes", "是" },
                        { "Disabled", "已停用" },
                        { "Enabled", "已啟用" },
                        { "Enable", "啟用" },
                        { "DeviceInstructions", "測試將找到所有連接到「顯示器」（S）的視訊（Video）輸出，並顯示結果。 您需要斷開連線，重新連線每個連接器的「顯示器電纜」，以檢查播放器是在所有輸出上工作還是僅在系統上第一個輸出上工作。" },
                        { "Active", "作用" },
                        { "Inactive", "停用" },
                        { "VideoIOText7", "視訊接頭" },
                        { "Question1", "裝置驅動程式版本資訊" },
                        { "Question2", "顯示器名稱:" },
                        { "PortNote1", "本頁的頂端將被用來檢測顯示為False的埠。" },
                        { "PortNote2", "確認這些連接埠完全等於您連接到的顯示器。" },
                        { "VideoIOText6", "設備驅動程式版本資訊:" },
                        { "VideoIOText5", "沒有填" },
                        { "Refresh", "重新整理" },
                        { "VideoIOText1", "True" },
                        { "VideoIOText2", "False" },
                        { "VideoIOText3", "視訊接頭:" },
                        { "VideoIOText4", "灰色 - 非作用視訊接頭" },
                        { "Cancel", "取消" },
                    }
                },
                { "zh",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", "在这测试中，“视频输出/输出工具”将寻找连接到显示器的视频输出，并显示结果。您需要断开并重新连接每个连接器的“显示器电缆”的，检查播放器是在所有的输出上工作还是只能在系统的第一个输出上工作。如果有任何输出有问题，请单击“否”，并记录错误相关的信息。如果正确的输出类型，但相关联的显缺陷示和不能正确识别的WMI。" },
                        { "ToolName", "“视频头”输出/输入" },
                        { "Name", "“视频头”输出/输入" },
                        { "FailureDetails", "故障详细信息" },
                        { "ForMoreInformation", "如需详细信息" },
                        { "Description", "如果有任何输出的问题，单击“否”按钮，并记录错误相关的信息。如果正确的输出类型，但相关联的显缺陷示和不能正确识别的WMI。" },
                        { "Next", "下一步" },
                        { "Description1", "启用" },
                        { "No", "否" },
                        { "Yes", "是" },
                        { "Disabled", "禁用" },
                        { "Enabled", "启用" },
                        { "Enable", "启用" },
                        { "DeviceInstructions", "测试将找到所有连接到显示器输出，并显示结果。您需要断开并重新连接每个连接器的“显示器电缆”的，以检查播放器在所有输出或系统的第一个输出就只能上的工作。" },
                        { "Active", "活动" },
                        { "Inactive", "非活动" },
                        { "VideoIOText7", "视频输出" },
                        { "Question1", "设备驱动程序版本信息" },
                        { "Question2", "显示器名称：" },
                        { "PortNote1", "页的顶部将被用来检测为False端口。" },
                        { "PortNote2", "确认这些端口与你连接监视器的相同。" },
                        { "VideoIOText6", "设备驱动程序版本信息：" },
                        { "VideoIOText5", "空" },
                        { "Refresh", "刷新" },
                        { "VideoIOText1", "True" },
                        { "VideoIOText2", "False" },
                        { "VideoIOText3", "视频输出：" },
                        { "VideoIOText4", "灰色 - 非活动视频输入" },
                        { "Cancel", "取消" },
                    }
                },
                { "bg",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
                { "cy",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
                { "et",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
                { "fi",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
                { "lv",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
                { "sv",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
                { "lt",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
                { "uk",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
                { "vi",
                    new Dictionary<string, string>()
                    {
                        { "Instructions", null },
                        { "ToolName", null },
                        { "Name", null },
                        { "FailureDetails", null },
                        { "ForMoreInformation", null },
                        { "Description", null },
                        { "Next", null },
                        { "Description1", null },
                        { "No", null },
                        { "Yes", null },
                        { "Disabled", null },
                        { "Enabled", null },
                        { "Enable", null },
                        { "DeviceInstructions", null },
                        { "Active", null },
                        { "Inactive", null },
                        { "VideoIOText7", null },
                        { "Question1", null },
                        { "Question2", null },
                        { "PortNote1", null },
                        { "PortNote2", null },
                        { "VideoIOText6", null },
                        { "VideoIOText5", null },
                        { "Refresh", null },
                        { "VideoIOText1", null },
                        { "VideoIOText2", null },
                        { "VideoIOText3", null },
                        { "VideoIOText4", null },
                        { "Cancel", null },
                    }
                },
            };

            /// <summary>
            /// Binds the strings to a context supplied by the caller. Localized uses this form with
            /// the base class's Localize, so the text follows the host's language code as long as
            /// that code is a key in content.
            /// </summary>
            public LocalizedContent(ToolFrameworkPackage.ILocalizeContext localize)
            {
                // Stored as given. A null context is not rejected here; it only fails later, with
                // a NullReferenceException, when a property reads Localize.Language.
                Localize = localize;
            }

            /// <summary>
            /// Parameterless form used by Invariant. It binds to DefaultLocalizeContext, whose
            /// Language is fixed to en, so every property of an instance built this way returns the
            /// English text.
            /// </summary>
            public LocalizedContent()
            {
                // DefaultLocalizeContext keeps no state of its own, so each instance behaves
                // identically and nothing has to be configured before the strings are read.
                Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// Each property indexes twice. The language code from Localize.Language selects the
            /// table, then the fixed key selects the string. An unknown language code makes the
            /// first index throw KeyNotFoundException, and a table that lacks the key makes the
            /// second index throw; for the nine all-null languages the result is null instead of an
            /// exception. Example: with Language de, Instructions returns the German entry; with
            /// Language fi it returns null.
            /// </summary>
            public string Instructions => content[Localize.Language]["Instructions"];
            /// <summary>
            /// Reached through GetLocalizedString or GetInvariantString with key toolname in any
            /// casing, like every property here, because matching ignores case.
            /// </summary>
            public string ToolName => content[Localize.Language]["ToolName"];
            public string Name => content[Localize.Language]["Name"];
            /// <summary>
            /// Invariant.FailureDetails is written to the log right after the message of any
            /// exception caught in GuiEventReceived, so failure entries in the log carry this
            /// English label.
            /// </summary>
            public string FailureDetails => content[Localize.Language]["FailureDetails"];
            public string ForMoreInformation => content[Localize.Language]["ForMoreInformation"];
            /// <summary>
            /// Invariant.Description is the caption of every monitor page, both the first page from
            /// ExExecute and each later page from GuiEventReceived, so that caption is always the
            /// English text whatever the host language.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            public string Next => content[Localize.Language]["Next"];
            public string Description1 => content[Localize.Language]["Description1"];
            /// <summary>
            /// Invariant.No is the exact reply text that GuiEventReceived treats as a failure, and
            /// the same text is written to the log on that path.
            /// </summary>
            public string No => content[Localize.Language]["No"];
            /// <summary>
            /// Invariant.Yes, the English string Yes, is the reply that moves GuiEventReceived to
            /// the next page. The interface has to send exactly this text in Description for paging
            /// to work, whatever language it displays.
            /// </summary>
            public string Yes => content[Localize.Language]["Yes"];
            /// <summary>
            /// Invariant.Disabled is the reply text for the Disabled path in GuiEventReceived and
            /// also the line it writes to the log.
            /// </summary>
            public string Disabled => content[Localize.Language]["Disabled"];
            public string Enabled => content[Localize.Language]["Enabled"];
            public string Enable => content[Localize.Language]["Enable"];
            public string DeviceInstructions => content[Localize.Language]["DeviceInstructions"];
            public string Active => content[Localize.Language]["Active"];
            public string Inactive => content[Localize.Language]["Inactive"];
            public string VideoIOText7 => content[Localize.Language]["VideoIOText7"];
            /// <summary>
            /// Invariant.Question1 is the caption of the page sent once all monitor pages have been
            /// shown, which also carries the device tree HTML.
            /// </summary>
            public string Question1 => content[Localize.Language]["Question1"];
            /// <summary>
            /// Invariant.Question2 is the caption sent for every Yes after the Question1 page,
            /// again together with a freshly built device tree.
            /// </summary>
            public string Question2 => content[Localize.Language]["Question2"];
            public string PortNote1 => content[Localize.Language]["PortNote1"];
            public string PortNote2 => content[Localize.Language]["PortNote2"];
            public string VideoIOText6 => content[Localize.Language]["VideoIOText6"];
            public string VideoIOText5 => content[Localize.Language]["VideoIOText5"];
            /// <summary>
            /// Like the other properties, it returns null rather than a fallback for the all-null
            /// languages; only the lookups through GetLocalizedString turn that null into the key
            /// text.
            /// </summary>
            public string Refresh => content[Localize.Language]["Refresh"];
            public string VideoIOText1 => content[Localize.Language]["VideoIOText1"];
            public string VideoIOText2 => content[Localize.Language]["VideoIOText2"];
            public string VideoIOText3 => content[Localize.Language]["VideoIOText3"];
            public string VideoIOText4 => content[Localize.Language]["VideoIOText4"];
            /// <summary>
            /// Invariant.Cancel is the reply that sets the cancel flag and calls CancelTool in
            /// GuiEventReceived.
            /// </summary>
            public string Cancel => content[Localize.Language]["Cancel"];

            /// <summary>
            /// Default implementation of ILocalizeContent to be used when not executing under the framework.
            /// </summary>
            private class DefaultLocalizeContext : ToolFrameworkPackage.ILocalizeContext
            {
                /// <summary>
                /// Always reports left-to-right, matching the fixed English language of this
                /// context.
                /// </summary>
                public bool IsRTL
                {
                    get { return false; }
                }

                public string Language
                {
                    get
                    {
                        // Fixed to en whatever the host culture, so a LocalizedContent built on
                        // this context always reads the en table.
                        return "en";
                    }
                    set
                    {
                        Language = value;
                    }
                }

                /// <summary>
                /// Explicit interface implementation with empty add and remove accessors: handlers
                /// passed in are not stored, so nothing subscribed through ILocalizeContext is ever
                /// notified by this context.
                /// </summary>
                event
                System.ComponentModel.PropertyChangedEventHandler ToolFrameworkPackage.ILocalizeContext.LanguageChanged
                {
                    add
                    {
                    }

                    remove
                    {
                    }
                }
            }
        }

        /// <summary>
        /// English strings used both for the reply protocol and for logging. GuiEventReceived
        /// compares incoming replies with Invariant.Yes, No, Disabled and Cancel, and the pages
        /// carry Invariant captions, so the exchange with the interface does not depend on the host
        /// language. The object is created on first read and cached in the invariant field.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // Built on first access only and reused afterwards; nothing clears invariant, so
                // one instance lives as long as this test object.
                if (invariant == null)
                {
                    // Uses the parameterless constructor, which pins the language to en through
                    // DefaultLocalizeContext.
                    invariant = new LocalizedContent();
                }
                // Every later read returns the same object, so its content table is built only
                // once per test object.
                return invariant;
            }
        }



        /// <summary>
        /// Host-language strings, built on first read from the base class's Localize context and
        /// cached in localized. The context object captured on that first read stays in use: later
        /// changes to its Language show up because each property reads Language again, but
        /// assigning a different object to Localize afterwards would not reach the cached instance.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // Checked on each read; only the first read constructs the object.
                if (localized == null)
                {
                    // Passes the base class's Localize through unchanged; if it is null at this
                    // point, the failure appears on the first property read.
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Resolves a string by name for the host language. It walks the public properties of the
        /// Localized object, picks the first whose name equals key ignoring case, and reads it.
        /// Example: key refresh matches the Refresh property and returns the host-language text. If
        /// the value is null (one of the all-null languages) or no property matches, the key itself
        /// is returned, so a completed call always gives a non-null string for a non-null key. A
        /// null key throws on ToLowerInvariant.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties returns only public properties, so Localize is never a candidate. A
            // property whose read throws, for example for an unknown language code, surfaces here
            // wrapped in a TargetInvocationException from GetValue.
            foreach (PropertyInfo property in Localized.GetType().GetProperties())
            {
                // Both names are lowered with the invariant culture, so the match does not depend
                // on the host's casing rules; the key is lowered again for each property compared.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return property?.GetValue(Localized)?.ToString() ?? key;
            }
            // Reached when no property name matches, e.g. key Foo: the unchanged key becomes the
            // display text.
            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString but against Invariant, so the result is the English
        /// entry whatever the host language. A name with no matching property still comes back as
        /// the key, and a null key still throws.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Uses the same reflection walk, so the same property names act as keys for both
            // lookups.
            foreach (PropertyInfo property in Invariant.GetType().GetProperties())
            {
                // Case-insensitive name match as above; the English table has text for every key,
                // so this returns the English string whenever a property matches.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return property?.GetValue(Invariant)?.ToString() ?? key;
            }
            // Unmatched keys are returned unchanged, as in the localized lookup.
            return key;
        }

        /// <summary>
        /// Backing field for Invariant; null until the first read.
        /// </summary>
        LocalizedContent invariant;
        /// <summary>
        /// Backing field for Localized; null until the first read, after which it keeps the context
        /// it was built with.
        /// </summary>
        LocalizedContent localized;

        /// <summary>
        /// Picks a content key for a culture from three inputs, in a fixed order. First, any
        /// SupportedLanguages key of three or more characters that englishName starts with decides;
        /// short keys such as fr or da are never used as prefixes. If that finds nothing, an exact
        /// match on cultureName is used, then an exact match on twoLetterName, and otherwise en.
        /// Examples with no prefix hit: nl-BE matches cultureName and gives nl; da-DK misses
        /// cultureName and matches da; fr-CA misses both, since only fr-FR is listed, and gives en.
        /// </summary>
        static string ResolveLanguage(string twoLetterName, string englishName, string cultureName)
        {
            // The default result is the en-US pair, whose Value is en. Only the Value of whichever
            // pair ends up chosen is returned; its Key plays no part in the result.
            KeyValuePair<string, string> fallback = new KeyValuePair<string, string>("en-US", VideoIOTest.SupportedLanguages["en-US"].Value);
            // Walks the whole dictionary and returns on the first prefix hit, so if two long keys
            // could both prefix the same name, the one enumerated first decides.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> language in VideoIOTest.SupportedLanguages)
            {
                // Key.Length >= 3 keeps the bare two-letter codes (cs, da, el and the rest) out of
                // prefix matching. The comparison runs against englishName exactly as the caller
                // built it, lowercased with hyphens for spaces.
                if (language.Key.Length >= 3 && englishName.StartsWith(language.Key))
                {
                    // The pair's Value is the content key, e.g. zh for any of the three zh-cn
                    // aliases.
                    return language.Value.Value;
                }
            }
            // The exact culture-name lookup comes before the two-letter one, so a regional entry
            // such as pt-BR (value pt-BR) is used as listed. pt alone is not a key, so a culture
            // like pt-AO falls through both lookups to en.
            if (VideoIOTest.SupportedLanguages.ContainsKey(cultureName))
            {
                // Replaces the en default with the pair listed for the full culture name.
                fallback = VideoIOTest.SupportedLanguages[cultureName];
            }
            else if (VideoIOTest.SupportedLanguages.ContainsKey(twoLetterName))
            {
                // Only tried when the full culture name is not a key; e.g. sv-FI misses, and sv is
                // not a key either, so the result stays en.
                fallback = VideoIOTest.SupportedLanguages[twoLetterName];
            }
            // Returns en when neither exact lookup matched.
            return fallback.Value;
        }

        /// <summary>
        /// Caches the resolved default content key; being static, it is shared by all VideoIOTest
        /// instances in the process.
        /// </summary>
        static string defaultLanguage;
        /// <summary>
        /// Computes the content key for the current culture once and returns the cached value
        /// afterwards. ResolveLanguage always returns a non-empty Value from SupportedLanguages, so
        /// after the first call the cache is never recomputed, even if CurrentCulture changes
        /// later.
        /// </summary>
        static string DefaultLanguage()
        {
            // An empty or null cache means nothing has been resolved yet; no resolved value is
            // empty, so this branch runs only once.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Two-letter ISO code, e.g. de for de-DE; used as the last lookup in
                // ResolveLanguage.
                string twoLetterName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // English display name lowered, with spaces turned into hyphens, e.g. German
                // (Germany) becomes german-(germany); this is the form ResolveLanguage matches
                // against the longer SupportedLanguages keys.
                string englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "-");
                // Full culture name such as de-DE, tried as an exact key before the two-letter
                // code.
                string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
                // All three values come from the same CurrentCulture read at this moment, so they
                // describe one culture.
                defaultLanguage = VideoIOTest.ResolveLanguage(twoLetterName, englishName, cultureName);
            }
            // Returns the cached key on every later call, without reading CurrentCulture again.
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse of the table: finds a culture name whose content key equals context.Language. It
        /// scans SupportedLanguages values and returns the Key of the first pair whose Value
        /// matches, or en-US when none does. Examples: Language pt gives pt-PT; zh gives zh-cn,
        /// since all three Chinese aliases share that pair; bg gives en-US because no pair has
        /// Value bg. For nb two pairs match, (nb, nb) and (nb-NO, nb), so the result is whichever
        /// the dictionary enumerates first.
        /// </summary>
        static string GetCultureName(ToolFrameworkPackage.ILocalizeContext context)
        {
            // Default used when the language code appears in no pair, including the all-null and
            // unlisted codes such as bg and cy.
            string cultureName = "en-US";
            // Only the pairs are scanned, not the dictionary keys, so aliases such as zh-CN or
            // nl-BE can never be returned.
            foreach (KeyValuePair<string, string> item in VideoIOTest.SupportedLanguages.Values)
            {
                // Exact, case-sensitive comparison; context.Language is read again on every
                // iteration.
                if (item.Value == context.Language)
                {
                    // Takes the pair's Key, the culture name the tool uses, not the alias the
                    // dictionary was indexed by.
                    cultureName = item.Key;
                    // Stops at the first match, so later aliases with the same Value do not
                    // replace it.
                    break;
                }
            }
            // Either the first matching culture name or en-US.
            return cultureName;
        }

        #region ExTestBase



        /// <summary>
        /// If the tool has its own GUI. If true, the tool host should not try to use the automatically generated UI from TestResultMetadata
        /// </summary>
        public override bool HasTroubleshootingUI => true;

        /// <summary>
        /// Identity of this test, assigned from the guid registry in the constructor and fixed for
        /// the lifetime of the object.
        /// </summary>
        public override Guid Id
        {
            get
            {
                // Returns the value captured at construction; there is no setter.
                return _id;
            }
        }

        /// <summary>
        /// Returns a new empty list on every read, so this test exposes no instances and any change
        /// a caller makes to the list is not kept.
        /// </summary>
        public override List<string> Instances
        {
            get
            {
                // Target-typed new creates a List<string> matching the return type.
                return new();
            }
        }
        #endregion
        /// <summary>
        /// Set once from IToolGuids in the constructor, keyed by the class name.
        /// </summary>
        readonly Guid _id;
        /// <summary>
        /// True only after the user sends the Cancel reply. It is reset to false at the start of
        /// ExExecute and reported as IsCancelled in the result metadata; the No, Disabled and
        /// exception paths leave it false.
        /// </summary>
        Boolean _isCancelled;
        /// <summary>
        /// Collects the log text of the whole run. DetectControllers writes raw WMI and EDID dumps
        /// into it directly, AppendLog adds other lines, and ExExecute writes it out through Log
        /// once base.ExExecute returns. ExExecute replaces it with a fresh builder, so anything
        /// written before that, such as by ExPreInstall, is dropped.
        /// </summary>
        StringBuilder logMsg = new StringBuilder();

        /// <summary>
        /// Monitor pages of up to ten entries, built by ChunkBy in ExExecute. GuiEventReceived
        /// reads its Length, so it stays null until ExExecute has run, and a Yes arriving earlier
        /// ends in the catch block.
        /// </summary>
        List<DisplayTargetWithMonitor>[] ChunkedDiscoveredDevices;

        /// <summary>
        /// Position of the next page to send. Values from 0 to Length-1 mean monitor pages remain,
        /// Length means the Question1 page is next, and anything larger means Question2 pages. No,
        /// Disabled and Cancel set it back to 0.
        /// </summary>
        int ChunkedDiscoveredDevicesIndex;

        /// <summary>
        /// Starts as an empty list but is replaced by the lazy sequence from DetectControllers;
        /// every enumeration of that sequence re-runs the WMI queries.
        /// </summary>
        IEnumerable<DisplayTargetWithMonitor> DiscoveredDevices = new List<DisplayTargetWithMonitor>();

        /// <summary>
        /// Asks the registry for this test's guid using the runtime type name, VideoIOTest here, so
        /// renaming the class or deriving from it changes which guid is returned.
        /// </summary>
        public VideoIOTest(ToolFrameworkPackage.IToolGuids guids)
        {
            // GetType gives the runtime type, so a derived class looks up its own name.
            _id = guids.GetGuid(this.GetType().Name);
        }

        /// <summary>
        /// Builds a fresh metadata object on each read from the current error and cancel state.
        /// ForceCancelToPass is always true. DiscoveredDevices is passed as the sequence itself, so
        /// a consumer that enumerates it after ExExecute runs DetectControllers again instead of
        /// reading the pages shown to the user.
        /// </summary>
        protected override ToolFrameworkPackage.IResultMetaData ResultMetaData
        {
            get
            {
                // ErrorNumber is 0 for a normal or cancelled run and 100 after a No reply;
                // IsCancelled is true only after Cancel.
                return new VideoIOTestResultMetadata
                {
                    ErrorNumber = ErrorNumber,
                    IsCancelled = _isCancelled,
                    ForceCancelToPass = true,
                    TestName = VideoIOTestResultMetadata.ToolName.VideoIO,
                    DiscoveredDevices = DiscoveredDevices
                };
            }
        }

        /// <summary>
        /// Pre-install check: returns true when DetectControllers yields at least one monitor
        /// entry. Any stops at the first yielded entry, so only the descriptor entries up to that
        /// point are processed and logged. ExExecute later replaces logMsg, so that text does not
        /// reach the final log if ExExecute follows.
        /// </summary>
        public override bool ExPreInstall()
        {
            // Stores the lazy sequence, not a list; what it contains depends on the WMI state at
            // each enumeration.
            DiscoveredDevices = DetectControllers();

            // False when no active monitor reported a block with Type 1, including when WMI
            // returns no descriptor entries at all.
            return DiscoveredDevices.Any();
        }

        /// <summary>
        /// Execute the test.
        /// </summary>
        public override async Task<ToolFrameworkPackage.ITestResult> ExExecute(TimeSpan duration, ToolFrameworkPackage.IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // The driver query is started before anything else and awaited only after the user
            // session ends, so it runs while the user pages through monitors.
            // FinalizeDriverInfoAsync receives the same task and the same Display category at the
            // end.
            Task<List<(string DetailSection, string DriverInfoText)>> driverInfoTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Display);

            // Per-run state is reset here so a second ExExecute on the same object starts with no
            // cancel flag, no error and an empty log.
            _isCancelled = false;
            ErrorNumber = 0;
            // A new builder rather than Clear, which also discards whatever ExPreInstall wrote
            // into the old one.
            logMsg = new StringBuilder();

            // Detection is set up again even if ExPreInstall already ran, because the stored
            // sequence is lazy and the log has just been cleared.
            DiscoveredDevices = DetectControllers();
            // ChunkBy enumerates DetectControllers and materialises the pages, ten per page: 23
            // monitors give pages of 10, 10 and 3; zero monitors give an empty array. ChunkBy also
            // resets the page index, which the next line sets again.
            ChunkedDiscoveredDevices = ChunkBy(DiscoveredDevices, 10).ToArray();
            // Index 0, so the first page sent below is page 0 and the post-increment leaves the
            // index at 1.
            ChunkedDiscoveredDevicesIndex = 0;

            // Enumerating DiscoveredDevices again runs DetectControllers a second time, so its raw
            // WMI lines are appended to logMsg once more before each entry's ToString is logged.
            foreach (DisplayTargetWithMonitor item in DiscoveredDevices)
                AppendLog(item.ToString());

            // The first page is pushed before the base run loop starts. Later pages go out only
            // from GuiEventReceived on each Yes, and the index is left pointing at the next unsent
            // chunk. If no monitor was found, the chunk array is empty and an empty page is sent.
            framework.FireTestDataReceived(new DeviceTestTool2Ui { Description = Invariant.Description, Monitors = ChunkedDiscoveredDevices.Length > 0 ? ChunkedDiscoveredDevices[ChunkedDiscoveredDevicesIndex++] : new List<DisplayTargetWithMonitor>(), DeviceTree = string.Empty });
            // Control stays in the base run until it completes; meanwhile GuiEventReceived drives
            // paging and ends the session on No, Disabled, Cancel or an exception.
            var result = await base.ExExecute(duration, framework, instance, commandLineArgs);
            // The gathered log is written once, after the interactive part, and before the driver
            // information is finalised.
            Log(logMsg.ToString());
            // Uses FrameworkContext from the base class rather than the framework argument, the
            // same property GuiEventReceived uses to send pages.
            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverInfoTask, DriverCategory.Display);
            // The base run's result is returned unchanged; this method does not fold ErrorNumber
            // or the cancel flag into it, which are exposed through ResultMetaData.
            return result;
        }

        /// <summary>
        /// Empty override: the base implementation is never called from here, so calling this
        /// method has no effect for this test.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {

        }

        /// <summary>
        /// GUI Calls this
        /// </summary>
        public override async Task GuiEventReceived(string data)
        {
            // Every reply is handled inside one try. Malformed JSON, a null payload, a null
            // deserialised object, or a Yes arriving before ExExecute has built the pages all end
            // in the catch, which logs and calls CancelTool.
            try
            {
                // The reply's Description text is compared with the English Invariant button
                // strings, so the interface must send those exact texts (Yes, No, Disabled,
                // Cancel). Any other value, including null, matches no branch and the reply is
                // ignored without a log line.
                var done = JsonConvert.DeserializeObject<Pairs.DescriptionEventArgs>(data).Description;
                // Yes advances through three phases keyed on the page index. Example with 3 pages,
                // after ExExecute has sent page 0 and set the index to 1: Yes sends page 1 (index
                // 2), Yes sends page 2 (index 3), Yes finds the index equal to Length and sends
                // Question1 (index 4), and every later Yes sends Question2 (index 5, 6 and so on).
                // With no monitors the array is empty and the index stays 0, so the first Yes goes
                // straight to Question1.
                if (done == Invariant.Yes )
                {
                    // Bounds check before indexing: a monitor page remains to be shown.
                    if (ChunkedDiscoveredDevicesIndex < ChunkedDiscoveredDevices.Length)
                    {
                        // Sends the page and moves the index past it; every monitor page uses the
                        // invariant Description caption and an empty device tree.
                        FrameworkContext.FireTestDataReceived(new DeviceTestTool2Ui { Description = Invariant.Description, Monitors = ChunkedDiscoveredDevices[ChunkedDiscoveredDevicesIndex++], DeviceTree = string.Empty });
                    }
                    else if (ChunkedDiscoveredDevicesIndex == ChunkedDiscoveredDevices.Length)
                    {
                        // The index moves past Length, so the next Yes lands in the Question2
                        // branch.
                        ChunkedDiscoveredDevicesIndex++;
                        // The Question1 page has no monitors and carries the device tree as HTML;
                        // GetDeviceTree rebuilds the tree and logs it on every call.
                        FrameworkContext.FireTestDataReceived(new DeviceTestTool2Ui { Description = Invariant.Question1, Monitors = new List<DisplayTargetWithMonitor>(), DeviceTree = GetDeviceTree() });
                    }
                    else if (ChunkedDiscoveredDevicesIndex > ChunkedDiscoveredDevices.Length)
                    {
                        // Still incremented, so the index keeps growing; this branch is taken for
                        // every Yes from here on and the same kind of Question2 page is sent each
                        // time.
                        ChunkedDiscoveredDevicesIndex++;
                        FrameworkContext.FireTestDataReceived(new DeviceTestTool2Ui { Description = Invariant.Question2, Monitors = new List<DisplayTargetWithMonitor>(), DeviceTree = GetDeviceTree() });
                    }
                }
                else if (done == Invariant.No)
                {
                    // No marks a failure: paging restarts from 0, ErrorNumber becomes 100, the
                    // English No text is logged, and FrameworkContext.Cancel is called.
                    // _isCancelled stays false, so the metadata reports the run as not cancelled.
                    ChunkedDiscoveredDevicesIndex = 0;
                    // The only place a non-zero error is set; ExExecute resets it to 0 at the
                    // start of each run.
                    ErrorNumber = 100;
                    // The invariant text is logged, so the log reads No whatever language the
                    // interface showed.
                    AppendLog(Invariant.No);
                    FrameworkContext.Cancel();
                }
                else if (done == Invariant.Disabled)
                {
                    // Disabled follows the No path but leaves ErrorNumber unchanged and logs the
                    // Disabled text instead; it also calls Cancel, not CancelTool.
                    ChunkedDiscoveredDevicesIndex = 0;
                    AppendLog(Invariant.Disabled);
                    FrameworkContext.Cancel();
                }
                else if (done == Invariant.Cancel)
                {
                    // Cancel is the only reply that sets _isCancelled, and it calls CancelTool
                    // rather than Cancel; ErrorNumber keeps its value.
                    ChunkedDiscoveredDevicesIndex = 0;
                    _isCancelled = true;
                    // Same call as the exception path, but only here is the cancel flag set first,
                    // so ResultMetaData can tell the two apart.
                    FrameworkContext.CancelTool();
                }
            }
            catch (Exception ex)
            {
                // The exception message and then the English FailureDetails label go into the log;
                // an empty message is skipped by AppendLog.
                AppendLog(ex.Message);
                AppendLog(Invariant.FailureDetails);
                // CancelTool is called but _isCancelled is not set, so the metadata does not mark
                // the run as cancelled, and the page index is left where it was.
                FrameworkContext.CancelTool();
            }
        }

        /// <summary>
        /// Builds an HTML view of the device tree for the question pages: it takes the tree root,
        /// converts it to a display node and renders that node with ToHtml. If either the root or
        /// the display node is null, the empty string is returned and nothing is logged. Each call
        /// rebuilds the tree and appends its text form to logMsg, so every question page adds
        /// another copy to the log.
        /// </summary>
        string GetDeviceTree()
        {
            // Empty string is what the page carries when no tree could be built.
            string result = string.Empty;
            DeviceTree.DeviceNode root = DeviceTree.DeviceTree.GetRoot();
            if (root != null)
            {
                // The conversion can yield null, which is checked before rendering.
                DeviceTree.DisplayNode presentationRoot = root.ToDisplayNode();
                if (presentationRoot != null)
                {
                    result = presentationRoot.ToHtml();
                    // Logged only when HTML was produced, using the node's ToString rather than
                    // the HTML.
                    AppendLog(presentationRoot.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// Adds one line to logMsg and skips null or empty input, so no blank lines are written
        /// this way; DetectControllers bypasses this and appends directly, blank values included.
        /// </summary>
        void AppendLog(string n)
        {
            if (string.IsNullOrEmpty(n))
                return;
            // One line per call, terminated with the environment's newline.
            logMsg.AppendLine($"{n}");
        }

        /// <summary>
        ///   Result Logging
        /// </summary>
        public int ErrorNumber
        {
            // Read by ResultMetaData; 0 after ExExecute starts, 100 after a No reply.
            get;
            // Private setter: only ExExecute and GuiEventReceived change it.
            private set;
        }

        /// <summary>
        /// Turns a WMI connection-parameters object into a connector label by taking the ToString
        /// of its VideoOutputTechnology value and cutting off a fixed-length prefix. The cut uses
        /// only the literal's length, so the label is right only when ToString starts with exactly
        /// that text; a string shorter than the literal makes Substring throw
        /// ArgumentOutOfRangeException. Null input gives Unknown.
        /// </summary>
        static string GetConnectorName(WMI.WmiMonitorConnectionParams connectionParams)
        {
            if (connectionParams != null)
            {
                // Substring with a single argument keeps everything after the first n characters,
                // where n is the literal's length; the literal's content itself is not compared.
                return connectionParams.VideoOutputTechnology.ToString().Substring("System.Management.ManagementBaseObject(ROOT\\WMI\\ms_250-WmiMonitorConnectionParams).VideoOutputTechnology:Str:".Length);
            }
            // DetectControllers checks for null before calling, so from there this branch is not
            // reached.
            return "Unknown";
        }

        /// <summary>
        /// Builds a display label from two sources: the first EDID string descriptor of type
        /// MonitorName gives the name, and the second segment of the instance name gives the serial
        /// part. Both start as Unknown, so the usual result is serial : name, e.g. B : Monitor; the
        /// serial reads Unknown when the instance name has no separator. Only an empty part changes
        /// the form: the other part alone is returned, or Unknown when both are empty.
        /// </summary>
        static string GetMonitorName(EDIDParser.EDID edid, string instanceName)
        {
            string mName = "Unknown";
            // Scans descriptors in order and stops at the first MonitorName one; other string
            // descriptors and any later MonitorName ones are ignored.
            foreach (var descriptor in edid.Descriptors)
            {
                // Non-string descriptors are skipped; only string descriptors can carry a monitor
                // name.
                if (descriptor is EDIDParser.Descriptors.StringDescriptor)
                {
                    var desc = descriptor as EDIDParser.Descriptors.StringDescriptor;
                    if (desc.Type == EDIDParser.Enums.StringDescriptorType.MonitorName)
                    {
                        // The descriptor's value is taken as is; an empty value sends the method
                        // down one of the empty-part branches below.
                        mName = desc.Value;
                        break;
                    }
                }
            }
            string mSerial = "Unknown";
            // Upper-cases, turns # and & into backslashes, then splits on backslash. Example:
            // a#b&c becomes A\B\C and splits into A, B, C, so the serial part is B. A null
            // instanceName throws here, and the caller's try block catches it.
            string[] snComponents = instanceName.ToUpperInvariant().Replace('#', '\\').Replace('&', '\\').Split('\\');
            // With no separator there is a single segment, and mSerial keeps Unknown.
            if (snComponents.Length > 1)
            {
                // Adjacent separators give an empty segment: A\\B splits into A, an empty string
                // and B, and then the name is returned alone.
                mSerial = snComponents[1];
            }
            // Both empty only when the descriptor value and the second segment are both empty
            // strings.
            if (string.IsNullOrEmpty(mSerial) && string.IsNullOrEmpty(mName))
            {
                return "Unknown";
            }
            // An empty name with a serial present returns just the serial.
            if (!string.IsNullOrEmpty(mSerial) && string.IsNullOrEmpty(mName))
            {
                return mSerial;
            }
            // An empty serial with a name present returns just the name, which may itself be
            // Unknown.
            if (string.IsNullOrEmpty(mSerial) && !string.IsNullOrEmpty(mName))
            {
                return mName;
            }
            // Both parts present: serial first, then the name, separated by a space, a colon and a
            // space.
            return $"{mSerial} : {mName}";
        }

        /// <summary>
        /// Iterator that pairs each active WMI monitor descriptor with its connection parameters
        /// and EDID data, yielding one entry per EDID block of Type 1. Being lazy, nothing runs
        /// until the caller enumerates, and every enumeration repeats both WMI queries and all the
        /// logging into logMsg. A monitor with several Type 1 blocks produces several entries with
        /// the same Name and connector; a monitor with none produces no entry.
        /// </summary>
        IEnumerable<DisplayTargetWithMonitor> DetectControllers()
        {
            // Connection-parameter instances, used only to look up each monitor's physical
            // connector by InstanceName and to be written to the log.
            var vcps = WMI.WmiMonitorConnectionParamsList.GetInstances();
            // Descriptor-method instances; each is checked for the Active value and asked for its
            // raw EDID blocks below.
            var mda = WMI.WmiMonitorDescriptorMethodsList.GetInstances();
            foreach (var vcp in vcps)
            {
                // Raw dump of every connection entry, written before any filtering and even when
                // no monitor is active.
                logMsg.AppendLine($"{vcp}");
            }
            foreach (var descriptorMethods in mda)
            {
                // Every descriptor entry is logged before the Active check, so inactive ones still
                // appear in the log.
                logMsg.AppendLine($"{descriptorMethods}");
                // Only entries whose Active value renders as exactly this text are processed; any
                // other text skips the entry without producing anything.
                if (descriptorMethods.Active != "System.Management.ManagementBaseObject(ROOT\\WMI\\ms_409-WmiMonitorDescriptorMethods).Active:Bool:True")
                    continue;

                // Stays Unknown when no connection entry has the same InstanceName.
                var phyConnector = "Unknown";
                // InstanceName comparison ignores case using the invariant culture; the first
                // matching connection entry is used.
                var port = vcps.FirstOrDefault(io => io.InstanceName.Equals(descriptorMethods.InstanceName, System.StringComparison.InvariantCultureIgnoreCase));
                if (port != null)
                {
                    // Called only with a non-null entry, so the Unknown branch of GetConnectorName
                    // is not taken from here.
                    phyConnector = GetConnectorName(port);
                }

                // Raw EDID blocks for this monitor; each is logged before being filtered.
                var blocks = descriptorMethods.WmiGetMonitorRawEEdidV1Blocks();
                foreach (var block in blocks)
                {
                    logMsg.AppendLine($"{block}");
                    // Only blocks whose Type equals 1 are parsed and turned into entries; the
                    // others are logged and skipped.
                    if (block.Type != 1)
                        continue;
                    // Defaults shown when parsing fails. If the parser succeeds but GetMonitorName
                    // throws, conType keeps the manufacturer code while mName stays Unknown.
                    string conType = "Unknown";
                    string mName = "Unknown";
                    try
                    {
                        // EDID parsing and name extraction share one try, so a bad block or
                        // instance name still yields an entry, only with Unknown fields.
                        var edid = new EDIDParser.EDID(block.Content);
                        // ConnectionKind receives the EDID manufacturer code, while the physical
                        // connector comes from the WMI connection entry.
                        conType = edid.ManufacturerCode;
                        // The WMI instance name feeds the serial part of the label, as traced in
                        // GetMonitorName.
                        mName = GetMonitorName(edid, descriptorMethods.InstanceName);
                        // The parsed EDID is logged only after both fields were set; a failure
                        // above skips this line.
                        logMsg.AppendLine($"{edid}");
                    }
                    catch (System.Exception e)
                    {
                        // Only the message is logged; the exception goes no further and the entry
                        // below is still yielded.
                        logMsg.AppendLine($"{e.Message}");
                    }
                    // Name is the WMI instance name, the same for every block of one monitor, so
                    // entries from one monitor are told apart only by their block data.
                    yield return new DisplayTargetWithMonitor
                    {
                        Name = descriptorMethods.InstanceName,
                        DisplayName = mName,
                        ConnectionKind = conType,
                        PhysicalConnector = phyConnector
                    };
                }
            }
        }
        /// <summary>
        /// Splits a sequence into consecutive lists of chunkSize items, keeping order: an item at
        /// position i goes to group i / chunkSize. Example with 23 items and size 10: positions 0-9
        /// form group 0, 10-19 group 1 and 20-22 group 2, giving lists of 10, 10 and 3. An empty
        /// source gives an empty list, and a chunkSize of 0 throws DivideByZeroException once there
        /// is an item. It also resets ChunkedDiscoveredDevicesIndex to 0 as a side effect.
        /// </summary>
        public List<List<DisplayTargetWithMonitor>> ChunkBy(IEnumerable<DisplayTargetWithMonitor> source, int chunkSize)
        {
            // A side effect on instance state: any caller, not only ExExecute, restarts paging by
            // calling this.
            ChunkedDiscoveredDevicesIndex = 0;
            // GroupBy keeps groups in order of first appearance and enumerates the source once;
            // ToList forces the whole sequence, including every WMI query DetectControllers makes.
            return source
                .Select((x, i) => new
                {
                    Index = i,
                    Value = x
                })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }
    }
}
