/*
 * Holds the dotted path strings that name storage-device properties, plus a check that tells
 * whether a string is one of a set of them. Most keys are built at compile time from the root
 * "StorageData", a dot, the segment "STORAGE_DEVICE_INFO", a dot and a field name, which gives
 * them a shared 32-character prefix. NVMe health-log, identify-controller and power-state keys add
 * further segments, and the SMART attribute keys are dot-led tails with no root. ConstantFound
 * asks the base class first. Only on a miss with a non-null string does it pick a candidate by
 * string length and one character, then compare the text exactly.
 */
namespace IXVEVO.Vision.HW.Devices.Storage
{
	using IXVEVO.Vision.HW.Cntrl;

	/// <summary>
	/// Storage property keys. 
	/// Storage Module is represented as follows.
	/// MO_STORAGE_DATA.MO_DI
	///| -- DRIVE_NUMBER
	///| -- SMART_ENABLED
	///| -- DRIVE_HANDLE
	///| -- DRIVE_TYPE
	///| -- CONNECTION_NUMBER
	///| -- CAPACITY
	///| -- FW_VERSION
	///| -- SCSI_X
	///| -- MAX_DRIVES_PER_SET
	///| -- DISK_RPM
	///| -- SCSI_ADR_ADAPTER
	///| -- SCSI_ADR_BUS
	///| -- SCSI_ADR_TARGET
	///| -- SCSI_ADR_LUN
	///| -- SAS_ADDR
	///| -- MAX_DATA_TRANSFER_SIZE
	///| -- IS_RAID_VOLUME
	///| -- IS_REMOVABLE_DEVICE
	///| -- DCOID
	///| -- MODEL_STRING
	///| -- DRIVE_TYPE_STRING
	///| -- CONTROLLER_NAME
	///| -- CONTROLLER_POSITION
	///| -- MODEL_FIRMWARE
	///| -- MODEL_FIRMWARE_1
	///| -- IS_SOLID_STATE_DRIVE
	/// |-- HDD_INTERFACE_TYPE
	/// |-- HDD_BLOCK_SIZE
	/// |-- HDD_BUS_TYPE
	/// |-- HDD_SERIAL_NUMBER
	/// |-- DRIVE_NUM_ON_CTRL
	/// |-- CNTRL_NUM_IN_BOX
	/// |-- LINK_RATE
	/// |-- HDD_NUM_IN_RAID_VOL
	/// |-- RAID_SET_NUMBER
	/// |-- TOTAL_LBAS
	/// |-- UDMA_SPEED
	/// |-- IS_WRITE_SUPPORTED
	/// |-- HDD_DEV_INST
	/// |-- HDD_VOLUME_NAME
	/// |-- NAEM_AND_NUMBER
	/// |-- RAID_TYPE_STR
	/// |-- RAID_NUMBER
	/// |--HDD_DEVICE_ID
	/// |--SATA_MAJOR_VERSION
	/// |--SATA_MINOR_VERSION
	/// |--NCQ_SUPPORT_FLAG
	/// |--TCG_SUPPORT_FLAG
	/// |--SED_SUPPORT_FLAG
	/// |--AES_SUPPORT_FLAG
	/// |--IS_OK_USE_CBD16
	/// |--B_RESERVED_2
	/// |--B_RESERVED_3
	/// |--H_SCSI_HANDLE
	/// |--RAID_SET_INIT_STATE
	/// |--RAID_HDD_ERROR_DRIVE
	/// |--RAID_HDD_ERROR_STATUS
	/// |--RAID_INIT_INFORMATION
	/// |--READ_ATTR_INTERFACE
	/// |--SDD_WEAR_PERCENT
	/// |--IS_SSHD
	/// |--NVME_CNTL_ID
	/// |--NVME_VERSION
	/// |--NAMESPACE_ATTRIBUTE_CHANGED_EVENT_SUPPORTED
	/// |--SECURITY_COMMANDS_SUPPORTED
	/// |--FORMAT_NVM_COMMANDS_SUPPORTED
	/// |--FIRMWARE_COMMANDS_SUPPORTED
	/// |--NAMESPACE_COMMANDS_SUPPORTED
	/// |--NVME_HEALTH_LOG_PER_NAMESPACE
	/// |--SECURITY_COMMAND_EFFECTS_LOG_SUPPORTED
	/// |--NVME_ERROR_LOG_PAG_ENTRY_CAPACITY
	/// |--USES_SPEC_VENDOR_SPECIFIC_ADMIN_COMMAND_FORMAT
	/// |--USES_SPEC_VENDOR_SPECIFIC_COMMAND_FORMAT
	/// |--WARNING_COMPOSITE_TEMPERATURE_THRESHOLD
	/// |--CRITICAL_COMPOSITE_TEMPERATURE_THRESHOLD
	/// |--UNALLOCATED_CAPACITY
	/// |--NUMBER_OF_RPMB_UNITS
	/// |--VOLATILE_WRITE_CACHE_PRESENT
	/// |--AWUN_SIZE
	/// |--AWUPF_SIZE
	/// |--NVME_SMART_DATA_ERROR
	/// |--IS_NVME_SMART_DATA_ERROR
	/// |--NVME_ID_BUFFER_ERROR
	/// </summary>
	public class StoragePropertyKeys : HWPropertyKeys
	{
		/// <summary>
		/// Resolves to "StorageData.STORAGE_DEVICE_INFO.DriveNumInBox". The 11-character root, a
		/// dot, the 19-character device-info segment and a second dot take 32 characters, so every
		/// key built this way starts its field name at index 32. Here the name is 13 long, giving
		/// 45, which is the length bucket where ConstantFound looks for it. The root and segment
		/// constants are declared near the end of the class. This is allowed because const values
		/// are resolved at compile time whatever their textual order.
		/// </summary>
		public const string DRIVE_NUMBER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".DriveNumInBox";
		/// <summary>
		/// The field name "SMARTEnabled" is 12 characters, so the key is 44 long, the same as the
		/// serial-number, drive-type-string and RAID-volume keys. Index 32 holds 'S' for both this
		/// key and "SerialNumber", so ConstantFound reads index 33 instead, where this key has 'M'.
		/// </summary>
		public const string SMART_ENABLED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SMARTEnabled";
		/// <summary>
		/// Unlike its neighbours, this key skips the device-info segment and is just the root plus
		/// ".driveHandleStr", 11 + 15 = 26 characters. No other key checked by ConstantFound has
		/// that length, so its case 26 compares the whole string without a character test first.
		/// </summary>
		public const string DRIVE_HANDLE = StoragePropertyKeys.MO_STORAGE_DATA + ".driveHandleStr";
		/// <summary>
		/// The field name "DriveType" gives a 41-character key. Among the keys ConstantFound
		/// checks, only HDD_BLOCK_SIZE shares that length, and the first field characters 'D' and
		/// 'B' separate the two.
		/// </summary>
		public const string DRIVE_TYPE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".DriveType";
		/// <summary>
		/// The field name "ConcNum" gives a 39-character key. Three other checked keys (bus type,
		/// disk RPM, SAS address) also have seven-character names. ConstantFound separates the four
		/// by the first character of the name: 'C', 'b', 'D' and 's'.
		/// </summary>
		public const string CONNECTION_NUMBER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".ConcNum";
		/// <summary>
		/// The field name "Capacity" makes this the only 40-character key ConstantFound checks, so
		/// that case compares the whole string at once.
		/// </summary>
		public const string CAPACITY = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".Capacity";
		/// <summary>
		/// The field name "FirmwareVersion" is 15 characters, giving a 47-character key. Its 13th
		/// name character, at index 44, is 'i', and ConstantFound uses that character to pick it
		/// out from the other 47-character keys.
		/// </summary>
		public const string FW_VERSION = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".FirmwareVersion";
		/// <summary>
		/// The field name "scsi_X" gives a 38-character key, the only one of that length among the
		/// keys ConstantFound checks.
		/// </summary>
		public const string SCSI_X = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".scsi_X";
		/// <summary>
		/// "maxDrivesPerSet" is 15 long, like "FirmwareVersion", "SCSIAddress.Bus" and
		/// "SCSIAddress.Lun". The last two share the leading "SCSIAddress." text, so no character
		/// before position 12 of the name can split them. At index 44 (32 + 12) the four keys hold
		/// 'S', 'i', 'B' and 'L', all different, which is why ConstantFound switches on that index.
		/// </summary>
		public const string MAX_DRIVES_PER_SET = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".maxDrivesPerSet";
		/// <summary>
		/// "DiskRPM" gives a 39-character key, which ConstantFound picks out by 'D' at index 32.
		/// </summary>
		public const string DISK_RPM = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".DiskRPM";
		/// <summary>
		/// The field name carries its own dot, "SCSIAddress.Adapter", so this key nests one level
		/// deeper than most. The "SCSIAddress" text is written out here rather than taken from
		/// MO_SCSI_ADDRESS, so editing that constant does not change this key. Its length is 32 +
		/// 19 = 51.
		/// </summary>
		public const string SCSI_ADR_ADAPTER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SCSIAddress.Adapter";
		/// <summary>
		/// The name "SCSIAddress.Bus" gives 47 characters; ConstantFound identifies this key by 'B'
		/// at index 44.
		/// </summary>
		public const string SCSI_ADR_BUS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SCSIAddress.Bus";
		/// <summary>
		/// "SCSIAddress.Target" is 18 long, so the key is 50 characters and shares its bucket with
		/// CONTROLLER_POSITION; 'S' versus 'C' at index 32 separates them.
		/// </summary>
		public const string SCSI_ADR_TARGET = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SCSIAddress.Target";
		/// <summary>
		/// "SCSIAddress.Lun" gives a 47-character key, identified by 'L' at index 44, just past the
		/// shared "SCSIAddress." text.
		/// </summary>
		public const string SCSI_ADR_LUN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SCSIAddress.Lun";
		/// <summary>
		/// "sasAddr" gives a 39-character key with a lower-case 's' at index 32. The comparison is
		/// case-sensitive, so an upper-case 'S' there would reach no case.
		/// </summary>
		public const string SAS_ADDR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".sasAddr";
		/// <summary>
		/// "MaxDataTransferSize" is 19 long, the same as "SCSIAddress.Adapter", giving 51
		/// characters; 'M' at index 32 picks this one.
		/// </summary>
		public const string MAX_DATA_TRANSFER_SIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".MaxDataTransferSize";
		/// <summary>
		/// "isRaidVolume" gives a 44-character key. Its second name character, 's' at index 33, is
		/// the one ConstantFound tests.
		/// </summary>
		public const string IS_RAID_VOLUME = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".isRaidVolume";
		/// <summary>
		/// "isRemovableDevice" is 17 characters, giving 49. It shares the first two name characters
		/// "is" with "isSolidStateDrive", so ConstantFound looks at index 34, the third name
		/// character, where the two hold 'R' and 'S'.
		/// </summary>
		public const string IS_REMOVABLE_DEVICE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".isRemovableDevice";
		/// <summary>
		/// "DCOID" gives a 37-character key, the only one of that length that ConstantFound checks.
		/// </summary>
		public const string DCOID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".DCOID";
		/// <summary>
		/// "ModelString" gives a 43-character key, the only one of that length among the checked
		/// keys.
		/// </summary>
		public const string MODEL_STRING = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".ModelString";
		/// <summary>
		/// "DriveTypeStr" is 12 long, so this is another 44-character key. Its second name
		/// character, 'r' at index 33, is what ConstantFound tests.
		/// </summary>
		public const string DRIVE_TYPE_STRING = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".DriveTypeStr";
		/// <summary>
		/// "ControllerName" is 14 characters, giving 46, the same as MODEL_FIRMWARE_1.
		/// ConstantFound separates the two by 'C' and 'M' at index 32.
		/// </summary>
		public const string CONTROLLER_NAME = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".ControllerName";
		/// <summary>
		/// "ControllerPosition" gives a 50-character key, identified by 'C' at index 32 within that
		/// length.
		/// </summary>
		public const string CONTROLLER_POSITION = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".ControllerPosition";
		/// <summary>
		/// "ModelFirmware" is 13 characters, giving 45 like DRIVE_NUMBER and HDD_INTERFACE_TYPE;
		/// 'M' at index 32 picks it out.
		/// </summary>
		public const string MODEL_FIRMWARE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".ModelFirmware";
		/// <summary>
		/// This key is one character longer than MODEL_FIRMWARE, so it is 46 long. The length
		/// switch in ConstantFound separates the two before any character is examined.
		/// </summary>
		public const string MODEL_FIRMWARE_1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".ModelFirmware1";
		/// <summary>
		/// "isSolidStateDrive" gives 49 characters; 'S' at index 34 tells it apart from the
		/// removable-device key.
		/// </summary>
		public const string IS_SOLID_STATE_DRIVE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".isSolidStateDrive";
		/// <summary>
		/// "interfaceType" gives 45 characters with a lower-case 'i' at index 32.
		/// </summary>
		public const string HDD_INTERFACE_TYPE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".interfaceType";
		/// <summary>
		/// "BlockSize" gives 41 characters with 'B' at index 32.
		/// </summary>
		public const string HDD_BLOCK_SIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".BlockSize";
		/// <summary>
		/// "busType" gives 39 characters with a lower-case 'b' at index 32.
		/// </summary>
		public const string HDD_BUS_TYPE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".busType";
		/// <summary>
		/// "SerialNumber" gives 44 characters. It shares 'S' at index 32 with SMART_ENABLED, so
		/// ConstantFound tests 'e' at index 33 instead.
		/// </summary>
		public const string HDD_SERIAL_NUMBER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SerialNumber";
		/// <summary>
		/// ConstantFound's switch has a branch for every key declared above this one and for none
		/// from here on. For this key and all that follow, the method returns whatever the base
		/// lookup returned.
		/// </summary>
		public const string DRIVE_NUM_ON_CTRL = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".DriveNumOnCtlr";
		public const string CNTRL_NUM_IN_BOX = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".CntlrNumInBox";
		public const string LINK_RATE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".LinkRate";
		public const string SATA_SPEED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SATASpeed";
		public const string HDD_NUM_IN_RAID_VOL = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".hddNumInRaidVol";
		public const string RAID_SET_NUMBER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".raidSetNumber";
		public const string TOTAL_LBAS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".TotalLBAs";
		public const string UDMA_SPEED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".UDMASpeed";
		public const string IS_WRITE_SUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".isWriteSupported";
		public const string HDD_DEV_INST = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".DevInst";
		public const string HDD_VOLUME_NAME = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".VolumeName";
		public const string NAEM_AND_NUMBER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NameAndNumber";
		public const string RAID_TYPE_STR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".raidTypeStr";
		public const string RAID_NUMBER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".raidNumber";
		public const string HDD_DEVICE_ID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".DeviceID";
		public const string SATA_MAJOR_VERSION = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SATAMajorVersion";
		public const string SATA_MINOR_VERSION = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SATAMinorVersion";
		public const string NCQ_SUPPORT_FLAG = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NCQSupportFlg";
		public const string TCG_SUPPORT_FLAG = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".TCGSupportFlg";
		public const string SED_SUPPORT_FLAG = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SEDSupportFlg";
		public const string AES_SUPPORT_FLAG = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".AESSupportFlg";
		public const string IS_OK_USE_CBD16 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".isOkUseCDB16";
		public const string B_RESERVED_2 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".bReserved2";
		public const string B_RESERVED_3 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".bReserved3";
		public const string H_SCSI_HANDLE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".hSCSIhandle";
		public const string RAID_SET_INIT_STATE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".RaidSetInitState";
		public const string RAID_HDD_ERROR_DRIVE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".RaidHddErrorDrive";
		public const string RAID_HDD_ERROR_STATUS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".RaidHddErrorStatus";
		public const string RAID_INIT_INFORMATION = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".RaidInitInformation";
		public const string READ_ATTR_INTERFACE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".ReadAttrInterface";
		public const string SDD_WEAR_PERCENT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".ssdWearPercent";
		public const string IS_SSHD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".isSSHD";
		public const string NVME_CNTL_ID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVMECNTLID";
		public const string NVME_VERSION = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVMeVersion";
		public const string NAMESPACE_ATTRIBUTE_CHANGED_EVENT_SUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NamespaceAttributeChangedEventSupported";
		public const string SECURITY_COMMANDS_SUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SecurityCommandsSupported";
		public const string FORMAT_NVM_COMMANDS_SUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".FormatNVMCommandsSupported";
		public const string FIRMWARE_COMMANDS_SUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".FirmwareCommandsSupported";
		public const string NAMESPACE_COMMANDS_SUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NamespaceCommandsSupported";
		public const string NVME_HEALTH_LOG_PER_NAMESPACE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVMeHealthLogPerNamespace";
		public const string SECURITY_COMMAND_EFFECTS_LOG_SUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".CommandEffectsLogSupported";
		public const string NVME_ERROR_LOG_PAG_ENTRY_CAPACITY = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVMeErrorLogPagEntryCapacity";
		public const string USES_SPEC_VENDOR_SPECIFIC_ADMIN_COMMAND_FORMAT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".UsesSpecVendorSpecificAdminCommandFormat";
		public const string USES_SPEC_VENDOR_SPECIFIC_COMMAND_FORMAT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".UsesSpecVendorSpecificCommandFormat";
		/// <summary>
		/// This key and NVME_ID_CNTRL_DATA_WCTEMP further down are distinct strings under different
		/// paths, so a value stored under one is not found under the other.
		/// </summary>
		public const string WARNING_COMPOSITE_TEMPERATURE_THRESHOLD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".WarningCompositeTemperatureThreshold";
		public const string CRITICAL_COMPOSITE_TEMPERATURE_THRESHOLD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".CriticalCompositeTemperatureThreshold";
		public const string UNALLOCATED_CAPACITY = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".UnallocatedCapacity";
		public const string NUMBER_OF_RPMB_UNITS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NumberofRPMBUnits";
		public const string VOLATILE_WRITE_CACHE_PRESENT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".VolatileWriteCachePresent";
		/// <summary>
		/// This key is distinct from NVME_ID_CNTRL_DATA_AWUN, which sits under the
		/// identify-controller segment instead of directly under the device-info segment.
		/// </summary>
		public const string AWUN_SIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".AWUNSize";
		public const string AWUPF_SIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".AWUPFSize";
		public const string NVME_SMART_DATA_ERROR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVMeSMARTDataError";
		public const string IS_NVME_SMART_DATA_ERROR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".isNVMeSMARTDataError";
		public const string NVME_ID_BUFFER_ERROR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVMeIDBufferError";
		public const string IS_NVME_ID_BUFFERE_ERROR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".isNVMeIDBufferError";
		public const string B_SAS_LUN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".bSASLun";
		/// <summary>
		/// This holds exactly the same text as SCSI_ADR_ADAPTER. Keys are compared by string value,
		/// so the two names are interchangeable, and ConstantFound accepts this one through the
		/// SCSI_ADR_ADAPTER comparison.
		/// </summary>
		public const string SCSI_ADDRESS_ADAPTER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SCSIAddress.Adapter";
		/// <summary>
		/// This has the same text as SCSI_ADR_BUS, and the target and LUN pair below match their
		/// SCSI_ADR counterparts in the same way.
		/// </summary>
		public const string SCSI_ADDRESS_BUS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SCSIAddress.Bus";
		public const string SCSI_ADDRESS_TARGET = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SCSIAddress.Target";
		public const string SCSI_ADDRESS_LUN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".SCSIAddress.Lun";

