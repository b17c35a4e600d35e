/*
 * Extends the tool group contract with a settable category.
 */
using ToolFrameworkPackage;

namespace ToolFrameworkPackage {
    public interface IToolGroup2 : IToolGroup {
        ToolGroupCategory Category { get; set; }
    }
}
