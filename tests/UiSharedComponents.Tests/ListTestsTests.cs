using System.Collections.Concurrent;
using System.Reflection;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.DialogComponents;
using ZALRIRA.SharedLib.General;

namespace UiSharedComponents.Tests;

public class ListTestsTests : BunitContext
{
    /// <summary>Interface double that answers the named properties and defaults for the rest.</summary>
    public class With<T> : DispatchProxy where T : class
    {
        private Dictionary<string, object?> _values = new();

        public static T Create(Dictionary<string, object?> values)
        {
            var proxy = DispatchProxy.Create<T, With<T>>();
            ((With<T>)(object)proxy)._values = values;
            return proxy;
        }

        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
        {
            var name = targetMethod!.Name.StartsWith("get_") ? targetMethod.Name[4..] : targetMethod.Name;
            if (_values.TryGetValue(name, out var value)) return value;
            var type = targetMethod.ReturnType;
            if (type == typeof(void)) return null;
            if (type == typeof(Task)) return Task.CompletedTask;
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }

    private static IToolContext Loaded(string toolName, string? guiHtml = null) =>
        With<IToolContext>.Create(new()
        {
            ["Instance"] = "0",
            ["Tool"] = With<ITool>.Create(new() { ["ToolName"] = toolName, ["GuiHtml"] = guiHtml, ["Id"] = Guid.NewGuid() }),
        });

    [Fact]
    public void Lists_the_loaded_tests_that_run_without_a_screen()
    {
        var contexts = new ConcurrentDictionary<IToolContextKey, IToolContext>();
        contexts[With<IToolContextKey>.Create(new() { ["Id"] = Guid.NewGuid() })] = Loaded("Memory Test");
        contexts[With<IToolContextKey>.Create(new() { ["Id"] = Guid.NewGuid() })] = Loaded("Keyboard Test", "keyboard.html");
        var loader = With<IToolLoader>.Create(new() { ["ToolContextDictionary"] = contexts });
        Services.AddSingleton(new AppSettings { Framework = With<IToolFramework>.Create(new() { ["ToolLoader"] = loader }) });
        Services.AddSingleton(Fake<IEventLogger>.Create());
        JSInterop.Mode = JSRuntimeMode.Loose;

        var cut = Render<ListTests>();

        cut.WaitForAssertion(() => Assert.Equal(["Memory Test"], cut.FindAll("li").Select(li => li.TextContent)));
    }

    /// <summary>Interface double whose every member fails, as a service that is down.</summary>
    public class Failing<T> : DispatchProxy where T : class
    {
        public static T Create() => DispatchProxy.Create<T, Failing<T>>();

        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) =>
            throw new InvalidOperationException("service unavailable");
    }

    [Fact]
    public void A_failure_fetching_the_test_list_reaches_the_error_boundary()
    {
        var loader = Failing<IToolLoader>.Create();
        Services.AddSingleton(new AppSettings { Framework = With<IToolFramework>.Create(new() { ["ToolLoader"] = loader }) });
        Services.AddSingleton(Fake<IEventLogger>.Create());
        JSInterop.Mode = JSRuntimeMode.Loose;

        var cut = Render<Microsoft.AspNetCore.Components.Web.ErrorBoundary>(ps => ps.AddChildContent<ListTests>());

        cut.WaitForAssertion(() => Assert.Single(cut.FindAll(".blazor-error-boundary")));
    }
}
