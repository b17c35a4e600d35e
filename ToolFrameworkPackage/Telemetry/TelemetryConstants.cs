// Missing formatting constants of the 076 telemetry readings (IXVEVO.Telemetry.TelemetryReading).
namespace IXVEVO.Telemetry
{
    public static class Constants
    {
        /// <summary>
        /// Suffix of the localization key of a caption that carries a sensor index.
        /// </summary>
        public const string READING_INDEX_FORMAT = "_Indexed";

        /// <summary>
        /// Place of the sensor index in such a caption.
        /// </summary>
        public const string READING_INDEX_FIELD = "{index}";

        public const string BEGIN_SENSOR_SAMPLE_SYMBOL = "#";
        public const string END_SENSOR_SAMPLE_SYMBOL = "";

        public const string UNIT_OF_MEASURE_FORMAT_CELCIUM = " °C";
        public const string UNIT_OF_MEASURE_FORMAT_WATT = " W";
        public const string UNIT_OF_MEASURE_FORMAT_AMPERE = " A";
        public const string UNIT_OF_MEASURE_FORMAT_VOLT = " V";
    }
}
