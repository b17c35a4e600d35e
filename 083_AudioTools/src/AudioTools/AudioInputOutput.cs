/*
 * Wraps audio devices for recording, playback and volume control. WaveInputInstance records a
 * capture device into a WAV file, and WaveOutputInstance plays a WAV stream or file on an output
 * device, blocking until playback ends; both release their file resources in the device's stopped
 * event rather than in the stop call. WaveInstances and XMMDevices list devices by index and skip
 * any that fail to build. WaveRecordAndPlay sends live input through a buffer to an output device,
 * while SavingWaveProvider copies the played bytes to a file. XMMDevice looks up its endpoint
 * again by friendly name on every volume or text request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroLia.Audio.Interop;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using Text;

namespace AudioTools
{
    /// <summary>
    /// Records one capture device into a WAV file. StartRecording opens the file and writer, each
    /// DataAvailable event appends a buffer, and RecordingStopped closes them, so a recording is
    /// only complete after the stopped event has run.
    /// </summary>
    public class WaveInputInstance : WaveInstance, IDisposable
    {
        #region vars
        readonly WaveInEvent recorder;
        /// <summary>
        /// Non-null only between StartRecording and the stopped event; DataAvailable uses it as the
        /// sign that writing is active.
        /// </summary>
        WaveFileWriter waveWriter;
        /// <summary>
        /// Set only by the parameterless StartRecording, so only a stream this class opened is
        /// disposed when recording stops.
        /// </summary>
        Stream stream = null;
        public readonly string Filename = null;
        #endregion

        #region constructors
        public WaveInputInstance(int deviceNumber, WaveInCapabilities capa, string tempAudioDirectory) : base(deviceNumber, capa)
        {
            // The sample rate is 44100 * 2 = 88200 Hz, with the channel count reported by the
            // device's capabilities; with 100 ms buffers, DataAvailable fires about ten times a
            // second.
            recorder = new WaveInEvent
            {
                DeviceNumber = this.DeviceNumber,
                WaveFormat = new WaveFormat(44100 * 2, Channels),
                BufferMilliseconds = 100
            };

            recorder.DataAvailable += Recorder_DataAvailable;
            recorder.RecordingStopped += Recorder_RecordingStopped;

            // The file name is built from the temp directory and the device number, so each device
            // index gets its own file and a later recording on the same device replaces it.
            Filename = Path.Combine(tempAudioDirectory, Text.StringTable.BY() + DeviceNumber + Text.StringTable.By());
        }
        #endregion
        #region methods

        /// <summary>
        /// Deletes any old file, then tries to create it up to 20 times with 200 ms between tries,
        /// for about four seconds in all; returns null if every try fails.
        /// </summary>
        private static Stream CreateFileWaitFree(string path)
        {
            cleanupAudioFile(path);

            // Post-decrement gives exactly 20 passes: the test sees 20 down to 1.
            int maxTries = 20;

            while (maxTries-- > 0)
            {
                try
                {
                    // FileShare.ReadWrite lets other code read the file while it is still being
                    // written.
                    return File.Open(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                }
                catch
                {

                    Task.Delay(200).Wait();
                }
            }
            return null;
        }
        /// <summary>
        /// Opening with OpenOrCreate first makes sure a file exists, so the delete that follows
        /// runs on an existing path; if either step throws, it waits 200 ms and tries again, up to
        /// 20 times, and after that it gives up without an error.
        /// </summary>
        private static void cleanupAudioFile(string path)
        {
            int maxTries = 20;

            while (maxTries-- > 0)
            {
                try
                {
                    new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite).Close();

                    File.Delete(path);
                }
                catch
                {

                    Task.Delay(200).Wait();
                    continue;
                }
                break;

            }

        }

        /// <summary>
        /// If the file can't be created, recording never starts and the call returns with no sign
        /// of failure.
        /// </summary>
        public void StartRecording()
        {
            stream = CreateFileWaitFree(Filename);
            if (stream == null)
                return;
            waveWriter = new WaveFileWriter(stream, recorder.WaveFormat);
            recorder.StartRecording();
        }
        /// <summary>
        /// The caller keeps ownership of this stream: it is not stored in the field, so the stopped
        /// handler disposes the writer but not the stream.
        /// </summary>
        public void StartRecording(FileStream stream)
        {
            waveWriter = new WaveFileWriter(stream, recorder.WaveFormat);
            recorder.StartRecording();
        }
        public void StopRecording()
        {
            // StopRecording only asks the device to stop; the writer and file are closed later in
            // Recorder_RecordingStopped.
            if (recorder == null)
                return;
            recorder.StopRecording();

        }
        #endregion

        #region event handlers
        /// <summary>
        /// Disposes only the recorder; the writer and stream are released by the stopped event.
        /// </summary>
        public void Dispose()
        {
            recorder.Dispose();
        }
        private void Recorder_RecordingStopped(object sender, StoppedEventArgs e)
        {
            // The writer is disposed before the stream it writes to, and both fields are cleared
            // so that a later StartRecording starts from a clean state.
            if (waveWriter != null)
            {
                waveWriter.Dispose();
                waveWriter = null;
            }

            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }

        }

        private void Recorder_DataAvailable(object sender, WaveInEventArgs e)
        {
            // Buffers that arrive before a writer exists or after it has been closed are dropped.
            if (waveWriter == null)
                return;

            try
            {
                waveWriter.Write(e.Buffer, 0, e.BytesRecorded);
                // Flushing after each buffer keeps the file on disk up to date during recording.
                // Any write error is swallowed, so that buffer is lost and recording goes on.
                waveWriter.Flush();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the recording file, using the same retrying delete as before each recording.
        /// </summary>
        public void Cleanup()
        {
            cleanupAudioFile(Filename);

        }

        #endregion
    }
    public class WaveInstances
    {
        #region methods
        /// <summary>
        /// Builds one WaveInputInstance per capture device index, from 0 to DeviceCount - 1. A
        /// device that throws while being built is left out, so list positions may not match device
        /// numbers.
        /// </summary>
        public static IEnumerable<WaveInputInstance> GetInputInstances(string tempAudioDirectory)
        {
            List<WaveInputInstance>
                l = new List<WaveInputInstance>();

            for (int device = 0; device < WaveIn.DeviceCount; device++)
                try
                {

                    WaveInputInstance instance = new WaveInputInstance(device, WaveIn.GetCapabilities(device), tempAudioDirectory);

                    l.Add(instance);

                }
                catch { }

            return l;
        }


        /// <summary>
        /// Works the same way as GetInputInstances for output devices; a device that throws is left
        /// out of the list.
        /// </summary>
        public static IEnumerable<WaveOutputInstance> GetOutputInstances()
        {
            List<WaveOutputInstance>
                l = new List<WaveOutputInstance>();

            for (int device = 0; device < WaveOut.DeviceCount; device++)
                try
                {
                    WaveOutputInstance instance = new WaveOutputInstance(device, WaveOut.GetCapabilities(device));

                    l.Add(instance);
                }
                catch { }


            return l;
        }
        #endregion
    }
    /// <summary>
    /// Plain copy of a device's capability data, taken once when the object is built; the two
    /// constructors fill the same fields from input or output capabilities.
    /// </summary>
    public class WaveInstance
    {

        #region vars
        public int DeviceNumber;
        public string ProductName;
        public int Channels;
        public bool SupportsWaveFormat;
        public Guid ManufacturerGuid;
        public Guid ProductGuid;
        public Guid NameGuid;
        #endregion
        #region constructors
        public WaveInstance(int deviceNumber, WaveOutCapabilities capa)
        {

            this.DeviceNumber = deviceNumber;
            this.ProductName = capa.ProductName;
            this.Channels = capa.Channels;
            // Tests support for the default value of SupportedWaveFormat only.
            this.SupportsWaveFormat = capa.SupportsWaveFormat(default(SupportedWaveFormat));
            this.ManufacturerGuid = capa.ManufacturerGuid;
            this.ProductGuid = capa.ProductGuid;
            this.NameGuid = capa.NameGuid;

        }

        public WaveInstance(int deviceNumber, WaveInCapabilities capa)
        {
            this.DeviceNumber = deviceNumber;
            this.ProductName = capa.ProductName;
            this.Channels = capa.Channels;
            this.SupportsWaveFormat = capa.SupportsWaveFormat(default(SupportedWaveFormat));
            this.ManufacturerGuid = capa.ManufacturerGuid;
            this.ProductGuid = capa.ProductGuid;
            this.NameGuid = capa.NameGuid;
        }

        #endregion
        #region methods
        /// <summary>
        /// One line per field, each with its own prefix from StringTable.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine(StringTable.M() + this.DeviceNumber);
            sb.AppendLine(StringTable.m() + this.ProductName);
            sb.AppendLine(StringTable.N() + this.Channels);
            sb.AppendLine(StringTable.n() + this.SupportsWaveFormat);
            sb.AppendLine(StringTable.O() + this.ManufacturerGuid);
            sb.AppendLine(StringTable.o() + this.ProductGuid);
            sb.AppendLine(StringTable.P() + this.NameGuid);

            return sb.ToString();
        }
        #endregion
    }
    /// <summary>
    /// Plays WAV data on one output device. Both StartPlaying overloads block the caller until
    /// playback stops, and return an empty string on success or the exception message on failure.
    /// </summary>
    public class WaveOutputInstance : WaveInstance, IDisposable
    {

        #region vars
        readonly WaveOutEvent player;
        /// <summary>
        /// Set by StartPlaying and cleared by PlaybackStopped; shared between the playing thread
        /// and the event handler.
        /// </summary>
        WaveStream reader;
        /// <summary>
        /// Set only by the file-name overload, so PlaybackStopped disposes only streams this class
        /// opened.
        /// </summary>
        Stream stream = null;
        #endregion
        #region constructors
        public WaveOutputInstance(int deviceNumber, WaveOutCapabilities capa) : base(deviceNumber, capa)
        {
            player = new WaveOutEvent
            {
                DeviceNumber = this.DeviceNumber,

            };

            player.PlaybackStopped += PlaybackStopped;
        }
        #endregion
        #region methods
        public string StartPlaying(Stream stream, float volume)
        {
            try
            {
                reader = new WaveFileReader(stream);
                player.Init(reader);
                player.Volume = volume;
                player.Play();

                // Polls every 200 ms; the loop ends when playback reaches the end or StopPlaying
                // is called from another thread.
                while (player.PlaybackState != PlaybackState.Stopped)
                    Task.Delay(200).Wait();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        public string StartPlaying(string file, float volume)
        {
            try
            {
                // Waits with no time limit until the file can be opened, so a file that stays
                // locked or missing blocks this call forever.
                stream = openFileWaitFree(file);
                reader = new WaveFileReader(stream);
                player.Init(reader);
                player.Volume = volume;
                player.Play();

                while (player.PlaybackState != PlaybackState.Stopped)
                    Task.Delay(200).Wait();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }
        /// <summary>
        /// Stops the player, which raises PlaybackStopped; that event also ends the wait loop in
        /// StartPlaying.
        /// </summary>
        public void StopPlaying()
        {
            player.Stop();
        }

        /// <summary>
        /// Disposes the reader before the stream it reads from, and clears both so that the next
        /// StartPlaying can start again.
        /// </summary>
        public void PlaybackStopped(object sender, StoppedEventArgs e)
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }

            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }

        }
        /// <summary>
        /// Retries every 200 ms and never returns null; it returns only once File.Open succeeds.
        /// </summary>
        private Stream openFileWaitFree(string file)
        {
            while (true)
            {
                try
                {
                    return File.Open(file, FileMode.Open);
                }
                catch
                {
                }
                Task.Delay(200).Wait();

            }
        }
        #endregion
        #region event handlers
        /// <summary>
        /// Disposes only the player; the reader and stream are released in PlaybackStopped.
        /// </summary>
        public void Dispose()
        {
            player.Dispose();
        }
        #endregion
    }
    /// <summary>
    /// Passes live input straight to an output device. Recorded buffers are queued in a
    /// BufferedWaveProvider, and the player pulls them through a SavingWaveProvider, which also
    /// writes them to a file.
    /// </summary>
    public class WaveRecordAndPlay
    {
        #region vars
        IWaveIn recorder;
        IWavePlayer player;
        BufferedWaveProvider bufferedWaveProvider = null;
        SavingWaveProvider savingWaveProvider = null;
        #endregion
        #region contructors

        #endregion
        #region methods
        /// <summary>
        /// Start must come before Stop, because Stop uses fields that only Start sets. The player
        /// is started before recording, so it is already pulling when the first samples arrive.
        /// </summary>
        public void Start(int inputDeviceNumber, int inputChannels, string file, int ouputDeviceNumber)
        {
            recorder = new WaveInEvent
            {
                DeviceNumber = inputDeviceNumber,
                WaveFormat = new WaveFormat(44100, inputChannels)
            };
            recorder.DataAvailable += Recorder_DataAvailable;

            bufferedWaveProvider = new BufferedWaveProvider(recorder.WaveFormat);
            // The file takes the recorder's format, because SavingWaveProvider copies the wave
            // format of the provider it wraps.
            savingWaveProvider = new SavingWaveProvider(bufferedWaveProvider, file);

            player = new WaveOutEvent
            {
                DeviceNumber = ouputDeviceNumber
            };

            player.Init(savingWaveProvider);
            player.Play();

            recorder.StartRecording();
        }

        #endregion
        #region event handlers
        void Recorder_DataAvailable(object sender, WaveInEventArgs e)
        {
           
            // Each captured buffer goes into the queue that the player reads from.
            bufferedWaveProvider.AddSamples(e.Buffer, 0, e.BytesRecorded);
        }

        public void Stop()
        {
            recorder.StopRecording();
            player.Stop();
            // Disposing the saving provider closes the file writer; any later Read call still
            // passes audio through but no longer writes it.
            savingWaveProvider.Dispose();
        }

        #endregion
    }
    /// <summary>
    /// Pass-through provider: each Read pulls from the wrapped provider and also appends the bytes
    /// it got to a WAV file.
    /// </summary>
    public class SavingWaveProvider : IWaveProvider, IDisposable
    {
        #region vars
        private readonly IWaveProvider sourceWaveProvider;
        readonly WaveFileWriter writer;
        private bool isWriterDisposed;
        #endregion
        #region constructors
        public SavingWaveProvider(IWaveProvider sourceWaveProvider, string wavFilePath)
        {
            this.sourceWaveProvider = sourceWaveProvider;
            writer = new WaveFileWriter(wavFilePath, sourceWaveProvider.WaveFormat);
        }
        #endregion
        #region methods
        /// <summary>
        /// Writes `read` bytes, not `count`, so only the data actually returned is saved. For
        /// example, Read(buffer, 0, 4096) returning 1000 writes 1000 bytes.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            var read = sourceWaveProvider.Read(buffer, offset, count);
            if (count > 0 && !isWriterDisposed)
            {
                writer.Write(buffer, offset, read);
            }
            // A request for zero bytes closes the file writer.
            if (count == 0)
            {
                Dispose();
            }
            return read;
        }

        public WaveFormat WaveFormat
        {
            get { return sourceWaveProvider.WaveFormat; }
        }
        /// <summary>
        /// The isWriterDisposed flag makes repeated calls harmless and stops Read from writing to a
        /// closed writer.
        /// </summary>
        public void Dispose()
        {
            if (!isWriterDisposed)
            {
                isWriterDisposed = true;
                writer.Dispose();
            }
        }
        #endregion
    }
    public class WmiAudioEndpoints
    {
        #region methods
        /// <summary>
        /// Queries Win32_PnPEntity using the StringTable argument; any failure gives an empty
        /// sequence instead of an exception.
        /// </summary>
        public static IEnumerable<Win32_PnPEntity_Instance> GetInstances()
        {

            try
            {
                return Win32_PnPEntity.GetInstances(StringTable.p());
            }
            catch
            {
                return Enumerable.Empty<Win32_PnPEntity_Instance>();
            }
        }
        #endregion
    }
    public class XMMDevices
    {
        #region methods
        /// <summary>
        /// Numbers active capture endpoints 0, 1, 2… in the order they are listed. Errors while
        /// listing are swallowed, so a failure returns the devices collected so far, possibly none.
        /// </summary>
        public static IEnumerable<XMMDevice> GetInputInstances()
        {
            List<XMMDevice> l = new List<XMMDevice>();

            try
            {
                var enumerator = new MMDeviceEnumerator();

                var col = enumerator.EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active);

                int deviceNumber = 0;

                foreach (MMDevice mmDevice in col)
                    try
                    {

                        // The post-increment uses the number up before the constructor runs, so a
                        // device that throws still uses up its number.
                        XMMDevice instance = new XMMDevice(deviceNumber++, mmDevice);

                        l.Add(instance);
                    }
                    catch { }
            }
            catch (Exception)
            {
            }
            return l;
        }
        /// <summary>
        /// Same as GetInputInstances, but for active render (output) endpoints.
        /// </summary>
        public static IEnumerable<XMMDevice> GetOutputInstances()
        {
            List<XMMDevice> l = new List<XMMDevice>();

            try
            {
                var enumerator = new MMDeviceEnumerator();

                var col = enumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);

                int deviceNumber = 0;

                foreach (MMDevice mmDevice in col)
                    try
                    {

                        XMMDevice instance = new XMMDevice(deviceNumber++, mmDevice);

                        l.Add(instance);
                    }
                    catch { }
            }
            catch (Exception)
            {
            }
            return l;
        }
        #endregion
    }
    /// <summary>
    /// Snapshot of one audio endpoint. The stored FriendlyName is the key used to find the live
    /// device again, and the other fields are refreshed each time it is found.
    /// </summary>
    public class XMMDevice
    {

        #region vars
        public DataFlow DataFlow;
        public string DeviceFriendlyName;
        public string FriendlyName;
        public string IconPath;
        public string ID;
        public DeviceState? State;
        public int DeviceNumber;
        #endregion
        #region constructors
        /// <summary>
        /// A null device, or a failure while reading it, leaves the fields only partly set or at
        /// their defaults. In particular, a null FriendlyName means GetMMDevice can never match.
        /// </summary>
        public XMMDevice(int deviceNumber, MMDevice mmDevice)
        {
            if (mmDevice == null)
                return;

            try
            {
                this.DataFlow = mmDevice.DataFlow;
                this.FriendlyName = mmDevice.FriendlyName;
                this.ID = mmDevice.ID;
                this.DeviceFriendlyName = mmDevice.DeviceFriendlyName;
                this.State = mmDevice.State;
                this.DeviceNumber = deviceNumber;




            }
            catch
            {

            }

        }

        #endregion
        #region methods
        /// <summary>
        /// Returns null when the device can't be found again or reading it fails.
        /// </summary>
        public AudioEndpointVolume GetVolume()
        {
            try
            {
                var mmDevice = GetMMDevice();

                if (mmDevice == null)
                    return null;


                return mmDevice.AudioEndpointVolume;
            }
            catch
            {
                return null;
            }
        }

        public void SetVolume(int level)
        {
            try
            {


                var mmDevice = GetMMDevice();

                if (mmDevice == null)
                    return;

                if (mmDevice == null || mmDevice.AudioEndpointVolume == null)
                    return;

                // Limits level to 0..100 and scales it to 0..1: 50 becomes 0.5, 150 becomes 1.0,
                // and -5 becomes 0.0.
                var volumeScalar = Math.Max(Math.Min(level, 100), 0) / 100.0f;

                mmDevice.AudioEndpointVolume.MasterVolumeLevelScalar = volumeScalar;
                // Only an exact 0 mutes; any other value unmutes, including -5, which is limited
                // to volume 0.
                mmDevice.AudioEndpointVolume.Mute = level == 0;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores a saved volume. The decibel level is set first, then the scalar; both set the
        /// same master volume, so the scalar, written last, is the one that stays in effect.
        /// </summary>
        public void SetVolume(float originalMasterVolumeLevel, float originalMasterVolumeLevelScalar)
        {
            try
            {




                var mmDevice = GetMMDevice();

                if (mmDevice == null)
                    return;

                if (mmDevice == null || mmDevice.AudioEndpointVolume == null)
                    return;

                mmDevice.AudioEndpointVolume.MasterVolumeLevel = originalMasterVolumeLevel;
                mmDevice.AudioEndpointVolume.MasterVolumeLevelScalar = originalMasterVolumeLevelScalar;
 
            }
            catch
            {
            }
        }

 
        /// <summary>
        /// Lists endpoints in every state for the stored data flow and returns the first whose
        /// friendly name matches, ignoring case. It updates this object's fields from that match,
        /// so the ID and state stay current even if the device was re-plugged.
        /// </summary>
        public MMDevice GetMMDevice()
        {
            try
            {
                var enumerator = new MMDeviceEnumerator();

                var col = enumerator.EnumerateAudioEndPoints(this.DataFlow, DeviceState.Active | DeviceState.Disabled | DeviceState.NotPresent | DeviceState.Unplugged);

                foreach (MMDevice x in col)
                    try
                    {
  
                        // If FriendlyName is null, Equals throws; the inner catch swallows it, so
                        // no device matches and the method returns null.
                        if (FriendlyName.Equals(x.FriendlyName, StringComparison.InvariantCultureIgnoreCase))
                        {
                         
                            FriendlyName = x.FriendlyName;
                            ID = x.ID;
                            DeviceFriendlyName = x.DeviceFriendlyName;
                            State = x.State;
                            DataFlow = x.DataFlow;
                            return x;
                        }

                    }
                    catch
                    {

                    }

            }
            catch
            {

            }

            return null;

        }
        #endregion
        #region event handlers
        /// <summary>
        /// Calls GetMMDevice first, so the fields printed are the refreshed values; if the device
        /// is missing or anything throws, it returns StringTable.A() instead.
        /// </summary>
        public override string ToString()
        {
            try
            {

                var mmDevice = GetMMDevice();

                if (mmDevice == null)
                    return StringTable.A();


                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                sb.AppendLine(Text.StringTable.Q() + this.DeviceFriendlyName);
                sb.AppendLine(Text.StringTable.q() + this.FriendlyName);
                sb.AppendLine(Text.StringTable.R() + this.ID);
                sb.AppendLine(Text.StringTable.r() + this.State);
                sb.AppendLine(Text.StringTable.S() + this.DataFlow);

                if (mmDevice.AudioEndpointVolume != null)
                    sb.Append(ToString(mmDevice.AudioEndpointVolume));


                return sb.ToString();
            }
            catch
            {
                return StringTable.A();
            }
        }

        /// <summary>
        /// Three lines, one each for mute, decibel level and scalar level; callers must pass a
        /// non-null object.
        /// </summary>
        public static string ToString(AudioEndpointVolume o)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

             sb.AppendLine(Text.StringTable.s() + o.Mute);
             sb.AppendLine(Text.StringTable.T() + o.MasterVolumeLevel);
             sb.AppendLine(Text.StringTable.t() + o.MasterVolumeLevelScalar);

            return sb.ToString();
        } 
        #endregion
    }

}
