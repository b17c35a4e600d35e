// Missing status type of the AC adapter test (091): the states its tool and view model report.
namespace WelroLia.Models
{
    public enum TestExecutionStatus
    {
        NotStarted,
        InProgress,
        Completed,
    }
}
