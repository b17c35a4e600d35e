namespace ToolFrameworkPackage
{
    /// <summary>
    /// This Interface is for UI support of specialized mouse sensitivity and stress test
    /// </summary>
    public interface ITestContext
    {
        string Id { get; set; }
        /// <summary>
        /// The selected language is expected to be one of these.
        /// </summary>
        string[] Languages { get; set; }
        string SelectedLanguage { get; set; }
        bool IsLayoutPortrait { get; set; }
    }
}
