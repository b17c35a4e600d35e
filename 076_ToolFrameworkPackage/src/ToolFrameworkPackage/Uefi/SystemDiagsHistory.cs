/*
 * Turns diagnostics history data into per-run records. SystemDiagsCeeHistory parses an XML string
 * and wraps each matching descendant in a SystemDiagsCeeElement. That element flattens its
 * children into a name-to-value dictionary and derives start and end times from two of the
 * entries. SystemDiagsHistory pairs one element with a run log, picks the first user selection
 * whose time window encloses the run, and decodes each subtest entry from its low four bits.
 * SystemDiagsLogEntry splits a text log line into a fixed-width timestamp and its content, and
 * entries sort by line index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System;
using System.Globalization;
using ary;
using Newtonsoft.Json;

namespace ToolFrameworkPackage.Uefi
{
    /// <summary>
    /// CeeHistory.xml element that corresponds to a SysDiag run.
    /// </summary>
    public class SystemDiagsCeeElement
    {
        [JsonIgnore] // required for UI data grid columns
        public int SequenceId { get; set; } = -1;

        [JsonIgnore] // required for UI data grid columns
        public string Name { get; set; } = auo.ax();

        [JsonIgnore] // required for UI data grid columns
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();

        [JsonIgnore]
        public DateTime StartTime
        {
            get
            {
                DateTime result;

                if (DateTime.TryParse(GetAttribute(auo.HT(), auo.ax()), CultureInfo.InvariantCulture, out result))
                {
                    return result;
                }

                // An absent or unparsable start value gives DateTime.MinValue instead of an
                // exception.
                return DateTime.MinValue;
            }
        }

        [JsonIgnore]
        public DateTime EndTime
        {
            get
            {
                string[] timestampParts = GetAttribute(auo.Ht(), auo.eN()).Split('.');
                // The value must split on '.' into at least four integers, read as days, hours,
                // minutes and seconds; parts beyond the fourth are ignored.
                int[] timestampData = timestampParts.Length >= 4 && timestampParts.All(entry => int.TryParse(entry, out _))
                    ? timestampParts.Select(entry => Convert.ToInt32(entry)).ToArray()
                    : null;

                if (timestampData == null)
                {
                    timestampData = new int[4];
                }

                int totalSeconds = (timestampData[0] * 24 * 3600) + (timestampData[1] * 3600) + (timestampData[2] * 60) + timestampData[3];

                return StartTime.AddSeconds(totalSeconds);
            }
        }

        [JsonIgnore]
        public XElement Element { get; set; }

        public SystemDiagsCeeElement(XElement element)
        {
            this.Element = element;
            this.Name = element.Attribute(auo.fg())?.Value ?? auo.ax();

            string id = element.Attribute(auo.HU())?.Value ?? auo.ax();
            int sequenceId = -1;
            // int.TryParse writes 0 to its out argument on failure, so a missing or non-numeric id
            // gives 0; -1 survives only through the parameterless constructor.
            int.TryParse(id, out sequenceId);
            this.SequenceId = sequenceId;

            // Each child contributes one pair taken from two of its attributes; children with a
            // blank key are skipped, and for a repeated key the first value wins.
            foreach (XElement attribute in element.Elements())
            {
                string key = attribute.Attribute(auo.fg())?.Value ?? auo.ax();
                string value = attribute.Attribute(auo.CN())?.Value ?? auo.ax();

                bool keyNotBlank = !string.IsNullOrEmpty(key);
                bool keyAlreadyPresent = this.Attributes.ContainsKey(key);
                if (keyNotBlank && !keyAlreadyPresent)
                {
                    this.Attributes.Add(key, value);
                }
            }
        }

        public SystemDiagsCeeElement()
        {
        }

        public string GetAttribute(string key, string fallback = "")
        {
            if (!this.Attributes.ContainsKey(key))
            {
                return fallback;
            }

            return this.Attributes[key];
        }
    }

    public class SystemDiagsCeeHistory
    {
        public List<SystemDiagsCeeElement> CeeHistory { get; set; } = new List<SystemDiagsCeeElement>();

        public SystemDiagsCeeHistory(string ceement)
        {
            try
            {
                // XDocument.Parse throws on malformed XML before any element is added, and the
                // catch then leaves CeeHistory empty.
                IEnumerable<XElement> history = XDocument.Parse(ceement).Descendants(auo.Hu());

                foreach (XElement entry in history)
                {
                    this.CeeHistory.Add(new SystemDiagsCeeElement(entry));
                }
            }
            catch
            {
                // Do NOT lock down bad formatted data with thousands of error logs
            }
        }

        public SystemDiagsCeeHistory()
        {
        }
    }

    /// <summary>
    /// UEFI API data format. Process and format SysDiag run history.
    /// </summary>
    public class SystemDiagsHistory
    {
        public string SystemId { get; set; } = string.Empty;
        public SystemDiagsLogSelection SelectionLog { get; }
        public SystemDiagsCeeElement SessionElement { get; }
        public DateTime ApplicationStartTime => SelectionLog?.StartTime ?? DateTime.MinValue;
        public DateTime ApplicationEndTime => SelectionLog?.EndTime ?? DateTime.MinValue;
        public DateTime StartTime => SessionElement?.StartTime ?? DateTime.MinValue;
        public DateTime EndTime => SessionElement?.EndTime ?? DateTime.MinValue;
        public string ApplicationVersion => SessionElement.GetAttribute(auo.HV(), auo.ax());
        public string BiosVersion => SessionElement.GetAttribute(auo.Hv(), auo.ax());
        public string BiosDate => SessionElement.GetAttribute(auo.HW(), auo.ax());
        public string PassId => SelectionLog?.PassId ?? auo.ax();
        public string FailureId => SessionElement.GetAttribute(auo.Hw(), auo.ax());
        public string ErrorCode => SessionElement.GetAttribute(auo.HX(), auo.ax());
        public string OverallResult => SessionElement.GetAttribute(auo.Hx(), auo.ax());
        public Dictionary<string, SubtestResultEnumerator> Results { get; set; } = new Dictionary<string, SubtestResultEnumerator>();

        public SystemDiagsHistory(SystemDiagsCeeElement element, SystemDiagsRunLog runLog)
        {
            // SessionElement must be set before the selection search, because the match predicate
            // reads StartTime and EndTime through it.
            SessionElement = element;
            SystemId = runLog.SystemId;

            // The first selection whose window holds the whole run, with start and end inclusive,
            // is used. With no match an empty SystemDiagsLogSelection is used, so SelectionLog is
            // never null after construction.
            SelectionLog = runLog.UserSelections.Where(CeeHistoryMatchesLogSelection).FirstOrDefault() ?? new SystemDiagsLogSelection();

            foreach (var kvpAttribute in SessionElement.Attributes)
            {
                // Only keys with the subtest prefix become results, minus the overall result key.
                // Add cannot hit a duplicate because the keys come from a dictionary.
                if (kvpAttribute.Key.StartsWith(auo.HY()) && !kvpAttribute.Key.Equals(auo.Hx()))
                {
                    SubtestResultEnumerator subTestResult = ProcessSubTestResult(kvpAttribute.Value);

                    Results.Add(kvpAttribute.Key, subTestResult);
                }
            }
        }

        private bool CeeHistoryMatchesLogSelection(SystemDiagsLogSelection logSelection)
        {
            return this.StartTime >= logSelection.StartTime && this.EndTime <= logSelection.EndTime;
        }

        /// <summary>
        /// Parses 2-byte subtest results to bit enumeration values.
        /// Details: the last 4 bits for UEFI status
        ///          The first 12 bits for HPSysDiag reserved for test-specific status codes
        /// </summary>
        private SubtestResultEnumerator ProcessSubTestResult(string testResult)
        {
            // 5 is kept when the text is not valid hexadecimal, so such a subtest still maps to a
            // result value.
            int uefiStatus = 5;

            try
            {
                uefiStatus = Convert.ToInt32(testResult, 16);
            }
            catch
            {
                // Many SysDiag tests do not have an HP_TEST_CODE associated with them, so a failed conversion is considered normal.
            }

            // Only the low four bits are kept: "1A3" parses to 0x1A3 = 419, and 419 & 0x0F = 3.
            return ((SubtestResultEnumerator)(uefiStatus & 0x0F));
        }
    }

    public class SystemDiagsLogEntry : IComparable
    {
        public bool IsValid { get; }
        /// <summary>
        /// Every line is expected to start with a timestamp exactly this many characters long.
        /// </summary>
        public static int UEFI_DATETIME_FORMAT_LENGTH = auo.hC().Length;
        public int LineEntryIndex { get; }
        public bool IsStartedMarker => System.Text.RegularExpressions.Regex.Match(Content, auo.Hy()).Success;
        public bool IsResultMarker => System.Text.RegularExpressions.Regex.Match(Content, auo.HZ()).Success;
        public bool IsPassIdMarker => Content.Contains(auo.Hz());
        public bool IsCompletedMarker => System.Text.RegularExpressions.Regex.Match(Content, auo.hA()).Success;
        public bool IsSelectedMarker => System.Text.RegularExpressions.Regex.Match(Content, auo.ha()).Success;
        /// <summary>
        /// The first four end in $, so as regular expressions they match only at the end of the
        /// content.
        /// </summary>
        public const string UEFI_TEST_STARTED_MARKER = " Started$";
        public const string UEFI_TEST_SELECTED_MARKER = " Selected$";
        public const string UEFI_TEST_COMPLETED_MARKER = " Completed$";
        public const string UEFI_TEST_RESULT_MARKER = " Completed - Result [0-9,A-F,a-f]$";
        public const string UEFI_TEST_PASSID_MARKER = "SysDiagCalculatePassID(): Test PassID ";
        public const string UEFI_SYSTEMID_MARKER = "[L]> System ID: ";

        /// <summary>
        /// These defaults remain when the line is empty or fails to parse, with IsValid false and
        /// LineEntryIndex 0.
        /// </summary>
        public DateTime Timestamp { get; } = DateTime.Now;
        public string Content { get; } = auo.hB();

        public SystemDiagsLogEntry(string line, int index)
        {
            if (string.IsNullOrEmpty(line))
            {
                return;
            }

            try
            {
                // A line shorter than the timestamp width makes Substring throw, and a timestamp
                // not in the format makes ParseExact throw. Both go to the catch before any
                // property is set.
                this.Timestamp = DateTime.ParseExact(line.Substring(0, UEFI_DATETIME_FORMAT_LENGTH), auo.hb(), System.Globalization.CultureInfo.InvariantCulture);
                // Only spaces are trimmed from the content, not tabs or line breaks.
                this.Content = line.Substring(UEFI_DATETIME_FORMAT_LENGTH).Trim(' ');
                this.LineEntryIndex = index;
                this.IsValid = true;
            }
            catch
            {
                // Do NOT lock down bad formatted data with error logs.
            }
        }

        public SystemDiagsLogEntry()
        {
        }

        public int CompareTo(object obj)
        {
            if (obj is SystemDiagsLogEntry logEntry)
            {
                // Entries sort by their line index, not by timestamp, which keeps log order even
                // when timestamps repeat.
                return this.LineEntryIndex.CompareTo(logEntry.LineEntryIndex);
            }

            // Any object that is not a log entry, including null, compares as equal.
            return 0;
        }
    }
}
