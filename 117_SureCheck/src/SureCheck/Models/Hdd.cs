/*
 * Describes one detected drive: bus and media type, size in bytes and as a double, sector size,
 * identity strings, RAID, NVMe and SMART flags, and UI and DST indexes.
 */
namespace SureCheck.Models
{
  public class Hdd
  {
    #region Properties

    public ushort BusType { get; set; }
    public uint BytesPerSector { get; set; }
    /// <summary>
    /// Capacity and CapacityInBytes are stored separately, and nothing here keeps them in step.
    /// </summary>
    public double Capacity { get; set; }
    public ulong CapacityInBytes { get; set; }
    public int DeviceId { get; set; }
    public string DriveLetter { get; set; }
    public int DstIndex { get; set; }
    public string FirmwareVersion { get; set; }
    public bool IsNvme { get; set; }
    public bool IsRaid { get; set; }
    public string MediaType { get; set; }
    public string Model { get; set; }
    public string ModelSerialKey { get; set; }
    public string PnpDeviceId { get; set; }
    public string SectorType { get; set; }
    public string SerialNumber { get; set; }
    public string SerialNumberDisplayed { get; set; }
    public bool SMARTSupport { get; set; }
    public string Type { get; set; }
    public int UiGroupElementIndex { get; set; }
    public string VolumeLabel { get; set; }
    /// <summary>
    /// Nullable, so a drive without a wear-leveling reading stays distinct from one reporting zero.
    /// </summary>
    public int? WearLevelingCountRemaining { get; set; }

    #endregion
  }
}
