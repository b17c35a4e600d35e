namespace WMI;

using System.Collections;
using System.Collections.Generic;
using System.Management;
using App.Resources;

/// <summary>Provides methods to query the WmiMonitorConnectionParams WMI class.</summary>
public class WmiMonitorConnectionParamsList {
  /// <summary>Gets all WmiMonitorConnectionParams records.</summary>
  /// <returns>Every record in the current root\WMI object is retrieved.</returns>
  /// <exception cref="ManagementException">If program doesn't have admin right.</exception>
  public static IEnumerable<WmiMonitorConnectionParams> GetInstances() {
    return GetInstances(StringTable.Text5());
  }

  /// <summary>Gets WmiMonitorConnectionParams records that satisfy the specified WQL filter.</summary>
  /// <param name="wql">The condition which must be satisfiede.</param>
  /// <returns> Only the records which satisfy the condition specified by <paramref name="wql" /> are retrieved.</returns>
  /// <exception cref="ManagementException">If program doesn't have admin right.</exception>
  public static IEnumerable<WmiMonitorConnectionParams> GetInstances(string wql) {
    // Each call opens a new connection to the scope, so nothing is shared or cached between
    // queries.
    ManagementScope scope = WmiMonitorConnectionParamsList.GetWMIScope();
    ObjectQuery query = new ObjectQuery(wql);
    using ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
    using ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();
    // Results are yielded lazily, so the WMI query runs only when the caller starts enumerating,
    // and the searcher is disposed when enumeration ends.
    while (enumerator.MoveNext()) {
      ManagementObject result = (ManagementObject)enumerator.Current;
      if (result is not null) {
        yield return new WmiMonitorConnectionParams(result);
      }
    }
  }

  /// <summary>Gets the value based on the device ID.</summary>
  /// <param name="deviceID">The device ID, for example: DISPLAY\AUO24B5\5&1e4f6b7&0&UID38.</param>
  /// <exception cref="ManagementException">If program doesn't have admin right.</exception>
  public static IEnumerable<WmiMonitorConnectionParams> GetInstancesByID(string deviceID) {
    ManagementScope scope = WmiMonitorConnectionParamsList.GetWMIScope();
    // The device ID is spliced into the query text, so it must pass through EscapeWqlValue first
    // or quotes in it would end the string literal early.
    ObjectQuery query = new ObjectQuery(StringTable.Text191() + WmiMonitorConnectionParamsList.EscapeWqlValue(deviceID) + StringTable.Text192());
    using ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
    using ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();
    while (enumerator.MoveNext()) {
      ManagementObject result = (ManagementObject)enumerator.Current;
      if (result is not null) {
        yield return new WmiMonitorConnectionParams(result);
      }
    }
  }

  /// <summary>Gets connection to the root\WMI scope.</summary>
  public static ManagementScope GetWMIScope() {
    // Connect is called here, so connection failures surface from this method, not later from the
    // searcher.
    ManagementScope managementScope = new ManagementScope(StringTable.Text6(), null);
    managementScope.Connect();
    return managementScope;
  }

  /// <summary>Escapes back-slashes and quotes in the input value.</summary>
  /// <param name="input">The input value.</param>
  private static string EscapeWqlValue(string input) {
    // Replacement is skipped when the input already contains the replacement text, so an
    // already-escaped ID is not escaped a second time; a mixed input keeps its unescaped parts.
    if (!input.Contains(StringTable.Text7())) {
      input = input.Replace(StringTable.Text8(), StringTable.Text7());
    }
    // Quotes are escaped after the first replacement so that the backslashes added here are not
    // doubled again.
    return input.Replace("'", "\\'").Replace("\"", "\\\"");
  }
}
