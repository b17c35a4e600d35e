using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using static ToolFrameworkPackage.NativeWifi.Wlan;
using Localized = WelroLia.Localization.LocalizedHpCdxWlanStressTest;
using SSID = WelroLia.Models.SSID;
using TestExecutionStatus = WelroLia.Models.TestExecutionStatus;
using UpdateWirelessViewModelEventArgs = WelroLia.Models.UpdateWirelessViewModelEventArgs;
using ToolFrameworkPackage;
using WelroLia.Services;
using WelroLia.Helper;

namespace WelroLia.ViewModels
{
    public partial class CDXWirelessStressTestViewModel : ToolViewModelBase<CDXWirelessStressTest>
    {
        [ObservableProperty]
        private List<SSID> availableSSIDs = new List<SSID>();

        [ObservableProperty]
        private bool showModal = false;

        [ObservableProperty]
        private SSID selectedSSID = new SSID();

        [ObservableProperty]
        private bool isLocationEnabled = false;

        [ObservableProperty]
        private string networkPassword = string.Empty;

        [ObservableProperty]
        private bool isWifiPasswordValid = true;

        [ObservableProperty]
        private bool isHpConnectionOptimizerInstalled = false;

        [ObservableProperty]
        private string hpConnectionOptimizerStatusMessage;

        [ObservableProperty]
        private string hpConnectionOptimizerQuestion;

        /// <summary>
        /// -1 for both iteration and progress means no test update has arrived yet.
        /// </summary>
        [ObservableProperty]
        private int currentIteration = -1;

        [ObservableProperty]
        private int progress = -1;

        [ObservableProperty]
        private TestExecutionStatus testExecutionStatus;

        private readonly FenvaDexRecoveryInstallerService _fenvaDexRecoveryInstaller;

        public CDXWirelessStressTestViewModel(IServiceInstallerHelper serviceInstallerHelper)
        {
            _fenvaDexRecoveryInstaller = new FenvaDexRecoveryInstallerService(serviceInstallerHelper);
        }

        #region Initialization

        /// <summary>
        /// Initializes the instance of the WirelessStressTestViewModel class. Subscribes to events and retrieves available SSIDs.
        /// </summary>
        /// <param name="test"></param>
        /// <returns></returns>
        public override async Task InitializeAsync(CDXWirelessStressTest test)
        {
            await base.InitializeAsync(test);

            Test.OnUpdateViewModel += OnTestUpdateViewModel;
            Test.SelectedInterfaceChanged += OnSelectedInterfaceChanged;
            // Permission is requested before the SSID list is built, because
            // HandleSelectedInterfaceChange does nothing while IsLocationEnabled is false.
            IsLocationEnabled = await RequestLocationPermissionAsync();
            TestExecutionStatus = TestExecutionStatus.NotStarted;

            // The installer state is read once at startup. After that, only
            // InstallHpConnectionOptimizer changes it.
            InitializeHpConnectionOptimizerState();
            HandleSelectedInterfaceChange();
        }

        #endregion

        #region SSID Management

        /// <summary>
        /// When this method is run, it fetches all the available SSID connections and places it in the
        /// AvailableSSIDs property and sets it in the UI with the SSID button.
        /// </summary>
        [RelayCommand]
        public void GetAllSSIDs()
        {
            // OrderBy is a stable ascending sort, so Reverse puts the strongest signal first and
            // reverses the scan order among networks of equal strength.
            AvailableSSIDs = GetSsidsFromInterface(Test.SelectedInterface)
                .OrderBy(ssid => ssid.WifiSignalStrength)
                .Reverse()
                .ToList();
        }

        /// <summary>
        /// Updates the view model with current iteration progress and test execution status.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventDataUpdate"></param>
        private void OnTestUpdateViewModel(object sender, UpdateWirelessViewModelEventArgs eventDataUpdate)
        {
            CurrentIteration = eventDataUpdate.CurrentIteration;
            // The event progress is cast to int, which drops any fractional part; for example,
            // 42.9 becomes 42.
            Progress = (int)eventDataUpdate.Progress;
            TestExecutionStatus = eventDataUpdate.TestExecutionStatus;
        }

        /// <summary>
        /// Receives the interferace changed event and updates the AvailableSSIDs collection value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedInterfaceChanged(object sender, EventArgs e)
        {
            HandleSelectedInterfaceChange();
        }

        /// <summary>
        /// Handles the selected interface change.
        /// </summary>
        private void HandleSelectedInterfaceChange()
        {
            if (!IsLocationEnabled)
                return;

            // This is the same strongest-first ordering as GetAllSSIDs, so both paths show the
            // list in one order. It only runs when location access was granted, because without it
            // the list is left unchanged.
            AvailableSSIDs = GetSsidsFromInterface(Test.SelectedInterface)
                .OrderBy(ssid => ssid.WifiSignalStrength)
                .Reverse()
                .ToList();
        }

        #endregion

        #region Available SSID Retrieval

        /// <summary>
        /// Fetches all the SSID values that are currently available on the system.
        /// </summary>
        /// <returns>A list of all the SSID values that are currently available.</returns>
        internal List<SSID> GetSsidsFromInterface(ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface wlanInterface)
        {
            try
            {
                var networks = WirelessHelper.GetAvailableNetworks(wlanInterface, Localized.LocStressTest.NoNetworksFound);
                var ssidList = new List<SSID>();

                foreach (var network in networks)
                {
                    // Networks whose SSID text is empty are dropped, so hidden networks never
                    // appear in the list.
                    if (!string.IsNullOrEmpty(network.dot11Ssid.ToString()))
                    {
                        var ssid = new SSID
                        {
                            Ssid = network.dot11Ssid.ToString(),
                            SecurityEnabled = network.securityEnabled,
                            WifiSignalStrength = (byte)network.wlanSignalQuality
                        };
                        ssidList.Add(ssid);
                    }
                }

                return ssidList;
            }
            catch
            {
                Test.CancelTest();
                return new List<SSID>();
            }
        }

