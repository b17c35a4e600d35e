/*
 * Turns per-drive SMART and self-test results into a pass, fail or cancel verdict, plus coded
 * output fields, for one SMART check or drive self-test run. TestedHdds is narrowed by Instance to
 * the relevant drives, which are cached on first read. FailingDrive picks the failing drive with
 * the highest hex status code, and IsCancelled, Result, ToolError and the Ceement-tagged
 * properties are all derived from that pick. The drive bitmasks map drive ids back to
 * AvailableHdds through DstIndex and UiGroupElementIndex, which are filled in on demand when none
 * are set. ToString gives the same verdict as readable text, using a status table chosen by drive
 * interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ToolFrameworkPackage;


namespace WelroLia
{
    /// <summary>
    /// Only members marked JsonProperty are serialized; the Ceement-tagged getters are computed
    /// from them each time they are read.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class WinDSTMetaData : ResultMetaData
    {
        public WinDSTMetaData()
        {

        }

        /// <summary>
        /// Status descriptions for drives that are not NVMe, keyed by the self-test code parsed
        /// from SmartCmd.Result; codes 9 to 14 have no entry and fall back to generic text in
        /// SelfTestStatusText.
        /// </summary>
        Dictionary<int, string> selfTestExecutionStrings = new Dictionary<int, string>()
        {
            { 0, "Indicates a previous self-test routine completed without error or no self-test status is available (0x0)." },
            { 1, "The self-test routine was aborted by the host (0x1)." },
            { 2, "The self-test routine was interrupted by the host with a hardware or software reset (0x2)." },
            { 3, "A fatal error or unknown test error occurred while the device was executing its self-test routine and the device was unable to complete the self-test routine (0x3)." },
            { 4, "The previous self-test completed having a test element that failed and the test element that failed is not known (0x4)." },
            { 5, "The previous self-test completed having the electrical element of the test failed (0x5)." },
            { 6, "The previous self-test completed having the servo and/or seek test element of the test failed (0x6)." },
            { 7, "The previous self-test completed having the read element of the test failed (0x7)." },
            { 8, "The previous self-test completed having a test element that failed and the device is suspected of having handling damage (0x8)." },
            { 15, "Self-test routine in progress (0xF)."},
        };

        /// <summary>
        /// The same lookup for NVMe drives, where codes 10 to 14 have no entry; ToString picks it
        /// by the IsNvme flag of the drive whose DstIndex equals the failing drive's Id.
        /// </summary>
        Dictionary<int, string> nvmeSelfTestExecutionStrings = new Dictionary<int, string>()
        {
            { 0, "Operation completed without error (SUCCESS)" },
            { 1, "Operation was aborted by a Device Self-test command (ABORTED)" },
            { 2, "Operation was aborted by a Controller Level Reset (ABORTED)" },
            { 3, "Operation was aborted due to a removal of a namespace from the namespace inventory  (ABORTED)" },
            { 4, "Operation was aborted due to the processing of a Format NVM command(ABORTED)" },
            { 5, "A fatal error or unknown test error occurred while the controller was executing the device self-test operation and the operation did not complete(ERROR)" },
            { 6, "Operation completed with a segment that failed and the segment that failed is not known(ERROR)" },
            { 7, "Operation completed with one or more failed segments and the first segment that failed is indicated in the Segment Number field(ERROR)" },
            { 8, "Operation was aborted for unknown reason(ABORTED)" },
            { 9, "Operation was aborted due to a sanitize operation(ABORTED)" },
            { 15, "Self-test routine in progress (0xF)."},
        };
        /// <summary>
        /// Codes that make IsCancelled true when a failing non-NVMe drive reports them, so the run
        /// reads as inconclusive instead of failed.
        /// </summary>
        List<_SELFTEST_EXECUTE_STATUS> SelfTestExecutionStatusIgnoreList = new List<_SELFTEST_EXECUTE_STATUS>()
        {
            _SELFTEST_EXECUTE_STATUS.STATUS_01,
            _SELFTEST_EXECUTE_STATUS.STATUS_02
        };
        /// <summary>
        /// The NVMe counterpart: codes 1 to 4, 8 and 9 mark the run cancelled, which leaves 5, 6
        /// and 7 as real NVMe failures.
        /// </summary>
        List<_SELFTEST_EXECUTE_STATUS> NvmeSelfTestExecutionStatusIgnoreList = new List<_SELFTEST_EXECUTE_STATUS>()
        {
            _SELFTEST_EXECUTE_STATUS.STATUS_01,
            _SELFTEST_EXECUTE_STATUS.STATUS_02,
            _SELFTEST_EXECUTE_STATUS.STATUS_03,
            _SELFTEST_EXECUTE_STATUS.STATUS_04,
            _SELFTEST_EXECUTE_STATUS.STATUS_08,
            _SELFTEST_EXECUTE_STATUS.STATUS_09
        };
        private bool IsErrorCodeIgnored
        {
            get
            {
                // Result is a hex string, so "07" parses to 7 and a null Result parses to 0.
                int errorCode = Convert.ToInt32(FailingDrive?.SmartCmd.Result, 16);

                IHdd disk = AvailableHdds.Where<IHdd>(h => h.DstIndex == FailingDrive.Id).FirstOrDefault();
                // Without a matching entry in AvailableHdds the drive's interface is unknown, so
                // its code counts as ignored.
                if (disk == null) { return true; }

                // Codes outside the enum, such as 0xA to 0xE, also count as ignored rather than as
                // failures.
                if (!Enum.IsDefined(typeof(_SELFTEST_EXECUTE_STATUS), errorCode)) { return true; }
                if (disk.IsNvme)
                    return NvmeSelfTestExecutionStatusIgnoreList.Contains((_SELFTEST_EXECUTE_STATUS)errorCode);
                else
                    return SelfTestExecutionStatusIgnoreList.Contains((_SELFTEST_EXECUTE_STATUS)errorCode);
            }
        }
        private _SELFTEST_EXECUTE_STATUS SelfTestExecuteStatus
        {
            get
            {
                // Only short and long self-tests carry a status; any other test, or a run with no
                // failing drive, reads as NO_ERROR, which the status tables map to entry 0.
                if (TestName != ToolName.LongDST && TestName != ToolName.ShortDST)
                { return _SELFTEST_EXECUTE_STATUS.NO_ERROR; }
                if (FailingDrive == null) { return _SELFTEST_EXECUTE_STATUS.NO_ERROR; }
                return (_SELFTEST_EXECUTE_STATUS)Convert.ToInt32(FailingDrive?.SmartCmd.Result, 16);
            }
        }
        /// <summary>
        /// Codes that don't count as a failure when FailingDrive scans drives: success and a test
        /// that is still running.
        /// </summary>
        private bool IgnoreSmartCmdStatus(_SELFTEST_EXECUTE_STATUS status)
        {
            return new List<_SELFTEST_EXECUTE_STATUS>() { _SELFTEST_EXECUTE_STATUS.NO_ERROR, _SELFTEST_EXECUTE_STATUS.TEST_IN_PROGRESS }.Contains(status);
        }

        /// <summary>
        /// The numeric values are added to the Result value in CeementResult.
        /// </summary>
        public enum ToolName
        {
            SmartCheck = 0x040,
            ShortDST = 0x050,
            LongDST = 0x060,
            OptimizedDST = 0x070,
        }

        [JsonProperty]
        public ToolName TestName { get; set; }

        [JsonProperty]
        public bool FrameworkCancelledTest { get; set; }

        [JsonProperty]
        public List<IHdd> AvailableHdds { get; set; }

        /// <summary>
        /// Drives that report SMART support; null when AvailableHdds is null.
        /// </summary>
        private IEnumerable<IHdd> SupportedHdds => AvailableHdds?.Where(h => h.SMARTSupport);

        [JsonProperty]
        public Dictionary<int, ETD_HDDInfo> TestedHdds { get; set; }


        /// <summary>
        /// Cache behind RelevantEtdInfo, filled on first read, so later changes to TestedHdds or
        /// Instance are not picked up.
        /// </summary>
        Dictionary<int, ETD_HDDInfo> relevantEtdInfo;
        private Dictionary<int, ETD_HDDInfo> RelevantEtdInfo
        {
            get
            {
                if (relevantEtdInfo == null)
                {
                    relevantEtdInfo =  GetEtdInfo(TestedHdds, Instance);
                }
                return relevantEtdInfo;
            }
        }
        [JsonProperty]
        public string Instance { get; set; }

        [JsonProperty]
        public IHdd InstanceToHdd { get; set; }

        [JsonProperty]
        public string DSTLogFile { get; set; }

        [JsonProperty]
        public string DSTCmd { get; set; }

        public override bool IsCancelled
        {
            get
            {
                // With no relevant drive there is nothing to judge, so the run counts as
                // cancelled.
                if (RelevantEtdInfo == null || RelevantEtdInfo.Count() == 0) { return true; }

                if (FrameworkCancelledTest) { return true; }
                if (FailingDrive != null)
                {
                    if (IsErrorCodeIgnored) { return true; }
                    return false;
                }
                else
                {
                    // With no failing drive, a drive still reporting 0xF (in progress) makes the
                    // result inconclusive.
                    if (RelevantEtdInfo.Values.Where(h => Convert.ToInt32(h.SmartCmd.Result, 16) == (int)_SELFTEST_EXECUTE_STATUS.TEST_IN_PROGRESS).Count() > 0)
                        return true;
                    else
                        return false;
                }

            }
            // Assignments are discarded; the value is recomputed on every read.
            set
            { }
        }
        /// <summary>
        /// Gathers the relevant drives that count as failing and returns the one with the highest
        /// hex Result, or null when none fails. SmartCheck runs judge by a nonzero SmartStatus, and
        /// other tests judge by a Result other than NO_ERROR or TEST_IN_PROGRESS. Example: drives
        /// with results "5" and "7" select the drive with "7". Recomputed on every access.
        /// </summary>
        private ETD_HDDInfo FailingDrive
        {
            get
            {
                if (RelevantEtdInfo == null) { return null; }

                List<ETD_HDDInfo> hddList = new List<ETD_HDDInfo>();
                foreach (var hddInfo in RelevantEtdInfo.Values)
                {
                    if (TestName == ToolName.SmartCheck)
                    {
                        if (hddInfo.SmartCmd.SmartStatus != 0)
                        {
                            hddList.Add(hddInfo);
                        }
                    }
                    else if (TestName != ToolName.SmartCheck)
                    {
                        if (!IgnoreSmartCmdStatus((_SELFTEST_EXECUTE_STATUS)Convert.ToInt32(hddInfo?.SmartCmd.Result, 16)))
                        {
                            hddList.Add(hddInfo);
                        }
                    }
                }
                var hdd = hddList.OrderByDescending(hddInfo => Convert.ToInt32(hddInfo.SmartCmd.Result, 16));

                return hdd?.FirstOrDefault<ETD_HDDInfo>();

            }
        }
        /// <summary>
        /// The setter discards values; -1 means no drive failed.
        /// </summary>
        public int FailingDriveIndex
        {
            get
            {
                return (FailingDrive == null ? -1 : FailingDrive.Id);
            }
            set
            { }
        }
        /// <summary>
        /// Lowercase hex of the Result value plus the ToolName value; for example, ShortDST (0x50)
        /// with a Result of value 3 gives "53".
        /// </summary>
        protected string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x");


        /// <summary>
        /// Each of these four fields holds CeementResult only when TestName matches and is empty
        /// otherwise, so a run fills at most one of them.
        /// </summary>
        [Ceement("d4")]
        public string SmartCheckTestResult { get { return (TestName == ToolName.SmartCheck ? CeementResult : ""); } }


        [Ceement("d5")]
        public string ShortDSTTestResult { get { return (TestName == ToolName.ShortDST ? CeementResult : ""); } }



        [Ceement("d6")]
        public string LongDSTTestResult { get { return (TestName == ToolName.LongDST ? CeementResult : ""); } }



        [Ceement("d7")]
        public string OptimizedDSTTestResult { get { return (TestName == ToolName.OptimizedDST ? CeementResult : ""); } }

        /// <summary>
        /// Runs only when every UiGroupElementIndex is 0. It then gives drives 1-based indices in
        /// list order and sets DstIndex to DeviceId for SMART-capable drives, or to -1 for the
        /// others. If any index is already set, nothing changes. It holds a lock on AvailableHdds
        /// throughout.
        /// </summary>
        private void PatchPre161()
        {
            lock (AvailableHdds)
            {
                if (AvailableHdds.Where<IHdd>(h => h.UiGroupElementIndex != 0).Count() == 0)
                {
                    int index = 1;
                    foreach (IHdd hdd in AvailableHdds)
                    {
                        hdd.UiGroupElementIndex = index++;
                        if (hdd.SMARTSupport)
                        {
                            hdd.DstIndex = hdd.DeviceId;
                        }
                        else
                        {
                            hdd.DstIndex = -1;
                        }
                    }
                }
            }
        }
        [Ceement("p20")]
        public string HardDriveDetected
        {
            get
            {
                if (AvailableHdds == null || AvailableHdds.Count() == 0) { return "0"; }

                // Bit (UiGroupElementIndex - 1) is set for each available drive and the mask is
                // returned in decimal; indices 1, 2 and 4 give 1 + 2 + 8 = 11.
                uint driveMask = 0;
                // Needed before the indices are read: if every index were still 0, each drive
                // would add 2^-1, which Convert.ToUInt32 rounds to 0.
                PatchPre161();
                foreach (int idx in AvailableHdds.Select(d => d.UiGroupElementIndex))
                {
                    int maskValue = idx - 1;
                    driveMask += Convert.ToUInt32(Math.Pow(2, maskValue));
                }
                return driveMask.ToString();
            }
            set
            { }
        }

        [Ceement("p21")]
        public string HardDriveSelected
        {
            get
            {
                if (RelevantEtdInfo == null || RelevantEtdInfo.Count() == 0 || AvailableHdds == null) { return "0"; }

                uint driveMask = 0;

                PatchPre161();

                // Each relevant drive's Id is matched to the available drive with that DstIndex,
                // which adds bit (UiGroupElementIndex - 1); Id 5 on the drive at index 3 adds 4.
                foreach (int idx in RelevantEtdInfo.Values.Select(d => d.Id))
                {
                    // With no match, FirstOrDefault yields 0, so the drive sets bit 0.
                    int maskValue = AvailableHdds.Where<IHdd>(h => h.DstIndex == idx).Select(h => h.UiGroupElementIndex - 1).FirstOrDefault();
                    driveMask += Convert.ToUInt32(Math.Pow(2, maskValue));
                }
                return driveMask.ToString();
            }
            set
            {
            }
        }


        [Ceement("z30")]
        public string FailingHDDType { get; set; }



        /// <summary>
        /// Empty rather than null when no drive fails.
        /// </summary>
        [Ceement("z31")]
        public string FailingHDDIndex => FailingDrive?.Id.ToString() ?? "";



        /// <summary>
        /// These getters read the failing drive, null when none fails; the setters discard values.
        /// </summary>
        [Ceement("z32")]
        public string FailingHDDSerialNumber { get => FailingDrive?.Serial; set { } }



        [Ceement("z33")]
        public string FailingHDDModelNumber { get => FailingDrive?.ModelName; set { } }



        [Ceement("z34")]
        public string FailingHDDFirmware { get => FailingDrive?.Firmware; set { } }



        [Ceement("z35")]
        public string FailingHDDMaxLBA { get; set; }



        [Ceement("z36")]
        public string FailingHDDSMART { get; set; }



        [Ceement("z37")]
        public string FailingHDDSMARTErrorCode
        {
            // The raw hex code of the failing drive, which SmartResult parses.
            get => FailingDrive?.SmartCmd.Result;
            set { }
        }




        /// <summary>
        /// Empty when another test ran, null when the code parses to 0, and lowercase hex
        /// otherwise, so "0F" becomes "f"; z39 and z40 follow the same rule for LongDST and
        /// OptimizedDST.
        /// </summary>
        [Ceement("z38")]
        public string FailingHDDShortDSTErrorCode
        {
            get
            {
                if (TestName != ToolName.ShortDST) { return ""; }
                return SmartResult == 0 ? null : SmartResult.ToString("x");
            }
        }
        [Ceement("z39")]
        public string FailingHDDLongDSTErrorCode
        {
            get
            {
                if (TestName != ToolName.LongDST) { return ""; }
                return SmartResult == 0 ? null : SmartResult.ToString("x");
            }
        }
        [Ceement("z40")]
        public string FailingHDDOptimizedDSTErrorCode
        {
            get
            {
                if (TestName != ToolName.OptimizedDST) { return ""; }
                return SmartResult == 0 ? null : SmartResult.ToString("x");
            }
        }


        [Ceement("z41")]
        public string FailingHDDRawIOErrorCode
        {
            get; set;
        }

        public override int ToolError
        {
            get
            {
                if (Result == ETestResult.Pass) { return 0; }
                if (Result == ETestResult.Cancel) { return 0; }
                // A failure packs the failing drive's Id above the low byte: drive 2 gives 2 * 256
                // plus the SelfTestFailed value.
                return (FailingDriveIndex * 256) + Convert.ToInt32(ETestResult.SelfTestFailed);
            }
        }
        protected ETestResult Result
        {
            get
            {
                // Cancellation is checked first, so a failing drive with an ignored code yields
                // Cancel, not SelfTestFailed.
                if (IsCancelled) { return ETestResult.Cancel; }
                if (FailingDrive == null) { return ETestResult.Pass; }

                return ETestResult.SelfTestFailed;
            }
        }
        int SmartResult
        {
            // Treats a missing failing drive as 0; a code above FF makes Convert.ToByte throw
            // OverflowException.
            get => Convert.ToByte(FailingHDDSMARTErrorCode == null ? "0" : FailingHDDSMARTErrorCode, 16);
        }



        /// <summary>
        /// True whenever the run isn't cancelled; the setter discards values.
        /// </summary>
        public override bool ForceCancelToPass { get => !IsCancelled; set { } }

        /// <summary>
        /// Looks up the current SelfTestExecuteStatus in the given table; a code with no entry is
        /// printed in uppercase hex, so 12 becomes "0xC".
        /// </summary>
        private string SelfTestStatusText(Dictionary<int, string> strings)
        {
            int code = Convert.ToInt32(SelfTestExecuteStatus);
            return strings.TryGetValue(code, out string text) ? text : $"Unknown self-test status (0x{code:X}).";
        }

        /// <summary>
        /// Covers short and long self-tests only, so OptimizedDST runs get no status text in
        /// ToString.
        /// </summary>
        bool IsSelfTest
        {
            get
            {
                if (TestName == ToolName.ShortDST || TestName == ToolName.LongDST)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Builds text for one of three outcomes: cancelled, failed with the failing drive named,
        /// or passed with one line per relevant drive.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            if (IsCancelled)
            {
                // Reached when a self-test has a failing drive yet counts as cancelled, such as
                // after an ignored code; the drive's IsNvme flag picks the status table.
                if (IsSelfTest && FailingDrive != null)
                {
                    result += "The result of the selftest execution is inconclusive. The test will be marked as Canceled/Inconclusive." + Environment.NewLine;
                    if (AvailableHdds.Where<IHdd>(h => h.DstIndex == FailingDrive.Id).FirstOrDefault() is IHdd hdd && hdd.IsNvme)
                    {
                        // Codes missing from the table, such as 9 on a non-NVMe drive, get a
                        // generic text.
                        result += $"{SelfTestStatusText(nvmeSelfTestExecutionStrings)}{Environment.NewLine}";
                    }
                    else
                    {
                        result += $"{SelfTestStatusText(selfTestExecutionStrings)}{Environment.NewLine}";
                    }
                }
                else
                {
                    // Also reached with no relevant drives, or with no failing drive while a test
                    // is in progress, not only after a framework cancel.
                    result += $"A request to interupt the test was received. Result of the test is inconclusive.{Environment.NewLine}";
                }
            }
            else if (FailingDrive != null)
            {
                result += $"{TestName} failed: {FailingDrive.ModelName}, {FailingDrive.Serial}{Environment.NewLine}";
                if (IsSelfTest)
                {
                    if (AvailableHdds.Where<IHdd>(h => h.DstIndex == FailingDrive.Id).FirstOrDefault() is IHdd hdd && hdd.IsNvme)
                    {
                        result += $"{SelfTestStatusText(nvmeSelfTestExecutionStrings)}{Environment.NewLine}";
                    }
                    else
                    {
                        result += $"{SelfTestStatusText(selfTestExecutionStrings)}{Environment.NewLine}";
                    }
                }
            }
            else
            {
                foreach (ETD_HDDInfo hdd in RelevantEtdInfo.Values)
                {
                    result += $"{TestName} passed: {hdd.ModelName}, {hdd.Serial}{Environment.NewLine}";
                }
            }

            return result;
        }


        /// <summary>
        /// Narrows the tested drives to the one named by Instance. A null table gives an empty one,
        /// and an empty Instance keeps every drive. Otherwise the text before the first ':' is a UI
        /// index, so "3:x" finds the drive with UiGroupElementIndex 3 and keys by its DstIndex. An
        /// empty prefix matches the whole Instance against DriveLetter and keys by DeviceId, or -1.
        /// Returns that one entry, or an empty table if the key is absent.
        /// </summary>
        private Dictionary<int, ETD_HDDInfo> GetEtdInfo(Dictionary<int, ETD_HDDInfo> etdInfo, string instance)
        {
            if (etdInfo == null)
                return new Dictionary<int, ETD_HDDInfo>();

            if (string.IsNullOrEmpty(Instance))
                return etdInfo;

            int idx;
            string instances = instance.Split(':').ToList().FirstOrDefault();

            if (string.IsNullOrEmpty(instances))
                idx = AvailableHdds.Where<IHdd>(h => h.DriveLetter.Equals(Instance)).FirstOrDefault()?.DeviceId ?? -1;
            else
            {
                // A non-numeric prefix makes Convert.ToInt32 throw FormatException; an unmatched
                // index yields DstIndex 0.
                int id = Convert.ToInt32(instances);
                idx = AvailableHdds.Where<IHdd>(h => h.UiGroupElementIndex == id).Select(h => h.DstIndex).FirstOrDefault();
            }
            if (etdInfo.ContainsKey(idx))
                return new Dictionary<int, ETD_HDDInfo>() { { idx, etdInfo[idx] } };

            return new Dictionary<int, ETD_HDDInfo>();
        }

        /// <summary>
        /// Codes parsed from SmartCmd.Result; Enum.IsDefined against this enum decides which codes
        /// IsErrorCodeIgnored can classify.
        /// </summary>
        enum _SELFTEST_EXECUTE_STATUS
        {
            NO_ERROR = 0x0,
            STATUS_01 = 0x1,
            STATUS_02 = 0x2,
            STATUS_03 = 0x3,
            STATUS_04 = 0x4,
            STATUS_05 = 0x5,
            STATUS_06 = 0x6,
            STATUS_07 = 0x7,
            STATUS_08 = 0x8,
            STATUS_09 = 0x9,
            TEST_IN_PROGRESS = 0xF
        }
    }
}
