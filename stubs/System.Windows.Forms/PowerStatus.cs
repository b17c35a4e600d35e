// Stand-in for System.Windows.Forms.SystemInformation.PowerStatus (Windows Forms) off Windows.
// The values are read from WMI Win32_Battery through the WMI stand-in: the charge of all
// batteries together (mean of EstimatedChargeRemaining) and the AC line (BatteryStatus 2 = on AC).
using System.Linq;
using System.Management;

namespace System.Windows.Forms
{
    public enum PowerLineStatus
    {
        Offline = 0,
        Online = 1,
        Unknown = 255,
    }

    public class PowerStatus
    {
        internal PowerStatus()
        {
            try
            {
                var batteries = new ManagementObjectSearcher("SELECT EstimatedChargeRemaining, BatteryStatus FROM Win32_Battery").Get()
                    .Cast<ManagementBaseObject>().ToList();
                if (batteries.Count == 0)
                {
                    PowerLineStatus = PowerLineStatus.Online;
                    BatteryLifePercent = 1f;
                    return;
                }

                BatteryLifePercent = (float)batteries.Average(b => Convert.ToDouble(b["EstimatedChargeRemaining"] ?? 0)) / 100f;
                PowerLineStatus = batteries.Any(b => Convert.ToInt32(b["BatteryStatus"] ?? 0) == 2) ? PowerLineStatus.Online : PowerLineStatus.Offline;
            }
            catch (ManagementException)
            {
                PowerLineStatus = PowerLineStatus.Unknown;
                BatteryLifePercent = 1f;
            }
        }

        /// <summary>
        /// Charge left as a fraction 0..1.
        /// </summary>
        public float BatteryLifePercent { get; }

        public PowerLineStatus PowerLineStatus { get; }
    }

    public static class SystemInformation
    {
        /// <summary>
        /// Read anew on each access, like the Windows property.
        /// </summary>
        public static PowerStatus PowerStatus => new PowerStatus();
    }
}
