/*
 * Base for battery test wrappers that run a process through the framework's process wrapper and
 * name battery instances as "DeviceName - Location". It packages the run's outputs into
 * BatteryMetaData. ExExecute creates the metadata for the requested instance and waits for the
 * service installation check to finish. It stops early with a failed result when the service is
 * not installed. Otherwise it runs the base process or a fake run, then reads ResultMetaData,
 * which copies the result file, debug log and execution result into that metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelroLia
{

    public abstract class BatteryCheckWrapperBase : ToolFrameworkPackage.ProcessToolWrapperBase
    {

        protected static ToolFrameworkPackage.IHPSoftwareFramework hpFrameworkInstallerHandle = null;

        private BatteryMetaData metaData;

        protected abstract BatteryMetaData.ToolName TestName { get; }

       protected virtual bool UseTestBatteries { get; set; } = false;
       public override List<string> Instances
        {
            get
            {
                // Names are built the same way ZeroBasedInstance matches them, so callers pass one
                // of these strings back as the instance.
                return BatteryList.Select(b => GetInstanceName(b)).ToList();
            }
        }

        protected override ToolFrameworkPackage.IResultMetaData ResultMetaData
        {
            get
            {
                // metaData is assigned only in ExExecute, so this getter is usable only after that
                // call has started. Each read loads both files from disk again.
                metaData.RawBatteryContent = RawBatteryContent;
                metaData.ExecutionPassed = processExecutionResult.Evaluate();
                metaData.TestName = TestName; 
                metaData.LogDetails = BatteryDebugLogContent;
                return metaData;
            }
        }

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
                    // We can't return null in case of running into issue (another iteration is trying to read the same file this one is trying to generate)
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
                    // We can't return null in case of running into issue (another iteration is trying to read the same file this one is trying to generate)
                    return "";
                }
            }
        }

        protected List<ToolFrameworkPackage.IBattery> BatteryList { get; }


        /// <summary>
        /// Matches the name case-insensitively against each battery's "DeviceName - Location" and
        /// returns its InstanceId minus one as text, so InstanceId 1 gives "0". Empty input or no
        /// match gives null.
        /// </summary>
        protected string ZeroBasedInstance(string instance)
        {
            if (string.IsNullOrEmpty(instance)) return null;

            var instanceBattery = BatteryList.FirstOrDefault(b => GetInstanceName(b).Equals(instance, StringComparison.InvariantCultureIgnoreCase));
            if (instanceBattery == null) return null;

            return (instanceBattery.InstanceId - 1).ToString();
        }

        static string GetInstanceName(ToolFrameworkPackage.IBattery b) => b.DeviceName + " - " + b.Location;

        public override bool ExPreInstall() { return false; }
        /// <summary>
        /// ExExecute fires progress itself, at 1 and 10.
        /// </summary>
        public override bool HandlesDuration => true;
        public override bool HandlesUpdateProgress => true;

        public override string DefaultLogFileName
        {
            get { return System.IO.Path.Combine(FrameworkContext.WorkingDirectory, "debug.log"); }
        }

        protected string BatteryResultFileName
        {
            get { return System.IO.Path.Combine(FrameworkContext.WorkingDirectory, "Battery.xml"); }
        }
        /// <summary>
        /// Returns null for an empty path, a missing file or any read exception, and otherwise the
        /// whole text.
        /// </summary>
        public static string GetFileContent(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return null;
            try
            {
                if (System.IO.File.Exists(filePath))
                    return System.IO.File.ReadAllText(filePath);
            }
            catch { }
            return null;
        }

        public override async System.Threading.Tasks.Task<ToolFrameworkPackage.ITestResult> ExExecute(TimeSpan duration, ToolFrameworkPackage.IFrameworkContext framework,
                                                                        string instance = null,
                                                                        string commandLineArgs = null)
        {
            metaData = new BatteryMetaData() { Instance = ZeroBasedInstance(instance) };
            FrameworkContext.FireUpdateProgress(1);

            // Wait till the service/task has installed
            int attempt = 60;
            // The condition tests attempt before decrementing, so the body runs at most 61 times,
            // about 61 seconds. It always waits at least one second and leaves early once the
            // status is no longer CheckInProgress.
            do
            {
                await Task.Delay(1000);
                if(ToolFrameworkPackage.HPSoftwareFramework.Instance.InstallationStatus != ToolFrameworkPackage.HPSoftwareFrameworkState.CheckInProgress) break;
            }
            while (attempt-- > 0);

            // Any status other than Installed ends the run here with a failed result and fresh
            // metadata, including one still in progress after the wait.
            if(ToolFrameworkPackage.HPSoftwareFramework.Instance.InstallationStatus != ToolFrameworkPackage.HPSoftwareFrameworkState.Installed)
            {
                FrameworkContext.LogData += $"IXVEVO service installation status = {ToolFrameworkPackage.HPSoftwareFramework.Instance.InstallationStatus}" + Environment.NewLine;
                FrameworkContext.LogData +=  $"IXVEVO service is not installed.{Environment.NewLine}";
                return new ToolFrameworkPackage.BoolTestResult(false, "Did not run", new BatteryMetaData() { 
                    Instance = ZeroBasedInstance(instance),
                    TestName = TestName
                });
            }

            FrameworkContext.FireUpdateProgress(10);

            // In test-battery mode no process runs. processExecutionResult is set to a passing
            // result, so ResultMetaData and the final result both read it as passed.
            if (!UseTestBatteries)
                await base.ExExecute(duration, framework, instance, commandLineArgs);
            else
            {
                processExecutionResult = new ToolFrameworkPackage.BoolTestResult(true, "Fake run");
                FrameworkContext.LogData += $"!!! Fake run !!!{Environment.NewLine}";
                FrameworkContext.LogData += Environment.NewLine;
            }
            // Read after the run, so the result file and debug log it loads are the ones the
            // process just wrote.
            var resultMetaData = ResultMetaData;
            FrameworkContext.LogData += resultMetaData.ToString();
            return new ToolFrameworkPackage.BoolTestResult(processExecutionResult.Evaluate(), "", resultMetaData);
        }

        public BatteryCheckWrapperBase(List<ToolFrameworkPackage.IBattery> batteries)
        {
            // UseTestBatteries is virtual and read here during base construction, so a derived
            // override decides which list is used before the derived constructor body runs. The
            // replacement batteries are built with 1, 2 and 3, and the supplied list is ignored.
            if (UseTestBatteries)
                BatteryList = new List<ToolFrameworkPackage.IBattery>()
                {
                    new TestBattery(1),
                    new TestBattery(2),
                    new TestBattery(3)
                };
            else
                BatteryList = batteries;
        }
    }
}
