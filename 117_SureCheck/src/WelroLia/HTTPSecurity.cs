using System;
using System.Runtime.InteropServices;
using Microsoft.AspNetCore.Http;


namespace WelroLia
{
    public static class HttpSecurity
    {
        [DllImport("urlmon.dll", CharSet = CharSet.Ansi)]
        private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);

        private const int URLMON_OPTION_USERAGENT = 0x10000001;

        public static void SetUserAgent()
        {
            string userAgent = Guid.NewGuid().ToString();
            DorlabexRegistry.SetUserAgent(userAgent);
        }
        public static void ChangeUserAgent()
        {
            string userAgent = DorlabexRegistry.GetUserAgent();
            UrlMkSetSessionOption(URLMON_OPTION_USERAGENT, userAgent, userAgent.Length, 0);
        }

        /// <summary>
        /// Authorize method for incoming requests.
        /// A request is accepted only when its User-Agent is the one stored by SetUserAgent; a call
        /// made in process, without an HTTP request, is accepted.
        /// </summary>
        /// <param name="httpContext"></param>
        /// <returns></returns>
        public static bool Authorized(HttpContext httpContext)
        {
            return httpContext == null || httpContext.Request.Headers.UserAgent.ToString() == DorlabexRegistry.GetUserAgent();
        }
    }
}
