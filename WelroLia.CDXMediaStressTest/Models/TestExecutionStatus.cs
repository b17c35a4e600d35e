// Missing status type of the media stress test (080): the states its tool reports to the view
// model while the players run.
namespace WelroLia.Models
{
    public enum TestExecutionStatus
    {
        NotStarted,
        Running,
        Finished,
    }
}
