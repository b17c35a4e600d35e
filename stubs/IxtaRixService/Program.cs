// Stand-in for the vendor's local diagnostics service: runs the stand-in services on a local port.
using System;
using System.Threading;

namespace IxtaRixService
{
    public static class Program
    {
        /// <summary>
        /// IxtaRixService [port]; the port defaults to IXVEVO_RPC_PORT or the client's default.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = args.Length > 0 && int.TryParse(args[0], out int p) ? p
                : int.TryParse(Environment.GetEnvironmentVariable("IXVEVO_RPC_PORT"), out int e) ? e : 47011;
            using (var host = new RpcServiceHost(port))
            {
                host.Start();
                Console.WriteLine("IxtaRixService listening on localhost:" + host.Port + " (Ctrl+C stops)");
                var done = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, a) => { a.Cancel = true; done.Set(); };
                done.Wait();
            }
            return 0;
        }
    }
}
