/*
 * A non-generic component whose render method emits nothing, so it shows no markup.
 */
using Microsoft.AspNetCore.Components;

namespace WelroLia.Views
{
    public class ViewBase : ComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
        }
    }
}
