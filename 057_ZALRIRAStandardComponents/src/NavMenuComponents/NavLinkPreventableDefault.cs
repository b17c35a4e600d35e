/*
 * Renders a NavLink as one anchor whose click default can be suppressed on demand, keeping the
 * base class's computed classes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Collections.Generic;

namespace ZALRIRA.StandardComponents.NavMenuComponents
{
    public class NavLinkPreventableDefault : NavLink
    {
        [Parameter]
        public bool PreventOnClickDefault { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "a");
            __builder.AddAttribute(1, "class", "nav-link");
            __builder.AddAttribute(2, "href", "#");
            // Added after the fixed href, so a caller-supplied href replaces the placeholder. The
            // class that follows then takes precedence over any class given here.
            __builder.AddMultipleAttributes(3, RuntimeHelpers.TypeCheck<System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>>(AdditionalAttributes));
            __builder.AddAttribute(4, "class", CssClass);
            // When PreventOnClickDefault is true, the browser's default click action is
            // suppressed.
            __builder.AddEventPreventDefaultAttribute(5, "onclick", PreventOnClickDefault); 
            __builder.AddContent(6, ChildContent);
            __builder.CloseElement();
        }
    }
}
