/*
 * Reads and writes single power-setting values in the currently active Windows power scheme
 * through PowrProf. SetValue and GetValue both start with PowerGetActiveScheme, which returns a
 * buffer holding the scheme GUID. They copy the GUID out, write or read the AC or DC value index
 * of one setting, and free the buffer with LocalFree in a finally block. SetValue then
 * re-activates the same scheme so the written value is applied. The GUID constants name disk
 * settings that can be passed as the subgroup and the setting.
 */
using System;
using System.Runtime.InteropServices;

namespace WelroLia
{
    public class PowerSettingsOverride : IDisposable
    {
        /// <summary>
        /// The final int is the value index to store; SetValue passes its value argument here.
        /// </summary>
        [DllImport("PowrProf.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 PowerWriteDCValueIndex(IntPtr RootPowerKey, [MarshalAs(UnmanagedType.LPStruct)]Guid SchemeGuid, [MarshalAs(UnmanagedType.LPStruct)]Guid SubGroupOfPowerSettingsGuid, [MarshalAs(UnmanagedType.LPStruct)]Guid PowerSettingGuid, int AcValueIndex);
        [DllImport("PowrProf.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 PowerWriteACValueIndex(IntPtr RootPowerKey, [MarshalAs(UnmanagedType.LPStruct)]Guid SchemeGuid, [MarshalAs(UnmanagedType.LPStruct)]Guid SubGroupOfPowerSettingsGuid, [MarshalAs(UnmanagedType.LPStruct)]Guid PowerSettingGuid, int AcValueIndex);
        /// <summary>
        /// The read imports take the GUIDs by ref and fill an Int32 buffer; BufferSize gives that
        /// buffer's size in bytes on input.
        /// </summary>
        [DllImport("powrprof.dll")]
        static extern UInt32 PowerReadDCValue(System.IntPtr RootPowerKey, ref Guid SchemeGuid, ref Guid SubGroupOfPowerSettingGuid, ref Guid PowerSettingGuid, ref Int32 Type, ref Int32 Buffer, ref UInt32 BufferSize);
        [DllImport("powrprof.dll")]
        static extern UInt32 PowerReadACValue(System.IntPtr RootPowerKey, ref Guid SchemeGuid, ref Guid SubGroupOfPowerSettingGuid, ref Guid PowerSettingGuid, ref Int32 Type, ref Int32 Buffer, ref UInt32 BufferSize);


        /// <summary>
        /// Takes a pointer to a GUID, so SetValue can pass the buffer from PowerGetActiveScheme
        /// without copying it.
        /// </summary>
        [DllImport("PowrProf.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 PowerSetActiveScheme(IntPtr RootPowerKey, IntPtr SchemeGuid);

        [DllImport("PowrProf.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 PowerGetActiveScheme(IntPtr UserPowerKey, out IntPtr ActivePolicyGuid);

        [DllImport("PowrProf.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 PowerDeleteScheme(IntPtr UserPowerKey, IntPtr SchemeGuid);

        [DllImport("PowrProf.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 PowerDuplicateScheme(IntPtr RootPowerKey, IntPtr SourceSchemeGuid, out IntPtr DestinationSchemeGuid);

        /// <summary>
        /// Frees memory that the power APIs allocate; it returns zero on success, which is why a
        /// nonzero result is treated as failure below.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern UInt32 LocalFree(IntPtr hMem);

        /// <summary>
        /// Chooses whether the plugged-in (AC) or on-battery (DC) value index is read or written.
        /// </summary>
        public enum PowerSourceEnumerator
        {
            AC,
            DC
        }

        public static readonly Guid GUID_DISK_SUBGROUP = new Guid("0012ee47-9041-4b5d-9b77-535fba8b1442");
        public static readonly Guid GUID_DISK_BURST_IGNORE_TIME = new Guid("80e3c60e-bb94-4ad8-bbe0-0d3195efc663");
        public static readonly Guid GUID_DISK_IDLE_TIMEOUT = new Guid("6738e2c4-e8a5-4a42-b16a-e040e769756e");
        public static readonly Guid GUID_DISK_LINK_POWER_ADAPTIVE = new Guid("dab60367-53fe-4fbc-825e-521d069d2456");
        public static readonly Guid GUID_DISK_LINK_POWER_HIPM_DIPM = new Guid("0b2d69d7-a2a1-449c-9680-f91c70521c60");

        /// <summary>
        /// group is passed as the settings subgroup and subGroup as the individual setting, e.g.
        /// GUID_DISK_SUBGROUP and then GUID_DISK_IDLE_TIMEOUT.
        /// </summary>
        public static void SetValue(PowerSettingsOverride.PowerSourceEnumerator source, Guid group, Guid subGroup, int value)
        {
            // Starts at zero so the finally block frees only a buffer the API actually returned.
            var currentScheme = IntPtr.Zero;
            try
            {
                var res = PowerGetActiveScheme(IntPtr.Zero, out currentScheme);
                if (res != 0)
                {
                    throw new System.ComponentModel.Win32Exception();
                }
                // Copies the GUID out so the write calls can take it by value while currentScheme
                // is kept for freeing.
                var schemeGuid = Marshal.PtrToStructure<Guid>(currentScheme);

                if (source == PowerSettingsOverride.PowerSourceEnumerator.AC)
                {
                    res = PowerWriteACValueIndex(IntPtr.Zero, schemeGuid, group, subGroup, value);
                }
                else
                {
                    res = PowerWriteDCValueIndex(IntPtr.Zero, schemeGuid, group, subGroup, value);
                   
                }
                if (res != 0)
                {
                    throw new System.ComponentModel.Win32Exception();
                }
                // The write changes only the stored scheme; re-activating the current scheme
                // applies the new value.
                res = PowerSetActiveScheme(IntPtr.Zero, currentScheme);
                if (res != 0)
                {
                    throw new System.ComponentModel.Win32Exception();
                }
            }
            finally
            {
                if (currentScheme != IntPtr.Zero)
                {
                    var res = LocalFree(currentScheme);
                    if (res != 0)
                    {
                        throw new System.ComponentModel.Win32Exception();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as SetValue but reads one Int32 value; unlike the static
        /// SetValue, this is an instance method.
        /// </summary>
        public int GetValue(PowerSettingsOverride.PowerSourceEnumerator source, Guid group, Guid subGroup)
        {
            var currentScheme = IntPtr.Zero;
            // Receives the value; it stays -1 if the read call leaves the buffer untouched.
            int result = -1;
            try
            {
                var res = PowerGetActiveScheme(IntPtr.Zero, out currentScheme);
                if (res != 0)
                {
                    throw new System.ComponentModel.Win32Exception();
                }
                var schemeGuid = Marshal.PtrToStructure<Guid>(currentScheme);
                // Four bytes, matching the single Int32 passed as the buffer.
                UInt32 size = 4;

                // Receives the value's registry type, which is not inspected afterwards.
                int qdwType = 0;
                if (source == PowerSettingsOverride.PowerSourceEnumerator.AC)
                {
                    PowerReadACValue(IntPtr.Zero, ref schemeGuid, ref group, ref subGroup, ref qdwType, ref result, ref size);
                }
                else
                {
                    PowerReadDCValue(IntPtr.Zero, ref schemeGuid, ref group, ref subGroup, ref qdwType, ref result, ref size);
                }
            }
            finally
            {
                if (currentScheme != IntPtr.Zero)
                {
                    var res = LocalFree(currentScheme);
                    if (res != 0)
                    {
                        throw new System.ComponentModel.Win32Exception();
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Enum declaration order gives AC = 0 and DC = 1.
        /// </summary>
        int AC = Convert.ToInt32(PowerSettingsOverride.PowerSourceEnumerator.AC);
        int DC = Convert.ToInt32(PowerSettingsOverride.PowerSourceEnumerator.DC);
        public void Dispose()
        {
        }

        public void ForcePerfomancePlanOnDC()
        {
            
        }

        

        public void DisableSleepSettingsDC()
        {
        }

        public void RestorePowerPlanDC()
        {
        }

        public void RestoreSleepSettingsDC()
        {
        }
    }
}
