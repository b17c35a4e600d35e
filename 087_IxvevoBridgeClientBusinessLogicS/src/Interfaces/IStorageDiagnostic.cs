using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces
{
    /// <summary>
    /// Interface for Storage diagnostics.
    /// Extends the base IDiagnostic with storage-specific source ID.
    /// </summary>
    public interface IStorageDiagnostic : IDiagnostic
    {
        /// <summary>
        /// Unique scanId for the Storage
        /// </summary>
        int StorageDiagnosticId { get; }
    }
}
