using System.Text.Json.Serialization;

namespace WelroLia.Models
{
    /// <summary>
    /// Defining different status for current test task 
    /// </summary>
    public enum TestExecutionStatus
    {
        /// <summary>
        /// Zero, so an uninitialized status reads as NotStarted.
        /// </summary>
        NotStarted,
        /// <summary>
        /// Implicit values follow declaration order; reordering changes stored numbers.
        /// </summary>
        InProgress,
        Finished,
        Init,
        Executing,
    }
}
