using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using WelroLia.Models;

namespace WelroLia.ViewModels
{
    /// <summary>
    /// View model for the CDX Battery Logic Test tool
    /// </summary>
    public partial class CDXBatteryLogicTestViewModel : ToolViewModelBase<CDXBatteryLogicTest>
    {
        /// <summary>
        /// Created lazily by CancelTestCommand on first read, so every binding shares one instance.
        /// </summary>
        private RelayCommand cancelTestCommand;

        /// <summary>
        /// Created lazily by FinishTestCommand on first read, so every binding shares one instance.
        /// </summary>
        private RelayCommand finishTestCommand;

        /// <summary>
        /// Gets or sets the battery results
        /// </summary>
        [ObservableProperty]
        private List<CDXBatteryData> results = new List<CDXBatteryData>();

        /// <summary> Gets or sets the can calibrate</summary>
        [ObservableProperty]
        private bool canCalibrate = false;

        /// <summary>
        /// Calibtation in progress
        /// </summary>
        [ObservableProperty]
        private bool calibrationRunning = false;

        /// <summary>
        /// should show spinner
        /// </summary>
        [ObservableProperty]
        private bool showSpinner = true;

        /// <summary>
        /// Gets or sets the UIEvent
        /// </summary>
        [ObservableProperty]
        private UIEvent uIEvent = UIEvent.InProgress;

        /// <summary>
        /// Gets or sets the progress value for the step indicator
        /// </summary>
        [ObservableProperty]
        private int progress;

        /// <summary>
        /// Gets or sets a value indicating whether the test is cancelled
        /// </summary>
        [ObservableProperty]
        private bool isCancelTest = false;

        /// <summary>
        /// Gets a value indicating whether to show the calibration window
        /// </summary>
        public bool? ShowCalibrationWindow => Results?.Any(b => b.CalibrateStatus == global::IXVEVO.Vision.Utils.CDXClientInterface.Api.Enums.CalibrateStatus.Needed || b.CalibrateStatus == global::IXVEVO.Vision.Utils.CDXClientInterface.Api.Enums.CalibrateStatus.AlreadyExecuted) ?? false;

        /// <summary>
        /// Gets the command that cancels the test
        /// </summary>
        [ExcludeFromCodeCoverage]
        public IRelayCommand CancelTestCommand => cancelTestCommand ??= new RelayCommand(CancelTest2);

        /// <summary>
        /// Gets the command that finishes the test
        /// </summary>
        [ExcludeFromCodeCoverage]
        public IRelayCommand FinishTestCommand => finishTestCommand ??= new RelayCommand(FinishTest2);

        /// <summary>
        /// Initializes the view model with the tool
        /// </summary>
        /// <param name="tool">The tool instance</param>
        /// <returns>A task representing the asynchronous operation</returns>
        public override Task InitializeAsync(CDXBatteryLogicTest tool)
        {
            // Cleared before subscribing, so a reused view model starts with Next mapped to
            // finishing rather than cancelling.
            CalibrationRunning = false;
            // Handlers are attached to the passed tool, but Dispose detaches them through Test, so
            // both must refer to the same instance.
            tool.ProgressUpdateEvent += this.OnProgressUpdateEvent;
            tool.BatteryLogicTestEvent += this.OnBatteryLogicTestEvent;

            // Reset before the tool is driven, so the view shows progress until the first
            // BatteryLogicTestEvent replaces it.
            UIEvent = UIEvent.InProgress;
            // Runs after both subscriptions, so any event this call raises already reaches the
            // handlers.
            tool.FinishTest();
            return base.InitializeAsync(tool);
        }

        /// <summary>
        /// Handles the BatteryLogicTestEvent event
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void OnBatteryLogicTestEvent(object sender, BatteryLogicTestEventArgs e)
        {
            // UIEvent, Results and CanCalibrate are taken from one event, so the view never mixes
            // two updates.
            UIEvent = e.UIEvent;
            // Replaced by reference and can be null; ShowCalibrationWindow then reports false.
            Results = e.BatteryDataInfos;
            // With the two-argument event constructor this is always false.
            CanCalibrate = e.CanCalibrate;
        }

        /// <summary>
        /// Handles the ProgressUpdateEvent event
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event arguments</param> 
        private void OnProgressUpdateEvent(object sender, ProgressUpdateEventArgs e)
        {
            // Copied as given, with no range check.
            Progress = e.Progress; // Update step indicator progress
        }

        /// <summary>
        /// Gets the localized message for the specified key
        /// </summary>
        /// <param name="key">The key to look up</param>
        public string GetLocalizedMessageKeys(string key)
        {
            // The key names a public property of Test.Localized; the lookup is case sensitive.
            var prop = Test.Localized.GetType().GetProperty(key);
            // A missing property or a null value falls back to the key itself, so the view shows
            // the raw key rather than nothing.
            return prop?.GetValue(Test.Localized)?.ToString() ?? key;
        }

        /// <summary>
        /// Cancels the test by invoking the CancelTest method on the test instance
        /// </summary>
        internal void CancelTest2()
        {
            // Does nothing while no test is set.
            Test?.CancelTest();
        }

        /// <summary>
        /// Starts the calibration process by invoking the RunCalibration method on the test instance
        /// </summary>
        [RelayCommand]
        public void StartCalibration()
        {
            // Set before the call, so HandleNextClick cancels rather than finishes even if
            // RunCalibration raises events at once.
            CalibrationRunning = true;
            // Unlike the other actions, this dereferences Test without a null check.
            Test.RunCalibration();
        }

        /// <summary>
        /// Handles the Next button click event, cancelling the test while calibration runs and finishing it otherwise
        /// </summary>
        [RelayCommand]
        public void HandleNextClick()
        {
            // Only StartCalibration sets this flag, and InitializeAsync clears it.
            if (CalibrationRunning)
            {
                // While calibration runs, Next cancels the test.
                Test?.CancelTest();
            }
            else
            {
                // Without calibration, Next finishes the test.
                Test?.FinishTest();
            }
        }

        /// <summary>
        /// Finishes the test by invoking the FinishTest method on the test instance
        /// </summary>
        internal void FinishTest2()
        {
            // Does nothing while no test is set.
            Test?.FinishTest();
        }

        /// <summary>
        /// Disposes of resources used by the view model
        /// </summary>
        /// <param name="disposing">Whether to dispose managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribe from events
            Test.ProgressUpdateEvent -= this.OnProgressUpdateEvent;
            // Both handlers are removed whatever the value of disposing.
            Test.BatteryLogicTestEvent -= this.OnBatteryLogicTestEvent;
            // Runs after unsubscribing, so the base class still holds Test while the handlers are
            // removed.
            base.Dispose(disposing);
        }
    }
}
