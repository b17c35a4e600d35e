/*
 * Carries a test event's id and its data, both as strings.
 */
using System.Web;

namespace SureCheckComServer.Packets {
    internal class FireTestEventRequest {
        public string Id { get; set; }
        public string Data { get; set; }
    }
}
