using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using IXVEVO.Vision.HW.Devices;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;

/// <summary>
/// Network-specific diagnostic result class that provides network BL compatibility
/// while maintaining consistency with the unified CommonBL architecture.
/// </summary>
public class NetworkDiagnosticResult(
    Dictionary<TaskResponse, List<ISolution>> taskResponses,
    IDeviceItem device) : BaseDiagnosticResult(taskResponses, device)
{
}
