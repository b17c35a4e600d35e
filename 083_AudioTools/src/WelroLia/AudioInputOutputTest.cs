/*
 * Runs an interactive audio check: it records from each wave input device while a beep is played
 * on each wave output, then rates each recording's level and sends the results to a GUI through
 * the framework context. The GUI drives the test with JSON events whose description is compared
 * with English strings. Refresh lists the devices again, New Run does a recording pass, and Cancel
 * or Ok end the tool as failed or passed. During a pass the master volume of each endpoint is
 * saved, disabled devices are enabled, endpoints are unmuted and set to full volume, recordings
 * are made, and the saved levels are put back. All text comes from a nested table of translated
 * strings keyed by language display name, read through properties or looked up by property name
 * with reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

using AudioDeviceTests;

using AudioTools;

using WelroLia.Audio.Interop;

using Newtonsoft.Json;

using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Interactive test whose lifecycle the framework drives: InitializeTest lists the devices and
    /// fills the GUI, GuiEventReceived reacts to user choices, CleanupTest flushes the collected
    /// log, and ResultMetaData reports the outcome from three private flags. State persists on the
    /// instance between GUI events, so the device lists found by one event are what the next event
    /// works on until they are listed again.
    /// </summary>
    public class AudioInputOutputTest : InteractiveTestBase
    {
        /// <summary>
        /// Maps a short language key to a pair whose Key repeats that short key and whose Value is
        /// the display name. The display name, not the short key, indexes LocalizedContent's table
        /// and is compared with ILocalizeContext.Language. The readonly modifier only fixes the
        /// reference; the dictionary itself can still be changed at runtime. For example,
        /// SupportedLanguages["de"].Value is "Deutsch", and that is the key that selects the German
        /// strings.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            { "en", new KeyValuePair<string, string>("en", "English")},
            { "fr", new KeyValuePair<string, string>("fr", "Français")},
            { "it", new KeyValuePair<string, string>("it", "Italiano") },
            { "de", new KeyValuePair<string, string>("de", "Deutsch") },
            { "es", new KeyValuePair<string, string>("es", "Español") },
            { "pt", new KeyValuePair<string, string>("pt", "Português") },
            { "jp", new KeyValuePair<string, string>("jp", "日本語") },
            { "cn", new KeyValuePair<string, string>("cn", "简体中文") },
            { "tw", new KeyValuePair<string, string>("tw", "繁體中文") },
            { "ru", new KeyValuePair<string, string>("ru", "Русский") },
            { "cs", new KeyValuePair<string, string>("cs", "Bahasa Indonesia") },
            { "th", new KeyValuePair<string, string>("th", "ภาษาไทย") },
            { "no", new KeyValuePair<string, string>("no", "Norsk") },
            { "sv", new KeyValuePair<string, string>("sv", "Svenska") },
            { "hu", new KeyValuePair<string, string>("hu", "Magyar") },
            { "fi", new KeyValuePair<string, string>("fi", "Suomen") },
            { "da", new KeyValuePair<string, string>("da", "Dansk") },
            { "nl", new KeyValuePair<string, string>("nl", "Nederlands") },
            { "pl", new KeyValuePair<string, string>("pl", "Polski") },
            { "tr", new KeyValuePair<string, string>("tr", "Türk") },
            { "ro", new KeyValuePair<string, string>("ro", "Română") },
            { "cz", new KeyValuePair<string, string>("cz", "Česky") },
            { "gr", new KeyValuePair<string, string>("gr", "Ελληνικά") },
            { "sk", new KeyValuePair<string, string>("sk", "Slovák") },
            { "lv", new KeyValuePair<string, string>("lv", "Latviešu") },
            { "bg", new KeyValuePair<string, string>("bg", "Български") },
            { "hr", new KeyValuePair<string, string>("hr", "Hrvatski") },
            { "lt", new KeyValuePair<string, string>("lt", "Lietuvos") },
            { "sl", new KeyValuePair<string, string>("sl", "Slovenski") },
            { "he", new KeyValuePair<string, string>("he", "עברית") },
            { "ar", new KeyValuePair<string, string>("ar", "العربية") },
            { "et", new KeyValuePair<string, string>("et", "Eesti") },
            { "is", new KeyValuePair<string, string>("is", "Íslenska") },
            { "sq", new KeyValuePair<string, string>("sq", "Shqiptare") },
        };

        /// <summary>
        /// Holds translated strings for every text the test shows or logs, and exposes each one as
        /// a property that resolves against the current language each time it is read. The outer
        /// class reads some properties directly and reaches all of them by name through reflection
        /// in GetLocalizedString and GetInvariantString, so a property's name is part of the lookup
        /// contract with callers.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Source of the current language name. It is read on every property access instead of
            /// being cached, so getters follow language changes made through the same context
            /// object.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// First level is keyed by language display name, second level by string id. Each
            /// instance builds its own full copy of this table when it is constructed, and the
            /// outer class creates two instances, Invariant and Localized. Because the language
            /// keys come from SupportedLanguages values, a duplicate display name would make this
            /// collection initializer throw ArgumentException when the instance is created. A
            /// getter whose language or string id is missing here throws KeyNotFoundException.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                {
                   SupportedLanguages["en"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Cancel"},
                        {"Description", "You are about to speak and listen to audio." },
                        {"Instructions", "After clicking 'Yes', please speak to the device." },
                        {"Open", "Open" },
                        {"ToolName", "Audio Input/Output Test" },
                        {"No", "No" },
                        {"Ok", "Ok" },
                        {"Yes", "Yes" },
                        {"TestCancelledByUser", "Audio Input/Output Test Cancelled By User" },
                        {"Run","Run" },
                        {"Refresh", "Refresh"},
                        {"Next", "Next" },
                        {"MicSelect", "Please select next device." },
                        {"SpeakerSelect", "Please select next device or if finished, select next." },
                        {"MicSpeak", "Please speak into device liste below." },
                        {"MicTest", "This test is used to verify the output of each selected audio input." },
                        {"SpeakerTest", "This test is used to verify the output of each selected audio output." },
                        {"MicGetReadyToSpeak", "Please Get ready to speak into audio device" },
                        {"MicWorksProperly", "Audio device (Microphone) works properly" },
                        {"Recording", "Recording.." },
                        {"SpeakerPlaying", "Playing.." },
                        { "MicVolumeDistance", "Please keep a distance from microphone and listen to the recording" },
                        {"MicVolumeLow", "The volume of recording is low, please try to speak louder" },
                        {"MicListen", "Listen to the recording and say 'Yes' if mic sound present, otherwise say 'No'" },
                        {"MicSpeak2", "VDA Audio Test. This is a test to verify an audio input device and make sure you hear the recording" },
                        { "SpeakerListen", "Listen to the audio being played. If you hear audio say 'Yes' otherwise say 'No'" },
                        {"Wait", "Wait" },
                        {"ChooseTest", "Please choose the audio {0} with title {1}  you want to test at a time else please press Cancel button to close this application tool." },
                        {"NewRun", "New Run"},
                        {"IsDisabled", "< {0} is Disabled!!! Please enable this device to test >" },
                        {"IsOnMute", "< {0} is On Mute!!! Please unmute this device to test >" },
                        {"PleaseWait", "Please Wait" },
                        {"MicNoSound", "The audio sample captured did not record any audible sound.\r\n Please try again.\r\n \"No\" if you still not hear the recording.\r\n \"Yes\" if you hear your recording."},
                        {"Failed", "Permission Failure, Please check the device \"Permission\".\r\n Test Failed."},
                        {"Passed", "AudioWaveIn Test Completed Successfully."},
                        {"SelectNext", "Please Select Next Device."},
                        {"DeviceTested", "Device Tested:"},
                        {"Enabled", "Enabled" },
                        {"MicWorksNotProperly", "Audio device (Microphone) does not work" },
                        {"Mute", "Mute"},
                        {"Name", "Name"},
                        {"Status", "Status"},
                        {"Initializing", "Initializing" },
                        {"MicConnect", "Please connect microphone to start the test"},
                        {"MicIssues", "Please check microphone issues and restart the test after an issue is fixed."},
                        {"MicNoIssues", "Microphone(s) are connected and has no issues"},
                        {"MicNone", "No connected microphone(s) has been detected"},
                        {"ReadyToTest", "Ready to test"},
                        {"Refreshing", "Refreshing"},
                        {"SpeakerNone", "No connected speaker(s) has been detected"},
                        {"SpeakersConnect", "Please connect speaker(s) to start the test"},
                        {"Discovering", "Discovering.." },
                        {"Processing", "Processing" },
                        {"Disabled", "Disabled" },
                        {"NotOnMute", "NotOnMute" },
                        {"OnMute", "On Mute" },
                        {"DeviceNumber", "Device #" }
                   }
                },
                {
                   SupportedLanguages["fr"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Cancel"},
                        {"Description", "Vous êtes sur le point de parler et d'écouter l'audio." },
                        {"Instructions", "Après avoir cliqué sur 'yes', parlez à l'appareil." },
                        {"Open", "Ouvrir" },
                        {"ToolName", "Test d'entrée/ sortie audio" },
                        {"No", "Non" },
                        {"Ok", "D'accord" },
                        {"Yes", "Oui" },
                        {"TestCancelledByUser", "Test d'entrée/ sortie audio annulée par l'utilisateur" },
                        {"Run","Exécuter" },
                        {"Refresh", "Actualiser"},
                        {"Next", "Suivant" },
                        {"MicSelect", "Veuillez sélectionner le périphérique suivant." },
                        {"SpeakerSelect", "Veuillez sélectionner l'appareil suivant ou si vous avez terminé, sélectionnez suivant." },
                        {"MicSpeak", "Veuillez parler dans l'appareil liste ci-dessous." },
                        {"MicTest", "Ce test est utilisé pour vérifier la sortie de chaque entrée audio sélectionnée." },
                        {"SpeakerTest", "Ce test est utilisé pour vérifier la sortie de chaque sortie audio sélectionnée." },
                        {"MicGetReadyToSpeak", "Veuillez vous préparer à parler dans le périphérique audio" },
                        {"MicWorksProperly", "Le périphérique audio (microphone) fonctionne correctement" },
                        {"Recording", "Enregistrement en cours." },
                        {"SpeakerPlaying", "Y jouer.." },
                        { "MicVolumeDistance", "Veuillez garder une distance du microphone et écouter l'enregistrement" },
                        {"MicVolumeLow", "Le volume de l'enregistrement est faible, veuillez parler plus fort" },
                        {"MicListen", "Écoutez l'enregistrement et dites 'Oui' si le son du microphone est présent, sinon dites 'Non'" },
                        {"MicSpeak2", "VDA Audio Test. Ceci est un test pour vérifier un périphérique d'entrée audio et vous assurer d'entendre l'enregistrement" },
                        { "SpeakerListen", "Écoutez l'audio lu. Si vous entendez l'audio, dites 'oui', sinon dites 'non'" },
                        {"Wait", "Y jouer.." },
                        {"ChooseTest", "Veuillez choisir l'audio {0} avec le titre {1} que vous souhaitez tester à la fois sinon veuillez appuyer sur le bouton Annuler pour fermer cette application de test." },
                        {"NewRun", "Nouvelle exécution"},
                        {"IsDisabled", "< {0} est désactivé!!! Veuillez activer cet appareil pour le tester >" },
                        {"IsOnMute", "< {0} est muet!!! Veuillez activer le son de cet appareil pour le tester >" },
                        {"PleaseWait", "Veuillez patienter" },
                        {"MicNoSound", "L'échantillon audio capturé n'a enregistré aucun son audible.\r\n Veuillez réessayer.\r\n \"Non\" si vous n'entendez toujours pas l'enregistrement.\r\n \"Oui\" si vous entendez votre enregistrement."},
                        {"Failed", "Échec de l'autorisation, veuillez vérifier l'autorisation de l'appareil.\r\n Test échoué.."},
                        {"Passed", "Test AudioWaveIn terminé avec succès."},
                        {"SelectNext", "Veuillez sélectionner le périphérique suivant."},
                        {"DeviceTested", "Appareil testé:"},
                        {"Enabled", "< {0} est activé!!! >" },
                        {"MicWorksNotProperly", "Le périphérique audio (microphone) ne fonctionne pas" },
                        {"Mute", "< {0} est muet! Veuillez activer le son de cet appareil pour le tester >"},
                        {"Name", "Nom"},
                        {"Status", "Statut"},
                        {"Initializing", "Initialisation" },
                        {"MicConnect", "Veuillez connecter le microphone pour démarrer le test"},
                        {"MicIssues", "Veuillez vérifier les problèmes de microphone et redémarrer le test après avoir résolu un problème."},
                        {"MicNoIssues", "Les microphones sont connectés et ne posent aucun problème"},
                        {"MicNone", "Aucun microphone connecté n'a été détecté"},
                        {"ReadyToTest", "Prêt à tester"},
                        {"Refreshing", "Actualisation"},
                        {"SpeakerNone", "Aucun haut-parleur connecté n'a été détecté"},
                        {"SpeakersConnect", "Veuillez connecter les haut-parleurs pour démarrer le test"},
                        {"Discovering", "Découvrir.." },
                        {"Processing", "Traitement" },
                        {"Disabled", "Handicapé" },
                        {"NotOnMute", "Pas sur mute" },
                        {"OnMute", "Sur muet" },
                        {"DeviceNumber", "Appareil n° " }
                   }
                },
                {
                   SupportedLanguages["it"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Mano" },
                        {"Description", "Stai per parlare e ascoltare l'audio." },
                        {"Instructions", "Dopo aver fatto clic su 'Sì', parla al dispositivo." },
                        {"Open", "Aprire" },
                        {"ToolName", "Test di input / output audio" },
                        {"No", "No" },
                        {"Ok", "Ok" },
                        {"Yes", "Sì" },
                        {"TestCancelledByUser", "Test di input / output audio annullato dall'utente" },
                        {"Run","Correre" },
                        {"Refresh", "Ricaricare"},
                        {"Next", "Il prossimo" },
                        {"MicSelect", "Seleziona il dispositivo successivo." },
                        {"SpeakerSelect", "Seleziona il dispositivo successivo o se hai finito, seleziona successivo." },
                        {"MicSpeak", "Parla nel dispositivo elencato di seguito." },
                        {"MicTest", "Questo test viene utilizzato per verificare l'uscita di ciascun ingresso audio selezionato." },
                        {"SpeakerTest", "Questo test viene utilizzato per verificare l'uscita di ciascuna uscita audio selezionata." },
                        {"MicGetReadyToSpeak", "prepararsi a parlare nel dispositivo audio" },
                        {"MicWorksProperly", "Il dispositivo audio (Microfono) funziona correttamente" },
                        {"Recording", "La registrazione.." },
                        {"SpeakerPlaying", "In riproduzione.." },
                        { "MicVolumeDistance", "Mantieni una distanza dal microfono e ascolta la registrazione" },
                        {"MicVolumeLow", "Il volume della registrazione è basso, prova a parlare più forte" },
                        {"MicListen", "Ascolta la registrazione e dì 'Sì' se il suono del microfono è presente, altrimenti dì 'No'" },
                        {"MicSpeak2", "Test audio VDA. Questo è un test per verificare un dispositivo di input audio e assicurarsi di ascoltare la registrazione" },
                        { "SpeakerListen", "Ascolta l'audio in riproduzione. Se senti l'audio di' Sì' altrimenti dì 'No'" },
                        {"Wait", "In riproduzione.." },
                        {"ChooseTest", "Scegli l'audio {0} con il titolo {1} che vuoi testare alla volta, altrimenti premi il pulsante Annulla per chiudere questa applicazione di test." },
                        {"NewRun", "Nuovo Run"},
                        {"IsDisabled", "<{0} è disabilitato !!! Abilita questo dispositivo per il test>" },
                        {"IsOnMute", "< {0} è disattivato !!! Riattiva questo dispositivo per sottoporlo a test >" },
                        {"PleaseWait", "Per favore aspetta" },
                        {"MicNoSound", "Il campione audio acquisito non ha registrato alcun suono udibile.\r\n Per favore riprova.\r\n \"No\" se non senti ancora la registrazione.\r\n \"Sì\" se senti la tua registrazione."},
                        {"Failed", "Errore di autorizzazione, controlla l'autorizzazione del dispositivo.\r\n Test fallito."},
                        {"Passed", "Test AudioWaveIn completato con successo."},
                        {"SelectNext", "Seleziona il dispositivo successivo."},
                        {"DeviceTested", "Dispositivo testato:"},
                        {"Enabled", "<{0} è abilitato !!!>" },
                        {"MicWorksNotProperly", "Il dispositivo audio (Microfono) non funziona" },
                        {"Mute", "< {0} è spento !! Riattiva questo dispositivo per sottoporlo a test >"},
                        {"Name", "Nome"},
                        {"Status", "Status"},
                        {"Initializing", "Inizzializazione" },
                        {"MicConnect", "Si prega di collegare il microfono per avviare il test"},
                        {"MicIssues", "Controlla i problemi del microfono e riavvia il test dopo aver risolto un problema."},
                        {"MicNoIssues", "I microfoni sono collegati e non presentano problemi"},
                        {"MicNone", "Non è stato rilevato alcun microfono collegato"},
                        {"ReadyToTest", "Pronto per il test"},
                        {"Refreshing", "Rinfrescante"},
                        {"SpeakerNone", "Non sono stati rilevati altoparlanti connessi"},
                        {"SpeakersConnect", "Si prega di collegare gli altoparlanti per avviare il test"},
                        {"Discovering", "Scoprire.." },
                        {"Processing", "Lavorazione" },
                        {"Disabled", "Handicappato" },
                        {"NotOnMute", "Non mettere a mute" },
                        {"OnMute", "Su Mute" },
                        {"DeviceNumber", "Dispositivo n. " }
                   }
                },
                {
                   SupportedLanguages["de"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "LÖschen" },
                        {"Description", "Sie sind dabei, Audioinhalte anzusprechen und anzuhören." },
                        {"Instructions", "Sprechen Sie nach dem Klicken auf 'Ja' mit dem Gerät." },
                        {"Open", "Offen" },
                        {"ToolName", "Audio-Eingabe / Ausgabe-Test" },
                        {"No", "Nein" },
                        {"Ok", "OK" },
                        {"Yes", "Ja" },
                        {"TestCancelledByUser", "Audio-Eingabe- / Ausgabetest vom Benutzer abgebrochen" },
                        {"Run","Lauf" },
                        {"Refresh", "Aktualisieren"},
                        {"Next", "NÄchste" },
                        {"MicSelect", "Bitte wählen Sie das nächste Gerät aus." },
                        {"SpeakerSelect", "Bitte wählen Sie das nächste Gerät aus oder wenn Sie fertig sind, wählen Sie Weiter." },
                        {"MicSpeak", "Sprechen Sie bitte in das unten aufgeführte Gerät." },
                        {"MicTest", "Dieser Test dient zur Überprüfung der Ausgabe jedes ausgewählten Audioeingangs." },
                        {"SpeakerTest", "Dieser Test dient zur Überprüfung der Ausgabe jedes ausgewählten Audioausgangs." },
                        {"MicGetReadyToSpeak", "Bereiten Sie sich auf das Sprechen in das Audiogerät vor" },
                        {"MicWorksProperly", "Das Audiogerät (Mikrofon) funktioniert ordnungsgemäß" },
                        {"Recording", "Aufnahme .." },
                        {"SpeakerPlaying", "Spielen .." },
                        { "MicVolumeDistance", "Bitte halten Sie einen Abstand vom Mikrofon und hören Sie sich die Aufnahme an" },
                        {"MicVolumeLow", "Die Lautstärke der Aufnahme ist niedrig. Bitte versuchen Sie, lauter zu sprechen" },
                        {"MicListen", "Hören Sie sich die Aufnahme an und sagen Sie 'Ja', wenn der Mikrofonton vorhanden ist, andernfalls sagen Sie 'Nein'" },
                        {"MicSpeak2", "VDA-Audiotest. Dies ist ein Test, um ein Audioeingabegerät zu überprüfen und sicherzustellen, dass Sie die Aufnahme hören können" },
                        { "SpeakerListen", "Hören Sie sich das Audio an, das gerade abgespielt wird. Wenn Sie Audio hören, sagen Sie Ja" },
                        {"Wait", "Spielen .." },
                        {"ChooseTest", "Bitte wählen Sie das Audio {0} mit dem Titel {1}, das Sie auf einmal testen möchten, andernfalls drücken Sie die Schaltfläche Abbrechen, um diese Testanwendung zu schließen." },
                        {"NewRun", "Neuer Lauf"},
                        {"IsDisabled", "< {0} ist deaktiviert !!! Bitte aktivieren Sie dieses Gerät zum Testen >" },
                        {"IsOnMute", "< {0} ist auf stumm !!! Bitte schalten Sie dieses Gerät stumm, um es zu testen >" },
                        {"PleaseWait", "Warten Sie mal" },
                        {"MicNoSound", "Im aufgenommenen Audioausschnitt wurde kein hörbarer Ton aufgezeichnet.\r\n Bitte versuchen Sie es erneut.\r\n \"Nein\", wenn Sie die Aufnahme immer noch nicht hören.\r\n \"Ja\", wenn Sie Ihre Aufnahme hören."},
                        {"Failed", "Berechtigungsfehler. Bitte überprüfen Sie die Gerätegenehmigung.\r\n Testfehler."},
                        {"Passed", "AudioWaveIn-Test erfolgreich abgeschlossen."},
                        {"SelectNext", "Wählen Sie das nächste Gerät aus."},
                        {"DeviceTested", "Getestetes Gerät:"},
                        {"Enabled", "< {0} ist aktiviert !!!>" },
                        {"MicWorksNotProperly", "Das Audiogerät (Mikrofon) funktioniert nicht" },
                        {"Mute", "< {0} ist auf stumm !! Schalten Sie dieses Gerät stumm, um es zu testen >"},
                        {"Name", "Name"},
                        {"Status", "Status"},
                        {"Initializing", "Initializing" },
                        {"MicConnect", "Bitte schließen Sie das Mikrofon an, um den Test zu starten"},
                        {"MicIssues", "Bitte überprüfen Sie die Mikrofonprobleme und starten Sie den Test neu, nachdem ein Problem behoben wurde."},
                        {"MicNoIssues", "Mikrofon (e) ist angeschlossen und hat keine Probleme"},
                        {"MicNone", "Es wurde kein angeschlossenes Mikrofon erkannt"},
                        {"ReadyToTest", "Bereit zum Testen"},
                        {"Refreshing", "Erfrischend"},
                        {"SpeakerNone", "Es wurden keine angeschlossenen Lautsprecher erkannt"},
                        {"SpeakersConnect", "Bitte schließen Sie die Lautsprecher an, um den Test zu starten"},
                        {"Discovering", "Entdecken .." },
                        {"Processing", "Verarbeitung" },
                        {"Disabled", "Behindert" },
                        {"NotOnMute", "Nicht stumm" },
                        {"OnMute", "Stummgeschaltet" },
                        {"DeviceNumber", "Gerätenr." }
                   }
                },
                {
                   SupportedLanguages["es"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Cancelar" },
                        {"Description", "Estás a punto de hablar y escuchar audio." },
                        {"Instructions", "Después de hacer clic en 'Sí', habla con el dispositivo." },
                        {"Open", "Abrir" },
                        {"ToolName", "Prueba de entrada / salida de audio" },
                        {"No", "No" },
                        {"Ok", "Bueno" },
                        {"Yes", "Sí" },
                        {"TestCancelledByUser", "Prueba de entrada / salida de audio cancelada por el usuario" },
                        {"Run","Correr" },
                        {"Refresh", "Refrescar"},
                        {"Next", "próximo" },
                        {"MicSelect", "Seleccione el siguiente dispositivo." },
                        {"SpeakerSelect", "Seleccione el siguiente dispositivo o si ha terminado, seleccione Siguiente." },
                        {"MicSpeak", "Por favor, hable en el dispositivo listado a continuación ... Verifique la salida de audio escuchando el sonido del micrófono." },
                        {"MicTest", "Esta prueba se utiliza para verificar la salida de cada entrada de audio seleccionada." },
                        {"SpeakerTest", "Esta prueba se utiliza para verificar la salida de cada salida de audio seleccionada." },
                        {"MicGetReadyToSpeak", "Prepárese para hablar en el dispositivo de audio" },
                        {"MicWorksProperly", "El dispositivo de audio (micrófono) funciona correctamente" },
                        {"Recording", "Grabando .." },
                        {"SpeakerPlaying", "Jugando .." },
                        { "MicVolumeDistance", "Manténgase a cierta distancia del micrófono y escuche la grabación" },
                        {"MicVolumeLow", "El volumen de grabación es bajo, intente hablar más fuerte" },
                        {"MicListen", "Escuche la grabación y diga 'Sí' si el sonido del micrófono está presente, de lo contrario diga 'No'" },
                        {"MicSpeak2", "VDA Audio Test. Esto es una prueba para verificar un dispositivo de entrada de audio y asegurarse de que escuche la grabación" },
                        { "SpeakerListen", "Escuche el audio que se está reproduciendo. Si escucha audio, diga 'Sí', de lo contrario diga 'No'." },
                        {"Wait", "Jugando .." },
                        {"ChooseTest", "Por favor, elija el audio {0} con título {1} que quiere probar a la vez, de lo contrario, por favor, presione el botón cancelar para cerrar esta aplicación de prueba." },
                        {"NewRun", "Nueva carrera"},
                        {"IsDisabled", "< {0} está deshabilitado! !! Habilite este dispositivo para probarlo >" },
                        {"IsOnMute", "< {0} está en silencio! !! Por favor, active el sonido de este dispositivo para probarlo >" },
                        {"PleaseWait", "Por favor espera" },
                        {"MicNoSound", "La muestra de audio capturada no grabó ningún sonido audible.\r\n Please try again.\r\n \"No\" si todavía no escucha la grabación.\r\n \"Sí\" si escucha su grabación."},
                        {"Failed", "Error de permiso, verifique el \"Permiso\" del dispositivo.\r\n Prueba fallida."},
                        {"Passed", "Prueba AudioWaveIn completada con éxito."},
                        {"SelectNext", "Seleccione el siguiente dispositivo."},
                        {"DeviceTested", "Dispositivo probado:"},
                        {"Enabled", "< {0} está habilitado !!! >" },
                        {"MicWorksNotProperly", "El dispositivo de audio (micrófono) no funciona" },
                        {"Mute", "< {0} ¡Está en silencio! !! Por favor, active el sonido de este dispositivo para probarlo >"},
                        {"Name", "Nombre"},
                        {"Status", "Status"},
                        {"Initializing", "Inicializando" },
                        {"MicConnect", "Conecte el micrófono para iniciar la prueba"},
                        {"MicIssues", "Verifique los problemas del micrófono y reinicie la prueba después de solucionar un problema."},
                        {"MicNoIssues", "Los micrófonos están conectados y no tienen problemas"},
                        {"MicNone", "No se han detectado micrófonos conectados"},
                        {"ReadyToTest", "Listo para probar"},
                        {"Refreshing", "Refrescante"},
                        {"SpeakerNone", "No se han detectado altavoces conectados"},
                        {"SpeakersConnect", "Conecte los altavoces para iniciar la prueba"},
                        {"Discovering", "Descubriendo .." },
                        {"Processing", "Procesando" },
                        {"Disabled", "Discapacitado" },
                        {"NotOnMute", "No recibo" },
                        {"OnMute", "En silencio" },
                        {"DeviceNumber", "Dispositivo #" }
                   }
                },
                {
                   SupportedLanguages["pt"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Cancelar" },
                        {"Description", "Você está prestes a falar e ouvir áudio." },
                        {"Instructions", "Depois de clicar em 'Sim', fale com o dispositivo." },
                        {"Open", "Abrir" },
                        {"ToolName", "Teste de entrada / saída de áudio" },
                        {"No", "Não" },
                        {"Ok", "OK" },
                        {"Yes", "Sim" },
                        {"TestCancelledByUser", "Teste de entrada / saída de áudio cancelado pelo usuário" },
                        {"Run","Corre" },
                        {"Refresh", "Atualizar"},
                        {"Next", "Próximo" },
                        {"MicSelect", "Selecione o próximo dispositivo." },
                        {"SpeakerSelect", "Selecione o próximo dispositivo ou, se terminar, selecione Avançar." },
                        {"MicSpeak", "Fale no dispositivo listado abaixo." },
                        {"MicTest", "Esse teste verifica a saída de cada entrada de áudio selecionada." },
                        {"SpeakerTest", "Esse teste verifica a saída de cada saída de áudio selecionada." },
                        {"MicGetReadyToSpeak", "Esteja pronto para falar no dispositivo de áudio" },
                        {"MicWorksProperly", "O dispositivo de áudio (microfone) funciona corretamente" },
                        {"Recording", "Gravando .." },
                        {"SpeakerPlaying", "Jogando .." },
                        { "MicVolumeDistance", "Mantenha uma distância do microfone e ouça a gravação" },
                        {"MicVolumeLow", "O volume da gravação está baixo, tente falar mais alto" },
                        {"MicListen", "Ouça a gravação e diga 'Sim' se o som do microfone estiver presente, caso contrário, diga 'Não'" },
                        {"MicSpeak2", "Teste de áudio VDA. Este é um teste para verificar um dispositivo de entrada de áudio e certificar-se de que você ouça a gravação" },
                        { "SpeakerListen", "Ouça o áudio que está sendo tocado. Se você ouviu o áudio, diga 'Sim' caso contrário diga 'Não'" },
                        {"Wait", "Jogando .." },
                        {"ChooseTest", "Por favor, escolha o áudio {0} com o título {1} que você deseja testar por vez, caso contrário, pressione o botão Cancelar para fechar esta ferramenta de teste." },
                        {"NewRun", "Nova corrida"},
                        {"IsDisabled", "< {0} está DESATIVADO !!! Por favor, ative este dispositivo para testar >" },
                        {"IsOnMute", "< {0} está sem som! !! Por favor, ative esse dispositivo para testar >" },
                        {"PleaseWait", "Por favor, espere" },
                        {"MicNoSound", "A amostra de áudio capturada não registrou nenhum som audível.\r\n Por favor, tente novamente.\r\n \"Não\" se você ainda não ouço a gravação.\r\n \"Sim\" se você ouvir sua gravação."},
                        {"Failed", "Falha de Permissão, Verifique a \"Permissão\" do dispositivo.\r\n Teste falhou."},
                        {"Passed", "Testagem AudioWaveIn concluída com sucesso."},
                        {"SelectNext", "Selecione o próximo dispositivo."},
                        {"DeviceTested", "Dispositivo testado:"},
                        {"Enabled", "< {0} está HABILITADO !!! >" },
                        {"MicWorksNotProperly", "O dispositivo de áudio (microfone) não funciona" },
                        {"Mute", "< {0} está em silêncio! !! Por favor, ative este dispositivo para testar >"},
                        {"Name", "Nome"},
                        {"Status", "Status"},
                        {"Initializing", "Inicializando" },
                        {"MicConnect", "Conecte o microfone para iniciar o teste"},
                        {"MicIssues", "Verifique os problemas do microfone e reinicie o teste depois que um problema for corrigido."},
                        {"MicNoIssues", "Microfone (s) estão conectados e não têm problemas"},
                        {"MicNone", "Nenhum microfone conectado foi detectado"},
                        {"ReadyToTest", "Pronto para testar"},
                        {"Refreshing", "Refrescante"},
                        {"SpeakerNone", "Nenhum alto-falante conectado foi detectado"},
                        {"SpeakersConnect", "Por favor, conecte alto-falante(s) para iniciar o teste"},
                        {"Discovering", "Descobrindo .." },
                        {"Processing", "Processando" },
                        {"Disabled", "Desabilitado" },
                        {"NotOnMute", "Não na mudez" },
                        {"OnMute", "Em silêncio" },
                        {"DeviceNumber", "Dispositivo #" }
                   }
                },
                {
                   SupportedLanguages["jp"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "キャンセル" },
                        {"Description", "オーディオを聞くところです。" },
                        {"Instructions", "「はい」をクリックしてから、デバイスに話しかけます。" },
                        {"Open", "開いた" },
                        {"ToolName", "オーディオ入出力テスト" },
                        {"No", "番号" },
                        {"Ok", "Ok" },
                        {"Yes", "はい" },
                        {"TestCancelledByUser", "ユーザーによってキャンセルされたオーディオ入出力テスト" },
                        {"Run","走る" },
                        {"Refresh", "リフレッシュ"},
                        {"Next", "次" },
                        {"MicSelect", "次のデバイスを選択してください。" },
                        {"SpeakerSelect", "次のデバイスを選択するか、完了したら[次へ]を選択します。" },
                        {"MicSpeak", "以下のデバイスに向かって話してください。" },
                        {"MicTest", "このテストは、選択した各オーディオ入力の出力を確認するために使用されます。" },
                        {"SpeakerTest", "このテストは、選択した各オーディオ出力の出力を確認するために使用されます。" },
                        {"MicGetReadyToSpeak", "オーディオデバイスに向かって話す準備をしてください" },
                        {"MicWorksProperly", "オーディオデバイス（マイク）は正しく動作します" },
                        {"Recording", "録音中.." },
                        {"SpeakerPlaying", "遊ぶ.." },
                        { "MicVolumeDistance", "マイクから離れて録音を聞いてください" },
                        {"MicVolumeLow", "録音の音量が低いので、もっと大声で話してください" },
                        {"MicListen", "録音を聞いて、マイク音があれば「はい」と言い、なければ「いいえ」と言います。" },
                        {"MicSpeak2", "VDAオーディオテスト。これは、オーディオ入力デバイスを確認し、録音を聞いていることを確認するためのテストです。" },
                        { "SpeakerListen", "再生されているオーディオを聞いてください。音声が聞こえる場合は「はい」、そうでない場合は「いいえ」と答えます。" },
                        {"Wait", "遊ぶ.." },
                        {"ChooseTest", "一度にテストするタイトル{1}のオーディオ{0}を選択してください。そうでない場合は、[キャンセル]ボタンを押してこのテストツールを閉じます。" },
                        {"NewRun", "上場ラン"},
                        {"IsDisabled", "< {0} が無効です!!! テストするには、このデバイスを有効にしてください >" },
                        {"IsOnMute", "< {0} はオンミュート中です!!! テストするには、このデバイスのミュートを解除してください >"},
                        {"PleaseWait", "お待ちください" },
                        {"MicNoSound", "取り込まれたオーディオサンプルには、可聴音が記録されませんでした。\r\n もう一度やり直してください。\r\n まだ録音を聞いていない場合は「いいえ」。\r\n 自分の録音を聞いた場合は「はい」。"},
                        {"Failed", "権限の失敗、デバイスの「権限」を確認してください。\r\n テスト失敗。"},
                        {"Passed", "AudioWaveInテストは正常に完了しました。"},
                        {"SelectNext", "次のデバイスを選択してください。"},
                        {"DeviceTested", "テスト済みデバイス:"},
                        {"Enabled", "< {0} が有効です!!! >" },
                        {"MicWorksNotProperly", "オーディオデバイス（マイク）が機能しない" },
                        {"Mute", "< {0} がオンミュート中です !! テストするには、このデバイスのミュートを解除してください >"},
                        {"Name", "名前"},
                        {"Status", "ステータス"},
                        {"Initializing", "初期化" },
                        {"MicConnect", "テストを開始するにはマイクを接続してください"},
                        {"MicIssues", "マイクの問題を確認し、問題が修正されてからテストを再起動してください。"},
                        {"MicNoIssues", "マイクが接続されており、問題はありません"},
                        {"MicNone", "接続されたマイクが検出されませんでした"},
                        {"ReadyToTest", "テストの準備完了"},
                        {"Refreshing", "さわやか"},
                        {"SpeakerNone", "接続されたスピーカー（複数可）が検出されませんでした"},
                        {"SpeakersConnect", "テストを開始するにはスピーカーを接続してください"},
                        {"Discovering", "見つける.." },
                        {"Processing", "加工" },
                        {"Disabled", "無効" },
                        {"NotOnMute", "ノットオンミュート" },
                        {"OnMute", "ミュート中" },
                        {"DeviceNumber", "デバイスNo." }
                   }
                },
                {
                   SupportedLanguages["cn"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "取消"},
                        {"Description", "您即将收听并聆听音频。" },
                        {"Instructions", "点击“是”后，与设备通话。" },
                        {"Open", "打开" },
                        {"ToolName", "音频输入/输出测试" },
                        {"No", "不" },
                        {"Ok", "好的" },
                        {"Yes", "是的" },
                        {"TestCancelledByUser", "用户取消了音频输入/ 输出测试" },
                        {"Run","运行" },
                        {"Refresh", "刷新"},
                        {"Next", "下一个" },
                        {"MicSelect", "请选择下一个设备。" },
                        {"SpeakerSelect", "请选择下一个设备，如果已完成，请选择“下一步”。" },
                        {"MicSpeak", "请对着下面列出的设备讲话。" },
                        {"MicTest", "此测试用于验证每个选定的音频输入的输出。" },
                        {"SpeakerTest", "该测试用于验证所选每个音频输出的输出。" },
                        {"MicGetReadyToSpeak", "请准备在音频设备中讲话" },
                        {"MicWorksProperly", "音频设备（麦克风）工作正常" },
                        {"Recording", "录制.." },
                        {"SpeakerPlaying", "玩.." },
                        { "MicVolumeDistance", "请与麦克风保持一定距离并收听录音" },
                        {"MicVolumeLow", "录音音量较小，请尝试大声说话" },
                        {"MicListen", "收听录音，如果存在麦克风声音，则说“是”，否则说“不”" },
                        {"MicSpeak2", "VDA音频测试。这是一个测试，用于验证音频输入设备并确保您可以听到录音" },
                        { "SpeakerListen", "听正在播放的音频。如果您听到声音，请回答“是”，否则请回答“否”" },
                        {"Wait", "玩.." },
                        {"ChooseTest", "请选择要一次测试的音频{0}，标题为{1}，否则请按“取消”按钮关闭此测试工具。" },
                        {"NewRun", "新的运行"},
                        {"IsDisabled", "< {0}已禁用！！！要测试，请启用该设备>" },
                        {"IsOnMute", "<{0}处于静音状态！！！要测试，请取消静音此设备>" },
                        {"PleaseWait", "请稍候" },
                        {"MicNoSound", "捕获的音频样本未记录任何可听到的声音。\r\n请再试一次。\r\n如果您还听不到录音，请选择“不”。\r\n如果您听到录音，请选择“是”。"},
                        {"Failed", "权限失败，请检查设备的“权限”。\r\n测试失败。"},
                        {"Passed", "AudioWaveIn测试已成功完成。"},
                        {"SelectNext", "请选择下一个设备。"},
                        {"DeviceTested", "测试的设备："},
                        {"Enabled", "<{0}已启用！！！>" },
                        {"MicWorksNotProperly", "音频设备（麦克风）不起作用" },
                        {"Mute", "<{0}无声！！要测试，请取消静音此设备>"},
                        {"Name", "姓名"},
                        {"Status", "状态"},
                        {"Initializing", "初始化" },
                        {"MicConnect", "请连接麦克风以开始测试"},
                        {"MicIssues", "请检查麦克风问题，并在修复问题后重新启动测试。"},
                        {"MicNoIssues", "麦克风已连接，没有问题"},
                        {"MicNone", "未检测到连接的麦克风"},
                        {"ReadyToTest", "准备就绪"},
                        {"Refreshing", "令人耳目一新的"},
                        {"SpeakerNone", "未检测到连接的扬声器"},
                        {"SpeakersConnect", "请连接扬声器以开始测试"},
                        {"Discovering", "发现.." },
                        {"Processing", "加工" },
                        {"Disabled", "残疾" },
                        {"NotOnMute", "没有静音" },
                        {"OnMute", "静音" },
                        {"DeviceNumber", "设备编号" }
                   }
                },
                {
                   SupportedLanguages["ru"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Отмена" },
                        {"Description", "Вы собираетесь говорить и слушать аудио." },
                        {"Instructions", "После нажатия кнопки «Да» поговорите с устройством." },
                        {"Open", "Открыть" },
                        {"ToolName", "Тест аудиовхода / выхода" },
                        {"No", "Нет" },
                        {"Ok", "Хорошо" },
                        {"Yes", "Да" },
                        {"TestCancelledByUser", "Тест аудиовхода / выхода отменен пользователем" },
                        {"Run","Бег" },
                        {"Refresh", "Освежить"},
                        {"Next", "Следующий" },
                        {"MicSelect", "Пожалуйста, выберите следующее устройство." },
                        {"SpeakerSelect", "Пожалуйста, выберите следующее устройство, или если вы закончили, выберите «Далее»." },
                        {"MicSpeak", "Пожалуйста, говорите в устройство, перечисленное ниже." },
                        {"MicTest", "Этот тест используется для проверки выходного сигнала каждого выбранного аудиовхода." },
                        {"SpeakerTest", "Этот тест используется для проверки выходного сигнала каждого выбранного аудиовыхода." },
                        {"MicGetReadyToSpeak", "Приготовьтесь говорить в аудиоустройстве" },
                        {"MicWorksProperly", "Аудиоустройство (микрофон) работает правильно" },
                        {"Recording", "Запись.." },
                        {"SpeakerPlaying", "Играть.." },
                        { "MicVolumeDistance", "Пожалуйста, держитесь подальше от микрофона и слушайте запись" },
                        {"MicVolumeLow", "Громкость записи низкая, пожалуйста, постарайтесь говорить громче" },
                        {"MicListen", "Прослушайте запись и скажите «Да», если есть звук микрофона, в противном случае скажите «Нет»." },
                        {"MicSpeak2", "Тест аудио VDA. Это тест для проверки устройства ввода звука и убедитесь, что вы можете слушать запись." },
                        { "SpeakerListen", "Слушайте аудио, которое воспроизводится. Если вы слышите звук, скажите «Да», в противном случае скажите «Нет»." },
                        {"Wait", "Играть.." },
                        {"ChooseTest", "Пожалуйста, выберите аудио {0} с названием {1}, которое вы хотите проверить за один раз, в противном случае, пожалуйста, нажмите кнопку «Отмена», чтобы закрыть это средство тестирования." },
                        {"NewRun", "Новый забег"},
                        {"IsDisabled", "< {0} отключен !!! Пожалуйста, включите это устройство для тестирования >" },
                        {"IsOnMute", "< {0} включен !!! Пожалуйста, включите это устройство для тестирования >" },
                        {"PleaseWait", "Пожалуйста, подождите" },
                        {"MicNoSound", "В записанной аудиопробе не было записано никаких слышимых звуков.\r\n Пожалуйста, повторите попытку.\r\n «Нет», если вы все еще не слышите запись.\r\n «Да», если вы слышите свою запись."},
                        {"Failed", "Сбой разрешения, проверьте «Разрешение» устройства.\r\n Тестирование провалено."},
                        {"Passed", "Тест AudioWaveIn выполнен успешно."},
                        {"SelectNext", "Пожалуйста, выберите следующее устройство."},
                        {"DeviceTested", "Проверенное устройство:"},
                        {"Enabled", "< включено {0} !!! >" },
                        {"MicWorksNotProperly", "Аудиоустройство (микрофон) не работает" },
                        {"Mute", "<{0} выключен !! Пожалуйста, включите это устройство для тестирования >"},
                        {"Name", "имя"},
                        {"Status", "положение дел"},
                        {"Initializing", "Инициализация" },
                        {"MicConnect", "Пожалуйста, подключите микрофон, чтобы начать тест"},
                        {"MicIssues", "Пожалуйста, проверьте проблемы микрофона и перезапустите тест после устранения неполадки."},
                        {"MicNoIssues", "Микрофоны подключены и не имеют проблем"},
                        {"MicNone", "Подключенные микрофоны не обнаружены"},
                        {"ReadyToTest", "Готовы к тестированию"},
                        {"Refreshing", "Обновление"},
                        {"SpeakerNone", "Подключенные динамики не обнаружены"},
                        {"SpeakersConnect", "Пожалуйста, подключите громкоговоритель (и) для начала теста"},
                        {"Discovering", "Открытия.." },
                        {"Processing", "Обработка"},
                        {"Disabled", "Инвалиды" },
                        {"NotOnMute", "Без заглушки" },
                        {"OnMute", "На Муте" },
                        {"DeviceNumber", "Устройство №" }
                   }
                },
                {
                   SupportedLanguages["cs"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Batal" },
                        {"Description", "Anda akan berbicara dan mendengarkan audio." },
                        {"Instructions", "Setelah mengklik 'Ya', bicaralah ke perangkat." },
                        {"Open", "Buka" },
                        {"ToolName", "Tes input / output audio" },
                        {"No", "Tidak" },
                        {"Ok", "Oke" },
                        {"Yes", "Iya" },
                        {"TestCancelledByUser", "Tes input / output audio dibatalkan oleh pengguna" },
                        {"Run","Berlari" },
                        {"Refresh", "Refresh"},
                        {"Next", "Selanjutnya" },
                        {"MicSelect", "Silakan pilih perangkat berikutnya." },
                        {"SpeakerSelect", "Silakan pilih perangkat berikutnya atau jika sudah selesai, pilih berikutnya." },
                        {"MicSpeak", "Silakan bicara ke perangkat yang tercantum di bawah." },
                        {"MicTest", "Tes ini digunakan untuk memverifikasi keluaran setiap input audio yang dipilih." },
                        {"SpeakerTest", "Tes ini digunakan untuk memverifikasi keluaran dari setiap keluaran audio yang dipilih." },
                        {"MicGetReadyToSpeak", "Bersiaplah untuk berbicara ke perangkat audio" },
                        {"MicWorksProperly", "Perangkat audio (Mikrofon) bekerja dengan baik" },
                        {"Recording", "Merekam.." },
                        {"SpeakerPlaying", "Bermain.." },
                        { "MicVolumeDistance", "Silakan jaga jarak dari mikrofon dan dengarkan rekamannya" },
                        {"MicVolumeLow", "Volume rekaman rendah, cobalah bicara lebih keras" },
                        {"MicListen", "Dengarkan rekaman dan katakan 'Ya' jika suara mic ada, jika tidak katakan 'Tidak'" },
                        {"MicSpeak2", "Tes Audio VDA. Ini adalah tes untuk memverifikasi perangkat input audio dan memastikan Anda dapat mendengar rekamannya" },
                        { "SpeakerListen", "Dengarkan audio yang sedang diputar. Jika Anda mendengar audio, ucapkan 'Ya' jika tidak, ucapkan 'Tidak'" },
                        {"Wait", "Bermain.." },
                        {"ChooseTest", "Silakan pilih audio {0} dengan judul {1} yang ingin Anda uji sekaligus atau tekan tombol Batal untuk menutup alat aplikasi uji ini." },
                        {"NewRun", "Jalankan Baru"},
                        {"IsDisabled", "<{0} dinonaktifkan! !! Aktifkan perangkat ini untuk menguji >" },
                        {"IsOnMute", "< {0} sedang Dibisukan !!! Silakan bunyikan perangkat ini untuk menguji >" },
                        {"PleaseWait", "Tolong tunggu" },
                        {"MicNoSound", "Cuplikan audio yang direkam tidak merekam suara yang terdengar.\r\n Silakan coba lagi.\r\n \"Tidak\" jika Anda masih tidak mendengar rekaman tersebut.\r\n \"Ya\" jika anda mendengar rekaman anda."},
                        {"Failed", "Kegagalan Izin, Silakan periksa \"Izin\" perangkat.\r\n Uji Gagal."},
                        {"Passed", "Tes AudioWaveIn berhasil diselesaikan."},
                        {"SelectNext", "Silakan Pilih Perangkat Berikutnya."},
                        {"DeviceTested", "Perangkat Diuji:"},
                        {"Enabled", "< {0} diaktifkan !!! >" },
                        {"MicWorksNotProperly", "Perangkat audio (Mikrofon) tidak berfungsi" },
                        {"Mute", ">< {0} sedang bisu! Silakan bunyikan perangkat ini untuk menguji >"},
                        {"Name", "Nama"},
                        {"Status", "Status"},
                        {"Initializing", "Menginisialisasi" },
                        {"MicConnect", "Silakan hubungkan mikrofon untuk memulai pengujian"},
                        {"MicIssues", "Silakan periksa masalah mikrofon dan mulai ulang tes setelah masalah diperbaiki."},
                        {"MicNoIssues", "Mikrofon terhubung dan tidak memiliki masalah"},
                        {"MicNone", "Mikrofon yang terhubung belum terdeteksi"},
                        {"ReadyToTest", "Siap Diuji"},
                        {"Refreshing", "Segar"},
                        {"SpeakerNone", "Tidak ada speaker yang terhubung yang terdeteksi"},
                        {"SpeakersConnect", "Silakan sambungkan pembicara untuk memulai tes"},
                        {"Discovering", "Penemuan.." },
                        {"Processing", "Pengolahan" },
                        {"Disabled", "Dinonaktifkan" },
                        {"NotOnMute", "Tidak Dibisukan" },
                        {"OnMute", "Dibisukan" },
                        {"DeviceNumber", "Nomor Perangkat" }
                   }
                },
                {
                   SupportedLanguages["th"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "ยกเลิก" },
                        {"Description", "คุณกำลังจะพูดคุยและฟังเสียง" },
                        {"Instructions", "หลังจากคลิก 'ใช่' โปรดพูดกับอุปกรณ์" },
                        {"Open", "เปิด" },
                        {"ToolName", "การทดสอบการป้อนข้อมูล / เสียง" },
                        {"No", "ไม่" },
                        {"Ok", "ตกลง" },
                        {"Yes", "ใช่" },
                        {"TestCancelledByUser", "การทดสอบการป้อนข้อมูล / เสียงถูกยกเลิกโดยผู้ใช้" },
                        {"Run","วิ่ง" },
                        {"Refresh", "รีเฟรช"},
                        {"Next", "ต่อไป" },
                        {"MicSelect", "โปรดเลือกอุปกรณ์ถัดไป" },
                        {"SpeakerSelect", "โปรดเลือกอุปกรณ์ถัดไปหรือเมื่อเสร็จแล้วให้เลือกถัดไป" },
                        {"MicSpeak", "โปรดพูดเข้าไปในอุปกรณ์ที่แสดงด้านล่าง" },
                        {"MicTest", "การทดสอบนี้ใช้เพื่อตรวจสอบเอาต์พุตของข้อมูลเสียงที่เลือก" },
                        {"SpeakerTest", "การทดสอบนี้ใช้เพื่อตรวจสอบเอาต์พุตของเอาต์พุตเสียงที่เลือก" },
                        {"MicGetReadyToSpeak", "เตรียมพูดเข้าไปในอุปกรณ์เสียง" },
                        {"MicWorksProperly", "อุปกรณ์เสียง (ไมค์) ทำงานได้ดี" },
                        {"Recording", "การบันทึก .." },
                        {"SpeakerPlaying", "กำลังเล่น .." },
                        { "MicVolumeDistance", "โปรดรักษาระยะห่างจากไมโครโฟนและฟังการบันทึก" },
                        {"MicVolumeLow", "ปริมาณการบันทึกต่ำโปรดพยายามพูดให้ดัง" },
                        {"MicListen", "ฟังการบันทึกและพูดว่า 'ใช่' ถ้าเสียงไมค์มีอยู่หรือพูดว่า 'ไม่'" },
                        {"MicSpeak2", "การทดสอบ VDA Audio นี่คือการทดสอบเพื่อตรวจสอบอุปกรณ์อินพุตเสียงและให้แน่ใจว่าคุณได้ยินการบันทึก" },
                        { "SpeakerListen", "ฟังเสียงที่เล่น หากคุณได้ยินเสียงพูดว่า 'ใช่' มิฉะนั้นพูดว่า 'ไม่'" },
                        {"Wait", "กำลังเล่น .." },
                        {"ChooseTest", "กรุณาเลือกเสียง {0} ที่มีชื่อ {1} ที่คุณต้องการทดสอบทีละครั้งจะเป็นอย่างไรหากกดปุ่มยกเลิกเพื่อปิดเครื่องมือแอพพลิเคชั่นการทดสอบนี้" },
                        {"NewRun", "วิ่งใหม่"},
                        {"IsDisabled", "< {0} ถูกปิดใช้งาน !!! โปรดเปิดใช้งานอุปกรณ์นี้เพื่อทดสอบ >" },
                        {"IsOnMute", "< {0} ถูกปิดเสียง !!! โปรดเปิดเสียงอุปกรณ์นี้เพื่อทดสอบ >" },
                        {"PleaseWait", "โปรดรอ" },
                        {"MicNoSound", "ตัวอย่างเสียงที่บันทึกไว้ไม่มีการบันทึกเสียงที่ได้ยิน\r\n โปรดลองอีกครั้ง \"ไม่\" หากคุณยังไม่ได้ยินการบันทึก \"ใช่\" หากคุณได้ยินการบันทึกของคุณ"},
                        {"Failed", "ความล้มเหลวของการอนุญาตโปรดตรวจสอบ \"การอนุญาต\" ของอุปกรณ์ การทดสอบล้มเหลว"},
                        {"Passed", "AudioWaveIn Test เสร็จสมบูรณ์"},
                        {"SelectNext", "โปรดเลือกอุปกรณ์ถัดไป"},
                        {"DeviceTested", "ทดสอบอุปกรณ์:"},
                        {"Enabled", "< {0} เปิดใช้งานแล้ว !!! >" },
                        {"MicWorksNotProperly", "อุปกรณ์เสียง (ไมค์) ทำงานไม่ถูกต้อง" },
                        {"Mute", "< {0} ถูกปิดเสียง !! โปรดเปิดเสียงอุปกรณ์นี้เพื่อทดสอบ >"},
                        {"Name", "ชื่อ"},
                        {"Status", "สถานะ"},
                        {"Initializing", "กำลังเริ่มต้น" },
                        {"MicConnect", "โปรดเชื่อมต่อไมโครโฟนเพื่อเริ่มการทดสอบ"},
                        {"MicIssues", "โปรดตรวจสอบปัญหาไมโครโฟนและเริ่มการทดสอบใหม่หลังจากแก้ไขปัญหาแล้ว"},
                        {"MicNoIssues", "ไมโครโฟนเชื่อมต่ออยู่และไม่มีปัญหา"},
                        {"MicNone", "ไม่พบไมโครโฟนที่เชื่อมต่อ"},
                        {"ReadyToTest", "พร้อมทดสอบ"},
                        {"Refreshing", "สดชื่น"},
                        {"SpeakerNone", "ไม่พบลำโพงที่เชื่อมต่ออยู่"},
                        {"SpeakersConnect", "โปรดเชื่อมต่อลำโพงเพื่อเริ่มการทดสอบ"},
                        {"Discovering", "กำลังค้นพบ .." },
                        {"Processing", "กำลังดำเนินการ" },
                        {"Disabled", "พิการ" },
                        {"NotOnMute", "ไม่ปิดเสียง" },
                        {"OnMute", "ปิดเสียง" },
                        {"DeviceNumber", "หมายเลขอุปกรณ์" }
                   }
                },
                {
                   SupportedLanguages["no"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Avbryt" },
                        {"Description", "Du er i ferd med å snakke og høre lyd." },
                        {"Instructions", "Etter å ha klikket 'Ja', snakk til enheten." },
                        {"Open", "Åpen" },
                        {"ToolName", "Lyd inngangs / utgangstest" },
                        {"No", "Nei" },
                        {"Ok", "Ok" },
                        {"Yes", "Ja" },
                        {"TestCancelledByUser", "Lyd input / output test kansellert av brukeren" },
                        {"Run","Kjør" },
                        {"Refresh", "Oppdater"},
                        {"Next", "Neste" },
                        {"MicSelect", "Velg neste enhet." },
                        {"SpeakerSelect", "Velg neste enhet eller hvis du er ferdig, velg neste." },
                        {"MicSpeak", "Snakk inn i enheten nedenfor." },
                        {"MicTest", "Denne testen brukes til å verifisere utdataene til hvert valgte lydinngang." },
                        {"SpeakerTest", "Denne testen brukes til å verifisere utdataene til hver valgte lydutgang." },
                        {"MicGetReadyToSpeak", "Vær klar til å snakke inn i lydenheten" },
                        {"MicWorksProperly", "Lydenheten (mikrofonen) fungerer som den skal" },
                        {"Recording", "Opptak.." },
                        {"SpeakerPlaying", "Spiller.." },
                        { "MicVolumeDistance", "Vennligst hold avstand fra mikrofonen og lytte til opptaket" },
                        {"MicVolumeLow", "Opptaksvolumet er lavt, prøv å snakke høyere" },
                        {"MicListen", "Lytt til opptaket og si 'Yes' hvis mikrofonlyden er til stede, ellers si 'Nei'" },
                        {"MicSpeak2", "VDA lydtest. Dette er en test for å kontrollere en lydinngangsenhet og sikre at du hører opptaket" },
                        { "SpeakerListen", "Lytt til lyden som spilles. Hvis du hører lyden, si 'Ja', ellers si 'Nei'" },
                        {"Wait", "Spiller.." },
                        {"ChooseTest", "Velg lyden {0} med tittelen {1} du vil teste om gangen, ellers trykker du på Avbryt-knappen for å lukke denne testapplikasjonsverktøyet." },
                        {"NewRun", "Ny løp"},
                        {"IsDisabled", "< {0} er deaktivert !!! Vennligst aktiver denne enheten for å teste >" },
                        {"IsOnMute", "< {0} er på Mute !!! Vennligst slå på denne enheten for å teste >" },
                        {"PleaseWait", "Vennligst vent" },
                        {"MicNoSound", "Lydeksemplet som ble tatt opp spilte ikke inn noen hørbar lyd.\r\n Vennligst prøv igjen.\r\n \"Nei\" hvis du fortsatt ikke hører opptaket.\r\n \"Ja\" hvis du hører opptaket ditt."},
                        {"Failed", "Tillatelsessvikt, vennligst sjekk enhetens \"tillatelse\".\r\n Test mislyktes."},
                        {"Passed", "AudioWaveIn-testen gjennomført."},
                        {"SelectNext", "Vennligst velg neste enhet."},
                        {"DeviceTested", "Enhet testet:"},
                        {"Enabled", "<{0} er aktivert !!!>" },
                        {"MicWorksNotProperly", "Lydenheten (mikrofonen) fungerer ikke" },
                        {"Mute", "< {0} er på Mute !! Slå på denne enheten for å teste >"},
                        {"Name", "Navn"},
                        {"Status", "Status"},
                        {"Initializing", "Initialiserer" },
                        {"MicConnect", "Vennligst koble mikrofonen for å starte testen"},
                        {"MicIssues", "Vennligst sjekk mikrofonproblemene og start testen på nytt etter at et problem er løst."},
                        {"MicNoIssues", "Mikrofon (er) er tilkoblet og har ingen problemer"},
                        {"MicNone", "Ingen tilkoblede mikrofon (er) har blitt oppdaget"},
                        {"ReadyToTest", "Klar til å teste"},
                        {"Refreshing", "Forfriskende"},
                        {"SpeakerNone", "Ingen tilkoblet høyttaler (e) har blitt oppdaget"},
                        {"SpeakersConnect", "Vennligst koble høyttaler (e) for å starte testen"},
                        {"Discovering", "Oppdage.." },
                        {"Processing", "Behandling" },
                        {"Disabled", "Funksjonshemmet" },
                        {"NotOnMute", "Ikke på Mute" },
                        {"OnMute", "På Mute" },
                        {"DeviceNumber", "Enhet #" }
                   }
                },
                {
                   SupportedLanguages["sv"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Annullera" },
                        {"Description", "Du är på väg att prata och lyssna på ljud." },
                        {"Instructions", "Efter att ha klickat på 'Ja', prata till enheten." },
                        {"Open", "öppna" },
                        {"ToolName", "Ljudingångs- / utgångstest" },
                        {"No", "Nej" },
                        {"Ok", "Ok" },
                        {"Yes", "Ja" },
                        {"TestCancelledByUser", "Ljud inmatning / utgångstest avbruten av användaren" },
                        {"Run","springa" },
                        {"Refresh", "Uppdatera"},
                        {"Next", "Nästa" },
                        {"MicSelect", "Välj nästa enhet." },
                        {"SpeakerSelect", "Välj nästa enhet eller om du är klar, välj nästa." },
                        {"MicSpeak", "Tala in i listen nedan." },
                        {"MicTest", "Detta test används för att verifiera utdata för varje vald ljudingång." },
                        {"SpeakerTest", "Detta test används för att verifiera utdata från varje vald ljudutgång." },
                        {"MicGetReadyToSpeak", "Var redo att prata in i ljudenheten" },
                        {"MicWorksProperly", "Ljudenheten (mikrofonen) fungerar korrekt" },
                        {"Recording", "Inspelning.." },
                        {"SpeakerPlaying", "Spelar.." },
                        { "MicVolumeDistance", "Håll avståndet från mikrofonen och lyssna på inspelningen" },
                        {"MicVolumeLow", "Inspelningsvolymen är låg, försök att tala högre" },
                        {"MicListen", "Lyssna till inspelningen och säg 'Ja' om mic ljud är närvarande, annars säg 'Nej'" },
                        {"MicSpeak2", "VDA-ljudtest. Detta är ett test för att verifiera en ljudingångsenhet och se till att du hör inspelningen" },
                        { "SpeakerListen", "Lyssna på ljudet som spelas upp. Om du hör ljudet, säg `` Ja '' annars säg `` Nej '' "},
                        {"Wait", "Spelar.." },
                        {"ChooseTest", "Välj ljudet {0} med titeln {1} som du vill testa åt gången, annars trycker du på Avbryt-knappen för att stänga detta testappverktyg." },
                        {"NewRun", "Nytt lopp"},
                        {"IsDisabled", "< {0} är inaktiverad !!! Aktivera den här enheten för att testa >" },
                        {"IsOnMute", "< {0} är Dämpad !!! Stäng av den här enheten för att testa >" },
                        {"PleaseWait", "Vänligen vänta" },
                        {"MicNoSound", "Ljudprovet som fångades upp spelade inte in något hörbart ljud.\r\n Försök igen.\r\n \"Nej\" om du fortfarande inte hör inspelningen.\r\n \"Ja\" om du hör din inspelning."},
                        {"Failed", "Behörighetsfel, kontrollera enhetens \"tillstånd\".\r\n Testet misslyckades."},
                        {"Passed", "AudioWaveIn-testet slutfördes."},
                        {"SelectNext", "Välj nästa enhet."},
                        {"DeviceTested", "Enheten testas:"},
                        {"Enabled", "<{0} är aktiverad !!!>" },
                        {"MicWorksNotProperly", "Ljudenheten (mikrofonen) fungerar inte" },
                        {"Mute", "<{0} är Dämpad !! Stäng av den här enheten för att testa >"},
                        {"Name", "Namn"},
                        {"Status", "Status"},
                        {"Initializing", "Initierar" },
                        {"MicConnect", "Anslut mikrofonen för att starta testet"},
                        {"MicIssues", "Kontrollera mikrofonproblem och starta om testet efter att ett problem har åtgärdats."},
                        {"MicNoIssues", "Mikrofon (er) är ansluten och har inga problem"},
                        {"MicNone", "Ingen ansluten mikrofon (er) har upptäckts"},
                        {"ReadyToTest", "Redo att testa"},
                        {"Refreshing", "Uppfriskande"},
                        {"SpeakerNone", "Ingen ansluten högtalare (er) har upptäckts"},
                        {"SpeakersConnect", "Anslut högtalare för att starta testet"},
                        {"Discovering", "Upptäcka.." },
                        {"Processing", "Behandling" },
                        {"Disabled", "Inaktiverad" },
                        {"NotOnMute", "Inte på Dämpa" },
                        {"OnMute", "På Dämpa" },
                        {"DeviceNumber", "Enhet #" }
                   }
                },
                {
                   SupportedLanguages["hu"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Lemondás" },
                        {"Description", "Hamarosan beszélni és hallgatni fogsz hangot." },
                        {"Instructions", "Az 'Igen' megnyomása után beszéljen az eszközzel." },
                        {"Open", "nyitott" },
                        {"ToolName", "Hangbemeneti / kimeneti teszt" },
                        {"No", "Nem" },
                        {"Ok", "Ok" },
                        {"Yes", "Igen" },
                        {"TestCancelledByUser", "Hangbemeneti / kimeneti teszt a felhasználó által megszakítva" },
                        {"Run","fut" },
                        {"Refresh", "Frissítés"},
                        {"Next", "Következő" },
                        {"MicSelect", "Válassza feljebb a következő eszközt." },
                        {"SpeakerSelect", "Kérjük, válassza ki a következő eszközt, vagy ha kész, válassza a Következő lehetőséget." },
                        {"MicSpeak", "Kérjük, beszéljen az alább felsorolt eszközbe." },
                        {"MicTest", "Ez a teszt a kiválasztott audio bemenetek kimenetének ellenőrzésére szolgál." },
                        {"SpeakerTest", "Ez a teszt a kiválasztott hangkimenetek kimenetének ellenőrzésére szolgál." },
                        {"MicGetReadyToSpeak", "Készüljön fel arra, hogy beszéljen a hangeszközbe" },
                        {"MicWorksProperly", "A hangeszköz (mikrofon) megfelelően működik" },
                        {"Recording", "Felvétel .." },
                        {"SpeakerPlaying", "Játszik .." },
                        { "MicVolumeDistance", "Kérjük, tartson egy bizonyos távolságot a mikrofontól, és hallgassa meg a felvételt" },
                        {"MicVolumeLow", "A felvétel hangereje alacsony, próbáljon meg hangosabban beszélni" },
                        {"MicListen", "Hallgassa meg a felvételt, és ha a mikrofon hangja jelen van, mondja, hogy„ Igen ”, ellenkező esetben mondja„ Nem ”" },
                        {"MicSpeak2", "VDA hangteszt. Ez egy teszt az audio bemeneti eszköz ellenőrzésére és annak ellenőrzésére, hogy hallja a felvételt" },
                        { "SpeakerListen", "Figyelje az éppen lejátszódó hangot. Ha audiót hall, akkor mondjon Igent, egyébként mondjon Nem." },
                        {"Wait", "Játszik .." },
                        {"ChooseTest", "Kérem, válasszon egy audio {0}-t {1} címmel, amelyet egyszerre szeretne tesztelni, ellenkező esetben nyomja meg a Mégse gombot a tesztalkalmazási eszköz bezárásához." },
                        {"NewRun", "Új Futás"},
                        {"IsDisabled", "< {0} le van tiltva !!! Engedélyezze ezt a tesztelési eszközt >" },
                        {"IsOnMute", "< {0} Némítva van Kérjük, kapcsolja vissza ezt az eszközt a teszteléshez >" },
                        {"PleaseWait", "Kérem várjon" },
                        {"MicNoSound", "a rögzített hangminta nem rögzített hallható hangot.Kérjük, próbálja újra \"Nem\" ha még mindig nem hallja a felvételt \"Igen\" ha hallja a felvételt."},
                        {"Failed", "Engedélyezési hiba, kérjük, ellenőrizze az eszköz „Engedélyét”.\r\n Teszt sikertelen."},
                        {"Passed", "Az AudioWaveIn teszt sikeresen befejeződött."},
                        {"SelectNext", "Kérjük, válassza a Következő eszköz lehetőséget."},
                        {"DeviceTested", "Tesztelt eszköz:"},
                        {"Enabled", "< {0} engedélyezve van !!! >" },
                        {"MicWorksNotProperly", "A hangeszköz (mikrofon) nem működik" },
                        {"Mute", "< {0} Némítva van Kérjük, kapcsolja vissza ezt az eszközt a teszteléshez >"},
                        {"Name", "Név"},
                        {"Status", "Állapot"},
                        {"Initializing", "Inicializálás" },
                        {"MicConnect", "Kérjük, csatlakoztassa a mikrofont a teszt elindításához"},
                        {"MicIssues", "Ellenőrizze a mikrofon problémáit, és indítsa újra a tesztet, miután a probléma megoldódott."},
                        {"MicNoIssues", "A mikrofon (ok) csatlakozik, és nincs probléma"},
                        {"MicNone", "Nincs csatlakoztatva mikrofon (ok) csatlakoztatva"},
                        {"ReadyToTest", "Készen áll a tesztelésre"},
                        {"Refreshing", "Üdítő"},
                        {"SpeakerNone", "Nincs csatlakoztatva hangszóró (ok) észlelése"},
                        {"SpeakersConnect", "Kérjük, csatlakoztasson hangszórót a teszt elindításához"},
                        {"Discovering", "Felfedezni.." },
                        {"Processing", "Feldolgozás" },
                        {"Disabled", "Kikapcsolva" },
                        {"NotOnMute", "Nem némítva" },
                        {"OnMute", "Némítva" },
                        {"DeviceNumber", "Készülék #" }
                   }
                },
                {
                   SupportedLanguages["fi"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Peruuttaa" },
                        {"Description", "Olet aikeessa puhua ja kuunnella ääntä." },
                        {"Instructions", "Kun olet napsauttanut Kyllä, puhu laitteelle." },
                        {"Open", "Ajaa" },
                        {"ToolName", "Äänen sisään- / ulostulotesti" },
                        {"No", "Ei" },
                        {"Ok", "Okei" },
                        {"Yes", "Joo" },
                        {"TestCancelledByUser", "Käyttäjä keskeytti äänen sisääntulon / ulostulotestin" },
                        {"Run","Juokse" },
                        {"Refresh", "Virkistää"},
                        {"Next", "Seuraava" },
                        {"MicSelect", "Valitse seuraava laite." },
                        {"SpeakerSelect", "Valitse seuraava laite tai jos olet valmis, valitse seuraava kohta." },
                        {"MicSpeak", "Puhu alla olevaan luetteloon." },
                        {"MicTest", "Tätä testiä käytetään jokaisen valitun äänen sisäänmenon lähdön vahvistamiseen." },
                        {"SpeakerTest", "Tätä testiä käytetään jokaisen valitun äänilähdön lähdön vahvistamiseen." },
                        {"MicGetReadyToSpeak", "Ole valmis puhumaan äänilaitteeseen" },
                        {"MicWorksProperly", "Ääni laite (mikrofoni) toimii kunnolla" },
                        {"Recording", "Tallennus.." },
                        {"SpeakerPlaying", "Pelaaminen.." },
                        { "MicVolumeDistance", "Pidä etäisyys mikrofonista ja kuuntele tallennusta" },
                        {"MicVolumeLow", "Tallennuksen äänenvoimakkuus on alhainen, yritä puhua kovemmalla äänellä" },
                        {"MicListen", "Kuuntele äänitys ja sano 'Kyllä', jos mikrofonin ääni on läsnä, muuten sano 'Ei'" },
                        {"MicSpeak2", "VDA-äänen testi. Tämä on testi, jolla varmistetaan ääni-sisääntulolaitteesta ja varmistetaan, että voit kuulla äänityksen" },
                        { "SpeakerListen", "Kuuntele toistettavaa ääntä. Jos kuulet ääntä, puhu 'Kyllä', muuten sano 'Ei'." },
                        {"Wait", "Pelaaminen.." },
                        {"ChooseTest", "Valitse kerralla testattava ääni {0}, jonka otsikko on {1}, muuten paina Peruuta-painiketta sulkeaksesi tämän testityökalun." },
                        {"NewRun", "Uusi Juosta"},
                        {"IsDisabled", "< {0} on poistettu käytöstä !!! Ota tämä laite testattavaksi >" },
                        {"IsOnMute", "< {0} on mykistetty !!! Poista tämän laitteen mykistys testataksesi >" },
                        {"PleaseWait", "Odota hetki" },
                        {"MicNoSound", "Äänen otoksessa ei tallennettu kuuluvaa ääntä.\r\n Yritä uudelleen.\r\n \"Ei\", jos et vieläkään kuule tallenteen tekoa.\r\n \"Kyllä\" jos kuulet tallenteesi."},
                        {"Failed", "Lupa epäonnistui, tarkista laitteen \"Lupa\".\r\n Testaus epäonnistui."},
                        {"Passed", "AudioWaveIn-testi suoritettu."},
                        {"SelectNext", "Valitse seuraava laite."},
                        {"DeviceTested", "Testattu laite:"},
                        {"Enabled", "<{0} on käytössä !!!>" },
                        {"MicWorksNotProperly", "Ääni laite (mikrofoni) ei toimi" },
                        {"Mute", "< {0} on mykistetty !! Poista tämän laitteen mykistys testataksesi >"},
                        {"Name", "Nimi"},
                        {"Status", "Status"},
                        {"Initializing", "Alustetaan" },
                        {"MicConnect", "Liitä mikrofoni aloittaaksesi testin"},
                        {"MicIssues", "Tarkista mikrofonin ongelmat ja käynnistä testi uudelleen, kun ongelma on korjattu."},
                        {"MicNoIssues", "Mikrofoni (it) on kytketty, eikä siinä ole ongelmia"},
                        {"MicNone", "Kytkettyä mikrofonia (t) ei ole havaittu"},
                        {"ReadyToTest", "Valmis testaamaan"},
                        {"Refreshing", "Virkistävä"},
                        {"SpeakerNone", "Yhtään kaiutinta (ita) ei havaittu"},
                        {"SpeakersConnect", "Liitä kaiutin (et) aloittaaksesi testin"},
                        {"Discovering", "Löytö.." },
                        {"Processing", "Käsittely" },
                        {"Disabled", "Vammainen" },
                        {"NotOnMute", "Ei mykistetty" },
                        {"OnMute", "Mykistys" },
                        {"DeviceNumber", "Laite nro" }
                   }
                },
                {
                   SupportedLanguages["da"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Annuller" },
                        {"Description", "Du er ved at tale og lytte til lyd." },
                        {"Instructions", "Efter klik på 'Ja' skal du tale til enheden." },
                        {"Open", "Åbn" },
                        {"ToolName", "Lydinput- / outputtest" },
                        {"No", "Ingen" },
                        {"Ok", "Okay" },
                        {"Yes", "Ja" },
                        {"TestCancelledByUser", "Lydindgangs- / outputtest annulleret af brugeren" },
                        {"Run","Løb" },
                        {"Refresh", "Genopfriske"},
                        {"Next", "Næste" },
                        {"MicSelect", "Vælg næste enhed." },
                        {"SpeakerSelect", "Vælg den næste enhed eller hvis du er færdig, skal du vælge Næste." },
                        {"MicSpeak", "Tal ind i enheden vist nedenfor." },
                        {"MicTest", "Denne test bruges til at bekræfte output fra hver valgt lydinput." },
                        {"SpeakerTest", "Denne test bruges til at bekræfte output fra hver valgt lydkilde." },
                        {"MicGetReadyToSpeak", "Vær klar til at tale ind i lydenheden" },
                        {"MicWorksProperly", "Lydenheden (mikrofon) fungerer korrekt" },
                        {"Recording", "Optagelse.." },
                        {"SpeakerPlaying", "Spille.." },
                        { "MicVolumeDistance", "Hold en afstand fra mikrofonen, og lyt til optagelsen" },
                        {"MicVolumeLow", "Optageniveauet er lavt, prøv at tale højere" },
                        {"MicListen", "Lyt til optagelsen og sig 'Ja', hvis mikrofonlyden er til stede, ellers sig 'Nej'" },
                        {"MicSpeak2", "VDA-lydtest. Dette er en test for at verificere en lydindgangsenhed og sikre, at du hører optagelsen" },
                        { "SpeakerListen", "Lyt til den lyd, der afspilles. Hvis du hører lyden, skal du sige &quot;Ja&quot; ellers sige &quot;Nej&quot; ." },
                        {"Wait", "Spille.." },
                        {"ChooseTest", "Vælg den lyd {0}, hvis titel {1} du vil teste ad gangen, ellers skal du trykke på knappen Annuller for at lukke dette testprogramværktøj." },
                        {"NewRun", "Nyt Run"},
                        {"IsDisabled", "<{0} er deaktiveret !!! Aktiver denne enhed for at teste >" },
                        {"IsOnMute", "< {0} er på Mute !!! Slå venligst lyden for at teste denne enhed >" },
                        {"PleaseWait", "Vent venligst" },
                        {"MicNoSound", "Den optagne lydprøve optog ikke nogen hørelyd.\r\n Prøv igen.\r\n \"Nej\" hvis du stadig ikke hører optagelsen.\r\n \"Ja\" hvis du hører din optagelse."},
                        {"Failed", "Tilladelsesfejl, kontroller enhedens \"Tilladelse\".\r\n Test mislykket."},
                        {"Passed", "AudioWaveIn-test gennemført."},
                        {"SelectNext", "Vælg den næste enhed."},
                        {"DeviceTested", "Testet enhed:"},
                        {"Enabled", "<{0} er tændt !!!>" },
                        {"MicWorksNotProperly", "Lydenheden (mikrofon) virker ikke" },
                        {"Mute", "<{0} er på Mute !! Slå venligst lyden for at teste denne enhed >"},
                        {"Name", "Navn"},
                        {"Status", "Status"},
                        {"Initializing", "Initialiserer" },
                        {"MicConnect", "Tilslut mikrofonen for at starte testen"},
                        {"MicIssues", "Kontroller mikrofonproblemerne, og genstart testen, når et problem er løst."},
                        {"MicNoIssues", "Mikrofoner er tilsluttet og har ingen problemer"},
                        {"MicNone", "Ingen tilsluttede mikrofoner er registreret"},
                        {"ReadyToTest", "Klar til test"},
                        {"Refreshing", "Forfriskende"},
                        {"SpeakerNone", "Ingen tilsluttet højttaler blev opdaget"},
                        {"SpeakersConnect", "Tilslut højttaler (e) for at starte testen"},
                        {"Discovering", "Opdage.." },
                        {"Processing", "Forarbejdning" },
                        {"Disabled", "Deaktiveret" },
                        {"NotOnMute", "Ikke på Mute" },
                        {"OnMute", "On Mute" },
                        {"DeviceNumber", "Enhed nr." }
                   }
                },
                {
                   SupportedLanguages["nl"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Annuleren" },
                        {"Description", "Je staat op het punt om te praten en naar audio te luisteren." },
                        {"Instructions", "Nadat u op 'Ja' hebt geklikt, spreekt u tegen het apparaat." },
                        {"Open", "Open" },
                        {"ToolName", "Audio-ingang / uitvoer test" },
                        {"No", "Nee" },
                        {"Ok", "Oké" },
                        {"Yes", "Ja" },
                        {"TestCancelledByUser", "Audio-ingang / uitvoertest geannuleerd door gebruiker" },
                        {"Run","Rennen" },
                        {"Refresh", "Vernieuwen"},
                        {"Next", "Volgende" },
                        {"MicSelect", "Selecteer het volgende apparaat." },
                        {"SpeakerSelect", "Selecteer het volgende apparaat of selecteer Volgende als u klaar bent." },
                        {"MicSpeak", "Spreek in het onderstaande apparaat." },
                        {"MicTest", "Deze test wordt gebruikt om de uitvoer van elke geselecteerde audio-invoer te controleren." },
                        {"SpeakerTest", "Deze test wordt gebruikt om de uitvoer van elke geselecteerde audio-uitvoer te controleren." },
                        {"MicGetReadyToSpeak", "Maak je klaar om in het audioapparaat te spreken" },
                        {"MicWorksProperly", "Audioapparaat (microfoon) werkt goed" },
                        {"Recording", "Opname.." },
                        {"SpeakerPlaying", "Spelen.." },
                        { "MicVolumeDistance", "Houd afstand van de microfoon en luister naar de opname" },
                        {"MicVolumeLow", "Het volume van de opname is laag, probeer harder te spreken" },
                        {"MicListen", "Luister naar de opname en zeg 'Ja' als het microfoongeluid aanwezig is, anders zeg 'Nee'" },
                        {"MicSpeak2", "VDA audiotest. Dit is een test om een audio-ingangsapparaat te verifiëren en ervoor te zorgen dat u de opname hoort" },
                        { "SpeakerListen", "Luister naar de audio die wordt afgespeeld. Als u audio hoort, zegt u `` Ja '', anders zegt u `` Nee '' ." },
                        {"Wait", "Spelen.." },
                        {"ChooseTest", "Kies de audio {0} met de titel {1} die u tegelijk wilt testen, anders drukt u op de knop Annuleren om deze testtool te sluiten." },
                        {"NewRun", "Nieuwe run"},
                        {"IsDisabled", "< {0} is uitgeschakeld !!! Schakel dit apparaat in om te testen >" },
                        {"IsOnMute", "< {0} is op Mute !!! Schakel deze apparaat uit om te testen >" },
                        {"PleaseWait", "Een ogenblik ..." },
                        {"MicNoSound", "Het opgenomen audiosample heeft geen hoorbaar geluid opgenomen.\r\n Probeer het opnieuw.\r\n \"Nee\" als je de opname nog steeds niet hoort.\r\n \"Ja\" als je je opname hoort."},
                        {"Failed", "Machtigingsfout, controleer de \"Toestemming\" van het apparaat.\r\n Test mislukt."},
                        {"Passed", "AudioWaveIn-test met succes voltooid."},
                        {"SelectNext", "Selecteer het volgende apparaat."},
                        {"DeviceTested", "Apparaat getest:"},
                        {"Enabled", "<{0} is ingeschakeld !!!>" },
                        {"MicWorksNotProperly", "Audioapparaat (microfoon) werkt niet" },
                        {"Mute", "< {0} is op Mute !! Schakel dit apparaat in om te testen >"},
                        {"Name", "Naam"},
                        {"Status", "Toestand"},
                        {"Initializing", "Initialiseren" },
                        {"MicConnect", "Sluit de microfoon aan om de test te starten"},
                        {"MicIssues", "Controleer de microfoonproblemen en start de test opnieuw na het oplossen van een probleem."},
                        {"MicNoIssues", "Microfoon (en) zijn aangesloten en hebben geen problemen"},
                        {"MicNone", "Geen aangesloten microfoon (en) zijn gedetecteerd"},
                        {"ReadyToTest", "Klaar om te testen"},
                        {"Refreshing", "Verfrissend"},
                        {"SpeakerNone", "Er is geen aangesloten luidspreker gedetecteerd"},
                        {"SpeakersConnect", "Sluit luidsprekers aan om de test te starten"},
                        {"Discovering", "Ontdekken.." },
                        {"Processing", "Verwerking" },
                        {"Disabled", "Gehandicapt" },
                        {"NotOnMute", "Niet op Mute" },
                        {"OnMute", "Gedempt" },
                        {"DeviceNumber", "Nummer Apparaat #" }
                   }
                },
                {
                   SupportedLanguages["pl"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Anulować" },
                        {"Description", "Zamierzasz mówić i słuchać dźwięku." },
                        {"Instructions", "Po kliknięciu „Tak” mów do urządzenia." },
                        {"Open", "Otwarty" },
                        {"ToolName", "Test wejścia / wyjścia audio" },
                        {"No", "Nie" },
                        {"Ok", "Dobrze" },
                        {"Yes", "Tak" },
                        {"TestCancelledByUser", "Test wejścia / wyjścia audio anulowany przez użytkownika" },
                        {"Run","Biegać" },
                        {"Refresh", "Odświeżać"},
                        {"Next", "Następny" },
                        {"MicSelect", "Wybierz następne urządzenie." },
                        {"SpeakerSelect", "Wybierz następne urządzenie lub jeśli zakończysz, wybierz Dalej." },
                        {"MicSpeak", "Proszę mówić do urządzenia wymienionego poniżej." },
                        {"MicTest", "Ten test służy do weryfikacji wyniku każdego wyjścia audio." },
                        {"SpeakerTest", "Ten test służy do weryfikowania wyjścia każdego wybranego wyjścia audio." },
                        {"MicGetReadyToSpeak", "Przygotuj się do rozmowy przez urządzenie audio" },
                        {"MicWorksProperly", "Urządzenie audio (mikrofon) działa prawidłowo" },
                        {"Recording", "Nagrywanie.." },
                        {"SpeakerPlaying", "Bawić się.." },
                        { "MicVolumeDistance", "Proszę zachować odległość od mikrofonu i posłuchać nagrania" },
                        {"MicVolumeLow", "Głośność nagrania jest niska, spróbuj mówić głośniej" },
                        {"MicListen", "Słuchaj nagrania i powiedz „Tak”, jeśli słyszysz mikrofon, w przeciwnym razie powiedz „Nie”" },
                        {"MicSpeak2", "Test audio VDA. Jest to test umożliwiający sprawdzenie urządzenia wejścia audio i upewnienie się, że słyszysz nagranie" },
                        { "SpeakerListen", "Posłuchaj odtwarzanego dźwięku. Jeśli słyszysz dźwięk, powiedz „Tak”, w przeciwnym razie powiedz „Nie”." },
                        {"Wait", "Bawić się.." },
                        {"ChooseTest", "Proszę wybrać audio {0} o tytule {1}, który chcesz przetestować naraz, w przeciwnym razie naciśnij przycisk Anuluj, aby zamknąć to narzędzie testowe." },
                        {"NewRun", "Nowy bieg"},
                        {"IsDisabled", "<{0} jest niedostępny! Aby przetestować, włącz to urządzenie >" },
                        {"IsOnMute", "<{0} jest wyciszony !!! Musisz wyciszyć to urządzenie, aby je przetestować >" },
                        {"PleaseWait", "Proszę czekać" },
                        {"MicNoSound", "Przechwycona próbka audio nie zawierała słyszalnego dźwięku.\r\n Spróbuj ponownie.\r\n „Nie”, jeśli nadal nie słyszysz nagrania.\r\n „Tak” if you hear your recording."},
                        {"Failed", "Błąd uprawnień, sprawdź \"Uprawnienie\" urządzenia.\r\n Test nie powiódł się."},
                        {"Passed", "AudioWaveIn Test zakończony pomyślnie."},
                        {"SelectNext", "Proszę wybrać następne urządzenie."},
                        {"DeviceTested", "Testowane urządzenie:"},
                        {"Enabled", "<{0} włączono !!!>" },
                        {"MicWorksNotProperly", "Urządzenie audio (mikrofon) nie działa" },
                        {"Mute", "<{0} jest wyciszony !! Musisz wyciszyć to urządzenie, aby je przetestować >"    },
                        {"Name", "Nazwa"},
                        {"Status", "Status"},
                        {"Initializing", "Inicjowanie" },
                        {"MicConnect", "Podłącz mikrofon, aby rozpocząć test"},
                        {"MicIssues", "Sprawdź problemy z mikrofonem i uruchom ponownie test po usunięciu problemu."},
                        {"MicNoIssues", "Podłączono mikrofon (y) i nie ma problemów"},
                        {"MicNone", "Nie wykryto żadnych podłączonych mikrofonów"},
                        {"ReadyToTest", "Gotowy do testu"},
                        {"Refreshing", "Odświeżający"},
                        {"SpeakerNone", "Nie wykryto podłączonych głośników"},
                        {"SpeakersConnect", "Podłącz głośnik (i), aby rozpocząć test"},
                        {"Discovering", "Odkrywanie.." },
                        {"Processing", "Przetwarzanie" },
                        {"Disabled", "Wyłączony" },
                        {"NotOnMute", "Nie wyciszony" },
                        {"OnMute", "Wyciszony" },
                        {"DeviceNumber", "Urządzenie nr" }
                   }
                },
                {
                   SupportedLanguages["tr"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "İptal etmek" },
                        {"Description", "Sesi konuşup dinleyeceksin." },
                        {"Instructions", "Yes üzerine tıkladıktan sonra cihaza konuşun." },
                        {"Open", "Açık" },
                        {"ToolName", "Ses Giriş / Çıkış Testi" },
                        {"No", "Numara" },
                        {"Ok", "Tamam" },
                        {"Yes", "Evet" },
                        {"TestCancelledByUser", "Ses Giriş / Çıkış Testi Kullanıcı Tarafından İptal Edildi" },
                        {"Run","Çalıştır" },
                        {"Refresh", "Yenile"},
                        {"Next", "Sonraki" },
                        {"MicSelect", "Lütfen sonraki cihazı seçin." },
                        {"SpeakerSelect", "Lütfen sonraki cihazı seçin veya işiniz bitince Sonraki'yi seçin." },
                        {"MicSpeak", "Lütfen aşağıdaki cihaza konuşun." },
                        {"MicTest", "Bu test seçilen her ses girişinin çıkışını doğrulamak için kullanılır." },
                        {"SpeakerTest", "Bu test, seçilen her ses çıkışının çıkışını doğrulamak için kullanılır." },
                        {"MicGetReadyToSpeak", "Ses cihazına konuşmaya hazırlanın" },
                        {"MicWorksProperly", "Ses cihazı (Mikrofon) düzgün çalışıyor" },
                        {"Recording", "Kayıt. ." },
                        {"SpeakerPlaying", "Oynamak.." },
                        { "MicVolumeDistance", "Lütfen mikrofondan bir mesafe tutun ve kaydı dinleyin" },
                        {"MicVolumeLow", "Kayıt sesi düşük, lütfen daha yüksek sesle konuşmaya çalışın" },
                        {"MicListen", "Kaydı dinleyin ve mikrofon sesi varsa 'Evet' deyin, diğer türlü 'Hayır' deyin" },
                        {"MicSpeak2", "VDA Ses Testi. Bu, bir ses giriş cihazını doğrulamak ve kaydı duyduğunuzdan emin olmak için yapılan bir testtir" },
                        { "SpeakerListen", "Oynatılan sesi dinleyin. Ses duyarsanız, `` Evet '' deyin, aksi takdirde `` Hayır 'diyin." },
                        {"Wait", "Oynamak.." },
                        {"ChooseTest", "Lütfen tek seferde test etmek istediğiniz {1} başlığındaki {0} sesini seçin, aksi halde bu test araç uygulamasını kapatmak için Cancel düğmesine basın." },
                        {"NewRun", "Yeni Koşu"},
                        {"IsDisabled", "< {0} devre dışı bırakıldı !!! Test etmek için lütfen bu cihazı etkinleştirin >" },
                        {"IsOnMute", "< {0} Sessiz !!! Lütfen test etmek için bu cihazın sesini açın >" },
                        {"PleaseWait", "Lütfen bekleyin" },
                        {"MicNoSound", "Yakalanan ses numunesi duyulabilir ses çıkarmamıştır.\r\n Lütfen tekrar deneyin.\r\n \"Hayır\" hala kaydı duymuyorsanız.\r\n Kaydınızı duyarsanız \"Evet\"."},
                        {"Failed", "İzin Hatası, lütfen cihazın \"İzin\" bölümünü kontrol edin.\r\n Test Başarısız oldu."},
                        {"Passed", "AudioWaveIn Testi Başarıyla Tamamlandı."},
                        {"SelectNext", "Lütfen Sonraki Cihazı Seçin."},
                        {"DeviceTested", "Cihaz Test Edildi:"},
                        {"Enabled", "< {0} etkinleştirildi !!! >" },
                        {"MicWorksNotProperly", "Ses cihazı (Mikrofon) çalışmıyor" },
                        {"Mute", "< {0} Sessiz! Lütfen test etmek için bu cihazın sesini açın >"},
                        {"Name", "İsim"},
                        {"Status", "Durum"},
                        {"Initializing", "Başlatılıyor" },
                        {"MicConnect", "Testi başlatmak için lütfen mikrofonu bağlayın"},
                        {"MicIssues", "Lütfen mikrofon sorunlarını kontrol edin ve sorun giderildikten sonra testi yeniden başlatın."},
                        {"MicNoIssues", "Mikrofon (ler) bağlı ve herhangi bir sorunu yok"},
                        {"MicNone", "Hiçbir bağlı mikrofon (ler) tespit edilmedi"},
                        {"ReadyToTest", "Teste Hazır"},
                        {"Refreshing", "Ferahlatıcı"},
                        {"SpeakerNone", "Takılı Hiçbir hoparlörler tespit edilmedi"},
                        {"SpeakersConnect", "Testi başlatmak için lütfen hoparlörleri bağlayın"},
                        {"Discovering", "Keşfetmek.." },
                        {"Processing", "İşleme" },
                        {"Disabled", "Engelli" },
                        {"NotOnMute", "Sessiz değil" },
                        {"OnMute", "Sessiz" },
                        {"DeviceNumber", "Aygıt No" }
                   }
                },
                {
                   SupportedLanguages["ro"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Anulare" },
                        {"Description", "Vei vorbi și asculta audio." },
                        {"Instructions", "După ce faceți clic pe „Da”, vorbiți cu dispozitivul." },
                        {"Open", "Deschis" },
                        {"ToolName", "Testarea de intrare / ieșire audio" },
                        {"No", "Nu" },
                        {"Ok", "Bine" },
                        {"Yes", "da" },
                        {"TestCancelledByUser", "Testul de intrare / ieșire audio a fost anulat de utilizator" },
                        {"Run","Alerga" },
                        {"Refresh", "Improspateaza-te"},
                        {"Next", "Următor" },
                        {"MicSelect", "Vă rugăm să selectați următorul dispozitiv." },
                        {"SpeakerSelect", "Vă rugăm să selectați următorul dispozitiv sau dacă ați terminat, selectați Următor." },
                        {"MicSpeak", "Vă rugăm să vorbiți pe dispozitivul listat mai jos." },
                        {"MicTest", "Acest test este folosit pentru a verifica ieșirea fiecărei intrări audio selectate." },
                        {"SpeakerTest", "Acest test este folosit pentru a verifica ieșirea fiecărei ieșiri audio selectate." },
                        {"MicGetReadyToSpeak", "Pregătiți-vă să vorbiți în dispozitivul audio" },
                        {"MicWorksProperly", "Dispozitivul audio (microfonul) funcționează corespunzător" },
                        {"Recording", "Înregistrare.." },
                        {"SpeakerPlaying", "Se joacă.." },
                        { "MicVolumeDistance", "Vă rugăm să păstrați o distanță de microfon și să asculte înregistrarea" },
                        {"MicVolumeLow", "Volumul înregistrării este scăzut, vă rugăm să încercați să vorbiți mai tare" },
                        {"MicListen", "Ascultați înregistrarea și spuneți „Da”, dacă prezentăm sunetul microfonului, altfel spuneți „Nu”" },
                        {"MicSpeak2", "Testul audio VDA. Acesta este un test pentru a verifica un dispozitiv de intrare audio și a vă asigura că auziți înregistrarea" },
                        { "SpeakerListen", "Ascultați audio-ul care este redat. Dacă aud audio, spuneți „Da”, altfel spuneți „Nu”." },
                        {"Wait", "Se joacă.." },
                        {"ChooseTest", "Vă rugăm să alegeți audio-ul {0} cu titlul {1} pe care doriți să îl testați o dată, altfel apăsați butonul Anulați pentru a închide acest instrument de testare." },
                        {"NewRun", "Rulează nou"},
                        {"IsDisabled", "< {0} este dezactivat !!! Vă rugăm să activați acest dispozitiv pentru a testa >" },
                        {"IsOnMute", "< {0} este silențios !!! Vă rugăm să dezactivați acest dispozitiv pentru a testa >" },
                        {"PleaseWait", "Vă rugăm să așteptați" },
                        {"MicNoSound", "Mostra audio capturată nu a înregistrat nici un sunet audibil.\r\n Vă rugăm să încercați din nou.\r\n „Nu” dacă încă nu auziți înregistrarea.\r\n „Da” dacă auziți înregistrarea dvs.."},
                        {"Failed", "Permiteți, vă rugăm să verificați „Permisiunea” dispozitivului.\r\n Testul este eșuat."},
                        {"Passed", "Testul AudioWaveIn finalizat cu succes."},
                        {"SelectNext", "Vă rugăm să selectați următorul dispozitiv."},
                        {"DeviceTested", "Dispozitiv testat:"},
                        {"Enabled", "< {0} a fost activat !!! >" },
                        {"MicWorksNotProperly", "Dispozitivul audio (microfonul) nu funcționează" },
                        {"Mute", "< {0} este silențios! Vă rugăm să dezactivați acest dispozitiv pentru a testa >"},
                        {"Name", "Nume"},
                        {"Status", "Stare"},
                        {"Initializing", "Inițializare" },
                        {"MicConnect", "Conectați microfonul pentru a începe testul"},
                        {"MicIssues", "Vă rugăm să verificați problemele de microfon și să reporniți testul după ce a fost rezolvată o problemă."},
                        {"MicNoIssues", "Microfonul (microfonul) este conectat și nu prezintă probleme"},
                        {"MicNone", "Nu au fost detectate microfoane conectate"},
                        {"ReadyToTest", "Gata să testeze"},
                        {"Refreshing", "Revigorare"},
                        {"SpeakerNone", "Nu au fost detectate boxe (uri) conectate"},
                        {"SpeakersConnect", "Vă rugăm să conectați boxe (e) pentru a începe testul"},
                        {"Discovering", "Descoperind.." },
                        {"Processing", "Prelucrarea" },
                        {"Disabled", "Oprit" },
                        {"NotOnMute", "Nu este pe mut" },
                        {"OnMute", "Pe mut" },
                        {"DeviceNumber", "Dispozitivul #" }
                   }
                },
                {
                   SupportedLanguages["cz"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Zrušit" },
                        {"Description", "Chystáte se mluvit a poslouchat audio." },
                        {"Instructions", "Po kliknutí na „Ano“ promluvte do zařízení." },
                        {"Open", "Otevřít" },
                        {"ToolName", "Audio vstupní / výstupní test" },
                        {"No", "Ne" },
                        {"Ok", "Dobře" },
                        {"Yes", "Ano" },
                        {"TestCancelledByUser", "Audio vstupní / výstupní test zrušen uživatelem" },
                        {"Run","běh" },
                        {"Refresh", "Aktualizovat"},
                        {"Next", "Další" },
                        {"MicSelect", "Vyberte prosím další zařízení." },
                        {"SpeakerSelect", "Vyberte prosím další zařízení nebo pokud jste hotovi, vyberte Další." },
                        {"MicSpeak", "Do níže uvedeného zařízení prosím promluvte." },
                        {"MicTest", "Tento test slouží k ověření výstupu každého vybraného audio vstupu." },
                        {"SpeakerTest", "Tento test slouží k ověření výstupu každého vybraného audio výstupu." },
                        {"MicGetReadyToSpeak", "Připravte se na mluvení do audio zařízení" },
                        {"MicWorksProperly", "Audio zařízení (mikrofon) funguje správně" },
                        {"Recording", "Nahrávání.." },
                        {"SpeakerPlaying", "Hrající.." },
                        { "MicVolumeDistance", "Prosím, udržujte vzdálenost od mikrofonu a poslouchejte nahrávku" },
                        {"MicVolumeLow", "Hlasitost záznamu je nízká, zkuste mluvit hlasitěji" },
                        {"MicListen", "Poslouchejte nahrávku a řekněte „Ano“, pokud je přítomen zvuk mikrofonu, jinak řekněte „Ne“" },
                        {"MicSpeak2", "Test audia VDA. Toto je test, který ověřuje vstupní zařízení a ujistíte se, že slyšíte nahrávku" },
                        { "SpeakerListen", "Poslouchejte přehrávané audio. Pokud slyšíte zvuk, řekněte „Ano“, jinak řekněte „Ne“." },
                        {"Wait", "Hrající.." },
                        {"ChooseTest", "Vyberte audio {0} s názvem {1}, které chcete testovat najednou, jinak stiskněte tlačítko Zrušit a zavřete tuto testovací aplikaci." },
                        {"NewRun", "Nový běh"},
                        {"IsDisabled", "< {0} je zakázáno !!! Chcete-li to otestovat, povolte toto zařízení >" },
                        {"IsOnMute", "< {0} je ztlumeno !!! Chcete-li to otestovat, prosím, vypněte ztlumení tohoto zařízení >" },
                        {"PleaseWait", "Prosím čekejte" },
                        {"MicNoSound", "Zachycený zvuk nezaznamenal žádný slyšitelný zvuk.\r\nZkuste to prosím znovu.\r\n „Ne“, pokud stále neuslyšíte nahrávku.\r\n „Ano“, pokud uslyšíte svou nahrávku."},
                        {"Failed", "Selhání na povolení, prosím, zkontrolujte \"povolení\" zařízení.\r\nTest selhal."},
                        {"Passed", "Test AudioWaveIn byl úspěšný."},
                        {"SelectNext", "Vyberte prosím další zařízení."},
                        {"DeviceTested", "Testované zařízení:"},
                        {"Enabled", "< {0} je povoleno !!! >" },
                        {"MicWorksNotProperly", "Audio zařízení (mikrofon) nefunguje" },
                        {"Mute", "< {0} je ztlumeno! Chcete-li to otestovat, prosím, vypněte ztlumení tohoto zařízení >"},
                        {"Name", "název"},
                        {"Status", "postavení"},
                        {"Initializing", "Inicializuji" },
                        {"MicConnect", "Chcete-li test spustit, připojte mikrofon"},
                        {"MicIssues", "Zkontrolujte problémy s mikrofonem a po opravě problému test restartujte."},
                        {"MicNoIssues", "Mikrofon (y) je připojen a bez problémů"},
                        {"MicNone", "Nebyly detekovány žádné připojené mikrofony"},
                        {"ReadyToTest", "Připraven k testování"},
                        {"Refreshing", "Aktualizace"},
                        {"SpeakerNone", "Nebyly detekovány žádné připojené reproduktory"},
                        {"SpeakersConnect", "Chcete-li zahájit test, připojte reproduktor (y)"},
                        {"Discovering", "Objevování .." },
                        {"Processing", "Zpracování" },
                        {"Disabled", "Zakázáno" },
                        {"NotOnMute", "Není tlumeno" },
                        {"OnMute", "Vypnout ztlumení" },
                        {"DeviceNumber", "Zařízení č" }
                   }
                },
                {
                   SupportedLanguages["gr"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Ματαίωση" },
                        {"Description", "Πρόκειται να μιλήσετε και να ακούσετε ήχο." },
                        {"Instructions", "Μετά το κλικ στο «Ναι», μιλήστε στη συσκευή." },
                        {"Open", "Ανοιξε" },
                        {"ToolName", "Δοκιμή εισόδου / εξόδου ήχου" },
                        {"No", "Οχι" },
                        {"Ok", "Εντάξει" },
                        {"Yes", "Ναί" },
                        {"TestCancelledByUser", "Η δοκιμή εισόδου / εξόδου ήχου ακυρώθηκε από το χρήστη" },
                        {"Run","Τρέξιμο" },
                        {"Refresh", "Ανανέωση"},
                        {"Next", "Επόμενο" },
                        {"MicSelect", "Επιλέξτε την επόμενη συσκευή." },
                        {"SpeakerSelect", "Επιλέξτε την επόμενη συσκευή ή αν τελειώσατε, επιλέξτε Επόμενο." },
                        {"MicSpeak", "Παρακαλούμε μιλήστε στη συσκευή που αναγράφεται παρακάτω." },
                        {"MicTest", "Αυτή η δοκιμή χρησιμοποιείται για την επαλήθευση της εξόδου κάθε επιλεγμένης εισόδου ήχου." },
                        {"SpeakerTest", "Αυτή η δοκιμή χρησιμοποιείται για την επαλήθευση της εξόδου κάθε επιλεγμένης εξόδου ήχου." },
                        {"MicGetReadyToSpeak", "Προετοιμαστείτε να μιλήσετε στη συσκευή ήχου" },
                        {"MicWorksProperly", "Η συσκευή ήχου (μικρόφωνο) λειτουργεί σωστά" },
                        {"Recording", "Εγγραφή.." },
                        {"SpeakerPlaying", "Παίξιμο.." },
                        { "MicVolumeDistance", "Διατηρήστε μια απόσταση από το μικρόφωνο και ακούστε την εγγραφή" },
                        {"MicVolumeLow", "Ο όγκος της εγγραφής είναι χαμηλός, δοκιμάστε να μιλήσετε πιο δυνατά" },
                        {"MicListen", "Ακούστε την εγγραφή και πείτε «Ναι» εάν υπάρχει ήχος του μικροφώνου, διαφορετικά πείτε «Όχι»" },
                        {"MicSpeak2", "Δοκιμή ήχου VDA. Αυτό είναι ένα τεστ για να επαληθεύσετε μια συσκευή εισόδου ήχου και να βεβαιωθείτε ότι ακούτε την εγγραφή" },
                        { "SpeakerListen", "Ακούστε τον αναπαραγόμενο ήχο. Εάν ακούσετε ήχο, πείτε «Ναι», αλλιώς πείτε «Όχι»." },
                        {"Wait", "Παίξιμο.." },
                        {"ChooseTest", "Επιλέξτε τον ήχο {0} με τίτλο {1} που θέλετε να δοκιμάσετε ταυτόχρονα, διαφορετικά πατήστε το κουμπί Ακύρωση για να κλείσετε αυτό το εργαλείο δοκιμής εφαρμογών." },
                        {"NewRun", "Νέος αγώνας"},
                        {"IsDisabled", "Το {0} είναι απενεργοποιημένο !!! Παρακαλώ ενεργοποιήστε αυτήν τη συσκευή για δοκιμή >" },
                        {"IsOnMute", "<{0} είναι σε κατάσταση Mute !!! Παρακαλώ απενεργοποιήστε αυτήν τη συσκευή για δοκιμή >" },
                        {"PleaseWait", "Παρακαλώ περίμενε" },
                        {"MicNoSound", "Το αποτυπωμένο ηχητικό δείγμα δεν κατέγραψε κανένα ακουστικό ήχο.\r\n Παρακαλώ δοκιμάστε ξανά.\r\n «Όχι» αν δεν ακούτε ακόμα την εγγραφή.\r\n «Ναι» εάν ακούτε την εγγραφή σας."},
                        {"Failed", "Αποτυχία άδειας, ελέγξτε την \"Άδεια\" της συσκευής.\r\n Η δοκιμή απέτυχε."},
                        {"Passed", "Το AudioWaveIn Test ολοκληρώθηκε με επιτυχία."},
                        {"SelectNext", "Επιλέξτε την επόμενη συσκευή."},
                        {"DeviceTested", "Δοκιμές συσκευών:"},
                        {"Enabled", "<{0} είναι ενεργοποιημένο !!!>" },
                        {"MicWorksNotProperly", "Η συσκευή ήχου (μικρόφωνο) δεν λειτουργεί" },
                        {"Mute", "<{0} είναι σε κατάσταση Mute !! Παρακαλώ απενεργοποιήστε αυτήν τη συσκευή για δοκιμή >"},
                        {"Name", "Ονομα"},
                        {"Status", "Κατάσταση"},
                        {"Initializing", "Αρχικοποίηση" },
                        {"MicConnect", "Συνδέστε το μικρόφωνο για να ξεκινήσει η δοκιμή"},
                        {"MicIssues", "Ελέγξτε τα ζητήματα του μικροφώνου και ξεκινήστε ξανά τη δοκιμή αφού επιλυθεί ένα πρόβλημα."},
                        {"MicNoIssues", "Το μικρόφωνο (ια) είναι συνδεδεμένα και δεν παρουσιάζει προβλήματα"},
                        {"MicNone", "Δεν έχουν εντοπιστεί συνδεδεμένα μικρόφωνα"},
                        {"ReadyToTest", "Έτοιμο για δοκιμή"},
                        {"Refreshing", "Ανανεωτικό"},
                        {"SpeakerNone", "Δεν έχουν ανιχνευθεί συνδεδεμένα ηχεία"},
                        {"SpeakersConnect", "Συνδέστε το / τα ηχείο (α) για να ξεκινήσει η δοκιμή"},
                        {"Discovering", "Ανακάλυψη.." },
                        {"Processing", "Στοιχειοθέτηση" },
                        {"Disabled", "Ανάπηρος" },
                        {"NotOnMute", "Όχι στο Mute" },
                        {"OnMute", "Σε κατάσταση Mute" },
                        {"DeviceNumber", "Συσκευή Νο" }
                   }
                },
                {
                   SupportedLanguages["sk"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Zrušiť" },
                        {"Description", "Chystáte sa hovoriť a počúvať audio." },
                        {"Instructions", "Po kliknutí na „Áno“ hovorte so zariadením." },
                        {"Open", "Otvorené" },
                        {"ToolName", "Test vstupu / výstupu zvuku" },
                        {"No", "Nie" },
                        {"Ok", "Dobre" },
                        {"Yes", "Áno" },
                        {"TestCancelledByUser", "Test vstupu / výstupu zvuku zrušený používateľom" },
                        {"Run","Bežať" },
                        {"Refresh", "Obnoviť"},
                        {"Next", "Ďalšie" },
                        {"MicSelect", "Vyberte prosím ďalšie zariadenie." },
                        {"SpeakerSelect", "Vyberte ďalšie zariadenie alebo ak ste hotoví, vyberte Ďalej." },
                        {"MicSpeak", "Prosím, hovorte do zariadenia uvedeného nižšie." },
                        {"MicTest", "Tento test slúži na overenie výstupu každého vybraného zvukového vstupu." },
                        {"SpeakerTest", "Tento test slúži na overenie výstupu každého vybraného zvukového výstupu." },
                        {"MicGetReadyToSpeak", "Pripravte sa na prehovorenie do zvukového zariadenia" },
                        {"MicWorksProperly", "Zvukové zariadenie (mikrofón) funguje správne" },
                        {"Recording", "Nahrávanie.." },
                        {"SpeakerPlaying", "Hrať.." },
                        { "MicVolumeDistance", "Prosím, udržujte si od mikrofónu a vypočujte si nahrávku" },
                        {"MicVolumeLow", "Hlasitosť je hlasitosť nízka, skúste hovoriť hlasnejšie" },
                        {"MicListen", "Vypočujte si nahrávku a povedzte „Áno“, ak je v prítomnosti zvuk mikrofónu, v opačnom prípade povedzte „Nie“" },
                        {"MicSpeak2", "VDA test zvuku. Toto je test na overenie vstupného zariadenia zvuku a zabezpečenie toho, že nahrávku počujete" },
                        { "SpeakerListen", "Vypočujte si zvuk, ktorý sa prehráva. Ak počujete zvuk, povedzte „Áno“, inak povedzte „Nie“." },
                        {"Wait", "Hrať.." },
                        {"ChooseTest", "Vyberte zvuk {0} s názvom {1}, ktorý chcete otestovať naraz, inak stlačte tlačidlo Zrušiť a zatvorte tento testovací nástroj aplikácie." },
                        {"NewRun", "Nový beh"},
                        {"IsDisabled", "<{0} je zakázaný! Ak chcete otestovať, povoľte toto zariadenie >" },
                        {"IsOnMute", "<{0} je stlmený !!! Ak chcete otestovať, prosím, vypnite stlmenie tohto zariadenia >" },
                        {"PleaseWait", "Počkajte prosím" },
                        {"MicNoSound", "Zachytený zvukový vzorek nezaznamenal žiadny počuteľný zvuk.\r\n Prosím, skúste to znova.\r\n „Nie“, ak stále nepočujete nahrávanie.\r\n „Áno“, ak počujete nahrávanie."},
                        {"Failed", "Zlyhanie oprávnenia, skontrolujte prosím „Oprávnenie“ zariadenia.\r\n Test zlyhal."},
                        {"Passed", "Test AudioWaveIn bol úspešne dokončený."},
                        {"SelectNext", "Vyberte prosím ďalšie zariadenie."},
                        {"DeviceTested", "Testované zariadenie:"},
                        {"Enabled", "<{0} je povolené !!! >" },
                        {"MicWorksNotProperly", "Zvukové zariadenie (mikrofón) nefunguje" },
                        {"Mute", "<{0} je stlmený! Ak chcete otestovať, prosím, vypnite stlmenie tohto zariadenia >"},
                        {"Name", "Meno"},
                        {"Status", "Postavenie"},
                        {"Initializing", "Inicializácia" },
                        {"MicConnect", "Na spustenie testu pripojte mikrofón"},
                        {"MicIssues", "Skontrolujte problémy s mikrofónom a po vyriešení problému reštartujte skúšku."},
                        {"MicNoIssues", "Mikrofón (y) je pripojený a nemá žiadne problémy"},
                        {"MicNone", "Neboli zistené žiadne pripojené mikrofóny"},
                        {"ReadyToTest", "Pripravený na testovanie"},
                        {"Refreshing", "Osviežujúce"},
                        {"SpeakerNone", "Neboli zistené žiadne pripojené reproduktory"},
                        {"SpeakersConnect", "Na spustenie skúšky pripojte reproduktor (y)"},
                        {"Discovering", "Objavovanie.." },
                        {"Processing", "Spracovanie" },
                        {"Disabled", "Zakázané" },
                        {"NotOnMute", "Nie na stlmenie" },
                        {"OnMute", "Bez zvuku" },
                        {"DeviceNumber", "Zariadenie č." }
                   }
                },
                {
                   SupportedLanguages["lv"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Atcelt" },
                        {"Description", "Jūs gatavojaties runāt un klausīties audio." },
                        {"Instructions", "Noklikšķinot uz Jā, runā ar ierīci." },
                        {"Open", "Atvērta" },
                        {"ToolName", "Audio ievades / izejas tests" },
                        {"No", "Nē" },
                        {"Ok", "Labi" },
                        {"Yes", "Jā" },
                        {"TestCancelledByUser", "Audio ievades / izejas tests atcelts lietotāja" },
                        {"Run","Skrien" },
                        {"Refresh", "Atsvaidzināt"},
                        {"Next", "Nākamais" },
                        {"MicSelect", "Lūdzu, atlasiet nākamo ierīci." },
                        {"SpeakerSelect", "Lūdzu, atlasiet nākamo ierīci vai, ja esat pabeidzis, atlasiet Tālāk." },
                        {"MicSpeak", "Lūdzu, runājiet ierīcē zemāk." },
                        {"MicTest", "Šis tests tiek izmantots, lai pārbaudītu katras atlasītās audio ievades izvadi." },
                        {"SpeakerTest", "Šis tests tiek izmantots, lai pārbaudītu katras atlasītā audio izvada izvadi." },
                        {"MicGetReadyToSpeak", "Esiet gatavs runāt audio ierīcē" },
                        {"MicWorksProperly", "Audio ierīce (mikrofons) darbojas pareizi" },
                        {"Recording", "Ieraksts.." },
                        {"SpeakerPlaying", "Spēlē.." },
                        { "MicVolumeDistance", "Lūdzu, turiet attālumu no mikrofona un klausieties ierakstu" },
                        {"MicVolumeLow", "Ieraksta skaļums ir zems, lūdzu, mēģiniet runāt skaļāk" },
                        {"MicListen", "Klausieties ierakstu un sakiet &quot;Jā&quot;, ja mikrofona skaņa ir klātesoša, pretējā gadījumā sakiet &quot;Nē&quot;" },
                        {"MicSpeak2", "VDA audio tests. Šis ir tests, lai pārbaudītu audio ievades ierīci un pārliecinātos, ka varat klausīties ierakstu" },
                        { "SpeakerListen", "Klausieties audio, kas tiek atskaņots. Ja dzirdat skaņu, sakiet &quot;Jā&quot;, pretējā gadījumā sakiet &quot;Nē&quot;." },
                        {"Wait", "Spēlē.." },
                        {"ChooseTest", "Lūdzu, izvēlieties audio {0} ar nosaukumu {1}, kuru vēlaties pārbaudīt uzreiz, pretējā gadījumā nospiediet pogu Atcelt, lai aizvērtu šo testa lietojumprogrammas rīku." },
                        {"NewRun", "Jauns skrējiens"},
                        {"IsDisabled", "< {0} ir atspējots !!! Testēšanai lūdzu iespējojiet šo ierīci >" },
                        {"IsOnMute", "< {0} ir izslēgta skaņa !!! Lai pārbaudītu, lūdzu, atskaņojiet šīs ierīces skaņu >" },
                        {"PleaseWait", "Lūdzu, uzgaidiet" },
                        {"MicNoSound", "Uztvertajā audio paraugā netika ierakstīta dzirdama skaņa.\r\n Lūdzu, mēģiniet vēlreiz.\r\n Atlasiet Nr, ja joprojām nedzirdat ierakstu.\r\n Atlasiet Jā, ja dzirdat savu ierakstu."},
                        {"Failed", "Atļaujas kļūme, pārbaudiet ierīces \"Atļauju\".\r\n Tests neizdevās."},
                        {"Passed", "AudioWaveIn tests veiksmīgi pabeigts."},
                        {"SelectNext", "Lūdzu, atlasiet nākamo ierīci."},
                        {"DeviceTested", "Pārbaudīta ierīce:"},
                        {"Enabled", "<{0} ir iespējots !!!>" },
                        {"MicWorksNotProperly", "Audio ierīce (mikrofons) nedarbojas" },
                        {"Mute", "<{0} ir izslēgta skaņa !! Lūdzu, atskaņojiet šīs ierīces skaņu >"},
                        {"Name", "Vārds"},
                        {"Status", "Statuss"},
                        {"Initializing", "Inicializēšana" },
                        {"MicConnect", "Lai sāktu testu, lūdzu, pievienojiet mikrofonu"},
                        {"MicIssues", "Pārbaudiet mikrofona problēmas un restartējiet testu pēc problēmas novēršanas."},
                        {"MicNoIssues", "Mikrofons (-i) ir savienots un nav problēmu"},
                        {"MicNone", "Nav konstatēti pievienoti mikrofoni"},
                        {"ReadyToTest", "Gatavs pārbaudīt"},
                        {"Refreshing", "Atsvaidzinošs"},
                        {"SpeakerNone", "Nav konstatēti pievienoti skaļruņi"},
                        {"SpeakersConnect", "Lūdzu, savienojiet skaļruni (-us), lai sāktu testu"},
                        {"Discovering", "Atklāšana.." },
                        {"Processing", "Apstrāde" },
                        {"Disabled", "Invalīdi" },
                        {"NotOnMute", "Nav izslēgts" },
                        {"OnMute", "Izslēdzot skaņu" },
                        {"DeviceNumber", "Ierīces nr." }
                   }
                },
                {
                   SupportedLanguages["bg"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Отмяна" },
                        {"Description", "На път сте да говорите и да слушате аудио." },
                        {"Instructions", "След като сте кликнали върху „Да“, говорете с устройството." },
                        {"Open", "Отворен" },
                        {"ToolName", "Тест за аудио вход и изход" },
                        {"No", "Не" },
                        {"Ok", "Добре" },
                        {"Yes", "да" },
                        {"TestCancelledByUser", "Тестът за аудио вход / изход е отменен от потребителя" },
                        {"Run","бягане" },
                        {"Refresh", "Опреснете"},
                        {"Next", "Следващ" },
                        {"MicSelect", "Моля, изберете следващото устройство." },
                        {"SpeakerSelect", "Моля, изберете следващото устройство или ако сте готови, изберете Напред." },
                        {"MicSpeak", "Моля, говорете в устройството, изброено по-долу." },
                        {"MicTest", "Този тест се използва за проверка на изхода на всяка избрана аудио входна." },
                        {"SpeakerTest", "Този тест се използва за проверка на изхода на всеки избран аудио изход." },
                        {"MicGetReadyToSpeak", "Бъдете готови да говорите в аудио устройството" },
                        {"MicWorksProperly", "Аудио устройството (микрофонът) работи правилно" },
                        {"Recording", "Запис .." },
                        {"SpeakerPlaying", "Играенето .." },
                        { "MicVolumeDistance", "Моля, отдалечете се от микрофона и слушайте записа" },
                        {"MicVolumeLow", "Силата на звука при запис е ниска, моля, опитайте да говорите по-високо" },
                        {"MicListen", "Слушайте записа и кажете „Да“, ако звукът от микрофона е наличен, в противен случай кажете „Не“" },
                        {"MicSpeak2", "Тест за VDA Audio. Това е тест за проверка на входно устройство за аудио и се уверете, че чувате записа" },
                        { "SpeakerListen", "Слушайте аудиото, което се възпроизвежда. Ако чуете звук, кажете „Да“, в противен случай кажете „Не“." },
                        {"Wait", "Играенето .." },
                        {"ChooseTest", "Моля, изберете аудиото {0} с заглавие {1}, което искате да тествате наведнъж, в противен случай натиснете бутона Отказ, за да затворите този инструмент за тестово приложение." },
                        {"NewRun", "Ново ниво"},
                        {"IsDisabled", "< {0} е деактивиран !!! За да тествате, моля, активирайте това устройство >" },
                        {"IsOnMute", "< {0} е на Mute !!! За тестване, моля, включете това устройство >" },
                        {"PleaseWait", "Моля, изчакайте" },
                        {"MicNoSound", "Взетият аудио образец не записа никакви звукови звуци.\r\nМоля, опитайте отново.\r\n „Няма“, ако все още не чуете записа.\r\n „Да“, ако чуете вашия запис."},
                        {"Failed", "Грешка в разрешението, моля проверете \"Разрешение\" на устройството.\r\n Неуспешен тест."},
                        {"Passed", "Тестът AudioWaveIn е успешно завършен."},
                        {"SelectNext", "Моля, изберете следващото устройство."},
                        {"DeviceTested", "Тествано устройство:"},
                        {"Enabled", "< {0} е активиран !!! >" },
                        {"MicWorksNotProperly", "Аудио устройството (микрофонът) не работи" },
                        {"Mute", "< {0} е на Mute !! За тестване, моля, включете това устройство >"},
                        {"Name", "Име"},
                        {"Status", "Състояние"},
                        {"Initializing", "Инициализиране" },
                        {"MicConnect", "Моля, свържете микрофона, за да започнете теста"},
                        {"MicIssues", "Моля, проверете проблемите с микрофона и рестартирайте теста след отстраняване на проблем."},
                        {"MicNoIssues", "Микрофонът (микрофоните) е свързан и няма проблеми"},
                        {"MicNone", "Не е открит свързан микрофон (и)"},
                        {"ReadyToTest", "Готов да тества"},
                        {"Refreshing", "Освежаващ"},
                        {"SpeakerNone", "Не са открити свързани високоговорители"},
                        {"SpeakersConnect", "Моля, свържете високоговорител (ите), за да започнете теста"},
                        {"Discovering", "Откриване .." },
                        {"Processing", "осъществяване" },
                        {"Disabled", "Неактивен" },
                        {"NotOnMute", "Не на Mute" },
                        {"OnMute", "В беззвучен режим" },
                        {"DeviceNumber", "Устройство №" }
                   }
                },
                {
                   SupportedLanguages["hr"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Otkazati" },
                        {"Description", "Spremate se razgovarati i slušati audio." },
                        {"Instructions", "Nakon što kliknete 'Da', razgovarajte s uređajem." },
                        {"Open", "Otvoren" },
                        {"ToolName", "Audio ulaz / izlaz test" },
                        {"No", "Ne" },
                        {"Ok", "U redu" },
                        {"Yes", "Da" },
                        {"TestCancelledByUser", "Test audio ulaza / izlaza poništen je od strane korisnika" },
                        {"Run","Trčanje" },
                        {"Refresh", "Osvježi"},
                        {"Next", "Slijedeći" },
                        {"MicSelect", "Odaberite sljedeći uređaj." },
                        {"SpeakerSelect", "Odaberite sljedeći uređaj ili, ako ste završili, odaberite Sljedeće." },
                        {"MicSpeak", "Molimo govorite u uređaju navedenom u nastavku." },
                        {"MicTest", "Ovaj se test koristi za provjeru izlaza svakog odabranog audio ulaza." },
                        {"SpeakerTest", "Ovaj se test koristi za provjeru izlaza svakog odabranog audio izlaza." },
                        {"MicGetReadyToSpeak", "Budite spremni za govor u audio uređaj" },
                        {"MicWorksProperly", "Audio uređaj (mikrofon) radi ispravno" },
                        {"Recording", "Snimanje .." },
                        {"SpeakerPlaying", "Igranje .." },
                        { "MicVolumeDistance", "Molimo držite udaljenost od mikrofona i slušajte snimku" },
                        {"MicVolumeLow", "Glasnoća snimanja je tiha, pokušajte govoriti glasnije" },
                        {"MicListen", "Slušajte snimku i recite 'Da' ako je prisutan zvuk mikrofona, u protivnom recite 'Ne'" },
                        {"MicSpeak2", "VDA Audio Test. Ovo je test za provjeru ulaznog uređaja za zvuk i provjerite čujete li snimku" },
                        { "SpeakerListen", "Slušajte audio koji se reproducira. Ako čujete zvuk, recite 'Da', inače recite 'Ne'." },
                        {"Wait", "Igranje .." },
                        {"ChooseTest", "Odaberite audio {0} s naslovom {1} koji želite odjednom testirati, u protivnom pritisnite gumb Odustani da biste zatvorili ovaj alat test aplikacije." },
                        {"NewRun", "Nova Utrka"},
                        {"IsDisabled", "<{0} je onemogućen! Da bi se testirao, omogućite ovaj uređaj >" },
                        {"IsOnMute", "< {0} je utišan! Da bi se testirao, uključite zvuk na ovom uređaju >" },
                        {"PleaseWait", "Molim pričekajte" },
                        {"MicNoSound", "Snimljeni audio uzorak nije zabilježio nijedan zvuk.\r\n Molimo pokušajte ponovo.\r\n „Ne“ ako još uvijek ne čujete snimku.\r\n „Da“ ako čujete svoju snimku."},
                        {"Failed", "Pogreška u dopuštenju, provjerite \"Dozvola\" uređaja.\r\n Test nije uspio."},
                        {"Passed", "AudioWaveIn test je uspješno dovršen."},
                        {"SelectNext", "Odaberite sljedeći uređaj."},
                        {"DeviceTested", "Ispitani uređaj:"},
                        {"Enabled", "< {0} je omogućen! >" },
                        {"MicWorksNotProperly", "Audio uređaj (mikrofon) ne radi" },
                        {"Mute", "< {0} je utišan! Da bi se testirao, uključite zvuk na ovom uređaju >"},
                        {"Name", "Ime"},
                        {"Status", "Status"},
                        {"Initializing", "Inicijalizacija" },
                        {"MicConnect", "Priključite mikrofon za početak testa"},
                        {"MicIssues", "Provjerite probleme s mikrofonom i ponovno pokrenite test nakon što se problem riješi."},
                        {"MicNoIssues", "Mikrofon je povezan i nema problema"},
                        {"MicNone", "Nije detektiran niti jedan povezani mikrofon"},
                        {"ReadyToTest", "Spreman za testiranje"},
                        {"Refreshing", "Osvježavajuće"},
                        {"SpeakerNone", "Nije detektiran niti jedan priključeni zvučnik"},
                        {"SpeakersConnect", "Da biste započeli test, povežite zvučnik (e)"},
                        {"Discovering", "Otkriti.." },
                        {"Processing", "Obrada" },
                        {"Disabled", "invalidni" },
                        {"NotOnMute", "Ne na Mute" },
                        {"OnMute", "Utišati" },
                        {"DeviceNumber", "Uređaj br" }
                   }
                },
                {
                   SupportedLanguages["lt"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Atšaukti" },
                        {"Description", "Jūs ketinate kalbėti ir klausytis garso." },
                        {"Instructions", "Spustelėjus „Taip“, kalbėkite su įrenginiu." },
                        {"Open", "Atidaryta" },
                        {"ToolName", "Garso įvesties / išvesties testas" },
                        {"No", "Ne" },
                        {"Ok", "Gerai" },
                        {"Yes", "Taip" },
                        {"TestCancelledByUser", "Vartotojas atšaukė įvesties / išvesties testą" },
                        {"Run","Bėk" },
                        {"Refresh", "Atnaujinti"},
                        {"Next", "Kitas" },
                        {"MicSelect", "Kitame ekrane pasirinkite kitą įrenginį ir bakstelėkite Kitas." },
                        {"SpeakerSelect", "Kitame ekrane pasirinkite mygtuką Kitas arba, jei baigėte, pasirinkite Kitas." },
                        {"MicSpeak", "Kitame ekrane išbandykite įtaisą, pasirinktą pagal pirmą ekrane." },
                        {"MicTest", "Šis testas naudojamas kiekvieno pasirinkto garso įvesties išvesties tikrinimui." },
                        {"SpeakerTest", "Šis testas naudojamas kiekvieno pasirinkto garso įėjimo išvesties tikrinimui." },
                        {"MicGetReadyToSpeak", "Pasiruoškite kalbėti garso įrenginyje" },
                        {"MicWorksProperly", "Garso įrenginys (mikrofonas) veikia tinkamai" },
                        {"Recording", "Įrašas." },
                        {"SpeakerPlaying", "Grojantys." },
                        { "MicVolumeDistance", "Likite atstumu nuo mikrofono ir klausykite įrašo" },
                        {"MicVolumeLow", "Įrašo garsumas yra mažas, pabandykite kalbėti garsiau" },
                        {"MicListen", "Klausykite įrašo ir sakykite „Taip“, jei yra mikrofono garsas, kitaip sakykite „Ne“" },
                        {"MicSpeak2", "VDA garso testas. Tai yra testas, skirtas patikrinti garso įvesties įrenginį ir įsitikinti, kad girdite įrašą" },
                        { "SpeakerListen", "Klausykitės leidžiamo garso. Jei jaučiate garsą, sakykite „Taip“, kitaip sakykite „Ne“." },
                        {"Wait", "Grojantys." },
                        {"ChooseTest", "Pasirinkite garso {0} su pavadinimu {1}, kurį norite išbandyti vienu metu, antraip paspauskite mygtuką Atšaukti, kad uždarytumėte šią testavimo programos įrankį." },
                        {"NewRun", "Naujas Bėgimas"},
                        {"IsDisabled", "< {0} yra išjungtas !!! Norėdami išbandyti, įgalinkite šį įrenginį >" },
                        {"IsOnMute", "< {0} yra nutildytas !!! Norėdami išbandyti, išjunkite šio įrenginio garsą >" },
                        {"PleaseWait", "Palaukite kiek" },
                        {"MicNoSound", "Užfiksuotas garso mėginys neįrašė jokio girdimo garso.\r\n Bandykite dar kartą.\r\n „Ne“, jei vis tiek negirdite įrašymo.\r\n Pažymėkite „Taip“, jei girdite savo įrašą."},
                        {"Failed", "Leidimo klaida, patikrinkite įrenginio „Leidimą“.\r\n Bandymai nepavyko."},
                        {"Passed", "AudioWaveIn testas sėkmingai baigtas."},
                        {"SelectNext", "Kitas ekranas Pasirinkite kitą įrenginį."},
                        {"DeviceTested", "Testuotas įrenginys:"},
                        {"Enabled", "< {0} įjungtas !!! >" },
                        {"MicWorksNotProperly", "Garso įrenginys (mikrofonas) neveikia" },
                        {"Mute", "< {0} nutildytas! Norėdami išbandyti, išjunkite šio įrenginio garsą >"},
                        {"Name", "Vardas"},
                        {"Status", "Būsena"},
                        {"Initializing", "Inicijavimas" },
                        {"MicConnect", "Norėdami pradėti testą, prijunkite mikrofoną"},
                        {"MicIssues", "Patikrinkite mikrofono problemas ir paleiskite testą iš naujo, kai problema bus išspręsta."},
                        {"MicNoIssues", "Mikrofonas (-ai) yra prijungtas (-i) ir nėra jokių problemų"},
                        {"MicNone", "Nėra aptiktų prijungtų mikrofonų"},
                        {"ReadyToTest", "Paruoštas išbandyti"},
                        {"Refreshing", "Gaivinantys"},
                        {"SpeakerNone", "Nėra aptiktų prijungtų garsiakalbių"},
                        {"SpeakersConnect", "Norėdami pradėti testą, prijunkite garsiakalbius"},
                        {"Discovering", "Atradimai .." },
                        {"Processing", "Apdorojimas" },
                        {"Disabled", "Neįgalus" },
                        {"NotOnMute", "Neišjungtas" },
                        {"OnMute", "Nutildyti" },
                        {"DeviceNumber", "Prietaiso Nr." }
                   }
                },
                {
                   SupportedLanguages["sl"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Prekinti" },
                        {"Description", "Nameravate govoriti in poslušati avdio." },
                        {"Instructions", "Ko kliknete »Da«, govorite z napravo." },
                        {"Open", "Odprto" },
                        {"ToolName", "Preizkus zvočnega vhoda / izhoda" },
                        {"No", "Ne" },
                        {"Ok", "v redu" },
                        {"Yes", "Ja" },
                        {"TestCancelledByUser", "Testiranje vhoda / izhoda zvoka, ki ga je preklical uporabnik" },
                        {"Run","Teči" },
                        {"Refresh", "Osveži"},
                        {"Next", "Naslednji" },
                        {"MicSelect", "Izberite naslednjo napravo." },
                        {"SpeakerSelect", "Izberite naslednjo napravo ali, če ste končali, izberite Naprej." },
                        {"MicSpeak", "Govorite v spodaj navedeno napravo." },
                        {"MicTest", "Ta test se uporablja za preverjanje izhoda vsakega izbranega avdio vhoda." },
                        {"SpeakerTest", "Ta preskus se uporablja za preverjanje izhoda vsakega izbranega avdio izhoda." },
                        {"MicGetReadyToSpeak", "Pripravite se na govorjenje v zvočno napravo" },
                        {"MicWorksProperly", "Avdio naprava (mikrofon) deluje ustrezno" },
                        {"Recording", "Snemanje .." },
                        {"SpeakerPlaying", "Igra .." },
                        { "MicVolumeDistance", "Obdržite oddaljenost od mikrofona in poslušajte posnetek" },
                        {"MicVolumeLow", "Glasnost posnetka je nizka, poskusite govoriti glasneje" },
                        {"MicListen", "Poslušajte posnetek in recite 'Da', če je zvok mikrofona prisoten, sicer rečite 'Ne'" },
                        {"MicSpeak2", "Avdio test VDA. To je test za preverjanje zvočne vhodne naprave in zagotovite, da slišite posnetek" },
                        { "SpeakerListen", "Poslušajte predvajani zvok. Če slišite zvok, recite 'Da', sicer recite 'Ne'." },
                        {"Wait", "Igra .." },
                        {"ChooseTest", "Izberite zvok {0} z naslovom {1}, ki ga želite preizkusiti hkrati, sicer pritisnite gumb Prekliči, da zaprete ta testni aplikacijski pripomoček." },
                        {"NewRun", "Nov tek"},
                        {"IsDisabled", "< {0} je onemogočen! Če želite preizkusiti to napravo, jo omogočite >" },
                        {"IsOnMute", "< {0} je izklopljen! Če želite preizkusiti napravo, jo izklopite s spletnega mesta >" },
                        {"PleaseWait", "Prosim počakaj" },
                        {"MicNoSound", "Posneti zvočni vzorec ni zabeležil nobenega slišnega zvoka.\r\n Poskusite znova.\r\n »Ne«, če še vedno ne slišite posnetka.\r\n »Da«, če slišite svoj posnetek."},
                        {"Failed", "Napaka dovoljenja, preverite \"Dovoljenje\" naprave.\r\n Test ni uspel."},
                        {"Passed", "AudioWaveIn test je bil uspešno končan."},
                        {"SelectNext", "Izberite naslednjo napravo."},
                        {"DeviceTested", "Testirana naprava:"},
                        {"Enabled", "< {0} je omogočen! >" },
                        {"MicWorksNotProperly", "Avdio naprava (mikrofon) ne deluje" },
                        {"Mute", "< {0} je izklopljen! Če želite preizkusiti napravo, jo izklopite s spletnega mesta >"},
                        {"Name", "Ime"},
                        {"Status", "Status"},
                        {"Initializing", "Inicializiram" },
                        {"MicConnect", "Za začetek testa priključite mikrofon"},
                        {"MicIssues", "Preverite težave z mikrofonom in po odpravi težave znova zaženite test."},
                        {"MicNoIssues", "Mikrofon(i) je povezan in ni težav"},
                        {"MicNone", "Ni zaznanega povezanega mikrofona"},
                        {"ReadyToTest", "Pripravljen za testiranje"},
                        {"Refreshing", "Osvežujoče"},
                        {"SpeakerNone", "Ni bil zaznan noben priključen zvočnik"},
                        {"SpeakersConnect", "Priključite zvočnik (e), če želite začeti test"},
                        {"Discovering", "Odkrivanje .." },
                        {"Processing", "Predelava" },
                        {"Disabled", "Onemogočen" },
                        {"NotOnMute", "Ne izklopljen" },
                        {"OnMute", "Izključi zvok" },
                        {"DeviceNumber", "Naprava št." }
                   }
                },
                {
                   SupportedLanguages["he"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "לְבַטֵל" },
                        {"Description", "אתה עומד לדבר ולהאזין לאודיו." },
                        {"Instructions", "לאחר שתלחץ על 'כן', דבר למכשיר." },
                        {"Open", "לִפְתוֹחַ" },
                        {"ToolName", "בדיקת קלט / פלט אודיו" },
                        {"No", "לא" },
                        {"Ok", "בסדר" },
                        {"Yes", "כן" },
                        {"TestCancelledByUser", "בדיקת קלט / פלט אודיו בוטלה על ידי המשתמש" },
                        {"Run","לָרוּץ" },
                        {"Refresh", "לְרַענֵן"},
                        {"Next", "הַבָּא" },
                        {"MicSelect", "אנא בחר את המכשיר הבא." },
                        {"SpeakerSelect", "אנא בחר את המכשיר הבא או אם סיימת, בחר הבא." },
                        {"MicSpeak", "אנא דבר למכשיר המפורט להלן." },
                        {"MicTest", "בדיקה זו משמשת לאימות הפלט מכל כניסת אודיו נבחרת." },
                        {"SpeakerTest", "בדיקה זו משמשת לאימות הפלט של כל פלט אודיו נבחר." },
                        {"MicGetReadyToSpeak", "היו מוכנים לדבר לתוך מכשיר אודיו" },
                        {"MicWorksProperly", "מכשיר אודיו (מיקרופון) פועל כהלכה" },
                        {"Recording", "הקלטה.." },
                        {"SpeakerPlaying", "מנגן .." },
                        { "MicVolumeDistance", "אנא שמור על מרחק מהמיקרופון והאזן להקלטה" },
                        {"MicVolumeLow", "עוצמת ההקלטה נמוכה, נסה לדבר בקול רם יותר" },
                        {"MicListen", "האזן להקלטה ואמור `` כן '', אם קיים המיקרופון, אחרת אמור` `לא''" },
                        {"MicSpeak2", "בדיקת אודיו של VDA. זוהי בדיקה לאימות מכשיר קלט אודיו וודא שאתה שומע את ההקלטה" },
                        { "SpeakerListen", "האזן לאודיו שמופעל. אם אתה שומע אודיו, תגיד &quot;כן&quot;, אחרת תגיד &quot;לא&quot;." },
                        {"Wait", "מנגן .." },
                        {"ChooseTest", "אנא בחר את האודיו {0} בכותרת {1} שברצונך לבדוק בבת אחת, אחרת, לחץ על כפתור ביטול כדי לסגור כלי זה ליישום." },
                        {"NewRun", "ריצה חדשה"},
                        {"IsDisabled", "<{0} כבוי !!! כדי לבדוק, אנא הפעל את המכשיר הזה >" },
                        {"IsOnMute", "<{0} מושתקת! כדי לבדוק, הפעל את ההשתקה של המכשיר הזה >" },
                        {"PleaseWait", "אנא המתן" },
                        {"MicNoSound", "דגימת האודיו שנלקחה לא הקליטה צליל נשמע.\r\n אנא נסה שוב.\r\n בחר \"לא\" אם אתה עדיין לא שומע את ההקלטה.\r\n בחר \"כן\" אם אתה שומע את ההקלטה שלך."},
                        {"Failed", "כשל ברשות, בדוק את \"ההרשאה\" של המכשיר.\r\n הבדיקה נכשלה."},
                        {"Passed", "מבחן AudioWaveIn הושלם בהצלחה."},
                        {"SelectNext", "אנא בחר את המכשיר הבא."},
                        {"DeviceTested", "מכשיר שנבדק:"},
                        {"Enabled", "<{0} מופעל !!!>" },
                        {"MicWorksNotProperly", "מכשיר האודיו (המיקרופון) לא פועל" },
                        {"Mute", "<{0} מושתק !! כדי לבדוק, הפעל את ההשתקה של המכשיר הזה >"},
                        {"Name", "שֵׁם"},
                        {"Status", "מצב"},
                        {"Initializing", "מאתחלים" },
                        {"MicConnect", "חבר את המיקרופון כדי להתחיל בבדיקה"},
                        {"MicIssues", "בדוק את בעיות המיקרופון והפעל מחדש את הבדיקה לאחר פתרון בעיה."},
                        {"MicNoIssues", "מיקרופון (ים) מחובר ואין בעיות"},
                        {"MicNone", "לא זוהה מיקרופון מחובר"},
                        {"ReadyToTest", "מוכן לבדיקה"},
                        {"Refreshing", "מרענן"},
                        {"SpeakerNone", "לא זוהו רמקולים מחוברים"},
                        {"SpeakersConnect", "אנא חבר רמקול (ים) כדי להתחיל בבדיקה"},
                        {"Discovering", "גילוי.." },
                        {"Processing", "טחינה" },
                        {"Disabled", "מושבת" },
                        {"NotOnMute", "לא השתיק" },
                        {"OnMute", "מושתק" },
                        {"DeviceNumber", "מכשיר מס" }
                   }
                },
                {
                   SupportedLanguages["ar"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "إلغاء" },
                        {"Description", "أنت على وشك الكلام والاستماع إلى الصوت." },
                        {"Instructions", "بعد النقر على &quot;نعم&quot; ، تحدث إلى الجهاز." },
                        {"Open", "فتح" },
                        {"ToolName", "اختبار إدخال / إخراج الصوت" },
                        {"No", "رقم" },
                        {"Ok", "حسنا" },
                        {"Yes", "نعم" },
                        {"TestCancelledByUser", "تم إلغاء اختبار إدخال / إخراج الصوت من قبل المستخدم" },
                        {"Run","تشغيل" },
                        {"Refresh", "ينعش"},
                        {"Next", "التالي" },
                        {"MicSelect", "يرجى تحديد الجهاز التالي." },
                        {"SpeakerSelect", "يرجى تحديد الجهاز التالي أو إذا انتهيت ، حدد التالي." },
                        {"MicSpeak", "يرجى التحدث إلى الجهاز المدرج أدناه." },
                        {"MicTest", "يستخدم هذا الاختبار للتحقق من ناتج كل إدخال صوتي محدد." },
                        {"SpeakerTest", "يتم استخدام هذا الاختبار للتحقق من ناتج كل ناتج صوتي محدد." },
                        {"MicGetReadyToSpeak", "استعد للتحدث في جهاز الصوت" },
                        {"MicWorksProperly", "جهاز الصوت (الميكروفون) يعمل بشكل صحيح" },
                        {"Recording", "سجل.." },
                        {"SpeakerPlaying", "لعب.." },
                        { "MicVolumeDistance", "يرجى إبقاء مسافة من الميكروفون والاستماع إلى التسجيل" },
                        {"MicVolumeLow", "مستوى صوت التسجيل منخفض ، يرجى محاولة التحدث بصوت أعلى" },
                        {"MicListen", "استمع إلى التسجيل وقل &quot;نعم&quot; إذا كان صوت الميكروفون موجودًا ، وإلا قل &quot;لا&quot;" },
                        {"MicSpeak2", "اختبار الصوت VDA. هذا اختبار للتحقق من جهاز إدخال الصوت والتأكد من أنك تسمع التسجيل" },
                        { "SpeakerListen", "استمع إلى الصوت الذي يتم تشغيله. إذا كنت تسمع الصوت ، فقل &quot;نعم&quot; وإلا فقل &quot;لا&quot;." },
                        {"Wait", "لعب.." },
                        {"ChooseTest", "يرجى اختيار الصوت {0} بالعنوان {1} الذي تريد اختباره في وقت واحد ، وإلا فإن الضغط على زر الإلغاء لغلق أداة تطبيق الاختبار هذه." },
                        {"NewRun", "تشغيل جديد"},
                        {"IsDisabled", "< {0} معطل !!! يرجى تمكين هذا الجهاز للاختبار >" },
                        {"IsOnMute", "< {0} على كتم الصوت !!! يرجى إلغاء كتم الصوت عن هذا الجهاز للاختبار >" },
                        {"PleaseWait", "أرجو الإنتظار" },
                        {"MicNoSound", "لم يسجل العينة الصوتية التي تم التقاطها أي صوت مسموع.\r\n من فضلك أعد المحاولة.\r\n الضغط على \"لا\" إذا كنت لا تزال لا تسمع التسجيل.\r\n الضغط على \"نعم\" إذا سمعت تسجيلك."},
                        {"Failed", "فشل الإذن ، يرجى التحقق من \"الإذن\" للجهاز.\r\n فشل الاختبار."},
                        {"Passed", "اكتمل اختبار AudioWaveIn بنجاح."},
                        {"SelectNext", "يرجى تحديد الجهاز التالي."},
                        {"DeviceTested", "الجهاز المختبر:"},
                        {"Enabled", "<{0} تم التمكين !!!>" },
                        {"MicWorksNotProperly", "جهاز الصوت (الميكروفون) لا يعمل" },
                        {"Mute", "<{0} صامت !! يرجى إلغاء كتم الصوت عن هذا الجهاز للاختبار >"},
                        {"Name", "الاسم"},
                        {"Status", "الحالة"},
                        {"Initializing", "تهيئة" },
                        {"MicConnect", "يرجى توصيل الميكروفون لبدء الاختبار"},
                        {"MicIssues", "يرجى التحقق من مشكلات الميكروفون وإعادة تشغيل الاختبار بعد حل المشكلة."},
                        {"MicNoIssues", "تم توصيل الميكروفون (الميكروفونات) وليس لديها مشاكل"},
                        {"MicNone", "لا يوجد ميكروفون (ميكروفونات) متصل تم اكتشافه"},
                        {"ReadyToTest", "على استعداد للاختبار"},
                        {"Refreshing", "مبهج"},
                        {"SpeakerNone", "لم يتم اكتشاف أي مكبرات صوت متصلة"},
                        {"SpeakersConnect", "يرجى توصيل السماعات لبدء الاختبار"},
                        {"Discovering", "اكتشاف.." },
                        {"Processing", "معالجة" },
                        {"Disabled", "عاجز" },
                        {"NotOnMute", "ليس على كتم الصوت" },
                        {"OnMute", "في كتم الصوت" },
                        {"DeviceNumber", "جهاز رقم" }
                   }
                },
                {
                   SupportedLanguages["et"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Tühista" },
                        {"Description", "Olete kavatsenud rääkida ja kuulata heli." },
                        {"Instructions", "Pärast jaa klõpsamist rääkige seadmega." },
                        {"Open", "Avatud" },
                        {"ToolName", "Heli sisend / väljund test" },
                        {"No", "Ei" },
                        {"Ok", "Okei" },
                        {"Yes", "Jah" },
                        {"TestCancelledByUser", "Kasutaja tühistas heli sisend / väljund testi" },
                        {"Run","Jooksma" },
                        {"Refresh", "Värskenda"},
                        {"Next", "Järgmine" },
                        {"MicSelect", "Palun valige järgmine seade." },
                        {"SpeakerSelect", "Palun valige järgmine seade või kui olete lõpetanud, valige Järgmine." },
                        {"MicSpeak", "Palun rääkige allpool olevas seadmes." },
                        {"MicTest", "Seda testi kasutatakse iga valitud heli sisendi väljundi kontrollimiseks." },
                        {"SpeakerTest", "Seda testi kasutatakse iga valitud heli väljundi väljundi kontrollimiseks." },
                        {"MicGetReadyToSpeak", "Olge valmis rääkima helisalvestisse" },
                        {"MicWorksProperly", "Heli seade (mikrofon) töötab õigesti" },
                        {"Recording", "Salvestamine .." },
                        {"SpeakerPlaying", "Mängimine .." },
                        { "MicVolumeDistance", "Palun hoidke mikrofonist eemal ja kuulake salvestist" },
                        {"MicVolumeLow", "Salvestuse helitugevus on madal, proovige rääkida valjemini" },
                        {"MicListen", "Kuulake salvestust ja öelge &quot;Jah&quot;, kui mikrofoni heli on olemas, vastasel juhul ütlege &quot;Ei&quot;" },
                        {"MicSpeak2", "VDA helitest. See on test, mille abil saate kontrollida heli sisendseadet ja veenduda, et kuulete salvestist" },
                        { "SpeakerListen", "Kuulake taasesitatavat heli. Kui kuulete heli, öelge &quot;Jah&quot;, muidu öelge &quot;Ei&quot;." },
                        {"Wait", "Mängimine .." },
                        {"ChooseTest", "Valige heli {0} pealkirjaga {1}, mida soovite korraga testida, vastasel juhul vajutage doctoolide väljalülitamiseks nuppu Cancel." },
                        {"NewRun", "Uus jooksutamine"},
                        {"IsDisabled", "< {0} on keelatud !!! Testimiseks lubage see seade >" },
                        {"IsOnMute", "< {0} on vait !!! Testimiseks tühistage selle seadme hääletus >" },
                        {"PleaseWait", "Palun oota" },
                        {"MicNoSound", "Püütud heliproovis polnud ühtegi kuuldavat heli.\r\n Palun proovi uuesti.\r\n „Ei”, kui te ikka veel salvestist ei kuule.\r\n „Jah”, kui kuulete oma salvestust."},
                        {"Failed", "Loa tõrge, kontrollige seadme \"luba\".\r\n Test ebaõnnestus."},
                        {"Passed", "AudioWaveIn test lõpetati edukalt."},
                        {"SelectNext", "Palun valige järgmine seade."},
                        {"DeviceTested", "Testitud seade:"},
                        {"Enabled", "<{0} on lubatud !!!>" },
                        {"MicWorksNotProperly", "Helisalvestis (mikrofon) ei toimi" },
                        {"Mute", "<{0} on vait !! Testimiseks tühistage selle seadme hääletus >"},
                        {"Name", "Nimi"},
                        {"Status", "Staatus"},
                        {"Initializing", "Lähtestame" },
                        {"MicConnect", "Testi alustamiseks ühendage mikrofon"},
                        {"MicIssues", "Kontrollige mikrofoni probleeme ja käivitage test pärast probleemi lahendamist uuesti."},
                        {"MicNoIssues", "Mikrofon (id) on ühendatud ja probleeme pole"},
                        {"MicNone", "Ühtegi ühendatud mikrofoni ei tuvastatud"},
                        {"ReadyToTest", "Valmis testimiseks"},
                        {"Refreshing", "Värskendav"},
                        {"SpeakerNone", "Ühtegi ühendatud kõlarit ei tuvastatud"},
                        {"SpeakersConnect", "Testi alustamiseks ühendage kõlar (id)"},
                        {"Discovering", "Avastamine .." },
                        {"Processing", "Töötlemine" },
                        {"Disabled", "Vigane" },
                        {"NotOnMute", "Pole vait" },
                        {"OnMute", "Vaigistatud" },
                        {"DeviceNumber", "Seadme number" }
                   }
                },
                {
                   SupportedLanguages["is"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Hætta við" },
                        {"Description", "Þú ert að fara að tala og hlusta á hljóð." },
                        {"Instructions", "Eftir að þú hefur smellt „Já“, talaðu við tækið." },
                        {"Open", "Opið" },
                        {"ToolName", "Hljóðinntak / úttakspróf" },
                        {"No", "Nei" },
                        {"Ok", "Allt í lagi" },
                        {"Yes", "Já" },
                        {"TestCancelledByUser", "Hljóðinntak / úttakspróf hætt af notanda" },
                        {"Run","Hlaupa" },
                        {"Refresh", "Hressa"},
                        {"Next", "Næst" },
                        {"MicSelect", "Vinsamlegast veldu næsta tæki." },
                        {"SpeakerSelect", "Vinsamlegast veldu næsta tæki eða, ef þú ert búinn, veldu Næst." },
                        {"MicSpeak", "Vinsamlegast talaðu í tækið sem talið er upp hér að neðan." },
                        {"MicTest", "Þessi prófun er notuð til að sannreyna útgang á hvaða hljóðinntaki sem er valið." },
                        {"SpeakerTest", "Þessi prófun er notuð til að sannreyna útgang á hvaða hljóðútgangi sem er valið." },
                        {"MicGetReadyToSpeak", "Vertu viðbúinn að tala í hljóðtækið" },
                        {"MicWorksProperly", "Hljóðtækið (hljóðneminn) virkar rétt" },
                        {"Recording", "Upptaka .." },
                        {"SpeakerPlaying", "Leikur .." },
                        { "MicVolumeDistance", "Vinsamlegast haltu fjarlægð frá hljóðnemanum og hlustaðu á upptökuna" },
                        {"MicVolumeLow", "Hljóðstyrkur hljóðritunarinnar er lágt, reyndu að tala hærra" },
                        {"MicListen", "Hlustaðu á upptökuna og segðu „Já“ ef hljóð hljóðnemans er til staðar, annars segðu „Nei“" },
                        {"MicSpeak2", "VDA hljóðpróf. Þetta er próf til að sannreyna hljóðtæki og tryggja að þú heyrir upptökuna" },
                        { "SpeakerListen", "Hlustaðu á hljóðið sem er spilað. Ef þú heyrir hljóðið skaltu segja „Já“, annars segðu „Nei“." },
                        {"Wait", "Leikur .." },
                        {"ChooseTest", "Vinsamlegast veldu hljóð {0} með titilinn {1} sem þú vilt prófa í einu, annars skaltu ýta á hætta við hnappinn til að loka þessu prófunartólinu." },
                        {"NewRun", "Nýtt hlaup"},
                        {"IsDisabled", "< {0} er óvirkt !!! Vinsamlegast virkjaðu þetta tæki til að prófa >" },
                        {"IsOnMute", "< {0} er þaggað niður !!! Vinsamlegast slökktu á þessu tæki til að prófa >" },
                        {"PleaseWait", "Vinsamlegast vent augnablik" },
                        {"MicNoSound", "Hljóðið sem tekinn var upp tók ekki upp neitt heyranlegt hljóð.\r\n Vinsamlegast reyndu aftur.\r\n „Nei“ ef þú heyrir enn ekki upptökuna.\r\n „Já“ ef þú heyrir upptökuna þína."},
                        {"Failed", "Heimildarbilun, vinsamlegast athugaðu \"Heimildina\" fyrir tækið.\r\n Prófið mistókst."},
                        {"Passed", "AudioWaveIn prófinu lauk með góðum árangri."},
                        {"SelectNext", "Vinsamlegast veldu næsta tæki."},
                        {"DeviceTested", "Prófað tæki:"},
                        {"Enabled", "< {0} er virkt !!! >" },
                        {"MicWorksNotProperly", "Hljóðtækið (hljóðneminn) virkar ekki" },
                        {"Mute", "< {0} er þaggað!! Vinsamlegast slökktu á þessu tæki til að prófa >"},
                        {"Name", "Nafn"},
                        {"Status", "Staða"},
                        {"Initializing", "Upphafsstilla" },
                        {"MicConnect", "Vinsamlega tengdu hljóðnemann til að hefja prófið"},
                        {"MicIssues", "Vinsamlegast athugaðu vandamál með hljóðnemann og endurræstu prófið þegar búið er að laga vandamál."},
                        {"MicNoIssues", "Hljóðnemi er tengdur og engin vandamál"},
                        {"MicNone", "Engir hljóðnemar hafa verið tengdir"},
                        {"ReadyToTest", "Tilbúinn til að prófa"},
                        {"Refreshing", "Hressandi"},
                        {"SpeakerNone", "Engir hátalarar hafa verið greindir"},
                        {"SpeakersConnect", "Vinsamlegast tengdu hátalara (a) til að hefja prófið"},
                        {"Discovering", "Uppgötva .." },
                        {"Processing", "Vinnsla" },
                        {"Disabled", "Öryrki" },
                        {"NotOnMute", "Ekki þaggað niður" },
                        {"OnMute", "Þögul" },
                        {"DeviceNumber", "Tæki #" }
                   }
                },
                {
                   SupportedLanguages["sq"].Value, new Dictionary<string, string>
                   {
                        {"Cancel", "Anulo" },
                        {"Description", "Ju jeni gati të flisni dhe dëgjoni audio." },
                        {"Instructions", "Pasi të klikoni &quot;Po&quot;, bisedoni me pajisjen." },
                        {"Open", "Hapur" },
                        {"ToolName", "Testi i Hyrjes / Daljes së Audio-s" },
                        {"No", "Jo" },
                        {"Ok", "Ne rregull" },
                        {"Yes", "Po" },
                        {"TestCancelledByUser", "Testi i hyrjes / daljes së audios u anulua nga përdoruesi" },
                        {"Run","Vrapoj" },
                        {"Refresh", "rifreskoj"},
                        {"Next", "Tjetra" },
                        {"MicSelect", "Ju lutemi zgjidhni pajisjen tjetër." },
                        {"SpeakerSelect", "Ju lutemi zgjidhni pajisjen tjetër ose nëse keni mbaruar, zgjidhni Tjetra." },
                        {"MicSpeak", "Ju lutemi flisni në pajisjen e renditur më poshtë." },
                        {"MicTest", "Ky test përdoret për të verifikuar rezultatin e çdo hyrjeje të zgjedhur audio." },
                        {"SpeakerTest", "Ky test përdoret për të verifikuar daljen e çdo dalje audio të zgjedhur." },
                        {"MicGetReadyToSpeak", "Jini gati të flisni në pajisjen audio" },
                        {"MicWorksProperly", "Pajisja audio (Mikrofoni) funksionon siç duhet" },
                        {"Recording", "Regjistrimi .." },
                        {"SpeakerPlaying", "Loja .." },
                        { "MicVolumeDistance", "Ju lutemi mbani një distancë nga mikrofoni dhe dëgjoni regjistrimin" },
                        {"MicVolumeLow", "Volumi i regjistrimit është i ulët, ju lutemi provoni të flisni më fort" },
                        {"MicListen", "Dëgjoni regjistrimin dhe thoni &quot;Po&quot;, nëse zëri i mikut është i pranishëm, ndryshe thoni &quot;Jo&quot;" },
                        {"MicSpeak2", "Testi Audio i VDA. Ky është një test për të verifikuar një pajisje hyrëse audio dhe sigurohuni se dëgjoni regjistrimin" },
                        { "SpeakerListen", "Dëgjoni audio që po luhet. Nëse dëgjoni zë, thoni &quot;Po&quot;, përndryshe thoni &quot;Jo&quot;." },
                        {"Wait", "Loja .." },
                        {"ChooseTest", "Ju lutemi zgjidhni audio {0} me titull {1} që dëshironi të testoni një herë, përndryshe shtypni butonin Cancel për të mbyllur këtë aplikacion mjeti testues." },
                        {"NewRun", "Run I Ri"},
                        {"IsDisabled", "< {0} është i paaftë !!! Ju lutemi aktivizoni këtë pajisje për të testuar >" },
                        {"IsOnMute", "< {0} është I heshtur !!! Ju lutemi çaktivizoni këtë pajisje është të testoni >" },
                        {"PleaseWait", "Ju lutemi prisni" },
                        {"MicNoSound", "Shembulli audio i kapur nuk regjistroi asnjë zë të dëgjueshëm.\r\n Ju lutem provoni përsëri.\r\n &quot;Jo&quot; nëse sërish nuk dëgjoni regjistrimin.\r\n &quot;Po&quot; nëse dëgjoni regjistrimin tuaj."},
                        {"Failed", "Dështim i Lejes, Ju lutem kontrolloni \"Lejen\" e pajisjes.\r\n Testi Dështoi."},
                        {"Passed", "Testi i AudioWaveIn përfundoi me sukses."},
                        {"SelectNext", "Ju lutemi zgjidhni Pajisjen Tjetër."},
                        {"DeviceTested", "Pajisja e Testuar:"},
                        {"Enabled", "< {0} u aktivizua !!! >" },
                        {"MicWorksNotProperly", "Pajisja audio (Mikrofoni) nuk funksionon" },
                        {"Mute", "< {0} është I heshtur! Ju lutemi çaktivizoni këtë pajisje për të testuar >"},
                        {"Name", "Emri"},
                        {"Status", "një status"},
                        {"Initializing", "Inicializimi" },
                        {"MicConnect", "Ju lutemi shtypni mikrofonin për të filluar testimin"},
                        {"MicIssues", "Ju lutem kontrolloni problemet e mikrofonit dhe rinisni testin pasi të jetë rregulluar e duhura."},
                        {"MicNoIssues", "Mikrofoni është i lidhur dhe nuk ka probleme"},
                        {"MicNone", "Nuk u zbuluan mikrofona të lidhur"},
                        {"ReadyToTest", "Gati për të provuar"},
                        {"Refreshing", "Freskuese"},
                        {"SpeakerNone", "Nuk u zbuluan altoparlantë të lidhur"},
                        {"SpeakersConnect", "Ju lutemi lidhni altoparlantin për të filluar testimin"},
                        {"Discovering", "Zbulimi .." },
                        {"Processing", "Përpunimi" },
                        {"Disabled", "I paaftë" },
                        {"NotOnMute", "Jo i heshtur" },
                        {"OnMute", "Në heshtje" },
                        {"DeviceNumber", "Pajisja Nr." }
                   }
                }
            };

            /// <summary>
            /// Binds the table to a caller-supplied context. The context object is kept rather than
            /// its current language, so a later language switch on it shows up in every getter. A
            /// null context is stored as given and only fails with NullReferenceException when a
            /// getter reads Localize.Language.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // Kept in a private property. GetType().GetProperties() in the outer class returns
                // public properties only, so Localize never appears as a lookup key for
                // GetLocalizedString.
                Localize = localize;
            }

            /// <summary>
            /// Builds a table that always resolves to English, through the fixed
            /// NeutralLocalizeContext. The outer Invariant property uses this form, which is what
            /// makes GUI command matching independent of the user's language.
            /// </summary>
            public LocalizedContent()
            {
                // The neutral context reports "English", which equals
                // SupportedLanguages["en"].Value and is therefore a key of content, so every
                // getter on this instance reads the English table.
                Localize = new NeutralLocalizeContext();
            }

            /// <summary>
            /// Reads the "Cancel" entry for the current language. The Invariant copy gives the
            /// English word, which GuiEventReceived compares with the GUI's description to decide
            /// to call Fail.
            /// </summary>
            public string Cancel { get => content[Localize.Language]["Cancel"]; }

            /// <summary>
            /// Localized text sent as the description of the first AudioTestSession payload when
            /// the test initializes or is refreshed.
            /// </summary>
            public string Description { get => content[Localize.Language]["Description"]; }

            /// <summary>
            /// Entry "Instructions" for the current language. It can be fetched by name through
            /// GetLocalizedString("instructions"), and the match ignores case.
            /// </summary>
            public string Instructions { get => content[Localize.Language]["Instructions"]; }

            /// <summary>
            /// Entry "Open" for the current language. Device names built by InitialWaveInsName end
            /// in a fixed English " - Open" rather than this value.
            /// </summary>
            public string Open { get => content[Localize.Language]["Open"]; }

            /// <summary>
            /// The Invariant copy of this value is a path segment in CreateTempAudioDirectory.
            /// Changing the English text therefore moves the temp folder where recordings are
            /// placed.
            /// </summary>
            public string ToolName { get => content[Localize.Language]["ToolName"]; }

            /// <summary>
            /// Entry "No" for the current language, reachable by name through GetLocalizedString or
            /// GetInvariantString.
            /// </summary>
            public string No { get => content[Localize.Language]["No"]; }

            /// <summary>
            /// The Invariant (English) value is the command string that GuiEventReceived matches to
            /// call Pass. The GUI must send exactly this English text for the test to be marked
            /// passed.
            /// </summary>
            public string Ok { get => content[Localize.Language]["Ok"]; }

            /// <summary>
            /// Entry "Yes" for the current language, reachable by name through the reflection
            /// lookups in the outer class.
            /// </summary>
            public string Yes { get => content[Localize.Language]["Yes"]; }

            /// <summary>
            /// Logged when the GUI sends a null payload, when Cancel runs, and between separator
            /// lines at the start of each run in AudioInputOutput.
            /// </summary>
            public string TestCancelledByUser { get => content[Localize.Language]["TestCancelledByUser"]; }
            /// <summary>
            /// Entry "Run" for the current language, reachable by name through GetLocalizedString.
            /// </summary>
            public string Run { get => content[Localize.Language]["Run"]; }
            /// <summary>
            /// The Invariant value is compared with the GUI event description. A match lists all
            /// devices again through InitializeAudioInputOutputTest.
            /// </summary>
            public string Refresh { get => content[Localize.Language]["Refresh"]; }
            /// <summary>
            /// Entry "Next" for the current language, reachable by name through GetLocalizedString.
            /// </summary>
            public string Next { get => content[Localize.Language]["Next"]; }

            /// <summary>
            /// Entry "MicSelect" for the current language. Renaming this property would change the
            /// name that GetLocalizedString callers must pass.
            /// </summary>
            public string MicSelect { get => content[Localize.Language]["MicSelect"]; }
            /// <summary>
            /// Entry "SpeakerSelect" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string SpeakerSelect { get => content[Localize.Language]["SpeakerSelect"]; }
            /// <summary>
            /// Entry "MicSpeak" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicSpeak { get => content[Localize.Language]["MicSpeak"]; }
            /// <summary>
            /// Entry "MicTest" for the current language, found by property name through reflection.
            /// </summary>
            public string MicTest { get => content[Localize.Language]["MicTest"]; }
            /// <summary>
            /// Entry "SpeakerTest" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string SpeakerTest { get => content[Localize.Language]["SpeakerTest"]; }
            /// <summary>
            /// Entry "MicGetReadyToSpeak" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicGetReadyToSpeak { get => content[Localize.Language]["MicGetReadyToSpeak"]; }
            /// <summary>
            /// Entry "MicWorksProperly" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicWorksProperly { get => content[Localize.Language]["MicWorksProperly"]; }
            /// <summary>
            /// Entry "Recording" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string Recording { get => content[Localize.Language]["Recording"]; }
            /// <summary>
            /// Entry "SpeakerPlaying" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string SpeakerPlaying { get => content[Localize.Language]["SpeakerPlaying"]; }
            /// <summary>
            /// Entry "MicVolumeDistance" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicVolumeDistance { get => content[Localize.Language]["MicVolumeDistance"]; }
            /// <summary>
            /// Logged by InitialTotalResults when WaveEvaluation reports LowSound. The message is
            /// informational and does not fail the device.
            /// </summary>
            public string MicVolumeLow { get => content[Localize.Language]["MicVolumeLow"]; }
            /// <summary>
            /// Entry "MicListen" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicListen { get => content[Localize.Language]["MicListen"]; }
            /// <summary>
            /// Entry "MicSpeak2" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicSpeak2 { get => content[Localize.Language]["MicSpeak2"]; }
            /// <summary>
            /// Entry "SpeakerListen" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string SpeakerListen { get => content[Localize.Language]["SpeakerListen"]; }
            /// <summary>
            /// Sent as the description of the per-device payload that Run_WaveIn_WaveOut fires just
            /// before recording each input.
            /// </summary>
            public string Wait { get => content[Localize.Language]["Wait"]; }
            /// <summary>
            /// Description of the summary payload sent after all recordings are rated. The entry
            /// holds {0} and {1} placeholders and is sent to the GUI unformatted.
            /// </summary>
            public string ChooseTest { get => content[Localize.Language]["ChooseTest"]; }
            /// <summary>
            /// The Invariant value ("New Run") is the GUI command that starts AudioInputOutput, the
            /// full record-and-rate pass.
            /// </summary>
            public string NewRun { get => content[Localize.Language]["NewRun"]; }
            /// <summary>
            /// Appended after the device number label and the device name when a WMI endpoint is
            /// found disabled. Its text carries a {0} placeholder.
            /// </summary>
            public string IsDisabled { get => content[Localize.Language]["IsDisabled"]; }
            /// <summary>
            /// Appended after the device label and the friendly name when an input or output
            /// endpoint is found muted before a run.
            /// </summary>
            public string IsOnMute { get => content[Localize.Language]["IsOnMute"]; }
            /// <summary>
            /// Entry "PleaseWait" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string PleaseWait { get => content[Localize.Language]["PleaseWait"]; }
            /// <summary>
            /// Logged by InitialTotalResults in two cases: with the file name appended when no
            /// recording file exists, and alone when the recording is judged silent.
            /// </summary>
            public string MicNoSound { get => content[Localize.Language]["MicNoSound"]; }
            /// <summary>
            /// The Invariant value is logged by Fail. The Localized value is inserted into
            /// per-device error lines when recording or playback throws.
            /// </summary>
            public string Failed { get => content[Localize.Language]["Failed"]; }
            /// <summary>
            /// The Invariant (English) value is logged by Pass, so the stored log records success
            /// in English whatever the UI language.
            /// </summary>
            public string Passed { get => content[Localize.Language]["Passed"]; }
            /// <summary>
            /// Description of the payload sent after every input device has been recorded, before
            /// rating begins.
            /// </summary>
            public string SelectNext { get => content[Localize.Language]["SelectNext"]; }
            /// <summary>
            /// Entry "DeviceTested" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string DeviceTested { get => content[Localize.Language]["DeviceTested"]; }
            /// <summary>
            /// Logged before the device name when a disabled WMI endpoint is about to be enabled.
            /// In most tables the entry holds a {0} placeholder.
            /// </summary>
            public string Enabled { get => content[Localize.Language]["Enabled"]; }
            /// <summary>
            /// Entry "MicWorksNotProperly" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicWorksNotProperly { get => content[Localize.Language]["MicWorksNotProperly"]; }
            /// <summary>
            /// Entry "Mute" for the current language, found by property name through reflection.
            /// </summary>
            public string Mute { get => content[Localize.Language]["Mute"]; }

            /// <summary>
            /// Entry "Name" for the current language. Because the lookup compares names without
            /// regard to case, GetLocalizedString("name") returns this value.
            /// </summary>
            public string Name { get => content[Localize.Language]["Name"]; }
            /// <summary>
            /// Entry "Status" for the current language, found by property name through reflection.
            /// </summary>
            public string Status { get => content[Localize.Language]["Status"]; }
            /// <summary>
            /// Entry "Initializing" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string Initializing { get => content[Localize.Language]["Initializing"]; }
            /// <summary>
            /// Entry "MicConnect" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicConnect { get => content[Localize.Language]["MicConnect"]; }
            /// <summary>
            /// Entry "MicIssues" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicIssues { get => content[Localize.Language]["MicIssues"]; }
            /// <summary>
            /// Entry "MicNoIssues" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string MicNoIssues { get => content[Localize.Language]["MicNoIssues"]; }
            /// <summary>
            /// Passed to Cancel when a run finds no wave input devices, so the log records this
            /// text after the cancellation line.
            /// </summary>
            public string MicNone { get => content[Localize.Language]["MicNone"]; }
            /// <summary>
            /// Entry "ReadyToTest" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string ReadyToTest { get => content[Localize.Language]["ReadyToTest"]; }
            /// <summary>
            /// Entry "Refreshing" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string Refreshing { get => content[Localize.Language]["Refreshing"]; }
            /// <summary>
            /// Logged when a run finds no wave output devices. The run still goes on, recording
            /// each input without any beep.
            /// </summary>
            public string SpeakerNone { get => content[Localize.Language]["SpeakerNone"]; }
            /// <summary>
            /// Entry "SpeakersConnect" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string SpeakersConnect { get => content[Localize.Language]["SpeakersConnect"]; }
            /// <summary>
            /// Entry "Discovering" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string Discovering { get => content[Localize.Language]["Discovering"]; }
            /// <summary>
            /// Entry "Processing" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string Processing { get => content[Localize.Language]["Processing"]; }
            /// <summary>
            /// Entry "Disabled" for the current language, found by property name through
            /// reflection.
            /// </summary>
            public string Disabled { get => content[Localize.Language]["Disabled"]; }
            /// <summary>
            /// Logged before an input endpoint's friendly name just before that endpoint is
            /// unmuted.
            /// </summary>
            public string NotOnMute { get => content[Localize.Language]["NotOnMute"]; }
            /// <summary>
            /// Logged before an output endpoint's friendly name just before that endpoint is
            /// unmuted.
            /// </summary>
            public string OnMute { get => content[Localize.Language]["OnMute"]; }
            /// <summary>
            /// Prefix placed in front of device names and numbers in most per-device log lines, and
            /// between title and message in the two-argument Log overload.
            /// </summary>
            public string DeviceNumber { get => content[Localize.Language]["DeviceNumber"]; }

            /// <summary>
            /// Fixed-language context used when no framework context is supplied. It pins the table
            /// to English and exposes no change notification.
            /// </summary>
            private class NeutralLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Reports left-to-right layout, which matches the English text it selects.
                /// </summary>
                public bool IsRTL => false;

                /// <summary>
                /// Always returns "English", the display name under which the English table is
                /// stored. The setter discards any value, so the language of this context cannot be
                /// changed.
                /// </summary>
                public string Language { get => "English"; set { } }

                /// <summary>
                /// Explicit interface implementation with empty accessors. Added handlers are not
                /// stored and the event is never raised, which fits a language that cannot change.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }


        /// <summary>
        /// Resolves the test id from the supplied guid provider, then prepares the folder that
        /// recordings are written to. Failures while preparing the folder are logged, not thrown,
        /// so construction still succeeds without a usable directory.
        /// </summary>
        public AudioInputOutputTest(IToolGuids guids)
            : base()
        {
            // Must run before CreateTempAudioDirectory, because that method puts this.Id into the
            // folder path. GetType().Name gives the runtime type, so a derived class is looked up
            // under its own name.
            id = guids.GetGuid(GetType().Name);
            // CreateTempAudioDirectory already catches its own errors and returns an empty string.
            // This outer handler covers anything thrown outside that method's try, such as
            // building the Invariant table.
            try
            {
                // Create directory to store the audio file recorded by microphone
                TempAudioDirectory = CreateTempAudioDirectory();
            }
            catch (Exception e)
            {
                // Field initializers run before the constructor body, so logMsg already exists
                // here. This entry is discarded later, because InitializeAudioInputOutputTest
                // replaces the StringBuilder.
                Log(e.Message);
            }

        }

        /// <summary>
        /// Set only by Pass and cleared by Cancel, Fail and initialization. It feeds ResultMetaData
        /// as the pass flag.
        /// </summary>
        private bool IsTestPassed = false;

        /// <summary>
        /// Set together with IsTestPassed by Pass and reported in ResultMetaData. Each run and each
        /// Cancel or Fail clears it.
        /// </summary>
        private bool ForceCancelToPass = false;

        /// <summary>
        /// Folder handed to every WaveInputInstance when the inputs are listed. It is null if
        /// directory creation threw past its own handler, and empty if CreateTempAudioDirectory
        /// caught a failure.
        /// </summary>
        private readonly String TempAudioDirectory;
        /// <summary>
        /// Assigned once in the constructor from the guid provider, and read by Id and by the temp
        /// path.
        /// </summary>
        private readonly Guid id;

        /// <summary>
        /// Exposes the constructor-assigned guid, which is also the last segment of the temp audio
        /// folder.
        /// </summary>
        public override Guid Id => this.id;

        /// <summary>
        /// Tells the framework that this test provides a troubleshooting UI, which is the GUI that
        /// GuiEventReceived talks to.
        /// </summary>
        public override bool HasTroubleshootingUI => true;

        /// <summary>
        /// Defaults to TimeSpan.MinValue and can be overridden or set, but nothing in this class
        /// reads it.
        /// </summary>
        public virtual TimeSpan MinimumEventPeriod { get; set; } = TimeSpan.MinValue;

        /// <summary>
        /// Backing field for the lazily built English table.
        /// </summary>
        private AudioInputOutputTest.LocalizedContent invariant;

        /// <summary>
        /// English-only string table used wherever text must not depend on the user's language:
        /// matching GUI commands, the temp folder name, and the Passed and Failed log lines.
        /// </summary>
        public AudioInputOutputTest.LocalizedContent Invariant
        {
            get
            {
                // First access builds the table and later accesses reuse it. There is no locking,
                // so two threads reading it first at the same moment could each build one, and the
                // last assignment wins.
                if (this.invariant == null)
                {
                    this.invariant = new AudioInputOutputTest.LocalizedContent();
                }

                // After the first call this always returns the same instance.
                return this.invariant;
            }
        }

        /// <summary>
        /// Backing field for the table bound to the framework's language context.
        /// </summary>
        private AudioInputOutputTest.LocalizedContent localized;

        /// <summary>
        /// String table that follows base.Localize, used for text shown to the user and for most
        /// log lines.
        /// </summary>
        public AudioInputOutputTest.LocalizedContent Localized
        {
            get
            {
                // Built on first use, so base.Localize must be available by the time any localized
                // text is needed, not necessarily at construction.
                if (this.localized == null)
                {
                    // Holds the context object itself, so a language change made later through
                    // base.Localize changes what this same instance returns.
                    this.localized = new AudioInputOutputTest.LocalizedContent(base.Localize);
                }

                // The cached table is returned on every later call.
                return this.localized;
            }
        }

        /// <summary>
        /// Process-wide cache for the parameterless FindSupportedLanguage. It is filled on first
        /// use and shared by all instances.
        /// </summary>
        private static string defaultLanguage = null;

        /// <summary>
        /// Resolves a string by matching the key against LocalizedContent property names, ignoring
        /// case, and reading that property from the Localized table. For example, "micnone" matches
        /// MicNone and returns the current language's no-microphone message. A key that matches no
        /// property comes back unchanged. A null key throws NullReferenceException on
        /// ToLowerInvariant.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection lists public instance properties only, so the private Localize property
            // can never be matched.
            foreach (var p in this.Localized.GetType().GetProperties())
            {
                // Both sides are lowered with the invariant culture, so "MICNONE" and "MicNone"
                // compare equal whatever the current culture is.
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading the property performs the two-level table lookup, so an unknown
                    // language throws KeyNotFoundException from here. A null value falls back to
                    // the key.
                    return p?.GetValue(this.Localized)?.ToString() ?? key;
                }
            }
            // Reached only when no property name matched.
            return key;
        }

        /// <summary>
        /// Same name lookup as GetLocalizedString, but against the English-only Invariant table. It
        /// gives language-independent text for the same keys, and unmatched keys return unchanged.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // The reflection runs over the Invariant instance's type, which is the same
            // LocalizedContent type, so both lookups accept the same set of keys.
            foreach (var p in this.Invariant.GetType().GetProperties())
            {
                // Matching ignores case, using invariant-culture lowering on both sides.
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The neutral context always reports "English", so this read cannot fail on
                    // the language lookup.
                    return p?.GetValue(this.Invariant)?.ToString() ?? key;
                }
            }
            // Key returned unchanged when no property matches.
            return key;
        }

        /// <summary>
        /// Collects all log lines for the current session. InitializeAudioInputOutputTest replaces
        /// it, and CleanupTest hands its full text to the base logger in one call.
        /// </summary>
        private StringBuilder logMsg = new StringBuilder();

        /// <summary>
        /// Starts true, so a session that ends without Pass or Fail reports as cancelled. Fail sets
        /// it false; Pass leaves it unchanged.
        /// </summary>
        private bool IsCancelled = true;

        /// <summary>
        /// Wave capture devices. They are listed again at initialization and at the start of each
        /// run, and each one owns the recording file that InitialTotalResults rates.
        /// </summary>
        private IList<WaveInputInstance> WaveInputInstances = new List<WaveInputInstance>();

        /// <summary>
        /// Wave playback devices. Each one plays the beep while an input records, and an empty list
        /// switches the recording to a fixed 5-second wait.
        /// </summary>
        private IList<WaveOutputInstance> WaveOutputInstances = new List<WaveOutputInstance>();

        /// <summary>
        /// WMI audio endpoints. They are listed in the log, and any found disabled are enabled
        /// before a run.
        /// </summary>
        private IList<Win32_PnPEntity_Instance> WmiInstances = new List<Win32_PnPEntity_Instance>();

        /// <summary>
        /// Core audio capture endpoints. They give friendly names (matched by DeviceNumber) and
        /// volume control for inputs.
        /// </summary>
        private IList<XMMDevice> XmmInputInstances = new List<XMMDevice>();

        /// <summary>
        /// Volume levels of input and output endpoints saved before a run and restored after it.
        /// Only endpoints whose GetVolume returned non-null are included.
        /// </summary>
        private IList<MasterVolumeState> OriginalVolumes = new List<MasterVolumeState>();

        /// <summary>
        /// Built fresh on every read from the three flags. Pass gives (passed true, IsCancelled
        /// unchanged, force true), Cancel gives (false, true, false), and Fail gives (false, false,
        /// false). A session with no outcome event reports the initial (false, true, false).
        /// </summary>
        protected override ToolFrameworkPackage.IResultMetaData ResultMetaData => new AudioInputOutputTestResultMetaData(this.IsTestPassed, this.IsCancelled, AudioInputOutputTestResultMetaData.ToolName.AudioRecord, ForceCancelToPass);

        /// <summary>
        /// Instance list the framework can read. No code in this class adds to it.
        /// </summary>
        private readonly List<string> instances = new List<string>();

        /// <summary>
        /// Returns the field itself, so callers see and can change this same list.
        /// </summary>
        public override List<string> Instances => this.instances;

        /// <summary>
        /// Virtual hook with an empty body that derived tests may override.
        /// </summary>
        public virtual void FireInitialEvent()
        {
        }

        /// <summary>
        /// Allows installation only when the registry lists at least one input and at least one
        /// output device. With either list empty, Any() gives false and the result is false.
        /// </summary>
        public override bool ExPreInstall()
        {
            // Both queries run only if the first one finds a device, because && short-circuits.
            return RegistryDevices.GetInputInstances().Any() && RegistryDevices.GetOutputInstances().Any();
        }

        /// <summary>
        /// Overridden with an empty body, so nothing runs here when the framework calls it.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {
        }

        /// <summary>
        /// Entry point from the framework. The work is delegated to the same routine the GUI's
        /// Refresh command calls.
        /// </summary>
        public override void InitializeTest(string instance)
        {
            this.InitializeAudioInputOutputTest();
        }

        /// <summary>
        /// Moves the session log accumulated in logMsg to the base logger. Anything logged after
        /// this call stays in the builder until the next initialization replaces it.
        /// </summary>
        public override void CleanupTest()
        {
            base.Log(logMsg.ToString());
        }

        /// <summary>
        /// Lists devices from four sources, clears the log and the result flags, and sends the GUI
        /// the initial device lists. Any exception here logs its message and cancels the tool, so a
        /// partial listing is never shown.
        /// </summary>
        private void InitializeAudioInputOutputTest()
        {
            // A failure in any of the four listings, or while building the payload, jumps to the
            // handler below.
            try
            {
                // WMI endpoints listed first. They are used for logging and for
                // InitialWaveInsName's parameter.
                this.WmiInstances = WmiAudioEndpoints.GetInstances().ToList();
                // Capture endpoints provide friendly names for inputs by matching DeviceNumber.
                this.XmmInputInstances = XMMDevices.GetInputInstances().ToList();
                // Wave inputs are created with the temp folder, and each one later exposes the
                // Filename of its recording.
                this.WaveInputInstances = WaveInstances.GetInputInstances(this.TempAudioDirectory).ToList();
                // Playback devices; only their product names and numbers go into the initial
                // payload.
                this.WaveOutputInstances = WaveInstances.GetOutputInstances().ToList();

                // Clear Log
                this.logMsg = new StringBuilder();

                // Clear Test Result
                this.IsTestPassed = false;
                // Cleared along with the pass flag so a Refresh after Ok starts from a neutral
                // result.
                this.ForceCancelToPass = false;
                // Reset to true, so until Fail or Pass runs the session reports as cancelled.
                this.IsCancelled = true;
                // ToList forces the lazy InitialWaveIns and InitialWaveOuts iterators right here,
                // so the GUI receives a snapshot of the device lists just listed.
                var payload = new AudioTestSession()
                {
                    description = Localized.Description,
                    inputinstances = this.InitialWaveIns().ToList(),
                    outputinstances = this.InitialWaveOuts().ToList(),
                };
                // Pushes the snapshot to the GUI before logging, so the device lists appear even
                // if a later log call were slow.
                base.FrameworkContext.FireTestDataReceived(payload);

                //Log Initialize
                foreach (var i in this.WmiInstances)
                {
                    // Each device's ToString text becomes one log line; empty strings are skipped
                    // by Log.
                    Log(i.ToString());
                }
                foreach (var i in this.WaveInputInstances)
                {
                    // Logged after WMI devices, so the log order is always WMI, then wave inputs,
                    // then wave outputs.
                    Log(i.ToString());
                }
                foreach (var i in this.WaveOutputInstances)
                {
                    // Wave outputs are logged last.
                    Log(i.ToString());
                }
            }
            catch (Exception e)
            {
                // The error message is kept in the new log builder created above, unless the
                // failure happened before that builder was replaced.
                Log(e.Message);
                // Ends the tool instead of leaving the GUI with incomplete device data. The result
                // flags keep whatever values they held when the failure occurred.
                base.FrameworkContext.CancelTool();
            }
        }

        /// <summary>
        /// Handles one GUI event, sent as JSON for AudioTestEventArgs. The description is compared
        /// with English command strings from Invariant. A description that matches none of the four
        /// commands is ignored without logging. Any exception, including invalid JSON or a failure
        /// inside a run, cancels the tool with the exception message.
        /// </summary>
        public override async Task GuiEventReceived(string data)
        {
            // The whole dispatch, including the awaited run, sits inside this try, so exceptions
            // from AudioInputOutput are handled here.
            try
            {
                // Malformed JSON throws and reaches the handler below. The JSON literal null
                // deserializes to a null payload.
                var payload = JsonConvert.DeserializeObject<AudioTestEventArgs>(data);

                // A null payload only logs the cancellation text and returns. The tool is not
                // cancelled and no result flag changes.
                if (payload == null)
                {
                    Log(Localized.TestCancelledByUser);
                    return;
                }

                // The description may be null; none of the equality checks below match null, so
                // such an event does nothing.
                var d = payload.description;
                // The comparison is exact and case-sensitive against English text, so the GUI must
                // send "Refresh" itself, not a translation.
                if (d == Invariant.Refresh)
                {
                    // Lists devices again and resets log and flags, just as the first
                    // initialization does.
                    this.InitializeAudioInputOutputTest();
                }
                else if (d == Invariant.NewRun)
                {
                    // Awaited, so a second event that arrives while a run is in progress is
                    // handled according to how the framework delivers events.
                    await this.AudioInputOutput();
                }
                else if (d == Invariant.Cancel)
                {
                    // A GUI Cancel is recorded as a failure (IsCancelled false), not through the
                    // private Cancel method.
                    this.Fail(String.Empty);
                }
                else if (d == Invariant.Ok)
                {
                    // A GUI Ok marks the test passed and closes the tool.
                    this.Pass(String.Empty);
                }
            }
            catch (Exception e)
            {
                // Cancel logs the cancellation text followed by the exception message and records
                // the session as cancelled.
                this.Cancel(e.Message);
            }
        }

        /// <summary>
        /// Marks success and closes the tool through the framework. IsCancelled is left as it was,
        /// so after a normal session ResultMetaData carries passed true, cancelled true and
        /// force-pass true together.
        /// </summary>
        public override void Pass(string msg = "")
        {
            // The English Passed text is logged whatever the UI language.
            this.Log(Invariant.Passed);
            this.IsTestPassed = true;
            // Set with the pass flag so the result metadata can treat the cancel-based shutdown
            // that follows as a pass.
            this.ForceCancelToPass = true;
            // CancelTool is how every outcome ends the tool; the flags set before it decide how
            // the result reads.
            base.FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Records a cancelled outcome: logs the cancellation text and the reason, sets
        /// IsCancelled, clears both pass flags, and shuts the tool down.
        /// </summary>
        private void Cancel(string msg = "")
        {
            // Localized text first, then the reason; an empty reason is skipped by Log.
            this.Log(Localized.TestCancelledByUser);
            this.Log(msg);
            // Written explicitly even though it starts true, because Fail may have cleared it
            // earlier in the session.
            this.IsCancelled = true;
            this.IsTestPassed = false;
            this.ForceCancelToPass = false;
            // After this the framework owns shutdown; the metadata reads (false, true, false).
            base.FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Records a failed outcome: logs the English Failed text and the reason, and clears all
        /// three flags, so the result is distinct from a cancellation.
        /// </summary>
        private void Fail(string msg = "")
        {
            // Uses the Invariant text, so failure lines in the log are always English.
            this.Log(Invariant.Failed);
            this.Log(msg);
            // Clearing this is what sets a failure apart from a cancellation in ResultMetaData.
            this.IsCancelled = false;
            this.IsTestPassed = false;
            this.ForceCancelToPass = false;
            // Closes the tool; the metadata reads (false, false, false).
            base.FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Lazily turns each wave input into a GUI device entry that has a display name and a
        /// device number. The list is not walked until a caller enumerates it, so it reflects
        /// WaveInputInstances at that moment.
        /// </summary>
        private IEnumerable<AudioDeviceInstance> InitialWaveIns()
        {
            foreach (var i in this.WaveInputInstances)
            {
                // The name prefers the core audio friendly name matched by DeviceNumber and falls
                // back to the wave product name.
                yield return new AudioDeviceInstance { Name = InitialWaveInsName(i, this.WmiInstances, this.XmmInputInstances), devicenumber = i.DeviceNumber };
            }
        }

        /// <summary>
        /// Lazily turns each wave output into a GUI device entry using its product name and number,
        /// with no lookup in other sources.
        /// </summary>
        private IEnumerable<AudioDeviceInstance> InitialWaveOuts()
        {
            foreach (var i in this.WaveOutputInstances)
            {
                // Output entries carry no result, so only inputs are rated in the summary.
                yield return new AudioDeviceInstance { Name = i.ProductName, devicenumber = i.DeviceNumber };
            }
        }

        /// <summary>
        /// Full test pass. It lists devices again, saves endpoint volumes, enables and unmutes
        /// endpoints and sets them to full volume, records each input while beeping each output,
        /// puts the saved volumes back, rates each recording, and sends a summary to the GUI. A
        /// driver query started at the beginning is finished at the end. With no inputs the pass is
        /// cancelled before any volume is changed.
        /// </summary>
        private async Task AudioInputOutput()
        {
            // Started before anything else; its handle is passed to FinalizeDriverInfoAsync at the
            // end, so the query can proceed while the devices are tested.
            var systemAudioCaptureDrivers = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.AudioCapture);
            // Clears any force-pass flag left by an earlier Ok in this session, so only a new Pass
            // can set it.
            ForceCancelToPass = false;
            // Separator lines mark where each run begins in the accumulated log.
            Log("========================================");
            Log(Localized.TestCancelledByUser);
            Log("========================================");
            // Listed again for each run, so devices connected after initialization are included
            // and removed ones are dropped.
            this.WaveInputInstances = WaveInstances.GetInputInstances(this.TempAudioDirectory).ToList();
            // Stops before touching any volume or device state when no capture device exists.
            if (this.WaveInputInstances == null || (this.WaveInputInstances.Count <= 0))
            {
                // Cancel logs the cancellation text and the no-microphone text and closes the tool
                // with (false, true, false).
                this.Cancel(Localized.MicNone);
                return;
            }
            // Lists WMI endpoints, playback devices and capture endpoints again so names and
            // volume handles match the current inputs.
            this.WmiInstances = WmiAudioEndpoints.GetInstances().ToList();
            this.WaveOutputInstances = WaveInstances.GetOutputInstances().ToList();
            this.XmmInputInstances = XMMDevices.GetInputInstances().ToList();
            // Core audio render endpoints are used only for saving, unmuting, raising and
            // restoring volume. Playback itself goes through WaveOutputInstances.
            var Outputs = XMMDevices.GetOutputInstances().ToList();

            // Store & Reset Volume
            this.OriginalVolumes = new List<MasterVolumeState>();
            // Capture endpoints are saved first and render endpoints second, all into the one
            // OriginalVolumes list.
            foreach (var e in this.XmmInputInstances)
            {
                // Endpoints without a volume interface return null and are not saved.
                var volumeManager = e.GetVolume();
                if (volumeManager != null)
                {
                    // Both the level and its scalar form are captured and later passed back
                    // together to SetVolume. The mute state is not part of the saved entry.
                    this.OriginalVolumes.Add(new MasterVolumeState() { XMMDevice = e, OriginalMasterVolumeLevel = volumeManager.MasterVolumeLevel, OriginalMasterVolumeLevelScalar = volumeManager.MasterVolumeLevelScalar });
                    // Saved values are logged so the restore lines at the end can be matched
                    // against them.
                    Log($"volume save: {volumeManager.MasterVolumeLevel} {volumeManager.MasterVolumeLevelScalar} {e.FriendlyName}");
                }
            }
            // Render endpoints are saved the same way as capture endpoints.
            foreach (var e in Outputs)
            {
                // A null volume manager skips this endpoint when saving.
                var volumeManager = e.GetVolume();
                if (volumeManager != null)
                {
                    // Same two values as for inputs, stored with the device so the restore loop
                    // can call SetVolume on it.
                    this.OriginalVolumes.Add(new MasterVolumeState() { XMMDevice = e, OriginalMasterVolumeLevel = volumeManager.MasterVolumeLevel, OriginalMasterVolumeLevelScalar = volumeManager.MasterVolumeLevelScalar });
                    // Each save line names the endpoint by friendly name.
                    Log($"volume save: {volumeManager.MasterVolumeLevel} {volumeManager.MasterVolumeLevelScalar} {e.FriendlyName}");
                }
            }

            // A blank line separates the volume-save block from the device listing in the log.
            this.logMsg.AppendLine();

            // Missing outputs do not stop the run. They only change how long each input records,
            // as Run_WaveIn_WaveOut shows.
            if (this.WaveOutputInstances == null || this.WaveOutputInstances.Count <= 0)
            {
                // The log notes the absence of speakers; the GUI is not told here.
                this.Log(Localized.SpeakerNone);
            }

            // Every source is logged in turn: WMI, wave inputs, capture endpoints, wave outputs,
            // render endpoints.
            foreach (var i in this.WmiInstances)
            {
                this.Log(i.ToString());
            }

            // Wave inputs are logged after WMI endpoints.
            foreach (var i in this.WaveInputInstances)
            {
                this.Log(i.ToString());
            }

            // Capture endpoints are logged next.
            foreach (var i in XmmInputInstances)
            {
                this.Log(i.ToString());
            }

            // Wave outputs are logged next.
            foreach (var i in WaveOutputInstances)
            {
                this.Log(i.ToString());
            }

            // Render endpoints are logged last.
            foreach (var i in Outputs)
            {
                this.Log(i.ToString());
            }

            // Disabled WMI endpoints are switched on so their recordings can be taken. The change
            // is not reversed after the run.
            foreach (var wmiDevice in WmiInstances)
            {
                // Enabled() is queried per device, and only devices that report disabled are
                // changed.
                if (!wmiDevice.Enabled())
                {
                    // The log line is built by concatenation; the placeholder inside the
                    // IsDisabled text stays as written.
                    Log(Localized.DeviceNumber + wmiDevice.Name + Localized.IsDisabled);
                    Log(Localized.Enabled + wmiDevice.Name);
                    // Enable is called after the two log lines, so an exception here still leaves
                    // them in the log and reaches GuiEventReceived's handler.
                    wmiDevice.Enable();
                }
            }

            // Every capture endpoint is unmuted and set to full level, so the recording is taken
            // at full input level whatever the user had set.
            foreach (var wmiDevice in XmmInputInstances)
            {
                // A null volume manager skips the mute check only; the SetVolume call below still
                // runs for that endpoint.
                var volumeManage = wmiDevice.GetVolume();
                if (volumeManage != null)
                {
                    // Only muted endpoints are logged and changed.
                    if (volumeManage.Mute)
                    {
                        Log(Localized.DeviceNumber + wmiDevice.FriendlyName + Localized.IsOnMute);
                        Log(Localized.NotOnMute + wmiDevice.FriendlyName);
                        // Unmuting writes through the volume manager, and this change is not
                        // undone by the restore loop.
                        volumeManage.Mute = false;
                    }
                }
                // A level of 100 is passed to this device's own SetVolume overload, which takes
                // one argument.
                wmiDevice.SetVolume(100);
            }

            // Render endpoints get the same treatment as capture endpoints, so the beep can be
            // heard and captured.
            foreach (var wmiDevice in Outputs)
            {
                // The volume manager may be null; then only SetVolume runs.
                var volumeManage = wmiDevice.GetVolume();
                if (volumeManage != null)
                {
                    // Muted outputs are logged and then unmuted.
                    if (volumeManage.Mute)
                    {
                        Log(Localized.DeviceNumber + wmiDevice.FriendlyName + Localized.IsOnMute);
                        Log(Localized.OnMute + wmiDevice.FriendlyName);
                        // Like the input loop, this is not reverted afterwards.
                        volumeManage.Mute = false;
                    }
                }
                // Each output is set to full level before the beeps play.
                wmiDevice.SetVolume(100);
            }

            // Runs synchronously and blocks this thread for its whole duration, including the
            // Task.Delay waits inside it.
            this.Run_WaveIn_WaveOut();

            // Every saved level is restored in save order, inputs then outputs.
            foreach (var audioLevel in this.OriginalVolumes)
            {
                // Each restore has its own try, so one endpoint that throws does not stop the rest
                // from being restored.
                try
                {
                    // Logged before the call, so a restore that fails still leaves a line showing
                    // what was tried.
                    Log($"Restore volume: {audioLevel.OriginalMasterVolumeLevel} {audioLevel.OriginalMasterVolumeLevelScalar} {audioLevel.XMMDevice.FriendlyName}");
                    // Uses the two-argument SetVolume with the saved level and scalar, unlike the
                    // one-argument call used to raise the volume.
                    audioLevel.XMMDevice.SetVolume(audioLevel.OriginalMasterVolumeLevel, audioLevel.OriginalMasterVolumeLevelScalar);
                }
                catch
                {
                }
            }

            // A blank line separates the restore block from the rating output.
            this.logMsg.AppendLine();

            // Each input is rated in order; InitialTotalResults adds its own log lines and returns
            // null when no recording file exists.
            var instanceResults = new List<AudioDeviceInstance>();
            foreach (var e in this.WaveInputInstances)
            {
                // Each entry pairs the same display name used in earlier payloads with the rating
                // for that device.
                instanceResults.Add(new AudioDeviceInstance
                {
                    Name = InitialWaveInsName(e, this.WmiInstances, this.XmmInputInstances),
                    devicenumber = e.DeviceNumber,
                    result = this.InitialTotalResults(e),
                });
            }
            // The summary resends the output list as well, so the GUI gets both lists in one
            // payload.
            var summary = new AudioTestSession
            {
                description = Localized.ChooseTest,
                inputinstances = instanceResults,
                outputinstances = this.InitialWaveOuts().ToList()
            };
            // Sent after volumes are restored, so the user's levels are back before the summary
            // appears.
            base.FrameworkContext.FireTestDataReceived(summary);

            // Waits for the driver query started at the top and hands its result to the framework.
            // An exception here reaches GuiEventReceived, which cancels the tool.
            await DriverInfoLogger.FinalizeDriverInfoAsync(base.FrameworkContext, systemAudioCaptureDrivers, DriverCategory.AudioCapture);
        }

        /// <summary>
        /// Records each wave input in turn. Before each one the GUI gets a Wait payload with the
        /// device name. The previous recording is cleaned, there is a one-second wait, recording
        /// starts, the beep plays on each output (or there is a 5-second pause with no outputs),
        /// and recording stops. Errors are logged per device and the loop goes on. Example: two
        /// inputs and no outputs take at least 12 seconds of waits.
        /// </summary>
        private void Run_WaveIn_WaveOut()
        {
            // Inputs are handled one at a time, so no two recordings overlap.
            foreach (var curWaveInOutInstance in WaveInputInstances)
            {
                // An error on one input is logged and the next input is still tried.
                try
                {
                    // The name matches what the GUI showed in its device list, so the user can
                    // tell which device is being recorded.
                    var payload = new AudioTestSession
                    {
                        description = Localized.Wait,
                        devicetested = InitialWaveInsName(curWaveInOutInstance, this.WmiInstances, this.XmmInputInstances),
                    };
                    // Sent before cleanup and the delay, so the prompt appears at least a second
                    // before recording begins.
                    base.FrameworkContext.FireTestDataReceived(payload);

                    // Cleanup Wave File Before Each Test
                    curWaveInOutInstance.Cleanup();
                    // Blocks for one second. GetAwaiter is not used, so any exception would come
                    // wrapped in AggregateException, although a plain delay does not throw.
                    Task.Delay(TimeSpan.FromSeconds(1)).Wait();

                    // Start recording
                    curWaveInOutInstance.StartRecording();
                    // Null or empty output lists both take the timed path.
                    if (WaveOutputInstances == null || WaveOutputInstances.Count <= 0)
                    {
                        // Without outputs, the recording window is a fixed 5-second blocking wait.
                        Task.Delay(TimeSpan.FromSeconds(5)).Wait();
                    }
                    else
                    {
                        // With outputs present, the recording lasts as long as playback on each
                        // output takes, one after another. Example: three inputs and two outputs
                        // give six playbacks.
                        foreach (var info in WaveOutputInstances)
                        {
                            // A failing output is logged and skipped, so the recording continues
                            // with the remaining outputs.
                            try
                            {
                                // Plays the beep resource on this output while the current input
                                // records.
                                info.StartPlaying(SoundResources.beep, 1f);
                                // Called right after StartPlaying, so the sound this output adds
                                // is whatever StartPlaying produced before it returned.
                                info.StopPlaying();
                            }
                            catch (Exception ex)
                            {
                                // Line layout: device label, number, " , ", product name, the
                                // Failed text, then the exception message, all in one line.
                                Log(Localized.DeviceNumber + info.DeviceNumber + " , " + info.ProductName + Localized.Failed + ex.Message);
                            }
                        }
                    }
                    // Stop recording
                    curWaveInOutInstance.StopRecording();
                }
                catch (Exception e)
                {
                    // Same layout as the output error line, but for the input whose cleanup,
                    // recording or playback loop threw.
                    Log(Localized.DeviceNumber + curWaveInOutInstance.DeviceNumber + " , " + curWaveInOutInstance.ProductName + Localized.Failed + e.Message);
                }
            }
            // Sent once after all inputs have been recorded, before AudioInputOutput restores
            // volumes and rates the files.
            var menuPayload = new AudioTestSession
            {
                description = Localized.SelectNext,
            };
            base.FrameworkContext.FireTestDataReceived(menuPayload);
        }

        /// <summary>
        /// Rates one input's recording file. A missing file logs and returns null. Otherwise
        /// WaveEvaluation statistics are logged and packed into a result, and only NoSound fails
        /// the device. Example: LowSound true with NoSound false gives passed true plus a
        /// low-volume log line, while NoSound true gives passed false.
        /// </summary>
        private AudioLevelResult InitialTotalResults(WaveInputInstance inputInstance)
        {
            // The file name comes from the input instance, which was created with the temp audio
            // folder.
            string fname = inputInstance.Filename;
            // Defaults to passing; only the NoSound check below can change it.
            var passed = true;
            // Built once and logged before the checks, so every rating in the log starts with the
            // device it belongs to.
            var deviceDescription = Localized.DeviceNumber + inputInstance.DeviceNumber + " , " + inputInstance.ProductName;

            this.Log(deviceDescription);

            // A missing file means recording produced nothing to rate, which is different from a
            // silent recording.
            if (!File.Exists(fname))
            {
                // The file path is appended directly after the no-sound text.
                this.Log(Localized.MicNoSound + fname);
                // A null result reaches the GUI summary for this device; the caller does not
                // replace it.
                return null;
            }

            // All level analysis happens in WaveEvaluation; this method only reads Max, Min,
            // LowSound and NoSound from it.
            var StatsGenerator = new WaveEvaluation(fname);

            // The evaluator's full ToString text is kept in the log for diagnosis.
            this.Log(StatsGenerator.ToString());

            // Low sound only adds advice to the log and leaves passed unchanged.
            if (StatsGenerator.LowSound)
            {
                this.Log(Localized.MicVolumeLow);
            }

            // Checked independently of LowSound, so both messages can appear for one recording.
            if (StatsGenerator.NoSound)
            {
                this.Log(Localized.MicNoSound);
                passed = false;
            }

            // Copies the evaluator's numbers and flags unchanged, adding the passed verdict.
            return new AudioLevelResult
            {
                MaxLevel = StatsGenerator.Max,
                MinLevel = StatsGenerator.Min,
                lowsound = StatsGenerator.LowSound,
                nosound = StatsGenerator.NoSound,
                passed = passed
            };
        }

        //generate log
        private void Log(string msg)
        {
            // Null or empty messages are dropped, so callers can pass optional reasons such as
            // String.Empty without adding blank lines.
            if (string.IsNullOrEmpty(msg))
                return;

            // Each message becomes one line; the interpolation yields the message text as is.
            this.logMsg.AppendLine($"{msg}");
        }

        /// <summary>
        /// Joins a title and a message with the localized device-number label between them. Both
        /// parts must be non-empty or nothing is logged. Example in English: title "Mic" and
        /// message "2" produce "MicDevice #2".
        /// </summary>
        private void Log(string title, string msg)
        {
            // Either part missing drops the whole line, not only that part.
            if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(msg))
                return;

            // No spaces are added around the label, so any spacing must already be in title or
            // msg.
            this.Log(title + Localized.DeviceNumber + msg);
        }
        /// <summary>
        /// Writes one informational event through a new EventLogger named after the tool each time
        /// it is called.
        /// </summary>
        private static void WriteEvent(string message, ToolFrameworkPackage.EventLoggerInstanceId instanceId, params object[] args)
        {
            // A new logger is created per call and is not kept on the instance.
            var logger = new ToolFrameworkPackage.EventLogger("Audio Input/Output Test");
            // The call is not awaited, so this method returns without waiting for the write to
            // finish.
            logger.InformationAsync(message, instanceId, args);
        }

        /// <summary>
        /// Builds and creates the folder for recordings under the user temp path, using the English
        /// tool name and this test's id. Any failure returns an empty string instead of throwing.
        /// </summary>
        private String CreateTempAudioDirectory()
        {
            try
            {
                // Example: temp path, then "Audio Input/Output Test", then the guid. On Windows
                // the slash in the tool name is a directory separator, so the folders nest as
                // "Audio Input" and "Output Test". Id must already be set when this runs.
                String tempdir = Path.Combine(Path.GetTempPath(), Invariant.ToolName, this.Id.ToString());
                // CreateDirectory does nothing if the folder exists, so repeated construction
                // reuses the same path for the same id.
                Directory.CreateDirectory(tempdir);
                return tempdir;
            }
            catch
            {
                // Failures give an empty folder string, which is then passed as is to every wave
                // input.
                return String.Empty;
            }
        }

        /// <summary>
        /// Gives the display name for a wave input. It takes the friendly name of the capture
        /// endpoint with the same DeviceNumber if one exists, else the wave product name, and
        /// always appends the device number and " - Open". Example: a matching endpoint named
        /// "Microphone" and device number 1 give "Microphone #1 - Open".
        /// </summary>
        private static string InitialWaveInsName(WaveInputInstance inputInstance, IList<Win32_PnPEntity_Instance> Win32Devices, IList<AudioTools.XMMDevice> XMMDevices)
        {
            // The first endpoint with an equal DeviceNumber wins; the list order decides if two
            // match.
            var CoreAudioDevice = XMMDevices.FirstOrDefault(e => Compare(e, inputInstance));
            if (CoreAudioDevice != null)
            {
                // The suffix is fixed English text and is not taken from the localized table.
                return CoreAudioDevice.FriendlyName + " #" + inputInstance.DeviceNumber.ToString() + " - Open";
            }
            else
            {
                // Used when no capture endpoint has the same number, so the name is the wave
                // product name.
                return inputInstance.ProductName + " #" + inputInstance.DeviceNumber.ToString() + " - Open";
            }
        }

        /// <summary>
        /// Matches a WMI device to a wave instance when the WMI name starts with the wave product
        /// name, ignoring case. Either argument null gives false. Example: "USB Audio Device (Mic)"
        /// matches the product name "USB Audio". A null e.Name would throw on StartsWith.
        /// </summary>
        private static bool Compare(Win32_PnPEntity_Instance e, WaveInstance instance)
        {
            if (e == null || instance == null)
            {
                return false;
            }
            // A prefix match, so a short product name can match several WMI devices. An empty
            // product name matches any name.
            if (e.Name.StartsWith(instance.ProductName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches a core audio endpoint to a wave instance by equal DeviceNumber. Either argument
        /// null gives false.
        /// </summary>
        private static bool Compare(XMMDevice e, WaveInstance instance)
        {
            if (instance == null || e == null)
            {
                return false;
            }
            // Only the number is compared; names play no part in this match.
            if (e.DeviceNumber == instance.DeviceNumber)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks a display name for a culture. Keys of three or more characters are tried first as
        /// prefixes of the display name. Then the full culture name is tried as a key, then the
        /// two-letter language code, and English is used otherwise. Example: for de-DE the culture
        /// name is not a key, but "de" is, so "Deutsch" is returned.
        /// </summary>
        private static string FindSupportedLanguage(string languageKey, string cultureDisplayName, string cultureName)
        {
            // English is the fallback when no other rule matches.
            var bestMatch = SupportedLanguages["en"];
            foreach (var key in SupportedLanguages.Keys)
            {
                // Keys shorter than three characters are never compared with the display name; the
                // length check comes first.
                if ((key.Length >= 3) && cultureDisplayName.StartsWith(key))
                {
                    // An early return here skips the culture-name and language-code checks.
                    return SupportedLanguages[key].Value;
                }
            }
            // The full culture name, such as "fr-FR", takes precedence over the two-letter code.
            if (SupportedLanguages.ContainsKey(cultureName))
            {
                bestMatch = SupportedLanguages[cultureName];
            }
            else if (SupportedLanguages.ContainsKey(languageKey))
            {
                // Reached only if the full culture name is not a key.
                bestMatch = SupportedLanguages[languageKey];
            }
            // Returns the display name, not the short key.
            return bestMatch.Value;
        }

        /// <summary>
        /// Finds the language for the current culture once and caches it in defaultLanguage for all
        /// later calls in the process.
        /// </summary>
        private static string FindSupportedLanguage()
        {
            // A null or empty cache triggers a lookup; the result is always a display name, so
            // once set the cache is not empty.
            if (String.IsNullOrEmpty(defaultLanguage))
            {
                // CurrentCulture is read only on the first call, so a culture change later in the
                // process is not picked up.
                var cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                // Two-letter ISO code, such as "de" for de-DE, used as the last key tried.
                var languageKey = cultureInfo.TwoLetterISOLanguageName;
                // Lowered with spaces removed: "German (Germany)" becomes "german(germany)", the
                // form checked against longer keys.
                var cultureDisplayName = cultureInfo.EnglishName.ToLowerInvariant().Replace(" ", String.Empty);
                // Full culture name such as "de-DE", tried as a key before the two-letter code.
                var cultureName = cultureInfo.Name;
                // There is no locking, so concurrent first calls may each compute the value; all
                // of them store the same result.
                defaultLanguage = FindSupportedLanguage(languageKey, cultureDisplayName, cultureName);
            }
            // The cached display name is returned on every call after the first.
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's display name to its short key. It scans the language
        /// pairs and returns the Key of the first whose Value equals localize.Language exactly,
        /// with "en" as the fallback. Example: "Deutsch" gives "de", and an unlisted name gives
        /// "en". A null context throws NullReferenceException.
        /// </summary>
        private static string FindSupportedLanguage(ILocalizeContext localize)
        {
            // Default used when no display name matches.
            var key = "en";
            // Display names in the table are all distinct, so the enumeration order does not
            // change the result.
            foreach (var language in AudioInputOutputTest.SupportedLanguages.Values)
            {
                // The comparison is ordinal and case-sensitive, so the context must report the
                // display name exactly as stored.
                if (language.Value == localize.Language)
                {
                    // The pair's Key equals its dictionary key, so this is the short language
                    // code.
                    key = language.Key;
                    break;
                }
            }
            // Returns the matched short key, or "en" when no display name matched.
            return key;
        }
    }
}
