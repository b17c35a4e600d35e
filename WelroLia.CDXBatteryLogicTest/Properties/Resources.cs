// Missing members of CDXBatteryLogicTest's (088) WelroLia.Properties.Resources: the two message
// prefixes its error log lines use. The resource file is not in the repo, so they are empty.
namespace WelroLia.Properties
{
    internal static class Resources
    {
        internal static string STR_EXECEPTION_USER_MESSAGE_CDX => string.Empty;

        internal static string STR_EXECEPTION_USER_MESSAGE_UNKNOWN => string.Empty;
    }
}
