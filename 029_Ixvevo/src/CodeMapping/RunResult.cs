
/*
 * Lists the outcomes a run can report; Successful is fixed at 0, so Fail is 1 and
 * CompletedWithErrors is 2.
 */
namespace CodeMapping
{
    enum RunResult
    {
        Successful = 0,
        Fail,
        CompletedWithErrors,
    }
}
