namespace WMI;

using System.Collections;
using System.Collections.Generic;
using System.Management;
using App.Resources;

/// <summary>Provides methods to query the WmiMonitorDescriptorMethods WMI class.</summary>
public class WmiMonitorDescriptorMethodsList {
  /// <summary>Gets all WmiMonitorDescriptorMethods records.</summary>
  /// <returns>Every record in the current root\WMI object is retrieved.</returns>
  /// <exception cref="ManagementException">If program doesn't have admin right.</exception>
  public static IEnumerable<WmiMonitorDescriptorMethods> GetInstances() {
    return GetInstances(StringTable.Text13());
  }

  /// <summary>Gets WmiMonitorDescriptorMethods records that satisfy the specified WQL filter.</summary>
  /// <param name="wql">The condition which must be satisfiede.</param>
  /// <returns> Only the records which satisfy the condition specified by <paramref name="wql" /> are retrieved.</returns>
  /// <exception cref="ManagementException">If program doesn't have admin right.</exception>
  public static IEnumerable<WmiMonitorDescriptorMethods> GetInstances(string wql) {
    // A new connection is opened for each query, and no results are read until the caller
    // enumerates.
    ManagementScope scope = WmiMonitorDescriptorMethodsList.GetWMIScope();
    ObjectQuery query = new ObjectQuery(wql);
    using ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
    using ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();
    while (enumerator.MoveNext()) {
      ManagementObject result = (ManagementObject)enumerator.Current;
      if (result is not null) {
        yield return new WmiMonitorDescriptorMethods(result);
      }
    }
  }

  /// <summary>Gets the value based on the device ID.</summary>
  /// <param name="deviceID">The device ID, for example: DISPLAY\AUO24B5\5&1e4f6b7&0&UID38.</param>
  /// <exception cref="ManagementException">If program doesn't have admin right.</exception>
  public static IEnumerable<WmiMonitorDescriptorMethods> GetInstancesByID(string deviceID) {
    ManagementScope scope = WmiMonitorDescriptorMethodsList.GetWMIScope();
    // The escaped ID is placed between fixed query text, so quotes and backslashes in it must be
    // escaped to keep the string literal intact.
    ObjectQuery query = new ObjectQuery(StringTable.Text194() + WmiMonitorDescriptorMethodsList.EscapeWqlValue(deviceID) + StringTable.Text192());
    using ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
    using ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();
    while (enumerator.MoveNext()) {
      ManagementObject result = (ManagementObject)enumerator.Current;
      if (result is not null) {
        yield return new WmiMonitorDescriptorMethods(result);
      }
    }
  }

  /// <summary>Gets connection to the root\WMI scope.</summary>
  public static ManagementScope GetWMIScope() {
    // Connect is called up front, so any access error is raised here on the first enumeration.
    ManagementScope managementScope = new ManagementScope(StringTable.Text6(), null);
    managementScope.Connect();
    return managementScope;
  }

  /// <summary>Escapes back-slashes and quotes in the input value.</summary>
  /// <param name="input">The input value.</param>
  private static string EscapeWqlValue(string input) {
    // The backslash replacement is skipped when the escaped form is already present, so an escaped
    // ID passes through unchanged.
    if (!input.Contains(StringTable.Text7())) {
      input = input.Replace(StringTable.Text8(), StringTable.Text7());
    }
    // Quotes are escaped last so their added backslashes are not touched by the step above.
    return input.Replace("'", "\\'").Replace("\"", "\\\"");
  }
}
