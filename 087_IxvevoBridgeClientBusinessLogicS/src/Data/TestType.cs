namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    /// <summary>
    /// Enum to define storage device tests
    /// </summary>
    public enum TestType
    {
        /// <summary>
        /// Short is 0 and so is the default when no test type is set.
        /// </summary>
        Short,
        Extended,
        ShortDstTest = Short,
        ExtendedDstTest = Extended
    }
}
