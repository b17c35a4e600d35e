namespace KeyHelper
{
    /// <summary>
    /// Holds the service keys the build is given. None came with the code, so the keys are empty
    /// and calls that need one are refused by the service.
    /// </summary>
    public static class KeyHelper
    {
        public static string EASApiKey => string.Empty;
    }
}
