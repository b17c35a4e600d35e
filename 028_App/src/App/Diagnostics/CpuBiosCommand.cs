/*
 * Defines an internal enumeration naming the CPU and BIOS diagnostic operations, each with its own
 * bit value.
 */
namespace App.Diagnostics
{
    #region Enum Type
    /// <summary>
    /// Members are distinct powers of two, so OR-ed combinations stay separable; no member is zero,
    /// so a default value matches none.
    /// </summary>
    internal enum CpuBiosCommand
    {
        CpuMemoryTest = 1,
        ExecuteBiosCpuCommand = 2,
        RegisterBiosCpuEventNotification = 4,
        UnregisterBiosCpuEventNotification = 8,
        GetCpuPropertyValue = 16,
        GetCpuPropertyMultiValues = 32,
        SetBiosSetting = 64,
        SetBiosSystemDefaults = 128,
        GetCpuClassObjectText = 256,
    }
    #endregion
}
