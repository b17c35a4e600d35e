using System.Text.Json;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

namespace Skins.Tests;

/// <summary>
/// The hardware tab of the system-profile comparison: entries are paired with the baseline by
/// their identity (the serial of a memory module).
/// </summary>
public class HardwareTabTests
{
    [Fact]
    public void Entries_against_the_baseline_are_changed_added_or_removed()
    {
        using var current = JsonDocument.Parse("""
            {"Memories": [
              {"Serial": "A", "Caption": "8 GB", "MaxSpeed": "3200"},
              {"Serial": "C", "Caption": "16 GB", "MaxSpeed": "3200"}]}
            """);
        using var baseline = JsonDocument.Parse("""
            {"Memories": [
              {"Serial": "B", "Caption": "4 GB", "MaxSpeed": "2666"},
              {"Serial": "A", "Caption": "8 GB", "MaxSpeed": "2666"}]}
            """);
        var tab = new HardwareTab();

        tab.CompareHardware(current.RootElement, baseline.RootElement);

        // Module A is in both, with another speed.
        Assert.True(tab.IsRowChanged("Memories", 0, "Max Speed"));
        Assert.False(tab.IsRowChanged("Memories", 0, "Caption"));
        Assert.False(tab.IsRowAdded("Memories", 0));
        // Module C is new; module B is gone and shows after the current entries.
        Assert.True(tab.IsRowAdded("Memories", 1));
        Assert.True(tab.IsRowRemoved("Memories", 2));
        Assert.False(tab.IsRowRemoved("Memories", 1));
    }
}
