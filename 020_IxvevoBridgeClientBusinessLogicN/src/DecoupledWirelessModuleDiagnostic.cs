/*
 * Runs one wireless network test per device in a supplied list, writes a diagnostic event for each
 * result, and returns the per-device responses with an overall response. DiagnoseAsync first
 * resolves and validates a target IP address on the shared input, asking the device's adapter for
 * its DHCP server when none is given. It then gets one task per device from the task factory, runs
 * the tasks in order and folds their progress into one overall figure. Each result's code is
 * mapped, given pass and fail IDs by DiagnosticID, and written through the event writer. Failure
 * and cancellation paths fill a single placeholder response through the async
 * ProcessResponseAndEvent and return an overall FAIL or CLOSED result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using CDXCore;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using CDXCore.Interfaces;
using CDXCore.BaseClasses;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.CDX.Utils.MgrTran;
using System.Net.NetworkInformation;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Linq;
using ReturnCodeMapping;
using static CDXCore.BaseClasses.DiagnosticID;
using StatusId = CDXCore.StatusId;
using DiagnosticModule = CDXCore.BaseClasses.DiagnosticModule;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL
{
    public class DecoupledWirelessModuleDiagnostic : ICDXDiagnostic<WirelessModuleDiagnosis, NICWirelessTestInput, WirelessModuleDiagnosticMetaData>
    {
        #region Feilds
        private ILogger _logger;
        private IDeviceCollector? _deviceCollector;
        private IList<IDevice> _devices = null!;
        private IEventWriter? _eventWriter;
        /// <summary>
        /// _appData and _systemInformation are created once per instance and passed to every event
        /// entry this instance builds; _appData also goes to each DiagnosticID.
        /// </summary>
        private AppMetaData _appData = new AppMetaData();
        private SystemInformation _systemInformation = new SystemInformation();
        /// <summary>
        /// DiagnoseAsync uses this factory to build one task per device.
        /// </summary>
        private INICWMTaskFactory _taskFactory;
        #endregion
        #region Constructor
        /// <summary>
        /// This constructor leaves _devices and _eventWriter unset, and DiagnoseAsync reads both;
        /// the second constructor supplies them.
        /// </summary>
        public DecoupledWirelessModuleDiagnostic(ILogger logger, IDeviceCollector deviceCollector, INICWMTaskFactory nicTaskFactory)
        {
            _logger = logger;
            _deviceCollector = deviceCollector;
            _taskFactory = nicTaskFactory;
        }
        public DecoupledWirelessModuleDiagnostic(ILogger logger, INICWMTaskFactory nicTaskFactory, IEventWriter eventWriter, IList<IDevice> devices)
        {
            _logger = logger;
            _devices = devices;
            _eventWriter = eventWriter;
            _taskFactory = nicTaskFactory;
        }
        #endregion
        #region  ICDXDiagnostic Implementation
        /// <summary>
        /// Each read returns a new metadata object.
        /// </summary>
        public WirelessModuleDiagnosticMetaData MetaData
        {
            get { return new WirelessModuleDiagnosticMetaData(); }
        }
        public async Task<WirelessModuleDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int>? progress,NICWirelessTestInput input)
        {
            _logger.Normal(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.DiagnoseAsync);
            var startTime = DateTime.UtcNow;
            var endTime = DateTime.UtcNow;
            // Holds one mapped response per executed task and is returned on every path; it stays
            // empty when no task ran.
            IList<ITaskResponse> taskResponses= new List<ITaskResponse>();
            IList<ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData>> wirelessTaskList = new List<ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData>>();
            IReturnCodeMapper _nicMapper;
            ITranslationManager translationManager = new TranslationManager();
            _nicMapper = new CDXResourceMapper(translationManager, DiagnosticModule.WirelessDiagnostic);
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);
            var versionInfo = NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.WirelessNIC);
            // Placeholder used only by the failure and cancellation paths; it is never added to
            // taskResponses.
            WirelessModuleTaskResponse response = new WirelessModuleTaskResponse();
            try
            {
                // currentDev counts finished tasks and is read by the progress callback, so each
                // task's own percentage lands inside its share of the total.
                int currentDev = 0;
                int totalDev = _devices.Count;
                // With three devices, a report of 50 from the second task (currentDev 1) gives (50
                // + 100) / 3 = 50, with integer division. With no devices the raw value passes
                // through, which keeps the Report(0) below from dividing by zero. Progress<T> runs
                // this handler on the context captured here or on the thread pool, so currentDev
                // is read when the callback runs.
                var progressHandler = new Progress<int>(async pTask =>
                {
                    // Calculate the overall progress
                    int overAllProgress = totalDev > 0 ? ((pTask + currentDev * 100) / totalDev) : pTask;
                    if (pTask == 100)
                    {
                        // Allow sufficient time for the 100% progress to be processed
                        await Task.Delay(50);
                    }
                    // overAllProgress is computed before the delay, so the delayed report still
                    // carries the value from when the callback began.
                    progress?.Report(overAllProgress);
                });
                // Address resolution writes to the shared input, so only the first device can see
                // a null address; later devices revalidate the value it left.
                foreach (IDevice device in _devices)
                {
                    NICDeviceInfo wirelessInfo = new NICDeviceInfo(device);
                    try
                    {
                        if (input.TargetIPAddress == null)
                        {
                            _logger.Warn(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.TargetIPAddressIsNull + wirelessInfo.Description + Constants.LogMessages.DecoupledWirelessModuleDiagnostic.TargetIPAddressIsNullValidateAddress);
                            // A lookup that finds no matching adapter or no DHCP server returns
                            // an empty string, which takes the fallback below.
                            input.TargetIPAddress = GetDhcpServerAddress(device);
                            if (string.IsNullOrEmpty(input.TargetIPAddress))
                            {
                                _logger.Warn(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.TargetIPAddressEmpty + wirelessInfo.Description + Constants.LogMessages.DecoupledWirelessModuleDiagnostic.TargetIPAddressIsEmptyValidateAddress);
                                input.TargetIPAddress = Constants.Diagnostics.DNSServerAdd;
                            }
                        }
                        // Any supplied or resolved address is checked here, including the fallback
                        // constant. One invalid address ends the whole diagnosis before any task
                        // runs, with an empty taskResponses.
                        if (!ValidateIPAddress(input.TargetIPAddress))
                        {
                            _logger.Warn(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.InvalidIPAddress + input.TargetIPAddress + Constants.LogMessages.DecoupledWirelessModuleDiagnostic.InvalidIPAddressValidateAddress);
                            var failID = Constants.ReturnCodes.InvalidArgumentErrCode;
                            // The invalid-IP code and the invalid-argument code go through
                            // ReturnCodeMapper2 before the module mapper turns the result into a
                            // ReturnCode.
                            ReturnCode ipRCode = _nicMapper.MapReturnCode(ReturnCodeMapper2.MapReturnCode(Constants.ReturnCodes.InvalidIPAddressErrCode, failID));
                            response.StartTime = startTime;
                            response.StatusId = StatusId.FAIL;
                            await ProcessResponseAndEvent(ipRCode, response, encoder);
                            var overallResponse = new WirelessModuleOverAllDiagnosticResponse(startTime, DateTime.UtcNow, StatusId.FAIL, Convert.ToInt32(ipRCode.Code), ipRCode.Description);
                            return new WirelessModuleDiagnosis(taskResponses: taskResponses, diagResponse: overallResponse);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while resolving or validating replaces the address with
                        // this device's DHCP server or the fallback, and the loop carries on
                        // without validating that address.
                        _logger.Warn(0,"Getting exception while validate given ip : " + ex.Message + " Valdating DNS Server Ip address");
                        input.TargetIPAddress = GetDhcpServerAddress(device);
                        if (string.IsNullOrEmpty(input.TargetIPAddress))
                        {
                            _logger.Warn(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.TargetIPAddressEmpty + wirelessInfo.Description + Constants.LogMessages.DecoupledWirelessModuleDiagnostic.TargetIPAddressIsEmptyValidateAddress);
                            input.TargetIPAddress = Constants.Diagnostics.DNSServerAdd;
                        }
                    }
                    // A task is added for each device whose address step did not return early.
                    wirelessTaskList.Add(_taskFactory.GetTask(_logger, wirelessInfo));
                    wirelessInfo = null!;
                }
                // Cancellation is first checked only after every task has been built.
                if (cancellationToken.IsCancellationRequested || wirelessTaskList.Count <= 0)
                {
                    ((IProgress<int>)progressHandler).Report(0);
                    // The list is empty only when _devices is empty; that case reports CLOSED with
                    // the cancellation code. A cancelled run that does have tasks takes the else
                    // branch and reports FAIL with the unknown-error code.
                    if (wirelessTaskList.Count <= 0)
                    {
                        _logger.Warn(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.DiagnoseAsyncCancellationRequested);
                        var failID = Constants.ReturnCodes.CancellationErrCode;
                        var rCode = _nicMapper.MapReturnCode(failID);
                        new DiagnosticID(_logger, null, rCode, encoder, versionInfo, _appData);
                        response.StartTime = startTime;
                        response.StatusId = StatusId.CLOSED;
                        await ProcessResponseAndEvent(rCode, response, encoder);
                        var overallResponse = new WirelessModuleOverAllDiagnosticResponse(startTime, endTime, StatusId.CLOSED, Convert.ToInt32(rCode.Code), rCode.Description);
                        return new WirelessModuleDiagnosis(taskResponses: taskResponses, diagResponse: overallResponse);
                    }
                    else
                    {
                        _logger.Warn(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.DiagnoseAsyncWirelessModuleTaskListNothingToProcess);
                        var moduleInfo = new WirelessModuleDiagnosticMetaData();
                        var rCode = _nicMapper.MapReturnCode(Constants.ReturnCodes.UnknownErrCode);
                        response.StartTime = startTime;
                        response.StatusId = StatusId.FAIL;
                        // Sets code and description on the placeholder; the async overload on the
                        // next line sets them again along with the IDs and the event.
                        ProcessResponseAndEvent(response, rCode);
                        await ProcessResponseAndEvent(rCode, response, encoder);
                        var overallResponse = new WirelessModuleOverAllDiagnosticResponse(startTime, endTime, StatusId.FAIL, Convert.ToInt32(rCode.Code), rCode.Description);
                        return new WirelessModuleDiagnosis(taskResponses: taskResponses, diagResponse: overallResponse);                        
                    }
                    
                }
                // Tasks run one at a time, each awaited before the next starts. A cancel between
                // tasks stops the loop, and the results gathered so far still form the final
                // overall response. An OperationCanceledException thrown by a task goes to the
                // catch below instead.
                foreach (var wmTask in wirelessTaskList)
                {
                    if (cancellationToken.IsCancellationRequested)
                        break;
                    // Every task receives the same input, carrying the resolved target address.
                    var taskResp = await wmTask.ExecuteAsync(cancellationToken, progressHandler, input!);
                    // A response of another type makes this cast throw, and the general catch
                    // turns that into an overall FAIL.
                    var nicResponse = (WirelessModuleTaskResponse)taskResp;
                    // Logs the task's own result code and description before ApplyReturnCode
                    // replaces them with the mapped ones.
                    _logger.Normal(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.WirelessModuleDiagnosticDUID + nicResponse.DUID + Constants.LogMessages.DecoupledWirelessModuleDiagnostic.WirelessModuleDiagnosticReturnCode + nicResponse.ResultCode + Constants.LogMessages.DecoupledWirelessModuleDiagnostic.WirelessModuleDiagnosticResultDescription + nicResponse.ResultDescription + Constants.LogMessages.DecoupledWirelessModuleDiagnostic.WirelessModuleDiagnosticStatusId + nicResponse.StatusId);
                    taskResponses.Add(nicResponse);
                    var failID = Constants.ReturnCodes.InvalidArgumentErrCode;
                    // The raw result code, as text, goes through ReturnCodeMapper2 together with
                    // the invalid-argument code, and the module mapper then maps the outcome.
                    ReturnCode rCode = _nicMapper.MapReturnCode(ReturnCodeMapper2.MapReturnCode(nicResponse.ResultCode.ToString(), failID));
                    // For a non-passing result whose DUID HasMatchingAdapter accepts, the
                    // WinDiagsCode is replaced before rCode reaches DiagnosticID and the event
                    // entry, so both see the wireless event code.
                    if (WmiAdapterChecks.HasMatchingAdapter(nicResponse.DUID) && nicResponse.StatusId != StatusId.PASS)
                    {
                        rCode.WinDiagsCode = Constants.Diagnostics.WirelessEventWinDiagsErrorCode;
                    }
                    // Per-task events carry the raw result code as their fail id, while the
                    // failure paths pass NA.
                    var failId = $"{nicResponse.ResultCode}";
                    var diagID = new DiagnosticID(_logger, nicResponse, rCode, encoder, versionInfo, _appData);
                    // PopulateIDs must finish before ApplyReturnCode, which copies PassID and
                    // FailID onto the response.
                    await diagID.PopulateIDs();
                    ApplyReturnCode(nicResponse, rCode, diagID);
                    EventEntry135 eventEntry = new EventEntry135(nicResponse, _appData, _systemInformation, diagID, rCode.WinDiagsCode, failId, Constants.Diagnostics.NA, nicResponse.DUID);
                    // The event stays attached to the response even when writing it fails below.
                    nicResponse.Event = eventEntry;
                    // A failed write is only logged, and the loop moves on to the next task.
                    try
                    {
                        await _eventWriter!.WriteEventAsync(eventEntry.GetPayload());
                        _logger.Normal(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.WirelessModuleEventsucsees + nicResponse.DUID);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.WirelessModuleException + nicResponse.DUID + Constants.LogMessages.DecoupledWirelessModuleDiagnostic.WirelessModuleException1 + ex.Message);
                    }
                    // Advanced only after the event step, so progress for the next task starts
                    // after this device's full share.
                    currentDev++;
                }
                // endTime is refreshed only here; the early returns use either the value taken at
                // the start or DateTime.UtcNow.
                endTime = DateTime.UtcNow;
                progressHandler = null!;
                wirelessTaskList = null!;
            }
            catch (OperationCanceledException)
            {
                _logger.Warn(0, Constants.LogMessages.DecoupledWirelessModuleDiagnostic.DiagnoseAsyncCancellationRequestedException);
                var failID = Constants.ReturnCodes.UnknownErrCode;
                var rCode = _nicMapper.MapReturnCode(failID);
                response.StartTime = startTime;
                response.StatusId = StatusId.FAIL;
                await ProcessResponseAndEvent(rCode, response, encoder);
                var overallResponse = new WirelessModuleOverAllDiagnosticResponse(startTime, DateTime.UtcNow, StatusId.FAIL, Convert.ToInt32(rCode.Code), rCode.Description);
                return new WirelessModuleDiagnosis(taskResponses: taskResponses, diagResponse: overallResponse);
            }
            catch (Exception ex)
            {
                _logger.Error(0, "Exception in decoupled diagnostic " + ex);
                var failID = Constants.ReturnCodes.UnknownErrCode;
                var rCode = _nicMapper.MapReturnCode(failID);
                response.StartTime = startTime;
                response.StatusId = StatusId.FAIL;
                await ProcessResponseAndEvent(rCode, response, encoder);
                var overallResponse = new WirelessModuleOverAllDiagnosticResponse(startTime, DateTime.UtcNow, StatusId.FAIL, Convert.ToInt32(rCode.Code), rCode.Description);
                return new WirelessModuleDiagnosis(taskResponses: taskResponses, diagResponse: overallResponse);
            }
            // The overall response is built from the collected task responses. These can be fewer
            // than the devices when the loop stopped on cancellation.
            return new WirelessModuleDiagnosis(taskResponses: taskResponses, diagResponse: new WirelessModuleOverAllDiagnosticResponse(startTime, endTime, taskResponses));
        }
        #region Local Functions
        /// <summary>
        /// Returns true when a non-null string matches either the IPv4 or the IPv6 pattern from
        /// BridgeClientCommonConstants; null gives false. Both Regex objects are built on each
        /// call, so a bad pattern throws here and lands in DiagnoseAsync's inner catch.
        /// </summary>
        private bool ValidateIPAddress(string ipString)
        {
            bool validIP = false;
            string ipv4 = BridgeClientCommonConstants.IPV4Pattern;
            string ipv6 = BridgeClientCommonConstants.IPV6Pattern;
            Regex checkipv4 = new Regex(ipv4);
            Regex checkipv6 = new Regex(ipv6);
            if (ipString != null && checkipv4.IsMatch(ipString))
            {
                validIP = true;
            }
            else if (ipString != null && checkipv6.IsMatch(ipString))
            {
                validIP = true;
            }
            else
                validIP = false;
            return validIP;
        }
        /// <summary>
        /// Matches the adapter by comparing NetworkInterface.Description with the device name. If
        /// several DHCP server addresses exist, the last one wins. The default is an empty
        /// string.
        /// </summary>
        internal string GetDhcpServerAddress(IDevice device)
        {
            var DNSServerAddress = string.Empty;
            // Every interface whose description equals the device name is visited. With several
            // such interfaces, the last DHCP address of the last match is returned.
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.Description == device.Name)
                {
                    foreach (IPAddress dns in networkInterface.GetIPProperties().DhcpServerAddresses)
                    {
                        DNSServerAddress = dns.ToString();
                    }
                }
            }
            return DNSServerAddress;
        }
        /// <summary>
        /// Returns null, despite the non-nullable string type, when the executing assembly's name
        /// carries no version.
        /// </summary>
        internal static string GetAssemblyVersion()
        {
            var v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            return v?.ToString() ?? null!;
        }        
        /// <summary>
        /// Lower-cases name and DeviceID, treating null as empty. It returns true when the name
        /// contains any of four constant substrings or the DeviceID contains either of two. The
        /// constants are compared as they are, so a match needs their text in lower case.
        /// </summary>
        private Boolean IsWirelessModuleDevice(NICDeviceInfo device)
        {            
            string name = device.Name?.ToLowerInvariant() ?? string.Empty;
            string deviceID = device.DeviceID?.ToLowerInvariant() ?? string.Empty;
            return name.Contains(Constants.Diagnostics.WifiAdapter) || name.Contains(Constants.LogMessages.WirelessModuleDiagnostic.Port) || name.Contains(Constants.Diagnostics.Wi_Fi) || name.Contains(Constants.LogMessages.WirelessModuleDiagnostic.Gigabit) ||
                   deviceID.Contains(Constants.Diagnostics.WifiAdapter) || deviceID.Contains(Constants.LogMessages.WirelessModuleDiagnostic.Port);
        }        
        /// <summary>
        /// Copies the mapped code and description onto the response. PassId and FailId change only
        /// when a DiagnosticID is passed, so a call without one leaves earlier IDs in place.
        /// </summary>
        private void ProcessResponseAndEvent(WirelessModuleTaskResponse response, ReturnCode rCode, DiagnosticID? diagID = null)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            if (diagID != null)
            {
                response.PassId = diagID.PassID;
                response.FailId = diagID.FailID;
            }
        }
        /// <summary>
        /// Called after PopulateIDs in both the per-task loop and the async overload, so the IDs it
        /// copies are already filled in.
        /// </summary>
        private void ApplyReturnCode(WirelessModuleTaskResponse response, ReturnCode rCode, DiagnosticID? diagID = null)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            if (diagID != null)
            {
                response.PassId = diagID.PassID;
                response.FailId = diagID.FailID;
            }
        }
        /// <summary>
        /// Completes a placeholder response for a failure path by setting code, description, fresh
        /// metadata and end time. It then derives pass and fail IDs and writes an event with NA as
        /// the fail id. Write exceptions are logged and not rethrown, and the event is not stored
        /// on response.Event.
        /// </summary>
        private async Task ProcessResponseAndEvent(ReturnCode rCode, WirelessModuleTaskResponse response, IWinDiagsEncoder encoder)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            response.TaskMetaData = new WirelessModuleDiagnosticMetaData();
            response.EndTime = DateTime.UtcNow;
            // Rebuilds the same version info as DiagnoseAsync, while the encoder comes from the
            // caller.
            var versionInfo = Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data.NICConsts.CreateWinDiagsVersionInfo(Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data.NICConsts.WinDiagsNICTestType.WirelessNIC);
            var diagID1 = new DiagnosticID(_logger, response, rCode, encoder, versionInfo, _appData);
            await diagID1.PopulateIDs();
            ApplyReturnCode(response, rCode, diagID1);
            EventEntry135 eventEntry = new EventEntry135(response, _appData, _systemInformation, diagID1, rCode.WinDiagsCode, Constants.Diagnostics.NA, Constants.Diagnostics.NA, response.DUID);
            try
            {                
                await _eventWriter!.WriteEventAsync(eventEntry.GetPayload());
                _logger.Normal(0,"Wireless Module Event is successfully written and added DUID : " + response.DUID);
            }
            catch (Exception ex)
            {
                _logger.Error(0, $"Exception while writing the Event for Wireless! DUID {response.DUID} {ex.Message}");
            }
        }
        #endregion
        #endregion
    }
}
