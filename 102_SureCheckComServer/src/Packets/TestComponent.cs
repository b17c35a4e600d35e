/*
 * Describes one test: its id, display texts, current state, last result and instances. Instances
 * starts as an empty list, so callers can add to it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ToolFrameworkPackage;

namespace SureCheckComServer.Packets {
	internal class TestComponent : Interfaces.ITestComponent {
		public Guid Id { get; set; }

		public string Instructions { get; set; }

		public string Name { get; set; }

		public State State { get; set; }

		public State LastResult { get; set; }

		public List<Interfaces.ITestInstanceComponent> Instances { get; set; } = new List<Interfaces.ITestInstanceComponent>();

		public string Description { get; set; }
		public string AdditionalInfo { get; set; }
		public string TroubleshootingInfo { get; set; }
	}
}
