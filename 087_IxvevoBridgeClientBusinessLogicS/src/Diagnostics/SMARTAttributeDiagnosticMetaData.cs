using System;
using System.Reflection;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    /// <summary>
    /// This class represents the Task Meta Data for the SMART attribute diagnostic task;
    /// </summary>
    public class SMARTAttributeDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = Names.TaskMetaDataName;

        public string TaskDescription { get; } = Descriptions.TaskDescription;

        /// <summary>
        /// Guids.Id must be a parseable GUID string, or the Guid constructor throws when this
        /// object is created.
        /// </summary>
        public Guid TaskGuid { get; } = new Guid(Guids.Id);

        /// <summary>
        /// Falls back to 1.0.0 when the executing assembly reports no version.
        /// </summary>
        public Version TaskVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }
}
