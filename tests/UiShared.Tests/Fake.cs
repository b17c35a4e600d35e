using System.Reflection;

namespace UiShared.Tests;

/// <summary>
/// Test double for wide interfaces the code under test only touches in passing: every member
/// returns its type's default value.
/// </summary>
public class Fake<T> : DispatchProxy where T : class
{
    public static T Create() => DispatchProxy.Create<T, Fake<T>>();

    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
    {
        var type = targetMethod!.ReturnType;
        if (type == typeof(void)) return null;
        if (type == typeof(Task)) return Task.CompletedTask;
        return type.IsValueType ? Activator.CreateInstance(type) : null;
    }
}
