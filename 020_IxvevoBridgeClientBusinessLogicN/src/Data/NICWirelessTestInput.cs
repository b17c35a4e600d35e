namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

/// <summary>
/// Input parameters for wireless network testing.
/// </summary>
public class NICWirelessTestInput
{
    /// <summary>
    /// SSID of the wireless network to test.
    /// </summary>
    public string? AccessPointName { get; set; }

    /// <summary>
    /// Password for the wireless network.
    /// </summary>
    public string? AccessPointPassword { get; set; }

    /// <summary>
    /// IP address to ping after wireless connection (optional).
    /// </summary>
    public string? TargetIPAddress { get; set; }

    /// <summary>
    /// Timeout for ping operations in milliseconds.
    /// </summary>
    public int PingTimeout { get; set; } = 5000;

    /// <summary>
    /// Duration for stress testing in milliseconds.
    /// </summary>
    public int StressTestDuration { get; set; } = 30000;
}
