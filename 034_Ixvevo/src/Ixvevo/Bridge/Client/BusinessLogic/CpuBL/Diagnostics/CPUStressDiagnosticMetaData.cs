/*
 * Supplies the task name, description and GUID from Strings resources, and the executing
 * assembly's version, which falls back to 1.0.0 when none is set.
 */
using System;
using System.Reflection;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    public class CPUStressDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName => Strings.TaskName;

        public string TaskDescription => Strings.TaskDescription;

        public Guid TaskGuid => new Guid(Strings.TaskGuid);

        public Version TaskVersion => Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }
}
