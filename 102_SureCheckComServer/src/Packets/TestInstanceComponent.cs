/*
 * Holds one test instance's id, state, error code and failure id.
 */
using System.Web;
using ToolFrameworkPackage;

namespace SureCheckComServer.Packets {
	internal class TestInstanceComponent : Interfaces.ITestInstanceComponent {
		public string ErrorCode { get; set; }

		public string Id { get; set; }

		public State State { get; set; }

		public string FailureId { get; set; }
	}
}
