/*
 * Finds the newest battery status error (event 416) in a named Windows event log within a time
 * window, then pairs it with the first battery-test history record (event 406) logged up to 30
 * minutes later. GetMostRecentBatteryErrorWithHistory drives the search: it scans backwards for
 * the 416, then forwards from just after it for the 406, and takes the bracketed battery line from
 * the 416 message. The 406's fields are gathered into one case-insensitive dictionary from its
 * replacement strings and its message. Each source is tried as JSON, then as quoted key/value
 * pairs, then as key=value or key: value lines, and the first value seen for a key is kept. An
 * exception inside the public method gives null instead of being thrown.
 */
using System.Diagnostics;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace SureCheck
{
    /// <summary>
    /// Helper to correlate battery-related Windows events 416 (status error) and 406 (history) for BHMv2.
    /// </summary>
    public class BatteryEventCorrelator
    {
        private const string LogName = "HP Diagnostics";
        private const long BatteryStatusErrorEventId = 416;
        private const long HistoryRecordEventId = 406;
        /// <summary>
        /// The 406 message must contain this as a case-insensitive substring, so only history
        /// records for this test are accepted.
        /// </summary>
        private const string BatteryTestId = "85F44101-C522-43F5-85B0-9AC5F2709087";

        /// <summary>
        /// EventTime and BatteryData come from the 416. ErrorCode, FailureId, ErrorSeverity and the
        /// tool fields are filled only from a matching 406, so without one they stay null and both
        /// battery-strength flags are false.
        /// </summary>
        public class BatteryEventInfo
        {
            public DateTime EventTime { get; set; }

            /// <summary>
            /// Raw error code from 416 (e.g., "622" or "625")
            /// </summary>
            public string ErrorCode { get; set; }

            /// <summary>
            /// Failure identifier prefix (e.g., "Primary_622422" or "Primary_625422").
            /// </summary>
            public string FailureId { get; set; }

            /// <summary>
            /// Full battery error data from 416 BatteryData field (e.g., "[Primary_622422] Primary battery has reduced capacity.")
            /// </summary>
            public string BatteryData { get; set; }

            /// <summary>
            /// Human-readable interpretation: "Weak" for 622 or "Very Weak" for 625.
            /// </summary>
            public string ErrorSeverity { get; set; }

            /// <summary>
            /// Tool name from matching 406 record.
            /// </summary>
            public string ToolName { get; set; }

            /// <summary>
            /// Tool version from matching 406.
            /// </summary>
            public string ToolVersion { get; set; }

            /// <summary>
            /// Test Id from 406 (BatteryHealthMonitor).
            /// </summary>
            public string TestId { get; set; }

            /// <summary>
            /// Instance id from 406.
            /// </summary>
            public string Instance { get; set; }

            /// <summary>
            /// Timestamp from 406 record.
            /// </summary>
            public string FormattedStartTime { get; set; }

            /// <summary>
            /// Elapsed time from 406.
            /// </summary>
            public string ExecutionDuration { get; set; }

            /// <summary>
            /// LogData field from 406 that contains actual battery error (e.g., "Primary_612").
            /// </summary>
            public string LogData { get; set; }

            /// <summary>
            /// Indicates if a 416 event was found.
            /// </summary>
            public bool FoundBatteryStatusEvent { get; set; }

            /// <summary>
            /// Indicates if a matching 406 record was found within the correlation window.
            /// </summary>
            public bool FoundHistoryRecordEvent { get; set; }

            /// <summary>
            /// Raw timestamp of the matched 406 record.
            /// </summary>
            public DateTime? HistoryRecordTime { get; set; }

            /// <summary>
            /// Returns true when the 416 payload indicates a weak battery.
            /// </summary>
            public bool IsWeakBattery => ErrorCode == "622";

            /// <summary>
            /// Returns true when the 416 payload indicates a very weak battery.
            /// </summary>
            public bool IsVeryWeakBattery => ErrorCode == "625";
        }

        /// <summary>
        /// Gets the most recent battery-related event 416 and its corresponding 406 history record.
        /// </summary>
        /// <param name="hoursBack">How many hours to search back</param>
        /// <returns>Correlated battery event data with interpreted error details, or null if not found</returns>
        public static BatteryEventInfo GetMostRecentBatteryErrorWithHistory(int hoursBack = 24)
        {
            try
            {
                // If the log does not exist there is nothing to correlate, so null is returned
                // before the log is opened.
                if (!EventLog.Exists(LogName))
                {
                    return null;
                }

                using var eventLog = new EventLog(LogName);
                // Both the cutoff and EventLogEntry.TimeGenerated are in local time. With the
                // default of 24 and a current time of 09:00, the backward scan ends at the first
                // entry older than 09:00 on the previous day.
                var cutoffTime = DateTime.Now.AddHours(-hoursBack);

                var index416 = FindMostRecentBatteryStatusEventIndex(eventLog, cutoffTime, out var event416);
                var event416Time = event416?.TimeGenerated;

                // A negative index or a null entry both mean that no 416 was logged after the
                // cutoff.
                if (index416 < 0 || event416 == null || !event416Time.HasValue)
                {
                    return null;
                }

                var batteryData = ExtractBatteryDataFrom416(event416);
                // The forward search starts one past the 416's index, so only entries after it are
                // examined. A 416 at 10:00 gives a window that closes at 10:30.
                var corresponding406 = FindFirstBatteryHistoryRecordAfter(eventLog, event416Time.Value, TimeSpan.FromMinutes(30), index416 + 1);

                var batteryInfo = new BatteryEventInfo
                {
                    EventTime = event416Time.Value,
                    BatteryData = batteryData,
                    FoundBatteryStatusEvent = true,
                    FoundHistoryRecordEvent = corresponding406 != null,
                    HistoryRecordTime = corresponding406?.TimeGenerated
                };

                if (corresponding406 != null)
                {
                    // The 416 battery line is passed along as the LogData fallback for a 406 that
                    // has no LogData field.
                    PopulateBatteryInfoFromHistoryRecord(batteryInfo, corresponding406, batteryInfo.BatteryData);
                }

                return batteryInfo;
            }
            catch (Exception)
            {
                // Any exception while opening or reading the log gives null, the same result as
                // when no event is found.
                return null;
            }
        }

        /// <summary>
        /// Extracts battery error data from 416 event message.
        /// Example 416 Message: "Primary battery has sustained low capacity. Primary_622422 references hinge and connector on the terminal end of the battery. [Primary_622422] Primary battery has reduced capacity."
        /// </summary>
        private static string ExtractBatteryDataFrom416(EventLogEntry entry)
        {
            try
            {
                var message = entry.Message;
                if (string.IsNullOrEmpty(message))
                {
                    return null;
                }

                // Look for pattern like [Primary_XXX422] or [Primary_XXX] in the message
                var lines = message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // A line qualifies only if its trimmed text starts with '[' and contains Primary_.
                // The bracketed identifier must therefore begin its own line; if it follows other
                // text on the same line, the method returns null.
                foreach (var line in lines)
                {
                    var trimmed = line.Trim();
                    // Return the first line that contains the battery ID pattern
                    if (trimmed.StartsWith("[") && trimmed.Contains("Primary_"))
                    {
                        return trimmed;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fills the event info from the fields of the matching 406 history record.
        /// </summary>
        private static void PopulateBatteryInfoFromHistoryRecord(BatteryEventInfo info, EventLogEntry corresponding406, string batteryDataFallback)
        {
            // All fields are taken from the 406 only, and keys are looked up case-insensitively.
            var fields = ExtractHistoryRecordFields(corresponding406);

            info.ErrorCode = GetHistoryField(fields, "ErrorCode");
            info.FailureId = GetHistoryField(fields, "FailureId");
            info.ToolName = GetHistoryField(fields, "ToolName") ?? "Battery Health Monitor";
            info.ToolVersion = GetHistoryField(fields, "ToolVersion");
            info.TestId = GetHistoryField(fields, "Id");
            info.Instance = GetHistoryField(fields, "Instance");
            // The formatted start time is preferred, with the raw StartTime as fallback; the
            // elapsed time below follows the same pattern.
            info.FormattedStartTime = GetHistoryField(fields, "FormattedStartTime") ?? GetHistoryField(fields, "StartTime");
            info.ExecutionDuration = GetHistoryField(fields, "FormattedElapsedTime") ?? GetHistoryField(fields, "ElapsedTime");
            // LogData falls back to the 416 battery line. Literal escape sequences in the chosen
            // text are then turned into real characters.
            info.LogData = NormalizeLogData(GetHistoryField(fields, "LogData") ?? batteryDataFallback);

            // Any code other than 622 or 625 maps to Unknown, including null when the 406 had no
            // ErrorCode.
            info.ErrorSeverity = info.ErrorCode switch
            {
                "622" => "Weak",
                "625" => "Very Weak",
                _ => "Unknown"
            };
        }

        /// <summary>
        /// Sources are read in a fixed order: replacement strings first, then the message as JSON
        /// or quoted pairs, then the message as key=value lines. Every extractor skips keys that
        /// are already present, so the earliest source wins; for example, an ErrorCode in a
        /// replacement string hides one in the message.
        /// </summary>
        private static Dictionary<string, string> ExtractHistoryRecordFields(EventLogEntry entry)
        {
            var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            TryExtractFieldsFromReplacementStrings(entry, fields);
            if (!string.IsNullOrWhiteSpace(entry.Message))
            {
                TryExtractFieldsFromPayload(entry.Message, fields);
                TryExtractFieldsFromEventMessage(entry.Message, fields);
            }

            return fields;
        }

        /// <summary>
        /// Returns null both for a missing key and for a key whose value was the literal null, so
        /// the callers' ?? fallbacks handle both cases.
        /// </summary>
        private static string GetHistoryField(Dictionary<string, string> fields, string key)
            => fields.TryGetValue(key, out var value) ? value : null;

        /// <summary>
        /// Each non-blank replacement string goes through both parsers. An exception while reading
        /// the strings is ignored, and the fields gathered so far are kept.
        /// </summary>
        private static void TryExtractFieldsFromReplacementStrings(EventLogEntry entry, Dictionary<string, string> fields)
        {
            try
            {
                var replacementStrings = entry.ReplacementStrings;
                if (replacementStrings == null)
                {
                    return;
                }

                foreach (var value in replacementStrings)
                {
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        continue;
                    }

                    TryExtractFieldsFromPayload(value, fields);
                    TryExtractFieldsFromEventMessage(value, fields);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// JSON is tried first. Only if the text is not JSON, or fails to parse, does the regex
        /// pick out "key": "value" and "key": bare pairs. For example, {"ErrorCode": "622",
        /// "Instance": 3 without a closing brace fails to parse and yields ErrorCode=622 and
        /// Instance=3.
        /// </summary>
        private static void TryExtractFieldsFromPayload(string payload, Dictionary<string, string> fields)
        {
            if (string.IsNullOrWhiteSpace(payload))
            {
                return;
            }

            if (TryExtractFieldsFromJson(payload, fields))
            {
                return;
            }

            var regex = new Regex("\"(?<k>[^\"]+)\"\\s*:\\s*(\"(?<v>[^\"]*)\"|(?<v>[^,\\r\\n}\\]]*))", RegexOptions.IgnoreCase);
            foreach (Match match in regex.Matches(payload))
            {
                if (!match.Success)
                {
                    continue;
                }

                var key = match.Groups["k"].Value.Trim();
                if (string.IsNullOrWhiteSpace(key) || fields.ContainsKey(key))
                {
                    continue;
                }

                var value = match.Groups["v"].Value.Trim();
                // A value of null, quoted or bare, is stored as null but still claims its key
                // against later sources.
                fields[key] = string.Equals(value, "null", StringComparison.OrdinalIgnoreCase) ? null : value;
            }
        }

        /// <summary>
        /// Only text that starts with { or [ after trimming is parsed. A successful parse returns
        /// true even if it added no fields, and that stops the regex fallback.
        /// </summary>
        private static bool TryExtractFieldsFromJson(string payload, Dictionary<string, string> fields)
        {
            var json = payload.Trim();
            if (json.Length == 0)
            {
                return false;
            }

            if (!json.StartsWith("{") && !json.StartsWith("["))
            {
                return false;
            }

            try
            {
                using var doc = JsonDocument.Parse(json);
                ExtractFieldsFromJsonElement(doc.RootElement, fields);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Flattens the document: properties of nested objects, and of objects inside arrays, all
        /// go into the same dictionary, and the first occurrence of a name wins. Scalar array items
        /// are ignored. Numbers keep their raw text, so {"Result":{"ErrorCode":622}} yields
        /// ErrorCode = "622".
        /// </summary>
        private static void ExtractFieldsFromJsonElement(JsonElement element, Dictionary<string, string> fields)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    foreach (var prop in element.EnumerateObject())
                    {
                        var key = prop.Name;
                        var value = prop.Value;

                        if (value.ValueKind == JsonValueKind.Object || value.ValueKind == JsonValueKind.Array)
                        {
                            ExtractFieldsFromJsonElement(value, fields);
                            continue;
                        }

                        if (!fields.ContainsKey(key))
                        {
                            fields[key] = value.ValueKind switch
                            {
                                JsonValueKind.Null => null,
                                JsonValueKind.String => value.GetString(),
                                JsonValueKind.True => "true",
                                JsonValueKind.False => "false",
                                _ => value.GetRawText().Trim('"')
                            };
                        }
                    }
                    break;

                case JsonValueKind.Array:
                    foreach (var item in element.EnumerateArray())
                    {
                        ExtractFieldsFromJsonElement(item, fields);
                    }
                    break;
            }
        }

        private static void TryExtractFieldsFromEventMessage(string message, Dictionary<string, string> fields)
        {
            var lines = message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var rawLine in lines)
            {
                var line = rawLine.Trim();
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }

                var equalIndex = line.IndexOf('=');
                var colonIndex = line.IndexOf(':');
                // The separator is the first '=' if the line has one, otherwise the first ':'. So
                // "FormattedStartTime: 10:30" gives the key FormattedStartTime and the value
                // "10:30". Lines where the separator comes first or last are skipped.
                var separatorIndex = equalIndex >= 0 ? equalIndex : colonIndex;

                if (separatorIndex <= 0 || separatorIndex >= line.Length - 1)
                {
                    continue;
                }

                var key = line.Substring(0, separatorIndex).Trim();
                var value = line.Substring(separatorIndex + 1).Trim();

                if (string.IsNullOrWhiteSpace(key) || fields.ContainsKey(key))
                {
                    continue;
                }

                fields[key] = string.Equals(value, "null", StringComparison.OrdinalIgnoreCase) ? null : value;
            }
        }

        /// <summary>
        /// Turns escape sequences stored as literal backslash text into real characters. \r\n is
        /// replaced before \n so the pair becomes one newline rather than a leftover backslash-r.
        /// Blank input gives null.
        /// </summary>
        private static string NormalizeLogData(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
            {
                return null;
            }

            return raw
                .Replace("\\r\\n", "\n")
                .Replace("\\n", "\n")
                .Replace("\\t", "\t")
                .Replace("\\\"", "\"")
                .Trim();
        }

        /// <summary>
        /// Walks backwards from the newest entry and returns the first 416 it meets, which is the
        /// most recent, together with its index; otherwise it returns -1. The scan stops at the
        /// first entry older than the cutoff, which relies on the log holding entries in time
        /// order. An entry that throws when read is skipped.
        /// </summary>
        private static int FindMostRecentBatteryStatusEventIndex(EventLog eventLog, DateTime cutoffTime, out EventLogEntry event416)
        {
            event416 = null;

            for (var index = eventLog.Entries.Count - 1; index >= 0; index--)
            {
                try
                {
                    var entry = eventLog.Entries[index];
                    if (entry.TimeGenerated < cutoffTime)
                    {
                        break;
                    }

                    if (entry.InstanceId == BatteryStatusErrorEventId)
                    {
                        event416 = entry;
                        return index;
                    }
                }
                catch
                {
                }
            }

            return -1;
        }

        /// <summary>
        /// Scans forward from startIndex and stops at the first entry later than event416Time plus
        /// the window. It keeps the earliest 406 whose message holds the battery test ID. Example:
        /// with a 416 at 10:00 and 406s at 10:05 and 10:20, an entry at 10:31 ends the scan and the
        /// 10:05 record is returned.
        /// </summary>
        private static EventLogEntry FindFirstBatteryHistoryRecordAfter(EventLog eventLog, DateTime event416Time, TimeSpan window, int startIndex = 0)
        {
            EventLogEntry firstHistory = null;
            var earliestMatchTime = DateTime.MaxValue;
            var upperBound = event416Time.Add(window);

            for (var index = Math.Max(startIndex, 0); index < eventLog.Entries.Count; index++)
            {
                try
                {
                    var entry = eventLog.Entries[index];
                    if (entry.TimeGenerated > upperBound)
                    {
                        break;
                    }

                    if (entry.InstanceId != HistoryRecordEventId)
                    {
                        continue;
                    }

                    if (entry.Message == null || !entry.Message.Contains(BatteryTestId, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // Entries stamped before the 416 are skipped even when they come after it in
                    // the log.
                    if (entry.TimeGenerated < event416Time || entry.TimeGenerated > upperBound)
                    {
                        continue;
                    }

                    // If entries are out of order this keeps the earliest time; if they are in
                    // order, the first match stays.
                    if (entry.TimeGenerated < earliestMatchTime)
                    {
                        earliestMatchTime = entry.TimeGenerated;
                        firstHistory = entry;
                    }
                }
                catch
                {
                }
            }

            return firstHistory;
        }
    }
}
