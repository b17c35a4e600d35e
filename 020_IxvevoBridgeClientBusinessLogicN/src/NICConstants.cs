/*
 * Holds four public string constants, each a task name; together they pair Auto or User with All
 * or Device for the wireless IRQ diagnostic.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;

public class NICConstants
{
    /// <summary>
    ///     Diagnostic 1: NIC connectivity task name
    /// </summary>
    public const string DIAG1_NIC_AUTO_ALL_WIRELESS_IRQ_TASK = "Diag1NICAutoAllWirelessIRQTask";

    public const string DIAG1_NIC_USER_ALL_WIRELESS_IRQ_TASK = "Diag1NICUserAllWirelessIRQTask";
    public const string DIAG1_NIC_AUTO_DEVICE_WIRELESS_IRQ_TASK = "Diag1NICAutoDeviceWirelessIRQTask";
    public const string DIAG1_NIC_USER_DEVICE_WIRELESS_IRQ_TASK = "Diag1NICUserDeviceWirelessIRQTask";
}
