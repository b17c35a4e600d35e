/*
 * Runs a tiered network check: after the user confirms the hardware is connected, each tier's
 * tests run concurrently. When any test fails, the user is asked whether to apply fixes, the
 * matching fix tasks run, and the tier is rerun to see whether the failure cleared. A tier that
 * clears after its fixes ends the run with success; otherwise the next tier runs, and after the
 * last tier the overall status comes from every collected response. Shared fields carry the token,
 * the wrapped progress reporter, the collected responses and a running test counter into the
 * helper methods, so DiagnoseAsync sets them before any helper runs. Every exit passes through a
 * finally block that turns each collected response into a telemetry event and writes it.
 */
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tasks;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    /// <summary>
    /// Implements the diagnostic contract with NetworkCheckDiagnosis as the result; DiagnoseAsync
    /// never reads its object input.
    /// </summary>
    public class NetworkCheckTroubleshooter : ICDXDiagnostic<NetworkCheckDiagnosis,
        object, NetworkCheckDiagnosticMetaData>
    {
        /// <summary>
        /// Shown once per failing tier before any fix task runs; a "no" answer means no fix task is
        /// started for that tier.
        /// </summary>
        const string UserSystemChangePrompt = "Some potential issues have been detected that may require changes to your system settings to resolve. Do you want to proceed with the recommended fixes?";
        /// <summary>
        /// Asked before any test runs; a "no" answer ends the run with no tests executed.
        /// </summary>
        const string UserHardwareConnectionPrompt = "Please confirm that all your network cables are properly connected, your router is turned on, and if you are using Wi-Fi, ensure you are connected to the correct network.";

        private readonly ILogger _logger;
        private readonly INetworkCheckUserInputs _userinputs;
        private readonly IEventWriter _eventwriter;
        private readonly IWinDiagsEncoder _encoder;

        /// <summary>
        /// DiagnoseAsync replaces this with the mapping reporter, so tests and fix tasks report
        /// through it rather than through the caller's reporter.
        /// </summary>
        private IProgress<int>? _progress;
        private CancellationToken _cancellationToken;

        /// <summary>
        /// Stays null until DiagnoseAsync creates a new list. It collects each tier's first-run
        /// responses and the fix-task responses, but never the reruns.
        /// </summary>
        private List<ITaskResponse> _taskResponses = null!;
        /// <summary>
        /// Counts every test started by RunTestsForTierAsync, including fix tasks and reruns;
        /// DiagnoseAsync doesn't reset it, so the count carries across calls on the same instance.
        /// </summary>
        private int _currentTask = 0;

        /// <summary>
        /// Builds a new instance on each access, so each diagnosis reads its name, guid and version
        /// from a separate object.
        /// </summary>
        public NetworkCheckDiagnosticMetaData MetaData => new NetworkCheckDiagnosticMetaData();

        /// <summary>
        /// Creates a default event writer and an encoder that shares the same logger.
        /// </summary>
        public NetworkCheckTroubleshooter(ILogger logger, INetworkCheckUserInputs networkCheckUserInputs)
        {
            _logger = logger;
            _userinputs = networkCheckUserInputs;
            _eventwriter = new EventWriter();
            _encoder = new WinDiagsEncoder(_logger);

        }

        /// <summary>
        /// Takes the event writer and encoder from the caller instead of creating them.
        /// </summary>
        public NetworkCheckTroubleshooter(ILogger logger, INetworkCheckUserInputs networkCheckUserInputs, IEventWriter eventWriter, IWinDiagsEncoder encoder)
        {
            _logger = logger;
            _userinputs = networkCheckUserInputs;
            _eventwriter = eventWriter;
            _encoder = encoder;

        }

        public async Task<NetworkCheckDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int>? progress, object input)
        {
            progress?.Report(0);

            _progress = progress;
            _cancellationToken = cancellationToken;
            _taskResponses = new List<ITaskResponse>();

            //Tests are executed in tiers. 
            //If the errors found in a tier are still present after their fixes, the next tier is executed.

            var tier1testsList = new List<ICDXTask<object, ITaskResponse, ITaskMetaData>>
            {
                new VPNFilterTest(),
                new StaleDNSTest(),
                new StaleIPTest()
            };
            var tier2testsList = new List<ICDXTask<object, ITaskResponse, ITaskMetaData>>
            {
                new NetworkServiceTest(),
                new PowerAdapterSettingsCheck()
            };
            var tier3testsList = new List<ICDXTask<object, ITaskResponse, ITaskMetaData>>();

            // With the lists as built, this is 3 + 2 + 0 = 5 and is the divisor for all overall
            // progress values.
            int totalTestCount = tier1testsList.Count + tier2testsList.Count + tier3testsList.Count;

            // The lambda reads _currentTask when the callback runs, and Progress<int> may post
            // that callback to the context captured here, so the count can already have advanced.
            // Example: with _currentTask at 4 and a test at 50, (50 + 400) / 5 = 90.
            IProgress<int> testProgress = new Progress<int>(singleTestProgress =>
            {
                // Map the single test progress to the overall progress
                int overallProgress = (singleTestProgress + _currentTask * 100) / totalTestCount;
                progress?.Report(overallProgress);
            });

            _progress = testProgress;

            try
            {
                // A cancellation check throws OperationCanceledException, which the catch below
                // handles, so a cancelled run returns FailedGeneric with the network error text
                // instead of throwing.
                cancellationToken.ThrowIfCancellationRequested();
                var confirmUserHardware = await _userinputs.GetUserHardwareConfirmation(UserHardwareConnectionPrompt);
                // At this point _taskResponses is still empty, so the finally block writes no
                // events for a declined confirmation.
                if (!confirmUserHardware)
                {
                    progress?.Report(100);
                    return new NetworkCheckDiagnosis(MetaData,
                    _taskResponses, new TaskResponse(MetaData.TaskName, MetaData.TaskDescription, CommonResources.BridgeClientTaskLocallyCanceled, DateTime.UtcNow, DateTime.UtcNow,
                    MetaData.TaskGuid, MetaData.TaskVersion, StatusId.FailedGeneric, -1, SolutionType.NONE, "No Solution", 0));
                }
                cancellationToken.ThrowIfCancellationRequested();
                var responses = await RunTestsForTierAsync(tier1testsList);
                _taskResponses.AddRange(responses);
                cancellationToken.ThrowIfCancellationRequested();
                // True means at least one response wasn't Success. The rerun's responses are not
                // added to _taskResponses; they only decide whether to stop.
                if (EvaluateTestResults(responses))
                {
                    var tier2responses = await HandleNoErrorFound(responses);
                    _taskResponses.AddRange(tier2responses);
                    cancellationToken.ThrowIfCancellationRequested();
                    responses = await RunTestsForTierAsync(tier1testsList);
                    // The fixes cleared every failure, so the run stops with Success and later
                    // tiers are skipped.
                    if (!EvaluateTestResults(responses))
                    {
                        progress?.Report(100);
                        return new NetworkCheckDiagnosis(MetaData,
                         _taskResponses, new TaskResponse(MetaData.TaskName, MetaData.TaskDescription, CommonResources.Empty,
                         DateTime.UtcNow, DateTime.UtcNow, MetaData.TaskGuid, MetaData.TaskVersion, StatusId.Success, -1, SolutionType.NONE, "No Solution", 0));
                    }
                }
                // After tier 1, 3 * 100 / 5 = 60.
                progress?.Report(tier1testsList.Count * 100 / totalTestCount);
                cancellationToken.ThrowIfCancellationRequested();
                responses = await RunTestsForTierAsync(tier2testsList);
                _taskResponses.AddRange(responses);
                cancellationToken.ThrowIfCancellationRequested();
                // Control reaches this point when tier 1 passed outright or still failed after its
                // fixes; tier 2 uses the same find, fix and rerun steps.
                if (EvaluateTestResults(responses))
                {
                    var tier2responses = await HandleNoErrorFound(responses);
                    _taskResponses.AddRange(tier2responses);
                    cancellationToken.ThrowIfCancellationRequested();
                    responses = await RunTestsForTierAsync(tier2testsList);
                    if (!EvaluateTestResults(responses))
                    {
                        progress?.Report(100);
                        return new NetworkCheckDiagnosis(MetaData,
                         _taskResponses, new TaskResponse(MetaData.TaskName, MetaData.TaskDescription, CommonResources.Empty,
                         DateTime.UtcNow, DateTime.UtcNow, MetaData.TaskGuid, MetaData.TaskVersion, StatusId.Success, -1, SolutionType.NONE, "No Solution", 0));
                    }
                }
                // After tier 2, (3 + 2) * 100 / 5 = 100.
                progress?.Report((tier1testsList.Count + tier2testsList.Count) * 100 / totalTestCount);
                cancellationToken.ThrowIfCancellationRequested();
                // Tier 3 is empty, so Task.WhenAll yields an empty array and EvaluateTestResults
                // returns false; the block is skipped and control falls through to the final
                // evaluation.
                responses = await RunTestsForTierAsync(tier3testsList);
                _taskResponses.AddRange(responses);
                cancellationToken.ThrowIfCancellationRequested();
                if (EvaluateTestResults(responses))
                {
                    var tier2responses = await HandleNoErrorFound(responses);
                    _taskResponses.AddRange(tier2responses);
                    cancellationToken.ThrowIfCancellationRequested();
                    responses = await RunTestsForTierAsync(tier3testsList);
                    if (!EvaluateTestResults(responses))
                    {
                        progress?.Report(100);
                        return new NetworkCheckDiagnosis(MetaData,
                         _taskResponses, new TaskResponse(MetaData.TaskName, MetaData.TaskDescription, CommonResources.Empty,
                         DateTime.UtcNow, DateTime.UtcNow, MetaData.TaskGuid, MetaData.TaskVersion, StatusId.Success, -1, SolutionType.NONE, "No Solution", 0));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the tests, the user prompts or cancellation all land here; the
                // responses collected so far still go into the diagnosis and into telemetry.
                progress?.Report(100);
                _logger?.Error(98, CommonResources.BridgeClientExceptionOccured + ex.ToString(), 0);
                return new NetworkCheckDiagnosis(MetaData,
               _taskResponses, new TaskResponse(MetaData.TaskName, MetaData.TaskDescription, CommonResources.VisualExperienceDiagnosticNetworkError,
               DateTime.UtcNow, DateTime.UtcNow, MetaData.TaskGuid, MetaData.TaskVersion, StatusId.FailedGeneric, -1, SolutionType.NONE, "No Solution", 0));
            }
            finally
            {
                //Writing telemetry events.
                var events = new List<EventEntry135>();
                // The finally block runs on every return, including the early ones. It builds one
                // event per collected response and carries the result code as a string.
                _taskResponses.ForEach(response =>
                {
                    events.Add(new EventEntry135(response, new AppMetaData(), new SystemInformation(), new DiagnosticID(_logger, response,
                          new ReturnCode(response.ResultCode.ToString(), CommonResources.Empty, CommonResources.Empty, CommonResources.Empty, CommonResources.Empty, CommonResources.Empty), _encoder)
                        , CommonResources.Empty, CommonResources.Empty, CommonResources.Empty, CommonResources.Empty));
                });

                // All events are built before any is written, and each payload goes to the writer
                // in list order; the write calls are not awaited.
                events.ForEach(evt =>
                {
                    _eventwriter.WriteEventAsync(evt.GetPayload());
                });
            }

            // Reached when no tier's fixes cleared its failures, or when every tier passed at once.
            // Only the first is a network error: a failure found and not fixed stays in the responses.
            progress?.Report(100);
            // True when any collected response, fix-task responses included, isn't Success.
            // Example: if both tiers pass outright, every response is Success, so this is false
            // and the run reports Success.
            var failureFound = EvaluateTestResults(_taskResponses);
            return new NetworkCheckDiagnosis(MetaData,
              _taskResponses, new TaskResponse(MetaData.TaskName, MetaData.TaskDescription, failureFound ? CommonResources.VisualExperienceDiagnosticNetworkError : CommonResources.Empty,
              DateTime.UtcNow, DateTime.UtcNow, MetaData.TaskGuid, MetaData.TaskVersion, failureFound ? StatusId.FailedGeneric : StatusId.Success, -1, SolutionType.NONE, "No Solution", 0));

        }

        /// <summary>
        /// Used for every tier and for the fix list, whatever the parameter name. Each test is
        /// started without being awaited, so the tests run concurrently. Task.WhenAll returns
        /// results in list order, and if any test faults, the await rethrows into DiagnoseAsync's
        /// catch.
        /// </summary>
        private async Task<ITaskResponse[]> RunTestsForTierAsync(List<ICDXTask<object, ITaskResponse, ITaskMetaData>> tier1testsList)
        {
            var tasks = new List<Task<ITaskResponse>>();
            foreach (var test in tier1testsList)
            {
                // Passes null as input, along with the shared token and the wrapped progress
                // reporter.
                tasks.Add(test.ExecuteAsync(_cancellationToken, _progress, null));
                _currentTask += 1;
            }

            return await Task.WhenAll(tasks);
        }

        /// <summary>
        /// Returns true when any response isn't Success, so FailedGeneric counts as a failure too.
        /// An empty sequence returns false.
        /// </summary>
        private bool EvaluateTestResults(IEnumerable<ITaskResponse> responses)
        {
            var hasFailure = false;
            foreach (var response in responses)
            {
                if (response.StatusId != StatusId.Success)
                {
                    hasFailure = true;
                }
            }

            return hasFailure;
        }
        /// <summary>
        /// Called only after a tier reported a failure. It asks the user once, builds fix tasks for
        /// the failed responses, and runs them.
        /// </summary>
        private async Task<IEnumerable<ITaskResponse>> HandleNoErrorFound(IEnumerable<ITaskResponse> responses)
        {
            var testsToRunonUserApproval = new List<ICDXTask<object, ITaskResponse, ITaskMetaData>>();

            // If the user declines, the list stays empty, and running it yields an empty array, so
            // the caller adds nothing.
            var continueWithOtherTests = await _userinputs.GetUserConfirmationforSystemChanges(UserSystemChangePrompt);

            if (continueWithOtherTests)
            {
                foreach (var responseResponse in responses)
                {
                    // Only an exact StatusId.Failed gets a fix; other non-Success statuses that
                    // EvaluateTestResults counts as failures get none.
                    if (responseResponse.StatusId == StatusId.Failed)
                    {
                        // A name that matches none of the three cases adds no task. Two failed
                        // responses with the same name add the same fix twice.
                        switch (responseResponse.TaskMetaData.TaskName)
                        {
                            case CommonResources.VPNFilterTestName:
                                testsToRunonUserApproval.Add(new DisableVPNFilterTask());
                                break;
                            case CommonResources.FlushDNSTestName:
                                testsToRunonUserApproval.Add(new FlushDNSCacheTask());
                                break;
                            case CommonResources.StaleIPTestName:
                                testsToRunonUserApproval.Add(new RenewIPAddressTask());
                                break;
                        }
                    }
                }
            }

            // The fix tasks run concurrently through the same helper and advance _currentTask; the
            // caller adds their responses to _taskResponses.
            return await RunTestsForTierAsync(testsToRunonUserApproval);

        }
    }
}
