/*
 * A struct implementing ITestApi with four settable values, V1 to V4.
 */
using Interfaces;

namespace SureCheckComServer.Packets {
	public struct TestApi : ITestApi {
		public int V1 { get; set; }

		public bool V2 { get; set; }

		public string V3 { get; set; }

		public string[] V4 { get; set; }
	}
}
