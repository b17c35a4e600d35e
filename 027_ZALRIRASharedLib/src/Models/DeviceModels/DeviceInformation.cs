/*
 * Describes one device for display. DeviceType, ImageSrc and ImageDescription each prefer one
 * source and fall back to another. Clone returns a copy whose lists and device image are separate
 * from the original's.
 */
namespace ZALRIRA.SharedLib.Models.DeviceModels;

using System.Diagnostics.CodeAnalysis;
using Interfaces;
using Microsoft.Extensions.DependencyInjection;
using StandardComponents.IconComponents;
using ToolFrameworkPackage;

public class DeviceInformation : ICloneable
{
    private string? _deviceType;
    private string? _imageUrl;

    public string? DeviceName { get; set; }

    public string? FriendlyName { get; set; }

    public string? DeviceType
    {
        // Falls back to the family's ComputerType text when the stored value is blank, and gives
        // null when Family is also null.
        get => !string.IsNullOrWhiteSpace(_deviceType) ? _deviceType : Family?.ComputerType.ToString();
        set => _deviceType = value;
    }

    public string? ProductId { get; set; }

    public string? SerialNumber { get; set; }

    public string ProductIdWithoutRegionCode
    {
        get
        {
            // Returns the part before the first '#', so "ABC12#XYZ" gives "ABC12". A null
            // ProductId gives an empty string.
            var productId = ProductId ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(productId) && productId.Contains('#'))
            {
                productId = productId.Split('#')[0];
            }

            return productId;
        }
    }

    public string? ImageSrc
    {
        get
        {
            // DeviceImage's source wins when it is not blank, so the setter only changes the
            // fallback URL.
            if (!string.IsNullOrWhiteSpace(DeviceImage?.ImageSource))
            {
                return DeviceImage?.ImageSource;
            }

            return _imageUrl;
        }
        set => _imageUrl = value;
    }

    /// <summary>
    /// The delegate is left out of JSON serialization.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public Func<string?>? ImageDescriptionProvider { get; [param: AllowNull]set; }
    /// <summary>
    /// Uses DeviceName when there is no provider or the provider returns null.
    /// </summary>
    public string? ImageDescription => ImageDescriptionProvider?.Invoke() ?? DeviceName;

    public List<SpecificationItem> SpecificationItems { get; [param: AllowNull] set; }

    public bool IsMainSystem { get; internal set; } = false;

    public IHpProductFamily? Family { get; set; }

    public IconName Icon { get; internal set; }

    public Models.SystemModels.DeviceImage? DeviceImage { get; set; }

    /// <summary>
    /// Null when WarrantyDetails is null or empty.
    /// </summary>
    public ApiClients.Methone.Models.WarrantyDevice? WarrantyStatusInformation => WarrantyDetails?.FirstOrDefault();

    public List<ApiClients.Methone.Models.WarrantyDevice>? WarrantyDetails { get; set; }

    public object Clone()
    {
        // MemberwiseClone is shallow, so Family and ImageDescriptionProvider stay shared with the
        // original. A null SpecificationItems stays null in the copy.
        var result = (DeviceInformation)MemberwiseClone();
        if (SpecificationItems is not null)
        {
            // Each item is cloned into a new list, so edits to the copy's items don't reach the
            // original. SpecificationItem.Clone is itself shallow, so label providers stay shared.
            result.SpecificationItems = new List<SpecificationItem>(from item in SpecificationItems select (SpecificationItem)item.Clone());
        }

        result.DeviceImage = (Models.SystemModels.DeviceImage?)DeviceImage?.Clone();

        if (WarrantyDetails is not null)
        {
            result.WarrantyDetails = new List<ApiClients.Methone.Models.WarrantyDevice>(from item in WarrantyDetails select (ApiClients.Methone.Models.WarrantyDevice)item.Clone());
        }

        return result;
    }
}
