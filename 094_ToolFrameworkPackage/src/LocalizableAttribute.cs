/*
 * Attribute allowed on any element that can carry a unit string, which is null by default.
 */
using System;

namespace ToolFrameworkPackage;

[AttributeUsage(AttributeTargets.All)]
public class LocalizableAttribute : System.Attribute
{
    public string Unit { get; }

    public LocalizableAttribute(string unit = null)
    {
        Unit = unit;
    }
}
