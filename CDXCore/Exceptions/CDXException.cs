using System;

namespace CDXCore.Exceptions
{
    /// <summary>
    /// Error raised by the CDX core.
    /// </summary>
    public class CDXException : Exception
    {
        public CDXException(string message) : base(message)
        {
        }

        public CDXException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
