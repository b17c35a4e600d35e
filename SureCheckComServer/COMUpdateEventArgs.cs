using System;

namespace SureCheckComServer
{
    /// <summary>
    /// Raised to the script side when a watched property changes; Value holds the new value as JSON.
    /// </summary>
    public class COMUpdateEventArgs : EventArgs
    {
        public Guid Id { get; set; }

        public string PropertyName { get; set; }

        public string Value { get; set; }
    }
}
