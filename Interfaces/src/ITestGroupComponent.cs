using System.Collections.Generic;
using ToolFrameworkPackage;

namespace Interfaces
{
    /// <summary>
    /// A group of tests within one category as the UI lists them.
    /// </summary>
    public interface ITestGroupComponent
    {
        ToolGroupCategory Category { get; set; }
        string Name { get; set; }
        bool IsView { get; set; }
        List<ITestComponent> Tools { get; set; }
    }
}
