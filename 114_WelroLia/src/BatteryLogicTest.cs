/*
 * Supplies localized text for the battery test, a JSON payload for the UI, and a shared base that
 * runs a battery check tool. The base builds its battery list when it is constructed. ExExecute
 * then creates fresh metadata for the requested instance, waits for the supporting service
 * installation, and runs the underlying process, or records a fake pass when test batteries are
 * used. Finally it reads ResultMetaData, which fills that metadata from the process result and
 * from the result and debug files in the working directory. ExExecute must run before
 * ResultMetaData is read, because the metadata object and the process result are set there.
 * Instances and ZeroBasedInstance both build names with GetInstanceName, so the names they use
 * always match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Text.Json;
using ToolFrameworkPackage;
using static WelroLia.BatteryCheckWrapperBase;
using static WelroLia.BatteryMetaData;
using static System.Net.Mime.MediaTypeNames;
using WelroLia.BatteryInfo;

namespace WelroLia
{
    public partial class BatteryLogicTest : BatteryCheckWrapperBase
    {
        #region Localized Content

        public partial class LocalizedContent
        {
            /// <summary>
            /// Each property below looks up its key in the content table for the current
            /// Localize.Language on every access. Text therefore follows a language change without
            /// rebuilding this object.
            /// </summary>
            public string Battery => content[Localize.Language]["Battery"];
            public string ChargeState => content[Localize.Language]["ChargeState"];
            public string ComponentTests => content[Localize.Language]["ComponentTests"];
            public string Description => content[Localize.Language]["Description"];
            public string Exiting => content[Localize.Language]["Exiting"];
            public string Instructions => content[Localize.Language]["Instructions"];
            public string LogicState => content[Localize.Language]["LogicState"];
            public string NOT_AVAILABLE => content[Localize.Language]["NOT_AVAILABLE"];
            public string OK => content[Localize.Language]["OK"];
            public string OK_NO_AC => content[Localize.Language]["OK_NO_AC"];
            public string Primary => content[Localize.Language]["Primary"];
            public string Progress => content[Localize.Language]["Progress"];
            public string Secondary => content[Localize.Language]["Secondary"];
            public string STR_BUTTON_CANCEL => content[Localize.Language]["STR_BUTTON_CANCEL"];
            public string TestExitTimer => content[Localize.Language]["TestExitTimer"];
            public string TestInProgress => content[Localize.Language]["TestInProgress"];
            public string Third => content[Localize.Language]["Third"];
            public string ToolName => content[Localize.Language]["ToolName"];
            public string Unknown => content[Localize.Language]["Unknown"];
            public string Next => content[Localize.Language]["Next"];

            public string CONNECT_AC_ADAPTER => content[Localize.Language]["CONNECT_AC_ADAPTER"];
            public string Retest => content[Localize.Language]["Retest"];
            public string Unplug_primary => content[Localize.Language]["Unplug_primary"];
            public string Unplug_secondary => content[Localize.Language]["Unplug_secondary"];
            public string Unplug_third => content[Localize.Language]["Unplug_third"];

            /// <summary>
            /// These keys name failure conditions. Each property returns only the text; which one
            /// to show is chosen elsewhere.
            /// </summary>
            public string BAD_CELL => content[Localize.Language]["BAD_CELL"];
            public string BAD_DESIGN_VOLTAGE => content[Localize.Language]["BAD_DESIGN_VOLTAGE"];
            public string BLOWN_FUSE => content[Localize.Language]["BLOWN_FUSE"];
            public string CORRUPT_CAPACITY => content[Localize.Language]["CORRUPT_CAPACITY"];
            public string NOT_CHARGING => content[Localize.Language]["NOT_CHARGING"];
            public string TEMPERATURE_ALARM => content[Localize.Language]["TEMPERATURE_ALARM"];
            public string TRICKLE_OVERCHARGE => content[Localize.Language]["TRICKLE_OVERCHARGE"];
            public string VOLTAGE_OUT_OF_SPEC => content[Localize.Language]["VOLTAGE_OUT_OF_SPEC"];

            public string LOW_VOLTAGE_DISABLE => content[Localize.Language]["LOW_VOLTAGE_DISABLE"];

            public string STR_BATTERY_AC_ADAPTER_NOT_OK => content[Localize.Language]["STR_BATTERY_AC_ADAPTER_NOT_OK"];
            public string STR_BATTERY_AC_ADAPTER_REPLACE => content[Localize.Language]["STR_BATTERY_AC_ADAPTER_REPLACE"]; 
            public string STR_BATTERY_CARE_FUNCTION_HELP_1 => content[Localize.Language]["STR_BATTERY_CARE_FUNCTION_HELP_1"];
            public string STR_BATTERY_PERFORM_STEPS => content[Localize.Language]["STR_BATTERY_PERFORM_STEPS"];
            public string STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY => content[Localize.Language]["STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY"];
            public string STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD => content[Localize.Language]["STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD"];
            public string STR_BATTERY_RETEST_WITH_BATTERYCHECK => content[Localize.Language]["STR_BATTERY_RETEST_WITH_BATTERYCHECK"];
            public string STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN => content[Localize.Language]["STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN"];

            /// <summary>
            /// The primary, secondary and third groups share the same key suffixes, so the message
            /// for a battery position differs only by its prefix.
            /// </summary>
            public string STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED => content[Localize.Language]["STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED"];
            public string STR_PRIMARY_BATTERY_DEEP_DISCHARGED => content[Localize.Language]["STR_PRIMARY_BATTERY_DEEP_DISCHARGED"];
            public string STR_PRIMARY_BATTERY_DISCHARGE => content[Localize.Language]["STR_PRIMARY_BATTERY_DISCHARGE"];
            public string STR_PRIMARY_BATTERY_DISCHARGE_30M => content[Localize.Language]["STR_PRIMARY_BATTERY_DISCHARGE_30M"];
            public string STR_PRIMARY_BATTERY_FULLY_CHARGED => content[Localize.Language]["STR_PRIMARY_BATTERY_FULLY_CHARGED"];
            public string STR_PRIMARY_BATTERY_REPLACE => content[Localize.Language]["STR_PRIMARY_BATTERY_REPLACE"];
            public string STR_PRIMARY_BATTERY_REQUEST_CHARGE => content[Localize.Language]["STR_PRIMARY_BATTERY_REQUEST_CHARGE"];
            public string STR_PRIMARY_BATTERY_TEMP_EXCEEDED => content[Localize.Language]["STR_PRIMARY_BATTERY_TEMP_EXCEEDED"];
            public string STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS => content[Localize.Language]["STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS"];

            public string STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED => content[Localize.Language]["STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED"];
            public string STR_SECONDARY_BATTERY_DEEP_DISCHARGED => content[Localize.Language]["STR_SECONDARY_BATTERY_DEEP_DISCHARGED"];
            public string STR_SECONDARY_BATTERY_DISCHARGE => content[Localize.Language]["STR_SECONDARY_BATTERY_DISCHARGE"];
            public string STR_SECONDARY_BATTERY_DISCHARGE_30M => content[Localize.Language]["STR_SECONDARY_BATTERY_DISCHARGE_30M"];
            public string STR_SECONDARY_BATTERY_FULLY_CHARGED => content[Localize.Language]["STR_SECONDARY_BATTERY_FULLY_CHARGED"];
            public string STR_SECONDARY_BATTERY_REMOVE => content[Localize.Language]["STR_SECONDARY_BATTERY_REMOVE"];
            public string STR_SECONDARY_BATTERY_REPLACE => content[Localize.Language]["STR_SECONDARY_BATTERY_REPLACE"];
            public string STR_SECONDARY_BATTERY_REQUEST_CHARGE => content[Localize.Language]["STR_SECONDARY_BATTERY_REQUEST_CHARGE"];
            public string STR_SECONDARY_BATTERY_TEMP_EXCEEDED => content[Localize.Language]["STR_SECONDARY_BATTERY_TEMP_EXCEEDED"];
            public string STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS => content[Localize.Language]["STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS"];

            public string STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED => content[Localize.Language]["STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED"];
            public string STR_THIRD_BATTERY_DEEP_DISCHARGED => content[Localize.Language]["STR_THIRD_BATTERY_DEEP_DISCHARGED"];
            public string STR_THIRD_BATTERY_DISCHARGE => content[Localize.Language]["STR_THIRD_BATTERY_DISCHARGE"];
            public string STR_THIRD_BATTERY_DISCHARGE_30M => content[Localize.Language]["STR_THIRD_BATTERY_DISCHARGE_30M"];
            public string STR_THIRD_BATTERY_FULLY_CHARGED => content[Localize.Language]["STR_THIRD_BATTERY_FULLY_CHARGED"];
            public string STR_THIRD_BATTERY_REMOVE => content[Localize.Language]["STR_THIRD_BATTERY_REMOVE"];
            public string STR_THIRD_BATTERY_REPLACE => content[Localize.Language]["STR_THIRD_BATTERY_REPLACE"];
            public string STR_THIRD_BATTERY_REQUEST_CHARGE => content[Localize.Language]["STR_THIRD_BATTERY_REQUEST_CHARGE"];
            public string STR_THIRD_BATTERY_TEMP_EXCEEDED => content[Localize.Language]["STR_THIRD_BATTERY_TEMP_EXCEEDED"];
            public string STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS => content[Localize.Language]["STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS"];

            public string STR_HELP_AC_ADAPTER_CONNECT => content[Localize.Language]["STR_HELP_AC_ADAPTER_CONNECT"];
            public string STR_BUTTON_CALIBRATE_BATTERY => content[Localize.Language]["STR_BUTTON_CALIBRATE_BATTERY"];

            public string NonGenuineBattery => content[Localize.Language]["NonGenuineBattery"];
            public string NonGenuineBatteryFailure => content[Localize.Language]["NonGenuineBatteryFailure"];

            public string STR_BATTERY_CALIBRATION_BUTTON_START            => content[Localize.Language]["STR_BATTERY_CALIBRATION_BUTTON_START"];
            public string STR_BATTERY_CALIBRATION_DESCRIPTION_1           => content[Localize.Language]["STR_BATTERY_CALIBRATION_DESCRIPTION_1"];
            public string STR_BATTERY_CALIBRATION_DESCRIPTION_KB          => content[Localize.Language]["STR_BATTERY_CALIBRATION_DESCRIPTION_KB"];
            public string STR_BATTERY_CALIBRATION_DESCRIPTION_NEXT        => content[Localize.Language]["STR_BATTERY_CALIBRATION_DESCRIPTION_NEXT"];
            public string STR_BATTERY_CALIBRATION_DESCRIPTION_START       => content[Localize.Language]["STR_BATTERY_CALIBRATION_DESCRIPTION_START"];
            public string STR_BATTERY_CALIBRATION_KB                      => content[Localize.Language]["STR_BATTERY_CALIBRATION_KB"];
            public string STR_BATTERY_CALIBRATION_TITLE                   => content[Localize.Language]["STR_BATTERY_CALIBRATION_TITLE"];

            /// <summary>
            /// A fixed context that reports English and left-to-right text, and never changes
            /// language.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                public InvariantContext()
                {
                }

                public bool IsRTL => false;

                /// <summary>
                /// The getter always returns "English" and the setter discards its value, so
                /// assigning a language has no effect.
                /// </summary>
                public string Language
                {
                    get
                    {
                        return "English";
                    }
                    set
                    {
                    }
                }

                /// <summary>
                /// An explicit interface event whose add and remove ignore the handler. Subscribers
                /// are never stored and never called.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add
                    {
                    }
                    remove
                    {
                    }
                }
            }
        }

        #endregion Localized Content
    }

    /// <summary>
    /// The envelope sent to the UI: an event name, the tested instance, the per-battery results and
    /// whether calibration is offered.
    /// </summary>
    public class BatteryInfoForUI
    {
        public BatteryInfoForUI()
        {
        }

        public string Event { get; set; }
        public string InstanceTested { get; set; }
        public List<BatteryInfoArgs> Results { get; set; }
        public bool CanCalibrate { set; get; }

        /// <summary>
        /// Serializes this object with Newtonsoft.Json in compact form with lowercase property
        /// names, then wraps the single JSON string in a one-element array. For example,
        /// InstanceTested becomes "instancetested", and a null Results list is written as null.
        /// </summary>
        public string[] GetJsonData()
        {
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new LowercaseContractResolver()
            };

            // Convert the object to JSON format
            string json = JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None, settings);

            var data = new string[]
            {
                json,
            };
            return data;
        }

        /// <summary>
        /// Lowercases every property name the serializer resolves, including those of the nested
        /// BatteryInfoArgs items; for example, SerialNumber becomes "serialnumber".
        /// ToLowerInvariant keeps the result the same whatever the current culture is.
        /// </summary>
        private class LowercaseContractResolver : DefaultContractResolver
        {
            protected override string ResolvePropertyName(string propertyName)
            {
                return propertyName.ToLowerInvariant();
            }
        }
    }

    public abstract class BatteryCheckWrapperBase : ProcessToolWrapperBase
    {
        #region Constructors

        /// <summary>
        /// When UseTestBatteries is true, the passed list is ignored and three test batteries with
        /// ids 1 to 3 are used. Otherwise the caller's list reference is kept as given.
        /// </summary>
        public BatteryCheckWrapperBase(List<IBattery> batteries)
        {
            if (UseTestBatteries)
            {
                // Used for testing
                BatteryList = new List<IBattery>
                {
                    new TestBattery(1),
                    new TestBattery(2),
                    new TestBattery(3),
                };
            }
            else
            {
                BatteryList = batteries;
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Refreshes the shared metaData object on every read: both files are read again and the
        /// process result is evaluated again, so repeated reads can differ if the files change.
        /// ExExecute must already have created metaData and set processExecutionResult.
        /// </summary>
        protected override ToolFrameworkPackage.IResultMetaData ResultMetaData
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

        #endregion Properties

        #region Instances

        /// <summary>
        /// Returns one name per battery, in BatteryList order. These are the same strings that
        /// ZeroBasedInstance matches against.
        /// </summary>
        public override List<string> Instances
        {
            get
            {
                return BatteryList.Select(b => GetInstanceName(b)).ToList();
            }
        }

        /// <summary>
        /// Returns the contents of Battery.xml in the working directory. A missing or unreadable
        /// file gives null from GetFileContent. The empty string here appears only if an exception
        /// escapes outside that call.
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

        /// <summary>
        /// Returns debug.log from the working directory, with the same null and empty-string
        /// behaviour as RawBatteryContent.
        /// </summary>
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

        /// <summary>
        /// Assigned only in the constructor. The list reference stays fixed, but its contents can
        /// still change.
        /// </summary>
        protected List<IBattery> BatteryList { get; }

        /// <summary>
        /// Maps an instance name to a zero-based id string. It takes the first battery whose name
        /// matches, ignoring case, and subtracts one from its one-based InstanceId; for example, a
        /// match with InstanceId 2 gives "1". It returns null for a null or empty name, or when no
        /// battery matches.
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

            return (battery.InstanceId - 1).ToString();
        }

        #endregion

        #region Tool Implementations

        public override bool ExPreInstall()
        {
            return false;
        }

        /// <summary>
        /// Both flags return true. ExExecute reports progress itself, at 1 and then at 10.
        /// </summary>
        public override bool HandlesDuration
        {
            get
            {
                return true;
            }
        }

        public override bool HandlesUpdateProgress
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Points to debug.log in the working directory. BatteryDebugLogContent copies this file
        /// into the metadata.
        /// </summary>
        public override string DefaultLogFileName
        {
            get
            {
                return Path.Combine(FrameworkContext.WorkingDirectory, "debug.log");
            }
        }

        protected static IHPSoftwareFramework hpFrameworkInstallerHandle;
        /// <summary>
        /// IsDORDALIO checks this directory once, when each instance is created.
        /// </summary>
        public const string _DORDALIOPath = @"C:\Program Files (x86)\MellaDor\IXVEVO Support Framework\Resources\HPBatteryCheck";
        /// <summary>
        /// The property initializer evaluates this at construction, so an existing instance does
        /// not see a directory created later.
        /// </summary>
        protected bool IsDORDALIO { get; } = Directory.Exists(_DORDALIOPath);
        /// <summary>
        /// Replaced at the start of each ExExecute call and filled in by ResultMetaData.
        /// </summary>
        private BatteryMetaData metaData;
        protected abstract BatteryMetaData.ToolName TestName { get; }

        /// <summary>
        /// Points to Battery.xml in the working directory, which is read into RawBatteryContent.
        /// </summary>
        protected string BatteryResultFileName
        {
            get
            {
                return Path.Combine(FrameworkContext.WorkingDirectory, "Battery.xml");
            }
        }

        /// <summary>
        /// Returns the whole file text. It returns null for a null or empty path, a missing file or
        /// any read error, so the read never throws to the caller.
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

        /// <summary>
        /// When true, both the constructor's battery list and ExExecute switch to the fake path. It
        /// is false by default.
        /// </summary>
        protected virtual bool UseTestBatteries { get; set; } = false;

        /// <summary>
        /// Runs one battery check for the given instance name. The returned result carries the
        /// metadata built by ResultMetaData, or a minimal metadata object if the service
        /// installation did not succeed.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Fresh metadata for each run, tagged with the zero-based instance. The instance is
            // null when no name is given or no battery matches.
            metaData = new BatteryMetaData()
            {
                Instance = this.ZeroBasedInstance(instance)
            };

            this.FrameworkContext.FireUpdateProgress(1);

            // Wait no more than 60 seconds on service to finish installing

            var attempts = 60;
            // The delay comes before the first status check, so even a finished installation costs
            // one second. The loop then polls once per second while installation is in progress
            // and attempts remain, and each check decrements attempts.
            do
            {
                await Task.Delay(1000);
            }
            while (HPSoftwareFramework.Instance.InstallationStatus == HPSoftwareFrameworkState.InProgress && attempts-- > 0);
            // Any status other than Successful stops the run here, including one still in progress
            // after the wait.
            if (HPSoftwareFramework.Instance.InstallationStatus != HPSoftwareFrameworkState.Successful)
            {
                // Services have not been installed. Fix that before testing!
                this.FrameworkContext.LogData += $"Contoso service installation status = {HPSoftwareFramework.Instance.InstallationStatus}" + Environment.NewLine;
                this.FrameworkContext.LogData += $"Contoso service is not installed." + Environment.NewLine;

                // This failure result carries a new metadata object holding only the instance and
                // the test name. It is not the shared metaData field, so no file contents are
                // attached.
                return new BoolTestResult(false, "Did not run", new BatteryMetaData()
                {
                    Instance = this.ZeroBasedInstance(instance),
                    TestName = this.TestName
                });
            }

            this.FrameworkContext.FireUpdateProgress(10);

            if (!this.UseTestBatteries)
            {
                // The awaited result is discarded. The outcome below comes from
                // processExecutionResult.
                await base.ExExecute(duration, framework, instance, commandLineArgs);
            }
            else
            {
                // For development purposes only.
                processExecutionResult = new BoolTestResult(true, "Fake run", null);
                // Written after a passing process result is set, so a fake run stands out in the
                // log.
                this.FrameworkContext.LogData += "!!! Fake run !!!" + Environment.NewLine;

                this.FrameworkContext.LogData += Environment.NewLine;
            }

            // Read once into a local, so the log entry and the returned result use the same file
            // contents from a single read.
            var resultMetaData = this.ResultMetaData;
            this.FrameworkContext.LogData += resultMetaData.ToString();

            // The message is left empty. Success comes from the process result, and the details
            // come from the metadata.
            return new BoolTestResult(processExecutionResult.Evaluate(), "", resultMetaData);
        }

        /// <summary>
        /// Converts the IBattery.DeviceName and IBattery.Location to a single string
        /// </summary>
        /// <param name="b">The IBattery instance to parse</param>
        /// <returns>A single string containing the Device Name and Location.</returns>
        private static string GetInstanceName(IBattery b)
        {
            // Joins the device name and location with " - "; for example, "Battery 1" and "Bay A"
            // give "Battery 1 - Bay A". Two batteries with the same pair get the same name, and
            // ZeroBasedInstance then picks the first.
            return $"{b.DeviceName} - {b.Location}";
        }
        #endregion Tool Implementations
    }
}
