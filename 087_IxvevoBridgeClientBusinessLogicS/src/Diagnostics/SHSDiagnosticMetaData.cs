/*
 * Supplies a fixed name, description and GUID for the task, with the version read from the
 * executing assembly; 1.0.0 is used when the assembly reports none.
 */
using CDXCore.Interfaces;
using System.Reflection;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public class SHSDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = "Callisto";

        public string TaskDescription { get; } = "CallistoHardwareDiagnostic";

        public Guid TaskGuid { get; } = new("ec29ae0f-4c04-4bea-81fb-961b3b648f06");


        public Version TaskVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }
}
