/*
 * Writes entries to a named Windows event log through System.Diagnostics.EventLog and adjusts that
 * log's settings. The Information, Warning and Error methods share one private writer, which
 * registers a missing source against this log, waits up to about ten seconds for it to appear, and
 * then raises the log's maximum size. It then writes the event with category 0. The static helpers
 * change a log's size value or its overflow policy, and both do nothing when the log does not
 * exist.
 */
using ary;
using System;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;

namespace ToolFrameworkPackage.Uefi
{
    public class EventLogger
    {
        private readonly string LogName;

        public EventLogger(string logName)
        {
            LogName = logName;
        }

        public void WindowsLogsWriteEvent(string source, EventLogEntryType entryType, EventLoggerInstanceId instanceId, Int16 categoryId, string[] messages)
        {
            // Unlike the async writers, this path does not register the source first; the messages
            // become the event's replacement strings.
            using (EventLog eventLog = new EventLog(LogName))
            {
                eventLog.Source = source;

                EventInstance eventInstance = new EventInstance((long)instanceId, categoryId, entryType);
                eventLog.WriteEvent(eventInstance, messages);
            }
        }

        public async Task InformationAsync(string source, EventLoggerInstanceId instanceId, object[] data)
        {
            await WriteEventAsync(source, EventLogEntryType.Information, instanceId, data);
        }

        public async Task WarningAsync(string source, EventLoggerInstanceId instanceId, object[] data)
        {
            await WriteEventAsync(source, EventLogEntryType.Warning, instanceId, data);
        }

        public async Task ErrorAsync(string source, EventLoggerInstanceId instanceId, object[] data)
        {
            await WriteEventAsync(source, EventLogEntryType.Error, instanceId, data);
        }

        private async Task WriteEventAsync(string source, EventLogEntryType type, EventLoggerInstanceId instanceId, object[] data)
        {
            // Only a call that creates the source reaches the size change below, so later writes
            // leave the size alone.
            if (!EventLog.SourceExists(source))
            {
                EventLog.CreateEventSource(new EventSourceCreationData(source, LogName));

                // If the source still has not appeared after polling, the event is dropped without
                // an error.
                if (await WaitForSourceExistenceAsync(source))
                {
                    SetCustomLogMaxSize(LogName, 10000000);
                }
                else
                {
                    return;
                }
            }

            const Int16 DefaultCategory = 0; // indicates no category specified.
            EventInstance eventInstance = new EventInstance((long)instanceId, DefaultCategory, type);
            EventLog.WriteEvent(source, eventInstance, data);
        }

        private static async Task<bool> WaitForSourceExistenceAsync(string source)
        {
            const int TimeoutInSeconds = 10;

            // Checks once per second, ten times, so a source that appears after the last check
            // still yields false, about ten seconds after the call.
            for (int i = 0; i < TimeoutInSeconds; i++)
            {
                if (EventLog.SourceExists(source)) return true;

                await Task.Delay(1000);
            }

            return false;
        }

        public static void SetCustomLogMaxSize(string logName, int maxSize)
        {
            if (!EventLog.Exists(logName))
                return;

            const bool WritableKey = true;
            // A missing registry key leaves the setting unchanged.
            using (var logKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(auo.HQ() + logName, WritableKey))
            {
                if (logKey == null) return;

                logKey.SetValue(auo.Hq(), maxSize);
            }
        }

        public static void SetOverflowAction(string logName, OverflowAction flowAction, int retentionDays)
        {
            if (!EventLog.Exists(logName))
                return;

            using (EventLog eventLog = new EventLog(logName))
            {
                // The policy is rewritten only when the requested action differs from the current
                // one, so a call with the same action keeps the existing retention days.
                if (flowAction != eventLog.OverflowAction)
                {
                    eventLog.ModifyOverflowPolicy(flowAction, retentionDays);
                }
            }
        }

        public void Delete()
        {
            // A missing log is treated as already deleted.
            if (!EventLog.Exists(LogName)) return;

            EventLog.Delete(LogName);
        }
    }
}
