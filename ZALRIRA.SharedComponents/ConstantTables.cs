// Constant tables of the shared components: names of commands, pages, CSS classes, tracker ids and
// keys. Their values are not in the repo, so each entry is empty (ids that are parsed as Guids are
// the empty Guid). Members are the ones the components read. The test-controller command names of
// the Help dialog are their own names (they are its dictionary keys and its shown texts).
namespace ZALRIRA.SharedComponents
{
    internal static class TestControllerCommands
    {
        public static readonly string BlueScreen = "BlueScreen";
        public static readonly string ComponentBsod = "ComponentBsod";
        public static readonly string ComponentError = "ComponentError";
        public static readonly string ComponentTest = "ComponentTest";
        public static readonly string DialogBsod = "DialogBsod";
        public static readonly string DialogError = "DialogError";
        public static readonly string ModuleBsod = "ModuleBsod";
        public static readonly string ModuleError = "ModuleError";
        public static readonly string StepErrors = "StepErrors";
        public static readonly string StressBsod = "StressBsod";
        public static readonly string StressError = "StressError";
        public static readonly string TestBarcode = "TestBarcode";
        public static readonly string TestInput = "TestInput";
        public static readonly string TestLog = "TestLog";
        public static readonly string TestMessage = "TestMessage";
        public static readonly string TestModule = "TestModule";
        public static readonly string TestRun = "TestRun";
        public static readonly string TestStep = "TestStep";
        public static readonly string TestStress = "TestStress";
        public static readonly string TestTooltip = "TestTooltip";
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
        public static readonly string DoubleDash = "\u2014";
        public static readonly string DoubleHyphen = "--";
        internal static class GeneralOptions
        {
            public static readonly string AddProduct = "AddProduct";
            public static readonly string AddProductCommand = "--AddProduct";
            public static readonly string DialogHelp = "DialogHelp";
            public static readonly string General = "General";
            public static readonly string Help = "--Help";
            public static readonly string TestCommand = "TestCommand";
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
        public static readonly string SingleHyphen = "-";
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

    internal static class ClickEventNames
    {
        public static readonly string ButtonDocksAndDisplaysMoreInfo = string.Empty;
    }

    internal static class ComponentIds
    {
        public static readonly string PrivacySettingsApplicationLinkButton = string.Empty;
    }

    internal static class PrivacySettingsApplicationAdapter
    {
        internal static class HpPrivacySettingsAdapter
        {
            public static readonly string HpPwSettingsToolId = global::System.Guid.Empty.ToString();
        }
    }

    /// <summary>
    /// Names of support links, read only through nameof.
    /// </summary>
    internal static class Strings
    {
        public static readonly string SmartHealthSupport = string.Empty;
        public static readonly string CustomerSupport = string.Empty;
        public static readonly string VirtualAgent = string.Empty;
    }

    /// <summary>
    /// HTML input types the test prompt switches between.
    /// </summary>
    internal static class HtmlInputTypes
    {
        public const string Text = "text";
        public const string Password = "password";
    }

    internal enum ButtonLayout { Default }

    internal enum FluentSize { Large }

    internal enum IconColor { SuccessGreen }

    internal enum IconLarge { Undefined }

    internal enum LearnMoreLinkType
    {
        [global::System.ComponentModel.Description("Website")]
        Website,
    }

    internal static class ComponentExtensions
    {
        /// <summary>
        /// Replaces only the first occurrence of oldValue.
        /// </summary>
        public static string ReplaceFirst(this string text, string oldValue, string newValue)
        {
            var index = text.IndexOf(oldValue, global::System.StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
        }

        /// <summary>
        /// "TestManager" gives "Test Manager".
        /// </summary>
        public static string CamelCaseToString(this global::System.Enum value)
        {
            return global::System.Text.RegularExpressions.Regex.Replace(value.ToString(), "(?<=[a-z0-9])(?=[A-Z])", " ");
        }

        /// <summary>
        /// The Description attribute of the member, or its name.
        /// </summary>
        public static string GetCustomAttributeDescription(this global::System.Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (global::System.ComponentModel.DescriptionAttribute?)global::System.Attribute.GetCustomAttribute(field, typeof(global::System.ComponentModel.DescriptionAttribute));
            return attribute?.Description ?? value.ToString();
        }
    }

    internal static class SettingsProperty
    {
        /// <summary>
        /// The name of the settings property the expression reads, used as its key.
        /// </summary>
        public static string? GetSettingsKeyName<T>(global::System.Linq.Expressions.Expression<global::System.Func<T, object>> property)
        {
            var body = property.Body is global::System.Linq.Expressions.UnaryExpression unary ? unary.Operand : property.Body;
            return (body as global::System.Linq.Expressions.MemberExpression)?.Member.Name;
        }
    }
}
