using System;

namespace Diagnostics
{
    /// <summary>
    /// Event data carrying a description and a data string.
    /// </summary>
    internal class DataEventArgs : EventArgs
    {
        public string description { get; set; }

        public string Data { get; set; }
    }
}
