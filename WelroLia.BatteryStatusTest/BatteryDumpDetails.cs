// Missing class of the battery status test (059): one battery's raw dump
// (RawDumpForBattery<N>.xml read by GetBatteryInfoOutput) as BatteryDumpMetaData lists it.
namespace WelroLia.BatteryInfo
{
    public class BatteryDumpDetails
    {
        public BatteryDumpDetails(GetBatteryInfoOutput output)
        {
            data = output?.Output?.Data;
        }

        public Data data { get; }

        /// <summary>
        /// A dump that could not be read counts as one tool error of its battery.
        /// </summary>
        public int ToolError => data == null ? 1 : 0;

        public override string ToString() => data?.ToString() ?? string.Empty;
    }
}
