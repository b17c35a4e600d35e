/*
 * Holds one drive row read from the discovery CSV: DstIndex and PhysicalDrive come from columns 0
 * and 1, and other properties not marked Ignore are mapped by CsvHelper's rules. Ignore marks
 * values that are set elsewhere or computed. Capacity, SMARTSupport, IsNvme and IsRaid are derived
 * from the parsed fields, and Compare matches two drives by device id, PnP id and model.
 */
using System;
using CsvHelper.Configuration.Attributes;
using CsvHelper.TypeConversion;
using Newtonsoft.Json;
using Strings;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class DstDiscoveryModel : IHdd
    {
        [Index(0)]
        public int DstIndex { get; set; }
        [Index(1)]
        public string PhysicalDrive { get; set; }
        [Localizable]
        public string Model { get; set; }
        [Localizable]
        public string FirmwareVersion { get; set; }
        public string SerialNumber { get; set; }
        [TypeConverter(typeof(UInt64Converter))]
        public UInt64 CapacityInBytes { get; set; }
        [Localizable]
        [TypeConverter(typeof(UInt32Converter))]
        public UInt32 BytesPerSector { get; set; }
        public bool SelfTestImplemented { get; set; }
        [TypeConverter(typeof(UInt16Converter))]
        public UInt16 RaidType { get; set; }
        [TypeConverter(typeof(UInt16Converter))]
        public UInt16 BusType { get; set; }
        [Ignore]
        public string ModelSerialKey { get; set; }
        [Ignore]
        [Localizable]
        public string VolumeLabel { get; set; }
        [Ignore]
        [Localizable]
        public string SerialNumberDisplayed { get { return SerialNumber; } }
        /// <summary>
        /// A missing column leaves this null instead of failing the row.
        /// </summary>
        [Optional]
        [Default(null)]
        [Localizable("%")]
        public int? WearLevelingCountRemaining { get; set; }
        [Optional]
        [Default(null)]
        public int? Temperature { get; set; }
        [Ignore]
        [Localizable("GB")]
        [JsonIgnore]
        public double Capacity
        {
            get
            {
                // Bytes are divided by 2^30 and rounded to two places, so 500107862016 bytes gives
                // 465.76. The setter discards values, so this always reflects CapacityInBytes.
                var t = 1073741824.0;
                var i = Convert.ToUInt64(CapacityInBytes) / t;
                return Math.Round(i, 2);
            }
            set { }
        }
        [Ignore]
        [Localizable]
        [JsonIgnore]
        public bool SMARTSupport
        {
            get { return SelfTestImplemented; }
            set { }
        }
        [Ignore]
        [Localizable]
        public string DriveLetter { get; set; }
        [Ignore]
        [JsonIgnore]
        public bool IsNvme 
        { 
            // True only when BusType equals the numeric value of the Nvme enumerator.
            get { return BusType == Convert.ToInt32(BusTypeEnumerator.Nvme); } 
        }
        [Ignore]
        [JsonIgnore]
        public bool IsRaid
        {
            // Any RaidType other than the None value counts as RAID; assignments are discarded.
            get { return RaidType != Convert.ToUInt16(RaidTypeEnumerator.None); }
            set {}
        }
        /// <summary>
        /// Stays -1 until a caller assigns an id; Compare uses it, so two unassigned drives match
        /// on this field.
        /// </summary>
        [Ignore]
        public int DeviceId { get; set; } = -1;
        [Ignore]
        public int UiGroupElementIndex { get; set; } = -1;
        [Ignore]
        public string Type { get; set; } = StringTable.GetString0();
        [Ignore]
        public string SectorType { get; set; } = StringTable.GetString0();
        [Ignore]
        public string PnpDeviceId { get; set; } = StringTable.GetString0();
        [Ignore]
        public string MediaType { get; set; } = StringTable.GetString0();
        public bool Compare(IHdd other)
        {
            // Uses ordinal string equality on PnpDeviceId and Model; a null other throws
            // NullReferenceException.
            return (DeviceId == other.DeviceId) && (PnpDeviceId == other.PnpDeviceId) && (Model == other.Model);
        }
    }
}
