/*
 * Carries one tool run's details as settable properties, with times, result and elapsed time held
 * as preformatted strings; every string starts empty rather than null, except Instance.
 */
namespace ToolFrameworkPackage
{
    public class ToolLoggingDetail
    {
        public Guid Id { get; set; }

        public string ToolName { get; set; } = string.Empty;

        public string ToolVersion { get; set; } = string.Empty;

        public string FormattedStartTime { get; set; } = string.Empty;

        public string FormattedStopTime { get; set; } = string.Empty;

        public string FormattedResult { get; set; } = string.Empty;

        public string FailureId { get; set; } = string.Empty;

        public string ErrorCode { get; set; } = string.Empty;

        public string FormattedElapsedTime { get; set; } = string.Empty;

        public string LogData { get; set; } = string.Empty;

        public string? Instance { get; set; }

        /// <summary>
        /// Has no initializer, unlike the string properties.
        /// </summary>
        public HistoryRecord Record { get; set; }
    }
}
