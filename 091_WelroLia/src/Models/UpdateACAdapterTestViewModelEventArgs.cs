using System;

namespace WelroLia.Models
{
    /// <summary>
    /// Carries the status and progress that the view model copies on each update; progress is a
    /// double here but shown as a whole number.
    /// </summary>
    public class UpdateACAdapterTestViewModelEventArgs : UpdateViewModelEventArgs
    {
        /// <summary>
        /// Gets or sets the TestExecutionStatus
        /// </summary>
        public TestExecutionStatus TestExecutionStatus { get; set; }

        /// <summary>
        /// Gets or sets the Progress
        /// </summary>
        public double Progress { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateACAdapterTestViewModelEventArgs"/> class.
        /// </summary>
        /// <param name="testExecutionStatus">The current TestExecutionStatus</param>
        /// <param name="progress">The progress of the test</param>
        public UpdateACAdapterTestViewModelEventArgs(TestExecutionStatus testExecutionStatus, double progress)
        {
            // No range check is made, so progress is passed through exactly as the test reports
            // it.
            this.TestExecutionStatus = testExecutionStatus;
            this.Progress = progress;
        }
    }
}
