using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using HPCDXTestsWrapperNIC;
using IXVEVO.Vision.HW.Devices;
using System.Linq;
using System.Threading;
using CDXCore.Interfaces;
using InternalSampleCode;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    /// <summary>
    /// A diagnostic that performs test using the IRQTask of the NetworkBusinessLogic integration component.
    /// </summary>
    public sealed class NICWiredIRQDiagnostic:CDXBaseDiagnostic<CDXNetworkExecutionDataContext>
    {
        #region Properties

        /// <summary>
        /// Id is always Guid.Empty, so every instance of this check has the same label.
        /// </summary>
        public override string InstanceLabel => Id.ToString();

        /// <summary>
        /// Gets a key label that is mostly internal to the PnP Collector.
        /// </summary>
        public override Guid Id { get { return Guid.Empty; } }

        /// <summary>
        /// Gets a unique name of this instance.
        /// </summary>
        public string Name => AppResources.EthernetLANDeviceNetIRQCheck;

        /// <summary>
        /// Gets a unique description of this instance.
        /// </summary>
        public string Description => AppResources.DeviceNetIRQCheckClass;
        #endregion
        #region Methods

        /// <summary>
        /// Pre execution checks
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <returns>CDXResult</returns>
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            // This pre-flight performs no device validation; only cancellation can make it fail.
            try
            {
                // Unlike the other checks, cancellation here is rethrown with the device logs
                // attached.
                cancellation.ThrowIfCancellationRequested();

                // Reached only when no cancellation was requested.
                return new CDXResult(true, SystemMessages.CheckPassSummaryMessage);
            }
            catch (OperationCanceledException)
            {
                // The result of ThrowExceptionWithLogs is thrown, so it must return the exception
                // rather than throw it itself.
                throw CDXNetworkData.ThrowExceptionWithLogs(new CDXTaskCanceledException(), item);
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
            // A fresh network data context is created on every call.
            return Execute(
                cancellation,
                device,
                eHandler,
                new CDXNetworkExecutionDataContext());
        }

        /// <summary>
        /// The item must implement INICDeviceIdentifier; any other type fails the cast below and is
        /// rethrown wrapped as CDXException.
        /// </summary>
        public override ICDXExecutionResult Execute(
            CancellationToken cancellation,
            IDeviceIdentifier item,
            CDXExecutionEventContext eHandler,
            CDXNetworkExecutionDataContext context)
        {
            // Unlike the other checks, this one neither logs progress nor traces unexpected
            // exceptions before wrapping them.
            try
            {
                // create logger object
                var _logger = new LoggerEngine(AppResources.LogFileClass, LogHelper.LogFileNamePath());

                // create event writer
                IEventWriter eventWriter = new EventWriter();

                // create progress object to report progress periodically
                var progress =
                  new ProgressEventSource<int>(
                      pct =>
                      {
                          // The handler is optional; with no handler, progress updates are simply
                          // dropped.
                          eHandler?.Invoke(
                              this,
                              new CDXUpdateEventArgs(pct, AppResources.Executing));
                      },
                      cancellation);

                // get the delimited devicID.
                var devices = ((INICDeviceIdentifier)item).ToOneLongListDevice();
                // Stops before the IRQ test starts if cancellation was requested during setup.
                cancellation.ThrowIfCancellationRequested();

                // create task factory
                INICIRQTaskFactory taskFactory = new NICIRQTaskFactory();

                // Run decoupled NIC IRQ diagnostic in a new thread.
                IRQDiagnosis diagResults = new DecoupledIRQDiagnostic(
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
                    // GetCDXResult reads only the first task response, even when several adapters
                    // were listed.
                    return this.GetCDXResult(diagResults, item);
                }
                else
                    throw new CDXDiagnosticCouldNotCompleteException(AppResources.ErrorCDXResult);
            }
            catch (OperationCanceledException)
            {
                // Cancellation logs carry the cancel detail and the device identity.
                var exceptionData = CDXNetworkData.FromNetworkTaskResponse(CDXTaskCanceledException.ExceptionDetail, item);

                // Logs are attached so the service still receives a payload for a cancelled run.
                throw new CDXTaskCanceledException().WithLogs(exceptionData.ToLogData().ToArray());
            }
            //Added as part of FXFR-12839 to catch generic exception in TM risk collector and push the payload for processing
            catch (Exception e) when (e is not CDXException)
            {
                // The inner exception is kept, but nothing is written to the development log
                // first.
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
            // Guards direct callers, since this method is public.
            if (diagResults == null)
            {
                throw new CDXDiagnosticCouldNotCompleteException(AppResources.ErrorCDXResult);
            }

            // Assumes at least one task response; with an empty collection First throws
            // InvalidOperationException.
            var exceptionData =
                CDXNetworkData
                .FromNetworkTaskResponse(
                    description: diagResults.TaskResponses.First().ResultDescription,
                    item: deviceItem)
                .ToLogData();

            // The first response must be an IRQTaskResponse, otherwise the cast throws
            // InvalidCastException.
            return new CDXExecutionResult()
                .DetermineTestResult(
                    result: diagResults,
                    logs: exceptionData,
                    telemetryEvent: ((IRQTaskResponse)diagResults.TaskResponses.First()).Event);
        }
        #endregion

        /// <summary>
        /// Used to check if device item query is null
        /// </summary>
        /// <param name="c"> cancellation token to check for early query exit</param>
        /// <param name="d">device ID identification object</param>
        /// <returns>device item for the network adapter</returns>
        private IDeviceItem Resolve(CancellationToken c, IDeviceIdentifier d)
        {
            // Assigned on both branches, so a single null check below covers both of them.
            IDeviceItem device;

            // Try to find the DeviceItem from CIM and return it
            if ((d.DUID == null || d.DUID == String.Empty)
                && (d.DeviceInstanceID == null || d.DeviceInstanceID == String.Empty)
                && (d.DeviceID == null || d.DeviceID == String.Empty))
            {
                // Checked before the device query, and again right after it.
                c.ThrowIfCancellationRequested();


                // Try to find the DeviceItem from CIM and return it
                var devices = IXVEVO.Vision.Utils.CDXClientInterface.Utilities.DeviceQueries.GetDevices(c,
                    new List<String>() { IXVEVO.Vision.Utils.CDXClientInterface.Utilities.DeviceQueries.CIM_NetworkAdapter, IXVEVO.Vision.Utils.CDXClientInterface.Utilities.DeviceQueries.Win32_NetworkAdapter });

                // Stops before matching if cancellation came in during the query.
                c.ThrowIfCancellationRequested();
                // Matches on the device Name, unlike the disk lookup, which matches on the serial
                // number property.
                device = devices.FirstOrDefault(dev => dev.Name == d.Name);

                // With no name match, the first adapter found is used, so a wrong or empty Name
                // still resolves when any adapter exists.
                if (device == null)
                {
                    // This is null only when the query returned no adapters at all.
                    device = devices.FirstOrDefault();
                }
            }
            else
            {
                // Convert what we received to a DeviceItem
                device = d.ToDeviceItem();
            }

            // Reached on an empty query result or when the conversion yields null.
            if (device == null)
            {
                // Suppose to be never null
                throw new CDXNoCompatibleDevicesException(AppResources.NoDevicesMatchedAnyIdentificationCriteria);
            }

            // The returned device is always non-null.
            return device;
        }
    }
}
