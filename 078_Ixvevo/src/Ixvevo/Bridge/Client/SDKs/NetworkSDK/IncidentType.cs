/*
 * Lists four diagnostic incident kinds numbered consecutively from 1, so 0 matches no member.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public enum IncidentType
    {
        InternetDiagnostic = 0x01,
        DnsDiagnostic = 0x02,
        SharingDiagnostic = 0x03,
        WebDiagnostic = 0x04
    }
}
