/*
 * Runs a battery check as a process tool and records its results. It waits for the framework
 * singleton to leave the INSTALLING state. It then runs the base process, or does a fake run when
 * UseTestBatteries is set. Finally it packs the Battery.xml result and debug.log text into a
 * BatteryMetaData inside a BoolTestResult. Instances are exposed as "DeviceName - Location"
 * strings and mapped back to a zero-based id for the metadata. ExExecute must set both metaData
 * and processExecutionResult before ResultMetaData is read, because that getter fills the shared
 * field from both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    public abstract class BatteryCheckWrapperBase : ProcessToolWrapperBase
    {
        protected static IHPSoftwareFramework hpFrameworkInstallerHandle;
        /// <summary>
        /// Replaced at the start of each ExExecute and filled in place by ResultMetaData; it stays
        /// null until ExExecute first runs.
        /// </summary>
        private BatteryMetaData metaData;
        protected abstract BatteryMetaData.ToolName TestName { get; }
        /// <summary>
        /// Read during base construction to choose the battery list, and again in ExExecute to
        /// choose a fake run over the real process.
        /// </summary>
        protected virtual bool UseTestBatteries { get; set; }

        public override List<string> Instances
        {
            // Each name comes from GetInstanceName, the same form ZeroBasedInstance matches
            // against.
            get { return BatteryList.Select(b => GetInstanceName(b)).ToList(); }
        }

        #region ProcessToolWrapperBase overrides

        /// <summary>
        /// Overwrites the fields of the shared metaData object on every read instead of building a
        /// new one. ExecutionPassed comes from processExecutionResult, which both the real path and
        /// the fake path of ExExecute set.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                metaData.RawBatteryContent = RawBatteryContent;
                metaData.ExecutionPassed = processExecutionResult.Evaluate();
                metaData.TestName = TestName;
                metaData.LogDetails = BatteryDebugLogContent;
                return metaData;
            }
        }

        /// <summary>
        /// Gives "" only when reading throws; a missing file yields null, since GetFileContent
        /// already returns null for that case.
        /// </summary>
        protected string RawBatteryContent
        {
            get
            {
                try
                {
                    return GetFileContent(BatteryResultFileName);
                }
                catch
                {
                    return "";
                }
            }
        }

        protected string BatteryDebugLogContent
        {
            get
            {
                try
                {
                    return GetFileContent(DefaultLogFileName);
                }
                catch
                {
                    return "";
                }
            }
        }

        protected List<IBattery> BatteryList { get; }

        /// <summary>
        /// Returns the first battery whose instance name matches case-insensitively, as its
        /// InstanceId minus one in text, so InstanceId 1 gives "0". Null or empty input, or no
        /// match, gives null.
        /// </summary>
        protected string ZeroBasedInstance(string instance)
        {
            if (string.IsNullOrEmpty(instance))
            {
                return null;
            }
            var battery = BatteryList.FirstOrDefault(b => GetInstanceName(b).Equals(instance, StringComparison.InvariantCultureIgnoreCase));
            if (battery == null)
            {
                return null;
            }
            return $"{battery.InstanceId - 1}";
        }

        public override bool ExPreInstall()
        {
            return false;
        }

        public override bool HandlesDuration
        {
            get { return true; }
        }

        public override bool HandlesUpdateProgress
        {
            get { return true; }
        }

        public override string DefaultLogFileName
        {
            get
            {
                return Path.Combine(this.FrameworkContext.WorkingDirectory, "debug.log");
            }
        }

        protected string BatteryResultFileName
        {
            get
            {
                return Path.Combine(this.FrameworkContext.WorkingDirectory, "Battery.xml");
            }
        }

        /// <summary>
        /// Returns null for a null or empty path, a missing file, or any read exception; otherwise
        /// returns the whole file text.
        /// </summary>
        public static string GetFileContent(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }
            try
            {
                if (File.Exists(filePath))
                {
                    return File.ReadAllText(filePath);
                }
            }
            catch
            {
            }
            return null;
        }

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // A fresh object per run that holds only the zero-based instance until ResultMetaData
            // fills the rest.
            metaData = new BatteryMetaData
            {
                Instance = ZeroBasedInstance(instance)
            };

            FrameworkContext.FireUpdateProgress(1);

            // Polls once a second while the status is INSTALLING. With the post-decrement test the
            // body runs at most 61 times (attempts 60 down to 0), about 61 seconds. Any other
            // status ends the wait at once.
            int attempts = 60;
            do
            {
                await Task.Delay(1000);
                if (HPSoftwareFramework.Instance.InstallationStatus != HPSoftwareFrameworkState.INSTALLING)
                {
                    break;
                }
            } while (attempts-- > 0);

            // Any status but INSTALLED, including one still INSTALLING after the wait, logs the
            // status and returns a failed "Did not run" result. That result carries its own
            // metadata, not the shared field.
            if (HPSoftwareFramework.Instance.InstallationStatus != HPSoftwareFrameworkState.INSTALLED)
            {
                FrameworkContext.LogData += $"IXVEVO service installation status = {HPSoftwareFramework.Instance.InstallationStatus}{Environment.NewLine}";
                FrameworkContext.LogData += $"IXVEVO service is not installed.{Environment.NewLine}";
                return new BoolTestResult(false, "Did not run", new BatteryMetaData { Instance = ZeroBasedInstance(instance), TestName = TestName });
            }
            FrameworkContext.FireUpdateProgress(10);

            // The real path depends on base.ExExecute to set processExecutionResult; the fake path
            // sets a passing result itself so ResultMetaData can evaluate it.
            if (!UseTestBatteries)
            {
                await base.ExExecute(duration, framework, instance, commandLineArgs);
            }
            else
            {
                processExecutionResult = new BoolTestResult(true, "Fake run", null);
                FrameworkContext.LogData += "!!! Fake run !!!" + Environment.NewLine;
                FrameworkContext.LogData += Environment.NewLine;
            }
            // Read once so the logged text and the returned metadata come from the same object.
            var resultMetaData = ResultMetaData;
            FrameworkContext.LogData += resultMetaData.ToString();
            return new BoolTestResult(processExecutionResult.Evaluate(), "", resultMetaData);
        }
        #endregion

        /// <summary>
        /// The virtual UseTestBatteries is read while this base constructor runs, before any
        /// derived constructor body. Only the value it has at that moment decides whether the
        /// supplied list is replaced by TestBattery 1, 2 and 3.
        /// </summary>
        public BatteryCheckWrapperBase(List<IBattery> batteries)
        {
            if (UseTestBatteries)
            {
                BatteryList = new List<IBattery> { new TestBattery(1), new TestBattery(2), new TestBattery(3) };
            }
            else
            {
                BatteryList = batteries;
            }
        }

        private static string GetInstanceName(IBattery b)
        {
            return b.DeviceName + " - " + b.Location;
        }
    }
}
