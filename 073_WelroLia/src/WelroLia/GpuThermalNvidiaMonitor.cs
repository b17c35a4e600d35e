using System;
using System.Linq;
using NvAPIWrapper.GPU;

namespace WelroLia;

/// <summary>
/// Represents an object that concurrently samples the temperature of the system's Nvidia graphic processing unit(s).
/// </summary>
internal class GpuThermalNvidiaMonitor : ThermalZoneMonitor, IDisposable
{
    #region Instance Method
    /// <summary>
    /// Represents a collection of the system's physical Nvidia GPUs.
    /// </summary>
    private readonly PhysicalGPU[] gpus = null!;

    /// <summary>
    /// Retrieves the current sample of thermal zone temperatures as measured by all eligible physical GPUs.
    /// </summary>
    /// <returns>
    /// A List of ThermalZone objects representing temperature values of the samples.
    /// </returns>
    protected override List<ThermalZone> TakeSample()
    {
        // Make sure we have physical GPUs to sample...
        if(gpus == null || gpus.Length == 0)
            throw new ArgumentNullException(nameof(gpus));

        // Initialize collection of samples...
        var samples = new List<ThermalZone>();
        // Iterate through the local physical GPU collection...
        foreach (var gpu in gpus!)
        {
            // Reference the GPU's thermal zone value...
            var sample = new ThermalZone { Zone = ThermalZonesEnumerator.GPU };
            // Reference the GPU's singular internal thermal sensor...
            var sensor = gpu.ThermalInformation.ThermalSensors.First();
            // Make sure our sensor instance is not null...
            if (sensor is not null)
            {
                // Initialize the temperature...
                sample.CurrentTemperature = sensor.CurrentTemperature;
                // Initialize the critical temperature...
                sample.CriticalTripPoint = sensor.DefaultMaximumTemperature;
                // Initialize the IsValid property to true...
                sample.IsValid = true;
                // Make sure to initialize our zone's logging property...
                sample.Log = "Ok";
                // Make sure to initialize our zone's name property...
                sample.Name = gpu.FullName;
                // Insert our temperature into the collection of samples...
                samples.Add(sample);
            }
            else
            {
                // Unlike the AMD monitor, which skips a GPU without a sensor, this throws, so one
                // GPU without a sensor fails the whole reading.
                throw new Exception(gpu.FullName + " has no thermal sensor.");
            }
        }
        // Return our sample...
        return samples;
    }
    #endregion

    #region Constructor/Destructor
    /// <summary>
    /// Initializes a new instance of the GpuThermalNvidiaMonitor class.
    /// </summary>
    public GpuThermalNvidiaMonitor()
    {
        // If initialization or enumeration fails, gpus stays null and IsActive is false.
        // TakeSample then throws ArgumentNullException rather than returning an empty list.
        try
        {
            // The NVIDIA API has to be initialized before GetPhysicalGPUs can enumerate any GPUs.
            NvAPIWrapper.NVIDIA.Initialize();

            // Initialize the collection of available GPUs...
            gpus = PhysicalGPU.GetPhysicalGPUs();
            // Now that we have physical GPUs, enable the collection of samples...
            StartMonitor();
        }
        catch (Exception e)
        {
            // Set the IsActive flag to indicate that the object instance is not functional...
            IsActive = false;
            // The exception message is kept only in a local and then dropped, so the reason for
            // failure is lost.
            string temp = e.Message;
        }
    }
    #endregion

    #region Destructor
    /// <summary>
    /// The monitor is stopped before the NVIDIA API is unloaded, so no sample can be taken against
    /// an unloaded library.
    /// </summary>
    public void Dispose()
    {
        // Stop the collection of samples...
        StopMonitor();
            NvAPIWrapper.NVIDIA.Unload();
    }
    #endregion

    #region Public Method
    /// <summary>
    /// Retrieves temperature values of all of the system's physical GPUs.
    /// </summary>
    /// <returns>
    /// The ThermalZone object holding the highest temperature of the samples.
    /// </returns>
    public override ThermalZone TakeReading()
    {
        // Take a sample...
        var samples = TakeSample();
        // Reference the maximum temperature of the samples...
        var max = samples.Max(x => x.CurrentTemperature);
        // Return the sample matching the maximum temperature...
        return samples.First(x => x.CurrentTemperature == max);
    }
    #endregion
}
