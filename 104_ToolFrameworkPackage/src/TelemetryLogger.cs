/*
 * Writes telemetry to the local Windows event log, and only when the user was an administrator at
 * construction. The constructor fills static fields on EventLogEntryBase (command line,
 * application name, version, family, vendor) that every later event reads, so it must run before
 * anything is logged. Batch methods log only the records that share the latest StartTime, and the
 * error path also requires each record's tool to be an ICdxTool. Hand-built events are
 * dictionaries flattened into one delimited string per event. BIOS POST events are first checked
 * against recent events read back from the Application log, so an error code is not written twice.
 */
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using Microsoft.Extensions.DependencyInjection;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Reflection;

namespace ToolFrameworkPackage
{
    public class TelemetryLogger : ILogWriter
    {
        /// <summary>
        /// Display-name and test-ID pairs stamped into hand-built events so each kind of signal can
        /// be told apart in the log; the IDs are fixed and must stay unchanged for events to keep
        /// matching.
        /// </summary>
        private const string _biosPostTestName = "BIOS Power-On Self Test (POST)";
        private const string _biosPostTestId = "5507C150-C122-4CD1-A249-237CB47B67A6";
        private const string _warrantyStatusLogName = "Warranty Status Loaded";
        private const string _warrantyStatusLogId = "E5A39C76-EFC9-4AA4-9EF2-7324E153F536";
        private const string _relatedProductsTabClickedLogName = "Related Products Tab Clicked";
        private const string _relatedProductsTabClickedLogId = "66043CCE-D047-4E51-A943-BBDD87B9DFEB";
        private const string _relatedProductsAndAccessoriesTabClickedLogName = "Related Products and Accessories Home Tab Clicked";
        private const string _relatedProductsAndAccessoriesTabClickedLogId = "D3BDE7D2-41CE-415E-A8FE-A3F25DBDE6CA";
        private const string _relatedProductsNavMenuClickedLogName = "Related Products Nav Menu Clicked";
        private const string _relatedProductNavMenuClickedLogId = "231C78E4-E9CC-428A-9E3C-D511DB48EC76";
        /// <summary>
        /// Source and log name are used for every write, while GetBiosPostErrorEvents reads from
        /// ToolStrings.ToolLognameApplication regardless of these values.
        /// </summary>
        private readonly string _telemetrySource;
        private readonly string _telemetryLogname;
        /// <summary>
        /// Read once at construction, so a change in elevation later in the process does not affect
        /// which calls return early.
        /// </summary>
        private readonly bool _userIsAdministrator;
        private readonly ISystemInfo _systemInfo;
        private readonly IServiceProvider _serviceProvider;

        /// <summary>
        /// With no overrides, events go to the "Application" log under the "IxtaRix" source.
        /// </summary>
        public TelemetryLogger(ICommandLine commandLine, ISystemInfo systemInfo, IPlatform platform, IServiceProvider provider, string source = "IxtaRix", string logName = "Application")
        {
            _telemetrySource = source;
            _telemetryLogname = logName;
            _userIsAdministrator = platform.UserIsAdministrator;
            _systemInfo = systemInfo;
            _serviceProvider = provider;

            // These assignments are static, so every EventLogEntryBase and every later
            // TelemetryLogger shares them; constructing a second logger overwrites the values for
            // all of them.
            EventLogEntryBase.Command = string.Join(ToolStrings.TelemetryEventLogCommandKeyDelimiter, commandLine.Args);
            // GetEntryAssembly can return null, in which case Application and Version fall back to
            // empty strings instead of throwing.
            EventLogEntryBase.AssemblyName = Assembly.GetEntryAssembly()?.GetName();
            EventLogEntryBase.Application = EventLogEntryBase.AssemblyName?.Name ?? string.Empty;
            EventLogEntryBase.Version = EventLogEntryBase.AssemblyName?.Version?.ToString() ?? string.Empty;
            EventLogEntryBase.Family = systemInfo.Family;
            EventLogEntryBase.Vendor = systemInfo.Vendor;
        }

