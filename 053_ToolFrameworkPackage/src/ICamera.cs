namespace ToolFrameworkPackage
{
    /// <summary>
    /// Describes a video capability of a camera.
    /// </summary>
    public class VideoCapability
    {
        /// <summary>
        /// Gets or sets the average frame rate.
        /// </summary>
        public int AverageFrameRate { get; set; }
        /// <summary>
        /// Gets or sets the bit count per pixel.
        /// </summary>
        public int BitCount { get; set; }
        /// <summary>
        /// Gets or sets the frame width.
        /// </summary>
        public int FrameSizeWidth { get; set; }
        /// <summary>
        /// Gets or sets the frame height.
        /// </summary>
        public int FrameSizeHeight { get; set; }
    }

    /// <summary>
    /// Describes a camera property and its value range.
    /// </summary>
    public class CameraProperty
    {
        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        public int Min { get; set; }
        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        public int Max { get; set; }
        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        public int Default { get; set; }
        /// <summary>
        /// Gets or sets the stepping between values.
        /// </summary>
        public int Stepping { get; set; }
        /// <summary>
        /// Gets or sets the control flag.
        /// </summary>
        public int ControlFlag { get; set; }

        /// <summary>
        /// Creates a camera property description.
        /// </summary>
        public CameraProperty(int min, int max, int defaultValue, int stepping, int controlFlag, string name)
        {
            // Name is the last constructor argument but the first property, so positional calls
            // must pass it last. For example, (0, 255, 128, 1, 2, name) sets Min 0, Max 255,
            // Default 128, Stepping 1 and ControlFlag 2. No range checks are made: Min may exceed
            // Max, and Stepping may be 0 or negative.
            Name = name;
            Min = min;
            Max = max;
            Default = defaultValue;
            Stepping = stepping;
            ControlFlag = controlFlag;
        }
    }
}
