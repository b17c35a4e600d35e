using System.Linq;
using System.Reflection;

namespace IXVEVO.Vision.HW.Devices
{
    /// <summary>
    /// Names of the property groups of the device models; device kinds add their own keys.
    /// </summary>
    public class HWPropertyKeys
    {
        public const string MO_STORAGE_DATA = "StorageData";
        public const string MO_DI = "STORAGE_DEVICE_INFO";
        public const string MO_ATTRUBUTE_FLAGS = "attributeFlags";
        public const string MO_NVME_HEALTH_INFO_LOG = "NVME_HEALTH_INFO_LOG";
        public const string MO_NVME_IDENTIFY_CONTROLLER_DATA = "NVME_IDENTIFY_CONTROLLER_DATA";
        public const string MO_NVME_POWER_STATE_DESC = "NVME_POWER_STATE_DESC";
        public const string MO_SCSI_ADDRESS = "SCSIAddress";
        public const string MO_SMART_ATTRIB = "SMART_ATTR";
        public const string MO_SMART_ATTRIBUTE = "SMARTAttribute";
        public const string MO_VENDOR_ATTRIBUTES = "VendorAttributes";

        private static readonly string[] keys = typeof(HWPropertyKeys)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.IsLiteral && f.FieldType == typeof(string))
            .Select(f => (string)f.GetRawConstantValue())
            .ToArray();

        /// <summary>
        /// Whether the text is one of the keys above.
        /// </summary>
        public static bool ConstantFound(string inComing)
        {
            return inComing != null && keys.Contains(inComing);
        }
    }
}
