/*
 * A named, categorized set of tool load contexts; RepairMode and Keys are get-only, and ToolGroup
 * computes both from the Tools list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ToolFrameworkPackage
{
    public interface IToolGroup
    {
        ToolGroupEnumerator GroupEnum { get; set; }
        string LocalizedName { get; set; }
        bool IsView { get; set; }
        List<IToolLoadContext> Tools { get; set; }
        string Instructions { get; set; }
        ToolGroupCategory Category { get; set; }

        bool RepairMode { get; }

        List<ToolContextKey> Keys { get; }
    }
}
