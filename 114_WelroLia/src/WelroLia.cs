/*
 * Holds the calibration levels that BatteryDetails.MustCalibrate returns, a check that a named
 * Windows service is running, and TestBattery, which fills every IBattery property from one
 * integer id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;

namespace WelroLia
{
    public enum CalibrateStatus
    {
        NotCalibrate = 0,
        CanCalibrate = 1,
        MustCalibrate = 2
    }
    internal static class BatteryServices
    {
        /// <summary>
        /// Returns true only when a service with exactly this name exists and is Running; a stopped
        /// service gives false, and any exception is logged and also gives false.
        /// </summary>
        internal static bool ServiceInstalled(string serviceName, ToolFrameworkPackage.ITrace trace)
        {
            bool installed = false;

            try
            {
                ServiceController service = ServiceController.GetServices()
                    .FirstOrDefault(s => s.ServiceName == serviceName);

                if (service != null)
                {
                    trace.Info($"{serviceName} Status: {service.Status}");

                    installed = service.Status == ServiceControllerStatus.Running;
                }
            }
            catch (Exception exc)
            {
                trace.Error("Program::ServiceInstalled: Error: " + exc.Message);
            }

            return installed;
        }
    }
    public class TestBattery : ToolFrameworkPackage.IBattery, ToolFrameworkPackage.IHardware<ToolFrameworkPackage.BatteryEventArgs>
    {
        /// <summary>
        /// Location source for TestBattery; only ids 1, 2 and 3 are present.
        /// </summary>
        readonly Dictionary<int, string> names = new Dictionary<int, string>()
        {
            {1,"Primary" },
            {2,"Secondary" },
            {3,"Third" }
        };
        /// <summary>
        /// Every property derives from id: id 2 gives Capacity 2, Location "Secondary" and a
        /// MinimumEventPeriod of 2 ticks. A negative id throws OverflowException at the first
        /// conversion, and any id outside 1 to 3 throws KeyNotFoundException at the Location
        /// lookup.
        /// </summary>
        public TestBattery(int id)
        {
            Capacity = Convert.ToUInt32(id);
            Chemistry = id.ToString();
            DeviceName = id.ToString();
            InstanceId = id;
            IsPresent = true;
            Location = names[id];
            Manufacturer = id.ToString();
            MinimumEventPeriod = new TimeSpan(id);
            SerialNumber = id.ToString();
            Voltage = Convert.ToUInt32(id);

            var handler = Event;
        }
        public uint Capacity
        {
            get;set;
        }
        public string Chemistry
        {
            get;set;
        }
        public string DeviceName
        {
            get;set;
        }
        public event EventHandler<ToolFrameworkPackage.BatteryEventArgs> Event;

        public void FireInitialEvent()
        {
        }

        public int InstanceId
        {
            get;set;
        }
        public bool IsPresent
        {
            get;set;
        }
        public string Location
        {
            get;set;
        }
        public string Manufacturer
        {
            get;set;
        }
        public TimeSpan MinimumEventPeriod
        {
            get;set;
        }
        public string SerialNumber
        {
            get;set;
        }
        public uint Voltage
        {
            get;set;
        }
        /// <summary>
        /// Two batteries match when their serial numbers are equal; a null other compares
        /// SerialNumber with null.
        /// </summary>
        public bool Compare(ToolFrameworkPackage.IBattery other) => SerialNumber == other?.SerialNumber;
    }
}
