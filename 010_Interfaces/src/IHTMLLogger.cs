/*
 * Turns a sequence of history records into one standalone log string.
 */
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace Interfaces
{
    public interface IHTMLLogger
    {
        string GetLogAsStandalone(IEnumerable<HistoryRecord> records);
    }
}
