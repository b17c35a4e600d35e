/*
 * Plain holder for one tool's status: a Guid identity, text fields that start empty, an integer
 * state and flags.
 */
using System;

namespace ToolFrameworkPackage
{
    public class ToolState
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public object Instructions { get; set; } = string.Empty;
        public string PassFailQuery { get; set; } = string.Empty;
        public int State { get; set; }
        public bool IsStaged { get; set; }
        public bool IsExecuting { get; set; }
        public bool IsExecutionComplete { get; set; }
        /// <summary>
        /// Nullable, so null can stand apart from a true or false result.
        /// </summary>
        public bool? PreviousRunResult { get; set; }
        public bool IsEnabled { get; set; }
    }

}
