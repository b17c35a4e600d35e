namespace Helpers
{
    /// <summary>
    /// Fixed texts of the warranty link, QR code and customer feedback; values as the older
    /// SureCheck server code beside it spells them out.
    /// </summary>
    internal static class resources
    {
        internal static string QrCodeDataUriPrefix() => "data:image/gif;base64,";
        internal static string FailureIdPattern() => "[A-Z0-9]{6,6}";
        internal static string FailureIdRegexFormat() => "{0}-{0}-{0}-{0}";

        internal static string WarrantyBaseUrl() => "https://www.vendor.example/embed/uefiwin";
        internal static string WarrantyUrlPath() => "?";
        internal static string CultureCountry() => System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName;
        internal static string FailureIdKey() => "failureId";
        internal static string ProductKey() => "productNo";
        internal static string CountryKey() => "country";
        internal static string OsVersionKey() => "OSversion";
        internal static string BuildVersionKey() => "OSbuild";
        internal static string AppVersionKey() => "DiagVersion";
        internal static string KeyValueSeparator() => "=";
        internal static string QueryParameterSeparator() => "&";
        internal static string VersionSeparator() => ".";

        internal static string DefaultSubcontext() => "Home";
        internal static string SubcontextPrefix() => "";
        internal static string HelpfulYes() => "yes";
        internal static string HelpfulNo() => "no";
        internal static string FeedbackGiven() => "FeedbackGiven";
        internal static string FeedbackNone() => "None";
        internal static string FeedbackNotHelpful() => "NotHelpful";
        internal static string FeedbackPlatform() => "Windows";
        internal static string FeedbackContext() => "HPDiagnostics";
        internal static string Unspecified() => "Unspecified";
    }
}
