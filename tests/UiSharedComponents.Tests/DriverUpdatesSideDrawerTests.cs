using System.Runtime.CompilerServices;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.DriverUpdateModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.SideDrawerComponents;

namespace UiSharedComponents.Tests;

public class DriverUpdatesSideDrawerTests : BunitContext
{
    [Fact]
    public void The_drawer_can_be_closed_after_a_failed_installation()
    {
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(ListTestsTests.With<IUiState>.Create(new()
        {
            ["MissingDrivers"] = new List<DriverInfoItem> { new() { Title = "Audio driver", Selected = true } },
            ["UpdateSelectedDrivers"] = Task.FromException(new InvalidOperationException("Installation failed")),
        }));
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        // Watches the internet connection of the machine; here an instance that never started.
        Services.AddSingleton((NetworkReady)RuntimeHelpers.GetUninitializedObject(typeof(NetworkReady)));
        JSInterop.Mode = JSRuntimeMode.Loose;
        var drawer = new SideDrawer { Show = true };
        var cut = Render<DriverUpdatesSideDrawer>(p => p.AddCascadingValue("SideDrawer", drawer));

        Assert.ThrowsAny<Exception>(() => cut.Find("button").Click());

        Assert.True(drawer.CanCloseCallback().GetAwaiter().GetResult());
    }
}
