using System;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes
{
    /// <summary>
    /// Task response of the battery test: the common task response, with the battery status as its
    /// status and the battery data the test collected.
    /// </summary>
    public class BatteryTaskResponse : TaskResponse
    {
        public TotalBatteryInfo TotalBatteryInfo { get; }

        public BatteryTaskResponse(string name, string description, string errorDescription, DateTime startTime, DateTime endTime,
            Guid testId, string version, BatteryStatusId statusId, int resultCode, SolutionType solutionType,
            TotalBatteryInfo totalBatteryInfo = default)
            : base(name, description, errorDescription, startTime, endTime, testId, version, (int)statusId, resultCode, solutionType)
        {
            TotalBatteryInfo = totalBatteryInfo;
        }
    }
}
