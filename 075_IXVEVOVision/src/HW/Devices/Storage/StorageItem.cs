using IXVEVO.Vision.HW.Cntrl;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Models.DNA;
using IXVEVO.Vision.Utils.Logging;
using System.Collections.Generic;

namespace IXVEVO.Vision.HW.Devices.Storage
{
    /// <summary>
    /// Represents an item in storage, allowing for various storage operations and properties.
    /// Implements the IListDevice interface.
    /// </summary>
    public class StorageItem : DeviceItem, IStorageItem, IDeviceItem, IListDevice
    {
        /// <summary>
        /// Represents the logger used for logging output.
        /// </summary>
        private ILogger LogOut;
        /// <summary>
        /// The LoggerEventSvc instance used for sending log events.
        /// </summary>
        private LoggerEventSvc logEventSndr;

        /// <summary>
        /// Gets or sets the current controller provider for the storage item.
        /// </summary>
        public IControllerProvider CurrentController { get; set; }

        /// <summary>
        /// Represents the index or handle of a specific drive.
        /// </summary>
        private int driveNumber_index = -1;
        /// <summary>
        /// Represents the index for the S.M.A.R.T. enabled property.
        /// </summary>
        private int sMARTEnabled_index = -1;
        /// <summary>
        /// The index of the drive handle property.
        /// </summary>
        private int driveHandle_index = -1;
        /// <summary>
        /// Represents the index of the drive type.
        /// </summary>
        private int driveType_index = -1;
        /// <summary>
        /// Represents the index of the connection number property.
        /// </summary>
        private int connectionNumber_index = -1;
        /// <summary>
        /// Represents the index of the Capacity property.
        /// </summary>
        private int capacity_index = -1;
        /// <summary>
        /// Represents the index of the FW version property in the device properties collection.
        /// </summary>
        private int fWVersion_index = -1;
        /// <summary>
        /// Index of the SCSI_X property.
        /// </summary>
        private int scsi_X_index = -1;
        /// <summary>
        /// Represents the index of the speed property.
        /// </summary>
        private int speed_index = -1;
        /// <summary>
        /// Represents the index value for the maximum drives per set.
        /// </summary>
        private int maxDrivesPerSet_index = -1;
        /// <summary>
        /// Represents the index for the DiskRPM property.
        /// </summary>
        private int diskRPM_index = -1;
        /// <summary>
        /// Represents the index of the SCSI address adapter.
        /// </summary>
        private int sCSIadr_adapter_index = -1;
        /// <summary>
        /// The index of the SCSI address bus.
        /// </summary>
        private int sCSIadr_bus_index = -1;
        /// <summary>
        /// Represents the index of the SCSI address target.
        /// </summary>
        private int sCSIadr_target_index = -1;
        /// <summary>
        /// Represents the index of the Logical Unit Number (LUN) used to address the storage device.
        /// </summary>
        private int sCSIadr_lun_index = -1;
        /// <summary>
        /// Gets or sets the index of the SAS address property.
        /// </summary>
        private int sasAddr_index = -1;
        /// <summary>
        /// Gets or sets the index of the maximum data transfer size property.
        /// </summary>
        private int maxDataTransferSize_index = -1;
        /// <summary>
        /// Represents the index of the property indicating whether the storage item is a RAID volume.
        /// </summary>
        private int isRAIDVolume_index = -1;
        /// <summary>
        /// Represents a value indicating whether the device is removable.
        /// </summary>
        private int isRemovableDevice_index = -1;
        /// <summary>
        /// Represents the index of the DCOID property.
        /// </summary>
        private int dcoid_index = -1;
        /// <summary>
        /// Represents the index of the model string property in the storage item.
        /// </summary>
        private int modelString_index = -1;
        /// <summary>
        /// Represents the index of the drive type string property.
        /// </summary>
        private int driveTypeString_index = -1;
        /// <summary>
        /// Represents the index of the controller name property.
        /// </summary>
        private int controllerName_index = -1;
        /// <summary>
        /// The index of the controller position property.
        /// </summary>
        private int controllerPosition_index = -1;
        /// <summary>
        /// Represents the index of the model firmware property.
        /// </summary>
        private int modelFirmware_index = -1;
        /// <summary>
        /// Represents the index of the modelFirmware1 property.
        /// </summary>
        private int modelFirmware1_index = -1;
        /// <summary>
        /// Represents the index of the IsSolidStateDrive property.
        /// </summary>
        private int isSolidStateDrive_index = -1;
        /// <summary>
        /// Represents the index of the property indicating the HDD interface type.
        /// </summary>
        private int hddInterfaceType_index = -1;
        /// <summary>
        /// Represents the index of the property that stores the block size of the HDD.
        /// </summary>
        private int hddBlockSize_index = -1;
        /// <summary>
        /// The index of the HDD bus type property.
        /// </summary>
        private int hddBusType_index = -1;
        /// <summary>
        /// Represents the index of the property that stores the serial number of the hard disk drive (HDD) in the storage item.
        /// </summary>
        private int hddSerialNumber_index = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="StorageItem"/> class.
        /// </summary>
        public StorageItem()
        {
            // Every constructor goes through MakeNew so each item gets its own logger, properties
            // and cached indexes.
            MakeNew();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="StorageItem"/> class with the specified incoming device item.
        /// </summary>
        /// <param name="inComing">The incoming device item to initialize the storage item from.</param>
        public StorageItem(DeviceItem inComing)
        {
            MakeNew();
            // Copy runs after MakeNew so the copied properties land in the fresh property set, not
            // a shared one.
            Copy(inComing);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StorageItem"/> class by making a copy of an existing <see cref="StorageItem"/> object.
        /// </summary>
        /// <param name="inComing">The <see cref="StorageItem"/> object to be copied.</param>
        public StorageItem(StorageItem inComing)
        {
            MakeNew();
            Copy(inComing);
        }

        /// <summary>
        /// Initializes a new instance of the StorageItem class.
        /// </summary>
        protected void MakeNew()
        {
            // Each item creates its own logger; the result item and the event sender both come
            // from it.
            LogOut = new LoggerEngine(ac.ad.s(), 0);
            logEventSndr = LogOut.EventSender;
            base.ResultItem = new LogItem();
            // The controller comes from a new provider per item, not from the StorData singleton.
            CurrentController = new ControllerProvider(ac.ad.P());
            base.DeviceProperties = new ItemProperties();
            string deviceType = base.Type;

            // The controller is assigned a second time here, replacing the one created just above.
            CurrentController = new ControllerProvider(ac.ad.P());

            //This is done so the index of data objects will be reset when entering MakeNew. Without this, connected storage objects share indexes and cause corruption of data.
            driveNumber_index = -1;
            // Each cached index starts at -1, meaning "not yet found"; getters then look the
            // property up by name.
            sMARTEnabled_index = -1;
            driveHandle_index = -1;
            driveType_index = -1;
            connectionNumber_index = -1;
            capacity_index = -1;
            fWVersion_index = -1;
            scsi_X_index = -1;
            speed_index = -1;
            maxDrivesPerSet_index = -1;
            diskRPM_index = -1;
            sCSIadr_adapter_index = -1;
            sCSIadr_bus_index = -1;
            sCSIadr_target_index = -1;
            sCSIadr_lun_index = -1;
            sasAddr_index = -1;
            maxDataTransferSize_index = -1;
            isRAIDVolume_index = -1;
            isRemovableDevice_index = -1;
            dcoid_index = -1;
            modelString_index = -1;
            driveTypeString_index = -1;
            controllerName_index = -1;
            controllerPosition_index = -1;
            modelFirmware_index = -1;
            modelFirmware1_index = -1;
            isSolidStateDrive_index = -1;
            hddInterfaceType_index = -1;
            hddBlockSize_index = -1;
            hddBusType_index = -1;
            hddSerialNumber_index = -1;

            // The property set is replaced again after the indexes are reset, so no cached index
            // can point into an older set.
            base.DeviceProperties = new ItemProperties();
            // Clear runs last, so Capacity is written into the new property set and gets a fresh
            // index.
            Clear();
        }

        /// <summary>
        /// Clears the properties of the StorageItem.
        /// </summary>
        protected void Clear()
        {
            // The base fields are cleared first; Capacity is then set to empty, which adds or
            // updates its property.
            base.Clear();
            Capacity = string.Empty;
        }

        /// <summary>
        /// Runs the specified action on the storage item.
        /// </summary>
        /// <param name="commandName">The name of the action to be executed.</param>
        /// <param name="inComingData">The incoming data required for the action.</param>
        /// <returns>The result of the action, represented by a log item.</returns>
        public LogItem RunAction(string commandName, object inComingData)
        {
            // Logs entry before dispatching, so a failing action still leaves a trace.
            LogOut.Dbg3(0, ac.ad.T(), 0.0);
            LogOut.Normal(11, string.Format(ac.ad.t(), commandName), 0.0);
            // The action interface handles the health command itself and passes any other command
            // to the shared base handler.
            LogItem returnItem = new ActionInterface().RunAction(this, commandName, inComingData);
            // Only a result whose message is not the success marker replaces ResultItem; on
            // success the existing result is kept and its data is replaced.
            if (returnItem.LogMessage != ac.ad.r())
            {
                base.ResultItem = returnItem;
            }
            else
            {
                // On success the data is overwritten with an ActionReturn carrying only the
                // status, replacing any data HealthStatus set.
                base.ResultItem.Data = new ActionReturn(null, null, ac.ad.q());
                base.ResultItem.DataType = typeof(ActionReturn);
            }
            return base.ResultItem;
        }

        /// <summary>
        /// Updates the health status of the storage item based on its current status and properties.
        /// </summary>
        public void HealthStatus()
        {
            LogOut.Dbg3(0, ac.ad.U(), 0.0);
            LogSeverity severity = LogSeverity.Informational;
            // Default return code is 7 at informational severity; it is raised to 19 only for the
            // error case below.
            int ret = 7;
            string tempStr = base.Status;
            // The status is lowered before comparison, so the status check ignores case; the
            // property value is compared exactly.
            if (tempStr.ToLower() == ac.ad.u() && base.DeviceProperties.GetValueByName(ac.ad.V()) == ac.ad.v())
            {
                ret = 19;
                severity = LogSeverity.Error;
            }
            // Rewrites a matching error description before the model is serialized, so the log
            // carries the new text.
            if (tempStr.ToLower() == ac.ad.W() && base.ErrorDescription.ToLower() == ac.ad.w())
            {
                base.ErrorDescription = ac.ad.X();
            }
            // The whole device is serialized as the log data, and the percent complete of the
            // previous result is kept.
            base.ResultItem = LogOut.Log(severity, ret, ac.ad.x(), base.ConvertToJsonModel(), typeof(DeviceDataModel), base.ResultItem.PercentComplete);
            // The second log call replaces ResultItem, so the structured health entry above is not
            // what is returned.
            base.ResultItem = LogOut.Normal(0, string.Format(ac.ad.Y(), base.DeviceID, base.Status), base.ResultItem.PercentComplete);
        }

        /// <summary>
        /// Retrieves the device properties of the storage item.
        /// </summary>
        /// <param name="forceDataCollection">If set to <c>true</c>, forces data collection from the device.</param>
        public new void GetDeviceProperties(bool forceDataCollection = false)
        {
            // Forwards with the second flag false; the base overload does the actual collection.
            GetDeviceProperties(forceDataCollection, false);
        }

        /// <summary>
        /// Gets or sets the Drive Number.
        /// </summary>
        /// <value>The Drive Number.</value>
        //This is the actual drive handle INT AND IT CAN BE USED as the "CDX storage_ID"
        public int DriveNumber
        {
            get
            {
                // A missing or unparsable value reads as -1 through ConvertToInt.
                return StorData.GetInstance().ConvertToInt(GetPropertyByIndex(driveNumber_index, ac.ad.A()));
            }
            // The setter stores the returned index so later reads skip the name lookup.
            set { driveNumber_index = SetPropertyByIndex(driveNumber_index, ac.ad.A(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether SMART is enabled.
        /// </summary>
        /// <value><c>true</c> if SMART is enabled; otherwise, <c>false</c>.</value>
        public bool SMARTEnabled
        {
            get
            {
                return StorData.GetInstance().ConvertToBool(GetPropertyByIndex(sMARTEnabled_index, StoragePropertyKeys.SMART_ENABLED));
            }
            set { sMARTEnabled_index = SetPropertyByIndex(sMARTEnabled_index, StoragePropertyKeys.SMART_ENABLED, value.ToString()); }
        }

        //This is more of an internal handle that is used by DSM only, it is actually a string!!
        /// <summary>
        /// Gets or sets the internal drive handle.
        /// </summary>
        /// <value>The internal drive handle string.</value>
        //Not the actual hardware handle returned by OS
        public string DriveHandle
        {
            get
            {
                // Stored and returned as a string; an absent property reads as an empty string.
                return GetPropertyByIndex(driveHandle_index, ac.ad.d());
            }
            set { driveHandle_index = SetPropertyByIndex(driveHandle_index, ac.ad.d(), value); }
        }

        /// <summary>
        /// Gets or sets the type of the drive.
        /// </summary>
        /// <value>The type of the drive.</value>
        public string DriveType
        {
            get
            {
                return GetPropertyByIndex(driveType_index, ac.ad.E());
            }
            set { driveType_index = SetPropertyByIndex(driveType_index, ac.ad.E(), value); }
        }

        /// <summary>
        /// Gets or sets the connection number.
        /// </summary>
        /// <value>The connection number.</value>
        public int ConnectionNumber
        {
            get
            {
                return StorData.GetInstance().ConvertToInt(GetPropertyByIndex(connectionNumber_index, ac.ad.F()));
            }
            set { connectionNumber_index = SetPropertyByIndex(connectionNumber_index, ac.ad.F(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the capacity of the storage item.
        /// </summary>
        /// <value>The capacity value.</value>
        public string Capacity
        {
            get
            {
                // Capacity is kept as text, so no unit conversion happens here.
                return GetPropertyByIndex(capacity_index, ac.ad.H());
            }
            set { capacity_index = SetPropertyByIndex(capacity_index, ac.ad.H(), value); }
        }

        /// <summary>
        /// Gets or sets the firmware version.
        /// </summary>
        /// <value>The firmware version.</value>
        public string FWVersion
        {
            get
            {
                return GetPropertyByIndex(fWVersion_index, ac.ad.h());
            }
            set { fWVersion_index = SetPropertyByIndex(fWVersion_index, ac.ad.h(), value); }
        }

        /// <summary>
        /// Gets or sets the value of the scsi_X property.
        /// </summary>
        /// <value>The scsi_X property value.</value>
        public int Scsi_X
        {
            get
            {
                return StorData.GetInstance().ConvertToInt(GetPropertyByIndex(scsi_X_index, ac.ad.j()));
            }
            set { scsi_X_index = SetPropertyByIndex(scsi_X_index, ac.ad.j(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the speed of the storage item.
        /// </summary>
        /// <value>The speed.</value>
        public int Speed
        {
            get
            {
                return StorData.GetInstance().ConvertToInt(GetPropertyByIndex(speed_index, ac.ad.y()));
            }
            set { speed_index = SetPropertyByIndex(speed_index, ac.ad.y(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the maximum number of drives per set.
        /// </summary>
        /// <value>The maximum number of drives per set.</value>
        public int MaxDrivesPerSet
        {
            get
            {
                return StorData.GetInstance().ConvertToInt(GetPropertyByIndex(maxDrivesPerSet_index, ac.ad.I()));
            }
            set { maxDrivesPerSet_index = SetPropertyByIndex(maxDrivesPerSet_index, ac.ad.I(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the disk RPM (Revolutions Per Minute).
        /// </summary>
        /// <value>The disk RPM.</value>
        public int DiskRPM
        {
            get
            {
                return StorData.GetInstance().ConvertToInt(GetPropertyByIndex(diskRPM_index, ac.ad.f()));
            }
            set { diskRPM_index = SetPropertyByIndex(diskRPM_index, ac.ad.f(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the SCSI address of the storage item.
        /// </summary>
        /// <value>The SCSI address.</value>
        public SCSIAddress SCSIadr
        {
            get
            {
                SCSIAddress tmp = new SCSIAddress();
                // Each address part is read separately; a missing part becomes -1 while the others
                // keep their values.
                tmp.Adapter = StorData.GetInstance().ConvertToInt(GetPropertyByIndex(sCSIadr_adapter_index, ac.ad.K()));
                tmp.Bus = StorData.GetInstance().ConvertToInt(GetPropertyByIndex(sCSIadr_bus_index, ac.ad.i()));
                tmp.Target = StorData.GetInstance().ConvertToInt(GetPropertyByIndex(sCSIadr_target_index, ac.ad.L()));
                tmp.Lun = StorData.GetInstance().ConvertToInt(GetPropertyByIndex(sCSIadr_lun_index, ac.ad.J()));
                return tmp;
            }
            set
            {
                // All four parts are written as decimal strings, so the address is stored as four
                // separate properties.
                sCSIadr_adapter_index = SetPropertyByIndex(sCSIadr_adapter_index, ac.ad.K(), value.Adapter.ToString());
                sCSIadr_bus_index = SetPropertyByIndex(sCSIadr_bus_index, ac.ad.i(), value.Bus.ToString());
                sCSIadr_target_index = SetPropertyByIndex(sCSIadr_target_index, ac.ad.L(), value.Target.ToString());
                sCSIadr_lun_index = SetPropertyByIndex(sCSIadr_lun_index, ac.ad.J(), value.Lun.ToString());
            }
        }

        /// <summary>
        /// Gets or sets the SAS address of the storage item.
        /// </summary>
        /// <value>The SAS address property of the storage item.</value>
        public string SasAddr
        {
            get
            {
                return GetPropertyByIndex(sasAddr_index, ac.ad.G());
            }
            set { sasAddr_index = SetPropertyByIndex(sasAddr_index, ac.ad.G(), value); }
        }

        /// <summary>
        /// Gets or sets the maximum data transfer size.
        /// </summary>
        /// <value>The maximum data transfer size.</value>
        public string MaxDataTransferSize
        {
            get
            {
                return GetPropertyByIndex(maxDataTransferSize_index, ac.ad.k());
            }
            set { maxDataTransferSize_index = SetPropertyByIndex(maxDataTransferSize_index, ac.ad.k(), value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the storage item is a RAID volume.
        /// </summary>
        /// <value><c>true</c> if the storage item is a RAID volume; otherwise, <c>false</c>.</value>
        public bool IsRAIDVolume
        {
            get
            {
                // Only "True" or "False" text parses; anything else reads as false.
                return StorData.GetInstance().ConvertToBool(GetPropertyByIndex(isRAIDVolume_index, ac.ad.C()));
            }
            set { isRAIDVolume_index = SetPropertyByIndex(isRAIDVolume_index, ac.ad.C(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the device is removable.
        /// </summary>
        /// <value><c>true</c> if the device is removable; otherwise, <c>false</c>.</value>
        public bool IsRemovableDevice
        {
            get
            {
                return StorData.GetInstance().ConvertToBool(GetPropertyByIndex(isRemovableDevice_index, ac.ad.M()));
            }
            set { isRemovableDevice_index = SetPropertyByIndex(isRemovableDevice_index, ac.ad.M(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the DCOID property of the storage item.
        /// </summary>
        /// <value>The DCOID property value.</value>
        public string DCOID
        {
            get
            {
                return GetPropertyByIndex(dcoid_index, ac.ad.N());
            }
            set { dcoid_index = SetPropertyByIndex(dcoid_index, ac.ad.N(), value); }
        }

        /// <summary>
        /// Gets or sets the model string of the storage item.
        /// </summary>
        /// <value>The model string.</value>
        public string ModelString
        {
            get
            {
                return GetPropertyByIndex(modelString_index, ac.ad.n());
            }
            set { modelString_index = SetPropertyByIndex(modelString_index, ac.ad.n(), value); }
        }

        /// <summary>
        /// Gets or sets the drive type string.
        /// </summary>
        /// <value>The drive type string.</value>
        public string DriveTypeString
        {
            get
            {
                return GetPropertyByIndex(driveTypeString_index, ac.ad.c());
            }
            set { driveTypeString_index = SetPropertyByIndex(driveTypeString_index, ac.ad.c(), value); }
        }

        /// <summary>
        /// Gets or sets the name of the controller.
        /// </summary>
        /// <value>The name of the controller.</value>
        public string ControllerName
        {
            get
            {
                return GetPropertyByIndex(controllerName_index, ac.ad.O());
            }
            set { controllerName_index = SetPropertyByIndex(controllerName_index, ac.ad.O(), value); }
        }

        /// <summary>
        /// Gets or sets the controller position.
        /// </summary>
        /// <value>The controller position.</value>
        public string ControllerPosition
        {
            get
            {
                return GetPropertyByIndex(controllerPosition_index, ac.ad.l());
            }
            set {controllerPosition_index = SetPropertyByIndex(controllerPosition_index, ac.ad.l(), value);}
        }

        /// <summary>
        /// Gets or sets the model firmware of the storage item.
        /// </summary>
        /// <value>The model firmware.</value>
        public string ModelFirmware
        {
            get
            {
                return GetPropertyByIndex(modelFirmware_index, ac.ad.a());
            }
            set { modelFirmware_index = SetPropertyByIndex(modelFirmware_index, ac.ad.a(), value); }
        }

        /// <summary>
        /// Gets or sets the model firmware version 1.
        /// </summary>
        /// <value>The model firmware version 1.</value>
        public string ModelFirmware1
        {
            get
            {
                return GetPropertyByIndex(modelFirmware1_index, ac.ad.o());
            }
            set { modelFirmware1_index = SetPropertyByIndex(modelFirmware1_index, ac.ad.o(), value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the storage item is a solid-state drive (SSD).
        /// </summary>
        /// <value><c>true</c> if the storage item is an SSD; otherwise, <c>false</c>.</value>
        public bool IsSolidStateDrive
        {
            get
            {
                // An SSD flag stored in any form other than "True" or "False" reads as false.
                return StorData.GetInstance().ConvertToBool(GetPropertyByIndex(isSolidStateDrive_index, ac.ad.m()));
            }
            set { isSolidStateDrive_index = SetPropertyByIndex(isSolidStateDrive_index, ac.ad.m(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the HDD interface type of the storage item.
        /// </summary>
        /// <value>The HDD interface type.</value>
        public string HDDInterfaceType
        {
            get
            {
                return GetPropertyByIndex(hddInterfaceType_index, ac.ad.B());
            }
            set { hddInterfaceType_index = SetPropertyByIndex(hddInterfaceType_index, ac.ad.B(), value); }
        }

        /// <summary>
        /// Gets or sets the HDD block size.
        /// </summary>
        /// <value>The HDD block size.</value>
        public int HDDBlockSize
        {
            get
            {
                // A missing block size reads as -1; a stored "512" reads as 512.
                return StorData.GetInstance().ConvertToInt(GetPropertyByIndex(hddBlockSize_index, ac.ad.e()));
            }
            set { hddBlockSize_index = SetPropertyByIndex(hddBlockSize_index, ac.ad.e(), value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the bus type of the hard disk drive (HDD).
        /// </summary>
        /// <value>The bus type of the HDD.</value>
        public string HDDBusType
        {
            get
            {
                return GetPropertyByIndex(hddBusType_index, ac.ad.g());
            }
            set { hddBusType_index = SetPropertyByIndex(hddBusType_index, ac.ad.g(), value); }
        }

        /// <summary>
        /// Gets or sets the HDD serial number.
        /// </summary>
        /// <value>The HDD serial number.</value>
        public string HDDSerialNumber
        {
            get
            {
                return GetPropertyByIndex(hddSerialNumber_index, ac.ad.D());
            }
            set { hddSerialNumber_index = SetPropertyByIndex(hddSerialNumber_index, ac.ad.D(), value); }
        }

        /// <summary>
        /// Retrieves the property value of a storage item by its index.
        /// </summary>
        /// <param name="index">The index of the property to retrieve.</param>
        /// <returns>The property value.</returns>
        protected object GetPropertyByIndex(int index)
        {
            // The default is an empty string, so a -1 index returns "" rather than null.
            object returnValue = string.Empty;
            if (index != -1)
            {
                // A valid index is not range-checked here; a stale index would throw from the
                // indexer.
                returnValue = base.DeviceProperties[index].ReturnAsType();
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the property value of the storage item by its index and name.
        /// </summary>
        /// <param name="index">The index of the property.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The value of the property.</returns>
        protected string GetPropertyByIndex(int index, string propertyName)
        {
            string returnValue = string.Empty;
            // Resolves the index by name only when none is cached and the property exists; the
            // result is not cached back.
            if (index == -1 && PropertyExists(propertyName))
            {
                index = DeviceProperties.GetIndexByName(propertyName);
            }
            if (index != -1)
            {
                // Returns the raw string value even for properties whose type is an array.
                returnValue = base.DeviceProperties[index].Value;
            }
            return returnValue;
        }

        /// <summary>
        /// Fills in the properties of the storage item based on the data from CDXDataContract.
        /// </summary>
        /// <param name="inComing">The CDXDataContract object containing the storage data.</param>
        /// <returns>
        /// True if the properties were successfully filled from the storage data; otherwise, false.
        /// </returns>
        public bool FillPropertiesFromStorageData(CDXDataContract inComing)
        {
            bool returnValue = false;
            // Any null along the chain returns false without touching the current properties.
            if ((inComing?.CoreData?.DeviceInfo?.StorageData != null))
            {
                // Existing properties are updated and new ones appended; properties absent from
                // the incoming data are kept.
                returnValue = DeviceProperties.UpdateOrAdd(new ItemProperties(inComing.CoreData.DeviceInfo.StorageData.GetAsItemProperties(ac.ad.P())));
            }
            return returnValue;
        }

        /// <summary>
        /// Converts the storage item to a CDX model without including the storage data.
        /// </summary>
        /// <returns>A CDXDataContract object representing the storage item without the storage data.</returns>
        public CDXDataContract ConvertToCDXModelWithoutStorageData()
        {
            CDXDataContract retData = new CDXDataContract();
            retData.CoreData = new CoreData();
            retData.CoreData.DeviceInfo = new DeviceInfo();
            retData.CoreData.DeviceInfo.DeviceID = DeviceID;
            retData.CoreData.DeviceInfo.DeviceInstanceID = DeviceInstanceID;
            retData.CoreData.DeviceInfo.DUID = DUID;
            retData.CoreData.DeviceInfo.Type = Type;
            retData.CoreData.DeviceInfo.Name = Name;
            retData.CoreData.DeviceInfo.DevProperties = new DevProperties();
            retData.CoreData.DeviceInfo.DevProperties.Properties = new List<DevProp>();
            foreach (var tempProp in DeviceProperties.PropertyList)
            {
                // Skips excluded names, names containing the marker text, excluded values, and
                // names already added ignoring case, so the first of two duplicates wins.
                if (tempProp.Name != ac.ad.Z() &&
                    tempProp.Name != ac.ad.z() &&
                    tempProp.Name != ac.ad.aA() &&
                    tempProp.Name != ac.ad.aa() &&
                    tempProp.Name != ac.ad.aB() &&
                    !tempProp.Name.Contains(ac.ad.ab()) &&
                    tempProp.Value != ac.ad.aC() &&
                    retData.CoreData.DeviceInfo.DevProperties.Properties.FindIndex(a => a.Name.ToLower() == tempProp.Name.ToLower()) < 0)
                {
                    DevProp copyValue = new DevProp();
                    copyValue.Name = tempProp.Name;
                    copyValue.Type = tempProp.Type;
                    copyValue.IsArray = tempProp.IsArray;
                    copyValue.ValueArray = new List<string>();
                    // Arrays are copied element by element so the output list does not share the
                    // source list.
                    if (tempProp.IsArray)
                    {
                        ((List<string>)copyValue.ValueArray).AddRange(tempProp.ValueArray);
                    }
                    else
                    {
                        // A single value is still wrapped in a one-item list, so consumers always
                        // read ValueArray.
                        copyValue.ValueArray.Add(tempProp.Value);
                    }
                    retData.CoreData.DeviceInfo.DevProperties.Properties.Add(copyValue);
                }
            }
            return retData;
        }
    }
}
