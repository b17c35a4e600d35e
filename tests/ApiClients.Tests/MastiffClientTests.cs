using System.Globalization;
using Mastiff.Api.Extensions;
using Mastiff.Api.Helpers;
using Mastiff.Api.Models;
using Mastiff.Api.Models.Abstract;
using Microsoft.Extensions.DependencyInjection;

namespace ApiClients.Tests;

public class MastiffClientTests(StubServer server) : IClassFixture<StubServer>
{
    private IMastiffClient Client(string? baseAddress = null)
    {
        var services = new ServiceCollection();
        services.AddMastiffApiClient(options =>
        {
            options.ClientId = "test-client";
            options.ApiBaseAddress = baseAddress ?? server.BaseAddress;
        });
        return services.BuildServiceProvider().GetRequiredService<IMastiffClient>();
    }

    private static GetOfferRequest Request(string session, string country) => new()
    {
        RequestId = Guid.NewGuid().ToString(),
        Consent = "FI",
        Product = new Product { ProductLine = "KV", ModelNumber = "7Y2K4EA", Warranty = new Warranty() },
        User = new User { SessionId = session, PageId = "RecommendOffers", CountryCode = country, Locale = "de-DE", Language = "de" },
    };

    [Fact]
    public async Task OffersForAProduct_AreFilteredAndPriced()
    {
        var response = await Client().GetOffers(Request("s-offers", "DE"));

        var offers = response.Offers.Offer;
        Assert.Equal(new[] { "ext-care-3y", "dock-usbc", "mouse-silent" }, offers.Select(o => o.Name));
        var care = offers[0];
        Assert.Equal("Extend your coverage to 3 years", care.DisplayTitle);
        Assert.Contains(care.IncartPrice.ToString(CultureInfo.InvariantCulture), CurrencyHelper.FormatCurrency("de", care.IncartPrice.ToString(CultureInfo.InvariantCulture)));
    }

    [Fact]
    public async Task AcceptedOffer_IsNotOfferedAgain()
    {
        var client = Client();
        var request = Request("s-accept", "US");
        request.AcceptanceLevel = "IPSA";
        request.OfferName = "dock-usbc";

        await client.GetOffers(request);
        request.AcceptanceLevel = null;
        request.OfferName = null;
        var after = await client.GetOffers(request);

        Assert.DoesNotContain(after.Offers.Offer, o => o.Name == "dock-usbc");
        Assert.Contains(after.Offers.Offer, o => o.Name == "ext-care-3y");
    }

    [Fact]
    public async Task CardOffers_NeedATitleAndAnAbsoluteImageUrl()
    {
        var response = await Client().GetOffersForCards(Request("s-cards", "US"));

        Assert.Equal(new[] { "ext-care-3y", "dock-usbc" }, response.Offers.Offer.Select(o => o.Name));
    }

    [Fact]
    public async Task ServiceDown_RequestFailsToTheCaller()
    {
        await Assert.ThrowsAsync<HttpRequestException>(() => Client("http://127.0.0.1:1/").GetOffers(Request("s-down", "US")));
    }

    [Fact]
    public void UnknownCountry_LeavesThePriceAsItIs()
    {
        Assert.Equal("12.50", CurrencyHelper.FormatCurrency("ZZ", "12.50"));
    }
}
