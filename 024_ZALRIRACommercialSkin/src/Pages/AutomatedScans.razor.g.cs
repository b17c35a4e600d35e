#pragma warning disable 1591
namespace ZALRIRA.CommercialSkin.Pages
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
#nullable restore
using System.ComponentModel;

#line default
#line hidden
#nullable disable
#nullable restore

#line default
#line hidden
#nullable disable
#nullable restore
using ZALRIRA.CommercialSkin.Components.AutomatedScansComponents;

#line default
#line hidden
#nullable disable
#nullable restore
using ZALRIRA.CommercialSkin.Components.RelatedProductsComponents;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/auto-scans")]
    public class AutomatedScans : global::Microsoft.AspNetCore.Components.ComponentBase, global::System.IDisposable
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Web.PageTitle>(0);
            __builder.AddAttribute(1, global::Localization.StringTable.CachedText29(), (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(2, SharedLocalizerService.Localized.AutomatedScans);
                __builder2.AddContent(3, global::Localization.StringTable.CachedText134());
                __builder2.AddContent(4, SharedLocalizerService.Localized.AppTitle);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(5, global::Localization.StringTable.CachedText0());
            __builder.OpenElement(6, global::Localization.StringTable.CachedText125());
            __builder.AddAttribute(7, global::Localization.StringTable.CachedText11(), global::Localization.StringTable.CachedText126());
            __builder.AddAttribute(8, global::Localization.StringTable.CachedText127());
            __builder.OpenComponent<global::ZALRIRA.StandardComponents.CardComponents.Card>(9);
            __builder.AddComponentParameter(10, global::Localization.StringTable.CachedText54(), global::Localization.StringTable.CachedText128());
            __builder.AddAttribute(11, global::Localization.StringTable.CachedText29(), (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::ZALRIRA.StandardComponents.CardComponents.CardHeader>(12);
                __builder2.AddComponentParameter(13, global::Localization.StringTable.CachedText78(), TabIndexToUse);
                __builder2.AddAttribute(14, global::Localization.StringTable.CachedText29(), (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(15, global::Localization.StringTable.CachedText135());
                    __builder3.AddAttribute(16, global::Localization.StringTable.CachedText11(), global::Localization.StringTable.CachedText136());
                    __builder3.AddAttribute(17, global::Localization.StringTable.CachedText91(), global::Localization.StringTable.CachedText137());
                    __builder3.AddAttribute(18, global::Localization.StringTable.CachedText127());
                    __builder3.AddContent(19, SharedLocalizerService.Localized.AutomatedScans);
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(20, global::Localization.StringTable.CachedText14());
                __builder2.OpenComponent<global::ZALRIRA.StandardComponents.CardComponents.CardBody>(21);
                __builder2.AddAttribute(22, global::Localization.StringTable.CachedText29(), (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::ZALRIRA.StandardComponents.CardComponents.CardText>(23);
                    __builder3.AddComponentParameter(24, global::Localization.StringTable.CachedText54(), global::Localization.StringTable.CachedText138());
                    __builder3.AddAttribute(25, global::Localization.StringTable.CachedText29(), (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        if ((this.ScheduledScanState.Refreshing && this.ScheduledScans == null) || !this.deviceDiscoveryManager.InitialDiscoveryComplete)
                        {
                            __builder4.OpenComponent<global::ZALRIRA.StandardComponents.LoaderComponents.Loader>(26);
                            __builder4.AddComponentParameter(27, global::Localization.StringTable.CachedText139(), global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::ZALRIRA.StandardComponents.LoaderComponents.LoaderType>(global::ZALRIRA.StandardComponents.LoaderComponents.LoaderType.Spinner));
                            __builder4.AddComponentParameter(28, global::Localization.StringTable.CachedText56(), global::Localization.StringTable.CachedText62());
                            __builder4.AddComponentParameter(29, global::Localization.StringTable.CachedText140(), global::Localization.StringTable.CachedText141());
                            __builder4.AddComponentParameter(30, global::Localization.StringTable.CachedText142(), global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(SharedLocalizerService.Localized.InitializingAutomatedScans));
                            __builder4.AddComponentParameter(31, global::Localization.StringTable.CachedText143(), global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(SharedLocalizerService.Localized.InitializingAutomatedScans));
                            __builder4.AddComponentParameter(32, global::Localization.StringTable.CachedText144(), global::Localization.StringTable.CachedText145());
                            __builder4.AddComponentParameter(33, global::Localization.StringTable.CachedText146(), global::Localization.StringTable.CachedText147());
                            __builder4.AddComponentParameter(34, global::Localization.StringTable.CachedText78(), TabIndexToUse);
                            __builder4.CloseComponent();
                        }
                        else if (!(this.ScheduledScans?.Any() ?? false))
                        {
                            __builder4.OpenElement(35, global::Localization.StringTable.CachedText148());
                            __builder4.AddAttribute(36, global::Localization.StringTable.CachedText127());
                            __builder4.AddContent(37, SharedLocalizerService.Localized.NoScansMessage);
                            __builder4.CloseElement();
                        }
                        else
                        {
                            foreach (var scan in this.ScheduledScans)
                            {
                                __builder4.OpenComponent<global::ZALRIRA.CommercialSkin.Components.AutomatedScansComponents.ScheduledScanItemDisplay>(38);
                                __builder4.AddComponentParameter(39, global::Localization.StringTable.CachedText149(), global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::ZALRIRA.SharedLib.Models.ScheduledScanModels.ScheduledScanItem>(scan));
                                __builder4.AddComponentParameter(40, global::Localization.StringTable.CachedText78(), TabIndexToUse);
                                __builder4.CloseComponent();
                            }
                        }
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            if (!this._hpPrivacySettings.IsManaged)
            {
                __builder.OpenComponent<global::ZALRIRA.CommercialSkin.Components.RelatedProductsComponents.OffersCard>(41);
                __builder.AddComponentParameter(42, global::Localization.StringTable.CachedText129(), global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                __builder.AddComponentParameter(43, global::Localization.StringTable.CachedText130(), global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(SharedLocalizerService.Localized.ExploreHPOffers));
                __builder.AddComponentParameter(44, global::Localization.StringTable.CachedText131(), global::Localization.StringTable.CachedText132());
                __builder.AddComponentParameter(45, global::Localization.StringTable.CachedText133(), global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::ZALRIRA.StandardComponents.IconComponents.IconName>(global::ZALRIRA.StandardComponents.IconComponents.IconName.Offers));
                __builder.CloseComponent();
            }
            __builder.CloseElement();
        }
        #pragma warning restore 1998
#nullable restore
       

    private int TabIndexToUse => this.UiState.NarratorAttached ? this.UiState.TabIndexToUse : -1;

    private List<ZALRIRA.SharedLib.Models.ScheduledScanModels.ScheduledScanItem>? ScheduledScans => this.ScheduledScanState.ScheduledScans;

    /// <summary>
    /// Called when a property is changed on the state.
    /// </summary>
    /// <param name="e">Event args that has the changed property</param>
    private async void OnScheduledScanStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Called when a property is changed on the state.
    /// </summary>
    /// <param name="e">Event args that has the changed property</param>
    private async void OnUIStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // If not triggering properties, we're just caching the properties for later
        if (!ZALRIRA.SharedLib.Interfaces.State.IUiState.RenderTriggeringProperties.Contains(e.PropertyName))
        {
            return;
        }

        await InvokeAsync(StateHasChanged);
    }

    [Inject] private ZALRIRA.SharedLib.Interfaces.State.IScheduledScanState ScheduledScanState { get; set; } = default!;
    [Inject] private ZALRIRA.SharedLib.Interfaces.State.IUiState UiState { get; set; } = default!;
    [Inject] private ZALRIRA.SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IRelatedProductsService _relatedProductsService { get; set; } = default!;
    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = default!;
    [Inject] private ToolFrameworkPackage.IHpPrivacySettings _hpPrivacySettings { get; set; } = default!;

    private async void OnPrivacySettingsChanged(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    private async void OnOffersChangedAsync(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    private async Task LoadDataSources()
    {
        await this.ScheduledScanState.RefreshScheduledScansAsync();
        if (this._disposed)
        {
            return;
        }
        ((INotifyPropertyChanged)this.ScheduledScanState).PropertyChanged += this.OnScheduledScanStatePropertyChanged;
        ((INotifyPropertyChanged)this.UiState).PropertyChanged += this.OnUIStatePropertyChanged;

        this._hpPrivacySettings.PrivacySettingsChanged += this.OnPrivacySettingsChanged;
        this._relatedProductsService.OffersChanged += OnOffersChangedAsync;
        await InvokeAsync(StateHasChanged);
    }

    protected override async Task OnInitializedAsync()
    {
        await InvokeAsync(StateHasChanged);

        while(!this.deviceDiscoveryManager.InitialDiscoveryComplete && !this._disposed)
        {
            await Task.Delay(500);
        }

        if (this._disposed)
        {
            return;
        }

        await LoadDataSources();
    }

    [Inject] private ToolFrameworkPackage.DeviceDiscoveryManager deviceDiscoveryManager { get; set; } = default!;

    private bool _disposed;

    public void Dispose()
    {
        this._disposed = true;
        ((INotifyPropertyChanged)this.ScheduledScanState).PropertyChanged -= this.OnScheduledScanStatePropertyChanged;
        ((INotifyPropertyChanged)this.UiState).PropertyChanged -= this.OnUIStatePropertyChanged;
        this._hpPrivacySettings.PrivacySettingsChanged -= this.OnPrivacySettingsChanged;
        this._relatedProductsService.OffersChanged -= OnOffersChangedAsync;
    }

#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
