// Missing HPSoftwareFramework types of the ToolFrameworkPackage (battery wrappers 018/059/114/120):
// the state of the vendor support framework ("IXVEVO Support Framework", the service the battery
// check tool runs on) that the wrappers wait for before they run. Spellings of one state share its
// value.
using System;
using System.IO;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public enum HPSoftwareFrameworkState
    {
        NotInstalled = 0,
        CheckInProgress = 1,
        InstallationInProgress = 2,
        InProgress = InstallationInProgress,
        INSTALLING = InstallationInProgress,
        Installed = 3,
        INSTALLED = Installed,
        InstalledDORDALIO = Installed,
        Successful = Installed,
        Failed = 4,
    }

    public interface IHPSoftwareFramework
    {
        HPSoftwareFrameworkState InstallationStatus { get; }

        void Install();
    }

    /// <summary>
    /// One per process. Install checks for the framework's installation folder; the framework's
    /// own installer is not part of this program, so a missing framework ends as Failed.
    /// </summary>
    public class HPSoftwareFramework : IHPSoftwareFramework
    {
        private static readonly Lazy<HPSoftwareFramework> instance = new(() => new HPSoftwareFramework());

        public static HPSoftwareFramework Instance => instance.Value;

        /// <summary>
        /// The framework's installation folder.
        /// </summary>
        public static string InstallationFolder { get; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "MellaDor", "IXVEVO Support Framework");

        private HPSoftwareFramework()
        {
        }

        public HPSoftwareFrameworkState InstallationStatus { get; private set; } = HPSoftwareFrameworkState.NotInstalled;

        public void Install()
        {
            if (InstallationStatus == HPSoftwareFrameworkState.Installed || InstallationStatus == HPSoftwareFrameworkState.InstallationInProgress)
            {
                return;
            }

            InstallationStatus = HPSoftwareFrameworkState.CheckInProgress;
            InstallationStatus = Directory.Exists(InstallationFolder) ? HPSoftwareFrameworkState.Installed : HPSoftwareFrameworkState.Failed;
        }
    }
}
