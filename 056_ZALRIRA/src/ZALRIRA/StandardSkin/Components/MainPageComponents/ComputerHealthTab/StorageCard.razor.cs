/*
 * Renders a Blazor card that reports disk storage. The header shows the localized storage title.
 * The body has three rows: a status label with a check icon, a hard-drive icon, and a progress bar
 * of used space. The footer states free and total space. Every figure comes from four private
 * fields held in this component. The used percentage is derived from them on each render, so after
 * a field changes, a re-render updates both the bar and the footer text.
 */
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.ProgressIndicatorComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.ComputerHealthTab;

/// <summary>
/// Component showing computer storage usage
/// </summary>
public class StorageCard : ComponentBase
{
    #region Service Injection

    /// <summary>
    /// The header title, the status label and the footer template are all read from this context's
    /// Localized object each time the tree is built.
    /// </summary>
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    #endregion
    
    #region State
    /// <summary>
    /// _totSpace must stay above zero because UsedHdStoragePerc divides by it. The unit strings are
    /// only appended as text, so each size is shown in whatever unit its paired string names.
    /// </summary>
    private double _totSpace = 237.8;
    private double _freeSpace = 95.54;
    private string _totSpaceUnits = "GB";
    private string _freeSpaceUnits = "GB";
    /// <summary>
    /// Gives the used share as a whole percent, truncated toward zero by the int cast. With the
    /// defaults, (237.8 - 95.54) / 237.8 * 100 = 59.82, so the bar receives 59.
    /// </summary>
    private int UsedHdStoragePerc => (int)((_totSpace - _freeSpace) / _totSpace * 100);
    #endregion

    protected override void OnInitialized()
    {
    }

    /// <summary>
    /// The integer passed to each builder call is a sequence number that the renderer uses to match
    /// frames between renders. Each one is a fixed literal rising in source order, and the count
    /// carries on through the nested fragments instead of restarting.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Card>(0);
        __builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry422());
        // Each nested lambda is a RenderFragment passed to a child component as an attribute, so
        // the child renders that content inside itself.
        __builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<CardHeader>(3);
            cardBuilder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)(headerBuilder =>
            {
                headerBuilder.OpenElement(5, StringTable.StringEntry234());
                headerBuilder.AddContent(6, SharedLocalizerService.Localized.Storage);
                headerBuilder.CloseElement();
            }));
            cardBuilder.CloseComponent();
            cardBuilder.AddMarkupContent(7, StringTable.StringEntry59());
            cardBuilder.OpenComponent<CardBody>(8);
            cardBuilder.AddAttribute(9, StringTable.StringEntry2(), (RenderFragment)(bodyBuilder =>
            {
                bodyBuilder.OpenComponent<CardText>(10);
                bodyBuilder.AddComponentParameter(11, StringTable.StringEntry57(), StringTable.StringEntry310());
                // The first row pairs the localized status label with a check-circle icon. The
                // icon is fixed and does not react to the storage figures.
                bodyBuilder.AddAttribute(12, StringTable.StringEntry2(), (RenderFragment)(statusBuilder =>
                {
                    statusBuilder.OpenElement(13, StringTable.StringEntry75());
                    statusBuilder.AddAttribute(14, StringTable.StringEntry14(), StringTable.StringEntry313());
                    statusBuilder.AddContent(15, SharedLocalizerService.Localized.StatusLabelText);
                    statusBuilder.CloseElement();
                    statusBuilder.AddMarkupContent(16, StringTable.StringEntry19());
                    statusBuilder.OpenComponent<Icon>(17);
                    statusBuilder.AddComponentParameter(18, StringTable.StringEntry56(), IconName.CheckCircle);
                    statusBuilder.AddComponentParameter(19, StringTable.StringEntry57(), StringTable.StringEntry315());
                    statusBuilder.CloseComponent();
                }));
                bodyBuilder.CloseComponent();
                bodyBuilder.AddMarkupContent(20, StringTable.StringEntry70());
                bodyBuilder.OpenComponent<CardText>(21);
                bodyBuilder.AddComponentParameter(22, StringTable.StringEntry57(), StringTable.StringEntry309());
                bodyBuilder.AddAttribute(23, StringTable.StringEntry2(), (RenderFragment)(iconBuilder =>
                {
                    iconBuilder.OpenComponent<Icon>(24);
                    iconBuilder.AddComponentParameter(25, StringTable.StringEntry56(), IconName.HardDrive);
                    iconBuilder.AddComponentParameter(26, StringTable.StringEntry57(), StringTable.StringEntry169());
                    iconBuilder.CloseComponent();
                }));
                bodyBuilder.CloseComponent();
                bodyBuilder.AddMarkupContent(27, StringTable.StringEntry70());
                bodyBuilder.OpenComponent<CardText>(28);
                bodyBuilder.AddComponentParameter(29, StringTable.StringEntry57(), StringTable.StringEntry236());
                bodyBuilder.AddAttribute(30, StringTable.StringEntry2(), (RenderFragment)(usageBuilder =>
                {
                    usageBuilder.AddMarkupContent(31, StringTable.StringEntry424());
                    usageBuilder.OpenComponent<ProgressBar>(32);
                    // The value is recomputed from the fields whenever this fragment runs.
                    usageBuilder.AddComponentParameter(33, StringTable.StringEntry0(), UsedHdStoragePerc);
                    usageBuilder.AddComponentParameter(34, StringTable.StringEntry425(), StringTable.StringEntry403());
                    usageBuilder.AddComponentParameter(35, StringTable.StringEntry426(), StringTable.StringEntry427());
                    usageBuilder.AddComponentParameter(36, StringTable.StringEntry406(), true);
                    usageBuilder.CloseComponent();
                }));
                bodyBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();
            cardBuilder.AddMarkupContent(37, StringTable.StringEntry59());
            cardBuilder.OpenComponent<CardFooter>(38);
            cardBuilder.AddAttribute(39, StringTable.StringEntry2(), (RenderFragment)(footerBuilder =>
            {
                // The template's first placeholder gets the free amount and its second gets the
                // total. Each is written as number, then separator, then unit, such as 95.54 and
                // GB. The numbers use default double formatting for the current culture.
                var separator = StringTable.StringEntry46();
                footerBuilder.AddContent(40, string.Format(
                    SharedLocalizerService.Localized.StorageSpaceTemplate,
                    $"{_freeSpace}{separator}{_freeSpaceUnits}",
                    $"{_totSpace}{separator}{_totSpaceUnits}"));
            }));
            cardBuilder.CloseComponent();
        }));
        __builder.CloseComponent();
    }
}
