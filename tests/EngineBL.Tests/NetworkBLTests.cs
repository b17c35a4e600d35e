using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using Xunit;

namespace EngineBL.Tests
{
    public class NetworkBLTests
    {
        private sealed class Disabler : IPowerSettingsDisabler
        {
            public List<string> Disabled = new List<string>();
            public Exception Failure;
            public List<string> DisablePowerSavingOnAdapters() => Failure != null ? throw Failure : Disabled;
            public List<string> DisablePowerSavingOnSpecificAdapters(List<string> adapterNames) => adapterNames;
        }

        [Fact]
        public async Task DisableSavePowerFixReportsTheAdaptersItFixed()
        {
            var task = new DisableSavePowerTask(new Disabler { Disabled = new List<string> { "Wi-Fi", "Ethernet" } });

            var response = await task.ExecuteAsync(CancellationToken.None, null, null);

            Assert.Equal(1026, response.ResultCode);
            Assert.Equal(StatusId.DevicesFound, response.StatusId);
        }

        private sealed class Writer : IEventWriter
        {
            public Task<OverallResult> WriteEventAsync(string payload) => Task.FromResult(OverallResult.Successful);
            public Task<OverallResult> WriteEventsAsync(IList<string> payloadList) => Task.FromResult(OverallResult.Successful);
        }

        private sealed class ModuleTask : ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData>, INICWMTaskFactory
        {
            public string Target;
            public ITaskMetaData MetaData => new WirelessModuleDiagnosticMetaData();
            public ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData> GetTask(ILogger logger, NICDeviceInfo nicTaskInput) => this;
            public Task<ITaskResponse> ExecuteAsync(CancellationToken token, IProgress<int> progress, NICWirelessTestInput input)
            {
                Target = input.TargetIPAddress;
                return Task.FromResult<ITaskResponse>(new WirelessModuleTaskResponse { StatusId = StatusId.Pass, DUID = "wlan-1" });
            }
        }

        /// <summary>
        /// Without a target address and without a DHCP server for the adapter, the wireless
        /// module test still runs, against the DNS fallback address.
        /// </summary>
        [Fact]
        public async Task WirelessModuleWithoutDhcpServerRunsAgainstTheFallbackAddress()
        {
            var task = new ModuleTask();
            var diagnostic = new DecoupledWirelessModuleDiagnostic(new LoggerEngine("wm", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "enginebl-wm.log"), 0),
                task, new Writer(), new List<IDevice> { new Device { DeviceID = "PCI\\VEN_8086&DEV_2725\\0", Name = "No such wireless adapter", DUID = "wlan-1" } });

            await diagnostic.DiagnoseAsync(CancellationToken.None, null, new NICWirelessTestInput());

            Assert.Equal(Constants.Diagnostics.DNSServerAdd, task.Target);
        }

        [Theory]
        [InlineData(false, 1006)]
        [InlineData(true, 1028)]
        public async Task DisableSavePowerFixFailureKeepsItsOwnCode(bool generalError, int code)
        {
            Exception failure = generalError ? new InvalidOperationException("registry") : new UnauthorizedAccessException("admin");
            var task = new DisableSavePowerTask(new Disabler { Failure = failure });

            var response = await task.ExecuteAsync(CancellationToken.None, null, null);

            Assert.Equal(code, response.ResultCode);
            Assert.Equal(StatusId.Cancelled, response.StatusId);
        }
    }
}
