/*
 * Carries a failure id and a test id, both as strings.
 */
namespace SureCheckComServer.Packets {
    internal class WarrantyCodeRequest {
        public string FailureId { get; set; }
        public string TestId { get; set; }
    }
}
