/*
 * Renders a memory-usage card made of a header with a localized title, a body with a status row
 * and a progress ring, and a footer. BuildRenderTree opens the outer Card and passes it
 * RenderCardContent as a RenderFragment. Each nested component gets its own private render method
 * in turn, so the tree is built by a chain of delegates that the child components call with their
 * own builders when they render. The percentage lives only in _memUsage, which both
 * RenderUsageRing and RenderUsageLabel read, so the ring and its number always agree.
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
using ZALRIRA.StandardComponents.ProgressIndicatorComponents;
using ZALRIRA.SharedLib;
using Localization;

#pragma warning disable CS8765

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.ComputerHealthTab;

public class MemoryUtilizationCard : ComponentBase
{    
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }


    [Inject]
    private IUiState UiState { get; set; }

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }


        // Memory Utilization    
    private Int32 _memUsage = 90;

    protected override void OnInitialized()
    {
    }

    /// <summary>
    /// Sequence numbers here are literals, unique across every render method of this component (0
    /// to 42); Blazor's diff matches frames by them between renders, so keep them constant and
    /// never compute them or reuse one.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry412());
        // Casting the method group to RenderFragment hands Card a delegate, not content;
        // RenderCardContent runs later with Card's builder rather than during this call.
        builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)RenderCardContent);
        builder.CloseComponent();
    }

    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)RenderHeader);
        builder.CloseComponent();
        // The jump from 4 to 7 and from 9 to 38 leaves 5–6 to RenderHeader and 10–37 to
        // RenderBody, whose frames sit inside child components but still draw from this one
        // numbering.
        builder.AddMarkupContent(7, StringTable.StringEntry59());
        builder.OpenComponent<CardBody>(8);
        builder.AddAttribute(9, StringTable.StringEntry2(), (RenderFragment)RenderBody);
        builder.CloseComponent();
        builder.AddMarkupContent(38, StringTable.StringEntry59());
        builder.OpenComponent<CardFooter>(39);
        builder.AddComponentParameter(40, StringTable.StringEntry57(), StringTable.StringEntry413());
        // A static lambda cannot capture this, which holds here because the footer emits only a
        // fixed markup string and needs no instance state.
        builder.AddAttribute(41, StringTable.StringEntry2(), (RenderFragment)(static footer => footer.AddMarkupContent(42, StringTable.StringEntry555())));
        builder.CloseComponent();
    }

    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry234());
        // The localized text is read during each render, so a changed value appears only once this
        // component renders again.
        builder.AddContent(6, SharedLocalizerService.Localized.MemoryUtilization);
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
        builder.AddAttribute(23, StringTable.StringEntry2(), (RenderFragment)RenderUsageRing);
        builder.CloseComponent();
    }

    private void RenderStatus(RenderTreeBuilder builder)
    {
        builder.OpenElement(13, StringTable.StringEntry75());
        builder.AddAttribute(14, StringTable.StringEntry14(), StringTable.StringEntry313());
        builder.AddContent(15, SharedLocalizerService.Localized.StatusLabelText);
        builder.CloseElement();
        builder.AddMarkupContent(16, StringTable.StringEntry19());
        builder.OpenComponent<Icon>(17);
        // The status icon is fixed at StatusGood; nothing here selects a different icon.
        builder.AddComponentParameter(18, StringTable.StringEntry56(), IconName.StatusGood);
        builder.AddComponentParameter(19, StringTable.StringEntry57(), StringTable.StringEntry315());
        builder.CloseComponent();
    }

    private void RenderUsageRing(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ProgressRing>(24);
        // The ring's value is _memUsage, e.g. 90, the same number that RenderUsageLabel prints in
        // front of the suffix from StringEntry408().
        builder.AddComponentParameter(25, StringTable.StringEntry0(), _memUsage);
        builder.AddComponentParameter(26, StringTable.StringEntry402(), StringTable.StringEntry403());
        builder.AddComponentParameter(27, StringTable.StringEntry404(), StringTable.StringEntry405());
        builder.AddComponentParameter(28, StringTable.StringEntry406(), true);
        // RenderUsageLabel becomes the ring's inner content, so the number and the RAM caption are
        // drawn inside ProgressRing.
        builder.AddAttribute(29, StringTable.StringEntry2(), (RenderFragment)RenderUsageLabel);
        builder.CloseComponent();
    }

    private void RenderUsageLabel(RenderTreeBuilder builder)
    {
        builder.OpenElement(30, StringTable.StringEntry13());
        builder.AddAttribute(31, StringTable.StringEntry14(), StringTable.StringEntry407());
        // The int and the suffix on the next line go in as two separate text frames inside one
        // element, so 90 renders as "90" directly followed by the suffix text.
        builder.AddContent(32, _memUsage);
        builder.AddContent(33, StringTable.StringEntry408());
        builder.CloseElement();
        builder.AddMarkupContent(34, StringTable.StringEntry195());
        builder.OpenElement(35, StringTable.StringEntry13());
        builder.AddAttribute(36, StringTable.StringEntry14(), StringTable.StringEntry409());
        builder.AddContent(37, SharedLocalizerService.Localized.RamUtilization);
        builder.CloseElement();
    }
}