		/// <summary>
		/// Health-log keys insert the 20-character segment "NVME_HEALTH_INFO_LOG" between the
		/// device-info segment and the field name, giving a 53-character prefix (32 + 20 + 1). The
		/// segment is written out as text rather than taken from MO_NVME_HEALTH_INFO_LOG, so
		/// changing that constant does not change these keys.
		/// </summary>
		public const string NVME_HLTH_INFO_LOG_CRITICAL_WARNING = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.CriticalWarning";
		public const string NVME_HLTH_INFO_LOG_AVAILABLE_SPARE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.AvailableSpare";
		public const string NVME_HLTH_INFO_LOG_AVAILABLE_SPARE_THRESHOLD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.AvailableSpareThreshold";
		public const string NVME_HLTH_INFO_LOG_PERCENTAGE_USED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.PercentageUsed";
		public const string NVME_HLTH_INFO_LOG_WARNINGCOMPOSITETEMPERATURETIME = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.WarningCompositeTemperatureTime";
		public const string NVME_HLTH_INFO_LOG_CRITICALCOMPOSITETEMPERATURETIME = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.CriticalCompositeTemperatureTime";
		public const string NVME_HLTH_INFO_LOG_AVAILABLESPACELOW = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.AvailableSpaceLow";
		public const string NVME_HLTH_INFO_LOG_TEMPERATURETHRESHOLD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureThreshold";
		public const string NVME_HLTH_INFO_LOG_RELIABILITYDEGRADED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.ReliabilityDegraded";
		public const string NVME_HLTH_INFO_LOG_READONLY = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.ReadOnly";
		public const string NVME_HLTH_INFO_LOG_VOLATILEMEMORYBACKUPDEVICEFAILED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.VolatileMemoryBackupDeviceFailed";
		public const string NVME_HLTH_INFO_LOG_RESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.Reserved";
		/// <summary>
		/// These are eight separate keys, TemperatureSensor1 through TemperatureSensor8, one per
		/// sensor number. The number is part of the constant text, not an index appended at run
		/// time.
		/// </summary>
		public const string NVME_HLTH_INFO_LOG_TEMPERATURESENSOR1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureSensor1";
		public const string NVME_HLTH_INFO_LOG_TEMPERATURESENSOR2 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureSensor2";
		public const string NVME_HLTH_INFO_LOG_TEMPERATURESENSOR3 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureSensor3";
		public const string NVME_HLTH_INFO_LOG_TEMPERATURESENSOR4 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureSensor4";
		public const string NVME_HLTH_INFO_LOG_TEMPERATURESENSOR5 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureSensor5";
		public const string NVME_HLTH_INFO_LOG_TEMPERATURESENSOR6 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureSensor6";
		public const string NVME_HLTH_INFO_LOG_TEMPERATURESENSOR7 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureSensor7";
		public const string NVME_HLTH_INFO_LOG_TEMPERATURESENSOR8 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.TemperatureSensor8";
		/// <summary>
		/// This key is distinct from the eight numbered sensor keys above, even though all nine sit
		/// in the same health-log segment.
		/// </summary>
		public const string NVME_HLTH_INFO_LOG_TEMPERATURE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.Temperature";
		public const string NVME_HLTH_INFO_LOG_RESERVED0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.Reserved0";
		public const string NVME_HLTH_INFO_LOG_DATAUNITREAD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.DataUnitRead";
		public const string NVME_HLTH_INFO_LOG_DATAUNITWRITTEN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.DataUnitWritten";
		public const string NVME_HLTH_INFO_LOG_HOSTREADCOMMANDS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.HostReadCommands";
		public const string NVME_HLTH_INFO_LOG_HOSTWRITTENCOMMANDS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.HostWrittenCommands";
		public const string NVME_HLTH_INFO_LOG_CONTROLLERBUSYTIME = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.ControllerBusyTime";
		public const string NVME_HLTH_INFO_LOG_POWERCYCLE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.PowerCycle";
		public const string NVME_HLTH_INFO_LOG_POWERONHOURS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.PowerOnHours";
		public const string NVME_HLTH_INFO_LOG_UNSAFESHUTDOWNS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.UnsafeShutdowns";
		public const string NVME_HLTH_INFO_LOG_MEDIAERRORS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.MediaErrors";
		public const string NVME_HLTH_INFO_LOG_ERRORINFOLOGENTRYCOUNT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.ErrorInfoLogEntryCount";
		public const string NVME_HLTH_INFO_LOG_RESERVED1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_HEALTH_INFO_LOG.Reserved1";

