/*
 * Async access to test history: list all displayed records, or fetch the record of a test, or of
 * one test instance, between a start and end time.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace Interfaces
{
    public interface ITestLogService
    {
        Task<List<DisplayedHistoryRecord>> GetHistoryRecords();        
        Task<DisplayedHistoryRecord> GetTestLogData(string testId, DateTime startTime, DateTime endTime);
        Task<DisplayedHistoryRecord> GetTestInstanceLogData(string testId, string instanceId, DateTime startTime, DateTime endTime);
    }
}
