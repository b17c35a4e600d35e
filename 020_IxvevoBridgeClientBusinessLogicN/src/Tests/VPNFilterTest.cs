/*
 * Makes a single checker call for active VPN filters and reports Warning when any are found,
 * listing them in the message. A passing run writes only the count log line, with no separate
 * success entry. Cancellation before start and exceptions from the checker both give Error
 * responses, and the result is returned in an already completed task.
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
    /// <summary>
    /// Checks for active VPN filters that may interfere with network communication.
    /// </summary>
    public class VPNFilterTest : ICDXTask<object, ITaskResponse, ITaskMetaData>
    {
        /// <summary>
        /// Parsed into the task id every time MetaData is read, so it must stay a valid GUID
        /// string.
        /// </summary>
        private const string _VPNFilterTestGuid = "e0c3b71b-304b-463b-84ed-cf52c5316753";
        private readonly IVPNFilterChecker _vpnFilterChecker;

        private const string NoVpnFilterIssuesDetectedMessage = "No VPN filter issues detected";
        private const string VpnFilterCheckLogFormat = "VPN Filter check: Found {0} active VPN filter(s)";
        private const string ActiveVpnFiltersDetectedFormat = "Active VPN filter(s) detected: {0}";
        private const string ErrorCheckingVpnFiltersLogPrefix = "Error while checking for VPN filters. Details: ";
        private const string ErrorCheckingVpnFiltersMessagePrefix = "Error while checking for VPN filters. Details: ";
        private const string WarningVpnFilterCheckCancelled = "VPN filter check was cancelled by user.";

        public VPNFilterTest() : this(new VPNFilterChecker()) {}

        /// <summary>
        /// Fed to new Version on each MetaData read; text that doesn't parse as a version makes the
        /// getter throw.
        /// </summary>
        private readonly string _VPNFilterTaskVersion = StringTable.LookupString168();

        public VPNFilterTest(IVPNFilterChecker vpnFilterChecker)
        {
            // Null fails at construction, not inside ExecuteAsync's catch.
            _vpnFilterChecker = vpnFilterChecker ?? throw new ArgumentNullException(nameof(vpnFilterChecker));
        }

        public ITaskMetaData MetaData
        {
            get
            {
                return new TaskMetaData(
                    taskName: StringTable.LookupString281(),
                    taskDescription: StringTable.LookupString282(),
                    taskId: new Guid(_VPNFilterTestGuid),
                    taskVersion: new Version(_VPNFilterTaskVersion));
            }
        }

        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object inputArgs)
        {
            DateTime startTime = DateTime.UtcNow;
            StatusId status = StatusId.Passed;
            int resultCode = 0;
            // Remains the result when no filters are active.
            string result = StringTable.LookupString284();

            // This path puts its own string entry into result before building the response, and
            // returns status Error with code -1 without calling the checker.
            if (cancellationToken.IsCancellationRequested)
            {
                status = StatusId.Error;
                resultCode = -1;
                result = StringTable.LookupString285();
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, startTime, status, resultCode, result));
            }

            try
            {
                progress?.Report(25);
                // The only checker query; its count is logged whatever the value.
                var activeFilters = _vpnFilterChecker.GetActiveVPNFilters();
                progress?.Report(75);

                CDXCmnData.GetInstance().LogOut.Normal(51, string.Format(StringTable.LookupString286(), activeFilters.Count));

                // Even one filter raises Warning with code 1001. Zero filters leave Passed with
                // the default text and no further log.
                if (activeFilters.Count > 0)
                {
                    status = StatusId.Warning;
                    resultCode = 1001; // VPN filter detected
                    // Each filter's string form is written into the message through string.Join
                    // with the shared separator entry, so that form is what the reader sees.
                    result = string.Format(StringTable.LookupString287(), string.Join(StringTable.LookupString189(), activeFilters));
                    CDXCmnData.GetInstance().LogOut.Warn(60, result);
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log and only ex.Message goes into the
                // response, both behind the same looked-up prefix.
                CDXCmnData.GetInstance().LogOut.Error(66, StringTable.LookupString288() + ex.ToString());
                status = StatusId.Error;
                // 1002 tells a failed check apart from the 1001 finding.
                resultCode = 1002; // Error during VPN check
                result = StringTable.LookupString288() + ex.Message;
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
