/*
 * Wraps TaskResponse for network tests. It converts the NetworkStatusId enum to its underlying
 * integer with Convert.ToInt32 and passes every other argument through unchanged.
 * troubleshooterType defaults to SolutionType.Undefined.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;

public class NetworkTaskResponse(
    string name,
    string description,
    string errorDescription,
    DateTime startTime,
    DateTime endTime,
    Guid testId,
    string version,
    NetworkStatusId networkStatusId,
    int resultCode,
    SolutionType troubleshooterType = SolutionType.Undefined)
    : TaskResponse(name, description, errorDescription, startTime, endTime, testId, version,
                   Convert.ToInt32(networkStatusId), resultCode, troubleshooterType)
{
}
