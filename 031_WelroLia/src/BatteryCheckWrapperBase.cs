/*
 * Base wrapper for battery tests run as an external process: it lists one instance per battery,
 * passes the chosen battery to the program as a zero-based index, and after the run reads
 * Battery.xml into result metadata that it logs and returns. ExInstall picks the suite's
 * BatteryTest.exe when the suite folder exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia
{
    public abstract class BatteryCheckWrapperBase : ProcessToolWrapperBase
    {
        /// <summary>
        /// Whether this folder exists decides both whether the test is offered (through IsDORDALIO) and
        /// which executable ExInstall selects.
        /// </summary>
        public const string _DORDALIOPath = @"C:\Program Files (x86)\MellaDor\IXVEVO Support Framework\Resources\HPBatteryCheck";

        protected abstract BatteryMetaData.ToolName TestName { get; }

        /// <summary>
        /// Builds a new object on every read, re-reading Battery.xml each time; assignments are
        /// ignored.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                return new BatteryMetaData()
                {
                    RawBatteryContent = RawBatteryContent,
                    Instance = ZeroBasedInstance,
                    ExecutionPassed = processExecutionResult.Evaluate(),
                    TestName = TestName
                };

            }
            set { }
        }

        /// <summary>
        /// Null when the file is absent or unreadable, because GetFileContent catches those cases
        /// itself; the empty string appears only if computing the path throws.
        /// </summary>
        private string RawBatteryContent
        {
            get
            {
                try
                {
                    return GetFileContent(GetBatteryCheckFilePath());
                }
                catch
                {
                    return "";
                }
            }

        }

        protected List<IBattery> BatteryList { get; }

        /// <summary>
        /// Converts the one-based instance to the program's index: "1" gives "0", "3" gives "2"; a
        /// non-numeric value throws FormatException.
        /// </summary>
        protected string ZeroBasedInstance => this.Instance == null ? null : (int.Parse(this.Instance) - 1).ToString();

        protected bool IsDORDALIO { get; }

        /// <summary>
        /// Never offered by default; subclasses supply the rule.
        /// </summary>
        public override bool ExPreInstall()
        {
            return false;
        }

        /// <summary>
        /// Ignores its own parameters and reads this.Instance: Instance "2" gives "
        /// -batteryindex=1", and no instance gives an empty string.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            string result = string.Empty;

            if (!string.IsNullOrEmpty(this.Instance))
                result += $" -batteryindex={ZeroBasedInstance}";

            return result;
        }

        public override bool HandlesDuration => true;

        public override bool HandlesUpdateProgress => true;

        public override string DefaultLogFileName => ""; // Becasue batteryCheck doesnt log.

        protected virtual string GetBatteryCheckFilePath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                            @"MellaDor\IXVEVO Support Framework\Resources\Temp\Battery.xml");
            return path;

        }

        /// <summary>
        /// Returns null for an empty path, a missing file or any read error, and never throws.
        /// </summary>
        public string GetFileContent(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                return null;
            try
            {
                if (File.Exists(filePath))
                {
                    return File.ReadAllText(filePath);
                }
            }
            catch
            {
                // Swallow
            }
            return null;
        }

        /// <summary>
        /// Each battery's InstanceId becomes one instance string; a new list is built on each read.
        /// </summary>
        public override IEnumerable<string> Instances =>
            BatteryList.Select(h => h.InstanceId.ToString()).ToList();

        public override ITestResult ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            FrameworkContext.FireUpdateProgress(10);
            ITestResult result = base.ExExecute(duration, framework, instance, commandLineArgs);
            // Read once, after base.ExExecute returns, so the logged text and the returned
            // metadata come from the same object.
            var properties = ResultMetaData;
            FrameworkContext.LogData += properties.ToString();
            return new BoolTestResult(result.Evaluate(), "", properties);
        }

        public BatteryCheckWrapperBase(List<IBattery> batteries)
        {
            // Checked only once, here, so later changes to the suite folder do not change IsDORDALIO.
            IsDORDALIO = Directory.Exists(_DORDALIOPath);
            BatteryList = batteries;
        }

        /// <summary>
        /// Checks the folder again instead of using IsDORDALIO. If the folder exists, the suite's
        /// BatteryTest.exe is run in place of the default program. This method always returns true,
        /// even if base.ExInstall reports a failure.
        /// </summary>
        public override bool ExInstall()
        {
            if(Directory.Exists(_DORDALIOPath))
            {
                // Only sets the program path; base.ExInstall is not run in this branch.
                defaultProgramName = Path.Combine(_DORDALIOPath, "BatteryTest.exe");
            }
            else
            {
                base.ExInstall();
            }
            return true;
        }

    }
}
