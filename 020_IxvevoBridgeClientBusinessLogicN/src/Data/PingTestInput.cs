namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

public class PingTestInput
{
    public string IPAddress { get; set; } = "8.8.8.8";

    /// <summary>
    /// -1 means no timeout was given.
    /// </summary>
    public int Timeout { get; set; } = -1;
}
