/*
 * Blazor page for a media stress test: it draws a progress bar, a grid of video elements (one per
 * entry in ViewModel.VideoRefs) and three buttons to remove a player, cancel the test and add a
 * player. On the first render it hands a DotNetObjectReference to a JavaScript module, so the
 * client side can call AddVideoPlayer and RemoveVideoPlayer. After every render it passes the
 * current list of element ids to the module. Both the render and the init call build those ids
 * from the same prefix plus a zero-based index, so they stay matched. Every JavaScript call goes
 * through InvokeVoidAsyncWithErrorHandling, which writes failures to Trace instead of throwing.
 */
namespace WelroLia.Views;

using App.Text;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ToolFrameworkPackage;

/// <summary>
/// Page that shows a set of video players for the media stress test
/// </summary>
public class CDXMediaStressTestView : ViewBase<ViewModels.CDXMediaStressTestViewModel, CDXMediaStressTest>
{
    /// <summary>
    /// Filled in by dependency injection before the component renders; default! only silences the
    /// nullable warning until then.
    /// </summary>
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    private ITrace Trace { get; set; } = default!;

    /// <summary>
    /// Stays null until Module is first read; the ??= then starts the JSRuntime call once and
    /// caches the resulting task here for later calls.
    /// </summary>
    private ValueTask<IJSObjectReference>? _module;
    private ValueTask<IJSObjectReference> Module => _module ??= JSRuntime.InvokeAsync<IJSObjectReference>(StringTable.GetText106(), StringTable.GetText107());

