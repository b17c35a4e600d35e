namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    /// <summary>
    /// Names and log texts of the video check item and its tasks.
    /// </summary>
    public static class ConstantHelper
    {
        public const string Begin = "Begin";
        public const string CCTP_DiagStarted = "Cctp diag started";
        public const string CCTP_NoUpdateMessageID = "0";
        public const string CDX__vide = "Video";
        public const string CDX__vide_gPUTT = "GPUStressTest";
        public const string CDX__vide_tEST = "VideoMemoryTest";
        public const string CIHWVideo_StateInfo = "Cihwvideo state info";
        public const string CNSL_or_Aborted_by_User = "Cnsl or aborted by user";
        public const string DiagnosticDisplay_Progress = "Diagnostic display progress";
        public const string DiagnosticStarted_LblInstruction = "Diagnostic started lbl instruction";
        public const string HP_LaptopDiag_CallLib_Progress = "Hp laptop diag call lib progress";
        public const string Message_CIContract = "Message cicontract";
        public const string NoStatus_Message = "No status message";
        public const string Pass = "Pass";
        public const string VIDE_DIAG_RESULT = "Vide diag result";
        public const string Value_Set = "Value set";
        public const string xml_File_Generated_TGC = "Xml file generated tgc";
    }

    /// <summary>
    /// Status and result values of a CDX request (CoreData.Status / CoreData.Result).
    /// </summary>
    public static class HardwareValues
    {
        public const string Result_ABORT = "ABORT";
        public const string Result_ATTN = "ATTN";
        public const string Result_FAIL = "FAIL";
        public const string Result_PASS = "PASS";
        public const string ReturnedClientToken_CDXCmndLogPoint = "CDXCmndLogPoint";
        public const string Status_CANCELED = "CANCELED";
        public const string Status_FAILED = "FAILED";
        public const string Status_PASSED = "PASSED";
        public const string Status_RESERVED = "RESERVED";
        public const string Status_RUNNING = "RUNNING";
        public const string _TEST = "TEST";
    }

    /// <summary>
    /// Local log codes of the video check item.
    /// </summary>
    public enum DepLogEventCode
    {
        VIDE_Base_UpdateRequestFromChild_Entry = 57100,
        VIDE_Base_UpdateRequestFromExcal_Entry = 57101,
        VIDE_Base_UpdateRequestFromParent_Entry = 57102,
        VIDE_CIContract_PerformRequest_Entry = 57103,
        VIDE_CIHWVideoPerformRequest_EmptyStateInfo = 57104,
        VIDE_CIHWvd_SendTaskToLib_RunWorkerCompleted_Exit = 57105,
        VIDE_CallPackageTemp = 57106,
        VIDE_SendTaskToLib_DoWork_Entry = 57107,
        VIDE_SendTaskToLib_ProgressChanged = 57108,
        VIDE_SendTaskToLib_RunWorkerCompleted_Entry = 57109,
    }

    /// <summary>
    /// Local log codes of the video library calls.
    /// </summary>
    public enum VIDE_aInternalLogEventCode
    {
        VIDE_aCallLib_ProgressCHanged = 57200,
    }
}
