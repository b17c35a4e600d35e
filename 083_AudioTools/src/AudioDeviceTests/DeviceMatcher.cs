using System;
using System.Collections.Generic;
using System.Linq;
using AudioTools;
using ToolFrameworkPackage;

namespace AudioDeviceTests
{
    /// <summary>
    /// Combines the devices found by the individual sources into single instances.
    /// </summary>
    internal class DeviceMatcher
    {
        /// <summary>
        /// Enumerates all input devices, one per endpoint.
        /// </summary>
        /// <param name="audioDirectory"></param>
        /// <returns></returns>
        public static IEnumerable<InputInstance> EnumerateInputs(string audioDirectory)
        {
            // All four sources are read fully up front, so each lookup in the loop scans a list
            // and does not query the system again.
            List<RegistryAudioInstance> registryDevices = RegistryDevices.GetInputInstances().ToList();
            List<Win32_PnPEntity_Instance> wmiDevices = WmiAudioEndpoints.GetInstances().ToList();
            List<XMMDevice> xmmDevices = XMMDevices.GetInputInstances().ToList();
            List<WaveInputInstance> waveDevices = WaveInstances.GetInputInstances(audioDirectory).ToList();

            // One record is produced per endpoint, so endpoints with no registry, wave or WMI
            // partner still appear, with those parts null.
            foreach (XMMDevice xmmDevice in xmmDevices)
            {
                // The first registry device whose product name prefixes the friendly name wins;
                // with two similar names the earlier one in the list is taken.
                RegistryAudioInstance registryDevice = registryDevices.FirstOrDefault(registry => MatchesProductName(registry, xmmDevice));
                // The wave device can only be found through the registry match, so when no
                // registry device matched, the wave part is always null.
                WaveInputInstance waveDevice = waveDevices.FirstOrDefault(wave => MatchesDeviceNumber(wave, registryDevice));
                // Several endpoints can match the same WMI device when the product name fallback
                // is used, since the lists are not narrowed after a match.
                Win32_PnPEntity_Instance wmiDevice = wmiDevices.FirstOrDefault(wmi => MatchesEndpoint(wmi, xmmDevice, registryDevice));
                yield return new InputInstance(registryDevice, wmiDevice, waveDevice, xmmDevice);
            }
        }

        /// <summary>
        /// Enumerates all output devices, one per endpoint.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<OutputInstance> EnumerateOutputs()
        {
            // Output enumeration mirrors the input side, except that wave output devices need no
            // directory for recording files.
            List<RegistryAudioInstance> registryDevices = RegistryDevices.GetOutputInstances().ToList();
            List<Win32_PnPEntity_Instance> wmiDevices = WmiAudioEndpoints.GetInstances().ToList();
            List<XMMDevice> xmmDevices = XMMDevices.GetOutputInstances().ToList();
            List<WaveOutputInstance> waveDevices = WaveInstances.GetOutputInstances().ToList();

            foreach (XMMDevice xmmDevice in xmmDevices)
            {
                RegistryAudioInstance registryDevice = registryDevices.FirstOrDefault(registry => MatchesProductName(registry, xmmDevice));
                WaveOutputInstance waveDevice = waveDevices.FirstOrDefault(wave => MatchesDeviceNumber(wave, registryDevice));
                Win32_PnPEntity_Instance wmiDevice = wmiDevices.FirstOrDefault(wmi => MatchesEndpoint(wmi, xmmDevice, registryDevice));
                yield return new OutputInstance(registryDevice, wmiDevice, waveDevice, xmmDevice);
            }
        }

        /// <summary>
        /// A wave device belongs to a registry device with the same device number.
        /// </summary>
        /// <param name="waveDevice"></param>
        /// <param name="registryDevice"></param>
        /// <returns></returns>
        private static bool MatchesDeviceNumber(WaveInstance waveDevice, RegistryAudioInstance registryDevice)
        {
            // A missing registry match must not pair up with a wave device, so null on either side
            // never counts as a match.
            if (waveDevice == null || registryDevice == null)
            {
                return false;
            }
            return waveDevice.DeviceNumber == registryDevice.DeviceNumber;
        }

        /// <summary>
        /// A registry device belongs to an endpoint whose friendly name starts with its product name.
        /// </summary>
        /// <param name="registryDevice"></param>
        /// <param name="xmmDevice"></param>
        /// <returns></returns>
        private static bool MatchesProductName(RegistryAudioInstance registryDevice, XMMDevice xmmDevice)
        {
            // An empty product name would match every friendly name through StartsWith, so only
            // the friendly name is guarded here against being empty.
            if (xmmDevice == null || string.IsNullOrEmpty(xmmDevice.FriendlyName) || registryDevice == null)
            {
                return false;
            }
            return xmmDevice.FriendlyName.StartsWith(registryDevice.ProductName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A WMI device belongs to an endpoint by its device id, or else by the registry product name.
        /// </summary>
        /// <param name="wmiDevice"></param>
        /// <param name="xmmDevice"></param>
        /// <param name="registryDevice"></param>
        /// <returns></returns>
        private static bool MatchesEndpoint(Win32_PnPEntity_Instance wmiDevice, XMMDevice xmmDevice, RegistryAudioInstance registryDevice)
        {
            // Without both ids there is nothing to compare, and the name fallback is then skipped
            // too.
            if (wmiDevice == null || string.IsNullOrEmpty(wmiDevice.DeviceID) || xmmDevice == null || string.IsNullOrEmpty(xmmDevice.ID))
            {
                return false;
            }
            // The endpoint id is compared with the tail of the WMI device id, so a WMI id that
            // ends with the endpoint id counts as a match.
            if (wmiDevice.DeviceID.EndsWith(xmmDevice.ID, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            // The fallback compares names and needs a registry match to provide the product name.
            if (string.IsNullOrEmpty(wmiDevice.Name) || registryDevice == null)
            {
                return false;
            }
            return wmiDevice.Name.StartsWith(registryDevice.ProductName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
