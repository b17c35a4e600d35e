namespace ToolFrameworkPackage
{
    /// <summary>
    /// The data of one test session (its id and launch point), as history records and the
    /// session manager carry it.
    /// </summary>
    public class SessionData : ISessionContext
    {
        /// <summary>
        /// Null until a session sets it.
        /// </summary>
        public string SessionId { get; set; }

        public int LaunchPoint { get; set; }
    }
}
