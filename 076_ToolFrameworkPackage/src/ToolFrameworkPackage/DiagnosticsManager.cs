#region Namespaces

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage.HpInstrumentedBios;
using ToolFrameworkPackage.AlneTo;
using ToolFrameworkPackage.Uefi;
using ToolFrameworkPackage.Wmi;


#endregion

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Diagnostics service
    /// </summary>
    public partial class DiagnosticsManager : IInitialize<DiagnosticsManager>
    {
        /// <summary>
        /// Minimum UEFI Diagnostics version for thermal tests
        /// </summary>
        public const int UEFI_THERMAL_MINIMUM_VERSION = 708;

        /// <summary>
        /// Minimum UEFI Diagnostics version for F2 method
        /// </summary>
        public const int UEFI_F2_MINIMUM_VERSION = 803;

        /// <summary>
        /// Common UEFI Test Guid and  overwrite string.
        /// </summary>
        public const string UEFI_TEST_BASE_GUID_STRING = "98ADC099-8A68-420F-A0E5-3C3ED8A0____";

        /// <summary>
        /// Local UEFI test definition file path
        /// </summary>
        public const string UEFI_TEST_DEFINITIONS_FILE = @"C:\Windows\HP\UEFIDefinitions.json";

        /// <summary>
        /// Path to UEFI Diagnostics files
        /// </summary>
        internal const string UEFI_DIAGNOSTICS_PATH = @"efi\HP\SystemDiags\";
        /// <summary>
        /// Windows part of the Cee ment
        /// </summary>
        internal const string WINDOWS_CEEMENT_FILE = UEFI_DIAGNOSTICS_PATH + @"HpHwDiags.cee";
        /// <summary>
        /// Name of the UEFI Ceement file for test results
        /// </summary>
        internal const string UEFI_CEEMENT_FILE = UEFI_DIAGNOSTICS_PATH + @"SystemDiagsCeeHistory.log";
        /// <summary>
        /// WinUEFI trace file name
        /// </summary>
        internal const string UEFI_TRACE_FILE = UEFI_DIAGNOSTICS_PATH + @"SystemDiags.log";
        /// <summary>
        /// Template for Html log file. 'SN' is a placeholder for the serial number
        /// </summary>
        internal const string UEFI_HTML_TEMPLATE = UEFI_DIAGNOSTICS_PATH + @"SystemDiags-<<SN>>.html";
        /// <summary>
        /// WinUefi XML file name
        /// </summary>
        internal const string UEFI_FACTORY_XML = UEFI_DIAGNOSTICS_PATH + @"factory.xml";

        internal const string UEFI_DLL_MARKER = @"C:\Windows\HP\HpUefiSupport.dll";

        /// <summary>
        /// HpHwDiags launch marker
        /// </summary>
        internal const string HPHWDIAGS_LAUNCH_MARKER = UEFI_DIAGNOSTICS_PATH + @"HpHwDiag.tag";

        internal const string UEFI_TESTCOVERAGE_FILE = UEFI_DIAGNOSTICS_PATH + @"TestCoverage.json";

        private readonly IAlneTo hpWmi;
        /// <summary>
        /// A path rooted on the mounted partition. The UEFI_* constants above are relative and use
        /// backslashes without a leading separator.
        /// </summary>
        private const string HP_EFI_PATH = @"\EFI\HP";
        private const string SYSDIAGS_PATH = HP_EFI_PATH + @"\SystemDiags";
        private const string DMI_INFO_FILE = @"diw.efi";
        private const string BIOS_FLAGS_PATH = HP_EFI_PATH + @"\BIOS";
        private const string SYSINFO_PATH_BYTES = BIOS_FLAGS_PATH + @"\" + DMI_INFO_FILE;
        private const string DMI_INFO_PATH_BYTES = SYSDIAGS_PATH + @"\" + DMI_INFO_FILE;

        private readonly ISystemInfo SystemInfo;
        private EventLoggerApi eventLoggerApi;
        private UefiTestDefinitions uefiTestDefinitions { get; set; }
        private readonly Smbios smbios;


        /// <summary>
        /// Minimum version for uefi diagnostics
        /// </summary>
        internal const int MIN_UEFIDIAGNOSTICSVERSION = 708;
        /// <summary>
        /// Legacy number of telemetry records per upload to AIP file and Azure
        /// </summary>
        internal const int MAX_TELEMETRY_RECORDS_PER_UPLOAD = 10;


        /// <summary>
        /// Runs the pin check only for the W family class. Every other class passes without reading
        /// the pin value.
        /// </summary>
        private bool CheckPinCycleMeetsCriteria()
        {
            if (this.HpProductFamily.FamilyClass != HPFamilyClass.W)
            {
                AddTrace($"product pins not read {nameof(CheckPinCycleMeetsCriteria)} only works on commercial products");
                return true;
            }

            PinProcessCycle ppc = new PinProcessCycle();
            string ppcting = ppc.IsValid ? ": " : " were not found";
            {
                AddTrace($"Pinning cycle = {ppc.Value}{($" based on registry entries in the EFI variable {ppcting}")}");
                Int32 vint = 0;
                if (ppc.IsValid)
                {
                    Int32.TryParse(ppc.Value, NumberStyles.HexNumber, null, out vint);
                }

                // A missing or unparsable pin value leaves vint at 0, so the check fails. The
                // value is read as hex: "20C2" parses to 8386, which is exactly the threshold and
                // passes.
                if (vint < 0x20C2)     // 8386 decimal
                {

                    AddTrace("This HP system is not pinned. Continued return to factory is not allowed.");
                    return false;
                }
                else
                {
                    AddTrace("This HP system meets Pinning criteria.");
                    return true;
                }
            }
        }


        /// <summary>
        /// Check pinning version to confirm against minimum pinning version
        /// </summary>
        /// <param name="pinCycleVersion">The minimum pinning version</param>
        public bool CheckPinCycleMeetsCriteria(int pinCycleVersion)
        {
            if (this.HpProductFamily.FamilyClass != HPFamilyClass.W)
            {
                AddTrace($"product pins not read {nameof(CheckPinCycleMeetsCriteria)} only works on commercial products");
                return true;
            }

            PinProcessCycle ppc = new PinProcessCycle();
            string ppcting = ppc.IsValid ? ": " : " were not found";
            {
                AddTrace($"Pinning cycle = {ppc.Value}{($" based on registry entries in the EFI variable {ppcting}")}");
                Int32 vint = 0;
                if (ppc.IsValid)
                {
                    Int32.TryParse(ppc.Value, NumberStyles.HexNumber, null, out vint);
                }

                // As in the parameterless overload, a value equal to pinCycleVersion passes.
                // Only a smaller value fails.
                if (vint < pinCycleVersion)
                {

                    AddTrace("This HP system is not pinned. Continued return to factory is not allowed.");
                    return false;
                }
                else
                {
                    AddTrace("This HP system meets Pinning criteria.");
                    return true;
                }
            }
        }

        /// <summary>
        /// Check fast boot is not on
        /// </summary>
        public bool CheckFastBootMeetsCriteria()
        {
            // This is the inverse of the pin check. The W family class always passes, and fast
            // boot is read only on other classes.
            if (this.HpProductFamily.FamilyClass == HPFamilyClass.W)
            {
                AddTrace($"Fast Boot not read {nameof(CheckFastBootMeetsCriteria)} only works on consumer products");
                return true; // only return false on consumer products
            }

            FastBoot fb = new FastBoot();
            AddTrace($"FastBoot = {fb.Value}");

            // Only the exact value "1" blocks. Any other value, including empty, passes.
            if (fb.Value.Equals("1", StringComparison.InvariantCultureIgnoreCase))
            {
                AddTrace("This HP system has fast boot on. Continued return to factory is not allowed.");
                return false;
            }
            else
            {
                AddTrace("This HP system meets FastBoot criteria.");
                return true;
            }
        }

        /// <summary>
        /// Check to see if bitlocker is on
        /// </summary>
        public bool CheckBitLockerMeetsCriteria()
        {
            // A null IsHomeEdition counts as not home, so the volume check still runs.
            if (SystemInfo.IsHomeEdition.GetValueOrDefault())
            {
                AddTrace("skipping bitlocker check for system with home OS");
                return true;  // always return true on home editions
            }

            List<Win32_EncryptableVolume> encryptableVolumes = Win32_EncryptableVolume.Get();
            // The result depends only on whether some volume is initialized for protection.
            // isBitLockerDisabled is only traced. An empty volume list passes.
            bool isVolumeInitializedForProtection = encryptableVolumes.Any(p => p.IsVolumeInitializedForProtection);
            bool isBitLockerDisabled = !encryptableVolumes.Any(p => (p.ProtectionStatus != 0));

            AddTrace("CheckBitLockerMeetsCriteria: " +
                (isVolumeInitializedForProtection ? string.Empty : "BitLocker is not on") +
                ".");

            if (isVolumeInitializedForProtection)
            {
                AddTrace("Is BitLocker off = " +
                    (isBitLockerDisabled ? "TRUE" : "FALSE") + ".");
            }

            if (isVolumeInitializedForProtection)
            {
                AddTrace("This HP system has BitLocker on. Continued return to factory is not allowed.");
                return false;
            }
            AddTrace("This HP system meets BitLocker criteria.");
            return true;
        }

        /// <summary>
        /// Check UEFI Diagnostics presence and minimum version
        /// </summary>
        /// <param name="minimumVersion">The minimum version required, in integer format, two decimal places, period removed (ie 809 for 8.0.9)</param>
        public bool CheckUefiDiagnosticsVersionMeetsCriteria(int minimumVersion)
        {
            if (!File.Exists(UEFI_DLL_MARKER)) // fails if the UEFI files is not present, indicating missing on UEFI partition.
            {
                AddTrace("UEFI Content file version check");
                AddTrace("UEFI Diagnostics file not found. It's either not installed or we don't have access to read it. Invalid configuration");

                return false;
            }

            UefiDiagnosticsVersion = FileVersionInfo.GetVersionInfo(UEFI_DLL_MARKER);
            // Packs the file version as major * 100 + minor, so 8.3 gives 803 and 7.8 gives 708.
            // This is the same scale as the UEFI_*_MINIMUM_VERSION constants. A minor part of 100
            // or more would run into the next major value.
            computedUefiDiagnosticsVersion = (UefiDiagnosticsVersion.FileMajorPart * 100) + UefiDiagnosticsVersion.FileMinorPart;

            if (computedUefiDiagnosticsVersion < minimumVersion)
            {
                AddTrace($"This device only supports UEFI Diagnostics and does not meet the minimum version requirement of ({minimumVersion / 100:X2}.{minimumVersion % 100:X2}).");
                AddTrace("This HP system does not meet UEFI Diagnostics version criteria.");
                return false;
            }

            AddTrace($"This device supports UEFI Diagnostics ({UefiDiagnosticsVersion.FileMajorPart}.{UefiDiagnosticsVersion.FileMinorPart}.");
            AddTrace("This HP system meets UEFI Diagnostics version criteria.");
            return true;
        }

        private bool FindUefiDiagnosticsExecutable(SystemMountPoint rootedMountedPartition)
        {
            if (!File.Exists(UEFI_DLL_MARKER)) // fails if the UEFI files is not present, indicating missing on UEFI partition.
            {
                AddTrace($"UEFI Content file version check");
                AddTrace("UEFI Diagnostics file not found. It's either not installed or we don't have access to read it. Invalid configuration");

                return false;
            }

            if (!rootedMountedPartition.DirectoryExists(SYSDIAGS_PATH)) // Directory does not exist, indicating missing on UEFI partition.
            {
                AddTrace($"UEFI Content directory version check");
                AddTrace("UEFI Diagnostics file not found. It's either not installed or we don't have access to read it. Invalid configuration");
                return false;
            }

            // Keeps only names containing "winuefi", in any case. When several match, the first
            // one in the order GetFiles returns is used.
            List<string> exeList = rootedMountedPartition.GetFiles(SYSDIAGS_PATH, UEFI_TEST_DEFINITIONS_FILE)
                .Where(f => f.ToLowerInvariant().Contains("winuefi")).ToList();
            if (exeList.Count() == 0)
            {
                AddTrace($"UEFI Content file version check");
                AddTrace("UEFI Diagnostics file not found. It's either not installed or we don't have access to read it. Invalid configuration");

                return false;
            }

            UefiExecutable = exeList.First();
            UefiDiagnosticsVersion = FileVersionInfo.GetVersionInfo(UEFI_DLL_MARKER);
            computedUefiDiagnosticsVersion = (UefiDiagnosticsVersion.FileMajorPart * 100) + UefiDiagnosticsVersion.FileMinorPart;

            AddTrace($"UEFI Diagnostics version {UefiDiagnosticsVersion.FileMajorPart}.{UefiDiagnosticsVersion.FileMinorPart} in path @ {UefiExecutable}");


            return true;
        }

        private bool CheckUefiDiagnosticsVersionMeetsCriteria(SystemMountPoint rootedMountedPartition)
        {
            if (!File.Exists(UEFI_DLL_MARKER)) // fails if the UEFI files is not present, indicating missing on UEFI partition.
            {
                AddTrace($"UEFI Content file version check");
                AddTrace("UEFI Diagnostics file not found. It's either not installed or we don't have access to read it. Invalid configuration");

                return false;
            }

            if (!rootedMountedPartition.DirectoryExists(SYSDIAGS_PATH)) // Directory does not exist, indicating missing on UEFI partition.
            {
                AddTrace($"UEFI Content directory version check");
                AddTrace("UEFI Diagnostics file not found. It's either not installed or we don't have access to read it. Invalid configuration");
                return false;
            }

            List<string> exeList = rootedMountedPartition.GetFiles(SYSDIAGS_PATH, "*")
                .Where(f => f.ToLowerInvariant().Contains("winuefi")).ToList();
            if (exeList.Count() == 0)
            {
                AddTrace($"UEFI Content file version check");
                AddTrace("UEFI Diagnostics file not found. It's either not installed or we don't have access to read it. Invalid configuration");

                return false;
            }

            UefiExecutable = exeList.First();
            UefiDiagnosticsVersion = FileVersionInfo.GetVersionInfo(UEFI_DLL_MARKER);
            computedUefiDiagnosticsVersion = (UefiDiagnosticsVersion.FileMajorPart * 100) + UefiDiagnosticsVersion.FileMinorPart;

            // This threshold has the same value as UEFI_THERMAL_MINIMUM_VERSION. On success,
            // UefiExecutable and UefiDiagnosticsVersion are set before this check runs.
            if (computedUefiDiagnosticsVersion < 708)
            {
                AddTrace($"UEFI Diagnostics does not meet the minimum version requirement to support thermal tests");
                AddTrace("UEFI Diagnostics file not found. It's either not installed or we don't have access to read it. Invalid configuration");

                return false;
            }

            AddTrace($"This device supports UEFI Diagnostics ({UefiDiagnosticsVersion.FileMajorPart}.{UefiDiagnosticsVersion.FileMinorPart}) in path @ {UefiExecutable}");
            AddTrace("UEFI Diagnostics version supports thermal tests");

            return true;
        }

        private void AddTrace(string message)
        {
            // Each entry is stamped with local time. The text keeps growing for the object's
            // lifetime and is copied whole into every GetUefiContext result.
            Trace += $"{DateTime.Now} {message}{Environment.NewLine}";
        }

        private void WriteFactoryXml(SystemMountPoint rootedMountedPartition, List<TestDescription> tests)
        {
            TestListBuilder factoryXml = new TestListBuilder();
            foreach (TestDescription test in tests)
            {
                // Overwrites FileName on the caller's TestDescription objects. The caller's list
                // is changed as well as the XML.
                test.FileName = UefiExecutable;
                factoryXml.AddTest(test);
            }
            rootedMountedPartition.WriteAllText(UEFI_FACTORY_XML, factoryXml.ToXml());
        }

        /// <summary>
        /// Write the factory XML describing the tests to run
        /// </summary>
        /// <param name="tests">The tests to write</param>
        public void MakeFactoryXml(List<TestDescription> tests)
        {
            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                WriteFactoryXml(rootedMountedPartition, tests);
            }
        }

        private bool GetMemoryTestResult(out UefiResult result)
        {
            result = null;
            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                if (!rootedMountedPartition.FileExists(WINDOWS_CEEMENT_FILE))
                {
                    AddTrace("No pending UEFI test result found");
                    return false;
                }
                // The memory result is built without a creation time. The thermal path passes the
                // file's creation time.
                result = new UefiResult(rootedMountedPartition, null);
                return true;
            }
        }

        private bool GetThermalTestResult(string resultPath, out UefiResult testResult)
        {
            testResult = null;
            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                if (!rootedMountedPartition.FileExists(resultPath))
                {
                    AddTrace("No pending UEFI test result found");
                    return false;
                }
                DateTime creationTime = rootedMountedPartition.GetCreationTime(resultPath);
                testResult = new UefiResult(rootedMountedPartition, creationTime);
                return true;
            }
        }

        private bool WasUefiDiagnosticsLaunched()
        {
            ICynotroBDataOut result = hpWmi.RunHpWmiCmd(AlneTo.AlneTo.GetUefiDiagnosticRun);
            if (result == null)
            {
                AddTrace("UEFI Diagnostics run state could not be read");
                return false;
            }

            if (!result.IsSuccess)
            {
                AddTrace("UEFI Diagnostics run state request failed");
                return false;
            }

            // If the firmware returns no data, a 2-byte zeroed buffer is parsed in its place.
            Command_1_1D runState = new Command_1_1D(result.Data ?? new byte[2]);
            AddTrace($"UEFI Diagnostics run state: {runState}");
            return !runState.DiagnosticsNotLaunched;
        }

        private bool ClearUefiDiagnosticsRun()
        {
            if (!WasUefiDiagnosticsLaunched())
            {
                return true;
            }

            // A null or failed firmware reply reports failure. Nothing to clear counts as success.
            return hpWmi.RunHpWmiCmd(AlneTo.AlneTo.NoRunCommand)?.IsSuccess ?? false;
        }

        private bool GetUefiTestResult(Guid id, out UefiResult result)
        {
            result = null;
            // A missing launch is only traced. The result files are still read, so a stale result
            // can be returned.
            if (!WasUefiDiagnosticsLaunched())
            {
                AddTrace("UEFI Diagnostics run was not detected");
            }

            if (id == UEFI_MEMORY_TEST_ID)
            {
                return GetMemoryTestResult(out result);
            }

            return GetThermalTestResult(HPHWDIAGS_LAUNCH_MARKER, out result);
        }

        private void ResetUefiExecutionEnvironment(SystemMountPoint rootedMountedPartition, Guid id)
        {
            // The return value is ignored, so the staged files are deleted even if the firmware
            // flag could not be cleared.
            ClearUefiDiagnosticsRun();
            // The memory test keeps its result in the CEE file. Any other id, including Guid.Empty
            // from the public default, removes the factory XML and the pending-id file.
            if (id == UEFI_MEMORY_TEST_ID)
            {
                rootedMountedPartition.Delete(WINDOWS_CEEMENT_FILE);
            }
            else
            {
                rootedMountedPartition.Delete(UEFI_FACTORY_XML);
                rootedMountedPartition.Delete(HPHWDIAGS_LAUNCH_MARKER);
            }
            AddTrace("UEFI execution environment reset");
        }

        /// <summary>
        /// Clear the pending UEFI run and remove the staged files for the given test
        /// </summary>
        /// <param name="id">The test id</param>
        public void ResetUefiExecutionEnvironment(Guid id = default)
        {
            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                ResetUefiExecutionEnvironment(rootedMountedPartition, id);
            }
        }

        /// <summary>
        /// Stage the F2 diagnostics and request them on next boot
        /// </summary>
        public bool RunF2()
        {
            List<TestDescription> tests = new List<TestDescription>()
            {
                new TestDescription("F2", "F2 Diagnostics", null, "Interactive", string.Empty)
            };

            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                // The partition is mounted before this check and released when the check returns
                // false.
                if (!UefiDiagnosticsCanRun)
                {
                    return false;
                }

                WriteFactoryXml(rootedMountedPartition, tests);
                return hpWmi.RunHpWmiCmd(AlneTo.AlneTo.FactoryCommand)?.IsSuccess ?? false;
            }
        }

        /// <summary>
        /// Stage UEFI tests and request them on next boot
        /// </summary>
        /// <param name="tests">The tests to run</param>
        /// <param name="id">The id of the requesting test, if any</param>
        public bool Stage(List<TestDescription> tests, Guid? id = null)
        {
            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                if (!UefiDiagnosticsCanRun)
                {
                    return false;
                }

                // The pending id is written before the XML and the firmware command. If either of
                // those fails, the id stays on disk and blocks staging under a different id.
                if (id.HasValue && !SetPendingTestId(rootedMountedPartition, id))
                {
                    return false;
                }

                WriteFactoryXml(rootedMountedPartition, tests);
                ICynotroBDataOut result = hpWmi.RunHpWmiCmd(AlneTo.AlneTo.FactoryCommand);
                if (result != null && result.IsSuccess)
                {
                    AddTrace("UEFI tests staged");
                    return true;
                }

                AddTrace("UEFI tests could not be staged");
                return false;
            }
        }

        /// <summary>
        /// Return the context for the pending UEFI test
        /// </summary>
        public UefiDiagnosticsEventArgs GetUefiContext(Guid Id, int minimumVersion = UEFI_THERMAL_MINIMUM_VERSION)
        {
            UefiDiagnosticsEventArgs args = new UefiDiagnosticsEventArgs
            {
                caller = string.Empty,
                haspendingresult = false,
                bitlockermeetscriteria = BitLockerMeetsCriteria,
                uefidiagnosticsmeetcriteria = UefiDiagnosticsMeetCriteria,
                pincyclemeetscriteria = PinCycleMeetsCriteria,
                fastbootmeetscriteria = FastBootMeetsCriteria,
                uefidiagnosticsversion = UefiDiagnosticsVersion?.ProductVersion ?? string.Empty,
                uefidiagnosticscanrun = UefiDiagnosticsCanRun,
                processName = UefiExecutable,
                ceement = new Dictionary<string, string>(),
                xml = string.Empty,
                uefidiagnosticsversionmeetscriteria = CheckUefiDiagnosticsVersionMeetsCriteria(minimumVersion),
            };

            if (Id == UEFI_MEMORY_TEST_ID) // memory test Id
            {
                args.haspendingresult = HasPendingMemoryTestResult();
            }
            else // thermal test id
            {
                try
                {
                    // Read errors are swallowed, so a failed read leaves caller empty and
                    // haspendingresult false.
                    args.caller = PendingTestId;
                }
                catch { }
                // Matches the pending file text against Id in the default Guid format, ignoring
                // case. Any extra text in the file, such as whitespace, means no pending result.
                args.haspendingresult = args.caller?.Equals(Id.ToString(), StringComparison.InvariantCultureIgnoreCase) ?? false;
            }

            UefiResult uefiTestResult = null;

            try
            {
                // The bool return is ignored. A missing result leaves uefiTestResult null and the
                // args keep their defaults.
                GetUefiTestResult(Id, out uefiTestResult);

                if (uefiTestResult != null)
                {
                    foreach (var xEl in uefiTestResult?.Element?.Descendants("test") ?? new List<XElement>())
                    {
                        string id = xEl.Attribute("id")?.Value ?? string.Empty;
                        string status = xEl.Attribute("status")?.Value ?? string.Empty;
                        // Add throws on a repeated test id. The catch below then leaves ceement
                        // partly filled and xml and testlog unset.
                        args.ceement.Add(id, status);
                    }
                    args.xml = uefiTestResult?.Element?.ToString() ?? String.Empty;
                    args.testlog = string.Join(Environment.NewLine, uefiTestResult?.Trace ?? new List<string>());
                }
            }
            catch (Exception e)
            {
                AddTrace($"GetUefiContext() Failed to read pending Test Data.) {e.Message}");
            }
            // Assigned after all the checks above, so the trace includes their messages.
            args.trace = Trace;

            return args;
        }

        private bool HasPendingMemoryTestResult()
        {
            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                return rootedMountedPartition.FileExists(WINDOWS_CEEMENT_FILE);
            }
        }

        private string PendingTestId
        {
            get
            {
                using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
                {
                    return GetPendingTestId(rootedMountedPartition);
                }
            }
        }

        private string GetPendingTestId(SystemMountPoint rootedMountedPartition)
        {
            string caller = null;

            if (rootedMountedPartition.FileExists(HPHWDIAGS_LAUNCH_MARKER))
            {
                caller = rootedMountedPartition.ReadAllText(HPHWDIAGS_LAUNCH_MARKER);
            }
            return caller;
        }

        private bool SetPendingTestId(SystemMountPoint rootedMountedPartition, Guid? id = null)
        {
            if (id == null)
            {
                return true;
            }

            string callerGuidString = id.Value.ToString();
            string previousPending = GetPendingTestId(rootedMountedPartition);

            // Staging is refused while a different id is pending; the same id can be staged again.
            // This compare is exact and case-sensitive. GetUefiContext compares ignoring case.
            if (previousPending != null && previousPending != callerGuidString)
            {
                return false;
            }

            rootedMountedPartition.WriteAllText(HPHWDIAGS_LAUNCH_MARKER, callerGuidString);

            return true;
        }

        /// <summary>
        /// Check health of the UEFI partition
        /// </summary>
        /// <returns>returns 0xFFFFFFFF, system error condition.(invalid drive handle,WMI Call fail,invalid partition letter) else returns HPQLABS error code</returns>
        public uint CheckUefiPartitionHealth()
        {
            // chkdsk the partition to verify it is healthy and reusable
            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                // 0xFFFFFFFF means a system-level failure such as a bad handle, a failed WMI call
                // or a bad drive letter. Any other value is the checker's own code.
                return rootedMountedPartition.WmiChkdsk();
            }
        }

        #region properties
        private IHpProductFamily HpProductFamily { get; }

        /// <summary>
        /// Trace log collecting all trace statements.
        /// </summary>
        public string Trace { get; private set; } = String.Empty;

        /// <summary>
        /// Flag indicating whether or not the UEFI Diagnostics content meets the criteria for verification testing.
        /// </summary>
        public bool UefiDiagnosticsMeetCriteria { get; private set; }

        /// <summary>
        /// Flag indicating whether or not the Pin Cycle meets the criteria for verification testing.
        /// </summary>
        public bool PinCycleMeetsCriteria { get; private set; }

        /// <summary>
        /// Flag indicating whether or not the Fast Boot meets the criteria for verification testing.
        /// </summary>
        public bool FastBootMeetsCriteria { get; private set; }

        /// <summary>
        /// Flag indicating whether or not the BitLocker meets the criteria for verification testing.
        /// </summary>
        public bool BitLockerMeetsCriteria { get; private set; }

        /// <summary>
        /// Version information of the installed UEFI Diagnostics.
        /// </summary>
        public FileVersionInfo UefiDiagnosticsVersion { get; private set; }
        int computedUefiDiagnosticsVersion;

        /// <summary>
        /// Flag indicating whether or not UEFI test can be run.
        /// </summary>
        public bool UefiDiagnosticsCanRun { get; private set; } = false;

        #endregion

        #region members

        /// <summary>
        /// Compared with test ids to choose between the memory result path, which uses the CEE
        /// file, and the path for all other tests.
        /// </summary>
        private readonly Guid UEFI_MEMORY_TEST_ID = Guid.Parse("1169C260-B82A-4F2E-B148-42B1E3EB7C67");
        #endregion

        /// <summary>
        /// Path of the UEFI Diagnostics executable
        /// </summary>
        public string UefiExecutable { get; private set; } = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public DiagnosticsManager(ILocalizeContext localize, Smbios smbiosTable, IAlneTo wmiBios, IHpProductFamily hpFamily, ISystemInfo systemInfo)
        {
            eventLoggerApi = new EventLoggerApi();
            uefiTestDefinitions = new UefiTestDefinitions(localize, UEFI_TEST_DEFINITIONS_FILE);

            this.HpProductFamily = hpFamily;
            smbios = smbiosTable;
            hpWmi = wmiBios;
            SystemInfo = systemInfo;
        }

        /// <summary>
        /// Initialize the diagnostics manager's capabilities.
        /// </summary>
        public async Task<DiagnosticsManager> Initialize()
        {
            // chkdsk the partition to verify it is healthy and reusable
            CheckUefiPartitionHealth();

            // upload pending test results, if any (and write a new history record with details)
            await UploadPendingTelemetryRecordsAsync();

            using (SystemMountPoint rootedMountedPartition = new SystemMountPoint())
            {
                PinCycleMeetsCriteria = CheckPinCycleMeetsCriteria();
                FastBootMeetsCriteria = CheckFastBootMeetsCriteria();
                BitLockerMeetsCriteria = CheckBitLockerMeetsCriteria();

                UefiDiagnosticsMeetCriteria = CheckUefiDiagnosticsVersionMeetsCriteria(rootedMountedPartition);

                // the HP client components don't perform this function, so we will at this time as part of the HP Diagnostic services initialization. 
                UefiDiagnosticsCanRun = UefiDiagnosticsMeetCriteria && PinCycleMeetsCriteria && FastBootMeetsCriteria && BitLockerMeetsCriteria;

                // Two hex digits each for major and minor, followed by the table bytes as text.
                // Major 3 and minor 2 give "0302" followed by the bytes.
                string oemInfo = $"{smbios.Major:X2}{smbios.Minor:X2}{smbios.BytesAsString}";

                // Each copy is written only if its target directory already exists. Neither
                // directory is ever created here.
                if (rootedMountedPartition.DirectoryExists(BIOS_FLAGS_PATH))
                {
                    rootedMountedPartition.WriteAllText(SYSINFO_PATH_BYTES, oemInfo);
                }

                if (rootedMountedPartition.DirectoryExists(SYSDIAGS_PATH))
                {
                    rootedMountedPartition.WriteAllText(DMI_INFO_PATH_BYTES, oemInfo);
                }
            }

            return this;
        }

        /// <summary>
        /// Upload and clear pending test results asynchronously from CEE file
        /// </summary>
        /// <param name="ceementPath">The path to the CEE file to write</param>
        /// <param name="tracePath">The path to the UEFI handoff or post test trace file</param>
        public async Task<List<UefiHistoryRecord>> UploadPendingTelemetryRecordsAsync(string ceementPath, string tracePath)
        {
            UefiHistory history = new UefiHistory(eventLoggerApi, uefiTestDefinitions, ceementPath, tracePath);
            var records = await history.UploadPendingTelemetryRecordsAsync();
            // Only the record list is returned. The second tuple item is dropped.
            return records.Item1;
        }

        /// <summary>
        /// Return pending test results synchronously from CEE file
        /// </summary>
        /// <param name="ceementPath">The path to the CEE file to write</param>
        /// <param name="tracePath">The path to the UEFI handoff or post test trace file</param>
        public List<UefiHistoryRecord> GetPendingTelemetryRecords(string ceementPath, string tracePath)
        {
            UefiHistory history = new UefiHistory(eventLoggerApi, uefiTestDefinitions, ceementPath, tracePath);
            return history.GetPendingTelemetryRecords(out _);
        }

        /// <summary>
        /// "090101" parses as yyMMdd to 1 January 2009.
        /// </summary>
        internal static DateTime TELEMETRY_RECORDS_KEEP_AFTER = DateTime.ParseExact("090101", "yyMMdd", CultureInfo.InvariantCulture);   // january first, 2009

        /// <summary>
        /// Upload and clear pending test results asynchronously (and write a new history record with details)
        /// </summary>
        /// <param name="useWindowsCeement">Whether to write the internal CEE file or not</param>
        public async Task<List<UefiHistoryRecord>> UploadPendingTelemetryRecordsAsync(bool useWindowsCeement = false)
        {
            UefiHistory history = new UefiHistory(eventLoggerApi, uefiTestDefinitions, useWindowsCeement);
            var records = await history.UploadPendingTelemetryRecordsAsync();
            return records.Item1;
        }

        /// <summary>
        /// Return pending test results synchronically (and write a new history record with details)
        /// </summary>
        /// <param name="useWindowsCeement">Whether to write the internal CEE file or not</param>
        public List<UefiHistoryRecord> GetPendingTelemetryRecords(bool useWindowsCeement = false)
        {
            UefiHistory history = new UefiHistory(eventLoggerApi, uefiTestDefinitions, useWindowsCeement);
            return history.GetPendingTelemetryRecords(out _);
        }
    }
}
