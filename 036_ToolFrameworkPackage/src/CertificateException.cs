namespace ToolFrameworkPackage
{
    using System;

    /// <summary>
    /// Exception types for the certificate
    /// </summary>
    public enum CertificateExceptionType
    {
        /// <summary>
        /// Certificate chain is not valid for file
        /// </summary>
        ChainNotValid = 101,

        /// <summary>
        /// Certificate is not valid for file
        /// </summary>
        InvalidCertificate = 102,

        /// <summary>
        /// File does not exist
        /// </summary>
        FileNotFound = 103,

        /// <summary>
        /// No certificate information found for the file
        /// </summary>
        X509CertificateIssue = 104
    }

    /// <summary>
    /// Certificate Exception
    /// </summary>
    public class CertificateException : Exception
    {
        /// <summary>
        /// Gets the type of the exception
        /// </summary>
        public CertificateExceptionType Type { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateException" /> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="message">The message.</param>
        public CertificateException(CertificateExceptionType type, string message) : base(message)
        {
            // Type lets callers branch on the failure reason without parsing the message, which
            // embeds the file path. Enum members have fixed numbers (101 to 104), so casting Type
            // to int gives a stable code.
            this.Type = type;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateException"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public CertificateException(CertificateExceptionType type, string message, Exception innerException) : base(message, innerException)
        {
            // Used where the failure has a cause to keep, such as the exception raised while
            // reading the signer certificate of an unsigned file.
            this.Type = type;
        }
    }
}
