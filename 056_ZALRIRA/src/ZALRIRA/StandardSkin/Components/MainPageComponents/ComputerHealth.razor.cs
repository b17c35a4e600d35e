/*
 * Renders the computer-health page as a fixed layout of eight cards in two inner groups of four,
 * inside one outer element. Each group uses StringTable markup between its cards and a further
 * markup block separates the groups. On initialization the page only records itself as the active
 * area in UiState. The component has no event subscriptions and needs no disposal.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.StandardSkin.Components.MainPageComponents.ComputerHealthTab;
using ZALRIRA.StandardSkin.Components.MainPageComponents.SystemInformationTab;

using Localization;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents;

public class ComputerHealth : ComponentBase
{
    protected override void OnInitialized()
    {
        // Other components can read ActivePage to know that the computer-health page is current.
        UiState.ActivePage = ApplicationArea.ComputerHealth;
    }

    /// <summary>
    /// Every card is static apart from GeneralSpecsCard, which receives this page's
    /// ApplicationArea. Sequence numbers 0 to 24 are constant literals, which lets the diff match
    /// each card across renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, StringTable.StringEntry13());
        builder.AddAttribute(1, StringTable.StringEntry14(), StringTable.StringEntry188());
        builder.AddAttribute(2, StringTable.StringEntry189());

        builder.OpenElement(3, StringTable.StringEntry13());
        builder.AddAttribute(4, StringTable.StringEntry14(), StringTable.StringEntry190());
        builder.AddAttribute(5, StringTable.StringEntry189());
        builder.OpenComponent<GeneralSpecsCard>(6);
        builder.AddComponentParameter(7, StringTable.StringEntry110(), ApplicationArea.ComputerHealth);
        builder.CloseComponent();
        builder.AddMarkupContent(8, StringTable.StringEntry70());
        builder.OpenComponent<GpuTemperatureCard>(9);
        builder.CloseComponent();
        builder.AddMarkupContent(10, StringTable.StringEntry70());
        builder.OpenComponent<CpuTemperatureCard>(11);
        builder.CloseComponent();
        builder.AddMarkupContent(12, StringTable.StringEntry70());
        builder.OpenComponent<MemoryUtilizationCard>(13);
        builder.CloseComponent();
        // Closes the first group after MemoryUtilizationCard, so StorageCard and the cards after
        // it start in a separate element.
        builder.CloseElement();

        builder.AddMarkupContent(14, StringTable.StringEntry59());

        builder.OpenElement(15, StringTable.StringEntry13());
        builder.AddAttribute(16, StringTable.StringEntry14(), StringTable.StringEntry190());
        builder.AddAttribute(17, StringTable.StringEntry189());
        builder.OpenComponent<StorageCard>(18);
        builder.CloseComponent();
        builder.AddMarkupContent(19, StringTable.StringEntry70());
        builder.OpenComponent<BatteryCard>(20);
        builder.CloseComponent();
        builder.AddMarkupContent(21, StringTable.StringEntry70());
        builder.OpenComponent<NetworkConnectionCard>(22);
        builder.CloseComponent();
        builder.AddMarkupContent(23, StringTable.StringEntry70());
        builder.OpenComponent<ProcessesCard>(24);
        builder.CloseComponent();
        builder.CloseElement();

        // Closes the outer element opened first, after both inner groups have been closed.
        builder.CloseElement();
    }

    [Inject] private ZALRIRA.SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject] private ZALRIRA.SharedLib.Interfaces.State.IUiState UiState { get; set; }

    [Inject] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }

    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; }
}
