namespace Common.Constants
{
    /// <summary>
    /// Value names under the application's registry key.
    /// </summary>
    public static class StorageRegistryKeys
    {
        public const string Version = "Version";
        public const string AgeedToPrivacyStatementFlag = "UserAgreedToPrivacyStatement";
    }

    /// <summary>
    /// The "Desktop" DWORD kept for the current user.
    /// </summary>
    public static class Licensing
    {
        public const string DesktopHKCU = @"HKEY_CURRENT_USER\Software\IXVEVO\IxtaRix";
        public const string DesktopKey = "Desktop";
    }

    public static class Registry
    {
        public const string x64CurrentVersionRegistryPath = @"SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion";
        public const string x86CurrentVersionRegistryPath = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        public const string ReleaseId = "ReleaseId";
        public const string SoftwareMicrosoftNarrator = @"HKEY_CURRENT_USER\Software\Microsoft\Narrator\";
        public const string InteractionMouse = "InteractionMouse";
        public const string CoupleNarratorCursorMouse = "CoupleNarratorCursorMouse";
    }

    public static class Extensions
    {
        public const string UserAgent = "UserAgent";
    }
}
