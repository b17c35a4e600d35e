// Missing part of the ADL interop of ThermalProfileCheckOCC (073, ATI.ADLX beside ADLX.cs): the
// delegate types of the ADL entry points (their signatures are those of the NativeMethods imports
// they are bound to) and the adapter-info and performance-log structures the wrapper reads. The
// delegate types live in the parent namespace ATI: ADLX.cs sees them there, while the wrapper's ADL
// class (which imports ATI.ADLX and the static ATI.ADLX.ADL) sees the same names only as ADL's
// entry-point properties.
using System;
using System.Runtime.InteropServices;
using ATI.ADLX;

namespace ATI
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate IntPtr ADL_Main_Memory_Alloc(int size);

    public delegate int ADL2_Main_Control_Create(ADL_Main_Memory_Alloc callback, int enumConnectedAdapters, out IntPtr context);

    public delegate int ADL2_Main_Control_Destroy(IntPtr context);

    public delegate int ADL2_Adapter_NumberOfAdapters_Get(IntPtr context, out int numAdapters);

    public delegate int ADL2_Adapter_AdapterInfo_Get(IntPtr context, IntPtr info, int inputSize);

    public delegate int ADL2_Adapter_Active_Get(IntPtr context, int adapterIndex, ref int status);

    public delegate int ADL2_Device_PMLog_Device_Create(IntPtr context, int adapterIndex, out uint pmLogDevice);

    public delegate int ADL2_Adapter_PMLog_Support_Get(IntPtr context, int adapterIndex, out ADLPMLogSupportInfo sensorInfo);

    public delegate int ADL2_Adapter_PMLog_Start(IntPtr context, int adapterIndex, ref ADLPMLogStartInput loggingInfo, out ADLPMLogStartOutput loggingOutput, uint pmLogDevice);

    public delegate int ADL2_Adapter_PMLog_Stop(IntPtr context, int adapterIndex, uint pmLogDevice);
}

namespace ATI.ADLX
{
    /// <summary>
    /// One adapter as ADL2_Adapter_AdapterInfo_Get reports it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ADLAdapterInfo
    {
        public int Size;
        public int AdapterIndex;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ADL.ADL_MAX_PATH)]
        public string UDID;
        public int BusNumber;
        public int DriverNumber;
        public int FunctionNumber;
        public int VendorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ADL.ADL_MAX_PATH)]
        public string AdapterName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ADL.ADL_MAX_PATH)]
        public string DisplayName;
        public int Present;
        public int Exist;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ADL.ADL_MAX_PATH)]
        public string DriverPath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ADL.ADL_MAX_PATH)]
        public string DriverPathExt;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ADL.ADL_MAX_PATH)]
        public string PNPString;
        public int OSDisplayIndex;
    }

    /// <summary>
    /// The adapter list filled in place by ADL2_Adapter_AdapterInfo_Get.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ADLAdapterInfoArray
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ADL.ADL_MAX_ADAPTERS)]
        public ADLAdapterInfo[] ADLAdapterInfo;
    }

    /// <summary>
    /// The performance log at the address PMLog_Start returns: pairs of sensor id and value in
    /// ulValues, ended by a zero id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ADLPMLogData
    {
        public uint ulVersion;
        public uint ulActiveSampleRate;
        public ulong ulLastUpdated;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public uint[] ulValues;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public uint[] ulReserved;

        /// <summary>
        /// Sensor ids of the performance log (the temperature sensors the wrapper reads).
        /// </summary>
        public enum ADL_PMLOG_SENSORS
        {
            ADL_SENSOR_MAXTYPES = 0,
            ADL_PMLOG_TEMPERATURE_EDGE = 8,
            ADL_PMLOG_TEMPERATURE_HOTSPOT = 27,
            ADL_PMLOG_TEMPERATURE_GFX = 28,
        }
    }
}
