/*
 * Holds CPU and GPU temperature and CPU utilization readings with timestamps; readings start as
 * NaN so an unset value differs from zero.
 */
namespace WelroLia
{
    public class MonitorPacket
    {
        public double CpuTempTimestamp { get; set; }

        public double GpuTempTimestamp { get; set; }

        public double CpuUtilizationTimestamp { get; set; }

        public double CpuTemp { get; set; } = double.NaN;

        public double GpuTemp { get; set; } = double.NaN;

        public double CpuUtilization { get; set; } = double.NaN;
    }
}
