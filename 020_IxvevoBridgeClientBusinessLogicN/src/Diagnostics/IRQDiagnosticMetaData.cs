/*
 * Fixed identity for the IRQ diagnostic task: name, description and GUID come from string table
 * lookups, version from the running assembly.
 */
using App.Strings;
using CDXCore.Interfaces;
using System;
using System.Reflection;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class IRQDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = StringTable.LookupString291();

        public string TaskDescription { get; } = StringTable.LookupString292();

        public Guid TaskGuid { get; } = new Guid(StringTable.LookupString293());

        /// <summary>
        /// Uses 1.0.0 when the assembly carries no version.
        /// </summary>
        public Version TaskVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }
}
