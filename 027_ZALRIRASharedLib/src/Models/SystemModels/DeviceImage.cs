/*
 * Describes a device picture: ImageSource prefers a non-blank RelativeUrl, otherwise builds a data
 * URI such as data:image/png;base64,... from ContentType and Base64Image, and returns null when
 * both are blank. Clone is a shallow member copy.
 */
using ZALRIRA.StandardComponents.IconComponents;
using System;

namespace ZALRIRA.SharedLib.Models.SystemModels;

public class DeviceImage : ICloneable
{
    public IconName Placeholder { get; set; }

    public string? Base64Image { get; set; }

    public string? ContentType { get; set; }

    public string? RelativeUrl { get; set; }

    public string? ImageSource
    {
        get
        {
            if (string.IsNullOrWhiteSpace(RelativeUrl))
            {
                if (string.IsNullOrWhiteSpace(Base64Image))
                {
                    return null;
                }
                return "data:" + ContentType + ";base64," + Base64Image;
            }
            return RelativeUrl;
        }
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
