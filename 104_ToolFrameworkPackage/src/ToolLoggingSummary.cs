/*
 * Holds one tool's summary: run count, total run time as text, and the last result both as text
 * and as an integer type.
 */
namespace ToolFrameworkPackage
{
    public class ToolLoggingSummary
    {
        public Guid Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public string TotalRunTime { get; set; } = string.Empty;

        public string LastResult { get; set; } = string.Empty;

        public int TotalRuns { get; set; } = 0;

        public string? Instance { get; set; }

        public int LastRunResultType { get; set; }
    }
}
