// The part of the CsWin32-generated interop (Windows.Win32) of DiskReadVerify that is missing beside
// src/Windows/Win32 (the package Microsoft.Windows.CsWin32 is not served here): kernel32
// DeviceIoControl with its SafeHandle overload, and the disk geometry structs of winioctl.h.
#pragma warning disable

namespace Windows.Win32
{
    internal static partial class PInvoke
    {
        internal static unsafe global::Windows.Win32.Foundation.BOOL DeviceIoControl(global::System.Runtime.InteropServices.SafeHandle hDevice, uint dwIoControlCode, void* lpInBuffer, uint nInBufferSize, void* lpOutBuffer, uint nOutBufferSize, uint* lpBytesReturned, global::System.Threading.NativeOverlapped* lpOverlapped)
        {
            bool hDeviceAddRef = false;
            try
            {
                hDevice.DangerousAddRef(ref hDeviceAddRef);
                return DeviceIoControl(hDevice.DangerousGetHandle(), dwIoControlCode, lpInBuffer, nInBufferSize, lpOutBuffer, nOutBufferSize, lpBytesReturned, lpOverlapped);
            }
            finally
            {
                if (hDeviceAddRef)
                {
                    hDevice.DangerousRelease();
                }
            }
        }

        [global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern unsafe global::Windows.Win32.Foundation.BOOL DeviceIoControl(global::System.IntPtr hDevice, uint dwIoControlCode, void* lpInBuffer, uint nInBufferSize, void* lpOutBuffer, uint nOutBufferSize, uint* lpBytesReturned, global::System.Threading.NativeOverlapped* lpOverlapped);
    }
}

namespace Windows.Win32.Foundation
{
    internal readonly struct BOOL
    {
        private readonly int value;

        internal BOOL(bool value) => this.value = value ? 1 : 0;

        public static implicit operator bool(BOOL value) => value.value != 0;

        public static implicit operator BOOL(bool value) => new BOOL(value);
    }
}

namespace Windows.Win32.System.Ioctl
{
    internal enum MEDIA_TYPE
    {
        Unknown = 0,
        RemovableMedia = 11,
        FixedMedia = 12,
    }

    internal struct DISK_GEOMETRY
    {
        internal long Cylinders;
        internal MEDIA_TYPE MediaType;
        internal uint TracksPerCylinder;
        internal uint SectorsPerTrack;
        internal uint BytesPerSector;
    }

    internal struct DISK_GEOMETRY_EX
    {
        internal DISK_GEOMETRY Geometry;
        internal long DiskSize;
        internal global::Windows.Win32.__byte_1 Data;
    }
}
