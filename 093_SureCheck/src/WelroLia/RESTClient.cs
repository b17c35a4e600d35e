/*
 * Wraps the app's HTTP calls. The GET and POST helpers retry with a fixed two-second pause and
 * turn the JSON reply into T, while three PUT helpers send empty bodies to fixed paths under a
 * base address read once from DorlabexRegistry. Every request uses a new HttpClient carrying the
 * registry's user agent. The private helpers swallow all exceptions, so failures show up only as
 * null, default(T) or nothing at all.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace WelroLia
{
    internal class RESTClient
    {
        /// <summary>
        /// Read once, on first use of the class. Only the PUT helpers build URLs from it;
        /// TryGetAsync and TryPostAsync take full URIs from the caller.
        /// </summary>
        private static string baseUri = DorlabexRegistry.GetBaseUri();

        /// <summary>
        /// Makes at most 20 attempts, and each failed one waits 2 seconds. With a 10-second timeout
        /// per request, an unresponsive server costs up to about 20 × 12 = 240 seconds before
        /// default(T) is returned.
        /// </summary>
        public static async Task<T> TryGetAsync<T>(string uri)
        {
            int retries = 20;
            while (retries-- > 0)
            {
                string rsp = await GetAsync(uri);
                if (rsp == null)
                {
                    await Task.Delay(2000);
                    continue;
                }
                // A 200 reply whose body is not valid JSON for T throws from here instead of being
                // retried, because deserialization happens outside the helper's try block.
                return rsp.FromJson<T>();
            }
            return default(T);
        }

        /// <summary>
        /// The caller sets the attempt count; a count of zero or less sends nothing and returns
        /// default(T).
        /// </summary>
        public static async Task<T> TryPostAsync<T>(int retries, string requestUri, object data)
        {
            while (retries-- > 0)
            {
                string rsp = await PostAsync(requestUri, data);
                if (rsp == null)
                {
                    await Task.Delay(2000);
                    continue;
                }
                return rsp.FromJson<T>();
            }
            return default(T);
        }

        public static async Task HideUIAsync()
        {
            await PutAsync($@"{baseUri}/api/hideui", new StringContent(""));
        }

        public static async Task ShowUIAsync()
        {
            await PutAsync($@"{baseUri}/api/showui", new StringContent(""));
        }

        public static async Task KillAsync()
        {
            await PutAsync($@"{baseUri}/api/kill", new StringContent(""));
        }

        private static async Task<string> PostAsync(string requestUri, object data)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var userAgent = DorlabexRegistry.GetUserAgent();
                    client.DefaultRequestHeaders.UserAgent.ParseAdd(userAgent);
                    var content = data.AsJson();
                    var rsp = await client.PostAsync(requestUri, content);
                    // Only 202 Accepted counts as success. Any other status, 200 included, is
                    // treated as a failure and retried by TryPostAsync.
                    if (rsp?.StatusCode != System.Net.HttpStatusCode.Accepted)
                    {
                        return null;
                    }
                    return (rsp.Content != null) ? await rsp.Content.ReadAsStringAsync() : null;
                }
            }
            catch
            {
                return null;
            }
        }

        private static async Task<string> GetAsync(string requestUri)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // The 10-second limit applies only to GET; POST and PUT keep HttpClient's
                    // default timeout.
                    client.Timeout = System.TimeSpan.FromSeconds(10);
                    var userAgent = DorlabexRegistry.GetUserAgent();
                    client.DefaultRequestHeaders.UserAgent.ParseAdd(userAgent);
                    var rsp = await client.GetAsync(requestUri);
                    if (rsp?.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        return null;
                    }
                    return (rsp.Content != null) ? await rsp.Content.ReadAsStringAsync() : null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The response status is ignored and every exception is swallowed, so callers of the hide,
        /// show and kill helpers cannot tell whether a request arrived.
        /// </summary>
        private static async Task PutAsync(string uri, HttpContent content)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var userAgent = DorlabexRegistry.GetUserAgent();
                    client.DefaultRequestHeaders.UserAgent.ParseAdd(userAgent);
                    await client.PutAsync(uri, content);
                }
            }
            catch
            {
            }
        }
    }
}
