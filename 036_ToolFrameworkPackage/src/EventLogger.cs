/*
 * Writes entries to a named Windows event log through System.Diagnostics.EventLog. Callers can
 * write directly with their own category and string messages, or use the Information/Warning/Error
 * family. The blocking overloads wait on the async ones, and the long-id overloads cast into the
 * enum, so that whole family ends in WriteEventAsync. That path registers the event source on
 * first use, polls until the system reports it, and then caps the log size in the registry before
 * writing with category 0. Static helpers adjust a log's size and overflow policy by name, and
 * Delete removes this instance's log.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
	public class EventLogger : IEventLogger
	{
		private readonly string LogName;
		/// <summary>
		/// The log name is fixed per instance and is used both for writes and for registering new
		/// sources, so a source created through this instance is tied to this log.
		/// </summary>
		public EventLogger(string logName = "IXVEVO Diagnostics")
		{
			LogName = logName;
		}
		public void WindowsLogsWriteEvent(string source, EventLogEntryType entryType, EventLoggerInstanceId instanceId, short categoryId, string[] messages)
		{
			// No source is registered on this path, so the source is expected to exist already.
			using (EventLog eventLog = new EventLog(LogName))
			{
				eventLog.Source = source;
				EventInstance eventInstance = new EventInstance((long)instanceId, (int)categoryId, entryType);
				eventLog.WriteEvent(eventInstance, messages);
			}
		}
		public virtual Task InformationAsync(string source, EventLoggerInstanceId instanceId, params object[] data)
		{
			return WriteEventAsync(source, EventLogEntryType.Information, instanceId, data);
		}

		public virtual Task WarningAsync(string source, EventLoggerInstanceId instanceId, params object[] data)
		{
			return WriteEventAsync(source, EventLogEntryType.Warning, instanceId, data);
		}

		public virtual Task ErrorAsync(string source, EventLoggerInstanceId instanceId, params object[] data)
		{
			return WriteEventAsync(source, EventLogEntryType.Error, instanceId, data);
		}

		public void Information(string source, EventLoggerInstanceId instanceId, params object[] data)
		{
			// Blocks the caller until the write ends; for a source not yet registered this can
			// take about ten seconds of polling.
			InformationAsync(source, instanceId, data).Wait();
		}

		public void Warning(string source, EventLoggerInstanceId instanceId, params object[] data)
		{
			WarningAsync(source, instanceId, data).Wait();
		}

		public void Error(string source, EventLoggerInstanceId instanceId, params object[] data)
		{
			ErrorAsync(source, instanceId, data).Wait();
		}

		public void Information(string source, long instanceId, params object[] data)
		{
			Information(source, (EventLoggerInstanceId)instanceId, data);
		}

		public void Warning(string source, long instanceId, params object[] data)
		{
			Warning(source, (EventLoggerInstanceId)instanceId, data);
		}

		public void Error(string source, long instanceId, params object[] data)
		{
			Error(source, (EventLoggerInstanceId)instanceId, data);
		}

		//This is asynch because of the timeout when first cretaing the event log source.
		async Task WriteEventAsync(string source, EventLogEntryType type, EventLoggerInstanceId instanceId, params object[] data)
		{
			// Any exception, including one from source creation or registry access, is caught and
			// dropped, so callers get a completed task either way.
			try
			{
				//After creating the Source, we just have to wait for it to be ready to use.
				if (!EventLog.SourceExists(source))
				{
					EventLog.CreateEventSource(new EventSourceCreationData(source, LogName));
					// If the source never shows up, the event is dropped and the size cap is not
					// applied.
					if (!await WaitForSourceAsync(source))
					{
						return;
					}
					// The cap is 10000000 bytes and is applied only on the call that created the
					// source.
					SetCustomLogMaxSize(LogName, 10000000);
				}
				int genericCategoryId = 0;
				EventInstance eventInstance = new EventInstance((long)instanceId, genericCategoryId, type);
				EventLog.WriteEvent(source, eventInstance, data);
			}
			catch
			{
			}
		}

		static async Task<bool> WaitForSourceAsync(string source)
		{
			// Ten checks one second apart, so a source that never appears returns false after
			// roughly ten seconds.
			for (int i = 0; i < 10; i++)
			{
				if (EventLog.SourceExists(source))
				{
					return true;
				}
				await Task.Delay(1000);
			}
			return false;
		}
		// Set the maximum size of the log in Bytes.
		//See https://msdn.microsoft.com/en-us/library/system.diagnostics.eventlog.overflowaction(v=vs.110).aspx
		public static void SetCustomLogMaxSize(string logName, int maxSize)
		{
			if(!EventLog.Exists(logName))
			{
				return;
			}
			//Open the registry key for this log
			using (Microsoft.Win32.RegistryKey rkEventLog = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sdLog.A() + logName, true))
			{
				// A missing key means nothing is written; the method returns silently, as it does
				// when the log itself is absent.
				if (rkEventLog == null)
				{
					return;
				}
				// Set the maxsize value
				rkEventLog.SetValue(sdLog.a(), maxSize);
			}
		}
		public static void SetOverflowAction(string logName, OverflowAction flowAction, int retentionDays)
		{
			if (!EventLog.Exists(logName))
			{
				return;
			}
			using (var eventLog = new EventLog(logName))
			{
				//See https://msdn.microsoft.com/en-us/library/system.diagnostics.eventlog.overflowaction(v=vs.110).aspx
				if (flowAction != eventLog.OverflowAction)
				{
					// Called only when the current policy differs, so an unchanged policy is not
					// rewritten; retentionDays is passed along with it.
					eventLog.ModifyOverflowPolicy(flowAction, retentionDays);
				}
			}
		}

        public void Delete()
        {
            if (!EventLog.Exists(LogName))
            {
                return;
            }
            // Removes the whole log, not just one of its sources.
            EventLog.Delete(LogName);
        }
    }
}
