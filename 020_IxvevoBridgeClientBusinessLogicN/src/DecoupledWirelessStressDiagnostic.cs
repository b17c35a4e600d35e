/*
 * Runs a wireless network stress diagnostic over a list of devices and turns each device's result
 * into a logged, encoded event. DiagnoseAsync first resolves and checks a target IP address per
 * device and asks the task factory for one task per device. It then runs the tasks one after
 * another with a shared progress reporter, maps each result code and writes an event per result.
 * Early exits for an invalid address, no tasks, cancellation or an unexpected exception each build
 * a status-specific overall response instead. The helper methods copy mapped return codes and
 * pass/fail IDs onto responses and write events for those early exits.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using CDXCore.BaseClasses;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using System.Text.RegularExpressions;
using IXVEVO.Vision.Models;
using IXVEVO.CDX.Utils.MgrTran;
using System.Net.NetworkInformation;
using IXVEVO.Vision.HW.Devices;
using App.Strings;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL
{
    public class DecoupledWirelessStressDiagnostic : ICDXDiagnostic<WirelessStressDiagnosis, NICWirelessTestInput, WirelessDiagnosticMetaData>
    {
        private ILogger _logger;
        private IDeviceCollector _deviceCollector;
        private IList<IDevice> _devices;
        private IEventWriter _eventWriter;
        /// <summary>
        /// Application metadata built with every argument null; the same instance goes into every
        /// DiagnosticID and event entry this class creates.
        /// </summary>
        private AppMetaData _appData = new AppMetaData(null, null, null, null, null, null);
        /// <summary>
        /// One SystemInformation instance is shared by every event entry written by this object.
        /// </summary>
        private SystemInformation _systemInformation = new SystemInformation();
        private INICWSTaskFactory _taskFactory;

        public DecoupledWirelessStressDiagnostic(ILogger logger,
            IDeviceCollector deviceCollector,
            INICWSTaskFactory nicTaskFactory)
        {
            _logger = logger;
            _deviceCollector = deviceCollector;
            _taskFactory = nicTaskFactory;
        }

        /// <summary>
        /// Supplies the device list that DiagnoseAsync walks and the event writer it sends every
        /// event through.
        /// </summary>
        public DecoupledWirelessStressDiagnostic(ILogger logger,
            INICWSTaskFactory nicTaskFactory,
            IEventWriter eventWriter,
            IList<IDevice> devices)
        {
            _logger = logger;
            _devices = devices;
            _eventWriter = eventWriter;
            _taskFactory = nicTaskFactory;
        }

        /// <summary>
        /// Returns a new, empty metadata object on each read rather than a cached one.
        /// </summary>
        public WirelessDiagnosticMetaData MetaData
        {
            get
            {
                return new WirelessDiagnosticMetaData();
            }
        }
        /// <summary>
        /// DiagnoseAsync Method
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <param name="progress"></param>
        /// <param name="input"></param>
        /// <returns>A diagnosis from the task</returns>
        public async Task<WirelessStressDiagnosis> DiagnoseAsync
            (CancellationToken cancellationToken, IProgress<int> progress, NICWirelessTestInput input)
        {
            // startTime and endTime both start at the call time; endTime is only moved forward
            // after the task loop finishes, so the early-exit responses report an end time equal
            // to the start time.
            _logger.Normal(0, StringTable.LookupString345());
            DateTime startTime = DateTime.UtcNow;
            DateTime endTime = DateTime.UtcNow;

            OverallResult result;
            ReturnCode wrapper;
            DiagnosticID id;
            WirelessStressDiagnosis diagnosis;
            IList<ITaskResponse> responses = new List<ITaskResponse>();

            // The mapper turns raw code strings into ReturnCode values carrying Code, Description
            // and WinDiagsCode, which every branch below uses for responses and events.
            IReturnCodeMapper mapper = new CDXResourceMapper(new TranslationManager(), DiagnosticModule.RapidResponse);
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);
            DiagnosticID.WinDiagsVersionInfo wd_version = NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.WirelessNIC);

            IList<ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData>> tasks =
                new List<ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData>>();

            // This single response object is filled in only by the invalid-address and early-exit
            // branches; real results come back from the tasks themselves.
            WirelessStressTaskResponse response = new WirelessStressTaskResponse();

            try
            {
                int currentDev = 0;
                int totalDev = _devices.Count;
                IProgress<int> gProgress = new Progress<int>(OnProgressChanged);

                // Rescales a task's 0–100 progress into overall progress across devices, using
                // integer division: with 3 devices, currentDev 1 and pTask 50, it reports (50 +
                // 100) / 3 = 50. With no devices it passes pTask through unchanged.
                async void OnProgressChanged(int pTask)
                {
                    int task = totalDev > 0 ? (pTask + (currentDev * 100)) / totalDev : pTask;
                    // A task reaching 100 waits 50 ms before reporting; as an async void local
                    // function, the caller never awaits this delay or sees its exceptions.
                    if (pTask == 100)
                    {
                        await Task.Delay(50);
                    }
                    progress?.Report(task);
                }

                foreach (IDevice device in _devices)
                {
                    NICDeviceInfo info = new NICDeviceInfo(device);

                    try
                    {
                        // input is shared by all devices, so once the first device fills in the
                        // address, later devices keep that value and skip this lookup.
                        if (input.TargetIPAddress == null)
                        {
                            _logger.Warn(0, StringTable.LookupString346() + info.Description + StringTable.LookupString324());
                            input.TargetIPAddress = GetDhcpServerAddress(device);

                            // When no DHCP server address is found, a fixed fallback address from
                            // the string table is used instead.
                            if (string.IsNullOrEmpty(input.TargetIPAddress))
                            {
                                _logger.Warn(0, StringTable.LookupString347() + info.Description + StringTable.LookupString326());
                                input.TargetIPAddress = StringTable.LookupString327();
                            }
                        }

                        // An address matching neither pattern ends the whole diagnosis here: one
                        // Skipped response is built, its event written, and the method returns
                        // without creating tasks for this or any later device.
                        if (false == IsValidIpAddress(input.TargetIPAddress))
                        {
                            _logger.Warn(0,
                                StringTable.LookupString348() + input.TargetIPAddress + StringTable.LookupString242());

                            response.TaskMetaData = new WirelessDiagnosticMetaData();
                            response.ResultCode = 477995794;
                            wrapper = mapper.MapReturnCode(ReturnCodeMapper2.MapReturnCode(StringTable.LookupString329(), null));
                            response.StartTime = startTime;
                            response.EndTime = endTime;
                            response.StatusId = StatusId.Skipped;
                            var strResultCode = response.ResultCode.ToString();

                            // The code is applied before DiagnosticID is built so the response
                            // already carries the mapped code and description; the second call
                            // after PopulateIDs adds the pass and fail IDs.
                            ApplyReturnCode(response, wrapper);

                            id = new DiagnosticID(
                                _logger,
                                response,
                                wrapper,
                                encoder,
                                wd_version,
                                _appData);

                            await id.PopulateIDs();
                            ApplyReturnCode(response, wrapper, id);

                            var wResult = new EventEntry135(response,
                                _appData,
                                _systemInformation,
                                id,
                                wrapper.WinDiagsCode,
                                strResultCode ?? "",
                                StringTable.LookupString54(),
                                response.DUID);

                            response.Event = wResult;

                            // A failed event write is only logged, so the Skipped diagnosis is
                            // still returned.
                            try
                            {
                                result = await _eventWriter.WriteEventAsync(response.Event.GetPayload());
                                _logger.Normal(0, StringTable.LookupString349() + response.DUID);
                            }
                            catch (Exception e)
                            {
                                _logger.Error(0, StringTable.LookupString350() + response.DUID + StringTable.LookupString342() + e.Message);
                            }

                            var responseToAdd = new WirelessStressOverAllDiagnosticResponse(startTime, DateTime.UtcNow
                                , StatusId.Skipped, Convert.ToInt32(wrapper.Code), wrapper.Description);

                            responses.Add(response);
                            diagnosis = new WirelessStressDiagnosis(responses, responseToAdd);
                            return diagnosis;
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(0, StringTable.LookupString351() + e.Message + StringTable.LookupString331());
                        input.TargetIPAddress = GetDhcpServerAddress(device);
                        if (string.IsNullOrEmpty(input.TargetIPAddress))
                        {
                            _logger.Warn(0, StringTable.LookupString347() + info.Description + StringTable.LookupString326());
                            input.TargetIPAddress = StringTable.LookupString327();
                        }
                    }

                    tasks.Add(_taskFactory.GetTask(_logger, info));
                }

                // Reached with cancellation requested or with no tasks; progress is reset to 0 in
                // both cases.
                if (cancellationToken.IsCancellationRequested == true || tasks.Count <= 0)
                {
                    gProgress.Report(0);
                    // No tasks means no devices produced one (for example an empty device list);
                    // this is reported as Canceled, with its own return-code event.
                    if (tasks.Count <= 0)
                    {
                        _logger.Warn(0, StringTable.LookupString352());
                        wrapper = mapper.MapReturnCode(StringTable.LookupString333());
                        id = new DiagnosticID(
                            _logger,
                            null,
                            wrapper,
                            encoder,
                            wd_version,
                            _appData);

                        response.StartTime = startTime;
                        response.StatusId = StatusId.Canceled;
                        await WriteReturnCodeEventAsync(wrapper, response, encoder);
                        var responseToAdd = new WirelessStressOverAllDiagnosticResponse(startTime, endTime
                            , StatusId.Canceled, Convert.ToInt32(wrapper.Code), wrapper.Description);

                        responses.Add(response);
                        diagnosis = new WirelessStressDiagnosis(responses, responseToAdd);
                        return diagnosis;
                    }

                    // Cancellation with tasks pending is reported as Skipped; responses is still
                    // empty at this point, so the diagnosis holds only the overall Skipped entry.
                    _logger.Warn(0, StringTable.LookupString353());
                    wrapper = mapper.MapReturnCode(StringTable.LookupString27());
                    response.StartTime = startTime;
                    response.StatusId = StatusId.Skipped;

                    await WriteReturnCodeEventAsync(wrapper, response, encoder);

                    var responseToAdde = new WirelessStressOverAllDiagnosticResponse(startTime, endTime
                        , StatusId.Skipped, Convert.ToInt32(wrapper.Code), wrapper.Description);

                    diagnosis = new WirelessStressDiagnosis(responses, responseToAdde);
                    return diagnosis;
                }
                // Tasks run one at a time in device order; cancellation is checked only between
                // tasks, so a running task is only cancelled if it honours the token itself.
                foreach (ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData> task in tasks)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                    // The cast assumes the factory's tasks return WirelessStressTaskResponse; any
                    // other response type becomes null here.
                    WirelessStressTaskResponse? IResult = (WirelessStressTaskResponse?)(await task.ExecuteAsync(cancellationToken, gProgress, input));

                    _logger.Normal(0, StringTable.LookupString354() + IResult.DUID + StringTable.LookupString336() + IResult.ResultCode + StringTable.LookupString337()
                        + IResult.ResultDescription + StringTable.LookupString338() + IResult.StatusId);

                    responses.Add(IResult);
                    // The task's numeric result code is first mapped by ReturnCodeMapper2 and then
                    // by the resource mapper to get the final ReturnCode.
                    wrapper = mapper.MapReturnCode(ReturnCodeMapper2.MapReturnCode(IResult.ResultCode.ToString(), null));
                    // For an adapter that WmiAdapterChecks matches by DUID and whose status is not
                    // Success, the mapped WinDiagsCode is replaced with a fixed value from the
                    // string table.
                    if (WmiAdapterChecks.HasMatchingAdapter(IResult.DUID) && (IResult.StatusId != StatusId.Success))
                    {
                        wrapper.WinDiagsCode = StringTable.LookupString339();
                    }
                    // strResultCode keeps the task's own code, captured before ApplyReturnCode
                    // overwrites ResultCode with the mapped one.
                    string? strResultCode = IResult.ResultCode.ToString();
                    id = new DiagnosticID(_logger, IResult, wrapper, encoder, wd_version, _appData);
                    await id.PopulateIDs();
                    ApplyReturnCode(IResult, wrapper, id);

                    var dResult = new EventEntry135(IResult, _appData, _systemInformation,
                        id, wrapper.WinDiagsCode, strResultCode, StringTable.LookupString54(), IResult.DUID);
                    IResult.Event = dResult;

                    try
                    {
                        result = await _eventWriter.WriteEventAsync(IResult.Event.GetPayload());
                        _logger.Normal(0, StringTable.LookupString349() + IResult.DUID);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(0, StringTable.LookupString350() + IResult.DUID + StringTable.LookupString342() + e.Message);
                    }
                    // Moves the progress offset forward by one device's share (100 units) after
                    // each finished task, so the next task's progress is added on top.
                    currentDev++;
                }
                endTime = DateTime.UtcNow;
                gProgress = null;
                tasks = null;
            }
            catch (Exception e)
            {
                _logger.Error(0, StringTable.LookupString355() + e.Message);

                wrapper = mapper.MapReturnCode(StringTable.LookupString27());
                response.StartTime = startTime;
                response.StatusId = StatusId.Skipped;
                await WriteReturnCodeEventAsync(wrapper, response, encoder);

                var responseToAddeo = new WirelessStressOverAllDiagnosticResponse(startTime, endTime
                            , StatusId.Skipped, Convert.ToInt32(wrapper.Code), wrapper.Description);

                diagnosis = new WirelessStressDiagnosis(responses, responseToAddeo);
                return diagnosis;
            }
            // On normal completion, the overall response is built from all collected task
            // responses rather than from a single status.
            var responseTOnAdd = new WirelessStressOverAllDiagnosticResponse(startTime, endTime, responses);

            diagnosis = new WirelessStressDiagnosis(responses, responseTOnAdd);
            return diagnosis;
        }

        /// <summary>
        /// Matches case-insensitively by lowercasing the device name and ID; a null name or ID
        /// becomes an empty string and so matches nothing. The name is checked against four table
        /// strings, the ID against only the first two.
        /// </summary>
        private bool IsTargetAdapter(NICDeviceInfo device)
        {
            string deviceName = device.DeviceName?.ToLowerInvariant() ?? string.Empty;
            string deviceId = device.DeviceID?.ToLowerInvariant() ?? string.Empty;
            return deviceName.Contains(StringTable.LookupString55()) ||
                   deviceName.Contains(StringTable.LookupString56()) ||
                   deviceName.Contains(StringTable.LookupString57()) ||
                   deviceName.Contains(StringTable.LookupString58()) ||
                   deviceId.Contains(StringTable.LookupString55()) ||
                   deviceId.Contains(StringTable.LookupString56());
        }
        /// <summary>
        /// Both regexes are rebuilt from the string table on every call; a null address returns
        /// false without running either regex.
        /// </summary>
        private bool IsValidIpAddress(string targetIP)
        {
            bool result = false;
            string ipv4Pattern = StringTable.LookupString52();
            string ipv6Pattern = StringTable.LookupString53();
            Regex ipv4Regex = new Regex(ipv4Pattern);
            Regex ipv6Regex = new Regex(ipv6Pattern);
            if (targetIP != null && ipv4Regex.IsMatch(targetIP))
            {
                result = true;
            }
            else if (targetIP != null && ipv6Regex.IsMatch(targetIP))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Returns a default string from the string table when no interface matches; otherwise the
        /// result is the last DHCP server address of the last interface whose Description equals
        /// device.Name exactly (case-sensitive).
        /// </summary>
        internal string GetDhcpServerAddress(IDevice device)
        {
            string IpAdress = StringTable.LookupString54();

            NetworkInterface[] network_interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var network_interface in network_interfaces)
            {
                if(network_interface.Description == device.Name)
                {
                    IPAddressCollection myDhcpServers = network_interface.GetIPProperties().DhcpServerAddresses;
                    foreach (var ipAddress in myDhcpServers)
                    {
                        IpAdress = ipAddress.ToString();
                    }
                }
            }
            return IpAdress;
        }
        /// <summary>
        /// Returns null when the executing assembly carries no version.
        /// </summary>
        internal static string? GetAppVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString();
        }
        /// <summary>
        /// Convert.ToInt32 throws if rCode.Code cannot be converted; without a DiagnosticID only
        /// the code and description are copied, and existing pass and fail IDs are kept.
        /// </summary>
        private void ApplyReturnCode(WirelessStressTaskResponse response,
                            ReturnCode rCode, DiagnosticID? wdId = null)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            if (wdId is not null)
            {
                response.PassId = wdId.PassID;
                response.FailId = wdId.FailID;
            }
        }
        /// <summary>
        /// Prepares and writes a return-code event for the early-exit paths: the code, description,
        /// fresh metadata and end time are set first, because DiagnosticID and the event entry read
        /// them from the response.
        /// </summary>
        private async Task WriteReturnCodeEventAsync(ReturnCode rCode, WirelessStressTaskResponse response, IWinDiagsEncoder encoder)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            response.TaskMetaData = new WirelessDiagnosticMetaData();
            response.EndTime = DateTime.UtcNow;

            DiagnosticID.WinDiagsVersionInfo wd_version = NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.WirelessNIC);
            DiagnosticID wdId = new DiagnosticID(
                _logger,
                response,
                rCode,
                encoder,
                wd_version,
                _appData);

            await wdId.PopulateIDs();
            ApplyReturnCode(response, rCode, wdId);

            // Both result-code strings use the same default table value, unlike the per-task
            // events, which pass the task's own code.
            var event_entry = new EventEntry135(response,
                _appData,
                _systemInformation,
                wdId,
                rCode.WinDiagsCode,
                StringTable.LookupString54(),
                StringTable.LookupString54(),
                response.DUID);

            // Write failures are logged and swallowed so the caller still returns its diagnosis;
            // the event entry is not stored on response.Event.
            try
            {
                OverallResult result = await _eventWriter.WriteEventAsync(event_entry.GetPayload());
                _logger.Normal(0, StringTable.LookupString349() + response.DUID);
            }
            catch (Exception e)
            {
                _logger.Error(0, StringTable.LookupString350() + response.DUID + StringTable.LookupString342() + e.Message);
            }
        }
    }
}
