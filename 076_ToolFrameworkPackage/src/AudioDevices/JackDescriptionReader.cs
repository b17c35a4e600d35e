/*
 * Reads the jack descriptions of one audio endpoint by activating IKsJackDescription on the device
 * it is given. The activated interface is wrapped in a disposable handle that reads the list. If
 * activation fails, the reader returns an empty list. Dispose releases the COM device passed to
 * the constructor, so that device should not be used after the reader is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WelroLia.Audio.Interop;
using App.Interop;

namespace AudioDevices
{
    internal class JackDescriptionReader : IDisposable
    {
        /// <summary>
        /// This interface id comes from a resource string and is passed by ref to Activate.
        /// </summary>
        private static Guid IID_IKsJackDescription = new Guid(ResourceStrings.Dl());

        private readonly IMMDevice deviceInterface;

        public List<KSJACK_DESCRIPTION> ReadJackDescriptions()
        {
            using (KsJackDescriptionHandle jackDescription = GetJackDescription())
            {
                // A null handle, which means activation failed, turns into a new empty list. The
                // using block disposes the handle after the read, and it also accepts null.
                return jackDescription?.GetJackDescriptions() ?? new List<KSJACK_DESCRIPTION>();
            }
        }

        private KsJackDescriptionHandle GetJackDescription()
        {
            object m_pJackDescription = null;
            try
            {
                // A failing HRESULT becomes an exception that the catch below swallows.
                Marshal.ThrowExceptionForHR(deviceInterface.Activate(ClassContext.ALL, ref IID_IKsJackDescription, out m_pJackDescription));
                return new KsJackDescriptionHandle(m_pJackDescription as IKsJackDescription);
            }
            catch
            {
                // unsupported
            }

            // This is reached only when activation or handle creation threw.
            return null;
        }

        /// <summary>
        /// Handle the managed instance
        /// </summary>
        public JackDescriptionReader(IMMDevice deviceInterface)
        {
            this.deviceInterface = deviceInterface;
        }


        /// <summary>
        /// Clean all managed and unmanaged resources from this object
        /// </summary>
        public void Dispose()
        {
            this.ReleaseInterface(true, deviceInterface);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clean all managed and unmanaged resources
        /// </summary>
        protected virtual void ReleaseInterface(bool disposing, IMMDevice dJ)
        {
            // Dispose passes true, so the device is released only on that path and only if it is
            // not null.
            if (disposing && dJ != null)
            {
                Marshal.ReleaseComObject(dJ);
                dJ = null;
            }
        }
    }
}
