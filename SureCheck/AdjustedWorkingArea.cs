// Part of the SureCheck host (093): the work area of a screen before and after DPI scaling, as
// Main.MainWindow.GetAdjustedWorkingArea computes it.
using System.Drawing;

namespace SureCheck
{
    public class AdjustedWorkingArea : Interfaces.IAdjustedWorkingArea
    {
        public Rectangle OriginalWorkArea { get; init; }
        public double DpiScaling { get; init; }
        public double AdjustedWidth { get; init; }
        public double AdjustedHeight { get; init; }
    }
}
