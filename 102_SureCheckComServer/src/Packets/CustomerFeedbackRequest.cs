/*
 * Holds the helpful flag, message and sub-context of feedback, all strings.
 */
using System.Web;

namespace SureCheckComServer.Packets {
    internal class CustomerFeedbackRequest {
        public string Helpful { get; set; }
        public string Message { get; set; }
        public string SubContext { get; set; }
    }
}
