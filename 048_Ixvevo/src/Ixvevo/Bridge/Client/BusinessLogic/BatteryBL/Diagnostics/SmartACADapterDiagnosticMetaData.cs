using CDXCore;
using CDXCore.Interfaces;
using System;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    /// <summary>
    /// This new file "SmartACADapterDiagnosticMetaData.cs" is used because of the use of CDXCore.
    /// </summary>
    public class SmartACADapterDiagnosticMetaData : ITaskMetaData
    {
        /// <summary>
        /// Every value comes from the shared constant cache, so this metadata matches the one
        /// SmartACAdapterTest reports for the same task.
        /// </summary>
        public string TaskName { get; } = ConstantCacheData.GetInstance().SMART_ADAPTER_DIAGNOSTIC_TASK_NAME;
        public string TaskDescription { get; } = ConstantCacheData.GetInstance().battery_0e8a1787;
        /// <summary>
        /// Construction throws if the cached GUID or version string cannot be parsed.
        /// </summary>
        public Guid TaskGuid { get; } = new Guid(ConstantCacheData.GetInstance().BATTERY_TEST_DIAGNOSTIC_GUID);
        public Version TaskVersion { get; } = new Version(ConstantCacheData.GetInstance().WINDIAGS_VERSION);
    }
}
