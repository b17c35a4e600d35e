/*
 * Plain data record for one waveIn or waveOut device: the capability fields read through winmm
 * plus a name read from the registry. RegistryDevices fills it, and ToString prints it line by
 * line.
 */
using System;
using System.Text;

namespace AudioTools
{
    /// <summary>
    /// Registry info in an class shape.
    /// </summary>
    public class RegistryAudioInstance
    {
        /// <summary>
        /// Public fields.
        /// </summary>
        public string Name;
        /// <summary>
        /// The winmm device index the record was read at, counted from 0.
        /// </summary>
        public int DeviceNumber;
        /// <summary>
        /// The 32-character name from the device caps; Name instead holds the registry
        /// PnPInterfaceName and can be empty or null.
        /// </summary>
        public string ProductName;
        public short ManufacturerId;
        public short ProductId;
        public uint DriverVersion;
        /// <summary>
        /// Format bit mask from the caps; RegistryDevices never creates a record where it is zero.
        /// </summary>
        public uint Formats;
        public short Channels;
        public Guid ManufacturerGuid;
        public Guid ProductGuid;
        public Guid NameGuid;

        /// <summary>
        /// String shape.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // One labelled line per field, in a fixed order; null strings print as an empty value.
            StringBuilder generator = new StringBuilder();
            generator.AppendLine("Registry Instance Name: " + Name);
            generator.AppendLine("Registry Product Name: " + ProductName);
            generator.AppendLine("Registry Device Number: " + DeviceNumber);
            generator.AppendLine("Registry Manufacturer Id: " + ManufacturerId);
            generator.AppendLine("Registry Product Id: " + ProductId);
            generator.AppendLine("Registry Driver Version: " + DriverVersion);
            generator.AppendLine("Registry Formats: " + Formats);
            generator.AppendLine("Registry Channels: " + Channels);
            generator.AppendLine("Registry Manufacturer Guid: " + ManufacturerGuid);
            generator.AppendLine("Registry Product Guid: " + ProductGuid);
            generator.AppendLine("Registry Name Guid: " + NameGuid);
            return generator.ToString();
        }
    }
}
