/*
 * Outcome of one tool run: start, stop and elapsed times, result state, a Guid, tool and instance
 * names, pass and failure IDs, completion and troubleshooting-UI flags, and an exception message.
 */
using ToolFrameworkPackage;

namespace Interfaces
{
    public interface IToolResult
    {
        public System.DateTime StartTime { get; set; }
        public System.DateTime StopTime { get; set; }
        public System.TimeSpan ElapsedTime { get; set; }
        public State Result { get; set; }
        public System.Guid Id { get; set; }
        public string ToolName { get; set; }
        public string FailureId { get; set; }
        public string Instance { get; set; }
        public string PassID { get; set; }
        bool Completed { get; set; }
        bool HasTroubleshootingUI { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
