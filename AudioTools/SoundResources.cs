// The sound resources of AudioInputOutputTest (083), whose .resx did not come with the program:
// "beep", the tone every speaker plays while a microphone records, as a WAV stream. beep.wav is a
// plain half-second 1 kHz tone embedded beside this file.
using System.IO;

namespace WelroLia
{
    internal static class SoundResources
    {
        internal static Stream beep => typeof(SoundResources).Assembly.GetManifestResourceStream("WelroLia.beep.wav");
    }
}
