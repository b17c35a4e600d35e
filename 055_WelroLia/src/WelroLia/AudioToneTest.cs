/*
 * Runs an audio playback test inside the tool framework. ExExecute wraps the base test run with an
 * asynchronous audio driver query that is started before it and finalized after it. ExPreInstall
 * sets the first hardware object's DirectSoundLatency when the CPU vendor is Intel or AMD.
 * GuiEventReceived turns messages from the troubleshooting UI into a cleared GuiData field, a
 * cancellation, or a tone played on a chosen device. Trace lines from the last received event are
 * appended to the framework log, and the nested LocalizedContent serves UI strings from
 * per-culture tables, which callers look up by property name through reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// A test to validate audio hardware.
    /// </summary>
    public class AudioToneTest : EventTest<AudioEventArgs>
    {
        /// <summary>
        /// 临时提示延迟（等待用户确认收听说明），单位：秒
        /// </summary>
        private const int TEMPORARY_PROMPT_DELAY_TO_WAIT_FOR_USER_TO_ACKNOWLEDGE_INSTRUCTIONS = -1;
        /// <summary>
        /// 播放开始时的提示延迟，单位：秒
        /// </summary>
        private const int PROMPT_DELAY_WHEN_PLAYBACK_STARTS = 10;

        /// <summary>
        /// 驱动查询任务
        /// </summary>
        private Task<List<(string Category, string DriverInfo)>> m_DriverTask;

        #region Class Properties

        /// <summary>
        /// GUI发送回的数据字符串
        /// </summary>
        private string GuiData = String.Empty;

        /// <summary>
        /// 系统信息
        /// </summary>
        private ISystemInfo SystemInfo { get; }

        /// <summary>
        /// 日志通用元数据
        /// </summary>
        protected override IResultMetaData ResultMetaData => new AudioToneResultMetadata
        {
            UiDataReceived = GuiData,
            EndPointTrace = _Hardware.ToString()
        };

        /// <summary>
        /// ID
        /// </summary>
        private Guid id;

        /// <summary>
        /// 不变语言的本地化内容
        /// </summary>
        private LocalizedContent? invariant;

        /// <summary>
        /// 当前语言的本地化内容
        /// </summary>
        private LocalizedContent? localized;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="system"></param>
        /// <param name="guids"></param>
        public AudioToneTest(ISystemInfo system, IToolGuids guids)
        {
            // The system information is kept for the whole life of the test, because ExPreInstall
            // later reads its Processor list to choose the DirectSound latency. It must therefore
            // describe the machine under test. SystemInfo is a get-only auto-property, so this
            // constructor is the only place it can be assigned.
            SystemInfo = system;
            // The Guid is looked up by the runtime type name, not a fixed string. GetType()
            // returns the most-derived type, so an AudioToneTest instance asks for
            // "AudioToneTest", while a subclass would be looked up under its own name. The result
            // is stored once, and the Id override returns it unchanged for the rest of the
            // instance's life.
            id = guids.GetGuid(GetType().Name);
        }

        /// <summary>
        /// Filles list with trace messages
        /// </summary>
        /// <param name="eventList"></param>
        public override void AnalyzeEventData(List<EventElement> eventList)
        {
            // Only the final element of the list is inspected, so traces carried by earlier events
            // are not copied here. The list must be non-empty, because Enumerable.Last throws
            // InvalidOperationException on an empty sequence. The type pattern is false for a null
            // args or any other argument type, and in that case the method does nothing. Each
            // trace string goes to AppendLog in order, so a trace of "a" and "b" adds two separate
            // lines to the framework log.
            if (eventList.Last().args is AudioEventArgs args)
            {
                // Add the trace messages from the event to the framework trace.
                args.Trace.ForEach(AppendLog);
            }
        }

        /// <summary>
        /// Executes the test.
        /// </summary>
        /// <param name="duration">Duration in seconds.</param>
        /// <param name="framework">Reference to the framework that instantiated the current test.</param>
        /// <param name="instance"></param>
        /// <param name="commandLineArgs"></param>
        public override async Task<ITestResult> ExExecute( TimeSpan duration, IFrameworkContext framework, string instance = "", string? commandLineArgs = null)
        {
            // Start driver query at the beginning of test execution
            m_DriverTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Audio);
            
            // Execute the test
            var testResult = await base.ExExecute(duration, framework, instance, commandLineArgs);
            
            // Finalize driver info logging after test execution
            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, m_DriverTask, DriverCategory.Audio);
            
            // The result of the base run is returned unchanged; the driver steps around it only
            // add logging. The order matters. The driver query is started before the base run and
            // is not awaited at that point, so the test does not wait for it.
            // FinalizeDriverInfoAsync is then awaited with that same task, so the caller receives
            // the result only after the driver information has been handled. m_DriverTask is
            // overwritten on each call, so a second ExExecute on the same instance starts a fresh
            // query.
            return testResult;
        }

        /// <summary>
        /// Converts generic Hardware object in List to the specific IAudio type for this test.
        /// </summary>
        private IAudio _Hardware => ((List<object>)hardware)[0] as IAudio;

        /// <summary>
        /// Called at the beginning of the test
        /// </summary>
        public override bool ExPreInstall()
        {
            // The base class's pre-install check runs first and gates everything after it.
            // ExPreInstall reports failure through its bool result, so a false from the base is
            // passed straight back and no hardware property is touched.
            if (!base.ExPreInstall())
            {
                // Returning here leaves DirectSoundLatency at whatever value the hardware object
                // already held, and the caller sees the same false that the base produced.
                return false;
            }

            // The vendor is taken from the first processor entry only; any further entries are
            // ignored. The string is lowered with the invariant culture, so the prefix tests below
            // ignore case and do not depend on the current UI culture. For example, "Intel(R)
            // Core(TM) i7" becomes "intel(r) core(tm) i7" and takes the Intel branch.
            var cputype = SystemInfo.Processor.FirstOrDefault().ProcessorType.ToLowerInvariant();
            // Matching is by prefix, so the vendor name must begin the string. "intel(r) xeon"
            // matches, but a string such as "genuine intel" would not, because the vendor name is
            // not at the start. No string can start with both "intel" and "amd", so at most one
            // branch runs.
            if (cputype.StartsWith("intel"))
            {
                // Intel processors get a DirectSoundLatency of 1000. The assignment goes through
                // _Hardware, which reads element 0 of the hardware list again on every access and
                // casts it with "as". The hardware list must therefore already hold an IAudio at
                // index 0 when pre-install runs.
                _Hardware.DirectSoundLatency = 1000;
            }
            else if (cputype.StartsWith("amd"))
            {
                // AMD processors get a DirectSoundLatency of 50, for example when the lowered type
                // is "amd ryzen 7". Any other vendor string, such as one beginning with "arm",
                // matches neither branch and leaves DirectSoundLatency as the IAudio
                // implementation already had it.
                _Hardware.DirectSoundLatency = 50;
            }
            // Once the base check has passed, pre-install reports success for every CPU vendor; an
            // unrecognised vendor is not treated as a failure.
            return true;
        }

        /// <summary>
        /// Called when an event is received from the user interface.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override async Task GuiEventReceived(string data)
        {
            // Messages are told apart by exact, case-sensitive string comparison, checked in this
            // order: "close" first, then the two cancel strings, and anything else is treated as a
            // JSON device selection. As a result, "Close" or "CANCEL" would fall through to the
            // JSON branch.
            if (data == "close") //the data send when the GUI is cancelled.
            {
                // Closing the UI clears GuiData, so ResultMetaData, which builds a new
                // AudioToneResultMetadata on each read, reports an empty UiDataReceived
                // afterwards. This holds even if a cancel string had been recorded earlier. The
                // tool is not cancelled on this path and no playback starts.
                GuiData = String.Empty;
            }
            else if (data == "cancel" || data== "CWAUDIO_CANCELTEST") //the data send when the GUI is cancelled by pressing the 'Cancel' on the UI.
            {
                //Log the data sent from the GUI
                GuiData = data;
                // GuiData is set before CancelTool is called, so any result metadata built during
                // or after the cancellation carries the cancel text. Both "cancel" and
                // "CWAUDIO_CANCELTEST" take this path, and the stored value is what tells them
                // apart in the result.
                FrameworkContext.CancelTool();
            }
            else
            {
                //Parse the GUI send message to get the Id passed from the GUI.
                RendererInfo guiResponse = JsonConvert.DeserializeObject<RendererInfo>(data);

                // Reaching this line means data was neither a close nor a cancel string and
                // Json.NET has parsed it into a RendererInfo. Malformed JSON makes
                // DeserializeObject throw before this line, so neither the countdown reset nor
                // playback happens, and the exception leaves through this method's returned task.
                // The countdown is reset to TimeSpan.FromSeconds(10) before PlayTone is awaited,
                // so it starts when playback is requested rather than when PlayTone completes.
                // GuiData is not changed on this path.
                ResetCountDownForUserPromptToExit(TimeSpan.FromSeconds(PROMPT_DELAY_WHEN_PLAYBACK_STARTS));

                // Call wrapper to start playback.
                await _Hardware.PlayTone(guiResponse.DeviceId);

            }
        }

        /// <summary>
        /// Informs the caller that this test has user interface to connect to via HTTP.
        /// </summary>
        public override bool HasTroubleshootingUI => true;

        /// <summary>
        /// Test Guid.
        /// </summary>
        public override Guid Id => this.id;

        /// <summary> Default delay for admin test. </summary>
        protected override TimeSpan DefaultPromptDelay { get; } = TimeSpan.FromSeconds(TEMPORARY_PROMPT_DELAY_TO_WAIT_FOR_USER_TO_ACKNOWLEDGE_INSTRUCTIONS);
    
        #region Localization

        /// <summary>
        /// 不变语言的本地化内容
        /// </summary>
        public LocalizedContent Invariant
        {
            // Invariant is built lazily, and on its first read it uses the parameterless
            // LocalizedContent constructor. That constructor installs a private
            // DefaultLocalizeContext fixed at "en-US". Nothing in the code ever sets that
            // context's Language, so this object always serves the en-US table.
            get
            {
                // The null check means creation happens only on the first read, and every later
                // read returns the same object for the rest of this test instance's life.
                if (invariant == null)
                {
                    // This uses the parameterless constructor rather than base.Localize, which is
                    // what keeps the invariant strings independent of the framework's current
                    // language.
                    invariant = new LocalizedContent();
                }
                // The cached instance is returned. GetInvariantString reads its properties through
                // reflection on every call.
                return invariant;
            }
        }

        /// <summary>
        /// 当前语言的本地化内容
        /// </summary>
        public LocalizedContent Localized
        {
            // Localized works like Invariant but wraps the framework's localization context from
            // the base class. Every string property of LocalizedContent reads Localize.Language
            // again on each access instead of caching a table. The language used is therefore
            // whatever the stored context reports at the moment a string is read.
            get
            {
                // The instance is created on the first read only. The base class's Localize value
                // is captured at that point and not fetched again on later reads, so it must be
                // available by then.
                if (localized == null)
                {
                    // Passing base.Localize makes the context's Language select which culture
                    // table in content is used. For example, "de-DE" gives "Nächster Schritt" for
                    // STR_NEXT_STEP.
                    localized = new LocalizedContent(base.Localize);
                }
                // Every read returns the same cached instance. GetLocalizedString uses this getter
                // both to list the properties and to read the matched value.
                return localized;
            }
        }

        /// <summary>
        /// 按键名获取当前语言的本地化文本
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override string GetLocalizedString(string key)
        {
            // Lookup is by reflection. GetProperties on LocalizedContent returns its public
            // properties, which are exactly the string entries such as ToolName and Volume; the
            // private Localize property is not among them. The property list is fetched once per
            // call, before the loop starts.
            foreach (PropertyInfo property in Localized.GetType().GetProperties())
            {
                // Both names are lowered with the invariant culture, so the match ignores case:
                // "ToolName", "toolname" and "TOOLNAME" all find the ToolName property. key must
                // not be null, because ToLowerInvariant is called on it. No two property names
                // differ only by case, so at most one property can match.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The property getter runs through reflection, so it indexes content with the
                    // context's current Language and the property's own name. For the
                    // indexer-based properties, the current Language must have a table and that
                    // table must hold the property's name; otherwise the getter throws
                    // KeyNotFoundException, which reflection wraps in a TargetInvocationException.
                    // A null value falls back to the key exactly as the caller passed it, not to
                    // the property's casing.
                    return property.GetValue(Localized)?.ToString() ?? key;
                }
            }
            // A key that names no public property of LocalizedContent is returned unchanged, so
            // "UnknownKey" comes back as "UnknownKey". With a non-null key the method therefore
            // always returns a non-null string.
            return key;
        }

        /// <summary>
        /// 按键名获取不变语言的本地化文本
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override string GetInvariantString(string key)
        {
            // This is the same reflection walk as GetLocalizedString, but over the Invariant
            // instance, whose fallback context always answers "en-US". So
            // GetInvariantString("passfailquery") yields "Do you hear a sound from your audio
            // device?" whatever the current UI language is.
            foreach (PropertyInfo property in Invariant.GetType().GetProperties())
            {
                // The comparison ignores case, using the same invariant lower-casing as the
                // localized lookup, so it behaves the same under every UI culture. key must not be
                // null.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Every indexer-based property resolves here, because the invariant context
                    // always selects the en-US table and that table holds all of their names. The
                    // three TryGetValue-based properties, STR_ADDITIONAL_GUIDANCE,
                    // STR_AUDIO_MICROPHONE_TROUBLESHOOTING and STR_FOLLOWING_DOCUMENTS_AVAILABLE,
                    // have no entry in any table. A caller asking for one of those keys therefore
                    // receives the property's own name.
                    return property.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            // An unmatched key comes back exactly as given, the same fallback the localized lookup
            // uses.
            return key;
        }

        /// <summary>
        /// 本地化常量
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// 语言
            /// </summary>
            private ILocalizeContext Localize {  get;set; }

            /// <summary>
            /// 本地化显示内容 Dictionary&lt;language,Dictionary&lt;localizeKey,localizedString&gt;&gt;
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                {
                    "en-US", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Cannot get playback APIs for audio device."},
                        {nameof(Description), "Test your audio devices for successfully playing sound."},
                        {nameof(Earpiece), "Headset"},
                        {nameof(ExternalSpeaker), "External Speakers"},
                        {nameof(Headset), "Headset"},
                        {nameof(InternalSpeaker), "Onboard Speakers"},
                        {nameof(Instructions), "This test will check for audio functionality.\nYou must ensure audio devices are not muted.\nPlease click 'Start' to begin testing possible audio devices.\nA prompt will appear asking if you heard the sound. When the prompt appears the audio should have been played."},
                        {nameof(Hdmi), "HDMI"},
                        {nameof(MasterVolume), "Master Volume"},
                        {nameof(Mute), "Mute"},
                        {nameof(PassFailQuery), "Do you hear a sound from your audio device?"},
                        {nameof(SessionVolume), "Session Volume"},
                        {nameof(ToolName), "Sound Test"},
                        {nameof(STR_NEXT_STEP), "Next Step"},
                        {nameof(Volume), "Volume"},
                        {nameof(STR_BUTTON_CANCEL), "Cancel"},
                        {nameof(LineOut), "Line Out"},
                        {nameof(DeviceNotFound), "No audio devices found."},
                        {nameof(ActionPass), "Pass"},
                        {nameof(ActionFail), "Fail"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Audio Dev Test"},
                        {nameof(STR_CONNECT_MICROPHONES), "Support Site"}
                    }
                },
                {
                    "de-DE", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Wiedergabe-Schnittstelle für Audiogerät nicht gefunden"},
                        {nameof(Description), "Testen Sie die Audiogeräte, ob die Wiedergabe erfolgreich war"},
                        {nameof(Earpiece), "Headset"},
                        {nameof(ExternalSpeaker), "Externe Lautsprecher"},
                        {nameof(Headset), "Headset"},
                        {nameof(InternalSpeaker), "Onboard-Lautsprecher"},
                        {nameof(Instructions), "Dieser Test kontrolliert die Audio-Wiedergabe!\nVergewisserung Sie sich, dass die Geräte nicht auf stumm geschaltet sind.\nKlicken Sie auf \"Starten\", um die möglichen Audiogeräte zu testen.\nEine Aufforderung erscheint, ob Sie den Ton gehört haben. Wann die Aufforderung erscheint, sollte das Audio abgespielt worden sein"},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Hauptlautstärke"},
                        {nameof(Mute), "Stumm"},
                        {nameof(PassFailQuery), "Hören Sie einen Ton Ihres Audiogeräts?"},
                        {nameof(SessionVolume), "Sitzungslautstärke"},
                        {nameof(ToolName), "Sound-Wiedergabetest"},
                        {nameof(STR_NEXT_STEP), "Nächster Schritt"},
                        {nameof(Volume), "Volumen"},
                        {nameof(STR_BUTTON_CANCEL), "Annullieren"},
                        {nameof(LineOut), "Line Out"},
                        {nameof(DeviceNotFound), "Keine Audiogeräte gefunden"},
                        {nameof(ActionPass), "Bestanden"},
                        {nameof(ActionFail), "Durchgefallen"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Gerätetest"},
                        {nameof(STR_CONNECT_MICROPHONES), "Support Site"}
                    }
                },
                {
                    "es-US", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "No se encontró la API de reproducción para el dispositivo de audio."},
                        {nameof(Description), "Pruebe los dispositivos de audio para saber si la reproducción fue satisfactoria"},
                        {nameof(Earpiece), "Auriculares"},
                        {nameof(ExternalSpeaker), "Altavoces externos"},
                        {nameof(Headset), "Auriculares"},
                        {nameof(InternalSpeaker), "Altavoces incorporados"},
                        {nameof(Instructions), "Esta prueba comprobará la funcionalidad del audio.\nDebe asegurarse de que todos los dispositivos de audio NO se encuentren silenciados (Mute).\nHaga clic en \"Empezar\" para comenzar a realizar la prueba de los posibles dispositivos de audio.\nA continuación aparecerá un mensaje solicitando confirmación sobre si ha escuchado el sonido reproducido."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Volumen principal"},
                        {nameof(Mute), "Silenciar"},
                        {nameof(PassFailQuery), "¿Escucha un sonido desde el dispositivo de audio?"},
                        {nameof(SessionVolume), "Volumen de sesión"},
                        {nameof(ToolName), "Prueba de sonido"},
                        {nameof(STR_NEXT_STEP), "Siguiente paso"},
                        {nameof(Volume), "Volumen"},
                        {nameof(STR_BUTTON_CANCEL), "Cancelar"},
                        {nameof(LineOut), "Línea de salida"},
                        {nameof(DeviceNotFound), "No se encontraron dispositivos de audio."},
                        {nameof(ActionPass), "Aprobado"},
                        {nameof(ActionFail), "Reprobado"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Prueba dispositivo"},
                        {nameof(STR_CONNECT_MICROPHONES), "Soporte de la página"}
                    }
                },
                {
                    "fr-FR", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Impossible de trouver l'API de lecture pour le périphérique audio."},
                        {nameof(Description), "Testez vos périphériques audio pour voir si la lecture a réussi"},
                        {nameof(Earpiece), "Casque"},
                        {nameof(ExternalSpeaker), "Haut-parleurs externes"},
                        {nameof(Headset), "Casque"},
                        {nameof(InternalSpeaker), "Haut-parleurs intégrés"},
                        {nameof(Instructions), "Ce test vérifie la fonction audio.\nVous devez vous assurez que les hautparleurs ne sont pas en Sourdine (Muet).\nVeuillez cliquer sur \"Démarrer\" pour commencer à tester les périphériques audio disponibles.\nUne invite apparaît pour vous demander si vous avez entendu le son. Lorsque l'invite apparaît, l'audio devrait avoir été lu."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Volume principal"},
                        {nameof(Mute), "Sourdine"},
                        {nameof(PassFailQuery), "Entendez-vous un son provenant de votre périphérique audio ?"},
                        {nameof(SessionVolume), "Volume de session"},
                        {nameof(ToolName), "Test du son"},
                        {nameof(STR_NEXT_STEP), "Étape suivante"},
                        {nameof(Volume), "Volume"},
                        {nameof(STR_BUTTON_CANCEL), "Cancelar"},
                        {nameof(LineOut), "Ligne de sortie"},
                        {nameof(DeviceNotFound), "Aucun périphérique audio détecté."},
                        {nameof(ActionPass), "Acceptée"},
                        {nameof(ActionFail), "Échouée"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "device test"},
                        {nameof(STR_CONNECT_MICROPHONES), "Support du site"}
                    }
                },
                {
                    "it-IT", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Impossibile trovare l'API di riproduzione per il dispositivo audio"},
                        {nameof(Description), "Prova le periferiche audio per verificare il corretto funzionamento della riproduzione"},
                        {nameof(Earpiece), "Cuffie microfono"},
                        {nameof(ExternalSpeaker), "Diffusori audio esterni"},
                        {nameof(Headset), "Cuffie microfono"},
                        {nameof(InternalSpeaker), "Casse integrate"},
                        {nameof(Instructions), "Questo test controllerà la funzionalità audio.\nOccorre assicurarsi che gli altoparlanti non siano in Mute.\nFai clic su \"Avvia\" per iniziare il test delle scheda audio.\nA questo punto apparirà una schermata che chiede se hai sentito il suono o no. Quando appare la schermata l'audio verrà riprodotto."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Volume principale"},
                        {nameof(Mute), "Muto"},
                        {nameof(PassFailQuery), "Hai sentito del suono provendiente dalla periferica audio?"},
                        {nameof(SessionVolume), "Volume sessione"},
                        {nameof(ToolName), "Test audio"},
                        {nameof(STR_NEXT_STEP), "Operazione successiva"},
                        {nameof(Volume), "Volume"},
                        {nameof(STR_BUTTON_CANCEL), "Annulla"},
                        {nameof(LineOut), "Linea di uscita"},
                        {nameof(DeviceNotFound), "Non è stato rilevato alcun dispositivo audio."},
                        {nameof(ActionPass), "Ok"},
                        {nameof(ActionFail), "Anomalia"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Prova dispositivo"},
                        {nameof(STR_CONNECT_MICROPHONES), "Supporto sito web"}
                    }
                },
                {
                    "ja-JP", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "オーディオ デバイスの再生 API を取得できません。"},
                        {nameof(Description), "オーディオ デバイスを正しく再生できることを正常にテストできます。"},
                        {nameof(Earpiece), "ヘッドセット"},
                        {nameof(ExternalSpeaker), "外部スピーカー"},
                        {nameof(Headset), "ヘッドセット"},
                        {nameof(InternalSpeaker), "内蔵スピーカー"},
                        {nameof(Instructions), "このテストはオーディオの機能をテストします。\nスピーカーの親機が ミュートにされていないことをご確認して下さい。\n「開始」をクリックしてそのオーディオデバイスをテストして下さい。\n　テストの中では「聞こえましたか？」というプロンプトが表示されます。 \nそのプロンプトが表示されたらオーディオ機器は再生しています。"},
                        {nameof(Hdmi), "HDMI"},
                        {nameof(MasterVolume), "マスターボリューム"},
                        {nameof(Mute), "消音"},
                        {nameof(PassFailQuery), "オーディオデバイスから 音が聞こえましたか？"},
                        {nameof(SessionVolume), "セッション ボリューム"},
                        {nameof(ToolName), "スピーカー テスト"},
                        {nameof(STR_NEXT_STEP), "全てのステップ"},
                        {nameof(Volume), "ボリューム"},
                        {nameof(STR_BUTTON_CANCEL), "キャンセル"},
                        {nameof(LineOut), "ライン出力"},
                        {nameof(DeviceNotFound), "オーディオデバイスはありません"},
                        {nameof(ActionPass), "合格"},
                        {nameof(ActionFail), "失敗"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "デバイス テスト"},
                        {nameof(STR_CONNECT_MICROPHONES), "サポート サイト"}
                    }
                },
                {
                    "zh-CN", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "无法获取音频设备的播放 API"},
                        {nameof(Description), "测试您的音频设备以成功播放声音"},
                        {nameof(Earpiece), "耳麦"},
                        {nameof(ExternalSpeaker), "外部扬声器"},
                        {nameof(Headset), "耳麦"},
                        {nameof(InternalSpeaker), "内置扬声器"},
                        {nameof(Instructions), "此测试将检查音频功能。\n您必须确保音频设备未处于静音状态。\n请单击“开始”以开始测试可能的音频设备。\n将出现一个提示，询问您是否听到声音。听到提示后，应该播放了音频。"},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "主音量"},
                        {nameof(Mute), "静音"},
                        {nameof(PassFailQuery), "您能从您的音频设备听到声音吗？"},
                        {nameof(SessionVolume), "会话音量"},
                        {nameof(ToolName), "声音测试"},
                        {nameof(STR_NEXT_STEP), "下一步"},
                        {nameof(Volume), "音量"},
                        {nameof(STR_BUTTON_CANCEL), "取消"},
                        {nameof(LineOut), "输出线路"},
                        {nameof(DeviceNotFound), "未找到音频设备。"},
                        {nameof(ActionPass), "通过"},
                        {nameof(ActionFail), "失败"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "音频设备测试"},
                        {nameof(STR_CONNECT_MICROPHONES), "支撑网址"}
                    }
                },
                {
                    "no-NO", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Fikk ikke hentet avspillings-API-ene for lydenheten."},
                        {nameof(Description), "Test at lydenhetene spiller av lyd på riktig måte"},
                        {nameof(Earpiece), "Øretelefon med mikrofon"},
                        {nameof(ExternalSpeaker), "Eksterne høyttalere"},
                        {nameof(Headset), "Øretelefon med mikrofon"},
                        {nameof(InternalSpeaker), "Innebygde høyttalere"},
                        {nameof(Instructions), "Denne testen sjekker at lydfunksjonen fungerer.\nDu må kontrollere at det ikke er lyd på. \nKlikk \"Start\" for å teste ulike lydenheter. \nDet kommer en melding hvor du får spørsmål om du hørte lyden. Hvis denne kommer opp, har lyden blitt spilt av."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Hovedvolum"},
                        {nameof(Mute), "Lyd AV"},
                        {nameof(PassFailQuery), "Hørte du en lyd fra lydenheten?"},
                        {nameof(SessionVolume), "Sesjonsvolum"},
                        {nameof(ToolName), "Lydtest"},
                        {nameof(STR_NEXT_STEP), "Neste trinn"},
                        {nameof(Volume), "Volum"},
                        {nameof(STR_BUTTON_CANCEL), "Avbryt"},
                        {nameof(LineOut), "Linje ut"},
                        {nameof(DeviceNotFound), "Fant ingen lydenheter."},
                        {nameof(ActionPass), "Bestod"},
                        {nameof(ActionFail), "Ikke bestod"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Enhetstest"},
                        {nameof(STR_CONNECT_MICROPHONES), "Støttenettsted"}
                    }
                },
                {
                    "sv-SE", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Hittar inte uppspelnings-API:erna för ljudenheten."},
                        {nameof(Description), "Testa ljudenheterna för att kontrollera att uppsp. fungerar"},
                        {nameof(Earpiece), "Hörlur med mikrofon"},
                        {nameof(ExternalSpeaker), "Externa högtalare"},
                        {nameof(Headset), "Hörlur med mikrofon"},
                        {nameof(InternalSpeaker), "Inbyggda högtalare"},
                        {nameof(Instructions), "Det här testet kontrollerar ljudfunktionerna.\n Se till att ljuden inte är AV.\nKlicka på \"Start\" för att börja testa ljudenheterna.\nEn uppmaning visas där du blir tillfrågad om du hörde ljudet. När uppmaningen har visats ska ljudet ha spelats upp."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Huvudvolym"},
                        {nameof(Mute), "Av"},
                        {nameof(PassFailQuery), "Hörde du ljud från ljudenheten?"},
                        {nameof(SessionVolume), "Sessionsvolym"},
                        {nameof(ToolName), "Ljudtest"},
                        {nameof(STR_NEXT_STEP), "Nästa steg"},
                        {nameof(Volume), "Volym"},
                        {nameof(STR_BUTTON_CANCEL), "Avbryt"},
                        {nameof(LineOut), "Linje ut"},
                        {nameof(DeviceNotFound), "Hittar inga ljudenheter."},
                        {nameof(ActionPass), "Godkänd"},
                        {nameof(ActionFail), "Underkänd"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Enhetstest"},
                        {nameof(STR_CONNECT_MICROPHONES), "Supportsida"}
                    }
                },
                {
                    "da-DK", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Kan ikke hente API for lydenheters afspilning."},
                        {nameof(Description), "Kontroller at lydenhederne afspiller korrekt."},
                        {nameof(Earpiece), "Headset"},
                        {nameof(ExternalSpeaker), "Eksterne højttalere"},
                        {nameof(Headset), "Headset"},
                        {nameof(InternalSpeaker), "Indbyggede højttalere"},
                        {nameof(Instructions), "Denne prøve vil kontrollere lydfunktionaliteten.\nDu skal sikre at ingen lydenheder er slået fra.\nKlik venligst \"Start\" for at starte afprøvning af mulige lydenheder.\nDer vil poppe en prompt frem som spørger om du hørt lyden. Når promten popper frem burde lyden være blevet afspillet."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Hovedlydstyrke"},
                        {nameof(Mute), "Afbryd lyden"},
                        {nameof(PassFailQuery), "Hører du lyd fra lydenheden?"},
                        {nameof(SessionVolume), "Seance - lydstyrke"},
                        {nameof(ToolName), "Lydprøve"},
                        {nameof(STR_NEXT_STEP), "Næste trin"},
                        {nameof(Volume), "Lydstyrke"},
                        {nameof(STR_BUTTON_CANCEL), "Afbryd"},
                        {nameof(LineOut), "Linje ud"},
                        {nameof(DeviceNotFound), "Ingen lydenheder blev fundet."},
                        {nameof(ActionPass), "Godkend"},
                        {nameof(ActionFail), "Fejl"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Enhedsafprøvning"},
                        {nameof(STR_CONNECT_MICROPHONES), "Websted med support"}
                    }
                },
                {
                    "fi-FI", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Audiolaitteen toisto-APIeja ei saada."},
                        {nameof(Description), "Suorita audiolaitteiden testaus niiden toiston varmistamiseksi"},
                        {nameof(Earpiece), "Kuulokemikrofoni"},
                        {nameof(ExternalSpeaker), "Ulkoiset kaiuttimet"},
                        {nameof(Headset), "Kuulokemikrofoni"},
                        {nameof(InternalSpeaker), "Sisäänrakennetut kaiuttimet"},
                        {nameof(Instructions), "Tämä testi tarkistaa audiolaitteiston toiminnan.\nVarmista, ettei äänilaitteita ole mykistetty.\nAudiolaitteiden testaamiseksi voit napsauttaa \"Aloita\".\nKehote näkyy ja sinua kehotetaan vastaamaan, kuulitko äänen. Äänen pitäisi näkyä, kun kehote ilmestyy."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Pääasiallinen äänenvoimakkuus"},
                        {nameof(Mute), "Mykistä"},
                        {nameof(PassFailQuery), "Kuuluuko audiolaitetesi ääntä?"},
                        {nameof(SessionVolume), "Istunnon äänenvoimakkuus"},
                        {nameof(ToolName), "Äänitesti"},
                        {nameof(STR_NEXT_STEP), "Seuraava vaihe"},
                        {nameof(Volume), "Äänenvoim."},
                        {nameof(STR_BUTTON_CANCEL), "Peruuta"},
                        {nameof(LineOut), "Linjalähtö"},
                        {nameof(DeviceNotFound), "Audiolaitteita ei löytynyt."},
                        {nameof(ActionPass), "Hyväksytty"},
                        {nameof(ActionFail), "Epäonn."},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Laitteen testaus"},
                        {nameof(STR_CONNECT_MICROPHONES), "Tukisivusto"}
                    }
                },
                {
                    "sk-SK", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Nepodarilo sa získať API prehrávania pre zvukové zariadenie."},
                        {nameof(Description), "Vyskúšajte vaše zvukové zariadenia, či prehrávanie prebehlo v poriadku"},
                        {nameof(Earpiece), "Slúchadlá s mikrofónom"},
                        {nameof(ExternalSpeaker), "Externé reproduktory"},
                        {nameof(Hdmi), "HDMI"},
                        {nameof(Headset), "Slúchadlá s mikrofónom"},
                        {nameof(InternalSpeaker), "Zabudované reproduktory"},
                        {nameof(Instructions), "Tento test overí funkčnosť zvuku.\nUistite sa, že nemáte vypnutý zvuk audio zariadenia.\nPre spustenie testu audio zariadení kliknite na „Štart“.\nKeď sa ukáže okno, stlačte „Áno“ pre začiatok prehrávania audio zariadenia.\nObjaví sa oznámenie, kde vás bude vyzvané povedať, či ste počuli zvuk. Keď sa ukáže oznámenie, zvuk by už mal byť prehrávaný."},
                        {nameof(MasterVolume), "Hlavná hlasitosť"},
                        {nameof(Mute), "Stlmiť"},
                        {nameof(PassFailQuery), "Počujete zvuk z vašeho zvukového zariadenia?"},
                        {nameof(SessionVolume), "Hlasitosť relácie"},
                        {nameof(ToolName), "Zvukový test"},
                        {nameof(STR_NEXT_STEP), "Další krok"},
                        {nameof(Volume), "Hlasitosť"},
                        {nameof(STR_BUTTON_CANCEL), "Zrušiť"},
                        {nameof(LineOut), "Linka Out"},
                        {nameof(DeviceNotFound), "Nenašli sa žiadne zvukové zariadenia."},
                        {nameof(ActionPass), "Úspešne dokončené"},
                        {nameof(ActionFail), "Zlyhalo"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Skúška zariadenia"},
                        {nameof(STR_CONNECT_MICROPHONES), "Podpora stránok"}
                    }
                },
                {
                    "pl-PL", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Nie można uzyskać interfejsu API odtwarzania dla urządzenia audio."},
                        {nameof(Description), "Skontroluj urządzenia audio pod kątem poprawnego odtwarzania"},
                        {nameof(Earpiece), "Zestaw słuchawkowy"},
                        {nameof(ExternalSpeaker), "Zewnętrzne głośniki"},
                        {nameof(Headset), "Zestaw słuchawkowy"},
                        {nameof(InternalSpeaker), "Wbudowane głośniki"},
                        {nameof(Instructions), "Ten test sprawdzi funkcję audio.\nNależy upewnić się, że urządzenia dźwiękowe nie są wyciszone .\nKliknij przycisk „Start”, aby rozpocząć testowanie możliwych urządzeń audio.\nPojawi się monit z pytaniem, czy usłyszałeś dźwięk. Gdy pojawi się monit, nastąpi odtwarzanie audio."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Main"},
                        {nameof(Mute), "Wycisz"},
                        {nameof(PassFailQuery), "Czy słychać dźwięk z urządzenia audio?"},
                        {nameof(SessionVolume), "Sesja"},
                        {nameof(ToolName), "Test dźwięku"},
                        {nameof(STR_NEXT_STEP), "Następny krok"},
                        {nameof(Volume), "Głośność"},
                        {nameof(STR_BUTTON_CANCEL), "Anuluj"},
                        {nameof(LineOut), "Line Out"},
                        {nameof(DeviceNotFound), "Nie znaleziono urządzeń audio."},
                        {nameof(ActionPass), "Zakończono"},
                        {nameof(ActionFail), "Nie powiodło się"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Test urządzeń"},
                        {nameof(STR_CONNECT_MICROPHONES), "Strona Support Site"}
                    }
                },
                {
                    "ru-RU", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Не удалось получить API для воспроизведения аудиоустройства."},
                        {nameof(Description), "Тестируйте аудиоустройства для успешного воспроизведения звука."},
                        {nameof(Earpiece), "Гарнитура"},
                        {nameof(ExternalSpeaker), "Внешние колонки"},
                        {nameof(Headset), "Гарнитура"},
                        {nameof(InternalSpeaker), "Встроенный динамик"},
                        {nameof(Instructions), "Этот тест проверяет функции звука.\nУбедитесь что аудиоустройства не отключены.\nЧтобы начать проверку возможных аудиоустройств, нажмите «Пуск».\nПоявится подсказка с вопросом, слышно ли звучание. После появления запроса воспроизводится звук."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Основной уровень"},
                        {nameof(Mute), "Отключить звук"},
                        {nameof(PassFailQuery), "Слышите ли вы звук вашего аудиоустройства?"},
                        {nameof(SessionVolume), "Уровень в сеансе"},
                        {nameof(ToolName), "Проверка звука"},
                        {nameof(STR_NEXT_STEP), "Следующий шаг"},
                        {nameof(Volume), "Громкость"},
                        {nameof(STR_BUTTON_CANCEL), "Отмена"},
                        {nameof(LineOut), "Выход линейный"},
                        {nameof(DeviceNotFound), "Аудиоустройство не найдено."},
                        {nameof(ActionPass), "Успешно"},
                        {nameof(ActionFail), "Ошибка"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Проверка устройства"},
                        {nameof(STR_CONNECT_MICROPHONES), "Сайт поддержки"}
                    }
                },
                {
                    "hu-HU", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Nem sikerült lekérni a hangeszköz lejátszási API-at."},
                        {nameof(Description), "Teszteld a hangeszközökön a hangok lejátszását"},
                        {nameof(Earpiece), "Headset"},
                        {nameof(ExternalSpeaker), "Külső hangszórók"},
                        {nameof(Headset), "Headset"},
                        {nameof(InternalSpeaker), "Beépített hangszórók"},
                        {nameof(Instructions), "Ez a teszt a hangfunkciókat vizsgálja.\nGyőződjön meg róla, hogy a hangeszközök nincsenek elnémítva.\nKattintson a \"Start\" gombra az eszközök hangjának teszteléséhez.\nMegjelenik egy üzenet, amelyben meg kell adnia, hogy hallotta-e a hangot. Amikor felbukkan ez az üzenet, lejátszódik a hang."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Hangerő"},
                        {nameof(Mute), "Némítás"},
                        {nameof(PassFailQuery), "Hallott a gép a hangeszközökről hangot?"},
                        {nameof(SessionVolume), "Session hangerő"},
                        {nameof(ToolName), "Hangteszt"},
                        {nameof(STR_NEXT_STEP), "Következő lépés"},
                        {nameof(Volume), "Hangerő"},
                        {nameof(STR_BUTTON_CANCEL), "Mégse"},
                        {nameof(LineOut), "Audio kimenet"},
                        {nameof(DeviceNotFound), "Nem található hangeszköz."},
                        {nameof(ActionPass), "Siker"},
                        {nameof(ActionFail), "Sikertelen"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Eszköztesztek"},
                        {nameof(STR_CONNECT_MICROPHONES), "Támogatási webhely"}
                    }
                },
                {
                    "cs-CZ", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Nelze získat rozhraní API přehrávání zvuku."},
                        {nameof(Description), "Otestujte zvuková zařízení"},
                        {nameof(Earpiece), "Náhlavní souprava"},
                        {nameof(ExternalSpeaker), "Externí reproduktory"},
                        {nameof(Headset), "Náhlavní souprava"},
                        {nameof(InternalSpeaker), "Zabudované reproduktory"},
                        {nameof(Instructions), "Tento test kontroluje funkčnost zvuku.\nUjistěte se, že zvuková zařízení nejsou ztlumena.\nTest zvukových zařízení spustíte kliknutím na možnost Start.\nObjeví se výzva s otázkou, zda jste zvuk slyšeli. V okamžiku, kdy se zobrazí výzva, by mělo docházet k přehrání zvuku."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Hlavní hlasitost"},
                        {nameof(Mute), "Ztlumit"},
                        {nameof(PassFailQuery), "Odkud zaslechnete zvuk?"},
                        {nameof(SessionVolume), "Hlasitost relace"},
                        {nameof(ToolName), "Test zvuku"},
                        {nameof(STR_NEXT_STEP), "Další krok"},
                        {nameof(Volume), "Hlasitost"},
                        {nameof(STR_BUTTON_CANCEL), "Zrušit"},
                        {nameof(LineOut), "Výstup linky"},
                        {nameof(DeviceNotFound), "Nelze najít zvuková zařízení."},
                        {nameof(ActionPass), "Splněno"},
                        {nameof(ActionFail), "Selhání"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Test zařízení"},
                        {nameof(STR_CONNECT_MICROPHONES), "Stránka podpory"}
                    }
                },
                {
                    "pt-BR", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Não é possível obter as APIs de reprodução do dispositivo de áudio"},
                        {nameof(Description), "Teste os dispositivos de áudio para reprodução satisfatória."},
                        {nameof(Earpiece), "Auriculares com microfone"},
                        {nameof(ExternalSpeaker), "Altifalantes externos"},
                        {nameof(Headset), "Auriculares com microfone"},
                        {nameof(InternalSpeaker), "Altifalantes embutidos"},
                        {nameof(Instructions), "Este teste vai verificar a funcionalidade de áudio.\nDeve certificar-se que os dispositivos de áudio não estão silenciados.\nPor favor, clique em \"Iniciar\" para efetuar o teste dos possíveis dispositivos de áudio.\nVai aparecer um aviso perguntando se foi possível ouvir o som. Quando aparecer o aviso, o áudio deverá ter sido reproduzido."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Volume principal"},
                        {nameof(Mute), "Silenciar"},
                        {nameof(PassFailQuery), "Foi possível ouvir um som do dispositivo de áudio?"},
                        {nameof(SessionVolume), "Volume da sessão"},
                        {nameof(ToolName), "Teste de som"},
                        {nameof(STR_NEXT_STEP), "Próximo passo"},
                        {nameof(Volume), "Volume"},
                        {nameof(STR_BUTTON_CANCEL), "Cancelar"},
                        {nameof(LineOut), "Saída de linha"},
                        {nameof(DeviceNotFound), "Não foram encontrados nenhum dispositivo de áudio."},
                        {nameof(ActionPass), "Aprovado"},
                        {nameof(ActionFail), "Falha"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Teste de dispositivo"},
                        {nameof(STR_CONNECT_MICROPHONES), "Página de Suporte"}
                    }
                },
                {
                    "nl-NL", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Afspeel-API's voor audioapparaat konden niet worden opgevraagd."},
                        {nameof(Description), "Test de geluidsapparaten om te controleren of ze geluid afspelen."},
                        {nameof(Earpiece), "Hoofdtelefoon"},
                        {nameof(ExternalSpeaker), "Externe luidsprekers"},
                        {nameof(Headset), "Hoofdtelefoon"},
                        {nameof(InternalSpeaker), "Ingebouwde luidsprekers"},
                        {nameof(Instructions), "Deze test controleert of de geluidsfunctie werkt. \nMaak eerst zeker dat de geluidsapparaten niet zijn gedempt. \nKlik op 'Starten' om de geluidsapparaten te testen. \nEr verschijnt een venster met de vraag of u het geluid hebt gehoord. Wanneer dit venster verschijnt moet het geluidsapparaat het geluid hebben afgespeeld."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Hoofdvolume"},
                        {nameof(Mute), "Dempen"},
                        {nameof(PassFailQuery), "Hoort u audio van het geluidsapparaat?"},
                        {nameof(SessionVolume), "Sessievolume"},
                        {nameof(ToolName), "Geluidstest"},
                        {nameof(STR_NEXT_STEP), "Volgende stap"},
                        {nameof(Volume), "Volume"},
                        {nameof(STR_BUTTON_CANCEL), "Annuleren"},
                        {nameof(LineOut), "Line-out"},
                        {nameof(DeviceNotFound), "Er is geen geluidsapparaat gevonden."},
                        {nameof(ActionPass), "Geslaagd"},
                        {nameof(ActionFail), "Niet geslaagd"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Apparaattest"},
                        {nameof(STR_CONNECT_MICROPHONES), "Site met ondersteuning"}
                    }
                },
                {
                    "bg-BG", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Не можа да получи достъп към услугите за възпроизвеждане на звукови устройства."},
                        {nameof(Description), "Проверете дали вашите звукови устройства възпроизвеждат звука правилно."},
                        {nameof(Earpiece), "Слушалки с микрофон"},
                        {nameof(ExternalSpeaker), "Външни говорители"},
                        {nameof(Headset), "Слушалки с микрофон"},
                        {nameof(InternalSpeaker), "Вградени говорители"},
                        {nameof(Instructions), "Този тест проверява работата на звуковите устройства.\nУверете се, че звуковите устройства не са изключени.\nЗа тестване на възможни звукови устройства натиснете бутона „Старт“.\nПредставя се подкана, в която трябва да отговорите дали сте чули звук. Когато тя се покаже, звуковото възпроизвеждане трябва да е започнало."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Основна сила на звука"},
                        {nameof(Mute), "Изключено"},
                        {nameof(PassFailQuery), "Чувате ли звука от вашите звукови устройства?"},
                        {nameof(SessionVolume), "Сила на звука в сесията"},
                        {nameof(ToolName), "Тест на звука"},
                        {nameof(STR_NEXT_STEP), "Следваща стъпка"},
                        {nameof(Volume), "Обем"},
                        {nameof(STR_BUTTON_CANCEL), "Отказ"},
                        {nameof(LineOut), "Линия за извеждане"},
                        {nameof(DeviceNotFound), "Не открити никакви звукови устройства."},
                        {nameof(ActionPass), "Издържан"},
                        {nameof(ActionFail), "Неиздържан"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Тест на устройства"},
                        {nameof(STR_CONNECT_MICROPHONES), "Поддържащ сайт"}
                    }
                },
                {
                    "et-EE", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Helitoriseadme esitamiseks ei leitud moodulit."},
                        {nameof(Description), "Testi oma helitoriseadmeid, et kontrollida, kas helide esitamine toimib korralikult"},
                        {nameof(Earpiece), "Peakomplekt"},
                        {nameof(ExternalSpeaker), "Välised kõlarid"},
                        {nameof(Headset), "Peakomplekt"},
                        {nameof(InternalSpeaker), "Sisseehitatud kõlarid"},
                        {nameof(Instructions), "Sellega kontrollitakse, kas heli edastamine toimib.\nVeenduge, et helitoriseadmed ei oleks vaigistatud. \nHelitoriseadmete testimise alustamiseks klõpsake nuppu “Start”.\nTestimise käigus palutakse teil vastata, kas te kuulsite heli. Heli peaks olema esitatud ajal, kui ilmub hüpikaken."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Põhihelitugevus"},
                        {nameof(Mute), "Vaigista"},
                        {nameof(PassFailQuery), "Kuulete oma helitoriseadme heli?"},
                        {nameof(SessionVolume), "Seansi helitugevus"},
                        {nameof(ToolName), "Heli test"},
                        {nameof(STR_NEXT_STEP), "Järgmine samm"},
                        {nameof(Volume), "Helitugevus"},
                        {nameof(STR_BUTTON_CANCEL), "Tühista"},
                        {nameof(LineOut), "Liinivalju"},
                        {nameof(DeviceNotFound), "Ühtegi helitoriseadet ei leitud."},
                        {nameof(ActionPass), "Sooritus"},
                        {nameof(ActionFail), "Ebaõnnestus"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Seadme test"},
                        {nameof(STR_CONNECT_MICROPHONES), "Tugilehel"}
                    }
                },
                {
                    "el-GR", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Δεν είναι δυνατή η ανάκτηση των API αναπαραγωγής για τη συσκευή ήχου."},
                        {nameof(Description), "Δοκιμάστε τις συσκευές ήχου για σωστή αναπαραγωγή ήχου"},
                        {nameof(Earpiece), "Ακουστικά με μικρόφωνο"},
                        {nameof(ExternalSpeaker), "Εξωτερικά ηχεία"},
                        {nameof(Headset), "Ακουστικά με μικρόφωνο"},
                        {nameof(InternalSpeaker), "Ενσωματωμένα ηχεία"},
                        {nameof(Instructions), "Αυτή η δοκιμή θα ελέγξει τις λειτουργίες ήχου.\nΜην ξεχνάς τις συσκευές ήχου να μην είναι σε αποσιώπηση.\nΚάντε κλικ στο “Εκκίνηση” για να ξεκινήσει η δοκιμή των συσκευών ήχου.\nκεκαθαρενο!"},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Κύρια ένταση ήχου"},
                        {nameof(Mute), "Σίγαση"},
                        {nameof(PassFailQuery), "Ακούτε κάποιο ήχο από τη συσκευή ήχου;"},
                        {nameof(SessionVolume), "Ένταση ήχου συνεδρίας"},
                        {nameof(ToolName), "Δοκιμή ήχου"},
                        {nameof(STR_NEXT_STEP), "Επόμενο βήμα"},
                        {nameof(Volume), "Ένταση ήχου"},
                        {nameof(STR_BUTTON_CANCEL), "Ακύρωση"},
                        {nameof(LineOut), "Έξοδος γραμμής"},
                        {nameof(DeviceNotFound), "Δεν εντοπίστηκαν συσκευές ήχου."},
                        {nameof(ActionPass), "Επαλήθευση"},
                        {nameof(ActionFail), "Αποτυχία"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Δοκιμή συσκευής"},
                        {nameof(STR_CONNECT_MICROPHONES), "Διαδικτυακός τόπος υποστήριξης"}
                    }
                },
                {
                    "ro-RO", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Nu se pot obţine funcţiile API pentru dispozitivul audio."},
                        {nameof(Description), "Testaţi dispozitivele audio pentru reproducere cu succes a sunetului"},
                        {nameof(Earpiece), "Căşti cu microfon"},
                        {nameof(ExternalSpeaker), "Boxe externe"},
                        {nameof(Headset), "Căşti cu microfon"},
                        {nameof(InternalSpeaker), "Boxe încorporate"},
                        {nameof(Instructions), "Acest test va verifica funcţionarea audio.\nTrebuie să vă asiguraţi că sunetul nu este dezactivat.\nFaceţi clic pe \"Pornire\" pentru a începe testarea posibilelor dispozitive audio.\nSe va solicita să confirmaţi dacă aţi auzit sunetul. Când apare solicitarea, trebuie să se fi produs redarea sunetului."},
                        {nameof(Hdmi), "HDMI"},
                        {nameof(MasterVolume), "Volum master"},
                        {nameof(Mute), "Dezactivare sunet"},
                        {nameof(PassFailQuery), "Auziţi sunet de la dispozitivul audio?"},
                        {nameof(SessionVolume), "Volum sesiune"},
                        {nameof(ToolName), "Test de sunet"},
                        {nameof(STR_NEXT_STEP), "Pasul următor"},
                        {nameof(Volume), "Nivel sunet"},
                        {nameof(STR_BUTTON_CANCEL), "Anulare"},
                        {nameof(LineOut), "Ieşire sunet"},
                        {nameof(DeviceNotFound), "Nu au fost detectate dispozitive audio."},
                        {nameof(ActionPass), "Trecut"},
                        {nameof(ActionFail), "Eşuat"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Test dispozitiv"},
                        {nameof(STR_CONNECT_MICROPHONES), "Site Web de asistenţă"}
                    }
                },
                {
                    "hr-HR", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Ne mogu se dohvatiti API-jevi za reprodukciju za zvučni uređaj."},
                        {nameof(Description), "Testirajte svoje zvučne uređaje pomoću uspješne reprodukcije zvuka"},
                        {nameof(Earpiece), "Slušalice s mikrofonom"},
                        {nameof(ExternalSpeaker), "Vanjski zvučnici"},
                        {nameof(Headset), "Slušalice s mikrofonom"},
                        {nameof(InternalSpeaker), "Ugrađeni zvučnici"},
                        {nameof(Instructions), "Ovaj će test provjeriti ide li funkcionalnost zvuka.\nMorate se uvjeriti da zvučni uređaji nisu utišani.\nKliknite \"Pokreni\" za početak testiranja mogućih zvučnih uređaja.\nPojavit će se upit koji će vas pitati jeste li čuli zvuk. Kada se pojavi upit, zvuk bi se trebao reproducirati."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Glavna glasnoća"},
                        {nameof(Mute), "Isključi zvuk"},
                        {nameof(PassFailQuery), "Čujete li zvuk iz svog zvučnog uređaja?"},
                        {nameof(SessionVolume), "Glasnoća sesije"},
                        {nameof(ToolName), "Zvučni test"},
                        {nameof(STR_NEXT_STEP), "Sljedeći korak"},
                        {nameof(Volume), "Glasnoća"},
                        {nameof(STR_BUTTON_CANCEL), "Odustani"},
                        {nameof(LineOut), "Linijski izlaz"},
                        {nameof(DeviceNotFound), "Zvučni uređaj nije otkriven."},
                        {nameof(ActionPass), "Prošao"},
                        {nameof(ActionFail), "Nije prošao"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Test uređaja"},
                        {nameof(STR_CONNECT_MICROPHONES), "Podrška za stranice"}
                    }
                },
                {
                    "lv-LV", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Nav iespējams iegūt skaņas ierīces atskaņošanas API."},
                        {nameof(Description), "Pārbaudiet savas skaņas ierīces, lai pārliecinātos, ka tās veiksmīgi atskaņo skaņu"},
                        {nameof(Earpiece), "Austiņas ar mikrofonu"},
                        {nameof(ExternalSpeaker), "Ārējie skaļruņi"},
                        {nameof(Headset), "Austiņas ar mikrofonu"},
                        {nameof(InternalSpeaker), "Iebūvētie skaļruņi"},
                        {nameof(Instructions), "Ar šo tests tiks pārbaudīta skaņas funkcijas.\nJums jānodrošina, lai skaņas ierīces nav \"izslēgtas\".\nLai sāktu iespējamo skaņas ierīču testēšanu, klikšķiniet uz \"Sākt\".\nParādīsies kādas vednes paziņojums, kas vaicās, vai jūs dzirdējāt skaņu. Kad parādīsies minētais paziņojums, vajadzētu būt atskaņotai skaņai."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Galvenais skaļums"},
                        {nameof(Mute), "Izslēgt skaņu"},
                        {nameof(PassFailQuery), "Vai jūs dzirdējāt skaņu no savas skaņas ierīces?"},
                        {nameof(SessionVolume), "Sesijas skaļums"},
                        {nameof(ToolName), "Skaņas tests"},
                        {nameof(STR_NEXT_STEP), "Nākamais solis"},
                        {nameof(Volume), "Skaļums"},
                        {nameof(STR_BUTTON_CANCEL), "Atcelt"},
                        {nameof(LineOut), "Izeja"},
                        {nameof(DeviceNotFound), "Nav atrasta neviena skaņas ierīce."},
                        {nameof(ActionPass), "Izturēti"},
                        {nameof(ActionFail), "Neizturēti"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Ierīces tests"},
                        {nameof(STR_CONNECT_MICROPHONES), "Atbalsta vietne"}
                    }
                },
                {
                    "lt-LT", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Nepavyksta nuskaityti garso įrenginio atkūrimo API."},
                        {nameof(Description), "Patikrinkite garso įrenginius, kad įsitikintumėte, jog jie atkuria garsą"},
                        {nameof(Earpiece), "Ausinės su mikrofonu"},
                        {nameof(ExternalSpeaker), "Išoriniai garsiakalbiai"},
                        {nameof(Headset), "Ausinės su mikrofonu"},
                        {nameof(InternalSpeaker), "Įmontuoti garsiakalbiai"},
                        {nameof(Instructions), "Bus tikrinamos garso funkcijos.\nĮsitikinkite, kad garsas neišjungtas.\nNorėdami pradėti įmanomų garso įrenginių bandymą, spustelkite „Start“.\nPasirodys raginimas, kuriame klausiama, ar girdėjote garsą. Kai rodomas raginimas, turėtų būti atkuriamas garsas."},
                        {nameof(Hdmi), "HDMI"},
                        {nameof(MasterVolume), "Pagrindinis garsas"},
                        {nameof(Mute), "Nutildyti"},
                        {nameof(PassFailQuery), "Ar girdite garso įrenginio garsą?"},
                        {nameof(SessionVolume), "Seanso garsas"},
                        {nameof(ToolName), "Garso testas"},
                        {nameof(STR_NEXT_STEP), "Kitas veiksmas"},
                        {nameof(Volume), "Garso lygis"},
                        {nameof(STR_BUTTON_CANCEL), "Atšaukti"},
                        {nameof(LineOut), "Linijos išvestis"},
                        {nameof(DeviceNotFound), "Nerasta garso įrenginių."},
                        {nameof(ActionPass), "Išlaikyta"},
                        {nameof(ActionFail), "Neišlaikyta"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Bandymų prietaisas"},
                        {nameof(STR_CONNECT_MICROPHONES), "Palaikymo svetainė"}
                    }
                },
                {
                    "ko-KR", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "오디오 장치의 재생 API를 가져올 수 없습니다."},
                        {nameof(Description), "정상 재생 여부를 확인하려면 오디오 장치를 테스트해 보십시오."},
                        {nameof(Earpiece), "헤드셋"},
                        {nameof(ExternalSpeaker), "외부 스피커"},
                        {nameof(Headset), "헤드셋"},
                        {nameof(InternalSpeaker), "내장 스피커"},
                        {nameof(Instructions), "이 테스트는 오디오 기능을 확인합니다.\n오디오 장치의 음소거가 설정되어 있지 않은지 확인하십시오.\n\"시작\"을 클릭하여 가능한 오디오 장치의 테스트를 시작하십시오.\n소리를 들었는지에 대해 물어보는 메시지가 나타납니다. 메시지가 나타나기 전에 오디오 재생이 실행됩니다."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "마스터 볼륨"},
                        {nameof(Mute), "음소거"},
                        {nameof(PassFailQuery), "오디오 장치에서 소리가 들리십니까?"},
                        {nameof(SessionVolume), "세션 볼륨"},
                        {nameof(ToolName), "소리 테스트"},
                        {nameof(STR_NEXT_STEP), "다음 단계"},
                        {nameof(Volume), "볼륨"},
                        {nameof(STR_BUTTON_CANCEL), "취소"},
                        {nameof(LineOut), "라인 출력"},
                        {nameof(DeviceNotFound), "오디오 장치를 찾을 수 없습니다."},
                        {nameof(ActionPass), "통과"},
                        {nameof(ActionFail), "실패"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "장치 테스트"},
                        {nameof(STR_CONNECT_MICROPHONES), "지원 웹 사이트"}
                    }
                },
                {
                    "sr-SP", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Није могуће добити API-je за репродукцију уређаја за звук."},
                        {nameof(Description), "Тестирајте уређаје за звук тако да звук ради несметано"},
                        {nameof(Earpiece), "Слушалице са микрофоном"},
                        {nameof(ExternalSpeaker), "Спољни звучници"},
                        {nameof(Headset), "Слушалице са микрофоном"},
                        {nameof(InternalSpeaker), "Уграђени звучници"},
                        {nameof(Instructions), "Овај тест ће провери функционалност звука.\nУверите се да уређаји за звук нису искључени.\nДа би сте започели тестирање могућим звучних уређаја кликните на „Покрени“.\nПоручиће се наредба да ли сте чули звук. Када се.наредба прикаже, звук треба да се развија"},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Главна јачина"},
                        {nameof(Mute), "Бесплатно"},
                        {nameof(PassFailQuery), "Да ли сте чули звук из свог уређаја за звук?"},
                        {nameof(SessionVolume), "Јачина сесије"},
                        {nameof(ToolName), "Тест звука"},
                        {nameof(STR_NEXT_STEP), "Следећи корак"},
                        {nameof(Volume), "Јачина звука"},
                        {nameof(STR_BUTTON_CANCEL), "Искључи"},
                        {nameof(LineOut), "Излаз линије"},
                        {nameof(DeviceNotFound), "Није откривен уређај за звук."},
                        {nameof(ActionPass), "Положио"},
                        {nameof(ActionFail), "Није положио"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Тестирање уређаја"},
                        {nameof(STR_CONNECT_MICROPHONES), "Сајт подршке"}
                    }
                },
                {
                    "th-TH", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "ไม่สามารถได้รับ API การเล่นสำหรับอุปกรณ์เสียง"},
                        {nameof(Description), "ทดสอบอุปกรณ์เสียงของคุณว่าเล่นเสียงได้สำเร็จหรือไม่"},
                        {nameof(Earpiece), "ชุดหูฟัง"},
                        {nameof(ExternalSpeaker), "ลำโพงภายนอก"},
                        {nameof(Headset), "ชุดหูฟัง"},
                        {nameof(InternalSpeaker), "ลำโพงที่ติดตั้ง"},
                        {nameof(Instructions), "การทดสอบนี้จะตรวจสอบการทำงานของเสียง\nคุณต้องแน่ใจว่าอุปกรณ์เสียงไม่ถูกปิดเสียง\nกดที่ \"เริ่มต้น\" เพื่อเริ่มทดสอบอุปกรณ์เสียงที่เป็นไปได้ทั้งหมด\nพรอมพ์ต์จะปรากฏและถามคุณว่าคุณได้ยินเสียงหรือไม่ เมื่อพรอมพ์ปรากฏขึ้น เสียงควรถูกเล่น"},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "ระดับเสียงหลัก"},
                        {nameof(Mute), "ปิดเสียง"},
                        {nameof(PassFailQuery), "คุณได้ยินเสียงจากอุปกรณ์เสียงของคุณหรือไม่?"},
                        {nameof(SessionVolume), "ระดับเสียงของเซสชัน"},
                        {nameof(ToolName), "ทดสอบเสียง"},
                        {nameof(STR_NEXT_STEP), "ขั้นตอนถัดไป"},
                        {nameof(Volume), "ระดับเสียง"},
                        {nameof(STR_BUTTON_CANCEL), "ยกเลิก"},
                        {nameof(LineOut), "ขาออก"},
                        {nameof(DeviceNotFound), "ไม่พบอุปกรณ์เสียง"},
                        {nameof(ActionPass), "ผ่าน"},
                        {nameof(ActionFail), "ไม่ผ่าน"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "การทดสอบอุปกรณ์"},
                        {nameof(STR_CONNECT_MICROPHONES), "ไซต์รองรับ"}
                    }
                },
                {
                    "ca-ES", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "No s'ha pogut obtenir les API de reproducció per al dispositiu d'àudio."},
                        {nameof(Description), "Proveu els vostres dispositius d'àudio per reproduir so amb èxit"},
                        {nameof(Earpiece), "Auricular"},
                        {nameof(ExternalSpeaker), "Altaveus externs"},
                        {nameof(Headset), "Auricular"},
                        {nameof(InternalSpeaker), "Altaveus integrats"},
                        {nameof(Instructions), "Aquesta prova comprovarà la funcionalitat d'àudio.\nHeu d'assegurar-vos que els dispositius d'àudio no estan silenciats.\nFeu clic a \"Inici\" per començar a provar els possibles dispositius d'àudio.\nApareixerà un missatge que us preguntarà si heu sentit el so. Quan aparegui la indicació, s'hauria de reproduir l'àudio."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Volum mestre"},
                        {nameof(Mute), "En silenci"},
                        {nameof(PassFailQuery), "Escolteu un so del vostre dispositiu d'àudio?"},
                        {nameof(SessionVolume), "Volum de la sessió"},
                        {nameof(ToolName), "Prova de so"},
                        {nameof(STR_NEXT_STEP), "Següent pas"},
                        {nameof(Volume), "Volum"},
                        {nameof(STR_BUTTON_CANCEL), "Cancel·la"},
                        {nameof(LineOut), "Sortida de línia"},
                        {nameof(DeviceNotFound), "No s'han trobat dispositius d'àudio."},
                        {nameof(ActionPass), "Aprovat"},
                        {nameof(ActionFail), "Error"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Prova de dispositiu"},
                        {nameof(STR_CONNECT_MICROPHONES), "Lloc de suport"}
                    }
                },
                {
                    "sl-SI", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Ne morem dostopati do predvajanja API-jev za zvočno napravo."},
                        {nameof(Description), "Preizkusite zvočne naprave, da preverite uspešno predvajanje zvoka."},
                        {nameof(Earpiece), "Slušalke z mikrofonom"},
                        {nameof(ExternalSpeaker), "Zunanji zvočniki"},
                        {nameof(Headset), "Slušalke z mikrofonom"},
                        {nameof(InternalSpeaker), "Vgrajeni zvočniki"},
                        {nameof(Instructions), "Ta preizkus bo potrdil delovanje zvoka.\nPrepričajte se, da zvočne naprave niso ciljno izklopljene (mute).\nKliknite ukaz »Začni« in zaženite preizkušanje morebitnih zvočnih naprav.\nPojavilo se bo pozivno okno, v katerem boste vprašani, ali ste slišali zvok. Ko se pojavi poziv, bi se moral predvajati zvok."},
                        {nameof(Hdmi), "HDMI"},
                        {nameof(MasterVolume), "Glavna glasnost"},
                        {nameof(Mute), "Izklopi zvok"},
                        {nameof(PassFailQuery), "Ali slišite zvok iz svoje zvočne naprave?"},
                        {nameof(SessionVolume), "Glasnost te seje"},
                        {nameof(ToolName), "Preizkus zvoka"},
                        {nameof(STR_NEXT_STEP), "Naslednji korak"},
                        {nameof(Volume), "Glasnost"},
                        {nameof(STR_BUTTON_CANCEL), "Prekliči"},
                        {nameof(LineOut), "Linijski izhod"},
                        {nameof(DeviceNotFound), "Zvočni naprav ni bilo mogoče zaznati."},
                        {nameof(ActionPass), "Uspelo"},
                        {nameof(ActionFail), "Ni uspelo"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Preizkus naprave"},
                        {nameof(STR_CONNECT_MICROPHONES), "Podporna spletna stran"}
                    }
                },
                {
                    "uk-UA", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "Не вдається отримати доступ до служби програвання аудіопристроїв."},
                        {nameof(Description), "Перевірте свої аудіопристрої, щоб переконатися, що звук програється правильно"},
                        {nameof(Earpiece), "Гарнітура"},
                        {nameof(ExternalSpeaker), "Зовнішні динаміки"},
                        {nameof(Headset), "Гарнітура"},
                        {nameof(InternalSpeaker), "Вбудовані динаміки"},
                        {nameof(Instructions), "Цей тест перевіряє функції відтворення звуку.\nПереконайтеся, щоб аудіопристрої не були вимкнені.\nЩоб розпочати перевірку потенційних аудіопристроїв, натисніть кнопку $Start$.\nВідобразиться запит, у якому буде поставлено запитання, чи чули ви звук. У момент відображення запиту відтворення звуку повинно бути розпочато."},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(MasterVolume), "Головна гучність"},
                        {nameof(Mute), "Заглушити"},
                        {nameof(PassFailQuery), "Чи чуєте ви звук зі своїх аудіопристроїв?"},
                        {nameof(SessionVolume), "Гучність сеансу"},
                        {nameof(ToolName), "Перевірка звуку"},
                        {nameof(STR_NEXT_STEP), "Крок $Next$"},
                        {nameof(Volume), "Гучність"},
                        {nameof(STR_BUTTON_CANCEL), "Скасувати"},
                        {nameof(LineOut), "Лінійний вихід"},
                        {nameof(DeviceNotFound), "Аудіопристрої не знайдено."},
                        {nameof(ActionPass), "Пройдено"},
                        {nameof(ActionFail), "Провал"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "Перевірка пристроїв"},
                        {nameof(STR_CONNECT_MICROPHONES), "Веб-сайт служби підтримки"}
                    }
                },
                {
                    "he-IL", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "לא ניתן להשיג ממשקי API נגינה עבור התקן שמע"},
                        {nameof(Description), "בדוק את התקני השמע שלך כדי לוודא שהם מנגנים כהלכה"},
                        {nameof(Earpiece), "אוזניות"},
                        {nameof(ExternalSpeaker), "רמקולים חיצוניים"},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(Headset), "אוזניות"},
                        {nameof(InternalSpeaker), "רמקולים מובנים"},
                        {nameof(Instructions), "מבחן זה יוודא את פונקציונליות ה-Audio.\nיש לוודא שההתקנים האקוסטיים אינם מושתקים.\nכדי להתחיל בבדיקה של ההתקנים האקוסטיים האפשריים, לחץ על \"התחל\".\nתיפתח הודעה ובה יוצע לך לאשר האם שמעת צליל. לאחר חשיפת ההודעה, אמור היה להתנגן שמע."},
                        {nameof(MasterVolume), "עוצמת קול ראשית"},
                        {nameof(Mute), "השתק"},
                        {nameof(PassFailQuery), "האם שמעת צליל מההתקן האקוסטי שלך?"},
                        {nameof(SessionVolume), "עוצמת קול של 'סשן'"},
                        {nameof(ToolName), "מבחן Audio"},
                        {nameof(STR_NEXT_STEP), "שלב הבא"},
                        {nameof(Volume), "עוצמת קול"},
                        {nameof(STR_BUTTON_CANCEL), "בטל"},
                        {nameof(LineOut), "קו יציאה"},
                        {nameof(DeviceNotFound), "לא התגלו אקוסטיקה."},
                        {nameof(ActionPass), "ניתן לעבור"},
                        {nameof(ActionFail), "נכשל"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "בדיקת מכשיר"},
                        {nameof(STR_CONNECT_MICROPHONES), "אתר תמיכה"}
                    }
                },
                {
                    "ar-AE", new Dictionary<string, string>
                    {
                        {nameof(CannotPlay), "لا يمكن الحصول على واجهات برمجة التطبيقات الخاصة بتشغيل الأصوات لجهاز الأصوات."},
                        {nameof(Description), "اختبر أجهزتك الصوتية للتأكد من تشغيل الأصوات بطريقة سليمة"},
                        {nameof(Earpiece), "سماعة الرأس"},
                        {nameof(ExternalSpeaker), "مكبر الصوت الخارجي"},
                        {nameof(Hdmi), "Hdmi"},
                        {nameof(Headset), "سماعة الرأس"},
                        {nameof(InternalSpeaker), "مكبر الصوت الداخلي"},
                        {nameof(Instructions), "سيختبر هذا الاختبار وظائف الأصوات.\nيجب أن تتأكد من أن الأجهزة الصوتية ليست في وضع كتم الصوت.\nيرجى النقر على \"بدء\" لبدء اختبار الأجهزة الصوتية المحتملة.\nستظهر رسالة تسألك ما إذا كنت قد سمعت الصوت. عند ظهور الرسالة المطلوبة، يجب أن ينطلق الصوت."},
                        {nameof(MasterVolume), "مستوى الصوت الرئيسي"},
                        {nameof(Mute), "كتم الصوت"},
                        {nameof(PassFailQuery), "هل تسمع صوتاً من جهازك الصوتي؟"},
                        {nameof(SessionVolume), "مستوى صوت الجلسة"},
                        {nameof(ToolName), "اختبر الصوت"},
                        {nameof(STR_NEXT_STEP), "الخطوة التالية"},
                        {nameof(Volume), "مستوى الصوت"},
                        {nameof(STR_BUTTON_CANCEL), "إلغاء"},
                        {nameof(LineOut), "الخروج عبر خط"},
                        {nameof(DeviceNotFound), "لم يتم الكشف عن أجهزة صوتية."},
                        {nameof(ActionPass), "تم بنجاح"},
                        {nameof(ActionFail), "لم ينجح"},
                        {nameof(STR_AUDIO_PB_MICROPHONES), "اختبار الجهاز"},
                        {nameof(STR_CONNECT_MICROPHONES), "موقع الدعم"}
                    }
                },
            };

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="localize"></param>
            public LocalizedContent(ILocalizeContext localize)
            {
                // The context itself is kept, not its current Language. Each string property reads
                // Localize.Language at access time and uses it as the outer key of content, so the
                // indexer-based properties work only while that value is one of the table's
                // culture names, such as "fr-FR". Field initializers run before this body, so the
                // content tables already exist when the context is assigned.
                Localize = localize;
            }

            /// <summary>
            /// Constructor for code generator.
            /// </summary>
            public LocalizedContent()
            {
                // Invariant uses this constructor. DefaultLocalizeContext starts at "en-US" and
                // nothing in the code changes it, so such an instance always reads the en-US
                // table. Because content is an instance field, every LocalizedContent, this one
                // included, builds its own copy of all the culture tables.
                Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string CannotPlay => content[Localize.Language][nameof(CannotPlay)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string Description => content[Localize.Language][nameof(Description)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string Earpiece => content[Localize.Language][nameof(Earpiece)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string ExternalSpeaker => content[Localize.Language][nameof(ExternalSpeaker)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string Hdmi => content[Localize.Language][nameof(Hdmi)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string Headset => content[Localize.Language][nameof(Headset)];
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string Instructions => content[Localize.Language][nameof(Instructions)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string InternalSpeaker => content[Localize.Language][nameof(InternalSpeaker)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string MasterVolume => content[Localize.Language][nameof(MasterVolume)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string Mute => content[Localize.Language][nameof(Mute)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string PassFailQuery => content[Localize.Language][nameof(PassFailQuery)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string SessionVolume => content[Localize.Language][nameof(SessionVolume)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string STR_NEXT_STEP => content[Localize.Language][nameof(STR_NEXT_STEP)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string ToolName => content[Localize.Language][nameof(ToolName)];

            /// <summary>
            /// 本地化文本
            /// </summary>
            public string Volume => content[Localize.Language][nameof(Volume)];
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string STR_BUTTON_CANCEL => content[Localize.Language][nameof(STR_BUTTON_CANCEL)];
            
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string LineOut => content[Localize.Language][nameof(LineOut)];
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string DeviceNotFound => content[Localize.Language][nameof(DeviceNotFound)];
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string ActionFail => content[Localize.Language][nameof(ActionFail)];
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string ActionPass => content[Localize.Language][nameof(ActionPass)];
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string STR_ADDITIONAL_GUIDANCE => content[Localize.Language].TryGetValue(nameof(STR_ADDITIONAL_GUIDANCE), out var text) ? text : nameof(STR_ADDITIONAL_GUIDANCE);
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string STR_AUDIO_MICROPHONE_TROUBLESHOOTING => content[Localize.Language].TryGetValue(nameof(STR_AUDIO_MICROPHONE_TROUBLESHOOTING), out var text) ? text : nameof(STR_AUDIO_MICROPHONE_TROUBLESHOOTING);
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string STR_AUDIO_PB_MICROPHONES => content[Localize.Language][nameof(STR_AUDIO_PB_MICROPHONES)];
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string STR_CONNECT_MICROPHONES => content[Localize.Language][nameof(STR_CONNECT_MICROPHONES)];
            /// <summary>
            /// 本地化文本
            /// </summary>
            public string STR_FOLLOWING_DOCUMENTS_AVAILABLE => content[Localize.Language].TryGetValue(nameof(STR_FOLLOWING_DOCUMENTS_AVAILABLE), out var text) ? text : nameof(STR_FOLLOWING_DOCUMENTS_AVAILABLE);

            /// <summary>
            /// A simple translation manager acting as a fallback
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// The fallback context always reports left-to-right layout, in line with its fixed
                /// en-US language.
                /// </summary>
                public bool IsRTL => false;

                /// <summary>
                /// The default matches the "en-US" key of content, which is what lets the
                /// parameterless LocalizedContent resolve every indexer-based property without a
                /// KeyNotFoundException. The setter exists to satisfy the interface, and nothing in
                /// the code calls it.
                /// </summary>
                public string Language { get; set; } = "en-US";

                /// <summary>
                /// The event is implemented explicitly, so it can be reached only through an
                /// ILocalizeContext reference. The fallback language never changes in the code, and
                /// the accessors below keep no subscribers.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    // Subscribing does nothing: the handler is not stored, so it is never called.
                    add
                    {
                    }

                    // Unsubscribing is likewise a no-op. Since add never stores anything, removing
                    // a handler that was never added causes no error.
                    remove
                    {
                    }
                }
            }
        }

        /// <summary>
        /// A list of supported languages. This is more retricted that the set of available translations.
        /// It allows breaking a culture down to language and country if that is needed.
        /// The Key is the identifier of the language as returned by CultureInfo.CurrentCulture.TwoLetterISOLanguageName .
        /// The Value is an identifier of the country of origin that can be used as a format parameter.
        /// The Value should generally use the same casing convention as the key.
        /// 
        /// Use a case insensitve comparison against this list. Store the casing of the key in prefered identifyer.
        /// Use the country to access the content for a translation and retrieve that content.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages =
            new()
            {
                {"en", new KeyValuePair<string, string>("en", "en-US")},
                {"de", new KeyValuePair<string, string>("de", "de-DE") },
                {"es" , new KeyValuePair<string, string>("es", "es-US" ) },
                {"fr", new KeyValuePair<string, string>("fr", "fr-FR")   },
                {"it", new KeyValuePair<string, string>("it", "it-IT")},
                {"ja", new KeyValuePair<string, string>("ja", "ja-JP")},
                {"zh-Hans", new KeyValuePair<string, string>("zh-Hans", "zh-CN")},
                {"nb" , new KeyValuePair<string, string>("nb", "no-NO")},
                {"sv" , new KeyValuePair<string, string>("sv", "sv-SE")},
                {"da" , new KeyValuePair<string, string>("da", "da-DK")},
                {"fi" , new KeyValuePair<string, string>("fi", "fi-FI")},
                {"sk" , new KeyValuePair<string, string>("sk", "sk-SK")},
                {"pl" , new KeyValuePair<string, string>("pl", "pl-PL")},
                {"ru" , new KeyValuePair<string, string>("ru", "ru-RU")},
                {"hu" , new KeyValuePair<string, string>("hu", "hu-HU")},
                {"cs" , new KeyValuePair<string, string>("cs", "cs-CZ")},
                {"pt" , new KeyValuePair<string, string>("pt", "pt-BR")},
                {"nl" , new KeyValuePair<string, string>("nl", "nl-NL")},
                {"bg" , new KeyValuePair<string, string>("bg", "bg-BG")},
                {"et" , new KeyValuePair<string, string>("et", "et-EE")},
                {"el" , new KeyValuePair<string, string>("el", "el-GR")},
                {"ro" , new KeyValuePair<string, string>("ro", "ro-RO")},
                {"tr" , new KeyValuePair<string, string>("tr", "tr-TR")},
                {"uk" , new KeyValuePair<string, string>("uk", "uk-UA")},
                {"hi" , new KeyValuePair<string, string>("hi", "hi-IN")},
                {"hr" , new KeyValuePair<string, string>("hr", "hr-HR")},
                {"lv" , new KeyValuePair<string, string>("lv", "lv-LV")},
                {"lt" , new KeyValuePair<string, string>("lt", "lt-LT")},
                {"sr" , new KeyValuePair<string, string>("sr", "sr-SP")},
                {"ko" , new KeyValuePair<string, string>("ko", "ko-KR")},
                {"he" , new KeyValuePair<string, string>("he", "he-IL")},
                {"ar" , new KeyValuePair<string, string>("ar", "ar-AE")},
                {"th", new KeyValuePair<string, string>("th", "th-TH")},
                {"ca", new KeyValuePair<string, string>("ca", "ca-ES")},
                {"sl", new KeyValuePair<string, string>("sl", "sl-SI")},
            };

        #endregion

        #region Log

        /// <summary>
        /// 写入日志文本
        /// </summary>
        /// <param name="log"></param>
        void AppendLog(string log)
        {
            // Each message becomes its own line of FrameworkContext.LogData: the text plus
            // Environment.NewLine is appended to the existing log. Starting from log text L,
            // appending "a" and then "b" gives L + "a" + NewLine + "b" + NewLine, where NewLine is
            // "\r\n" on Windows and "\n" on Unix-like systems. AnalyzeEventData calls this once
            // per trace entry, in trace order.
            FrameworkContext.LogData += log + Environment.NewLine;
        }

        #endregion
    }
}
