/*
 * Groups five integer font-size values: a base size, a step, two modifiers and a zoom-scaled size.
 */
namespace Interfaces
{
    public interface IFontSizeSetting
    {
        int FontSizeMod { get; set; }
        int BaseFontSizePx { get; set; }
        int BaseFontStepPx { get; set; }
        int ZoomScaledFontSize { get; set; }
        int FontZoomMod { get; set; }
    }
}
