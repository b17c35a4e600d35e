using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests;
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
