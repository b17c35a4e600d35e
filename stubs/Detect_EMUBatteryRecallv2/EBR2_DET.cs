// Stand-in for the vendor library Detect_EMUBatteryRecallv2 (battery recall detection). It has
// no recall list or battery firmware access here, so every battery it looks at stays
// "not recalled".
using IXVEVO.BRCU;

namespace Detect_EMUBatteryRecallv2
{
    public class EBR2_DET
    {
        public void runDetection(ref SystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                systemInfo = new SystemInfo();
            }
            systemInfo.PrimaryBattery.RecallState = RecallStateEnum.NotRecalled;
            systemInfo.SecondaryBattery.RecallState = RecallStateEnum.NotRecalled;
        }
    }
}
