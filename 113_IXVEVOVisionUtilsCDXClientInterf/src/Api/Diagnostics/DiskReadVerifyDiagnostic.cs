using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using HPCDXTestsWrapperHDD;
using System.Linq;
using System.Threading;
using CDXCore.Interfaces;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.HW.Devices;
using InternalSampleCode;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    /// <summary>
    /// A diagnostic that for the purpose of evaluating the following metrics: 
    /// - Read
    /// </summary>
    public sealed class DiskReadVerifyDiagnostic : CDXBaseDiagnostic<CDXStorageExecutionDataContext>
    {
        #region Properties

        /// <summary>
        /// Gets a key label that is mostly internal to the PnP Collector.
        /// </summary>
        public override Guid Id { get { return Guid.Empty; } }

        #endregion
        #region Methods

        /// <summary>
        /// Pre execution checks
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <returns>CDXResult</returns>
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            // Any cancellation observed in this block is rethrown as CDXTaskCanceledException, so
            // callers never see a raw OperationCanceledException from the pre-flight check.
            try
            {
                cancellation.ThrowIfCancellationRequested();

                // check if Name is available
                if (item.Name == null)
                {
                    // Only a null Name is rejected here; an empty Name passes this check and is
                    // left to the device lookup below.
                    throw new CDXMalformedHardwareIdentificationException(AppResources.InputItemMissingSufficientAttributes);
                }

                // check if there are compatible devices
                if (Resolve(cancellation, item) == null)
                {
                    // Resolve itself throws CDXNoCompatibleDevicesException when no serial number
                    // matches, so this null branch covers the case where conversion of a supplied
                    // identifier yields null.
                    throw new CDXNoCompatibleDevicesException(AppResources.NoDevicesMatchedAnyIdentificationCriteria);
                }

                // Reached only when a Name is present and a device was resolved; the check does
                // not run any disk test.
                return new CDXResult(true, SystemMessages.CheckPassSummaryMessage);

            }
            catch(OperationCanceledException)
            {
                // The original cancellation exception is dropped; callers see only the CDX
                // cancellation type, without logs attached.
                throw new CDXTaskCanceledException();
            }


        }

        /// <summary>
        /// Executes the diagnostic.
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <param name="device">The attributes that identify or classify the device to the diagnostic.</param>
        /// <returns>CDXExecutionResult</returns>
        public override ICDXExecutionResult Execute(
            CancellationToken cancellation,
            IDeviceIdentifier device)
        {
            // Supplies an empty event context so that every overload ends in the four-argument
            // Execute.
            return Execute(
               cancellation,
               device,
               new CDXExecutionEventContext());
        }

        /// <summary>
        /// Executes the diagnostic with an event handler to receive progress updates.
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <param name="device">The attributes that identify or classify the device to the diagnostic.</param>
        /// <param name="eHandler">A anonymous handler that can be subscribed to receive progress updates</param>
        /// <returns>CDXExecutionResult</returns>
        public override ICDXExecutionResult Execute(
            CancellationToken cancellation,
            IDeviceIdentifier device,
            CDXExecutionEventContext eHandler)
        {
            // A fresh storage data context is created on every call, so no data carries over
            // between runs.
            return Execute(
                cancellation,
                device,
                eHandler,
                new CDXStorageExecutionDataContext());
        }

        /// <summary>
        /// Executes the disk read verify diagnostic.
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <param name="item">Device ID input</param>
        /// <param name="eHandler">A anonymous handler that can be subscribed to receive progress updates</param>
        /// <param name="context">A data container that facilitates convenience through encapsulating data used during the execution of a diagnostic</param>
        /// <returns>CDXExecutionResult</returns>
        /// <exception cref="CDXException">
        /// <see cref="CDXMalformedHardwareIdentificationException"/>,
        /// <see cref="CDXNoCompatibleDevicesException"/>,
        /// </exception>
        /// /// <exception cref="CDXTaskCanceledException"><paramref name="cancellation"/> </exception>
        public override ICDXExecutionResult Execute(
            CancellationToken cancellation,
            IDeviceIdentifier item,
            CDXExecutionEventContext eHandler,
            CDXStorageExecutionDataContext context)
        {
            // Order matters: the cancellation flag is reset and the token watcher registered
            // before the test starts, so a cancel raised during the run reaches the shared diag
            // object.
            try
            {

                // create logger object
                var _logger = new LoggerEngine(AppResources.DriveReadVerifyDiagnosticClass, LogHelper.LogFileNamePath());

                // create event writer
                IEventWriter eventWriter = new EventWriter();

                // reset cancellation flag
                diag.CancellationPending = false;

                // create progress object to report progress periodically
                var progress =
                  new ProgressEventSource<int>(
                      pct =>
                      {
                          // The handler is optional; progress is still written to the log when no
                          // handler is attached.
                          eHandler?.Invoke(this, new CDXUpdateEventArgs(pct, AppResources.Executing));
                          // Every progress tick writes one log line, so a run that reports from 0
                          // to 100 adds about a hundred entries.
                          _logger.Normal(57, $"Executing...{pct}", 0);


                      }, cancellation);

                // cancellation token
                CancellationWatcher.WatchToken(cancellation, () => this.diag.CancellationPending = true);

                // The device list is built before the cancellation check, so a token that is
                // already cancelled still causes this conversion to run once.
                var devices = item.ToOneLongListDevice();
                // Stops before the disk test starts if cancellation was requested while setup ran.
                cancellation.ThrowIfCancellationRequested();

                // create task factory
                IDRVTaskFactory taskFactory = new DRVTaskFactory();


                // Run decoupled disk read verify diagnostic.
                DRVDiagnosis diagResults = new DecoupledDRVDiagnostic(
                    _logger,
                    taskFactory,
                    eventWriter,
                    devices).DiagnoseAsync(
                    cancellation,
                    progress,
                    new object()).GetAwaiter().GetResult();

                // The response is logged before the null check, so a null diagnosis still reaches
                // the log.
                LogCDXResponse(diagResults);

                // A null diagnosis is reported as could-not-complete rather than as a pass or a
                // fail.
                if (diagResults != null)
                {
                    // GetCDXResult reads only the first task response, even when several devices
                    // were tested.
                    return this.GetCDXResult(diagResults, item);
                }
                else
                    throw new CDXDiagnosticCouldNotCompleteException(AppResources.ErrorCDXResult);
            }
            catch (OperationCanceledException)
            {
                // Cancellation logs carry the cancel detail and the device identity, so the
                // service still receives a payload for an aborted run.
                var exceptionData = CDXStorageData.FromStorageTaskResponse(CDXTaskCanceledException.ExceptionDetail, item).ToLogData();

                // The disk variant attaches logs to the cancel exception here, while its PreFlight
                // rethrows cancellation without logs.
                throw new CDXTaskCanceledException().WithLogs(exceptionData.ToArray());
            }
            //Added as part of FXFR-12839 to catch generic exception in TM risk collector and push the payload for processing
            catch (Exception e) when (e is not CDXException)
            {
                // The exception filter lets CDXException subtypes pass through unchanged; every
                // other failure is logged and then wrapped once.
                log.Log(AppResources.ExceptionCaught);
                log.Log(AppResources.ExceptionMessage);
                log.Log(e.Message);
                // Some exceptions have no StackTrace, so it is logged only when it is present.
                if (e.StackTrace != null)
                    log.Log(e.StackTrace);
                // The original exception is kept as the inner exception, so the root cause is not
                // lost.
                throw new CDXException(AppResources.ExceptionUnattributedFailure, e);
            }
        }

        /// <summary>
        /// Post execution checks
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <returns>CDXExecutionResult</returns>
        public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            // PostFlight always reports success; it performs no checks.
            return new CDXResult(true, SystemMessages.CheckPassSummaryMessage);
        }


        /// <summary>
        /// Retrieves the CDX test result from the provided diagnostic results, handling errors and complex cases.
        /// </summary>
        /// <remarks>All output handling is contained here.</remarks>
        /// <param name="diagResults">The diagnostic results.</param>
        /// <returns>The result of the CDX test.</returns>
        /// <exception cref="CDXDiagnosticCouldNotCompleteException">Thrown when the diagnosis is null or the diagnostic fails to complete.</exception>
        public CDXExecutionResult GetCDXResult(
            IDiagnosis diagResults,
            IDeviceIdentifier deviceItem)
        {
            // Guards direct callers as well, since this method is public and not only called from
            // Execute.
            if (diagResults == null)
            {
                throw new CDXDiagnosticCouldNotCompleteException(AppResources.ErrorCDXResult);
            }

            // Assumes at least one task response; with an empty collection First throws
            // InvalidOperationException, which surfaces from Execute wrapped as CDXException.
            var exceptionData =
                CDXStorageData
                .FromStorageTaskResponse(
                    description: diagResults.TaskResponses.First().ResultDescription,
                    item: deviceItem)
                .ToLogData();

            // The first response must be a DRVTaskResponse, otherwise the cast throws
            // InvalidCastException.
            return new CDXExecutionResult()
                .DetermineTestResult(
                    result: diagResults,
                    logs: exceptionData,
                    telemetryEvent: ((DRVTaskResponse)diagResults.TaskResponses.First()).Event);
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Find the device attached to this component.
        /// </summary>
        /// <param name="c">the cancellation token to cause early exit of method</param>
        /// <param name="d">device ID identification object.</param>
        /// <returns>CDXExecutionResult</returns>
        private IXVEVO.Vision.HW.Devices.IDeviceItem Resolve(CancellationToken c, IDeviceIdentifier d)
        {
            // Try to find the DeviceItem from CIM and return it
            if ((d.DUID == null || d.DUID == String.Empty)
                && (d.DeviceInstanceID == null || d.DeviceInstanceID == String.Empty)
                && (d.DeviceID == null || d.DeviceID == String.Empty))
            {
                // Checked before the device query because the query can be slow, and again right
                // after it.
                c.ThrowIfCancellationRequested();

                // Try to find the DeviceItem from CIM and return it
                var devices = IXVEVO.Vision.Utils.CDXClientInterface.Utilities.DeviceQueries.GetDevices(c,
                    new List<String>() { DeviceQueries.CIM_Disk, DeviceQueries.Win32_DiskDrive, DeviceQueries.Win32_LogicalDisk });

                // Stops before matching devices if cancellation came in during the query.
                c.ThrowIfCancellationRequested();
                // The device is matched on the Name of its SerialNumber property compared with the
                // input Name, not on the serial value itself.
                var device = devices.FirstOrDefault(dev => dev.DeviceProperties.PropertyList.FirstOrDefault(pi => pi.Name == PropertyItem.SerialNumber)?.Name == d.Name);

                // Unlike the network Resolve, there is no fall back to the first device when
                // nothing matches.
                if (device == null)
                {
                    throw new CDXNoCompatibleDevicesException(AppResources.NoDevicesMatchedAnyIdentificationCriteria);
                }

                // Only this branch queries the system; when any identifier is present the input is
                // converted directly instead.
                return device;
            }
            else
            {
                // Convert what we received to a DeviceItem
                return d.ToDeviceItem();
            }

        }

        #endregion

        /// <summary>
        /// A single shared logger instance is used for development traces across calls.
        /// </summary>
        private readonly IXVEVO.Vision.Utils.CDXClientInterface.Utilities.DevelopmentLogger log =
            IXVEVO.Vision.Utils.CDXClientInterface.Utilities.DevelopmentLogger.getInstance();

        // Disk Read/Write Verification test executor diag object
        private DiskReadVerifyTestDiagnostic diag = new DiskReadVerifyTestDiagnostic();
    }
}
