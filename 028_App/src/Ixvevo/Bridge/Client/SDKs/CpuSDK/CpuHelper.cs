using System;
using App.Diagnostics;
using Bios.Support;
using Ixvevo.Bridge.Client;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.Rpc;
using Ixvevo.Bridge.Client.Utils;
using Ixvevo.Bridge.Logging;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.SDKs.CpuSDK.Enums;
using Newtonsoft.Json;

namespace Ixvevo.Bridge.Client.SDKs.CpuSDK
{
    public static class CpuHelper
    {
        /// <summary>
        /// Service name passed with every command; it must match the name the diagnostics service
        /// registers.
        /// </summary>
        private const string CpuServiceName = "CPUService";

        /// <summary>
        /// Endpoint the shared client is bound to for the whole life of the process.
        /// </summary>
        private const string RpcClientEndPointName = "IxtaRixRpcEndpoint";

        // BiosCpuFilter
        private const int NotFilterBiosEvent = 0;

        /// <summary>
        /// Static initializers run on first use of CpuHelper, so one client is shared by every
        /// call; closing it in one method closes it for the others too.
        /// </summary>
        private static RpcClient client = RpcClient.GetClientForEndpoint(RpcClientEndPointName);

        /// <summary>
        /// Reading ErrorMessages here forces CpuServiceErrors to initialize first, so the
        /// code-to-text map is complete before this helper is built.
        /// </summary>
        private static RpcErrorHelper errorHelper = new RpcErrorHelper(CpuServiceErrors.ErrorMessages);

        private static DiagnosticsEventSource logger = DiagnosticsEventSource.Log;

        /// <summary>
        /// Built from the same logger and error map as above, so messages logged through it match
        /// those from errorHelper.
        /// </summary>
        private static UtilHelper utilHelper = new UtilHelper(logger, CpuServiceErrors.ErrorMessages);

        /// <summary>
        /// Closes the shared client, which later calls still use.
        /// </summary>
        public static void CloseCpuConnection()
        {
            client.CloseConnection();
        }

        /// <summary>
        /// Builds a test request with a generated test ID and runs it through the shared RPC
        /// utility, which opens the connection and maps error codes.
        /// </summary>
        public static async Task<string> RunCpuSpeedTestAsync2<T>()
        {
            // Creating a new instance of SoftwareDescriptor
            SoftwareDescriptor softwareInfo = new SoftwareDescriptor();

            // Creating a new instance of DeviceDescriptor
            DeviceDescriptor deviceInfo = new DeviceDescriptor();

            // Creating a new instance of TestRecord
            TestRecord coreData = new TestRecord(testName: "Cpu Speed Test", testID: StringDecoder.GetString39(), deviceInfo: deviceInfo, softwareInfo: softwareInfo);

            // Creating a new CPU Speed Test Input Json object
            TestRequest cpuSpeedTestInputData = new TestRequest(coreData, softwareInfo.ProductName);

            // Json Serializing Input Data
            string inputData = JsonConvert.SerializeObject(cpuSpeedTestInputData, Formatting.None);

            // Run the test asynchronously on a separate thread and return the task object.
            // Do not provide deviceName as CpuSpeedTest does not require the same
            string result = await RpcClientUtil.RunCustomCapabilityCommandAsync<string>(client, utilHelper, logger, CpuServiceName, inputData, (uint)CpuCommandType.RUNCPUSPEEDTEST);
            // The shared client is closed after every run, so each call here starts on a closed
            // connection.
            CpuHelper.client.CloseConnection();
            return result;
        }

        /// <summary>
        /// Sends the CPU speed test command directly on the shared client and returns the reply
        /// message as text.
        /// </summary>
        public static async Task<string> RunCpuSpeedTestAsync()
        {
            // Creating a new instance of SoftwareDescriptor
            SoftwareDescriptor softwareInfo = new SoftwareDescriptor();

            // Creating a new instance of DeviceDescriptor
            DeviceDescriptor deviceInfo = new DeviceDescriptor();

            // Creating a new instance of TestRecord
            TestRecord coreData = new TestRecord(testName: "Cpu Speed Test", deviceInfo: deviceInfo, softwareInfo: softwareInfo);

            // Creating a new CPU Speed Test Input Json object
            TestRequest cpuSpeedTestInputData = new TestRequest(coreData, softwareInfo.ProductName);

            // Json Serializing Input Data
            string inputData = JsonConvert.SerializeObject(cpuSpeedTestInputData, Formatting.None);

            // The string sent is the one from StringDecoder, so the serialized request above is
            // not what goes over the wire.
            inputData = StringDecoder.GetString41();

            // Run the test asynchronously on a separate thread and return the task object.
            // Do not provide deviceName as CpuSpeedTest does not require the same
            try
            {
                // Stays at its default value when the connection cannot be opened, since the
                // command is then never sent.
                RpcClientResult result = default(RpcClientResult);
                // Any code other than HPC_RPC_SUCCESS counts as a failure to connect.
                if (client.OpenConnection() != (int)ConnectionErrors.HPC_RPC_SUCCESS)
                {
                    //Can't open TCP connection.
                    throw new InvalidOperationException("Can't open the RPC connection for " + CpuServiceName + ".");
                }
                else
                {
                    // The command type is passed as uint, as the client API requires.
                    result = await client.ExecuteCommandAsync(CpuServiceName, (uint)CpuCommandType.RUNCPUSPEEDTEST, inputData);
                }

                return result.Message.ToString();
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
