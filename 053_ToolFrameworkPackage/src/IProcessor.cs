namespace ToolFrameworkPackage
{
    /// <summary>
    /// IProcessor interface provides processor (CPU) information and monitoring capabilities.
    /// </summary>
    public interface IProcessor
    {
        /// <summary>
        /// Gets or sets the type/model name of the processor.
        /// </summary>
        string ProcessorType { get; set; }
        /// <summary>
        /// Gets or sets the current speed of the processor in MHz.
        /// </summary>
        uint CurrentProcessorSpeed { get; set; }
        /// <summary>
        /// Gets or sets the number of processor cores.
        /// </summary>
        int CoreCount { get; set; }
        /// <summary>
        /// Gets or sets the number of processor threads.
        /// </summary>
        int ThreadCount { get; set; }
        /// <summary>
        /// Gets or sets the device identifier of the processor.
        /// </summary>
        string DeviceId { get; set; }
    }
}
