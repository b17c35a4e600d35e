namespace ZALRIRA.StandardComponents.ProgressIndicatorComponents
{
    using System;

    /// <summary>
    /// Provides extension methods for the <see cref="ProgressIndicatorShape"/> enumeration.
    /// </summary>
    public static class ProgressIndicatorShapeExtensions
    {
        /// <summary>
        /// Returns the CSS class name that corresponds to the enumeration value.
        /// </summary>
        /// <param name="shape">Enumeration value.</param>
        /// <returns>CSS class name.</returns>
        public static String CssClass(this ProgressIndicatorShape shape) => shape switch
        {
            ProgressIndicatorShape.Line => "line",
            ProgressIndicatorShape.FilledCircle => "circle",
            ProgressIndicatorShape.Ring => "ring",
            _ => throw new NotImplementedException()
        };
    }
}
