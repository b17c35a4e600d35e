/*
 * Wraps an external media stress tool so that the test framework can run it for a fixed ten
 * minutes and turn the outcome into a pass/fail result. The constructor decides up front whether
 * the tool can run: it needs wmplayer.exe under Program Files and at least one discrete graphics
 * adapter. ExExecute first scans the System event log for a recent driver crash followed closely
 * by a bug check event, and fails at once if it finds one. Otherwise it starts a background
 * progress ticker, runs the process through the base wrapper and builds the result from
 * ResultMetaData. The nested LocalizedContent class and the language tables turn a culture or
 * language name into the user-facing texts, and GetLocalizedString reaches those texts by property
 * name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Specializes ProcessToolWrapperBase by overriding its hooks (pre-install check, command line,
    /// priority, progress, execution and result metadata). ExExecute leaves the running of the tool
    /// process to the base class. Instance state written during a run (executionResult,
    /// tokenSource) is read back by ResultMetaData, ExCancel and ExAbort, so one instance serves
    /// one run at a time.
    /// </summary>
    public class MediaStressWrapper : ProcessToolWrapperBase
    {
        /// <summary>
        /// Serves localized texts for the tool. Each property reads the current Language of the
        /// context it was built with on every call, so a change of Language on that same context
        /// object shows up at once, with no rebuild. Language must be one of the native language
        /// names used as keys in the content table, such as "English" or "Deutsch", and not a
        /// culture code such as "en".
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Holds the context passed to the constructor. It is not public, so the reflection
            /// loop in GetLocalizedString never treats it as a text key.
            /// </summary>
            ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Two-level table: the outer key is the native language name and the inner key is the
            /// text identifier. All 35 language blocks carry the same nine identifiers, one for
            /// each public property below. An unknown language name throws KeyNotFoundException on
            /// the outer lookup. Adding a language means adding a block with all nine keys here and
            /// an entry in SupportedLanguages whose value uses exactly the same native name. The
            /// Description_168 texts speak of ten minutes, which matches TIME_TO_RUN_IN_SECONDS; if
            /// that constant changes, these texts no longer match it.
            /// </summary>
            private Dictionary<String, Dictionary<String, String>> content = new Dictionary<string, Dictionary<string, string>>
            {
                    {
                        "العربية",
                        new Dictionary<string, string>
                            {
                                {"Description", "ستنشئ أداة Media Stress عددًا من نوافذ مشغل الوسائط لتشغيل الفيديو. وهذه الأداة تستخدم مكتبة Windows Media Player لتشغيل الصوت والفيديو. ويمكن التحكم في مستوى الصوت عن طريق شريط التمرير الموجود بالجزء السفلي الأيسر. يؤدي تحديد الزر الموجود على الجانب الأيسر لشريط تمرير مستوى الصوت إلى كتم الصوت أو إلغاء كتمه."},
                                {"description1","يستخدم هذا الزر الضاغط لتقييم تشغيل الصوت/الفيديو."},
                                {"description2","كما يشغل الزر الضاغط العديد من مقاطع الفيديو في وقت واحد."},
                                {"description3","استخدم مفتاحي + و - لزيادة/تقليل عدد عمليات بث الفيديو."},
                                {"helpduration","طول الوقت (بالثواني) الذي سيجري فيه اختبار ضغط الوسائط."},
                                {"helpnumberwindows","عدد نوافذ Media Player التي تم إنشاؤها عند بدء الاختبار."},
                                {"Instructions","لإنشاء العديد من نوافذ Media Player، يمكن للمستخدمين استخدام المفتاحين + و – على لوحة المفاتيح أو استخدام شريط التمرير في المنطقة السفلية اليمنى من النافذة للتحكم في عدد نوافذ Windows Media Player المعروضة في النافذة."},
                                {"ToolName","أداة Media Stress"},
                                {"Description_168", "تعمل أداة Media Stress لمدة عشر دقائق. وخلال ذلك الوقت، ستقوم الأداة بتشغيل مقاطع فيديو متعددة في حلقة للتدرب على إمكانات تشغيل الفيديو. وهذه الأداة تستخدم مكتبة Windows Media Player لتشغيل الصوت والفيديو."}
                            }
                    },
                    {
                        "български",
                        new Dictionary<string, string>
                            {
                                {"Description", "Инструментът за мултимедийно натоварване ще създаде определен прозорец прозорци на мултимедиен плейър, за да се изпълни възпроизвеждане на видео. Този инструмент използва библиотеката на Windows Media Player за възпроизвеждане на аудио и видео. Можете да управлявате силата на звука от плъзгача в долния ляв ъгъл. Натискането на бутона от лявата страна на плъзгача за силата на звука може да спре или пусне звука."},
                                {"description1","Този стресов инструмент се използва за оценка на възпроизвеждането на аудио/видео."},
                                {"description2","Стресовият инструмент възпроизвежда няколко видео потока едновременно."},
                                {"description3","Използвайте клавишите + и -, за да увеличите/намалите броя видеопотоци."},
                                {"helpduration","Продължителност (в секунди) на мултимедийния стрес тест."},
                                {"helpnumberwindows","Брой прозорци на Media Player, които ще се създадат при стартиране на теста."},
                                {"Instructions","За да създадат множество прозорци на Media Player, потребителите могат да използват клавишите + и – на клавиатурата или да използват плъзгача в долната дясна зона на прозореца, за да контролират броя прозорци на Windows Media Player."},
                                {"ToolName","Инструмент за мултимедийно натоварване"},
                                {"Description_168", "Инструментът Media Stress работи в продължение на десет минути. През това време инструментът ще възпроизвежда поредица видеоклипове един след друг, за да изпробва различни възможности за възпроизвеждане на видео. Този инструмент използва библиотеката на Windows Media Player за възпроизвеждане на аудио и видео."}
                            }
                    },
                    {
                        "Čeština",
                        new Dictionary<string, string>
                            {
                                {"Description", "Nástroj Media Stress vytvoří několik oken s přehrávačem médií k přehrávání videa. Tento nástroj používá knihovnu Windows Media Player k přehrávání zvuku nebo videa. Hlasitost lze nastavit posuvníkem vlevo dole. Pomocí tlačítka na levé straně posuvníku hlasitosti můžete zvuk ztlumit nebo zrušit jeho ztlumení."},
                                {"description1","Tento zátěžový faktor se používá k vyhodnocení přehrávání zvuku/videa."},
                                {"description2","Zátěžový faktor přehraje několik video streamů současně."},
                                {"description3","Pomocí kláves „+“ a „-“ můžete zvýšit/snížit počet video streamů."},
                                {"helpduration","Doba (v sekundách), jak dlouho poběží zátěžový test s využitím médií."},
                                {"helpnumberwindows","Počet oken přehrávače médií vytvořených při zahájení testu."},
                                {"Instructions","Další okna přehrávače médií mohou uživatelé vytvořit pomocí kláves „+“ a „-“ na klávesnici nebo pomocí posuvné lišty vpravo dole, a nastavit tak požadovaný počet aplikací Windows Media Player zobrazených v okně."},
                                {"ToolName","Nástroj Media Stress"},
                                {"Description_168", "Nástroj Media Stress poběží deset minut. Během této doby nástroj přehraje několik videí ve smyčce, aby vyzkoušel možnosti přehrávání videa. Tento nástroj používá knihovnu Windows Media Player k přehrávání zvuku nebo videa."}
                            }
                    },
                    {
                        "Dansk",
                        new Dictionary<string, string>
                            {
                                {"Description", "Værktøjet Media Stress opretter et antal medieafspillervinduer til at gennemføre videoafspilning. Dette værktøjer anvender Windows Media Player-biblioteket til at gennemføre lyd- og videoafspilning. Lydstyrken kan kontrolleres med skyderen nederst til venstre. Hvis du vælger knappen på venstre side af lydstyrkeskyderen, skiftes mellem lydløs og lyd."},
                                {"description1","Denne belastningstest bruges til at evaluere lyd-/videoafspilning."},
                                {"description2","Belastningstesten afspiller flere videostreams samtidigt."},
                                {"description3","Brug tasterne + og - til at øge/reducere antallet af videostreams."},
                                {"helpduration","Tidsrum (i sekunder), som mediebelastningstesten skal køre."},
                                {"helpnumberwindows","Antal oprettede Media Player-vinduer, når testen starter."},
                                {"Instructions","Brugere kan oprette flere Media Player-vinduer ved at bruge tasterne + og - på tastaturet eller bruge skyderen nederst til højre i vinduet til at kontrollere antallet af Windows Media Player-forekomster, der vises i vinduet."},
                                {"ToolName","Værktøjet Media Stress"},
                                {"Description_168", "Media Stress-værktøjet kører i ti minutter. I dette tidsrum afspiller værktøjet flere videoer i en sløjfe for at udføre videoafspilningsfunktioner. Dette værktøj anvender Windows Media Player-biblioteket til at gennemføre lyd- og videoafspilning."}
                            }
                    },
                    {
                        "Deutsch",
                        new Dictionary<string, string>
                            {
                                {"Description", "Das Tool für Medientests erstellt für die Videowiedergabe eine Reihe von Media Player-Fenstern. Dieses Tool verwendet für Audio-/Videowiedergaben die Windows Media Player-Bibliothek. Die Lautstärke kann mit dem Regler unten links gesteuert werden. Wenn Sie die Schaltfläche links vom Lautstärkeregler auswählen, können Sie den Ton ein- oder ausschalten."},
                                {"description1","Mit diesem Test wird die Audio-/Videowiedergabe bewertet."},
                                {"description2","Beim Test werden mehrere Video-Streams gleichzeitig abgespielt."},
                                {"description3","Verwenden Sie die Tasten + und - zum Erhöhen/Verringern der Anzahl von Video-Streams."},
                                {"helpduration","Dauer (in Sekunden), für die der Medientest ausgeführt wird."},
                                {"helpnumberwindows","Anzahl der Media Player-Fenster, die beim Start des Tests erstellt werden."},
                                {"Instructions","Zum Erstellen mehrerer Media Player-Fenster kann der Benutzer die Tasten + und - auf der Tastatur verwenden. Er kann auch mit der Schiebeleiste unten rechts im Fenster die Anzahl der im Fenster angezeigten Windows Media Player steuern."},
                                {"ToolName","Tool für Medientests"},
                                {"Description_168", "Die Ausführung des Tools für Medientests dauert zehn Minuten. In dieser Zeit spielt das Tool mehrere Videos in einer Schleife, um die Videowiedergabefunktionen zu testen. Dieses Tool verwendet für Audio-/Videowiedergaben die Windows Media Player Bibliothek."}
                            }
                    },
                    {
                        "ελληνικά",
                        new Dictionary<string, string>
                            {
                                {"Description", "Το εργαλείο δοκιμής καταπόνησης μέσων θα δημιουργήσει μια σειρά από παράθυρα αναπαραγωγής μέσων για την αναπαραγωγή βίντεο. Αυτό το εργαλείο χρησιμοποιεί τη βιβλιοθήκη του Windows Media Player για την αναπαραγωγή ήχου/εικόνας. Μπορείτε να ελέγξετε την ένταση με το ρυθμιστικό που βρίσκεται κάτω αριστερά. Επιλέγοντας το κουμπί αριστερά από το ρυθμιστικό έντασης, μπορείτε να απενεργοποιήσετε ή να ενεργοποιήσετε τον ήχο."},
                                {"description1","Αυτή η δοκιμή χρησιμοποιείται για την αξιολόγηση της αναπαραγωγής ήχου/εικόνας."},
                                {"description2","Με τη δοκιμή γίνεται αναπαραγωγή πολλαπλών ροών βίντεο ταυτόχρονα."},
                                {"description3","Χρησιμοποιήστε τα πλήκτρα + και - για να αυξήσετε/μειώσετε τον αριθμό των ροών βίντεο."},
                                {"helpduration","Η χρονική διάρκεια (σε δευτερόλεπτα) της δοκιμή καταπόνησης μέσων."},
                                {"helpnumberwindows","Ο αριθμός των παραθύρων Media Player που θα δημιουργηθούν όταν ξεκινήσει η δοκιμή."},
                                {"Instructions","Για να δημιουργήσουν πολλαπλά παράθυρα Media Player, οι χρήστες μπορούν να χρησιμοποιήσουν τα πλήκτρα + και – στο πληκτρολόγιο ή τη γραμμή κύλισης στην κάτω δεξιά περιοχή του παραθύρου, για να ελέγξουν τον αριθμό των Windows Media Player που θα εμφανίζονται στο παράθυρο."},
                                {"ToolName","Εργαλείο δοκιμής καταπόνησης μέσων"},
                                {"Description_168", "Η εκτέλεση του εργαλείου ελέγχου αναπαραγωγής μέσων θα διαρκέσει δέκα λεπτά. Στο διάστημα αυτό, το εργαλείο θα αναπαραγάγει επαναλαμβανόμενα πολλαπλά βίντεο, για την άσκηση των δυνατοτήτων αναπαραγωγής βίντεο. Αυτό το εργαλείο χρησιμοποιεί τη βιβλιοθήκη του Windows Media Player για την αναπαραγωγή ήχου/εικόνας."}
                            }
                    },
                    {
                        "English",
                        new Dictionary<string, string>
                            {
                                {"Description", "The Media Stress tool will create a number of media player windows to perform video playback. This tool uses the Windows Media Player library to perform audio-video playback. The volume can be controlled by the slider at the bottom left. Selecting the button on the left side of the volume slider can mute or unmute the volume."},
                                {"description1","This stressor is used to evaluate audio/video playback."},
                                {"description2","The stressor plays multiple videos streams simultaneously."},
                                {"description3","Use the + and - keys to increase/decrease the number of video streams."},
                                {"helpduration","Length of time (in seconds) that the media stress test will run."},
                                {"helpnumberwindows","Number of Media Player windows created when the test starts."},
                                {"Instructions","To create multiple Media Player windows, users can use the + and – keys on the keyboard or use the sliding bar in the lower right area of the window to control the number of Windows Media Player displayed in the window."},
                                {"ToolName","Media Stress tool"},
                                {"Description_168", "The Media Stress tool runs for ten minutes. During that time, the tool will play mutliple videos in a loop to exercise video playback capabilities. This tool uses the Windows Media Player library to perform audio-video playback."}
                            }
                    },
                    {
                        "Español",
                        new Dictionary<string, string>
                            {
                                {"Description", "La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio."},
                                {"description1","Este elemento de tensión se usa para evaluar la reproducción de audio/video."},
                                {"description2","El elemento de tensión reproduce varias transmisiones de video simultáneamente."},
                                {"description3","Use las teclas + y - para aumentar/reducir la cantidad de transmisiones de video."},
                                {"helpduration","Duración (en segundos) en que se ejecutará la prueba de tensión de medios."},
                                {"helpnumberwindows","Cantidad de ventanas del reproductor de medios creadas cuando se inicia la prueba."},
                                {"Instructions","Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana."},
                                {"ToolName","Herramienta Media Stress"},
                                {"Description_168", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video."}
                            }
                    },
                    {
                        "esti keel",
                        new Dictionary<string, string>
                            {
                                {"Description", "Media Stressi tööriist tekitab video taasesituse jaoks erinevaid meediamängija aknaid. See tööriist kasutab audio-video taasesitamiseks Windowsi meediamängija teeki. Helitugevust saab reguleerida all vasakul asuva liuguri abil. Heli vaigistamiseks või vaigistamise tühistamiseks vajutage liuguri vasakul pool olevale nupule."},
                                {"description1","Seda stressorit kasutatakse audio/video taasesituse hindamiseks."},
                                {"description2","Stressor esitab mitu videovoogu üheaegselt."},
                                {"description3","Videovoogude arvu suurendamiseks või vähendamiseks kasutage klahve + ja -."},
                                {"helpduration","Ajavahemik (sekundites), millal Media Stress töötab."},
                                {"helpnumberwindows","Testi alustamisel loodud meediamängija akende arv."},
                                {"Instructions","Mitme meediamängija akna loomiseks võib kasutada klaviatuuril olevaid nuppe + ja – või liugriba akna alumises parempoolses nurgas, et valida akende arv, millele meediamängija kuvatakse."},
                                {"ToolName","Media Stressi tööriist"},
                                {"Description_168", "Media Stressi tööriist käivitub kümneks minutiks. Selle aja jooksul esitab tööriist mitut videot järjest, et kontrollida video taasesitamise võimekust. See tööriist kasutab audio-video taasesitamiseks Windowsi meediamängija teeki."}
                            }
                    },
                    {
                        "Suomi",
                        new Dictionary<string, string>
                            {
                                {"Description", "Mediakuormitus-työkalu luo useita mediasoitinikkunoita videotoistoa varten. Työkalu käyttää Windows Media Player -kirjastoa ääni- ja videotoistoon. Äänenvoimakkuutta säädetään vasemmassa alakulmassa näkyvällä säätimellä. Ääni voidaan mykistää tai mykistys poistaa äänenvoimakkuuden liukusäätimen vasemmalla puolella olevalla painikkeella."},
                                {"description1","Tällä kuormitustestillä arvioidaan ääni- ja videotoistoa."},
                                {"description2","Kuormitustesti suoratoistaa samanaikaisesti useita videoita."},
                                {"description3","Suoratoistojen lukumäärää voidaan muuttaa plus- ja miinusnäppäimillä."},
                                {"helpduration","Mediakuormitustestin toistoaika sekunteina."},
                                {"helpnumberwindows","Testin alussa luotavien Media Player -ikkunoiden lukumäärä."},
                                {"Instructions","Käyttäjät voivat muuttaa ikkunassa näkyvien Windows Media Player -ikkunoiden lukumäärää näppäimistön plus- ja miinusnäppäimillä tai ikkunan oikeassa alakulmassa näkyvällä liukusäätimellä."},
                                {"ToolName","Mediakuormitus-työkalu"},
                                {"Description_168","Mediatoiston kuormitustyökalun toiminto kestää kymmenen minuuttia. Tänä aikana työkalu toistaa useita videoita peräkkäin testatakseen videotoisto-ominaisuuksia. Työkalu käyttää Windows Media Player -kirjastoa ääni- ja videotoistoon."}
                            }
                    },
                    {
                        "Français",
                        new Dictionary<string, string>
                            {
                                {"Description", "L'outil Media Stress créera un certain nombre de fenêtres de lecteur multimédia pour effectuer la lecture vidéo. Cet outil utilise la bibliothèque Windows Media Player pour effectuer la lecture audio-vidéo. Le curseur situé en bas à gauche permet de contrôler le volume. En sélectionnant le bouton sur le côté gauche du curseur de volume, il est possible de désactiver ou de réactiver le volume."},
                                {"description1","Ce déclencheur est utilisé pour évaluer la lecture audio/vidéo."},
                                {"description2","Le déclencheur lit simultanément plusieurs flux de vidéos."},
                                {"description3","Utilisez les touches + et - pour augmenter/diminuer le nombre de flux vidéo."},
                                {"helpduration","Durée (en secondes) d'exécution du test de résistance du support."},
                                {"helpnumberwindows","Nombre de fenêtres Media Player créées au démarrage du test."},
                                {"Instructions","Pour créer plusieurs fenêtres Media Player, les utilisateurs peuvent utiliser les touches + et – du clavier ou utiliser la barre coulissante dans la zone inférieure droite de la fenêtre afin de contrôler le Windows Media Player affiché dans la fenêtre."},
                                {"ToolName","Outil Media Stress"},
                                {"Description_168", "L'outil Media Stress s'exécute pendant dix minutes. Pendant cette période, l'outil lance plusieurs vidéos en boucle pour mettre à l'épreuve les fonctions de lecture de vidéos. Cet outil utilise la bibliothèque Windows Media Player pour effectuer la lecture audio-vidéo."}
                            }
                    },
                    {
                        "עברית",
                        new Dictionary<string, string>
                            {
                                {"Description", "הכלי Media Stress ייצור מספר חלונות של נגן מדיה לביצוע הפעלת וידאו. כלי זה משתמש בספרייה של נגן Windows Media Player לביצוע הפעלת שמע-וידאו. ניתן לשלוט בעוצמת הקול באמצעות המחוון בחלק השמאלי התחתון. בחירה בלחצן זה בצד השמאלי של מחוון עוצמת הקול יכולה להשתיק או לבטל את השתקת עוצמת הקול."},
                                {"description1","מאמץ זה משמש להערכת הפעלת שמע/וידאו."},
                                {"description2","המאמץ מפעיל מספר זרמי וידאו בו-זמנית."},
                                {"description3","השתמש במקשים - ו-+ כדי להגדיל/להקטין את מספר זרמי הווידאו."},
                                {"helpduration","משך הזמן (בשניות) שבדיקת מאמץ המדיה תפעל."},
                                {"helpnumberwindows","מספר חלונות נגן המדיה שנוצרו כאשר הבדיקה מתחילה."},
                                {"Instructions","כדי ליצור מספר חלונות של נגן מדיה, משתמשים יכולים להשתמש במקשים - ו-+ במקלדת או להשתמש בפס הגלילה באזור הימני התחתון של החלון כדי לשלוט במספר של נגני Windows Media Player המוצגים בחלון."},
                                {"ToolName","הכלי Media Stress"},
                                {"Description_168", "הכלי Media Stress פועל למשך 10 דקות. בזמן זה, הכלי יפעיל סרטוני וידאו מרובים בלולאה כדי להפעיל את יכולות הפעלת הווידאו. כלי זה משתמש בספרייה של נגן Windows Media Player לביצוע הפעלת שמע-וידאו."}
                            }
                    },
                    {
                        "Hrvatski",
                        new Dictionary<string, string>
                            {
                                {"Description", "Alat za mjerenje opterećenja medijima stvorit će niz prozora za reprodukciju medija da bi se izvršila reprodukcija videozapisa. Za reprodukciju audiovizualnog sadržaja taj alat koristi biblioteku programa Windows Media Player. Glasnoćom se može upravljati pomoću klizača pri dnu s lijeve strane. Odabirom gumba na lijevoj strani klizača glasnoće može se isključiti i ponovno uključiti zvuk."},
                                {"description1","Taj se alat za mjerenje opterećenja koristi za vrednovanje audiovizualne reprodukcije."},
                                {"description2","Alat za mjerenje opterećenja reproducira više videoprijenosa istovremeno."},
                                {"description3","Pomoću tipki + i – povećajte odnosno smanjite broj videoprijenosa."},
                                {"helpduration","Trajanje (u sekundama) testa opterećenja medijima."},
                                {"helpnumberwindows","Broj prozora programa Media Player koji se stvore kad počne test."},
                                {"Instructions","Da bi stvorili više prozora programa Media Player, korisnici mogu upotrijebiti tipke + i – na tipkovnici, a brojem alata za reprodukciju Windows Media Player koji se prikazuju u prozoru mogu upravljati i pomoću klizača u donjem desnom dijelu prozora."},
                                {"ToolName","Alat za mjerenje opterećenja medijima"},
                                {"Description_168", "Alat za analizu opterećenja medijima izvodi se deset minuta. Tijekom tog vremena alat reproducira više videozapisa u petlji da bi testirao mogućnosti reprodukcije videozapisa. Da bi se tim alatom reproducirao audiovizualni sadržaj, koristi se biblioteka programa Windows Media Player."}
                            }
                    },
                    {
                        "Magyar",
                        new Dictionary<string, string>
                            {
                                {"Description", "A Media Stress eszköz több médialejátszó ablakot hoz létre videók lejátszásához. Ez az eszköz a Windows Media Player könyvtárát használja a hang- és videólejátszáshoz. A hangerő a bal alsó sarokban található csúszka segítségével szabályozható. A hangerőcsúszka bal oldalán található gombbal elnémíthatja a hangot vagy kikapcsolhatja az némítást."},
                                {"description1","Ez a stresszor a hang-/videólejátszás kiértékelésére szolgál."},
                                {"description2","A stresszor számos videóstreamet játszik le egyidejűleg."},
                                {"description3","A videóstreamek számának növeléséhez vagy csökkentéséhez használja a + és a - billentyűket."},
                                {"helpduration","Az média stressztesztjének futtatásának ideje (másodpercben)."},
                                {"helpnumberwindows","A teszt elindításakor létrehozott Media Player-ablakok száma."},
                                {"Instructions","A felhasználók a billentyűzeten található + és - billentyűk segítségével több Media Player-ablakot hozhatnak létre, illetve az ablak jobb alsó részén található csúszka segítségével is szabályozhatják az ablakban megjelenített Windows Media Player-példányok számát."},
                                {"ToolName","Media Stress eszköz"},
                                {"Description_168", "A Media Stress eszköz tíz percig fut. Ennek során az eszköz különböző videókat játszik le ismétlődően a videólejátszási képességek teszteléséhez. Ez az eszköz a Windows Media Player könyvtárát használja a hang- és videólejátszáshoz."}
                            }
                    },
                    {
                        "Italiano",
                        new Dictionary<string, string>
                            {
                                {"Description", "Lo strumento Media Stress creerà alcune finestre con lettore multimediale per effettuare la riproduzione video. Questo strumento utilizza il Catalogo multimediale di Windows Media Player per la riproduzione audio-video. Il volume può essere regolato dal dispositivo di scorrimento in basso a sinistra. Selezionando il pulsante sul lato sinistro del dispositivo di scorrimento del volume, è possibile attivare o disattivare l'audio."},
                                {"description1","Questo test di stress viene utilizzato per valutare la riproduzione audio/video."},
                                {"description2","Nel test di stress vengono riprodotti più flussi video simultaneamente."},
                                {"description3","Utilizzare i tasti + e - per aumentare/ridurre il numero di flussi video."},
                                {"helpduration","Durata (in secondi) del test di stress multimediale."},
                                {"helpnumberwindows","Numero di finestre Media Player create all'inizio del test."},
                                {"Instructions","Per creare più finestre Media Player, gli utenti possono utilizzare i tasti + e – sulla tastiera oppure utilizzare la barra di scorrimento nell'area in basso a destra della finestra per controllare il numero di Windows Media Player visualizzati nella finestra."},
                                {"ToolName","Strumento Media Stress"},
                                {"Description_168", "Lo strumento Sollecitazione supporti viene eseguito per dieci minuti. In quel periodo, lo strumento riproduce molteplici video a ciclo continuo per mettere alla prova le funzionalità di riproduzione di video. Questo strumento utilizza il Catalogo multimediale di Windows Media Player per la riproduzione audio-video."}
                            }
                    },
                    {
                        "日本語",
                        new Dictionary<string, string>
                            {
                                {"Description", "[メディア ストレス]ツールは、[Media Player]がビデオの再生を実行するためのウィンドウを多数作成します。このツールは、音声およびビデオの再生を実行するために[Windows Media Player]のライブラリを使用します。ボリュームは左下部にあるスライダーで調整できます。ボリューム スライダーの左側にあるボタンを選択すると、ミュートまたはミュート解除できます。"},
                                {"description1","このストレス ツールは、音声およびビデオの再生を検証するために使用します。"},
                                {"description2","このストレス ツールは、複数のビデオ ストリーミングを同時に再生します。"},
                                {"description3","[＋]キーおよび[－]キーを使用して、ビデオ ストリーミングの数を増やしたり減らしたりできます。"},
                                {"helpduration","メディアのストレス テストの実行時間（秒数）。"},
                                {"helpnumberwindows","テスト開始時の[Media Player]のウィンドウ数。"},
                                {"Instructions","[Media Player]のウィンドウを複数作成するには、キーボードの[＋]キーおよび[－]キーを使用するか、ウィンドウの右下部にあるスライド バーを使用して、[Windows Media Player]を表示するウィンドウの数を調整します。"},
                                {"ToolName","[メディア ストレス]ツール"},
                                {"Description_168", "[メディア ストレス]ツールが10分間実行されます。その間、このツールは複数の動画をループで再生し、動画再生機能を実行します。このツールは、音声およびビデオの再生を実行するために[Windows Media Player]のライブラリを使用します。"}
                            }
                    },
                    {
                        "한국어",
                        new Dictionary<string, string>
                            {
                                {"Description", "미디어 스트레스 도구는 비디오 재생을 수행하기 위해 여러 미디어 플레이어 창을 만듭니다. 이 도구는 Windows Media Player 라이브러리를 사용하여 오디오-비디오 재생을 수행합니다. 볼륨은 왼쪽 하단에 있는 슬라이더로 제어할 수 있습니다. 볼륨 슬라이더 왼쪽에 있는 버튼을 선택하면 볼륨을 음소거하거나 음소거를 해제할 수 있습니다."},
                                {"description1","이 스트레서는 오디오/비디오 재생을 평가하는 데 사용됩니다."},
                                {"description2","스트레서는 여러 비디오 스트림을 동시에 재생합니다."},
                                {"description3","+ 및 - 키를 사용하여 비디오 스트림 횟수를 늘리거나 줄입니다."},
                                {"helpduration","미디어 스트레스 테스트를 실행할 시간(초)입니다."},
                                {"helpnumberwindows","테스트를 시작할 때 생성된 미디어 플레이어 창의 개수입니다."},
                                {"Instructions","여러 개의 미디어 플레이어 창을 만들려면 사용자가 키보드의 + 및 – 키를 사용하거나 창의 오른쪽 아래 영역에 있는 슬라이딩 막대를 사용하여 창에 표시되는 Windows Media Player 수를 제어할 수 있습니다."},
                                {"ToolName","미디어 스트레스 도구"},
                                {"Description_168", "Media Stress 툴은 10분 동안 실행됩니다. 해당 기간에 툴은 비디오 재생 기능을 연습하기 위해 반복해서 여러 비디오를 재생합니다. 이 툴은 Windows Media Player 라이브러리를 사용하여 오디오-비디오 재생을 수행합니다."}
                            }
                    },
                    {
                        "Lietuvių kalba",
                        new Dictionary<string, string>
                            {
                                {"Description", "Įrankis „Media Stress“ sukurs keletą medijos leistuvės langų, kad paleistų vaizdo įrašo peržiūrą. Šis įrankis atkurdamas garso ir vaizdo įrašus naudoja „Windows Media Player“ biblioteką. Garsumą galima reguliuoti šliaužikliu kairiajame apatiniame kampe. Garsumo šliaužiklį pastūmus į kairiąją pusę galima išjungti arba įjungti garsą."},
                                {"description1","Šis stresorius naudojamas siekiant įvertinti garso ar vaizdo įrašo atkūrimą."},
                                {"description2","Stresorius vienu metu atkuria kelias vaizdo transliacijas."},
                                {"description3","Naudodami klavišus + ir – galite padidinti arba sumažinti vaizdo transliacijų skaičių."},
                                {"helpduration","Laikas (sekundėmis), kiek užtruks medijos nepalankiausiomis sąlygomis testas."},
                                {"helpnumberwindows","Testui prasidėjus „Media Player“ atidarytų langų skaičius."},
                                {"Instructions","Norėdami atidaryti daug „Media Player“ langų, naudotojai gali naudoti + ir – klavišus arba slenkamąją juostą lango apačioje dešinėje ir tokiu būdu reguliuoti lange rodomų „Windows Media Player“ langų skaičių."},
                                {"ToolName","„Media Stress“ įrankis"},
                                {"Description_168", "„Media Stress“ įrankis veikia dešimt minučių. Tuo metu įrankis paleidžia įvairius vaizdo įrašus groti nenutrūkstamai, kad patikrintų vaizdo atkūrimo galimybes. Šis įrankis atkurdamas garso ir vaizdo įrašus naudoja „Windows Media Player“ biblioteką."}
                            }
                    },
                    {
                        "Latviešu valoda",
                        new Dictionary<string, string>
                            {
                                {"Description", "Rīks “Media Stress” izveidos vairākus multivides atskaņotāju logus, lai veiktu video atskaņošanu. Šis rīks izmanto Windows Media Player bibliotēku, lai veiktu audio-video atskaņošanu. Skaļumu var kontrolēt ar slīdni apakšējā kreisajā stūrī. Atlasot pogu skaļuma slīdņa kreisajā pusē, skaņu var izslēgt vai ieslēgt."},
                                {"description1","Šo stresoru izmanto, lai novērtētu audio/video atskaņošanu."},
                                {"description2","Stresors vienlaikus atskaņo vairākas video straumes."},
                                {"description3","Izmantojiet taustiņus “+” un “-“, lai palielinātu vai samazinātu video straumju skaitu."},
                                {"helpduration","Laika ilgums (sekundēs), kad tiks veikts multivides stresa tests."},
                                {"helpnumberwindows","Testa sākumā izveidoto Media Player logu skaits."},
                                {"Instructions","Lai izveidotu vairākus Media Player logus, lietotāji var izmantot tastatūras taustiņus “+” un “-“ vai bīdāmo joslu loga apakšējā labajā zonā, lai kontrolētu logā parādītā Windows Media Player skaitu."},
                                {"ToolName","Rīks “Media Stress”"},
                                {"Description_168", "Multivides noturības rīks darbojas desmit minūtes. Šajā laikā rīks atkārtoti atskaņo vairākus video, lai pārbaudītu video atskaņošanas iespējas. Šis rīks izmanto Windows Media Player bibliotēku, lai veiktu audio-video atskaņošanu."}
                            }
                    },
                    {
                        "Nederlands",
                        new Dictionary<string, string>
                            {
                                {"Description", "Met het hulpprogramma Media Stress wordt een aantal Media Player-vensters geopend voor het afspelen van video's. Dit hulpprogramma maakt gebruik van de Windows Media Player-bibliotheek voor het afspelen van audio en video. Het volume kan worden geregeld met de schuifregelaar linksonder. Met de knop aan de linkerkant van de schuifregelaar kunt u het geluid in- of uitschakelen."},
                                {"description1","Deze stresstest wordt gebruikt om het afspelen van audio en video te evalueren."},
                                {"description2","Tijdens de stresstest worden meerdere videostreams tegelijk afgespeeld."},
                                {"description3","Gebruik de toetsen + en – om het aantal videostreams te verhogen/verlagen."},
                                {"helpduration","De tijd (in seconden) dat de stresstest wordt uitgevoerd."},
                                {"helpnumberwindows","Het aantal Media Player-vensters dat wordt geopend voor de test."},
                                {"Instructions","Als u meerdere Media Player-vensters wilt openen, gebruikt u de toetsen + en – op het toetsenbord of de schuifbalk rechtsonder in het venster om het aantal Windows Media Player-vensters te bepalen dat wordt weergegeven in het venster."},
                                {"ToolName","Media Stress hulpprogramma"},
                                {"Description_168", "Het hulpprogramma Media Stress is tien minuten actief. Gedurende die tijd speelt het hulpprogramma meerdere video's af in een lus om de video-afspeelmogelijkheden te oefenen. Dit hulpprogramma maakt gebruik van de Windows Media Player-bibliotheek voor het afspelen van audio en video."}
                            }
                    },
                    {
                        "Norsk",
                        new Dictionary<string, string>
                            {
                                {"Description", "Media Stress-verktøyet oppretter et antall medieavspiller-vinduer for å utføre videoavspilling. Dette verktøyet bruker Windows Media Player-biblioteket til å utføre lyd- og video-avspilling. Du kan styre volumet med glidebryteren nederst til venstre. Ved å velge knappen på venstre side av volumglidebryteren kan du dempe eller oppheve dempingen av volumet."},
                                {"description1","Denne stresstesten brukes til å evaluere lyd-/videoavspilling."},
                                {"description2","Stresstesten spiller av flere videostrømmer samtidig."},
                                {"description3","Bruk +- og –-tastene til å øke/minke antallet videostrømmer."},
                                {"helpduration","Tidsperioden (i sekunder) som mediestresstesten kjører i."},
                                {"helpnumberwindows","Antallet Media Player-vinduer opprettet når testen starter."},
                                {"Instructions","For å opprette flere Media Player-vinduer, kan brukere benytte +- og –-tastene på tastaturet eller bruke glidebryteren i vinduområdet nederst til høyre, for å kontrollere antallet Windows Media Player-avspillinger som vises i vinduet."},
                                {"ToolName","Media Stress-verktøy"},
                                {"Description_168", "Media Stress-verktøyet kjører i ti minutter. I løpet av den tiden kjører verktøyet flere videoer i en løkke for å teste ut funksjoner for videoavspilling. Dette verktøyet bruker Windows Media Player-biblioteket til å utføre lyd- og videoavspilling."}
                            }
                    },
                    {
                        "Polski",
                        new Dictionary<string, string>
                            {
                                {"Description", "Narzędzie przeciążeniowe mediów utworzy kilka okien odtwarzacza multimedialnego do odtwarzania wideo. To narzędzie wykorzystuje bibliotekę Windows Media Player do odtwarzania plików audio oraz wideo. Głośność można regulować za pomocą suwaka w lewym dolnym rogu. Naciskając przycisk po lewej stronie suwaka głośności, można wyciszyć lub wyłączyć wyciszenie."},
                                {"description1","Ten wskaźnik przeciążenia jest używany do oceny odtwarzania plików audio lub wideo."},
                                {"description2","Wskaźnik obciążenia odtwarza wiele transmisji wideo jednocześnie."},
                                {"description3","Użyj klawiszy + i -, aby zwiększyć/zmniejszyć liczbę transmisji wideo."},
                                {"helpduration","Czas (w sekundach), przez który będzie przeprowadzany test przeciążeniowy nośnika."},
                                {"helpnumberwindows","Liczba okien odtwarzacza multimediów utworzonych po rozpoczęciu testu."},
                                {"Instructions","Aby utworzyć wiele okien programu Windows Media Player, użytkownicy mogą użyć klawiszy + i - na klawiaturze lub suwaka w prawym dolnym rogu okna, aby kontrolować liczbę okien wyświetlanych w tym programie."},
                                {"ToolName","Narzędzie przeciążeniowe mediów"},
                                {"Description_168", "Narzędzie Media Stress działa przez dziesięć minut. W tym czasie narzędzie będzie odtwarzać wiele filmów w pętli, aby wykorzystać możliwości odtwarzania wideo. To narzędzie wykorzystuje bibliotekę Windows Media Player do odtwarzania plików audio oraz wideo."}
                            }
                    },
                    {
                        "Português (Brasil)",
                        new Dictionary<string, string>
                            {
                                {"Description", "A ferramenta Estresse de mídia irá criar algumas janelas de reprodução de mídia para executar a reprodução de vídeo. Essa ferramentas usa a biblioteca do Windows Media Player para executar a reprodução de vídeo e áudio. O volume pode ser controlado pelo controle deslizante no canto inferior esquerdo. Selecionar o botão à esquerda do controle deslizante de volume pode deixar o volume sem áudio ou com áudio."},
                                {"description1","O teste de estresse é usado para avaliar a reprodução de vídeo/áudio."},
                                {"description2","O teste de estresse reproduz múltiplos fluxos de vídeo simultaneamente."},
                                {"description3","Use as teclas + e - para aumentar/diminuir o número de fluxos de vídeo."},
                                {"helpduration","Duração do tempo (em segundos) que o teste de estresse de mídia será executado."},
                                {"helpnumberwindows","Número de janelas do Media Player criadas quando o teste começa."},
                                {"Instructions","Para criar múltiplas janelas do Media Player, os usuários podem usar as teclas + e - do teclado ou a barra deslizante no canto inferior direito da janela, para controlar o número de Windows Media Player exibido na janela."},
                                {"ToolName","Ferramenta Estresse de mídia"},
                                {"Description_168", "A ferramenta Media Stress é executada por dez minutos. Durante esse tempo, a ferramenta reproduzirá vários vídeos em loop para exercitar os recursos de reprodução de vídeo. Essa ferramenta usa a biblioteca do Windows Media Player para executar a reprodução de vídeo e áudio."}
                            }
                    },
                    {
                        "Português (Portugal)",
                        new Dictionary<string, string>
                            {
                                {"Description", "A ferramenta Media Stress irá criar uma série de janelas do leitor multimédia para realizar a reprodução de vídeo. Esta ferramenta recorre à biblioteca do Windows Media Player para realizar a reprodução audiovisual. É possível controlar o volume através do cursor no lado inferior esquerdo. A seleção do botão no lado esquerdo do cursor do volume pode silenciar ou ativar o volume."},
                                {"description1","Este agente de stress é usado para avaliar a reprodução de áudio/vídeo."},
                                {"description2","O agente de stress reproduz várias transmissões de vídeo em simultâneo."},
                                {"description3","Utilize as teclas + e - para aumentar/diminuir o número de transmissões de vídeo."},
                                {"helpduration","Período de tempo (em segundos) em que o teste de stress multimédia será executado."},
                                {"helpnumberwindows","Número de janelas do Media Player criadas aquando do início do teste."},
                                {"Instructions","Para criar múltiplas janelas do Media Player, os utilizadores podem usar as teclas + e – no teclado ou usar a barra deslizante na área inferior direita da janela para controlar o número de janelas do Windows Media Player que são mostradas."},
                                {"ToolName","Ferramenta Media Stress"},
                                {"Description_168", "A ferramenta Media Stress é executada durante dez minutos. Durante esse tempo, a ferramenta irá reproduzir vários vídeos em ciclo para exercitar os recursos de reprodução de vídeos. Esta ferramenta recorre à biblioteca do Windows Media Player para realizar a reprodução audiovisual."}
                            }
                    },
                    {
                        "Română",
                        new Dictionary<string, string>
                            {
                                {"Description", "Instrumentul Media Stress va crea un număr de ferestre de player media pentru redarea conţinutului video. Acest instrument foloseşte biblioteca Windows Media Player pentru redarea conţinutului audio şi video. Volumul poate fi controlat cu glisorul din stânga jos. Prin selectarea butonului din stânga glisorului se poate dezactiva sau activa sonorul."},
                                {"description1","Stressor este folosit pentru a evalua redarea audio şi video."},
                                {"description2","Stressor redă mai multe fluxuri video simultan."},
                                {"description3","Utilizaţi tastele + şi - pentru a mări/micşora numărul de fluxuri video."},
                                {"helpduration","Durata (în secunde) pe care va rula testul de stress media."},
                                {"helpnumberwindows","Numărul de ferestre Media Player create la începutul testului."},
                                {"Instructions","Pentru a crea mai multe ferestre Media Player, utilizatorii pot utiliza tastele + şi - de pe tastatură sau pot utiliza glisorul din partea dreaptă jos a ferestrei pentru a controla numărul de ferestre Windows Media Player afişate."},
                                {"ToolName","Instrumentul Media Stress"},
                                {"Description_168", "Instrumentul Media Stress rulează timp de zece minute. În acest interval de timp, instrumentul va reda mai multe videoclipuri în buclă pentru a testa capabilitățile de redare video. Acest instrument folosește biblioteca Windows Media Player pentru redarea conținutului audio și video."}
                            }
                    },
                    {
                        "Русский язык",
                        new Dictionary<string, string>
                            {
                                {"Description", "Инструмент создания мультимедийной нагрузки открывает несколько окон медиапроигрывателя для воспроизведения видео. Инструмент использует библиотеку медиапроигрывателя Windows Media Player, чтобы воспроизводить аудио и видео. Громкость можно регулировать с помощью ползунка в нижнем левом углу. Нажав кнопку слева от ползунка громкости, можно отключить или включить звук."},
                                {"description1","Этот нагрузчик используется для оценки воспроизведения аудио и видео."},
                                {"description2","Нагрузчик одновременно воспроизводит несколько потоков видеоданных."},
                                {"description3","Чтобы увеличить или уменьшить количество одновременно воспроизводимых потоков видеоданных, воспользуйтесь кнопками “+” и “–”."},
                                {"helpduration","Время (в секундах), в течение которого будет проводиться нагрузочный тест мультимедиа."},
                                {"helpnumberwindows","Количество окон медиапроигрывателя Windows Media Player, открываемых в процессе тестирования."},
                                {"Instructions","Чтобы открыть несколько окон медиапроигрывателя, можно воспользоваться кнопками “+” и “–” на клавиатуре или ползунком в нижней правой части окна управления количеством отображаемых окон Windows Media Player."},
                                {"ToolName","Инструмент создания мультимедийной нагрузки"},
                                {"Description_168", "Инструмент Media Stress работает на протяжении десяти минут. В течение этого времени инструмент будет воспроизводить закольцованную серию роликов, чтобы проверить возможности воспроизведения видео. Инструмент использует библиотеку медиапроигрывателя Windows Media Player, чтобы воспроизводить аудио и видео."}
                            }
                    },
                    {
                        "Slovenčina",
                        new Dictionary<string, string>
                            {
                                {"Description", "Nástroj Media Stress vytvorí niekoľko okien prehrávača médií na prehrávanie videa. Tento nástroj používa na prehrávanie zvuku a videa knižnicu prehrávača Windows Media Player. Hlasitosť možno ovládať posúvačom vľavo dole. Výberom tlačidla na ľavej strane posúvača hlasitosti môžete stlmiť hlasitosť alebo zrušiť stlmenie."},
                                {"description1","Tento záťažový test sa používa na vyhodnocovanie prehrávania zvuku a videa."},
                                {"description2","Záťažový test prehráva viacero videostreamov súčasne."},
                                {"description3","Pomocou klávesov + a – zvýšte alebo znížte počet videostreamov."},
                                {"helpduration","Čas (v sekundách), počas ktorého bude prebiehať záťažový test média."},
                                {"helpnumberwindows","Počet okien prehrávača Media Player vytvorených pri spustení testu."},
                                {"Instructions","Ak chcú používatelia vytvoriť viacero okien prehrávača Media Player, pomocou klávesov + a – na klávesnici alebo posuvnej lišty v pravej dolnej časti okna môžu ovládať počet prehrávačov Windows Media Player zobrazených v okne."},
                                {"ToolName","Nástroj Media Stress"},
                                {"Description_168", "Nástroj Media Stress sa spustí na desať minút. Počas toho bude nástroj prehrávať viaceré videá v slučke, aby sa vykonali funkcie prehrávania videí. Nástroj používa na prehrávanie zvuku a videa knižnicu prehrávača Windows Media Player."}
                            }
                    },
                    {
                        "Slovenščina",
                        new Dictionary<string, string>
                            {
                                {"Description", "Orodje za obremenitev medijev bo ustvarilo več oken predvajalnika medijev za predvajanje videoposnetkov. To orodje uporablja za predvajanje zvoka/videoposnetka Windows Media Player. Glasnost lahko nadzorujete z drsnikom na spodnji levi strani. Če izberete gumb na levi strani drsnika za glasnost, lahko izklopite ali vklopite zvok."},
                                {"description1","Ta stresor se uporablja za vrednotenje zvoka/videoposnetka."},
                                {"description2","Stresor sočasno predvaja več tokov videoposnetkov."},
                                {"description3","S tipkama + in - lahko povečate/zmanjšate število tokov videoposnetkov."},
                                {"helpduration","Čas (v sekundah), ki določa trajanje preizkusa obremenitve medijev."},
                                {"helpnumberwindows","Število oken predvajalnika medijev, ki so ustvarjena, ko se začne preizkus."},
                                {"Instructions","Če želijo uporabniki ustvariti več oken predvajalnika medijev, lahko uporabijo tipki + in – na tipkovnici ali drsnik v spodnjem desnem kotu okna, s katerim nadzorujejo število oken »Windows Media Player«, prikazanih v oknu."},
                                {"ToolName","Orodje za obremenitev medijev"},
                                {"Description_168", "Orodje za obremenitev medijev se izvaja deset minut. V tem času bo orodje predvajalo več videoposnetkov, da bo preizkusilo možnosti predvajanja videa. To orodje za predvajanje zvoka/videoposnetka uporablja knjižnico Windows Media Player."}
                            }
                    },
                    {
                        "српски",
                        new Dictionary<string, string>
                            {
                                {"Description", "Alatka „Opterećenje medijima“ napraviće niz Media Player prozora da bi reprodukovala video. Ova alatka koristi Windows Media Player biblioteku da bi reprodukovala zvuk-video. Jačinu zvuka možete da kontrolišete pomoću klizača u donjem levom uglu. Izborom dugmeta sa leve strane klizača za jačinu zvuka možete da isključite ili uključite zvuk."},
                                {"description1","Ova alatka za testiranje opterećenja koristi se za procenu reprodukcije zvuka/videa."},
                                {"description2","Alatka za testiranje opterećenja istovremeno reprodukuje više video-strimova."},
                                {"description3","Pomoću tastera + i - povećajte/smanjite broj video-strimova."},
                                {"helpduration","Period (u sekundama) koliko će testiranje opterećenja medijima trajati."},
                                {"helpnumberwindows","Broj Media Player prozora koji se prave na početku testiranja."},
                                {"Instructions","Ako korisnici žele da naprave više Media Player prozora, mogu da upotrebe tastere + i – na tastaturi ili traku sa klizačem u donjem desnom uglu prozora da bi kontrolisali koliko će se Windows Media Player instanci prikazivati u prozoru."},
                                {"ToolName","Alatka „Opterećenje medijima“"},
                                {"Description_168", "Alatka Media Stress radi deset minuta. Tokom tog vremena, alatka će reprodukovati više video zapisa u nizu radi isprobavanja mogućnosti reprodukcije video zapisa. Ova alatka koristi Windows Media Player biblioteku da bi reprodukovala zvuk-video."}
                            }
                    },
                    {
                        "Svenska",
                        new Dictionary<string, string>
                            {
                                {"Description", "Mediastressverktyget skapar flera olika mediaspelarfönster för att utföra videouppspelning. Det här verktyget använder Windows Media Players bibliotek för att utföra ljud-/videouppspelning. Volymen kan kontrolleras med skjutreglaget längst ner till vänster. Genom att välja knappen på vänster sida av volymskjutreglaget kan du stänga av eller sätta på ljudet."},
                                {"description1","Det här stressverktyget används för att utvärdera ljud-/videouppspelning."},
                                {"description2","Stressverktyget spelar upp flera videoströmmar samtidigt."},
                                {"description3","Använd + och - tangenterna för att öka respektive minska antalet videoströmmar."},
                                {"helpduration","Tidslängd (i sekunder) som mediastresstestet ska köras."},
                                {"helpnumberwindows","Antal mediaspelarfönster som skapas när testet börjar."},
                                {"Instructions","För att skapa flera mediaspelarfönster kan användare använda tangentbordets tangenter + och – eller skjutreglaget i fönstrets nedre högra hörn för att styra hur många instanser av Windows Media Player som visas i fönstret."},
                                {"ToolName","Mediastressverktyg"},
                                {"Description_168", "Verktyget Media Stress körs i tio minuter. Under den tiden spelar verktyget upp flera videor i en loop för att testa funktionerna för videouppspelning. Det här verktyget använder Windows Media Players bibliotek för ljud-/videouppspelning."}
                            }
                    },
                    {
                        "ภาษาไทย",
                        new Dictionary<string, string>
                            {
                                {"Description", "เครื่องมือ Media Stress จะสร้างหน้าต่างโปรแกรมเล่นสื่อจำนวนหนึ่งเพื่อทำการเล่นวิดีโอ เครื่องมือนี้มีการใช้ไลบรารีใน Windows Media Player สำหรับการเล่นวิดีโอและเสียง สามารถควบคุมระดับเสียงได้ด้วยการใช้แถบเลื่อนที่ด้านล่างซ้าย การเลือกปุ่มที่ด้านซ้ายของแถบเลื่อนระดับเสียงนั้นสามารถใช้ปิดหรือเปิดเสียงได้"},
                                {"description1","ตัวสร้างความกดดันนี้ใช้สำหรับประเมินการเล่นเสียง/วิดีโอ"},
                                {"description2","โดยตัวสร้างความกดดันนี้จะเล่นสตรีมวิดีโอหลายรายการพร้อมกัน"},
                                {"description3","ใช้ปุ่ม + และ - เพื่อ เพิ่ม/ลด จำนวนวิดีโอที่สตรีม"},
                                {"helpduration","ความยาว (หน่วยเป็นวินาที) ที่จะใช้ในการทดสอบ Media Stress"},
                                {"helpnumberwindows","จำนวนหน้าต่าง Media Player ที่สร้างขึ้นเมื่อเริ่มการทดสอบ"},
                                {"Instructions","ในการสร้างหน้าต่าง Media Player ผู้ใช้สามารถใช้ปุ่ม + และ – บนแป้นพิมพ์หรือใช้แถบเลื่อนที่บริเวณด้านขวาล่างของหน้าต่างเพื่อควบคุมจำนวนของ Windows Media Player ที่จะแสดงในหน้าต่างได้"},
                                {"ToolName","เครื่องมือ Media Stress"},
                                {"Description_168", "เครื่องมือ Media Stress จะรันเป็นเวลาสิบนาที ในระหว่างช่วงเวลานั้น เครื่องมือจะเล่นวิดีโอหลายรายการแบบวนซ้ำ เพื่อใช้งานความสามารถในการเล่นวิดีโอ เครื่องมือนี้มีการใช้ไลบรารีใน Windows Media Player สำหรับการเล่นวิดีโอและเสียง"}
                            }
                    },
                    {
                        "Türkçe",
                        new Dictionary<string, string>
                            {
                                {"Description", "Media Stress aracı video oynatma gerçekleştirmek için birkaç medya oynatıcı penceresi açar. Bu araç ses-video oynatma için Windows Media Player kütüphanesini kullanır. Ses düzeyi sol alttaki kaydırıcıdan kontrol edilebilir. Ses düzeyi kaydırıcısının sol tarafındaki düğme seçildiğinde, ses açılıp kapanabilir."},
                                {"description1","Stres etkeni ses/video oynatmasını değerlendirmek için kullanılır."},
                                {"description2","Stres etkeni aynı anda birden çok video akışını oynatır."},
                                {"description3","Video akış sayısını artırmak/azaltmak için + ve - tuşlarını kullanın."},
                                {"helpduration","Medya stresi testinin gerçekleşeceği süre (saniye)."},
                                {"helpnumberwindows","Test başladığında oluşturulan Media Player penceresi sayısı."},
                                {"Instructions","Birden fazla Media Player penceresi oluşturmak için kullanıcılar, klavyedeki + ve – tuşlarını veya pencerenin sağ alt bölümündeki kaydırma çubuğunu kullanarak pencerede gösterilen Windows Media Player sayısını kontrol edebilir."},
                                {"ToolName","Media Stress aracı"},
                                {"Description_168", "Ortam Stresi aracı on dakika boyunca çalışır. Araç, bu süre boyunca video oynatma özelliklerini test etmek amacıyla birkaç video oynatacaktır. Bu araç ses-video oynatma için Windows Media Player kütüphanesini kullanır."}
                            }
                    },
                    {
                        "Українська",
                        new Dictionary<string, string>
                            {
                                {"Description", "Інструмент створення мультимедійного навантаження відкриває кілька вікон медіапрогравача для відтворення відео. Інструмент використовує бібліотеку медіапрогравача Windows Media Player, щоб відтворювати аудіо й відео. Гучність можна регулювати за допомогою повзунка в нижньому лівому куті. Натиснувши кнопку зліва від повзунка регулювання гучності, можна вимкнути чи ввімкнути звук."},
                                {"description1","Цей навантажувач використовується для оцінки відтворення аудіо й відео."},
                                {"description2","Навантажувач одночасно відтворює кілька потоків відеоданих."},
                                {"description3","Щоб збільшити чи зменшити кількість потоків відеоданих, що відтворюються одночасно, скористайтеся кнопками «+» і «–»."},
                                {"helpduration","Час (у секундах), протягом якого буде здійснюватися навантажувальний тест мультимедіа."},
                                {"helpnumberwindows","Кількість вікон медіапрогравача Windows Media Player, що відкриватимуться під час тестування."},
                                {"Instructions","Щоб відкрити кілька вікон медіапрогравача, можна скористатися кнопками «+» і «–» на клавіатурі чи повзунком у нижній правій частині вікна керування кількістю вікон Windows Media Player, що відображаються."},
                                {"ToolName","Інструмент створення мультимедійного навантаження"},
                                {"Description_168", "Інструмент Media Stress працюватиме протягом десяти хвилин і буде програвати зациклену серію роликів, щоб перевірити можливості відтворення відео. Інструмент використовує бібліотеку медіапрогравача Windows Media Player, щоб відтворювати аудіо й відео."}
                            }
                    },
                    {
                        "繁體中文",
                        new Dictionary<string, string>
                            {
                                {"Description", "媒體壓力工具將建立一些媒體播放器視窗以播放視訊。此工具使用 Windows Media Player 程式庫播放音訊/視訊。音量可由左下方的滑桿控制。選取音量滑桿左側的按鈕，可將音量設為靜音或取消靜音。"},
                                {"description1","此壓力源會用來評估音訊/視訊播放。"},
                                {"description2","壓力源會同步播放多個視訊串流。"},
                                {"description3","使用 + 和 - 鍵可增加/減少視訊串流數。"},
                                {"helpduration","媒體壓力測試將執行的時間長度 (以秒為單位)。"},
                                {"helpnumberwindows","測試開始時建立的 Media Player 視窗數目。"},
                                {"Instructions","若要建立多個 Media Player 視窗，使用者可以使用鍵盤上的 + 和 – 鍵或視窗右下區域的滑桿，控制視窗中顯示的 Windows Media Player 數目。"},
                                {"ToolName","媒體壓力工具"},
                                {"Description_168", "媒體壓力工具會執行十分鐘。在這段時間內，工具會循環播放多個視訊以測試視訊播放功能。此工具使用 Windows Media Player 程式庫播放音訊/視訊。"}
                            }
                    },
                    {
                        "简体中文",
                        new Dictionary<string, string>
                            {
                                {"Description", "媒体压力工具将创建多个媒体播放器窗口以播放视频。此工具使用 Windows Media Player 库来播放音频/视频。可以通过左下方的滑块控制音量。选择音量滑块左侧的按钮可以静音或取消静音。"},
                                {"description1","此压力源装置用于评估音频/视频播放情况。"},
                                {"description2","此压力源装置可同时播放多个视频流。"},
                                {"description3","可以使用“+”和“-”键增加/减少视频流数量。"},
                                {"helpduration","媒体压力测试程序的运行时间长度(以秒为单位)。"},
                                {"helpnumberwindows","在测试程序开始时创建的 Media Player 窗口数量。"},
                                {"Instructions","要创建多个 Media Player 窗口，用户可以使用键盘上的“+”和“-”键，或使用窗口右下方区域中的滑动条来控制窗口中所示 Windows Media Player 数量。"},
                                {"ToolName","Media Stress 工具"},
                                {"Description_168", "媒体压力工具将运行十分钟。在此期间，该工具将循环播放多个视频，以对视频播放功能进行测试。此工具使用 Windows Media Player 库来播放音频/视频。"}
                            }
                    }
            };

            /// <summary>
            /// Keeps a reference to the context only; no lookup happens here, so a context whose
            /// language is not in the table fails only when a property is first read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // Stores the reference itself and not the language string, which is why later
                // language changes on the same context are picked up.
                this.Localize = localize;
            }

            /// <summary>
            /// Long description of the tool in the current language.
            /// GetLocalizedString("description") resolves to this property, not to the wrapper's
            /// own Description override, because reflection runs over LocalizedContent only.
            /// </summary>
            public string Description
            {
                get
                {
                    // Both indexers throw KeyNotFoundException if Language is not a native name
                    // from the table or if a block lacks the key; there is no fallback to English
                    // here.
                    return content[Localize.Language]["Description"];
                }
            }
            /// <summary>
            /// First sentence of the wrapper's Description override, which joins description1 and
            /// description2 with a space.
            /// </summary>
            public string description1
            {
                get
                {
                    return content[Localize.Language]["description1"];
                }
            }
            /// <summary>
            /// Second sentence of the wrapper's Description; it sits after description1 on the same
            /// line.
            /// </summary>
            public string description2
            {
                get
                {
                    return content[Localize.Language]["description2"];
                }
            }
            /// <summary>
            /// Key-usage hint. The wrapper's Description puts it on its own line after
            /// Environment.NewLine.
            /// </summary>
            public string description3
            {
                get
                {
                    return content[Localize.Language]["description3"];
                }
            }
            /// <summary>
            /// Help text for the run length in seconds. Its English text matches the value that
            /// GetDefaultCommandLineArgs passes after --d.
            /// </summary>
            public string helpduration
            {
                get
                {
                    return content[Localize.Language]["helpduration"];
                }
            }
            /// <summary>
            /// Help text for the number of player windows opened at start. Its English text matches
            /// the value that GetDefaultCommandLineArgs passes after --n.
            /// </summary>
            public string helpnumberwindows
            {
                get
                {
                    return content[Localize.Language]["helpnumberwindows"];
                }
            }
            /// <summary>
            /// Usage instructions for the + and - keys and the slider. The lookup follows the same
            /// pattern and has the same failure on an unknown language as the other properties.
            /// </summary>
            public string Instructions
            {
                get
                {
                    return content[Localize.Language]["Instructions"];
                }
            }
            /// <summary>
            /// Display name of the tool in the current language. GetLocalizedString("toolname")
            /// reaches it through the case-insensitive name match.
            /// </summary>
            public string ToolName
            {
                get
                {
                    return content[Localize.Language]["ToolName"];
                }
            }
            /// <summary>
            /// Fixed-duration description. The name comes from the table key, so renaming the
            /// property alone would break the GetLocalizedString lookup for "Description_168" but
            /// not the table, while renaming the key alone would make the getter throw.
            /// </summary>
            public string Description_168
            {
                get
                {
                    return content[Localize.Language]["Description_168"];
                }
            }
        }

        #region Language Helpers
        /// <summary>
        /// Cache behind Localized. The getter is public but only this class can set it, and it
        /// stays null until Localized is first read.
        /// </summary>
        public LocalizedContent localized { get; private set; }

        /// <summary>
        /// Lazily builds one LocalizedContent around this wrapper's Localize context and reuses it
        /// afterwards. If the wrapper's Localize reference is later replaced by a different context
        /// object, the cached instance keeps reading the old one.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // The first read creates the instance. Two threads reading at the same time could
                // each build one, and since both wrap the same context this has no effect on the
                // returned texts.
                if(localized == null)
                {
                    // Passes the inherited Localize context. Its Language must already hold a
                    // native name that the content table knows before any text property is read.
                    localized = new LocalizedContent(this.Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Maps a culture code, or a lowercased English culture name prefix, to a pair of
        /// (canonical code, native name). Several keys fold onto one language: "nb-NO" and "nn-NO"
        /// give ("no", "Norsk"), and "zh-HK", "zh-MO", "zh-CHT" and "zh-Hans-HK" give ("zh-TW",
        /// "繁體中文"). The native names here must equal the outer keys of LocalizedContent's table,
        /// since GetDefaultLanguage returns them and GetSupportedLanguageCultureName compares
        /// against them.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            {"ar", new KeyValuePair<string, string>("ar", "العربية") },
            {"bg", new KeyValuePair<string, string>("bg", "български") },
            {"cs", new KeyValuePair<string, string>("cs", "Čeština") },
            {"da", new KeyValuePair<string, string>("da", "Dansk") },
            {"de", new KeyValuePair<string, string>("de", "Deutsch") },
            {"el", new KeyValuePair<string, string>("el", "ελληνικά") },
            {"en", new KeyValuePair<string, string>("en", "English") },
            {"es", new KeyValuePair<string, string>("es", "Español") },
            {"et", new KeyValuePair<string, string>("et", "esti keel") },
            {"fi", new KeyValuePair<string, string>("fi", "Suomi") },
            {"fr", new KeyValuePair<string, string>("fr", "Français") },
            {"he", new KeyValuePair<string, string>("he", "עברית") },
            {"hr", new KeyValuePair<string, string>("hr", "Hrvatski") },
            {"hu", new KeyValuePair<string, string>("hu", "Magyar") },
            {"it", new KeyValuePair<string, string>("it", "Italiano") },
            {"ja", new KeyValuePair<string, string>("ja", "日本語") },
            {"ko", new KeyValuePair<string, string>("ko", "한국어") },
            {"lt", new KeyValuePair<string, string>("lt", "Lietuvių kalba") },
            {"lv", new KeyValuePair<string, string>("lv", "Latviešu valoda") },
            {"nl", new KeyValuePair<string, string>("nl", "Nederlands") },
            {"no", new KeyValuePair<string, string>("no", "Norsk") },
            {"nb-NO", new KeyValuePair<string, string>("no", "Norsk") },
            {"nn-NO", new KeyValuePair<string, string>("no", "Norsk") },
            {"pl", new KeyValuePair<string, string>("pl", "Polski") },
            {"pt-BR", new KeyValuePair<string, string>("pt-BR", "Português (Brasil)") },
            {"pt-PT", new KeyValuePair<string, string>("pt-PT", "Português (Portugal)") },
            {"ro", new KeyValuePair<string, string>("ro", "Română") },
            {"ru", new KeyValuePair<string, string>("ru", "Русский язык") },
            {"sk", new KeyValuePair<string, string>("sk", "Slovenčina") },
            {"sl", new KeyValuePair<string, string>("sl", "Slovenščina") },
            {"sr", new KeyValuePair<string, string>("sr", "српски") },
            {"sv", new KeyValuePair<string, string>("sv", "Svenska") },
            {"th", new KeyValuePair<string, string>("th", "ภาษาไทย") },
            {"tr", new KeyValuePair<string, string>("tr", "Türkçe") },
            {"uk", new KeyValuePair<string, string>("uk", "Українська") },
            {"zh-TW", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            {"zh-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            {"zh-Hans-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            {"zh-MO", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            {"zh-CHT", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            {"zh-CN", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            {"chinese(simplified", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            {"zh-SG", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            {"zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") }
        };
        #endregion

        #region Localization
        /// <summary>
        /// Process-wide cache of the native language name worked out from the current culture. It
        /// is static, so the first value computed holds for every wrapper instance in the process.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Resolves a text key by reflection over the public instance properties of
        /// LocalizedContent, comparing names without regard to case. For example "HELPDURATION"
        /// returns the helpduration text in the current language. A key that matches no property is
        /// returned unchanged, so callers get the key itself rather than an exception. A null key
        /// throws when it is lowered.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Localized is read once for the property list and again for each GetValue; both reads
            // return the same cached instance after the first.
            foreach (var propinfo in Localized.GetType().GetProperties())
            {
                // ToLowerInvariant on both sides makes the match independent of the current
                // culture's casing rules, so the result does not depend on the user's locale.
                if (propinfo.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The property getter runs here, so an unsupported language surfaces as an
                    // exception thrown from inside GetValue rather than the key fallback below.
                    return propinfo.GetValue(Localized).ToString();
                }
            }
            // Reached only when no property name matches. Echoing the key keeps unknown keys
            // visible in the UI instead of failing.
            return key;
        }
        /// <summary>
        /// Chooses a native language name from three views of a culture. First it tries
        /// English-name prefixes for keys of three or more characters, then the full culture name,
        /// then the two-letter code, and finally English. It returns the native name (the pair's
        /// Value) and not the code, because that name is what LocalizedContent uses as its lookup
        /// key.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Default result if nothing below matches, for example the culture "ga-IE" with
            // two-letter code "ga", neither of which is a key. It is read from the table so that
            // it stays equal to the "English" content key.
            var result = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            // find matching English name 
            foreach (var lang in SupportedLanguages)
            {
                // Keys of two letters are skipped so that a short code cannot match the start of
                // an English name by chance, for example "de" would otherwise match "denmark...".
                // The caller passes a name that is lowercased with spaces removed, so "Chinese
                // (Simplified, PRC)" arrives as "chinese(simplified,prc)" and starts with the
                // "chinese(simplified" key. Mixed-case keys such as "zh-CN" also have three or
                // more characters, but they contain capitals that a lowercased name does not.
                if (lang.Key.Length >= 3 && englishName.StartsWith(lang.Key))
                {
                    // An English-name match returns at once and wins over both culture-code checks
                    // below. The first match in the dictionary's enumeration order is the one
                    // used.
                    return lang.Value.Value;
                }
            }

            // use culture info code
            if (SupportedLanguages.ContainsKey(culture))
            {
                // An exact culture name match comes before the two-letter fallback. For example
                // "pt-PT" yields "Português (Portugal)" here, whereas its two-letter code "pt" is
                // not a key at all.
                result = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Fallback for regional cultures without their own entry. For example "de-AT" is
                // not a key, so its two-letter code "de" gives "Deutsch".
                result = SupportedLanguages[twoLetterCulture];
            }

            // Only the native name leaves this method; the canonical code in the pair's Key is
            // dropped.
            return result.Value;
        }

        /// <summary>
        /// Returns the cached native name for the current culture and computes it on first use. An
        /// empty string counts as "not computed", like null.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // ISO 639-1 code of the current culture, for example "de" for "de-AT". It is used
                // only as the last fallback.
                var twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercasing and removing spaces put the English name into the same form as the
                // "chinese(simplified" key, which contains no spaces and no capitals.
                var englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // Full culture name such as "zh-SG" or "nb-NO". It is checked before the
                // two-letter code so that regional entries like "zh-SG" → 简体中文 take effect.
                var culture = System.Globalization.CultureInfo.CurrentCulture.Name;

                // The result is stored in a static field, so a later change of CurrentCulture in
                // the process is not seen once this has run.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's native language name to its canonical culture code. It
        /// returns "en" when no value matches. Because several keys share one pair, the first pair
        /// found decides, and in the shared cases every entry carries the same code, for example
        /// "Norsk" always gives "no" and "繁體中文" always gives "zh-TW".
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // The fallback code also covers a context whose Language is already a code such as
            // "de", since codes never equal a native name in the values.
            string result = "en";
            // The loop walks the pairs and ignores the dictionary keys, so aliases such as "zh-HK"
            // can never be returned; only canonical codes can.
            foreach (var kvp in SupportedLanguages.Values)
            {
                // Ordinal, case-sensitive comparison: the language name must match the table
                // exactly, including diacritics and script.
                if (kvp.Value == language.Language)
                {
                    // Takes the pair's Key, the canonical code, not the dictionary key the pair
                    // was stored under.
                    result = kvp.Key;
                    // The first match is enough because every entry that shares a native name
                    // carries the same canonical code.
                    break;
                }
            }

            return result;
        }
        #endregion
        
        /// <summary>
        /// Largest gap allowed between the latest driver error event and the latest bug check event
        /// for the pair to count as related. With a driver event at 10:00:00, a bug check at
        /// 10:00:20 still counts and one at 10:00:21 does not.
        /// </summary>
        int allowedRangeInSeconds = 20;
        /// <summary>
        /// Look-back window for event log records. Records created more than two days before the
        /// check are discarded before any pairing.
        /// </summary>
        int dataSetRangeInDays = 2;
        /// <summary>
        /// Starts as a false result so that ResultMetaData reports the tool as not completed if it
        /// is read before ExExecute has run the process. ExExecute replaces it with the base
        /// wrapper's result.
        /// </summary>
        ITestResult executionResult = new BoolTestResult(false, "Never run", null);
        /// <summary>
        /// Filled by the constructor with the adapters that VideoDisplay.Discover found, copied
        /// into a list so that they are enumerated only once.
        /// </summary>
        IEnumerable<VideoDisplay> videoControllers = new List<VideoDisplay>();
        /// <summary>
        /// XPath event filter for the System log. It selects records with EventID 13, Level 2 and
        /// provider "nvlddmkm", or records whose provider EventSourceName is "BugCheck" and whose
        /// EventID is 1001. The second branch does not test Level; BugCheckDetected adds a Level 2
        /// check for it later in LINQ.
        /// </summary>
        private const string XPathVideoCrash = @"
*[  ((System/EventID=13) and (System/Level=2) and (System/Provider/@Name = ""nvlddmkm""))
 or ((System/Provider/@EventSourceName = ""BugCheck"") and (System/EventID=1001))
]";
        /// <summary>
        /// Result of the constructor's checks: true only when wmplayer.exe exists and a discrete
        /// graphics adapter was found.
        /// </summary>
        bool exPreinstall = false; //set in the constructor

        /// <summary>
        /// Fixed identity of this wrapper for the framework. The GUID is parsed again on every
        /// read, but the value never changes.
        /// </summary>
        public override Guid Id { get { return Guid.Parse("{ae9a0f31-a2f0-4f44-80ae-9153b908e611}"); } }
        /// <summary>
        /// Builds fresh metadata on every read from the latest executionResult and the framework's
        /// cancel state. Nothing is cached, so reading it after a run reflects that run, and
        /// reading it before any run reports the "Never run" result.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                // ToolCompletedExecution comes from evaluating the stored result.
                // FrameworkCancelledTest is true if cancellation has finished or is still under
                // way, so a test that is cancelled part way is marked too.
                MediaStressMetaData executionMetaData = new MediaStressMetaData()
                {
                    ToolCompletedExecution = executionResult.Evaluate(),
                    FrameworkCancelledTest = FrameworkContext.Cancelled || FrameworkContext.Cancelling
                };

                return executionMetaData;
            }
            // Assignments are accepted and dropped, so the metadata always comes from the getter's
            // current inputs.
            set { }
        }

        // when the wrapper is cancelled, cancel the progress token as well (if there is one)
        CancellationTokenSource tokenSource = null;

        /// <summary>
        /// Stops the progress ticker before the base class cancels the tool process, so no further
        /// progress values are fired after cancellation.
        /// </summary>
        public override bool ExCancel()
        {
            // Cancelling the source makes the pending Task.Delay in ReportProgress fault, which
            // ends the ticker loop through its catch block. The null-conditional call covers the
            // time before the ticker has created its source and after the catch has cleared it.
            tokenSource?.Cancel();
            // Whatever the base class returns for the cancel request is passed on unchanged.
            return base.ExCancel();
        }

        /// <summary>
        /// Abort path, handled the same way as ExCancel: stop the ticker first, then let the base
        /// class abort the tool.
        /// </summary>
        public override bool ExAbort()
        {
            // Same null-tolerant cancel as in ExCancel, because the token source is created inside
            // the ticker task and may not exist yet.
            tokenSource?.Cancel();
            return base.ExAbort();
        }

        /// <summary>
        /// Tells the framework that this wrapper supplies its own progress values, which
        /// ReportProgress fires on a timer.
        /// </summary>
        public override bool HandlesUpdateProgress { get { return true; } }
        /// <summary>
        /// Asks the framework to show the tool's window, as the media player windows are part of
        /// the test.
        /// </summary>
        public override bool ShowToolWindow { get { return true; } }
        /// <summary>
        /// Declares that the wrapper controls run length itself; ExExecute passes the fixed
        /// TIME_TO_RUN_IN_SECONDS to the base class instead of the duration it received.
        /// </summary>
        public override bool HandlesDuration { get { return true; } }
        /// <summary>
        /// Combined description in the current language: description1 and description2 on one line
        /// separated by a space, then description3 on a new line. Each part throws if the context's
        /// language is not in the content table.
        /// </summary>
        public override string Description { get { return Localized.description1 + " " + Localized.description2 + Environment.NewLine + Localized.description3; } }

        /// <summary>
        /// Reports the flag set by the constructor instead of checking again, so files or adapters
        /// that change after construction are not seen.
        /// </summary>
        public override bool ExPreInstall()
        {
            // returns true if installed
            return exPreinstall;
        }

        /// <summary>
        /// Log file path inside the framework's working directory, built again on each read from
        /// the current WorkingDirectory.
        /// </summary>
        public override string DefaultLogFileName { get { return Path.Combine(FrameworkContext.WorkingDirectory, "PVSLog.txt"); } }

        /// <summary>
        /// Builds the tool's arguments from the two constants alone, which gives " --d 600 --n 9".
        /// The leading space keeps the string separate when it is appended to other text.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            // --d carries the run time in seconds and --n the number of media windows, matching
            // the helpduration and helpnumberwindows texts.
            return " --d " + TIME_TO_RUN_IN_SECONDS.ToString() + " --n " + NUMBER_OF_MEDIA_WINDOWS.ToString();
        }
        /// <summary>
        /// Ten minutes. The same value sets the --d argument, the base execution timeout in
        /// ExExecute and the progress ticker's pace, so changing it changes all three together.
        /// </summary>
        private const int TIME_TO_RUN_IN_SECONDS = 600;
        /// <summary>
        /// Number of player windows requested on the tool's command line through --n.
        /// </summary>
        private const int NUMBER_OF_MEDIA_WINDOWS = 9;
        /// <summary>
        /// Priority class that the wrapper reports to its base class; this wrapper always answers
        /// AboveNormal.
        /// </summary>
        public override ProcessPriorityClass PriorityLevel
        {
            get
            {
                return ProcessPriorityClass.AboveNormal;
            }
        }

        /// <summary>
        /// Starts a background ticker that fires progress values 10, 20, … 90 at equal steps and
        /// then 99. It never fires 100; it returns at once and does not wait for the ticker.
        /// </summary>
        private void ReportProgress(int durationInSeconds)
        {
            // The ticker runs on a thread-pool task and blocks that thread in Wait between steps;
            // ExExecute does not await it.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // For 600 seconds the interval is 6000, and the delay below multiplies it by
                    // 10 again, giving 60000 ms. Nine steps then take 540 seconds before 99 is
                    // fired, which is 60 seconds before the ten-minute run ends.
                    var interval = durationInSeconds * 10;
                    // Created inside the task, so ExCancel, ExAbort and ExExecute see the field
                    // only after the task has started. A second call replaces the field with a new
                    // source.
                    tokenSource = new CancellationTokenSource();
                    // Nine steps, x = 1 to 9, each reporting x * 10 before it waits.
                    for (var x = 1; x < 10; x++)
                    {
                        // The progress value is fired before each wait, so 10 is reported right
                        // away at start.
                        FrameworkContext.FireUpdateProgress(x * 10);
                        // The cancellable delay is how a cancel request reaches the ticker: a
                        // cancelled token makes Wait throw an AggregateException, which lands in
                        // the catch below.
                        Task.Delay(interval * 10, tokenSource.Token).Wait();
                    }
                    // Reached only if every delay finished without cancellation. 99 rather than
                    // 100 leaves the final completion to whatever ends the run.
                    FrameworkContext.FireUpdateProgress(99);
                }
                catch
                {
                    // On cancellation or any other failure in the loop, the source is cancelled
                    // and the field cleared, so later ExCancel, ExAbort or ExExecute calls find
                    // null and skip it.
                    tokenSource?.Cancel();
                    // Clearing the field also means the next ReportProgress creates a fresh source
                    // instead of reusing a cancelled one.
                    tokenSource = null;
                }
            });
        }

        /// <summary>
        /// Returns true when the newest qualifying driver error event in the last two days was
        /// followed within 20 seconds by the newest qualifying bug check event. For the pairing it
        /// also appends both events' XML to the framework log. Only the latest event of each kind
        /// is compared, so an older matching pair does not count if a newer unmatched event exists.
        /// </summary>
        private bool BugCheckDetected()
        {
            //This is the bug check detection method call and returned results.

            bool eventFound = false;
            // Groups the provider name, log name and XPath filter. Only Item2, the "System" log,
            // and Item3, the filter, are used by the query below.
            Tuple<string, string, string> nvlddmkm = Tuple.Create("nvlddmkm", "System", XPathVideoCrash);
            // Local time is used on purpose to match TimeCreated, which EventRecord also reports
            // in local time.
            DateTime dt = DateTime.Now;
            // With the two-day range, a check at 12:00 on one day keeps events from 12:00 two days
            // earlier onwards.
            DateTime dateBack = dt.AddDays(-dataSetRangeInDays);
            // Holds the records that pass the age filter; they are disposed together at the end of
            // the method.
            List<EventRecord> events = new List<EventRecord>();

            EventRecord lastDriverCrash = null;
            EventRecord lastBugCheckEvent = null;

            // The query runs against the live System log by name. The reader is disposed when the
            // block ends; the records it produced are disposed separately below.
            using (var reader = new EventLogReader(new EventLogQuery(nvlddmkm.Item2, PathType.LogName, nvlddmkm.Item3)))
            {
                // ReadEvent returns null when there are no more matches, which ends the loop
                // below; an empty log result leaves the list empty and the method returns false.
                var event1 = reader.ReadEvent();
                while (event1 != null)
                {
                    // Records without a creation time are skipped. !(TimeCreated < dateBack) keeps
                    // records created exactly at dateBack or later.
                    if (event1.TimeCreated.HasValue && !(event1.TimeCreated < dateBack))
                    {
                        // Only records inside the window are kept and later disposed here.
                        events.Add(event1);
                    }
                    // Advances the reader; the loop condition checks for null again.
                    event1 = reader.ReadEvent();
                }
            }

            // Repeats the driver branch of the XPath filter in LINQ and takes the newest such
            // record, or null if none is in the window.
            lastDriverCrash = events.Where(e => e.Level == (byte)2 && e.ProviderName == "nvlddmkm" && e.Id == 13).OrderByDescending(e => e.TimeCreated).FirstOrDefault();
            // Picks the newest Level 2 record with ID 1001. It does not check the provider again
            // and relies on the XPath filter, whose only ID 1001 branch is the BugCheck source.
            lastBugCheckEvent = events.Where(e => e.Level == (byte)2 && e.Id == 1001).OrderByDescending(e => e.TimeCreated).FirstOrDefault();

            // Both kinds must exist in the window; a bug check without a driver error, or the
            // reverse, is not reported.
            if (lastDriverCrash != null && lastBugCheckEvent != null)
            {
                // The bug check must fall in the closed interval [driver event, driver event + 20
                // s]. For example, with a driver event at 08:00:00 a bug check at 08:00:12
                // matches, while one at 07:59:50 does not because it came first.
                if (lastBugCheckEvent.TimeCreated >= lastDriverCrash.TimeCreated && lastBugCheckEvent.TimeCreated <= lastDriverCrash.TimeCreated.Value.AddSeconds(this.allowedRangeInSeconds))
                {
                    // Appends a header and the full XML of both records to the framework log so
                    // the matched pair can be inspected after the run.
                    FrameworkContext.LogData += "Bug check condition detected:" + Environment.NewLine + lastDriverCrash.ToXml() + Environment.NewLine + lastBugCheckEvent.ToXml() + Environment.NewLine;
                    // The flag is set only after logging, so a true result always comes with the
                    // logged pair.
                    eventFound = true;
                }
            }
            // Disposes every record kept in the list, including the two selected ones, after their
            // XML has been read.
            events.ForEach(e => e.Dispose());
            // This is the only result value; a true value makes ExExecute return a failure before
            // starting the tool.
            return eventFound;
        }

        /// <summary>
        /// Runs one test. It checks the event log first and fails at once if a bug check pairing is
        /// found; otherwise it starts the progress ticker, runs the tool through the base wrapper
        /// for TIME_TO_RUN_IN_SECONDS, stops the ticker and returns a result built from the
        /// metadata. The duration argument is replaced by the fixed run time.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // The event log check runs before the tool starts, so a bug check pairing from the
            // last two days fails the test even though this run has not started.
            if (BugCheckDetected())
            {
                // Metadata for the early failure. Only BugCheckDetected is set; the other fields
                // keep their default values.
                MediaStressMetaData forceFailure = new MediaStressMetaData()
                {
                    BugCheckDetected = true
                };
                // Returns without touching executionResult or starting the ticker, so
                // ResultMetaData still reflects whatever was stored before.
                return new BoolTestResult(false, "Force Failure", forceFailure);
            }

            // The ticker is started before the process so that the first progress value (10)
            // appears as the run begins.
            ReportProgress(TIME_TO_RUN_IN_SECONDS);

            // The awaited result is stored in the field that ResultMetaData evaluates, which is
            // why the metadata is read only after this line.
            executionResult = await base.ExExecute(TimeSpan.FromSeconds(TIME_TO_RUN_IN_SECONDS), framework, instance, commandLineArgs);

            // Stops the ticker if the tool finished before the ticker did; the ticker's catch then
            // clears the field. If the ticker has already finished, cancelling its source does
            // nothing.
            tokenSource?.Cancel();
            
            // Reads the getter once, which evaluates the stored execution result and the
            // framework's cancel flags at this moment.
            var testResultMetaData = this.ResultMetaData;

            // Appends the metadata text to the framework log; the null-conditional guards the
            // append, although the getter shown always returns an object.
            FrameworkContext.LogData += testResultMetaData?.ToString();
            // The result is built from the metadata, so completion and cancel state decide pass or
            // fail.
            return new BoolTestResult(testResultMetaData);
        }

        /// <summary>
        /// Decides once, at construction, whether the tool can run, and stores the answer in
        /// exPreinstall for ExPreInstall.
        /// </summary>
        public MediaStressWrapper()
            : base()
        {
            // Looks for wmplayer.exe in a "Windows Media Player" folder under the Program Files
            // path that Environment reports for this process; a 32-bit process on a 64-bit system
            // gets the x86 Program Files folder.
            bool found = File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Windows Media Player", "wmplayer.exe"));
            // Copies the discovered adapters into a list so that the Any check below and any later
            // use read the same snapshot.
            videoControllers = VideoDisplay.Discover().ToList();

            // At least one adapter must report discrete graphics; with no adapters, Any returns
            // false.
            bool gfxcard = videoControllers.Any(c => c.IsDiscreteGraphics());
            // Both checks must pass; if either the player file or a discrete adapter is missing,
            // ExPreInstall reports false.
            exPreinstall = found && gfxcard;
        }
    }

}
