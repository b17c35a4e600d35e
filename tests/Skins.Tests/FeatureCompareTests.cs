using Bunit;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;

namespace Skins.Tests;

/// <summary>
/// The system-profile drawer's comparison: both tabs are rendered, only the active one is shown,
/// and select-all goes to the active tab only and is cleared by a tab switch.
/// </summary>
public class FeatureCompareTests : SkinContext
{
    [Fact]
    public void Drawer_compares_in_two_tabs_with_select_all_on_the_active_one()
    {
        var cut = Render<SystemProfileSideDrawer>(p => p.AddCascadingValue("SideDrawer", new SideDrawer { Show = true }));
        var software = cut.FindComponent<SoftwareTab>();
        var hardware = cut.FindComponent<HardwareTab>();
        Assert.True(cut.Find(".feature-compare-panel.hardware").HasAttribute("hidden"));

        cut.Find(".feature-compare-select-all input").Change(true);
        Assert.True(software.Instance.SelectAll);
        Assert.False(hardware.Instance.SelectAll);

        cut.Find(".feature-compare-tab.hardware").Click();
        Assert.True(cut.Find(".feature-compare-panel.software").HasAttribute("hidden"));
        Assert.False(cut.Find(".feature-compare-panel.hardware").HasAttribute("hidden"));
        Assert.False(software.Instance.SelectAll);
        Assert.False(hardware.Instance.SelectAll);
    }
}
