/*
 * Adapts TextLogging to ILogWriter: entries are written through TextLogging.Info synchronously,
 * and an already completed task is returned.
 */
using ToolFrameworkPackage;
using ToolFrameworkPackage;


namespace ToolFrameworkPackage
{
    public class TextLogger : ILogWriter
    {
        public TextLogger() { }

        public Task WriteLog(IEnumerable<EventLogEntryBase> records)
        {
            if (!records.Any())
            {
                return Task.CompletedTask;
            }

            // Only the latest batch is written; entries at 9:00, 9:05 and 9:05 give just the two
            // 9:05 entries.
            DateTime mostRecentStartTime = records.Max(b => b.StartTime);
            foreach (EventLogEntryBase entry in records.Where(b => b.StartTime == mostRecentStartTime))
            {
                TextLogging.Info(entry);
            }

            return Task.CompletedTask;
        }
    }
}
