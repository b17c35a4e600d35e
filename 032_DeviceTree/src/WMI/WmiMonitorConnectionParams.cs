namespace WMI;

using System.Linq;
using System.Management;
using System.Text;
using App.Resources;

/// <summary>Provides members to access all information of the WmiMonitorConnectionParams WMI class.</summary>
public class WmiMonitorConnectionParams {
  /// <summary>Gets the Active value.</summary>
  public string Active { get; private set; }

  /// <summary>Gets the InstanceName value.</summary>
  public string InstanceName { get; private set; }

  /// <summary>Gets the VideoOutputTechnology value.</summary>
  public D3DKMDT_VIDEO_OUTPUT_TECHNOLOGY VideoOutputTechnology { get; private set; }

  /// <summary>Initializes class values based on the data in the input WMI object.</summary>
  /// <param name="mbo">ManagementObject containing WMI WmiMonitorConnectionParams data.</param>
  public WmiMonitorConnectionParams(ManagementObject mbo) {
    // A null object leaves every property at its default, so Active and InstanceName stay null and
    // Refresh will query with a null ID.
    if (mbo is null) {
      return;
    }
    Active = mbo[StringTable.Text1()].ToString();
    InstanceName = mbo[StringTable.Text2()].ToString();
    // A missing or non-numeric value fails the parse and leaves result at 0, which is then cast to
    // the enum rather than raising an error.
    _ = uint.TryParse(ToString(mbo[StringTable.Text3()]), out uint result);
    VideoOutputTechnology = (D3DKMDT_VIDEO_OUTPUT_TECHNOLOGY)result;
  }

  /// <summary>Return a string representation of the WmiMonitorConnectionParams class.</summary>
  public override string ToString() {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.AppendLine($"{StringTable.Text1()}{StringTable.Text4()}{Active}");
    stringBuilder.AppendLine($"{StringTable.Text2()}{StringTable.Text4()}{InstanceName}");
    stringBuilder.AppendLine($"{StringTable.Text3()}{StringTable.Text4()}{VideoOutputTechnology}");
    return stringBuilder.ToString();
  }

  /// <summary>Refresh the WmiMonitorConnectionParams class by querying the WMI record based on instance ID property.</summary>
  public void Refresh() {
    // Only the first match is used; if the device is gone, the current values are kept unchanged.
    WmiMonitorConnectionParams wmiMonitorConnectionParams = WmiMonitorConnectionParamsList.GetInstancesByID(InstanceName).FirstOrDefault();
    if (wmiMonitorConnectionParams is null) {
      return;
    }
    Active = wmiMonitorConnectionParams.Active;
    InstanceName = wmiMonitorConnectionParams.InstanceName;
    VideoOutputTechnology = wmiMonitorConnectionParams.VideoOutputTechnology;
  }

  /// <summary>
  /// Turns a null WMI value into an empty string so the parse above never gets null.
  /// </summary>
  private static string ToString(object? value) {
    if (value is null) {
      return string.Empty;
    }
    return value.ToString() ?? string.Empty;
  }
}
