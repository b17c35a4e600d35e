/*
 * Holds the fixed zone names that the fake thermal zone source picks from at random.
 */
namespace WelroLia;

internal static class ZoneNames {
    public static string Cpu() => "CPU";
    public static string Gpu() => "GPU";
    public static string RamZone() => "RAM Zone";
    public static string Motherboard() => "Motherboard";
    public static string PowerSupply() => "Power Supply";
    public static string HardDrive() => "Hard Drive";
}
