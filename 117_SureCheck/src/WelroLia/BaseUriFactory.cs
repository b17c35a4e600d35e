using System;
using System.Net;
using System.Net.Sockets;

namespace WelroLia
{
    public static class BaseUriFactory
    {
        private static int basePort = 49152;
        /// <summary>
        /// This must stay after basePort, because static initializers run in textual order and
        /// GetUri would otherwise read basePort as 0.
        /// </summary>
        private static string uri = GetUri();
        public static string BaseUri { get { return uri; } }

        private static string GetUri()
        {
            IPAddress ipAddress = IPAddress.Parse("127.0.0.1");
            int port = basePort;

            port = GetPort(ipAddress);
            DorlabexRegistry.SetBaseUri(String.Format("http://{0}:{1}", ipAddress, port));
            return String.Format("http://{0}:{1}", ipAddress, port);
        }

        private static int GetPort(IPAddress ipAddress)
        {
            int port = basePort;

            while (true)
            {
                if (OpenPort(ipAddress, port))
                {
                    return port;
                }

                if (++port > 65535)
                {
                    return -1;
                }
            }
        }

        private static bool OpenPort(IPAddress ipAddress, int port)
        {
            try
            {
                TcpListener listener = new TcpListener(ipAddress, port);
                listener.Start();
                listener.Stop();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
