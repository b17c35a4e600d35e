// Missing base of a tool's Blazor view: the host renders the tool's GuiType with the running tool
// as the "Test" parameter (006 TestPageBase); views release what they started in DisposeAsync.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.ToolWrapperComponents
{
    public abstract class ToolUiBase<T> : ComponentBase, IAsyncDisposable where T : class
    {
        [Parameter] public T Test { get; set; }

        public virtual ValueTask DisposeAsync() => ValueTask.CompletedTask;
    }
}
