namespace Interfaces
{
    /// <summary>
    /// Interface that gives user a x point and a y point.
    /// </summary>
    public interface IPoint
    {
        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        /// <value>The x.</value>
        int X { get; set; }
        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        /// <value>The y.</value>
        int Y { get; set; }
    }
}
