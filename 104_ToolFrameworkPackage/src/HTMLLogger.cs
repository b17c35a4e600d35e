/*
 * Builds an HTML report of tool run history by filling a template resource embedded in this
 * assembly. Tab loads the template and fills in localized labels, system information, a per-tool
 * summary as JSON, a per-run detail list as JSON and a session triplet. The two public Get methods
 * then either strip a set of markers (fragment) or swap them for other text (standalone). WriteLog
 * keeps only history records and passes the standalone page to the platform to write as a file.
 * Localized text comes from the virtual GetLocalizedString, whose base version returns the key
 * unchanged.
 */
using App.Text;
using Newtonsoft.Json;
using Results;
using System.Linq;

namespace ToolFrameworkPackage;

/// <summary>
/// Logs the tools usage and effectiveness history
/// </summary>
public class HTMLLogger : LocalizedHTMLLogger, ILogWriter
{
    private readonly IPlatform platform;
    private readonly ILocalizedSystemInfo localizedSystemInfo;
    private readonly ISystemInfo systemInfo;
    private readonly ILocalizeContext Localize;
    private readonly string agent;
    private readonly string cso;

    public HTMLLogger(IPlatform platform, ILocalizedSystemInfo localizedSystemInfo, ISystemInfo systemInfo, ILocalizeContext localizeContext, IToolFramework framework = null)
    {
        this.platform = platform;
        this.localizedSystemInfo = localizedSystemInfo;
        this.systemInfo = systemInfo;
        this.Localize = localizeContext;
        // With no framework, both session values become empty strings, so the triplet JSON and the
        // log file call still receive non-null strings.
        this.agent = framework?.AgentSession ?? string.Empty;
        this.cso = framework?.CSOSession ?? string.Empty;
    }

    /// <summary>
    /// Returns the formatted output of test history
    /// </summary>
    /// <param name="toolResultList"></param>
    /// <returns>Detailed tool history file</returns>
    public string GetLogAsFragment(IEnumerable<DisplayedHistoryRecord> toolResultList)
    {
        // These are the same six markers GetLogAsStandalone replaces, so the fragment and
        // standalone outputs differ only in these markers and in what replaces GetText107.
        var toRemoveList = new List<string>
        {
            StringTable.GetText101(),
            StringTable.GetText102(),
            StringTable.GetText103(),
            StringTable.GetText104(),
            StringTable.GetText105(),
            StringTable.GetText106()
        };

        // Tab finishes all its replacements before these keys are removed, so removal runs on the
        // fully filled template.
        return new TemplateFiller(this, Tab(toolResultList))
            .RemoveKeys(toRemoveList)
            .ReplaceText(StringTable.GetText107(), StringTable.GetText108())
            .ToString();
    }

    /// <summary>
    /// Returns the formatted output of test history and LogsLocation
    /// </summary>
    /// <param name="toolResultList"></param>
    /// <returns>Detailed tool history file</returns>
    public string GetLogAsStandalone(IEnumerable<HistoryRecord> toolResultList)
    {
        // The Select is deferred, and Tab enumerates this sequence several times (summary, details
        // and one Where per group), so new DisplayedHistoryRecord objects are built on each pass.
        var displayed = toolResultList.Select(c => new DisplayedHistoryRecord(c));
        var file = new TemplateFiller(this, Tab(displayed));

        return file.ReplaceText(StringTable.GetText101(), StringTable.GetText109())
            .ReplaceText(StringTable.GetText102(), StringTable.GetText110())
            .ReplaceText(StringTable.GetText103(), StringTable.GetText111())
            .ReplaceText(StringTable.GetText104(), StringTable.GetText112())
            .ReplaceText(StringTable.GetText105(), StringTable.GetText113())
            .ReplaceText(StringTable.GetText106(), StringTable.GetText114())
            .ReplaceText(StringTable.GetText107(), StringTable.GetText115())
            .ToString();
    }

