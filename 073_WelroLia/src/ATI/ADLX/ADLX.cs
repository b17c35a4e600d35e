using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ATI.ADLX
{
#region ADL_Structures

    // ADLPMLogSupportInfo - queries the ADL on which sensors it supports

    public struct ADLPMLogSupportInfo
    {
#pragma warning disable CS8618, CS9264
        /// <summary>
        /// SizeConst must stay 256 so the marshalled layout matches the native structure that the
        /// driver fills.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public ushort[] usSensors;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Int32[] ulReserved;
#pragma warning restore CS8618, CS9264

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("{");
            // Lists sensor ids up to the first zero entry, looking at no more than 16 of them.
            for (int ret = 0; ret < 16; ++ret)
            {
                if (usSensors[ret] == 0)
                {
                    break;
                }
                stringBuilder.Append($" {usSensors[ret]}");
            }
            stringBuilder.Append("}");
            return stringBuilder.ToString();
        }
    }

    // starts logging metrics
    // usSensors - set of sensor types to log
    // ulSampleRate Logging sample rate in NANO second

    public struct ADLPMLogStartInput
    {
#pragma warning disable CS8618, CS9264
        /// <summary>
        /// Array sizes and field order define the native layout passed by ref to PMLog_Start, so
        /// they must not change.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public ushort[] usSensors;

        public UInt64 ulSampleRate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public Int32[] ulReserved;
#pragma warning restore CS8618, CS9264

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine($"ulSampleRate:{ulSampleRate}");
            stringBuilder.Append("{");
            // Prints sensor ids up to the first zero entry, looking at no more than 15 of them.
            for (int i = 0; i < 15; i++)
            {
                if (usSensors[i] == 0)
                {
                    break;
                }
                stringBuilder.Append($" {usSensors[i]}");
            }
            stringBuilder.Append("}");
            return stringBuilder.ToString();
        }
    }

    // returns the base address of the logging buffer.

    public struct ADLPMLogStartOutput
    {
#pragma warning disable CS8618, CS9264
        public IntPtr pLoggingAddress;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Int32[] ulReserved;
#pragma warning restore CS8618, CS9264

        public override string ToString()
        {
          StringBuilder stringBuilder = new StringBuilder();
          return stringBuilder.ToString();
        }
    }

