/*
 * Wraps TaskResponse for storage tasks so callers pass a typed StorageStatusId rather than a bare
 * integer status.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using IXVEVO.Vision.Models.CDX;
using System;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes
{
    public class StorageTaskResponse : TaskResponse
    {
        /// <summary>
        /// The status enum is cast to int for the base class, so its numeric values are what
        /// TaskResponse stores. troubleshooterType falls back to SolutionType.Undefined when
        /// omitted, whereas the CDX-based SMART response passes SolutionType.Invalid.
        /// </summary>
        public StorageTaskResponse(string name,
                                          string description,
                                          string errorDescription,
                                          DateTime startTime,
                                          DateTime endTime,
                                          Guid testId,
                                          string version,
                                          StorageStatusId storageStatusId,
                                          int resultCode,
                                          SolutionType troubleshooterType = SolutionType.Undefined) :
                                    base(name, description, errorDescription, startTime, endTime, testId, version, (int)storageStatusId, resultCode, troubleshooterType)
        { }
    }
}
