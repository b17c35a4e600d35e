/*
 * Holds the list of tool run records, saves it as a JSON log and feeds it to extra log writers.
 * Create loads the previous JSON log, falls back to its ".bk" copy, and otherwise starts empty.
 * The services are not serialized and are attached after loading. LogReading adds results and
 * commits immediately, and Flush commits on a worker thread. The records list serves as its own
 * lock and is taken before logAccessLock, which serializes the backup, the JSON write and the
 * writer calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ToolFrameworkPackage
{
    using MoreLinq;

    public class History : IHistory
    {
        private IPlatform Platform { get; set; }

        private ISystemInfo SystemInfo { get; set; }

        private IToolFramework Framework { get; set; }

        private List<ILogWriter> Writers { get; set; }
        
        // logAccessLock is to guarnatee the thread safe access to log file.
        private object logAccessLock = new object();

        [JsonIgnore]
        public IEnumerable<HistoryRecord> Records { get { lock( records ) { return TranslateToolNames( records ); } } }

        private IEnumerable<HistoryRecord> TranslateToolNames(List<HistoryRecord> historyRecords)
        {
            if (historyRecords == null)
            {
                return new List<HistoryRecord>();
            }

            var toolContextList = Framework?.ToolLoader?.ToolContextDictionary?.Values;
            if (toolContextList == null)
            {
                return historyRecords.OrderByDescending(r => r.StartTime).ToList();
            }

            foreach (var r in historyRecords)
            {
                try
                {
                    // Names follow the currently loaded tool with the same Id, and the stored name
                    // is kept when no tool matches. A failure on one record is ignored, so the
                    // rest are still translated.
                    var tool = toolContextList.Select(s => s.Tool).Where(t => t.Id == r.Id).FirstOrDefault();
                    r.ToolName = tool?.ToolName ?? r.ToolName;
                }
                catch
                {
                }
            }

            return historyRecords.OrderByDescending(r => r.StartTime).ToList();
        }

        [JsonProperty]
        private List<HistoryRecord> records = new List<HistoryRecord>();

        private object syncLock = new object();

        protected History()
        {
            // Requred by serialization process for Reading of the JSON log file
        }

        public static History Create(IPlatform platform, ISystemInfo systemInfo, IToolFramework framework, List<ILogWriter> writers = null )
        {
            // If reading this file throws, an existing copy of it is deleted and "<log>.bk" is
            // tried. If the backup is absent or also fails, an empty history is returned.
            string logfile = platform.GetFullLogPath("", ".json");

            try
            {
                // Try to read most recent log
                return History.Create( logfile, platform, systemInfo, framework, writers );
            }
            catch (System.Exception)
            {
                try
                {
                    // Deleting the unreadable log means the next CreateBackupLog finds no main
                    // file, so it leaves the backup untouched.
                    if ( File.Exists( logfile ) )
                    {
                        File.Delete( logfile );
                    }

                    logfile += ".bk";
                    // try to read back-up approach.
                    if (File.Exists(logfile))
                    {
                        return History.Create(logfile, platform, systemInfo, framework, writers);
                    }
                }
                catch (System.Exception)
                {

                }
            }

            // Nothing found, just create the thing we were told to create...
            return new History()
            {
                Platform = platform,
                SystemInfo = systemInfo,
                Framework = framework,
                Writers = writers == null ? new List<ILogWriter>(): writers
            };
        }

        public Task Flush()
        {
            // The task completes after the JSON log and every writer have run. Writer exceptions
            // are traced, not surfaced through the task.
            return Task.Run(() => CommitToDisk());
        }

        private void CommitToDisk( IEnumerable<HistoryRecord> historyRecords )
        {
            lock (logAccessLock)
            {
                // backup current json log file before commit to save system log.
                CreateBackupLog();

                // The whole history object is serialized here. The historyRecords argument only
                // goes to the writers.
                Platform.WriteLogFile( JsonConvert.SerializeObject( this ), "", ".json" );

                // output to other writers
                foreach( ILogWriter writer in Writers )
                {
                    // A failing writer is traced with its stack trace, and the remaining writers
                    // still run.
                    try
                    {
                        writer.WriteLog( historyRecords );
                    }
                    catch( System.Exception ex )
                    {
                        Framework.Trace.Error(writer.GetType().ToString() + "Failed.", ex.StackTrace );
                    }
                }
            }
        }

        private void CommitToDisk()
        {
            // Holding the records lock through the write keeps new records from being added in the
            // middle of a commit.
            lock (records)
            {
                CommitToDisk(TranslateToolNames(records));
            }
        }

        public IEnumerable<HistoryRecord> GetRecords( ISessionContext session )
        {
            lock( records )
            {
                // Both SessionId and LaunchPoint must match, and records without session data
                // never match. ToList takes a snapshot of the result under the lock.
                return records.Where( r => r.SessionData != null && r.SessionData.SessionId == session.SessionId && r.SessionData.LaunchPoint == session.LaunchPoint ).ToList();
            }
        }

        public IEnumerable<HistoryRecord> GetRecords( DateTime start, DateTime end )
        {
            lock( records )
            {
                // A record must lie entirely within the window, with both bounds inclusive. One
                // that started inside the window but stopped after end is excluded.
                return records.Where( r => r.StartTime >= start && r.StopTime <= end ).ToList();
            }
        }

        public void LogReading( IEnumerable<ITestResult> results, ISessionContext session = null )
        {
            lock( records )
            {
                // Writers receive the whole translated history, newest first, not just the results
                // added in this call.
                CommitToDisk( AddRecords(results, session));
            }
        }

        private IEnumerable<HistoryRecord> AddRecords( IEnumerable<ITestResult> results, ISessionContext session = null )
        {
            lock( records )
            {
                // The results are materialized once. The lock is reentrant, so taking it again
                // while LogReading holds it does not block.
                foreach( ITestResult result in results.ToList() )
                {
                    this.AddData(result, session);
                }
            }

            return TranslateToolNames(records.ToList());
        }

        private void AddData( ITestResult result, ISessionContext session = null )
        {
            HistoryRecord record = new HistoryRecord()
            {
                ToolName = result.ToolName,
                Id = result.Id,
                ToolVersion = result.ToolVersion,
                StartTime = result.StartTime,
                StopTime = result.EndTime,
                Result = result.ExecutionState,
				LogData = result.LogData,
                Instance = result.Instance,
                ApplicationStartTime = this.SystemInfo.ApplicationStartTime,
                ExecutableVersion = this.SystemInfo.ApplicationVersion.ToString(),
                SessionData = session
            };

            this.AddMetaDataToHistoryRecord(record, result);

            records.Add( record );
        }

        private void AddMetaDataToHistoryRecord( HistoryRecord record, ITestResult result )
        {
            if (result.MetaData == null)
            {
                return;
            }

            record.MetaData = JObject.FromObject(result.MetaData, new JsonSerializer() { TypeNameHandling = TypeNameHandling.Objects, TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple });
            record.MetaDataType = result.MetaData.GetType();

            if (result.ExecutionState == State.Failed)
            {
                // Only failed runs get a failure id. Convert.ToUInt32 throws for a negative or
                // unconvertible ToolError, and that exception leaves AddData before this record is
                // added to the list.
                var error = Convert.ToUInt32(result.MetaData.ToolError);

                var generator = new WarrantyGenerator(result.Id, error, this.SystemInfo.SerialNumber, null, result.StartTime);
                if (generator.IsValid)
                {
                    record.FailureId = generator.ToString();
                    record.ErrorCode = generator.ErrorCode;
                }
            }
        }

        public bool? GetLastResult( Guid id )
        {
            HistoryRecord lastRecord;
            lock( records )
            {
                lastRecord = records.Where( r => r.Id == id ).OrderByDescending( g => g.StartTime ).FirstOrDefault();
            }
            // An id with no history counts as passing, and any last state other than Failed also
            // returns true, so the result is never null.
            if( lastRecord == null )
            {
                return true;
            }

            return lastRecord.Result != State.Failed;
        }

        private void CreateBackupLog()
        {
            try
            {
                string logfile = Platform.GetFullLogPath("", ".json");
                if (!File.Exists(logfile))
                {
                    return;
                }

                // make sure current log is not corrupted.
                JsonConvert.DeserializeObject<History>(File.ReadAllText(logfile));

                string bkLog = logfile + ".bk";

                // overwrite old back-up log.
                File.Copy(logfile, bkLog, true);
            }
            catch (Exception)
            {
            }
        }

        private static History Create(string logfile, IPlatform platform, ISystemInfo systemInfo, IToolFramework framework, List<ILogWriter> writers = null)
        {
            // Json.NET fills only the records list. The services are attached below because they
            // are not stored in the file.
            History log = JsonConvert.DeserializeObject<History>(File.ReadAllText(logfile));
            log.Platform = platform;
            log.Writers = writers == null ? new List<ILogWriter>(): writers;
            log.SystemInfo = systemInfo;
            log.Framework = framework;
            return log;
        }
    }
}
