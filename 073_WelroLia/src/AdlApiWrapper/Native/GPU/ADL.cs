/*
 * Holds the native library context. Initialize confirms that the needed native entry points are
 * loaded and creates the context, GetAdapters uses it to build Adapter objects for present
 * adapters, and Unload destroys it. Adapters keep their own copy of the handle, which Unload does
 * not reset.
 */
using System;
using System.Collections.Generic;
using ATI.ADLX;
using System.Runtime.InteropServices;
using static ATI.ADLX.ADL;
namespace AdlApiWrapper.Native.GPU
{
    public class ADL
    {
        private IntPtr context = IntPtr.Zero;

        private int numberOfAdapters;
        private ADLAdapterInfoArray osAdapterInfoData;

        public void Initialize()
        {
            context = IntPtr.Zero;

            // If any native function is missing, the code throws before the context is created,
            // leaving context at zero.
            if (ADL2_Adapter_AdapterInfo_Get == null || ADL2_Adapter_Active_Get == null || ADL2_Main_Control_Create == null ||
                ADL2_Device_PMLog_Device_Create == null || ADL2_Adapter_PMLog_Start == null || ADL2_Adapter_PMLog_Stop == null ||
                ADL2_Adapter_PMLog_Support_Get == null || ADL2_Adapter_PMLog_Start == null || ADL2_Main_Control_Destroy == null)
            {
                throw new Exception(Strings.ADLFailed);
            }
            else if (ADL2_Main_Control_Create(ADL_Main_Memory_Alloc, 1, out context) != ADL_SUCCESS)
            {
                throw new Exception(Strings.ADL_Main_Control_Create);
            }
        }

        public List<AdlApiWrapper.GPU.Adapter> GetAdapters()
        {
            List<AdlApiWrapper.GPU.Adapter> gpus = new List<AdlApiWrapper.GPU.Adapter>();

            if (context == IntPtr.Zero)
            {
                // GetAdapters cannot run until Initialize has succeeded.
                throw new Exception(Strings.ADL_Main_Control_Create);
            }

            if ((ADL2_Adapter_NumberOfAdapters_Get(context, out numberOfAdapters) == ADL_SUCCESS) && (numberOfAdapters > 0))
            {
                // Get OS Adapter Info
                int size = Marshal.SizeOf(osAdapterInfoData);
                // The buffer is sized to the managed ADLAdapterInfoArray struct and pre-filled
                // from it, so PtrToStructure can read the native result straight back.
                // numberOfAdapters only gates this step and does not size the buffer.
                IntPtr buffer = Marshal.AllocCoTaskMem(size);
                Marshal.StructureToPtr(osAdapterInfoData, buffer, false);
                if (ADL2_Adapter_AdapterInfo_Get(context, buffer, size) == ADL_SUCCESS)
                {
                    // Convert native data to .NET structure
                    osAdapterInfoData = (ADLAdapterInfoArray)Marshal.PtrToStructure(buffer, osAdapterInfoData.GetType());

                    // Copy Adapter Info
                    foreach (var adapterInfo in osAdapterInfoData.ADLAdapterInfo)
                    {
                        // Only adapters marked present with a non-negative bus number become
                        // Adapter objects.
                        if (adapterInfo.Present != 0 && adapterInfo.BusNumber >= 0)
                        {
                            AdlApiWrapper.GPU.Adapter adapter = new AdlApiWrapper.GPU.Adapter(context, adapterInfo);
                            gpus.Add(adapter);
                        }
                    }
                }

                // Release the allocated memory again
                if (buffer != IntPtr.Zero)
                {
                    // Freed whether or not the info query succeeded. The adapters were built from
                    // the managed copy made by PtrToStructure, not from the buffer.
                    Marshal.FreeCoTaskMem(buffer);
                }
            }

            return gpus;
        }

        public bool IsValid { get; set; }

        public void Unload()
        {
            if (context != IntPtr.Zero)
            {
                ADL2_Main_Control_Destroy(context);
                // Reset so that a second Unload does nothing and GetAdapters throws until
                // Initialize runs again.
                context = IntPtr.Zero;
            }
        }
    }
}
