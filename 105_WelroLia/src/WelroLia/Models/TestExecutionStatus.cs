/*
 * Lists five test execution states; an unassigned value defaults to NotStarted, the zero member.
 */
namespace WelroLia.Models
{
    public enum TestExecutionStatus
    {
        NotStarted,
        InProgress,
        Finished,
        Running,
        Stopped
    }
}
