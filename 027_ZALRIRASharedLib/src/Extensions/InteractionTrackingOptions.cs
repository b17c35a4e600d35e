/*
 * Options for the interaction tracker: a log name, which defaults to "Interactions", and a minimum
 * log level.
 */
using Microsoft.Extensions.Logging;

namespace ZALRIRA.SharedLib.Extensions
{
    public class InteractionTrackingOptions
    {
        public string LogName { get; set; } = "Interactions";
        public LogLevel MinimumLogLevel { get; set; }
    }
}
