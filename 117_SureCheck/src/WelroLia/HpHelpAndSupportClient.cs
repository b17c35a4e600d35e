using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Class to manage the Help and Support Web Site.
    /// Handles ping, feedback and events
    /// </summary>
    internal static class HpHelpAndSupportClient
    {
        private static readonly string baseUri = "https://support.example/helpandsupport";
        private static string recordLogname = "HP Diagnostics";
        private static string recordNotificationSource = "Notification";

        /// <summary>
        /// Method to send a Customer Feedback
        /// </summary>
        /// <returns></returns>
        public static bool SendCustomerFeedback(CustomerFeedback parameters)
        {
            // When every field is null or empty the string is "", and no "?" is appended to the
            // URI.
            string parametersString = parameters.ToString();
            string query = parametersString == "" ? "" : "?" + parametersString;

            string uri = baseUri + "/CustomerFeedback.html" + query;
            // Logged before sending, so the attempt is recorded even when the ping fails.
            new EventLogger(recordLogname).Information(recordNotificationSource,414, new string[] { "Customer Feedback ping", uri });

            return PingWebServer(uri);
        }

        /// <summary>
        /// Returns true for any response and for a 404. Returns false for a timeout, other HTTP
        /// errors or a rejected certificate.
        /// </summary>
        private static bool PingWebServer(string uri)
        {
            HttpWebRequest pingRequest = (HttpWebRequest)WebRequest.Create(uri);
            if (uri.StartsWith("https"))
            {
                // The callback is process-wide. While it is registered, it applies to every
                // request in the process, so it is added only for https and always removed in
                // finally.
                ServicePointManager.ServerCertificateValidationCallback += ValidateSSLCertificate;
            }
            pingRequest.KeepAlive = false;
            pingRequest.Proxy = WebRequest.DefaultWebProxy;
            // The timeout is in milliseconds: 10000 means 10 seconds.
            pingRequest.Timeout = 10000;
            WebResponse response = null;
            try
            {
                response = pingRequest.GetResponse();
                return true;
            }
            catch (WebException webex) //Here we can check Response
            {
                // A 404 still proves the server answered, so it counts as reached.
                if ((webex.Response != null) && (webex.Response is HttpWebResponse) &&
                  (((HttpWebResponse)webex.Response).StatusCode == HttpStatusCode.NotFound))
                    return true;
            }
            catch
            {
                //Do nothing                
            }
            finally
            {
                if (response != null)
                    response.Close();

                if (uri.StartsWith("https"))
                {
                    ServicePointManager.ServerCertificateValidationCallback -= ValidateSSLCertificate;
                }
            }

            return false;
        }

        /// <summary>
        /// Any error other than chain errors rejects the certificate. Chain errors are accepted
        /// only if no chain element reports a non-NoError status, and then the lowercased subject
        /// must contain one of the listed fragments.
        /// </summary>
        private static bool ValidateSSLCertificate(object sender, X509Certificate certificate, X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
        {
            try
            {
                if (sslPolicyErrors != SslPolicyErrors.None)
                {
                    if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
                    {
                        if (chain != null && chain.ChainStatus != null)
                        {
                            foreach (System.Security.Cryptography.X509Certificates.X509ChainStatus status in chain.ChainStatus)
                            {
                                if (status.Status != System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.NoError)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Can't overcome Other SSL errors in Certificate
                        return false;
                    }
                }

                X509Certificate2 certificate2 = new X509Certificate2(certificate);
                string certificateSubject = certificate2.Subject;
                if (certificateSubject.ToLowerInvariant().Contains("mellador") || certificateSubject.ToLowerInvariant().Contains("o=vendor inc") ||
                    certificateSubject.ToLowerInvariant().Contains(".corp.example") || certificateSubject.ToLowerInvariant().Contains(".vendor.example") ||
                    certificateSubject.ToLowerInvariant().Contains(".cloud.vendor.example"))
                {
                    return true;
                }
            }
            catch
            {
                //Do nothing. Return false.
            }

            return false;
        }
    }

    /// <summary>
    /// Fields left null or empty are omitted from the query string.
    /// </summary>
    public class CustomerFeedback
    {
        //Fixed parameters
        public String SessionId;
        public String UUID;
        public String Dordalio;
        public String LP;
        public String OS;
        public String Pn;
        public String Pl;
        public String Pname;
        public String Mfr;
        public String Cc;
        public String Lc;

        //Other parameters
        public String MainR;
        public String SubR;
        public String Reason;
        public String Context;
        public String Comments;
        public String Fusion;
        public String cf;  //OptIn setting status
        public String appVer;  //HPD Portal version
        public String subcontext; //HPD feedback subContext (Image Download, Text Extraction)

        //PreferenceCentre parameters
        public String Send;
        public String Dt;

        //end parameter
        public String end;

        public override String ToString()
        {
            System.Collections.Generic.List<string> strList = new System.Collections.Generic.List<string>();

            //Fixed parameters
            AddParameter(strList, "SessionId", SessionId);
            AddParameter(strList, "UUID", UUID);
            AddParameter(strList, "Dordalio", Dordalio);
            AddParameter(strList, "LP", LP);
            AddParameter(strList, "OS", OS);
            AddParameter(strList, "Pn", Pn);
            AddParameter(strList, "Pl", Pl);
            AddParameter(strList, "Pname", Pname);
            AddParameter(strList, "Mfr", Mfr);
            AddParameter(strList, "Cc", Cc);
            AddParameter(strList, "Lc", Lc);

            //Other parameters
            AddParameter(strList, "MainR", MainR);
            AddParameter(strList, "SubR", SubR);
            AddParameter(strList, "Reason", Reason);
            AddParameter(strList, "Context", Context);
            AddParameter(strList, "Comments", Comments);
            AddParameter(strList, "Fusion", Fusion);
            AddParameter(strList, "appVer", appVer);  //HPD Portal Version that user submits feedback from
            AddParameter(strList, "subcontext", subcontext);

            // For example, SessionId "s1" and OS "5.48.64.1909" give
            // "SessionId=s1&OS=5.48.64.1909". Parameter order follows the calls above.
            return String.Join("&", strList);

        }

        /// <summary>
        /// Only the value is escaped: "a b&amp;c" becomes "a%20b%26c". Parameter names are used as
        /// given.
        /// </summary>
        private static void AddParameter(System.Collections.Generic.List<string> str, string parameterName, string parameter)
        {
            if (!String.IsNullOrEmpty(parameter))
                str.Add(parameterName + "=" + Uri.EscapeDataString(parameter));

        }
    }
}
