/*
 * Pairs an XMMDevice with two stored master volume level values.
 */
using AudioTools;

namespace WelroLia
{
    class OriginalVolume
    {
        public XMMDevice XMMDevice;
        public float OriginalMasterVolumeLevel;
        public float OriginalMasterVolumeLevelScalar;
    }
}
