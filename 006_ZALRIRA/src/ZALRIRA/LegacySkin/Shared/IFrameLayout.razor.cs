/*
 * Renders only the routed page body with no surrounding markup, so a page that uses this layout
 * gets no shared frame around it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
namespace ZALRIRA.LegacySkin.Shared
{
	/// <summary>
	/// IFrame Layout
	/// </summary>
    public class IFrameLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, Body);
        }
    }
}
