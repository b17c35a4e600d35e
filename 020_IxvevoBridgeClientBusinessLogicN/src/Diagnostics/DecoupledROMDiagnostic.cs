/*
 * Runs the NIC ROM diagnostic over a list of devices and reports the outcome as telemetry events.
 * DiagnoseAsync first resolves each device's index number and MAC address, dropping any device
 * that cannot be resolved. It then asks the task factory for one task per remaining device and
 * runs those tasks one after another, scaling each task's progress into a single overall
 * percentage. Each result has its code mapped, its diagnostic IDs computed, and an event written.
 * When no task can run, or an exception escapes, a single NotPerformed or SystemFailure event is
 * sent through SendEvent instead.
 */
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Utils.Logging;
using ReturnCodeMapping;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    /// <summary>
    /// Launches the NIC rom diagnostic action.
    /// </summary>
    public class DecoupledROMDiagnostic : ICDXDiagnostic<ROMDiagnosis, ROMTestInput, ROMDiagnosticMetaData>
    {
        /// <summary>
        /// Logger shared with the task factory, the device lookups and every DiagnosticID built
        /// here.
        /// </summary>
        private ILogger _logger;
        private IDeviceCollector _deviceCollector;
        /// <summary>
        /// Devices scanned by DiagnoseAsync; only the four-argument constructor assigns this field.
        /// </summary>
        private IList<IDevice> _devices;
        /// <summary>
        /// Destination for event payloads; DiagnoseAsync and SendEvent both write through it.
        /// </summary>
        private IEventWriter _eventWriter;
        private INICROMTaskFactory _taskFactory;
        /// <summary>
        /// One AppMetaData and one SystemInformation instance are reused for every DiagnosticID and
        /// event this object creates.
        /// </summary>
        private AppMetaData _appData = new AppMetaData();
        private SystemInformation _systemInformation = new SystemInformation();

        /// <summary>
        /// Assigns the logger, collector and task factory; it does not set the device list or the
        /// event writer that DiagnoseAsync reads.
        /// </summary>
        public DecoupledROMDiagnostic(ILogger logger, IDeviceCollector deviceCollector, INICROMTaskFactory romTaskFactory)
        {
            this._logger = logger;
            this._deviceCollector = deviceCollector;
            this._taskFactory = romTaskFactory;
        }

        /// <summary>
        /// Supplies everything DiagnoseAsync reads: the devices to test and the writer that events
        /// are sent through.
        /// </summary>
        public DecoupledROMDiagnostic(
            ILogger logger,
            INICROMTaskFactory romTaskFactory,
            IEventWriter eventWriter,
            IList<IDevice> devices)
        {
            this._logger = logger;
            this._devices = devices;
            this._eventWriter=eventWriter;
            this._taskFactory = romTaskFactory;
        }

        /// <summary>
        /// A metadata describing this diagnostic.
        /// </summary>
        public ROMDiagnosticMetaData MetaData => new ROMDiagnosticMetaData();

        /// <summary>
        /// Copies the mapped code and description onto the response, and the pass/fail IDs only
        /// when a DiagnosticID is given. Callers invoke it twice, once before building the
        /// DiagnosticID so the response already carries the mapped code, and again after
        /// PopulateIDs to add the IDs.
        /// </summary>
        private void SeedTaskResponse(ROMTaskResponse response, ReturnCode rCode, DiagnosticID diagnosticIDs = null)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            if (diagnosticIDs != null)
            {
                response.PassId = diagnosticIDs.PassID;
                response.FailId = diagnosticIDs.FailID;
            }
        }

        /// <summary>
        /// Builds and writes one event for a run in which no device task produced the result. Both
        /// text columns are NotTested, and a failed write is logged and not rethrown.
        /// </summary>
        private async Task SendEvent(ReturnCode rCode, ROMTaskResponse response, IWinDiagsEncoder encoder) 
        {
            this.SeedTaskResponse(response, rCode);
            response.TaskMetaData = new ROMDiagnosticMetaData();
            response.EndTime = DateTime.UtcNow;

            // Version info tagged as the ROM test type, passed into the DiagnosticID.
            var testInformation = NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.ROM);

            var diagnosticIDs = new DiagnosticID(this._logger, response, rCode, encoder, testInformation, _appData);
            await diagnosticIDs.PopulateIDs();

            this.SeedTaskResponse(response, rCode, diagnosticIDs);
            ITelemetryEvent eventEntry = new EventEntry135(
                                response,
                                _appData,
                                _systemInformation,
                                diagnosticIDs,
                                rCode.WinDiagsCode,
                               Constants.NotTested,
                               Constants.NotTested,
                               response.DUID);

            try
            {
                await this._eventWriter.WriteEventAsync(eventEntry.GetPayload());
                this._logger.Normal(0, $"Send event of ROM diagnostic for device {response.DUID} successfully!");
            }
            catch (Exception encodeex)
            {
                this._logger.Error(0, $"Send event of RRAM OOB diagnostic for device {response.DUID} failed with exception : {encodeex.Message}");
            }
        }

        /// <summary>
        /// Diagnose rom diagnostic for nic(s). nic(s) will be auto detected.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="progress">The progress provider.</param>
        /// <param name="romInput">The rom test input.</param>
        /// <returns>The rom diagnosis list</returns>
        public async Task<ROMDiagnosis> DiagnoseAsync(
            CancellationToken cancellationToken,
            IProgress<int> progress,
            ROMTestInput romInput)
        {
            this._logger.Normal(0, Constants.ExecuteRomDiagnostic);
            var launchTime = DateTime.UtcNow;

            // Set at start and updated only after the task loop finishes normally, so the early
            // returns and the catch path report it equal to the launch moment.
            var diagnosticEndTime = DateTime.UtcNow;
            IList<ITaskResponse> romTaskResults = new List<ITaskResponse>();
            var resourceMgr = new TranslationManager();
            var rCodeMapper = new CDXResourceMapper(resourceMgr, DiagnosticModule.Network);

            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);

            // This instance is replaced by each task's result, so outside the loop it is either
            // still blank or holds the last device's response.
            var response = new ROMTaskResponse();

            try
            {

                int currentDev = 0;
                // Device count before filtering, so skipped devices still occupy a share of the
                // percentage.
                int toatalDev = this._devices.Count;
                Action<int> callback = async pTask =>
                {
                    // Maps a task's own 0–100 value onto the whole run using integer division.
                    // Example: 4 devices, currentDev 1, pTask 50 gives (50 + 100) / 4 = 37. With
                    // no devices, the task's value passes through unchanged.
                    var completePercentage = toatalDev == 0 ? pTask : (pTask + (currentDev * 100)) / toatalDev;
                    if (pTask == 100)
                    {
                        // Before forwarding a task's 100, waits 50 ms inside the async callback.
                        await Task.Delay(50);
                    }
                    progress?.Report(completePercentage);
                };
                IProgress<int> cumulativeProgress = new Progress<int>(callback);

                var tasks = new List<ICDXTask<ROMTestInput, ROMTaskResponse, ITaskMetaData>>();

                foreach (var device in this._devices)
                {
                    var nic = new NICDeviceInfo(device);

                    // An index of -1 triggers a lookup; the device is skipped if the lookup throws
                    // or still leaves -1.
                    if (nic.DeviceIndexNumber == -1)
                    {
                        try
                        {
                            InformationCollector.FindDeviceIndex(nic, this._logger);
                            if (nic.DeviceIndexNumber == -1)
                            {
                                throw new InvalidOperationException(Constants.IndexNumberNotFound);
                            }
                            this._logger.Normal(0, Constants.IndexNumberFound + nic.DeviceIndexNumber);
                        }
                        catch (Exception ex)
                        {
                            this._logger.Warn(
                                7,
                                $"{Constants.WarningDiscoveredDeviceIgnored} \nException -> {ex.Message}\nDUID: {nic.DUID}\nDeviceIndexNumber: {nic.DeviceIndexNumber}\nWill not continue with measurement for this Device.");
                            continue;
                        }
                    }
                    // An empty MAC triggers a lookup; a blank result is turned into an exception
                    // so the device is logged and skipped.
                    if (nic.MACAddress == string.Empty)
                    {
                        try
                        {
                            InformationCollector.FindDeviceMACAddress(nic, this._logger);
                            if (string.IsNullOrWhiteSpace(nic.MACAddress))
                            {
                                throw new InvalidOperationException(Constants.MACAddressNotFound);
                            }
                            this._logger.Normal(0, Constants.MACAddressIsPresent);
                        }
                        catch (Exception ex)
                        {
                            this._logger.Warn(
                                7,
                                $"{Constants.WarningDiscoveredDeviceIgnored} \nException -> {ex.Message}\nDUID: {nic.DUID}\nDeviceIndexNumber: {nic.MACAddress}\nWill not continue with measurement for this Device.");
                            continue;
                        }

                        // Only devices whose MAC had to be looked up reach this check, and any of
                        // those that are neither Ethernet nor Wireless are skipped.
                        if (nic.Type != DeviceType.Ethernet.ToString() && nic.Type != DeviceType.Wireless.ToString())
                        {
                            this._logger.Warn(
                                7,
                                $"{Constants.TypeNotAcceptable}{nic.Type}");
                            continue;
                        }
                    }

                    // Each surviving device gets its own task from the factory, bound to the
                    // shared logger.
                    tasks.Add(this._taskFactory.GetTask(this._logger, nic));
                }

                // Tasks run one at a time, so currentDev always equals the number of finished
                // devices when the next one reports progress.
                if (!cancellationToken.IsCancellationRequested && tasks.Count > 0)
                {
                    foreach (var task in tasks)
                    {
                        response = await task.ExecuteAsync(cancellationToken, cumulativeProgress, romInput);
                        this._logger.Normal(
                                0,
                                $"Device {response.DUID} - resultCode {response.ResultCode} - resultDescription {response.ResultDescription} - status {response.StatusId}");
                        romTaskResults.Add(response);
                        // The raw numeric result is passed as a string through ReturnCodeMapper2,
                        // then mapped through the Network resource mapper into a ReturnCode with
                        // code, description and WinDiags code.
                        ReturnCode rCode = rCodeMapper.MapReturnCode(ReturnCodeMapper2.MapReturnCode(response.ResultCode.ToString(), null));
                        // For a device matching a known adapter, any status other than Pass
                        // replaces the mapped WinDiags code with the NIC ROM failure code.
                        if (WmiAdapterChecks.HasMatchingAdapter(response.DUID) && response.StatusId != StatusId.Pass)
                        {
                            rCode.WinDiagsCode = NICConsts.WinDiagsNICRomFail;
                        }

                        // Captures the task's own result code before SeedTaskResponse overwrites
                        // ResultCode with the mapped code; the event's text column needs the
                        // original value.
                        var resultCode = response.ResultCode.ToString();
                        SeedTaskResponse(response, rCode);

                        var testInformation = NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.ROM);
                        var diagnosticIDs = new DiagnosticID(_logger, response, rCode, encoder, testInformation, _appData);
                        await diagnosticIDs.PopulateIDs();

                        SeedTaskResponse(response, rCode, diagnosticIDs);
                        ITelemetryEvent eventEntry = new EventEntry135(
                                            response,
                                            _appData,
                                            _systemInformation,
                                            diagnosticIDs,
                                            rCode.WinDiagsCode,
                                           resultCode,
                                           Constants.NotTested,
                                           response.DUID);
                        // Keeps the event on the response so callers of the returned ROMDiagnosis
                        // can reach it.
                        response.Event = eventEntry;

                        try
                        {
                            // A failed write is only logged; the loop continues with the next
                            // device and its result stays in the list.
                            await this._eventWriter.WriteEventAsync(eventEntry.GetPayload());
                            this._logger.Normal(0, $"Send event of ROM diagnostic for device {response.DUID} successfully!");
                        }
                        catch (Exception encodeex)
                        {
                            this._logger.Error(0, $"Send event of RRAM OOB diagnostic for device {response.DUID} failed with exception : {encodeex.Message}");
                        }

                        // Advances the progress offset by one device, i.e. 100 points before
                        // dividing by the device count.
                        ++currentDev;
                    }
                }
                else
                {
                    // Reached when no task runs; progress is reset to 0 before the single summary
                    // event is sent.
                    cumulativeProgress.Report(0);

                    // No usable device means NotPerformed. Otherwise tasks existed but
                    // cancellation was already requested, which is reported as SystemFailure.
                    if (tasks.Count == 0)
                    {
                        this._logger.Warn(
                                7,
                                Constants.NoNICFoundForRom);
                        ReturnCode rCode = rCodeMapper.MapReturnCode(Constants.NetworkROMNotPerformed);
                        ITaskResponse overAllResponse = new ROMOverAllDiagnosticResponse(
                                            launchTime,
                                            diagnosticEndTime,
                                            StatusId.NotPerformed,
                                            Convert.ToInt32(rCode.Code),
                                            rCode.Description);

                        // The response is still the blank one created at start, so only status and
                        // start time are filled before SendEvent adds the code, IDs and end time.
                        response.StatusId = StatusId.NotPerformed;
                        response.StartTime = launchTime;
                        await this.SendEvent(rCode, response, encoder);
                        return new ROMDiagnosis(romTaskResults, overAllResponse);
                    }
                    else
                    {
                        this._logger.Warn(
                                7,
                                Constants.NoNICFound_POST);
                        ReturnCode rCode = rCodeMapper.MapReturnCode(Constants.CDXInterfaceSystemFailure);
                        ITaskResponse overAllResponse = new ROMOverAllDiagnosticResponse(
                                            launchTime,
                                            diagnosticEndTime,
                                            StatusId.SystemFailure,
                                            Convert.ToInt32(rCode.Code),
                                            rCode.Description);

                        response.StatusId = StatusId.SystemFailure;
                        response.StartTime = launchTime;
                        await this.SendEvent(rCode, response, encoder);
                        return new ROMDiagnosis(romTaskResults, overAllResponse);
                    }
                }
                diagnosticEndTime = DateTime.UtcNow;
                cumulativeProgress = null;
            }
            catch (Exception ex)
            {
                // Catches failures from device resolution, task execution or ID population. The
                // results collected so far are returned together with a SystemFailure overall
                // response.
                this._logger.Error(0, $"NIC Rom Diagnostic encounter exception :  {ex.Message}");
                var rCode = rCodeMapper.MapReturnCode(Constants.CDXInterfaceSystemFailure);
                var overAllResponse = new ROMOverAllDiagnosticResponse(launchTime, diagnosticEndTime, StatusId.SystemFailure, Convert.ToInt32(rCode.Code), rCode.Description);

                response.StatusId = StatusId.SystemFailure;
                response.StartTime = launchTime;
                await this.SendEvent(rCode, response, encoder);

                return new ROMDiagnosis(romTaskResults, overAllResponse);
            }

            // On normal completion the overall response is built from the collected per-device
            // results rather than from a fixed status.
            return new ROMDiagnosis(romTaskResults, new ROMOverAllDiagnosticResponse(launchTime, diagnosticEndTime, romTaskResults));
        }
    }
}
