namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Encoded string table of the CDX client (obfuscated keys). Its data is not in the
    /// repository, so every member the code uses is empty (the texts stay hidden); the four
    /// members used as switch labels (I, J, K, L) need distinct constants and hold one control
    /// character each, which no real text matches.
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
        public const string I = "\u0001";
        public const string J = "\u0002";
        public const string K = "\u0003";
        public const string L = "\u0004";
        public const string M = "";
        public const string N = "";
        public const string O = "";
        public const string P = "";
        public const string Q = "";
        public const string R = "";
        public const string S = "";
    }
}
