// Part of the SureCheck host (093): the privacy settings ServiceBuilder registers for
// IHpPrivacySettings. The separate privacy-settings app, its registry key, policy and install
// source are not known in this code base, so the app counts as absent and unmanaged, and the data
// uses follow the user's agreement to the privacy statement that the host keeps in its registry
// (DorlabexRegistry.UserAgreedToPrivacyStatement = 1).
using System;
using System.Threading.Tasks;
using SureCheckApi.Packets;
using ToolFrameworkPackage;

namespace SureCheck
{
    public class HpPrivacySettings : IHpPrivacySettings
    {
        public bool HPPrivacySettingsAppKeyExists => false;

        public bool IsManaged => false;

        public bool AllowMarketing => UserAgreed;

        public bool AllowSupport => UserAgreed;

        public bool AllowProductEnhancement => UserAgreed;

        public bool IsPrivacySettingsAppInstalled => false;

        public Version Version => null;

        public event EventHandler PrivacySettingsChanged;

        public Task<bool> TryWingetPrivacySettingsAppInstall() => Task.FromResult(false);

        private static bool UserAgreed
        {
            get
            {
                try
                {
                    return DorlabexRegistry.GetUserAgreedToPrivacyStatement() == 1;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
