/*
 * Holds the raw values a SMART health evaluation works from for one drive: drive type and name,
 * two cylinder register values, SSD wear, and the NVMe critical warning byte, composite
 * temperature and percentage used.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes
{
    public class SmartHealthStatusProperties
    {
        public int m_DriveType { get; set; }
        public string m_DriveName { get; set; } = string.Empty;
        public int m_CylinderHighRegister { get; set; }
        public int m_CylinderLowRegister { get; set; }
        public int m_SsdWearPercent { get; set; }
        public byte m_NvmeCriticalWarning { get; set; }
        public int m_NvmeCompositeTemperature { get; set; }
        public byte m_NvmePercentageUsed { get; set; }

        /// <summary>
        /// Copies each argument into its matching property without checking or converting it, so
        /// callers own any range checks.
        /// </summary>
        public SmartHealthStatusProperties(int driveType, string driveName, int cylinderHighRegister,
                                           int cylinderLowRegister, int ssdWearPercent, byte nvmeCriticalWarning,
                                           int nvmeCompositeTemperature, byte nvmePercentageUsed)
        {
            m_DriveType = driveType;
            m_DriveName = driveName;
            m_CylinderHighRegister = cylinderHighRegister;
            m_CylinderLowRegister = cylinderLowRegister;
            m_SsdWearPercent = ssdWearPercent;
            m_NvmeCriticalWarning = nvmeCriticalWarning;
            m_NvmeCompositeTemperature = nvmeCompositeTemperature;
            m_NvmePercentageUsed = nvmePercentageUsed;
        }

        /// <summary>
        /// Leaves every number at zero and m_DriveName empty, for callers that fill properties one
        /// by one, as with an object initializer.
        /// </summary>
        public SmartHealthStatusProperties()
        {
        }
    }
}
