/*
 * Supplies the fixed name, description, GUID and version that identify the network diagnostic
 * task. TaskGuid parses Diagnostic.NetworkGuid at construction, and TaskVersion falls back to
 * 1.0.0 if the assembly has no version.
 */
using System;
using System.Reflection;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;


namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class ROMDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = Diagnostic.NetworkDiagnosticNameShort;
        public string TaskDescription { get; } = Diagnostic.NetworkDiagnosticDescription;
        public Guid TaskGuid { get; } = new Guid(Diagnostic.NetworkGuid);
        public Version TaskVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }
}
