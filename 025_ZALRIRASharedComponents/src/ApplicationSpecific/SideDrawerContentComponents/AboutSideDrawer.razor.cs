/*
 * Side-drawer content that shows the application version and opens an external website through the
 * UrlHelper, but only while the internet is reported as connected. It subscribes to connectivity
 * changes during initialization and re-renders on each change. It unsubscribes in Dispose.
 */
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using ZALRIRA.StandardComponents.NetworkComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

public partial class AboutSideDrawer : SideDrawerContentBase
{
    private const string _copyright = "Copyright 2026 Northwind Ltd.";

    private bool _isLoading = true;

    private string _versionName;

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.State.IUiState UiState { get; set; }

    [Inject]
    private UrlHelper UrlHelper { get; set; }

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }

    [Inject]
    private global::Interfaces.IMainWindow MainWindow { get; set; }

    [Inject]
    private ISystemInfo SystemInfo { get; set; }

    [Inject]
    private IJSRuntime JsRuntime { get; set; }

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.Services.ITestService TestService { get; set; }

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; }


    protected override Task OnInitializedAsync()
    {
        // Nothing is awaited here, so the flag is already false when the first render happens.
        _isLoading = false;
        // The null-conditional chain leaves the version null when SystemInfo or its version is
        // missing.
        _versionName = SystemInfo?.ApplicationVersion?.ToString();

        NetworkReady.InternetConnectionUpdated += OnInternetConnectionUpdated;

        return base.OnInitializedAsync();
    }

    public async Task OpenHpWebsite()
    {
        // A click while offline returns silently, with no tracking and no browsing.
        if (!NetworkReady.InternetConnected)
        {
            return;
        }

        // The click is tracked before the site opens, and the open waits for tracking to finish.
        await EventTrackerService.TrackButtonClickAsync(ZALRIRA.SharedLib.Enums.ApplicationArea.Helpers,
            [UbiConstants.HgpsAbout.ButtonNames.HgpsAbout_OpenHpSupportWebsite_CommandButton],
            UbiConstants.HgpsAbout.SubAreaNames.HgpsAbout_OpenHpSupportWebsite_Area);

        UrlHelper.PopBrowseIxtaRixWebsite();
    }

    private async void OnInternetConnectionUpdated(object sender, bool connected)
    {
        // The event may be raised off the renderer's context, so the re-render goes through
        // InvokeAsync.
        await InvokeAsync(StateHasChanged);
    }

    public override void Dispose()
    {
        // Unsubscribing before base disposal keeps later connectivity events from re-rendering a
        // disposed component.
        NetworkReady.InternetConnectionUpdated -= OnInternetConnectionUpdated;
        base.Dispose();
    }
}
