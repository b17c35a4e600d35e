/*
 * Lists waveIn and waveOut devices through winmm. It asks for the device count, reads the
 * capability structure at each index, and keeps only devices whose call succeeds and that report
 * at least one format. For each kept device it opens the registry key under MediaInterfaces named
 * by the caps' NameGuid in braced form and reads its PnPInterfaceName as the instance Name. Errors
 * are swallowed for each device and for the whole scan, so the result is whatever was gathered
 * before a failure, possibly nothing. The input and output scans share this logic and differ only
 * in the native calls and structure used.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AudioTools
{
    /// <summary>
    /// Class searching for all devices located within registry.
    /// </summary>
    public class RegistryDevices
    {
        #region native declarations
        /// <summary>
        /// Returns the caps.
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="capabilities"></param>
        /// <param name="waveInCapsSize"></param>
        /// <returns></returns>
        [DllImport("winmm.dll")]
        private static extern int waveInGetDevCaps(IntPtr deviceId, out DeviceCaps capabilities, int waveInCapsSize);
        /// <summary>
        /// Gets the wav in dev numerical.
        /// </summary>
        /// <returns></returns>
        [DllImport("winmm.dll", ExactSpelling = true)]
        private static extern int waveInGetNumDevs();
        /// <summary>
        /// Returns the caps.
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="capabilities"></param>
        /// <param name="waveOutCapsSize"></param>
        /// <returns></returns>
        [DllImport("winmm.dll")]
        private static extern int waveOutGetDevCaps(IntPtr deviceId, out OutputDeviceCaps capabilities, int waveOutCapsSize);
        /// <summary>
        /// Checks the wave out dev numerical.
        /// </summary>
        /// <returns></returns>
        [DllImport("winmm.dll", ExactSpelling = true)]
        private static extern int waveOutGetNumDevs();
        #endregion

        #region structures

        /// <summary>
        /// Device capabilities structure.
        /// </summary>
        private struct DeviceCaps
        {
            /// <summary>
            /// Field order and types mirror the native capability layout; reordering or resizing
            /// any field shifts the Guids that follow.
            /// </summary>
            public short ManufacturerId;
            public short ProductId;
            public uint DriverVersion;
            /// <summary>
            /// Marshalled as an inline fixed buffer of 32 characters, so the name takes its native
            /// width inside the structure.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Name;
            public uint Formats;
            public short Channels;
            /// <summary>
            /// Never read; it fills the native slot between Channels and the Guids.
            /// </summary>
            private ushort Reserved;
            public Guid ManufacturerGuid;
            public Guid ProductGuid;
            public Guid NameGuid;
        }

        /// <summary>
        /// Output device capabilities structure, which carries a support field before the Guids.
        /// </summary>
        private struct OutputDeviceCaps
        {
            public short ManufacturerId;
            public short ProductId;
            public uint DriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Name;
            public uint Formats;
            public short Channels;
            private ushort Reserved;
            /// <summary>
            /// Present only in the output structure; without it the Guids would be read four bytes
            /// too early.
            /// </summary>
            public uint Support;
            public Guid ManufacturerGuid;
            public Guid ProductGuid;
            public Guid NameGuid;
        }
        #endregion

        /// <summary>
        /// Gets all input instances.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<RegistryAudioInstance> GetInputInstances()
        {
            List<RegistryAudioInstance> instances = new List<RegistryAudioInstance>();
            try
            {
                // Opened once for the whole scan; when the key is missing it is null and every
                // Name stays empty.
                RegistryKey filteredMMs = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\MediaInterfaces");
                // Device indexes run from 0 to count minus 1.
                int waveInDevices = waveInGetNumDevs();
                for (int deviceIndex = 0; deviceIndex < waveInDevices; deviceIndex++)
                {
                    // A throw anywhere in this block skips only the current device.
                    try
                    {
                        DeviceCaps waveInCaps;
                        // A return of 0 means success, and the size argument tells the native call
                        // how large the receiving structure is. Devices reporting no formats are
                        // skipped, so the DeviceNumber values can have gaps.
                        if (waveInGetDevCaps((IntPtr)deviceIndex, out waveInCaps, Marshal.SizeOf(typeof(DeviceCaps))) == 0 &&
                            waveInCaps.Formats != 0)
                        {
                            string productName = string.Empty;
                            if (filteredMMs != null)
                            {
                                // Key names are the Guid in braced form, which is what format "B"
                                // produces.
                                RegistryKey filteredMM = filteredMMs.OpenSubKey(waveInCaps.NameGuid.ToString("B"));
                                if (filteredMM != null)
                                {
                                    // The as cast gives null when the value is absent or is not a
                                    // string, so Name can be null as well as empty.
                                    productName = filteredMM.GetValue("PnPInterfaceName") as string;
                                }
                            }

                            // DeviceNumber keeps the winmm index, not the position in this list,
                            // because skipped devices leave gaps.
                            RegistryAudioInstance _input = new RegistryAudioInstance
                            {
                                DeviceNumber = deviceIndex,
                                Name = productName,
                                ProductName = waveInCaps.Name,
                                ProductGuid = waveInCaps.ProductGuid,
                                Channels = waveInCaps.Channels,
                                Formats = waveInCaps.Formats,
                                DriverVersion = waveInCaps.DriverVersion,
                                ManufacturerGuid = waveInCaps.ManufacturerGuid,
                                NameGuid = waveInCaps.NameGuid,
                                ManufacturerId = waveInCaps.ManufacturerId,
                                ProductId = waveInCaps.ProductId,
                            };
                            instances.Add(_input);
                        }
                    }
                    catch { }
                }
            }
            catch { }
            // Devices added before an outer failure stay in the list, which is returned either
            // way.
            return instances;
        }
        /// <summary>
        /// Gets all output instances.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<RegistryAudioInstance> GetOutputInstances()
        {
            List<RegistryAudioInstance> instances = new List<RegistryAudioInstance>();
            try
            {
                // Same scan as GetInputInstances, using the output count, the output caps call and
                // the output structure.
                RegistryKey filteredMMs = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\MediaInterfaces");
                int waveOutDevices = waveOutGetNumDevs();
                for (int deviceIndex = 0; deviceIndex < waveOutDevices; deviceIndex++)
                {
                    try
                    {
                        OutputDeviceCaps waveOutCaps;
                        // Passes the size of the output structure, which includes the extra
                        // Support field ahead of the Guids.
                        if (waveOutGetDevCaps((IntPtr)deviceIndex, out waveOutCaps, Marshal.SizeOf(typeof(OutputDeviceCaps))) == 0 &&
                            waveOutCaps.Formats != 0)
                        {
                            string productName = string.Empty;
                            if (filteredMMs != null)
                            {
                                RegistryKey filteredMM = filteredMMs.OpenSubKey(waveOutCaps.NameGuid.ToString("B"));
                                if (filteredMM != null)
                                {
                                    // Null when the value is absent or not a string, as in the
                                    // input scan.
                                    productName = filteredMM.GetValue("PnPInterfaceName") as string;
                                }
                            }

                            // DeviceNumber is the waveOut index, counted separately from the input
                            // indexes.
                            RegistryAudioInstance _output = new RegistryAudioInstance
                            {
                                DeviceNumber = deviceIndex,
                                Name = productName,
                                ProductName = waveOutCaps.Name,
                                ProductGuid = waveOutCaps.ProductGuid,
                                Channels = waveOutCaps.Channels,
                                Formats = waveOutCaps.Formats,
                                DriverVersion = waveOutCaps.DriverVersion,
                                ManufacturerGuid = waveOutCaps.ManufacturerGuid,
                                NameGuid = waveOutCaps.NameGuid,
                                ManufacturerId = waveOutCaps.ManufacturerId,
                                ProductId = waveOutCaps.ProductId,
                            };
                            instances.Add(_output);
                        }
                    }
                    catch { }
                }
            }
            catch { }
            // The list may be partial or empty; failures are never reported.
            return instances;
        }
    }
}
