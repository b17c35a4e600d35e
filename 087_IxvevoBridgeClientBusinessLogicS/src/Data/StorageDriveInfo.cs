using System;
using System.Collections.Generic;
using IXVEVO.Vision.Models.CDX;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    /// <summary>
    /// Encapsulates detailed NVMe drive health and SMART attribute data, 
    /// including threshold limits, flags, and IDENTIFY_CONTROLLER information.
    /// </summary>
    public class StorageDriveInfo
    {
        /// <summary>
        /// Filled by assignment only. SMARTAttributes, NVMeHealthLog, DriveHealthFlags and
        /// NVMeIdentifyBuff stay null until set, so check them before reading.
        /// </summary>
        public string DriveName { get; set; }
        public string DriveHandleStr { get; set; }
        public string DriveType { get; set; }
        public bool IsSolidStateDrive { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareRevision { get; set; }
        public long DriveCapacityInBytes { get; set; }
        public int BytesPerSector { get; set; }
        public bool IsDSTSupport { get; set; }
        public bool IsSMARTEnabled { get; set; }
        public int SSDWearPercent { get; set; }
        public short Temperature { get; set; }
        public DriveHealthFlags DriveHealthFlags { get; set; }
        public IList<SmartAttribute> SMARTAttributes { get; set; }
        public NVMeHealthLog NVMeHealthLog { get; set; }
        public NVME_IDENTIFY_CONTROLLER_DATA NVMeIdentifyBuff { get; set; }
    }

    /// <summary>
    /// Represents the NVMe Health Log page (Log Identifier 02h) as defined in the NVMe 1.4 Base Specification.
    /// Provides details such as critical warnings, temperature status, and cumulative drive statistics.
    /// </summary>
    /// <remarks>
    /// Only the explicitly defined fields are mapped — no padding or alignment bytes are included.
    /// </remarks>
    public class NVMeHealthLog
    {
        /// <summary>
        /// Raw warning byte. The short flag members below and
        /// DriveHealthFlags.NVMeCriticalWarningFlags are separate values, and nothing here keeps
        /// them in step.
        /// </summary>
        public byte CriticalWarning { get; set; }
        public short AvailableSpaceLow { get; set; }
        public short TemperatureThreshold { get; set; }
        public short ReliabilityDegraded { get; set; }
        public short ReadOnly { get; set; }
        public short VolatileMemoryBackupDeviceFailed { get; set; }
        public short Reserved { get; set; }
        public short Temperature { get; set; }
        public byte AvailableSpare { get; set; }
        public byte AvailableSpareThreshold { get; set; }
        // Percentage of drive life used (100 = end of rated life)
        public byte PercentageUsed { get; set; }
        public UInt64 Reserved0 { get; set; }
        /// <summary>
        /// In the health log a data unit is 1000 sectors of 512 bytes. For example, 2,000,000 units
        /// come to 1,024,000,000,000 bytes.
        /// </summary>
        public UInt64 DataUnitRead { get; set; }
        public UInt64 DataUnitWritten { get; set; }
        public UInt64 HostReadCommands { get; set; }
        public UInt64 HostWrittenCommands { get; set; }
        public UInt64 ControllerBusyTime { get; set; }
        public UInt64 PowerCycle { get; set; }
        public UInt64 PowerOnHours { get; set; }
        public UInt64 UnsafeShutdowns { get; set; }
        public UInt64 MediaErrors { get; set; }
        public UInt64 ErrorInfoLogEntryCount { get; set; }
        public UInt32 WarningCompositeTemperatureTime { get; set; }
        public UInt32 CriticalCompositeTemperatureTime { get; set; }
        public UInt16 TemperatureSensor1 { get; set; }
        public UInt16 TemperatureSensor2 { get; set; }
        public UInt16 TemperatureSensor3 { get; set; }
        public UInt16 TemperatureSensor4 { get; set; }
        public UInt16 TemperatureSensor5 { get; set; }
        public UInt16 TemperatureSensor6 { get; set; }
        public UInt16 TemperatureSensor7 { get; set; }
        public UInt16 TemperatureSensor8 { get; set; }

        public UInt64 Reserved1 { get; set; }
    }

    /// <summary>
    /// Represents an individual SMART attribute entry, including metadata (AttributeID, flags, normalized values) 
    /// and its associated raw value.
    /// </summary>
    public class SmartAttribute
    {
        /// <summary>
        /// By SMART convention, a normalized value at or below a nonzero Threshold marks the
        /// attribute as tripped. For example, 30 against 36 trips and 95 does not.
        /// </summary>
        public byte AttributeID { get; set; }
        public SmartAttributeFlags AttributeFlags { get; set; }
        public byte AttributeValue { get; set; }
        public byte WorstNormalizedValue { get; set; }
        public byte Threshold { get; set; }
        /// <summary>
        /// What the raw value means depends on AttributeID and the vendor. It is not on the
        /// normalized scale.
        /// </summary>
        public UInt64 RawAttributeValue { get; set; }
        public UInt16 VendorSpecific { get; set; }
    }

    /// <summary>
    /// Defines attribute-specific configuration flags such as warranty relevance, error rate, 
    /// self-preservation behavior, and event counting for SMART attributes.
    /// </summary>
    public class SmartAttributeFlags
    {
        /// <summary>
        /// Plain bools. Nothing here packs them back into the attribute's flag word.
        /// </summary>
        public bool Warranty { get; set; }
        public bool Off_Line { get; set; }
        public bool Performance { get; set; }
        public bool Error_Rate { get; set; }
        public bool Event_Count { get; set; }
        public bool Self_Preservation { get; set; }
        public bool RESERVED1 { get; set; }
        public bool RESERVED2 { get; set; }
    }

    /// <summary>
    /// Summarizes the overall health state of the drive by aggregating SMART and NVMe thresholds 
    /// related to reallocated sectors, pending sectors, and critical warnings.
    /// </summary>
    public class DriveHealthFlags
    {
        /// <summary>
        /// NVMeCriticalWarningFlags is null until assigned, even when the other flags are set.
        /// </summary>
        public bool HasReallocatedSectors { get; set; }
        public bool HasPendingSectors { get; set; }
        public bool HasUncorrectableSectors { get; set; }
        public bool SSDWearWarning { get; set; }
        public bool HasReportedUncorrectableErrors { get; set; }
        public NVMeCriticalWarning NVMeCriticalWarningFlags { get; set; }
        public bool IsNVMeSpareBelowThreshold { get; set; }
    }

    /// <summary>
    /// Outlines NVMe-specific health check flags, including states related to temperature thresholds, 
    /// read-only mode, reliability state, and spare capacity status.
    /// </summary>
    public class NVMeCriticalWarning
    {
        /// <summary>
        /// Each bool stands alone. A drive can report several of these at once.
        /// </summary>
        public bool IsAvailableSpareLow { get; set; }
        public bool IsCrossedTemperatureThreshold { get; set; }
        public bool IsReliabilityDegraded { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsVolatileMemoryBackupDeviceFailed { get; set; }
        public bool IsPersistentMemoryRegionReadOnly { get; set; }
    }

}
