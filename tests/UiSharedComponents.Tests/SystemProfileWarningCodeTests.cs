using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

namespace UiSharedComponents.Tests;

public class SystemProfileWarningCodeTests
{
    [Fact]
    public void A_hardware_change_is_coded_by_its_section_and_read_back_from_the_code()
    {
        var changes = new[] { ("processorcomponent", 1, new Dictionary<string, string>()) };

        var code = SystemProfileWarningCode.GenerateHardwareCode(changes);

        Assert.Equal("H_SP0200000000", code);
        Assert.True(SystemProfileWarningCode.HasAnyHardwareChanges(code));
        Assert.Equal(["ProcessorComponent"], SystemProfileWarningCode.ParseHardwareCode(code));
        Assert.False(SystemProfileWarningCode.HasAnyHardwareChanges(SystemProfileWarningCode.BuildEmptyHardwareCode()));
    }
}
