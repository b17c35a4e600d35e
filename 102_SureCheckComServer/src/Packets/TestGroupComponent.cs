/*
 * Groups tests under a name and category with a view flag; Tools starts empty, so tests can be
 * added directly.
 */
using System.Collections.Generic;
using System.Web;
using ToolFrameworkPackage;

namespace SureCheckComServer.Packets {
	internal class TestGroupComponent : Interfaces.ITestGroupComponent {
		public ToolGroupCategory Category { get; set; }

		public string Name { get; set; }

		public List<Interfaces.ITestComponent> Tools { get; set; } = new List<Interfaces.ITestComponent>();

		public bool IsView { get; set; }
	}
}
