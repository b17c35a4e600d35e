using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using System;
using System.Threading;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    /// <summary>
    /// Lifecycle: PreFlight, then one of the Execute overloads, then PostFlight. T is the execution
    /// context type passed to the fullest Execute overload.
    /// </summary>
    public abstract class CDXBaseDiagnostic<T> : CDXBaseDiagnostic, ICDXDiagnostic<T>
    {
        public abstract Guid Id { get; }

        /// <summary>
        /// This method will be invoked before the diagnosis takes place, also known as pre-diagnosis.
        /// 
        /// Reserved to check and ensure that any specification and requirements are in place before running the main diagnosis.
        /// </summary>
        /// <param name="cancellation"></param>
        /// <returns></returns>
        public abstract ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item);

        /// <summary>
        /// Main function simply to invoke underlying CDX component to process user's request.
        /// 
        /// Diagnosis Result can get populated from IProcess.SubscribeOnMessages() and IProcess.SubscribeOnCompleted()
        /// 
        /// Device described in BaseRequest must match with IDiagnosis.SupportedDevices to successfully be instantiated.
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="device"></param>
        /// <returns>Diagnosis Results</returns>
        public abstract ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device);

        /// <summary>
        /// Same as the overload without an event context, but progress events go to the given
        /// handler.
        /// </summary>
        public abstract ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler);

        /// <summary>
        /// Main function simply to invoke underlying CDX component to process user's request.
        /// 
        /// Diagnosis Result can get populated from IProcess.SubscribeOnMessages() and IProcess.SubscribeOnCompleted()
        /// 
        /// Device described in BaseRequest must match with IDiagnosis.SupportedDevices to successfully be instantiated.
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="device"></param>
        /// <returns>Diagnosis Results</returns>
        public abstract ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler, T context);

        /// <summary>
        /// This method will be invoked after the diagnosis has finished execution successfully, also known as post-diagnosis.
        /// 
        /// Reserved to check everything needed to finalize the diagnosis.
        /// </summary>
        /// <param name="cancellation"></param>
        /// <returns></returns>
        public abstract ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item);

        /// <summary>
        /// Defaults to the diagnostic's Guid, so the label is stable across instances of the same
        /// subclass unless overridden.
        /// </summary>
        public virtual string InstanceLabel => Id.ToString();
    }
}
