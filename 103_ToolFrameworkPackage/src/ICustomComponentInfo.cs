namespace ToolFrameworkPackage
{
    /// <summary>
    /// This interface is used by the UI to load dynamic HTML and JS files using the Custom Component Info.
    /// </summary>
    public interface ICustomComponentInfo
    {
        string Js { get; set; }

        string Html { get; set; }
        /// <summary>
        /// Holds the context that the dynamic HTML and script run against.
        /// </summary>
        ITestContext TestContext { get; set; }
    }
}
