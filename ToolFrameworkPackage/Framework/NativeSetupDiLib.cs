// Missing device enable/disable helper used by 076 CIMV2.Win32_VideoController.Enable: the
// SetupAPI property-change call for one device of a device class (Windows only).
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace NativeSetupDiLib
{
    public static class NativeSetupDiDevice
    {
        private const int DIGCF_PRESENT = 0x2;
        private const int DIF_PROPERTYCHANGE = 0x12;
        private const int DICS_ENABLE = 1;
        private const int DICS_DISABLE = 2;
        private const int DICS_FLAG_GLOBAL = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public IntPtr Reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SP_CLASSINSTALL_HEADER
        {
            public int cbSize;
            public int InstallFunction;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SP_PROPCHANGE_PARAMS
        {
            public SP_CLASSINSTALL_HEADER ClassInstallHeader;
            public int StateChange;
            public int Scope;
            public int HwProfile;
        }

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, IntPtr enumerator, IntPtr hwndParent, int flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, int memberIndex, ref SP_DEVINFO_DATA deviceInfoData);

        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool SetupDiGetDeviceInstanceId(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, StringBuilder deviceInstanceId, int deviceInstanceIdSize, out int requiredSize);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiSetClassInstallParams(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, ref SP_PROPCHANGE_PARAMS classInstallParams, int classInstallParamsSize);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiCallClassInstaller(int installFunction, IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

        /// <summary>
        /// Enables or disables the present device of the class whose instance id is the given one;
        /// throws when the device is not found or the change fails.
        /// </summary>
        public static void SetDeviceEnabled(Guid classGuid, string instanceId, bool enable)
        {
            var infoSet = SetupDiGetClassDevs(ref classGuid, IntPtr.Zero, IntPtr.Zero, DIGCF_PRESENT);
            if (infoSet == IntPtr.Zero || infoSet == new IntPtr(-1))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            try
            {
                var data = new SP_DEVINFO_DATA { cbSize = Marshal.SizeOf<SP_DEVINFO_DATA>() };
                for (var i = 0; SetupDiEnumDeviceInfo(infoSet, i, ref data); i++)
                {
                    var id = new StringBuilder(1024);
                    if (!SetupDiGetDeviceInstanceId(infoSet, ref data, id, id.Capacity, out _)
                        || !string.Equals(id.ToString(), instanceId, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    var change = new SP_PROPCHANGE_PARAMS
                    {
                        ClassInstallHeader = new SP_CLASSINSTALL_HEADER { cbSize = Marshal.SizeOf<SP_CLASSINSTALL_HEADER>(), InstallFunction = DIF_PROPERTYCHANGE },
                        StateChange = enable ? DICS_ENABLE : DICS_DISABLE,
                        Scope = DICS_FLAG_GLOBAL,
                        HwProfile = 0,
                    };
                    if (!SetupDiSetClassInstallParams(infoSet, ref data, ref change, Marshal.SizeOf<SP_PROPCHANGE_PARAMS>())
                        || !SetupDiCallClassInstaller(DIF_PROPERTYCHANGE, infoSet, ref data))
                    {
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }

                    return;
                }

                throw new ArgumentException($"Device {instanceId} not found.", nameof(instanceId));
            }
            finally
            {
                SetupDiDestroyDeviceInfoList(infoSet);
            }
        }
    }
}
