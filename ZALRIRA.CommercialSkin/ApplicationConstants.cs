namespace ZALRIRA.CommercialSkin;

/// <summary>
/// CSS classes and routes of the Commercial layout. The classes that are appended to another
/// start with a space.
/// </summary>
public static class ApplicationConstants
{
    public static class CssClasses
    {
        public const string PageWrapper = "page";
        public const string RightToLeftDirection = " rtl";
        public const string RepairModeWrapperClass = " repair-mode";
        public const string MenuLeft = "menu-left";
        public const string MenuLeftOut = " menu-left-out";
        public const string ContentShifted = "content-shifted";
    }

    /// <summary>
    /// Pages that show the tests while they run.
    /// </summary>
    public static class NavigationRoutes
    {
        public const string HardwareTestRun = "/sys-tests";
        public const string DiagnosticTestRun = "/comp-tests";
    }
}

/// <summary>
/// CSS classes of the side navigation; NavMenu joins them in order, so all but the first start
/// with a space.
/// </summary>
public static class NavBar
{
    public const string AsCss = "nav-bar";
}

public static class NavBarCollapsed
{
    public const string AsCss = " nav-bar-collapsed";
}

public static class NavBarPreventNav
{
    public const string AsCss = " nav-bar-prevent-nav";
}

public static class NavBarRtl
{
    public const string AsCss = " nav-bar-rtl";
}

/// <summary>
/// Section names of the Mastiff offer categories ("Section:..."), one per related products tab.
/// </summary>
public static class SectionNames
{
    public const string DeviceInfoPageCardName = "DeviceInfo";
    public const string ConnectionPageCardName = "Connection";
    public const string WifiPageCardName = "Wifi";
    public const string ZigbeePageCardName = "Zigbee";
}

/// <summary>
/// Event names the layout reports with its tracked clicks.
/// </summary>
public static class HeapEventTypes
{
    public const string ClickAccountDrawer = nameof(ClickAccountDrawer);
}

public static class HeapGeneralEventTypes
{
    public const string CloseDrawer = nameof(CloseDrawer);
}

public static class HeapButtonEventTypes
{
    public const string Toggle = nameof(Toggle);
}
