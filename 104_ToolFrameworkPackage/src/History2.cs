/*
 * Keeps a thread-safe in-memory collection of test history records. Initialize seeds it from
 * stored record events, and LogReading adds to it as test results come in. LogReading turns each
 * ITestResult into a HistoryRecord, adds the batch to the collection, passes it to every
 * configured log writer, and then rewrites the standalone HTML log through Flush. A CDX tool's
 * record copies its failure and pass ids from the result. Any other record computes a pass id, and
 * on failure it may take a warranty-based failure id from its metadata. Callers read records by
 * session, by time window, or newest-first with tool titles refreshed from the loaded tool
 * contexts.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using Serilog.Events;
using ToolFrameworkPackage;
using App.Text;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// History data.
    /// </summary>
    public class History2: IHistory, IInitialize<IHistory>
    {
        /// <summary>
        /// Gets all the history records.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<HistoryRecord> Records
        {
            get
            {
                // Each read rewrites ToolName on the stored records themselves, so a renamed or
                // newly loaded tool shows its current title.
                UpdateToolTitles(records);
                // OrderByDescending is deferred, so the sort runs when the caller enumerates, not
                // when the getter returns.
                return records.OrderByDescending(time => time.StartTime);
            }
        }

        /// <summary>
        /// Holds all the history records.
        /// </summary>
        [JsonProperty]
        private readonly ConcurrentBag<HistoryRecord> records = new ConcurrentBag<HistoryRecord>();

        /// <summary>
        /// History consturctor, instantiates a new History class instance.
        /// </summary>
        public History2(
            IPlatform platform,
            ILocalizedSystemInfo localizedSystemInfo,
            ISystemInfo systemInfo,
            IToolFramework framework,
            ILocalizeContext localizeContext,
            IServiceProvider provider,
            List<ILogWriter>? writers = null)
        {
            // A missing session becomes an empty string, which LogHTMLStandaloneAsync passes to
            // Platform.WriteLogFile.
            Cso = framework.CSOSession ?? string.Empty;
            Platform = platform;
            this.systemInfo = systemInfo;
            this.localizedSystemInfo = localizedSystemInfo;
            this.localizeContext = localizeContext;
            Framework = framework;
            // With no writers given, the list is empty and LogReading skips straight to Flush.
            Writers = writers ?? [];
            _serviceProvider = provider;
        }

        public Task<IHistory> Initialize()
        {
            // The bag does no deduplication, so each call adds every returned event again.
            foreach (HistoryRecord log in RecordLogger.GetRecordLogEvents())
                records.Add(log);
            
            // All the work above is synchronous, so the task is already complete when it is
            // returned.
            return Task.FromResult<IHistory>(this);
        }

        /// <summary>
        /// Builds the instance with the same arguments as the constructor and does not call
        /// Initialize.
        /// </summary>
        public static History2 Create(
            IPlatform platform,
            ILocalizedSystemInfo localizedSystemInfo, 
            ISystemInfo systemInfo, 
            IToolFramework framework, 
            ILocalizeContext localizeContext, 
            IServiceProvider provider,
            List<ILogWriter>? writers = null)
                => new History2(platform, localizedSystemInfo, systemInfo, framework, localizeContext, provider, writers);

        /// <summary>
        /// <see cref="IHistory"/>
        /// </summary>
        public Task Flush() => Task.Run(LogHTMLStandaloneAsync);

        /// <summary>
        /// Return matching history for the given sessionContext
        /// </summary>
        /// <param name="sessionContext">session context to lookup</param>
        /// <returns>The history records matched to the session context.</returns>
        public IEnumerable<HistoryRecord> GetRecords(ISessionContext sessionContext)
        {
            List<HistoryRecord> matchingList = [];

            // A failure anywhere below is swallowed, and the caller gets whatever was matched up
            // to that point.
            try
            {
                // A null context gives an empty list, not an exception.
                if (sessionContext == null) return matchingList;

                // Ids are compared as Guid values, not as raw values. If building one throws, the
                // catch ends the search.
                Guid id = new Guid(sessionContext.SessionId);
                foreach (var h in records)
                {
                    // A record matches only when both its session id and its LaunchPoint equal the
                    // context's. Records without SessionData are skipped.
                    if (h.SessionData != null && new Guid(h.SessionData.SessionId) == id 
                        && h.SessionData.LaunchPoint == sessionContext.LaunchPoint)
                        matchingList.Add(h);
                }
            }
            catch (Exception) {}

            return matchingList;

        }

        /// <summary>
        /// Return history with start and end time conditions.
        /// </summary>
        /// <param name="start">start time.</param>
        /// <param name="end">end time.</param>
        /// <returns>The history records matched between start and end times.</returns>
        public IEnumerable<HistoryRecord> GetRecords(DateTime start, DateTime end) 
            => records.Where(h => h.StartTime >= start && h.StopTime <= end);

        /// <summary>
        /// Log the test results into event log using supplied records.
        /// </summary>
        /// <param name="results">test results to log.</param>
        /// <returns>history records.</returns>
        public async Task<IEnumerable<HistoryRecord>> LogReading(IEnumerable<ITestResult> results, ISessionContext? session = null)
        {
            // The new records are already in the shared bag before any writer runs, so a writer
            // failure does not remove them.
            var historyRecords = LogTestsResults(results, session);
            foreach (var writer in Writers)
            {
                // Each writer is tried separately, so one failing writer does not stop the rest.
                try
                {
                    await writer.WriteLog(historyRecords);
                }
                catch (Exception ex)
                {
                    // The failure is logged under event id 410 with the exception message, and the
                    // loop moves on.
                    await new EventLogger(StringTable.GetText33()).ErrorAsync(
                        StringTable.GetText34(),
                        (EventLoggerInstanceId)410, ex.Message);
                }
            }
            // Flush rebuilds the HTML file from the whole history, not just this batch.
            await Flush();
            // Only the records created by this call are returned.
            return historyRecords;
        }

        /// <summary>
        ///     This methods returns the last test restult of an specific tool
        /// </summary>
        /// <param name="id">test id</param>
        /// <returns>null if there are any record, or the last result.</returns>
        public bool? GetLastResult(Guid id)
        {
            // Picks the newest record for this tool id by StartTime.
            HistoryRecord? lastResult = (from h in records
                where h.Id == id
                orderby h.StartTime descending
                select h)?.FirstOrDefault();

            // Returns true when the tool has no record or its newest record did not fail, so the
            // result is never null. Example: an older Passed record and a newer Failed record give
            // false.
            return lastResult == null || lastResult.Result != State.Failed;
        }

        public void DeleteRecords()
        {
            // Empties the in-memory records before the event log entries under the same source are
            // deleted.
            records.Clear();
            new EventLogger(StringTable.GetText33()).Delete();
        }

        #region private methods

        ///<summary>
        /// Update the tool titles in the records from the tool context.
        ///</summary>
        private void UpdateToolTitles(IEnumerable<HistoryRecord> records)
        {
            // A null collection, or a framework, loader or dictionary that is not available,
            // leaves every name as it was.
            if (records == null)
                return;

            ICollection<IToolContext>? toolContexts = Framework?.ToolLoader?.ToolContextDictionary?.Values;
            if (toolContexts == null)
                return;

            foreach (HistoryRecord r in records)
            {
                try
                {
                    // Searches all tool contexts for each record. When no tool has the record's
                    // Id, the existing ToolName is kept.
                    ITool? tool = toolContexts.Select(x => x.Tool).Where(t => t.Id == r.Id).FirstOrDefault();
                    r.ToolName = tool?.ToolName ?? r.ToolName;
                }
                catch (Exception ex)
                {
                    // An exception here, for example from a context without a tool, is logged as a
                    // warning with id 412, and the remaining records are still processed.
                    EventLogger eventLogger = new EventLogger(StringTable.GetText33());
                    // The warning task is discarded rather than awaited, so the Records getter
                    // does not wait on logging.
                    _ = eventLogger.WarningAsync(StringTable.GetText34(), (EventLoggerInstanceId)412, ex.Message);
                }
            }
        }

        private IEnumerable<HistoryRecord> LogTestsResults(IEnumerable<ITestResult> results, ISessionContext? session = null)
        {
            List<HistoryRecord> historyRecords = [];

            foreach (var result in results)
            {
                // Resolves every registered ITool for each result. If no tool has the result's Id,
                // tool is null and the general path below is used.
                var tool = _serviceProvider.GetServices<ITool>().FirstOrDefault(t => t.Id == result.Id);
                // CDX tools supply their own failure id and pass id, so they get a separate record
                // builder.
                if (tool is ICdxTool)
                {
                    historyRecords.Add(CreateCdxHistoryRecord(result, session));
                    continue;
                }
                // These records carry the given session as SessionData, so GetRecords(ISessionContext)
                // can match them.
                HistoryRecord historyRecord = CreateHistoryRecord(result, session);
                historyRecords.Add(historyRecord);
            }

            // Records reach the shared bag only after the whole batch is built, so if building any
            // record throws, none from this call are added.
            foreach (var historyRecord in historyRecords)
            {
                records.Add(historyRecord);
            }

            return historyRecords;
        }

        private HistoryRecord CreateHistoryRecord(ITestResult result, ISessionContext session = null)
        { 
            // FailureId starts at the default text and changes only if the failure's metadata
            // yields a valid warranty.
            HistoryRecord historyRecord = new()
            {
                ToolName = result.ToolName,
                ToolNameInvariant = result.ToolNameInvariant,
                Id = result.Id,
                ToolVersion = result.ToolVersion,
                StartTime = result.StartTime,
                StopTime = result.EndTime,
                Result = result.ExecutionState,
                LogData = result.LogData,
                Instance = result.Instance,
                ApplicationStartTime = systemInfo.ApplicationStartTime,
                ExecutableVersion = systemInfo.ApplicationVersion?.ToString() ?? string.Empty,
                SessionData = session,
                FailureId = StringTable.GetText10(),
                ErrorCode = result.ErrorCode ?? StringTable.GetText10(),
                WarningCode = result.WarningCode ?? StringTable.GetText10(),
            };
            //Update pass id on record.
            historyRecord.PassID = result.ExecutionState == State.Passed
                    ? PassID.CalculatePassID(result.Id,
                        PassID.AppType.PSG,
                        systemInfo.ApplicationVersion?.ToString() ?? string.Empty)
                    : string.Empty;
            // Runs after the defaults are set, because it may overwrite FailureId and ErrorCode.
            UpdateToolMetaData(historyRecord, result);
            return historyRecord;
        }

        /// <summary>
        /// Update the tool metadata on the history record.
        /// </summary>
        /// <param name="historyRecord">History record to update.</param>
        /// <param name="result">Test result to update from.</param>
        private void UpdateToolMetaData(HistoryRecord historyRecord, ITestResult result)
        {
            // Without metadata, the record keeps its default FailureId and ErrorCode.
            if (result.MetaData == null)
                return;

            try
            {
                // Object type names with simple assembly names are embedded in the JSON, and
                // MetaDataType is stored as well, so the JObject carries what is needed to rebuild
                // the concrete type.
                JsonSerializer jsonSerializer = new JsonSerializer
                {
                    TypeNameAssemblyFormatHandling = Newtonsoft.Json.TypeNameAssemblyFormatHandling.Simple,
                    TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Objects, //required to be a decerializable string
                };
                JObject result_metadataToJson = JObject.FromObject(result.MetaData, jsonSerializer);
                historyRecord.MetaData = result_metadataToJson;
                historyRecord.MetaDataType = result.MetaData.GetType();

                // MetaData and MetaDataType are already set by now, so an error below still leaves
                // them on the record.
                if (result.ExecutionState == State.Failed)
                {
                    // A ToolError that cannot be converted to an unsigned value throws. The empty
                    // catch then leaves the default failure id in place.
                    uint testResultErrorCode = Convert.ToUInt32(result.MetaData.ToolError);
                    var warranty = new WarrantyGenerator(
                        result.Id,
                        testResultErrorCode,
                        systemInfo.SerialNumber,
                        testDate: result.StartTime);

                    // Only a valid warranty replaces the failure id and error code. Otherwise the
                    // defaults stay.
                    if (warranty.IsValid)
                    {
                        historyRecord.FailureId = warranty.ToString();
                        historyRecord.ErrorCode = warranty.ErrorCode;
                    }

                }

            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Create a history record from a CDX test result.
        /// </summary>
        /// <param name="result">The CDX test result.</param>
        /// <param name="session">The session context.</param>
        /// <returns>A history record.</returns>
        private HistoryRecord CreateCdxHistoryRecord(ITestResult result, ISessionContext? session = null)
        {
            // Unlike CreateHistoryRecord, this copies FailureId, ErrorCode and PassID straight
            // from the result. It sets no WarningCode and no metadata.
            HistoryRecord historyRecord = new()
            {
                ToolName = result.ToolName,
                ToolNameInvariant = result.ToolNameInvariant,
                Id = result.Id,
                ToolVersion = result.ToolVersion,
                StartTime = result.StartTime,
                StopTime = result.EndTime,
                Result = result.ExecutionState,
                LogData = result.LogData,
                Instance = result.Instance,
                ApplicationStartTime = systemInfo.ApplicationStartTime,
                ExecutableVersion = systemInfo.ApplicationVersion?.ToString() ?? string.Empty,
                SessionData = session,
                FailureId = result.FailureId ?? StringTable.GetText10(),
                ErrorCode = result.ErrorCode ?? StringTable.GetText10(),
                PassID = result.PassID ?? StringTable.GetText10(),
            };
            return historyRecord;
        }

        /// <summary>
        /// Writes the history as a standalone HTML log file.
        /// </summary>
        private async Task LogHTMLStandaloneAsync()
        {
            try
            {
                // Building the logger is inside the try, so a failure here is also logged instead
                // of faulting Flush.
                HTMLLogger htmlLogger = new HTMLLogger(Framework.Platform, localizedSystemInfo, systemInfo, localizeContext, null);
                // Reads the records through the framework's history instance, not through this
                // object directly.
                var history = await Framework.History.Instance;
                // The file is written with the session string, serial number and BIOS version as
                // arguments.
                Platform.WriteLogFile(htmlLogger.GetLogAsStandalone(history.Records), Cso,
                    systemInfo.SerialNumber, systemInfo.BiosVersion, StringTable.GetText100());
            }
            catch (Exception ex)
            {
                // Errors are logged with id 410 and not rethrown, so Flush completes even when the
                // write fails.
                EventLogger eventLogger = new EventLogger(StringTable.GetText33());
                await eventLogger.ErrorAsync(StringTable.GetText34(), (EventLoggerInstanceId)410, ex.Message);
            }
        }

        #endregion private methods

        #region private members
        /// <summary>
        /// Set once in the constructor and never reassigned.
        /// </summary>
        private readonly IPlatform Platform;
        private readonly ISystemInfo systemInfo;
        private readonly ILocalizedSystemInfo localizedSystemInfo;
        private readonly ILocalizeContext localizeContext;
        private readonly IToolFramework Framework;
        private readonly string Cso;
        private readonly List<ILogWriter> Writers;
        private readonly IServiceProvider _serviceProvider;

        private const string recordLogname = "HP Diagnostics";
        private const string recordNotificationSource = "Notification";
        #endregion
    }
}
