using ApiServices;
using Microsoft.AspNetCore.Builder;
using Mastiff.Api.Extensions;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.ApiClients.Methone.Extensions;
using ZALRIRA.ApiClients.Models.Abstract;

namespace ApiClients.Tests;

/// <summary>
/// The stand-in services (stubs/ApiServices) on a free loopback port.
/// </summary>
public class StubServer : IAsyncLifetime
{
    private WebApplication _app = null!;

    protected virtual int TokenLifetimeSeconds => 3600;

    public string BaseAddress { get; private set; } = "";

    public ServiceData Data => _app.Services.GetRequiredService<ServiceData>();

    public async Task InitializeAsync()
    {
        _app = ApiServicesApp.Create([], "http://127.0.0.1:0", TokenLifetimeSeconds);
        await _app.StartAsync();
        BaseAddress = _app.Urls.First() + "/";
    }

    public async Task DisposeAsync() => await _app.DisposeAsync();

    /// <summary>
    /// The services as the program (093 ServiceBuilder) registers them, with the clients' settings
    /// pointing here.
    /// </summary>
    public ServiceProvider MethoneServices(string? baseAddress = null)
    {
        var services = new ServiceCollection();
        services.AddSingleton<ILocalizeContext, TestLocalizeContext>();
        services.AddMastiffApiClient(options =>
        {
            options.ClientId = "test-client";
            options.RedirectToUrl = "http://127.0.0.1:{0}/authcallback";
            options.LoginBaseAddress = baseAddress ?? BaseAddress;
            options.ApiBaseAddress = baseAddress ?? BaseAddress;
            options.ListenerPrefix = "http://127.0.0.1:{0}/";
        });
        services.AddMethoneApiClient();
        return services.BuildServiceProvider();
    }
}

public class ShortTokenStubServer : StubServer
{
    protected override int TokenLifetimeSeconds => 5;
}

public class TestLocalizeContext : ILocalizeContext
{
    public string Language { get; set; } = "en";
    public bool IsRTL => false;
    public event System.ComponentModel.PropertyChangedEventHandler? LanguageChanged;
}
