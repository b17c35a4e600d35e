using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ZALRIRA.StandardComponents.ButtonComponents
{
    /// <summary>
    /// Keeps its own copy of On and flips it on click, Enter or Space, then reports the new value
    /// through OnChanged.
    /// </summary>
    public class ToggleButton : ComponentBase
    {
        /// <summary>
        /// Allows for additional, dynamic parameters to be assigned to the component.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? AdditionalAttributes { get; set; }

        /// <summary>
        /// The on state of the toggle.
        /// </summary>
        [Parameter] public bool On { get; set; }

        /// <summary>
        /// The position for any label.
        /// </summary>
        [Parameter] public LabelPosition LabelPosition { get; set; }

        /// <summary>
        /// Text to display towards the off/left side when ShowOffText is true.
        /// </summary>
        [Parameter] public string? OffText { get; set; } = "Off";

        /// <summary>
        /// Text to display towards the on/right side when ShowOnText is true.
        /// </summary>
        [Parameter] public string? OnText { get; set; } = "On";

        /// <summary>
        /// Accessible label of the toggle while it is on, i.e. when activating it toggles to off.
        /// </summary>
        [Parameter] public string? ToggleToOffText { get; set; }

        /// <summary>
        /// Accessible label of the toggle while it is off, i.e. when activating it toggles to on.
        /// </summary>
        [Parameter] public string? ToggleToOnText { get; set; }

        /// <summary>
        /// Whether or not keyboard tab-based focus shpuld be prevented.
        /// </summary>
        [Parameter] public bool PreventFocus { get; set; }

        /// <summary>
        /// Whether or not to show the off/left text.
        /// </summary>
        [Parameter] public bool ShowOffText { get; set; } = true;

        /// <summary>
        /// Whether or not to show the on/right text.
        /// </summary>
        [Parameter] public bool ShowOnText { get; set; } = true;

        /// <summary>
        /// Invoked with the new on state whenever the toggle is switched.
        /// </summary>
        [Parameter] public EventCallback<bool> OnChanged { get; set; }

        /// <summary>
        /// Left span: "active" only in LeftOnly while on with on text shown; "hidden" is appended
        /// when SplitOnlyActiveVisible and on. A space is inserted, so a combination like
        /// "inactive hidden" forms two class names.
        /// </summary>
        private string LeftLabelClass => (On && ShowOnText && LabelPosition == LabelPosition.LeftOnly ? "active" : (!ShowOffText && LabelPosition == LabelPosition.RightOnly ? string.Empty : "inactive")) + (LabelPosition != LabelPosition.SplitOnlyActiveVisible ? string.Empty : (On ? " hidden" : string.Empty));
        /// <summary>
        /// Right span mirrors the left one: in SplitOnlyActiveVisible it is hidden while off, so
        /// only the side for the current state shows.
        /// </summary>
        private string RightLabelClass => (On && ShowOnText && LabelPosition != LabelPosition.LeftOnly ? "active" : (ShowOffText && LabelPosition == LabelPosition.RightOnly ? "inactive" : string.Empty)) + (LabelPosition != LabelPosition.SplitOnlyActiveVisible ? string.Empty : (On ? string.Empty : "hidden"));

        /// <summary>
        /// In LeftOnly the single left label swaps between OnText and OffText; null texts become
        /// empty strings.
        /// </summary>
        private string LeftLabelText => (On && ShowOnText && LabelPosition == LabelPosition.LeftOnly ? OnText : (!ShowOffText && LabelPosition == LabelPosition.LeftOnly ? string.Empty : OffText)) ?? string.Empty;
        /// <summary>
        /// Outside RightOnly this always shows OnText; in RightOnly it swaps to OffText while off.
        /// </summary>
        private string RightLabelText => ((On && ShowOnText || LabelPosition != LabelPosition.RightOnly) ? OnText : (ShowOffText && LabelPosition == LabelPosition.RightOnly ? OffText : string.Empty)) ?? string.Empty;

        private async Task OnToggle()
        {
            // Changed locally before the callback, so the switch shows the new state even if the
            // parent does not bind On back.
            On = !On;
            if (OnChanged.HasDelegate)
            {
                await OnChanged.InvokeAsync(On);
            }
        }

        private async Task OnToggle(KeyboardEventArgs args)
        {
            // KeyboardEventArgs.Key gives "Enter" and " " for those keys, so Enter and Space
            // toggle just as a click does.
            if (args.Key.ToLower() == "enter" || args.Key.ToLower() == " ")
            {
                await OnToggle();
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "hp-toggle-switch" + (On ? " on" : string.Empty));
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await OnToggle()));
            builder.AddAttribute(3, "onkeydown", EventCallback.Factory.Create<KeyboardEventArgs>(this, async (KeyboardEventArgs args) => await OnToggle(args)));
            // 0 puts the div in normal tab order, which a div lacks by default; -1 keeps it
            // reachable only by click.
            builder.AddAttribute(4, "tabIndex", PreventFocus ? -1 : 0);
            // The label describes the action, not the state: while on it reads ToggleToOffText.
            builder.AddAttribute(5, "aria-label", On ? ToggleToOffText : ToggleToOnText);
            builder.AddAttribute(6, "role", "button");
            builder.AddAttribute(7, "label", On ? OnText : OffText);
            builder.AddMultipleAttributes(8, AdditionalAttributes);
            builder.AddAttribute(9, "label");
            // The left span appears unless LabelPosition is RightOnly and ShowOffText is set.
            if (ShowOffText && LabelPosition != LabelPosition.RightOnly)
            {
                builder.OpenElement(10, "span");
                builder.AddAttribute(11, "class", LeftLabelClass);
                builder.AddAttribute(12, "label");
                builder.AddContent(13, LeftLabelText);
                builder.CloseElement();
            }
            builder.AddMarkupContent(14, "<svg width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><rect x=\"1\" y=\"1\" width=\"22\" height=\"22\" rx=\"11\" stroke=\"oklch(var(--foreground))\" stroke-width=\"2\"></rect><circle cx=\"12\" cy=\"12\" r=\"8\" fill=\"oklch(var(--foreground))\"></circle></svg>");
            if (ShowOnText && LabelPosition != LabelPosition.LeftOnly)
            {
                builder.OpenElement(15, "span");
                builder.AddAttribute(16, "class", RightLabelClass);
                builder.AddAttribute(17, "label");
                builder.AddContent(18, RightLabelText);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
