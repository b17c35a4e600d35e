/*
 * Wraps the Windows audio render endpoints. An MMDeviceEnumerator lists the active render devices
 * into a cached snapshot, which is reported to subscribers of Event, and an embedded WAV resource
 * is played on a chosen device through NAudio's DirectSoundOut. Subscribing registers a
 * device-notification client. SendNotificationUpdate batches bursts of notifications into one
 * update and skips that update while playback is marked as playing. PlayTone marks playback, sends
 * an update, plays for up to 30 s, then re-reads the device and sends a final update carrying
 * LatestPlayBackResult. The pending-notification queue and its timestamp are static, so all
 * instances share them.
 */
using AudioDeviceNotifications;
using AudioDevices;
using WelroLia.Audio.Interop;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
    public class AudioWrapper : IAudio, IHardware<AudioEventArgs>, IDisposable
    {
        /// <summary>
        /// Upper bound on one playback in milliseconds: 30 * 1000 = 30000, or 30 s, unless the wait
        /// in PlayToneTask is cancelled first.
        /// </summary>
        const int PLAYBACKTIMEOUT = 30 * 1000;

        private MMDeviceEnumerator? deviceEnumerator;
        private readonly AudioDeviceNotificationClient notificationClient;
        private EventHandler<AudioEventArgs>? AudioEvent;
        public int DirectSoundLatency { get; set; } = 1000;
        WaveFileReader waveFileReader;
        WaveChannel32? waveChannel;
        AudioEventArgs playbackInfo = new AudioEventArgs();
        protected CancellationTokenSource? PlaybackInProgress { get; private set; }
        static Dictionary<DateTime, string> pendingNotifications = new Dictionary<DateTime, string>();
        /// <summary>
        /// Arrival time of the newest notification; SendNotificationUpdate waits until this is at
        /// least AcceptableNotificationDelay old.
        /// </summary>
        static DateTime lastNotificationRecieved = DateTime.MinValue;
        private static readonly TimeSpan AcceptableNotificationDelay = new TimeSpan(0, 0, 0, 0, 500);
        public TimeSpan MinimumEventPeriod { get; set; }
        public string LatestPlayBackResult { get; set; } = Definitions.defStrings[50];

        /// <summary>
        /// Cache of the last enumeration; ToString, SendEPUpdate and EnumerateAudioEndPointsAction
        /// read it without enumerating again.
        /// </summary>
        List<AudioEndpoint> snapshot = new List<AudioEndpoint>();
        /// <summary>
        /// Builds a fresh list of active render endpoints with mute state, volume percent and jack
        /// details, replaces snapshot with it and returns it converted by ToRendererInfo; once
        /// Dispose has cleared the enumerator it returns an empty list and leaves snapshot
        /// unchanged.
        /// </summary>
        List<RendererInfo> EnumerateAudioEndPointsCollection()
        {
            List<AudioEndpoint> renderer = new List<AudioEndpoint>();
            List<RendererInfo> rendererInfos = new List<RendererInfo>();
            if (deviceEnumerator == null) return rendererInfos;
            using (MMDeviceCollection coll = deviceEnumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active))
            {
                foreach (MMDevice card in coll)
                {
                    AudioEndpoint renderInfo = new AudioEndpoint();
                    renderInfo.FriendlyName = card.FriendlyName;
                    renderInfo.State = card.State;
                    renderInfo.ID = card.ID;
                    renderInfo.Flow = renderInfo.Flow;
                    renderInfo.FormFactor = card.FormFactor;
                    renderInfo.DefaultSamplingRate = card.DefaultSamplingRate;
                    renderInfo.Jacks = new List<JackInfo>();
                    using (var endpoint = (AudioEndpointVolume?)card.AudioEndpointVolume)
                    {
                        // A device whose volume interface is null is skipped entirely and never
                        // added to the list.
                        if (endpoint == null) continue;
                        renderInfo.Mute = endpoint.Mute;
                        // Scalar 0.0 to 1.0 becomes a percent; Convert.ToInt32 rounds rather than
                        // truncates, so 0.456 gives 46.
                        renderInfo.VolumePercent = Convert.ToInt32(endpoint.MasterVolumeLevelScalar * 100.0f);
                    }
                    foreach (KSJACK_DESCRIPTION jack in card.GetJacks())
                    {
                        JackInfo info = new JackInfo();
                        info.ChannelMapping = jack.channelMapping;
                        info.GenLocation = jack.genLocation;
                        info.GeoLocation = jack.geoLocation;
                        info.PortConnection = jack.portConnection;
                        info.ConnectionType = jack.connectionType;
                        info.IsConnected = jack.isConnected;
                        info.Color = jack.color;
                        renderInfo.Jacks.Add(info);

                    }
                    renderer.Add(renderInfo);
                };
            }
            snapshot = renderer;
            return snapshot.Select(d => d.ToRendererInfo()).ToList();
        }

        /// <summary>
        /// Formats snapshot, not live state: per device a header line, lines pairing a label with a
        /// value by replacing defStrings[38] and defStrings[39], seven lines per jack, then a blank
        /// line.
        /// </summary>
        public override string ToString()
        {
            string UnitType     = Definitions.defStrings[30] + System.Environment.NewLine;
            string DeviceString = Definitions.defStrings[36] + System.Environment.NewLine;
            string line         = System.Environment.NewLine;
            StringBuilder sb = new StringBuilder();
            foreach (AudioEndpoint d in snapshot)
            {
                string otherState = Definitions.defStrings[52];
                string vol = d.Mute ? Definitions.defStrings[54] : Definitions.defStrings[55];
                otherState = $"{vol}{Definitions.defStrings[57]}{d.VolumePercent}{Definitions.defStrings[51]}";
                sb.Append(UnitType.Replace(Definitions.defStrings[30], $"{d.FriendlyName}{Definitions.defStrings[32]}{d.State}{Definitions.defStrings[32]}{otherState}"));
                sb.Append(DeviceString.Replace(Definitions.defStrings[38],Definitions.defStrings[48]).Replace(Definitions.defStrings[39],d.ID) ?? Definitions.defStrings[52]);
                sb.Append(DeviceString.Replace(Definitions.defStrings[38], Definitions.defStrings[49]).Replace(Definitions.defStrings[39], d.Flow.ToString()) ?? Definitions.defStrings[52]);
                sb.Append(DeviceString.Replace(Definitions.defStrings[38], Definitions.defStrings[47]).Replace(Definitions.defStrings[39], d.FormFactor.ToString()) ?? Definitions.defStrings[52]);
                sb.Append(DeviceString.Replace(Definitions.defStrings[38], Definitions.defStrings[46]).Replace(Definitions.defStrings[39], d.DefaultSamplingRate.ToString()) ?? Definitions.defStrings[52]);
                // Numbers the jacks from 0 so each jack's lines carry its index.
                int i = 0;
                foreach (JackInfo item in d.Jacks)
                {
                    sb.Append(DeviceString.Replace(Definitions.defStrings[38], $"{Definitions.defStrings[40]}{i}{Definitions.defStrings[41]}").Replace(Definitions.defStrings[39], item.ChannelMapping.ToString()));
                    sb.Append(DeviceString.Replace(Definitions.defStrings[38], $"{Definitions.defStrings[40]}{i}{Definitions.defStrings[42]}").Replace(Definitions.defStrings[39], item.GenLocation.ToString()));
                    sb.Append(DeviceString.Replace(Definitions.defStrings[38], $"{Definitions.defStrings[40]}{i}{Definitions.defStrings[43]}").Replace(Definitions.defStrings[39], item.GeoLocation.ToString()));
                    sb.Append(DeviceString.Replace(Definitions.defStrings[38], $"{Definitions.defStrings[40]}{i}{Definitions.defStrings[44]}").Replace(Definitions.defStrings[39], item.PortConnection.ToString()));
                    sb.Append(DeviceString.Replace(Definitions.defStrings[38], $"{Definitions.defStrings[40]}{i}{Definitions.defStrings[45]}").Replace(Definitions.defStrings[39], item.ConnectionType.ToString()));
                    sb.Append(DeviceString.Replace(Definitions.defStrings[38], $"{Definitions.defStrings[40]}{i}{Definitions.defStrings[56]}").Replace(Definitions.defStrings[39], item.IsConnected.ToString()));
                    sb.Append(DeviceString.Replace(Definitions.defStrings[38], $"{Definitions.defStrings[40]}{i}{Definitions.defStrings[50]}").Replace(Definitions.defStrings[39], item.Color.ToString()));
                    i++;
                }
                sb.Append(line);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Fills the device list from the cached snapshot, then finds the active endpoint whose ID
        /// equals deviceId, unmutes it if muted and records volume, the playing flag and ToneCount
        /// 5; with no match or no enumerator the other fields keep their defaults.
        /// </summary>
        private AudioEventArgs EnumerateAudioEndPointsAction(string deviceId, bool playing = false)
        {
            AudioEventArgs args = new AudioEventArgs();
            snapshot.ForEach(d => args.DeviceList.Add(d.ToRendererInfo()));
            if (deviceEnumerator == null) return args;
            using (MMDeviceCollection coll = deviceEnumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active))
            {
                foreach (MMDevice card in coll)
                {
                    if (card.ID != deviceId) continue;
                    using (var endpoint = (AudioEndpointVolume?)card.AudioEndpointVolume)
                    {
                        if (endpoint == null) continue;
                        // IsMuted is read after this, so it reflects the state after the unmute
                        // attempt.
                        if (endpoint.Mute) endpoint.Mute = false;
                        args.VolumeRate = Convert.ToInt32(endpoint.MasterVolumeLevelScalar * 100.0f);
                        args.IsPlaying = playing;
                        args.ToneCount = 5;
                        args.IsMuted = endpoint.Mute;

                    }
                }
            }
            return args;
        }

        /// <summary>
        /// Runs on every subscription: replaces the shared queue, registers the notification client
        /// and resets playbackInfo to not playing, unmuted, volume 50.
        /// </summary>
        private void Initialize()
        {
            pendingNotifications = new Dictionary<DateTime, string>();
            deviceEnumerator?.RegisterEndpointNotificationCallback(notificationClient);
            playbackInfo.IsPlaying = false;
            playbackInfo.IsMuted = false;
            playbackInfo.VolumeRate = 50;
        }
        /// <summary>
        /// In-memory copy of the embedded WAV resource, wrapped by waveFileReader and waveChannel.
        /// </summary>
        private System.IO.MemoryStream waveFileStream = new System.IO.MemoryStream();
        /// <summary>
        /// The resource is copied and then rewound to 0 so WaveFileReader parses it from the start.
        /// </summary>
        public AudioWrapper()
        {
            notificationClient = new AudioDeviceNotificationClient(this);
            deviceEnumerator = new MMDeviceEnumerator();
            AudioResources.fieldwav5.CopyTo(waveFileStream);
            waveFileStream.Position = 0;
            waveFileReader = new WaveFileReader(waveFileStream);
            waveChannel = new WaveChannel32(waveFileReader);
        }

        public void FireInitialEvent()
        {
            var info = new List<string>();
            info.Add($"{Definitions.defStrings[59]}{DirectSoundLatency}{Definitions.defStrings[60]}");
            SendEPUpdate(info);
        }
        /// <summary>
        /// Each added handler re-runs Initialize; removing any handler unregisters the client and
        /// cancels a running playback, even if other handlers remain.
        /// </summary>
        public event EventHandler<AudioEventArgs> Event
        {
            add
            {
                Initialize();
                AudioEvent += value;
            }

            remove
            {
                AudioEvent -= value;
                deviceEnumerator?.UnregisterEndpointNotificationCallback(notificationClient);
                PlaybackInProgress?.Cancel();
            }
        }

        /// <summary>
        /// Debounces notifications. The first call of a burst waits; later calls only enqueue and
        /// return. Example: calls at 0, 200 and 600 ms are checked at 500 ms (gap 300), 1000 ms
        /// (gap 400) and 1500 ms (gap 900). One update listing all three entries then goes out,
        /// unless playback is running. The queue is cleared either way.
        /// </summary>
        public void SendNotificationUpdate(string cbMethod)
        {
            lock (pendingNotifications)
            {
                // Keys must be unique, so a timestamp equal to an existing key is moved forward
                // one tick at a time until it is free.
                lastNotificationRecieved = DateTime.Now;
                while (pendingNotifications.ContainsKey(lastNotificationRecieved)) lastNotificationRecieved = lastNotificationRecieved.AddTicks(1);
                pendingNotifications.Add(lastNotificationRecieved, cbMethod);
                if ( pendingNotifications.Count() > 1 )
                {
                    // dont run the notification update if it is already scheduled 

                    return;
                }
            }
            TimeSpan notificationDelay = new TimeSpan(0, 0, 0, 0, 0);
            // Blocks the calling thread: each pass waits 500 ms synchronously, then measures the
            // time since the newest notification.
            while (notificationDelay < AcceptableNotificationDelay)
            {
                Task.Delay(AcceptableNotificationDelay).ContinueWith(t => notificationDelay = DateTime.Now - lastNotificationRecieved).Wait();
            }
            lock (pendingNotifications)
            {
                // Notifications arriving during playback are discarded by the Clear below rather
                // than sent later.
                if(playbackInfo.IsPlaying == false)
                {
                    SendEPUpdate(pendingNotifications.ToList().Select(p => $"{p.Key}{Definitions.defStrings[32]}{p.Value}"));
                }
                pendingNotifications.Clear();
            }
        }

        /// <summary>
        /// Re-enumerates to refresh snapshot, then sends the current playbackInfo fields, the
        /// refreshed device list and the trace, or an empty list when trace is null.
        /// </summary>
        public void SendEPUpdate(IEnumerable<string>? trace = null) 
        {
            EnumerateAudioEndPointsCollection();
            AudioEventArgs payload = new AudioEventArgs
            {
                IsMuted = playbackInfo.IsMuted,
                IsPlaying = playbackInfo.IsPlaying,
                ToneCount = playbackInfo.ToneCount,
                VolumeRate = playbackInfo.VolumeRate,
                Trace = trace?.ToList()??new List<String>()
            };
            snapshot.ForEach(d => payload.DeviceList.Add(d.ToRendererInfo())) ;
            SendUpdate(payload);
        }

        /// <summary>
        /// Raises Event synchronously on the calling thread; without subscribers nothing happens.
        /// </summary>
        public void SendUpdate(AudioEventArgs payload)
        {
            AudioEvent?.Invoke(this, payload);
        }

        /// <summary>
        /// Appends a success text, or the exception message plus the exception mapped from its
        /// HResult, to LatestPlayBackResult, then cancels PlayToneTask's wait so it ends before the
        /// 30 s limit. The local playbackInfo hides the field of the same name.
        /// </summary>
        private void OnPlaybackStopped(object ?sender, StoppedEventArgs e)
        {
            string playbackInfo = Definitions.defStrings[29];
            if (e.Exception != null)
            {
                playbackInfo = $"{Definitions.defStrings[31]}{e.Exception.Message}{Definitions.defStrings[33]}";
                Exception? innerMost = Marshal.GetExceptionForHR(e.Exception.HResult);
                if (innerMost != null) playbackInfo += $"{Definitions.defStrings[32]}{innerMost}{Definitions.defStrings[33]}";
            }
            LatestPlayBackResult = LatestPlayBackResult + playbackInfo + System.Environment.NewLine;
            PlaybackInProgress?.Cancel();
        }

        /// <summary>
        /// Does nothing while playback is marked as playing, which keeps plays from overlapping and
        /// silences notification updates during a play. The device name comes from snapshot,
        /// falling back to the raw id.
        /// </summary>
        public async Task PlayTone(string id)
        {
            if (playbackInfo.IsPlaying == false)
            {
                playbackInfo = EnumerateAudioEndPointsAction(id, true);
                string targetEndpoint = playbackInfo.DeviceList.Where(d => d.DeviceId == id).Select(x => x.DeviceName).FirstOrDefault() ?? id;
                string vol = playbackInfo.IsMuted ? Definitions.defStrings[54] : Definitions.defStrings[55];
                string msg = $"{targetEndpoint}{Definitions.defStrings[57]}{vol}{Definitions.defStrings[57]}{playbackInfo.VolumeRate}{Definitions.defStrings[58]}";
                List<string> trace = new List<string> {msg};
                SendEPUpdate(trace);
                LatestPlayBackResult = Definitions.defStrings[52];
                // The continuations run one after another and still run if PlayToneTask faults;
                // resetting playbackInfo with playing false lets notification updates resume
                // before the final update is sent.
                await PlayToneTask(id).ContinueWith( c => playbackInfo = EnumerateAudioEndPointsAction(id, false)).ContinueWith( c => vol = playbackInfo.IsMuted ? Definitions.defStrings[54] : Definitions.defStrings[55]).ContinueWith( c => msg = $"{targetEndpoint}{Definitions.defStrings[57]}{vol}{Definitions.defStrings[57]}{playbackInfo.VolumeRate}{Definitions.defStrings[61]}").ContinueWith( c => SendEPUpdate(new List<string>{msg, LatestPlayBackResult}));
            }
        }

        /// <summary>
        /// Takes the third '{'-separated piece of the endpoint ID, removes defStrings[37] and
        /// trailing dots, and uses it as the device GUID. An ID with fewer than two '{' throws
        /// here, and an unparsable GUID throws below; both happen outside the try and reach the
        /// caller.
        /// </summary>
        public async Task PlayToneTask(string id)
        {
            var clsId = id.Split('{').Select(x => x.Replace($"{Definitions.defStrings[37]}", Definitions.defStrings[52]).TrimEnd('.')).ToArray()[2];
            using (DirectSoundOut? audio = new DirectSoundOut(new Guid(clsId), DirectSoundLatency))
            {
                try
                {
                    waveFileStream.Position = 0;
                    // With padding off the channel reports end of data, so playback stops on its
                    // own and raises PlaybackStopped.
                    waveChannel!.PadWithZeroes = false;
                    audio.PlaybackStopped += OnPlaybackStopped;
                    audio?.Init(waveChannel);
                    // A new token source for each playback; OnPlaybackStopped and removing an
                    // Event handler cancel it.
                    PlaybackInProgress = new CancellationTokenSource();
                    try
                    {
                        audio?.Play();
                        // The empty catch swallows the cancellation, so Stop still runs whether
                        // the wait finished or was cancelled.
                        await Task.Delay(Convert.ToInt32(PLAYBACKTIMEOUT), PlaybackInProgress.Token);
                    }
                    catch { }
                    audio?.Stop();
                    // If the token is already cancelled this throws at once, and the catch below
                    // takes it.
                    await Task.Delay(Convert.ToInt32(500), PlaybackInProgress.Token);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    string logMsg = e.Message;
                    LatestPlayBackResult = LatestPlayBackResult + $"{Definitions.defStrings[31]}{logMsg}{Definitions.defStrings[33]}" + System.Environment.NewLine;
                }
                // Detaches the handler before the using block disposes this output.
                audio.PlaybackStopped -= OnPlaybackStopped;
            }
        }

        /// <summary>
        /// After this the enumeration methods return empty results and the event accessors skip the
        /// callback calls; a second call skips the enumerator through its null check.
        /// </summary>
        public void Dispose()
        {
            if (deviceEnumerator != null)
            {
                deviceEnumerator.Dispose();
                deviceEnumerator = null;
            }
            waveChannel?.Dispose();
            waveFileReader?.Dispose();
            waveFileStream?.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
