using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.Models.CDX;
using System;
using System.IO.Compression;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes
{
    /// <summary>
    /// Represents the result of a SMART health status operation, including overall status, 
    /// health evaluation details, and device diagnostic results.
    /// </summary>
    public class SmartHealthStatusTaskResponse : TaskResponse
    {
        /// <summary>
        /// There are two ways to build this: explicit values here, or a CDXDataContract. On the
        /// contract path, Guid.Parse throws on a TaskID that isn't a GUID, and the troubleshooter
        /// type is always SolutionType.Invalid. The base only ever sees storageStatusId as its int
        /// value.
        /// </summary>
        public SmartHealthStatusTaskResponse(string name,
            string description,
            string errorDescription,
            DateTime startTime,
            DateTime endTime,
            Guid testId,
            string version,
            StorageStatusId storageStatusId,
            int resultCode,
            SolutionType troubleshooterType,
            TotalSmartHealthStatusInfo data) :
            base(name, description, errorDescription, startTime, endTime, testId, version, (int)storageStatusId, resultCode, troubleshooterType)
        {
            // The property is get-only, so this constructor is the only place it is set. Responses
            // built from a contract carry no SMART data.
            this.SmartHealthStatusData = data;
        }

        /// <summary>
        /// Converts a CDXDataContract into a SmartHealthStatusTaskResponse, extracting status, timestamps, 
        /// identifiers, and result codes. SmartHealthStatusData is left null in this constructor.
        /// </summary>
        public SmartHealthStatusTaskResponse(CDXDataContract inComing) : 
            base(inComing.CoreData.TaskName,
                inComing.CoreData.UIRendering.Message,
                inComing.CoreData.ReturnMessage,
                UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.StateInfo.StartTime),
                UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.TimeStamp),
                Guid.Parse(inComing.CoreData.TaskID),
                inComing.CoreData.TaskVersion,
                (int)MSRequestHndlr.ReturnStatusID(inComing),
                inComing.CoreData.ReturnCode,
                SolutionType.Invalid)
        { }

        /// <summary>
        /// Gets the SMART health status details and defect information tied to the storage task response.
        /// </summary>
        public TotalSmartHealthStatusInfo SmartHealthStatusData { get; }
    }
}
