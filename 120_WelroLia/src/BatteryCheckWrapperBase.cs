/*
 * Shared base for battery-check process tools. It exposes one instance per battery and turns the
 * one-based instance into the zero-based index passed on the command line. ExExecute waits for the
 * software framework's installation to finish and returns a passing "Did not run" result when the
 * framework is not installed. Otherwise it runs the base process tool, reads the result file into
 * BatteryMetaData and appends that to the log.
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
		/// <summary>
		/// Static, so one handle is shared by every subclass for the whole process.
		/// </summary>
		protected static IHPSoftwareFramework hpFrameworkInstallerHandle;
		public const string _DORDALIOPath = @"C:\Program Files (x86)\MellaDor\IXVEVO Support Framework\Resources\HPBatteryCheck";

		protected abstract BatteryMetaData.ToolName TestName { get; }

		/// <summary>
		/// Batteries with InstanceId 1 and 2 give the instances "1" and "2".
		/// </summary>
		public override IEnumerable<string> Instances { get { return BatteryList.Select(h => h.InstanceId.ToString()).ToList(); } }
		/// <summary>
		/// Built anew on each read, rereading the result file; the setter discards assignments.
		/// </summary>
		protected override IResultMetaData ResultMetaData
		{
			get
			{
				return new BatteryMetaData
				{
					RawBatteryContent = RawBatteryContent,
					Instance = ZeroBasedInstance,
					ExecutionPassed = processExecutionResult.Evaluate(),
					TestName = TestName,
				};
			}
			set { }
		}
		protected string RawBatteryContent
		{
			get
			{
				try
				{
					return GetFileContent(GetBatteryCheckFilePath());
				}
				catch
				{
					// GetFileContent already yields null for a missing or unreadable file; this
					// catch turns any other exception into "".
					return "";
				}
			}
		}
		protected List<IBattery> BatteryList { get; }
		protected string ZeroBasedInstance
		{
			get
			{
				if (Instance == null)
				{
					return null;
				}
				// Instance "2" gives "1"; non-numeric text throws FormatException.
				return (int.Parse(Instance) - 1).ToString();
			}
		}
		protected bool IsDORDALIO { get; }

		public override bool ExPreInstall() { return false; }


		public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
		{
			var commandLineArgs = "";
			// Reads the Instance property, not the instance parameter.
			if (!string.IsNullOrEmpty(Instance))
			{
				commandLineArgs += " -batteryindex=" + ZeroBasedInstance;
			}
			return commandLineArgs;
		}

		public override bool HandlesDuration { get { return true; } }

		public override bool HandlesUpdateProgress { get { return true; } }
		public override string DefaultLogFileName { get { return ""; } }


		protected virtual string GetBatteryCheckFilePath()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"MellaDor\IXVEVO Support Framework\Resources\Temp\Battery.xml");
		}

		public string GetFileContent(string filePath)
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
				// ignored
			}

			return null;
		}

		public override ITestResult ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
		{
			FrameworkContext.FireUpdateProgress(1);
			// Blocks the calling thread, polling every 500 ms with no time limit.
			while (HPSoftwareFramework.Instance.InstallationStatus == HPSoftwareFrameworkState.InstallationInProgress)
			{
				Task.Delay(500).Wait();
			}
			// Any state other than installed, including a failed install, ends here.
			if (HPSoftwareFramework.Instance.InstallationStatus != HPSoftwareFrameworkState.InstalledDORDALIO)
			{
				FrameworkContext.LogData = "IXVEVO service is not installed." + Environment.NewLine;
				return new BoolTestResult(true, "Did not run", new BatteryMetaData { RawBatteryContent = "", Instance = ZeroBasedInstance, ExecutionPassed = true, TestName = TestName }); // For some reason Unit test fails when we return metadata as null.
			}
			FrameworkContext.FireUpdateProgress(10);
			var res = base.ExExecute(duration, framework, instance, commandLineArgs);
			var meta = ResultMetaData;
			FrameworkContext.LogData += meta;
			// The pass or fail verdict comes from the process result; the metadata is built once,
			// so the log and the returned result share it.
			return new BoolTestResult(res.Evaluate(), "", meta);
		}

		public BatteryCheckWrapperBase(List<IBattery> batteries) { BatteryList = batteries; }
	}
}
