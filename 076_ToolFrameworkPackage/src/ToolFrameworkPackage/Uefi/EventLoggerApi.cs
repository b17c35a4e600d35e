/*
 * Reads and writes JSON-payload events in a Windows event log on top of EventLogger. Each event
 * type maps to a source name through a two-entry table, and any other type gets a default source.
 * Writes go through EventLogger's information path and report success as a bool. Reads query a log
 * for one source and event id, newest first, and deserialize the first property of each record
 * into T, skipping records that do not parse.
 */
using ary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ToolFrameworkPackage.Uefi
{
    public class EventLoggerApi
    {
        private Dictionary<EventLoggerInstanceId, string> sourceMap = new Dictionary<EventLoggerInstanceId, string>
        {
            {EventLoggerInstanceId.HpcmDiagnosticsEvent, auo.Hs()},
            {EventLoggerInstanceId.HpcmInformationalEvent, auo.HS()}
        };

        /// <summary>
        /// A null record, no properties, a non-string first property, invalid JSON, a null result
        /// or any exception all yield false, with result left as a fresh new T().
        /// </summary>
        private bool TryParseWindowsEventRecord<T>(EventRecord eventRecord, out T result)
            where T : new()
        {
            result = new T();

            if (eventRecord == null)
            {
                return false;
            }

            try
            {
                if (eventRecord.Properties.Count < 1)
                {
                    return false;
                }

                string json = eventRecord.Properties[0].Value as string;

                if (json == null)
                {
                    return false;
                }

                T deserializedResult = JsonConvert.DeserializeObject<T>(json);

                if ((object)deserializedResult == null)
                {
                    return false;
                }

                result = deserializedResult;

                return true;
            }
            catch
            {
                return false;
            }
        }

        public List<T> GetEventRecords<T>(string logName, EventLoggerInstanceId eventType)
            where T : new()
        {
            var result = new List<T>();
            // The query text is built from fixed pieces around the source name and the numeric
            // event id, so only records of that source and id come back.
            string strQuery = auo.HR() + GetEventLogSource(eventType)
                + auo.Hr() + ((int)eventType).ToString() + auo.Be();

            var eventLogQuery = new EventLogQuery(logName, PathType.LogName, strQuery);
            // Newest records are read first, so the returned list is in reverse time order.
            eventLogQuery.ReverseDirection = true;

            using (var logReader = new EventLogReader(eventLogQuery))
            {
                EventRecord eventRecord = logReader.ReadEvent();

                while (eventRecord != null)
                {
                    T parsedLine;

                    if (TryParseWindowsEventRecord<T>(eventRecord, out parsedLine))
                    {
                        result.Add(parsedLine);
                    }

                    eventRecord = logReader.ReadEvent();
                }
            }

            return result;
        }

        private string GetEventLogSource(EventLoggerInstanceId instanceId)
        {
            // Types not in sourceMap fall back to this same default source.
            string hpcmInformationalEvent = auo.HS();

            if (sourceMap.ContainsKey(instanceId))
            {
                hpcmInformationalEvent = sourceMap[instanceId];
            }

            return hpcmInformationalEvent;
        }

        // false means failure
        public async Task<bool> WriteInformationRecordAsync(string logName, EventLoggerInstanceId recordType, string[] data)
        {
            try
            {
                // await InformationAsync also handles creating the event source if needed.
                await new EventLogger(logName).InformationAsync(GetEventLogSource(recordType), recordType, data);

                return true;
            }
            catch (Exception e)
            {
                // The failure is recorded as an error under the default source; an exception from
                // this second write is not caught and reaches the caller.
                await new EventLogger(logName).ErrorAsync(auo.HS(), EventLoggerInstanceId.EventLogWriteFailure,
                    new[] { 
                        $"Failed to log {recordType} event to source '{logName}'.\r\nError: {e.Message}" 
                    });

                return false;
            }
        }
    }
}
