/*
 * Posts JSON to the EAS service with an API key header, logs each attempt to the event log, and
 * deserializes the reply into the caller's type. TryPostAsync loops over PostAsync, which turns
 * every failure into null, so each retry decision rests only on whether a body came back. Between
 * failed attempts it waits two seconds.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ToolFrameworkPackage;

namespace SureCheckApi.Packets
{
    class EasClient
    {
        /// <summary>
        /// Read once when the type is initialized and sent as the x-api-key header on every post.
        /// </summary>
        static readonly string x_api_key = KeyHelper.KeyHelper.EASApiKey;
        static readonly string recordLogname = "IXVEVO Diagnostics";
        static readonly string recordNotificationSource = "Notification";

        public static async Task<T> TryPostAsync<T>(int retries, string requestUri, object data)
        {
            // The post-decrement makes retries count total attempts: with 3, the loop runs three
            // times, and the delay is skipped after the last failure.
            while (retries-- > 0)
            {
                var json = await PostAsync(requestUri, data).ConfigureAwait(false);
                if (json is null)
                {
                    if (retries > 0)
                        await Task.Delay(2000).ConfigureAwait(false);
                }
                else
                {
                    return FromJson<T>(json);
                }
            }
            // Every attempt returned null, so the caller gets default(T), which is null for
            // reference types.
            return default;
        }
        /// <summary>
        /// Returns the body on HTTP 200, and null on any other status or when an exception is
        /// thrown, so the caller retries.
        /// </summary>
        private static async Task<string> PostAsync(string requestUri, object data)
        {
            try
            {
                using (var client = new HttpClient
                {
                    Timeout = TimeSpan.FromSeconds(20)
                })
                {
                    // These ServicePointManager settings are process-wide, so they reach other
                    // connections in the process, not only this client.
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // The validator is added before the post and removed in finally, so it stays
                    // attached only while a request runs.
                    ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(CertificateValidator.ValidateSSLCertificate);
                    var content = AsJson(data);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    content.Headers.Add("x-api-key", x_api_key);
                    var logger = new EventLogger(recordLogname);
                    // The body is read back as text only so it can be written to the event log
                    // along with the URI.
                    var contentStr = await content.ReadAsStringAsync();
                    logger.Information(recordNotificationSource, EventLoggerInstanceId.Commodity_Tracking, "Commodity Tracking POST", requestUri, contentStr);
                    var result = await client.PostAsync(requestUri, content).ConfigureAwait(false);

                    // Any status other than 200, including other 2xx codes, counts as a failure.
                    if (result is null || result.StatusCode != HttpStatusCode.OK || result.Content is null)
                    {
                        logger.Warning(recordNotificationSource, EventLoggerInstanceId.Commodity_Tracking, "Commodity Tracking POST error - rsp null", requestUri, contentStr);
                        return null;
                    }
                    else
                    {
                        return await result.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                var logger = new EventLogger(recordLogname);
                logger.Warning(recordNotificationSource, EventLoggerInstanceId.Commodity_Tracking, "Commodity Tracking POST exception", ex.Message);
                return null;
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(CertificateValidator.ValidateSSLCertificate);
            }
        }

        private static StringContent AsJson(object o)
            => new StringContent(JsonConvert.SerializeObject(o), Encoding.UTF8, "application/json");
        private static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

    }
}
