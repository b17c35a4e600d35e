using System;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Enumeration of storage bus types.
    /// </summary>
    public enum BusTypeEnumerator
    {
        /// <summary>
        /// Numbers are explicit so that the ushort IHdd.BusType can be cast to this enum and back.
        /// An unlisted raw value such as 21 casts without error but matches no member.
        /// Enum.IsDefined reports false for it, and ToString prints the number.
        /// </summary>
        BusTypeUnknown = 0,
        BusTypeScsi = 1,
        BusTypeAtapi = 2,
        BusTypeAta = 3,
        BusType1394 = 4,
        BusTypeSsa = 5,
        BusTypeFibre = 6,
        BusTypeUsb = 7,
        BusTypeRAID = 8,
        BusTypeiScsi = 9,
        BusTypeSas = 10,
        BusTypeSata = 11,
        BusTypeSd = 12,
        BusTypeMmc = 13,
        BusTypeVirtual = 14,
        BusTypeFileBackedVirtual = 15,
        BusTypeSpaces = 16,
        BusTypeNvme = 17,
        Nvme = BusTypeNvme,
        BusTypeSCM = 18,
        BusTypeUfs = 19,
        /// <summary>
        /// BusTypeMax and BusTypeMaxReserved are members like any other. A check such as "value
        /// &lt; BusTypeMax" treats 0 to 19 as named buses.
        /// </summary>
        BusTypeMax = 20,
        /// <summary>
        /// No member covers 21 to 126. Any value above 127 still fits the ushort property, but
        /// casting it gives an unnamed enum value.
        /// </summary>
        BusTypeMaxReserved = 127
    }

    /// <summary>
    /// IHdd interface provides hard disk drive information and monitoring capabilities.
    /// </summary>
    public interface IHdd
    {
        int UiGroupElementIndex { get; set; }
        /// <summary>
        /// These two settable members carry no doc comment. Implementations define their meaning
        /// and their uniqueness across drives.
        /// </summary>
        string ModelSerialKey { get; set; }
        /// <summary>
        /// Gets or sets the destination index of the hard drive.
        /// </summary>
        int DstIndex { get; set; }

        /// <summary>
        /// Gets or sets the bus type of the hard drive (e.g., SATA, NVMe, USB).
        /// </summary>
        ushort BusType { get; set; }

        /// <summary>
        /// Gets the drive type identifier.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Gets the model name of the hard drive.
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Gets or sets the firmware version of the hard drive.
        /// </summary>
        string FirmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the serial number of the hard drive.
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>
        /// Gets the serial number formatted for display to the user.
        /// </summary>
        string SerialNumberDisplayed { get; }

        /// <summary>
        /// Gets or sets the capacity of the hard drive in bytes.
        /// </summary>
        ulong CapacityInBytes { get; set; }

        /// <summary>
        /// Gets or sets the capacity of the hard drive in gigabytes (GB).
        /// </summary>
        double Capacity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether S.M.A.R.T. (Self-Monitoring, Analysis, and Reporting Technology) is supported.
        /// </summary>
        bool SMARTSupport { get; set; }

        /// <summary>
        /// Gets or sets the number of bytes per sector.
        /// </summary>
        uint BytesPerSector { get; set; }

        /// <summary>
        /// Gets or sets the sector type (e.g., 512, 4K).
        /// </summary>
        string SectorType { get; set; }

        /// <summary>
        /// Gets or sets the device identifier.
        /// </summary>
        int DeviceId { get; set; }

        /// <summary>
        /// Gets or sets the Windows drive letter assigned to the hard drive.
        /// </summary>
        string DriveLetter { get; set; }

        /// <summary>
        /// Gets or sets the volume label of the hard drive.
        /// </summary>
        string VolumeLabel { get; set; }

        /// <summary>
        /// Gets or sets the Plug and Play device identifier.
        /// </summary>
        string PnpDeviceId { get; set; }

        /// <summary>
        /// Gets or sets the wear leveling count remaining for SSDs.
        /// </summary>
        int? WearLevelingCountRemaining { get; set; }

        /// <summary>
        /// Gets or sets the media type of the hard drive.
        /// </summary>
        string MediaType { get; set; }

        /// <summary>
        /// Gets a value indicating whether the drive is an NVMe drive.
        /// </summary>
        bool IsNvme { get; }

        /// <summary>
        /// Gets a value indicating whether the drive is configured in a RAID array.
        /// </summary>
        bool IsRaid { get; }

        /// <summary>
        /// Gets the physical drive identifier.
        /// </summary>
        string PhysicalDrive { get; }

        /// <summary>
        /// Compares this hard drive with another hard drive for equality.
        /// </summary>
        /// <param name="other">The hard drive to compare with</param>
        /// <returns>True if the hard drives are equal, otherwise false</returns>
        bool Compare(IHdd other);
    }
}
