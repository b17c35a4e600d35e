using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using IXVEVO.Vision.HW.Devices;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Interfaces
{
    /// <summary>
    /// Defines a contract that must be implemented by an Video diagnostic test
    /// </summary>
    public interface IVideoDiagnostic : IDiagnostic
    {
        /// <summary>
        /// Runs the diagnostic test on a device
        /// </summary>
        /// <param name="device">device to test</param>
        /// <returns>Diagnostic result</returns>
        Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device);

        /// <summary>
        /// Retrieves the video diagnostic id
        /// </summary>
        int VideoDiagnosticId { get; }
    }
}
