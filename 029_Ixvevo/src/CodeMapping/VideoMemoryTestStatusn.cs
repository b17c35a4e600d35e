/*
 * Defines video test kinds and diagnostic outcomes, each with Undefined at -1, so the first real
 * member is 0.
 */
namespace CodeMapping
{
    enum VideoTestKind
    {
        Undefined = -1,
        VideoMemoryTest,
        MediaStressTest,
        GPUStressTest
    }

    enum VideoDiagnosticOutcome
    {
        Undefined = -1,
        VideoDiagnosticTestPassed,
        UnabletoLoadVideoLibrary
    }
}
