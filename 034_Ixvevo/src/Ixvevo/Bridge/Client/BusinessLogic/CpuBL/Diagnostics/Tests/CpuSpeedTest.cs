using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics.Tests.Data;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using ReturnCodeMapping;
using System;
using System.Threading;
using System.Threading.Tasks;


namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics.Tests;
    /// <summary>
    ///     Task to verify the speed of CPU
    /// </summary>
    public class CpuSpeedTest : ICDXTask<CpuSpeedTestParameters, Task<TaskResponse>>
    {
        /// <overwrite>
        /// Name of the current task
        /// </overwrite>
        public string ActionName { get; set; } = CpuSpeedTestData.CPUSpeedTest;
        private IDeviceItem Device;
        private int ReturnCode = -1;
        private bool multiThreaded;
        /// <summary>
        /// constructor
        /// </summary>
        public CpuSpeedTest(IDeviceItem device)
        {
            Device = device;
        }
        /// <summary>
        /// CPU response json
        /// </summary>
        public CPUData responseData { get; set; }
        /// <inheritdoc />
        public Guid ActionID { get; set; }
        /// <inheritdoc />
        public ExcecutionState State { get; set; }
        /// <summary>
        ///     Start time of Action
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        ///     End time of Action
        /// </summary>
        public DateTime EndTime { get; set; }

        public async Task<TaskResponse> ExecuteAsync(CancellationToken cancellationToken,
            IProgress<int> progress, CpuSpeedTestParameters inputArgs)
        {
            // Under UWP the log goes to the app's local state folder because other paths may not
            // be writable.
            if (UwpDectionHelper.IsRunningAsUwp())
            {
                CDXCmnData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalStateFilePath() + "\\CPULogs.txt");
            }
            ICDXDataContractBuilder cdxjson = new CpuDataContractBuilder(new CPUData(), ActionName, Device);
            this.StartTime = DateTime.UtcNow;
            CDXCmnData.GetInstance().LogOut.Normal(0, "Task Speed Test (NOT a diag task) Start at: " + cdxjson.GetDataContract().Serialize());
            // The contract is built once but serialized twice, for the log and for the request;
            // both come from the same builder.
            var response = await ConnectorHelper.CDXConnection( cdxjson.GetDataContract().Serialize());
            CDXCmnData.GetInstance().LogOut.Normal(0, "Task Speed Test (NOT a diag task) response: " + response);
            this.EndTime = DateTime.UtcNow;
            var cdxResult = new CDXDataContract();
            // ReturnCode changes only when deserialization succeeds; otherwise it stays at its
            // initial value -1.
            if (cdxResult.Deserialize(response))
            {
                this.ReturnCode = cdxResult.CoreData.ReturnCode;
            }
            // The response carries the run's times and the connector's return code (-1 when its
            // reply did not deserialize), with the status taken from that code.
            return new TaskResponse(ActionName, ActionName, string.Empty, this.StartTime, this.EndTime, ActionID, string.Empty,
                (int)CpuDiagnosticPackage.ParseStatusId(this.ReturnCode.ToString()), this.ReturnCode, SolutionType.Undefined);
        }
    }
