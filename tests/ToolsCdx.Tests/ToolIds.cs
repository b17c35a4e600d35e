using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using ToolFrameworkPackage;

namespace ToolsCdx.Tests;

/// <summary>
/// The host's tool ids (026 ToolGuids reads them from a hidden table): one fixed id per tool name.
/// </summary>
internal sealed class ToolIds : IToolGuids
{
    public Dictionary<string, Guid> Guids { get; } = new();

    public Guid GetGuid(string name)
    {
        if (!Guids.TryGetValue(name, out var id))
        {
            id = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(name)));
            Guids[name] = id;
        }

        return id;
    }
}
