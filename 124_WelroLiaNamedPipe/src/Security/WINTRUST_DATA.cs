/*
 * Builds a sequential-layout trust data block for native code that points at a file info structure
 * copied into unmanaged memory. The constructor allocates and fills that memory and fixes the
 * other fields: no UI, no revocation checks, the Verify action and Safer provider flags. Dispose
 * reads the copy back, disposes it, destroys it and frees the block. Copies of this struct hold
 * the same pointer, so only one of them should be disposed.
 */
using System;
using System.Runtime.InteropServices;

namespace WelroLia.NamedPipe.Security
{
    // https://msdn.microsoft.com/en-us/library/windows/desktop/aa388222(v=vs.85).aspx

    [StructLayout(LayoutKind.Sequential)]
    internal struct WINTRUST_DATA : IDisposable
    {
        public uint cbStruct;

        public IntPtr pPolicyCallbackData;
        public IntPtr pSIPClientData;

        public UiChoice dwUIChoice;             // we don't want display the UI
        public RevocationCheckFlags fdwRevocationChecks;    // certificate revocation
        public UnionChoice dwUnionChoice;       // informations about what to verify
        public IntPtr pFile;                    // actual union - WINTRUST_FILE_INFO ptr
        public StateAction dwStateAction;
        public IntPtr hWVTStateData;            // WVT state data for reuse
        private IntPtr pwszURLReference;        // 0 in case of WinTrustActionGenericVerify
        public TrustProviderFlags dwProvFlags;             // options
        public UIContext dwUIContext;

        public WINTRUST_DATA(WINTRUST_FILE_INFO fileInfo)
        {
            // Native code reads cbStruct to learn the structure size, so it is taken from the
            // marshalled layout.
            cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_DATA));
            // The file info is copied into HGlobal memory that this struct owns until Dispose
            // frees it.
            pFile = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINTRUST_FILE_INFO)));
            Marshal.StructureToPtr(fileInfo, pFile, false);
            dwUnionChoice = UnionChoice.File;
            pPolicyCallbackData = IntPtr.Zero;
            pSIPClientData = IntPtr.Zero;
            dwUIChoice = UiChoice.NoUI;
            fdwRevocationChecks = RevocationCheckFlags.None;
            dwStateAction = StateAction.Verify;
            hWVTStateData = IntPtr.Zero;
            pwszURLReference = IntPtr.Zero;
            dwProvFlags = TrustProviderFlags.Safer;
            dwUIContext = UIContext.Execute;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(Boolean disposing)
        {
            // Only the File case was filled in by the constructor; a default value has union
            // choice zero and skips this step.
            if (this.dwUnionChoice == UnionChoice.File)
            {
                // Reads back a managed copy so that WINTRUST_FILE_INFO's own Dispose runs on it
                // before DestroyStructure releases the unmanaged copy's fields.
                WINTRUST_FILE_INFO info = (WINTRUST_FILE_INFO)Marshal.PtrToStructure(this.pFile, typeof(WINTRUST_FILE_INFO));
                info.Dispose();
                Marshal.DestroyStructure(this.pFile, typeof(WINTRUST_FILE_INFO));
            }

            // The block from AllocHGlobal is freed last, after its contents are destroyed, because
            // those contents are read from it.
            Marshal.FreeHGlobal(this.pFile);
        }
    }

}
