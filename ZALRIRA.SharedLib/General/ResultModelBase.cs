using System.Collections.Generic;

namespace ZALRIRA.SharedLib.General
{
    /// <summary>
    /// Result of a state or service call: the error messages gathered on the way; any message
    /// makes it an error.
    /// </summary>
    public class ResultModelBase
    {
        public List<string> ErrorMessages { get; set; } = new List<string>();

        public bool WasError => ErrorMessages.Count > 0;

        public void AddError(string message)
        {
            ErrorMessages.Add(message);
        }
    }
}
