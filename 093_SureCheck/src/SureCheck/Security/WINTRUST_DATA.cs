/*
 * Builds the WinVerifyTrust settings block for checking a single file, with no UI, no revocation
 * checks and a plain verify action. The constructor copies the given file info into a new HGlobal
 * block held in pFile. Dispose undoes that by reading the block back, releasing what the file info
 * owns and then freeing the block.
 */
using System;
using System.Runtime.InteropServices;
using WelroLia.NamedPipe.Security;

namespace SureCheck.Security
{
    internal struct WINTRUST_DATA : IDisposable
    {
        public uint cbStruct;
        public IntPtr pPolicyCallbackData;
        public IntPtr pSIPClientData;
        public UiChoice dwUIChoice;
        public RevocationCheckFlags fdwRevocationChecks;
        public UnionChoice dwUnionChoice;
        public IntPtr pFile;
        public StateAction dwStateAction;
        public IntPtr hWVTStateData;
        private readonly IntPtr pwszURLReference;
        public TrustProviderFlags dwProvFlags;
        public UIContext dwUIContext;

        // Use this constructor if you are checking only a file.  This means that you must pass a pointer
        // to a 'WINTRUST_FILE_INFO' structure into the 'WinVerifyTrust' function.
        public WINTRUST_DATA(WINTRUST_FILE_INFO fileInfo)
        {
            // Native size of this layout, which the API reads from the first field of the
            // structure.
            cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_DATA));

            // pFile points at a separate native copy of fileInfo; fDeleteOld is false because the
            // block is freshly allocated and holds nothing to release.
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

        /// <summary>
        /// The struct read back from the block frees its subject GUID in its own Dispose, and
        /// DestroyStructure then frees the marshalled path string; only after both is the block
        /// itself released.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (dwUnionChoice == UnionChoice.File)
            {
                WINTRUST_FILE_INFO info = new WINTRUST_FILE_INFO();
                info = (WINTRUST_FILE_INFO)Marshal.PtrToStructure(this.pFile, typeof(WINTRUST_FILE_INFO));
                info.Dispose();
                Marshal.DestroyStructure(this.pFile, typeof(WINTRUST_FILE_INFO));
            }
            Marshal.FreeHGlobal(this.pFile);
        }
    }
}
