using System.Collections;
using System.Reflection;

namespace Skins.Tests;

/// <summary>
/// Test double for the host's wide interfaces: members answer empty values (empty strings and
/// lists, finished tasks, further doubles for interface-typed members), so the UI code that only
/// reads them in passing runs on.
/// </summary>
public class Auto<T> : DispatchProxy where T : class
{
    public static T Create() => DispatchProxy.Create<T, Auto<T>>();

    /// <summary>
    /// A double whose named properties (or methods, written "Name()") answer the given values.
    /// </summary>
    public static T With(params (string Property, object? Value)[] values)
    {
        var proxy = Create();
        foreach (var (property, value) in values) ((Auto<T>)(object)proxy)._values[property] = value;
        return proxy;
    }

    private readonly Dictionary<string, object?> _values = new();

    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
    {
        var name = targetMethod!.Name;
        if (name.StartsWith("set_"))
        {
            _values[name[4..]] = args![0];
            return null;
        }
        if (name.StartsWith("get_") && _values.TryGetValue(name[4..], out var value)) return value;
        if (_values.TryGetValue(name + "()", out var answer)) return answer;
        var result = Empty(targetMethod.ReturnType);
        if (name.StartsWith("get_")) _values[name[4..]] = result;
        return result;
    }

    internal static object? Empty(Type type)
    {
        if (type == typeof(void)) return null;
        if (type == typeof(string)) return string.Empty;
        if (type == typeof(Task)) return Task.CompletedTask;
        if (type == typeof(ValueTask)) return ValueTask.CompletedTask;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var inner = type.GetGenericArguments()[0];
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(inner).Invoke(null, [Empty(inner)]);
        }
        if (type.IsArray) return Array.CreateInstance(type.GetElementType()!, 0);
        if (type.IsValueType) return Activator.CreateInstance(type);
        if (type.IsInterface && type.IsGenericType && typeof(IEnumerable).IsAssignableFrom(type))
        {
            var args = type.GetGenericArguments();
            if (args.Length == 1 && type.IsAssignableFrom(typeof(List<>).MakeGenericType(args[0])))
                return Activator.CreateInstance(typeof(List<>).MakeGenericType(args[0]));
            if (args.Length == 2 && type.IsAssignableFrom(typeof(Dictionary<,>).MakeGenericType(args)))
                return Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(args));
        }
        if (type.IsInterface)
            return typeof(Auto<>).MakeGenericType(type).GetMethod(nameof(Create))!.Invoke(null, null);
        if (!type.IsAbstract && type.GetConstructor(Type.EmptyTypes) is not null && type != typeof(object))
            return Activator.CreateInstance(type);
        return null;
    }
}
