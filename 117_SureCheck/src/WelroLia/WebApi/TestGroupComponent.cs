/*
 * Named group of tools with a category and a view flag; Tools starts as an empty list, ready to be
 * added to.
 */
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace WelroLia.WebApi
{
    using Interfaces;
    internal class TestGroupComponent : ITestGroupComponent
    {
        public List<ITestComponent> Tools { get; set; } = new List<ITestComponent>();
        public ToolGroupCategory Category { get; set; }
        public string Name { get; set; }
        public bool IsView { get; set; }
    }
}
