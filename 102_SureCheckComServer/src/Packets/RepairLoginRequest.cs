/*
 * Holds the instructions and name strings of a repair login request.
 */
using System.Web;

namespace SureCheckComServer.Packets {
    class RepairLoginRequest {
        public string Instructions { get; set; }
        public string Name { get; set; }
    }
}
