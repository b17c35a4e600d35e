/*
 * Carries a media stress test's progress and execution status in an update event sent to its view
 * model.
 */
namespace WelroLia.Models
{
    public class UpdateMediaStressTestViewModelEventArgs : UpdateViewModelEventArgs
    {
        public UpdateMediaStressTestViewModelEventArgs(double progress, TestExecutionStatus testExecutionStatus)
        {
            Progress = progress;
            this.TestExecutionStatus = testExecutionStatus;
        }

        /// <summary>
        /// The constructor does not set this, so it stays 0 unless assigned.
        /// </summary>
        public int CurrentIteration { get; set; }
        public double Progress { get; set; }
        public TestExecutionStatus TestExecutionStatus { get; set; }
    }
}
