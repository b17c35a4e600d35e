/*
 * A tool plus a read-only duration and repair flag; only Tool is settable.
 */
using System.Xml.Serialization;

namespace ToolFrameworkPackage
{
    public interface IToolLoadContext
    {
        ITool Tool { get; set; }
        System.TimeSpan Duration { get; }
        bool RepairMode { get; }
    }
}
