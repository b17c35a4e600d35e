using System.Reflection;
using System.Text.Json;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

namespace UiSharedComponents.Tests;

public class MainSystemInformationComponentsTests
{
    private static bool Changed(string diff, string before, string after)
    {
        var method = typeof(MainSystemInformationComponents).GetMethod(diff, BindingFlags.NonPublic | BindingFlags.Static)!;
        using var beforeDoc = JsonDocument.Parse(before);
        using var afterDoc = JsonDocument.Parse(after);
        return (bool)method.Invoke(null, [beforeDoc.RootElement, afterDoc.RootElement])!;
    }

    [Fact]
    public void Two_disks_of_the_same_model_unchanged_between_scans_are_no_hardware_change()
    {
        const string scan = """
            { "HardwareInventory": { "Disk": [
                { "hashId-Name": "NVMe SSD 512GB", "hashId-Size": "512" },
                { "hashId-Name": "NVMe SSD 512GB", "hashId-Size": "512" } ] } }
            """;

        Assert.False(Changed("DiffHardwareInventorySections", scan, scan));
    }

    [Fact]
    public void Two_drivers_of_one_name_from_different_providers_unchanged_between_scans_are_no_driver_change()
    {
        const string scan = """
            { "driverEntries": { "driverSubelementClass": [ { "originFullName": "display", "driverEntries": [
                { "name": "Display Adapter", "providerFullName": "Provider A" },
                { "name": "Display Adapter", "providerFullName": "Provider B" } ] } ] } }
            """;

        Assert.False(Changed("DiffDriverClassCollections", scan, scan));
    }
}
