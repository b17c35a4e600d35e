/*
 * Decides whether a server's TLS certificate is accepted, and writes a warning event when it is
 * rejected. ValidateSSLCertificate is the callback entry point. It takes the verdict from
 * CheckCertificate and uses the X509Extensions helpers only to format the chain for the log.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using ToolFrameworkPackage;

namespace SureCheckApi.Packets;

#region Certificate Validator

public class CertificateValidator
{
    private static readonly string logName = obfuscator.ce.S();
    private static readonly string logSource = obfuscator.ce.s();

    /// <summary>
    /// Matches the RemoteCertificateValidationCallback signature, so it can be attached to
    /// ServicePointManager. The verdict is returned unchanged.
    /// </summary>
    public static bool ValidateSSLCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {

        bool valid = CheckCertificate(sender, certificate, chain, sslPolicyErrors);
        if (!valid)
        {
            EventLogger eventLogger = new EventLogger(CertificateValidator.logName);
            string sourceName = CertificateValidator.logSource;
            EventLoggerInstanceId eventLoggerInstanceId = (EventLoggerInstanceId)450L;
            // The parts hold the error flags, the certificate text and the chain dump. The chain?.
            // operator keeps a null chain from throwing and leaves that part as its prefix alone.
            string[] eventLogParts = new string[3]
            {
            $"{obfuscator.ce.O()}{sslPolicyErrors}",
            $"{obfuscator.ce.o()}{certificate}",
            $"{obfuscator.ce.P()}{chain?.ToDisplayString()}"
            };
            eventLogger.WarningAsync(sourceName, eventLoggerInstanceId, eventLogParts);
        }
        return valid;
    }

    private static bool CheckCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        try
        {
            // Errors without the chain flag are fatal. For example, RemoteCertificateNameMismatch
            // alone fails here, while RemoteCertificateChainErrors moves on to the per-status
            // check.
            if (sslPolicyErrors != SslPolicyErrors.None && (sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.None)
            {
                return false;
            }
            // When chain errors are reported, any status other than NoError rejects the
            // certificate; for example, UntrustedRoot returns false. If a null chain or status
            // array skips this block, or every status is NoError, the code falls through to the
            // subject test.
            if (sslPolicyErrors != SslPolicyErrors.None && chain != null && chain.ChainStatus != null)
            {
                X509ChainStatus[] chainStatus = chain.ChainStatus;
                foreach (X509ChainStatus status in chainStatus)
                {
                    if (status.Status != X509ChainStatusFlags.NoError)
                    {
                        return false;
                    }
                }
            }
            // Passing the checks above is not enough. The subject, lowercased with the invariant
            // culture, must also contain one of five fixed substrings.
            X509Certificate2 cert = new X509Certificate2(certificate);
            string lowerInvariant = cert.Subject.ToLowerInvariant();
            return lowerInvariant.Contains(obfuscator.ce.p()) || lowerInvariant.Contains(obfuscator.ce.Q()) || lowerInvariant.Contains(obfuscator.ce.q()) || lowerInvariant.Contains(obfuscator.ce.R()) || lowerInvariant.Contains(obfuscator.ce.r());
        }
        catch
        {
            // Any exception, including one raised while building the X509Certificate2, counts as a
            // rejection.
            return false;
        }
    }
}
public static class X509Extensions
{
    /// <summary>
    /// Builds a report with blank lines between sections. It lists the revocation flag and mode,
    /// the verification flags and time, and each application and certificate policy OID. Then it
    /// lists every chain element, numbered from 1, with its certificate text and statuses.
    /// </summary>
    public static string ToDisplayString(this X509Chain chain)
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"{obfuscator.ce.T()}{obfuscator.ce.t()}{chain.ChainPolicy.RevocationFlag}");
        sb.AppendLine();
        sb.AppendLine($"{obfuscator.ce.U()}{obfuscator.ce.t()}{chain.ChainPolicy.RevocationMode}");
        sb.AppendLine();
        sb.AppendLine($"{obfuscator.ce.u()}{obfuscator.ce.t()}{chain.ChainPolicy.VerificationFlags}");
        sb.AppendLine();
        sb.AppendLine($"{obfuscator.ce.V()}{obfuscator.ce.t()}{chain.ChainPolicy.VerificationTime}");
        sb.AppendLine();
        sb.AppendLine(obfuscator.ce.v());
        foreach (Oid applicationPolicy in chain.ChainPolicy.ApplicationPolicy)
        {
            sb.AppendLine($"{obfuscator.ce.W()}{applicationPolicy.ToDisplayString()}");
        }
        sb.AppendLine();
        sb.AppendLine(obfuscator.ce.w());
        foreach (Oid certificatePolicy in chain.ChainPolicy.CertificatePolicy)
        {
            sb.AppendLine($"{obfuscator.ce.W()}{certificatePolicy.ToDisplayString()}");
        }
        sb.AppendLine();
        sb.AppendLine(obfuscator.ce.X());
        foreach (var (chainElement, i) in chain.ChainElements.Cast<X509ChainElement>().Select((element, index) => (element, index)))
        {
            sb.AppendLine();
            sb.AppendLine($"{obfuscator.ce.x()}{i + 1}{obfuscator.ce.Y()}");
            sb.AppendLine();
            sb.Append(chainElement.Certificate.ToString());
            sb.AppendLine();
            sb.AppendLine(obfuscator.ce.y());
            foreach (X509ChainStatus status in chainElement.ChainElementStatus)
            {
                sb.AppendLine($"{obfuscator.ce.W()}{status.ToDisplayString()}");
            }
        }
        return sb.ToString();
    }

    public static string ToDisplayString(this System.Security.Cryptography.Oid oid)
    {
        // When the friendly name differs from the dotted value, both are shown joined by a
        // separator. Otherwise only the value is shown, or a fallback string when the value is
        // null.
        if (!(oid.FriendlyName == oid.Value))
        {
            return oid.FriendlyName + obfuscator.ce.Z() + oid.Value;
        }

        return oid.Value ?? obfuscator.ce.z();
    }

    public static string ToDisplayString(this X509ChainStatus status)
    {
        return $"{status.Status}{obfuscator.ce.Z()}{status.StatusInformation}";
    }
}
#endregion
