/*
 * String constants for the video logic: state, cancel and finish keys for a media stress pre-test
 * and test, label and response keys for its controls, element type names, library file names, a
 * version string, result field keys and a test identifier. Being const, their values are copied
 * into each assembly that uses them at build time, so changing one needs those callers rebuilt.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Constants
{
    public class VideoConstants
    {
        /// <summary>
        /// The pre-test and test groups each have state, cancel and finish keys; only the test
        /// group also has a completed key.
        /// </summary>
        public const string MEDIA_STRESS_PRE_TEST_STATE = "MediaStressPreTestState";
        public const string MEDIA_STRESS_PRE_TEST_CANCEL = "MediaStressPreTestCancel";
        public const string MEDIA_STRESS_PRE_TEST_FINISH = "MediaStressPreTestFinish";
        public const string MEDIA_STRESS_TEST_STATE = "MediaStressTestState";
        public const string MEDIA_STRESS_TEST_CANCEL = "MediaStressTestCancel";
        public const string MEDIA_STRESS_TEST_FINISH = "MediaStressTestFinish";
        public const string MEDIA_STRESS_TEST_COMPLETED = "MediaStressTestCompleted";
        public const string MEDIA_STRESS_LABEL_CANCEL = "Cancel";
        public const string MEDIA_STRESS_LABEL_ADD_FRAME = "Media_Stress_Add_Frame_Button";
        public const string MEDIA_STRESS_LABEL_REMOVE_FRAME = "Media_Stress_Remove_Frame_Button";
        public const string MEDIA_STRESS_LABEL_NO_OF_FRAMES = "Media_Stress_No_Of_Frames";
        public const string MEDIA_STRESS_LABEL_FRAME = "Media_Stress_Video_Frame";
        /// <summary>
        /// Add and remove responses are their labels prefixed with "Response_"; cancel does not
        /// follow that pattern, and none has no label.
        /// </summary>
        public const string MEDIA_STRESS_RESPONSE_NONE = "Response_Media_Stress_None";
        public const string MEDIA_STRESS_RESPONSE_CANCEL = "Response_Media_Stress_Cancel";
        public const string MEDIA_STRESS_RESPONSE_ADD_FRAME = "Response_Media_Stress_Add_Frame_Button";
        public const string MEDIA_STRESS_RESPONSE_REMOVE_FRAME = "Response_Media_Stress_Remove_Frame_Button";
        public const string MEDIA_STRESS_TYPE_BTN = "Button";
        public const string MEDIA_STRESS_TYPE_VIDEO_FRAME = "VideoFrame";
        /// <summary>
        /// As constants, these file names can be used where C# requires compile-time values, such
        /// as attribute arguments.
        /// </summary>
        public const string KERNEL32 = "kernel32.dll";
        public const string HP_CDX_DIAGS_VIDEO = "HPCDXDiagsVideo.dll";
        public const string VER_FILE_VERSION_STR = "2.0.0.0";
        public const string TEST_ID = "TestID";
        public const string TEST_NAME = "TestName";
        public const string CORE_DATA = "CoreData";
        public const string TEST_VERSION = "TestVersion";
        public const string RETURN_CODE = "ReturnCode";
        public const string RETURN_MESSAGE = "ReturnMessage";
        public const string RESULT = "Result";

        /// <summary>
        /// A plain string in braced GUID form, so string comparisons depend on this exact format
        /// and letter case.
        /// </summary>
        public const string FactoryVideoMemoryTestID = "{E6781825-B424-443E-899E-D50E4CC41B13}";

    }
}
