using System;
using System.Net;
using System.Net.Sockets;
using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using IXVEVO.Vision.Models.CDX;
using Xunit;

namespace Engine.Tests
{
    [Collection(ServiceCollection.Name)]
    public class ConnectorTests
    {
        private readonly ServiceFixture service;

        public ConnectorTests(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public async System.Threading.Tasks.Task CDXConnection_ReturnsTheServiceAnswer()
        {
            var request = new CDXDataContract();
            request.CoreData.TaskName = "GetSensorsDevList";
            request.CoreData.DeviceInfo.DeviceID = "0";

            string answer = await ConnectorHelper.CDXConnection(request.Serialize());

            var reply = new CDXDataContract();
            Assert.True(reply.Deserialize(answer));
            Assert.Equal(2, reply.CoreData.DeviceInfo.DevList.Segment.Count);
            Assert.Equal(100, reply.CoreData.StateInfo.Progress);
        }

        [Fact]
        public async System.Threading.Tasks.Task CDXConnection_WithoutService_GivesItsFallbackAnswer()
        {
            var unused = new TcpListener(IPAddress.Loopback, 0);
            unused.Start();
            int deadPort = ((IPEndPoint)unused.LocalEndpoint).Port;
            unused.Stop();
            ConnectorHelper.CloseRPCConnection();
            Environment.SetEnvironmentVariable("IXVEVO_RPC_PORT", deadPort.ToString());
            try
            {
                string answer = await ConnectorHelper.CDXConnection(new CDXDataContract().Serialize());

                // No exception: the connector answers with its own contract saying the
                // connection could not be opened.
                var reply = new CDXDataContract();
                Assert.True(reply.Deserialize(answer));
                Assert.Equal(-1, reply.CoreData.ReturnCode);
                Assert.Equal(Ixvevo.Bridge.Client.Utils.Constants.STR_INVOKE, reply.CoreData.ReturnMessage);
            }
            finally
            {
                Environment.SetEnvironmentVariable("IXVEVO_RPC_PORT", service.Port.ToString());
            }
        }
    }
}
