/*
 * Extends ITool with one extra identifier, the MappedId Guid.
 */
using System;

namespace ToolFrameworkPackage;

public interface IMappedTool : ITool
{
    Guid MappedId { get; }
}
