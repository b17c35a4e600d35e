/*
 * Carries one flag: true for left-to-right text, false otherwise.
 */
namespace SureCheckComServer.Packets {
    internal class TextFlowDirectionRequest {
        public bool LeftToRight { get; set; }
    }
}
