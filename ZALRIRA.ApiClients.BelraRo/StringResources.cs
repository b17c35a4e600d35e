namespace ad
{
    /// <summary>
    /// Encoded string table of the sign-in listener (listener prefix, callback query names, page
    /// markup). Its data is not in the repository, so every accessor returns an empty string.
    /// </summary>
    internal static class StringResources
    {
        public static string l() => string.Empty;
        public static string M() => string.Empty;
        public static string x() => string.Empty;
        public static string G() => string.Empty;
        public static string y() => string.Empty;
        public static string Y() => string.Empty;
        public static string Z() => string.Empty;
        public static string z() => string.Empty;
        public static string aA() => string.Empty;
        public static string aa() => string.Empty;
        public static string aB() => string.Empty;
        public static string ab() => string.Empty;
        public static string aC() => string.Empty;
        public static string ac() => string.Empty;
    }
}