        /// <summary>
        /// Does nothing for an empty batch or a non-administrator; records is enumerated several
        /// times (Any, Max, Where), so a lazily built sequence is evaluated again each time.
        /// </summary>
        public async Task WriteLog(IEnumerable<EventLogEntryBase> records)
        {
            if (records.Any() is false)
            {
                return;
            }

            if (_userIsAdministrator is false)
            {
                return;
            }

            // Only the latest run is logged: for StartTimes 10:00, 10:00 and 09:59 the two 10:00
            // records are written and the 09:59 one is dropped.
            DateTime mostRecentStartTime = records.Max(r => r.StartTime);
            var recordsToLog = records.Where(r => r.StartTime == mostRecentStartTime);

            foreach (EventLogEntryBase record in recordsToLog)
            {
               // LogRecordAsync finishes synchronously, so awaiting each in turn writes the
               // records one after another in sequence order.
               await LogRecordAsync(record);
            }
        }

        /// <summary>
        /// Same latest-StartTime selection as WriteLog, but each record is written only if
        /// ShouldRunTelemetryLogger accepts it.
        /// </summary>
        public async Task WriteErrorLog(IEnumerable<EventLogEntryBase> records)
        {
            if (records.Any() is false)
            {
                return;
            }

            if (_userIsAdministrator is false)
            {
                return;
            }

            DateTime mostRecentStartTime = records.Max(r => r.StartTime);
            var recordsToLog = records.Where(r => r.StartTime == mostRecentStartTime);

            foreach (EventLogEntryBase record in recordsToLog)
            {
                await LogErrorRecordAsync(record);
            }
        }

        /// <summary>
        /// Writes one ToolStarted event carrying the shared command, application, version, family
        /// and vendor values; no timestamp is added here.
        /// </summary>
        public void RaiseEvent()
        {
            if (!_userIsAdministrator)
            {
                return;
            }

            var eventBody = new Dictionary<string, string>
            {
                { ToolStrings.TelemetryEventLogCommandKey, string.Join(ToolStrings.TelemetryEventLogCommandKeyDelimiter, EventLogEntryBase.Command) },
                { ToolStrings.TelemetryEventLogApplicationKey, EventLogEntryBase.Application },
                { ToolStrings.TelemetryEventLogVersionKey, EventLogEntryBase.Version },
                { ToolStrings.TelemetryEventLogSystemFamilyKey, EventLogEntryBase.Family },
                { ToolStrings.TelemetryEventLogVendorKey, EventLogEntryBase.Vendor }
            };

            LogRecord(eventBody, EventLogEntryType.Information, ToolLoggerEventId.ToolStarted);
        }

        /// <summary>
        /// Writes one PassOrFail event per PCA error code that is not already present in recent
        /// BIOS POST events in the Application log.
        /// </summary>
        public void RaiseEvent(ISystemInformation systemInformation)
        {
            if (!_userIsAdministrator)
            {
                return;
            }

            // A null object, a null code list or an empty list means nothing is read from or
            // written to the event log.
            if (systemInformation == null || systemInformation.PCAErrorCodes == null || systemInformation.PCAErrorCodes.Any() is false)
            {
                return;
            }

            // Grab the recent BIOS POST error events
            IEnumerable<string> biosPostTestErrors = GetBiosPostErrorEvents();

            foreach (var error in systemInformation.PCAErrorCodes)
            {
                // Matching is a substring search in each stored event string: with codes "A1" and
                // "B2" and a stored event containing "A1", only B2 gets a new event.
                if (biosPostTestErrors != null && biosPostTestErrors.FirstOrDefault(e => e.Contains(error)) is null)
                {
                    // One clock reading feeds both the local and the UTC timestamp, so the two
                    // always describe the same instant.
                    var currentDateTime = DateTime.Now;

                    // Record a new telemetry event only if the error is not in event log
                    var eventBody = new Dictionary<string, string>
                    {
                        { ToolStrings.TelemetryEventLogCommandKey, string.Join(ToolStrings.TelemetryEventLogCommandKeyDelimiter, EventLogEntryBase.Command) },
                        { ToolStrings.TelemetryEventLogApplicationKey, EventLogEntryBase.Application },
                        { ToolStrings.TelemetryEventLogVersionKey, EventLogEntryBase.Version },
                        { ToolStrings.TelemetryEventLogDisplayNameKey, _biosPostTestName },
                        { ToolStrings.TelemetryEventLogTestIDKey, _biosPostTestId },
                        { ToolStrings.TelemetryEventLogStartedTimestampKey, currentDateTime.ToString(ToolStrings.TelemetryDateTimeFormat) },
                        { ToolStrings.TelemetryEventLogStartedTimestampUTCKey, currentDateTime.ToUniversalTime().ToString(ToolStrings.TelemetryDateTimeFormat) },
                        { ToolStrings.TelemetryEventLogPCAErrorCodeKey, error }
                    };

                    LogRecord(eventBody, EventLogEntryType.Information, ToolLoggerEventId.PassOrFail);
                }
            }
        }

