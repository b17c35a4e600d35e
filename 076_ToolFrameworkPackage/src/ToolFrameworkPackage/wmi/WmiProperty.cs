/*
 * Wraps one PropertyData and converts its value and type through CimConverter on every access
 * rather than caching them.
 */
using System;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class WmiProperty(PropertyData p)
{
    private readonly PropertyData data = p;

    public String Name => data.Name;

    public Object Value => CimConverter.Cim2SystemValue(data);

    public Type SystemType => CimConverter.Cim2SystemType(data);

    /// <summary>
    /// When the value is null, prints only the name, or nothing if skipNull is set. Otherwise
    /// prints the name left-aligned in 30 columns, then the value and its converted type.
    /// </summary>
    public void Dump(bool skipNull)
    {
        if (Value is not { } v)
        {
            if (!skipNull) Console.WriteLine(Name + Ho());
            return;
        }
        Console.WriteLine($"{Name,-30}{ee()}{v}{ResourceStrings.IXVEVO()}{SystemType}{Hp()}");
    }
}
