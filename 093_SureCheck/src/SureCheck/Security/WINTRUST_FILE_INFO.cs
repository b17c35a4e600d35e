/*
 * Describes one file to WinVerifyTrust by its path, with an optional subject GUID copied into its
 * own HGlobal block that Dispose frees.
 */
using System;
using System.Runtime.InteropServices;

namespace SureCheck.Security
{
    internal struct WINTRUST_FILE_INFO : IDisposable
    {
        public uint cbStruct;
        /// <summary>
        /// The path is marshalled as a platform string, so DestroyStructure on a native copy frees
        /// that string.
        /// </summary>
        [MarshalAs(UnmanagedType.LPTStr)]
        public string pcwszFilePath;
        public IntPtr hFile;
        public IntPtr pgKnownSubject;

        public WINTRUST_FILE_INFO(string fileName, Guid subject)
        {
            cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_FILE_INFO));

            pcwszFilePath = fileName;

            // Guid.Empty means there is no known subject, so the pointer stays zero and Dispose
            // has nothing to free.
            if (subject != Guid.Empty)
            {
                pgKnownSubject = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Guid)));
                Marshal.StructureToPtr(subject, pgKnownSubject, true);
            }
            else
            {
                pgKnownSubject = IntPtr.Zero;
            }

            hFile = IntPtr.Zero;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        void Dispose(bool disposing)
        {
            if (pgKnownSubject != IntPtr.Zero)
            {
                Marshal.DestroyStructure(this.pgKnownSubject, typeof(Guid));
                Marshal.FreeHGlobal(this.pgKnownSubject);
            }
        }
    }
}
