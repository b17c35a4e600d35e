using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CDXCore.BaseClasses;

namespace CDXCore.Interfaces
{
    /// <summary>
    /// Name, description, id and version of a task or diagnostic.
    /// </summary>
    public interface ITaskMetaData
    {
        string TaskName { get; }
        string TaskDescription { get; }
        Guid TaskGuid { get; }
        Version TaskVersion { get; }
    }

    /// <summary>
    /// Result of one task run (or the overall result of a diagnostic).
    /// </summary>
    public interface ITaskResponse
    {
        ITaskMetaData TaskMetaData { get; }
        DateTime StartTime { get; }
        DateTime EndTime { get; }
        int ResultCode { get; }
        string ResultDescription { get; }
        StatusId StatusId { get; }
    }

    /// <summary>
    /// Everything a diagnostic run produced.
    /// </summary>
    public interface IDiagnosis
    {
        ITaskMetaData DiagnosticMetaData { get; }
        IList<ITaskResponse> TaskResponses { get; }
        ITaskResponse OverallDiagnosticResponse { get; }
    }

    /// <summary>
    /// One executable test step.
    /// </summary>
    public interface ICDXTask<TInput, TOutput, TMetaData>
    {
        TMetaData MetaData { get; }

        Task<TOutput> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, TInput input);
    }

    /// <summary>
    /// A diagnostic: runs its tasks and returns the diagnosis.
    /// </summary>
    public interface ICDXDiagnostic<TDiagnosis, TInput, TMetaData>
    {
        TMetaData MetaData { get; }

        Task<TDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, TInput input);
    }

    /// <summary>
    /// A telemetry event; its payload is what the event writer stores.
    /// </summary>
    public interface ITelemetryEvent
    {
        string GetPayload();
    }

    /// <summary>
    /// Stores telemetry event payloads (event log, service, file ...).
    /// </summary>
    public interface IEventWriter
    {
        Task<OverallResult> WriteEventAsync(string payload);

        Task<OverallResult> WriteEventsAsync(IList<string> payloadList);
    }

    /// <summary>
    /// The application that runs the diagnostics.
    /// </summary>
    public interface IAppMetaData
    {
        string AppName { get; }
        string AppVersion { get; }
    }

    /// <summary>
    /// The machine the diagnostics run on.
    /// </summary>
    public interface ISystemInformation
    {
        string Manufacturer { get; }
        string Model { get; }
        string SystemId { get; }
        string SerialNumber { get; }
        string BiosVersion { get; }
        string OSVersion { get; }
    }

    /// <summary>
    /// A device a diagnostic runs on.
    /// </summary>
    public interface IDevice
    {
        string DeviceID { get; }
        string Name { get; }
        string DUID { get; }
        string Manufacturer { get; }
        string ClassName { get; }
        string DeviceInstanceID { get; }
        string DeviceName { get; }
        uint DevInst { get; }
        IntPtr DevHandle { get; }
        string Type { get; }
        string Status { get; }
        string ClassGUID { get; }
        string Model { get; }
        string Description { get; }
        string Service { get; }
        string[] HardwareIDs { get; }
    }

    /// <summary>
    /// Encodes result data into WinDiags IDs.
    /// </summary>
    public interface IWinDiagsEncoder
    {
        Task<string> EncodeAsync(string data);
    }

    /// <summary>
    /// Maps a message key (or task code) to the return code reported for it.
    /// </summary>
    public interface IReturnCodeMapper
    {
        ReturnCode MapReturnCode(string messageKey);
    }

    /// <summary>
    /// Translated texts by key.
    /// </summary>
    public interface ITranslationManager
    {
        string GetDisplayMessage(string messageKey);

        IDictionary<string, string> GetMessagesThatContainPrefix(string partialMessage);

        IDictionary<string, string> GetDefaultMessagesThatContainPrefix(string partialMessage);

        string LocalizedResource { get; set; }
    }

    /// <summary>
    /// Collects the devices a diagnostic runs on.
    /// </summary>
    public interface IDeviceCollector
    {
    }
}
