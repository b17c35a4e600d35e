using System;
using System.Threading.Tasks;
using Xunit;

namespace ToolFrameworkPackage.Tests;

public class ServicesTests
{
    private sealed class Counter : IInitialize<Counter>
    {
        public int Initialized { get; private set; }

        public Task<Counter> Initialize()
        {
            Initialized++;
            return Task.FromResult(this);
        }
    }

    [Fact]
    public void ToastServiceRaisesTheToast()
    {
        var toasts = new ToastService();
        ToastMessage shown = null;
        toasts.OnToast += t => shown = t;

        toasts.Warning("net", "Network", "Offline", 1000);

        Assert.Equal(ToastType.Warning, shown.Type);
        Assert.Equal("Offline", shown.Message);
        Assert.Equal(1000, shown.DurationMs);
    }

    [Fact]
    public async Task BackgroundInitInitializesOnceAfterTheDelay()
    {
        var delay = new TaskCompletionSource();
        var counter = new Counter();
        var init = new BackgroundInit<Counter>(counter, delay.Task);
        Assert.Equal(0, counter.Initialized);

        delay.SetResult();
        Assert.Same(counter, await init.Instance);
        await init.Instance;
        Assert.Equal(1, counter.Initialized);
    }
}
