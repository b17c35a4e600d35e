using Microsoft.JSInterop;

namespace ZALRIRA.LegacySkin.Shared;

/// <summary>
/// Script helpers of the Legacy skin (served by its legacy-skin.js).
/// </summary>
public static class Interop
{
    /// <summary>
    /// Offers the text to the user as a download under the given file name.
    /// </summary>
    public static ValueTask SaveAs(IJSRuntime jsRuntime, string fileName, string content)
        => jsRuntime.InvokeVoidAsync("saveAs", fileName, content);
}
