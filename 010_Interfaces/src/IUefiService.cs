/*
 * Reports UEFI diagnostics status, covering initialization, installation, version and launch
 * outcome, and whether version, BitLocker, fast boot and PIN cycle each meet criteria; one method
 * launches the diagnostics.
 */
namespace Interfaces
{
    public interface IUefiService
    {
        bool IsInitialized { get;  }
        bool UefiCanBeLaunched { get;  }
        bool UefiIsInstalled { get;  }
        string Uefidiagnosticsversion { get;  }
        bool LaunchFailed { get; }
        bool UefiLaunched { get; }

        void LaunchUefiDiagnostics();

        bool Uefidiagnosticsversionmeetscriteria { get; }
        bool Bitlockermeetscriteria { get; }
        bool Fastbootmeetscriteria { get; }
        bool Pincyclemeetscriteria { get; }
    }
}
