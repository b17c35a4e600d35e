/*
 * Owns one unmanaged memory block and frees it with the allocator given at construction, either on
 * Dispose or from the finalizer. The implicit conversion lets callers pass the object where an
 * IntPtr is expected, so it must stay alive until the native call using that pointer returns.
 */
using System;
using System.Runtime.InteropServices;
using WelroLia.NamedPipe.Security;

namespace SureCheck.Security
{
    internal sealed class UnmanagedPointer : IDisposable
    {
        private IntPtr m_ptr;
        private readonly AllocMethod m_meth;
        internal UnmanagedPointer(IntPtr ptr, AllocMethod method)
        {
            m_meth = method;
            m_ptr = ptr;
        }
        ~UnmanagedPointer()
        {
            Dispose(false);
        }
        /// <summary>
        /// Setting m_ptr to zero after freeing makes a second call do nothing; the finalizer passes
        /// false, so finalization is suppressed only by an explicit Dispose.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (m_ptr != IntPtr.Zero)
            {
                if (m_meth == AllocMethod.HGlobal)
                {
                    Marshal.FreeHGlobal(m_ptr);
                }
                else if (m_meth == AllocMethod.CoTaskMem)
                {
                    Marshal.FreeCoTaskMem(m_ptr);
                }
                m_ptr = IntPtr.Zero;
            }
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public static implicit operator IntPtr(UnmanagedPointer ptr)
        {
            return ptr.m_ptr;
        }
    }
}
