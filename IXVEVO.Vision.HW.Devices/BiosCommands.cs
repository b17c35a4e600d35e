namespace IXVEVO.Vision.HW.Cntrl.Battery
{
    /// <summary>
    /// BIOS WMI command locations of the battery and AC adapter reads.
    /// </summary>
    public enum cynotroBIOSCMDSCodes : byte
    {
        ePWRCmdBatteryDataStruct = 0x01,
        eAdvGetDSBatterySmartAdapterStatus = 0x02,
        eAdvGetDSBatteryChargeControlOverride = 0x03,
        eAlwBatChargeControl = 0x04,
        eGetDSACAdapterType = 0x05,
        eGetAdvBatteryChargeStatus = 0x06
    }

    /// <summary>
    /// Return codes of the BIOS WMI interface.
    /// </summary>
    public enum cynotroBIOSErrors : uint
    {
        cynotroBIOSRet_Success = 0x00,
        cynotroBIOSRet_Err = 0x01
    }
}

namespace IXVEVO.Vision.Utils.Lib
{
    /// <summary>
    /// Ids shared by the Vision components.
    /// </summary>
    public static class HPSharedEnums
    {
        /// <summary>
        /// Activities a log entry is made for.
        /// </summary>
        public enum eActivityStatusId
        {
            CGUII = 1
        }
    }
}
