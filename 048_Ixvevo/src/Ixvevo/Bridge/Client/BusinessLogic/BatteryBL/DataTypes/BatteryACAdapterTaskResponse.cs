/*
 * Wraps the outcome of an AC adapter battery task as a TaskResponse and can also carry a
 * TotalAcAdapterInfo payload.
 */
using System;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes
{
    public class BatteryACAdapterTaskResponse : TaskResponse
    {
        /// <summary>
        /// Sends the battery status to the base class as its int value and passes empty string, 0
        /// and empty string as the base's last three arguments; the adapter data goes into
        /// AcAdapterData.
        /// </summary>
        public BatteryACAdapterTaskResponse(string name, string description, string errorDescription, DateTime startTime, DateTime endTime,
                                            Guid testId, string version, BatteryStatusId batteryStatusId, int resultCode, SolutionType troubleshooterType,
                                            TotalAcAdapterInfo data)
            : base(name, description, errorDescription, startTime, endTime, testId, version, (int)batteryStatusId, resultCode, troubleshooterType, string.Empty, 0, string.Empty)
        {
            AcAdapterData = data;
        }

        /// <summary>
        /// Same as the first constructor but takes no adapter data, so AcAdapterData stays null;
        /// Convert.ToInt32 on the enum gives the same int as the cast above.
        /// </summary>
        public BatteryACAdapterTaskResponse(string name, string description, string errorDescription, DateTime adapterTestStartTime, DateTime adapterTestStopTime,
                                            Guid testId, string version, BatteryStatusId batteryStatusId, int resultCode, SolutionType troubleshooterType)
            : base(name, description, errorDescription, adapterTestStartTime, adapterTestStopTime, testId, version, Convert.ToInt32(batteryStatusId), resultCode, troubleshooterType, string.Empty, 0, string.Empty)
        {

        }

        /// <summary>
        /// Get-only, so only a constructor can set it.
        /// </summary>
        public TotalAcAdapterInfo AcAdapterData { get; }

    }
}
