namespace ToolFrameworkPackage
{
    /// <summary>
    /// A Simple class used to hold information for the progress events.
    /// </summary>
    public class ProgressEventArgs
    {
        /// <summary>
        /// Percentage is stored as given; this type does not clamp or check its range.
        /// </summary>
        public ProgressEventArgs(IToolFrameworkKey toolFrameworkKey, State state, int percent)
        {
            Percentage = percent;
            ToolFrameworkKey = toolFrameworkKey;
            State = state;
        }

        public int Percentage { get; }

        public IToolFrameworkKey ToolFrameworkKey { get; }

        public State State { get; }
    }
}
