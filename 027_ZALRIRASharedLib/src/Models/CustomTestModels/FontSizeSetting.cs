namespace ZALRIRA.SharedLib.Models.CustomTestModels;

using global::Interfaces;

/// <summary>
/// Font settings handed to custom test pages. TestInstance fills in 18 px base, 2 px steps, mod 1
/// and zoom mod -1, leaving ZoomScaledFontSize at zero.
/// </summary>
public class FontSizeSetting : IFontSizeSetting
{
    /// <summary>
    /// This is the modified for the base font size.
    /// </summary>
    public int FontSizeMod { get; set; }

    /// <summary>
    /// This is the base font size that is independent of the font-size desired by the user.
    /// </summary>
    public int BaseFontSizePx { get; set; }

    /// <summary>
    /// This is the change for each font size mod step.
    /// </summary>
    public int BaseFontStepPx { get; set; }

    /// <summary>
    /// This is the base scaled font size that matches the zoom setting in the Windows 10 settings.
    /// </summary>
    public int ZoomScaledFontSize { get; set; }

    /// <summary>
    /// This is the mod for zooming in and out of the content.
    /// </summary>
    public int FontZoomMod { get; set; }
}
