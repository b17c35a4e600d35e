/*
 * Checks whether a help and support web server can be reached by sending a GET and treating
 * success or 404 as reachable. SendCustomerFeedback turns feedback parameters into a query string
 * on a feedback page and logs the URI before the request. CanReachServer requests the base URI.
 */
using System;
using System.Net;
using System.Net.Http;
using ToolFrameworkPackage;

namespace SureCheckApi.Packets
{
    static class HpHelpAndSupportClient
    {
        static readonly string baseUri = "https://support.example/helpandsupport";
        static readonly string recordLogname = "IXVEVO Diagnostics";
        static readonly string recordNotificationSource = "Notification";

        public static bool SendCustomerFeedback(CustomerFeedback parameters)
        {
            var qryMap = parameters.ToString();
            // The parameters' ToString supplies the query, and when it is empty no "?" is
            // appended.
            var query = string.IsNullOrEmpty(qryMap) ? "" : "?" + qryMap;
            var uri = baseUri + "/CustomerFeedback.html" + query;
            var logger = new EventLogger(recordLogname);
            logger.Information(recordNotificationSource, EventLoggerInstanceId.Customer_Feedback, "Customer Feedback ping", uri);
            return PingWebServer(uri);
        }

        public static bool CanReachServer()
        {
            return PingWebServer(baseUri);
        }

        private static bool PingWebServer(string uri)
        {
            // The certificate validator is attached only for https URIs and removed again in
            // finally under the same test.
            if (uri.StartsWith("https"))
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(CertificateValidator.ValidateSSLCertificate);
            }
            try
            {
                // Blocks on the result with a 10-second timeout; a timeout or network error
                // throws, and the catch returns false.
                var rsp = new HttpClient { Timeout = TimeSpan.FromSeconds(10) }.GetAsync(uri).Result;
                if (rsp.IsSuccessStatusCode)
                {
                    return true;
                }
                else if (rsp.StatusCode == HttpStatusCode.NotFound)
                {
                    // Connected OK but customerfeedback.html page doesn't exist on this server, so ignore it.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (uri.StartsWith("https"))
                {
                    ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(CertificateValidator.ValidateSSLCertificate);
                }
            }
        }
    }
}
