using System.Threading;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using Xunit;

namespace Engine.Tests
{
    [Collection(ServiceCollection.Name)]
    public class CDXClientTests
    {
        private readonly ServiceFixture service;

        public CDXClientTests(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void Initialize_OnABoardTheServiceReports_MakesTheServiceAvailable()
        {
            service.SetBoardName("8918");
            var client = new CDXClient();

            var result = client.Initialize(CancellationToken.None);

            Assert.True(result.IsSuccess);
            Assert.True(client.CDXServiceAvailable);
            Assert.True(client.Shutdown(CancellationToken.None).IsSuccess);
        }

        [Fact]
        public void Initialize_WithoutABoardId_RefusesCdxTests()
        {
            service.SetBoardName(string.Empty);
            var client = new CDXClient();

            Assert.False(client.Initialize(CancellationToken.None).IsSuccess);
            Assert.False(client.CDXServiceAvailable);
        }

        [Fact]
        public void CDXServiceAvailable_BeforeInitialize_Throws()
        {
            Assert.Throws<CDXObjectNotInitializedException>(() => new CDXClient().CDXServiceAvailable);
        }
    }
}
