/*
 * Writes history records to a Windows event log as indented JSON and reads them back as objects.
 * The constructor caps the log's size in the registry and sets its overflow policy, each only when
 * the log already exists. WriteLog hands each HistoryRecord to RaiseEventAsync, which logs event
 * 406 under a source built from the default id and version. If the JSON is 32000 characters or
 * more, the full text also goes to a file under an app-data folder, and the event carries the
 * record without its metadata plus a 408 notice. GetRecordLogEvents reads the 406 events back and
 * returns them oldest first.
 */
using App.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.Versioning;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Only HistoryRecord entries are written; any other EventLogEntryBase passed to WriteLog is
    /// skipped.
    /// </summary>
    public class RecordLogger : ILogWriter
    {
        private readonly IPlatform platform;
        private readonly ISystemInfo systemInfo;
        private readonly string cso;
        private static readonly string recordLogname = Constants.RecordLog;
        /// <summary>
        /// This provider name is used both to write 406 events and to filter them when reading, so
        /// changing it hides records written earlier.
        /// </summary>
        private static readonly string recordSource = $"{Constants.DefaultSoftPaqId}v{Constants.DefaultSoftPaqVersion}";
        private static readonly string recordNotificationSource = StringTable.GetText34();

        public RecordLogger(IPlatform platform, ISystemInfo systemInfo, IToolFramework framework)
        {
            this.platform = platform;
            this.systemInfo = systemInfo;
            // A null session becomes empty, which GetRecordLogFolder treats as having no CSO.
            this.cso = framework.CSOSession ?? string.Empty;
            // The size is in KiB: 4096 * 1024 = 4,194,304 KiB. Both settings are reapplied on
            // every construction.
            SetMaximumAllowedLogSizeInKiB(recordLogname, 4096 * 1024); // 4GB
            ModifyOverflowPolicy(recordLogname, OverflowAction.OverwriteAsNeeded, 100);
        }

        public async Task WriteLog(IEnumerable<EventLogEntryBase> records)
        {
            // Records are written one at a time in input order, each awaited before the next.
            foreach (HistoryRecord record in records.OfType<HistoryRecord>())
            {
                await RaiseEventAsync(platform, record, cso);
            }
        }

        public static IEnumerable<HistoryRecord> GetRecordLogEvents()
        {
            List<HistoryRecord> records = new List<HistoryRecord>();
            // The XPath filter keeps only event ID 406 from recordSource, so 408 notices from the
            // other source are excluded. ReadEvent yields them newest first.
            foreach (EventRecord record in ReadEvent(@"*[System[Provider[@Name='" + recordSource + "'] and (EventID='" + 406 + "')]]"))
            {
                HistoryRecord historyRecord = ToHistoryRecord(record);
                // Events that cannot be turned into a record come back as null and are dropped.
                if (historyRecord != null)
                {
                    records.Add(historyRecord);
                }
            }

            // Reversing the newest-first read gives oldest-first order.
            records.Reverse();
            return records;
        }

        public async Task RaiseEventAsync(IPlatform platform, HistoryRecord record, string cso)
        {
            try
            {
                string logMessage = ToJson(record);
                EventLogger errorLogger = new EventLogger(recordLogname);
                // The length is counted in characters of the indented JSON. For example, 40,000
                // characters sends the full text to a file, and the event gets the shorter JSON
                // without metadata.
                if (logMessage.Length >= 32000)
                {
                    // Workaround: Write the max payload allowed in the event log then save the entire record as a separate file.
                    LogToFileSystem(platform, record, logMessage, cso);

                    // Now create the message without the metadata
                    JObject jObject = record.MetaData;
                    // MetaData is cleared only for this serialization and then put back, so the
                    // caller's record keeps its metadata.
                    record.MetaData = null;
                    logMessage = ToJson(record);
                    record.MetaData = jObject;
                    
                    await errorLogger.InformationAsync(recordNotificationSource, (EventLoggerInstanceId)408, $"{StringTable.GetText147()}{record.Id}{StringTable.GetText148()}");
                }

                string[] args = new[] { logMessage };
                // The JSON is the single insertion string, which ToHistoryRecord reads back as
                // Properties[0].
                await errorLogger.InformationAsync(recordSource, (EventLoggerInstanceId)406, args);
            }
            catch (Exception ex)
            {
                // Any failure in serializing, writing the file or logging is reported as a 408
                // error instead of being rethrown, so WriteLog goes on with the next record.
                EventLogger errorLogger = new EventLogger(recordLogname);
                await errorLogger.ErrorAsync(recordNotificationSource, (EventLoggerInstanceId)408, $"{Constants.FailedToWriteToRecordLog}{ex.Message}");
            }
        }



        public string GetRecordsPath(IPlatform platform, string cso)
        {
            // The path is AppDataPath(serial, BIOS), then serial plus the log folder, then the
            // BIOS version, then RecordsLogFolder.
            return System.IO.Path.Combine(System.IO.Path.Combine(platform.AppDataPath(systemInfo.SerialNumber, systemInfo.BiosVersion), GetRecordLogFolder(cso, systemInfo.SerialNumber), systemInfo.BiosVersion), Constants.RecordsLogFolder);
        }

        // Writes an individual record to log file
        private void LogToFileSystem(IPlatform platform, HistoryRecord record, string logMessage, string cso)
        {
            // The file name is the start time with colons replaced, a dash, the record id and the
            // JSON extension. A record with the same start time and id overwrites the earlier
            // file.
            string recordsPath = GetRecordsPath(platform, cso);
            // Must ensure full directory path exists or the exception will take the legacy path.
            if (!Directory.Exists(recordsPath))
            {
                Directory.CreateDirectory(recordsPath);
            }
            File.WriteAllText(System.IO.Path.Combine(recordsPath, record.FormattedStartTime.Replace(Constants.LogTimeStampColon, Constants.LogTimeStampHyphen) + Constants.LogTimeStampDash + record.Id.ToString() + Constants.JsonExtension), logMessage);
        }

        // Builds the folder used to save records.  Records are saved differently when CSO is available.
        private static string GetRecordLogFolder(string cso, string serialNumber)
        {
            // With cso "abc" the folder is serial + CsoPrefix + "abc". With no cso it is serial +
            // RecordsLog.
            string logFolder = string.IsNullOrEmpty(cso) ? Constants.RecordsLog : Constants.CsoPrefix + cso;
            return serialNumber + logFolder;
        }

        // Returns the events of the record log that match the query, newest first
        private static IEnumerable<EventRecord> ReadEvent(string query)
        {
            EventLogQuery eventLogQuery = new EventLogQuery(recordLogname, PathType.LogName, query); 
            eventLogQuery.ReverseDirection = true;

            // The iterator is lazy; the reader stays open until enumeration finishes or the
            // enumerator is disposed.
            using (EventLogReader reader = new EventLogReader(eventLogQuery))
            {
                EventRecord eventdetail = reader.ReadEvent();
                while (eventdetail != null)
                {
                    yield return eventdetail;
                    eventdetail = reader.ReadEvent();
                }
            }
        }

        // Converts an EventRecord to a HistoryRecord
        private static HistoryRecord ToHistoryRecord(EventRecord eventRecord)
        {
            if (eventRecord == null)
            {
                return null;
            }

            try
            {
                // Events with no insertion strings, or whose first one is not a string, give null.
                if (eventRecord.Properties.Count < 1)
                {
                    return null;
                }

                string content = eventRecord.Properties[0].Value as string;
                if (content == null)
                {
                    return null;
                }

                HistoryRecord historyRecord = ToObject<HistoryRecord>(content);
                return historyRecord;
            }
            catch (Exception ex)
            {
                EventLogger errorLogger = new EventLogger(recordLogname);
                // The 407 error is started without being awaited, so the conversion returns at
                // once.
                _ = errorLogger.ErrorAsync(recordNotificationSource, (EventLoggerInstanceId)407, ex.Message);
                return null;
            }
        }

        // Sets the maximum allowed size of the Event Recordss log
        private static void SetMaximumAllowedLogSizeInKiB(string eventLogName, int sizeInKiB)
        {
            if (!EventLog.Exists(eventLogName))
            {
                return;
            }

            // Opening the key for writing needs access to HKLM; a missing key gives null and
            // nothing changes.
            var regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey($"SYSTEM\\CurrentControlSet\\Services\\EventLog\\{eventLogName}", true);
            if (regKey != null)
            {
                regKey.SetValue("MaxSize", sizeInKiB);;
                Microsoft.Win32.Registry.LocalMachine.Close();
            }
        }

        // Sets the OverflowAction policy for the Event Records log
        private static void ModifyOverflowPolicy(string eventLog, OverflowAction action, int retentionDays)
        {
            bool logExists = EventLog.Exists(eventLog);
            if (!logExists)
            {
                return;
            }

            EventLog myLog = new EventLog(eventLog);
            // When the action already matches, the retention days are not applied.
            if (action != myLog.OverflowAction)
            {
                myLog.ModifyOverflowPolicy(action, retentionDays);
            }
        }

        // Serailizes an object to JSON
        private static string ToJson(object obj)
        {
            // The indentation whitespace counts toward the 32000-character limit in
            // RaiseEventAsync.
            return JsonConvert.SerializeObject(obj, Formatting.Indented);
        }

        // Deserializes a JSON string to an object
        private static T ToObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonSerializationException) when (json.Contains(Constants.RecordIdentifier))
            {
                JObject jObject = JObject.Parse(json);
                JToken jToken = jObject[Constants.RecordIdentifier];
                if (jToken != null && jToken.Type == JTokenType.String)
                {
                    // The identifier string is split on commas, and parts whose trimmed text
                    // starts with TagUndefined (ignoring case) are dropped. With three parts where
                    // the second matches, only the first and third are joined again.
                    IEnumerable<string> keep = jToken.Value<string>().Split(',').Where(c => !c.Trim().StartsWith(Constants.TagUndefined, StringComparison.OrdinalIgnoreCase));
                    jObject[Constants.RecordIdentifier] = string.Join(Constants.Comma, keep).Trim();
                    return jObject.ToObject<T>();
                }
                // If the field is missing or is not a string, the original exception goes up to
                // ToHistoryRecord, which logs it and returns null.
                throw;
            }
        }
    }
}
