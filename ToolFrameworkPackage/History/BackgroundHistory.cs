// The history members callers read straight off IToolFramework.History (a BackgroundInit<IHistory>
// in this version); they wait for the history to finish loading.
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    public static class BackgroundHistory
    {
        extension(BackgroundInit<IHistory> history)
        {
            public IEnumerable<HistoryRecord> Records => history.Instance.Result.Records;

            public IEnumerable<HistoryRecord> GetRecords(ISessionContext sessionContext) => history.Instance.Result.GetRecords(sessionContext);
        }
    }
}
