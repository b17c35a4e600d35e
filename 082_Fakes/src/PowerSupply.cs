/*
 * Power supply fake whose values are read-only and fixed: bay 1, 100 watts, and each string holds
 * its own property name.
 */
using ToolFrameworkPackage;

namespace Fakes
{
	public class PowerSupply : IPowerSupply
	{
		public uint LocationBay { get; } = 1;
		public uint MaximumPowerCapacityWatts { get; } = 100;
		public string Redundant { get; } = "Redundant";
		public string InputVoltageWideRange { get; } = "InputVoltageWideRange";
		public string Status { get; } = "Status";
		public string PowerSupplyIsPresent { get; } = "PowerSupplyIsPresent";
}
}
