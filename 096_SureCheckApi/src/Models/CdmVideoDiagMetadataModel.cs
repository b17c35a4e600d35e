/*
 * Result metadata for the video test: the test name, a flag for framework cancellation, and a tool
 * enum with a single member.
 */
namespace SureCheckApi.Models
{
    public class CdmVideoDiagMetadataModel : ResultMetaDataModel
    {
        public ToolName TestName { get; set; }

        public bool FrameworkCancelledTest { get; set; }

        /// <summary>
        /// ToolNames of the various tools.
        /// </summary>
        public enum ToolName
        {
            /// <summary>
            /// The explicit numeric value is kept as given; it is the enum's only member.
            /// </summary>
            VideoMemoryTest = 160
        }
    }
}
