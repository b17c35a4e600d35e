/*
 * Byte-sized AC line state: offline 0, online 1, unknown 255, the byte's maximum.
 */
using CDXCore;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Constants;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes.BatteryTest
{
    public enum ACLineStatus : byte
    {
        Offline = 0,
        Online = 1,
        Unknown = 255
    }
}
