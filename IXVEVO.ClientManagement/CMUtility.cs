// Missing helper constants of IXVEVO.ClientManagement (054 CMTrace).
namespace IXVEVO.ClientManagement
{
    public static class CMUtility
    {
        /// <summary>
        /// Separator between the columns of a trace line (one blank, as CM_Trace writes them).
        /// </summary>
        public const string EMPTY = " ";
    }
}
