using System;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// IHpPrivacySettings interface provides access to IXVEVO privacy settings configuration.
    /// </summary>
    public interface IHpPrivacySettings
    {
        /// <summary>
        /// Gets a value indicating whether the IXVEVO Privacy Settings app registry key exists.
        /// </summary>
        bool HPPrivacySettingsAppKeyExists { get; }

        /// <summary>
        /// Gets a value indicating whether the privacy settings are managed by policy.
        /// </summary>
        bool IsManaged { get; }

        /// <summary>
        /// Gets a value indicating whether marketing data collection is allowed.
        /// </summary>
        bool AllowMarketing { get; }

        /// <summary>
        /// Gets a value indicating whether support data collection is allowed.
        /// </summary>
        bool AllowSupport { get; }

        /// <summary>
        /// Gets a value indicating whether product enhancement data collection is allowed.
        /// </summary>
        bool AllowProductEnhancement { get; }

        /// <summary>
        /// Gets a value indicating whether the IXVEVO Privacy Settings app is installed.
        /// </summary>
        bool IsPrivacySettingsAppInstalled { get; }

        /// <summary>
        /// Gets the version of the IXVEVO privacy settings.
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// Event that is raised when privacy settings are changed.
        /// </summary>
        event EventHandler PrivacySettingsChanged;

        /// <summary>
        /// Attempts to install the IXVEVO Privacy Settings app via winget.
        /// </summary>
        Task<bool> TryWingetPrivacySettingsAppInstall();
    }
}
