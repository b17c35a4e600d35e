/*
 * Drives a mouse-wheel test page whose picture follows the view model's state. After the first
 * render it gets a JavaScript object reference and hands a .NET reference to itself to a script
 * function, which is what lets script call OnWheelFromJs. Each wheel report goes to the view model
 * and forces a rerender, and GetCurrentImageSrc then maps CurrentImage to an image path. Disposal
 * releases both references.
 */
using System.Threading.Tasks;
using WelroLia.ViewModels;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace WelroLia.Views;

public partial class MouseWheelTestView : ViewBase<MouseWheelTestViewModel, CDXMouseWheelTest>
{
    [Inject] private IJSRuntime JS { get; set; }

    private IJSObjectReference? _module;
    private DotNetObjectReference<MouseWheelTestView>? _dotNetRef;

    /// <summary>
    /// Every image path is the same shared prefix followed by a suffix specific to that image.
    /// </summary>
    private string? MouseImage1Src => StringTable.GetString101() + StringTable.GetString102();
    private string? MouseImage2Src => StringTable.GetString101() + StringTable.GetString103();
    private string? MouseImage3Src => StringTable.GetString101() + StringTable.GetString104();
    private string? MouseImage4Src => StringTable.GetString101() + StringTable.GetString105();
    private string? MouseImage5Src => StringTable.GetString101() + StringTable.GetString106();
    private string? Touchpad01ImgSrc => StringTable.GetString101() + StringTable.GetString107();
    private string? Touchpad02ImgSrc => StringTable.GetString101() + StringTable.GetString108();
    private string? Touchpad03ImgSrc => StringTable.GetString101() + StringTable.GetString109();
    private string? Touchpad04ImgSrc => StringTable.GetString101() + StringTable.GetString110();
    private string? Touchpad05ImgSrc => StringTable.GetString101() + StringTable.GetString111();

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Interop runs once, on the first render only, so the references are not created again on
        // later renders.
        if (!firstRender) return;

        _module = await JS.InvokeAsync<IJSObjectReference>(StringTable.StringAt972(), StringTable.StringAt973());
        _dotNetRef = DotNetObjectReference.Create(this);
        await JS.InvokeVoidAsync(StringTable.StringAt974(), _dotNetRef);
    }

    [JSInvokable]
    public void OnWheelFromJs(bool isUp)
    {
        ViewModel.OnWheel(isUp);
        // A call that comes from script is not a Blazor UI event, so the component must request
        // the rerender itself.
        StateHasChanged();
    }
    /// <summary>
    /// MouseImage.None gives null, and any value not listed falls back to a fixed string from the
    /// table.
    /// </summary>
    private string? GetCurrentImageSrc() =>
    ViewModel.CurrentImage switch
    {
        MouseImage.Mouse01 => MouseImage1Src,
        MouseImage.Mouse02 => MouseImage2Src,
        MouseImage.Mouse03 => MouseImage3Src,
        MouseImage.Mouse04 => MouseImage4Src,
        MouseImage.Mouse05 => MouseImage5Src,
        MouseImage.Touchpad01 => Touchpad01ImgSrc,
        MouseImage.Touchpad02 => Touchpad02ImgSrc,
        MouseImage.Touchpad03 => Touchpad03ImgSrc,
        MouseImage.Touchpad04 => Touchpad04ImgSrc,
        MouseImage.Touchpad05 => Touchpad05ImgSrc,
        MouseImage.None => null,
        _ => StringTable.GetString12(),
    };

    /// <summary>
    /// The module is told to run one of its functions before it is disposed, and the .NET reference
    /// is released so script can no longer call this instance.
    /// </summary>
    protected override void OnDispose(bool disposing)
    {
        if (_module != null)
        {
            _ = _module.InvokeVoidAsync(StringTable.GetString112());
            _module.DisposeAsync();
        }
        _dotNetRef?.Dispose();

        JS.InvokeVoidAsync(StringTable.GetString113());

        base.OnDispose(disposing);
    }

    /// <summary>
    /// The command's argument picks the device: true selects the mouse and false selects the
    /// touchpad.
    /// </summary>
    private void OnMouseButtonClick() => ViewModel.SelectDeviceCommand.Execute(true);
    void OntouchpadButtonClick() => ViewModel.SelectDeviceCommand.Execute(false);
}
