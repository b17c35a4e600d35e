namespace ToolFrameworkPackage
{
    /// <summary>
    /// Interface to declare localization context information
    /// </summary>
    public interface ILocalizeContext
    {
        /// <summary>
        /// Gets or sets the language to use
        /// </summary>
        string Language { get; set; }
        /// <summary>
        /// Gets the RTL or LTR attribute of UI elements
        /// </summary>
        bool IsRTL { get; }
        /// <summary>
        /// Event that is raised when the language changed
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler LanguageChanged;
    }
}
