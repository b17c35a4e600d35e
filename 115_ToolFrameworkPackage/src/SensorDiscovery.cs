/*
 * Lists the sensors Windows reports through the Sensor API and stores them in a shared data
 * object. GetSensors maps each sensor's category and type GUIDs to readable text through two
 * lookup tables, falling back to the GUID's text when it has no entry. It also records the raw
 * sensor objects in a static list, and it sorts the result by category text. DoDiscovery then
 * writes the list into the data object when any sensor lacks a matching stored entry.
 */
using AForge.Video.DirectShow;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Sensors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
	/// <summary>
	/// Retrieve sensor data for Proximity, IMU, activity etc.
	/// </summary>
	public class SensorDiscovery : HardwareDiscovery.IHWDiscoverer
    {
        /// <summary>
        /// Shared result holder, written only by DoDiscovery.
        /// </summary>
        public HardwareData<SensorEventArgs> Sensor;
        /// <summary>
        /// Static and refilled on each discovery run, so it holds only the sensors found by the
        /// latest run.
        /// </summary>
        static IList<object> _comSensors = new List<object>();

        /// <summary>
        /// Keys are nullable so that a sensor's CategoryId can be looked up directly.
        /// </summary>
        static readonly Dictionary<Guid?, string> sensorCategories = new Dictionary<Guid?, string>
        {
            { SensorCategories.All, "Everything Else" },
            { SensorCategories.Biometric, "Biometric" },
            { SensorCategories.Electrical, "Electrical" },
            { SensorCategories.PersonalActivity, "Personal Activity" },
            { SensorCategories.Environmental, "Environmental" },
            { SensorCategories.Light, "Light" },
            { SensorCategories.Location, "Location" },
            { SensorCategories.Mechanical, "Mechanical" },
            { SensorCategories.Motion, "Motion" },
            { SensorCategories.Orientation, "Orientation" },
            { SensorCategories.Other, "Other" },
            { SensorCategories.Scanner, "Scanner" },
            { SensorCategories.Unsupported, "Unsupported" }
        };

        /// <summary>
        /// Several types share a label, for example all three compass types map to almost the same
        /// text, so the Type string alone does not always identify the type GUID.
        /// </summary>
        static readonly Dictionary<Guid?, string> sensorTypes = new Dictionary<Guid?, string>
        {
            { SensorTypes.Accelerometer1D, "Acceleration on X-axis" },
            { SensorTypes.Accelerometer2D, "Acceleration on X/Z-axis" },
            { SensorTypes.Accelerometer3D, "Acceleration on X/Y/Z-axis" },
            { SensorTypes.AmbientLight, "Light" },
            { SensorTypes.BarcodeScanner, "Barcode Scanner" },
            { SensorTypes.BooleanSwitch, "Switch" },
            { SensorTypes.BooleanSwitchArray, "Switch Array" },
            { SensorTypes.Compass1D, "Heading RelativeToNorth" },
            { SensorTypes.Compass2D, "Heading Relative To North" },
            { SensorTypes.Compass3D, "Heading Relative To North" },
            { SensorTypes.Custom, "Custom" },
            { SensorTypes.Distance1D, "Distance on X-axis" },
            { SensorTypes.Distance2D, "Distance on X/Z-axis" },
            { SensorTypes.Distance3D, "Distance on X/Y/Z-axis" },
            { SensorTypes.EnvironmentalAtmosphericPressure, "Atmospheric Pressure" },
            { SensorTypes.EnvironmentalHumidity, "Humidity" },
            { SensorTypes.EnvironmentalTemperature, "Temperature" },
            { SensorTypes.Force, "Force" },
            { SensorTypes.Gyrometer1D, "Angular Velocity On X-axis" },
            { SensorTypes.Gyrometer2D, "Angular Velocity On X/Y-axis" },
            { SensorTypes.Gyrometer3D, "Angular Velocity On X/Y/Z-axis" },
            { SensorTypes.HumanProximity, "Human Proximity" },
            { SensorTypes.Pedometer, "Pedometer" },
            { SensorTypes.Strain, "Strain" },
            { SensorTypes.Touch, "Touch" },
            { SensorTypes.Voltage, "Voltage" },
            { SensorTypes.LocationGps, "GPS" },
            { SensorTypes.GravityVector, "Gravity Vector" },
            { SensorTypes.LinearAccelerometer, "Linear Accelerometer" },
            { SensorTypes.RelativeOrientation, "Relative Orientation" },
            { SensorTypes.EnvironmentalWindSpeed, "Wind Speed" },
            { SensorTypes.EnvironmentalWindDirection, "Wind Direction" },
            { SensorTypes.HumanPresence, "Human Presence" },
            { SensorTypes.Inclinometer3D, "Inclinometer 3D" },
            { SensorTypes.Inclinometer2D, "Inclinometer 2D" },
            { SensorTypes.Inclinometer1D, "Inclinometer 1D" },
            { SensorTypes.MotionDetector, "Motion Detector" },
            { SensorTypes.MultivalueSwitch, "Multi-value Switch" },
            { SensorTypes.RfidScanner, "RFID Scanner" },
            { SensorTypes.Scale, "Scale" },
            { SensorTypes.Speedometer, "Speedometer" },
            { SensorTypes.Current, "Current" },
            { SensorTypes.Pressure, "Pressure" },
            { SensorTypes.ActivityDetection, "Activity Detection" }
        };

        /// <summary>
        /// The same data object is kept and updated in place on each run.
        /// </summary>
        public SensorDiscovery(HardwareData<SensorEventArgs> sensor)
        {
            this.Sensor = sensor;
        }

		/// <summary>
		/// Retrieved discovered Sensor information.
		/// </summary>
		/// <returns>A completed task.</returns>
		public Task DoDiscovery()
		{
            var actual = GetSensors();
            // Only one direction is checked: an update happens when a discovered sensor has no
            // Compare match among the stored entries. A stored sensor with no match in the new
            // list does not by itself cause an update.
            if (!actual.All(x => this.Sensor.Data.Any(y => x.Compare(y))))
            {
                Sensor.UpdateData(actual);
            }
			return Task.CompletedTask;
		}

       

        static IList<SensorEventArgs> GetSensors()
        {
            List<SensorEventArgs> sensors = new List<SensorEventArgs>();
            // Clearing first means the static list reflects only this run, shared by every
            // instance of the class.
            _comSensors.Clear();
			try
			{
				// If enumeration itself throws, the outer catch returns whatever was gathered so
				// far, which may be an empty list.
				foreach (Sensor s in SensorManager.GetAllSensors())
				{
					try
					{
						// The raw sensor is added before its details are read, so a sensor whose
						// details throw stays in the static list but is left out of the result.
						_comSensors.Add(s);

						SensorEventArgs info = new SensorEventArgs
						{
							Instance = s.FriendlyName,
							State = s.State.ToString(),
							Category = GetSensorCategory(s.CategoryId),
							Type = GetSensorType(s.TypeId)
						};

						sensors.Add(info);
					}
					catch { }
				}
			}
			catch { }

            // The sort is by category text and is stable, so sensors in the same category keep the
            // order in which enumeration returned them.
            return sensors.OrderBy(x=> x.Category).ToList();
        }

        private static string GetSensorCategory(Guid? c)
        {
            if (sensorCategories.TryGetValue(c, out var result))
            {
                return result;
            }

            // An unknown GUID is reported as its own text, so a new category still shows up rather
            // than being dropped.
            return c.ToString();
        }

        private static string GetSensorType(Guid? t)
        {
            if (sensorTypes.TryGetValue(t, out var result))
            {
                return result;
            }

            // Same fallback as for categories, applied to the type GUID.
            return t.ToString();
        }
    }
}
