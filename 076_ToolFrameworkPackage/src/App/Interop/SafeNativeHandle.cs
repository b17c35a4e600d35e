namespace App.Interop;

internal class SafeNativeHandle : Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
{
    public SafeNativeHandle() : base(true) { }

    /// <summary>
    /// Runs only for handles other than 0 and -1; false reports a failed release.
    /// </summary>
    protected override bool ReleaseHandle()
    {
        // do the actual work required to release the wrapped unmanaged resource.
        return NativeMethods.CloseHandle(handle);
    }
}
