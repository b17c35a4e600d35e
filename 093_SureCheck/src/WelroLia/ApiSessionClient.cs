using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace WelroLia
{
    public class ApiSessionClient
    {
        private const string requestUri = "http://localhost:8080/api/sessions";

        /// <summary>
        /// Attempt multiple requests to GetAsync
        /// </summary>
        /// <returns></returns>
        public static async Task<string> TryGetAsync()
        {
            int retries = 20;
            string content = null;

            content = await GetAsync(requestUri);
            // Counts down after comparing, so there are up to 21 attempts in total and up to 40
            // seconds of pauses. Only null triggers a retry, so an empty reply ends the loop.
            while (content == null && retries-- > 0)
            {
                await Task.Delay(2000);
                content = await GetAsync(requestUri);
            }

            return content;
        }

        /// <summary>
        /// Attempt multiple request to PostAsync
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static async Task<string> TryPostAsync(object data)
        {
            int retries = 20;
            string content = null;

            content = await PostAsync(requestUri, data);
            // The same data is sent again on each retry, so a post the service received but
            // answered with another status can arrive more than once.
            while (content == null && retries-- > 0)
            {
                await Task.Delay(2000);
                content = await PostAsync(requestUri, data);
            }

            return content;
        }

        /// <summary>
        /// Posts an object as JSON and returns response from PostAsync
        /// </summary>
        /// <param name="requestUri">Request Uri to post to</param>
        /// <param name="data">Object to post as JSON</param>
        /// <returns></returns>
        private static async Task<string> PostAsync(string requestUri, object data)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var content = data.AsJson();
                    var response = await client.PostAsync(requestUri, content);
                    // Only 202 Accepted counts as success. Any other status, 200 included, returns
                    // null and is retried.
                    if (response?.StatusCode == System.Net.HttpStatusCode.Accepted && response.Content != null)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                // Every exception becomes null so the caller keeps retrying.
                return null;
            }
        }

        /// <summary>
        /// Gets content from a Request Uri and returns it
        /// </summary>
        /// <returns>Content from Request Uri</returns>
        private static async Task<string> GetAsync(string requestUri)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    return await client.GetStringAsync(requestUri);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
