// Missing SMBIOS reader of the ToolFrameworkPackage (ISmbios of 053; used by 026, 076 SystemInfo,
// HpProductFamily, DiagnosticsManager, the 115 discoveries and the tools). It parses the raw
// SMBIOS table that WMI hands out (MSSmBios_RawSMBiosTables): structure header (type, length,
// handle), formatted area, then the structure's strings, each ended by 0, the set ended by 00.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage
{
    public class Smbios : ISmbios, IInitialize<Smbios>
    {
        public enum EnclosureTypeEnumerator : byte
        {
            Other = 1, Unknown = 2, Desktop = 3, LowProfileDesktop = 4, PizzaBox = 5, MiniTower = 6, Tower = 7,
            Portable = 8, Laptop = 9, Notebook = 10, HandHeld = 11, DockingStation = 12, AllInOne = 13,
            SubNotebook = 14, SpaceSaving = 15, LunchBox = 16, MainServerChassis = 17, ExpansionChassis = 18,
            SubChassis = 19, BusExpansionChassis = 20, PeripheralChassis = 21, RaidChassis = 22, RackMountChassis = 23,
            SealedCasePc = 24, MultiSystemChassis = 25, CompactPci = 26, AdvancedTca = 27, Blade = 28,
            BladeEnclosure = 29, Tablet = 30, Convertible = 31, Detachable = 32, IoTGateway = 33, EmbeddedPc = 34,
            MiniPc = 35, StickPc = 36,
        }

        /// <summary>
        /// One SMBIOS structure: formatted bytes and its strings (string 1 is index 0).
        /// </summary>
        private sealed class Structure
        {
            public byte Type;
            public byte[] Data;
            public List<string> Strings = new List<string>();

            public byte Byte(int offset) => offset < Data.Length ? Data[offset] : (byte)0;

            public ushort Word(int offset) => offset + 1 < Data.Length ? BitConverter.ToUInt16(Data, offset) : (ushort)0;

            public uint DWord(int offset) => offset + 3 < Data.Length ? BitConverter.ToUInt32(Data, offset) : 0u;

            public bool Has(int offset, int size) => offset + size <= Data.Length;

            public string String(int offset)
            {
                var index = Byte(offset);
                return index == 0 || index > Strings.Count ? string.Empty : Strings[index - 1].Trim();
            }
        }

        public class Processor
        {
            public string SocketDesignation { get; set; } = string.Empty;
            public string ProcessorManufacturer { get; set; } = string.Empty;
            public string ProcessorVersion { get; set; } = string.Empty;
            public ushort? CurrentSpeed { get; set; }
            public ushort? MaxSpeed { get; set; }
            public bool IsPopulated { get; set; }
            public ushort CoreCount { get; set; }
            public ushort ThreadCount { get; set; }
        }

        public class MemoryDevice
        {
            public string DeviceLocator { get; set; } = string.Empty;
            public string BankLocator { get; set; } = string.Empty;
            public string Manufacturer { get; set; } = string.Empty;
            public string SerialNumber { get; set; } = string.Empty;
            public string PartNumber { get; set; } = string.Empty;
            public string MemoryType { get; set; } = string.Empty;
            public string MemoryTypeDetail { get; set; } = string.Empty;

            /// <summary>
            /// Size in MB; null when the size is unknown, 0 when no module is installed.
            /// </summary>
            public ulong? CalculatedSize { get; set; }

            public uint? Speed { get; set; }

            public ushort? ClockSpeed { get; set; }
        }

        public class PortableBattery
        {
            public string Location { get; set; } = string.Empty;
            public string Manufacturer { get; set; } = string.Empty;
            public string DeviceName { get; set; } = string.Empty;
            public string SerialNumber { get; set; } = string.Empty;
            public string Chemistry { get; set; } = string.Empty;

            /// <summary>
            /// Design capacity in mWh (capacity times multiplier); null when unknown.
            /// </summary>
            public uint? ComputedCapacity { get; set; }

            /// <summary>
            /// Design voltage in mV; null when unknown.
            /// </summary>
            public ushort? DesignVoltage { get; set; }
        }

        public class PowerSupplyStatus
        {
            public byte Value { get; set; }
            public bool Other => Value == 1;
            public bool Unknown => Value == 2;
            public bool Ok => Value == 3;
            public bool NonCritical => Value == 4;
            public bool Critical => Value == 5;
        }

        public class PowerSupplyVoltageRange
        {
            public byte Value { get; set; }
            public bool WideRange => Value == 6;
        }

        public class PowerSupplyType
        {
            public byte Value { get; set; }
            public bool Switching => Value == 4;
        }

        public class PowerSupply
        {
            public byte PowerUnitGroup { get; set; }
            public string Location { get; set; } = string.Empty;
            public string DeviceName { get; set; } = string.Empty;
            public string Manufacturer { get; set; } = string.Empty;
            public string SerialNumber { get; set; } = string.Empty;
            public string AssetTag { get; set; } = string.Empty;
            public string Model { get; set; } = string.Empty;
            public string Revision { get; set; } = string.Empty;

            /// <summary>
            /// Maximum power in watts (0x8000, unknown, gives 0).
            /// </summary>
            public ushort MaxPower { get; set; }

            public bool IsPresent { get; set; }
            public PowerSupplyStatus Status { get; set; } = new PowerSupplyStatus();
            public PowerSupplyVoltageRange InputVoltageRange { get; set; } = new PowerSupplyVoltageRange();
            public PowerSupplyType SupplyType { get; set; } = new PowerSupplyType();
        }

        public class SystemEnclosure
        {
            public EnclosureTypeEnumerator Enclosure { get; set; }
            public string Manufacturer { get; set; } = string.Empty;
            public string AssetTag { get; set; } = string.Empty;
            public string SerialNumber { get; set; } = string.Empty;
        }

        private readonly List<Structure> structures = new List<Structure>();

        private byte[] rawData = Array.Empty<byte>();

        public Smbios(WmiHandler handler)
        {
            try
            {
                var table = MSSmBios_RawSMBiosTables.Get().FirstOrDefault();
                if (table != null)
                {
                    Major = table.SmbiosMajorVersion;
                    Minor = table.SmbiosMinorVersion;
                    Parse(table.SMBiosData);
                }
            }
            catch (Exception)
            {
                // No SMBIOS table: every list stays empty and every text empty.
            }
        }

        /// <summary>
        /// Reads a raw table directly (version and structure bytes).
        /// </summary>
        public Smbios(int major, int minor, byte[] rawTable)
        {
            Major = major;
            Minor = minor;
            Parse(rawTable);
        }

        /// <summary>
        /// The table is read when the object is built, so the background init has nothing left to wait for.
        /// </summary>
        public System.Threading.Tasks.Task<Smbios> Initialize() => System.Threading.Tasks.Task.FromResult(this);

        private void Parse(byte[] data)
        {
            rawData = data ?? Array.Empty<byte>();
            var i = 0;
            while (i + 4 <= rawData.Length)
            {
                var type = rawData[i];
                var length = rawData[i + 1];
                if (length < 4 || i + length > rawData.Length)
                {
                    break;
                }

                var s = new Structure { Type = type, Data = rawData.Skip(i).Take(length).ToArray() };
                var j = i + length;
                var start = j;
                while (j + 1 < rawData.Length && !(rawData[j] == 0 && rawData[j + 1] == 0))
                {
                    if (rawData[j] == 0)
                    {
                        s.Strings.Add(Encoding.ASCII.GetString(rawData, start, j - start));
                        start = j + 1;
                    }

                    j++;
                }

                if (j > start)
                {
                    s.Strings.Add(Encoding.ASCII.GetString(rawData, start, j - start));
                }

                structures.Add(s);
                if (type == 127)
                {
                    break;
                }

                i = j + 2;
            }
        }

        private IEnumerable<Structure> OfType(byte type) => structures.Where(s => s.Type == type);

        private string First(byte type, int offset) => OfType(type).Select(s => s.String(offset)).FirstOrDefault() ?? string.Empty;

        public int Major { get; private set; }

        public int Minor { get; private set; }

        public string Vendor => First(0, 0x04);

        public string BiosVersion => First(0, 0x05);

        public string ReleaseDate => First(0, 0x08);

        public string Manufacturer => First(1, 0x04);

        public string ProductName => First(1, 0x05);

        public string SystemSerialNumber => First(1, 0x07);

        public string UUID
        {
            get
            {
                var s = OfType(1).FirstOrDefault();
                if (s == null || !s.Has(0x08, 16))
                {
                    return string.Empty;
                }

                return new Guid(s.Data.Skip(0x08).Take(16).ToArray()).ToString().ToUpperInvariant();
            }
        }

        public string SKU => First(1, 0x19);

        public string Family => First(1, 0x1A);

        public string ProductId => First(2, 0x05);

        public string BaseBoardVersion => First(2, 0x06);

        public string AssetTag => First(3, 0x08);

        private IEnumerable<string> OemStrings => OfType(11).SelectMany(s => s.Strings);

        private string OemValue(string key) =>
            OemStrings.Where(o => o.StartsWith(key, StringComparison.OrdinalIgnoreCase)).Select(o => o.Substring(key.Length)).FirstOrDefault() ?? string.Empty;

        public string BuildId => OemValue("BUILDID#");

        public string FeatureByte => OemValue("FBYTE#");

        public bool CopilotKey => OemStrings.Any(o => o.Contains("Copilot", StringComparison.OrdinalIgnoreCase));

        public string BytesAsString => BitConverter.ToString(rawData).Replace("-", string.Empty);

        public List<SystemEnclosure> SystemEnclosures =>
            OfType(3).Select(s => new SystemEnclosure
            {
                Manufacturer = s.String(0x04),
                Enclosure = (EnclosureTypeEnumerator)(s.Byte(0x05) & 0x7F),
                SerialNumber = s.String(0x07),
                AssetTag = s.String(0x08),
            }).ToList();

        public List<Processor> Processors =>
            OfType(4).Select(s => new Processor
            {
                SocketDesignation = s.String(0x04),
                ProcessorManufacturer = s.String(0x07),
                ProcessorVersion = s.String(0x10),
                MaxSpeed = s.Word(0x14) == 0 ? null : s.Word(0x14),
                CurrentSpeed = s.Word(0x16) == 0 ? null : s.Word(0x16),
                IsPopulated = (s.Byte(0x18) & 0x40) != 0,
                CoreCount = s.Has(0x2A, 2) && s.Byte(0x23) == 0xFF ? s.Word(0x2A) : s.Byte(0x23),
                ThreadCount = s.Has(0x2E, 2) && s.Byte(0x25) == 0xFF ? s.Word(0x2E) : s.Byte(0x25),
            }).ToList();

        private static readonly string[] MemoryTypes =
        {
            string.Empty, "Other", "Unknown", "DRAM", "EDRAM", "VRAM", "SRAM", "RAM", "ROM", "FLASH", "EEPROM", "FEPROM",
            "EPROM", "CDRAM", "3DRAM", "SDRAM", "SGRAM", "RDRAM", "DDR", "DDR2", "DDR2 FB-DIMM", "Reserved", "Reserved",
            "Reserved", "DDR3", "FBD2", "DDR4", "LPDDR", "LPDDR2", "LPDDR3", "LPDDR4", "Logical non-volatile device",
            "HBM", "HBM2", "DDR5", "LPDDR5", "HBM3",
        };

        private static readonly string[] MemoryTypeDetails =
        {
            "Reserved", "Other", "Unknown", "Fast-paged", "Static column", "Pseudo-static", "RAMBUS", "Synchronous",
            "CMOS", "EDO", "Window DRAM", "Cache DRAM", "Non-volatile", "Registered", "Unbuffered", "LRDIMM",
        };

        public List<MemoryDevice> MemoryDevices =>
            OfType(17).Select(s =>
            {
                ulong? size = s.Word(0x0C) switch
                {
                    0xFFFF => null,
                    0x7FFF => s.DWord(0x1C) & 0x7FFFFFFF,
                    var w => (w & 0x8000) != 0 ? (ulong)(w & 0x7FFF) / 1024 : w,
                };
                var type = s.Byte(0x12);
                var detail = s.Word(0x13);
                return new MemoryDevice
                {
                    CalculatedSize = size,
                    DeviceLocator = s.String(0x10),
                    BankLocator = s.String(0x11),
                    MemoryType = type < MemoryTypes.Length ? MemoryTypes[type] : type.ToString(),
                    MemoryTypeDetail = string.Join(" ", Enumerable.Range(0, 16).Where(b => (detail & (1 << b)) != 0).Select(b => MemoryTypeDetails[b])),
                    Speed = s.Has(0x15, 2) && s.Word(0x15) != 0 ? (s.Word(0x15) == 0xFFFF && s.Has(0x54, 4) ? s.DWord(0x54) : s.Word(0x15)) : null,
                    Manufacturer = s.String(0x17),
                    SerialNumber = s.String(0x18),
                    PartNumber = s.String(0x1A),
                    ClockSpeed = s.Has(0x20, 2) && s.Word(0x20) != 0 ? s.Word(0x20) : null,
                };
            }).ToList();

        private static readonly string[] Chemistries = { string.Empty, "Other", "Unknown", "Lead Acid", "Nickel Cadmium", "Nickel metal hydride", "Lithium-ion", "Zinc air", "Lithium Polymer" };

        public List<PortableBattery> PortableBatteries =>
            OfType(22).Select(s =>
            {
                var chemistry = s.Byte(0x09);
                var chemistryText = chemistry == 2 && s.Has(0x14, 1) ? s.String(0x14) : chemistry < Chemistries.Length ? Chemistries[chemistry] : chemistry.ToString();
                var capacity = s.Word(0x0A);
                var multiplier = s.Has(0x15, 1) && s.Byte(0x15) != 0 ? s.Byte(0x15) : (byte)1;
                return new PortableBattery
                {
                    Location = s.String(0x04),
                    Manufacturer = s.String(0x05),
                    DeviceName = s.String(0x08),
                    SerialNumber = s.Byte(0x07) != 0 ? s.String(0x07) : (s.Has(0x10, 2) ? s.Word(0x10).ToString("X4") : string.Empty),
                    Chemistry = chemistryText,
                    ComputedCapacity = capacity == 0 ? null : (uint)capacity * multiplier,
                    DesignVoltage = s.Word(0x0C) == 0 ? null : s.Word(0x0C),
                };
            }).ToList();

        public List<PowerSupply> PowerSupplies =>
            OfType(39).Select(s =>
            {
                var characteristics = s.Word(0x0E);
                return new PowerSupply
                {
                    PowerUnitGroup = s.Byte(0x04),
                    Location = s.String(0x05),
                    DeviceName = s.String(0x06),
                    Manufacturer = s.String(0x07),
                    SerialNumber = s.String(0x08),
                    AssetTag = s.String(0x09),
                    Model = s.String(0x0A),
                    Revision = s.String(0x0B),
                    MaxPower = s.Word(0x0C) == 0x8000 ? (ushort)0 : s.Word(0x0C),
                    IsPresent = (characteristics & 0x2) != 0,
                    Status = new PowerSupplyStatus { Value = (byte)((characteristics >> 7) & 0x7) },
                    InputVoltageRange = new PowerSupplyVoltageRange { Value = (byte)((characteristics >> 3) & 0xF) },
                    SupplyType = new PowerSupplyType { Value = (byte)((characteristics >> 10) & 0xF) },
                };
            }).ToList();
    }
}
