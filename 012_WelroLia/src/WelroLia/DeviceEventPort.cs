/*
 * Holds one port's setting values as plain strings, prints them, and decides whether the port
 * counts as working.
 */
using System.Text;

namespace WelroLia
{
    public class DeviceEventPort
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

        /// <summary>
        /// True only for the exact, case-sensitive pair "Enable" and "True". Values such as
        /// "enable", an empty string or null give false.
        /// </summary>
        public bool DeviceWorking()
        {
            return (this.CurrentValue == "Enable" && this.Active == "True");
        }
    }
}
