/*
 * Runs a CPU stress test through the connector. It builds a CPU data payload sized by the chosen
 * variant and wraps it in a data contract. It then sends the serialized contract and sets State
 * from the deserialized reply. The constructor fixes the device and variant used by every run.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics.Tests;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using System.Threading.Tasks;

namespace ReturnCodeMapping
{
    internal class CpuStressTask : ICDXTask<CpuSpeedTestParameters, Task<TaskResponse>>
    {

        CpuStressTaskDiagnostic.CpuStressTaskVariant Variant;
        DeviceItem Device;
        public string ActionName { get; set; } = "CPUStressTask";
        public DateTime StartTime { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// Run length in seconds per variant: Standard gives 60 and Extended gives 120. A variant
        /// missing from this table makes the lookup in ExecuteAsync throw KeyNotFoundException.
        /// </summary>
        private Dictionary<CpuStressTaskDiagnostic.CpuStressTaskVariant, int> TaskLength = new()
        {
            { CpuStressTaskDiagnostic.CpuStressTaskVariant.Standard, 60 },
            { CpuStressTaskDiagnostic.CpuStressTaskVariant.Extended, 120}
        };

        public CpuStressTask(DeviceItem device, CpuStressTaskDiagnostic.CpuStressTaskVariant variant)
        {
            Variant = variant;
            Device = device;
        }
        public DateTime EndTime { get; set; }
        public Guid ActionID { get; set; }
        public ExcecutionState State { get; set; }

        public async Task<TaskResponse> ExecuteAsync(
            CancellationToken cancellationToken,
            IProgress<int> progress,
            CpuSpeedTestParameters inputArgs)
        {
            // Uses every logical processor the runtime reports, for example 8 on an eight-thread
            // machine, together with the variant's duration.
            var testVariant = new CPUData
            {
                CoreCount = Environment.ProcessorCount,
                stressSeconds = TaskLength[Variant]
            };



            var response = await ConnectorHelper.CDXConnection(((ICDXDataContractBuilder)new CpuDataContractBuilder(testVariant, ActionName, Device)).GetDataContract().Serialize());

            var myResponse = new CDXDataContract().Deserialize(response);

            // A true reply marks the run Success; any other reply marks it Failed.
            if (myResponse)
            {
                State = ExcecutionState.Success;
            }
            else
            {
                State = ExcecutionState.Failed;
            }

            return new TaskResponse();
        }

    }
}