		/// <summary>
		/// Identify-controller keys insert the 29-character segment
		/// "NVME_IDENTIFY_CONTROLLER_DATA", giving a 62-character prefix (32 + 29 + 1). As with the
		/// health-log keys, the segment is literal text and does not follow
		/// MO_NVME_IDENTIFY_CONTROLLER_DATA if that constant changes.
		/// </summary>
		public const string NVME_ID_CNTRL_DATA_RAB = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.RAB";
		public const string NVME_ID_CNTRL_DATA_MDTS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MDTS";
		public const string NVME_ID_CNTRL_DATA_CNTRLTYPE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CNTRLTYPE";
		public const string NVME_ID_CNTRL_DATA_ACL = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ACL";
		public const string NVME_ID_CNTRL_DATA_AERL = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.AERL";
		public const string NVME_ID_CNTRL_DATA_ELPE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ELPE";
		public const string NVME_ID_CNTRL_DATA_NPSS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NPSS";
		public const string NVME_ID_CNTRL_DATA_DSTO = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.DSTO";
		public const string NVME_ID_CNTRL_DATA_FWUG = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FWUG";
		public const string NVME_ID_CNTRL_DATA_ANATT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ANATT";
		public const string NVME_ID_CNTRL_DATA_VER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.VER";
		public const string NVME_ID_CNTRL_DATA_RTD3R = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.RTD3R";
		public const string NVME_ID_CNTRL_DATA_RTD3E = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.RTD3E";
		public const string NVME_ID_CNTRL_DATA_HMPRE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.HMPRE";
		public const string NVME_ID_CNTRL_DATA_HMMIN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.HMMIN";
		public const string NVME_ID_CNTRL_DATA_HMMINDS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.HMMINDS";
		public const string NVME_ID_CNTRL_DATA_ANAGRPMAX = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ANAGRPMAX";
		public const string NVME_ID_CNTRL_DATA_NANAGRPID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NANAGRPID";
		public const string NVME_ID_CNTRL_DATA_PELS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PELS";
		public const string NVME_ID_CNTRL_DATA_NN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NN";
		public const string NVME_ID_CNTRL_DATA_MNAN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MNAN";
		public const string NVME_ID_CNTRL_DATA_MULTIPCIEPORTS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MultiPCIePorts";
		public const string NVME_ID_CNTRL_DATA_MULTICONTROLLERS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MultiControllers";
		public const string NVME_ID_CNTRL_DATA_SRIOV = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SRIOV";
		public const string NVME_ID_CNTRL_DATA_CMICRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CMICReserved";
		public const string NVME_ID_CNTRL_DATA_SLOT1READONLY = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Slot1ReadOnly";
		public const string NVME_ID_CNTRL_DATA_SLOTCOUNT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SlotCount";
		public const string NVME_ID_CNTRL_DATA_ACTIVATIONWITHOUTRESET = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ActivationWithoutReset";
		public const string NVME_ID_CNTRL_DATA_FRMWRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FRMWReserved";
		public const string NVME_ID_CNTRL_DATA_SMARTPAGEPERNAMESPACE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SmartPagePerNamespace";
		public const string NVME_ID_CNTRL_DATA_COMMANDEFFECTSLOG = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CommandEffectsLog";
		public const string NVME_ID_CNTRL_DATA_LOGPAGEEXTENDEDDATA = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.LogPageExtendedData";
		public const string NVME_ID_CNTRL_DATA_TELEMETRYSUPPORT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.TelemetrySupport";
		public const string NVME_ID_CNTRL_DATA_PERSISTENTEVENTLOG = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PersistentEventLog";
		public const string NVME_ID_CNTRL_DATA_LPARESERVED0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.LPAReserved0";
		public const string NVME_ID_CNTRL_DATA_TELEMETRYDATAAREA4 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.TelemetryDataArea4";
		public const string NVME_ID_CNTRL_DATA_LPARESERVED1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.LPAReserved1";
		public const string NVME_ID_CNTRL_DATA_COMMANDFORMATINSPEC = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CommandFormatInSpec";
		public const string NVME_ID_CNTRL_DATA_AVSCCRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.AVSCCReserved";
		public const string NVME_ID_CNTRL_DATA_APSTASUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.APSTASupported";
		public const string NVME_ID_CNTRL_DATA_APSTARESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.APSTAReserved";
		public const string NVME_ID_CNTRL_DATA_OPTIMIZEDSTATE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.OptimizedState";
		public const string NVME_ID_CNTRL_DATA_NONOPTIMIZEDSTATE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NonOptimizedState";
		public const string NVME_ID_CNTRL_DATA_INACCESSIBLESTATE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.InaccessibleState";
		public const string NVME_ID_CNTRL_DATA_PERSISTENTLOSSSTATE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PersistentLossState";
		public const string NVME_ID_CNTRL_DATA_CHANGESTATE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ChangeState";
		public const string NVME_ID_CNTRL_DATA_ANACAPRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ANACAPReserved";
		public const string NVME_ID_CNTRL_DATA_STATICANAGRPID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.StaticANAGRPID";
		public const string NVME_ID_CNTRL_DATA_SUPPORTNONZEROANAGRPID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SupportNonZeroANAGRPID";
		public const string NVME_ID_CNTRL_DATA_SQESREQUIREDENTRYSIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SQESRequiredEntrySize";
		public const string NVME_ID_CNTRL_DATA_SQESMAXENTRYSIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SQESMaxEntrySize";
		public const string NVME_ID_CNTRL_DATA_CQESREQUIREDENTRYSIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CQESRequiredEntrySize";
		public const string NVME_ID_CNTRL_DATA_CQESMAXENTRYSIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CQESMaxEntrySize";
		public const string NVME_ID_CNTRL_DATA_FORMATAPPLYTOALL = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FormatApplyToAll";
		public const string NVME_ID_CNTRL_DATA_SECUREERASEAPPLYTOALL = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SecureEraseApplyToAll";
		public const string NVME_ID_CNTRL_DATA_CRYPTOGRAPHICERASESUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CryptographicEraseSupported";
		public const string NVME_ID_CNTRL_DATA_FORMATSUPPORTNSIDALLF = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FormatSupportNSIDAllF";
		public const string NVME_ID_CNTRL_DATA_FNARESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FNAReserved";
		public const string NVME_ID_CNTRL_DATA_PRESENT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Present";
		public const string NVME_ID_CNTRL_DATA_FLUSHBEHAVIOR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FlushBehavior";
		public const string NVME_ID_CNTRL_DATA_VWCRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.VWCReserved";
		public const string NVME_ID_CNTRL_DATA_NVSCCRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NVSCCReserved";
		public const string NVME_ID_CNTRL_DATA_WRITEPROTECT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.WriteProtect";
		public const string NVME_ID_CNTRL_DATA_UNTILPOWERCYCLE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.UntilPowerCycle";
		public const string NVME_ID_CNTRL_DATA_PERMANENT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Permanent";
		public const string NVME_ID_CNTRL_DATA_NWPCRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NWPCReserved";
		public const string NVME_ID_CNTRL_DATA_VID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.VID";
		public const string NVME_ID_CNTRL_DATA_SSVID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SSVID";
		public const string NVME_ID_CNTRL_DATA_CNTLID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CNTLID";
		/// <summary>
		/// These are sixteen keys, ReadRecoveryLevel0 to ReadRecoveryLevel15, each naming one
		/// level. The plural ReadRecoveryLevels key further down is a separate string.
		/// </summary>
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel0";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel1";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL2 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel2";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL3 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel3";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL4 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel4";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL5 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel5";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL6 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel6";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL7 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel7";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL8 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel8";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL9 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel9";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL10 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel10";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL11 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel11";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL12 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel12";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL13 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel13";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL14 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel14";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVEL15 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevel15";
		public const string NVME_ID_CNTRL_DATA_CRDT1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CRDT1";
		public const string NVME_ID_CNTRL_DATA_CRDT2 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CRDT2";
		public const string NVME_ID_CNTRL_DATA_CRDT3 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CRDT3";
		public const string NVME_ID_CNTRL_DATA_SECURITYCOMMANDS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SecurityCommands";
		public const string NVME_ID_CNTRL_DATA_FORMATNVM = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FormatNVM";
		public const string NVME_ID_CNTRL_DATA_FIRMWARECOMMANDS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FirmwareCommands";
		public const string NVME_ID_CNTRL_DATA_NAMESPACECOMMANDS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NamespaceCommands";
		public const string NVME_ID_CNTRL_DATA_DEVICESELFTEST = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.DeviceSelfTest";
		public const string NVME_ID_CNTRL_DATA_DIRECTIVES = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Directives";
		public const string NVME_ID_CNTRL_DATA_NVMEMICOMMANDS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NVMeMICommands";
		public const string NVME_ID_CNTRL_DATA_VIRTUALIZATIONMGMT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.VirtualizationMgmt";
		public const string NVME_ID_CNTRL_DATA_DOORBELLBUFFERCONFIG = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.DoorBellBufferConfig";
		public const string NVME_ID_CNTRL_DATA_GETLBASTATUS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.GetLBAStatus";
		public const string NVME_ID_CNTRL_DATA_OACSRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.OACSReserved";
		public const string NVME_ID_CNTRL_DATA_WCTEMP = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.WCTEMP";
		public const string NVME_ID_CNTRL_DATA_CCTEMP = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CCTEMP";
		public const string NVME_ID_CNTRL_DATA_MTFA = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MTFA";
		public const string NVME_ID_CNTRL_DATA_EDSTT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.EDSTT";
		public const string NVME_ID_CNTRL_DATA_KAS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.KAS";
		public const string NVME_ID_CNTRL_DATA_MNTMT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MNTMT";
		public const string NVME_ID_CNTRL_DATA_MXTMT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MXTMT";
		public const string NVME_ID_CNTRL_DATA_HMMAXD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.HMMAXD";
		public const string NVME_ID_CNTRL_DATA_NSETIDMAX = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NSETIDMAX";
		public const string NVME_ID_CNTRL_DATA_ENDGIDMAX = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ENDGIDMAX";
		public const string NVME_ID_CNTRL_DATA_MAXCMD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MAXCMD";
		/// <summary>
		/// This key is distinct from AWUN_SIZE above, which lies directly under the device-info
		/// segment.
		/// </summary>
		public const string NVME_ID_CNTRL_DATA_AWUN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.AWUN";
		public const string NVME_ID_CNTRL_DATA_AWUPF = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.AWUPF";
		public const string NVME_ID_CNTRL_DATA_ACWU = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ACWU";
		public const string NVME_ID_CNTRL_DATA_OAESRESERVED0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.OAESReserved0";
		public const string NVME_ID_CNTRL_DATA_NAMESPACEATTRIBUTECHANGED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NamespaceAttributeChanged";
		public const string NVME_ID_CNTRL_DATA_FIRMWAREACTIVATION = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FirmwareActivation";
		public const string NVME_ID_CNTRL_DATA_OAESRESERVED1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.OAESReserved1";
		public const string NVME_ID_CNTRL_DATA_ASYMMETRICACCESSCHANGED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.AsymmetricAccessChanged";
		public const string NVME_ID_CNTRL_DATA_PREDICTABLELATENCYAGGREGATELOGCHANGED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PredictableLatencyAggregateLogChanged";
		public const string NVME_ID_CNTRL_DATA_LBASTATUSCHANGED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.LbaStatusChanged";
		public const string NVME_ID_CNTRL_DATA_ENDURANCEGROUPAGGREGATELOGCHANGED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.EnduranceGroupAggregateLogChanged";
		public const string NVME_ID_CNTRL_DATA_OAESRESERVED2 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.OAESReserved2";
		public const string NVME_ID_CNTRL_DATA_ZONEINFORMATION = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ZoneInformation";
		public const string NVME_ID_CNTRL_DATA_OAESRESERVED3 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.OAESReserved3";
		public const string NVME_ID_CNTRL_DATA_HOSTIDENTIFIER128BIT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.HostIdentifier128Bit";
		public const string NVME_ID_CNTRL_DATA_NOPSPMODE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NOPSPMode";
		public const string NVME_ID_CNTRL_DATA_NVMSETS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NVMSets";
		public const string NVME_ID_CNTRL_DATA_READRECOVERYLEVELS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReadRecoveryLevels";
		public const string NVME_ID_CNTRL_DATA_ENDURANCEGROUPS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.EnduranceGroups";
		public const string NVME_ID_CNTRL_DATA_PREDICTABLELATENCYMODE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PredictableLatencyMode";
		public const string NVME_ID_CNTRL_DATA_TBKAS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.TBKAS";
		public const string NVME_ID_CNTRL_DATA_NAMESPACEGRANULARITY = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NamespaceGranularity";
		public const string NVME_ID_CNTRL_DATA_SQASSOCIATIONS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SQAssociations";
		public const string NVME_ID_CNTRL_DATA_UUIDLIST = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.UUIDList";
		public const string NVME_ID_CNTRL_DATA_CTRATTRESERVED0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CTRATTReserved0";
		public const string NVME_ID_CNTRL_DATA_HCTMASUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.HCTMASupported";
		public const string NVME_ID_CNTRL_DATA_HCTMARESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.HCTMAReserved";
		public const string NVME_ID_CNTRL_DATA_COMPARE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Compare";
		public const string NVME_ID_CNTRL_DATA_WRITEUNCORRECTABLE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.WriteUncorrectable";
		public const string NVME_ID_CNTRL_DATA_DATASETMANAGEMENT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.DatasetManagement";
		public const string NVME_ID_CNTRL_DATA_WRITEZEROES = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.WriteZeroes";
		public const string NVME_ID_CNTRL_DATA_FEATUREFIELD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FeatureField";
		public const string NVME_ID_CNTRL_DATA_ONCSRESERVATIONS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ONCSReservations";
		public const string NVME_ID_CNTRL_DATA_TIMESTAMP = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Timestamp";
		public const string NVME_ID_CNTRL_DATA_VERIFY = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Verify";
		public const string NVME_ID_CNTRL_DATA_ONCSRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ONCSReserved";
		public const string NVME_ID_CNTRL_DATA_COMPAREANDWRITE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CompareAndWrite";
		public const string NVME_ID_CNTRL_DATA_FUSESRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FUSESReserved";
		public const string NVME_ID_CNTRL_DATA_RPMBUNITCOUNT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.RPMBUnitCount";
		public const string NVME_ID_CNTRL_DATA_AUTHENTICATIONMETHOD = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.AuthenticationMethod";
		public const string NVME_ID_CNTRL_DATA_RPMBSRESERVED0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.RPMBSReserved0";
		public const string NVME_ID_CNTRL_DATA_TOTALSIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.TotalSize";
		public const string NVME_ID_CNTRL_DATA_ACCESSSIZE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.AccessSize";
		public const string NVME_ID_CNTRL_DATA_CRYPTOERASE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.CryptoErase";
		public const string NVME_ID_CNTRL_DATA_BLOCKERASE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.BlockErase";
		public const string NVME_ID_CNTRL_DATA_OVERWRITE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Overwrite";
		public const string NVME_ID_CNTRL_DATA_SANICAPRESERVED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SANICAPReserved";
		public const string NVME_ID_CNTRL_DATA_NDI = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NDI";
		public const string NVME_ID_CNTRL_DATA_NODMMAS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.NODMMAS";
		public const string NVME_ID_CNTRL_DATA_SGLSUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SGLSupported";
		public const string NVME_ID_CNTRL_DATA_KEYEDSGLDATA = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.KeyedSGLData";
		public const string NVME_ID_CNTRL_DATA_SGLSRESERVED0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SGLSReserved0";
		public const string NVME_ID_CNTRL_DATA_BITBUCKETDESCRSUPPORTED = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.BitBucketDescrSupported";
		public const string NVME_ID_CNTRL_DATA_BYTEALIGNEDCONTIGUOUSPHYSICALBUFFER = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ByteAlignedContiguousPhysicalBuffer";
		public const string NVME_ID_CNTRL_DATA_SGLLENGTHLARGERTHANDATALENGTH = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SGLLengthLargerThanDataLength";
		public const string NVME_ID_CNTRL_DATA_MPTRSGLDESCRIPTOR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MPTRSGLDescriptor";
		public const string NVME_ID_CNTRL_DATA_ADDRESSFIELDSGLDATABLOCK = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.AddressFieldSGLDataBlock";
		public const string NVME_ID_CNTRL_DATA_TRANSPORTSGLDATA = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.TransportSGLData";
		public const string NVME_ID_CNTRL_DATA_SGLSRESERVED1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SGLSReserved1";
		public const string NVME_ID_CNTRL_DATA_SN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SN";
		public const string NVME_ID_CNTRL_DATA_MN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.MN";
		public const string NVME_ID_CNTRL_DATA_FR = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FR";
		public const string NVME_ID_CNTRL_DATA_IEEE = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.IEEE";
		public const string NVME_ID_CNTRL_DATA_RESERVED0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Reserved0";
		public const string NVME_ID_CNTRL_DATA_FGUID = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.FGUID";
		public const string NVME_ID_CNTRL_DATA_RESERVED0_1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Reserved0_1";
		public const string NVME_ID_CNTRL_DATA_RESERVEDFORMANAGEMENT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.ReservedForManagement";
		public const string NVME_ID_CNTRL_DATA_TNVMCAP = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.TNVMCAP";
		public const string NVME_ID_CNTRL_DATA_UNVMCAP = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.UNVMCAP";
		public const string NVME_ID_CNTRL_DATA_RESERVED1 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Reserved1";
		public const string NVME_ID_CNTRL_DATA_RESERVED4 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Reserved4";
		public const string NVME_ID_CNTRL_DATA_RESERVED6 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Reserved6";
		public const string NVME_ID_CNTRL_DATA_SUBNQN = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.SUBNQN";
		public const string NVME_ID_CNTRL_DATA_RESERVED7 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Reserved7";
		public const string NVME_ID_CNTRL_DATA_RESERVED8 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.Reserved8";
		/// <summary>
		/// Power-state keys nest two more segments, "PDS" and "NVME_POWER_STATE_DESC", after the
		/// identify-controller segment. The key text holds no power-state number, so there is one
		/// key per descriptor field and none per power state. The descriptor segment is literal and
		/// does not follow MO_NVME_POWER_STATE_DESC.
		/// </summary>
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_RESERVED0 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.Reserved0";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_MPS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.MPS";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_RRT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.RRT";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_RRL = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.RRL";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_RWT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.RWT";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_RWL = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.RWL";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_IPS = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.IPS";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_RESERVED7 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.Reserved7";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_APW = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.APW";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_ENLAT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.ENLAT";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_EXLAT = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.EXLAT";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_MP = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.MP";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_IDLP = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.IDLP";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_ACTP = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.ACTP";
		public const string NVME_ID_CNTRL_DATA_POWER_STATE_DESC_RESERVED9 = StoragePropertyKeys.MO_STORAGE_DATA + "." + StoragePropertyKeys.MO_DI + ".NVME_IDENTIFY_CONTROLLER_DATA.PDS.NVME_POWER_STATE_DESC.Reserved9";

