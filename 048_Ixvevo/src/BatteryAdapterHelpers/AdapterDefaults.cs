/*
 * Declares AdapterDefaults, an internal class that currently has no members.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using IXVEVO.Vision.Utils.Logging;

namespace BatteryAdapterHelpers
{
    internal class AdapterDefaults
    {
    }
}
