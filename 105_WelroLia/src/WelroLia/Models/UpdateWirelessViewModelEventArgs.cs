namespace WelroLia.Models;

/// <summary>
/// Progress snapshot sent to the wireless view model on each iteration update.
/// </summary>
public class UpdateWirelessViewModelEventArgs : UpdateViewModelEventArgs
{
    public UpdateWirelessViewModelEventArgs(int currentIteration, TestExecutionStatus testExecutionStatus, double progress)
    {
        CurrentIteration = currentIteration;
        TestExecutionStatus = testExecutionStatus;
        // Progress is a double whose scale is set by the caller, not checked here.
        Progress = progress;
    }
    
    public int CurrentIteration { get; set; }

    public double Progress { get; set; }

    public TestExecutionStatus TestExecutionStatus { get; set; }
}
