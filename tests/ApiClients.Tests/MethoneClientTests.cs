using System.Web;
using ApiClients.Abstractions.Models;
using Microsoft.Extensions.DependencyInjection;
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Methone.Models.Enums;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.ApiClients.Models.Enums;

namespace ApiClients.Tests;

public class MethoneClientTests(StubServer server) : IClassFixture<StubServer>
{
    /// <summary>
    /// Signs in the way the host's sign-in dialog does: it opens the client's auth URL and hands
    /// back the code of the redirect.
    /// </summary>
    internal static async Task<ILoginState<IMethoneClient>> SignInAsync(ServiceProvider services)
    {
        var client = services.GetRequiredService<IMethoneClient>();
        var loginState = services.GetRequiredService<ILoginState<IMethoneClient>>();
        loginState.SignInSettings = new SignInSettings
        {
            SignInType = SignInType.OCPortalRightClick,
            SignInPresentationType = SignInPresentationType.Wpf,
            RedirectCallbackType = RedirectCallbackType.Url,
        };
        loginState.OnSignInRequested += async () =>
        {
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var answer = await browser.GetAsync(client.GetAuthUrl());
            return HttpUtility.ParseQueryString(answer.Headers.Location!.Query)["code"];
        };

        await loginState.DoSignInAsync();
        return loginState;
    }

    [Fact]
    public async Task WarrantyOfThisDevice_IsLookedUpBySerial()
    {
        using var services = server.MethoneServices();
        var client = services.GetRequiredService<IMethoneClient>();

        var response = await client.GetWarrantyStatus("5CD1234ABC", "7Y2K4EA", utcOffset: "+01:00");

        var device = Assert.Single(response.Devices);
        Assert.Equal(ObligationStatusCode.UnderCoverage, device.StatusCode);
        Assert.Equal(DateTime.UtcNow.Date.AddYears(2), device.WarrantyEndDate);
        Assert.Equal("Active", device.StatusCode.GetSimplifiedStatusText());
        Assert.Equal("WNB", Assert.Single(device.Entitlements!).ServiceType);
    }

    [Fact]
    public async Task DeviceInformation_IsReadByProductNumber()
    {
        using var services = server.MethoneServices();
        var client = services.GetRequiredService<IMethoneClient>();

        var info = await client.GetDeviceInformation("7Y2K4EA#ABU", "en_GB");

        Assert.Equal("WelroLia Book 14 G2", info.ProductName);
        Assert.Equal("en_GB", info.ProductAudience);
    }

    [Fact]
    public async Task SignInAndOut_ChangesLoginStateAndLoadsProfile()
    {
        using var services = server.MethoneServices();
        var signedOut = false;

        var loginState = await SignInAsync(services);
        Assert.True(loginState.LoggedIn);

        var profile = await loginState.GetUserProfileAsync();
        Assert.Equal("Demo", profile!.DisplayName);
        Assert.Equal("demo.user", profile.Username);

        loginState.OnSignOut += () => { signedOut = true; return Task.CompletedTask; };
        await loginState.SignOutAsync();

        Assert.False(loginState.LoggedIn);
        Assert.Null(loginState.UserProfile);
        Assert.True(signedOut);
    }

    [Fact]
    public async Task RegisteredDevices_AreListedForTheSignedInUser()
    {
        using var services = server.MethoneServices();
        await SignInAsync(services);

        var devices = await services.GetRequiredService<IMethoneClient>().GetRegisteredDevices();

        Assert.Equal(new[] { "5CD1234ABC", "CZC5550001" }, devices.DeviceList!.Select(d => d.SerialNumber).Order());
        Assert.Equal(WarrantyStatus.WarrantyExpiring, devices.DeviceList!.Single(d => d.DeviceId == 4102).WarrantyStatus);
    }

    [Fact]
    public async Task WarrantyOfARegisteredDevice_IsLookedUpById()
    {
        using var services = server.MethoneServices();
        await SignInAsync(services);

        var response = await services.GetRequiredService<IMethoneClient>().GetWarrantyStatus(4102, "DE", forceRefresh: true);

        var device = Assert.Single(response.Devices);
        Assert.Equal("CZC5550001", device.SerialNumber);
        Assert.Equal(ObligationStatusCode.CoverageExpiring, device.StatusCode);
    }

    [Fact]
    public async Task ProductRegistration_ReachesTheServiceThenReportsItIsUnfinished()
    {
        using var services = server.MethoneServices();
        await SignInAsync(services);
        var client = services.GetRequiredService<IMethoneClient>();

        await Assert.ThrowsAsync<NotImplementedException>(() => client.RegisterAProduct(
            new ProductRegistrationRequest { NickName = "Office", SerialNumber = "5CD9876XYZ", ProductNumber = "7Y2K9EA" }, default));

        var devices = await client.GetRegisteredDevices();
        Assert.Contains(devices.DeviceList!, d => d.SerialNumber == "5CD9876XYZ" && d.WarrantyStatus == WarrantyStatus.WarrantyExpired);
    }

    [Fact]
    public async Task UnknownSerial_GivesTheNoWarrantyDevice()
    {
        using var services = server.MethoneServices();

        var response = await services.GetRequiredService<IMethoneClient>().GetWarrantyStatus("NOSUCHSERIAL");

        var device = Assert.Single(response.Devices);
        Assert.Equal(ObligationStatusCode.No_warranty, device.StatusCode);
        Assert.Null(response.FaultItemList);
    }

    [Fact]
    public async Task ServiceDown_WarrantyLookupReportsInaccessibleEndpoint()
    {
        using var services = server.MethoneServices("http://127.0.0.1:1/");
        var client = services.GetRequiredService<IMethoneClient>();

        var response = await client.GetWarrantyStatus("5CD1234ABC");

        Assert.Equal(ObligationStatusCode.No_warranty, Assert.Single(response.Devices).StatusCode);
        Assert.Equal("Inaccessible endpoint", Assert.Single(response.FaultItemList!).StatusText);
        Assert.Null(await client.GetDeviceInformation("7Y2K4EA"));
    }

    [Fact]
    public async Task SignedInFeatures_RefuseWithoutSignIn()
    {
        using var services = server.MethoneServices();

        await Assert.ThrowsAsync<NullReferenceException>(() => services.GetRequiredService<IMethoneClient>().GetRegisteredDevices());
    }

    [Fact]
    public async Task RejectedCode_LeavesTheUserSignedOut()
    {
        using var services = server.MethoneServices();
        var loginState = services.GetRequiredService<ILoginState<IMethoneClient>>();
        loginState.SignInSettings = new SignInSettings { SignInType = SignInType.OCPortalRightClick, SignInPresentationType = SignInPresentationType.Wpf, RedirectCallbackType = RedirectCallbackType.Url };
        loginState.OnSignInRequested += () => Task.FromResult<string?>("not-a-code-the-service-gave");

        await Assert.ThrowsAsync<HttpRequestException>(() => loginState.DoSignInAsync());
        Assert.False(loginState.LoggedIn);
    }
}

public class TokenRefreshTests(ShortTokenStubServer server) : IClassFixture<ShortTokenStubServer>
{
    [Fact]
    public async Task ExpiringToken_IsRefreshedBeforeTheRequest()
    {
        using var services = server.MethoneServices();
        await MethoneClientTests.SignInAsync(services);
        var firstTokens = server.Data.AccessTokens.Keys.ToList();

        var devices = await services.GetRequiredService<IMethoneClient>().GetRegisteredDevices();

        Assert.Equal(2, devices.DevicesCount);
        Assert.Contains(server.Data.AccessTokens.Keys, t => !firstTokens.Contains(t));
    }
}
