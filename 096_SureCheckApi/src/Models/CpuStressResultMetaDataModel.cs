namespace SureCheckApi.Models
{
    /// <summary>
    /// Processor test metadata; TestName uses the ToolName numbering below.
    /// </summary>
    public class CpuStressResultMetaDataModel : ResultMetaDataModel
    {
        public ToolName TestName { get; set; }

        public bool FrameworkCancelledTest { get; set; }

        /// <summary>
        /// ToolNames of the various tools.
        /// </summary>
        public enum ToolName
        {
            /// <summary>
            /// Fixed number that identifies this tool; do not renumber it.
            /// </summary>
            Processor = 224
        }
    }
}
