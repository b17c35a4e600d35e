using System;
using Microsoft.Extensions.Logging;
using VisionLogger = IXVEVO.Vision.Utils.Logging.ILogger;

namespace CDXCore
{
    /// <summary>
    /// Lets code written for Microsoft.Extensions.Logging write to a Vision logger.
    /// </summary>
    public class VisionLoggerWrapper : Microsoft.Extensions.Logging.ILogger
    {
        private readonly VisionLogger logger;

        public VisionLoggerWrapper(VisionLogger logger)
        {
            this.logger = logger;
        }

        public IDisposable BeginScope<TState>(TState state) where TState : notnull => null;

        public bool IsEnabled(LogLevel logLevel) => logger != null && logLevel != LogLevel.None;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (!IsEnabled(logLevel))
            {
                return;
            }
            string message = formatter != null ? formatter(state, exception) : state?.ToString();
            if (exception != null)
            {
                message += " " + exception.Message;
            }
            switch (logLevel)
            {
                case LogLevel.Trace:
                case LogLevel.Debug:
                    logger.Dbg3(eventId.Id, message, 0);
                    break;
                case LogLevel.Information:
                    logger.Normal(eventId.Id, message);
                    break;
                case LogLevel.Warning:
                    logger.Warn(eventId.Id, message);
                    break;
                default:
                    logger.Error(eventId.Id, message);
                    break;
            }
        }
    }
}
