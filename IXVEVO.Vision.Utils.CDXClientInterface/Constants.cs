namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities.Constants
{
    /// <summary>
    /// Encoded constant table of this assembly (log texts, event-log name and the model ids on
    /// which CDX tests are not run). Its encoded data is not in the repository, so every member
    /// the code uses is empty (the values stay hidden).
    /// </summary>
    internal static class Constants
    {
        internal const string SUBF = "";
        internal const string SUBP = "";
        internal const string SUBP0 = "";
        internal const string SUBM = "";
        internal const string SUBAK = "";
        internal const string SUBAL = "";
        internal const string SUBO = "";
        internal const string SUBO0 = "";
        internal const string SUBQ = "";
        internal const string SUBQ0 = "";
        internal const string SUBR = "";
        internal const string SUBS = "";
        internal const string SUBT = "";
        internal const string SUBU = "";
        internal const string SUBW = "";
    }
}
