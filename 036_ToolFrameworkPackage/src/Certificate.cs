namespace ToolFrameworkPackage
{
    using System;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Certificate
    /// </summary>
    public class Certificate
    {
        /// <summary>
        /// Signer certificate taken from the witness file; every file passed to ValidateFile must
        /// carry this same certificate.
        /// </summary>
        private readonly X509Certificate2 validCertificate;

        /// <summary>
        /// Creates a new instance the class <see cref="Certificate" />.
        /// </summary>
        /// <param name="filePath">The witness certificate file.</param>
        public Certificate(string filePath)
        {
            // Throws if the witness file carries no signer certificate, so an instance always
            // holds one to compare against.
            var trustedCertificate = X509Certificate.CreateFromSignedFile(filePath);
            this.validCertificate = new X509Certificate2(trustedCertificate);
        }

        /// <summary>
        /// Validates the file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="revocationMode">The revocation mode.</param>
        /// <exception cref="CertificateException">
        /// File {filePath} does not exist
        /// or
        /// File {filePath} is not signed
        /// or
        /// Certificate chain is not valid for file {filePath}
        /// or
        /// Certificate is not valid for file {filePath}
        /// </exception>
        public void ValidateFile(string filePath, X509RevocationMode revocationMode = X509RevocationMode.Online)
        {
            if (!File.Exists(filePath))
            {
                throw new CertificateException(
                    CertificateExceptionType.FileNotFound,
                    $"File {filePath} does not exist");
            }

            X509Certificate fileCertificate;
            try
            {
                // Any failure to read a signer certificate is reported as X509CertificateIssue,
                // with the cause kept as the inner exception.
                fileCertificate = X509Certificate.CreateFromSignedFile(filePath);
            }
            catch (Exception exception)
            {
                throw new CertificateException(
                    CertificateExceptionType.X509CertificateIssue,
                    $"File {filePath} is not signed",
                    exception);
            }

            var chain = new X509Chain();
            // Revocation is checked for the signing and intermediate certificates but not for the
            // root.
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
            chain.ChainPolicy.RevocationMode = revocationMode;
            // Online revocation lookups are capped at one minute each.
            chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
            // No chain error is ignored; any problem makes Build return false.
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;

            var cert = new X509Certificate2(fileCertificate);

            if (!chain.Build(cert))
            {
                throw new CertificateException(CertificateExceptionType.ChainNotValid, $"Certificate chain is not valid for file {filePath}");
            }

            // The chain is checked first, so a file signed by a trusted but different certificate
            // is reported as InvalidCertificate rather than ChainNotValid.
            if (!this.validCertificate.Equals(cert))
            {
                throw new CertificateException(CertificateExceptionType.InvalidCertificate, $"Certificate is not valid for file {filePath}");
            }
        }

        /// <summary>
        /// Checks if the current assembly is signed
        /// </summary>
        /// <returns>True if the entry assembly is signed, false otherwise</returns>
        public static bool EntryAssemblyIsSigned()
        {
            try
            {
                // GetEntryAssembly returns null when managed code is started from an unmanaged
                // host.
                var assembly = System.Reflection.Assembly.GetEntryAssembly();
                if (assembly == null)
                {
                    return false;
                }

                // The result is discarded; only whether the call throws matters.
                X509Certificate.CreateFromSignedFile(assembly.Location);

                return true;
            }
            catch (Exception)
            {
                // File is not signed.
                return false;
            }
        }
    }
}
