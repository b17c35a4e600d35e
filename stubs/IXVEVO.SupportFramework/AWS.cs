// Stand-in for the vendor support-framework SDK (IXVEVO.SupportFramework.Service.AWS): posts JSON
// to a method of the vendor's web service. The service host is a setting: the environment
// variable HPWPD_STATEDATA_HOST (e.g. http://127.0.0.1:5080/); without it nothing is posted.
using System;
using System.Net;
using System.Text;

namespace IXVEVO.SupportFramework.Service
{
    public static class AWS
    {
        public static string WebHostV3
        {
            get { return Environment.GetEnvironmentVariable("HPWPD_STATEDATA_HOST") ?? string.Empty; }
        }

        /// <summary>Posts the JSON to host + method and returns the answer text.</summary>
        public static string WebPost(string json, string method, string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                throw new InvalidOperationException("No state data host is set.");
            }
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.Encoding = Encoding.UTF8;
                return client.UploadString(host.TrimEnd('/') + "/" + method, "POST", json);
            }
        }
    }
}

namespace IXVEVO.SupportFramework.Service.Utilities
{
    /// <summary>Namespace of the service helpers; the callers use none of its members.</summary>
    internal static class ServiceUtilities
    {
    }
}