		/// <summary>
		/// SMART attribute keys begin with a dot and the MO_SMART_ATTRIB segment and carry no
		/// "StorageData" root. Unlike the device-info keys, they are tails rather than full paths,
		/// and the leading dot acts as the separator when they are appended after another path.
		/// </summary>
		public const string SMART_ATTRIB_ATTRIBUTE_ID = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeID";
		public const string SMART_ATTRIB_ATTRIBUTE_VALUE = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeValue";
		public const string SMART_ATTRIB_WORST_NORMALIZED_VALUE = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".worstNormalizedValue";
		public const string SMART_ATTRIB_THRESHOLD = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".threshold";
		public const string SMART_ATTRIB_RAW_ATTRIBUTE_VALUE = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".rawAttributeValue";
		public const string SMART_ATTRIB_VENDOR_SPECIFIC = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".VendorSpecific";
		/// <summary>
		/// Flag keys add an "attributeFlags" level as literal text. MO_ATTRUBUTE_FLAGS holds the
		/// same text but is not used to build them.
		/// </summary>
		public const string SMART_ATTRIB_ATTRIBUTE_FLAGS_ERROR_RATE = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeFlags.error_rate";
		public const string SMART_ATTRIB_ATTRIBUTE_FLAGS_EVENT_COUNT = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeFlags.event_count";
		public const string SMART_ATTRIB_ATTRIBUTE_FLAGS_OFF_LINE = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeFlags.off_line";
		public const string SMART_ATTRIB_ATTRIBUTE_FLAGS_PERFORMANCE = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeFlags.performance";
		public const string SMART_ATTRIB_ATTRIBUTE_FLAGS_RESERVED_1 = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeFlags.RESERVED1";
		public const string SMART_ATTRIB_ATTRIBUTE_FLAGS_RESERVED_2 = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeFlags.RESERVED2";
		public const string SMART_ATTRIB_ATTRIBUTE_FLAGS_PRESERVATION = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeFlags.self_preservation";
		public const string SMART_ATTRIB_ATTRIBUTE_FLAGS_WARRANTY = "." + StoragePropertyKeys.MO_SMART_ATTRIB + ".attributeFlags.warranty";

