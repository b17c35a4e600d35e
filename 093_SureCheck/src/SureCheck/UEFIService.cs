using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using Interfaces;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Uefi;

namespace SureCheck
{
    /// <summary>
    /// Class to contain UEFI Service.
    /// </summary>
    public class UEFIService : IUefiService
    {
        private readonly UefiDiagnosticsEventArgs _uefiDiagnosticsStatus;
        private readonly DiagnosticsManager _diagnosticsManager;
        private readonly IPlatform platform;

        public UEFIService(
            BackgroundInit<DiagnosticsManager> diagnosticsManager,
            IPlatform platform)
        {
            // Blocks until the background-initialized manager is ready.
            _diagnosticsManager = diagnosticsManager.Instance.Result;
            // The status is fetched once here. Every property below reads this snapshot, so none
            // of them reflects changes made after construction.
            _uefiDiagnosticsStatus = _diagnosticsManager.GetUefiContext(Guid.Empty, 803);
            this.platform = platform;
        }

        /// <summary>
        /// Gets a value indicating whether current Status is ready and all the criteria are True.
        /// </summary>
        public bool IsInitialized { get { return _uefiDiagnosticsStatus.processName != "NA"; } }

        /// <summary>
        /// Gets a value indicating whether UEFI can be started or not.
        /// </summary>
        public bool UefiCanBeLaunched
        {
            // A process name must be present and all four criteria must hold. An installed tool
            // that fails any one criterion cannot be launched.
            get
            {
                UefiDiagnosticsEventArgs status = _uefiDiagnosticsStatus;
                return !string.IsNullOrEmpty(status.processName) &&
                       status.pincyclemeetscriteria &&
                       status.fastbootmeetscriteria &&
                       status.bitlockermeetscriteria &&
                       status.uefidiagnosticsversionmeetscriteria;
            }
        }

        /// <summary>
        /// Gets a value indicating whether uefi exsited or not.
        /// </summary>
        public bool UefiIsInstalled { get { return !string.IsNullOrEmpty(_uefiDiagnosticsStatus.processName); } }

        /// <summary>
        /// Set only when RunF2 returns false. UefiLaunched is true in that case as well, so callers
        /// check both.
        /// </summary>
        public bool LaunchFailed { get; private set; }

        public bool UefiLaunched { get; private set; }

        public string Uefidiagnosticsversion { get { return _uefiDiagnosticsStatus.uefidiagnosticsversion; } }

        public bool Uefidiagnosticsversionmeetscriteria { get { return _uefiDiagnosticsStatus.uefidiagnosticsversionmeetscriteria; } }

        public bool Bitlockermeetscriteria { get { return _uefiDiagnosticsStatus.bitlockermeetscriteria; } }

        public bool Fastbootmeetscriteria { get { return _uefiDiagnosticsStatus.fastbootmeetscriteria; } }

        public bool Pincyclemeetscriteria { get { return _uefiDiagnosticsStatus.pincyclemeetscriteria; } }

        /// <summary>
        /// Method to launch Uefi Diagnostics efi file.
        /// </summary>
        public void LaunchUefiDiagnostics()
        {
            // Marked before the attempt, so it stays true even when the launch fails.
            UefiLaunched = true;
            if (_diagnosticsManager.RunF2()) // If successful
            {
                // Only a successful RunF2 reaches this reboot, which comes after a ten-second
                // delay.
                platform.Reboot(TimeSpan.FromSeconds(10));
            }
            else
            {
                LaunchFailed = true;
            }
        }
    }
}
