/*
 * Renders a Blazor test modal for two PCB lookups, written with hand-built render trees instead of
 * Razor markup. Typing in an input or clicking a button stores a value in a field. The matching
 * search handler then calls the injected PcbClient and keeps the reply in a result field, and the
 * next render draws that result as a table. The two "Use this system's" buttons fill the search
 * term from the first connected device. Visibility flows through Show and ShowChanged so a parent
 * can two-way bind it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using PcbApiClient;
using PcbApiClient.Models;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Models.DeviceModels;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.ModalComponents;
using System.Windows.Documents;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace SureCheck.Dialogs.DebugDialogComponents;

public class PcbTestModal : BaseModal
{
    /// <summary>
    /// Placeholder written in detail and link cells whose value is null, so a missing field shows
    /// as a visible marker instead of a blank cell.
    /// </summary>
    private const string EmptyText = "<empty>";

    /// <summary>
    /// Header labels for the search table, in the same order as the cells RenderSearchResult writes
    /// for each row; the hard-coded colspan of 7 there matches this count.
    /// </summary>
    private static readonly string[] SearchResultColumns =
    {
        "BaseProdname", "Prodnum", "Productline", "Oid", "Status", "Level", "CultureCode"
    };

    private string? _inputPcbSearchTerm;
    private string? _inputOid;
    /// <summary>
    /// A non-null value here makes RenderBody draw the matching result table; null hides it.
    /// </summary>
    private PcbSearch? _pcbSearchResult;
    private PcbBestImage? _pcbBestImageResult;

    /// <summary>
    /// AllowNull silences nullable warnings because these properties are filled by dependency
    /// injection, not by a constructor.
    /// </summary>
    [Inject] [AllowNull] private IDeviceInformationService DeviceInformationService { get; set; }
    [Inject] [AllowNull] private IPcbClient PcbClient { get; set; }
    
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject] private ILocalizeContext LocalizeContext { get; set; }

    /// <summary>
    /// Fills the search term with the name of the first connected device; First throws
    /// InvalidOperationException when the list is empty, so nothing is set then.
    /// </summary>
    private async Task HandleUseThisSystemName()
    {
        List<DeviceInformation> connectedDevices = await DeviceInformationService.GetConnectedDevicesAsync();
        _inputPcbSearchTerm = connectedDevices.First().DeviceName;
    }

    /// <summary>
    /// Same as HandleUseThisSystemName, but copies the device's ProductId, so the search runs by
    /// number instead of by name.
    /// </summary>
    private async Task HandleUseThisSystemNumber()
    {
        List<DeviceInformation> connectedDevices = await DeviceInformationService.GetConnectedDevicesAsync();
        _inputPcbSearchTerm = connectedDevices.First().ProductId;
    }

    /// <summary>
    /// Each search type clears and refills only its own result field, so a product table and an
    /// image table can be shown at the same time.
    /// </summary>
    private async Task HandleSearchPcbClicked(PcbSearchType pcbSearchType)
    {
        switch (pcbSearchType)
        {
            case PcbSearchType.Product:
            // Any value that is not Oid falls through to the product search.
            default:
                // Cleared before the blank check, so searching with an empty or whitespace term
                // removes the previous table rather than leaving stale results.
                _pcbSearchResult = null;
                if (string.IsNullOrWhiteSpace(_inputPcbSearchTerm))
                {
                    return;
                }

                PcbSearch? pcbSearch = await PcbClient.GetSearchAsync(_inputPcbSearchTerm);
                _pcbSearchResult = pcbSearch;
                break;
            case PcbSearchType.Oid:
                // Same clear-then-check order as the product branch: a blank OID hides any image
                // shown earlier.
                _pcbBestImageResult = null;
                if (string.IsNullOrWhiteSpace(_inputOid))
                {
                    return;
                }

                PcbBestImage? pcbBestImage = await PcbClient.GetBestImageAsync(_inputOid);
                _pcbBestImageResult = pcbBestImage;
                break;
        }
    }

    /// <summary>
    /// Keeps the local Show in step and raises ShowChanged only when a parent subscribed to it,
    /// which lets the modal work bound or unbound.
    /// </summary>
    private async Task HandleShowChanged(bool value)
    {
        Show = value;
        if (ShowChanged.HasDelegate)
        {
            await ShowChanged.InvokeAsync(Show);
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Every parameter is handed to the shared Modal component; the header and body are passed
        // as render fragments, so they are rebuilt whenever the Modal renders.
        builder.OpenComponent<Modal>(0);
        builder.AddComponentParameter(1, "AdditionalCssClass", "pcb-test-modal");
        builder.AddComponentParameter(2, "Show", Show);
        builder.AddComponentParameter(3, "ShowChanged", EventCallback.Factory.Create<bool>(this, HandleShowChanged));
        builder.AddAttribute(4, "HeaderContent", (RenderFragment)RenderHeader);
        builder.AddAttribute(5, "BodyContent", (RenderFragment)RenderBody);
        builder.CloseComponent();
    }

    /// <summary>
    /// Static because the header text never depends on component state.
    /// </summary>
    private static void RenderHeader(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<h1>Test PCB</h1>");
        builder.AddMarkupContent(1, "<p>\r\n            Note: The logic for this is in <code>ImageCacheService.cs</code> in the SureCheck project -> Services folder.\r\n            It first checks for a cached image. If there isn't one, it tries to search by product ID (everything before\r\n            the \"#\" if there is one).  If no image was found this way, it tries using the product name.  The product\r\n            ID and name come from the injected <code>IDeviceInformation</code>.\r\n        </p>");
    }

    /// <summary>
    /// Sequence numbers are fixed per source position so the renderer can diff successive renders;
    /// helpers receive one number each and open a region inside it.
    /// </summary>
    private void RenderBody(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddMarkupContent(1, "<h2>Search Entry</h2>");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "control-group");
        builder.AddMarkupContent(4, "<label>Search Term (Product Name or Number/ID):</label>");
        // The lambda writes back into the field, giving the same effect as @bind on the input.
        RenderTextInput(builder, 5, _inputPcbSearchTerm, value => _inputPcbSearchTerm = value);
        RenderButton(builder, 6, null, "Search for OIDs", () => HandleSearchPcbClicked(PcbSearchType.Product));
        builder.OpenElement(7, "div");
        RenderButton(builder, 8, ButtonStyle.Secondary, "Use this system's Product Name", HandleUseThisSystemName);
        RenderButton(builder, 9, ButtonStyle.Secondary, "Use this system's Product Number", HandleUseThisSystemNumber);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "control-group");
        builder.AddMarkupContent(12, "<label>OID:</label>");
        RenderTextInput(builder, 13, _inputOid, value => _inputOid = value);
        RenderButton(builder, 14, null, "Search for image", () => HandleSearchPcbClicked(PcbSearchType.Oid));
        builder.CloseElement();
        builder.CloseElement();

        // Result tables sit after both control groups and appear only after a search has stored a
        // reply.
        if (_pcbSearchResult != null)
        {
            RenderSearchResult(builder, 15, _pcbSearchResult);
        }

        if (_pcbBestImageResult != null)
        {
            RenderBestImage(builder, 16, _pcbBestImageResult);
        }
    }

    /// <summary>
    /// A region lets the helper restart its own numbering at 0 without clashing with the caller's
    /// sequence numbers, so it can be called several times in one tree.
    /// </summary>
    private void RenderTextInput(RenderTreeBuilder builder, int sequence, string? value, Action<string?> setter)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "input");
        builder.AddAttribute(1, "type", "text");
        builder.AddAttribute(2, "value", BindConverter.FormatValue(value));
        // The binder fires on the DOM change event, which comes when the input loses focus or
        // Enter is pressed, not on each keystroke, and passes the new text to the setter.
        builder.AddAttribute(3, "onchange", EventCallback.Factory.CreateBinder(this, setter, value));
        // Tells the renderer that this event changes the value attribute, so the next diff
        // compares against the browser's current text and does not overwrite what the user typed.
        builder.SetUpdatesAttributeName("value");
        builder.CloseElement();
        builder.CloseRegion();
    }

    private void RenderButton(RenderTreeBuilder builder, int sequence, ButtonStyle? buttonStyle, string text, Func<Task> onClick)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<Button>(0);
        // With no style given the parameter is left out, so the Button component's own default
        // style applies.
        if (buttonStyle.HasValue)
        {
            builder.AddComponentParameter(1, "ButtonStyle", buttonStyle.Value);
        }

        builder.AddComponentParameter(2, "ButtonSize", ButtonSize.Small);
        // The click handler runs through an EventCallback tied to this component, so the modal
        // re-renders after the awaited handler finishes and shows the new field values.
        builder.AddComponentParameter(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void RenderSearchResult(RenderTreeBuilder builder, int sequence, PcbSearch searchResult)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "table");

        builder.OpenElement(1, "thead");
        // Both header rows span all 7 result columns.
        builder.AddMarkupContent(2, "<tr><th colspan=\"7\"><h1>Search Results</h1></th></tr>");
        builder.OpenElement(3, "tr");
        builder.OpenElement(4, "th");
        builder.AddAttribute(5, "colspan", "7");
        builder.AddContent(6, "Search Term: ");
        builder.OpenElement(7, "code");
        // Shows the term as it is now in the input field, which may differ from the term that
        // produced these results if the user edited it after searching.
        builder.AddContent(8, _inputPcbSearchTerm);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(9, "tr");
        // The loop reuses the same sequence numbers on each pass, which Blazor allows for repeated
        // content in one loop.
        foreach (string column in SearchResultColumns)
        {
            builder.OpenElement(10, "th");
            builder.AddContent(11, column);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(12, "tbody");
        // A null or empty Results list both lead to the single "No items" row.
        if (searchResult.Results?.Any() == true)
        {
            foreach (PcbResult result in searchResult.Results)
            {
                builder.OpenElement(13, "tr");
                RenderSelectableCell(builder, 14, result.BaseProdname);
                RenderSelectableCell(builder, 15, result.Prodnum);
                RenderSelectableCell(builder, 16, result.Productline);
                RenderSelectableCell(builder, 17, result.Oid);
                builder.OpenElement(18, "td");
                builder.AddAttribute(19, "class", "allow-select");
                // A region gives the loop its own numbering from 0. For statuses ["A","B"] the
                // cell reads A, a line break, then B; a null list leaves the cell empty.
                builder.OpenRegion(20);
                bool firstStatus = true;
                foreach (string status in result.Status ?? Enumerable.Empty<string>())
                {
                    if (!firstStatus)
                    {
                        builder.AddMarkupContent(0, "<br />");
                    }

                    builder.AddContent(1, status);
                    firstStatus = false;
                }
                builder.CloseRegion();
                builder.CloseElement();
                RenderSelectableCell(builder, 21, result.Level);
                RenderSelectableCell(builder, 22, result.CultureCode);
                builder.CloseElement();
            }
        }
        else
        {
            builder.AddMarkupContent(23, "<tr><td colspan=\"7\">No items</td></tr>");
        }
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// The allow-select class is set on each data cell so its text can be selected and copied.
    /// </summary>
    private static void RenderSelectableCell(RenderTreeBuilder builder, int sequence, object? content)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "td");
        builder.AddAttribute(1, "class", "allow-select");
        builder.AddContent(2, content);
        builder.CloseElement();
        builder.CloseRegion();
    }

    private static void RenderBestImage(RenderTreeBuilder builder, int sequence, PcbBestImage bestImage)
    {
        PcbProductItem? metadata = bestImage.Metadata;
        // The URLs are turned into strings once here and reused for the image preview and the link
        // rows below; null metadata or a null URL yields null.
        string? imageUrlHttp = metadata?.ImageUrlHttp?.ToString();
        string? imageUrlHttps = metadata?.ImageUrlHttps?.ToString();

        builder.OpenRegion(sequence);
        builder.OpenElement(0, "table");
        builder.OpenElement(1, "table");

        builder.OpenElement(2, "thead");
        builder.OpenElement(3, "tr");
        builder.OpenElement(4, "th");
        builder.AddAttribute(5, "colspan", "2");
        builder.OpenElement(6, "h1");
        builder.AddContent(7, "Best Image for ");
        builder.AddContent(8, bestImage.Oid);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(9, "tr");
        builder.OpenElement(10, "th");
        builder.AddAttribute(11, "colspan", "2");
        builder.OpenElement(12, "span");
        builder.AddContent(13, "Best Image for ");
        builder.AddContent(14, metadata?.Name);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(15, "tbody");
        // The preview image is drawn only when the HTTP URL is non-blank; the HTTPS URL appears
        // only as a link row.
        if (!string.IsNullOrWhiteSpace(imageUrlHttp))
        {
            builder.OpenElement(16, "tr");
            builder.OpenElement(17, "td");
            builder.AddAttribute(18, "colspan", "2");
            builder.OpenElement(19, "div");
            // The wrapper caps the preview at 120px wide, and the image scales down within it
            // despite its width of 128.
            builder.AddAttribute(20, "style", "max-width: 120px");
            builder.OpenElement(21, "img");
            builder.AddAttribute(22, "src", imageUrlHttp);
            builder.AddAttribute(23, "width", "128");
            builder.AddAttribute(24, "style", "max-width: 100%");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        // Oid is passed as is with no EmptyText fallback, so a null value leaves the cell empty.
        RenderDetailRow(builder, 25, "Oid", bestImage.Oid);
        RenderDetailRow(builder, 26, "Name", metadata?.Name ?? EmptyText);
        RenderDetailRow(builder, 27, "FullTitle", metadata?.FullTitle ?? EmptyText);
        RenderLinkRow(builder, 28, "ImageUrlHttp", imageUrlHttp);
        RenderLinkRow(builder, 29, "ImageUrlHttps", imageUrlHttps);
        RenderDetailRow(builder, 30, "ContentType", metadata?.ContentType ?? EmptyText);
        RenderDetailRow(builder, 31, "Background", metadata?.Background ?? EmptyText);
        RenderDetailRow(builder, 32, "DisclosureLevel", metadata?.DisclosureLevel ?? EmptyText);
        RenderDetailRow(builder, 33, "DocumentTypeDetail", metadata?.DocumentTypeDetail ?? EmptyText);
        // Numeric fields are turned into strings first so the ?? can fall back to EmptyText when
        // the value is null.
        RenderDetailRow(builder, 34, "DpiResolution", metadata?.DpiResolution?.ToString() ?? EmptyText);
        RenderDetailRow(builder, 35, "FileSize", metadata?.FileSize?.ToString() ?? EmptyText);
        RenderDetailRow(builder, 36, "LanguageCode", metadata?.LanguageCode?.ToString() ?? EmptyText);
        RenderDetailRow(builder, 37, "Orientation", metadata?.Orientation ?? EmptyText);
        RenderDetailRow(builder, 38, "MasterObjectName", metadata?.MasterObjectName ?? EmptyText);
        RenderDetailRow(builder, 39, "PixelHeight", metadata?.PixelHeight?.ToString() ?? EmptyText);
        RenderDetailRow(builder, 40, "PixelWidth", metadata?.PixelWidth?.ToString() ?? EmptyText);
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Writes one label and value row; AddContent renders the value as text, so a null value gives
    /// an empty cell.
    /// </summary>
    private static void RenderDetailRow(RenderTreeBuilder builder, int sequence, string label, object? value)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "tr");
        builder.OpenElement(1, "th");
        builder.AddContent(2, label);
        builder.CloseElement();
        builder.OpenElement(3, "td");
        builder.AddContent(4, value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Shows a fixed "Link to Image" anchor when the URL is non-blank, otherwise the EmptyText
    /// placeholder in the same cell.
    /// </summary>
    private static void RenderLinkRow(RenderTreeBuilder builder, int sequence, string label, string? url)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "tr");
        builder.OpenElement(1, "th");
        builder.AddContent(2, label);
        builder.CloseElement();
        builder.OpenElement(3, "td");
        if (!string.IsNullOrWhiteSpace(url))
        {
            builder.OpenElement(4, "a");
            builder.AddAttribute(5, "href", url);
            builder.AddContent(6, "Link to Image");
            builder.CloseElement();
        }
        else
        {
            builder.AddContent(7, EmptyText);
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Chooses which input and which PcbClient call HandleSearchPcbClicked uses.
    /// </summary>
    private enum PcbSearchType
    {
        Product,
        Oid
    }
}
