namespace ToolFrameworkPackage
{
    /// <summary>
    /// A Simple class used to hold information for the StateChanged events.
    /// </summary>
    public class StateChangedEventArgs
    {
        /// <summary>
        /// Carries both the previous and current state so subscribers can react to the transition,
        /// not just the new state.
        /// </summary>
        public StateChangedEventArgs(ITool toolparam, State prevstate, State curstate)
        {
            Tool = toolparam;
            Previous = prevstate;
            Current = curstate;
        }

        public ITool Tool { get; }
        public State Previous { get; }
        public State Current { get; }
    }
}
