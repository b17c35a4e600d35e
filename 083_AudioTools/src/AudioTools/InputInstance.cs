/*
 * Bundles the records that the separate sources found for one input endpoint: registry caps, wave
 * recorder, endpoint device and WMI entity, any of which may be null. The constructor derives a
 * display name, device number, channel count and file name from them once. Volume calls go to the
 * endpoint device, enabled state and enable/disable go to the WMI entity, and recording calls go
 * to the wave instance. Each call does nothing, or returns null or false, when its source is
 * missing, and StartRecording, StopRecording and Cleanup all forward to that same wave instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WelroLia.Audio.Interop;
using ToolFrameworkPackage;

namespace AudioTools
{
    /// <summary>
    /// A set of instances reflecting all found devices.
    /// </summary>
    public class InputInstance
    {
        /// <summary>
        /// Any of the four source records may be null; every method below checks the one it uses
        /// before touching it.
        /// </summary>
        public readonly RegistryAudioInstance registryInstance;

        public readonly WaveInputInstance waveInstance;

        public readonly XMMDevice xmmInstance;

        public readonly Win32_PnPEntity_Instance wmiInstance;

        /// <summary>
        /// The derived fields below are set once in the constructor and are not recomputed
        /// afterwards.
        /// </summary>
        public readonly string DisplayName;

        public readonly int DeviceNumber;

        public readonly int Channels;

        /// <summary>
        /// Holds the empty string, not null, when no wave instance was matched.
        /// </summary>
        public readonly string Filename;

        /// <summary>
        /// Contructs a new input instance.
        /// </summary>
        /// <param name="registryInstance"></param>
        /// <param name="wmiInstance"></param>
        /// <param name="waveInInstance"></param>
        /// <param name="xmmInstance"></param>
        public InputInstance(
            RegistryAudioInstance registryInstance,
            Win32_PnPEntity_Instance wmiInstance,
            WaveInputInstance waveInInstance,
            XMMDevice xmmInstance)
        {
            // All four sources must be stored before the *Intern calls below, because those read
            // the fields; if they ran first they would see nulls and fall through to their
            // defaults.
            this.registryInstance = registryInstance;
            this.waveInstance = waveInInstance;
            this.wmiInstance = wmiInstance;
            this.xmmInstance = xmmInstance;
            this.DisplayName = this.DisplayNameIntern();
            this.DeviceNumber = this.DeviceNumberIntern();
            this.Channels = this.ChannelsIntern();
            Filename = waveInstance == null ? string.Empty : waveInstance.Filename;
        }

        /// <summary>
        /// Check for strings.
        /// </summary>
        /// <returns></returns>
        private string DisplayNameIntern()
        {
            // Priority order is endpoint friendly name, then WMI Name, then WMI Caption; the
            // longest-name fallback runs only when all of these are null or empty.
            if (xmmInstance != null &&
                !string.IsNullOrEmpty(xmmInstance.FriendlyName))
            {
                return xmmInstance.FriendlyName;
            }
            if (wmiInstance != null)
            {
                if (!string.IsNullOrEmpty(wmiInstance.Name))
                {
                    return wmiInstance.Name;
                }
                if (!string.IsNullOrEmpty(wmiInstance.Caption))
                {
                    return wmiInstance.Caption;
                }
            }

            // Fallback collects every candidate, nulls included, and keeps the longest non-null
            // one. For example, registry Name "Mic" and wave ProductName "Microphone Array" yield
            // "Microphone Array".
            List<string> names = new List<string>();
            if (registryInstance != null)
            {
                names.Add(registryInstance.Name);
            }
            if (waveInstance != null)
            {
                names.Add(waveInstance.ProductName);
            }
            if (xmmInstance != null)
            {
                names.Add(xmmInstance.FriendlyName);
                names.Add(xmmInstance.DeviceFriendlyName);
            }
            if (wmiInstance != null)
            {
                names.Add(wmiInstance.Name);
                names.Add(wmiInstance.Caption);
            }
            // Null entries are skipped, and on equal length the later candidate wins because the
            // test is strictly greater; with no sources at all the empty seed is returned.
            return names.Aggregate<string, string>(string.Empty, (a, b) => { return b == null || a.Length > b.Length ? a : b; });
        }
        /// <summary>
        /// Internal identification.
        /// </summary>
        /// <returns></returns>
        private int DeviceNumberIntern()
        {
            // Registry index first, then wave index; -1 marks that neither source was matched.
            if (registryInstance != null)
            {
                return registryInstance.DeviceNumber;
            }
            if (waveInstance != null)
            {
                return waveInstance.DeviceNumber;
            }
            return -1;
        }
        /// <summary>
        /// Internal info pull
        /// </summary>
        /// <returns></returns>
        private int ChannelsIntern()
        {
            // Same fallback order as the device number; -1 means no source, not zero channels.
            if (registryInstance != null)
            {
                return registryInstance.Channels;
            }
            if (waveInstance != null)
            {
                return waveInstance.Channels;
            }
            return -1;
        }
        /// <summary>
        /// Gets an audio endpoint's volume information.
        /// </summary>
        /// <returns></returns>
        public AudioEndpointVolume? GetVolume()
        {
            // Null here means no endpoint device, so callers must handle a missing volume.
            if (xmmInstance == null)
            {
                return null;
            }
            return xmmInstance.GetVolume();
        }
        /// <summary>
        /// Set the volume using a percentage value.
        /// </summary>
        /// <param name="level"></param>
        public void SetVolume(int level)
        {
            // The level is handed on unchanged; no range check happens here.
            if (xmmInstance == null)
            {
                return;
            }
            xmmInstance.SetVolume(level);
        }
        /// <summary>
        /// Gets whether the audio device is enabled or not.
        /// </summary>
        /// <returns></returns>
        public bool IsEnabled()
        {
            // Returns false both for a disabled device and for one with no WMI entity, so the two
            // cases cannot be told apart here.
            if (wmiInstance == null)
            {
                return false;
            }
            return wmiInstance.Enabled();
        }
        /// <summary>
        /// Enable the audio device.
        /// </summary>
        public void Enable()
        {
            // Without a WMI entity this is a silent no-op, so only a later IsEnabled call shows
            // whether anything changed.
            if (wmiInstance == null)
            {
                return;
            }
            wmiInstance.Enable();
        }
        /// <summary>
        /// Disable the audio device.
        /// </summary>
        public void Disable()
        {
            if (wmiInstance == null)
            {
                return;
            }
            wmiInstance.Disable();
        }
        /// <summary>
        /// Returns all the information as a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Summary lines come first, then each present source's own text, appended as is in
            // registry, wave, endpoint, WMI order.
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Display Name: " + DisplayName);
            builder.AppendLine("Device Number: " + DeviceNumber);
            builder.AppendLine("Channels: " + Channels);
            builder.AppendLine("Filename: " + Filename);
            if (registryInstance != null)
            {
                builder.Append(registryInstance.ToString());
            }
            if (waveInstance != null)
            {
                builder.Append(waveInstance.ToString());
            }
            if (xmmInstance != null)
            {
                builder.Append(xmmInstance.ToString());
            }
            if (wmiInstance != null)
            {
                builder.Append(wmiInstance.ToString());
            }
            return builder.ToString();
        }

        /// <summary>
        /// Start recording from input.
        /// </summary>
        public void StartRecording()
        {
            // All recording calls are silent no-ops when no wave instance was matched, and nothing
            // signals this to the caller.
            if (waveInstance == null)
            {
                return;
            }
            waveInstance.StartRecording();
        }
        /// <summary>
        /// Start recording from the input with the given stream.
        /// </summary>
        /// <param name="stream"></param> 
        public void StartRecording(FileStream stream)
        {
            if (waveInstance == null)
            {
                return;
            }
            // The stream is handed to the wave instance as is; this class neither opens nor
            // disposes it.
            waveInstance.StartRecording(stream);
        }
        /// <summary>
        /// Stop recording from input.
        /// </summary>
        public void StopRecording()
        {
            if (waveInstance == null)
            {
                return;
            }
            waveInstance.StopRecording();
        }

        /// <summary>
        /// Forwards to the wave instance's Cleanup, with the same no-op rule when it is missing.
        /// </summary>
        public void Cleanup()
        {
            if (waveInstance == null)
            {
                return;
            }
            waveInstance.Cleanup();
        }
    }
}
