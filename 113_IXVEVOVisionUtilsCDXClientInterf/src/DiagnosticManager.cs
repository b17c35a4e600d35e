/*
 * Runs one diagnostic package against a diagnostic test on a background task while a system-sleep
 * watchdog tracks the run, and returns the package's results. `RunDiagnosticAsync` creates a
 * cancellation source that `AbortFusionTest` uses, from another caller, to flag the test and
 * cancel the run. Any event recorded by the watchdog discards the results. Cancellation and errors
 * are logged and turned into an empty list rather than thrown. The source is cleared in `finally`,
 * so an abort only has an effect while a run is in progress.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using IXVEVO.Vision.HW.Devices;
using Newtonsoft.Json;
using System.Linq;

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    public class DiagnosticManager<Package, DiagnosticTest> : IDiagnosticManager
        where Package : BaseDiagnosticPackage, new()
        where DiagnosticTest : BaseDiagnostic, new()
    {
        private DiagnosticTest diagnosticTest = new();
        private Package diagnosticPackage = new();
        private CancellationTokenSource? _cancellationTokenSource;

        public async Task<IList<BaseDiagnosticResult>> RunDiagnosticAsync(string instance, IProgress<int>? progress = null)
        {
            // A fresh source for each run; `AbortFusionTest` reads this field, so only the latest
            // run can be aborted.
            _cancellationTokenSource = new CancellationTokenSource();
            var watchdog = new SystemSleepWatchdogUtility();

            try
            {
                watchdog.StartTracking();

                // Run in background and capture result
                var diagnosticRes = await Task.Run(async () =>
                {
                    IList<BaseDiagnosticResult> result = await this.diagnosticPackage.RunDiagnosticAsync(
                        this.diagnosticTest,
                        null,
                        progress,
                        instance);

                    return result;
                }, _cancellationTokenSource.Token);

                Thread.Sleep(300);

                // Any entry returned here means the watchdog saw something during the run, and the
                // results are then discarded.
                var dataTrackerResult = watchdog.StopTracking();

                CDXCmnData.GetInstance().LogOut.Normal(0, 
                    CDXLogDefinations.HPBridge165BridgeRunDiagnosticAsyncPassedW165);

                if (dataTrackerResult.Any())
                {
                    foreach (var result in dataTrackerResult)
                    {
                        CDXCmnData.GetInstance().LogOut.Normal(0, 
                            CDXLogDefinations.HPBridge166BridgeRunDiagnosticAsyncCancelledReasonW166 + string.Join(CDXLogDefinations.Hpbridge168DataCommaWithSingleSpaceRegexW168, dataTrackerResult));
                    }
                    // This exception is caught by the handler below, so a watchdog event ends with
                    // an empty list, not a throw.
                    throw new OperationCanceledException(CDXLogDefinations.HPBridge167BridgeRunDiagnosticAsyncCancelledReasonW167 + string.Join(CDXLogDefinations.Hpbridge168DataCommaWithSingleSpaceRegexW168, dataTrackerResult));
                }

                // Only the first result is logged; an empty result makes `First` throw, and the
                // general handler then returns an empty list.
                CDXCmnData.GetInstance().LogOut.Normal(0, 
                    CDXLogDefinations.HpBridge169BridgeRunDiagnosticAsyncDiagnosticResponsePlaceholderW169 + JsonConvert.SerializeObject(diagnosticRes.First().DiagnosticResponse) + CDXLogDefinations.Hpbridge170WhiteSpaceWithCommaAndwhitespaceRegexW170 + JsonConvert.SerializeObject(diagnosticRes.First().EventClass));

                return diagnosticRes;
            }
            catch (OperationCanceledException)
            {
                // Also reached when the task was cancelled before it started, because
                // `TaskCanceledException` derives from `OperationCanceledException`.
                CDXCmnData.GetInstance().LogOut.Error(0, 
                    CDXLogDefinations.HpBridge171BridgeRunDiagnosticAsyncLogErrorW171);
                return [];
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error(0,
                    CDXLogDefinations.HpBridge172BridgeRunDiagnosticAsyncLogErrorW172 + e.ToString());
                return [];
            }
            finally
            {
                watchdog.Dispose();
                _cancellationTokenSource.Dispose();
                // Cleared so that a later abort finds no source and does nothing.
                _cancellationTokenSource = null;
            }
        }


        /// <summary>
        /// Returns true whether or not a run was active.
        /// </summary>
        public bool AbortFusionTest()
        {
            CDXCmnData.GetInstance().LogOut.Normal(0, CDXLogDefinations.HpBridge173BridgeAbortFusioTestInvokedW173);

            if (_cancellationTokenSource != null)
            {
                // The flag is set before the token is cancelled, so the running test can see the
                // request through its own flag.
                this.diagnosticTest.CancellationPending = true;
                _cancellationTokenSource.Cancel();
            }

            return true;
        }

    }
}
