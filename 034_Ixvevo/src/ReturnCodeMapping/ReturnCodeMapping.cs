namespace ReturnCodeMapping
{
    /// <summary>
    /// Overall result of an operation.
    /// </summary>
    internal enum OperationResult
    {
        Successful = 0,
        Fail = 1,
        CompletedWithErrors = 2,
    }

    /// <summary>
    /// Diagnostic status.
    /// </summary>
    internal enum DiagnosticStatus
    {
        Undefined = -1,
    }

    /// <summary>
    /// Result codes of the CPU diagnostics.
    /// </summary>
    internal enum CpuDiagnosticResult
    {
        Undefined = -1,
        CPUDiagnosticTestPassed = 0,
        UnabletoLoadCPULibrary = 1,
        CPUNoResponseFromDiagsCap = 2,
        /// <summary>
        /// Speed test codes start at 16, leaving 3 to 15 unused; keep every value explicit and
        /// unchanged.
        /// </summary>
        CPUSpeedTestUnabletoLoadFunc = 16,
        CPUSpeedTestUnknownErrorCreatingThread = 17,
        CPUSpeedTestUnknownErrorRetrievingTickCount = 18,
        CPUSpeedTestUnknownErrorRetrievingTicksPerSec = 19,
        CPUSpeedTestUnknownErrorRetrievingTimestamps = 20,
        CPUSpeedTestDivideByZeroError = 21,
    }

    /// <summary>
    /// Kinds of diagnostic tests.
    /// </summary>
    internal enum DiagnosticTestType
    {
        CPUSpeedTest = 0,
        CPUStressTest = 1,
        NPUStressTest = 2,
    }

    /// <summary>
    /// Test identifiers.
    /// </summary>
    internal enum TestIdentifier
    {
        Undefined = -1,
        CPUSpeedTestId = 0,
        /// <summary>
        /// NpuStressTestId is 1 here but NPUStressTest is 2 in DiagnosticTestType, so never cast
        /// between these two enums.
        /// </summary>
        NpuStressTestId = 1,
    }

    /// <summary>
    /// Troubleshooter modes.
    /// </summary>
    internal enum TroubleshooterMode
    {
        Undefined = -1,
        /// <summary>
        /// Automatic is 0 here but 1 in CpuTroubleshooterType; map by name, not by number.
        /// </summary>
        Automatic = 0,
        Interactive = 1,
        HelpArticle = 2,
    }

    /// <summary>
    /// Troubleshooter fix results.
    /// </summary>
    internal enum TroubleshooterFixResult
    {
        Undefined = -1,
        TroubleshooterFixPassed = 0,
    }

    /// <summary>
    /// Hardware categories.
    /// </summary>
    internal enum HardwareCategory
    {
        /// <summary>
        /// The value 12 is set explicitly and is not positional.
        /// </summary>
        Cpu = 12,
    }
}
