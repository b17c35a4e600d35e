/*
 * Carries a test id, an instance, and start and end times, all as strings.
 */
using System.Web;

namespace SureCheckComServer.Packets {
    internal class TestResultRequest {
        public string Id { get; set; }
        public string Instance { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
    }
}
