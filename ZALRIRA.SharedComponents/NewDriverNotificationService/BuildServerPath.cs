// Constants of the driver notification service's server paths, as the driver updates drawer
// reads them. Their values are not in the repo: the Mastiff placeholder for a missing value is a
// private-use character that no version string contains, and the Methone "not available" text is
// empty, so version texts are shown as they come.
namespace NewDriverNotificationService.SharedFunctions.BuildServerPath
{
    public static class BuildMastiffServerPath
    {
        public static class MastiffConstants
        {
            public const string MastiffNullValue = "\uE000";
        }
    }

    public static class BuildMethoneServerPath
    {
        public static class MethoneConstants
        {
            public const string MethoneNotAvailable = "";
        }
    }
}
