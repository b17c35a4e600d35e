using System;
using System.Linq;
using System.Runtime.InteropServices;
using Localization;
namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.InterOps
{
    /// <summary>
    /// Native Methods Declaration 
    /// </summary>
    public static class NativeMethods
    {
        #region Public Parameters
        /// <summary>
        /// These four fields hold the timeouts read by the Get methods so the same values can later
        /// be written back through the Set methods. They are shared by every caller, and each Get
        /// call overwrites them.
        /// </summary>
        public static uint originalAC;
        public static uint originalDC;
        public static uint originalHibernateAC;
        public static uint originalHibernateDC;
    #endregion
        #region DLL Import Definition section
        /// <summary>
        /// Power Get ActiveScheme DLL Import Attribute -PowerGetActiveScheme
        /// </summary>
        [DllImport("PowrProf.dll")]
        private static extern UInt32 PowerGetActiveScheme(IntPtr RootPowerKey, out IntPtr ActivePolicyGuid);
        /// <summary>
        /// Power Read ACValueIndex DLL Import Attribute -PowerReadACValueIndex.
        /// </summary>
        [DllImport("PowrProf.dll")]
        private static extern UInt32 PowerReadACValueIndex(IntPtr RootPowerKey, ref Guid guidSchemeGuid, ref Guid guidDiskSubGroup, ref Guid guidDiskTimeout, out UInt32 iCurrentACValue);

        /// <summary>
        /// Power Read DCValueIndex DLL Import Attribute - PowerReadDCValueIndex
        /// </summary>
        [DllImport("PowrProf.dll")]
        private static extern UInt32 PowerReadDCValueIndex(IntPtr RootPowerKey, ref Guid guidSchemeGuid, ref Guid guidDiskSubGroup, ref Guid guidDiskTimeout, out UInt32 iCurrentDCValue);

        /// <summary>
        /// PowerWriteAC ValueIndex DLL Import Attr - PowerWriteACValueIndex
        /// </summary>

        [DllImport("PowrProf.dll")]
        private static extern UInt32 PowerWriteACValueIndex(IntPtr RootPowerKey, ref Guid guidSchemeGuid, ref Guid guidDiskSubGroup, ref Guid guidDiskTimeout, uint iNewAcValue);

        /// <summary>
        /// PowerWriteDC ValueIndex DLL Import Attr - PowerWriteDCValueIndex
        /// </summary>
        [DllImport("PowrProf.dll")]
        private static extern UInt32 PowerWriteDCValueIndex(IntPtr RootPowerKey, ref Guid guidSchemeGuid, ref Guid guidDiskSubGroup, ref Guid guidDiskTimeout, UInt32 iNewDCValue);

        /// <summary>
        /// PowerSetActiveScheme DLL Import Attr -PowerSetActiveScheme
        /// </summary>
        [DllImport("PowrProf.dll")]
        private static extern UInt32 PowerSetActiveScheme(IntPtr RootPowerKey, ref Guid ActivePolicyGuid);

        /// <summary>
        /// PowerGetActiveScheme allocates the GUID buffer it returns, and the caller must release
        /// it with LocalFree.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr LocalFree(IntPtr hMem);
        #endregion

        /// <summary>
        /// These GUIDs name the power setting subgroups and settings that are read and written.
        /// Being static, they can be passed by ref to the PowrProf calls.
        /// </summary>
        private static Guid GUID_DISK_SUBGROUP = new Guid(StringResources.GetString366());
        private static Guid GUID_DISK_POWERDOWN_TIMEOUT = new Guid(StringResources.GetString367());
        private static Guid GUID_SLEEP_SUBGROUP = new Guid(StringResources.GetString368());
        private static Guid GUID_HIBERNATE_TIMEOUT = new Guid(StringResources.GetString369());

        #region Fetch values from OS
        /// <summary>
        /// Fetch the AC and DC values of the hibernate timeout from the active power scheme
        /// </summary>
        public static int GetActiveHibernateScheme(Guid schemeGuid)
        {
            // The schemeGuid argument is replaced below by the active scheme's GUID, so the value
            // the caller passes has no effect.
            IntPtr ptr;
            UInt32 sts = PowerGetActiveScheme(IntPtr.Zero, out ptr);
            if (sts != (uint)0)
            {
                // A nonzero status from PowerGetActiveScheme means no scheme GUID was returned.
                // The method then returns -1, and the stored hibernate values keep whatever they
                // held before.
                return (-1);
            }
            // The GUID must be copied out of the native buffer before LocalFree releases it,
            // because reading the pointer afterwards would touch freed memory.
            schemeGuid = (Guid)Marshal.PtrToStructure(ptr, typeof(Guid));
            LocalFree(ptr);
            // AC is the plugged-in value and DC is the battery value. Each one is written straight
            // into its static field.
            sts = PowerReadACValueIndex(IntPtr.Zero, ref schemeGuid, ref GUID_SLEEP_SUBGROUP, ref GUID_HIBERNATE_TIMEOUT, out originalHibernateAC);
            sts = PowerReadDCValueIndex(IntPtr.Zero, ref schemeGuid, ref GUID_SLEEP_SUBGROUP, ref GUID_HIBERNATE_TIMEOUT, out originalHibernateDC);
            // Returns 0 whenever the active scheme was found, whatever status the two reads
            // returned.
            return (0);
        }


        /// <summary>
        /// Fetch the AC and DC values of the disk powerdown timeout from the active power scheme
        /// </summary>
        public static int GetActivePowerScheme(Guid schemeGuid)
        {
            // Follows the same steps as GetActiveHibernateScheme, but reads the disk subgroup and
            // stores into originalAC and originalDC.
            IntPtr ptr;
            UInt32 sts = PowerGetActiveScheme(IntPtr.Zero, out ptr);
            if (sts != (uint)0)
            {
                return (-1);
            }
            // Copy the GUID first and free the buffer afterwards. Reversing the order reads
            // released memory.
            schemeGuid = (Guid)Marshal.PtrToStructure(ptr, typeof(Guid));
            LocalFree(ptr);
            sts = PowerReadACValueIndex(IntPtr.Zero, ref schemeGuid, ref GUID_DISK_SUBGROUP, ref GUID_DISK_POWERDOWN_TIMEOUT, out originalAC);
            sts = PowerReadDCValueIndex(IntPtr.Zero, ref schemeGuid, ref GUID_DISK_SUBGROUP, ref GUID_DISK_POWERDOWN_TIMEOUT, out originalDC);
            return (0);
        }
        /// <summary>
        /// Set the AC and DC values of the hibernate timeout in the active power scheme
        /// </summary>
        /// <param name="acValue"></param>
        /// <param name="dcValue"></param>

        public static int SetActiveHibernateScheme(Guid schemeGuid, uint acValue, uint dcValue)
        {
            // The values are always written into the scheme that is active at call time, never
            // into the scheme named by the argument.
            IntPtr ptr;
            UInt32 sts = PowerGetActiveScheme(IntPtr.Zero, out ptr);
            if (sts != (uint)0)
            {
                return (-1);
            }
            // Copy the GUID before freeing the native buffer.
            schemeGuid = (Guid)Marshal.PtrToStructure(ptr, typeof(Guid));
            LocalFree(ptr);
            sts = PowerWriteACValueIndex(IntPtr.Zero, ref schemeGuid, ref GUID_SLEEP_SUBGROUP, ref GUID_HIBERNATE_TIMEOUT, acValue);
            sts = PowerWriteDCValueIndex(IntPtr.Zero, ref schemeGuid, ref GUID_SLEEP_SUBGROUP, ref GUID_HIBERNATE_TIMEOUT, dcValue);
            // Writing an index does not change the behaviour already in force. The active scheme
            // is set again so the new timeouts take effect.
            sts = PowerSetActiveScheme(IntPtr.Zero, ref schemeGuid);
            return (0);
        }

        /// <summary>
        /// Set the AC and DC values of the disk powerdown timeout in the active power scheme
        /// </summary>
        public static int SetActivePowerScheme(Guid schemeGuid, uint acValue, uint dcValue)
        {
            // Matches SetActiveHibernateScheme, but targets the disk power-down timeout.
            IntPtr ptr;
            UInt32 sts = PowerGetActiveScheme(IntPtr.Zero, out ptr);
            if (sts != (uint)0)
            {
                return (-1);
            }
            schemeGuid = (Guid)Marshal.PtrToStructure(ptr, typeof(Guid));
            LocalFree(ptr);
            sts = PowerWriteACValueIndex(IntPtr.Zero, ref schemeGuid, ref GUID_DISK_SUBGROUP, ref GUID_DISK_POWERDOWN_TIMEOUT, acValue);
            sts = PowerWriteDCValueIndex(IntPtr.Zero, ref schemeGuid, ref GUID_DISK_SUBGROUP, ref GUID_DISK_POWERDOWN_TIMEOUT, dcValue);
            // Re-applying the active scheme makes the written disk timeouts take effect.
            sts = PowerSetActiveScheme(IntPtr.Zero, ref schemeGuid);
            return (0);
        }
        #endregion
    }
}
