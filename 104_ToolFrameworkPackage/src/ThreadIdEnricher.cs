/*
 * Attaches the current managed thread id to every Serilog event under the name in
 * LOG_ATTRIBUTE_THREAD; the extension method lets Init's configuration chain register it.
 */
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace ToolFrameworkPackage
{
    public class ThreadIdEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // AddPropertyIfAbsent keeps any property of that name already on the event.
            logEvent.AddPropertyIfAbsent(
                propertyFactory.CreateProperty(
                    TextLoggingSettings.Default.LOG_ATTRIBUTE_THREAD,
                    System.Threading.Thread.CurrentThread.ManagedThreadId));
        }
    }

    public static class LoggerEnrichmentConfigurationExtensions
    {
        public static LoggerConfiguration WithThreadIdEnricher(this LoggerEnrichmentConfiguration enrich)
        {
            return enrich.With<ThreadIdEnricher>();
        }
    }
}
