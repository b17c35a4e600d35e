namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// The phases of a diagnostic run (PreFlight, Execute, PostFlight).
    /// </summary>
    public enum ExecutionPhase
    {
        PreFlight,
        Execute,
        PostFlight
    }
}
