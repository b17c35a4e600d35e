/*
 * Wraps one display adapter reported by the native library. The constructor copies the adapter
 * description and opens a performance-log device, and it sets PMLogSupport only when that device
 * and the sensor-support query both succeed. Start asks the driver to log one sensor and keeps the
 * returned output. Reading then decodes that output's logging address on each call. Stop ends
 * logging once per Start, guarded by the stopped flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ATI.ADLX;

namespace AdlApiWrapper.GPU
{
    public class Adapter
    {
        /// <summary>
        /// Context handle from the creating wrapper. Every native call here passes it together with
        /// AdapterIndex.
        /// </summary>
        private IntPtr context;
        /// <summary>
        /// Log device handle filled by the constructor and passed to Start and Stop. While it is
        /// zero, Stop does nothing.
        /// </summary>
        private UInt32 hDevice;
        private bool stopped;
        public ADLPMLogSupportInfo adlPMLogSupportInfo;
        /// <summary>
        /// Set by Start. Its pLoggingAddress is the native buffer that Reading copies from.
        /// </summary>
        ADLPMLogStartOutput adlPMLogStartOutput;

        public bool PMLogSupport { get; set; } = false;

        public bool Present { get; set; } = false;

        public bool Exist { get; set; } = false;


        public Int32 Reading(ADLPMLogData.ADL_PMLOG_SENSORS sensorType)
        {
            ADLPMLogData logData = new ADLPMLogData();
            // Copies a fresh snapshot of the logging buffer on every call, so the result is the
            // latest sample, not a cached value.
            logData = (ADLPMLogData)Marshal.PtrToStructure(adlPMLogStartOutput.pLoggingAddress, logData.GetType());
            Dictionary<ADLPMLogData.ADL_PMLOG_SENSORS, uint> readingsDict = new Dictionary<ADLPMLogData.ADL_PMLOG_SENSORS, uint>();
            // The buffer holds alternating sensor id and value entries, and a zero id ends the
            // list. For example, entries 5, 60, 0 give one pair: sensor 5 with value 60. Add
            // throws if the same id appears twice.
            for (int i = 0; ((i * 2) < 511) && (logData.ulValues[i * 2] != 0); i++)
            {
                readingsDict.Add((ADLPMLogData.ADL_PMLOG_SENSORS)logData.ulValues[(i * 2)], logData.ulValues[(i * 2) + 1]);
            }

            if (readingsDict.ContainsKey(sensorType))
                return (Int32)readingsDict[sensorType];

            // -1 means the sensor was not in the current snapshot.
            return -1;
        }

        public bool SupportsSensor(ADLPMLogData.ADL_PMLOG_SENSORS sensorType)
        {
            // Checks every entry of the support list without stopping at a zero.
            foreach (UInt16 sensor in adlPMLogSupportInfo.usSensors)
            {
                if (sensor == (UInt16)sensorType)
                    return true;
            }

            return false;
        }

        public void Start(UInt64 sampleRate, ADLPMLogData.ADL_PMLOG_SENSORS sensorType)
        {
            adlPMLogStartOutput = new ADLPMLogStartOutput();
            // Cleared so that a Stop after this Start calls the native stop again.
            stopped = false;

            // An unsupported sensor returns silently, without starting the log or raising an
            // exception.
            if(!SupportsSensor(sensorType))
                return;

            // Start ADL's internal logging, use data pointer
            ADLPMLogStartInput startInput = new ADLPMLogStartInput()
            {
                usSensors = new UInt16[256],
                ulReserved = new int[16]
            };
            // Only one sensor is requested, and the zero written next to it ends the requested
            // list.
            startInput.usSensors[0] = (UInt16)sensorType;
            startInput.usSensors[1] = (UInt16)0;
            startInput.ulSampleRate = sampleRate;

            if (ADL.ADL2_Adapter_PMLog_Start(context, AdapterIndex, ref startInput, out adlPMLogStartOutput, hDevice) != ADL.ADL_SUCCESS)
            {
                // A non-success status from the native start raises an exception instead of
                // returning.
                throw new Exception(Strings.StartingLoggerFailed);
            }

        }

        public void Stop()
        {
            // Needs both the context and the log device. Marking the log as stopped makes a second
            // Stop do nothing.
            if (context != IntPtr.Zero && hDevice != 0 && !stopped)
            {
                ADL.ADL2_Adapter_PMLog_Stop(context, AdapterIndex, hDevice);

                stopped = true;
            }
        }

        public int AdapterIndex { get; set; } = -1;
        public Int32 BusNumber { get; set; } = -1;
        public Int32 DriverNumber { get; set; } = -1;
        public Int32 FunctionNumber { get; set; } = -1;

        public string AdapterName { get; set; } = string.Empty;
        public string DisplayName { get; set; } = string.Empty;

        public string DriverPath { get; set; } = string.Empty;
        public string DriverPathExt { get; set; } = string.Empty;
        public string PNPString { get; set; } = string.Empty;
        public int OSDisplayIndex { get; set; } = -1;

        public Adapter(IntPtr context, ADLAdapterInfo adlAdapterInfo)
        {
            this.context = context;
            AdapterIndex = adlAdapterInfo.AdapterIndex;
            BusNumber = adlAdapterInfo.BusNumber;
            DriverNumber = adlAdapterInfo.DriverNumber;
            FunctionNumber = adlAdapterInfo.FunctionNumber;
            AdapterName = adlAdapterInfo.AdapterName;
            DisplayName = adlAdapterInfo.DisplayName;
            Present = adlAdapterInfo.Present != 0;
            Exist = adlAdapterInfo.Exist != 0;
            DriverPath = adlAdapterInfo.DriverPath;
            DriverPathExt = adlAdapterInfo.DriverPathExt;
            PNPString = adlAdapterInfo.PNPString;
            OSDisplayIndex = adlAdapterInfo.OSDisplayIndex;

            // If either native call fails, the constructor returns early with PMLogSupport still
            // false. The descriptive properties above are filled either way.
            if (ADL.ADL2_Device_PMLog_Device_Create(context, AdapterIndex, out hDevice) != ADL.ADL_SUCCESS)
            {
                return;
            }

            if (ADL.ADL2_Adapter_PMLog_Support_Get(context, AdapterIndex, out adlPMLogSupportInfo) != ADL.ADL_SUCCESS)
            {
                return;
            }

            PMLogSupport = true;
        }
    }
}
