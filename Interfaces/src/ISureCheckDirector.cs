using System.Collections.Generic;
using ToolFrameworkPackage;

namespace Interfaces
{
    /// <summary>
    /// The director as the SureCheck controllers see it: all tool groups at once.
    /// </summary>
    public interface ISureCheckDirector
    {
        bool HasSystemTests { get; }
        IEnumerable<IToolGroup> ToolGroups();
    }
}
