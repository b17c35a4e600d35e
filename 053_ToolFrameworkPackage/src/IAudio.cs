using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Enumeration of audio end point types.
    /// </summary>
    public enum AudioEndPoint
    {
        /// <summary>Error occurred while determining audio end point.</summary>
        Error,
        /// <summary>Generic speaker end point.</summary>
        Speaker,
        /// <summary>Internal/built-in speaker end point.</summary>
        InternalSpeaker,
        /// <summary>External speaker end point.</summary>
        ExternalSpeaker,
        /// <summary>Headset end point (headphones with microphone).</summary>
        Headset,
        /// <summary>Earpiece end point (phone-style speaker).</summary>
        Earpiece,
        /// <summary>Bluetooth audio end point.</summary>
        Bluetooth,
        /// <summary>HDMI audio end point.</summary>
        Hdmi,
        /// <summary>Line level audio end point.</summary>
        LineLevel,
        /// <summary>Other or unknown audio end point.</summary>
        Other,
        eInternalSpeaker,
        eHeadphone,
        eHeadphones,
        eDigitalAudioDisplayDevice,
        eRemoteNetworkDevice,
        eLineConnector,
        Unknown,
    }

    /// <summary>
    /// Information about an audio renderer device.
    /// </summary>
    public class RendererInfo
    {
        /// <summary>
        /// Gets or sets a value indicating whether the renderer is on a phone.
        /// </summary>
        public bool IsOnPhone { get; set; }
        /// <summary>
        /// Gets or sets the volume rate of the renderer.
        /// </summary>
        public int VolumeRate { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the renderer is muted.
        /// </summary>
        public bool IsMute { get; set; }
        /// <summary>
        /// Gets or sets the device identifier of the renderer.
        /// </summary>
        public string DeviceId { get; set; } = string.Empty;
        /// <summary>
        /// Gets or sets the device name of the renderer.
        /// </summary>
        public string DeviceName { get; set; } = string.Empty;
        /// <summary>
        /// Gets or sets the list of device types of the renderer.
        /// </summary>
        public List<string> DeviceType { get; set; } = [];
        /// <summary>
        /// Compare two RendererInfo objects for equality.
        /// </summary>
        public bool Equals(RendererInfo renderer)
        {
            // This overloads Equals rather than overriding object.Equals, and GetHashCode is not
            // overridden. List.Contains, Dictionary and similar collections therefore still
            // compare RendererInfo by reference. A null argument throws NullReferenceException
            // here. String comparison is ordinal and case-sensitive.
            if (!DeviceId.Equals(renderer.DeviceId)) { return false; }
            if (!DeviceName.Equals(renderer.DeviceName)) { return false; }
            if (IsOnPhone != renderer.IsOnPhone) { return false; }
            if (VolumeRate != renderer.VolumeRate) { return false; }
            if (IsMute != renderer.IsMute) { return false; }
            // These two checks compare DeviceType as sets, ignoring order and duplicates. For
            // example, ["A","A","B"] equals ["B","A"].
            if (DeviceType.Any(type => !renderer.DeviceType.Contains(type))) { return false; }
            if (renderer.DeviceType.Any(type => !DeviceType.Contains(type))) { return false; }

            return true;
        }
    }

    /// <summary>
    /// EventArgs type associated with events fired by the IAudio class instance.
    /// </summary>
    public class AudioEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the number of tones associated with the audio device.
        /// </summary>
        public int ToneCount { get; set; }
        /// <summary>
        /// Gets the list of audio renderers.
        /// </summary>
        public List<RendererInfo> DeviceList { get; } = [];
        /// <summary>
        /// Gets or sets the volume rate as a percentage (0-100).
        /// </summary>
        public int VolumeRate { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the audio device is muted.
        /// </summary>
        public bool IsMuted { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether audio is currently playing.
        /// </summary>
        public bool IsPlaying { get; set; }
        /// <summary>
        /// Gets or sets the list of trace messages for diagnostic purposes.
        /// </summary>
        public List<string> Trace { get; set; } = [];
        /// <summary>
        /// Compare two AudioEventArgs objects for equality.
        /// </summary>
        public bool Equals(AudioEventArgs args)
        {
            // Checking the count first keeps the index within args.DeviceList below. Unlike
            // DeviceType, devices are compared by position, so the same renderers in a different
            // order are unequal. A null argument throws NullReferenceException.
            if (DeviceList.Count != args.DeviceList.Count) { return false; }
            for (int i = 0; i < DeviceList.Count; i++)
            {
                if (!DeviceList[i].Equals(args.DeviceList[i])) { return false; }
            }
            // Trace is never compared, so two instances with different trace messages still count
            // as equal.
            if (ToneCount != args.ToneCount) { return false; }
            if (VolumeRate != args.VolumeRate) { return false; }
            if (IsMuted != args.IsMuted) { return false; }
            if (IsPlaying != args.IsPlaying) { return false; }

            return true;
        }
    }

    /// <summary>
    /// Interface for audio hardware monitoring and control.
    /// </summary>
    public interface IAudio : IHardware<AudioEventArgs>
    {
        /// <summary>
        /// Gets or sets the DirectSound latency.
        /// </summary>
        int DirectSoundLatency { get; set; }

        /// <summary>
        /// Plays an audio tone for testing.
        /// </summary>
        Task PlayTone(string DeviceId);
    }
}
