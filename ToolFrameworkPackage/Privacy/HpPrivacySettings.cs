namespace ToolFrameworkPackage
{
    /// <summary>
    /// Values of the privacy settings, beside IHpPrivacySettings.
    /// </summary>
    public static class HpPrivacySettings
    {
        /// <summary>
        /// Logged in place of a status the user's privacy choice kept from us.
        /// </summary>
        public const string Rejected = "Rejected";
    }
}
