namespace SureCheckApi.Models
{
    /// <summary>
    /// Base for all per-test result metadata, holding the version, cancellation flags and two error
    /// codes.
    /// </summary>
    public class ResultMetaDataModel
    {
        public ApplicationVersion ExecutableVersion { get; set; }
        public bool ForceCancelToPass { get; set; }
        public bool IsCancelled { get; set; }
        public int ToolError { get; set; }
        public int WrapperError { get; set; }

        /// <summary>
        /// Values start at 1, so the default value 0 is not a named member.
        /// </summary>
        public enum ETestResultModel
        {
            Passed = 1,
            Cancelled = 2,
            Failed = 3
        }
    }
}
