/*
 * Collects hardware device items for diagnostic modules from the CDX hardware discovery task,
 * reached through ConnectorHelper.CDXConnection, and keeps the full discovered list in the static
 * m_systemDevices. The list overload empties that cache and then calls the per-module overload
 * once per module. The first per-module call finds the cache empty, runs discovery and pages
 * through every result index to fill it. Later calls skip discovery and only filter the cache by
 * the component types mapped from their module. CollectSystemDevicesProperties is a separate
 * request that fetches one device's detailed properties and returns a device item that carries
 * them.
 */
using System.Runtime.Versioning;
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class DeviceCollector
    {
        /// <summary>
        /// Shared by every caller in the process and filled lazily by the per-module overload; an
        /// empty list is the signal that discovery must run again, so any code that clears it
        /// forces a new discovery on the next lookup.
        /// </summary>
        public static List<IDeviceItem> m_systemDevices = new List<IDeviceItem>();

        /// <summary>
        /// Reads list of IDeviceItem from CDX's Hardware Discovery for each of the given modules
        /// </summary>
        /// <param name="diagnosticModules">List of core modules</param>
        /// <returns>Device items of all given modules</returns>
        public static IList<IDeviceItem> GetSystemDevices(IList<DiagnosticModule> diagnosticModules)
        {
            // Clearing first means discovery runs fresh once per call of this overload, during the
            // first module, and every later module in the same call reuses that result.
            m_systemDevices.Clear();
            List<IDeviceItem> result = new();

            foreach (var module in diagnosticModules)
            {
                IList<IDeviceItem> devices = new List<IDeviceItem>();

                // get devices and add to result
                devices = GetSystemDevices(module).Result;
                // Devices are appended in module order, so modules that share a component type
                // would each add their own wrapper for the same device; an unmapped module adds
                // nothing.
                result.AddRange(devices);
            }
            return new List<IDeviceItem> (result);
        }

        /// <summary>
        /// Reads list of Devices from CDX's hardware discovery func
        /// </summary>
        /// <param name="diagnosticModule">1 of several core modules</param>
        /// <returns>Device Item collecction of the module</returns>
        public async static Task<IList<IDeviceItem>> GetSystemDevices(DiagnosticModule diagnosticModule)
        {
            List<IDeviceItem> devices = new();
            List<string> desiredComponentTypes = new();


            #region CDXCmnData
            new BaseDiagnosticPackage();

            // If the first log write throws, the log file name is set to a path under the UWP
            // local app data folder, and the write after this block goes to that file.
            try
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.LocalText463(), 0);
            }
            catch (Exception)
            {
                CDXCmnData.GetInstance().LogOut.SetLogFileName(UwpDectionHelper.GetUWPLocalAppDataFilePath() +
                     StringTable.LocalText396());
            }
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.LocalText464(), 0);
            #endregion CDXCmnData



            // Maps the module to the component type strings that a device's Type must equal
            // exactly; Storage, for example, accepts three types. Modules without a case log error
            // 743 and return an empty list before the cache is touched.
            switch (diagnosticModule)
            {
                case DiagnosticModule.Video:
                    {
                        desiredComponentTypes.Add(StringTable.LocalText465());
                        desiredComponentTypes.Add(StringTable.LocalText466());
                        break;
                    }
                case DiagnosticModule.Camera:
                    {
                        desiredComponentTypes.Add(StringTable.LocalText292());
                        break;
                    }
                case DiagnosticModule.HID:
                    {
                        desiredComponentTypes.Add(StringTable.LocalText467());
                        desiredComponentTypes.Add(StringTable.LocalText468());
                        break;
                    }
                case DiagnosticModule.Storage:
                    {
                        desiredComponentTypes.Add(StringTable.LocalText469());
                        desiredComponentTypes.Add(StringTable.LocalText470());
                        desiredComponentTypes.Add(StringTable.LocalText471());
                        break;
                    }
                case DiagnosticModule.CPU:
                    {
                        desiredComponentTypes.Add(StringTable.LocalText472());
                        desiredComponentTypes.Add(StringTable.LocalText473());
                        break;
                    }
                case DiagnosticModule.Motherboard:
                    {
                        desiredComponentTypes.Add(StringTable.LocalText474());
                        break;
                    }
                case DiagnosticModule.Network:
                    {
                        desiredComponentTypes.Add(StringTable.LocalText475());
                        break;
                    }
                default:
                    {
                        CDXCmnData.GetInstance().LogOut.Error(743,
                           StringTable.LocalText476(), 0);
                        return new List<IDeviceItem>();
                    }
            }

            // if our general system device list is empty, then invoke
            // hw discovery to populate the static system device col
            if (m_systemDevices.Count == 0)
            {
                // The one contract object serves every page request: it starts with the device ID
                // for the first page, and the loop below overwrites only DeviceID for each later
                // index.
                var contract = new CDXDataContract();
                contract.CoreData.TaskName = StringTable.LocalText477();
                contract.CoreData.DeviceInfo = new DeviceInfo
                {
                    DeviceID = StringTable.LocalText065()
                };
                var resultText = StringTable.LocalText058();
                string serializedCDXContract;
                try
                {
                    serializedCDXContract = JsonConvert.SerializeObject(contract);

                    // A failure to serialize or connect propagates to the caller, and the cache
                    // stays empty, so the next lookup runs discovery again.
                    resultText = await ConnectorHelper.CDXConnection(serializedCDXContract);
                }
                catch (Exception)
                {
                    throw;
                }

                // A null reply, or one equal to the string table's empty-result text, counts as no
                // response; it is logged at 179 and the cache stays empty.
                if (resultText != StringTable.LocalText058() && resultText != null)
                {
                    // TotalCount is the number of pages to fetch: the first page arrives in this
                    // reply, and each later page is requested by its index.
                    var systemHwDiscoveryResult = JsonConvert.DeserializeObject<CoreDataWrapper>(resultText);
                    var callSum = systemHwDiscoveryResult.CoreData;

                    // check to see if test result is null
                    if (callSum != null && callSum.DeviceInfo != null && callSum.DeviceInfo.DevList != null && callSum.DeviceInfo.DevList.TotalCount > 0)
                    {
                        // add device for index 0
                        foreach (var d in callSum.DeviceInfo.DevList.Segment)
                        {
                            var deviceItem = new DeviceItem(d);
                            m_systemDevices.Add(deviceItem);
                        }

                        // continue incrementing by index all the way up to the total count
                        for (int index = 1; index < callSum.DeviceInfo.DevList.TotalCount; index++)
                        {
                            // With TotalCount 3, for example, this reply covers page 0, and the
                            // loop then sends DeviceID "1" and then "2", adding each page's
                            // Segment to the cache.
                            contract.CoreData.DeviceInfo.DeviceID = index.ToString();
                            resultText = ConnectorHelper.CDXConnection(JsonConvert.SerializeObject(contract)).Result;
                            systemHwDiscoveryResult = string.IsNullOrEmpty(resultText) ? default : JsonConvert.DeserializeObject<CoreDataWrapper>(resultText);
                            if (systemHwDiscoveryResult.CoreData?.DeviceInfo?.DevList?.Segment == null)
                            {
                                // An incomplete discovery is discarded so the next call retries it.
                                m_systemDevices.Clear();
                                // The loop stops at the first incomplete page, so no later pages
                                // are requested after the cache has been emptied.
                                CDXCmnData.GetInstance().LogOut.Error(743,
                                    StringTable.LocalText478(), 0);
                                break;
                            }

                            foreach (var d in systemHwDiscoveryResult.CoreData.DeviceInfo.DevList.Segment)
                            {
                                var deviceItem = new DeviceItem(d);
                                m_systemDevices.Add(deviceItem);
                            }
                        }
                    }
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Error(743,
                                    StringTable.LocalText478(), 0);
                }
                // release the local contract
                contract = null;
            }

            // use and return systemDevices

            foreach (var device in m_systemDevices)
            {
                // Devices with a null Type never match. Each match is returned as a new DeviceItem
                // built from the cached entry, not as the cached object itself.
                if (device.Type != null && desiredComponentTypes.Contains(device.Type))
                {
                    devices.Add(new DeviceItem(device, StringTable.LocalText058()));
                }
            }


            return await Task.FromResult(devices);
        }

        /// <summary>
        /// Requests detailed properties for one device, identifying it by DeviceID,
        /// DeviceInstanceID, DUID and Name, and blocks until the connector replies. The properties
        /// are gathered on sysInfo, a new item built from devItem. The caller gets back either an
        /// item rebuilt from sysInfo or the unchanged devItem.
        /// </summary>
        public static IDeviceItem CollectSystemDevicesProperties(IDeviceItem devItem)
        {
            string jsonInputData = StringTable.LocalText058();
            string result = StringTable.LocalText058();

            CDXDataContract resultDevicePropertiesObj = new();
            jsonInputData = StringTable.LocalText058();
            result = StringTable.LocalText058();
            CDXDataContract inputDevicePropertiesObj = new()
            {
                CoreData = new()
                {
                    DeviceInfo = new()
                }
            };


            // get detail properties info of the device
            inputDevicePropertiesObj.CoreData.TaskName = StringTable.LocalText072();
            DeviceItem sysInfo = new(devItem, StringTable.LocalText058());

            inputDevicePropertiesObj.CoreData.DeviceInfo.DeviceID = devItem.DeviceID;
            inputDevicePropertiesObj.CoreData.DeviceInfo.DeviceInstanceID = devItem.DeviceInstanceID;
            inputDevicePropertiesObj.CoreData.DeviceInfo.DUID = devItem.DUID;
            inputDevicePropertiesObj.CoreData.DeviceInfo.Name = devItem.Name;


            try
            {
                jsonInputData = inputDevicePropertiesObj.Serialize();
                // Runs the async connector call on the thread pool and waits for it here, so this
                // method stays synchronous for its callers.
                Task.Run(async () =>
                {
                    result = await Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK.ConnectorHelper.CDXConnection(jsonInputData);
                }).GetAwaiter().GetResult();
                resultDevicePropertiesObj.Deserialize(result);
                CDXCmnData.GetInstance().LogOut.Dbg3(0, StringTable.LocalText073() + resultDevicePropertiesObj.Serialize(), 0);

                // Array properties are copied element by element into a new array. Scalar
                // properties take element 0 of ValueArray, so a scalar with an empty ValueArray
                // throws and ends up in the catch.
                int propCount = resultDevicePropertiesObj.CoreData.DeviceInfo.DevProperties.Properties.Count;
                // populate device with properties of device
                for (int i = 0; i < propCount; i++)
                {
                    var pItem = new PropertyItem
                    {
                        Name = resultDevicePropertiesObj.CoreData.DeviceInfo.DevProperties.Properties[i].Name,
                        Type = resultDevicePropertiesObj.CoreData.DeviceInfo.DevProperties.Properties[i].Type,
                        IsArray = resultDevicePropertiesObj.CoreData.DeviceInfo.DevProperties.Properties[i].IsArray
                    };
                    if (pItem.IsArray == true)
                    {
                        int propArrCount = resultDevicePropertiesObj.CoreData.DeviceInfo.DevProperties.Properties[i].ValueArray.Count;
                        string[] arrPropList = new string[propArrCount];
                        for (int j = 0; j < propArrCount; j++)
                        {
                            arrPropList[j] = resultDevicePropertiesObj.CoreData.DeviceInfo.DevProperties.Properties[i].ValueArray[j];
                        }
                        pItem.ValueArray = arrPropList;
                    }
                    else
                    {
                        pItem.Value = resultDevicePropertiesObj.CoreData.DeviceInfo.DevProperties.Properties[i].ValueArray[0];
                    }

                    // A property that sysInfo's list already holds, as judged by Contains, is not
                    // added again.
                    if (!sysInfo.DeviceProperties.Contains(pItem))
                    {
                        sysInfo.DeviceProperties.Add(pItem);
                    }
                }

                // replace empty test device properties with S.I.D. properties
                if (propCount != 0)
                {
                    // A reply with zero properties leaves devItem as it was; otherwise the
                    // returned item is rebuilt from sysInfo with the collected properties.
                    devItem = new DeviceItem(sysInfo, StringTable.LocalText058());
                }
            }
            catch 
            {
                // Any failure logs error 744. Because the replacement at 271 is the last step,
                // properties gathered before the failure are dropped and the original devItem is
                // returned.
                CDXCmnData.GetInstance().LogOut.Error(744,
                       StringTable.LocalText074(), 0);
            }

            return devItem;
        }
    }
}
