/*
 * Battery diagnostic contract on top of IDiagnostic: runs asynchronously against one device,
 * completes with a BaseDiagnosticResult, and exposes an integer diagnostic ID.
 */
using System.Threading.Tasks;
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces
{
    public interface IBatteryDiagnostic : IDiagnostic
    {
        Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device);

        int BatteryDiagnosticId { get; }
    }

}
