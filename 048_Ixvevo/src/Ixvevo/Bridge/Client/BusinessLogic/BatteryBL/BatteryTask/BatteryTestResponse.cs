using System;
using CDXCore.Interfaces;
using CDXCore;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask
{
    /// <summary>
    /// BatteryTestResponse the class for the response of the task.
    /// </summary>
    public class BatteryTestResponse : ITaskResponse
    {
        
        /// <summary>
        /// Constructor for BatteryTestResponse.
        /// </summary>
        /// <param name="start">DateTime object indicating the start time of the Task execution.</param>
        /// <param name="stop">DateTime object indicating the stop time of the Task execution.</param>
        /// <param name="status">StatusId object indicating the return status of the Task execution.</param>
        /// <param name="resultCode">It's an Integer value indicating the return code of the Task execution.</param>
        /// <param name="resultDescription">String property to hold user friendly strings based on return codes.</param>
        /// <param name="totalBatteryInfo">TotalBatteryInfo object indicating the result of the Task execution.</param>
        /// <param name="batteryData">BatteryData object of the Task execution.</param>
        /// <param name="batteryInfo">BatteryInfo object of the Task execution.</param>
        /// <param name="metaData">TaskMetaData object providing Meta Data information of the task being executed.</param>
        /// <param name="eventData">TelemetryEvents object to indicate the events occurred while execution of the Task.</param>
        public BatteryTestResponse(DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription, TotalBatteryInfo totalBatteryInfo, BatteryData batteryData, BatteryInfo batteryInfo, ITaskMetaData metaData = null, ITelemetryEvent eventData = null)
        {
            // All values are fixed at construction except Event, which can be set later to attach
            // telemetry.
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
            // The struct is copied into the property, so the response holds its own copy and
            // later changes to the caller's struct do not show here.
            this.TotalBatteryInfo = totalBatteryInfo;
            this.BatteryData = batteryData;
            this.BatteryInfo = batteryInfo;
            TaskMetaData = metaData;
            Event = eventData;
        }

        /// <summary>
        /// Readonly DateTime property to hold the Start time of Task execution.
        /// </summary>
        public DateTime StartTime
        { get; }

        /// <summary>
        /// Readonly DateTime property to hold the End Time of Task execution.
        /// </summary>
        public DateTime EndTime
        { get; }

        /// <summary>
        /// _statusId Readonly StatusId property to hold the status for Task execution.
        /// </summary>
        public StatusId StatusId
        { get; }

        /// <summary>
        /// _resultCode Readonly Integer property to hold the Return Code for Task execution.
        /// </summary>
        public int ResultCode
        { get; }

        /// <summary>
        /// _resultDescription Readonly String property to hold the Result Description for Task execution.
        /// </summary>
        public string ResultDescription
        { get; }

        
        /// <summary>
        /// _batteryTestResult Readonly object property to hold complex type
        /// object containing:
        /// Properties:TestDescription,Version,Category,Type of the Battery Diagnostic Task be executed.
        /// Result:CalculatedBatteryHealthPercentage,Current,DesignCapacity,FullChargeCapacity,CheckedFRC,Voltage,CycleCount,
        /// </summary>
        public TotalBatteryInfo TotalBatteryInfo
        { get; }

        /// <summary>
        /// Stored as object; callers must cast to BatteryData to read it, and a wrong cast throws
        /// at run time.
        /// </summary>
        public object BatteryData
        { get; }
        /// <summary>
        /// Stored as object; callers must cast to BatteryInfo to read it, and a wrong cast throws
        /// at run time.
        /// </summary>
        public object BatteryInfo
        { get; }


        /// <summary>
        /// _taskMetaData Readonly TaskMetaData property to hold the Meta Data information of the Task being executed.
        /// </summary>
        public ITaskMetaData TaskMetaData { get; }


        /// <summary>
        /// _eventType Property to hold the Telemetry Events raised during execution of the Task.
        /// </summary>
        public ITelemetryEvent Event
        { get; set; }
    }
}
