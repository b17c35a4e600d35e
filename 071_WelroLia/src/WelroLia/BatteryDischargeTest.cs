using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Localization;
using SystemPower;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Interactive test that discharges the battery under CPU load while monitoring the remaining charge.
    /// </summary>
    public partial class BatteryDischargeTest : InteractiveTestBase
    {
        /// <summary>
        /// Threshold below which the system is shut down.
        /// </summary>
        private const int ShutdownThreshold = 8;
        /// <summary>
        /// Threshold below which the load is stopped unless the user chose maximum power or agreed to the disclaimer.
        /// </summary>
        private const int DisclaimerAgreementThreshold = 15;

        /// <summary>
        /// Threshold at which the disclaimer is shown to the user.
        /// </summary>
        private const int PromptConsentThreshold = 20;
        /// <summary>
        /// Battery status is sampled once every this many seconds after the load starts, so UI
        /// updates and threshold checks happen at most this often.
        /// </summary>
        private const int BatteryStatusPollingIntervalInSeconds = 30; 

		/// <summary>
		/// Shared state with the UI. It is replaced at the start of each run, so any field set
		/// before ExExecute is lost.
		/// </summary>
		private PowerEventArgs args = new PowerEventArgs();
		/// <summary>
		/// Charge captured when the test starts. It is the 0% mark for CalculatePercentComplete.
		/// </summary>
		private double startingChargeRemaining;

		private IPower Power { get; set; }
		private HardwareData<IBattery> Batteries;
		private string Instance = StringTable.StringResource2();
		private IDisposable monitorObserver;
		private readonly Guid id;
		/// <summary>
		/// Holds the CPU load created by StartLoad. A local variable in GuiEventReceived has the
		/// same name, so the polling stream there never lands in this field.
		/// </summary>
		private MonitorService monitorService;
		public override string Description
		{
			get
			{
				return Localized.Instructions + StringTable.StringResource0() + Localized.Instructions2 + Localized.Instructions3;
			}
		}

		public override Guid Id => id;

		protected override TimeSpan DefaultPromptDelay => TimeSpan.FromHours(12);

		protected override IResultMetaData ResultMetaData => new BatteryDischargeResultMetadata()
		{
			ExecutionState = args,
			FrameworkInitiatedCancel = FrameworkCanceledTest,
		};

		/// <summary>
		/// True only when the framework, not the user, cancelled a test that had lost AC or was not
		/// running. The result metadata reports this.
		/// </summary>
		private bool FrameworkCanceledTest
		{
			get
			{
				// A user cancel also goes through FrameworkContext.Cancel, so UserCanceled is
				// checked first to keep that case from counting as a framework cancel.
				return !args.UserCanceled && (!args.AcConnected || !args.IsRunning) && (FrameworkContext.Cancelling || FrameworkContext.Cancelled);
			}
		}

		/// <summary>
		/// Maps the charge drop onto the range from the starting charge down to ShutdownThreshold.
		/// For example, starting at 80 with 44 left gives 36 / 72, which is 50%.
		/// </summary>
		private int CalculatePercentComplete(double currentChargeRemaining)
		{           
			var testProgressValue = startingChargeRemaining - currentChargeRemaining;
			// Math.Max keeps the divisor at least 1. A start at or below the shutdown threshold
			// would otherwise divide by zero or flip the sign.
			var testRange = Math.Max(1, startingChargeRemaining - ShutdownThreshold);
			// The result is capped at 100 but not floored. A charge above the start, for instance
			// while charging, gives a negative percentage.
			return Math.Min(100, (int)Math.Round(100 * testProgressValue / testRange));

		}
        /// <summary>
        /// This method is triggered by the InteractiveToolFramework whenever the user activates a control on the GUI (btn click, check a check box, select an option were of the many available options in a drop down menu e.g.) 
        /// The contents of the JSON blob in the <paramref name="data"/> is determined in this module's content display file (that ends in .Content.cs)
        /// </summary>
        /// <param name="data"> A JSON string containing elements sent by the UI to interactive test content on the GUI. </param>
		public override Task GuiEventReceived(string data)
		{         
			// Any failure while parsing or starting the test is logged and turned into a cancel
			// instead of reaching the framework.
			try
			{
                // Parse JSON-blob sent by the UI Module back to a PowerEvent object to synchronize with current state of the UI
				PowerEventArgs powerEventArgs = data != null ? (JsonConvert.DeserializeObject<PowerEventArgs>(data) ?? new PowerEventArgs()) : new PowerEventArgs();

				// Fields are taken over from the UI copy before the branches below read them.
				args.SyncWithUi(powerEventArgs);

				// A cancel from the UI takes priority over every other state change in this event.
				if (args.UserCanceled) //user has clicked on the cancel button
				{
					FrameworkContext.Cancel(); 
					return Task.CompletedTask;     
				}

				// Before the run while AC is still reported: the real adapter state is re-read and
				// sent back, so the UI can keep asking the user to unplug.
				if (!args.IsRunning && args.AcConnected)       // This event is fired if the test is not running and if the AC is connected, it updates the state from the UI to the DP 
				{
					args.AcConnected = Power.IsPowerConnected(); 
					FrameworkContext.FireTestDataReceived(args); 
					return Task.CompletedTask; 
				}
					
				// The UI sends AC as disconnected when the user presses continue. That is what
				// starts the discharge.
				if (!args.IsRunning && !args.AcConnected) //when running == false and AC disconnected (which was triggered by the click of the continue btn on the content display) - start the test that discharges the Battery
				{
					// The load starts before the first report, so the UI sees the test as running
					// while the CPU is already busy.
					StartLoad(args.MaximizePower);

					var batteryStatus = new BatteryStatus(); // Battery status reported by the OS

					args.IsRunning = true;
					// AC is re-read from the OS here, not taken from the UI. That lets the first
					// poll detect a charger that is still plugged in.
					args.AcConnected = Power.IsPowerConnected(); 
					// At start only the consent prompt flag is set. The disclaimer and shutdown
					// flags wait for the first poll.
					args.PromptConsentThreshold = batteryStatus.PercentChargeRemaining < PromptConsentThreshold; 
					args.PercentComplete = CalculatePercentComplete(batteryStatus.PercentChargeRemaining);

					FrameworkContext.FireTestDataReceived(args); //update test dats to UI

					// The stream is polled every BatteryStatusPollingIntervalInSeconds.
					IObservable<BatteryStatus> monitorService = new PerformanceCounterService<BatteryStatus>(TimeSpan.FromSeconds(BatteryStatusPollingIntervalInSeconds)).Monitor;

					// The subscription is kept so it can be disposed when thresholds are crossed,
					// AC returns, or the test ends.
					monitorObserver = monitorService.Subscribe(OnBatteryStatusMonitored); // OnBatteryStatusMonitored is called once per polling interval
					return Task.CompletedTask;
				}
			}
			catch
			{
				// The caught exception itself is not recorded. Only a fixed text is appended to
				// the log.
				FrameworkContext.LogData += StringTable.StringResource1();
                FrameworkContext.Cancel(); 
			}

            return Task.CompletedTask;
		}

		/// <summary>
		/// Resets the run state, waits for the base interactive loop, then tears down the polling,
		/// the load and the sleep block in that order.
		/// </summary>
		public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
		{
			Instance = instance;
			// A fresh state per run, seeded with the real AC state so the first UI update is
			// correct.
			args = new PowerEventArgs() { AcConnected = Power.IsPowerConnected() };
			// The baseline is fixed here, before the user has unplugged. Any drop before the load
			// starts counts toward progress.
			startingChargeRemaining = new BatteryStatus().PercentChargeRemaining;
			FrameworkContext.FireTestDataReceived(args);

			// This returns only when the interactive session ends: cancel, timeout or completion.
			var result = await base.ExExecute(duration, framework, instance, commandLineArgs);

			monitorObserver?.Dispose();
			monitorService?.Dispose();
			// This undoes the PreventSleep calls made on every poll.
			SleepBlocker.AllowSleep();
			return result;
		}

        /// <summary>
        /// Called each time the battery status is polled.
        /// </summary>
        /// <param name="batteryStatus"></param>
        /// 
        void OnBatteryStatusMonitored(BatteryStatus batteryStatus)
		{
			// Called on every poll so the machine stays awake for the whole discharge.
			SleepBlocker.PreventSleep();

			args.AcConnected = Power.IsPowerConnected();    
			args.PercentComplete = CalculatePercentComplete(batteryStatus.PercentChargeRemaining);
			args.PromptConsentThreshold = batteryStatus.PercentChargeRemaining < PromptConsentThreshold; 
			// Checked against three descending bands: consent prompt below 20, disclaimer below
			// 15, shutdown below 8.
			args.DisclaimerAgreementThreshold = batteryStatus.PercentChargeRemaining < DisclaimerAgreementThreshold;  
			args.ShutdownThreshold = batteryStatus.PercentChargeRemaining < ShutdownThreshold;

			// The UI is updated before any stop or shutdown below, so it shows the final values.
			FrameworkContext.FireTestDataReceived(args); 

			// Below 15% the load and polling stop unless the user picked maximum power or accepted
			// the disclaimer.
			if (args.DisclaimerAgreementThreshold && !args.MaximizePower && !args.UserAcknowledged)
			{
				monitorService?.Stop();      
				monitorObserver?.Dispose();  
			}

			// The charger came back while the test was running, which would defeat the discharge,
			// so the load and polling are stopped.
			if (args.AcConnected && args.IsRunning) //User connected the external voltage source to the notebook while the test was running: abort test
			{
				monitorService?.Stop();
				monitorObserver?.Dispose();  
			}

			// This check runs after the stop checks, so shutdown still happens even if they ran in
			// the same poll.
			if (args.ShutdownThreshold) // when remaining charge drops below the shutdown threshold: shutdown system
			{
                // The platform gets a 30-second delay before shutdown, and the test is then
                // cancelled so the result is recorded.
                FrameworkContext.Platform.Shutdown(TimeSpan.FromSeconds(30));
                FrameworkContext.Cancel();               
				return; 
			}
		}

		/// <summary>
		/// Creates and starts the CPU load and replaces monitorService. A second call without
		/// stopping the first would lose the earlier instance.
		/// </summary>
		public void StartLoad(bool max = true)
		{
			// With max set, all cores but one are used, and never fewer than one thread. On 8
			// cores that gives 7 threads.
			var threadCount = max ? Math.Max(Environment.ProcessorCount - 1, 1) : 1;
			var stressors = new List<IStressor>()
				{
					new CPUStressor()
					{
						NumThreads = threadCount,
          
					}    
				};

			// The scheduler is sized to every processor, even though the stressor may use fewer
			// threads.
			monitorService = new MonitorService(new CustomTaskScheduler(Environment.ProcessorCount, ThreadPriority.Normal), stressors);
			monitorService.Start();
		}

        /// <summary>
        /// Checks if the test module <see cref="IToolModule"/> is applicable for the machine,
        /// i.e. whether at least one battery is available to the OS.
        /// </summary>
        /// <returns> returns true if the test module is applicable. If not, returns false. </returns>
        public override bool ExPreInstall()
		{
			// The module applies only when at least one battery is listed.
			return Batteries.Data.Count() > 0;
		}

        /// <summary>
        /// Constructor for the Battery Discharge interactive module.
        /// </summary>
        /// <param name="power"> Dependency Injection object used to query the OS about the state of the Power sub-system - e.g. is the AC-Adapter connected.</param>
        /// <param name="batteries"> Dendency Injection object used to query the OS about the state of the battery(ies) - e.g. its current charge level, battery manufacturer, battery designer etc. </param>
        /// <param name="guids"> Provides the GUID of this module. </param>
		public BatteryDischargeTest(IPower power, HardwareData<IBattery> batteries, IToolGuids guids)
		{
			Power = power;
			Batteries = batteries;
			// The module id comes from the class name, so renaming the class changes the GUID that
			// is looked up.
			id = guids.GetGuid(GetType().Name);
		}    
	}
}
