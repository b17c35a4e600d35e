// Stands in for the Windows API Code Pack sensor library (Microsoft.WindowsAPICodePack.Sensors):
// the sensor manager of the Windows Sensor API and the sensor type ids. There is no sensor
// platform on this machine, so asking for the sensors fails as on a system without the API; the
// type ids are stand-in values (distinct per type), not the platform's.
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsAPICodePack.Sensors
{
    public enum SensorState
    {
        Ready = 0,
        NotAvailable = 1,
        NoData = 2,
        Initializing = 3,
        AccessDenied = 4,
        Error = 5,
    }

    public class Sensor
    {
        public string FriendlyName { get; set; } = string.Empty;

        public SensorState State { get; set; }

        public Guid? CategoryId { get; set; }

        public Guid? TypeId { get; set; }
    }

    public class SensorList<T> : List<T>
        where T : Sensor
    {
    }

    public static class SensorManager
    {
        public static SensorList<Sensor> GetAllSensors() =>
            throw new PlatformNotSupportedException("The Windows Sensor API is not available.");
    }

    public static class SensorTypes
    {
        public static readonly Guid Accelerometer1D = new Guid("a64b2690-7ebb-3f16-d62b-2e0715f334a4");
        public static readonly Guid Accelerometer2D = new Guid("07171b1e-0f50-f9eb-5326-3b950f49bd85");
        public static readonly Guid Accelerometer3D = new Guid("fe6f0e2f-72ad-c539-e3e4-ad20ceb8dfa2");
        public static readonly Guid AmbientLight = new Guid("867ff417-76a2-6c07-1d6e-c2866516dc25");
        public static readonly Guid BarcodeScanner = new Guid("d759e23b-a095-07fa-5387-d7b28f41da2e");
        public static readonly Guid BooleanSwitch = new Guid("d11c0637-b372-4b30-688e-d7c9cd5d4339");
        public static readonly Guid BooleanSwitchArray = new Guid("aa9293b6-547f-01dc-2389-40dc68143ce6");
        public static readonly Guid Compass1D = new Guid("17392446-ccb9-713c-c765-5b48697fc177");
        public static readonly Guid Compass2D = new Guid("c8e90abf-c8ba-f91d-0d07-3017444cd4ee");
        public static readonly Guid Compass3D = new Guid("5708ad72-0aa8-8c0d-320c-ebd02059947a");
        public static readonly Guid Custom = new Guid("9d1f7f8a-0b0d-a4a6-ffac-d01997870376");
        public static readonly Guid Distance1D = new Guid("078586a4-f2bb-1e74-34d9-8ee55145dcc0");
        public static readonly Guid Distance2D = new Guid("bfd8c54a-58d8-03e9-89d6-fd2cfbb380de");
        public static readonly Guid Distance3D = new Guid("fff5665a-ec87-9e1d-1b34-f7db9c954715");
        public static readonly Guid EnvironmentalAtmosphericPressure = new Guid("e05141ad-9f25-2042-131c-47b805dc9998");
        public static readonly Guid EnvironmentalHumidity = new Guid("ecbc7826-5ecd-57c0-9025-e0a5ff0b61f5");
        public static readonly Guid EnvironmentalTemperature = new Guid("923bdb2c-319d-e7d1-cfe6-687f01056d76");
        public static readonly Guid Force = new Guid("b8b70785-83c9-6697-6408-a8f4c108b61b");
        public static readonly Guid Gyrometer1D = new Guid("adeea6b0-fae9-23a0-ea78-b702cbcd17f6");
        public static readonly Guid Gyrometer2D = new Guid("3463a541-dd4e-4512-8762-3d8e0ca10622");
        public static readonly Guid Gyrometer3D = new Guid("15137d6a-2853-17c3-5545-e7ce7fbcb0fb");
        public static readonly Guid HumanProximity = new Guid("1de6ceca-13d4-e160-7ca2-30c7708d634f");
        public static readonly Guid Pedometer = new Guid("1ab25efe-9c7d-f941-ecf8-333e69a4e1e5");
        public static readonly Guid Strain = new Guid("7aee29f9-56d4-6d03-7919-8498800f42d6");
        public static readonly Guid Touch = new Guid("b0a3d564-2db6-38bc-c903-5ff476c18033");
        public static readonly Guid Voltage = new Guid("c8cc5912-b0bc-66f8-00f2-f96b1440ba43");
        public static readonly Guid LocationGps = new Guid("16d1449c-f91d-86d4-57bd-bddbe494ed79");
        public static readonly Guid GravityVector = new Guid("a12c4325-5e0a-092b-3ac7-0bca9670e12b");
        public static readonly Guid LinearAccelerometer = new Guid("f5f42914-9c08-1b71-45b4-66200bdfc3e6");
        public static readonly Guid RelativeOrientation = new Guid("a8406b13-f18e-2fe1-465c-971725b4645a");
        public static readonly Guid EnvironmentalWindSpeed = new Guid("f5b6e0b3-3820-af6a-efb7-472c9387f68d");
        public static readonly Guid EnvironmentalWindDirection = new Guid("dfbea8f7-8a0b-334c-6493-84283670cb26");
        public static readonly Guid HumanPresence = new Guid("05226cfd-d3fd-f6c9-afab-b4264cedb7f7");
        public static readonly Guid Inclinometer3D = new Guid("c5344d26-b76d-e921-89e9-ff6f13d776b2");
        public static readonly Guid Inclinometer2D = new Guid("8897420d-543a-22ef-3691-2fb142692158");
        public static readonly Guid Inclinometer1D = new Guid("e7f65852-7568-c7f6-6761-126d21950f0f");
        public static readonly Guid MotionDetector = new Guid("d71d2fdf-547b-495b-a6b9-8639af0cb6a6");
        public static readonly Guid MultivalueSwitch = new Guid("1d86e1d1-ea37-6633-8092-892ec0608dce");
        public static readonly Guid RfidScanner = new Guid("72eda943-70af-efa0-1367-b25006a9d788");
        public static readonly Guid Scale = new Guid("e7e98d44-ca18-e463-3729-24e9d5fe81b2");
        public static readonly Guid Speedometer = new Guid("092328e5-45cf-fd91-c773-45c016ea8bcf");
        public static readonly Guid Current = new Guid("9f7e4a76-2ac0-93bc-e207-c708f19c124d");
        public static readonly Guid Pressure = new Guid("9af90292-efd5-d5db-6f06-d316f591c531");
        public static readonly Guid ActivityDetection = new Guid("0259719d-3748-db77-f382-2f2885330984");
    }
}
