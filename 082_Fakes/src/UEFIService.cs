/*
 * Reports UEFI diagnostics as installed, launched and meeting every criterion.
 */
namespace Fakes
{
    public class UEFIService : Interfaces.IUefiService
    {
        public bool IsInitialized => true;

        public bool UefiCanBeLaunched => true;

        public bool UefiIsInstalled => true;

        public string Uefidiagnosticsversion => "1.1";

        public bool LaunchFailed => false;

        public bool UefiLaunched => true;

        public bool Uefidiagnosticsversionmeetscriteria => true;

        public bool Bitlockermeetscriteria => true;

        public bool Fastbootmeetscriteria => true;

        public bool Pincyclemeetscriteria => true;

        /// <summary>
        /// Does nothing, so every status property keeps its fixed value after a call.
        /// </summary>
        public void LaunchUefiDiagnostics()
        {
        }
    }
}
