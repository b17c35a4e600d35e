namespace ToolFrameworkPackage
{
    /// <summary>
    /// Startup loading of the director's tools (004 SystemDiscovery), awaited by the skins through
    /// BackgroundInit&lt;ISystemDiscovery&gt;.
    /// </summary>
    public interface ISystemDiscovery : IInitialize<ISystemDiscovery>
    {
    }
}
