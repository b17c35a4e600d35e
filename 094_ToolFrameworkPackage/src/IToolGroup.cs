/*
 * Defines a contract for a group holding two name strings, a view flag and a replaceable list of
 * ITool items.
 */
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    public interface IToolGroup
    {
        string InvariantName { get; set; }

        string LocalizedName { get; set; }

        bool IsView { get; set; }

        List<ITool> Tools { get; set; }
    }
}
