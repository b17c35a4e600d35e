using System;
using System.Management;
using System.Security.Principal;
using System.Xml.Serialization;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// This interface allows us to hide underlying functionality.
    /// </summary>
    public interface ICeementSystem
    {
        /// <summary>
        /// Gets the Bios Release Date of the device this is running on
        /// </summary>
        string BiosReleaseDate { get; }

        /// <summary>
        /// Gets the Bios version of the device this is running on
        /// </summary>
        string BiosVersion { get; }

        /// <summary>
        /// Gets the KBC version of the device this is running on
        /// </summary>
        string KBCVersion { get; }

        /// <summary>
        /// Gets the SATA mode of the device this is running on
        /// </summary>
        string SATAMode { get; }

        /// <summary>
        /// Gets the language of the device this is running on
        /// </summary>
        string Language { get; }

        /// <summary>
        /// Gets the Serial Number of the device this is running on
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Gets the Model of the device this is running on
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Gets the SKU of the device this is running on
        /// </summary>
        string Sku { get; }

        /// <summary>
        /// The feature byte.
        /// </summary>
        string FeatureByte { get; }

        /// <summary>
        /// Gets the current process name. Not guaranteed to be fully unique in time and space.
        /// </summary>
        string CurrentProcessName { get; }

        /// <summary>
        /// Gets the application version of the device this is running on
        /// </summary>
        IApplicationVersion ApplicationVersion { get; }

        /// <summary>
        /// Gets if the device is a UWP machine
        /// UWP = Universal Windows Platform
        /// </summary>
        bool IsUWP { get; }

        /// <summary>
        /// Get the start time of this process
        /// </summary>
        DateTime ApplicationStartTime { get; }
    }
}
