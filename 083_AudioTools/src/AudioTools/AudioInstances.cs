/*
 * Joins four separate device listings (registry, WMI, XMMDevice and wave) into one combined record
 * per XMMDevice, for input and for output. For each XMMDevice, the registry entry is found by
 * product-name prefix. That registry entry then picks the wave entry by device number. The WMI
 * entry is found by device ID suffix, falling back to a name prefix. A source with no match leaves
 * null in that slot. Both methods are lazy iterators, so no listing is read until the caller
 * starts enumerating.
 */
using AudioTools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AudioTools
{
    class AudioInstances
    {
        /// <summary>
        /// Gets all input audio instances.
        /// </summary>
        public static IEnumerable<InputInstance> GetInputInstances(string tempAudioDirectory)
        {
            // ToList reads each source once, so the FirstOrDefault scans in the loop search stored
            // lists instead of enumerating a source again for every device.
            var registryInstances = RegistryDevices.GetInputInstances().ToList();
            var wmiInstances = WmiAudioEndpoints.GetInstances().ToList();
            var xmmDevices = XMMDevices.GetInputInstances().ToList();
            var waveInstances = WaveInstances.GetInputInstances(tempAudioDirectory).ToList();

            // XMMDevices alone decide which records are produced. Registry, wave and WMI entries
            // that match no XMMDevice are left out, and one entry can appear in several records if
            // it matches more than one device.
            foreach (var xmmDevice in xmmDevices)
            {
                var registryDevice = registryInstances.FirstOrDefault(x => Match(x, xmmDevice));
                // This lookup is chained on the registry match: when registryDevice is null, Match
                // returns false for every entry, so waveDevice is null as well.
                var waveDevice = waveInstances.FirstOrDefault(x => Match(x, registryDevice));
                // The WMI list is the same for input and output and is not filtered by direction;
                // only the match chooses the entry.
                var wmiDevice = wmiInstances.FirstOrDefault(x => Match(x, xmmDevice, registryDevice));

                yield return new InputInstance(registryDevice, wmiDevice, waveDevice, xmmDevice);
            }
        }

        /// <summary>
        /// Gets all output audio instances.
        /// </summary>
        public static IEnumerable<OutputInstance> GetOutputInstances()
        {
            var registryInstances = RegistryDevices.GetOutputInstances().ToList();
            var wmiInstances = WmiAudioEndpoints.GetInstances().ToList();
            var xmmDevices = XMMDevices.GetOutputInstances().ToList();
            var waveInstances = WaveInstances.GetOutputInstances().ToList();

            foreach (var xmmDevice in xmmDevices)
            {
                var registryDevice = registryInstances.FirstOrDefault(x => Match(x, xmmDevice));
                var waveDevice = waveInstances.FirstOrDefault(x => Match(x, registryDevice));
                var wmiDevice = wmiInstances.FirstOrDefault(x => Match(x, xmmDevice, registryDevice));

                yield return new OutputInstance(registryDevice, wmiDevice, waveDevice, xmmDevice);
            }
        }

        private static bool Match(WaveInstance wave, RegistryAudioInstance registryDevice)
        {
            if (wave == null || registryDevice == null)
            {
                return false;
            }
            return wave.DeviceNumber == registryDevice.DeviceNumber;
        }

        private static bool Match(RegistryAudioInstance registryDevice, XMMDevice mmd)
        {
            if (mmd == null || string.IsNullOrEmpty(mmd.FriendlyName)||registryDevice==null)
            {
                return false;
            }
            // A case-insensitive prefix test, so a ProductName of "Microphone" matches a
            // FriendlyName of "microphone (USB Audio)".
            return mmd.FriendlyName.StartsWith(registryDevice.ProductName, StringComparison.OrdinalIgnoreCase);
        }

        private static bool Match(ToolFrameworkPackage.Win32_PnPEntity_Instance wmi, XMMDevice mmd, RegistryAudioInstance registryDevice)
        {
            if (wmi == null || string.IsNullOrEmpty(wmi.DeviceID) || mmd == null || string.IsNullOrEmpty(mmd.ID))
            {
                return false;
            }

            // The ID suffix test comes first and does not need a registry entry. The name check
            // below runs only when the suffix does not match.
            if (wmi.DeviceID.EndsWith(mmd.ID, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (string.IsNullOrEmpty(wmi.Name) || registryDevice == null)
            {
                return false;
            }

            return wmi.Name.StartsWith(registryDevice.ProductName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
