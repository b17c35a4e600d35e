/*
 * Read-only snapshot of drain progress: percent done, seconds remaining and completion flag.
 */
namespace WelroLia
{
    public class BatteryDischargeUiHandshake
    {
        public int PercentComplete { get; }
        public int TimeRemainingInSeconds { get; }
        public bool BattertyDrainComplete { get; }
    }
}
