using System;
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Enumeration of network connection states and results.
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>
        /// UnspecifiedFailure is 0, so default(ConnectionStatus) and an unassigned field read as a
        /// failure rather than as None.
        /// </summary>
        UnspecifiedFailure = 0,
        Success = 1,
        AccessRevoked = 2,
        InvalidCredential = 3,
        NetworkNotAvailable = 4,
        Timeout = 5,
        UnsupportedAuthenticationProtocol = 6,
        /// <summary>
        /// Values 7 to 10 describe connectivity or progress rather than a completed attempt. A
        /// check for Success alone treats Connecting (8) and InternetAccess (9) as not successful.
        /// </summary>
        ConstrainedInternetAccess = 7,
        Connecting = 8,
        InternetAccess = 9,
        LocalAccess = 10,
        /// <summary>
        /// None is 11, not 0. Because every number is explicit, reordering members leaves stored
        /// values unchanged, but changing a number changes what previously stored values mean.
        /// </summary>
        None = 11
    }

    /// <summary>
    /// Precondition class represents a single condition that must be met before an operation.
    /// </summary>
    public class Precondition
    {
        /// <summary>
        /// Gets or sets whether the precondition is met.
        /// </summary>
        public bool IsMet { get; set; }

        /// <summary>
        /// Gets or sets the description of the precondition.
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the settings URI where the precondition can be changed.
        /// </summary>
        public string SettingsUri { get; set; } = string.Empty;
    }

    /// <summary>
    /// PreconditionsEventArgs class represents event arguments carrying a list of preconditions.
    /// </summary>
    public class PreconditionsEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets whether all preconditions are met.
        /// </summary>
        public bool ArePreconditionsMet { get; set; } = true;

        /// <summary>
        /// Gets or sets the list of preconditions.
        /// </summary>
        public List<Precondition> Preconditions { get; set; } = new List<Precondition>();
    }

    /// <summary>
    /// WirelessNetwork class represents information about an available wireless network.
    /// </summary>
    public class WirelessNetwork
    {
        /// <summary>
        /// Gets or sets the SSID (Service Set Identifier) of the wireless network.
        /// </summary>
        public string Ssid { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the signal strength of the wireless network.
        /// </summary>
        public byte WifiSignalStrength { get; set; }

        /// <summary>
        /// Gets or sets whether the system is currently connected to this wireless network.
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>
        /// Gets or sets the authentication type used by the wireless network.
        /// </summary>
        public WifiAuthenticationType WifiAuthenticationType { get; set; }
    }

    /// <summary>
    /// WiFiEventArgs class represents event arguments for WiFi status change events.
    /// </summary>
    public class WiFiEventArgs : PreconditionsEventArgs
    {
        /// <summary>
        /// Gets or sets the current connection state of the WiFi adapter.
        /// </summary>
        public string ConnectionState { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the candidate SSID that is being considered for connection.
        /// </summary>
        public string CandidateSsid { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the currently connected SSID.
        /// </summary>
        public string ConnectedSsid { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the list of available wireless networks.
        /// </summary>
        public List<WirelessNetwork> WirelessNetworkList { get; set; } = new List<WirelessNetwork>();
    }

    /// <summary>
    /// WiFiConnectionRequestArgs class represents arguments for requesting a WiFi connection.
    /// </summary>
    public class WiFiConnectionRequestArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the SSID of the wireless network to connect to.
        /// </summary>
        public string SSID { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the passcode for connecting to the wireless network.
        /// </summary>
        public string PassCode { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets a description of the wireless network.
        /// </summary>
        public string Description { get; set; } = string.Empty;
    }

    /// <summary>
    /// IWiFi interface provides WiFi hardware monitoring and control.
    /// </summary>
    public interface IWiFi : IHardware<WiFiEventArgs>
    {
        /// <summary>
        /// Attempts to connect to a WiFi network with the specified parameters.
        /// </summary>
        /// <param name="args">The WiFi connection request arguments</param>
        void ConnectToWiFiNetwork(WiFiConnectionRequestArgs args);
    }
}
