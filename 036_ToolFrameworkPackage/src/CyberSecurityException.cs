/*
 * Defines an exception that carries a category from the enum below, along with the message passed
 * to the base Exception.
 */
using System;

namespace ToolFrameworkPackage
{
    public class CyberSecurityException : Exception
    {
        /// <summary>
        /// Set only in the constructor, so it cannot change after the exception is built.
        /// </summary>
        public CyberSecurityExceptionType Type { get; }

        public CyberSecurityException(CyberSecurityExceptionType type, string message) : base(message)
        {
            Type = type;
        }
    }

    public enum CyberSecurityExceptionType
    {
        FileTamperedWith = 110,
        FileNotFound = 111
    }
}
