/*
 * Lists the outcome codes a subtest can report: NotRun is the only negative value, and the rest
 * run consecutively from 1 to 16.
 */
namespace ToolFrameworkPackage.Ceement
{
    public enum SubtestResult
    {
        /// <summary>
        /// No member is zero, so a default-initialized SubtestResult matches none of the named
        /// results.
        /// </summary>
        NotRun = -1,
        Passed = 1,
        Cancelled = 2,
        Failed = 3,
        SecureBootAuthenticationFailure = 4,
        NotAvailable = 5,
        NotInstalled = 6,
        Warning = 7,
        SoftwareError = 8,
        BatteryNeedsCalibration = 9,
        ACRequired = 10,
        TooManyBatteriesToTest = 11,
        F10Disabled = 12,
        PCIDeviceNotDetected = 13,
        Reserved = 14,
        ModuleMissing = 15,
        Incomplete = 16,
    }
}
