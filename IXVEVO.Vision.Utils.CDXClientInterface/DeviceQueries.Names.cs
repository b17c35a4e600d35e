namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// The other half of DeviceQueries: the device types the CDX service lists devices under, and
    /// the Windows service name of the CDX service.
    /// </summary>
    public partial class DeviceQueries
    {
        public const string CIM_Disk = "CIM_Disk";
        public const string Win32_DiskDrive = "Win32_DiskDrive";
        public const string Win32_LogicalDisk = "Win32_LogicalDisk";
        public const string CIM_NetworkAdapter = "CIM_NetworkAdapter";
        public const string Win32_NetworkAdapter = "Win32_NetworkAdapter";

        private const string sn_cdx_service = "CDXService";
    }
}
