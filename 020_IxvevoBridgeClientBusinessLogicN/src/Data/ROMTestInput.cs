/*
 * Holds a MAC address pattern, passed through Regex.Escape so it matches as literal text.
 */
using System.Text.RegularExpressions;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

public class ROMTestInput
{
    public string MACAddressExpression { get; set; } = Regex.Escape("08-CC-A7-2C-06-80");
}
