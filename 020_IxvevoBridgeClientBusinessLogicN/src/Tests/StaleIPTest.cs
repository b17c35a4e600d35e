/*
 * Runs one IP address diagnostic through an injected checker. It collects adapters holding APIPA
 * addresses, then asks whether a stale address exists and whether any valid configuration exists.
 * Only those two booleans decide Warning versus Passed in the response. The APIPA list shapes the
 * warning's code and message, but on its own it only writes a log warning. Checker exceptions
 * yield an Error response, cancellation is checked once before any work, and the result comes back
 * in an already completed task.
 */
using App.Strings;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities;
using System;
using System.Threading;
using System.Threading.Tasks;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests
{
    public class StaleIPTest : ICDXTask<object, ITaskResponse, ITaskMetaData>
    {
        /// <summary>
        /// Parsed into the task id on every MetaData read.
        /// </summary>
        private const string _taskGuid = "ad49c3fe-eb3e-4ddc-9d89-70877fc909f4";
        private readonly IIPAddressChecker _ipAddressChecker;

        private const string DiagnosticCancelledMessage = "Diagnostic cancelled";
        private const string NoStaleIpAddressesDetectedMessage = "No stale IP addresses detected";
        private const string ApipaAddressesFoundLogFormat = "Found {0} adapter(s) with APIPA addresses: {1}";
        private const string AllAdaptersValidConfigLog = "All network adapters have valid IP configurations";
        private const string ApipaAddressDetectedFormat = "APIPA address detected on {0} adapter(s). DHCP may not be functioning properly.";
        private const string InvalidIpConfigurationMessage = "No valid IP configuration found. Network adapter may need IP address renewal.";
        private const string StaleIpDetectedMessage = "Stale or invalid IP address detected. IP address may need to be renewed.";
        private const string ErrorCheckingIpAddressStatusLogPrefix = "Error while checking IP address status. Details: ";
        private const string ErrorCheckingIpAddressStatusMessagePrefix = "Error while checking IP address status. Details: ";

        public StaleIPTest() : this(new IPAddressChecker()) 
        {
        }

        /// <summary>
        /// new Version in MetaData throws unless this text parses as a version.
        /// </summary>
        private readonly string _taskVersion = StringTable.LookupString168();
        public StaleIPTest(IIPAddressChecker ipAddressChecker)
        {
            // Null is rejected at construction, outside ExecuteAsync's catch.
            _ipAddressChecker = ipAddressChecker ?? throw new ArgumentNullException(nameof(ipAddressChecker));
        }

        public ITaskMetaData MetaData
        {
            get
            {
                return new TaskMetaData(
                  taskName: StringTable.LookupString270(),
                  taskDescription: StringTable.LookupString271(),
                  taskId: new Guid(_taskGuid),
                  taskVersion: new Version(_taskVersion));
            }
        }

        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object inputArgs)
        {
            DateTime startTime = DateTime.UtcNow;
            StatusId status = StatusId.Passed;
            int resultCode = 0;
            // Kept only when neither the stale condition nor the invalid condition holds.
            string result = StringTable.LookupString273();

            // A cancelled token returns Error with code -1 without touching the checker.
            if (cancellationToken.IsCancellationRequested)
            {
                status = StatusId.Error;
                resultCode = -1;
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, startTime, status, resultCode, StringTable.LookupString235()));
            }

            try
            {
                progress?.Report(20);
                var apipaAdapters = _ipAddressChecker.GetAdaptersWithAPIPA();
                // This log warning is written whenever APIPA adapters exist, even if the final
                // status ends up Passed.
                if (apipaAdapters.Count > 0)
                {
                    CDXCmnData.GetInstance().LogOut.Warn(70, string.Format(StringTable.LookupString274(), apipaAdapters.Count, string.Join(StringTable.LookupString189(), apipaAdapters)));
                }

                progress?.Report(50);
                // Stale IP and valid configuration are queried separately, and both feed the
                // condition below.
                bool hasStaleIp = _ipAddressChecker.HasStaleIPAddress();
                progress?.Report(80);

                bool hasValidIp = _ipAddressChecker.HasValidIPConfiguration();
                progress?.Report(95);

                // Example: one APIPA adapter with hasStaleIp false and hasValidIp true logs the
                // APIPA warning above, yet returns Passed with the default text.
                if (hasStaleIp || !hasValidIp)
                {
                    status = StatusId.Warning;
                    // APIPA takes precedence over the other causes: with APIPA adapters present
                    // the code is 1014, even if no valid configuration was found.
                    if (apipaAdapters.Count > 0)
                    {
                        resultCode = 1014; // APIPA detected
                        // Only the count goes into this message; the adapter names appear in the
                        // earlier log line.
                        result = string.Format(StringTable.LookupString275(), apipaAdapters.Count);
                    } 
                    else if (!hasValidIp)
                    {
                        resultCode = 1015; // Invalid IP configuration
                        result = StringTable.LookupString276();
                    }
                    else
                    {
                        // Reached when a valid configuration exists but a stale address was
                        // reported.
                        resultCode = 1013; // Stale IP detected
                        result = StringTable.LookupString277();
                    }
                    CDXCmnData.GetInstance().LogOut.Warn(71, result);
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Normal(64, StringTable.LookupString278());
                }
            }
            catch (Exception ex)
            {
                // The log gets the full exception text, and the response gets only its message.
                CDXCmnData.GetInstance().LogOut.Error(86, StringTable.LookupString279() + ex.ToString());
                status = StatusId.Error;
                // 1016 marks a failed check, apart from the 1013 to 1015 findings.
                resultCode = 1016; // Error during IP address check
                result = StringTable.LookupString279() + ex.Message;
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                    MetaData,
                    startTime,
                    status,
                    resultCode,
                    result));
            }
            // Shared exit for the Passed and Warning outcomes.
            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                MetaData,
                startTime,
                status,
                resultCode,
                result));
        }
    }
}
