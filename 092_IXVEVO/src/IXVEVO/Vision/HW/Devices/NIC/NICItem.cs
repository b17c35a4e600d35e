using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Models.DNA;
using IXVEVO.Vision.HW.Cntrl;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

using static Localization.StringTable;

namespace IXVEVO.Vision.HW.Devices.NIC
{
    /// <summary>
    /// Base class for NIC devices.
    /// </summary>
    public class NICItem : DeviceItem, INICItem
    {
        #region Locals
        /// <summary>
        /// Stores the NIC IRQ Number.
        /// </summary>
        private int irqNumber_index = -1;
        /// <summary>
        /// Stores the NIC WMI Index.
        /// </summary>
        private int wmiIndex_index = -1;
        /// <summary>
        /// Stores the NIC device description.
        /// </summary>
        private int deviceDescription_index = -1;
        /// <summary>
        /// Stores the NIC other devices informaiton.
        /// </summary>
        private int accessPoints_index = -1;
        /// <summary>
        /// Stores the list of accesspoints, for when the are wireless devices. 
        /// </summary>
        private List<AccessPointData> accessPoints = new List<AccessPointData>();

        /// <summary>
        /// Reference to the logger.
        /// </summary>
        private ILogger LogOut;
        /// <summary>
        /// Stores the object for logEventSender.
        /// </summary>
        private LoggerEventSvc logEventSndr = null;

        /// <summary>
        /// Stores the controller for retrieving device information.
        /// </summary>
        public ControllerProvider CurrentController {get;set;}
        #endregion Locals

        #region Initialization
        /// <summary>
        /// NICItem constructor. Registers local log-reference and initializes parent device's properties
        /// </summary>
        /// <param name="logFileName">Log file for the module</param>
        public NICItem(string logFileName = "")
        {
            PrepareDataPaths(logFileName);
        }

        /// <summary>
        /// NICItem class constructor, with IItemProperties as input. 
        /// Create data items using incoming data; use existing controller.
        /// </summary>
        /// <param name="inComing">IItemProperties object containing data packet for a single NIC device</param>
        public NICItem(ItemProperties inComing, string logFileName = "")
        {
            PrepareDataPaths(logFileName);
            ParseAndFillFromCIMData(inComing);
        }

        /// <summary>
        /// NICItem class constructor, with another device item as input. 
        /// Create data items using incoming data; use existing controller.
        /// </summary>
        /// <param name="inComing">Device item whose data is copied</param>
        public NICItem(IDeviceItem inComing, string logFileName = "")
        {
            PrepareDataPaths(logFileName);
            // Copy runs before the controller IDs are set, because those IDs are read from this
            // item after the copy.
            this.Copy(inComing);
            this.CurrentController.DeviceID = this.DeviceID;
            this.CurrentController.DeviceInstanceID = this.DeviceInstanceID;
        }

        /// <summary>
        /// Prepare file paths.
        /// </summary>
        /// <param name="logFileName">Log file for the module</param>
        private void PrepareDataPaths(string logFileName = "")
        {
            // An empty name sends the log under the local application data folder instead of the
            // given file.
            if (logFileName != EmptyString())
            {
                LogOut = new LoggerEngine(LoggerName(), logFileName, RtnCDevNIC.Code);
            }
            else
            {
                LogOut = new LoggerEngine(LoggerName(), System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + LogFolderSuffix(), RtnCDevNIC.Code);

            }

            logEventSndr = new LoggerEventSvc();
            ResultItem = new LogItem();
            // Each item gets its own controller; later constructors copy device IDs into it so
            // lookups target this adapter.
            this.CurrentController = new ControllerProvider(EmptyString());

            //Register Events
            this.CurrentController.LogEventSender.Notify += base.OnNotify;
            this.CurrentController.LogEventSender.Error += base.OnError;
            this.CurrentController.LogEventSender.Warning += base.OnWarning;

            // Properties are replaced before Clear so Clear works on a fresh property set, not on
            // shared data.
            this.DeviceProperties = new ItemProperties();
            this.Clear();
        }
        #endregion Initialization

        #region Operations
        /// <summary>
        /// Find the NIC type.
        /// </summary>
        public void UpdateNicDeviceType()
        {
            string busType = DeviceProperties.GetValueByName(DeviceTypePropertyName());
            string deviceIdString = DeviceProperties.GetValueByName(DescriptionPropertyName());
            // A non-empty bus type means the adapter was described by its properties; the service
            // name is checked first because it wins over bus type.
            if (busType != string.Empty)
            {
                string service = Service.ToLower();
                if (service == ServiceNameEthernet())
                {
                    Type = NicTypeEthernet();
                }
                else if (service == ServiceNameWireless())
                {
                    Type = NicTypeWireless();
                }
                else if (Name.ToLower().Contains(VirtualNameMarker()))
                {
                    Type = NicTypeEthernet();
                }
                else
                {
                    string deviceType = busType.ToLower();
                    if (deviceType == DeviceTypeWireless())
                    {
                        Type = NicTypeWireless();
                    }
                    else if (deviceType == DeviceTypeLan())
                    {
                        Type = NicTypeVirtual();
                    }
                    else
                    {
                        Type = NicTypeOther();
                    }
                }
            }
            else if (deviceIdString == string.Empty)
            {
                Type = NicTypeOther();
            }
            else
            {
                Type = NicTypeUnknown();
            }
        }

        /// <summary>
        /// Gets a value from the assigned controller. Value of controller is set with DeviceID and Device Instance ID, before hand.
        /// </summary>
        public void GetDeviceProperties(bool forceDataCollection = false, bool isFusion = false)
        {
            LogOut.Dbg3(0, DebugTraceMessage(), 0);

            // The fusion path skips the local refresh and the result send; the base class handles
            // both.
            if (isFusion)
            {
                base.GetDeviceProperties(forceDataCollection, isFusion);
                return;
            }

            // An empty Status marks data that was never collected, so it is refreshed even without
            // forcing.
            if (forceDataCollection || (this.Status == string.Empty))
            {
                base.UpdateDataFromCIMTable();
                // Health is refreshed right after the table update so it reflects the newly read
                // data.
                HealthStatus();
            }

            SendResultOut(this.ResultItem);
        }
        #endregion Operations
    }
}
