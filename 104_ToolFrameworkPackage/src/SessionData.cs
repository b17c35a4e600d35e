namespace ToolFrameworkPackage
{
    /// <summary>
    /// Process-wide mutable state; every logger reads the same values.
    /// </summary>
    public static class SessionData
    {
        /// <summary>
        /// Null until a session sets it.
        /// </summary>
        public static string SessionId;

        public static int LaunchPoint;
    }
}
