namespace SureCheckApi.Models
{
    /// <summary>
    /// Result metadata for the disk read test: the test name, a framework-cancellation flag and the
    /// index of the drive it ran on.
    /// </summary>
    public class DiskReadMetaDataModel : ResultMetaDataModel
    {
        public ToolName TestName { get; set; }

        public bool FrameworkCancelledTest { get; set; }

        public int DriveIndex { get; set; }

        /// <summary>
        /// ToolNames of the various tools.
        /// </summary>
        public enum ToolName
        {
            /// <summary>
            /// The only member, with an explicit numeric value.
            /// </summary>
            DiskRead = 192
        }
    }
}
