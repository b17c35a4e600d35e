using System.Collections.Generic;

namespace IXVEVO.Vision.Models.DNA
{
    /// <summary>
    /// Outcome of a device action: status text, data and the data's type.
    /// </summary>
    public class ActionReturn
    {
        public ActionReturn()
        {
        }

        public ActionReturn(object data, System.Type type, string actionStatus)
        {
            this.data = data;
            this.type = type;
            this.actionStatus = actionStatus;
        }

        public string actionStatus { get; set; } = string.Empty;
        public object data { get; set; }
        public System.Type type { get; set; }
    }

    /// <summary>
    /// A wireless access point seen by a NIC.
    /// </summary>
    public class AccessPointData
    {
        public string SSID { get; set; } = string.Empty;
        public string BSSID { get; set; } = string.Empty;
        public int SignalQuality { get; set; }
    }

    /// <summary>
    /// JSON model of a device: its identity and properties.
    /// </summary>
    public class DeviceDataModel
    {
        public string DeviceID { get; set; } = string.Empty;
        public string DeviceInstanceID { get; set; } = string.Empty;
        public string DUID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }
}
