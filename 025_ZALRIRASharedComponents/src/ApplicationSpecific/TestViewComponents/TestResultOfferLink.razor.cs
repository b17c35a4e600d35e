using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Components;
using ZALRIRA.StandardComponents.ButtonComponents;
using Mastiff.Api.Models;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components.Web;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents;

public partial class TestResultOfferLink : ComponentBase, IDisposable
{
    #region Inject

    /// <summary>
    /// SP Config
    /// </summary>
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    /// <summary>
    /// url helper (Injected)
    /// </summary>
    [Inject] private UrlHelper _urlHelper { get; [param: AllowNull] set; } = null!;

    /// <summary>
    /// Related products service (Injected)
    /// </summary>
    [Inject] private IRelatedProductsService _relatedProductsService { get; [param: AllowNull] set; } = null!;

    /// <summary>
    /// UI State service (Injected)
    /// </summary>
    [Inject] private IUiState UiState { get; set; } = null!;
        
    /// <summary>
    /// String Localize Service (injected)
    /// </summary>
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
        
    /// <summary>
    /// Helper methods for notifying the user tracking service
    /// </summary>
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    #endregion

    #region Parameters

    /// <summary>
    /// Show the offer as a button instead of a link
    /// </summary>
    [Parameter] public bool IsButtonStyle { get; set; } = false;
        
    
    /// <summary>
    /// Whether the offer is rendered at all
    /// </summary>
    [Parameter] public bool Visible { get; set; } = false;

    /// <summary>
    /// The offer we are trying to show
    /// </summary>
    [Parameter] public MastiffOffer? Offer { get; set; }

    #endregion

    #region OnInitialized, ConnectionStateOnInternetConnectionUpdated

    /// <inheritdoc />
    protected override void OnInitialized() => NetworkReady.InternetConnectionUpdated += this.ConnectionStateOnInternetConnectionUpdated;

    /// <summary>
    /// Connectivity events arrive from outside the renderer, so the repaint goes through
    /// InvokeAsync. The connected flag is unused because the markup reads the connection state
    /// again when it renders.
    /// </summary>
    private async void ConnectionStateOnInternetConnectionUpdated(object? o, bool connected) => await this.InvokeAsync(this.StateHasChanged);

    #endregion

    #region OfferButton_OnClick, Dispose

    /// <summary>
    /// Offer accepted
    /// </summary>
    public async void OfferButton_OnClick()
    {
        // A click while offline or with no button URL does nothing. No browser opens and no
        // acceptance is sent.
        if (NetworkReady.InternetConnected && this.Offer?.DisplayButtonURL != null)
        {
            // The browser opens before the acceptance request is sent. If StartBrowser throws, no
            // acceptance is recorded, and because the method is async void, the exception is not
            // observed by the caller.
            await this._urlHelper.StartBrowser(this.Offer.DisplayButtonURL);
            await this._relatedProductsService.SendOfferAcceptedRequestAsync(this.Offer.Name);
        }
    }

    /// <inheritdoc />
    public void Dispose() => NetworkReady.InternetConnectionUpdated -= this.ConnectionStateOnInternetConnectionUpdated;

    #endregion
}
