namespace ToolFrameworkPackage.Uefi
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json;

    /// <summary>
    /// Splits a raw trace into runs. Each run starts at a begin-log line and lasts until the next
    /// one.
    /// </summary>
    public class SystemDiagsLogHistory
    {
        /// <summary>
        /// Diagnostics run history
        /// </summary>
        public List<SystemDiagsRunLog> Runs { get; set; } = [];

        public SystemDiagsLogHistory(string[] trace)
        {
            List<SystemDiagsLogEntry> currentRun = [];

            // Index each trace line to keep its sequence in the file
            int lineIndex = 0;
            foreach (string line in trace)
            {
                try
                {
                    // The index goes up even when parsing fails, so LineEntryIndex always matches
                    // the line's position in the input array.
                    var entry = new SystemDiagsLogEntry(line, lineIndex++);
                    // The begin-log line closes the previous run and becomes the first entry of
                    // the new one.
                    if (line.Contains(HpConstant.HP_SYSTEM_DIAGNOSTICS_BEGIN_LOG))
                    {
                        AppendEntriesToRunSequence(currentRun);
                        currentRun = []; // Start a new run
                    }
                    currentRun.Add(entry);
                }
                catch { } // noop for moving forward 
            }

            // Flush out the current run
            AppendEntriesToRunSequence(currentRun);
        }

        private void AppendEntriesToRunSequence(List<SystemDiagsLogEntry> entries)
        {
            // An empty list adds no run. This happens when the very first line is a begin-log line
            // or the trace is empty.
            if (entries.Count() > 0)
            {
                var run = new SystemDiagsRunLog(entries);
                Runs.Add(run);
            }
        }

        public SystemDiagsLogHistory(){ }
    }

    /// <summary>
    /// Represents a selection made while running system diagnostics UEFI,
    /// the test runs it started (<see cref="SystemDiagsLogTestRun"/>) and its
    /// execution time.
    /// </summary>
    public class SystemDiagsLogSelection
    {
        public string Name { get; } = string.Empty;

        public List<SystemDiagsLogTestRun> SystemDiagsTestRuns = new List<SystemDiagsLogTestRun>();

        /// <summary>
        /// MaxValue and MinValue act as "not set yet" values, so IsValid is false until an end
        /// marker arrives.
        /// </summary>
        public DateTime StartTime { get; set; } = DateTime.MaxValue;

        public DateTime EndTime { get; set; } = DateTime.MinValue;

        public string PassId { get; set; } = string.Empty;

        public List<SystemDiagsLogEntry> Trace { get; } = [];

        /// <summary>
        /// Summary of the selection's execution or of the mismatch found
        /// </summary>
        public string Log { get; set; } = string.Empty;

        /// <summary>
        /// Indicates whether the selection has a start time before its end time
        /// </summary>
        public bool IsValid => StartTime < EndTime;

        /// <summary>
        /// Grab the log as a list of strings
        /// </summary>
        public List<string> SequenceAsString => new List<string>(Trace.Select(t => $"{t.Timestamp} {t.Content}"));

        public override string ToString()
        {
            return string.Join(System.Environment.NewLine, this.SequenceAsString);
        }

        public SystemDiagsLogSelection(SystemDiagsLogEntry entry)
        {
            // Name is the selection line with the selected marker removed by pattern. Completion
            // markers are matched against this name.
            Name = Regex.Replace(entry.Content, HpConstant.HP_SYSTEM_DIAGNOSTICS_SELECTED_MARKER, string.Empty);
            StartTime = entry.Timestamp;
            Trace.Add(entry);
        }

        public SystemDiagsLogSelection() { }

        /// <summary>
        /// Appends a system diags log entry to the selection and updates
        /// its end time, pass id and test runs from the markers found.
        /// </summary>
        /// <param name="entry"><see cref="SystemDiagsLogEntry">Contains time stamp and content</see></param>
        public void Append(SystemDiagsLogEntry entry)
        {
            // Add to trace
            Trace.Add(entry);

            // Look for markers that indicate that we're at the end of 
            // the running test
            if (entry.IsCompletedMarker)
            {
                // Removes the "[equals]" or "[notequals]" tag along with one space on either side,
                // so only the test name is compared with Name.
                string contentWithoutCompletedMarker = Regex.Replace(entry.Content, @"[ ]?\[(equals|notequals)\][ ]?", string.Empty);

                // Containment is checked both ways and ignores case, so a completion line that is
                // a shorter or longer form of the selected name still counts as this selection's
                // end.
                if (contentWithoutCompletedMarker.Contains(Name, StringComparison.InvariantCultureIgnoreCase)
                    || Name.Contains(contentWithoutCompletedMarker, StringComparison.InvariantCultureIgnoreCase))
                {
                    EndTime = entry.Timestamp; // Set end time to latest entry. Each test end marker will wrap up start/end execution time

                    // Create the Log entry message
                    Log = $"Completed {this.Name} test start time: {StartTime} end time: {EndTime}";
                }
                else // found a completed marker of another test
                {
                    Log = $"Exception caught test {this.Name} completed with: {contentWithoutCompletedMarker}";
                }
            }
            else if (entry.IsPassIdMarker) // Check for ID: in content
            {

                // The trailing period is removed, so for example "ID: 42." gives a PassId of "42".
                PassId = entry.Content.Replace(HpConstant.HP_SYSTEM_DIAGNOSTICS_ID_MARKER, string.Empty).TrimEnd('.');

                Log = $"{this.Name} test start time: {StartTime} pass id: {PassId}";

                // Note, once we detect the end time, we won't reset it
                if (this.EndTime == DateTime.MinValue)
                {
                    this.EndTime = entry.Timestamp; // Set end time to latest entry. Each test end marker will wrap up start/end execution time
                }
            }
            else if (entry.IsStartedMarker)
            {
                SystemDiagsTestRuns.Add(new SystemDiagsLogTestRun(entry));
            }
            else
            {
                // Any other filtered entry, which in practice is a result marker, goes to every
                // test run started so far. Each run then decides by name whether the result
                // belongs to it.
                foreach (SystemDiagsLogTestRun run in SystemDiagsTestRuns)
                {
                    run.Append(entry);
                }
            }
        }
    }

    /// <summary>
    /// Represents an entry that identifies a test that is either running or completed,
    /// and its result code.
    /// </summary>
    public class SystemDiagsLogTestRun
    {
        /// <summary>
        /// Uses &lt;= rather than &lt;, so a result logged with the same timestamp as its start
        /// still makes the run valid.
        /// </summary>
        public bool IsValid => StartTime <= EndTime;

        public string Name { get; } = string.Empty;

        public DateTime StartTime { get; set; } = DateTime.MaxValue;

        public DateTime EndTime { get; set; } = DateTime.MinValue;

        public string Result { get; set; } = string.Empty;

        public string Log { get; set; } = string.Empty;

        public SystemDiagsLogTestRun(SystemDiagsLogEntry entry)
        {
            // Name is the started line with the auto-name marker removed, and it must match the
            // result text exactly.
            Name = Regex.Replace(entry.Content, HpConstant.HP_SYSTEM_DIAGNOSTICS_AUTO_NAME_MARKER, string.Empty);
            StartTime = entry.Timestamp;
            Log = $"{Name} test start time: {StartTime}";
        }

        public SystemDiagsLogTestRun() { }

        /// <summary>
        /// Appends a system diags log entry indicating the result
        /// of a test has completed and its result code.
        /// </summary>
        /// <param name="entry"></param>
        public void Append(SystemDiagsLogEntry entry)
        {
            // StartTime begins at MaxValue and EndTime at MinValue, so a run only becomes valid
            // once a matching result sets EndTime. After that, later result markers are ignored
            // and the first result stands.
            if (IsValid)
            {
                return; // Avoid changing test session result
            }

            // Look for markers that indicate that we're at the end of 
            // the running test and process the result        
            if (entry.IsResultMarker)
            {
                string test = Regex.Replace(entry.Content, HpConstant.HP_SYSTEM_DIAGNOSTICS_RETURNS_MARKER, string.Empty);
#pragma warning disable CA1305
                // This is an exact, case-sensitive match, unlike the selection's completion check.
                // A result for any other test name only rewrites Log and leaves EndTime unset.
                if (test.Equals(Name) == true)
#pragma warning restore CA1305
                {
                    EndTime = entry.Timestamp; // Set end time to latest entry. Each test end marker will wrap up start/end execution time
                    // Keeps only a standalone 0 or a code from 10000 through 10028 whose last
                    // digit is 0 to 8, with an optional leading minus. For example "returns
                    // -10013" gives "-10013". When nothing matches, Result is an empty string.
                    Result = Regex.Match(entry.Content, @"-?\b(0|100[0-2][0-8])\b").Value.Trim();
                    Log = $"{Name} test start time: {StartTime} end time: {EndTime} result: {Result}";
                }
                else
                {
                    Log = $"Exception caught test {Name} completed with: {test}";
                }
            }
        }
    }

    /// <summary>
    /// Represents the sequence of events of a single system diags run,
    /// broken down into the user selections and the tests they started.
    /// </summary>
    public class SystemDiagsRunLog
    {
        public bool IsValid { get; }

        /// <summary>
        /// Grab the log as a list of strings
        /// </summary>
        public List<string> SequenceAsString => new List<string>(this.Trace.Select(d => $"{d.Timestamp} {d.Content}"));

        public override string ToString()
        {
            return string.Join(System.Environment.NewLine, this.SequenceAsString);
        }

        /// <summary>
        /// Captures the run sequence from a potentially large log
        /// </summary>
        /// <param name="trace"></param>
        public SystemDiagsRunLog(IEnumerable<SystemDiagsLogEntry> trace)
        {
            // An empty trace leaves IsValid false, StartTime and EndTime at construction time, and
            // no selections.
            if (trace == null || trace.Count() == 0)
            {
                return;
            }

            this.StartTime = trace.FirstOrDefault()?.Timestamp ?? DateTime.MinValue;
            // The trace is known to be non-empty here, so Last() does not throw.
            this.EndTime = trace.Last()?.Timestamp ?? DateTime.MinValue;

            // Only the first begin-log line names the system. The rest of that line after the
            // marker becomes SystemId.
            SystemDiagsLogEntry? systemId = trace.Where(entry => entry.Content.Contains(HpConstant.HP_SYSTEM_DIAGNOSTICS_BEGIN_LOG)).FirstOrDefault();
            if (systemId != null)
            {
                this.SystemId = systemId.Content.Replace(HpConstant.HP_SYSTEM_DIAGNOSTICS_BEGIN_LOG, String.Empty);
            }

            this.IsValid = true;

            // Only look for meaningful things in the trace
            this.Trace = trace.Where(t => t.IsStartedMarker || t.IsResultMarker || t.IsPassIdMarker || t.IsCompletedMarker || t.IsSelectedMarker)
                    .OrderBy(t => t.LineEntryIndex).DistinctBy(t => new { t.Timestamp, t.Content })
                    .ToList();
            this.StoryLine = string.Join(Environment.NewLine, this.Trace.Select(d => $"{d.Timestamp} {d.Content}"));

            // Walk through the trace to collect the user selections
            SystemDiagsLogSelection? currentSelection = null;

            foreach (SystemDiagsLogEntry entry in this.Trace)
            {
                if (entry.IsSelectedMarker)
                {
                    // A selection that has no end time is dropped when the next selection starts.
                    // The trailing selection below is added even when it is invalid.
                    if (currentSelection?.IsValid == true)
                        UserSelections.Add(currentSelection); // Flush out
                    currentSelection = new SystemDiagsLogSelection(entry);
                }
                else
                {
                    // Entries that come before the first selection marker have no selection to
                    // join and are dropped.
                    currentSelection?.Append(entry);
                }
            }

            // Add any trailing selections
            if (currentSelection != null)
                UserSelections.Add(currentSelection);
        }

        public SystemDiagsRunLog() { }

        public List<SystemDiagsLogEntry> Trace { get; } = [];

        public string StoryLine { get; set; } = string.Empty;

        public string SystemId { get; } = string.Empty;

        public List<SystemDiagsLogSelection> UserSelections { get; } = [];

        /// <summary>
        /// A run built from an empty trace, or with the parameterless constructor, reports its
        /// construction time as both start and end.
        /// </summary>
        public DateTime StartTime { get; } = DateTime.Now;

        public DateTime EndTime { get; } = DateTime.Now;
    }

    /// <summary>
    /// Supplies metadata that are useful for each test item in grids or other lists,
    /// such as its name, caption, description and arguments.
    /// </summary>
    public class TestDescription
    {
        [JsonIgnore]
        public string FileName { get; set; } = string.Empty;

        [JsonIgnore]
        public string Exception { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;
        [JsonIgnore]
        public string Caption { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string Arguments { get; set; } = string.Empty;

        public string Id { get; set; } = string.Empty;

        public TestDescription(string name, string arguments, string? caption = null, string exception = "false", string filename = "")
        {
            Name = name;
            // When no caption is given, Name is used as the caption.
            Caption = caption == null ? Name : caption;
            Arguments = arguments;
            Exception = exception;
            FileName = filename;
        }

        public TestDescription() { }
    }

    public class UefiFile
    {
        public UefiFile() { }
    }

    /// <summary>
    /// Captures information about the system diags UEFI setup, such as the version
    /// of the diagnostics binary, its logs and its settings.
    /// </summary>
    public class UefiDiagnosticsExecutionContext
    {
        /// <summary>
        /// Version of the system diags binary
        /// </summary>
        public FileVersionInfo? UefiDiagnosticsVersion { get; private set; }

        /// <summary>
        /// History of the system diags runs
        /// </summary>
        public string SystemDiagsCeeHistory { get; private set; } = string.Empty;

        /// <summary>
        /// Log of the system diags session
        /// </summary>
        public string SystemDiagsLog { get; private set; } = string.Empty;

        public DateTime LastRunFromWindows { get; private set; }

        /// <summary>
        /// Test coverage result on system diags
        /// </summary>
        public string TestCoverage { get; private set; } = string.Empty;

        /// <summary>
        /// Represents system diags settings
        /// </summary>
        public string SystemDiagsIni { get; private set; } = string.Empty;

        public string HpHwDiagTag { get; private set; } = string.Empty;

        /// <summary>
        /// Represents system diags factory input
        /// </summary>
        public string FactoryXml { get; private set; } = string.Empty;

        public UefiDiagnosticsExecutionContext()
        {
            // The mount point is opened and then disposed straight away, with nothing done in
            // between.
            using (new SystemMountPoint())
            {
            }
        }
    }

    public class UefiDiagnosticsEventArgs
    {
        public string caller { get; set; }

        public bool userinputreceived { get; set; }

        /// <summary>
        /// System diags meets criteria for running
        /// </summary>
        public bool uefidiagnosticsmeetcriteria { get; set; }

        /// <summary>
        /// System diags driver version meets criteria for running
        /// </summary>
        public bool uefidiagnosticsversionmeetscriteria { get; set; }

        /// <summary>
        /// System diags version
        /// </summary>
        public string uefidiagnosticsversion { get; set; } = string.Empty;

        /// <summary>
        /// Name of the process that produces the system diags run
        /// </summary>
        public string processName { get; set; } = string.Empty;

        /// <summary>
        /// Whether the PIN Cycle meets the criteria for qualification
        /// </summary>
        public bool pincyclemeetscriteria { get; set; }

        /// <summary>
        /// Whether FastBoot meets the criteria for qualification
        /// </summary>
        public bool fastbootmeetscriteria { get; set; }

        /// <summary>
        /// Whether BitLocker meets the criteria for qualification
        /// </summary>
        public bool bitlockermeetscriteria { get; set; }

        /// <summary>
        /// Whether a result of a system diags run is pending
        /// </summary>
        public bool haspendingresult { get; set; }

        /// <summary>
        /// Whether system diags can run
        /// </summary>
        public bool uefidiagnosticscanrun { get; set; }

        /// <summary>
        /// Whether the user agrees to reboot
        /// </summary>
        public bool useragreestoreboot { get; set; }

        /// <summary>
        /// Whether user choose to cancel system diags execution
        /// </summary>
        public bool usercanceled { get; set; }

        /// <summary>
        /// Content of Ceemment file
        /// </summary>
        public Dictionary<string, string> ceement { get; set; } = [];

        /// <summary>
        /// Xml content for passing a scanning xml file
        /// </summary>
        public string xml { get; set; } = string.Empty;

        /// <summary>
        /// The trace capture
        /// </summary>
        public string trace { get; set; } = string.Empty;

        /// <summary>
        /// The test log
        /// </summary>
        public string testlog { get; set; } = string.Empty;
    }
}
