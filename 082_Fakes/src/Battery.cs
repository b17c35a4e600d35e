/*
 * Stands in for a battery with preset, settable readings and an event that callers trigger by hand
 * through FireInitialEvent. It reports not present by default.
 */
using System;
using ToolFrameworkPackage;

namespace Fakes
{
	public class Battery : IBattery
	{
		public event EventHandler<BatteryEventArgs>? Event;
		public int InstanceId { get; set; }

		public string Location { get; set; } = "Location";
		public string DeviceName { get; set; } = "DeviceName";
		public string Manufacturer { get; set; } = "Manufacturer";
		public string SerialNumber { get; set; } = "SerialNumber";
		public uint Capacity { get; set; } = 2000;
		public uint Voltage { get; set; } = 9120;
		public string Chemistry { get; set; } = "Chemistry";

		public bool IsPresent { get; set; } = false;

		public TimeSpan MinimumEventPeriod { get; set; } = TimeSpan.FromMilliseconds(300);

		public void FireInitialEvent()
		{
			// Raises Event once with a null sender and empty args; with no handler attached
			// nothing happens.
			Event?.Invoke(null, new BatteryEventArgs());
		}

		/// <summary>
		/// A null other yields null, so it matches only when this SerialNumber is also null.
		/// </summary>
		public bool Compare(IBattery other) => SerialNumber == other?.SerialNumber;
}
}
