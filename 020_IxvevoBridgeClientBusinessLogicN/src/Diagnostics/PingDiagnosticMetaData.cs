using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    /// <summary>
    /// Represents the diagnostic tasks involved in evaluating network configuration.
    /// Describes the ping diagnostic task by its name, description, identifier and version.
    /// </summary>
    public class PingDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = LoggingOptions.Default.PingDiagnosisTaskName;

        public string TaskDescription { get; } = LoggingOptions.Default.PingDiagnosisTaskDescription;

        /// <summary>
        /// Throws at construction if the configured text is not a valid GUID.
        /// </summary>
        public Guid TaskGuid { get; } = new Guid(LoggingOptions.Default.PingDiagnosisTaskGuid);

        /// <summary>
        /// Uses the version of the assembly running this code, and falls back to 1.0.0 when that
        /// version is missing.
        /// </summary>
        public Version TaskVersion { get; } = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
    }
}
