using System.Linq;
using AdlApiWrapper.GPU;
using AdlApiWrapper.Native.GPU;

namespace WelroLia;

/// <summary>
/// Represents an object that concurrently samples the temperature of the system's graphic processing unit(s).
/// </summary>
internal class GpuThermalAmdMonitor : ThermalZoneMonitor, IDisposable
{
    #region Instance Fields

    /// <summary>
    /// Represents the unmanaged AMD native dynamic link library (DLL).
    /// </summary>
    private ADL? adl;

    /// <summary>
    /// Represents a collection of the system's physical AMD GPUs.
    /// </summary>
    private IEnumerable<PhysicalGPU>? gpus;
    #endregion


    #region Instance Method
    /// <summary>
    /// Retrieves the current sample of thermal zone temperatures as measured by all eligible physical GPUs.
    /// </summary>
    /// <returns>
    /// A List of ThermalZone objects representing temperature values of the samples.
    /// </returns>
    protected override List<ThermalZone> TakeSample()
    {
        // Make sure we have physical GPUs to sample...
        if (!gpus!.Any())
            throw new ArgumentNullException(nameof(gpus));

        // Initialize collection of samples...
        var samples = new List<ThermalZone>();

        // Iterate through the local physical GPU collection...
        foreach (var gpu in gpus!)
        {
            // Reference the GPU's thermal zone value...
            var sample = new ThermalZone { Zone = ThermalZonesEnumerator.GPU };
            // Reference the GPU's singular internal thermal sensor...
            var sensor = gpu.ThermalInformation.GetThermalSensor();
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
                sample.Log = $"Reading successful for {sensor.Adapter.AdapterName}, {sensor.Adapter.AdapterIndex}";
                // Make sure to initialize our zone's name property...
                sample.Name = sensor.Adapter.AdapterName ?? "";
                // Insert our temperature into the collection of samples...
                samples.Add(sample);
            }
        }
        // Return our sample...
        return samples;
    }
    #endregion

    #region Constructor/Destructor
    /// <summary>
    /// Initializes a new instance of the GpuThermalAmdMonitor class.
    /// </summary>
    public GpuThermalAmdMonitor()
    {
        // Any failure while loading ADL or enumerating GPUs leaves the monitor inactive instead of
        // throwing, so callers must check IsActive before taking readings.
        try
        {
            // Initialize our ADL instance...
            adl = new ADL();
            // Initialize our graphics library...
            adl.Initialize();
            // Initialize the collection of eligible physical GPUs...
            gpus = PhysicalGPU.GetPhysicalGPUs(adl);
            // Enable GPU thermal temperature sampling for all eligible GPUs...
            foreach (var gpu in gpus)
                gpu.ThermalInformation.Start();
            // Now that we have physical GPUs, enable the collection of samples...
            StartMonitor();
        }
        catch (Exception e)
        {
            // Set the IsActive flag to indicate that the object instance is not functional...
            IsActive = false;
            // The exception message is captured only into a local and is not stored or logged, so
            // the cause of a failed start is not kept anywhere.
            string temp = e.Message;
        }
    }
    #endregion

    #region Destructor
    /// <summary>
    /// Sampling is stopped on every GPU before the monitor stops and ADL is unloaded, so no GPU is
    /// still using the library when it is released. Each step tolerates a constructor that failed
    /// part way.
    /// </summary>
    public void Dispose()
    {
            // Disable GPU thermal temperature sampling for all GPUs...
            if (gpus is not null)
                foreach (var gpu in gpus)
                    gpu.ThermalInformation.Stop();
            // Stop the collection of samples...
            StopMonitor();
            // Release unmanaged resources...
            adl?.Unload();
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
