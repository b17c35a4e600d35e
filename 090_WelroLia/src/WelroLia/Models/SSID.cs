/*
 * Holds the bindable state of one listed wireless network: its name, whether it is secured, its
 * signal strength, its authentication type and its connecting and connected flags. Each setter
 * goes through SetProperty, which raises a change notification only when the new value differs
 * from the stored one.
 */
using Microsoft.AspNetCore.Components;
using CommunityToolkit.Mvvm.ComponentModel;
using WelroLia.Views;
using ToolFrameworkPackage;

namespace WelroLia.Models
{
    public class SSID : ObservableObject
    {
        string _ssid;
        public string Ssid
        {
            get => _ssid;
            set => SetProperty(ref _ssid, value);
        }

        bool _securityEnabled;
        public bool SecurityEnabled
        {
            get => _securityEnabled;
            set => SetProperty(ref _securityEnabled, value);
        }

        bool _isConnecting;
        public bool IsConnecting
        {
            get => _isConnecting;
            set => SetProperty(ref _isConnecting, value);
        }

        byte _wifiSignalStrength;
        public byte WifiSignalStrength
        {
            get => _wifiSignalStrength;
            set => SetProperty(ref _wifiSignalStrength, value);
        }

        bool _isConnected;
        public bool IsConnected
        {
            get => _isConnected;
            set => SetProperty(ref _isConnected, value);
        }

        WifiAuthenticationType _wifiAuthenticationType;
        public WifiAuthenticationType WifiAuthenticationType
        {
            get => _wifiAuthenticationType;
            set => SetProperty(ref _wifiAuthenticationType, value);
        }
    }
}
