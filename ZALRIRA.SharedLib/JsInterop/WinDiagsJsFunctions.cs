using System.Threading;
using System.Threading.Tasks;
using Microsoft.JSInterop;

namespace ZALRIRA.SharedLib.JsInterop
{
    /// <summary>
    /// Page helpers of the app, served by _content/ZALRIRA.SharedLib/winDiagsJsFunctions.js (the
    /// host page loads it).
    /// </summary>
    public static class WinDiagsJsFunctions
    {
        /// <summary>
        /// Id of the element that takes the focus before a tool is selected.
        /// </summary>
        public const string FocusBeforeToolSelectedType = "focusBeforeToolSelectedType";

        public static ValueTask<bool> HasInternetConnection(this IJSRuntime jsRuntime, CancellationToken ct = default)
            => jsRuntime.InvokeAsync<bool>("WinDiagsJsFunctions.hasInternetConnection", ct);

        public static ValueTask Focus(this IJSRuntime jsRuntime, string elementId, bool decorateWithStyle = true, CancellationToken ct = default)
            => jsRuntime.InvokeVoidAsync("WinDiagsJsFunctions.focus", ct, elementId, decorateWithStyle);

        public static ValueTask ScrollElementIntoView(this IJSRuntime jsRuntime, string elementId, CancellationToken ct = default)
            => jsRuntime.InvokeVoidAsync("WinDiagsJsFunctions.scrollElementIntoView", ct, elementId);

        public static ValueTask CollapseSelectLists(this IJSRuntime jsRuntime, CancellationToken ct = default)
            => jsRuntime.InvokeVoidAsync("WinDiagsJsFunctions.collapseSelectLists", ct);

        public static ValueTask<BoundingClientRect> GetBoundingClientRect(this IJSRuntime jsRuntime, string elementId, CancellationToken ct = default)
            => jsRuntime.InvokeAsync<BoundingClientRect>("WinDiagsJsFunctions.getBoundingClientRect", ct, elementId);

        /// <summary>
        /// The same helpers under the name other callers use.
        /// </summary>
        public static class O1L
        {
            public static ValueTask Focus(IJSRuntime jsRuntime, string elementId, bool decorateWithStyle = true, CancellationToken ct = default)
                => WinDiagsJsFunctions.Focus(jsRuntime, elementId, decorateWithStyle, ct);

            public static ValueTask<BoundingClientRect> GetBoundingClientRect(IJSRuntime jsRuntime, string elementId, CancellationToken ct = default)
                => WinDiagsJsFunctions.GetBoundingClientRect(jsRuntime, elementId, ct);
        }

        public static class JsleV2
        {
            public static ValueTask<bool> ElementExists(IJSRuntime jsRuntime, string elementId, CancellationToken ct = default)
                => jsRuntime.InvokeAsync<bool>("WinDiagsJsFunctions.elementExists", ct, elementId);

            public static ValueTask<ScrollSizeInformation?> GetScrollSizeInformation(IJSRuntime jsRuntime, string elementId, CancellationToken ct = default)
                => jsRuntime.InvokeAsync<ScrollSizeInformation?>("WinDiagsJsFunctions.getScrollSizeInformation", ct, elementId);
        }
    }

    public static class PageInteractionJsFunctions
    {
        public static ValueTask Focus(IJSRuntime jsRuntime, string elementId, bool decorateWithStyle = true, CancellationToken ct = default)
            => WinDiagsJsFunctions.Focus(jsRuntime, elementId, decorateWithStyle, ct);
    }
}
