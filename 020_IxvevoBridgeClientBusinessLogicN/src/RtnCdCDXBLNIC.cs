namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;

/// <summary>
///     The Return Code class
/// </summary>
public static class RtnCdCDXBLNIC
{
    /// <summary>
    ///     Gets the code.
    /// </summary>
    /// <value>
    ///     The code.
    /// </value>
    public static int Code => 8000000;
}
