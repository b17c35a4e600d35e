using System.Collections.Generic;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.Models.CDX;

namespace Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK.Logging
{
    /// <summary>
    /// Writes telemetry events to the CDX service: one "WriteEvent" task per payload.
    /// </summary>
    public class CDXConnectionEventWriter : IEventWriter
    {
        public const string WriteEventTaskName = "WriteEvent";
        public const int EventId = 135;

        public async Task<OverallResult> WriteEventAsync(string payload)
        {
            var contract = new CDXDataContract();
            contract.CoreData.TaskName = WriteEventTaskName;
            contract.CoreData.EventLoggerData.evModel.EventID = EventId;
            contract.CoreData.EventLoggerData.evModel.Payload = payload;
            string answer = await ConnectorHelper.CDXConnection(contract.Serialize());
            var reply = new CDXDataContract();
            return reply.Deserialize(answer) && reply.CoreData.ReturnCode == 0 ? OverallResult.Successful : OverallResult.Failed;
        }

        public async Task<OverallResult> WriteEventsAsync(IList<string> payloadList)
        {
            OverallResult overall = OverallResult.Successful;
            foreach (string payload in payloadList ?? new List<string>())
            {
                if (await WriteEventAsync(payload) != OverallResult.Successful)
                {
                    overall = OverallResult.Failed;
                }
            }
            return overall;
        }
    }
}
