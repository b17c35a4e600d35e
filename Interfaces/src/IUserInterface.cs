namespace Interfaces
{
    /// <summary>
    /// Host window services shared with the UI.
    /// </summary>
    public interface IUserInterface
    {
        string WebView2RuntimeFolder { get; }
        bool InstallWebView2Runtime();
        void SetTextFlowDirection(TextFlowDirection direction);
    }
}
