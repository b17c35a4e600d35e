/*
 * Plain data holders for audio device tests. A session keeps a description, the input and output
 * device instances and the tested device name. Each instance pairs a name and device number with a
 * level result: maximum and minimum levels plus low-sound, no-sound and passed flags.
 */
using System;

using AudioTools;

namespace AudioDeviceTests
{
    internal class AudioTestSession
    {
        public string description { get; set; }
        public System.Collections.Generic.List<AudioDeviceInstance> inputinstances { get; set; }
        public System.Collections.Generic.List<AudioDeviceInstance> outputinstances { get; set; }
        public string devicetested { get; set; }
    }
    /// <summary>
    /// Event data that carries only a text description on top of EventArgs.
    /// </summary>
    internal class AudioTestEventArgs : EventArgs
    {
        public string description { get; set; }
    }
    internal class AudioDeviceInstance
    {
        public string Name { get; set; }
        public int devicenumber { get; set; }
        public AudioLevelResult result { get; set; }
    }
    internal class AudioLevelResult
    {
        public float MaxLevel { get; set; }
        public float MinLevel { get; set; }
        public bool lowsound { get; set; }
        public bool nosound { get; set; }
        public bool passed { get; set; }
    }
    internal class MasterVolumeState
    {
        public XMMDevice XMMDevice;
        public float OriginalMasterVolumeLevel;
        public float OriginalMasterVolumeLevelScalar;
    }
}
