namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.Constants
{
    /// <summary>
    /// Return-code constants of the common business logic. Codes are the seven-character external
    /// codes of the return-code files (two-character team prefix plus five digits), so that
    /// ReturnCodeMapper.BuildBusinessLogicCode (severity, splitter, code) gives nine characters.
    /// </summary>
    public static class Constants
    {
        /// <summary>Team prefix of external codes.</summary>
        public const string EXTERNAL_ERROR = "08";

        public const string CDX_PASS_RESULT = EXTERNAL_ERROR + "00000";
        public const string CDX_WARNING_RESULT = EXTERNAL_ERROR + "00001";
        public const string CDX_SDK_UNRECOVERABLE_ERROR = EXTERNAL_ERROR + "99999";
        public const string DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE = EXTERNAL_ERROR + "99998";

        public const string XML_14030 = EXTERNAL_ERROR + "14030";
        public const string XML_38520 = EXTERNAL_ERROR + "38520";
        public const string XML_44107 = EXTERNAL_ERROR + "44107";

        /// <summary>Message key of the unknown-error text (translated through TranslationManager).</summary>
        public const string RC_MESSAGE_UNKNOWN_ERROR = "RC_MESSAGE_UNKNOWN_ERROR";

        /// <summary>Generic SDK return-code file, next to the assembly.</summary>
        public const string CDX_SDK_RETURN_CODE_XML_NAME = "ReturnCodes.xml";

        /// <summary>Between the severity digit and the external code.</summary>
        public const string CDX_SYS_CODE_SPLITTER = "_";
    }
}
