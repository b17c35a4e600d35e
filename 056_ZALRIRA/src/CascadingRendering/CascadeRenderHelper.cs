/*
 * Emits a CascadingValue<TValue> component into a render tree and passes it the value, a name and
 * the child content, so components inside that content can receive the value.
 */
using global::System.Linq;
using global::System.Threading.Tasks;
using global::Microsoft.AspNetCore.Components;

namespace CascadingRendering
{
    #line default
    internal static class CascadeRenderHelper
    {
        #pragma warning disable 1998
        
        public static void RenderCascadingValue<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder, int sequence, int valueSequence, TValue value, int nameSequence, string name, int childContentSequence, Microsoft.AspNetCore.Components.RenderFragment childContent) {
        // The caller supplies every sequence number, and each one must stay the same across
        // renders so the diff can match frames; reusing a number within one component can confuse
        // the diff.
        builder.OpenComponent<global::Microsoft.AspNetCore.Components.CascadingValue<TValue>>(sequence);
        builder.AddComponentParameter(valueSequence, "Value", value);
        builder.AddComponentParameter(nameSequence, "Name", name);
        builder.AddComponentParameter(childContentSequence, "ChildContent", childContent);
        // The component has to be closed after all three parameters are added, or later frames
        // would be nested inside it.
        builder.CloseComponent();
        }
        #pragma warning restore 1998
    }
}
