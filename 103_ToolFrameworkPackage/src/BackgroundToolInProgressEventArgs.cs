/*
 * Immutable payload of the BackgroundToolInProgress stream: the tool context and whether it is
 * executing, both fixed at construction.
 */
namespace ToolFrameworkPackage
{
    public class BackgroundToolInProgressEventArgs
    {
        public BackgroundToolInProgressEventArgs(IToolContext toolContext, bool isExecuting)
        {
            ToolContext = toolContext;
            IsExecuting = isExecuting;
        }

        public bool IsExecuting { get; }
        public IToolContext ToolContext { get; }
    }
}
