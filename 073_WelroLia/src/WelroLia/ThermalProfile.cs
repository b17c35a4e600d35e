/*
 * Holds one thermal mode with its change status and texts. A new instance starts with Status
 * Unknown, IsValid false and placeholder name, description and log.
 */
using WelroLia.Resources;

namespace WelroLia
{
    public class ThermalProfile
    {
        public ThermalProfileEnumerator ThermalMode { get; set; }
        public ThermalProfileChangeStateEnumerator Status { get; set; } = ThermalProfileChangeStateEnumerator.Unknown;
        public string Name { get; set; } = Strings.noActionTitle;
        public string Description { get; set; } = Strings.noActionMessage;
        public bool IsValid { get; set; }
        public string Log { get; set; } = Strings.noActionLogMessage;
    }
}
