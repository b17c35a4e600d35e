/*
 * Runs one diagnostic that reads network adapter power settings through an injected checker and
 * turns them into a task response with a status, a numeric result code and a message. ExecuteAsync
 * returns early if cancellation was already requested. Otherwise it queries the checker three
 * times in order, reporting progress between calls, and picks the Warning wording from which power
 * flags the flagged adapters carry. Any exception from the checker becomes an Error response. All
 * work runs synchronously, and the response is wrapped in an already completed task.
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
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests
{
    /// <summary>
    /// The interface's type arguments make the input an untyped object, which ExecuteAsync does not
    /// read, and the output an ITaskResponse described by ITaskMetaData.
    /// </summary>
    public class PowerAdapterSettingsCheck : ICDXTask<object, ITaskResponse, ITaskMetaData>
    {
        /// <summary>
        /// Parsed into a Guid on every MetaData read, so it must stay a valid GUID string or the
        /// getter throws.
        /// </summary>
        private const string _taskGuid = "86ce32be-ae0d-4008-be60-7c19c5ebfdc2";
        /// <summary>
        /// Set once in the constructor and never null afterwards, and every check in ExecuteAsync
        /// goes through it. A caller can pass its own implementation through the second
        /// constructor.
        /// </summary>
        private readonly IPowerAdapterSettingsChecker _powerSettingsChecker;

        private const string DiagnosticCancelledMessage = "Diagnostic cancelled";
        private const string NoPowerManagementIssuesMessage = "No power management issues detected on network adapters";
        private const string PowerSettingsCheckedLogFormat = "Checked power settings for {0} network adapter(s)";
        private const string PowerSettingsConfiguredCorrectlyLog = "Network adapter power settings are configured correctly";
        private const string PowerManagementEnabledBothIssuesFormat = "{0} network adapter(s) have power management enabled. {1} adapter(s) allow computer to turn off device, {2} have power saving mode enabled. Affected adapters: {3}.";
        private const string TurnOffDeviceEnabledFormat = "{0} network adapter(s) configured to allow computer to turn off device to save power: {1}.";
        private const string PowerSavingEnabledFormat = "{0} network adapter(s) have power saving mode enabled: {1}.";
        private const string ErrorCheckingPowerSettingsLogPrefix = "Error while checking power adapter settings. Details: ";
        private const string ErrorCheckingPowerSettingsMessagePrefix = "Error while checking power adapter settings. Details: ";

        /// <summary>
        /// The platform attribute marks only this parameterless path, which builds the concrete
        /// checker; the injecting constructor carries no such mark.
        /// </summary>
        [System.Runtime.Versioning.SupportedOSPlatform("windows")]
        public PowerAdapterSettingsCheck() : this(new PowerAdapterSettingsChecker())
        {
        }

        /// <summary>
        /// Initialized before the constructor body runs. MetaData passes it to new Version, so the
        /// looked-up text must parse as a version or every MetaData read throws.
        /// </summary>
        private readonly string _taskVersion = StringTable.LookupString168();
        public PowerAdapterSettingsCheck(IPowerAdapterSettingsChecker powerSettingsChecker) 
        {
            // A null checker fails here at construction rather than later inside ExecuteAsync,
            // where the exception would be caught and reported as a diagnostic error.
            _powerSettingsChecker = powerSettingsChecker ?? throw new ArgumentNullException(nameof(powerSettingsChecker));
        }

        /// <summary>
        /// Builds a fresh TaskMetaData on each read, so every response below gets its own instance;
        /// the name and description come from string table entries.
        /// </summary>
        public ITaskMetaData MetaData
        {
            get
            {
                return new TaskMetaData(
                    taskName: StringTable.LookupString248(),
                    taskDescription: StringTable.LookupString249(),
                    taskId: new Guid(_taskGuid),
                    taskVersion: new Version(_taskVersion));
            }
        }

        /// <summary>
        /// The caller's thread does all the checker work before this returns an already completed
        /// task. Cancellation is looked at only here at entry, not between the checker calls.
        /// </summary>
        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object inputArgs)
        {
            // Taken in UTC before any work, so the response's start time covers the whole run,
            // including the cancelled and failed paths.
            DateTime startTime = DateTime.UtcNow;
            StatusId status = StatusId.Passed;
            int resultCode = 0;
            // Default message for the passing case; it stays unless the warning branch overwrites
            // it or an exception replaces it.
            string result = StringTable.LookupString251();

            // A token that is already cancelled yields an Error response with code -1 and no
            // checker call.
            if (cancellationToken.IsCancellationRequested)
            {
                status = StatusId.Error;
                resultCode = -1;
                // Progress is driven to 100 on every exit path, so a listener sees completion even
                // when nothing ran.
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, startTime, status, resultCode, StringTable.LookupString235()));
            }

            try
            {
                progress?.Report(20);
                // First query; only its count is used, for the log line below.
                var adapterPowerSettings = _powerSettingsChecker.GetNetworkAdapterPowerSettings();
                CDXCmnData.GetInstance().LogOut.Normal(83, string.Format(StringTable.LookupString252(), adapterPowerSettings.Count));

                progress?.Report(50);
                // The adapters in this list decide both whether a warning is raised and how its
                // message is worded.
                var problematicAdapters = _powerSettingsChecker.GetAdaptersWithPowerIssues();
                progress?.Report(80);

                // Checked separately from the list, so a warning can come from either source.
                bool hasPowerWarnings = _powerSettingsChecker.HasProblematicPowerSettings();
                progress?.Report(95);

                // Either signal is enough for Warning with code 1024. If the flag is true while
                // the list is empty, the final else below runs with a count of 0 and an empty name
                // list.
                if (hasPowerWarnings || problematicAdapters.Count > 0)
                {
                    status = StatusId.Warning;
                    resultCode = 1024; // Power adapter settings issue detected
                    
                    // An adapter with both flags lands in both lists and one with neither lands in
                    // none, so the two counts need not add up to the total. Example: A allows
                    // turn-off, B has both, C only has power saving, giving 2 and 2 out of 3.
                    var turnOffDeviceAdapters = problematicAdapters.Where(c => c.AllowComputerToTurnOffDevice).ToList();
                    var powerSavingAdapters = problematicAdapters.Where(c => c.PowerSavingModeEnabled).ToList();
                    
                    if (turnOffDeviceAdapters.Count > 0 && powerSavingAdapters.Count > 0)
                    {
                        // The combined wording reports the total and both sub-counts, and names
                        // every flagged adapter joined with the shared separator entry.
                        result = string.Format(StringTable.LookupString253(), problematicAdapters.Count, turnOffDeviceAdapters.Count, powerSavingAdapters.Count, string.Join(StringTable.LookupString189(), problematicAdapters.Select(y => y.AdapterName)));
                    }
                    else if (turnOffDeviceAdapters.Count > 0)
                    {
                        // Reached when no flagged adapter has power saving on, so only the
                        // turn-off adapters are named.
                        result = string.Format(StringTable.LookupString254(), turnOffDeviceAdapters.Count, string.Join(StringTable.LookupString189(), turnOffDeviceAdapters.Select(y => y.AdapterName)));
                    }
                    else
                    {
                        // Covers the remaining case, where no flagged adapter allows turn-off.
                        result = string.Format(StringTable.LookupString255(), powerSavingAdapters.Count, string.Join(StringTable.LookupString189(), powerSavingAdapters.Select(y => y.AdapterName)));
                    }
                    
                    // The chosen message is both logged as a warning and returned.
                    CDXCmnData.GetInstance().LogOut.Warn(85, result);
                }
                else
                {
                    // Logged only on the passing path; the result keeps its default text.
                    CDXCmnData.GetInstance().LogOut.Normal(84, StringTable.LookupString256());
                }
            }
            catch (Exception ex)
            {
                // The log gets ex.ToString(), including the stack trace, while the returned
                // message gets only ex.Message behind the same prefix.
                CDXCmnData.GetInstance().LogOut.Error(106, StringTable.LookupString257() + ex.ToString());
                status = StatusId.Error;
                // Kept distinct from 1024 so a caller can tell a failed check from a detected
                // issue.
                resultCode = 1025; // Error during power adapter check
                result = StringTable.LookupString257() + ex.Message;
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                    MetaData,
                    startTime,
                    status,
                    resultCode,
                    result));
            }
            // Reached by both the passing and the warning paths.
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
