// Stand-in for the vendor's local diagnostics service (RPC endpoint "IxtaRixRpcEndpoint").
// It speaks the line protocol of Ixvevo.Bridge.Client.Utils.RpcClient: one JSON request line
// {service, command, data}; answer lines {progress, message} while working, then {status, message}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IxtaRixService
{
    /// <summary>
    /// Answer of one service command.
    /// </summary>
    public sealed class ServiceAnswer
    {
        public ServiceAnswer(int status, string message)
        {
            Status = status;
            Message = message;
        }

        public int Status { get; }
        public string Message { get; }
    }

    /// <summary>
    /// One named service: gets the command number and the request text, may report progress.
    /// </summary>
    public interface IServiceHandler
    {
        ServiceAnswer Handle(uint command, string data, Action<int, string> progress);
    }

    /// <summary>
    /// TCP host of the services on this machine (loopback only).
    /// </summary>
    public sealed class RpcServiceHost : IDisposable
    {
        /// <summary>Status of an unknown service or command (service-application code 0x021).</summary>
        public const int FunctionNotFound = 0x0821;

        private readonly TcpListener listener;
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private readonly Dictionary<string, IServiceHandler> services = new Dictionary<string, IServiceHandler>(StringComparer.OrdinalIgnoreCase);

        public RpcServiceHost(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            services["CDXService"] = new CdxService();
            services["NDFService"] = new NetworkDiagnosticsService();
            services["CPUService"] = new CpuService();
            services["SMBiosService"] = new SmbiosService();
            services["BiosWmiService"] = new BiosWmiService();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public IDictionary<string, IServiceHandler> Services => services;

        public void Start()
        {
            listener.Start();
            Task.Run(AcceptLoop);
        }

        private async Task AcceptLoop()
        {
            while (!stop.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync(stop.Token);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, new UTF8Encoding(false)))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" })
            {
                try
                {
                    string line;
                    while ((line = await reader.ReadLineAsync()) != null)
                    {
                        JObject request = JObject.Parse(line);
                        string service = (string)request["service"] ?? string.Empty;
                        uint command = (uint?)request["command"] ?? 0;
                        string data = (string)request["data"] ?? string.Empty;
                        ServiceAnswer answer;
                        if (services.TryGetValue(service, out IServiceHandler handler))
                        {
                            try
                            {
                                answer = handler.Handle(command, data, (percent, text) =>
                                    writer.WriteLine(new JObject { ["progress"] = percent, ["message"] = text }.ToString(Formatting.None)));
                            }
                            catch (Exception ex)
                            {
                                answer = new ServiceAnswer(0x0822, ex.Message);
                            }
                        }
                        else
                        {
                            answer = new ServiceAnswer(FunctionNotFound, "unknown service " + service);
                        }
                        await writer.WriteLineAsync(new JObject { ["status"] = answer.Status, ["message"] = answer.Message }.ToString(Formatting.None));
                    }
                }
                catch (IOException)
                {
                }
                catch (JsonException)
                {
                }
            }
        }

        public void Dispose()
        {
            stop.Cancel();
            listener.Stop();
        }
    }
}
