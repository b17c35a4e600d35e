namespace Interfaces
{
    /// <summary>
    /// Echo packet the script side uses to test the COM API.
    /// </summary>
    public interface ITestApi
    {
        int V1 { get; set; }
        bool V2 { get; set; }
        string V3 { get; set; }
        string[] V4 { get; set; }
    }
}
