using System;
using System.Security.Cryptography;
using System.Text;

namespace CDXCore.Constants
{
    /// <summary>
    /// Names of the drive diagnoses and their ids. A task name is its text without spaces; an id
    /// is derived from the task name, so it stays the same from run to run.
    /// </summary>
    public static class CdxMisc
    {
        public const string DrivesDiagnosisShortText = "Drives Diagnosis Short";
        public const string DiagnosisShortText = "Drives Diagnosis Short";
        public const string DrivesDiagnosisExtendedText = "Drives Diagnosis Extended";
        public const string DiagnosisExtendedText = "Drives Diagnosis Extended";
        public const string DriveDiagnosisText = "Drives Diagnosis";
        public const string DrivesDiagnosisText = "Drives Diagnosis";

        public static readonly Lazy<string> ShortDiagnosticMetaDataGuid = new Lazy<string>(() => NameGuid(TaskString(DrivesDiagnosisShortText)));
        public static readonly Lazy<string> ExtendedDiagnosticMetaDataGuid = new Lazy<string>(() => NameGuid(TaskString(DrivesDiagnosisExtendedText)));
        public static readonly Lazy<string> DefaultDiagnosticMetaDataGuid = new Lazy<string>(() => NameGuid(TaskString(DriveDiagnosisText)));

        public static string TaskString(string text) => (text ?? string.Empty).Replace(" ", string.Empty);

        private static string NameGuid(string name)
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(name));
            return new Guid(hash).ToString();
        }
    }
}
