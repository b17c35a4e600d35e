namespace ToolFrameworkPackage;

using ToolFrameworkPackage;

/// <summary>
/// This class represents a NPU device
/// </summary>
public class Npu : INpu
{
    /// <summary>
    /// Gets or sets the NPU manufacturer
    /// </summary>
    public NPUManufacturer Manufacturer { get; set; }

    /// <summary>
    /// Gets or sets the NPU type
    /// </summary>
    public string NpuType { get; set; } = "";

    /// <summary>
    /// Gets or sets the NPU device id
    /// </summary>
    public string DeviceId { get; set; } = "";

    /// <summary>
    /// Gets or sets the NPU inference
    /// </summary>
    public INPUInference? NPUInference { get; set; } = null;

    /// <summary>
    /// Initializes a new instance of the <see cref="Npu" /> class
    /// </summary>
    /// <param name="manufacturer"></param>
    /// <param name="npuType"></param>
    /// <param name="deviceId"></param>
    public Npu(NPUManufacturer manufacturer, string npuType, string deviceId)
    {
        // Both constructors assign every property, so the property initializers only apply if
        // another construction path is added.
        Manufacturer = manufacturer;
        NpuType = npuType;
        DeviceId = deviceId;

        // This overload leaves inference unset, so callers must treat NPUInference as optional and
        // check it for null.
        NPUInference = null;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Npu" /> class
    /// </summary>
    /// <param name="manufacturer"></param>
    /// <param name="npuType"></param>
    /// <param name="deviceId"></param>
    /// <param name="inference"></param>
    public Npu(NPUManufacturer manufacturer, string npuType, string deviceId, INPUInference inference)
    {
        Manufacturer = manufacturer;
        NpuType = npuType;
        DeviceId = deviceId;
        NPUInference = inference;
    }

    /// <summary>
    /// Returns true if other is equal to this
    /// </summary>
    /// <param name="other">other is INpu object</param>
    /// <returns>true or false</returns>
    public bool Compare(INpu other)
    {
        // Identity is manufacturer plus device id only; NpuType and NPUInference are ignored, so
        // two entries differing only in type or inference compare equal. A null other throws.
        return ((this.Manufacturer == other.Manufacturer) && (this.DeviceId == other.DeviceId));
    }
}