    /// <summary>
    /// The actual call to setup JS
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // The .NET reference is registered only once, on the first render, so the client-side
        // callbacks are set up a single time.
        if (firstRender)
        {
            await InvokeVoidAsyncWithErrorHandling(StringTable.LookupString519(), DotNetObjectReference.Create(this));
        }
        // Runs after every render, not just the first, so players added or removed since the last
        // render get set up. For three refs this yields the prefix followed by 0, 1 and 2, the
        // same ids BuildRenderTree gives the video elements.
        string[] videoIds = Enumerable.Range(0, ViewModel.VideoRefs.Count).Select(i => $"{StringTable.GetText117()}{i}").ToArray();
        // A failure here is logged and the render finishes normally.
        try
        {
            await InitializeVideo(videoIds);
        }
        catch (Exception ex)
        {
            Trace.Error(ex.Message, ex.StackTrace);
        }
    }
    /// <summary>
    /// Method tied to the client side via JSInvokable
    /// </summary>
    [JSInvokable]
    public void AddVideoPlayer()
    {
        // Upper limit of 50 players; further calls do nothing.
        if (ViewModel.VideoRefs.Count < 50)
        {
            // A default ElementReference only reserves a slot; the count of VideoRefs is what
            // decides how many video elements are drawn.
            ElementReference _ = new();
            ViewModel.VideoRefs.Add(_);
            // Forces a re-render, which then runs OnAfterRenderAsync again with the longer id
            // list.
            StateHasChanged();
        }
    }

    /// <summary>
    /// Method tied to the client side via JSInvokable
    /// </summary>
    [JSInvokable]
    public void RemoveVideoPlayer()
    {
        // Lower limit of 10 players; calls at 10 or fewer do nothing.
        if (ViewModel.VideoRefs.Count > 10)
        {
            // Removing the last entry keeps the remaining ids contiguous from 0, matching the
            // index-based ids.
            ViewModel.VideoRefs.RemoveAt(ViewModel.VideoRefs.Count - 1);
            StateHasChanged();
        }
    }

    /// <summary>
    /// Initializes the video player elements with the given ids on the client side.
    /// </summary>
    private ValueTask InitializeVideo(string[] videoIds)
    {
        // The array is wrapped in object[] on purpose: a bare string[] would be taken as the
        // params array itself and each id would become a separate argument, rather than one array
        // argument.
        return InvokeVoidAsyncWithErrorHandling(StringTable.GetText108(), new object[] { videoIds });
    }

    /// <summary>
    /// Sends a single element id to the module, which handles switching that video's playback.
    /// </summary>
    private async ValueTask ToggleVideoPlayback(string videoId)
    {
        try
        {
            await InvokeVoidAsyncWithErrorHandling(StringTable.LookupString520(), videoId);
        }
        catch (Exception ex)
        {
            Trace.Error(ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Awaits the cached module and calls the named function on it. Any exception, including one
    /// raised while creating the module, is logged with message and stack trace and never rethrown,
    /// so callers always complete.
    /// </summary>
    private async ValueTask InvokeVoidAsyncWithErrorHandling(string identifier, params object[] args)
    {
        try
        {
            var js = await Module;
            await js.InvokeVoidAsync(identifier, args);
        }
        catch (Exception ex)
        {
            Trace.Error(ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Sequence numbers are fixed per source position, so the loop body reuses 10 through 25 on
    /// every pass, as the render diff expects.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, StringTable.GetText109());
        __builder.AddAttribute(1, StringTable.GetText46(), StringTable.GetText110());
        __builder.AddAttribute(2, StringTable.GetText111(), StringTable.GetText112());
        __builder.AddAttribute(3, StringTable.GetText113());
        __builder.OpenComponent<global::ZALRIRA.StandardComponents.ProgressIndicatorComponents.ProgressBar>(4);
        __builder.AddComponentParameter(5, StringTable.GetText114(), ViewModel.Progress);
        __builder.CloseComponent();
        __builder.AddMarkupContent(6, StringTable.GetText115());
        __builder.OpenElement(7, StringTable.GetText109());
        __builder.AddAttribute(8, StringTable.GetText111(), StringTable.GetText116());
        __builder.AddAttribute(9, StringTable.GetText113());
        // Draws one block per VideoRefs entry, in list order.
        for (int i = 0; i < ViewModel.VideoRefs.Count; i++)
        {
            ElementReference reference = ViewModel.VideoRefs[i];
            // Declared inside the loop so each event lambda below captures its own id and not the
            // last one.
            string videoId = $"{StringTable.GetText117()}{i}";
            __builder.OpenElement(10, StringTable.GetText109());
            __builder.AddAttribute(11, StringTable.GetText111(), StringTable.GetText118());
            __builder.AddAttribute(12, StringTable.GetText113());
            __builder.OpenElement(13, StringTable.GetText119());
            __builder.AddAttribute(14, StringTable.GetText46(), videoId);
            __builder.AddAttribute(15, StringTable.GetText111(), StringTable.GetText120());
            __builder.AddAttribute(16, StringTable.GetText121());
            // Two separate event attributes lead to the same toggle for this video.
            __builder.AddAttribute(17, StringTable.GetText122(), EventCallback.Factory.Create<EventArgs>(this, async () => await ToggleVideoPlayback(videoId)));
            __builder.AddAttribute(18, StringTable.GetText123(), EventCallback.Factory.Create<EventArgs>(this, async () => await ToggleVideoPlayback(videoId)));
            __builder.AddAttribute(19, StringTable.GetText113());
            __builder.AddElementReferenceCapture(20, (__value) => {
                reference = __value;
            });
            __builder.AddMarkupContent(21, StringTable.GetText124());
            __builder.CloseElement();
            __builder.AddMarkupContent(22, StringTable.GetText125());
            __builder.OpenElement(23, StringTable.GetText126());
            __builder.AddAttribute(24, StringTable.GetText113());
            // Shows i + 1, so the visible labels run from 1 to the count while the ids start at 0.
            __builder.AddContent(25, i + 1);
            __builder.CloseElement();
            __builder.CloseElement();
        }
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(26, StringTable.GetText127());
        __builder.OpenElement(27, StringTable.GetText109());
        __builder.AddAttribute(28, StringTable.GetText111(), StringTable.GetText128());
        __builder.AddAttribute(29, StringTable.GetText46(), StringTable.GetText129());
        __builder.AddAttribute(30, StringTable.GetText113());
        __builder.OpenElement(31, StringTable.GetText109());
        __builder.AddAttribute(32, StringTable.GetText46(), StringTable.GetText130());
        __builder.AddAttribute(33, StringTable.GetText113());
        __builder.OpenComponent<global::ZALRIRA.StandardComponents.ButtonComponents.Button>(34);
        __builder.AddComponentParameter(35, StringTable.GetText131(), global::ZALRIRA.StandardComponents.ButtonComponents.ButtonStyle.Primary);
        __builder.AddComponentParameter(36, StringTable.GetText46(), StringTable.GetText132());
        __builder.AddComponentParameter(37, StringTable.GetText133(), StringTable.GetText134());
        // Uses the same path as the client-side callback, so the minimum of 10 still applies.
        __builder.AddComponentParameter(38, StringTable.GetText135(), EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs arg) =>
                {
                    RemoveVideoPlayer();
                }));
        __builder.AddAttribute(39, StringTable.GetText136(), (RenderFragment)((__builder2) => {
            __builder2.AddContent(40, StringTable.LookupString517());
        }
        ));
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.AddMarkupContent(41, StringTable.GetText115());
        __builder.OpenElement(42, StringTable.GetText109());
        __builder.AddAttribute(43, StringTable.GetText46(), StringTable.GetText137());
        __builder.AddAttribute(44, StringTable.GetText113());
        __builder.OpenComponent<global::ZALRIRA.StandardComponents.ButtonComponents.Button>(45);
        __builder.AddComponentParameter(46, StringTable.GetText131(), global::ZALRIRA.StandardComponents.ButtonComponents.ButtonStyle.Primary);
        __builder.AddComponentParameter(47, StringTable.GetText46(), StringTable.GetText138());
        __builder.AddComponentParameter(48, StringTable.GetText133(), StringTable.GetText134());
        __builder.AddComponentParameter(49, StringTable.GetText135(), EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs arg) =>
                {
                    // Cancels the running test through the framework instead of changing the
                    // players.
                    Test.CancelExecution();
                }));
        __builder.AddAttribute(50, StringTable.GetText136(), (RenderFragment)((__builder2) => {
            __builder2.AddContent(51, Test.Localized.Cancel);
        }
        ));
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.AddMarkupContent(52, StringTable.GetText115());
        __builder.OpenElement(53, StringTable.GetText109());
        __builder.AddAttribute(54, StringTable.GetText46(), StringTable.GetText130());
        __builder.AddAttribute(55, StringTable.GetText113());
        __builder.OpenComponent<global::ZALRIRA.StandardComponents.ButtonComponents.Button>(56);
        __builder.AddComponentParameter(57, StringTable.GetText131(), global::ZALRIRA.StandardComponents.ButtonComponents.ButtonStyle.Primary);
        __builder.AddComponentParameter(58, StringTable.GetText46(), StringTable.GetText139());
        __builder.AddComponentParameter(59, StringTable.GetText133(), StringTable.GetText134());
        __builder.AddComponentParameter(60, StringTable.GetText135(), EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs arg) =>
                {
                    // Also calls AddVideoPlayer, so the limit of 50 applies to the button as well.
                    AddVideoPlayer();
                }));
        __builder.AddAttribute(61, StringTable.GetText136(), (RenderFragment)((__builder2) => {
            __builder2.AddContent(62, StringTable.LookupString518());
        }
        ));
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.CloseElement();
    }
}