        #endregion

        #region Location Permission Handling

        /// <summary>
        /// Requests the necessary permissions to fetch the SSID information.
        /// </summary>
        /// <returns>A boolean that represents whether the permissions have been fetched (true) or not (false).</returns>
        private async Task<bool> RequestLocationPermissionAsync()
        {
            // If the test already has instances, the geolocation prompt is skipped and access is
            // treated as granted.
            if (Test.Instances.Any())
            {
                return true;
            }

            var accessStatus = await Windows.Devices.Geolocation.Geolocator.RequestAccessAsync();

            // Any status other than Allowed, including Denied and Unspecified, counts as no
            // permission.
            if (accessStatus != GeolocationAccessStatus.Allowed)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IXVEVO Connection Optimizer

        /// <summary>
        /// Updates the observable values used to display whether or not the IXVEVO connection optimizer application has been installed.
        /// </summary>
        private void InitializeHpConnectionOptimizerState()
        {
            IsHpConnectionOptimizerInstalled = _fenvaDexRecoveryInstaller.IsInstalled();
            // When the optimizer is already installed, the detection-in-progress message is shown
            // and the install question is cleared.
            HpConnectionOptimizerStatusMessage = IsHpConnectionOptimizerInstalled
                ? Test.Localized.HpConnectionOptimizerDetectionInProgress
                : Test.Localized.HpConnectionOptimizerDetection;
            HpConnectionOptimizerQuestion = IsHpConnectionOptimizerInstalled
                ? Localized.LocStressTest.Empty
                : Test.Localized.HpConnectionOptimizerQuestion;
        }

        /// <summary>
        /// Installs the IXVEVO connection optimizer application.
        /// </summary>
        /// <returns></returns>
        [RelayCommand]
        public async Task InstallHpConnectionOptimizer()
        {
            HpConnectionOptimizerStatusMessage = Test.Localized.HpConnectionOptimizerInstallationInProgress;
            // The question is hidden while installing so it cannot be answered a second time. It
            // is restored after the install finishes if the optimizer is still not installed.
            HpConnectionOptimizerQuestion = string.Empty;

            var result = await _fenvaDexRecoveryInstaller.InstallAsync();
            // Only the INSTALLED result marks the optimizer as installed; every other result
            // leaves it reported as not installed.
            IsHpConnectionOptimizerInstalled = result == FenvaDexRecoveryInstallerState.INSTALLED;
            HpConnectionOptimizerStatusMessage = IsHpConnectionOptimizerInstalled
                ? Test.Localized.HpConnectionOptimizerDetectionInProgress
                : Test.Localized.HpConnectionOptimizerDetection;
            HpConnectionOptimizerQuestion = IsHpConnectionOptimizerInstalled
                ? Localized.LocStressTest.Empty
                : Test.Localized.HpConnectionOptimizerQuestion;
        }

        #endregion

        #region Network Connection and Pinging

        /// <summary>
        /// Attempts to connect to the selected SSID and perform a ping test.
        /// </summary>
        [RelayCommand]
        public void ConnectNetwork()
        {
            if (SelectedSSID == null)
                return;

            var networkDetails = WirelessHelper.GetAvailableNetworks(
                Test.SelectedInterface,
                SelectedSSID.Ssid).FirstOrDefault();

            // The password is checked against the authentication algorithm of the first network
            // that matches the selected SSID. The ping process only starts when this check passes.
            if (!WirelessHelper.IsValidKey(networkDetails.dot11DefaultAuthAlgorithm, NetworkPassword))
            {
                // When the key is rejected, the field is cleared and IsWifiPasswordValid is set to
                // false. ShowModal is derived from that flag, so the dialog stays open to show the
                // error.
                NetworkPassword = Localized.LocStressTest.Empty;
                IsWifiPasswordValid = false;
                ShowModal = !IsWifiPasswordValid;
                return;
            }

            // The dialog is closed before StartPingProcess, which receives the SSID and the
            // password that was just checked.
            ShowModal = false;
            Test.StartPingProcess(SelectedSSID, NetworkPassword);
        }

        /// <summary>
        /// Cancels the network connection attempt and clears the password input.
        /// </summary>
        [RelayCommand]
        private void CancelNetworkConnection()
        {
            ShowModal = false;
            NetworkPassword = string.Empty;
        }

        /// <summary>
        /// Executes when the SSID selection chanes and enables the modal.
        /// </summary>
        [RelayCommand]
        public void OnSSIDSelected(SSID ssid)
        {
            SelectedSSID = ssid;
            // Each new selection starts with an empty password and a valid flag, so an error left
            // from the previous network is not shown.
            NetworkPassword = string.Empty;
            IsWifiPasswordValid = true;
            ShowModal = true;
        }

        #endregion

        #region Test Control

        /// <summary>
        /// Cancels the currently running test.
        /// </summary>
        [RelayCommand]
        internal void CancelTest2()
        {
            // The null-conditional call lets cancel run before InitializeAsync has set Test.
            Test?.CancelTest();
        }

        /// <summary>
        /// Ends the test by cancelling it.
        /// </summary>
        [RelayCommand]
        internal void FinishTest()
        {
            Test?.CancelTest();
        }

        #endregion
    }
}
