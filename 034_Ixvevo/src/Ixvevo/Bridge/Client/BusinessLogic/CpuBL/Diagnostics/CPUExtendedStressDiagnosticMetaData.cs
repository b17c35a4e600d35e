using App.Text;
using CDXCore.Interfaces;
using System;
using System.Reflection;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
/// <summary>
/// Static Extended CPU Stress Diagnostic information.
/// </summary>
public class CPUExtendedStressDiagnosticMetaData: ITaskMetaData
{
    /// <summary>
    /// The name of the Task.
    /// </summary>
    public string TaskName => StringTable.GetString158();

    /// <summary>
    /// Description of the Task.
    /// </summary>
    public string TaskDescription => StringTable.GetString159();

    /// <summary>
    /// Task identifier.
    /// </summary>
    public Guid TaskGuid => new Guid(StringTable.GetString160());

    /// <summary>
    /// Version of the Task, taken from the executing assembly.
    /// </summary>
    public Version TaskVersion => Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
}
