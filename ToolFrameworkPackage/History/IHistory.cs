// Missing history contracts (103 IToolFramework.History, 104 History/History2, 026 ToolFramework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public interface IHistory : IInitialize<IHistory>
    {
        IEnumerable<HistoryRecord> Records { get; }

        Task Flush();

        IEnumerable<HistoryRecord> GetRecords(ISessionContext sessionContext);

        IEnumerable<HistoryRecord> GetRecords(DateTime start, DateTime end);

        Task<IEnumerable<HistoryRecord>> LogReading(IEnumerable<ITestResult> results, ISessionContext session = null);

        bool? GetLastResult(Guid id);

        void DeleteRecords();
    }

    /// <summary>
    /// The session a run belongs to: its id (a Guid string) and the point it was launched from.
    /// </summary>
    public interface ISessionContext
    {
        string SessionId { get; }

        int LaunchPoint { get; }
    }
}
