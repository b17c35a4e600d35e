using System.Text.Json;
using ApiClients.BelraRo;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.ApiClients.Methone.Models.Enums;
using ZALRIRA.ApiClients.Models.Enums;

namespace ApiClients.Tests;

public class ConverterTests
{
    private static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web);

    [Fact]
    public void ObligationStatusCodes_AreKebabCaseOnTheWire()
    {
        Assert.Equal("\"coverage-expiring\"", JsonSerializer.Serialize(ObligationStatusCode.CoverageExpiring));
        Assert.Equal(ObligationStatusCode.SignedInToWrongAccount, JsonSerializer.Deserialize<ObligationStatusCode>("\"signed-in-to-wrong-account\""));
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<ObligationStatusCode>("\"coverage expired\""));
    }

    [Fact]
    public void TitleAndSnakeCaseEnums_UseTheirOwnTexts()
    {
        Assert.Equal("\"Under Warranty\"", JsonSerializer.Serialize(WarrantyStatus.UnderWarranty));
        Assert.Equal("\"HP One Subscription Active\"", JsonSerializer.Serialize(SupportCode.HPOneSubscription_Active));
        Assert.Equal(SupportCode.InstantInk_Pending, JsonSerializer.Deserialize<SupportCode>("\"Instant Ink Pending\""));
        Assert.Equal("\"npc_redirector\"", JsonSerializer.Serialize(Target.NPCRedirector));
        Assert.Equal(Capabilities.SMS, JsonSerializer.Deserialize<Capabilities>("\"sms\""));
    }

    [Fact]
    public void WarrantyDates_ThatAreNoDates_ReadAsNull()
    {
        var device = JsonSerializer.Deserialize<WarrantyDevice>("{\"warrantyEndDate\":\"n/a\",\"warrantyStartDate\":\"2024-02-01\"}", Web)!;

        Assert.Null(device.WarrantyEndDate);
        Assert.Equal(new DateTime(2024, 2, 1), device.WarrantyStartDate);
    }

    [Fact]
    public void ClonedWarrantyDevice_HasItsOwnEntitlements()
    {
        var device = new WarrantyDevice { Entitlements = [new Entitlement { ServiceLevel = new() { ["onsite"] = "next day" } }] };

        var clone = (WarrantyDevice)device.Clone();
        clone.Entitlements![0].ServiceLevel!["onsite"] = "none";

        Assert.Equal("next day", device.Entitlements[0].ServiceLevel!["onsite"]);
    }

    [Fact]
    public void OnlyActiveAndExpiredCodes_HaveASimplifiedText()
    {
        Assert.Equal("Expired", ObligationStatusCode.CoverageExpired.GetSimplifiedStatusText());
        Assert.Equal(string.Empty, ObligationStatusCode.PendingSubscription.GetSimplifiedStatusText());
        Assert.Equal("Sign In", ObligationStatusCode.SignInRequired.ToWarrantyState().Caption);
        Assert.Equal(string.Empty, ((ObligationStatusCode)99).ToWarrantyState().Caption);
    }

    [Fact]
    public async Task SignInListener_EndsTheSessionWhenTheTimeoutPasses()
    {
        using var listener = new BelraRoAuthListener(new BelraRoLocalizerContext(new TestLocalizeContext()), "http://127.0.0.1:{0}/");
        var died = new TaskCompletionSource<AuthenticationStatus>();
        listener.OnCompleted += args =>
        {
            died.TrySetResult(args.Status);
            return Task.CompletedTask;
        };

        listener.StartListening(TimeSpan.FromMilliseconds(200));

        Assert.Same(died.Task, await Task.WhenAny(died.Task, Task.Delay(5000)));
        Assert.Equal(AuthenticationStatus.Died, died.Task.Result);
        listener.StopListening();
    }

    [Fact]
    public async Task SignInListener_WhosePortIsTaken_EndsTheSessionInsteadOfReportingInitialized()
    {
        using var listener = new BelraRoAuthListener(new BelraRoLocalizerContext(new TestLocalizeContext()), "http://127.0.0.1:{0}/");
        using var blocker = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, listener.UsedPort);
        blocker.Start();
        var first = new TaskCompletionSource<AuthenticationStatus>();
        listener.OnProgressChanged += status => { first.TrySetResult(status); return Task.CompletedTask; };
        listener.OnCompleted += args => { first.TrySetResult(args.Status); return Task.CompletedTask; };

        listener.StartListening(TimeSpan.FromSeconds(30));

        Assert.Same(first.Task, await Task.WhenAny(first.Task, Task.Delay(5000)));
        Assert.Equal(AuthenticationStatus.Died, first.Task.Result);
    }
}
