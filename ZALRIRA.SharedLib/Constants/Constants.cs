using System.Collections.Generic;
using ZALRIRA.SharedLocalizer;

namespace ZALRIRA.SharedLib
{
    /// <summary>
    /// Starting values of the preferences before the user's file is read.
    /// </summary>
    internal static class Defaults
    {
        /// <summary>
        /// The browser's own base size.
        /// </summary>
        internal const string BaseFontSize = "16px";

        internal static string DefaultLanguage => SharedLocalizerContext.FallbackLanguage;

        internal const string DefaultLanguageCode = "en";
    }

    /// <summary>
    /// Values the components of other assemblies compare against.
    /// </summary>
    public static class PublicConstants
    {
        public static class Keys
        {
            /// <summary>KeyboardEventArgs.Key of the Enter key.</summary>
            public const string Enter = "Enter";
        }
    }

    /// <summary>
    /// Ids of history records that the test views name by hand.
    /// </summary>
    internal static class HistoryIds
    {
        /// <summary>
        /// The id the system profile tool writes its records under (SoftwareTab's SystemProfileTestId).
        /// </summary>
        internal const string SystemProfileHistoryId = "a1b2c3d4-e5f6-7890-abcd-ef1234567890";
    }

    internal enum LogRecordSource
    {
        InitialDiscoveryTest,
    }

    internal record LogRecordSourceMapping(string HistoryId);

    internal static class LogRecordSourceMappings
    {
        /// <summary>
        /// The initial discovery record id is the one SystemConfigurationLogger writes.
        /// </summary>
        internal static readonly IReadOnlyDictionary<LogRecordSource, LogRecordSourceMapping> IdHistoryMapping =
            new Dictionary<LogRecordSource, LogRecordSourceMapping>
            {
                [LogRecordSource.InitialDiscoveryTest] = new LogRecordSourceMapping("442B9895-5A21-45B9-A089-958EF2F954F8"),
            };
    }

    /// <summary>
    /// Id of the records the tool install step writes; its value is not in the repo, so the empty
    /// Guid stands for it (no real record carries it).
    /// </summary>
    internal static class ToolInstallId
    {
        internal const string Id = "00000000-0000-0000-0000-000000000000";
    }

    /// <summary>
    /// Error codes the troubleshooting flow compares against; the value is not in the repo, so a
    /// private-use character stands for it that no tool error code contains.
    /// </summary>
    internal static class ErrorCodes
    {
        internal const string HardwareNotSupported = "\uE000";
    }
}

namespace ZALRIRA.SharedLib.Constants
{
    /// <summary>
    /// Windows event log sources of the interaction tracker.
    /// </summary>
    internal enum EventSource
    {
        Interaction,
        Privacy,
    }

    internal static class EventSources
    {
        internal static string GetName(EventSource source) => source.ToString();
    }

    /// <summary>
    /// Event log messages of the interaction tracker.
    /// </summary>
    internal static class Messages
    {
        internal const string PrivacyOptInGiven = "Privacy opt-in given";
        internal const string PrivacyOptInRevoked = "Privacy opt-in revoked";
    }
}
