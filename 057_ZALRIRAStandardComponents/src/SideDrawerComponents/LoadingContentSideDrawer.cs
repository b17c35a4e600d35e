/*
 * Renders a 50px-wide container holding a spinner Loader that displays LoadingText. CanClose
 * always returns true, so the drawer never blocks closing while loading.
 */
namespace ZALRIRA.StandardComponents.SideDrawerComponents
{
    using Microsoft.AspNetCore.Components;
    using LoaderComponents;

    public class LoadingContentSideDrawer : ComponentBase
    {
        [Parameter]
        public string? LoadingText { get; set; }

        public bool CanClose()
        {
            return true;
        }

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "container");
            __builder.AddAttribute(2, "style", "width: 50px; margin-top: 10px;");
            __builder.OpenComponent<Loader>(3);
            // Loader parameters are passed by name as strings, so these names must match Loader's
            // parameter properties.
            __builder.AddComponentParameter(4, "LoaderType", LoaderType.Spinner1);
            __builder.AddComponentParameter(5, "Text", LoadingText);
            __builder.CloseComponent();
            __builder.CloseElement();
        }
    }
}
