/*
 * A routed page at /language. It renders a LanguageSelectionCard inside one styled wrapper element
 * and sets no page title. It holds no state of its own.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.LanguageComponents;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.IconComponents;
using Localization;

namespace ZALRIRA.CommercialSkin.Pages;

[Route("/language")]
public class Language : ComponentBase
{
    /// <summary>
    /// The class value and the extra attribute both come from the string table; the child card
    /// takes no parameters here.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", StringTable.CachedText218());
        __builder.AddAttribute(2, StringTable.CachedText219());
        __builder.OpenComponent<LanguageSelectionCard>(3);
        __builder.CloseComponent();
        __builder.CloseElement();
    }

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = default!;


}
