/*
 * Attribute that can mark any code element with a single string key.
 */
using System;

namespace ToolFrameworkPackage;

[AttributeUsage(AttributeTargets.All)]
public class CeementAttribute : System.Attribute
{
    public string Key { get; }

    public CeementAttribute(string ceementKey)
    {
        Key = ceementKey;
    }
}
