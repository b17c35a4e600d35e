/*
 * Describes a storage device that is both a device item and a listable device. It exposes drive
 * identity, bus, geometry and firmware properties, plus operations to run a named command, check
 * health, gather properties, and move data to and from a CDXDataContract. The interface fixes no
 * call order; each implementer decides how and when these properties are filled.
 */
using IXVEVO.Vision.Utils.Logging;
using System;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Models;
namespace IXVEVO.Vision.HW.Devices.Storage
{
    public interface IStorageItem : IDeviceItem, IListDevice
    {
        /// <summary>
        /// The incoming data is typed as object, so each implementer must cast it to whatever the
        /// named command expects.
        /// </summary>
        LogItem RunAction(string commandName, object inComingData);
        void HealthStatus();
        Int32 DriveNumber { get; set; }
        Boolean SMARTEnabled { get; set; }
        String DriveHandle { get; set; }
        String DriveType { get; set; }
        Int32 ConnectionNumber { get; set; }
        String Capacity { get; set; }
        String FWVersion { get; set; }
        Int32 Scsi_X { get; set; }
        Int32 Speed { get; set; }
        Int32 MaxDrivesPerSet { get; set; }
        Int32 DiskRPM { get; set; }
        SCSIAddress SCSIadr { get; set; }
        String SasAddr { get; set; }
        String MaxDataTransferSize { get; set; }
        Boolean IsRAIDVolume { get; set; }
        Boolean IsRemovableDevice { get; set; }
        String DCOID { get; set; }
        String ModelString { get; set; }
        String DriveTypeString { get; set; }
        String ControllerName { get; set; }
        String ControllerPosition { get; set; }
        String ModelFirmware { get; set; }
        String ModelFirmware1 { get; set; }
        Boolean IsSolidStateDrive { get; set; }
        String HDDInterfaceType { get; set; }
        Int32 HDDBlockSize { get; set; }
        String HDDBusType { get; set; }
        String HDDSerialNumber { get; set; }
        /// <summary>
        /// Because forceDataCollection defaults to false, callers that omit it get the non-forced
        /// collection path.
        /// </summary>
        void GetDeviceProperties(Boolean forceDataCollection = false);
        Boolean FillPropertiesFromStorageData(CDXDataContract inComing);
        /// <summary>
        /// Returns a contract without storage data, the counterpart to filling properties from a
        /// contract that carries storage data.
        /// </summary>
        CDXDataContract ConvertToCDXModelWithoutStorageData();
   }
}
