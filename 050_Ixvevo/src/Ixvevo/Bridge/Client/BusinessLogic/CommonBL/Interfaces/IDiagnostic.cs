using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using IXVEVO.Vision.HW.Devices;
using System;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    /// <summary>
    /// MinimumFusionVersion lets callers skip a diagnostic whose required Fusion build is newer
    /// than the one installed.
    /// </summary>
    public interface IDiagnostic
    {
        string Name { get; }
        string Description { get; }
        int DiagnosticId { get; }
        Version MinimumFusionVersion { get; }
        // Diagnostics written against the earlier form of this interface implement only the
        // device overload; the other two fall back the way BaseDiagnostic's do.
        Task<BaseDiagnosticResult> RunDiagnosticAsync() => throw new NotImplementedException();

        Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device);

        /// <summary>
        /// An empty instance string is the default when no specific instance is named.
        /// </summary>
        Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress = null, string instance = "") => RunDiagnosticAsync(device);
    }
}