		/// <summary>
		/// Declared with new, so it hides any inherited member of the same name. Every
		/// StoragePropertyKeys.MO_STORAGE_DATA reference gets "StorageData". Its 11 characters are
		/// part of the 32-character prefix that ConstantFound's length cases and indexes assume, so
		/// changing it shifts all of them. Because these are const, other assemblies that use them
		/// copy the text in at compile time.
		/// </summary>
		public new const string MO_STORAGE_DATA = "StorageData";
		/// <summary>
		/// This segment is 19 characters. Together with the root and two dots, it puts the field
		/// name at index 32 of every device-info key, the offset ConstantFound reads. A different
		/// length here would move every length case and index in that method.
		/// </summary>
		public new const string MO_DI = "STORAGE_DEVICE_INFO";
		/// <summary>
		/// This matches the flag level in the SMART attribute flag keys, which spell that text out
		/// instead of using this constant.
		/// </summary>
		public new const string MO_ATTRUBUTE_FLAGS = "attributeFlags";
		/// <summary>
		/// This has the same text as the segment written into the health-log keys above, though
		/// those keys do not reference it.
		/// </summary>
		public new const string MO_NVME_HEALTH_INFO_LOG = "NVME_HEALTH_INFO_LOG";
		/// <summary>
		/// This has the same text as the segment written into the identify-controller keys, which
		/// spell it out instead of referencing it.
		/// </summary>
		public new const string MO_NVME_IDENTIFY_CONTROLLER_DATA = "NVME_IDENTIFY_CONTROLLER_DATA";

