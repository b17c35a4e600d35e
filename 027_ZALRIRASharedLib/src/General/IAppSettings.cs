using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.General
{
    /// <summary>
    /// The flags and strings here are read and written through one shared settings instance, which
    /// Id tells apart.
    /// </summary>
    public interface IAppSettings
    {
		public bool FastSystemTests { get; set; }
		public bool ExtendedSystemTests { get; set; }
		public bool BatteryTest { get; set; }
		public bool ShortDST { get; set; }
		public bool LongDST { get; set; }
		public bool WirelessROMTest { get; set; }
		public bool WiredROMTest { get; set; }
		public bool MonitorTests { get; set; }
		public bool BatteryStatusTest { get; set; }
		public bool SmartCheckTest { get; set; }
		public bool FastCPUStressTest { get; set; }
		public bool ExtendedCPUStressTest { get; set; }
		public bool ACAdapterTest { get; set; }
		public bool SensorTest { get; set; }
		public bool DiskReadVerifyTest { get; set; }
		public bool WiredPingTest { get; set; }

		public bool Show { get; set; }

		public bool SkipConsent { get; set; }

		/// <summary> 
		/// can accept direct tool IDs (<see cref="ToolProvider.AssemblyName"/>) 
		/// </summary> 
		public string TestList { get; set; }

		/// <summary> 
		/// display available the tool names (<see cref="ToolProvider.AssemblyName"/>) 
		/// </summary> 
		public bool ListTests { get; set; }

		public bool Register { get; set; }

		public bool Unregister { get; set; }

		public bool ReadyToRun { get; set; }

		/// <summary> 
		/// to check if smart check test failed 
		/// </summary> 
		public bool SmartCheckError { get; set; }

		public bool ABO { get; set; } // To target Automatic Battery's AvoidBatteryOverCharging.

		/// <summary> 
		/// to check if battery status check test failed 
		/// </summary> 
		public bool BatteryStatusError { get; set; }

		public bool BCF { get; set; } // To target BCF - type tool.

		public bool BHM1 { get; set; } // To target Automatic Battery's BatteryHealthManager1.

		public bool BHM2 { get; set; } // To target Automatic Battery's BatteryHealthManager2.

		public bool Minimized { get; set; } // To target any window.

		public bool IXMEVELSupport { get; set; }

		public bool PSA { get; set; } // To indicate PSA flow

		public bool TelemetryPopup { get; set; } // Display Telemetry popup every session

		public string FunctionalTestBasePath { get; set; }

		/// <summary>
		/// Gets a unique identifier for the current instance of the <see cref="IAppSettings" />
		/// </summary>
		Guid Id { get; set; }

		public bool IsInServerMode { get; set; }

        Task<string> FunctionalTestResults(IApplicationVersion version);

        List<string> ProcessedTestList();

        List<ITool> ParseTestIds();

        /// <summary>
        /// This is get-only, so its value comes from the other settings and cannot be set directly.
        /// </summary>
        bool TestsToRun { get; }

		bool LaunchUI { get; set; }

		string Pipe { get; set; }

		bool RepairMode { get; set; }

		/// <summary>
		/// Get-only, like ExecutingCommand, so implementations work it out from other state.
		/// </summary>
		bool LaunchedFromCustomProtocol { get; }

		string AllowedOrigin { get; set; }

		bool ExecutingCommand { get; }
    }
}
