/*
 * Contract mapping names to Guids, offering both the dictionary and a lookup by name.
 */
using System;
using System.Collections.Generic;

namespace ToolFrameworkPackage;

public interface IToolGuids
{
    Dictionary<string, Guid> Guids { get; }

    Guid GetGuid(string name);
}
