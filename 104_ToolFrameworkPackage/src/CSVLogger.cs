/*
 * Renders the history as a CSV report and writes it through the platform, along with a sibling
 * file holding the MD5 hex digest of that same text. The report has a system-information heading
 * row and its values, a blank line, then one row per history record. The optional agent and CSO
 * values add a heading and a value only when they are non-null, so the two system rows keep the
 * same column count.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace ToolFrameworkPackage
{
    public class CSVLogger : ILogWriter
    {
        private string Agent { get; }

        private string CSO { get; }

        private IPlatform platform;
        private ISystemInfo platformInfo;

        private CSVLogger() { }

        public CSVLogger( IPlatform platform, ISystemInfo SystemInfo, string agent = null, string cso = null )
        {
            this.platform = platform;
            this.platformInfo = SystemInfo;
            Agent = agent;
            CSO = cso;
        }

        /// <summary>
        /// Keeps only HistoryRecord entries and drops other log entry types, writes synchronously,
        /// then returns an already-completed task.
        /// </summary>
        public Task WriteLog(IEnumerable<EventLogEntryBase> records)
        {
            WriteLog(records.OfType<HistoryRecord>());
            return Task.CompletedTask;
        }

        public void WriteLog( IEnumerable<HistoryRecord> records )
        {
            StringBuilder builder = new StringBuilder();

            // Write system info header
            string header = "Serial Number,Model,Product,GPU String,CPU String,IXVEVO Platform,OS Version," + platform.GetProgramName() + " Version";

            // Agent comes before CSO here and in the values row below, so each value lines up
            // under its heading.
            header += (Agent == null ? "" : ",Agent ID") + (CSO == null ? "" : ",CSO Number");

            builder.AppendLine( header );

            // Write system info
            List<string> sysInfoline = new List<string>()
            {
                platformInfo.SerialNumber,
                platformInfo.Model,
                platformInfo.Product,
                platformInfo.GPUDevice,
                platformInfo.CPUsDetected,
                platformInfo.HPPlatformDetected.ToString(),
                platformInfo.InstalledOSVersion,
                platform.GetVersion()
            };

            if (Agent != null)
            {
                sysInfoline.Add(Agent);
            }

            if (CSO != null)
            {
                sysInfoline.Add(CSO);
            }

            builder.AppendLine( string.Join( ",", sysInfoline ) );
            builder.AppendLine("");

            builder.AppendLine( "Tool,Instance,Tool Version,Start Time,Stop Time,Elapsed Time,Result" );

            // A null sequence still produces a report with the system block and the record table's
            // heading row.
            if( records != null )
            {
                foreach( HistoryRecord record in records )
                {
                    string[] fields = new string[] {
                        record.ToolName,
                        record.Instance,
                        record.ToolVersion,
                        record.FormattedStartTime,
                        record.FormattedStopTime,
                        record.FormattedElapsedTime,
                        record.ResultCode.ToString()
                    };
                    var line = string.Join( ",", fields );
                    builder.AppendLine( line );
                }
            }

            string output = builder.ToString();
            platform.WriteLogFile( output, CSO, platformInfo.SerialNumber, platformInfo.BiosVersion, ".csv" );

            // The digest covers the exact UTF-8 bytes of the report. BitConverter gives pairs such
            // as "0A-1B", so removing the dashes leaves 32 uppercase hex characters for MD5's 16
            // bytes.
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(output));
                platform.WriteLogFile(BitConverter.ToString(hash).Replace("-", string.Empty), CSO, platformInfo.SerialNumber, platformInfo.BiosVersion, ".csv.md5");
            }
        }
    }
}
