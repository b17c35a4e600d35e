using static CDXCore.BaseClasses.DiagnosticID;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    /// <summary>
    /// Provides constant identifiers and enumerations for mass storage diagnostic operations,
    /// including WinDiags test types and version metadata used across all storage solutions.
    /// This class acts as a shared constants provider, introducing no changes to test behavior.
    /// </summary>
    public class MassStorageConsts
    {
        public const int WinDiagsStorageTestID = 10;

        /// <summary>Sub-module id the storage telemetry events carry.</summary>
        public const string SUBMODULEID = "MASSSTOR";

        /// <summary>
        /// Values are cast to int verbatim into WinDiagsVersionInfo.TestType, so renumbering them
        /// changes what gets reported.
        /// </summary>
        public enum WinDiagsStorageTestType
        {
            SMART = 2,
            DSTShort = 3, // WD API exposes for self test only short type which maps to QUICK_TEST_TYPE_SMART
            DSTLong = 5,
            DRV = 6,
        }

        /// <summary>
        /// Every test type shares TestId 10 and only TestType tells them apart. For example,
        /// DSTLong gives TestId 10 and TestType 5.
        /// </summary>
        public static WinDiagsVersionInfo CreateWinDiagsVersionInfo(WinDiagsStorageTestType testType)
        {
            return new WinDiagsVersionInfo
            {
                TestId = WinDiagsStorageTestID,
                TestType = (int)testType
            };
        }
    }
}
