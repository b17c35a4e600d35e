using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client.Utils
{
    /// <summary>
    /// Reports progress sent by the service while a command runs.
    /// </summary>
    public delegate void RpcProgressCallback(int progress, string message);

    /// <summary>
    /// Status and reply text of one command sent to the service.
    /// </summary>
    public struct RpcClientResult
    {
        public int Status { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// Client of the local diagnostics service. One client per endpoint name; the endpoint is a TCP
    /// port on this machine, read from the environment variable IXVEVO_RPC_PORT
    /// (or IXVEVO_RPC_PORT_&lt;endpoint name&gt;), default <see cref="DefaultPort"/>.
    /// Each command is one JSON line {service, command, data}; the service answers with
    /// {progress, message} lines while it works and one {status, message} line at the end.
    /// </summary>
    public class RpcClient
    {
        public const int DefaultPort = 47011;

        private static readonly ConcurrentDictionary<string, RpcClient> clients = new ConcurrentDictionary<string, RpcClient>();

        private readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);
        private TcpClient tcp;
        private StreamReader reader;
        private StreamWriter writer;

        public string EndpointName { get; }

        private RpcClient(string endpointName)
        {
            EndpointName = endpointName;
        }

        public static RpcClient GetClientForEndpoint(string endpointName)
        {
            if (string.IsNullOrEmpty(endpointName))
            {
                return null;
            }
            return clients.GetOrAdd(endpointName, name => new RpcClient(name));
        }

        private int Port
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("IXVEVO_RPC_PORT_" + EndpointName)
                    ?? Environment.GetEnvironmentVariable("IXVEVO_RPC_PORT");
                return int.TryParse(value, out int port) ? port : DefaultPort;
            }
        }

        /// <summary>
        /// Opens the connection; 0 (ConnectionErrors.HPC_RPC_SUCCESS) when it is open.
        /// </summary>
        public int OpenConnection()
        {
            gate.Wait();
            try
            {
                return Connect();
            }
            finally
            {
                gate.Release();
            }
        }

        private int Connect()
        {
            if (tcp != null && tcp.Connected)
            {
                return (int)Rpc.ConnectionErrors.HPC_RPC_SUCCESS;
            }
            Disconnect();
            try
            {
                var client = new TcpClient();
                if (!client.ConnectAsync("localhost", Port).Wait(TimeSpan.FromSeconds(2)))
                {
                    client.Dispose();
                    return (int)Rpc.ConnectionErrors.HPC_RPC_TIMEOUT;
                }
                tcp = client;
                var stream = tcp.GetStream();
                reader = new StreamReader(stream, new UTF8Encoding(false));
                writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                return (int)Rpc.ConnectionErrors.HPC_RPC_SUCCESS;
            }
            catch (Exception)
            {
                Disconnect();
                return (int)Rpc.ConnectionErrors.HPC_RPC_CONNECT_FAILED;
            }
        }

        public void CloseConnection()
        {
            gate.Wait();
            try
            {
                Disconnect();
            }
            finally
            {
                gate.Release();
            }
        }

        private void Disconnect()
        {
            reader?.Dispose();
            writer?.Dispose();
            tcp?.Dispose();
            reader = null;
            writer = null;
            tcp = null;
        }

        public Task<RpcClientResult> ExecuteCommandAsync(string serviceName, uint command, string inputData)
        {
            return ExecuteCommandAsync(serviceName, command, inputData, null);
        }

        /// <summary>
        /// Sends one command and waits for the final answer; progress lines go to the callback.
        /// </summary>
        public async Task<RpcClientResult> ExecuteCommandAsync(string serviceName, uint command, string inputData, RpcProgressCallback progressCallback)
        {
            await gate.WaitAsync().ConfigureAwait(false);
            try
            {
                if (Connect() != (int)Rpc.ConnectionErrors.HPC_RPC_SUCCESS)
                {
                    throw new IOException("RPC endpoint " + EndpointName + " is not reachable");
                }
                var request = new JObject
                {
                    ["service"] = serviceName,
                    ["command"] = command,
                    ["data"] = inputData
                };
                try
                {
                    await writer.WriteLineAsync(request.ToString(Formatting.None)).ConfigureAwait(false);
                    while (true)
                    {
                        string line = await reader.ReadLineAsync().ConfigureAwait(false);
                        if (line == null)
                        {
                            throw new IOException("RPC endpoint " + EndpointName + " closed the connection");
                        }
                        JObject answer = JObject.Parse(line);
                        if (answer["progress"] != null)
                        {
                            progressCallback?.Invoke((int)answer["progress"], (string)answer["message"]);
                            continue;
                        }
                        return new RpcClientResult
                        {
                            Status = (int?)answer["status"] ?? -1,
                            Message = (string)answer["message"]
                        };
                    }
                }
                catch (Exception)
                {
                    Disconnect();
                    throw;
                }
            }
            finally
            {
                gate.Release();
            }
        }
    }
}
