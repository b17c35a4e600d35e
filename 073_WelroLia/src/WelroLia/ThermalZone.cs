/*
 * Holds one zone reading. The temperature starts at -1, the critical trip point at 100 and IsValid
 * at false until a monitor fills them in.
 */
using WelroLia.Resources;

namespace WelroLia
{
    public class ThermalZone
    {
        public ThermalZonesEnumerator Zone { get; set; }
        public string Name { get; set; }
        public int CriticalTripPoint { get; set; } = 100;
        public int CurrentTemperature { get; set; } = -1;
        public string Description { get; set; } = Strings.noActionMessage;
        public bool IsValid { get; set; }
        public string Log { get; set; } = Strings.missingLogMessage;
    }
}
