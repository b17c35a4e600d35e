/*
 * Reads a CEE history text and a trace log from disk, then turns every CEE element newer than the
 * last uploaded summary into per-test UefiHistoryRecord entries. Each entry is paired with the
 * trace run whose time window encloses it. UploadPendingTelemetryRecordsAsync writes each record
 * as an information event and then a summary event, and empties both source files when records
 * existed and the last write succeeded. The summary events written here are read back by
 * GetLatestUploadTimeStamp to decide where the next pending set starts. Both constructors must run
 * first, since they set the paths and parse the two histories that every query uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using EventStoreInterface;
using Newtonsoft.Json;

namespace ToolFrameworkPackage.Uefi
{
    public class UefiHistory
    {
        /// <summary>
        /// Used both to write telemetry events and to read back earlier summary events.
        /// </summary>
        private readonly EventLoggerApi eventLoggerApi;

        public SystemDiagsCeeHistory SystemDiagsCeeHistory { get; set; }
        public SystemDiagsLogHistory SystemDiagsLogHistory { get; set; }
        /// <summary>
        /// Passed into every UefiHistoryRecord so each can look up its code and display name.
        /// </summary>
        private UefiTestDefinitions uefiTestDefinitions { get; set; }

        /// <summary>
        /// Keeps at most 10 records in the caller's order and reports the rest through
        /// outOfRangeRecords. Example with 13 records: rangeSize is 3, so indexes 1 to 3 go out,
        /// indexes 4 to 12 (nine records) are kept, and the record with the earliest StartTime is
        /// appended (the later element wins ties), giving 10. With 10 or fewer, everything is kept
        /// and the out list is empty.
        /// </summary>
        private List<UefiHistoryRecord> RemoveOlderRecords(IEnumerable<UefiHistoryRecord> source, out List<UefiHistoryRecord> outOfRangeRecords)
        {
            outOfRangeRecords = new List<UefiHistoryRecord>();
            var orderedRecords = source.ToList();
            const int maximumRecordsToKeep = 10;

            if (orderedRecords.Count <= maximumRecordsToKeep)
            {
                return orderedRecords;
            }

            var rangeSize = orderedRecords.Count - maximumRecordsToKeep;
            outOfRangeRecords = orderedRecords.GetRange(1, rangeSize);
            var recordsToKeep = orderedRecords.GetRange(rangeSize + 1, maximumRecordsToKeep - 1);
            recordsToKeep.Add(orderedRecords.Aggregate((first, second) => first.StartTime < second.StartTime ? first : second));

            return recordsToKeep;
        }

        /// <summary>
        /// Only records before TELEMETRY_RECORDS_KEEP_AFTER are trimmed, and every later record is
        /// kept. The inner call passes a Where sequence, which binds to the IEnumerable overload
        /// rather than recursing here. The result is re-sorted by StartTime.
        /// </summary>
        private List<UefiHistoryRecord> RemoveOlderRecords(List<UefiHistoryRecord> source, out List<UefiHistoryRecord> outOfRangeRecords)
        {
            var recordsToKeep = RemoveOlderRecords(source.Where(record => record.StartTime < DiagnosticsManager.TELEMETRY_RECORDS_KEEP_AFTER), out outOfRangeRecords);

            recordsToKeep.AddRange(source.Where(record => record.StartTime >= DiagnosticsManager.TELEMETRY_RECORDS_KEEP_AFTER));

            return recordsToKeep.OrderBy(record => record.StartTime).ToList();
        }

        /// <summary>
        /// Empties the two reports rather than deleting them. If either path is rooted, both are
        /// handled with System.IO directly; otherwise both go through SystemMountPoint. Any
        /// exception is swallowed, so a failure leaves the files as they were with no signal to the
        /// caller.
        /// </summary>
        private void DeleteReports()
        {
            try
            {
                if (Path.IsPathRooted(CEEmentPath) || Path.IsPathRooted(TracePath))
                {
                    if (File.Exists(CEEmentPath))
                    {
                        File.WriteAllText(CEEmentPath, String.Empty);
                    }

                    if (File.Exists(TracePath))
                    {
                        File.WriteAllText(TracePath, String.Empty);
                    }
                    
                    return;
                }

                using var mount = new SystemMountPoint();
                if (mount.FileExists(CEEmentPath))
                {
                    mount.WriteAllText(CEEmentPath, String.Empty);
                }

                if (mount.FileExists(TracePath))
                {
                    mount.WriteAllText(TracePath, String.Empty);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The flag holds only the result of the most recent write, either the last record or the
        /// summary. The files are emptied only when that write returned true and at least one
        /// record was pending. The records and summary are returned whether or not the writes
        /// succeeded.
        /// </summary>
        public async Task<(List<UefiHistoryRecord> uploadedRecords, UefiTelemetryUploadSummaryRecord summary)> UploadPendingTelemetryRecordsAsync()
        {
            var records = GetPendingTelemetryRecords(out var summary);
            var telemetryUploaded = true;
            foreach (var record in records)
            {
                // Each record's telemetry lines are joined into a single string payload, so one
                // event is written per record.
                telemetryUploaded = await eventLoggerApi.WriteInformationRecordAsync(EventLogs.UEFI_APPLICATION_OUTPUTS, (EventLoggerInstanceId)134, new[] { string.Join(Environment.NewLine, record.AsTelemetryRecord()) });
            }

            if (summary.HasUpload())
            {
                // This log and instance id are exactly what GetLatestUploadTimeStamp queries, so
                // this event sets the start point of the next pending set.
                telemetryUploaded = await eventLoggerApi.WriteInformationRecordAsync(EventLogs.AppOperational, (EventLoggerInstanceId)500, summary.AsTelemetrySummaryEvent());
            }

            if (telemetryUploaded && records.Count != 0)
            {
                DeleteReports();
            }

            return (records, summary);
        }

        /// <summary>
        /// The summary is built with the current paths so later lookups can filter on them. The
        /// strict greater-than skips the element whose start equals the last upload, so it isn't
        /// resent. The summary is filled before any upload happens, from the pending set.
        /// </summary>
        public List<UefiHistoryRecord> GetPendingTelemetryRecords(out UefiTelemetryUploadSummaryRecord summary)
        {
            summary = new UefiTelemetryUploadSummaryRecord(CEEmentPath, TracePath);
            var lookupStartTime = GetLatestUploadTimeStamp();
            var items = new List<UefiHistoryRecord>();

            foreach (var element in SystemDiagsCeeHistory.CeeHistory.Where(element => element.StartTime > lookupStartTime))
            {
                // Picks the first run whose start and end enclose the element's. Example: an
                // element from 10:05 to 10:20 matches a run from 10:00 to 10:30 but not one from
                // 10:10 to 10:40. With no match, an empty run log is used.
                var runLog = SystemDiagsLogHistory.Runs.Where(run => run.StartTime <= element.StartTime && run.EndTime >= element.EndTime).FirstOrDefault() ?? new SystemDiagsRunLog();
                var history = new SystemDiagsHistory(element, runLog);

                // Only runs marked IsValid become records, so an element can add none.
                var records = history.SelectionLog.SystemDiagsTestRuns.Where(run => run.IsValid).Select(run => new UefiHistoryRecord(run, history, uefiTestDefinitions));
                items.AddRange(records);
            }

            var uefiHistoricalRecords = items.OrderBy(record => record.StartTime).ToList();
            summary.AddUploaded(uefiHistoricalRecords);

            return uefiHistoricalRecords;
        }

        /// <summary>
        /// Considers only summary events recorded with the same CEE and trace paths, and takes the
        /// one with the latest StartTime (the later element wins ties). If no current CEE element
        /// has that StartTime and SequenceId, for example after the file was emptied or replaced,
        /// it returns MinValue so every element counts as pending.
        /// </summary>
        private DateTime GetLatestUploadTimeStamp()
        {
            var latestTimeStamp = DateTime.MinValue;

            var latestUploadSummaryEvents = eventLoggerApi.GetEventRecords<UefiTelemetryUploadSummaryRecord>(EventLogs.AppOperational, (EventLoggerInstanceId)500)
                .Where(record => record.CEEmentPath == CEEmentPath && record.TracePath == TracePath);

            if (!latestUploadSummaryEvents.Any())
            {
                return DateTime.MinValue;
            }

            var latestUploadSummary = latestUploadSummaryEvents.Aggregate((first, second) => first.StartTime > second.StartTime ? first : second);
            if (!SystemDiagsCeeHistory.CeeHistory.Any(element => element.StartTime == latestUploadSummary.StartTime && element.SequenceId == latestUploadSummary.SequenceId))
            {
                return DateTime.MinValue;
            }

            latestTimeStamp = latestUploadSummary.StartTime;

            return latestTimeStamp;
        }

        /// <summary>
        /// Both constructors overwrite these; DeleteReports and the summary lookup compare against
        /// them.
        /// </summary>
        public string CEEmentPath { get; set; } = string.Empty;
        public string TracePath { get; set; } = string.Empty;
        /// <summary>
        /// The flag only chooses which CEE path to use. Both files are read through
        /// SystemMountPoint. A missing file yields the empty value for the CEE text and an empty
        /// array for the trace. If a read throws, the defaults remain: the empty value, and a
        /// one-element trace array. Since the CEE text is read first, a trace failure can leave
        /// real CEE text paired with the one-element default.
        /// </summary>
        public UefiHistory(EventLoggerApi eventLoggerApi, UefiTestDefinitions testDefinitions, bool useWindowsCeementFile = false)
        {
            this.eventLoggerApi = eventLoggerApi;
            uefiTestDefinitions = testDefinitions;

            if (useWindowsCeementFile)
            {
                CEEmentPath = EventLogs.WindowUefiApplicationCEEment();
            }
            else
            {
                CEEmentPath = EventLogs.UefiApplicationCEEment();
            }
            TracePath = EventLogs.UefiAppRegisteredTrace();

            using (var mount = new SystemMountPoint())
            {
                var ceeFile = EventLogs.EmptyStringValue();
                var traceFile = new string[] { EventLogs.EmptyStringValue() };
                try
                {
                    ceeFile = mount.FileExists(CEEmentPath) ? mount.ReadAllText(CEEmentPath) : EventLogs.EmptyStringValue();
                    traceFile = mount.FileExists(TracePath) ? mount.ReadAllLines(TracePath) : new string[0];
                }
                catch
                {
                }
                SystemDiagsCeeHistory = new SystemDiagsCeeHistory(ceeFile);
                SystemDiagsLogHistory = new SystemDiagsLogHistory(traceFile);
            }
        }

        /// <summary>
        /// Takes explicit paths and throws FileNotFoundException, with the path as its message, if
        /// either file is missing. Reads go straight through System.IO with no catch, so read
        /// errors propagate to the caller.
        /// </summary>
        public UefiHistory(EventLoggerApi eventLoggerApi, UefiTestDefinitions testDefinitions, string ceementPath, string tracePath)
        {
            this.eventLoggerApi = eventLoggerApi;
            uefiTestDefinitions = testDefinitions;
            if (!File.Exists(ceementPath))
            {
                throw new FileNotFoundException(ceementPath);
            }
            if (!File.Exists(tracePath))
            {
                throw new FileNotFoundException(tracePath);
            }
            CEEmentPath = ceementPath;
            TracePath = tracePath;

            var ceeFile = File.ReadAllText(ceementPath);
            var traceFile = File.ReadAllLines(tracePath);

            SystemDiagsCeeHistory = new SystemDiagsCeeHistory(ceeFile);
            SystemDiagsLogHistory = new SystemDiagsLogHistory(traceFile);
        }
    }


    /// <summary>
    /// One test run's outcome, written out as indented JSON or as telemetry lines.
    /// </summary>
    public class UefiHistoryRecord
    {
        public IUefiTestDefinition? UefiTestDefinition { get; set; }
        public SubtestResultEnumerator UefiResult { get; set; }
        public DateTime SequenceStartTime { get; set; } // Datetime.MinValue typically

        /// <summary>
        /// Both names fall back to UefiName when the lookup found no definition.
        /// </summary>
        public string ToolNameInvariant { get => UefiTestDefinition != null ? UefiTestDefinition.Signature : UefiName; }
        public string ToolName { get => UefiTestDefinition != null ? UefiTestDefinition.Name : UefiName; }

        /// <summary>
        /// Starts from the template GUID with the order token replaced by the Uint32Format value.
        /// It then tries to strip the prefix from UefiCode, parse the rest as an int, format it and
        /// substitute that instead. Any failure, such as non-numeric text, overflow or an
        /// unparsable result, keeps the default.
        /// </summary>
        public Guid Id
        {
            get
            {
                var id = Guid.Parse(EventLogs.DefaultIxtaRixUefiEventGuid().Replace(EventLogs.EventOrder(), EventLogs.Uint32Format()));
                try
                {
                    var code = Convert.ToInt32(UefiCode.Replace(EventLogs.ErrorCodePrefix(), EventLogs.EmptyStringValue()));
                    var formattedCode = code.ToString(EventLogs.EventCodeFormat());
                    id = Guid.Parse(EventLogs.DefaultIxtaRixUefiEventGuid().Replace(EventLogs.EventOrder(), formattedCode));
                }
                catch
                {
                }
                return id;
            }
        }

        /// <summary>
        /// Any value other than the three listed maps to Cancelled.
        /// </summary>
        private State ToState(SubtestResultEnumerator result)
        {
            switch (result)
            {
                case SubtestResultEnumerator.Passed:
                    return State.Passed;
                case SubtestResultEnumerator.Cancelled:
                    return State.Cancelled;
                case SubtestResultEnumerator.Failed:
                    return State.Failed;
                default:
                    return State.Cancelled;
            }
        }

        public string[] AsHistoryRecord()
        {
            // Newtonsoft includes public fields and get-only properties, so UefiCode, ToolName and
            // Id are written too, and the Id getter runs during serialization.
            var record = JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
            return new string[] { record };
        }

        public DateTime ApplicationStartTime { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }

        /// <summary>
        /// A field rather than a property, which lets the constructor pass it as an out argument to
        /// LookupCodeByName; C# can't pass a property that way.
        /// </summary>
        public string UefiCode = EventLogs.EmptyErrorCode();

        public string UefiName { get; set; } = EventLogs.EmptyStringValue();
        /// <summary>
        /// Stays -1 only when the parameterless constructor is used.
        /// </summary>
        public int SequenceId { get; set; } = -1;

        public State Result { get; set; } // Legacy
        public string ToolVersion { get; set; } = EventLogs.EmptyStringValue();
        public string PassId { get; set; } = EventLogs.EmptyStringValue();
        public string FailureId { get; set; } = EventLogs.EmptyStringValue();
        public string ErrorCode { get; set; } = EventLogs.EmptyStringValue();

        public string LogData { get; set; } = EventLogs.EmptyStringValue();

        public string ExecutableVersion { get; set; } = string.Empty;
        /// <summary>
        /// Enum.Parse throws if the run's result text isn't a name or number of the enum, and that
        /// exception propagates out of GetPendingTelemetryRecords.
        /// </summary>
        public UefiHistoryRecord(SystemDiagsLogTestRun testRun, SystemDiagsHistory selectionHistory, UefiTestDefinitions testDefinitions)
        {
            UefiName = testRun.Name; // Not an invariant name, but should display what User know
            UefiTestDefinition = testDefinitions.LookupCodeByName(testRun.Name, out UefiCode); // Look up the code, in case it isn't found, will generate a default test name.
            ApplicationStartTime = selectionHistory.ApplicationStartTime; // Should be of 'approximately' but in past data, looks to be in the past
            ExecutableVersion = Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? string.Empty;
            SequenceId = selectionHistory.SessionElement.SequenceId;
            SequenceStartTime = selectionHistory.StartTime; // Unknown duplicate of apptime?
            UefiResult = Enum.Parse<SubtestResultEnumerator>(testRun.Result);
            PassId = selectionHistory.PassId;
            FailureId = selectionHistory.FailureId;
            ErrorCode = selectionHistory.ErrorCode;
            PassId = selectionHistory.PassId;
            LogData = StringifySelectionHistory(selectionHistory);
            StartTime = testRun.StartTime;
            StopTime = testRun.EndTime;
            ToolVersion = selectionHistory.ApplicationVersion; // General health version pulled from agent, not tool.
            // Must follow the parse of UefiResult, since it derives from it.
            Result = ToState(UefiResult);
        }

        public UefiHistoryRecord()
        {

        }
        /// <summary>
        /// Removes four known path prefixes from the text. If one path contains another, the
        /// earlier replacement wins.
        /// </summary>
        private string StringifyObfuscatedPath(string v)
        {
            return v.ToString()
                .Replace(EventLogs.UserDataPath(), EventLogs.EmptyStringValue())
                .Replace(EventLogs.ServiceDataPath(), EventLogs.EmptyStringValue())
                .Replace(EventLogs.WindowsDataPath(), EventLogs.EmptyStringValue())
                .Replace(EventLogs.ApplicationDataPath(), EventLogs.EmptyStringValue());
        }

        /// <summary>
        /// Builds LogData from up to two sections, each added only when its source text isn't null.
        /// With neither section present, the empty value is returned.
        /// </summary>
        private string StringifySelectionHistory(SystemDiagsHistory v)
        {
            var result = EventLogs.EmptyStringValue();

            var session = v?.SessionElement?.Element?.ToString();
            if (session != null)
            {
                var sessionInfo = StringifyObfuscatedPath(session);
                result += EventLogs.SessionElement() + sessionInfo + EventLogs.NewLine();
            }

            if (v?.SelectionLog.SequenceAsString != null)
            {
                result += EventLogs.SelectionLogSequence();
                result += string.Join(Environment.NewLine, v?.SelectionLog.SequenceAsString ?? new List<string>());
                result += EventLogs.NewLine();
            }
            return result;
        }

        /// <summary>
        /// Always produces 14 prefixed lines. Times appear once in local form and once converted to
        /// UTC in the same format; DateTime treats an unspecified kind as local when converting.
        /// The result line shows the legacy state and then the raw value, so an unmapped value
        /// prints as Cancelled with that value in parentheses.
        /// </summary>
        public string[] AsTelemetryRecord()
        {
            var lines = new List<string>
            {
                EventLogs.InstallationPath() + Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), EventLogs.DefaultIxtaRix()),
                EventLogs.ApplicationInfo(),
                EventLogs.ExecutableVersion() + ExecutableVersion,
                EventLogs.ToolName() + ToolName,
                EventLogs.Id() + Id,
                EventLogs.ToolVersion() + ToolVersion,
                EventLogs.StartTimeMsg() + StartTime.ToString(EventLogs.UefiTelemetryLogDateTimeFormat()),
                EventLogs.StopTimeMsg() + StopTime.ToString(EventLogs.UefiTelemetryLogDateTimeFormat()),
                EventLogs.StartTimeZ() + StartTime.ToUniversalTime().ToString(EventLogs.UefiTelemetryLogDateTimeFormat()),
                EventLogs.StopTimeZ() + StopTime.ToUniversalTime().ToString(EventLogs.UefiTelemetryLogDateTimeFormat()),
                EventLogs.Result() + Result +" (" + UefiResult + ")",
                EventLogs.PassId() + PassId,
                EventLogs.FailureId() + FailureId,
                EventLogs.ErrorCode() + ErrorCode
                };
            return lines.ToArray();
        }
    }

    /// <summary>
    /// A name and description pair, both defaulting to empty strings.
    /// </summary>
    public class UefiLocalized
    {
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }

}
