/*
 * Supplies the name, description, Guid and version of the network check diagnostic from resource
 * strings; the Guid and Version are parsed again on each property read, so a malformed resource
 * throws on access.
 */
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class NetworkCheckDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName => Resource.BLNetwork_NetworkCheckDiagnosticMetaData;
        public string TaskDescription => Resource.BLNetwork_NetworkCheckDiagnosticMetaData_Description;
        public Guid TaskGuid => new Guid(Resource.BLNetwork_NetworkCheckDiagnosticMetaData_Guid);
        public Version TaskVersion => new Version(Resource.BLNetwork_NetworkCheckDiagnosticMetaData_Version);
    }
}
