/*
 * A Blazor component, with its render tree built by hand, that lays out cards for running system
 * tests. BuildRenderTree picks an arrangement by the layout field and places SystemTestsCard
 * instances inside nested div-like blocks. Each card's active and extensive flags, and some
 * CSS-class suffixes, depend on TestState.ExtensiveActive. A subscription made in OnInitialized
 * re-renders the component whenever TestState raises PropertyChanged, and Dispose removes it. The
 * static helpers derive every child sequence number from one base value, so each call site keeps
 * stable numbers across renders.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.CommunityComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardSkin.Components.MainPageComponents.ComputerTestsTab;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents;

public class ComputerTests : ComponentBase, IDisposable
{
    /// <summary>
    /// Arrangements of the two test cards. None renders two standalone card blocks; every other
    /// value renders two card groups of two cards each, with separator markup between the groups.
    /// </summary>
    private enum TestLayout
    {
        None,
        Flipper,
        Slider,
        CrossFader,
        FlipperSlider,
        FlipperFader
    }

    /// <summary>
    /// The switch in BuildRenderTree reads this field to pick the arrangement. As an enum field, it
    /// starts at the default value None.
    /// </summary>
    private TestLayout _switchType;

    [Inject] IJSRuntime JsRuntime { get; set; } = default!;
    [Inject] ITestState TestState { get; set; } = default!;
    [Inject] SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject] IUiState UiState { get; set; } = default!;
    [Inject] ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject] ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = default!;

    /// <summary>
    /// Marks the current area before the first render so shared UI can reflect it. The subscription
    /// made here must be matched by the removal in Dispose.
    /// </summary>
    protected override void OnInitialized()
    {
        UiState.ActivePage = ApplicationArea.DiagnosticsAndTests;
        TestState.PropertyChanged += OnTestStatePropertyChanged;
    }

    /// <summary>
    /// Moves focus to the header's tests anchor only once, after the first render, and skips it
    /// when UiState.PreventNav is set.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender && !UiState.PreventNav)
            await WinDiagsJsFunctions.Focus(JsRuntime, nameof(SiteHeader.navbarComputerTestsAnchor));
    }

    /// <summary>
    /// The event may be raised off the renderer's context, so InvokeAsync marshals StateHasChanged
    /// there. The re-render then re-reads ExtensiveActive.
    /// </summary>
    private void OnTestStatePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Without this removal, TestState would keep a reference to the component and keep calling
    /// StateHasChanged on it after it has been removed.
    /// </summary>
    public void Dispose()
    {
        TestState.PropertyChanged -= OnTestStatePropertyChanged;
    }

    /// <summary>
    /// The outer block opened here stays open while all children are added, and the CloseElement at
    /// the end closes it.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        OpenBlock(builder, 0, StringTable.StringEntry191());

        switch (_switchType)
        {
            // The two branches differ in which card is active. When ExtensiveActive is false, the
            // first card is active and the second is extensive. When it is true, the second card
            // is both. The branches use separate sequence ranges (10–35 against 40–65), so the
            // diff treats them as distinct frames.
            case TestLayout.None:
                if (!TestState.ExtensiveActive)
                {
                    AddCardBlock(builder, 10, StringTable.StringEntry193(), true, false);
                    builder.AddMarkupContent(20, StringTable.StringEntry195());
                    AddCardBlock(builder, 30, StringTable.StringEntry196(), false, true);
                }
                else
                {
                    AddCardBlock(builder, 40, StringTable.StringEntry193(), false, false);
                    builder.AddMarkupContent(50, StringTable.StringEntry195());
                    AddCardBlock(builder, 60, StringTable.StringEntry196(), true, true);
                }
                break;

            // Each group uses sequence numbers from its base to base+18, so groups placed at 100
            // and 130, with markup at 120 between them, never overlap.
            case TestLayout.Flipper:
                AddCardGroup(builder, 100,
                    StringTable.StringEntry198() + (TestState.ExtensiveActive ? StringTable.StringEntry199() : string.Empty),
                    StringTable.StringEntry200(),
                    StringTable.StringEntry201(),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry202(),
                    false);
                builder.AddMarkupContent(120, StringTable.StringEntry19());
                AddCardGroup(builder, 130,
                    StringTable.StringEntry203() + (TestState.ExtensiveActive ? string.Empty : StringTable.StringEntry199()),
                    StringTable.StringEntry200(),
                    StringTable.StringEntry201(),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry202(),
                    true);
                break;

            // The suffix appended to the second card's class in one group is mirrored on the first
            // card in the other, and both change when ExtensiveActive flips.
            case TestLayout.Slider:
                AddCardGroup(builder, 200,
                    StringTable.StringEntry193(),
                    StringTable.StringEntry204(),
                    StringTable.StringEntry205() + (TestState.ExtensiveActive ? StringTable.StringEntry206() : string.Empty),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry205() + (TestState.ExtensiveActive ? StringTable.StringEntry208() : StringTable.StringEntry207()),
                    false);
                builder.AddMarkupContent(220, StringTable.StringEntry19());
                AddCardGroup(builder, 230,
                    StringTable.StringEntry196(),
                    StringTable.StringEntry204(),
                    StringTable.StringEntry205() + (TestState.ExtensiveActive ? StringTable.StringEntry208() : StringTable.StringEntry207()),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry205() + (TestState.ExtensiveActive ? StringTable.StringEntry206() : string.Empty),
                    true);
                break;

            // The suffixes are chosen crosswise. For example, with ExtensiveActive true, the first
            // group's first card gets entry 212 and its second card gets entry 211; the second
            // group swaps them.
            case TestLayout.CrossFader:
                AddCardGroup(builder, 300,
                    StringTable.StringEntry193(),
                    StringTable.StringEntry209(),
                    StringTable.StringEntry210() + (TestState.ExtensiveActive ? StringTable.StringEntry212() : StringTable.StringEntry211()),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry210() + (TestState.ExtensiveActive ? StringTable.StringEntry211() : StringTable.StringEntry212()),
                    false);
                builder.AddMarkupContent(320, StringTable.StringEntry19());
                AddCardGroup(builder, 330,
                    StringTable.StringEntry196(),
                    StringTable.StringEntry209(),
                    StringTable.StringEntry210() + (TestState.ExtensiveActive ? StringTable.StringEntry211() : StringTable.StringEntry212()),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry210() + (TestState.ExtensiveActive ? StringTable.StringEntry212() : StringTable.StringEntry211()),
                    true);
                break;

            case TestLayout.FlipperSlider:
                AddCardGroup(builder, 400,
                    StringTable.StringEntry193(),
                    StringTable.StringEntry204(),
                    StringTable.StringEntry205() + (TestState.ExtensiveActive ? StringTable.StringEntry206() : string.Empty),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry205() + (TestState.ExtensiveActive ? StringTable.StringEntry208() : StringTable.StringEntry207()),
                    false);
                builder.AddMarkupContent(420, StringTable.StringEntry19());
                AddCardGroup(builder, 430,
                    StringTable.StringEntry203() + (TestState.ExtensiveActive ? string.Empty : StringTable.StringEntry199()),
                    StringTable.StringEntry200(),
                    StringTable.StringEntry201(),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry202(),
                    true);
                break;

            case TestLayout.FlipperFader:
                AddCardGroup(builder, 500,
                    StringTable.StringEntry193(),
                    StringTable.StringEntry209(),
                    StringTable.StringEntry210() + (TestState.ExtensiveActive ? StringTable.StringEntry212() : StringTable.StringEntry211()),
                    StringTable.StringEntry82(),
                    StringTable.StringEntry210() + (TestState.ExtensiveActive ? StringTable.StringEntry211() : StringTable.StringEntry212()),
                    false);
                // Unlike the other group layouts, this case uses its own separator markup between
                // the groups and a different separator inside the second group.
                builder.AddMarkupContent(520, StringTable.StringEntry213());
                AddCardGroup(builder, 530,
                    StringTable.StringEntry203() + (TestState.ExtensiveActive ? string.Empty : StringTable.StringEntry199()),
                    StringTable.StringEntry200(),
                    StringTable.StringEntry201(),
                    StringTable.StringEntry214(),
                    StringTable.StringEntry202(),
                    true);
                break;
        }

        // The two community cards are decided independently, so both, one or neither may be shown.
        if (UiState.ShowUnimplementedElements)
            AddCommunityCard<HpSupportYouTubeCard>(builder, 600);

        if (!UiState.IsCreateFamily)
            AddCommunityCard<HpSupportCommunityCard>(builder, 610);

        // Closes the outer block opened by OpenBlock at sequence 0.
        builder.CloseElement();
    }

    /// <summary>
    /// Opens an element with a class attribute and a valueless attribute and leaves it open; the
    /// caller must close it. It uses sequence numbers from the base to base+2.
    /// </summary>
    private static void OpenBlock(RenderTreeBuilder builder, int sequence, string cssClass)
    {
        builder.OpenElement(sequence, StringTable.StringEntry13());
        builder.AddAttribute(sequence + 1, StringTable.StringEntry14(), cssClass);
        builder.AddAttribute(sequence + 2, StringTable.StringEntry192());
    }

    /// <summary>
    /// Uses sequence numbers from the base to base+5: the block takes base to base+2, the card
    /// takes base+3, and the optional parameters take base+4 and base+5. Each parameter is added
    /// only when its flag is true, so a false flag leaves the card's own default in place.
    /// </summary>
    private static void AddCardBlock(RenderTreeBuilder builder, int sequence, string cssClass, bool active, bool extensive)
    {
        OpenBlock(builder, sequence, cssClass);
        builder.OpenComponent<SystemTestsCard>(sequence + 3);
        if (active)
            builder.AddComponentParameter(sequence + 4, StringTable.StringEntry194(), true);
        if (extensive)
            builder.AddComponentParameter(sequence + 5, StringTable.StringEntry197(), true);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Nests a row inside a group. The row holds an active first card and an inactive second card,
    /// both sharing the extensive flag. The numbers run from base+0 to base+2 for the group, base+3
    /// to base+5 for the row, base+6 to base+11 for the first card, base+12 for the separator and
    /// base+13 to base+18 for the second card.
    /// </summary>
    private static void AddCardGroup(RenderTreeBuilder builder, int sequence, string groupClass, string rowClass,
        string firstClass, string separator, string secondClass, bool extensive)
    {
        OpenBlock(builder, sequence, groupClass);
        OpenBlock(builder, sequence + 3, rowClass);
        AddCardBlock(builder, sequence + 6, firstClass, true, extensive);
        builder.AddMarkupContent(sequence + 12, separator);
        AddCardBlock(builder, sequence + 13, secondClass, false, extensive);
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Renders any component type with two fixed parameters, a true flag and the diagnostics area,
    /// using numbers from the base to base+2.
    /// </summary>
    private static void AddCommunityCard<TCard>(RenderTreeBuilder builder, int sequence) where TCard : IComponent
    {
        builder.OpenComponent<TCard>(sequence);
        builder.AddComponentParameter(sequence + 1, StringTable.StringEntry215(), true);
        builder.AddComponentParameter(sequence + 2, StringTable.StringEntry110(), ApplicationArea.DiagnosticsAndTests);
        builder.CloseComponent();
    }
}
