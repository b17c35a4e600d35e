/*
 * Immutable payload for exception notifications: the name and message are required, while the
 * stack trace defaults to null when the caller has none.
 */
namespace ToolFrameworkPackage
{
    /// <summary>
    /// Event Arguments for the IToolFramework ExceptionRaised event.
    /// </summary>
    public class ExceptionEventArgs
    {
        public ExceptionEventArgs(string name, string message, string stackTrace = null)
        {
            Name = name;
            Message = message;
            StackTrace = stackTrace;
        }

        public string Name { get; }
        public string Message { get; }

        public string StackTrace { get; }
    }
}
