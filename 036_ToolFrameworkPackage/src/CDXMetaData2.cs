/*
 * Holds the metadata attached to each CDX-derived test result: the executable version read from
 * the client assembly, the cancel, warning and force-pass flags, acceptability and the pass
 * identifier.
 */
namespace ToolFrameworkPackage
{
    public class CDXMetaData2 : IResultMetaData
    {
        public IApplicationVersion ExecutableVersion { get; set; } = Versioning.CdxClientVersion.FromCdxClient();

        public int ToolError { get; set; }

        public bool IsCancelled { get; set; }

        public bool IsWarning { get; set; }

        public bool ForceCancelToPass { get; set; }

        public bool IsAcceptablePass { get; set; }

        public string PassId { get; set; }

        /// <summary>
        /// Stores the given acceptability and always reports success; nothing is checked before it
        /// is accepted.
        /// </summary>
        public bool TryConfirmResult(bool isAcceptablePass)
        {
            this.IsAcceptablePass = isAcceptablePass;
            return true;
        }
    }
}