#endregion

    /// <summary>
    /// Each ADL entry point is exposed as a nullable delegate property. The property is null when
    /// atiadlxx.dll or that export is absent, so callers must null-check before invoking.
    /// </summary>
    public static class ADL
    {
        private static class NativeMethods
        {
            public const string Atiadlxx_FileName = "atiadlxx.dll";
            public const string Kernel32_FileName = "kernel32.dll";

            #region Windows native functions

            [DllImport(Kernel32_FileName)]
            public static extern IntPtr GetModuleHandle(string lpModuleName);

            #endregion

            #region External ADL functions

            [DllImport(Atiadlxx_FileName)]
            public static extern IntPtr ADL_Main_Control_GetProcAddress(IntPtr pModule, string lpProcName);

            /// <summary>
            /// Returns 1 when the named export exists in the given module.
            /// </summary>
            [DllImport(Atiadlxx_FileName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int ADL_Main_Control_IsFunctionValid(IntPtr pModule, string lpProcName);

            [DllImport(Atiadlxx_FileName)]
            public static extern int ADL_Main_Control_Destroy();


            /// <summary>
            /// Create F-ADL2 device interface for Performance Monitoring ADL APIs.
            /// </summary>
            /// <param name="context">Input Param. F-ADL Context.</param>
            /// <param name="iAdapterIndex">Input Param. Unique GPU Adapter Index.</param>
            /// <param name="phPMLogDevice">Output Param. PMLog Device Interface.</param>
            /// <returns>ADL_OK. The operation succeeded.</returns>
            /// <returns>ADL_ERR_INVALID_PARAM. Inputs are invalid.</returns>
            /// <returns>ADL_WARNING_NO_DATARETURNED. No valid PMLog data was returned.</returns> 
            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Device_PMLog_Device_Create", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ADL2_Device_PMLog_Device_Create2(
                IntPtr context,
                int iAdapterIndex,
                out uint phPMLogDevice);

            /// <summary>
            /// Initialize the ADL/ATI display driver.
            /// <param name="malloc_callback">Input Param. An ADL_MAIN_MALLOC_CALLBACK function pointer used to allocate memory blocks.<param>
            /// <param name="iEnumConnectedAdapters">Input Param. Set ADL_TRUE if ADL should return only connected display device. Set ADL_FALSE iff caller will handle both connected and disconnected display device. Refers AMD Pro Environment Technical Reference Manual for Detail usage.</param>
            /// <param name="context">Output Param. ADL Context handle that will returned.</param>
            /// </summary>
            /// <returns>ADL_OK. The operation succeeded.</returns>
            /// <returns>ADL_ERR_INVALID_PARAM. Invalid Input.</returns> 
            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Main_Control_Create", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ADL2_Main_Control_Create2(
                ADL_Main_Memory_Alloc malloc_callback,
                int iEnumConnectedAdapters,
                out IntPtr context);

            /// <summary>
            /// Get the number of possible adapters.
            /// <param name="context">Input Param. F-ADL Context.</param>
            /// <param name="numAdapters">Output Param. Number of possible adapters.</param>
            /// </summary>
            /// <returns>ADL_OK. The operation succeeded.</returns>
            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Adapter_NumberOfAdapters_Get", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ADL2_Adapter_NumberOfAdapters_Get2(
                IntPtr context,
                out int numAdapters);

            /// <summary>
            /// Get display adapter information.
            /// <param name="context">Input Param. F-ADL Context.</param>
            /// <param name="info">Output Param. Buffer receiving the adapter information.</param>
            /// <param name="inputSize">Input Param. Size of the buffer.</param>
            /// </summary>
            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Adapter_AdapterInfo_Get", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ADL2_Adapter_AdapterInfo_Get2(
                IntPtr context,
                IntPtr info,
                int inputSize);

            /// <summary>
            ///  Allow the system to determine if a particular display adapter is active.  \n
            ///  Adapters that are 'active' are defined to have a connected path. Physical display adapters that are inactive may not show in the display manager UI and are not part of the Windows Desktop.
            /// <param name="context">Input Param. F-ADL Context.</param>
            /// <param name="iAdapterIndex">Input Param. The ADL index handle of the desired adapter (Backlight, inputs, other devices).</param>
            /// <param name="iStatus">Output Param. Returns the current status of the adapter. ADL_FALSE - adapter is not active/connected. ADL_TRUE - adapter is active/connected</param>
            /// </summary>
            /// <returns>ADL_OK. The operation succeeded.</returns>
            /// <returns>ADL_ERR. Failed to get required data</returns>
            /// [IN] [OUT]
            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Adapter_Active_Get", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ADL2_Adapter_Active_Get2(
                IntPtr context,
                int iAdapterIndex,
                ref int iStatus);

            /// <summary>
            /// This function finds all the logging sensors supported by the device.
            /// <param name="context">Input Param. F-ADL Context.</param>
            /// <param name="iAdapterIndex">Input Param. The ADL index handle of the desired adapter (Backlight, inputs, other devices).</param>
            /// <param name="sensorInfo">Output Param. Returns the logging sensors are supported by the device.</param>
            /// </summary>
            /// <returns>ADL_OK. The operation succeeded.</returns>
            /// <returns>ADL_ERR_INVALID_PARAM. Inputs are invalid.</returns>
            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Adapter_PMLog_Support_Get", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ADL2_Adapter_PMLog_Support_Get2(
                IntPtr context,
                int iAdapterIndex,
                out ADLPMLogSupportInfo sensorInfo);

            /// <summary>
            /// This function copies data to the logging buffer of the driver.  For Windows Vista and Windows 7 operating systems this function provides a mechanism for writing custom overdrive metrics to the driver. The buffer allocation is provided through this ADL API.</param>
            /// <param name="context">Input param. ADL context .</param>
            /// <param name="iAdapterIndex">Input param. Logical GPU Index .</param>
            /// <param name="pLoggingInfo">Input param. The set of sensors to log as well as the sampling rate.</param>
            /// <param name="pLoggingOutput">Output param. The base address of the logging buffer.</param>
            /// <param name="ErrorCode">Output parameter. Returns the error code in case of failure. (Ignored if set to NULL).</param>
            /// <returns>ADL_OK. The operation succeeded.</returns>
            /// <returns>ADL_ERR_INVALID_PARAM. Inputs are invalid.</returns>
            /// <returns>ADL_ERR_NOT_SUPPORTED. The machine is currently not installed or currently not supported.</returns>
            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Adapter_PMLog_Start")]
            public static extern int ADL2_Adapter_PMLog_Start2(
                IntPtr context,
                int iAdapterIndex,
                ref ADLPMLogStartInput pLoggingInfo,
                out ADLPMLogStartOutput pLoggingOutput,
                uint ErrorCode);

            /// <summary>
            /// This function is used to stop metric logging and release resource associated with metrics logging in database.
            /// <param name="context">Input param. ADL context .</param>
            /// <param name="iAdapterIndex">Input param. Logical GPU Index .</param>
            /// <param name="hPMLogDevice">Input param. PMLog device handle.</param> 
            /// <returns>ADL_OK. The operation succeeded.</returns>
            /// <returns>ADL_ERR_INVALID_PARAM. Inputs are invalid.</returns>
            /// <returns>ADL_ERR_NOT_SUPPORTED. The machine is currently not installed or currently not supported.</returns>
            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Adapter_PMLog_Stop")]
            public static extern int ADL2_Adapter_PMLog_Stop2(
                IntPtr context, 
                int iAdapterIndex, 
                uint hPMLogDevice);

            [DllImport(Atiadlxx_FileName, EntryPoint = "ADL2_Main_Control_Destroy", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ADL2_Main_Control_Destroy2(IntPtr context);
            #endregion
        }

        /// <summary>
        /// A single instance is created by the static field on first use of the class. Its
        /// constructor does the only probe for atiadlxx.dll.
        /// </summary>
        public class ADLCheckLibrary
        {
            static ADLCheckLibrary ADLCheckLibrary_ = new();

            // All API functions require atiadlxx.dll. The follow method is used to check atiadlxx.dll first.
            private IntPtr ADLLibrary = IntPtr.Zero;

            // Declare constuctor and destructor
            private ADLCheckLibrary()
            {
                try
                {
                    // This P/Invoke call makes the runtime load atiadlxx.dll. GetModuleHandle only
                    // finds modules that are already loaded, so it must come after this call. If
                    // the probe does not return 1, ADLLibrary stays zero.
                    if (1 == NativeMethods.ADL_Main_Control_IsFunctionValid(IntPtr.Zero, "ADL_Main_Control_GetProcAddress"))
                    {
                        ADLLibrary = NativeMethods.GetModuleHandle("atiadlxx.dll");
                    }

                }
                catch (DllNotFoundException) { }
                catch (EntryPointNotFoundException) { }
                catch (Exception) { }
            }

            /// <summary>
            /// Runs at finalization and calls the global destroy only when the library handle was
            /// obtained.
            /// </summary>
            ~ADLCheckLibrary()
            {
                if (IntPtr.Zero != ADLLibrary)
                {
                    NativeMethods.ADL_Main_Control_Destroy();
                }
            }

            /* Check whether function is in atiadlxx.dll.

                Input: function name.
                Return: true - in the dll; false - not in the dll.
            */
            public static bool IsFunctionValid(string functionName)
            {
                bool isFunctionValid = false;
                // The zero check comes first, so the DLL is never called when it was not found.
                if ((IntPtr.Zero != ADLCheckLibrary_.ADLLibrary) && (1 == NativeMethods.ADL_Main_Control_IsFunctionValid(ADLCheckLibrary_.ADLLibrary, functionName)))
                {
                    isFunctionValid = true;
                }
                return isFunctionValid;
            }

            public static IntPtr GetProcAddress(string functionName)
            {
                // Returns IntPtr.Zero when the library handle was not obtained.
                IntPtr ret = IntPtr.Zero;
                if (ADLCheckLibrary_.ADLLibrary != IntPtr.Zero)
                {
                    ret = NativeMethods.ADL_Main_Control_GetProcAddress(ADLCheckLibrary.ADLCheckLibrary_.ADLLibrary, functionName);
                }
                return ret;
            }
        }














#region Constants

        /// <summary>
        /// Successful ADL operation. 
        /// </summary>
        public const int ADL_SUCCESS = 0;

        /// <summary>
        /// Max length for file paths passed to/from ADL. 
        /// </summary>
        public const int ADL_MAX_PATH = 256;

        /// <summary>
        /// Max number of adapters ADL can support.
        /// </summary>
        public const int ADL_MAX_ADAPTERS = 40;

#endregion

#region callback_definitions

        // ADL function definitions
        
        /// <summary> 
        /// A call back function to allocate the buffers which will hold the overdrive log data.
        /// </summary>
        /// <param name="iSize">Memory block size to be allocated.</param>
        /// <returns>IntPtr - Pointer to Memory location for the allocated buffer.</returns>
        ///
        public static ADL_Main_Memory_Alloc ADL_Main_Memory_Alloc = new ADL_Main_Memory_Alloc(_ADL_Main_Memory_Alloc);
        /// <summary>
        /// The static delegate field keeps this callback reachable, so the garbage collector cannot
        /// collect it while native code holds the function pointer. Blocks are allocated with
        /// AllocCoTaskMem.
        /// </summary>
        private static IntPtr _ADL_Main_Memory_Alloc(int iSize)
        {
            return Marshal.AllocCoTaskMem(iSize);
        }
#endregion

        /// <summary>
        /// Create F-ADL2 device interface for Performance Monitoring ADL APIs.
        /// </summary>
        private static ADL2_Device_PMLog_Device_Create? ADL2_Device_PMLog_Device_Create_ = null;
        /// <summary>
        /// The flag is set before the lookup, so a missing export is probed only once. After that,
        /// null is returned without retrying.
        /// </summary>
        private static bool ADL2_Device_PMLog_Device_Create_Check = false;
        public static ADL2_Device_PMLog_Device_Create? ADL2_Device_PMLog_Device_Create
        {
            get
            {
                if (!ADL2_Device_PMLog_Device_Create_Check && ADL2_Device_PMLog_Device_Create_ == null)
                {
                    ADL2_Device_PMLog_Device_Create_Check = true;
                    // nameof yields the property name, which must equal the exported DLL symbol.
                    // Renaming the property breaks the lookup even though the DllImport EntryPoint
                    // still matches.
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Device_PMLog_Device_Create)))
                    {
                        // The P/Invoke method is bound only after the export was confirmed.
                        // Invoking it otherwise would throw EntryPointNotFoundException.
                        ADL2_Device_PMLog_Device_Create_ = NativeMethods.ADL2_Device_PMLog_Device_Create2;
                    }
                }
                return ADL2_Device_PMLog_Device_Create_;
            }
        }

        /// <summary>
        /// Initializes the ADL/ATI display driver.
        /// </summary>
        private static ADL2_Main_Control_Create? ADL2_Main_Control_Create_ = null;
        private static bool ADL2_Main_Control_Create_Check = false;
        /// <summary>
        /// Produces the context handle that every other ADL2 call takes as its first argument.
        /// </summary>
        public static ADL2_Main_Control_Create? ADL2_Main_Control_Create
        {
            get
            {
                if (!ADL2_Main_Control_Create_Check && ADL2_Main_Control_Create_ == null)
                {
                    // Same one-time probe as above: after the first get, a missing export stays
                    // null for the rest of the process.
                    ADL2_Main_Control_Create_Check = true;
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Main_Control_Create)))
                    {
                        ADL2_Main_Control_Create_ = NativeMethods.ADL2_Main_Control_Create2;
                    }
                }
                return ADL2_Main_Control_Create_;
            }
        }

       /// <summary>
        /// Get the number of possible adapters.
        /// </summary>
        private static ADL2_Adapter_NumberOfAdapters_Get? ADL2_Adapter_NumberOfAdapters_Get_ = null;
        private static bool ADL2_Adapter_NumberOfAdapters_Get_Check = false;
        /// <summary>
        /// Reports how many adapter indices can be passed to the per-adapter calls.
        /// </summary>
        public static ADL2_Adapter_NumberOfAdapters_Get? ADL2_Adapter_NumberOfAdapters_Get
        {
            get
            {
                if (!ADL2_Adapter_NumberOfAdapters_Get_Check && ADL2_Adapter_NumberOfAdapters_Get_ == null)
                {
                    ADL2_Adapter_NumberOfAdapters_Get_Check = true;
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Adapter_NumberOfAdapters_Get)))
                    {
                        ADL2_Adapter_NumberOfAdapters_Get_ = NativeMethods.ADL2_Adapter_NumberOfAdapters_Get2;
                    }
                }
                return ADL2_Adapter_NumberOfAdapters_Get_;
            }
        }

        /// <summary>
        /// Get display adapter information.
        /// </summary>
        private static ADL2_Adapter_AdapterInfo_Get ADL2_Adapter_AdapterInfo_Get_ = null;
        private static bool ADL2_Adapter_AdapterInfo_Get_Check = false;
        /// <summary>
        /// Takes a raw buffer pointer plus its size in bytes. The caller owns and sizes the buffer.
        /// </summary>
        public static ADL2_Adapter_AdapterInfo_Get? ADL2_Adapter_AdapterInfo_Get
        {
            get
            {
                if (!ADL2_Adapter_AdapterInfo_Get_Check && ADL2_Adapter_AdapterInfo_Get_ == null)
                {
                    ADL2_Adapter_AdapterInfo_Get_Check = true;
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Adapter_AdapterInfo_Get)))
                    {
                        ADL2_Adapter_AdapterInfo_Get_ = NativeMethods.ADL2_Adapter_AdapterInfo_Get2;
                    }
                }
                return ADL2_Adapter_AdapterInfo_Get_;
            }
        }

        /// <summary>
        ///  Allow the system to determine if a particular display adapter is active
        /// </summary>
        private static ADL2_Adapter_Active_Get? ADL2_Adapter_Active_Get_ = null;
        private static bool ADL2_Adapter_Active_Get_Check = false;
        /// <summary>
        /// iStatus is passed by ref, so the caller supplies the variable that receives the active
        /// flag.
        /// </summary>
        public static ADL2_Adapter_Active_Get? ADL2_Adapter_Active_Get
        {
            get
            {
                if (!ADL2_Adapter_Active_Get_Check && ADL2_Adapter_Active_Get_ == null)
                {
                    ADL2_Adapter_Active_Get_Check = true;
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Adapter_Active_Get)))
                    {
                        ADL2_Adapter_Active_Get_ = NativeMethods.ADL2_Adapter_Active_Get2;
                    }
                }
                return ADL2_Adapter_Active_Get_;
            }
        }

        /// <summary>
        ///  Retrieves the list of logging sensors supported by the device.
        /// </summary>
        private static ADL2_Adapter_PMLog_Support_Get ADL2_Adapter_PMLog_Support_Get_ = null;
        private static bool ADL2_Adapter_PMLog_Support_Get_Check = false;
        /// <summary>
        /// Reports which sensor ids the adapter can log, as a zero-terminated list in usSensors.
        /// </summary>
        public static ADL2_Adapter_PMLog_Support_Get? ADL2_Adapter_PMLog_Support_Get
        {
            get
            {
                if (!ADL2_Adapter_PMLog_Support_Get_Check && ADL2_Adapter_PMLog_Support_Get_ == null)
                {
                    ADL2_Adapter_PMLog_Support_Get_Check = true;
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Adapter_PMLog_Support_Get)))
                    {
                        ADL2_Adapter_PMLog_Support_Get_ = NativeMethods.ADL2_Adapter_PMLog_Support_Get2;
                    }
                }
                return ADL2_Adapter_PMLog_Support_Get_;
            }
        }

        /// <summary>
        ///  Start to collect the data for selected sensors. (note: user must allocate buffer pLoggingAddress which will receive the collected logging data)
        /// </summary>
        private static ADL2_Adapter_PMLog_Start ADL2_Adapter_PMLog_Start_ = null;
        private static bool ADL2_Adapter_PMLog_Start_Check = false;
        /// <summary>
        /// On success, pLoggingOutput carries the base address of the driver's logging buffer.
        /// </summary>
        public static ADL2_Adapter_PMLog_Start? ADL2_Adapter_PMLog_Start
        {
            get
            {
                if (!ADL2_Adapter_PMLog_Start_Check && ADL2_Adapter_PMLog_Start_ == null)
                {
                    ADL2_Adapter_PMLog_Start_Check = true;
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Adapter_PMLog_Start)))
                    {
                        ADL2_Adapter_PMLog_Start_ = NativeMethods.ADL2_Adapter_PMLog_Start2;
                    }
                }
                return ADL2_Adapter_PMLog_Start_;
            }
        }
       
        /// <summary>
        /// Stop to collect data for user configured sensors. Clean the memory allocated when logging starts.
        /// </summary>
        private static ADL2_Adapter_PMLog_Stop ADL2_Adapter_PMLog_Stop_ = null;
        private static bool ADL2_Adapter_PMLog_Stop_Check = false;
        /// <summary>
        /// Takes the PMLog device handle as its last argument.
        /// </summary>
        public static ADL2_Adapter_PMLog_Stop? ADL2_Adapter_PMLog_Stop
        {
            get
            {
                if (!ADL2_Adapter_PMLog_Stop_Check && ADL2_Adapter_PMLog_Stop_ == null)
                {
                    ADL2_Adapter_PMLog_Stop_Check = true;
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Adapter_PMLog_Stop)))
                    {
                        ADL2_Adapter_PMLog_Stop_ = NativeMethods.ADL2_Adapter_PMLog_Stop2;
                    }
                }
                return ADL2_Adapter_PMLog_Stop_;
            }
        }

        /// <summary>
        /// Unloads the ADL/ATI display driver.
        /// </summary>
        private static ADL2_Main_Control_Destroy? ADL2_Main_Control_Destroy_ = null;
        private static bool ADL2_Main_Control_Destroy_Check = false;
        /// <summary>
        /// Releases the context returned by ADL2_Main_Control_Create. No ADL2 call may use that
        /// context afterwards.
        /// </summary>
        public static ADL2_Main_Control_Destroy? ADL2_Main_Control_Destroy
        {
            get
            {
                if (!ADL2_Main_Control_Destroy_Check && ADL2_Main_Control_Destroy_ == null)
                {
                    ADL2_Main_Control_Destroy_Check = true;
                    if (ADLCheckLibrary.IsFunctionValid(nameof(ADL2_Main_Control_Destroy)))
                    {
                        ADL2_Main_Control_Destroy_ = NativeMethods.ADL2_Main_Control_Destroy2;
                    }
                }
                return ADL2_Main_Control_Destroy_;
            }
        }
    }
}