    private string Tab(IEnumerable<DisplayedHistoryRecord> toolResultList)
    {
        var toRemoveList = new List<string>
        {
            StringTable.GetText116(),
            StringTable.GetText117(),
            StringTable.GetText118(),
            StringTable.GetText119(),
            StringTable.GetText120(),
            StringTable.GetText121(),
            StringTable.GetText51(),
            StringTable.GetText122(),
            StringTable.GetText123(),
            StringTable.GetText124(),
            StringTable.GetText125(),
            StringTable.GetText126(),
            StringTable.GetText127(),
            StringTable.GetText128(),
            StringTable.GetText129(),
            StringTable.GetText130(),
            StringTable.GetText131(),
            StringTable.GetText132(),
            StringTable.GetText133(),
            StringTable.GetText134(),
            StringTable.GetText29(),
            StringTable.GetText30()
        };

        // Order matters: wrapped placeholders are localized first, then the JSON blocks are
        // inserted, and ReplaceEncoded runs last over the whole filled text, replacing bare keys
        // wherever they occur.
        return new TemplateFiller(this, ToolUtilities.ExtractResource(platform.GetAssembly(typeof(HTMLLogger)), StringTable.GetText135()))
            .ReplaceLocalized(toRemoveList)
            .ReplaceText(StringTable.GetText136(), SystemInfoKeyValuePairs())
            .ReplaceText(StringTable.GetText137(), ToolLoggingSummaryToJson(toolResultList))
            .ReplaceText(StringTable.GetText138(), ToolLoggingDetailsToJson(toolResultList))
            .ReplaceText(StringTable.GetText139(), JsonConvert.SerializeObject(new Triplet<string, string, string>(agent, cso, platform.GetProgramName())))
            .ReplaceEncoded(new List<string>
            {
                StringTable.GetText140(),
                StringTable.GetText141(),
                StringTable.GetText142()
            })
            .ToString();
    }

    private string SystemInfoKeyValuePairs()
    {
        // ToDictionary throws ArgumentException if two keys are equal after HTML encoding.
        return JsonConvert.SerializeObject(localizedSystemInfo.LocalizedSystem.ToDictionary(i => HtmlEncodeSystemInfoKeyValuePairKey(i), i => HtmlEncodeSystemInfoKeyValuePairValue(i)));
    }

    private string ToolLoggingSummaryToJson(IEnumerable<DisplayedHistoryRecord> toolResultList)
    {
        // A null list yields a fixed StringTable value in place of the JSON array.
        if (toolResultList == null)
        {
            return StringTable.GetText10();
        }

        List<ToolLoggingSummary> toolLoggingSummaries = [];

        // Records are grouped by the combined value of Id + Instance, then refiltered on each
        // field separately. Example: A/1 at 10:00, B/1 at 9:00 and A/1 at 11:00 give two
        // summaries, A/1 first because it appears first.
        foreach (DisplayedHistoryRecord toolResult in toolResultList.DistinctBy(a => a.Id + a.Instance))
        {
            var results = toolResultList.Where(c => c.Id == toolResult.Id && c.Instance == toolResult.Instance).OrderByDescending(c => c.StartTime);

            // First cannot fail, because toolResult itself matches the filter. Newest-first
            // ordering makes this the latest run, so A/1 reports the 11:00 result.
            DisplayedHistoryRecord toolResultFirst = results.First();
            var toolLoggingSummary = new ToolLoggingSummary
            {
                Id = toolResultFirst.Id,
                Instance = toolResultFirst.Instance,
                Name = platform.HtmlEncode(toolResultFirst.ToolName),
                TotalRuns = results.Count(),
                TotalRunTime = HistoryRecord.FormatElapsedTime(TimeSpan.FromTicks(results.Sum(a => a.ElapsedTime.Ticks))),
                LastResult = platform.HtmlEncode(toolResultFirst.Result.ToString()),
                LastRunResultType = toolResultFirst.ResultType
            };

            toolLoggingSummaries.Add(toolLoggingSummary);
        }

        return JsonConvert.SerializeObject(toolLoggingSummaries);
    }

