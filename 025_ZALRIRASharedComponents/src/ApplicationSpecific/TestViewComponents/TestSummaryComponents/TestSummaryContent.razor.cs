/*
 * Renders the test results table, or the troubleshooter content in its place when the state says
 * the troubleshooter is shown. Rows come from the state's CurrentTestsRan. A test with instances
 * gets a header row with the tool name, plus Yes/No helpfulness buttons when the test has its own
 * history record. That row is followed by one TestSummaryItem per selected instance. A test
 * without instances renders one TestSummaryItem built from its first instance. Any test state
 * property change triggers a re-render. Helpfulness clicks go to SetHelpfulState, which toggles
 * the value and copies it to the selected instances.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents;

public class TestSummaryContent : ComponentBase, IDisposable
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private IUiState UiState { get; set; } = null!;
    
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    [Inject]
    private ITestState TestState { get; set; } = null!;
    
    /// <inheritdoc />
    protected override void OnInitialized()
    {
        this.TestState.PropertyChanged += this.OnTestStatePropertyChanged;
    }

    /// <summary>
    /// Gets called by the test state on property changes.
    /// </summary>
    private async void OnTestStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // This handler is removed in Dispose, so the state drops its reference to this component
        // when it leaves the page.
        await this.InvokeAsync(this.StateHasChanged);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        this.TestState.PropertyChanged -= this.OnTestStatePropertyChanged;
    }
    
    /// <summary>
    /// Clicking the button that is already active clears the answer. For example, with WasHelpful
    /// null, clicking Yes sets true, and clicking Yes again sets null. Clicking No while the answer
    /// is true sets false.
    /// </summary>
    private void SetHelpfulState(TestItem curTest, bool isHelpfull)
    {
        //Toggle helpful/not helpful state
        var curHistoryRecord = curTest.TestResultItem?.HistoryRecord;
        if (curHistoryRecord != null)
        {
            curHistoryRecord.WasHelpful = curHistoryRecord.WasHelpful == isHelpfull ? null : isHelpfull;
        }


        // If the test has its own record, the value just toggled there is used. Otherwise the
        // toggle is computed from the first selected instance's record. For example, if that
        // instance is false and No is clicked, the value becomes null. If no instance is selected,
        // the lookup yields null, which differs from the click, so the clicked value is used.
        var value = curHistoryRecord != null
                        ? curHistoryRecord.WasHelpful
                        : curTest.TestInstances.FirstOrDefault(testInstance => testInstance.Selected)?.TestResultItem?.HistoryRecord?.WasHelpful == isHelpfull
                            ? null
                            : isHelpfull;
        
        // Only selected instances that have a result item receive the shared value, so all of them
        // end up showing the same answer.
        foreach (var item in curTest.TestInstances.Where(testInstance => testInstance.Selected && testInstance.TestResultItem != null))
        {
            item.TestResultItem!.HistoryRecord!.WasHelpful = value;
        }
    }

    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The troubleshooter replaces the whole table. The early return keeps any table markup
        // from being emitted alongside it.
        if (this.TestState.ShowTroubleshooter)
        {
            builder.OpenComponent<TestTroubleshooterContent>(0);
            builder.CloseComponent();
            return;
        }

        // The header defines four columns: name, result, action needed and helpful. The colspan
        // below is counted against these.
        builder.OpenElement(1, "table");
        builder.AddAttribute(2, "role", "table");
        builder.AddAttribute(3, "aria-label", this.SharedLocalizerService.Localized.TestResults);
        builder.OpenElement(4, "thead");
        builder.OpenElement(5, "tr");
        builder.OpenElement(6, "th");
        builder.AddAttribute(7, "scope", "col");
        builder.AddContent(8, this.SharedLocalizerService.Localized.Name);
        builder.CloseElement();
        // Literal whitespace between cells, kept as markup so the rendered output keeps its
        // spacing.
        builder.AddMarkupContent(9, "\r\n                ");
        builder.OpenElement(10, "th");
        builder.AddAttribute(11, "scope", "col");
        builder.AddContent(12, this.SharedLocalizerService.Localized.Result);
        builder.CloseElement();
        builder.AddMarkupContent(13, "\r\n                ");
        builder.OpenElement(14, "th");
        builder.AddAttribute(15, "scope", "col");
        builder.AddContent(16, this.SharedLocalizerService.Localized.ActionNeeded);
        builder.CloseElement();
        builder.AddMarkupContent(17, "\r\n                ");
        builder.OpenElement(18, "th");
        builder.AddAttribute(19, "scope", "col");
        builder.AddContent(20, this.SharedLocalizerService.Localized.Helpful);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(21, "\r\n        ");
        builder.OpenElement(22, "tbody");

        foreach (var curTest in this.TestState.CurrentTestsRan)
        {
            if (curTest.HasInstances)
            {
                // The test's own history record decides both the header cell's width and whether
                // helpfulness buttons appear.
                var historyRecord = curTest.TestResultItem?.HistoryRecord;

                builder.OpenElement(23, "tr");
                builder.AddAttribute(24, "role", "row");
                builder.OpenElement(25, "th");
                // With no record, the tool name spans all 4 columns. With a record it spans 3,
                // leaving the Helpful column for the button cell.
                builder.AddAttribute(26, "colspan", historyRecord == null ? 4 : 3);
                builder.AddContent(27, curTest.Tool.ToolName);
                builder.CloseElement();

                if (historyRecord != null)
                {
                    builder.OpenElement(28, "td");
                    builder.AddAttribute(29, "role", "cell");
                    builder.OpenElement(30, "div");

                    builder.OpenComponent<Button>(31);
                    builder.AddComponentParameter(32, "Size", ButtonSize.Small);
                    // The Yes button is highlighted only when WasHelpful is exactly true. Null and
                    // false both leave it secondary.
                    builder.AddComponentParameter(33, "Style", historyRecord.WasHelpful == true ? ButtonStyle.Primary : ButtonStyle.Secondary);
                    builder.AddComponentParameter(34, "Type", historyRecord.WasHelpful == true ? ButtonType.Success : ButtonType.Default);
                    // The callback's receiver is this component, so Blazor re-renders it after
                    // SetHelpfulState returns and the new highlight shows without an explicit
                    // StateHasChanged. curTest is a per-iteration foreach variable, so each button
                    // targets its own test.
                    builder.AddComponentParameter(35, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => this.SetHelpfulState(curTest, true)));
                    // bool.ToString gives "True" or "False", so it is lowercased to the
                    // "true"/"false" form that aria-pressed expects.
                    builder.AddComponentParameter(36, "aria-pressed", (historyRecord.WasHelpful == true).ToString().ToLower());
                    builder.AddAttribute(37, "ChildContent", (RenderFragment)((yesBuilder) =>
                    {
                        yesBuilder.AddContent(38, this.SharedLocalizerService.Localized.Yes);
                    }));
                    builder.CloseComponent();

                    builder.AddMarkupContent(39, "\r\n                    ");

                    builder.OpenComponent<Button>(40);
                    builder.AddComponentParameter(41, "Size", ButtonSize.Small);
                    // The No button mirrors Yes, highlighting only when WasHelpful is exactly
                    // false.
                    builder.AddComponentParameter(42, "Style", historyRecord.WasHelpful == false ? ButtonStyle.Primary : ButtonStyle.Secondary);
                    builder.AddComponentParameter(43, "Type", historyRecord.WasHelpful == false ? ButtonType.Error : ButtonType.Default);
                    builder.AddComponentParameter(44, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => this.SetHelpfulState(curTest, false)));
                    builder.AddComponentParameter(45, "aria-pressed", (historyRecord.WasHelpful == false).ToString().ToLower());
                    builder.AddAttribute(46, "ChildContent", (RenderFragment)((noBuilder) =>
                    {
                        noBuilder.AddContent(47, this.SharedLocalizerService.Localized.No);
                    }));
                    builder.CloseComponent();

                    builder.CloseElement();
                    builder.CloseElement();
                }

                builder.CloseElement();

                // Unselected instances are not shown. A selected instance without a result gets a
                // new empty TestResultItem, so the item always receives a non-null value.
                foreach (var curInstance in curTest.TestInstances.Where(testInstance => testInstance.Selected))
                {
                    builder.OpenComponent<TestSummaryItem>(48);
                    // The name is passed as a delegate that reads curInstance.Instance when the
                    // item asks for it.
                    builder.AddComponentParameter(49, "GetName", new Func<string>(() => curInstance.Instance));
                    builder.AddComponentParameter(50, "ToolId", curTest.Tool.Id);
                    builder.AddComponentParameter(51, "HasTroubleshootingUI", curTest.Tool.HasTroubleshootingUI);
                    builder.AddComponentParameter(52, "TestResultItem", curInstance.TestResultItem ?? new TestResultItem());
                    builder.AddComponentParameter(53, "AdditionalCssClass", "test-instance");
                    builder.AddComponentParameter(54, "IsInstance", true);
                    builder.CloseComponent();
                }

                // Skips the single-item rendering that below is meant for tests without instances.
                continue;
            }

            // First throws if TestInstances is empty, so this path expects at least one instance.
            var firstInstance = curTest.TestInstances.First();
            builder.OpenComponent<TestSummaryItem>(55);
            builder.AddComponentParameter(56, "GetName", new Func<string>(() => curTest.Tool.ToolName));
            builder.AddComponentParameter(57, "ToolId", curTest.Tool.Id);
            builder.AddComponentParameter(58, "HasTroubleshootingUI", curTest.Tool.HasTroubleshootingUI);
            builder.AddComponentParameter(59, "TestResultItem", firstInstance.TestResultItem ?? new TestResultItem());
            // Helpfulness is shown inside the item here, because a test without instances gets no
            // header row with buttons.
            builder.AddComponentParameter(60, "ShowHelpful", true);
            builder.CloseComponent();
        }

        // Closes tbody, then table.
        builder.CloseElement();
        builder.CloseElement();
    }
}
