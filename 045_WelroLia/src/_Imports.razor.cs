/*
 * Empty component whose render method adds no output.
 */
using Microsoft.AspNetCore.Components;

namespace WelroLia
{
    public class _Imports : ComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
        }
    }
}
