/*
 * Gathers storage task failure details, optionally with a StorageDriveInfo, into log lines.
 * FromStorageTaskResponse picks one of three constructors by whether a description and drive info
 * were given, and ToLogData emits fixed fields followed by one line per drive-info property found
 * by reflection, leaving out excluded names. CDXStorageExecutionDataContext wraps an instance in a
 * Utilities.Synced holder.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using System;
using System.Collections.Generic;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Data
{
    public class CDXStorageData : ICDXData
    {
        /// <summary>
        /// Property names skipped when logging drive info; the set uses the default string
        /// comparer, so matching is case-sensitive.
        /// </summary>
        static readonly HashSet<string> _excludedProperties = new HashSet<string>()
        {
            "isModelAdded", "ManualSerialNumber"
        };

        string _prefix;
        IDeviceIdentifier _deviceItem;
        string _errorDescription;
        Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data.StorageDriveInfo _driveInfo;

        public CDXStorageData(IDeviceIdentifier deviceItem,
            string errorDescription)
        {
            _prefix = "SINGLELSPCI\\Storage Host Controller";
            _deviceItem = deviceItem;
            _errorDescription = errorDescription;
            _driveInfo = null;
        }

        public CDXStorageData(IDeviceIdentifier deviceItem,
            string errorDescription, Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data.StorageDriveInfo deviceInfo)
        {
            _prefix = "SINGLELSPCI\\Storage Host Controller";
            _deviceItem = deviceItem;
            _errorDescription = errorDescription;
            _driveInfo = deviceInfo;
        }

        /// <summary>
        /// Unlike the populated constructors, this one creates an empty StorageDriveInfo, so its
        /// log also lists that object's properties.
        /// </summary>
        public CDXStorageData()
        {
            _prefix = string.Empty;
            _deviceItem = new UnSpecifiedDeviceIdentifer();
            _errorDescription = string.Empty;
            _driveInfo = new Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data.StorageDriveInfo();
        }

        public static CDXStorageData FromStorageTaskResponse(
            string description,
            IDeviceIdentifier item,
            Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data.StorageDriveInfo driveInfo = null)
        {

            // A non-empty description without drive info uses the two-argument constructor and
            // leaves drive info null; with drive info, the three-argument one. A null or empty
            // description returns the default instance, ignoring item and driveInfo.
            if (description != string.Empty && description != null && driveInfo == null)
            {
                return new CDXStorageData(item, description);
            }

            if (description != string.Empty && description != null && driveInfo != null)
            {
                return new CDXStorageData(item, description, driveInfo);
            }

            return new CDXStorageData();
        }

        /// <summary>
        /// Order is prefix, DUID, description, then drive-info lines; the device ID is not included
        /// here.
        /// </summary>
        public List<string> ToLogData()
        {
            List<string> result = new List<string>();

            if (_prefix != null)
            {
                result.Add(_prefix);
            }

            if (_deviceItem?.DUID != null)
            {
                result.Add(_deviceItem.DUID);
            }
            
            if (_errorDescription != null)
            {
                result.Add(_errorDescription);
            }

            if (_driveInfo != null)
            {
                // Using Reflection to log the members of the StorageDriveInfo object
                LogFromBag(result, _driveInfo);
            }

            return result;
        }

        /// <summary>
        /// Reads every public property of the object's runtime type, in the order reflection
        /// returns them.
        /// </summary>
        void LogFromBag(List<string> logs, object obj)
        {
            if (obj is null)
            {
                return;
            }

            foreach (var prop in obj.GetType().GetProperties())
            {
                if (!_excludedProperties.Contains(prop.Name))
                {
                    var value = prop.GetValue(obj);
                    // A null value appears as "<name>: HiddenDetail" instead of an empty value.
                    logs.Add($"{prop.Name}: {(value ?? "HiddenDetail")}");
                }
            }
        }
    }

    public class CDXStorageExecutionDataContext : ICDXExecutionDataContext<CDXStorageData>
    {
        readonly Utilities.Synced<CDXStorageData> sharedData;
        public Utilities.Synced<CDXStorageData> SharedData { get => sharedData; }

        public CDXStorageExecutionDataContext(Utilities.Synced<CDXStorageData> sharedData)
        {
            this.sharedData = sharedData;
        }

        public CDXStorageExecutionDataContext()
            : this(new Utilities.Synced<CDXStorageData>(CDXStorageData.FromStorageTaskResponse(null, new UnSpecifiedDeviceIdentifer())))
        { }
    }
}
