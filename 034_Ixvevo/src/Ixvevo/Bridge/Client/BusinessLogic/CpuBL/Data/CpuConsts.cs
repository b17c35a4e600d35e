/*
 * Builds version info that pairs the fixed CPU test identifier with a numeric test type.
 */
using static CDXCore.BaseClasses.DiagnosticID;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data
{
    public class CPUConsts
    {
        public const int WinDiagsCPUTestID = 12;

        /// <summary>
        /// The three CPU variants share value 0, so only the NPU test yields a distinct type.
        /// </summary>
        public enum WinDiagsCPUTestType
        {
            CPUSpeedTest = 0,
            CPUStressTest = 0,
            CPUExtendedStressTest = 0,
            NPUStressTest = 1,
        }

        public static WinDiagsVersionInfo CreateWinDiagsVersionInfo(
           WinDiagsCPUTestType testType) =>
           new()
           {
               TestId = WinDiagsCPUTestID,
               TestType = (int)testType
           };
    }
}
