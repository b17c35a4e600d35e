// Stands in for the WinRT Windows.Devices.Geolocation.Geolocator (location access request).
using System.Threading.Tasks;

namespace Windows.Devices.Geolocation
{
    public enum GeolocationAccessStatus
    {
        Unspecified = 0,
        Allowed = 1,
        Denied = 2,
    }

    public sealed class Geolocator
    {
        /// <summary>
        /// The answer the access request gives; a test can set it. This machine has no location
        /// service, so nothing is allowed unless a caller says so.
        /// </summary>
        public static GeolocationAccessStatus AccessStatus { get; set; } = GeolocationAccessStatus.Denied;

        public static Task<GeolocationAccessStatus> RequestAccessAsync() => Task.FromResult(AccessStatus);
    }
}
