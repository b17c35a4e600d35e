/*
 * Holds video diagnostic enums whose members carry fixed numeric values, with -1 marking an
 * undefined status or outcome.
 */
namespace CodeMapping
{
    enum DiagnosticCategory
    {
        Video = 20
    }

    enum DiagnosticStatus
    {
        Undefined = -1
    }

    enum TroubleshooterOutcome
    {
        Undefined = -1,
        TroubleshooterFixPassed = 0
    }

    enum VideoTestCase
    {
        /// <summary>
        /// Members count up from 0, so GPUStressTest is 7.
        /// </summary>
        VideoMemoryFastCheck = 0,
        VideoMemoryCheck,
        VideoPaletteCheck,
        DeadPixelCheck,
        VideoIOPortCheck,
        MediaStressTest,
        VideoMemoryExtensiveCheck,
        GPUStressTest
    }
}
