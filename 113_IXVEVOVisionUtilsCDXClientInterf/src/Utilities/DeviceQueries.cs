using System;
using System.Text.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.Utils.Logging;
using System.ServiceProcess;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// This class is a wrapper for CDX queries to cleanly enable/disable them
    /// </summary>
    public partial class DeviceQueries
    {

        /// <summary>
        /// Returns high level json from returned cdx_contract
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static CDXDataContract GetCDXDeviceTaskList(IDeviceItem device)
        {
            string result = string.Empty;

            CDXDataContract contract = new CDXDataContract
            {
                CoreData = new CoreData
                {
                    StateInfo = new StateInfo(),
                    TaskName = "GetSensorCapability",
                    ReturnCode = 0,
                    DeviceInfo = new DeviceInfo()
                    {
                        DeviceID = device.DeviceID,
                        DeviceInstanceID = device.DeviceInstanceID,
                        DUID = device.DUID,
                        Name = device.Name,
                    },
                },
            };

            string jsonInputData = contract.Serialize();
            // The async call is run on a thread-pool thread and blocked on, so a caller with a
            // synchronisation context does not deadlock on the await. This method therefore blocks
            // its caller until the service replies.
            Task.Run(async () => {
                result = await ConnectorHelper.CDXConnection(jsonInputData);
            }).GetAwaiter().GetResult();

            CDXDataContract cdx_contract =new CDXDataContract();
            // Deserialize fills cdx_contract in place, so after a restart the same instance is
            // reused and ends up holding the replayed reply.
            if (cdx_contract.Deserialize(result))
            {
              // check error on cdx level
                if (cdx_contract.CoreData.ReturnMessage.Contains("Failed to create new RPC connection")
                    || cdx_contract.CoreData.ReturnMessage.Contains("Harmless error")
                    || cdx_contract.CoreData.ReturnCode == 711000004)
                {
                    result = RestartService(jsonInputData);
                    if (cdx_contract.Deserialize(result))
                    {
                        return cdx_contract;
                    }
                    else
                    {
                        throw new CDXOperationFailedException("Failed to deserialize json data");
                    }
                }
                else
                {
                    return cdx_contract;
                }
               
            }
            else
            {
                throw new CDXOperationFailedException();
            }
        }
        /// <summary>
        /// This method returns a list of all cdx tasks supported by the device
        /// </summary>
        /// <param name="contract"></param>
        /// <returns></returns>
        public static List<string> GetCDXDeviceTaskListFromCDXContract(CDXDataContract? contract)
        {
            List<string> supported_tasks = new List<string>();

            // Missing data at any level gives an empty list, not null. DeviceSupportsTask then
            // answers false.
            if (contract?.CoreData?.DiagnosticInfo?.DiagnosticData == null)
                return supported_tasks;

            // Each task is taken from the dictionary keys, and the values are ignored. A task that
            // appears in several dictionaries is added once for each one.
            foreach (IList<IDictionary<string, string>> dictionaryList
                in contract.CoreData.DiagnosticInfo.DiagnosticData)
            {
                foreach (IDictionary<string, string> dictionary in dictionaryList)
                {
                    foreach (string taskName in dictionary.Keys)
                    {
                        supported_tasks.Add(taskName);
                    }
                }
            }

            return supported_tasks;
        }
        /// <summary>
        /// This method returns whether or not a device supports a specific CDX Task
        /// </summary>
        /// <param name="device"></param>
        /// <param name="taskname"></param>
        /// <returns></returns>
        public static bool DeviceSupportsTask(IDeviceItem device, string taskname)
        {
            // If CDX isn't supported this could be null.
            CDXDataContract? contract = GetCDXDeviceTaskList(device);
            // GetCDXDeviceTaskList either returns a contract or throws, so this branch is never
            // taken with the shown code.
            if (contract == null)
            {
                throw new CDXPlatformUnavailableException();
            }
            var supported_tasks = GetCDXDeviceTaskListFromCDXContract(contract);
            if (supported_tasks == null ||
               !supported_tasks.Contains(taskname))
            {
                // If CDX returns successfully but no capabilities, return false.
                // This is an uncommon situation where the CDX service can't read what device
                // capabilities it supposedly supports.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns high level json from returned cdx_contract
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static CDXDataContract GetCDXDeviceProperties(IDeviceItem device)
        {
            string result = string.Empty;

            CDXDataContract contract = new CDXDataContract
            {
                CoreData = new CoreData
                {
                    StateInfo = new StateInfo(),
                    TaskName = "GetSensorProperties",
                    ReturnCode = 0,
                    DeviceInfo = new DeviceInfo()
                    {
                        DeviceID = device.DeviceID,
                        DeviceInstanceID = device.DeviceInstanceID,
                        DUID = device.DUID,
                        Name = device.Name,
                    },
                },
            };

            string jsonInputData = contract.Serialize();
            Task.Run(async () => {
                result = await ConnectorHelper.CDXConnection(jsonInputData);
            }).GetAwaiter().GetResult();

            CDXDataContract cdx_contract = new CDXDataContract();
            // Unlike the task list query, this query never restarts the service. A reply carrying
            // a connection error is returned to the caller as is.
            if (cdx_contract.Deserialize(result))
            {
                return cdx_contract;
            }
            else
            {
                throw new CDXOperationFailedException();
            }
        }

        /// <summary>
        /// This method retrieves all devices that are available using the CDX interface
        /// This method will not retrieve any devices that are not managed by the CDX
        /// </summary>
        /// <returns>IList that contains all retrieved device objects</returns>
        public static IList<IDeviceItem> GetDevices(CancellationToken cancellation, string deviceType)
        {
            // Delegates to the list overload, so the same paging, restart and exception rules
            // apply to a single type.
            return GetDevices(cancellation, new List<string>(){deviceType} );
        }
        /// <summary>
        /// Check if CDX is ready to process all requests
        /// </summary>
        /// <returns></returns>
        public static bool CheckIfServiceIsReady(CancellationToken cancellation)
        {
            try
            {
                // Get LDC Sample
                CDXDataContract discoveryContract = new CDXDataContract
                {
                    CoreData = new CoreData
                    {
                        DeviceInfo = new DeviceInfo
                        {
                            DeviceID = "0"
                        },
                        TaskName = "GetSensorsDevList"
                    }
                };

                string jsonInputData = discoveryContract.Serialize();
                string result = string.Empty;
                // Cancellation is checked only before and after the blocking call. The call itself
                // cannot be interrupted by the token.
                cancellation.ThrowIfCancellationRequested();
                Task.Run(async () =>
                {
                    result = await ConnectorHelper.CDXConnection(jsonInputData);
                }).GetAwaiter().GetResult();
                cancellation.ThrowIfCancellationRequested();
                CDXDataContract cdx_contract = new CDXDataContract();
                // If result is null, every branch is skipped and the method still returns true at
                // the end, even though the service never gave a usable reply.
                if (result != null)
                {
                    if (cdx_contract.Deserialize(result))
                    {
                        if (cdx_contract.CoreData.ReturnMessage.Contains("Failed to create new RPC connection")
                            || cdx_contract.CoreData.ReturnMessage.Contains("Harmless error")
                            || cdx_contract.CoreData.ReturnCode == 711000004
                            || cdx_contract.CoreData.ReturnMessage.Contains("Service details could not be retrieved"))
                        {
                            result = RestartService(jsonInputData);
                            if (cdx_contract.Deserialize(result))
                            {
                                return true;
                            }
                            else
                            {
                                throw new CDXOperationFailedException("Failed to deserialize json data");
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        throw new CDXOperationFailedException();
                    }
                }
            }
            catch (Exception e)
            {
                throw new CDXPlatformUnavailableException("Failed to retrieve CDX devices: " + e.Message );
            }

            return true;
        }

        /// <summary>
        /// This method retrieves all devices that are available using the CDX interface
        /// This method will not retrieve any devices that are not managed by the CDX
        /// </summary>
        /// <returns>IList that contains all retrieved device objects</returns>
        public static IList<IDeviceItem> GetDevices(CancellationToken cancellation, List<string> deviceTypes)
        {
            List<IDeviceItem> cdx_devices = new List<IDeviceItem>();

            try
            {
                // Get LDC Sample
                CDXDataContract discoveryContract = new CDXDataContract
                {
                    CoreData = new CoreData
                    {
                        DeviceInfo = new DeviceInfo
                        {
                            DeviceID = "0"
                        },
                        TaskName = "GetSensorsDevList"
                    }
                };

                string jsonInputData = discoveryContract.Serialize();
                string result = string.Empty;
                cancellation.ThrowIfCancellationRequested();
                Task.Run(async () =>
                {
                    result = await ConnectorHelper.CDXConnection(jsonInputData);
                }).GetAwaiter().GetResult();
                cancellation.ThrowIfCancellationRequested();
                CDXDataContract cdx_contract = new CDXDataContract();
                if (result != null)
                {
                    if (cdx_contract.Deserialize(result))
                    {
                        if (cdx_contract.CoreData.ReturnMessage.Contains("Failed to create new RPC connection")
                            || cdx_contract.CoreData.ReturnMessage.Contains("Harmless error")
                            || cdx_contract.CoreData.ReturnCode == 711000004
                            || cdx_contract.CoreData.ReturnMessage.Contains("Service details could not be retrieved"))
                        {
                            result = RestartService(jsonInputData);

                            if (cdx_contract.Deserialize(result))
                            {
                                cdx_devices.AddRange(ParseCDXDevices(cdx_contract, deviceTypes));
                            }
                            else
                            {
                                throw new CDXOperationFailedException("Failed to deserialize json data");
                            }
                        }
                        else
                        {
                            cdx_devices.AddRange(ParseCDXDevices(cdx_contract, deviceTypes));
                        }
                    }
                    else
                    {
                        throw new CDXOperationFailedException();
                    }
                }
            
                // For all detected devices get passed in DU and see if this device is supported
                int indexCount = cdx_contract.CoreData.DeviceInfo.DevList.TotalCount;
                // Index 0 was fetched above, so this loop asks for pages 1 through TotalCount - 1
                // by passing the page index as DeviceID. If TotalCount is 1 or less, no further
                // requests are made.
                for (int index = 1; index < indexCount; ++index)
                    {
                        discoveryContract.CoreData.DeviceInfo.DeviceID = index.ToString();
                        jsonInputData = discoveryContract.Serialize();
                        cancellation.ThrowIfCancellationRequested();
                        Task.Run(async () =>
                        {
                            result = await ConnectorHelper.CDXConnection(jsonInputData);
                        }).GetAwaiter().GetResult();
                        cancellation.ThrowIfCancellationRequested();
                        // This call is repeated on the next line. The reply is parsed twice and
                        // the result of this first parse is ignored.
                        cdx_contract.Deserialize(result);
                    if (cdx_contract.Deserialize(result))
                        {
                             cdx_devices.AddRange(ParseCDXDevices(cdx_contract, deviceTypes) );
                        }
                        else
                        {
                            throw new CDXOperationFailedException();
                        }
                    }
               
            }
            catch (Exception e)
            {
                throw new CDXPlatformUnavailableException("Failed to retrieve CDX devices: " + e.Message);
            }

            // Finding no match is reported as an exception, never as an empty list, so callers
            // must catch CDXNoCompatibleDevicesException to handle the "nothing found" case.
            if(cdx_devices.Count == 0)
            {
                throw new CDXNoCompatibleDevicesException($"Probe Task unable to find compatible device: {string.Join(", ", deviceTypes ?? new List<string>())}");
            }

            return cdx_devices;
        }
        /// <summary>
        /// Parse out the passed in types
        /// </summary>
        /// <param name="cdx_contract"></param>
        /// <param name="deviceTypes"></param>
        /// <returns></returns>
        private static IList<IDeviceItem> ParseCDXDevices(CDXDataContract cdx_contract, List<string> deviceTypes)
        {
            List<IDeviceItem> cdx_devices = new List<IDeviceItem>();

            // Create DeviceInfo* Dictionary.
            int totalCount = cdx_contract.CoreData.DeviceInfo.DevList.Segment.Count;
            for (int index = 0; index < totalCount; ++index)
            {
                DeviceItem cdx_device = new DeviceItem();
                cdx_device.DeviceID = cdx_contract.CoreData.DeviceInfo.DevList.Segment[index].DeviceID;
                cdx_device.DeviceInstanceID = cdx_contract.CoreData.DeviceInfo.DevList.Segment[index].DeviceInstanceID;
                cdx_device.DUID = cdx_contract.CoreData.DeviceInfo.DevList.Segment[index].DUID;
                cdx_device.Name = cdx_contract.CoreData.DeviceInfo.DevList.Segment[index].Name;
                cdx_device.Type = cdx_contract.CoreData.DeviceInfo.DevList.Segment[index].Type;

                // Matching uses List.Contains, which is exact, case-sensitive, ordinal string
                // equality. A null Type only matches if deviceTypes itself contains null.
                if (deviceTypes.Contains(cdx_device.Type))
                {
                    cdx_devices.Add(cdx_device);
                }
            }

            return cdx_devices;
        }
        /// <summary>
        /// Restarts the cdx http interface after connection is lost
        /// </summary>
        /// <param name="jsonInputData"></param>
        /// <returns></returns>
        private static string RestartService(string jsonInputData)
        {
            string result = string.Empty;
            try
            {
                CDXRunWorkaround(sn_cdx_service);
                //give some time for service to restart - attempting to reconnect to CDX connection
                ConnectorHelper.CloseRPCConnection();
                int count = 1;
                // If the service doesn't start in time, we'll retry up to 6 times.
                for (; count <= 6; count++)
                {
                    try
                        {
                        // The first attempt reuses the start made just before the loop; every
                        // later attempt asks the service controller again, which only acts if the
                        // service is stopped, stopping or paused.
                        if( count > 1 )
                            {
                                // Restart the service.
                                CDXRunWorkaround(sn_cdx_service);
                            }
                        CDXDataContract discoveryContract = new CDXDataContract
                            {
                                CoreData = new CoreData
                                {
                                    DeviceInfo = new DeviceInfo(),
                                    TaskName = "GetSensorsDevList"
                                }
                            };
                            discoveryContract.CoreData.DeviceInfo.DeviceID = "0";
                            string discoveryDevice = discoveryContract.Serialize();

                            Task.Run(async () =>
                            {
                                result = await ConnectorHelper.CDXConnection(discoveryDevice);
                            }).GetAwaiter().GetResult();

                            CDXDataContract contract = new CDXDataContract();

                            if (contract.Deserialize(result))
                            {
                            // check if we already have the right answer
                            if (count >= 6 && (contract.CoreData?.StateInfo?.Progress >= 100
                                // If the CDX service says it's running though we simply don't know the progress.
                                // Allow it to pass in this case but break out of the loop.
                                || contract.CoreData?.StateInfo?.State == "RUNNING"))
                            {
                                break;
                                }
                            
                            // check to see if we got the expected error:
                            if (count >= 6 &&  
                                ( contract.CoreData?.ReturnMessage?.Contains("Failed to create new RPC connection") == true ||
                                contract.CoreData?.ReturnMessage?.Contains("Harmless error") == true )
                                )
                            {
                                // if there is still an error, RestartService will throw the am appropriate Exception
                                throw new CDXOperationFailedException();
                            }
                        }
                        else
                        {
                            throw new CDXOperationFailedException();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the sixth attempt turns a failure into a thrown exception. Failures
                        // on attempts 1 to 5 and after 6 are dropped and the loop goes on to the
                        // next attempt.
                        if (count == 6)
                        {
                            // fail after 6 attempts
                            throw new CDXOperationFailedException($"Failed to restart service after {6} attempts: {ex.Message}", ex);
                        }
                    }
                    // Don't wait if we're correctly initialized or this is the last iteration.
                    if (count < 6 || (result != string.Empty && (CheckProgress(result) < 100)))
                    {
                        Thread.Sleep(3000); // wait time to allow for sensor discovery initialisation.  Probe will gracefully timeout if this is not enough time if the rest of CDX is working
                    }
                }
            }
            catch (Exception e) when (e is not CDXOperationFailedException)
            {
                throw new CDXOperationFailedException("restart service failed:" + e.Message, e);
            }
            // once service is restarted, try running the query again 
            Task.Run(async () =>
            {
                result = await ConnectorHelper.CDXConnection(jsonInputData);
            }).GetAwaiter().GetResult();
            CDXDataContract cdx_contract = new CDXDataContract();
            if (cdx_contract.Deserialize(result))
            {
                // check error on cdx level
                if (cdx_contract.CoreData.ReturnMessage.Contains("Failed to create new RPC connection")
                    || cdx_contract.CoreData.ReturnMessage.Contains("Harmless error")
                    || cdx_contract.CoreData.ReturnCode == 711000004)
                {
                    throw new CDXOperationFailedException("Service still reports a connection error after restart");
                }
            }
            else
            {
                throw new CDXOperationFailedException();
            }
            // A reply that parses and shows no connection error is returned as raw JSON. The
            // caller has to deserialize it again.
            return result;
        }

        /// <summary>
        /// Starts the CDX service if it is stopped or stopping, or resumes it if it is paused
        /// </summary>
        private static void CDXRunWorkaround(string sn_cdx_service)
        {
            try
            {
                using (ServiceController serviceController = new ServiceController(sn_cdx_service))
                {
                    try
                    {
                        // Reading Status first makes a missing service show up as
                        // InvalidOperationException, which is then treated as "nothing to do".
                        _ = serviceController.Status;
                    }
                    catch (InvalidOperationException)
                    {
                        // Service may not exist, ignore.
                        return;
                    }

                    // Start the service if it's not running
                    if (serviceController.Status == ServiceControllerStatus.Stopped ||
                        serviceController.Status == ServiceControllerStatus.StopPending)
                    {
                        serviceController.Start();
                        // Start and WaitForStatus throw on failure or after the 30 second timeout.
                        // The outer catch only prints the error, so callers never learn that the
                        // start failed.
                        serviceController.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    }
                    else if (serviceController.Status == ServiceControllerStatus.Paused)
                    {
                        serviceController.Continue();
                        serviceController.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    }
                }
            }
            catch (Exception ex)
            {
                // Log or ignore - service operations are best-effort
                Console.WriteLine($"CDXRunWorkaround failed: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns the initialisation progress reported in the result
        /// </summary>
        private static int CheckProgress(string result)
        {
            try
            {
                CDXDataContract contract = new CDXDataContract();
                if (contract.Deserialize(result))
                {
                    // A missing CoreData, StateInfo or Progress reads as 0, the same as "not
                    // ready".
                    return contract.CoreData?.StateInfo?.Progress ?? 0;
                }
            }
            catch
            {
                // If we can't parse progress, assume it's not ready
            }
            return 0;
        }
    }
}
