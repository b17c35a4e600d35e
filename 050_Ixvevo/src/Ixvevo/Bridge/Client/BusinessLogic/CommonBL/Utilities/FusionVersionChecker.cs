/*
 * Decides whether the installed Fusion version meets a module's minimum by comparing major and
 * minor numbers only. Build and revision are ignored. The installed version comes either from the
 * caller or from BaseDiagnosticPackage.FusionVersion.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class FusionVersionChecker
    {
        private Version InstalledFusionVersion;
        private Version MinimumFusionVersion;

        /// <summary>
        /// Fusion version checker
        /// </summary>
        /// <param name="installed">The installed version of fusion</param>
        /// <param name="minimum">The minimum fusion version required for a module</param>

        public FusionVersionChecker(Version installed, Version minimum)
        {
            InstalledFusionVersion = installed;
            MinimumFusionVersion = minimum;
        }

        /// <summary>
        /// The installed version is read from the static BaseDiagnosticPackage.FusionVersion, and
        /// the minimum from the diagnostic.
        /// </summary>
        public FusionVersionChecker(IDiagnostic diagnostic)
        {
            InstalledFusionVersion = BaseDiagnosticPackage.FusionVersion;
            MinimumFusionVersion = diagnostic.MinimumFusionVersion;
        }

        public bool isSupported()
        {
            // For example, installed 2.3 against minimum 2.1 is supported, 1.9 against 2.0 is not,
            // and 2.1.5 against 2.1.9 is supported because build numbers are never compared.
            if (InstalledFusionVersion.Major > MinimumFusionVersion.Major ||
                (InstalledFusionVersion.Major == MinimumFusionVersion.Major && InstalledFusionVersion.Minor >= MinimumFusionVersion.Minor))
            {
                return true;
            }
            else
            { 
                return false; 
            }
        }
    }
}
