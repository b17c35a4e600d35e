/*
 * View model for a wireless module test: it lists the Wi‑Fi networks visible on the test's
 * selected interface, collects a password through a modal, and asks the test to connect.
 * InitializeAsync subscribes to the test's progress and interface‑change events, stores the
 * location‑access result, then triggers the first scan. Scans only run while IsLocationEnabled is
 * true. When the interface already has a connection, the list is narrowed to that network and it
 * is marked IsConnected. Progress and execution status are copied from the test's update events
 * into bindable properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using WelroLia.Helper;
using WelroLia.Models;
using WelroLia.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ToolFrameworkPackage.NativeWifi.Wlan;
using static ToolFrameworkPackage.NativeWifi.WlanClient;
using Windows.Devices.Geolocation;

namespace WelroLia
{
    public partial class CDXWirelessModuleTestViewModel : ToolViewModelBase<CDXWirelessModuleTest>
    {
        /// <summary>
        /// Replaced as a whole by UpdateSSID on each interface change, not edited in place.
        /// </summary>
        [ObservableProperty]
        private List<SSID> availableSSIDs = new List<SSID>();

        [ObservableProperty]
        private bool showModal = false;

        /// <summary>
        /// UpdateSSID can set this to null when no listed network is connected, which is why the
        /// commands check for null.
        /// </summary>
        [ObservableProperty]
        private SSID selectedSSID = new SSID();

        /// <summary>
        /// Null until InitializeAsync finishes; UpdateSSID reads null as false and skips scanning.
        /// </summary>
        [ObservableProperty]
        private bool? isLocationEnabled;

        [ObservableProperty]
        private string networkPassword = string.Empty;

        [ObservableProperty]
        private bool isWifiPasswordValid = true;

        /// <summary>
        /// -1 means no progress has been reported by the test yet.
        /// </summary>
        [ObservableProperty]
        private int progress = -1;

        [ObservableProperty]
        private TestExecutionStatus testExecutionStatus;

        // HW-56471 variable to check whether test is run when launching from tool bar or not
        private bool _containsInterface;

        private RelayCommand cancelTestCommand;

        /// <summary>
        /// Created lazily on first access and reused afterwards.
        /// </summary>
        public IRelayCommand CancelTestCommand => cancelTestCommand ??= new RelayCommand(CancelTest2);

        public CDXWirelessModuleTestViewModel() { }

        public override async Task InitializeAsync(CDXWirelessModuleTest test)
        {
            await base.InitializeAsync(test);
            // Subscriptions come before the location check so no test event is missed while the
            // permission request is awaited.
            Test.OnUpdateViewModel += UpdateUiAsync;
            Test.SelectedInterfaceChanged += Wireless_SelectedInterfaceChanged;
            // This must be set before the manual scan below, or UpdateSSID would return without
            // listing anything.
            IsLocationEnabled = await HasLocationAccess();
            Wireless_SelectedInterfaceChanged(this, null);
        }

        /// <summary>
        /// Asking for Location Access to get available profiles needed to connect to the SSIDs
        /// </summary>
        private async Task<bool> HasLocationAccess()
        {
            // HW-56471: we must not show the location popup since run was initiated from toolbar
            if (_containsInterface)
                return true;

            // Windows 10 specific code
            var status = await Geolocator.RequestAccessAsync();
            // Any status other than Allowed, such as Denied or Unspecified, counts as no access.
            if (status != GeolocationAccessStatus.Allowed)
            {
                return false;
            }

            return true;
        }

        private void UpdateUiAsync(object sender, UpdateWirelessViewModelEventArgs e)
        {

            // Raised by the test to mirror its progress and status in the view.
            Progress = (int)e.Progress;
            TestExecutionStatus = e.TestExecutionStatus;
        }

        private void Wireless_SelectedInterfaceChanged(object sender, EventArgs e)
        {
            UpdateSSID();
        }

        [RelayCommand]
        public Task ConnectNetwork()
        {
            if (SelectedSSID == null)
            {
                return Task.CompletedTask;
            }

            var network = WirelessHelper.GetAvailableNetworks(Test.SelectedInterface, SelectedSSID.Ssid).FirstOrDefault();
            // The key length is checked against the default authentication algorithm of the first
            // network matching the selected SSID.
            var isValidPass = WirelessHelper.IsKeyLengthValid(network.dot11DefaultAuthAlgorithm, NetworkPassword);
            if (!isValidPass)
            {
                // On a bad key the field is cleared, the flag is set false, and ShowModal becomes
                // true, so the password dialog stays open.
                NetworkPassword = string.Empty;
                IsWifiPasswordValid = false;
                ShowModal = !IsWifiPasswordValid;
                return Task.CompletedTask;
            }
            ShowModal = false;
            // Only a key that passed the length check reaches the test.
            Test.ConnectToWifi(SelectedSSID, NetworkPassword);
            return Task.CompletedTask;
        }

        [RelayCommand]
        private void CancelNetworkConnection()
        {
            // Closes the dialog without connecting and drops any typed key.
            ShowModal = false;
            NetworkPassword = string.Empty;
        }

        [RelayCommand]
        public void OnSSIDSelected(SSID ssid)
        {
            SelectedSSID = ssid;
            // Each new selection starts with an empty key and no error shown.
            NetworkPassword = string.Empty;
            IsWifiPasswordValid = true;
            // Checkmark next to connected SSID prevents this call ( disabled )
            ShowModal = !ssid.IsConnected;
        }

        [RelayCommand]
        public void NextConnected()
        {
            if (SelectedSSID == null)
            {
                return;
            }
            // Sends an empty key, for a network that needs no password entry.
            Test.ConnectToWifi(SelectedSSID, string.Empty);
        }


        internal List<SSID> GetVisibleSsids(WlanInterface networkInterface)
        {
            try
            {
                // Each entry with a non‑empty SSID becomes an SSID model with its security flag
                // and signal quality.
                List<WlanAvailableNetwork> availableNetworks = WirelessHelper.GetAvailableNetworks(networkInterface, CommonTerminology.String_8099);
                List<SSID> availableSSIDs = new List<SSID>();
                foreach (WlanAvailableNetwork ssid in availableNetworks)
                {
                    if (!string.IsNullOrEmpty(ssid.dot11Ssid.ToString()))
                    {
                        // Signal quality is cast to a byte for the model.
                        SSID wifi = new SSID
                        {
                            Ssid = ssid.dot11Ssid.ToString(),
                            SecurityEnabled = ssid.securityEnabled,
                            WifiSignalStrength = (byte)ssid.wlanSignalQuality
                        };
                        availableSSIDs.Add(wifi);
                    }
                }
                return availableSSIDs;
            }
            catch
            {
                // Any failure while scanning cancels the whole test and leaves the list empty.
                Test.CancelTest();
                return new List<SSID>();
            }
        }

        private List<SSID> GetAvailableNetworks(WlanInterface networkInterface)
        {
            var availableNetworks = GetVisibleSsids(networkInterface);
            var connectedSSID = GetConnectedSSID(networkInterface);
            if (string.IsNullOrWhiteSpace(connectedSSID))
            {
                return availableNetworks;
            }
            //[PCR] 042836: added string.Equals with ignore case.
            var network = availableNetworks.Where(ssid => string.Equals(ssid.Ssid, connectedSSID, StringComparison.CurrentCultureIgnoreCase))?.ToList();
            // If the connected name is not among the visible networks, the full list is returned
            // with nothing marked connected.
            if (network.Count == 0)
            {
                return availableNetworks;
            }
            network.ForEach(ssid => ssid.IsConnected = true);
            return network;
        }

        /// <summary>
        /// Get current profileName assigned to an interface
        /// </summary>
        private static string GetConnectedSSID(WlanInterface networkInterface)
        {
            // No interface, or an interface that is not in the Connected state, yields null, so
            // the full list is shown.
            if (networkInterface == null || networkInterface.InterfaceState != WlanInterfaceState.Connected)
            {
                return null;
            }
            // The connection's profile name, not its raw SSID, is what gets compared against the
            // listed SSIDs.
            return !string.IsNullOrWhiteSpace(networkInterface.CurrentConnection.profileName) ? networkInterface.CurrentConnection.profileName: null;
        }
        private void UpdateSSID()
        {
            // Without location access, the existing list and selection are left as they are.
            if (!IsLocationEnabled.GetValueOrDefault())
            {
                return;
            }
            AvailableSSIDs = GetAvailableNetworks(Test.SelectedInterface);
            // Preselects the connected network, or null if none is connected.
            SelectedSSID = AvailableSSIDs.FirstOrDefault(x => x.IsConnected);
            NetworkPassword = string.Empty;
            IsWifiPasswordValid = true;
            ShowModal = false;
        }

        internal void CancelTest2()
        {
            // Does nothing if no test is attached yet.
            Test?.CancelTest();
        }
    }
}
