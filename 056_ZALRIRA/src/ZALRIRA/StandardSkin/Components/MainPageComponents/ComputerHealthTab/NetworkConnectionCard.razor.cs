/*
 * Renders a network card made of a header with a localized title and a body with a status row and
 * an upload and download speed pair. The structure follows the same delegate chain as the other
 * health cards: BuildRenderTree passes RenderCardContent to Card, and that method passes
 * RenderHeader and RenderBody on to the header and body components. The four speed fields are read
 * only by RenderSpeeds and are never changed within this class, so every render shows the same
 * values. This card has no footer.
 */
using System;
using ToolFrameworkPackage;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLib;
using Localization;

#pragma warning disable CS8765

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.ComputerHealthTab;

public class NetworkConnectionCard : ComponentBase
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }


    [Inject]
    private IUiState UiState { get; set; }

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    /// <summary>
    /// Speeds are doubles printed as they stand, while units are kept as separate strings so each
    /// can be placed into its own localized template.
    /// </summary>
    private Double _uploadSpeed = 0.09;
    private Double _downloadSpeed = 230.42;
    private String _uploadSpeedUnits = "Mbps";
    private String _downloadSpeedUnits = "Mbps";

    protected override void OnInitialized()
    {
    }

    /// <summary>
    /// Sequence numbers stay literal and unique across all render methods here (0 to 42) so
    /// Blazor's diff can match frames between renders; computed or repeated numbers would break
    /// that matching.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry414());
        builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)RenderCardContent);
        builder.CloseComponent();
    }

    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)RenderHeader);
        builder.CloseComponent();
        // Number 7 separates the header, whose fragment uses 5–6, from the body, whose nested
        // fragments use 10 through 42.
        builder.AddMarkupContent(7, StringTable.StringEntry59());
        builder.OpenComponent<CardBody>(8);
        builder.AddAttribute(9, StringTable.StringEntry2(), (RenderFragment)RenderBody);
        builder.CloseComponent();
    }

    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry234());
        builder.AddContent(6, SharedLocalizerService.Localized.NetworkConnection);
        builder.CloseElement();
    }

    private void RenderBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(10);
        builder.AddComponentParameter(11, StringTable.StringEntry57(), StringTable.StringEntry310());
        builder.AddAttribute(12, StringTable.StringEntry2(), (RenderFragment)RenderStatus);
        builder.CloseComponent();
        builder.AddMarkupContent(20, StringTable.StringEntry70());
        builder.OpenComponent<CardText>(21);
        builder.AddComponentParameter(22, StringTable.StringEntry57(), StringTable.StringEntry236());
        builder.AddAttribute(23, StringTable.StringEntry2(), (RenderFragment)RenderSpeeds);
        builder.CloseComponent();
    }

    private void RenderStatus(RenderTreeBuilder builder)
    {
        builder.OpenElement(13, StringTable.StringEntry75());
        builder.AddAttribute(14, StringTable.StringEntry14(), StringTable.StringEntry313());
        // The label here is the signal-strength text, while the icon below stays fixed at
        // StatusGood.
        builder.AddContent(15, SharedLocalizerService.Localized.SignalStrengthText);
        builder.CloseElement();
        builder.AddMarkupContent(16, StringTable.StringEntry19());
        builder.OpenComponent<Icon>(17);
        builder.AddComponentParameter(18, StringTable.StringEntry56(), IconName.StatusGood);
        builder.AddComponentParameter(19, StringTable.StringEntry57(), StringTable.StringEntry315());
        builder.CloseComponent();
    }

    private void RenderSpeeds(RenderTreeBuilder builder)
    {
        // Upload and download are two sibling blocks with the same inner shape: a value element
        // and a units element carrying the same StringEntry417 and StringEntry418 attributes,
        // differing only in the outer attribute (StringEntry416 against StringEntry419).
        builder.OpenElement(24, StringTable.StringEntry13());
        builder.AddAttribute(25, StringTable.StringEntry14(), StringTable.StringEntry416());
        builder.OpenElement(26, StringTable.StringEntry13());
        builder.AddAttribute(27, StringTable.StringEntry14(), StringTable.StringEntry417());
        // Blazor turns an object passed to AddContent into text with ToString, so the double is
        // not rounded and its decimal separator follows the current culture, e.g. 230.42 may
        // appear as "230,42".
        builder.AddContent(28, _uploadSpeed);
        builder.CloseElement();
        builder.AddMarkupContent(29, StringTable.StringEntry195());
        builder.OpenElement(30, StringTable.StringEntry13());
        builder.AddAttribute(31, StringTable.StringEntry14(), StringTable.StringEntry418());
        // string.Format puts the units at {0} in the localized template; a template with no
        // placeholder drops the units, and one that refers to {1} or higher throws FormatException
        // during render.
        builder.AddContent(32, string.Format(SharedLocalizerService.Localized.UploadSpeedUnitsTemplate, _uploadSpeedUnits));
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(33, StringTable.StringEntry19());
        builder.OpenElement(34, StringTable.StringEntry13());
        builder.AddAttribute(35, StringTable.StringEntry14(), StringTable.StringEntry419());
        builder.OpenElement(36, StringTable.StringEntry13());
        builder.AddAttribute(37, StringTable.StringEntry14(), StringTable.StringEntry417());
        builder.AddContent(38, _downloadSpeed);
        builder.CloseElement();
        builder.AddMarkupContent(39, StringTable.StringEntry195());
        builder.OpenElement(40, StringTable.StringEntry13());
        builder.AddAttribute(41, StringTable.StringEntry14(), StringTable.StringEntry418());
        // Download units use their own template, so each language can word the download line
        // differently from the upload line.
        builder.AddContent(42, string.Format(SharedLocalizerService.Localized.DownloadSpeedUnitsTemplate, _downloadSpeedUnits));
        builder.CloseElement();
        builder.CloseElement();
    }
}
