
namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
    /// <summary>
    /// Fusion release number constants
    /// </summary>
    public class FusionReleaseConstants
    {
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string MINIMUM_CDX_FUSION_VERSION = "1.53.3332.0";

        #region Release Versions

        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string WOOKIEE_2 = "1.53.3332.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string WOOKIE_3 = "1.54.3337.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string XENIA_1 = "1.55.3353.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string XENIA_2 = "1.56.3369.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string XENIA_3 = "1.57.3391.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string YAKISTA_1 = "1.58.3423.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string YAKISTA_2 = "1.59.3457.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string YAKISTA_3 = "1.60.3467.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string ZEUS_1 = "1.61.3516.0 ";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string ZEUS_2 = "1.62.3529.0";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string ZEUS_3 = "1.63.3600.0 ";
        /// <summary>
        /// Minimum release number for CDX Fusion
        /// </summary>
        public const string ALBERT_1 = "1.64.3621.0 ";

        #endregion

    }
}
