namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics.Tests.Data
{
    /// <summary>
    /// Names of the CPU speed test.
    /// </summary>
    public static class CpuSpeedTestData
    {
        public const string CPUSpeedTest = "CPUSpeedTest";
    }
}
