using System.Collections.Generic;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK.Logging;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// Writes telemetry event payloads to the development log.
    /// </summary>
    public class DevelopmentLogEventWriter : IEventWriter
    {
        public Task<OverallResult> WriteEventAsync(string payload)
        {
            DevelopmentLogger.getInstance().Log(payload);
            return Task.FromResult(OverallResult.Successful);
        }

        public async Task<OverallResult> WriteEventsAsync(IList<string> payloadList)
        {
            foreach (string payload in payloadList ?? new List<string>())
            {
                await WriteEventAsync(payload);
            }
            return OverallResult.Successful;
        }
    }

    /// <summary>
    /// The event writer of the diagnostics: events go to the CDX service and to the development log.
    /// </summary>
    public class Writer : IEventWriter
    {
        private readonly IEventWriter service = new CDXConnectionEventWriter();
        private readonly IEventWriter development = new DevelopmentLogEventWriter();

        public async Task<OverallResult> WriteEventAsync(string payload)
        {
            await development.WriteEventAsync(payload);
            return await service.WriteEventAsync(payload);
        }

        public async Task<OverallResult> WriteEventsAsync(IList<string> payloadList)
        {
            await development.WriteEventsAsync(payloadList);
            return await service.WriteEventsAsync(payloadList);
        }
    }

    /// <summary>
    /// The event writer of the battery and drive diagnostics: events go to the CDX service.
    /// </summary>
    public class CDXBatteryEventWriter : CDXConnectionEventWriter
    {
    }
}
