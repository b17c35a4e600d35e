using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using WelroLia.Models;
using Microsoft.AspNetCore.Components;

namespace WelroLia.ViewModels
{
    /// <summary>
    /// ViewModel class of CDXACAdapterTestViewModel
    /// </summary>
    public partial class CDXACAdapterTestViewModel : ToolViewModelBase<CDXACAdapterTest>
    {
        /// <summary>
        /// Gets or sets the current test execution status
        /// </summary>
        [ObservableProperty]
        private TestExecutionStatus testExecutionStatus;

        /// <summary>
        /// Gets or sets the current progress of the test
        /// </summary>
        [ObservableProperty]
        private int progress;

        /// <summary>
        /// Called by InitializeComponent to initialize view/ViewModel variables
        /// </summary>
        /// <param name="tool">CDX AC Adapter Test object</param>
        public override async Task InitializeAsync(CDXACAdapterTest tool)
        {
            await base.InitializeAsync(tool);
            // Subscribes only after base initialization has run; Dispose removes this same
            // handler, so the two must stay paired.
            Test.OnUpdateViewModel += HandleUpdateCDXACAdapterViewModelEvent;
            // The status reads InProgress from the start, before the test sends its first update.
            TestExecutionStatus = TestExecutionStatus.InProgress;
        }
        
        /// <summary>
        /// Calls Cancel on CDXACAdapter Test
        /// </summary>
        [RelayCommand]
        public void CancelTest()
        {
            // Cancellation is left to the test itself; the status shown here changes only when the
            // test raises an update.
            Test.ExCancel();
        }

        /// <summary>
        /// Calls Next on CDXACAdapter test so that the tool can continue
        /// to the place where it loops waiting for the user to continue
        /// </summary>
        [RelayCommand]
        public Task Next()
        {
            // The work is synchronous, so a completed task is returned to fit the async command
            // shape.
            Test.ContinueExecution();
            return Task.CompletedTask;
        }

        /// <summary>
        /// EventHandler for updating the CDXACAdapterTest Viewmodel
        /// </summary>
        /// <param name="sender">sender of this event</param>
        /// <param name="a">UpdateACAdapterTestViewModelEventArgs</param>
        private void HandleUpdateCDXACAdapterViewModelEvent(object sender, UpdateACAdapterTestViewModelEventArgs a)
        {
            // The cast truncates toward zero, so a progress of 42.9 shows as 42.
            Progress = (int)a.Progress;
            TestExecutionStatus = a.TestExecutionStatus;
        }

        /// <summary>
        /// Dispose of used resources
        /// </summary>
        /// <param name="disposing">true if called by Dispose method, false otherwise</param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing first stops the test from calling into a disposed view model and from
            // keeping it reachable.
            Test.OnUpdateViewModel -= HandleUpdateCDXACAdapterViewModelEvent;
            base.Dispose(disposing);
        }
    }
}
