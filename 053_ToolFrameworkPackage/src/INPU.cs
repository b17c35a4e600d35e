using System;
namespace ToolFrameworkPackage
{
    /// <summary>
    /// INpu interface provides NPU (Neural Processing Unit) information.
    /// </summary>
    public interface INpu
    {
        /// <summary>
        /// Gets or sets the manufacturer of the NPU.
        /// </summary>
        NPUManufacturer Manufacturer { get; set; }
        /// <summary>
        /// Gets or sets the type identifier of the NPU.
        /// </summary>
        string NpuType { get; set; }
        /// <summary>
        /// Gets or sets the device identifier of the NPU.
        /// </summary>
        string DeviceId { get; set; }
        /// <summary>
        /// Gets or sets the NPU inference interface for AI/ML operations.
        /// </summary>
        INPUInference? NPUInference { get; set; }
        /// <summary>
        /// Compares this NPU with another NPU for equality.
        /// </summary>
        /// <param name="other">The NPU to compare with</param>
        /// <returns>True if the NPUs are equal, otherwise false</returns>
        bool Compare(INpu other);
    }

    /// <summary>
    /// INPUInference interface provides NPU inference capabilities for AI/ML operations.
    /// </summary>
    public interface INPUInference : IDisposable
    {
        /// <summary>
        /// Execute the data set through the NPU
        /// </summary>
        void Execute();

        /// <summary>
        /// Setup the Inference engine
        /// </summary>
        /// <param name="dataDirectory">data directory for the NPU specific inference data dictionary</param>
        void SetupInference(string dataDirectory);
    }
}
