using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using ToolFrameworkPackage;
using WelroLia;
using WelroLia.KeyboardEventArgs;
using Xunit;

namespace ToolsInput.Tests;

public class LongKeyboardTests
{
    private static ToolRun NewRun() => new(s =>
    {
        s.AddTransient(f => new LongKeyboardTest(f.GetRequiredService<IToolGuids>(), f.GetRequiredService<IHpProductFamily>(), f.GetRequiredService<Smbios>()));
        s.AddSingleton<ITool>(f => f.GetRequiredService<LongKeyboardTest>());
    });

    private static List<List<KeyboardKey>> Map(params string[][] rows) =>
        rows.Select(r => r.Select(k => new KeyboardKey { key = k, isVisible = true, state = 1 }).ToList()).ToList();

    [Fact]
    public async Task Every_key_pressed_passes_the_keyboard_test()
    {
        var run = NewRun();

        var result = await run.RunAsync(async framework =>
        {
            var data = await run.WaitForDataAsync();
            var args = Assert.IsType<KeyboardTestEventArgs>(data.Data);
            Assert.Equal("Notebook", args.DeviceType);
            // The page sends the key map back with every key pressed and no key left over.
            args.KeyMap = Map(new[] { "Esc", "F1" }, new[] { "A", "S" });
            args.UnpressedKeys = new List<string>();
            framework.FireTestEvent(data.Sender.Id, string.Empty, JsonConvert.SerializeObject(args));
        });

        Assert.Equal(State.Passed, result.ExecutionState);
        var meta = Assert.IsType<KeyboardResultMetaData>(result.MetaData);
        Assert.Equal(0, meta.ToolError);
        Assert.Equal("300", meta.CeementResult);
    }

    [Fact]
    public async Task An_unpressed_key_gets_one_retry_with_its_neighbours_flagged()
    {
        var run = NewRun();

        await run.RunAsync(async framework =>
        {
            var data = await run.WaitForDataAsync();
            var args = (KeyboardTestEventArgs)data.Data;
            args.KeyMap = Map(new[] { "Q", "W", "E" }, new[] { "A", "S", "D" }, new[] { "Z", "X", "C" });
            args.KeyMap[1][1].state = -1;
            framework.FireTestEvent(data.Sender.Id, string.Empty, JsonConvert.SerializeObject(args));

            var retry = (KeyboardTestEventArgs)(await run.WaitForDataAsync(2)).Data;
            Assert.Equal(1, retry.Retries);
            Assert.Equal(new[] { "S" }, retry.UnpressedKeys);
            Assert.Equal((int)KeyStateEnum.PossiblyDefective, retry.KeyMap[0][1].state);
            Assert.Equal((int)KeyStateEnum.PossiblyDefective, retry.KeyMap[1][0].state);
            Assert.Equal((int)KeyStateEnum.Suspicious, retry.KeyMap[1][1].state);
            Assert.True(retry.KeyMap[0][0].isDisabled);
            Assert.False(retry.KeyMap[2][1].isDisabled);
            framework.Cancel();
        });

        Assert.Single(run.Prompts);
    }

    [Fact]
    public async Task A_key_still_unpressed_after_the_retry_is_reported_as_failing()
    {
        var run = NewRun();

        var result = await run.RunAsync(async framework =>
        {
            var data = await run.WaitForDataAsync();
            var args = (KeyboardTestEventArgs)data.Data;
            args.KeyMap = Map(new[] { "Q", "W", "E" }, new[] { "A", "S", "D" }, new[] { "Z", "X", "C" });
            args.KeyMap[1][1].state = -1;
            framework.FireTestEvent(data.Sender.Id, string.Empty, JsonConvert.SerializeObject(args));

            // The retry layout comes back with S still not pressed.
            var retry = (KeyboardTestEventArgs)(await run.WaitForDataAsync(2)).Data;
            retry.KeyMap[1][1].state = -1;
            framework.FireTestEvent(data.Sender.Id, string.Empty, JsonConvert.SerializeObject(retry));
            for (var i = 0; i < 200 && run.Prompts.Count < 2; i++)
            {
                await Task.Delay(25);
            }
            framework.Cancel();
        });

        Assert.Equal(2, run.Prompts.Count);
        var meta = Assert.IsType<KeyboardResultMetaData>(result.MetaData);
        Assert.Equal("S", meta.Failing_Keys);
    }
}
