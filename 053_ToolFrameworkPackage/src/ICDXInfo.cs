namespace ToolFrameworkPackage
{
    /// <summary>
    /// ICDXInfo interface provides access to CDX client version information.
    /// </summary>
    public interface ICDXInfo
    {
        /// <summary>
        /// Gets the CDX client version string.
        /// </summary>
        string CDXClientVersion { get; }
    }
}
