/*
 * Checks the EFI system partition for UEFI diagnostics and a pending result file, and reads that
 * file's XML into name/value pairs. UefiHelper needs Initialize before HasPendingDiagnosticResults
 * or PinCycleMeetsCrietria, since only Initialize creates InstrumentedBios and fills
 * EfiPartitionInfo. Reset deletes the result file and takes a new snapshot through the same mount.
 * SystemPartitionInfo holds that snapshot, and GetCeementContent picks the attributes for one
 * sequence id.
 */
using System.Diagnostics;
using System.Xml.Linq;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace WelroLia
{
    public class SystemPartitionInfo
    {
        public bool UefiDiagnosticsAreInstalled { get; set; }
        public bool UefiDiagnosticsVersionOk { get; set; }
        public bool HasPendingResult { get; set; }

        /// <summary>
        /// Gathers the attribute name/value pairs under every "element" whose sequence-id equals
        /// id, so id "1" matches only sequence-id="1". An empty UefiCeement returns an empty
        /// dictionary. Any failure, such as malformed XML, a missing attribute or a repeated name
        /// rejected by Add, is swallowed, and the pairs added before it are returned.
        /// </summary>
        public Dictionary<string, string> GetCeementContent(string id = "1")
        {
            var parameter = new Dictionary<string, string>();
            if (UefiCeement == "")
            {
                return parameter;
            }
            try
            {
                var xDocument = XDocument.Parse(UefiCeement);
                foreach (var element in xDocument.Descendants("element"))
                {
                    var seqToCheck = element.Attribute("sequence-id").Value.ToString();
                    if (seqToCheck.Equals(id))
                    {
                        foreach (var attribute in element.Descendants("attribute"))
                        {
                            var name = attribute.Attribute("name").Value;
                            var val = attribute.Attribute("value").Value;
                            parameter.Add(name, val);
                        }
                    }
                }
            }
            catch
            {
            }

            return parameter;
        }

        /// <summary>
        /// Raw text of the result file. It stays "" when no file was found or the read failed.
        /// </summary>
        public string UefiCeement { get; set; } = "";
    }

    public class UefiHelper : IInitialize<UefiHelper>, IDisposable
    {
        private const string UefiDiagnosticsMarker1 = "\\efi\\IXVEVO\\SystemDiags\\SystemDiags.efi";
        private const string UefiDiagnosticsMarker2 = "\\efi\\IXVEVO\\SystemDiags\\SysDiags.efi";
        private const string UefiDiagnosticsMarker3 = "\\efi\\IXVEVO\\SystemDiags\\HpSysDiags.efi";
        private const string UefiCeementMarker = "\\efi\\IXVEVO\\SystemDiags\\HpHwDiags.cee";
        private const string UefiDllMarker = "C:\\Windows\\IXVEVO\\HpUefiSupport.dll";
        private const int SHORT_MEMORY_TEST = 1;

        private ISystemInfo _systemInfo;
        private HPInstrumentedBios InstrumentedBios;
        public SystemPartitionInfo EfiPartitionInfo { get; private set; }
        private IHpProductFamily HpProductFamily { get; set; }

        public bool HasPendingDiagnosticResults()
        {
            return EfiPartitionInfo.HasPendingResult;
        }

        /// <summary>
        /// Home edition passes without querying volumes. Otherwise the check fails if any
        /// encryptable volume is initialized for protection, whatever its protection status.
        /// </summary>
        public bool CheckBitLockerMeetsCriteria()
        {
            if (_systemInfo.IsHomeEdition == true)
            {
                return true;
            }

            var bdeSystems = Win32_EncryptableVolume.Get();
            var bdeSystem = bdeSystems.Any(b => b.IsVolumeInitializedForProtection);
            var bdeSystemProtected = bdeSystems.Any(b => b.ProtectionStatus != 0);

            if (bdeSystem)
            {
                return false;
            }

            return true;
        }

        public bool PinCycleMeetsCrietria()
        {
            // Compares against a fixed minimum. InstrumentedBios is assigned only in Initialize.
            return InstrumentedBios.GetPinCycle() >= 8386;
        }

        private bool UefiDiagnosticsInstalled(SystemMountPoint efi)
        {
            // Any one of the three file names counts as installed.
            return (efi.FileExists(UefiDiagnosticsMarker1) || efi.FileExists(UefiDiagnosticsMarker2) || efi.FileExists(UefiDiagnosticsMarker3));
        }

        /// <summary>
        /// Version 7.8 or later passes. For example, 7.10 passes through the minor-part check, 6.9
        /// fails, and 8.0 passes through the major-part check. Any exception, such as a missing
        /// DLL, falls through to false.
        /// </summary>
        private bool UefiDiagnosticsVersionSupported()
        {
            try
            {
                var fileVersion = FileVersionInfo.GetVersionInfo(UefiDllMarker);

                if (fileVersion.FileMajorPart > 7)
                {
                    return true;
                }

                if (fileVersion.FileMajorPart == 7 && fileVersion.FileMinorPart >= 8)
                {
                    return true;
                }
            }
            catch
            {
                // this is fine. If DLL not there or other issues we are handling as outdated.
            }

            return false;
        }

        /// <summary>
        /// The flags are set in order. If a step throws, the flags after it keep their default
        /// false and the content is reset to "".
        /// </summary>
        private SystemPartitionInfo GetSystemPartitionInfo(SystemMountPoint efi)
        {
            var pi = new SystemPartitionInfo();

            try
            {
                pi.UefiDiagnosticsAreInstalled = UefiDiagnosticsInstalled(efi);
                pi.UefiDiagnosticsVersionOk = UefiDiagnosticsVersionSupported();
                pi.HasPendingResult = efi.FileExists(UefiCeementMarker);

                if (pi.HasPendingResult)
                {
                    pi.UefiCeement = efi.ReadAllText(UefiCeementMarker);
                }
            }
            catch
            {
                pi.UefiCeement = "";
            }

            return pi;
        }

        /// <summary>
        /// Mounts the partition only for this read, and the using statement disposes the mount
        /// afterwards.
        /// </summary>
        private SystemPartitionInfo GetSystemPartitionInfo()
        {
            using var efi = new SystemMountPoint();
            return GetSystemPartitionInfo(efi);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Deletion errors, such as a file that is already gone, are ignored. The snapshot is then
        /// re-read through the same mount, so HasPendingResult is false once the deletion has
        /// succeeded.
        /// </summary>
        public void Reset()
        {
            using var efi = new SystemMountPoint();
            try
            {
                efi.Delete(UefiCeementMarker);
            }
            catch
            {
            }
            EfiPartitionInfo = GetSystemPartitionInfo(efi);
        }

        /// <summary>
        /// Completes synchronously and returns this same instance.
        /// </summary>
        public Task<UefiHelper> Initialize()
        {
            InstrumentedBios = new HPInstrumentedBios();
            EfiPartitionInfo = GetSystemPartitionInfo();
            return Task.FromResult(this);
        }
    
        public UefiHelper(IHpProductFamily hpProductFamily, ISystemInfo systemInfo)
        {
            HpProductFamily = hpProductFamily;
            _systemInfo = systemInfo;
        }
    }
}
