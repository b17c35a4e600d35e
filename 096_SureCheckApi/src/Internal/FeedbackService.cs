/*
 * Checks whether a fixed base address answers over HTTP, either bare or with feedback appended as
 * a query-style suffix, and logs the feedback request before sending it. Both public methods go
 * through Valid, which adds the certificate callback to the process-wide ServicePointManager for
 * matching URLs and removes it again in finally.
 */
using System;
using System.Net;
using System.Net.Http;
using SureCheckApi.Packets;
using ToolFrameworkPackage;

namespace SureCheckApi.Internal;

static class FeedbackService
{
    private static readonly string baseUri = obfuscator.ce.aC();
    private static readonly string recordLogname = obfuscator.ce.S();
    private static readonly string recordNotificationSource = obfuscator.ce.ac();

    public static bool GetResultURLSimple(CustomerFeedback feedback)
    {
        string feedbackString = feedback.ToString();
        // The logged text and the requested URL are built the same way. An empty feedback string
        // takes the alternative suffix instead of the separator plus data.
        object[] recordEventLogParts = new string[2]
        {
            obfuscator.ce.aB(),
            baseUri + obfuscator.ce.aa() + ((string.IsNullOrEmpty(feedbackString) ? (obfuscator.ce.z() ) : (obfuscator.ce.aA() + feedbackString)))
        };
        new EventLogger(recordLogname).InformationAsync(recordNotificationSource, (EventLoggerInstanceId)414L, recordEventLogParts);
        return Valid(baseUri + obfuscator.ce.aa() + ((string.IsNullOrEmpty(feedbackString) ? (obfuscator.ce.z()) : (obfuscator.ce.aA() + feedbackString))));
    }

    public static bool CheckURLValid()
    {
        return Valid(baseUri);
    }

    private static bool Valid(string url)
    {
        if (url.StartsWith(obfuscator.ce.ab()))
        {
            ServicePointManager.ServerCertificateValidationCallback += CertificateValidator.ValidateSSLCertificate;
        }
        try
        {
            // Valid returns true only when the reply is 404 Not Found. Any other status, a timeout
            // after 10 seconds, or an exception gives false.
            if (new HttpClient { Timeout = TimeSpan.FromSeconds(10) }.
                GetAsync(url).Result.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return true;
            }
            return false;
        }
        catch
        {
            return false;
        }
        finally
        {
            if (url.StartsWith(obfuscator.ce.ab()))
            {
                ServicePointManager.ServerCertificateValidationCallback -= CertificateValidator.ValidateSSLCertificate;
            }
        }
    }
}
