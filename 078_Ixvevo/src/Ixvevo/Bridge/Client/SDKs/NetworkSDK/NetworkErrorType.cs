/*
 * Success is 0; FunctionNotFound is 536870913 (0x20000001) and each later member counts up by one,
 * so DiagnoseFunctionFailed is 536870917.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public enum NetworkErrorType
    {
        Success = 0,
        FunctionNotFound = 536870913,
        InternalError,
        NoIncidentTypeFound,
        DiagnoseIncidentFailed,
        DiagnoseFunctionFailed,
    }
}
