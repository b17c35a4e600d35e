/*
 * Wraps the WMI win32_processor class in \ROOT\CIMV2 as a typed object, exposing each processor's
 * device identifier and core count through the base class's property lookup.
 */
using System.Collections.Generic;

using ToolFrameworkPackage.Wmi;

// ReSharper disable InconsistentNaming

namespace WelroLia
{
    internal class Win32_Processor : WmiBase
    {
        #region Public Properties

        public string DeviceId
        {
            get
            {
                return GetPropertyValue<string>("DeviceId");
            }
        }

        public uint NumberOfCores
        {
            get
            {
                // WMI treats property names case-insensitively, so this lowercase spelling still
                // names NumberOfCores.
                return GetPropertyValue<uint>("numberofcores");
            }
        }
        #endregion Public Properties

        #region Public Methods

        public static List<Win32_Processor> Get()
        {
            // Passes the namespace path and class name to the base generic Get, typed so results
            // return as this wrapper.
            return Get<Win32_Processor>(@"\ROOT\CIMV2", "win32_processor");
        }

        #endregion Public Methods
    }
}
