/*
 * Checks a file's signature through WinVerifyTrust using the generic verify action. The private
 * overload copies the action GUID and a WINTRUST_DATA block into unmanaged memory and makes the
 * call with no owner window. It returns the raw status, which IsTrusted compares with success.
 */
using System;
using System.Runtime.InteropServices;
using WelroLia.NamedPipe.Security;

namespace SureCheck.Security
{
    public static class WinTrust
    {
        [DllImport("Wintrust.dll", PreserveSig = true, SetLastError = false)]
        private static extern uint WinVerifyTrust(IntPtr hWnd, IntPtr pgActionID, IntPtr pWinTrustData);

        private static uint WinVerifyTrust(string fileName)
        {
            Guid wintrust_action_generic_verify_v2 = new Guid("{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}");
            uint result = 0;
            // Use a using statement here so that when WinVerifyTrust completes, we destroy the unmanaged
            // structs appropriately (and thus in the right order)
            using (WINTRUST_FILE_INFO fileInfo = new WINTRUST_FILE_INFO(fileName, Guid.Empty))
            using (UnmanagedPointer guidPtr = new UnmanagedPointer(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Guid))), AllocMethod.HGlobal))
            using (UnmanagedPointer wvtDataPtr = new UnmanagedPointer(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINTRUST_DATA))), AllocMethod.HGlobal))
            {
                WINTRUST_DATA wintrust_data = new WINTRUST_DATA(fileInfo);

                IntPtr pGuid = (IntPtr)guidPtr;
                IntPtr pWVTData = (IntPtr)wvtDataPtr;

                // The API takes pointers, so both structs are copied into native memory first;
                // these blocks stay valid until the using scope ends.
                Marshal.StructureToPtr(wintrust_action_generic_verify_v2, pGuid, true);
                Marshal.StructureToPtr(wintrust_data, pWVTData, true);

                result = WinVerifyTrust(IntPtr.Zero, pGuid, pWVTData);
            }
            return result;
        }

        public static bool IsTrusted(string fileName)
        {
            // A null path is reported as untrusted without calling the native API, and any status
            // other than STATUS_SUCCESS also counts as untrusted.
            if (fileName == null) return false;
            return WinVerifyTrust(fileName) == (uint)NtStatus.STATUS_SUCCESS;
        }
    }
}
