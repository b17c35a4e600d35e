/*
 * Runs a ping test on each network adapter in a supplied device list and reports per-device
 * results, an overall verdict, combined progress and one type-135 telemetry event per result.
 * DiagnoseAsync builds one ping task per usable device through the task factory, then runs the
 * tasks one at a time, either to a given address or to each adapter's own DHCP server found by
 * GetDHCPIPAddress. Each result code is mapped to a return code, stamped on the response together
 * with pass and fail IDs, and sent to the event writer. Cancellation before the run, an empty task
 * list or any exception produces one overall response and one event through the async
 * WriteErrorOnfailedtask overload.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using App.Strings;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using ReturnCodeMapping;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    /// <summary>
    /// Counters, responses and the mapper live in DiagnoseAsync locals, so each call starts fresh,
    /// while _appData and _systemInformation are shared by every DiagnosticID and event this
    /// instance creates.
    /// </summary>
    public class DecoupledPingDiagnostic : ICDXDiagnostic<PingDiagnosis, PingTestInput, PingDiagnosticMetaData>
    {
        private ILogger _logger;
        private IDeviceCollector _deviceCollector;
        private IList<IDevice> _devices;
        private IEventWriter _eventWriter;
        private AppMetaData _appData = new AppMetaData();

        private SystemInformation _systemInformation = new SystemInformation();

        private INICPingTaskFactory _taskFactory;

        /// <summary>
        /// Sets neither _devices nor _eventWriter, both of which DiagnoseAsync reads; those come
        /// only from the other constructor.
        /// </summary>
        public DecoupledPingDiagnostic(ILogger logger, IDeviceCollector deviceCollector, INICPingTaskFactory pingTaskFactory)
        {
            this._logger = logger;
            this._deviceCollector = deviceCollector;
            this._taskFactory = pingTaskFactory;
        }

        /// <summary>
        /// Supplies the device list and event writer that DiagnoseAsync needs; the list reference
        /// is stored as given, so changes the caller makes to it before a run are seen by that run.
        /// </summary>
        public DecoupledPingDiagnostic(ILogger logger, INICPingTaskFactory pingTaskFactory, IEventWriter eventWriter, IList<IDevice> devices)
        {
            this._logger = logger;
            this._devices = devices;
            this._eventWriter = eventWriter;
            this._taskFactory = pingTaskFactory;
        }

        public PingDiagnosticMetaData MetaData
        {
            // Returns a new PingDiagnosticMetaData on every access, so callers never share one
            // instance.
            get { return new PingDiagnosticMetaData(); }
        }

        /// <summary>
        /// Walks the device list twice: first to turn each usable device into a ping task, then to
        /// run the tasks in order. On normal completion the overall response is derived from the
        /// collected per-device responses; otherwise it carries a mapped failure or warning code.
        /// </summary>
        public async Task<PingDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, PingTestInput PingInput)
        {
            _logger.Normal(0, "[DecoupledPingDiagnostic] Started DiagnoseAsync() method");

            IProgress<int> _taskProgress = null;
            // currentDev and toatalDev are captured by OnProgressChanged and read at each report,
            // so the values assigned later in the method are the ones used.
            int currentDev = 0;
            int toatalDev = 0;


            System.DateTime start = DateTime.UtcNow;
            DateTime end = DateTime.UtcNow;
            ITaskResponse overAllresponse;
            List<string> devNames = new List<string>();
            IList<ITaskResponse> taskResponses = new List<ITaskResponse>();
            IReturnCodeMapper mapper = new CDXResourceMapper(new TranslationManager(), DiagnosticModule.NetworkDiagnostic);
            IWinDiagsEncoder encoder = new WinDiagsEncoder(this._logger);
            // Starts as an empty response used by the cancel and no-device paths; the loop
            // reassigns it to each device's result, so the catch path stamps the failure on
            // whichever response was last assigned.
            PingTaskResponse response = new PingTaskResponse();

            try
            {
                async void OnProgressChanged(int pTask)
                {
                    // Scales one task's 0 to 100 into the whole run: with 4 devices and the third
                    // (currentDev 2) at 50, (50 + 200) / 4 = 62. With no devices the task value
                    // passes through unchanged.
                    int overAllPercetage = toatalDev > 0 ? (pTask + currentDev * 100) / toatalDev : pTask;
                    if (pTask == 100)
                    {
                        // A task's final 100 is reported 50 ms late; as an async void callback,
                        // nothing in DiagnoseAsync waits for it.
                        await Task.Delay(50);
                    }
                    if (progress != null)
                    {
                        progress.Report(overAllPercetage);
                    }
                }

                currentDev = 0;
                toatalDev = _devices.Count;

                // Progress<int> runs OnProgressChanged through the SynchronizationContext captured
                // here, or the thread pool if there is none, so reports arrive asynchronously
                // after a task calls Report.
                _taskProgress = new Progress<int>(OnProgressChanged);

                IList<ICDXTask<PingTestInput, ITaskResponse, ITaskMetaData>> tasks =
                    new List<ICDXTask<PingTestInput, ITaskResponse, ITaskMetaData>>();
   
                foreach (var device in this._devices)
                {
                    var devData = new NICDeviceInfo(device);

                    // A DeviceIndexNumber of -1 means no index is known; only such devices get the
                    // lookup and the adapter-type check below, while devices that already have an
                    // index go straight to the task list.
                    if (devData.DeviceIndexNumber == -1)
                    {
                        try
                        {
                            InformationCollector.FindDeviceIndex(devData, this._logger);

                            if (devData.DeviceIndexNumber == -1)
                            {
                                // Raised to reach the catch below, which logs and skips the device
                                // both when the lookup left the index at -1 and when the lookup
                                // threw.
                                throw new InvalidOperationException(nameof(devData.DeviceIndexNumber));
                            }

                            _logger.Normal(
                                0,
                                $"[DecoupledPingDiagnostic] [InformationCollector] [FindDeviceIndex] Call Was successfull  and assaigned {devData.DeviceIndexNumber.ToString().ToString()}");
                        }
                        catch (Exception ex)
                        {
                            _logger.Warn(
                                7,
                                $"[DecoupledPingDiagnostic] [InformationCollector] [FindDeviceIndex] Call Failed with the following error : {ex.Message} and Defaulted the Index to  \'/{devData.DUID}\' to {devData.DeviceIndexNumber}");
                            continue;
                        }

                        // Inside the lookup branch, a device that got an index but is neither Wlan
                        // nor WiredLan is skipped.
                        if (devData.Type != DeviceType.Wlan.ToString() && devData.Type != DeviceType.WiredLan.ToString())
                        {
                            this._logger.Warn(7, $"Device :{devData.Type} Defaulted");
                            continue;
                        }
                    }

                    // devNames and tasks grow together, so devNames[i] is the name for tasks[i];
                    // the DHCP lookup relies on this pairing through progVal.
                    devNames.Add(device.Name);

                    tasks.Add(_taskFactory.GetTask(this._logger, devData));
                }

                // Cancellation is checked once here; after the loop starts, the token only reaches
                // each task's ExecuteAsync.
                if (!cancellationToken.IsCancellationRequested && tasks.Count > 0)
                {
                    int progVal = 0;
                    bool pingDhcp = PingInput.IPAddress == string.Empty && PingInput.Timeout == -1;

                    foreach (var task in tasks)
                    {
                        // An empty address together with a timeout of -1 means "ping the adapter's
                        // DHCP server". This branch writes the address and timeout back into
                        // PingInput. The mode is decided once before the loop, so every device
                        // looks up its own adapter's DHCP address with a 30 timeout.
                        if(pingDhcp)
                        {
                            // If no Up adapter matches the name, or the matching adapter has no
                            // DHCP server, an empty address is sent to the task.
                            string DHCP_IP_Address = GetDHCPIPAddress(devNames[progVal]);
                            PingInput.IPAddress = DHCP_IP_Address;
                            PingInput.Timeout = 30;
                            response = (PingTaskResponse)await task.ExecuteAsync(cancellationToken, _taskProgress, PingInput);
                        }
                        else if(NetworkDiagnosticPackage.IsMatchingPattern(PingInput.IPAddress) && PingInput.Timeout!= -1)
                        {
                            // PingInput is passed unchanged, so every device pings the same
                            // address with the same timeout.
                            response = (PingTaskResponse)await task.ExecuteAsync(cancellationToken, _taskProgress, PingInput);
                        }
                        else
                        {
                            // An invalid address or a missing timeout produces a failed response
                            // without any ping. A new response object is built for this device
                            // and added to the list.
                            var data = new CDXDataContract();
                            response = new PingTaskResponse();
                            response.TaskMetaData = new PingDiagnosticMetaData();
                            // The address check takes priority. If the address is valid and the
                            // timeout is not -1, neither code is set and the default values
                            // remain.
                            if (!NetworkDiagnosticPackage.IsMatchingPattern(PingInput.IPAddress))
                            {
                                response.ResultCode = 477995794;
                                response.StatusId = StatusId.Failed;
                            }
                            else if (PingInput.Timeout == -1)
                            {
                                response.ResultCode = 477995795;
                                response.StatusId = StatusId.Failed;
                            }
                            response.StartTime = start;
                            response.EndTime = DateTime.UtcNow;
                        }

                        _logger.Normal(0,
                            $"[DecoupledPingDiagnostic] Device [DUID:{response.DUID}] ResultCode:{response.ResultCode} ResultDescription:{response.ResultDescription} StatusId:{response.StatusId}");
                        taskResponses.Add(response);

                        // The raw result code goes through ReturnCodeMapper2 first, and that
                        // outcome is resolved by the resource mapper into code, description and
                        // WinDiags code.
                        ReturnCode processCode =
                            mapper.MapReturnCode(ReturnCodeMapper2.MapReturnCode(response.ResultCode.ToString(), null));

                        // For a non-Normal result on an adapter that WmiAdapterChecks matches by
                        // DUID, only the WinDiags code sent in the event is set to the normal task
                        // code; StatusId keeps its value.
                        if (WmiAdapterChecks.HasMatchingAdapter(response.DUID) && response.StatusId != StatusId.Normal)
                        {
                            processCode.WinDiagsCode = NICResultCodes.IRQ_TaskCode_Normal.ToString();
                        }

                        // Taken before WriteErrorOnfailedtask overwrites ResultCode with the
                        // mapped code, so the event keeps the task's own result code as its short
                        // error.
                        string shortError = response.ResultCode.ToString();

                        // Stamps the mapped code and description first so DiagnosticID is built
                        // from a response that already has them; the second call, after
                        // PopulateIDs, adds the pass and fail IDs.
                        WriteErrorOnfailedtask(response, processCode, null);

                        DiagnosticID.WinDiagsVersionInfo version =
                            NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.Ping);

                        var ID = new DiagnosticID(this._logger, response, processCode, encoder, version, this._appData);
                        await ID.PopulateIDs();

                        WriteErrorOnfailedtask(response, processCode, ID);

                        
                        ITelemetryEvent evt = new EventEntry135(response, this._appData, this._systemInformation,
                            ID,
                            processCode.WinDiagsCode, shortError, NICConsts.WinDiagsFalsePositiveCode,
                            response.DUID);
                        // The event is attached to the response, so users of the returned
                        // diagnosis can read it even when writing it fails below.
                        response.Event = evt;

                        // A failed write is logged and the loop moves on to the next device.
                        try
                        {
                            
                            await _eventWriter.WriteEventAsync(evt.GetPayload());
                            this._logger.Normal(0, $"[DecoupledPingDiagnostic] Event Type 135 WriteEventAsync Successsful for  device DUID:{response.DUID}");
                        }
                        catch (Exception ex)
                        {
                            this._logger.Error(0,
                                $"[DecoupledPingDiagnostic] Event Type 135 WriteEventAsync Failed  for device  DUID:{response.DUID} Reason : {ex.Message}");
                        }

                        // Advances the base for OnProgressChanged so the next device's reports
                        // start at currentDev * 100.
                        currentDev += 1;
                        //reset for next device
                        processCode = null;
                        shortError = null;
                        ID = null;
                        progVal++;
                    }

                    end = DateTime.UtcNow;

                    _taskProgress = null;
                }
                else
                {
                    // Reports 0 overall: with currentDev still 0, OnProgressChanged yields 0 for
                    // any device count.
                    _taskProgress.Report(0);

                    // Tasks exist here only when the token was cancelled, so this is the
                    // cancellation case; no task has run and taskResponses is empty.
                    if (tasks.Count > 0)
                    {
                        this._logger.Warn(7, "[DecoupledPingDiagnostic] Ping Diagnosis Cancelled");
                        ReturnCode cancelCommand = mapper.MapReturnCode(ResultCodeDefinition.IRQ_RequestComannd_UnSupported.ToString());
                        overAllresponse = new NICPingOverAllDiagnosticResponse(start, DateTime.UtcNow,
                            StatusId.Failed, Convert.ToInt32(cancelCommand.Code), cancelCommand.Description);
                        response.StatusId = StatusId.Failed;
                        response.StartTime = start;

                        await WriteErrorOnfailedtask(cancelCommand, response, encoder);

                        return new PingDiagnosis(taskResponses, overAllresponse);
                    }

                    // Reached when no device produced a task, whether or not cancellation was
                    // requested; the result is a Warning rather than a failure.
                    this._logger.Warn(7, "[DecoupledPingDiagnostic] No Devices Found to run Ping");
                    ReturnCode requestCommand = mapper.MapReturnCode(StringTable.LookupString333());
                    overAllresponse = new IRQOverAllDiagnosticResponse(start, DateTime.UtcNow,
                        StatusId.Warning, Convert.ToInt32(requestCommand.Code), requestCommand.Description);
                    response.StatusId = StatusId.Warning;
                    response.StartTime = start;

                    await WriteErrorOnfailedtask(requestCommand, response, encoder);

                    return new PingDiagnosis(taskResponses, overAllresponse);
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or running the tasks, or from mapping, lands here;
                // responses already added stay in the returned list.
                this._logger.Error(0, $"Error during Ping Task Diagnosis. Exception :\n{ex.Message}");
                ReturnCode requestCommand = mapper.MapReturnCode(ResultCodeDefinition.IRQ_RequestComannd_UnSupported.ToString());
                overAllresponse = new NICPingOverAllDiagnosticResponse(start, DateTime.UtcNow,
                            StatusId.Failed, Convert.ToInt32(requestCommand.Code), requestCommand.Description);
                response.StatusId = StatusId.Failed;
                response.StartTime = start;

                // The async overload catches its own exceptions, so this call does not throw out
                // of the catch block.
                await WriteErrorOnfailedtask(requestCommand, response, encoder);

                return new PingDiagnosis(taskResponses, overAllresponse);
            }
            // Normal completion: the overall response is built from all per-device responses.
            return new PingDiagnosis(taskResponses, new NICPingOverAllDiagnosticResponse(start, DateTime.UtcNow, taskResponses));
        }

        /// <summary>
        /// Takes the first Up interface whose Name or Description equals deviceName, ignoring case,
        /// and returns its first DHCP server address as text. The search stops at the first
        /// matching interface even if it has no DHCP server, and returns an empty string when
        /// nothing matches.
        /// </summary>
        public static string GetDHCPIPAddress(string deviceName)
        {
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus == OperationalStatus.Up &&(nic.Name.Equals(deviceName, StringComparison.OrdinalIgnoreCase) || nic.Description.Equals(deviceName, StringComparison.OrdinalIgnoreCase)))
                {
                    var props = nic.GetIPProperties();
                    foreach (var dhcp in props.DhcpServerAddresses)
                    {
                        return dhcp.ToString();
                    }

                    break;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reports an outcome that has no task result of its own: stamps rCode on the response,
        /// fills metadata, end time and IDs, then writes one event 135 whose short-error and
        /// false-positive slots both hold WinDiagsFalsePositiveCode. Every exception is logged and
        /// swallowed.
        /// </summary>
        private async Task WriteErrorOnfailedtask(ReturnCode rCode,PingTaskResponse response, IWinDiagsEncoder encoder)
        {
            try
            {
                this.WriteErrorOnfailedtask(response, rCode,null);
                response.TaskMetaData = new PingDiagnosticMetaData();
                response.EndTime = DateTime.UtcNow;
                DiagnosticID.WinDiagsVersionInfo version =
                    NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.Ping);

                var ID = new DiagnosticID(this._logger, response, rCode, encoder, version, this._appData);
                await ID.PopulateIDs();

                WriteErrorOnfailedtask(response, rCode, ID);

                ITelemetryEvent evt = new EventEntry135(response, this._appData, this._systemInformation, ID,
                    rCode.WinDiagsCode, NICConsts.WinDiagsFalsePositiveCode, NICConsts.WinDiagsFalsePositiveCode,
                    response.DUID);

                try
                {
                    await _eventWriter.WriteEventAsync(evt.GetPayload());
                    this._logger.Normal(0, $"[DecoupledPingDiagnostic] Event Type 135 WriteEventAsync Successsful for  device DUID:{response.DUID}");
                }
                catch (Exception ex)
                {
                    this._logger.Error(0, $"[DecoupledPingDiagnostic] Event Type 135 WriteEventAsync Failed  for device  DUID:{response.DUID} Reason : {ex.Message}");
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(0, $"[DecoupledPingDiagnostic]  Diagnose () :\nException :{ex.Message}");
            }
        }
        /// <summary>
        /// Copies the return code, converted to int, and the description onto the response; pass
        /// and fail IDs are copied only when ids is given, otherwise the existing ones stay.
        /// </summary>
        private void WriteErrorOnfailedtask(PingTaskResponse task, ReturnCode returnMessage, DiagnosticID ids = null)
        {
            task.ResultCode = Convert.ToInt32(returnMessage.Code);
            task.ResultDescription = returnMessage.Description;

            if (ids != null)
            {
                task.PassId = ids.PassID;
                task.FailId = ids.FailID;
            }
        }
    }
}
