using System.Globalization;
using System;
using ToolFrameworkPackage;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace WelroLia
{
    public abstract class WinDSTToolWrapper : ProcessToolWrapperBase
    {
        private string Instance = string.Empty;

        /// <summary>
        /// Default time limit of one day; IsRunning cancels the test once it is exceeded.
        /// </summary>
        protected virtual int DurationInMinutes { get; set; } = 24 * 60;
        protected virtual int DelayInMilliSecondsToWaitForDstInfo { get; set; } = 500;
        protected virtual int DelayInMilliSecondsWhenAbortingDST { get; set; } = 5000;
        protected virtual int DelayInMilliSecondsAfterRequestToStartDST { get; set; } = 500;
        protected virtual int DSTStatusPollTimeInMilliSeconds { get; set; } = 10000;

        private object toolSyncLock = new object();

        // Since we may poll at long intervals, we can not just Sleep for the entire delay we need between
        // polls for DST results.  Doing so would impede our ability to promptly abort/cancel a DST that
        // might need to be interrupted.
        // Therefore, we break up our sleeps into very short sleep times.  Any time we are sleeping
        // to wait for results (and not sleeping to give the Drive time to execute the desired
        // command), we sleep in intervals of this constant time value.  We intersperse our sleeps
        // between checks to see whether our DST was interrupted by our user.
        private const int UNINTERRUPTED_SLEEP_IN_MILLISECONDS = 100;
        private Dictionary<int,ETD_HDDInfo>? etdRunInfo = null;
        private const string ETD_SMARTCMD_FILE = "smartcmd.csv";
        private const string ETD_SMARTCMD_LOGFILE = "smartcmd.log";
        private const int OPTANE_REAL_SHORT_DST_LOOP_COUNT = 10;

        protected abstract WinDSTMetaData.ToolName WinDSTSubtest { get; }

        public IInstanceDictionary<IHdd> Hdds { get; set; }
        private bool StopRequestPending { get; set; }

        private string ToolLogFile
        {
            get
            {
                var logFile = Path.Combine(FrameworkContext.WorkingDirectory, ETD_SMARTCMD_LOGFILE);
                if (!File.Exists(logFile))
                {
                    // This text goes into the result metadata in place of the log contents.
                    return "No log available.";
                }
                return File.ReadAllText(logFile) + Environment.NewLine;
            }
        }

        public WinDSTToolWrapper(IInstanceDictionary<IHdd> hdds)
        {
            // A null argument leaves Hdds null, so later members that read Hdds throw.
            if (hdds is null)
                return;
            Hdds = hdds;
        }

        /// <summary>
        /// Matches "optane" anywhere in the serial number, ignoring case.
        /// </summary>
        protected bool HasOptaneDrive { get { return Hdds.Values.Where(hdd => hdd.SerialNumber != null && hdd.SerialNumber.ToLowerInvariant().Contains("optane")).Any(); } }

        protected override IResultMetaData ResultMetaData
        {
            get
            {
                return new WinDSTMetaData
                {
                    TestName = WinDSTSubtest,
                    AvailableHdds = Hdds.Values.ToList(),
                    TestedHdds = etdRunInfo is not null ? etdRunInfo : new Dictionary<int, ETD_HDDInfo>(),
                    Instance = Instance,
                    FrameworkCancelledTest = FrameworkContext.Cancelling || FrameworkContext.Cancelled,
                    DSTLogFile = ToolLogFile,
                    DSTCmd = $"{DefaultProgramName} {GetDefaultCommandLineArgs(new TimeSpan())}"
                };
            }
        }

        protected virtual string COMMAND_LINE_TEST_ARGUMENT
        {
            get
            {
                return "";
            }
        }

        public override List<string> Instances
        {
            get
            {
                // Only drives reporting SMART support are offered as instances, in key order.
                return Hdds.Keys.OrderBy(x => x).Where(x => Hdds[x].SMARTSupport).ToList();
            }
        }

        private int GetDeviceId(string instance)
        {
            // -1 is passed on as "--dev=-1" when the instance is unknown.
            return Hdds.ContainsKey(instance) ? Hdds[instance].DeviceId : -1;
        }

        private bool IsRunningOptaneOverride { get; set; }

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            string deviceId = COMMAND_LINE_TEST_ARGUMENT;
            if (!string.IsNullOrEmpty(instance))
            {
                deviceId += $" --dev={GetDeviceId(instance)}";
            }
            return deviceId;
        }

        public override bool ExPreInstall()
        {
            // Installation proceeds only when at least one SMART-capable drive exists.
            return Instances.Count() > 0;
        }

        public override bool HandlesDuration => true;
        public override bool HandlesUpdateProgress => true;

        public override string DefaultLogFileName => string.Empty;

        private void RunEtdCommand(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // We need to ensure that only one command gets sent at a time by this particular Ttd wrapper, so that's what this
            // lock does.  There could be hidden bugs here if the lock prevents the monitoring procedures from completing in
            // the scenario where our caller calls RunEtdCommand in its primary direct thread of execution.
            lock (toolSyncLock)
            {
                // Blocks the calling thread until the utility run finishes; the lock keeps
                // ExCancel-triggered aborts and status polls from overlapping.
                base.ExExecute(duration, framework, instance, commandLineArgs).Wait();
            }
        }

        // Reads the output from the Ttd tool which provides smart check status for all drives
        private async Task<IEnumerable<string>> ReadDSTInfo(IFrameworkContext framework, string instance = null)
        {
            // Skips launching the utility once cancellation has started; the caller treats the
            // empty result as still running.
            if (framework.Cancelling)
            {
                return new List<string>();
            }

            string commandLineArgs = "--dst-info";
            if (!string.IsNullOrEmpty(instance))
            {
                commandLineArgs += $" --dev={GetDeviceId(instance)}";
            }
            RunEtdCommand(TimeSpan.FromMilliseconds(DSTStatusPollTimeInMilliSeconds), framework, instance, commandLineArgs);

            string etdInfoFilePath = Path.Combine(FrameworkContext.WorkingDirectory, ETD_SMARTCMD_FILE);
            // Gives the utility time to write smartcmd.csv before it is read.
            await DozeOff(DelayInMilliSecondsToWaitForDstInfo);

            IEnumerable<string> etdFileContent;
            try
            {
                etdFileContent = File.ReadLines(etdInfoFilePath);
            }
            catch
            {
                return new List<string>();
            }

            if (etdFileContent != null)
            {
                // The file is only returned when quoted and unquoted lines balance, so a
                // half-written status file is treated as no data; File.ReadLines is lazy, so the
                // file is re-read on each enumeration and read errors can surface here, outside
                // the try block.
                int countOfCsvPrefixLines = etdFileContent.Where(s => s.StartsWith("\"")).Count();
                int countOfCsvLines = etdFileContent.Where(s => !s.StartsWith("\"")).Count();

                if (countOfCsvPrefixLines == countOfCsvLines)
                {
                    return etdFileContent;
                }
            }
            return new List<string>();
        }
        private DateTime StartTime { get; set; }
        private Task<ITestResult> RunRealShortDST(TimeSpan duration, IFrameworkContext framework, string instance = null)
        {
            return Execute(
                duration,
                framework,
                instance,
                $"--dst-startshort --dev={GetDeviceId(instance)}");
        }

        private async Task<ITestResult> RunFakeShortDST(TimeSpan duration, IFrameworkContext framework, string instance = null)
        {
            // Waits two minutes in cancellable slices without running the utility.
            await DozeOff(120_000);
            return new BoolTestResult(ResultMetaData);
        }

        protected async Task<ITestResult> Execute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Stored for ResultMetaData, which is built when the loop ends.
            Instance = instance;
            RunEtdCommand(duration, framework, instance, commandLineArgs);
            while (true)
            {
                // SmartCheck finishes quickly, so it polls at the short info delay instead of the
                // 10 s status interval.
                if (WinDSTSubtest == WinDSTMetaData.ToolName.SmartCheck)
                {
                    await DozeOff(DelayInMilliSecondsToWaitForDstInfo);
                }
                else
                {
                    await DozeOff(DSTStatusPollTimeInMilliSeconds);
                }
                if (!await IsRunning(StartTime, framework, instance))
                {
                    return new BoolTestResult(ResultMetaData);
                }
            }
        }

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Reset so metadata from an earlier run is not reported as tested drives for this one.
            etdRunInfo = null;
            // The time limit in IsRunning is measured from here, including the start command.
            StartTime = DateTime.Now;
            FrameworkContext.FireUpdateProgress(1);

            ITestResult result = null;
            if((WinDSTSubtest == WinDSTMetaData.ToolName.LongDST) && HasOptaneDrive)
            {
                FrameworkContext.LogData += "Executing extended DST on an Optane configuration." + Environment.NewLine;
                IsRunningOptaneOverride = false;
                result = await Execute(duration, framework, instance, commandLineArgs);
            }
            else
            {
                IsRunningOptaneOverride = false;
                result = await Execute(duration, framework, instance, commandLineArgs);
            }
            FrameworkContext.LogData += result.MetaData.ToString();
            return result;
        }

        private async Task DozeOff(int milliseconds)
        {
            if (milliseconds == 0)
            {
                return;
            }
            // The integer division drops any remainder, so 250 ms sleeps 200 ms and anything under
            // 100 ms returns at once; cancellation ends the wait after at most one 100 ms slice.
            int LoopCount = milliseconds / UNINTERRUPTED_SLEEP_IN_MILLISECONDS;
            for (int iSleep = 0; iSleep < LoopCount; iSleep++)
            {
                await Task.Delay(UNINTERRUPTED_SLEEP_IN_MILLISECONDS);
                if (FrameworkContext.Cancelling)
                {
                    return;
                }
            }
        }

        // Searches tool file content for records containing the following static information per drive, including
        // a unique identifier per drive and the ETD tests it is capable of running:
        /* 
         *   DeviceID,Model,SerialNumber,FWRev,CapacityInGB,
         *   No,DeviceModel,ModelNumber,FirmwareRevision,DriveCapacityInMB,
         *   0,"SanDisk SDSSDHP256G",Snnnnnny8137,"X5311004",256060MB,
         *   
         *   SE_PR  SE_QS  SE_LS  SE00  SE03  SE04  SE05  SE06  SE10  SE13  SE14  SE20  SE21  SE40  SE43 
         *   X           X           X     X           X     X     X     X     X     X     X                
         *   
         * Searches tool file content for records containing the following dynamic information per drive,
         * including the capabilities of each drive, as well as the drive's current activitiy (the test
         * currently being executed) providing its percentage complete.
         * 
         *   DeviceID	ShortDSTRemaining	Max.(min)	LongDSTRemaining	 Max.(min)	Progress(%)	SmartCmdResult	SmartStatus
         *   0       	0x00              0	0x0F             240	0x03       	0xFF                	0        
         *   
         *   DeviceID	ShortDSTRemaining	ShortDSTMax.(min)	LongDSTRemaining	 LongDSTMax.(min)	Progress(%)	DSTCmdResult	DSTStatus
         *   0       	0x00              0	0x0F             240	0x03       	0xFF                	0        
         *   0       	0x00		        2	0x0F		        0	0x64		    0xF6		        0        
         *   
         *   DeviceID	ShortDSTRemaining	ShortDSTMax.(min)	LongDSTRemaining	 LongDSTMax.(min)	Progress(%)	DSTCmdResult	DSTStatus
         *   0       	0x00		        2	0x0F		        0	0x64		    0xF6		        0   
         *   0       	0x00		        1	0x00		        0	0xE6		    0x00		        0   
         *   0       	0x00		        1	0x00		        0	0xE6		    0x00		        0   
         *   0       	0x00		        1	0x00		        0	0xE6		    0x00		        0   
         *   0       	0x00		        1	0x00		        0	0xE6		    0x00		        0   
         *   0       	0x00		        1	0x00		        0	0xE6		    0x00		        0   
         *   
         * This can also be extrapolated to multiple drives, and is conditionally based on the Drive test run.
         */
        private Dictionary<int,ETD_HDDInfo> DiscoverHdds(IEnumerable<string> etdFileContent)
        {
            Dictionary<int, ETD_HDDInfo> records = new Dictionary<int, ETD_HDDInfo>();

            ETD_HDDInfo etdHddRunInfo = null;
            foreach(string etdFileRow in etdFileContent)
            {
                string[] etdTokens = etdFileRow.Split(',');
                // A row of six tokens is a complete HDD info section, so we need to save off the current hdd info and restart
                if (etdTokens.Length == 6)
                {
                    if (etdHddRunInfo != null)
                    {
                        // Dictionary.Add throws if the same device id appears twice in one file.
                        records.Add(etdHddRunInfo.Id, etdHddRunInfo);
                    }
                    etdHddRunInfo = new ETD_HDDInfo();
                    etdHddRunInfo.RawDstCsvHeader = etdFileRow;
                    etdHddRunInfo.Id = Convert.ToInt32(etdTokens[0]);
                    etdHddRunInfo.Serial = etdTokens[2].Trim('\"');
                    etdHddRunInfo.ModelName = etdTokens[1].Trim('\"');
                    etdHddRunInfo.Firmware = etdTokens[3].Trim('\"');
                }
                // A row of 10 tokens is a line where both the Short and Long DST were run, so we read in both values
                else if (etdTokens.Length == OPTANE_REAL_SHORT_DST_LOOP_COUNT)
                {
                    // Rows other than a header dereference the current record, so a data row
                    // before any header throws NullReferenceException.
                    etdHddRunInfo.RawDstCsvResponse = etdFileRow;
                    etdHddRunInfo.SmartCmd.ShortDstTime  = Convert.ToInt32(etdTokens[1]);
                    etdHddRunInfo.SmartCmd.LongDstTime   = Convert.ToInt32(etdTokens[3]);
                    etdHddRunInfo.SmartCmd.Percentage    = etdTokens[5];
                    etdHddRunInfo.SmartCmd.Result        = etdTokens[7];
                    etdHddRunInfo.SmartCmd.SmartStatus   = Convert.ToInt32(etdTokens[9]);
                }
                // Any other row carries no usable DST values, so zeros are recorded
                else
                {
                    etdHddRunInfo.RawDstCsvResponse = etdFileRow;
                    etdHddRunInfo.SmartCmd.ShortDstTime = 0;
                    etdHddRunInfo.SmartCmd.LongDstTime = 0;
                    etdHddRunInfo.SmartCmd.Percentage = "0";
                    etdHddRunInfo.SmartCmd.Result = "0";
                    etdHddRunInfo.SmartCmd.SmartStatus = 0;
                }
            }

            // Any hdd records we found need to be added here, as no further header records will trigger inclusion of this record
            if (etdHddRunInfo != null)
            {
                records.Add(etdHddRunInfo.Id, etdHddRunInfo);
            }

            return records;
        }


        private Dictionary<int,ETD_HDDInfo> PopulateRunInfoFromStrings(IEnumerable<string> etdFileContent, string instance)
        {
            Dictionary<int, ETD_HDDInfo> etdHddRunInfo = DiscoverHdds(etdFileContent);

            // A change in drive count between polls is only logged; the new set replaces the old
            // one regardless.
            if(etdRunInfo != null && etdHddRunInfo.Count() != etdRunInfo.Count())
            {
                FrameworkContext.LogData += $"{etdHddRunInfo.Count()} drives found. Expecting {etdRunInfo.Count()}.{Environment.NewLine}";
            }
            etdRunInfo = etdHddRunInfo;
            return etdRunInfo;
        }

        private async Task<bool> IsRunning(DateTime startTime, IFrameworkContext framework, string instance = null)
        {
            // Checked before the time limit so a pending cancel or abort request sends
            // "--dst-abort" to the utility before the loop exits.
            if (TestIsStopping())
            {
                return false;
            }
            else if ((DateTime.Now - startTime).TotalMinutes > DurationInMinutes)
            {
                FrameworkContext.LogData += "The test is taking too long to complete and will be cancelled now." + Environment.NewLine;
                FrameworkContext.Cancel();
                // Returns true so the poll loop runs once more; by then FrameworkContext is
                // cancelling, so TestIsStopping sends the abort and ends the loop.
                return true;
            }

            IEnumerable<string> etdCurrentSummaryStatus = await ReadDSTInfo(framework, instance);
            return this.IsRunning(etdCurrentSummaryStatus, instance);
        }

        private int GetPollTimeInMilliSeconds(int expectedTimeToRunInMinutes)
        {
            //poll every 10% of the expected time
            return expectedTimeToRunInMinutes * 60 / 10 * 1000; // 60 - minutes, 10 - 10% of expected, 1000 milliseconds
        }

        // Updates the expected duration for the ETD tool to complete; this is used for polling ETD about its status during the run.
        private int GetDSTPollingTime(int currentDelay, Dictionary<int,ETD_HDDInfo> runInfo, string instance)
        {
            if(WinDSTSubtest != WinDSTMetaData.ToolName.LongDST)
            {
                return currentDelay; // The longest durations we've seen are on Long DSTs, so this test has not been tested for other tests.
            }
            else if (IsRunningOptaneOverride == true)
            {
                return currentDelay; // Method is identified as being run while in use for an Optane package.
            }
            else if (runInfo == null || runInfo.Count() == 0)
            {
                return currentDelay; // We do not know enough to make a change
            }

            // Max throws on an empty sequence, which is why the empty case returns earlier.
            int expectedDurationInMinutes = runInfo.Values.Max(i => i.SmartCmd.LongDstTime);
            int etdCheckDelayInMilliseconds = GetPollTimeInMilliSeconds(expectedDurationInMinutes);

            // If there are multiple drives in a system, we do not know which will take the longest until we run ETD to find out.
            // The first poll will use the longest time of any drive on the system. The next poll will be based on the requested drives.
            if (instance != null)
            {
                int deviceId = GetDeviceId(instance);
                if (runInfo.ContainsKey(deviceId))
                {
                    expectedDurationInMinutes = runInfo[deviceId].SmartCmd.LongDstTime;
                    etdCheckDelayInMilliseconds = GetPollTimeInMilliSeconds(expectedDurationInMinutes);
                }
                else
                {
                    // A hardware failure or filesystem problem can limit ETD's ability to probe the device.
                    etdCheckDelayInMilliseconds = currentDelay;
                }
            }

            // Log when the polling interval changes.
            if (etdCheckDelayInMilliseconds != currentDelay)
            {
                FrameworkContext.LogData += $"Expected run time: {expectedDurationInMinutes} minutes. Polling interval set to {etdCheckDelayInMilliseconds/1000} seconds.{Environment.NewLine}";
            }
            // If our poll time is zero, then put a more credible number in the field
            if (etdCheckDelayInMilliseconds == 0)
            {
                etdCheckDelayInMilliseconds = currentDelay;
            }

            return etdCheckDelayInMilliseconds;
        }

        protected bool IsRunning(IEnumerable<string> etdFileContent, string instance = null)
        {
            // Empty content means the status could not be read, was inconsistent, or cancellation
            // is in progress; it is treated as still running so the loop polls again, and the next
            // IsRunning check ends it once cancellation is seen.
            if (etdFileContent.Count() == 0)
            {
                return true;
            }
            Dictionary<int, ETD_HDDInfo> etdCurrentSummaryStatus = PopulateRunInfoFromStrings(etdFileContent, instance);
            UpdatePercentage(etdCurrentSummaryStatus, instance);

            int runningFlag = 0;
            if (!String.IsNullOrEmpty(instance) && etdCurrentSummaryStatus.ContainsKey(GetDeviceId(instance)))
            {
                runningFlag = Convert.ToInt32(etdCurrentSummaryStatus[GetDeviceId(instance)].SmartCmd.Result, 16);
            }
            else
            {
                // With no instance, or when the requested device is absent from the status, the
                // test counts as running while any drive reports 0xF.
                runningFlag = etdCurrentSummaryStatus.Any(hddInfo => Convert.ToInt32(hddInfo.Value.SmartCmd.Result, 16) == 0xF) ? 0xF : 0;
            }

            return runningFlag == 0xF;
        }

        private int UpdatePercentage(Dictionary<int,ETD_HDDInfo> runInfo, string instance)
        {
            if (IsRunningOptaneOverride == true)
            {
                return 0; // Method is identified as being run while in use for an Optane package.
            }

            // Starts at 100 so Math.Min takes the lowest progress among running drives; with none
            // running the reported progress is 100.
            int progress = UNINTERRUPTED_SLEEP_IN_MILLISECONDS;
            foreach (KeyValuePair<int, ETD_HDDInfo> HDDInfo in runInfo)
            {
                // Exact, case-sensitive match; a result written as "0x0F" is not counted here even
                // though IsRunning parses it as 15.
                if (HDDInfo.Value.SmartCmd.Result.Equals("0xF"))
                {
                    int deviceId = HDDInfo.Key;
                    int percentageComplete;

                    // Starts processing on the string that starts after the hex value, so at index 2.
                    if (Int32.TryParse(HDDInfo.Value.SmartCmd.Percentage.Substring("0x".Length), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out percentageComplete))
                    {
                        // If the instance is set, then only read the time for that one device
                        if (String.IsNullOrEmpty(instance) || GetDeviceId(instance) == HDDInfo.Value.Id)
                        {
                            // Percentage holds a hex value of up to 0x0A, scaled by 10 to a
                            // percentage, e.g. 0x03 gives 30.
                            progress = Math.Min(progress, percentageComplete * OPTANE_REAL_SHORT_DST_LOOP_COUNT);
                        }
                    }
                }
            }
            FrameworkContext.FireUpdateProgress(progress);
            return progress;
        }

        private bool TestIsStopping()
        {
            if (FrameworkContext.Cancelling)
            {
                if (StopRequestPending)
                {
                    // SmartCheck starts no self-test, so there is nothing to abort.
                    if (WinDSTSubtest != WinDSTMetaData.ToolName.SmartCheck)
                    {
                        RunEtdCommand(TimeSpan.FromMilliseconds(DelayInMilliSecondsWhenAbortingDST), FrameworkContext, commandLineArgs: "--dst-abort");
                    }
                    // Cleared so the abort command goes out only once however many polls see the
                    // cancellation.
                    StopRequestPending = false;
                }
                return true;
            }
            return false;
        }

        #region IToolWrapperInternal Members

        /// <summary>
        /// Only records the request; the abort itself is sent from the poll loop via
        /// TestIsStopping, so it goes out on the loop's next status check.
        /// </summary>
        public override bool ExCancel()
        {
            StopRequestPending = true;
            return true;
        }

        public override bool ExAbort()
        {
            StopRequestPending = true;
            return true;
        }

        #endregion

        public override bool ToolOverwritesLogFile => true;
    }
}
