/*
 * Wraps one BatteryAcAdapterResult in a value-type holder; its constructor only stores the given
 * result in the public field.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public struct TotalAcAdapterInfo
    {
        public BatteryAcAdapterResult BatteryDiagsnoticAcAdapterResult;
        public TotalAcAdapterInfo(BatteryAcAdapterResult batteryDiagsnoticAcAdapterResult)
        {
            BatteryDiagsnoticAcAdapterResult = batteryDiagsnoticAcAdapterResult;
        }
    }
}
