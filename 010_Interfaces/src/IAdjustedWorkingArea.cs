using System.Drawing;

namespace Interfaces
{
    /// <summary>
    /// Holds the work area before and after DPI scaling; these values are set only at
    /// initialization.
    /// </summary>
    public interface IAdjustedWorkingArea
    {
        /// <summary>
        /// Gets the original work area.
        /// </summary>
        /// <value>The original work area.</value>
        Rectangle OriginalWorkArea { get; init; }
        /// <summary>
        /// Gets the DPI scaling.
        /// </summary>
        /// <value>The DPI scaling.</value>
        double DpiScaling { get; init; }
        /// <summary>
        /// Gets the width of the adjusted.
        /// </summary>
        /// <value>The width of the adjusted.</value>
        double AdjustedWidth { get; init; }
        /// <summary>
        /// Gets the height of the adjusted.
        /// </summary>
        /// <value>The height of the adjusted.</value>
        double AdjustedHeight { get; init; }
    }
}
