// Names of the system-profile sections that the warning codes and the hardware/software tabs key on.
// Each name is its own value: the codes look them up ignoring case ("motherboardcomponent" finds
// MotherboardComponent).
namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    internal static class HardwareComponentTypes
    {
        public const string MotherboardComponent = "MotherboardComponent";
        public const string ProcessorComponent = "ProcessorComponent";
        public const string NetworkDeviceComponent = "NetworkDeviceComponent";
        public const string BluetoothDeviceComponent = "BluetoothDeviceComponent";
        public const string DisplayDeviceComponent = "DisplayDeviceComponent";
        public const string AudioDeviceComponent = "AudioDeviceComponent";
        public const string DiskDriveComponent = "DiskDriveComponent";
        public const string PhysicalMemoryComponent = "PhysicalMemoryComponent";
        public const string BiosComponent = "BiosComponent";
        public const string EmbeddedControllerComponent = "EmbeddedControllerComponent";
    }

    internal static class SoftwareComponentTypes
    {
        public const string Hpsetup = "Hpsetup";
        public const string HpCac = "HpCac";
        public const string SoftPaq = "SoftPaq";
        public const string Sureconnect = "Sureconnect";
        public const string Slp = "Slp";
        public const string Ariadne = "Ariadne";
        public const string Hssc = "Hssc";
        public const string BiosUpdate = "BiosUpdate";
        public const string SampleMissing = "SampleMissing";
        public const string Swims = "Swims";
        public const string UefiDiagnostics = "UefiDiagnostics";
    }
}
