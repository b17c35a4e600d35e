/*
 * Adapts a concrete HTMLLogger to the IHTMLLogger interface by passing GetLogAsStandalone calls
 * straight through to the wrapped instance.
 */
using Interfaces;
using ToolFrameworkPackage;

namespace SureCheck
{
    public class HTMLLoggerWrapper : IHTMLLogger
    {
        private readonly HTMLLogger logger;

        public HTMLLoggerWrapper(HTMLLogger logger)
        {
            this.logger = logger;
        }

        public string GetLogAsStandalone(IEnumerable<HistoryRecord> records)
        {
            return logger.GetLogAsStandalone(records);
        }
    }
}
