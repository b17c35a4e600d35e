// Stand-in for the vendor battery recall library IXVEVO.BRCU: the recall state of the
// primary and secondary battery as the recall detection fills it.
namespace IXVEVO.BRCU
{
    public enum RecallStateEnum
    {
        Unknown = 0,
        NotRecalled,
        Recall,
        Recalled,
    }

    public class BatteryRecallInfo
    {
        public RecallStateEnum RecallState { get; set; } = RecallStateEnum.Unknown;
    }

    public class SystemInfo
    {
        public BatteryRecallInfo PrimaryBattery { get; set; } = new BatteryRecallInfo();
        public BatteryRecallInfo SecondaryBattery { get; set; } = new BatteryRecallInfo();
    }
}
