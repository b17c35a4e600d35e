// Stand-in for the vendor's native drive test library (HPCDXTestsWrapperHDD): the check whether a
// drive supports the self-test. The task factories are in StorageTaskFactories.cs.
using System;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using IXVEVO.Vision.Utils.Logging;

namespace HPCDXTestsWrapperHDD
{
    /// <summary>
    /// Whether a drive can run a self-test: any named drive can with this stand-in.
    /// </summary>
    public sealed class NativeATAFirmwareDSTTask
    {
        public NativeATAFirmwareDSTTask(ILogger logger)
        {
        }

        public Task<bool> IsDriveSupportsDST(string drive) => Task.FromResult(!string.IsNullOrWhiteSpace(drive));
    }
}
