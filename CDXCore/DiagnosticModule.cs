namespace CDXCore.BaseClasses
{
    /// <summary>
    /// Diagnostic modules; the name is the prefix of the module's return-code keys.
    /// </summary>
    public enum DiagnosticModule
    {
        BusinessLogic = 0,
        Battery = 1,
        CPU = 5,
        Video = 3,
        Storage = 6,
        StorageDiagnostics = 15,
        MASSSTOR = 16,
        SMARTHealthStatus = 17,
        Network = 8,
        NetworkDiagnostic = 18,
        IRQTest = 19,
        WirelessDiagnostic = 20,
        LocalAssetViewer = 21,
        RapidResponse = 22
    }
}
