// Constant tables of the shared components: names of commands, pages, CSS classes, tracker ids and
// keys. Their values are not in the repo, so each entry is empty (ids that are parsed as Guids are
// the empty Guid). Members are the ones the components read.
namespace ZALRIRA.SharedComponents
{
    internal static class TestControllerCommands
    {
        public static readonly string BlueScreen = string.Empty;
        public static readonly string ComponentBsod = string.Empty;
        public static readonly string ComponentError = string.Empty;
        public static readonly string ComponentTest = string.Empty;
        public static readonly string DialogBsod = string.Empty;
        public static readonly string DialogError = string.Empty;
        public static readonly string ModuleBsod = string.Empty;
        public static readonly string ModuleError = string.Empty;
        public static readonly string StepErrors = string.Empty;
        public static readonly string StressBsod = string.Empty;
        public static readonly string StressError = string.Empty;
        public static readonly string TestBarcode = string.Empty;
        public static readonly string TestInput = string.Empty;
        public static readonly string TestLog = string.Empty;
        public static readonly string TestMessage = string.Empty;
        public static readonly string TestModule = string.Empty;
        public static readonly string TestRun = string.Empty;
        public static readonly string TestStep = string.Empty;
        public static readonly string TestStress = string.Empty;
        public static readonly string TestTooltip = string.Empty;
    }
    internal static class PublicConstants
    {
        public static readonly string ARIAHIDDEN = string.Empty;
        public static readonly string CSSCLASSVIEWCOMPONENT = string.Empty;
        public static readonly string DIVELEMENT = string.Empty;
        public static readonly string HORIZONTALRULEAMPNBSP = string.Empty;
        public static readonly string TFND = string.Empty;
    }
    internal static class Constance
    {
        public static readonly string DoubleDash = string.Empty;
        public static readonly string DoubleHyphen = string.Empty;
        internal static class GeneralOptions
        {
            public static readonly string AddProduct = string.Empty;
            public static readonly string AddProductCommand = string.Empty;
            public static readonly string DialogHelp = string.Empty;
            public static readonly string General = string.Empty;
            public static readonly string Help = string.Empty;
            public static readonly string TestCommand = string.Empty;
        }
    }
    internal static class UbiConstants
    {
        internal static class About
        {
            internal static class ButtonNames
            {
                public static readonly string About_ExportLogs_CommandLink = string.Empty;
            }
            internal static class SubAreaNames
            {
                public static readonly string About_ExportLogs_Area = string.Empty;
            }
        }
        internal static class HgpsAbout
        {
            internal static class ButtonNames
            {
                public static readonly string HgpsAbout_OpenHpSupportWebsite_CommandButton = string.Empty;
            }
            internal static class Constants
            {
                public static readonly string HgpsAbout_SupportWebsite_Url = string.Empty;
            }
            internal static class CssClasses
            {
                public static readonly string HgpsAbout_MoreInformationandUpdates_CommandButton = string.Empty;
            }
            internal static class SubAreaNames
            {
                public static readonly string HgpsAbout_OpenHpSupportWebsite_Area = string.Empty;
            }
        }
        internal static class IxtaRix
        {
            internal static class CssClasses
            {
                public static readonly string IxtaRix_ExportLogs_CommandLink = string.Empty;
            }
        }
    }
    internal static class LocalizationKeys
    {
        internal static class Links
        {
            public static readonly string TouchpadTroubleshootingLinkText = string.Empty;
            public static readonly string WiredMouseTroubleshootingLinkText = string.Empty;
            public static readonly string WirelessMouseTroubleshootingLinkText = string.Empty;
        }
    }
    internal static class ExternalPageTypes
    {
        public static readonly string MicroCenter = string.Empty;
    }
    internal static class SharedPageNames
    {
        public static readonly string MicrophoneTroubleshooting = string.Empty;
        public static readonly string NoSoundFromComputer = string.Empty;
        public static readonly string WiredKbdTroubleshooting = string.Empty;
        public static readonly string WirelessKbdTroubleshooting = string.Empty;
    }
    internal static class SharedPageIds
    {
        public static readonly string Thirdparty = string.Empty;
        public static readonly string UsefulLinks = string.Empty;
    }
    internal static class ToolFrameworkCssClasses
    {
        public static readonly string DarkPopup = string.Empty;
        public static readonly string LightPopup = string.Empty;
    }
    internal static class ToolFrameworkCli
    {
        public static readonly string ROption = string.Empty;
        public static readonly string SingleHyphen = string.Empty;
    }
    internal static class SharedTrackerIds
    {
        internal static class CustomizeAndOptions
        {
            internal static class BiosSystemFirmware
            {
                public static readonly string BiosSystemFirmwareCheckUpdte = string.Empty;
                public static readonly string BiosSystemFirmwareLearnMoreTheatreLink = string.Empty;
            }
        }
    }
    internal static class Routes
    {
        public static readonly string Dashboard = string.Empty;
    }
    internal static class ClickEventsNames
    {
        public static readonly string NavigateToSendAppLogsSideDrawer_UefiDiagnosticsLauncherSideDrawer = string.Empty;
        public static readonly string OpenIxtaRixWebsite_UefiDiagnosticsLauncherSideDrawer = string.Empty;
    }
    internal static class ButtonNames
    {
        public static readonly string About_ExportLogs_CommandLink = string.Empty;
        public static readonly string EditScheduledScanCancelButton = string.Empty;
        public static readonly string EditScheduledScanSaveButton = string.Empty;
        public static readonly string HgpsAbout_OpenHpSupportWebsite_CommandButton = string.Empty;
    }
    internal static class MastiffKeys
    {
        public static readonly string WarrantyStatusCompanionOfferSection = string.Empty;
    }
    internal static class JavascriptFunctions
    {
        public static readonly string GET_IS_ONLINE = string.Empty;
    }
    internal static class PageUrls
    {
        public static readonly string Home = string.Empty;
    }
    internal static class ApplicationRoutes
    {
        public static readonly string UserPreferences = string.Empty;
    }
    internal static class SettingsPropertyName
    {
        public static readonly string RepairMode = string.Empty;
    }

    internal static class TestIdConstants
    {
        public static readonly string CpuStressTestId = global::System.Guid.Empty.ToString();
        public static readonly string ExtNpuStressTestId = global::System.Guid.Empty.ToString();
        public static readonly string FastCpuStressTestId = global::System.Guid.Empty.ToString();
    }

    internal enum EventTrackerEvents
    {
        Ask_the_community,
        presspresspress,
    }
}
