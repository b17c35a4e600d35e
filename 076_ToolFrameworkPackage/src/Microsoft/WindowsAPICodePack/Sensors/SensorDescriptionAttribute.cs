namespace Microsoft.WindowsAPICodePack.Sensors
{
    /// <summary>
    /// Strongly-typed attribute used to specify the UI sensor type.
    /// </summary>
    /// <remarks>
    /// Sensors in the Category collection have this attribute applied as a class attribute.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SensorDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Parsed once in the constructor, so a null or malformed string throws when the attribute
        /// is read through reflection. SensorType gives the normalized lowercase hyphenated form,
        /// not necessarily the text passed in.
        /// </summary>
        private Guid _sensorType;

        /// <summary>
        /// Creates a sensor description attribute using the specified textual sensor type.
        /// </summary>
        /// <param name="sensorType">The sensor type.</param>
        public SensorDescriptionAttribute(string sensorType) => _sensorType = new(sensorType);

        /// <summary>
        /// Gets the textual sensor type.
        /// </summary>
        public string SensorType => _sensorType.ToString();

        /// <summary>
        /// Gets the sensor type.
        /// </summary>
        public Guid SensorTypeGuid => _sensorType;
    }
}
