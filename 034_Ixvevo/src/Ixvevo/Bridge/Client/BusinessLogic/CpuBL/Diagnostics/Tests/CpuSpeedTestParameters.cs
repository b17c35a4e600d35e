namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics.Tests
{
    /// <summary>
    /// CPU speed test parameters
    /// </summary>
    public struct CpuSpeedTestParameters
    {
        /// <summary>
        /// Private with no constructor shown, so only the struct itself can set it.
        /// </summary>
        private string Specification;
    }
}
