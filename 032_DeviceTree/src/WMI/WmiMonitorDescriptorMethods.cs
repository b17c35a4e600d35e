namespace WMI;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using App.Resources;

/// <summary>Provides members to access all information of the WmiMonitorDescriptorMethods WMI class.</summary>
public class WmiMonitorDescriptorMethods {
  /// <summary>
  /// One identification data block returned by the monitor, with its index, the type code reported
  /// for it and its raw bytes.
  /// </summary>
  public class EdidBlock {
    public int Id;
    public ushort Type;
    public byte[] Content;

    public override string ToString() {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.AppendLine($"{StringTable.Text193()}{StringTable.Text4()}{Id}");
      stringBuilder.AppendLine($"{StringTable.Text73()}{StringTable.Text4()}{Type}");
      stringBuilder.Append(FormatBytes(Content));
      return stringBuilder.ToString();
    }

    /// <summary>
    /// Writes 16 bytes per line; for example, a 128-byte block gives 8 full lines, each ending with
    /// a line break.
    /// </summary>
    private static string FormatBytes(byte[] data) {
      StringBuilder stringBuilder = new StringBuilder();
      for (int i = 0; i < data.Length; i++) {
        stringBuilder.Append($"{data[i].ToString(StringTable.Text189())}{StringTable.Text79()}");
        if (i % 16 == 15) {
          stringBuilder.AppendLine();
        }
      }
      return stringBuilder.ToString();
    }
  }

  /// <summary>
  /// The original WMI object is kept because methods can only be invoked on it; it stays null when
  /// the constructor gets null.
  /// </summary>
  private readonly ManagementObject? instance;

  /// <summary>Gets the InstanceName value.</summary>
  public string? InstanceName { get; private set; }

  /// <summary>Gets the Active value.</summary>
  public string? Active { get; private set; }

  /// <summary>Initializes class values based on the data in the input WMI object.</summary>
  /// <param name="mbo">ManagementObject containing WMI WmiMonitorDescriptorMethods data.</param>
  public WmiMonitorDescriptorMethods(ManagementObject mbo) {
    if (mbo is null) {
      return;
    }
    instance = mbo;
    Active = mbo[StringTable.Text1()].ToString();
    InstanceName = mbo[StringTable.Text2()].ToString();
  }

  /// <summary>Return a string representation of the WmiMonitorDescriptorMethods class.</summary>
  public override string ToString() {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.AppendLine($"{StringTable.Text2()}{StringTable.Text4()}{InstanceName}");
    stringBuilder.Append($"{StringTable.Text1()}{StringTable.Text4()}{Active}");
    return stringBuilder.ToString();
  }

  /// <summary>Refresh the WmiMonitorDescriptorMethods class by querying the WMI record based on instance ID property.</summary>
  public void Refresh() {
    // Refresh updates the properties but not the stored WMI object, so later block reads still go
    // through the original instance.
    WmiMonitorDescriptorMethods wmiMonitorDescriptorMethods = WmiMonitorDescriptorMethodsList.GetInstancesByID(InstanceName).FirstOrDefault();
    if (wmiMonitorDescriptorMethods is null) {
      return;
    }
    Active = wmiMonitorDescriptorMethods.Active;
    InstanceName = wmiMonitorDescriptorMethods.InstanceName;
  }

  /// <summary>Invokes the WmiGetMonitorRawEEdidV1Blocks ManagementObject.</summary>
  public IEnumerable<EdidBlock> WmiGetMonitorRawEEdidV1Blocks() {
    // Block indexes are read from 0 up to at most 255, stopping at the first index that yields no
    // block, so a gap ends the sequence.
    for (int i = 0; i < 256; i++) {
      EdidBlock edidBlock = WmiGetMonitorRawEEdidV1Block(i);
      if (edidBlock is null) {
        break;
      }
      yield return edidBlock;
    }
  }

  /// <summary>Invokes the WmiGetMonitorRawEEdidV1Block ManagementObject.</summary>
  /// <param name="blockId">The parameter named BlockId.</param>
  public EdidBlock? WmiGetMonitorRawEEdidV1Block(int blockId) {
    // Without a WMI object there is nothing to invoke, so this reads like the end of the block
    // list.
    if (instance is null) {
      return null;
    }
    ManagementBaseObject methodParameters = instance.GetMethodParameters(StringTable.Text9());
    // The method parameters are fetched fresh for each call so one block's index never carries
    // over to the next.
    methodParameters[StringTable.Text10()] = blockId;
    try {
      ManagementBaseObject outParameters = instance.InvokeMethod(StringTable.Text9(), methodParameters, null);
      ushort blockType = Convert.ToUInt16(outParameters[StringTable.Text11()]);
      // Only type codes 1 and 255 are treated as a valid block; any other code counts as no block.
      if (blockType == 1 || blockType == 255) {
        return new EdidBlock {
          Id = blockId,
          Type = blockType,
          Content = (byte[])outParameters[StringTable.Text12()]
        };
      }
      return null;
    } catch {
      return null;
    }
  }
}
