// Part of the SureCheck host (093): how Main.MainWindow.AdjustSizeToScreen sizes the window,
// either to the preferred size for the screen or not at all (position and font only).
namespace ZALRIRA.SharedLib.Sizing
{
    public enum SizingOption
    {
        None,
        PreferredSize
    }
}
