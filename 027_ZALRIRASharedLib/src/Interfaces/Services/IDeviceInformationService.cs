/*
 * Declares device lookups: connected and registered device lists asynchronously, and the main
 * system's information synchronously.
 */
using ZALRIRA.SharedLib.Models.DeviceModels;

namespace ZALRIRA.SharedLib.Interfaces.Services
{
	public interface IDeviceInformationService
	{
		Task<List<DeviceInformation>> GetConnectedDevicesAsync();
		DeviceInformation GetMainSystemInfo();
		Task<List<DeviceInformation>> GetRegisteredDevicesAsync();
	}
}
