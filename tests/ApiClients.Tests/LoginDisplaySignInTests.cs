using System.ComponentModel;
using System.Web;
using ApiClients.Abstractions.Models;
using Microsoft.Extensions.DependencyInjection;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.ApiClients.Models.Enums;

namespace ApiClients.Tests;

public class LoginDisplaySignInTests(StubServer server) : IClassFixture<StubServer>
{
    [Fact]
    public async Task SignInWithLoginDisplaySettings_BuildsCodeAddressWithChallenge()
    {
        using var services = server.MethoneServices();
        var client = services.GetRequiredService<IMethoneClient>();
        var loginState = services.GetRequiredService<ILoginState<IMethoneClient>>();
        // The settings LoginDisplay.OnInitialized puts on the login state.
        loginState.SignInSettings = new SignInSettings
        {
            SignInPresentationType = SignInPresentationType.Redirect,
            SignInType = SignInType.MicrosoftAuthenticationClient,
        };

        // The address is built before the browser start, which fails here: rundll32 exists only on Windows.
        await Assert.ThrowsAsync<Win32Exception>(loginState.DoSignInAsync);

        var query = HttpUtility.ParseQueryString(new Uri(client.GetAuthUrl()).Query);
        Assert.Equal("code", query["response_type"]);
        Assert.Equal(43, query["code_challenge"]!.Length);
        Assert.Equal("S256", query["code_challenge_method"]);
        Assert.Equal($"http://127.0.0.1:{loginState.SignInSettings.RedirectUrlListeningPort}/authcallback", query["redirect_uri"]);
    }
}
