/*
 * Checks once whether the pre-boot diagnostics may run, stages a list of tests for the next boot
 * and later collects what that run produced. The first access to Instance runs Initialize, which
 * caches four criteria flags and sets UefiDiagnosticsCanRun when every flag is true. Stage claims
 * the launch marker on the system partition with the caller's Guid, writes factory.xml with the
 * discovered executable and sends FactoryCommand. ProcessUefiPendingResult builds a UefiResult
 * from the marker's creation time, and ResetUefiExecutionEnvironment removes the marker, the xml
 * and the run flag. Log appends to the Trace string, which GetUefiContext copies out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using ToolFrameworkPackage;

using Newtonsoft.Json;

namespace WelroLia.Uefi
{
    public class DiagnosticsManager
    {
        /// <summary>
        /// Sends the commands that read the run flag, clear it and request the factory run;
        /// UefiRanFromWindows, ResetUefiRunFromWindowsFlag and Stage all use this one instance.
        /// </summary>
        private AlneTo.AlneTo hpWmi = new AlneTo.AlneTo();

        /// <summary>
        /// Paths without a drive letter are relative to the mounted system partition and are read
        /// through SystemMountPoint, and UefiResult uses them too; UEFI_DLL_MARKER is the one
        /// absolute Windows path and is checked with File.Exists.
        /// </summary>
        internal const string UEFI_DIAGNOSTICS_PATH = @"efi\IXVEVO\SystemDiags\";
        internal const string WINDOWS_CEEMENT_FILE = @"efi\IXVEVO\SystemDiags\HpHwDiags.cee";
        internal const string UEFI_CEEMENT_FILE = @"efi\IXVEVO\SystemDiags\SystemDiagsCeeHistory.log";
        internal const string UEFI_TRACE_FILE = @"efi\IXVEVO\SystemDiags\SystemDiags.log";
        internal const string UEFI_HTML_TEMPLATE = @"efi\IXVEVO\SystemDiags\SystemDiags-<<SN>>.html";
        internal const string UEFI_FACTORY_XML = @"efi\IXVEVO\SystemDiags\factory.xml";
        internal const string UEFI_DLL_MARKER = @"C:\Windows\IXVEVO\HpUefiSupport.dll";
        /// <summary>
        /// Its presence means a run is staged, its text is the Guid of the caller that claimed it,
        /// and its creation time is the staging time used to filter results.
        /// </summary>
        internal const string HPHWDIAGS_LAUNCH_MARKER = "HpHwDiag.tag";
        internal const string UEFI_TESTCOVERAGE_FILE = @"efi\IXVEVO\SystemDiags\TestCoverage.txt";
        /// <summary>
        /// Compared with major * 100 + minor, so version 7.8 gives 708 and passes, while 7.7 gives
        /// 707 and fails.
        /// </summary>
        internal const int MIN_UEFIDIAGNOSTICSVERSION = 708; // 7.8

        private int computedUefiDiagnosticsVersion;

        public bool UefiDiagnosticsMeetCriteria { get; private set; }
        public bool PinCycleMeetsCriteria { get; private set; }
        public bool FastBootMeetsCriteria { get; private set; }
        public bool BitLockerMeetsCriteria { get; private set; }

        public FileVersionInfo UefiDiagnosticsVersion { get; private set; }
        /// <summary>
        /// Set only in Initialize; Stage refuses to stage anything while it is false.
        /// </summary>
        public bool UefiDiagnosticsCanRun { get; private set; }

        /// <summary>
        /// Starts null; each Log call appends one timestamped line, and string concatenation treats
        /// null as empty.
        /// </summary>
        public string Trace { get; private set; }

        /// <summary>
        /// Set to the first matching .efi file by the diagnostics check and copied into the
        /// FileName of every staged test by MakeXml; it stays null if that check fails before
        /// finding a file.
        /// </summary>
        public string uefiExecutable = null;

        /// <summary>
        /// Non-consumer families pass without the setting being read; consumer systems pass only
        /// when the hex value reaches the threshold.
        /// </summary>
        private bool CheckPinCycleMeetsCriteria()
        {
            // This only checks criteria for consumer systems
            if (SystemInfo.Instance.SystemInformation.HpProductFamily.FamilyClass != HPFamilyClass.Consumer)
            {
                this.Log("Check pin process cycle: Only use PIN Process Cycle criteria for consumer products.");
                return true;
            }
            HpInstrumentedBios.PinProcessCycle pinProcessCycle = new HpInstrumentedBios.PinProcessCycle();
            string valid = pinProcessCycle.IsValid ? "set" : "not set";
            this.Log($"Check pin process cycle: {pinProcessCycle.Value} ({valid})");
            int pinProcessCycleValue = 0;
            // An unset or unparsable value leaves 0, which fails. For example, "20C2" parses to
            // 8386 and passes, while "20C1" gives 8385 and fails.
            if (pinProcessCycle.IsValid)
            {
                int.TryParse(pinProcessCycle.Value, System.Globalization.NumberStyles.HexNumber, null, out pinProcessCycleValue);
            }
            if (pinProcessCycleValue < 0x20c2) // 0x20c2 = 8386
            {
                this.Log("Pin Process Cycle doesn't meet criteria.");
                return false;
            }
            else
            {
                this.Log("Pin Process Cycle meets criteria.");
                return true;
            }
        }

        /// <summary>
        /// Consumer systems pass outright; other systems fail only when the value equals "enable"
        /// ignoring case, so any other value passes.
        /// </summary>
        private bool CheckFastBootMeetsCriteria()
        {
            // Fast boot criteria do not apply to consumer systems
            if (SystemInfo.Instance.SystemInformation.HpProductFamily.FamilyClass == HPFamilyClass.Consumer)
            {
                this.Log("Check FastBoot: Do not use Fast boot criteria for consumer systems.");
                return true;
            }

            HpInstrumentedBios.FastBoot fastBoot = new HpInstrumentedBios.FastBoot();
            this.Log($"Check FastBoot: {fastBoot.Value}");
            if (fastBoot.Value.Equals("enable", StringComparison.InvariantCultureIgnoreCase))
            {
                this.Log("Fast Boot doesn't meet criteria.");
                return false;
            }
            else
            {
                this.Log("Fast Boot setting meets criteria (disable).");
                return true;
            }
        }

        private bool CheckBitLockerMeetsCriteria()
        {
           List<Wmi.Win32_EncryptableVolume> volumes = Wmi.Win32_EncryptableVolume.Get();
           bool isInitialized = volumes.Any(bl => bl.IsVolumeInitializedForProtection);
           // An empty volume list counts as not initialized, which passes; the protection status
           // only feeds the log message and does not affect the result.
           bool isOff = !volumes.Any(bl => bl.ProtectionStatus != 0);
            string msg = $"bit locker is {(isInitialized ? "" : "not ")}initialized.";
           if (isInitialized)
           {
              msg += $" Protection status is {(isOff ? "off" : "on")}.";
           }
           this.Log(msg);
           // The volumes are disposed before the decision because only the two booleans are needed
           // after this point.
           volumes.ForEach(v => v.Dispose());

           if (isInitialized)
           {
               this.Log("Drive encryption / Bit locker status does not meet criteria.");
               return false;
           }
           this.Log("Bit locker status meets criteria.");
           return true;
            

        }



        /// <summary>
        /// Checks run in this order: marker file, partition directory, matching .efi files, then
        /// the version of the marker file. The first failure logs and returns false, which leaves
        /// the version and executable unset.
        /// </summary>
        private bool CheckUefiDiagnosticsMeetCriteria(SystemMountPoint efi)
        {
            if (!File.Exists(UEFI_DLL_MARKER))
            {
                this.Log($"Uefi Diagnostics marker {UEFI_DLL_MARKER} deosn't exist.");
                this.Log("Uefi Diagnostics executable doesn't meet criteria");
                return false;
            }

            if (!efi.DirectoryExists(UEFI_DIAGNOSTICS_PATH))
            {
                this.Log("Directory efi\\IXVEVO\\SystemDiags\\ doesn't exist on System partition.");
                this.Log("Uefi Diagnostics executable doesn't meet criteria");
                return false;
            }
            // The name match lower-cases the file name first, so it ignores case; when several
            // files match, the first one GetFiles returns is used.
            var efiFiles = efi.GetFiles(DiagnosticsManager.UEFI_DIAGNOSTICS_PATH, "*.efi").Where(f => f.ToLowerInvariant().Contains("diag")).ToList();
            if (efiFiles.Count() == 0)
            {
                this.Log("Uefi Diagnostics executable was not found under efi\\IXVEVO\\SystemDiags\\ on system partition.");
                this.Log("Uefi Diagnostics executable doesn't meet criteria");
                return false;
            }
            uefiExecutable = efiFiles.First();
            // The version is read from the Windows-side marker file, not from the .efi executable.
            this.UefiDiagnosticsVersion = FileVersionInfo.GetVersionInfo(UEFI_DLL_MARKER);
            this.computedUefiDiagnosticsVersion = UefiDiagnosticsVersion.FileMajorPart * 100 + UefiDiagnosticsVersion.FileMinorPart;
            if (computedUefiDiagnosticsVersion < MIN_UEFIDIAGNOSTICSVERSION)
            {
                this.Log("The version of IXVEVO PC Diagnostics installed doesn't meet requirements (7.8 or higher).");
                this.Log("Uefi Diagnostics executable doesn't meet criteria");
                return false;
            }
            this.Log($"Found version {UefiDiagnosticsVersion.FileMajorPart}.{UefiDiagnosticsVersion.FileMinorPart}. Executable: {uefiExecutable}");
            this.Log("Uefi Diagnostics meet criteria");
            return true;
        }

        /// <summary>
        /// haspendingresult is true only when the launch marker exists and its text equals Id,
        /// ignoring case. The other fields copy the cached flags and Trace, and the version falls
        /// back to N/A when it was never read.
        /// </summary>
        public UefiDiagnosticsEventArgs GetUefiContext(Guid Id)
        {
            var ctx = new UefiDiagnosticsEventArgs
            {
                caller = this.GetCaller()
            };
            ctx.haspendingresult = ctx.caller?.Equals(Id.ToString(), StringComparison.InvariantCultureIgnoreCase) ?? false;
            ctx.bitlockermeetscriteria = this.BitLockerMeetsCriteria;
            ctx.uefidiagnosticsmeetcriteria = this.UefiDiagnosticsMeetCriteria;
            ctx.pincyclemeetscriteria = this.PinCycleMeetsCriteria;
            ctx.fastbootmeetscriteria = this.FastBootMeetsCriteria;
            ctx.uefidiagnosticsversion = this.UefiDiagnosticsVersion?.ProductVersion ?? "N/A";
            ctx.uefidiagnosticscanrun = this.UefiDiagnosticsCanRun;
            ctx.ceement = new Dictionary<string, string>();
            ctx.xml = "";
            ctx.trace = this.Trace;
            return ctx;
        }

        void Log(string msg)
        {
            Trace += $"{DateTime.Now} {msg}{Environment.NewLine}";
        }

        /// <summary>
        /// Overwrites FileName on each passed test with the discovered executable before
        /// serializing, then replaces factory.xml as a whole.
        /// </summary>
        void MakeXml(SystemMountPoint efi, List<TestDescription> tests)
        {
            var x = new XmlGenerator();
            foreach(TestDescription t in tests)
            {
                t.FileName = this.uefiExecutable;
                x.AddTest(t);
            }
            efi.WriteAllText(UEFI_FACTORY_XML, x.GenerateXml());
        }

        /// <summary>
        /// Returns null without the marker; otherwise the marker's creation time becomes the
        /// staging time that UefiResult uses to pick trace lines and the result element.
        /// </summary>
        UefiResult GetPendingResult(SystemMountPoint efi, string launchtag)
        {
            if (!efi.FileExists(launchtag))
            {
                return null;
            }
            DateTime creationTime = efi.GetCreationTime(launchtag);
            return new UefiResult(efi, creationTime);
        }

        /// <summary>
        /// A failed query counts as not run. Failed or canceled executions are logged, but they
        /// still count as run unless the status reports that diagnostics were not launched.
        /// </summary>
        private bool UefiRanFromWindows()
        {
            Wmi.CynotroBDataOut ret = this.hpWmi.RunHpWmiCmd(AlneTo.AlneTo.GetUefiDiagnosticRun);
            if (!ret.IsSuccess)
            {
                // Maybe the system simply doesn't support this feature
                // in that case, always take as if we didn't run.
                return false;
            }

            AlneTo.UefiLaunchStatus status = new AlneTo.UefiLaunchStatus { Data = ret.Data };
            if (status.DiagnosticsFailedToExecute)
            {
               this.Log("Last execution failed.");
            }
            else if (status.DiagnosticsCanceledByUser)
            {
               this.Log("Last execution was canceled by user.");
            }

            return !status.DiagnosticsNotLaunched;
        }

        /// <summary>
        /// Sends NoRunCommand only when the flag reads as run; it returns true when nothing needed
        /// clearing and otherwise returns the command's success.
        /// </summary>
        private bool ResetUefiRunFromWindowsFlag()
        {
            // If found, reset the run from windows flag.
            if (!this.UefiRanFromWindows())
            {
                return true;
            }
            return this.hpWmi.RunHpWmiCmd(AlneTo.AlneTo.NoRunCommand).IsSuccess;
         }


        /// <summary>
        /// Returns null unless both the run flag is set and the launch marker exists.
        /// </summary>
        public UefiResult ProcessUefiPendingResult(Guid Id)
        {
            if (!this.UefiRanFromWindows())
            {
                return null;
            }

            // The mount is disposed once GetPendingResult returns, so UefiResult has to read
            // everything it needs inside its constructor.
            using (SystemMountPoint efi = new SystemMountPoint())
            {
                if (!efi.FileExists(HPHWDIAGS_LAUNCH_MARKER))
                {
                    return null;
                }
                return this.GetPendingResult(efi, HPHWDIAGS_LAUNCH_MARKER);
            }
        }

        /// <summary>
        /// Deleting the marker releases the caller claim, so a later SetCaller accepts any Id.
        /// </summary>
        private void ResetUefiExecutionEnvironment(SystemMountPoint efi)
        {
            ResetUefiRunFromWindowsFlag();
            efi.Delete(UEFI_FACTORY_XML);
            efi.Delete(HPHWDIAGS_LAUNCH_MARKER);
            Log("Uefi environment was reset.");
        }

        public void ResetUefiExecutionEnvironment() 
        {
            using (SystemMountPoint efi = new SystemMountPoint())
            {
                this.ResetUefiExecutionEnvironment(efi);
            }
        }
        

        /*
         * Stage the test to run next time in uefi.
         * The xml scripts with the tests will be written
         * in efi\IXVEVO\SystemDiags\factory.xml file
         * */
        public bool Stage(Guid id, List<TestDescription> tests)
        {
            // Steps run in this order: the run criteria, the marker claim, the xml write and then
            // the factory command. A false from either of the first two leaves the partition
            // untouched, and after the xml is written the result reflects only the command's
            // success.
            using (SystemMountPoint efi = new SystemMountPoint())
            {
                if (!this.UefiDiagnosticsCanRun)
                {
                    return false;
                }
                if(!this.SetCaller(efi, id))
                {
                    return false;
                }
                this.MakeXml(efi, tests);
                return this.hpWmi.RunHpWmiCmd(AlneTo.AlneTo.FactoryCommand).IsSuccess;
            }
        }

        /// <summary>
        /// Mounts the partition only to read the marker, then returns its text, or null when the
        /// marker is absent.
        /// </summary>
        private string GetCaller()
        {
            string id;
            using (SystemMountPoint efi = new SystemMountPoint())
            {
                id = GetCaller(efi);
            }
            return id;
        }

        private string GetCaller(SystemMountPoint efi)
        {
            string id = null;
            if(efi.FileExists(HPHWDIAGS_LAUNCH_MARKER))
            {
                id = efi.ReadAllText(HPHWDIAGS_LAUNCH_MARKER);
            }
            return id;
        }

        /// <summary>
        /// The same Id may claim the marker again, so repeated Stage calls by one caller succeed.
        /// For example, with Guid A in the marker, Stage with A rewrites the marker, while Stage
        /// with B returns false.
        /// </summary>
        bool SetCaller(SystemMountPoint efi, Guid id)
        {
            string pId = id.ToString();
            string pt = this.GetCaller(efi);
            // Another flow is already in progress.
            if( (pt != null) && (pt != pId))
            {
                return false;
            }

            // No other flow is active, claim it
            efi.WriteAllText(HPHWDIAGS_LAUNCH_MARKER, pId);
            return true;
        }

        /// <summary>
        /// Built on the first access; the criteria flags are computed only in Initialize, so later
        /// changes on the system are not picked up.
        /// </summary>
        private static DiagnosticsManager instance = null;
        public static DiagnosticsManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DiagnosticsManager();
                    instance.Initialize();
                }
                return instance;
            }
        }

        /// <summary>
        /// All four checks run even if an earlier one fails, so Trace gets an entry for each; only
        /// the diagnostics check uses the mount.
        /// </summary>
        private void Initialize()
        {
            using (SystemMountPoint efi = new SystemMountPoint())
            {
                this.PinCycleMeetsCriteria = this.CheckPinCycleMeetsCriteria();
                this.FastBootMeetsCriteria = this.CheckFastBootMeetsCriteria();
                this.BitLockerMeetsCriteria = this.CheckBitLockerMeetsCriteria();
                this.UefiDiagnosticsMeetCriteria = this.CheckUefiDiagnosticsMeetCriteria(efi);
                this.UefiDiagnosticsCanRun = this.UefiDiagnosticsMeetCriteria
                    && this.PinCycleMeetsCriteria
                    && this.FastBootMeetsCriteria
                    && this.BitLockerMeetsCriteria;
            }
        }

        /// <summary>
        /// Private, so instances come only through Instance, which also runs Initialize.
        /// </summary>
        private DiagnosticsManager() { }

    }
}