        /// <summary>
        /// Wraps the synchronous write in a Task so it fits the async batch loop.
        /// </summary>
        private async Task LogRecordAsync(EventLogEntryBase record)
        {
            LogRecord(record, EventLogEntryType.Information, ToolLoggerEventId.PassOrFail);

            await Task.CompletedTask;
        }

        /// <summary>
        /// Records that fail the ICdxTool check are skipped silently; the entry type is Information
        /// here as in the normal path.
        /// </summary>
        private async Task LogErrorRecordAsync(EventLogEntryBase record)
        {
            if (ShouldRunTelemetryLogger(record))
            {
                LogRecord(record, EventLogEntryType.Information, ToolLoggerEventId.PassOrFail);
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// Records the given warranty status; unlike the BIOS POST event, only the UTC timestamp is
        /// included.
        /// </summary>
        public void LogWarrantyStatus(string warrantyStatus)
        {
            if (!_userIsAdministrator)
            {
                return;
            }

            var currentDateTime = DateTime.Now;

            // Record a new telemetry event indicating warranty status is loaded
            var eventBody = new Dictionary<string, string>
            {
                { ToolStrings.TelemetryEventLogCommandKey, string.Join(ToolStrings.TelemetryEventLogCommandKeyDelimiter, EventLogEntryBase.Command) },
                { ToolStrings.TelemetryEventLogApplicationKey, EventLogEntryBase.Application },
                { ToolStrings.TelemetryEventLogVersionKey, EventLogEntryBase.Version },
                { ToolStrings.TelemetryEventLogDisplayNameKey, _warrantyStatusLogName },
                { ToolStrings.TelemetryEventLogTestIDKey, _warrantyStatusLogId },
                { ToolStrings.TelemetryEventLogSystemFamilyKey, EventLogEntryBase.Family },
                { ToolStrings.TelemetryEventLogVendorKey, EventLogEntryBase.Vendor },
                { ToolStrings.TelemetryEventLogStartedTimestampUTCKey, currentDateTime.ToUniversalTime().ToString(ToolStrings.TelemetryDateTimeFormat) },
                { ToolStrings.TelemetryEventLogStatusKey, warrantyStatus }
            };

            LogRecord(eventBody, EventLogEntryType.Information, ToolLoggerEventId.PassOrFail);
        }

        /// <summary>
        /// Signal with no payload beyond the shared fields, the fixed name and ID, and a UTC
        /// timestamp.
        /// </summary>
        public void LogRelatedProductsNavMenuClicked()
        {
            if (!_userIsAdministrator)
            {
                return;
            }

            var currentDateTime = DateTime.Now;

            // Record a new telemetry signal indicating the related products navigation menu was clicked
            var eventBody = new Dictionary<string, string>
            {
                { ToolStrings.TelemetryEventLogCommandKey, string.Join(ToolStrings.TelemetryEventLogCommandKeyDelimiter, EventLogEntryBase.Command) },
                { ToolStrings.TelemetryEventLogApplicationKey, EventLogEntryBase.Application },
                { ToolStrings.TelemetryEventLogVersionKey, EventLogEntryBase.Version },
                { ToolStrings.TelemetryEventLogDisplayNameKey, _relatedProductsNavMenuClickedLogName },
                { ToolStrings.TelemetryEventLogTestIDKey, _relatedProductNavMenuClickedLogId },
                { ToolStrings.TelemetryEventLogSystemFamilyKey, EventLogEntryBase.Family },
                { ToolStrings.TelemetryEventLogVendorKey, EventLogEntryBase.Vendor },
                { ToolStrings.TelemetryEventLogStartedTimestampUTCKey, currentDateTime.ToUniversalTime().ToString(ToolStrings.TelemetryDateTimeFormat) },
            };

            LogRecord(eventBody, EventLogEntryType.Information, ToolLoggerEventId.PassOrFail);
        }

        /// <summary>
        /// Same shape as the nav-menu signal but with the home-screen tab name and ID.
        /// </summary>
        public void LogRelatedProductsHomeScreenTabClicked()
        {
            if (!_userIsAdministrator)
            {
                return;
            }

            var currentDateTime = DateTime.Now;

            // Record a new telemetry signal indicating the related products home screen tab was clicked
            var eventBody = new Dictionary<string, string>
            {
                { ToolStrings.TelemetryEventLogCommandKey, string.Join(ToolStrings.TelemetryEventLogCommandKeyDelimiter, EventLogEntryBase.Command) },
                { ToolStrings.TelemetryEventLogApplicationKey, EventLogEntryBase.Application },
                { ToolStrings.TelemetryEventLogVersionKey, EventLogEntryBase.Version },
                { ToolStrings.TelemetryEventLogDisplayNameKey, _relatedProductsAndAccessoriesTabClickedLogName },
                { ToolStrings.TelemetryEventLogTestIDKey, _relatedProductsAndAccessoriesTabClickedLogId },
                { ToolStrings.TelemetryEventLogSystemFamilyKey, EventLogEntryBase.Family },
                { ToolStrings.TelemetryEventLogVendorKey, EventLogEntryBase.Vendor },
                { ToolStrings.TelemetryEventLogStartedTimestampUTCKey, currentDateTime.ToUniversalTime().ToString(ToolStrings.TelemetryDateTimeFormat) },
            };

            LogRecord(eventBody, EventLogEntryType.Information, ToolLoggerEventId.PassOrFail);
        }

        /// <summary>
        /// Like the other click signals, plus the caller's tab name under TelemetryEventLogTabName.
        /// </summary>
        public void LogRelatedProductsTabClicked(string tabName)
        {
            if (!_userIsAdministrator)
            {
                return;
            }

            var currentDateTime = DateTime.Now;

            // Record a new telemetry event indicating a related products tab was clicked
            var eventBody = new Dictionary<string, string>
            {
                { ToolStrings.TelemetryEventLogCommandKey, string.Join(ToolStrings.TelemetryEventLogCommandKeyDelimiter, EventLogEntryBase.Command) },
                { ToolStrings.TelemetryEventLogApplicationKey, EventLogEntryBase.Application },
                { ToolStrings.TelemetryEventLogVersionKey, EventLogEntryBase.Version },
                { ToolStrings.TelemetryEventLogDisplayNameKey, _relatedProductsTabClickedLogName },
                { ToolStrings.TelemetryEventLogTestIDKey, _relatedProductsTabClickedLogId },
                { ToolStrings.TelemetryEventLogSystemFamilyKey, EventLogEntryBase.Family },
                { ToolStrings.TelemetryEventLogVendorKey, EventLogEntryBase.Vendor },
                { ToolStrings.TelemetryEventLogStartedTimestampUTCKey, currentDateTime.ToUniversalTime().ToString(ToolStrings.TelemetryDateTimeFormat) },
                { ToolStrings.TelemetryEventLogTabName, tabName }
            };

            LogRecord(eventBody, EventLogEntryType.Information, ToolLoggerEventId.PassOrFail);
        }

        /// <summary>
        /// Resolves every registered ITool and takes the first whose Id equals the record's Id;
        /// when none match, FirstOrDefault yields null and the type test is false, so the record is
        /// not logged.
        /// </summary>
        private bool ShouldRunTelemetryLogger(EventLogEntryBase record)
        {
            var cdxTool = _serviceProvider.GetServices<ITool>().FirstOrDefault(t => t.Id == record.Id);

            return cdxTool is ICdxTool;
        }

        /// <summary>
        /// Write telemetry event log. EventLog allows only one string array therefore the method is overloaded
        /// </summary>
        private void LogRecord(EventLogEntryBase eventMessage, EventLogEntryType eventLogEntryType, EventLoggerInstanceId instanceId)
        {
            // The record serializes itself, and that single string is the whole event payload.
            string eventBody = eventMessage.ToEventLogData();

            // A new EventLogger is created for every write; no writer is kept between calls.
            var eventLogger = new EventLogger(_telemetryLogname); // Log to local logs only
            eventLogger.WindowsLogsWriteEvent(_telemetrySource, eventLogEntryType, instanceId, 4, [eventBody]);
        }

        private void LogRecord(IDictionary<string, string> eventBody, EventLogEntryType eventLogEntryType, EventLoggerInstanceId instanceId)
        {
            // Each entry becomes key + pair delimiter + value, then all are joined with
            // TelemetryEventLogDelimiter: {A:x, B:y} gives "A", pair delimiter, "x", delimiter,
            // "B", pair delimiter, "y", in the dictionary's enumeration order.
            string[] eventBodyCoalesced = LoadDictionaryIntoString(eventBody).ToArray();
            var eventLogger = new EventLogger(_telemetryLogname); // Log to local logs only
            eventLogger.WindowsLogsWriteEvent(_telemetrySource, eventLogEntryType, instanceId, 4, [string.Join(ToolStrings.TelemetryEventLogDelimiter, eventBodyCoalesced)]);
        }

        /// <summary>
        /// Lazy projection; it is materialized by the ToArray call in LogRecord.
        /// </summary>
        private static IEnumerable<string> LoadDictionaryIntoString(IDictionary<string, string> dictionary)
        {
            return dictionary.Select(kvp => kvp.Key + ToolStrings.TelemetryEventLogKeyPairDelimiter + kvp.Value);
        }

        /// <summary>
        /// Reads up to the 100 newest PassOrFail events from the Application log and keeps the
        /// first data string of each one that contains the PCA error code key.
        /// </summary>
        private static IEnumerable<string> GetBiosPostErrorEvents()
        {
            var errorCodeList = new List<string>();

            string logName = ToolStrings.ToolLognameApplication;
            // The query is the prefix, then PassOrFail's numeric value, then the suffix, so only
            // events written with that ID are returned.
            string query = string.Format("{0}{1}{2}", ToolStrings.TelemetryEventLogQuery, (int)ToolLoggerEventId.PassOrFail, ToolStrings.TelemetryEventLogQuerySuffix);

            // Pull log events from event viewer
            var logEvents = GetTelemetryEvents(logName, query, 100);
            // GetTelemetryEvents is an iterator, so the reader is opened and events are pulled
            // only as this loop advances.
            foreach (var log in logEvents)
            {
                var errorCode = GetEventProperty(log);
                if (errorCode is not null && errorCode.Contains(ToolStrings.TelemetryEventLogPCAErrorCodeKey))
                {
                    errorCodeList.Add(errorCode);
                }
            }
            // Events arrive newest first; reversing gives oldest first. RaiseEvent only tests
            // membership, so this order does not change its result.
            errorCodeList.Reverse();
            return errorCodeList;
        }

        /// <summary>
        /// Helper to parse telemetry event logs.
        /// </summary>
        private static IEnumerable<EventRecord> GetTelemetryEvents(string logName, string query, int count = 1)
        {
            // The query is built against a log name, not a saved log file path.
            var eventLogQuery = new EventLogQuery(logName, PathType.LogName, query)
            {
                ReverseDirection = true // start at newest event
            };

            // In an iterator, the using declaration disposes the reader when enumeration finishes
            // or the enumerator is disposed early.
            using var reader = new EventLogReader(eventLogQuery);
            // Stops when ReadEvent returns null (no more matches) or after count events; with the
            // default of 1 only the newest event is yielded, and a count of zero or less yields
            // nothing.
            for (EventRecord eventRecord = reader.ReadEvent(); eventRecord != null && count > 0; eventRecord = reader.ReadEvent(), count--)
            {
                yield return eventRecord;
            }
        }

        /// <summary>
        /// Returns the first event property if it is a string; a null record, no properties, or a
        /// non-string value all give null.
        /// </summary>
        private static string? GetEventProperty(EventRecord EventLogRecord)
        {
            if (EventLogRecord == null)
            {
                return null;
            }

            try
            {
                if (EventLogRecord.Properties.Count < 1)
                {
                    return null;
                }
                return EventLogRecord.Properties[0].Value as string;
            }
            catch (Exception e)
            {
                // If reading the properties throws, the message is reported to the Application log
                // under the tool's own source and the method falls through to return null, so the
                // caller simply skips that event.
                var eventLogger = new EventLogger(ToolStrings.ToolLognameApplication);
                eventLogger.ErrorAsync(ToolStrings.ToolSourceIxtaRix, ToolLoggerEventId.TelemetryLoggerException, e.Message);
            }
            return null;
        }
    }
}
