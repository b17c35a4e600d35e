using CIMV2;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// The video memory check: the same CDM video memory test as the fast check
    /// (VideoShortMemoryTest), run for the whole duration it is given, under its own tool Id
    /// (taken from this type's name).
    /// </summary>
    public class VideoExtendedMemoryTest : VideoShortMemoryTest
    {
        public VideoExtendedMemoryTest(IToolGuids guids, HardwareData<Win32_VideoController> hardwareData)
            : base(guids, hardwareData)
        {
        }
    }
}
