/*
 * Bundles the registry caps, wave player, endpoint device and WMI entity matched for one output
 * endpoint, any of which may be null. The constructor fixes a display name, device number and
 * channel count from them. Volume goes through the endpoint device, enabled state through the WMI
 * entity, and playback through the wave player. A missing source makes each call a no-op or return
 * null, false or a fixed message. Unlike the input side, it keeps no file name and chooses its
 * display name by length alone.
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
    public class OutputInstance
    {
        /// <summary>
        /// Any of these may be null; each method checks the one it uses.
        /// </summary>
        public readonly RegistryAudioInstance registryInstance;

        public readonly WaveOutputInstance waveInstance;

        public readonly XMMDevice xmmInstance;

        public readonly Win32_PnPEntity_Instance wmiInstance;

        /// <summary>
        /// Fixed at construction from whichever sources were present.
        /// </summary>
        public readonly string DisplayName;

        public readonly int DeviceNumber;

        public readonly int Channels;

        /// <summary>
        /// Constructs a new output instance.
        /// </summary>
        /// <param name="registryInstance"></param>
        /// <param name="wmiInstance"></param>
        /// <param name="waveInstance"></param>
        /// <param name="xmmInstance"></param>
        public OutputInstance(
            RegistryAudioInstance registryInstance,
            Win32_PnPEntity_Instance wmiInstance,
            WaveOutputInstance waveInstance,
            XMMDevice xmmInstance)
        {
            // The sources must be set before the derived values below, because those read these
            // fields.
            this.registryInstance = registryInstance;
            this.waveInstance = waveInstance;
            this.wmiInstance = wmiInstance;
            this.xmmInstance = xmmInstance;
            this.DisplayName = this.DisplayNameIntern();
            this.DeviceNumber = this.DeviceNumberIntern();
            this.Channels = this.ChannelsIntern();
        }

        /// <summary>
        /// Check for strings.
        /// </summary>
        /// <returns></returns>
        private string DisplayNameIntern()
        {
            // Picks the longest non-null candidate and gives no source priority. For example,
            // registry Name "Speakers" (8 characters) and endpoint friendly name "Speakers (USB
            // Audio)" (20 characters) yield the latter.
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
            }
            // Null entries are skipped, and ties go to the later candidate because the test is
            // strictly greater; with no candidates, or only nulls, the empty seed is returned.
            return names.Aggregate<string, string>(string.Empty, (a, b) => { return b == null || a.Length > b.Length ? a : b; });
        }
        /// <summary>
        /// Internal identification.
        /// </summary>
        /// <returns></returns>
        private int DeviceNumberIntern()
        {
            // Registry index first, then wave index; -1 when neither source is present.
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
        /// Internal info pull.
        /// </summary>
        /// <returns></returns>
        private int ChannelsIntern()
        {
            // -1 means no source was available, not zero channels.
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
        /// Gets the volume.
        /// </summary>
        /// <returns></returns>
        public AudioEndpointVolume GetVolume()
        {
            // Returns null when there is no endpoint device.
            if (xmmInstance == null)
            {
                return null;
            }
            return xmmInstance.GetVolume();
        }
        /// <summary>
        /// Sets the volume.
        /// </summary>
        /// <param name="level"></param>
        public void SetVolume(int level)
        {
            // The level is passed through unchanged; no range check happens here.
            if (xmmInstance == null)
            {
                return;
            }
            xmmInstance.SetVolume(level);
        }
        /// <summary>
        /// Checks if the device is enabled.
        /// </summary>
        /// <returns></returns>
        public bool IsEnabled()
        {
            // Also returns false when no WMI entity was matched, so a missing entity looks like a
            // disabled device.
            if (wmiInstance == null)
            {
                return false;
            }
            return wmiInstance.Enabled();
        }
        /// <summary>
        /// Enables the audio device.
        /// </summary>
        public void Enable()
        {
            // Silent no-op without a WMI entity, as is Disable.
            if (wmiInstance == null)
            {
                return;
            }
            wmiInstance.Enable();
        }
        /// <summary>
        /// Disables the audio device.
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
        /// Gets the device info as a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Summary lines first, then each present source's text in registry, wave, endpoint,
            // WMI order.
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Display Name: " + DisplayName);
            builder.AppendLine("Device Number: " + DeviceNumber);
            builder.AppendLine("Channels: " + Channels);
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
        /// Starts playing the stream .
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="volume"></param>
        /// <returns></returns>
        public string StartPlaying(Stream stream, float volume)
        {
            // Returns the wave player's own result string; the fixed message is used only when no
            // player was matched, so callers have to inspect the text.
            if (waveInstance == null)
            {
                return "Couldn't start Playing!";
            }
            return waveInstance.StartPlaying(stream, volume);
        }
        /// <summary>
        /// Starts playing the file.
        /// </summary>
        /// <param name="f"></param>
        /// <param name="volume"></param>
        /// <returns></returns>
        public string StartPlaying(string f, float volume)
        {
            // Same contract as the stream overload, with the path handed on unchanged.
            if (waveInstance == null)
            {
                return "Couldn't start Playing!";
            }
            return waveInstance.StartPlaying(f, volume);
        }
        /// <summary>
        /// Stops playing the output instance.
        /// </summary>
        public void StopPlaying()
        {
            // No-op when no wave player was matched.
            if (waveInstance == null)
            {
                return;
            }
            waveInstance.StopPlaying();
        }
    }
}
