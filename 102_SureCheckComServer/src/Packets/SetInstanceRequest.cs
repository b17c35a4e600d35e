/*
 * Pairs a test id with an instance value, both as strings.
 */
using System.Web;

namespace SureCheckComServer.Packets {
    internal class SetInstanceRequest {
        public string Id { get; set; }
        public string Instance { get; set; }
    }
}