		/// <summary>
		/// This matches the descriptor segment of the power-state keys, which is written there as
		/// literal text.
		/// </summary>
		public new const string MO_NVME_POWER_STATE_DESC = "NVME_POWER_STATE_DESC";

		/// <summary>
		/// This matches the "SCSIAddress" part of the SCSI address keys, which spell it out instead
		/// of using this constant.
		/// </summary>
		public new const string MO_SCSI_ADDRESS = "SCSIAddress";
		/// <summary>
		/// The SMART attribute keys are built from this value, so changing it changes every one of
		/// their tails.
		/// </summary>
		public new const string MO_SMART_ATTRIB = "SMART_ATTR";
		public new const string MO_SMART_ATTRIBUTE = "SMARTAttribute";
		public new const string MO_VENDOR_ATTRIBUTES = "VendorAttributes";
		#region "Internal methods"

		/// <summary>
		/// Searches if the value is present in the list.
		/// </summary>
		/// <param name="inComing">string in comming</param>
		/// <returns>bool</returns>
		public new static bool ConstantFound(string inComing)
		{
			// The base class's lookup runs first, so keys it knows are accepted without the local
			// switch. The storage-specific search below runs only when the base returns false. The
			// null test comes after this call, so the outcome for a null argument depends on the
			// base method.
			bool founding_result = HWPropertyKeys.ConstantFound(inComing);

			// Both conditions are needed. A hit from the base makes the switch unnecessary, and
			// reading Length or indexing a null string would throw.
			if (founding_result == false && inComing != null)
			{
				// Candidates are bucketed by total length and then, where a bucket holds more than
				// one key, by a single character, so each input is compared in full against at
				// most one constant. C# string == is ordinal and case-sensitive. Example:
				// "StorageData.STORAGE_DEVICE_INFO.ConcNum" is 39 long with 'C' at index 32, so it
				// reaches the CONNECTION_NUMBER comparison and returns true. A 39-character string
				// with 'X' there matches no inner case and stays false. Every inner index is below
				// its bucket's length, so no read runs past the end.
				switch (inComing.Length)
				{

					// This bucket holds the 45-character keys: field names of 13 characters whose
					// first letters are 'D', 'i' and 'M'.
					case 45:
						// For keys with the 32-character prefix, index 32 is the first field-name
						// character. Any other 45-character string is read at the same index and
						// then fails the exact comparison.
						switch (inComing[32])
						{
							// 'D' leads only "DriveNumInBox" in this bucket.
							case 'D':
								// The character match only narrows the choice, and this full
								// comparison decides.
								// "StorageData.STORAGE_DEVICE_INFO.DriveNumInBoy", also 45 long
								// with 'D' at index 32, is still rejected here.
								if (inComing == StoragePropertyKeys.DRIVE_NUMBER)
								{
									founding_result = true;
								}
								break;
							// 'i' leads "interfaceType"; a capital 'I' would reach no case.
							case 'i':
								if (inComing == StoragePropertyKeys.HDD_INTERFACE_TYPE)
								{
									founding_result = true;
								}
								break;
							// 'M' leads "ModelFirmware"; "ModelFirmware1" is one longer and is
							// handled under 46.
							case 'M':
								if (inComing == StoragePropertyKeys.MODEL_FIRMWARE)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// This bucket holds the 44-character keys, whose field names are 12 characters
					// long.
					case 44:
						// Index 33, the second field-name character, is used because the first
						// characters collide: "SerialNumber" and "SMARTEnabled" both start with
						// 'S'. At index 33 the four names give 'e', 'M', 'r' and 's', all
						// distinct.
						switch (inComing[33])
						{
							// 'e' is the second letter of "SerialNumber".
							case 'e':
								if (inComing == StoragePropertyKeys.HDD_SERIAL_NUMBER)
								{
									founding_result = true;
								}
								break;
							// 'M' is the second letter of "SMARTEnabled".
							case 'M':
								if (inComing == StoragePropertyKeys.SMART_ENABLED)
								{
									founding_result = true;
								}
								break;
							// 'r' is the second letter of "DriveTypeStr".
							case 'r':
								if (inComing == StoragePropertyKeys.DRIVE_TYPE_STRING)
								{
									founding_result = true;
								}
								break;
							// 's' is the second letter of "isRaidVolume".
							case 's':
								if (inComing == StoragePropertyKeys.IS_RAID_VOLUME)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// This bucket holds the 41-character keys, "BlockSize" and "DriveType".
					case 41:
						// Their first letters already differ, so index 32 is enough here.
						switch (inComing[32])
						{
							case 'B':
								if (inComing == StoragePropertyKeys.HDD_BLOCK_SIZE)
								{
									founding_result = true;
								}
								break;
							case 'D':
								if (inComing == StoragePropertyKeys.DRIVE_TYPE)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// This bucket holds the 39-character keys: four seven-character names told
					// apart by their first letters.
					case 39:
						switch (inComing[32])
						{
							// A lower-case 'b' selects "busType"; an upper-case 'B' falls through
							// with no match.
							case 'b':
								if (inComing == StoragePropertyKeys.HDD_BUS_TYPE)
								{
									founding_result = true;
								}
								break;
							// 'C' selects "ConcNum".
							case 'C':
								if (inComing == StoragePropertyKeys.CONNECTION_NUMBER)
								{
									founding_result = true;
								}
								break;
							// 'D' selects "DiskRPM".
							case 'D':
								if (inComing == StoragePropertyKeys.DISK_RPM)
								{
									founding_result = true;
								}
								break;
							// 's' selects "sasAddr".
							case 's':
								if (inComing == StoragePropertyKeys.SAS_ADDR)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// This bucket holds the 47-character keys: 15-character names, two of which
					// begin with "SCSIAddress.".
					case 47:
						// Index 44 is position 12 of the field name, the first point past the
						// shared "SCSIAddress." text. There "SCSIAddress.Bus" gives 'B',
						// "SCSIAddress.Lun" gives 'L', "maxDrivesPerSet" gives 'S' and
						// "FirmwareVersion" gives 'i'.
						switch (inComing[44])
						{
							// Because SCSI_ADDRESS_BUS has the same text, a match here also
							// accepts that constant.
							case 'B':
								if (inComing == StoragePropertyKeys.SCSI_ADR_BUS)
								{
									founding_result = true;
								}
								break;
							case 'L':
								if (inComing == StoragePropertyKeys.SCSI_ADR_LUN)
								{
									founding_result = true;
								}
								break;
							// 'S' is the start of "Set" in "maxDrivesPerSet", its 13th character.
							case 'S':
								if (inComing == StoragePropertyKeys.MAX_DRIVES_PER_SET)
								{
									founding_result = true;
								}
								break;
							// 'i' is the 13th character of "FirmwareVersion".
							case 'i':
								if (inComing == StoragePropertyKeys.FW_VERSION)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// This bucket holds the 51-character keys, "MaxDataTransferSize" and
					// "SCSIAddress.Adapter", both 19 characters.
					case 51:
						switch (inComing[32])
						{
							case 'M':
								if (inComing == StoragePropertyKeys.MAX_DATA_TRANSFER_SIZE)
								{
									founding_result = true;
								}
								break;
							// 'S' selects the SCSI adapter key, which SCSI_ADDRESS_ADAPTER shares.
							case 'S':
								if (inComing == StoragePropertyKeys.SCSI_ADR_ADAPTER)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// This bucket holds the 50-character keys, "ControllerPosition" and
					// "SCSIAddress.Target", both 18 characters.
					case 50:
						switch (inComing[32])
						{
							case 'C':
								if (inComing == StoragePropertyKeys.CONTROLLER_POSITION)
								{
									founding_result = true;
								}
								break;
							// 'S' selects the SCSI target key, whose text SCSI_ADDRESS_TARGET also
							// holds.
							case 'S':
								if (inComing == StoragePropertyKeys.SCSI_ADR_TARGET)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// This bucket holds the 49-character keys, "isRemovableDevice" and
					// "isSolidStateDrive".
					case 49:
						// Index 34 skips the shared "is" at indices 32 and 33 and reads the third
						// field-name character, 'R' or 'S'.
						switch (inComing[34])
						{
							case 'R':
								if (inComing == StoragePropertyKeys.IS_REMOVABLE_DEVICE)
								{
									founding_result = true;
								}
								break;
							case 'S':
								if (inComing == StoragePropertyKeys.IS_SOLID_STATE_DRIVE)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// This bucket holds the 46-character keys, "ControllerName" and
					// "ModelFirmware1".
					case 46:

						switch (inComing[32])
						{
							case 'C':
								if (inComing == StoragePropertyKeys.CONTROLLER_NAME)
								{
									founding_result = true;
								}
								break;
							case 'M':
								if (inComing == StoragePropertyKeys.MODEL_FIRMWARE_1)
								{
									founding_result = true;
								}
								break;
						}
						break;

					// Lengths with a single candidate compare directly. Length 26 is the
					// drive-handle key, which lacks the device-info segment:
					// "StorageData.driveHandleStr".
					case 26:
						if (inComing == StoragePropertyKeys.DRIVE_HANDLE)
						{
							founding_result = true;
						}
						break;
					// Length 40 is "Capacity": 32 + 8.
					case 40:
						if (inComing == StoragePropertyKeys.CAPACITY)
						{
							founding_result = true;
						}
						break;
					// Length 38 is "scsi_X": 32 + 6.
					case 38:
						if (inComing == StoragePropertyKeys.SCSI_X)
						{
							founding_result = true;
						}
						break;
					// Length 37 is "DCOID": 32 + 5.
					case 37:
						if (inComing == StoragePropertyKeys.DCOID)
						{
							founding_result = true;
						}
						break;
					// Length 43 is "ModelString": 32 + 11.
					case 43:
						if (inComing == StoragePropertyKeys.MODEL_STRING)
						{
							founding_result = true;
						}
						break;
				}

			}
			// The result is true when the base lookup or one of the exact comparisons above
			// matched. A length with no case, or a character with no inner case, leaves it false.
			return founding_result;
		}
		#endregion

	}
}
