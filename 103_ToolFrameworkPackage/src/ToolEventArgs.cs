/*
 * Immutable arguments for the pre- and post-execute hooks: tool and state, plus sequence and
 * instance, which default to 0 and an empty string.
 */
namespace ToolFrameworkPackage
{
    public class ToolEventArgs
    {
        public ToolEventArgs(ITool tool, State state, int sequence = 0, string instance = "")
        {
            Tool = tool;
            this.State = state;
            Sequence = sequence;
            Instance = instance;
        }

        public int Sequence { get; }
        public ITool Tool { get; }
        public string Instance { get; }
        public State State { get; }
    }
}
