namespace ToolFrameworkPackage
{
    using System;

    /// <summary>
    /// Exception types for the file tampered with exception
    /// </summary>
    public enum FileTamperedWithExceptionExceptionType
    {        
        /// <summary>
        /// File is tampered with
        /// </summary>
        FileTamperedWith = 110,
    }
}
