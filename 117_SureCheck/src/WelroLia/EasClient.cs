/*
 * Sends a JSON POST and turns the reply into a typed object. TryPostAsync repeats PostAsync up to
 * the given count, pausing two seconds after each failed attempt, and deserializes the first
 * non-null body. PostAsync logs the outgoing JSON to the event log and sets process-wide
 * ServicePointManager options plus a certificate callback for the duration of the call. It returns
 * null on a non-200 status or on any exception.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using ToolFrameworkPackage;
using SureCheck.Models;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace WelroLia
{
    class EasClient
    {
        static string recordLogname = "HP Diagnostics";
        static string recordNotificationSource = "Notification";
        private const string x_api_key = "YOUR_API_KEY";

        public static T TryPostAsync<T>(int retries, string requestUri, Object data)
        {
            string json = null;
            // This is a post-decrement: retries 3 allows three attempts, and 0 or less allows
            // none, so default(T) comes back at once.
            while (retries-- > 0)
            {
                json = PostAsync(requestUri, data);
                if (json == null)
                {
                    // The pause also follows the last failed attempt, before default(T) is
                    // returned.
                    Task.Delay(2000).Wait();
                }
                else
                {
                    // Deserialization sits outside PostAsync's try block, so malformed JSON in a
                    // 200 reply throws to the caller.
                    return FromJson<T>(json);
                }
            }
            return default(T);
        }

        private static string PostAsync(string requestUri, Object data)
        {
            try
            {
                using (var client = new HttpClient() { Timeout = TimeSpan.FromSeconds(20) })
#pragma warning disable SCS0005
                {
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // ServicePointManager settings are static and affect every request in the
                    // process. The handler added here is removed in the finally block, so repeated
                    // calls do not stack copies of it.
                    ServicePointManager.ServerCertificateValidationCallback += ValidateSSLCertificate;
                    StringContent content = AsJson(data);
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    // The key is sent as a content header on the request body.
                    content.Headers.Add("x-api-key", x_api_key);
                    EventLogger logger = new EventLogger(recordLogname);
                    var json = content.ReadAsStringAsync().Result;
                    logger.Information(recordNotificationSource, 413, "Commodity Tracking POST", requestUri, json);
                    // .Result blocks the calling thread until the response arrives or the
                    // 20-second timeout cancels the request, and the catch turns that cancellation
                    // into null.
                    var rsp = client.PostAsync(requestUri, content: content).Result;
                    if (rsp == null || rsp.StatusCode != HttpStatusCode.OK || rsp.Content == null)
                    {
                        logger.Warning(recordNotificationSource, 413, "Commodity Tracking POST error - rsp null", requestUri, json);
                        return null;
                    }
                    else
                    {
                        return rsp.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception e)
            {
                EventLogger logger = new EventLogger(recordLogname);
                logger.Warning(recordNotificationSource, 413, "Commodity Tracking POST exception", e.Message);
                return null;
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback -= ValidateSSLCertificate;
            }
        }

        private static bool ValidateSSLCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // A certificate is accepted only when the platform reported no policy errors.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        private static StringContent AsJson(Object o)
        {
            return new StringContent(JsonConvert.SerializeObject(o), System.Text.Encoding.UTF8, "application/json");
        }

        private static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
#pragma warning restore SCS0005
