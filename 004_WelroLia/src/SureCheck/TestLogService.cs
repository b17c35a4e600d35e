/*
 * Serves test history as DisplayedHistoryRecord objects. Each method first awaits the
 * background-initialized history. It then either finds the first stored record matching a test id,
 * an optional instance and a time window, or projects every record. No match yields null rather
 * than an exception.
 */
using Interfaces;
using ToolFrameworkPackage;

namespace SureCheck
{
    public class TestLogService : ITestLogService
    {
        private readonly BackgroundInit<IHistory> history;

        public TestLogService(BackgroundInit<IHistory> history)
        {
            this.history = history;
        }

        public async Task<DisplayedHistoryRecord?> GetTestLogData(string testId, DateTime startTime, DateTime endTime)
        {
            if (history == null) { throw new ArgumentNullException(); }
            var records = await history.Instance;

            // A record matches only if it lies wholly inside the window: start 10:00 and stop
            // 10:30 fall inside 09:00–11:00, but a stop of 11:05 does not. testId is parsed inside
            // the predicate, so a malformed id throws FormatException unless Records is empty, in
            // which case null comes back.
            var result = (records.Records.FirstOrDefault(x =>
                    x.Id == Guid.Parse(testId) && x.StartTime >= startTime && x.StopTime <= endTime));

            if (result is null || result is null) { return null; }
            return new DisplayedHistoryRecord(result);            
        }

        public async Task<DisplayedHistoryRecord?> GetTestInstanceLogData(string testId, string instanceId, DateTime startTime, DateTime endTime)
        {
            if (history == null) { throw new ArgumentNullException(); }
            var records = await history.Instance;

            var result = (records.Records.FirstOrDefault(x =>
                    x.Id == Guid.Parse(testId) && x.Instance == instanceId && x.StartTime >= startTime && x.StopTime <= endTime));

            if (result is null || result is null) { return null; }
            return new DisplayedHistoryRecord(result);
        }

        public async Task<List<DisplayedHistoryRecord>> GetHistoryRecords()
        {
            if (history == null) { throw new ArgumentNullException(); }
            var records = await history.Instance;
            // Projects the stored records. Any exception from the projection is passed to the caller.
            while (true)
            {
                try
                {
                    return records.Records.Select(d => new DisplayedHistoryRecord(d)).ToList();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
    } 
}
