/*
 * Extension methods that send layout changes to an imported JavaScript module. They read the
 * body's classes; set font, theme, dark mode, base font size, text direction and document
 * language; and add or remove stylesheets, scripts and body classes. Each method makes one call to
 * the module function with the same camel-case name, passing the cancellation token and then its
 * own arguments in order, so the module must export all of those functions. The ValueTask from the
 * interop call is returned without being awaited here, so callers must await it to see a JS error
 * or a cancellation.
 */
using Microsoft.JSInterop;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZALRIRA.SharedComponents.JsInterop;

public static class MainLayoutHelpers
{
    /// <summary>
    /// The value returned by getBodyClasses is deserialized into a sequence of strings, and that is
    /// the only method here that returns data.
    /// </summary>
    public static ValueTask<IEnumerable<string>> GetBodyClasses(this IJSObjectReference module, CancellationToken ct = default) => module.InvokeAsync<IEnumerable<string>>("getBodyClasses", ct);

    public static ValueTask SetFontClass(this IJSObjectReference module, string fontClass, CancellationToken ct = default) => module.InvokeVoidAsync("setFontClass", ct, fontClass);

    public static ValueTask SetThemeClass(this IJSObjectReference module, string themeClass, CancellationToken ct = default) => module.InvokeVoidAsync("setThemeClass", ct, themeClass);

    public static ValueTask SetDarkMode(this IJSObjectReference module, bool enabled, CancellationToken ct = default) => module.InvokeVoidAsync("setDarkMode", ct, enabled);

    /// <summary>
    /// The size is sent as text that already includes its unit, for example "16px", and is not
    /// checked or converted here.
    /// </summary>
    public static ValueTask SetBaseFontSize(this IJSObjectReference module, string newFontSizeWithUnits, CancellationToken ct = default) => module.InvokeVoidAsync("setBaseFontSize", ct, newFontSizeWithUnits);

    public static ValueTask SetRtl(this IJSObjectReference module, bool active, CancellationToken ct = default) => module.InvokeVoidAsync("setRtl", ct, active);

    public static ValueTask SetHtmlLang(this IJSObjectReference module, string lang, CancellationToken ct = default) => module.InvokeVoidAsync("setHtmlLang", ct, lang);

    public static ValueTask AddStyleSheetRef(this IJSObjectReference module, string href, CancellationToken ct = default) => module.InvokeVoidAsync("addStyleSheetRef", ct, href);

    public static ValueTask RemoveStyleSheetRef(this IJSObjectReference module, string href, CancellationToken ct = default) => module.InvokeVoidAsync("removeStyleSheetRef", ct, href);

    /// <summary>
    /// inHead defaults to true; the flag is sent as is, and where the script is actually placed is
    /// decided by the module.
    /// </summary>
    public static ValueTask AddScriptSrc(this IJSObjectReference module, string src, bool inHead = true, CancellationToken ct = default) => module.InvokeVoidAsync("addScriptSrc", ct, src, inHead);

    public static ValueTask RemoveScriptSrc(this IJSObjectReference module, string src, bool inHead = true, CancellationToken ct = default) => module.InvokeVoidAsync("removeScriptSrc", ct, src, inHead);

    /// <summary>
    /// Several classes are sent as one string, and any splitting into separate classes is left to
    /// the module.
    /// </summary>
    public static ValueTask AddCssClassesToBody(this IJSObjectReference module, string cssClasses, CancellationToken ct = default) => module.InvokeVoidAsync("addCssClassesToBody", ct, cssClasses);

    public static ValueTask RemoveCssClassesFromBody(this IJSObjectReference module, string cssClasses, CancellationToken ct = default) => module.InvokeVoidAsync("removeCssClassesFromBody", ct, cssClasses);
}
