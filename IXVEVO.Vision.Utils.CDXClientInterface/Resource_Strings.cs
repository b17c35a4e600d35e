namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Encoded string table of the CDX client (obfuscated keys). Its data is not in the
    /// repository, so every member the code uses is empty (the texts stay hidden).
    /// </summary>
    public static class Resource_Strings
    {
        public const string A = "";
        public const string AI = "";
        public const string B = "";
        public const string BC = "";
        public const string BH = "";
        public const string BI = "";
        public const string BJ = "";
        public const string BK = "";
        public const string BL = "";
        public const string C = "";
        public const string D = "";
        public const string E = "";
        public const string F = "";
        public const string G = "";
        public const string I = "";
        public const string J = "";
        public const string K = "";
        public const string L = "";
        public const string M = "";
        public const string N = "";
        public const string O = "";
        public const string P = "";
        public const string Q = "";
        public const string R = "";
        public const string S = "";
    }
}
