/*
 * Holds a device port's settings as strings, renders them as labelled lines, and checks whether
 * the port is working or matches another port.
 */
using System.Text;
namespace WelroLia;

public class DeviceEventPort
{
    public string Name { get; set; }
    public string CurrentValue { get; set; }
    public string Path { get; set; }
    public string Active { get; set; }
    public string DisplayInUI { get; set; }
    public override string ToString()
    {
        var sb =
        new StringBuilder()
            .AppendLine(ResourceStrings.ab() + Name)
            .AppendLine(ResourceStrings.BK() + Path)
            .AppendLine(ResourceStrings.BJ() + Active)
            .AppendLine(ResourceStrings.Bi() + CurrentValue)
            .AppendLine(ResourceStrings.Bj() + DisplayInUI);
        return sb.ToString();
    }
    public bool DeviceWorking()
    {
        // Both values must match exactly (case-sensitive), so a null property makes the result
        // false.
        return (CurrentValue == ResourceStrings.BM()) && (Active == ResourceStrings.Bm());
    }
    public bool Compare (DeviceEventPort other)
    {
        // CurrentValue, Path and DisplayInUI are ignored, and a null other throws
        // NullReferenceException.
        return Name == other.Name &&
               Active == other.Active;
    }

}
