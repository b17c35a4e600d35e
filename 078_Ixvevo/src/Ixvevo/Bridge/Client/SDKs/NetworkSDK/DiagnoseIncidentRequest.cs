/*
 * Input for a diagnose call: an integer incident type, extra text, and a create-new flag.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct DiagnoseIncidentRequest
    {
        public int incidentType;
        public string additionalInfo;
        public bool createNew;
    }
}
