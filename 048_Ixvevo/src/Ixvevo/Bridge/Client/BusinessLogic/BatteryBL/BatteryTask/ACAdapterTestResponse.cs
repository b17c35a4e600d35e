using System;
using CDXCore.Interfaces;
using CDXCore;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask
{
    /// <summary>
    /// ACAdapterTestResponse the class for the response of the task.
    /// </summary>
    public class ACAdapterTestResponse : ITaskResponse
    {
        
        /// <summary>
        /// Constructor for ACAdapterTestResponse.
        /// </summary>
        /// <param name="start">DateTime object indicating the start time of the Task execution.</param>
        /// <param name="stop">DateTime object indicating the stop time of the Task execution.</param>
        /// <param name="status">StatusId object indicating the return status of the Task execution.</param>
        /// <param name="resultCode">It's an Integer value indicating the return code of the Task execution.</param>
        /// <param name="resultDescription">String property to hold user friendly strings based on return codes.</param>
        /// <param name="batteryAcAdapterResult">BatteryAcAdapterResult object indicating the result of the Task execution.</param>
        /// <param name="metaData">TaskMetaData object providing Meta Data information of the task being executed.</param>
        /// <param name="eventData">TelemetryEvents object to indicate the events occurred while execution of the Task.</param>
        public ACAdapterTestResponse(DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription, DataTypes.BatteryAcAdapterResult batteryAcAdapterResult, ITaskMetaData metaData = null, ITelemetryEvent eventData = null)
        {
            // Every value is fixed at construction except Event, which keeps a setter so telemetry
            // can be attached afterwards.
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
            this.BatteryAcAdapterResult = batteryAcAdapterResult;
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
        /// Readonly property to hold the Result of the AC Adapter Task execution.
        /// </summary>
        public DataTypes.BatteryAcAdapterResult BatteryAcAdapterResult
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
