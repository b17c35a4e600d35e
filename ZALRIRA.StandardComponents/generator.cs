namespace ZALRIRA.StandardComponents
{
    /// <summary>
    /// Random ids for components that need a unique key per instance (Carousel).
    /// </summary>
    internal static class generator
    {
        /// <summary>
        /// Returns the first <paramref name="length"/> hex digits of a new Guid.
        /// </summary>
        public static string GenerateGuid(int length)
        {
            var id = Guid.NewGuid().ToString("N");
            return id.Substring(0, Math.Min(length, id.Length));
        }
    }
}
