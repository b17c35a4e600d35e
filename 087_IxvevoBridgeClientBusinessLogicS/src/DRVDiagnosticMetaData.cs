/*
 * Describes the diagnostic task: name, description and GUID come from resources, and the version
 * comes from the executing assembly, falling back to 1.0.0.
 */
using System;
using CDXCore.Interfaces;
using System.Reflection;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    public class DRVDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = Properties.Resources.TaskName;

        public string TaskDescription { get; } = Properties.Resources.TaskDescription;

        /// <summary>
        /// Throws if the resource text is not a valid GUID.
        /// </summary>
        public Guid TaskGuid { get; } = new(Properties.Resources.TaskGuid);

        public Version TaskVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);

    }
}
