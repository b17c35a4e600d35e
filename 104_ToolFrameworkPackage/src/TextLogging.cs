/*
 * Wraps Serilog's static Log in static calls that each write one value per event to a daily file.
 * The first write calls Init, which builds the global logger once under _lock. Every later write
 * takes the same lock and picks the Serilog method from a level string. LogConditional buffers
 * entries per key until CompleteConditionalLogs writes them in order or DeleteConditionalLogs
 * drops them. Enter logs a block's entry and returns a scope whose disposal logs its exit, and
 * Shutdown flushes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Serilog;
using Serilog.Sinks.File;
using Serilog.Core;
using Serilog.Events;
using System.Runtime.CompilerServices;

namespace ToolFrameworkPackage
{
    public class TextLogging {
        /// <summary>
        /// A Serilog template with one named hole; the single logged value binds to it, so by
        /// default the event text is just that value's rendering.
        /// </summary>
        private static string DEFAULT_TEMPLATE = "{value}";

        /// <summary>
        /// Identifies this run's log; sent along with web requests so they can be matched to it.
        /// </summary>
        public static string LogGuid { get; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Write compares the level argument to these strings exactly; any other string, including
        /// a different case, is logged at Debug.
        /// </summary>
        public const string INFO = "INFO";
        public const string VERBOSE = "VERBOSE";
        public const string DEBUG = "DEBUG";
        public const string WARNING = "WARNING";
        public const string ERROR = "ERROR";
        public const string FATAL = "FATAL";

        /// <summary>
        /// Read and set only while _lock is held, so concurrent first writes configure the logger
        /// once.
        /// </summary>
        private static bool _initialized = false;
        private static readonly Lock _lock = new();
        /// <summary>
        /// Guarded by _lock, so concurrent conditional logging under one key is serialised
        /// here.
        /// </summary>
        private static Dictionary<string, List<PendingLog>> ConditionalLogs = new();
        /// <summary>
        /// Starts at Information, and Init resets it there, so Verbose and Debug entries are
        /// discarded unless MinimumLevel is lowered after Init.
        /// </summary>
        private static LoggingLevelSwitch LoggingLevelSwitch = new(LogEventLevel.Information);

        /// <summary>
        /// One deferred log call; Emit sends it through the same Write path as an immediate call,
        /// so level mapping and null handling are identical.
        /// </summary>
        private record PendingLog(string level, string messageTemplate, object value)
        {
            public void Emit() => TextLogging.Write(this);
        }

        public static void Init()
        {
            using var _ = _lock.EnterScope();

            // Write calls Init on every log, so this early return is the usual path.
            if (_initialized) 
                return;
            // The path is fixed once here, and the UTC date in it is the date of the first log in
            // this process.
            string filePath = GetLogFilePath();

            LoggingLevelSwitch.MinimumLevel = LogEventLevel.Information;
            // Replaces the process-wide Serilog logger. Files roll daily and the ten newest are
            // kept. Each file is capped at 1,073,741,824 bytes (1 GiB), and with
            // rollOnFileSizeLimit false Serilog stops writing to a full file until the next roll.
            // The shared setting lets other processes append to the same file.
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.ControlledBy(LoggingLevelSwitch)
                .Enrich.WithThreadIdEnricher()
                .WriteTo.File(
                        path: filePath,
                        rollingInterval: RollingInterval.Day,
                        outputTemplate: TextLoggingSettings.Default.LOG_FILE_SYNTAX,
                        retainedFileCountLimit: 10,
                        fileSizeLimitBytes: 1_073_741_824, 
                        rollOnFileSizeLimit: false,
                        retainedFileTimeLimit: null,
                        shared: true)
                .CreateLogger();

            Log.Information("--- ZALRIRA LOGGER STARTED ---");
            _initialized = true;
        }

        private static void Write(object? value, string level = INFO, string? message_template = null)
        {
            // A null template falls back to DEFAULT_TEMPLATE, so callers may omit it.
            Write(new PendingLog(level, message_template ?? DEFAULT_TEMPLATE, value));
        }

        private static void Write(PendingLog pending_log)
        {
            try
            {
                // Runs before the locked block because Init takes _lock itself; a failure there,
                // such as a log folder that cannot be created, lands in the catch below.
                Init();

                using (_lock.EnterScope())
                {
                    // Reachable only with an explicit blank template, since null is replaced
                    // earlier; a warning is written instead of the value.
                    if (string.IsNullOrWhiteSpace(pending_log.messageTemplate))
                    {
                        Log.Warning("Message template is empty. No log will be recorded.");
                        return; // Prevent throwing Serilog exception
                    }

                    object tvalue = pending_log.value ?? "<null>"; // Serilog may throw a null exception if the value is null. Use <null> as default value to prevent this.
                    string tlevel = pending_log.level;

                    switch (tlevel)
                    {
                        case VERBOSE:
                            Log.Verbose(pending_log.messageTemplate, tvalue);
                            break;
                        case INFO:
                            Log.Information(pending_log.messageTemplate, tvalue);
                            break;
                        case DEBUG:
                            Log.Debug(pending_log.messageTemplate, tvalue);
                            break;
                        case WARNING:
                            Log.Warning(pending_log.messageTemplate, tvalue);
                            break;
                        case ERROR:
                            Log.Error(pending_log.messageTemplate, tvalue);
                            break;
                        case FATAL:
                            Log.Fatal(pending_log.messageTemplate, tvalue);
                            break;
                        default:
                            // Unknown level strings end up here at Debug, which the default
                            // Information minimum drops.
                            Log.Debug(pending_log.messageTemplate, tvalue);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported on standard error and swallowed, so logging never throws
                // into the caller.
                Console.Error.WriteLine("Logging failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Public form of Write for a level chosen at run time; same defaults and same handling.
        /// </summary>
        public static void LogValue(object value, string level = INFO, string? message_template = null)
        {
            if (message_template == null)
                message_template = DEFAULT_TEMPLATE;
            Write(value, level, message_template);
        }

        /// <summary>
        /// Each wrapper fixes one level; Verbose and Debug output is filtered out at the default
        /// minimum level.
        /// </summary>
        public static void Verbose(object value, string? message_template = null) => Write(value, VERBOSE, message_template);
        public static void Warning(object value, string? message_template = null) => Write(value, WARNING, message_template);
        public static void Info(object value, string? message_template = null) => Write(value, INFO, message_template);
        public static void Debug(object value, string? message_template = null) => Write(value, DEBUG, message_template);
        public static void Error(object value, string? message_template = null) => Write(value, ERROR, message_template);
        public static void Fatal(object value, string? message_template = null) => Write(value, FATAL, message_template);

        /// <summary>
        /// Nothing is written yet. Entries under one key pile up in call order, and a new key gets
        /// a fresh list; e.g. two calls with key "x", then CompleteConditionalLogs("x"), writes
        /// both in that order.
        /// </summary>
        public static void LogConditional(string key, object value, string level = INFO, string? message_template = null)
        {
            if (message_template == null)
                message_template = DEFAULT_TEMPLATE;
            
            var pending = new PendingLog(level, message_template, value);
            using var _ = _lock.EnterScope();

            if (ConditionalLogs.ContainsKey(key))
            {
                ConditionalLogs[key].Add(pending);
            }
            else
            {
                ConditionalLogs.Add(key, new List<PendingLog>() { pending });
            }         
        }

        /// <summary>
        /// Removing an unknown key does nothing.
        /// </summary>
        public static void DeleteConditionalLogs(string key)
        {
            using var _ = _lock.EnterScope();
            if (ConditionalLogs.ContainsKey(key))
                ConditionalLogs.Remove(key);
        }

        /// <summary>
        /// Writes every buffered entry for the key in insertion order, then removes the key; an
        /// unknown key writes nothing. Emit and DeleteConditionalLogs enter _lock again on the
        /// thread that already holds it, and other threads cannot add to the key until this
        /// finishes.
        /// </summary>
        public static void CompleteConditionalLogs(string key)
        {
            using var _ = _lock.EnterScope();
            if (ConditionalLogs.ContainsKey(key))
            {
                foreach (var pending in ConditionalLogs[key])
                {
                    pending.Emit();
                }
            }
            DeleteConditionalLogs(key);
        }

        /// <summary>
        /// Closes and flushes Serilog sinks so log files unlock.
        /// </summary>
        public static void Shutdown()
        {
            // Any exception from closing is discarded, so Shutdown can be called during teardown
            // without failing.
            try
            {
                Log.CloseAndFlush();
            }
            catch
            {
                // Intentionally ignored
            }
        }

        /// <summary>
        /// Builds LocalApplicationData/LOG_FOLDER/LOGGER_SUBFOLDER/LOG_SUBFOLDER, creating it if
        /// needed. The file name is the prefix, an eight-digit UTC date, then the extension.
        /// </summary>
        private static string GetLogFilePath()
        {
            try
            {
                string logFolder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    TextLoggingSettings.Default.LOG_FOLDER,
                    TextLoggingSettings.Default.LOGGER_SUBFOLDER,
                    TextLoggingSettings.Default.LOG_SUBFOLDER);

                Directory.CreateDirectory(logFolder);

                return Path.Combine(
                    logFolder,
                    $"{TextLoggingSettings.Default.LOG_FILE_PREFIX}{DateTime.UtcNow:yyyyMMdd}{TextLoggingSettings.Default.LOG_EXTENSION}");
            }
            catch
            {
                // Fallback
                string fallback = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), TextLoggingSettings.Default.LOG_FOLDER, TextLoggingSettings.Default.LOG_FALLBACK_SUBFOLDER);

                // Used when the main folder cannot be built or created; an exception here is not
                // caught locally and reaches Write's handler through Init.
                Directory.CreateDirectory(fallback);

                return Path.Combine(
                    fallback,
                    $"{TextLoggingSettings.Default.LOG_FILE_PREFIX}{DateTime.UtcNow:yyyyMMdd}{TextLoggingSettings.Default.LOG_EXTENSION}");
            }
        }

        /// <summary>
        /// Logs only on disposal, and each Dispose call writes another exit line.
        /// </summary>
        private class TimedScope : IDisposable
        {
            private readonly string _name;
            public TimedScope(string name)
            {
                _name = name;
            }

            public void Dispose()
            {
                Info(TextLoggingSettings.Default.LOG_EXITED_NOTIFIER + _name);
            }
        }

        /// <summary>
        /// Log the exit automatically when the object trying to log the entrance of the block it's in goes out of scope
        /// using (TextLogging.Enter("Entering CTest")){ code }
        /// Is comparable to:
        /// TextLogging.Info("Entering CTest");
        /// {code}
        /// TextLogging.Info("Exited CTest");
        /// </summary>    
        /// <param name="name">The name of the block being entered (ex. Entering CTest)</param>
        /// <returns></returns>
        public static IDisposable Enter(string name)
        {
            // The entry line is written before the scope exists, so it appears even if the block
            // throws at once.
            Info(TextLoggingSettings.Default.LOG_ENTERED_NOTIFIER + name);
            return new TimedScope(name);
        }
    }
}
