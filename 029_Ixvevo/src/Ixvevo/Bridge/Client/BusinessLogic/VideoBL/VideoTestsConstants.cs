/*
 * Holds four task-name strings as compile-time constants, covering auto and user variants for all
 * video memory and for a single device.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    public class VideoTestsConstants
    {
        public const string DIAG1_VIDEO_AUTO_ALL_VIDEO_MEMORY_TASK =
            "Diag1VideoAutoAllVideoMemoryTask";

        public const string DIAG1_VIDEO_USER_ALL_VIDEO_MEMORY_TASK =
            "Diag1VideoUserAllVideoMemoryTask";

        public const string DIAG1_VIDEO_AUTO_DEVICE_VIDEO_MEMORY_TASK =
            "Diag1VideoAutoDeviceVideoMemoryTask";

        public const string DIAG1_VIDEO_USER_DEVICE_VIDEO_MEMORY_TASK =
            "Diag1VideoUserDeviceVideoMemoryTask";
    }
}
