// The resource strings of ThermalProfileCheckOCC (073), whose resource data is not in the repository:
// the members the tool's managers and monitors read, each an empty string (the texts stay hidden).
namespace WelroLia.Resources
{
    internal static class Strings
    {
        internal static string acpiDataTermination => string.Empty;

        internal static string action => string.Empty;

        internal static string actionNotTrigered => string.Empty;

        internal static string adapterName => string.Empty;

        internal static string adpaterIndex => string.Empty;

        internal static string cpuThermalMessage => string.Empty;

        internal static string cpuThermalZoneName => string.Empty;

        internal static string failRetrieveDataMessage => string.Empty;

        internal static string getSystemDesignedCharacteristcDescription => string.Empty;

        internal static string gpuIntetgratedSensorNotFound => string.Empty;

        internal static string hpWmiCommandLog => string.Empty;

        internal static string hpWmiExecTemperatureCommand => string.Empty;

        internal static string hpWmiExecutionFailed => string.Empty;

        internal static string hpWmiGetDesignedSystemSku => string.Empty;

        internal static string hpWmiSuccessfulDataRetrivied => string.Empty;

        internal static string missingLogMessage => string.Empty;

        internal static string noActionLogMessage => string.Empty;

        internal static string noActionMessage => string.Empty;

        internal static string noActionTitle => string.Empty;

        internal static string thermalProfileFailingLogMessage => string.Empty;

        internal static string thermalProfilePassingLogMessage => string.Empty;

        internal static string unableToAccessGpuStatus => string.Empty;

        internal static string unknownAdapterName => string.Empty;

        internal static string unknownZoneDescription => string.Empty;

        internal static string unknownZoneLog => string.Empty;

        internal static string unknownZoneName => string.Empty;
    }
}
