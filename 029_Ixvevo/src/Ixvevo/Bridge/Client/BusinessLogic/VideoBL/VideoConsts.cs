namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    using static CDXCore.BaseClasses.DiagnosticID;

    public class VideoConsts
    {
        public enum WinDiagsVideoTestType
        {
            VideoMemoryFastCheck = 0,
            VideoMemoryCheck = 1,
            VideoPaletteCheck = 2,
            DeadPixelCheck = 3,
            VideoIOPortCheck = 4,
            MediaStressTest = 5,
        }

        /// <summary>
        /// Every video test shares this identifier; the test type enum value tells them apart.
        /// </summary>
        public const int WinDiagsVideoTestID = 20;

        /// <summary>Board type reported in telemetry when the board is not known.</summary>
        public const string BoardTypeNA = "NA";

        /// <summary>Message keys of an aborted run and of an internal error.</summary>
        public const string RunAborted = "VIDEO_RUN_ABORTED_708000000";
        public const string InternalError = "VIDEO_INTERNAL_ERROR_808000000";

        /// <summary>
        /// The test type is stored as its integer value, so renumbering the enum changes what is
        /// sent.
        /// </summary>
        public static WinDiagsVersionInfo CreateWinDiagsVersionInfo(WinDiagsVideoTestType testType)
        {
            return new WinDiagsVersionInfo { TestId = WinDiagsVideoTestID, TestType = (int)testType };
        }
    }
}
