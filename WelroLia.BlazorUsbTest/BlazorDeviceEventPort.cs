// Missing port record of BlazorUsbTest (045): one BIOS USB port setting as USBDiscovery fills it
// and the test's view and log show it (the members of 012/076 DeviceEventPort).
using System.Text;

namespace WelroLia
{
    public class BlazorDeviceEventPort
    {
        public string Name { get; set; }
        public string CurrentValue { get; set; }
        public string Path { get; set; }
        public string Active { get; set; }
        public string DisplayInUI { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Name = " + this.Name);
            sb.AppendLine("Path = " + this.Path);
            sb.AppendLine("Active = " + this.Active);
            sb.AppendLine("CurrentValue = " + this.CurrentValue);
            sb.AppendLine("DisplayInUI = " + this.DisplayInUI);
            return sb.ToString();
        }
    }
}
