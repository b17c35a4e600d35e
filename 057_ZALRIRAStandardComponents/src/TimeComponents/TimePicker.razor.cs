/*
 * Wraps a single input bound to a TimeOnly value for two-way binding. The input shows Time through
 * a resource format string, and each change event is parsed back into Time and reported through
 * TimeChanged. Unmatched attributes given to the component are forwarded to the input.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Diagnostics.CodeAnalysis;
using Resources;

namespace ZALRIRA.StandardComponents.TimeComponents
{
    public class TimePicker : ComponentBase
    {
        [Parameter]
        public TimeOnly Time { get; set; }

        [Parameter]
        public EventCallback<TimeOnly> TimeChanged { get; set; }

        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object> AdditionalAttributes { get; set; }

        private int Hour => Time.Hour;

        private int Minute => Time.Minute;

        async Task HandleInput(ChangeEventArgs e)
        {
            // A null value becomes an empty string, which fails to parse. Any text that does not
            // parse leaves Time unchanged and raises no callback.
            if(TimeOnly.TryParse((string)e.Value ?? string.Empty, out var newTime))
            {
                // Time is updated locally first, so the following render shows the new value even
                // when no parent handles TimeChanged.
                Time = newTime;
                if(TimeChanged.HasDelegate)
                    await TimeChanged.InvokeAsync(newTime);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, StringResources.GetString3());
            __builder.AddAttribute(1, StringResources.GetString5(), StringResources.GetString52());
            __builder.OpenElement(2, StringResources.GetString53());
            __builder.AddAttribute(3, StringResources.GetString41(), StringResources.GetString54());
            __builder.AddAttribute(4, StringResources.GetString55(), Time.ToString(StringResources.GetString56()));
            __builder.AddAttribute(5, StringResources.GetString57(), EventCallback.Factory.Create<ChangeEventArgs>(this, HandleInput));
            // Forwarded last, so a caller attribute with the same name as one set above replaces
            // it.
            __builder.AddMultipleAttributes(6, RuntimeHelpers.TypeCheck<IEnumerable<KeyValuePair<string, object>>>(AdditionalAttributes));
            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