    private string ToolLoggingDetailsToJson(IEnumerable<DisplayedHistoryRecord> toolResultList)
    {
        if (toolResultList == null)
        {
            return StringTable.GetText10();
        }

        List<ToolLoggingDetail> toolLoggingDetails = [];

        // Each record appears once in the output. Groups follow first-appearance order, and runs
        // within a group are newest first.
        foreach (DisplayedHistoryRecord toolResult in toolResultList.DistinctBy(a => a.Id + a.Instance))
        {
            var results = toolResultList.Where(c => c.Id == toolResult.Id && c.Instance == toolResult.Instance).OrderByDescending(c => c.StartTime);

            foreach (DisplayedHistoryRecord toolResultSub in results)
            {
                // Only the days, hours, minutes and seconds components are passed. A run of 1 day
                // 2 h 3 min 4.5 s gives 1, 2, 3 and 4, and the fraction is dropped.
                var formattedElapsedTime = string.Format(StringTable.GetText143(), toolResultSub.ElapsedTime.Days, toolResultSub.ElapsedTime.Hours, toolResultSub.ElapsedTime.Minutes, toolResultSub.ElapsedTime.Seconds);
                var toolLoggingDetail = new ToolLoggingDetail
                {
                    Id = toolResultSub.Id,
                    Instance = toolResultSub.Instance,
                    ToolName = platform.HtmlEncode(toolResultSub.ToolName),
                    ToolVersion = toolResultSub.ToolVersion + StringTable.GetText144() + toolResultSub.ExecutableVersion + StringTable.GetText145(),
                    ErrorCode = toolResultSub.ErrorCode,
                    FailureId = toolResultSub.FailureId,
                    FormattedStartTime = toolResultSub.StartTime.ToString(),
                    FormattedStopTime = toolResultSub.StopTime.ToString(),
                    FormattedElapsedTime = formattedElapsedTime,
                    FormattedResult = platform.HtmlEncode(toolResultSub.Result.ToString()),
                    LogData = toolResultSub.LogData
                };

                toolLoggingDetails.Add(toolLoggingDetail);
            }
        }

        return JsonConvert.SerializeObject(toolLoggingDetails);
    }

    /// <summary>
    /// Work is done synchronously, and a completed task is returned. A null list writes nothing.
    /// </summary>
    public Task WriteLog(IEnumerable<EventLogEntryBase> toolResultList)
    {
        if (toolResultList == null)
        {
            return Task.CompletedTask;
        }

        // Entries that are not HistoryRecord are silently left out.
        IEnumerable<HistoryRecord> historyRecords = toolResultList.OfType<HistoryRecord>();
        // With a null platform, the null-conditional call skips argument evaluation too, so no
        // report is built. systemInfo must be non-null here.
        platform?.WriteLogFile(GetLogAsStandalone(historyRecords), cso, systemInfo.SerialNumber, systemInfo.BiosVersion, StringTable.GetText100());
        return Task.CompletedTask;
    }

    private string HtmlEncodeSystemInfoKeyValuePairKey(KeyValuePair<string, string> arg)
    {
        return platform.HtmlEncode(arg.Key);
    }

    private string HtmlEncodeSystemInfoKeyValuePairValue(KeyValuePair<string, string> arg)
    {
        return platform.HtmlEncode(arg.Value);
    }

    /// <summary>
    /// Holds the template text and applies each replacement to the current text in place, returning
    /// itself so calls chain in order. string.Replace is ordinal and case-sensitive and throws on
    /// an empty search string.
    /// </summary>
    private class TemplateFiller
    {
        private readonly IPlatform platform;
        private string file;

        private HTMLLogger Logger
        {
            get;
        }

        public TemplateFiller(HTMLLogger logger, string template)
        {
            this.platform = logger.platform;
            this.file = template;
            this.Logger = logger;
        }

        public TemplateFiller RemoveKeys(List<string> keys)
        {
            foreach (var str in keys)
            {
                this.file = this.file.Replace(str, string.Empty);
            }

            return this;
        }

        public TemplateFiller ReplaceText(string oldValue, string newValue)
        {
            this.file = this.file.Replace(oldValue, newValue);
            return this;
        }

        public TemplateFiller ReplaceLocalized(List<string> keys)
        {
            foreach (var str in keys)
            {
                // The placeholder is the key wrapped between two StringTable pieces. It is
                // replaced with the HTML-encoded localized text for the bare key.
                this.file = this.file.Replace(StringTable.GetText152() + str + StringTable.GetText153(), platform.HtmlEncode(Logger.GetLocalizedString(str)));
            }

            return this;
        }

        /// <summary>
        /// Unlike ReplaceLocalized, this matches the bare key text with no wrapping.
        /// </summary>
        public TemplateFiller ReplaceEncoded(List<string> keys)
        {
            foreach (var str in keys)
            {
                var newValue = platform.HtmlEncode(Logger.GetLocalizedString(str));
                this.file = this.file.Replace(str, newValue);
            }

            return this;
        }

        public override string ToString()
        {
            return this.file;
        }
    }
}

/// <summary>
/// The base implementation returns the key itself; in the code shown here HTMLLogger does not
/// override it, so placeholders receive their own keys as text.
/// </summary>
public class LocalizedHTMLLogger
{
    public virtual string GetLocalizedString(string key)
    {
        return key;
    }

    public virtual string GetInvariantString(string key)
    {
        return key;
    }
}
