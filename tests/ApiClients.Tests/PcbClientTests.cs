using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PcbApiClient;
using PcbApiClient.CustomConverters;
using PcbApiClient.Enums;
using PcbApiClient.Errors;

namespace ApiClients.Tests;

public class PcbClientTests(StubServer server) : IClassFixture<StubServer>
{
    private IPcbClient Client(string? baseAddress = null) => new ServiceCollection()
        .AddPcbApiClient(options => options.BaseAddress = baseAddress ?? server.BaseAddress)
        .BuildServiceProvider()
        .GetRequiredService<IPcbClient>();

    [Fact]
    public async Task SearchThenBestImageAndDocuments()
    {
        var client = Client();

        var search = await client.GetSearchAsync("book 14");
        var result = Assert.Single(search.Results);
        var best = await client.GetBestImageAsync(result);
        var data = await client.GetProductDataAsync(result, useCustDeserializer: true);
        var bytes = await client.GetImageBytesAsync(best.Metadata.ImageUrlHttps);

        Assert.Equal("5398221", best.Oid);
        Assert.Equal("product image hero", best.Metadata.DocumentTypeDetail);
        Assert.Equal(800, best.Metadata.PixelWidth);
        Assert.Equal(DocumentTypeDetail.ProductImageHero, data.Documents[2].DocumentTypeDetail);
        Assert.Equal(Orientation.CenterFacing, data.Documents[1].Orientation);
        Assert.Equal(Background.Transparent, data.Documents[2].Background);
        Assert.Equal(0x89, bytes[0]);
    }

    [Fact]
    public async Task DocumentKinds_NeedTheCustomDeserializer()
    {
        var result = (await Client().GetSearchAsync("7Y2K4EA")).Results[0];

        await Assert.ThrowsAsync<JsonSerializationException>(() => Client().GetProductDataAsync(result));
    }

    [Fact]
    public async Task ServiceDown_GivesProductItemRequestExceptionAfterRetries()
    {
        var error = await Assert.ThrowsAsync<ProductItemRequestException>(() => Client("http://127.0.0.1:1/").GetBestImageAsync("5398221", retryCount: 2));

        Assert.IsType<HttpRequestException>(error.InnerException);
    }

    [Fact]
    public void UnknownOrientationText_IsRefused()
    {
        var error = Assert.Throws<Exception>(() => JsonConvert.DeserializeObject<Orientation>("\"Upside down\"", ProductModelConverter.Settings));

        Assert.Equal("Cannot unmarshal type Orientation", error.Message);
    }

    [Fact]
    public void DocumentKinds_RoundTripThroughTheServiceTexts()
    {
        foreach (var kind in Enum.GetValues<DocumentTypeDetail>())
        {
            var json = JsonConvert.SerializeObject(kind, ProductModelConverter.Settings);
            Assert.Equal(kind, JsonConvert.DeserializeObject<DocumentTypeDetail>(json, ProductModelConverter.Settings));
        }

        Assert.Equal("\"product image - not as shown\"", JsonConvert.SerializeObject(DocumentTypeDetail.ProductImageNotAsShown, ProductModelConverter.Settings));
    }

    [Fact]
    public void NumberTextThatIsNoWholeNumber_IsRefused()
    {
        Assert.Throws<Exception>(() => JsonConvert.DeserializeObject<PcbApiClient.Models.PcbProductItem>("{\"pixelWidth\":\"12.5\"}"));
    }
}
