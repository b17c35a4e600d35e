using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsInput.Tests;

public class UsbTests
{
    private static ToolRun NewRun() => new(s =>
    {
        s.AddTransient<UsbTest>();
        s.AddSingleton<ITool>(f => f.GetRequiredService<UsbTest>());
    });

    [Fact]
    public async Task The_bios_usb_ports_are_shown_and_a_no_answer_fails_with_error_11()
    {
        var run = NewRun();

        var result = await run.RunAsync(async framework =>
        {
            var data = await run.WaitForDataAsync();
            var page = Assert.IsType<DeviceTestTool2Ui>(data.Data);
            // The machine's BIOS lists its USB ports (WMI stand-in): they come sorted by path.
            Assert.Equal("ports", page.Description);
            Assert.Contains(page.Ports, p => p.Name == "Left USB Port 1" && p.DeviceWorking());
            framework.FireTestEvent(data.Sender.Id, string.Empty, "{\"Description\":\"no\"}");
        });

        // The verdict is the metadata's: the user's "no" is error 11 and no acceptable pass.
        Assert.Equal(11, result.MetaData.ToolError);
        Assert.False(result.MetaData.IsAcceptablePass);
    }
}
