/*
 * Holds a GPU task's error description and optional telemetry JSON for logging;
 * FromGPUTaskResponse builds it and CDXGPUExecutionDataContext wraps one in a Utilities.Synced
 * holder as shared execution data.
 */
using System.Collections.Generic;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Data
{
    public class CDXGPUData : ICDXData
    {
        string _errorDescription;
        string _gpuTelemetryJson;

        public CDXGPUData(IDeviceIdentifier deviceItem, string errorDescription, string gpuTelemetryJson = "")
        {
            _errorDescription = errorDescription;
            _gpuTelemetryJson = gpuTelemetryJson;
        }

        public CDXGPUData()
        {
            _errorDescription = string.Empty;
            _gpuTelemetryJson = string.Empty;
        }

        public static CDXGPUData FromGPUTaskResponse(
            string result,
            IDeviceIdentifier device,
            string gpuDataResult = "")
        {
            // Telemetry is kept only with a non-empty result; a null or empty result returns the
            // default instance and drops gpuDataResult.
            if (result != string.Empty && result != null)
            {
                return new CDXGPUData(device, result, gpuDataResult);
            }

            return new CDXGPUData();
        }

        /// <summary>
        /// The description comes first, then "GPU Telemetry: " plus the JSON only when telemetry is
        /// non-empty; the default instance yields one empty line.
        /// </summary>
        public List<string> ToLogData()
        {
            List<string> result = new List<string>();

            if (_errorDescription != null)
            {
                result.Add(_errorDescription);
            }

            if (!string.IsNullOrEmpty(_gpuTelemetryJson))
            {
                result.Add("GPU Telemetry: " + _gpuTelemetryJson);
            }

            return result;
        }
    }

    public class CDXGPUExecutionDataContext : ICDXExecutionDataContext<CDXGPUData>
    {
        readonly Utilities.Synced<CDXGPUData> sharedData;
        public Utilities.Synced<CDXGPUData> SharedData { get => sharedData; }

        public CDXGPUExecutionDataContext(Utilities.Synced<CDXGPUData> sharedData)
        {
            this.sharedData = sharedData;
        }

        /// <summary>
        /// Starts from the empty default instance because the factory receives a null result.
        /// </summary>
        public CDXGPUExecutionDataContext()
            : this(new Utilities.Synced<CDXGPUData>(CDXGPUData.FromGPUTaskResponse(null, new UnSpecifiedDeviceIdentifer())))
        { }
    }
}
