using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Utils.CDXClientInterface;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Provides cached access to CDX diagnostic prerequisites and client version information.
    /// </summary>
    public class CachedCDXInfo : ICDXInfo, IDisposable
    {
        private readonly ILocalizeContext _localizeContext;
        /// <summary>
        /// Checks if prerequisites are met and caches result.
        /// </summary>
        /// <typeparam name="T">Diagnostic type that must derive from <see cref="CDXBaseDiagnostic"/>.</typeparam>
        /// <returns><c>true</c> if prerequisites are met; otherwise <c>false</c>.</returns>
        public static bool AreCDXPrerequisitesMet<T>() where T : CDXBaseDiagnostic, new()
        {
            // The cache key is the short type name, so two diagnostic types with the same name in
            // different namespaces share one result.
            var key = typeof(T).Name;
            // The check runs once per type, and the result, including false, is kept for the
            // process lifetime; under contention the factory may run more than once, but only one
            // value is stored.
            return _cache.GetOrAdd(key, _ =>
            {
                try
                {
                    var instance = new T();
                    return instance.AreCDXPrerequisitesMet();
                }
                catch
                {
                    // A constructor or check that throws counts as prerequisites not met, and that
                    // false is cached as well.
                    return false;
                }
            });
        }

        private static readonly ConcurrentDictionary<string, bool> _cache = new ConcurrentDictionary<string, bool>();

        /// <summary>
        /// Gets the major.minor.build version of the IDiagnosticManager interface, or the default informational text.
        /// </summary>
        public string CDXClientVersion { get; private set; } = KeyConstants.DefaultCDXVersionInfo;

        // Private constructor prevents external instantiation
        private CachedCDXInfo(ILocalizeContext localizeContext)
        {
            _localizeContext = localizeContext;
            // Subscribing here keeps this instance reachable from the localize context until
            // Dispose unsubscribes.
            _localizeContext.LanguageChanged += OnLanguageChanged;
        }

        private static void ExecuteAndHandleException(Action action)
        {
            try
            {
                action.Invoke();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The timed-out task is not cancelled and keeps running in the background; only its result
        /// is ignored.
        /// </summary>
        public static T RunWithTimeout<T>(Func<T> func, T timeoutValue, TimeSpan timeout)
        {
            try
            {
                var task = Task.Run(func);
                // A timeout above int.MaxValue milliseconds overflows the cast; an exception from
                // func surfaces through Result or Wait and yields timeoutValue.
                return task.Wait((int)timeout.TotalMilliseconds) ? task.Result : timeoutValue;
            }
            catch
            {
                return timeoutValue; // On exception, return safe default
            }
        }

        private void OnLanguageChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only language-code changes are handled, and failures while switching the active
            // language are swallowed.
            if (e.PropertyName == KeyConstants.LanguageCode)
            {
                ExecuteAndHandleException(() =>
                {
                    if (sender is Localizer localizer)
                    {
                        TranslationManager.SetActiveLanguageBasedOnNativeName(localizer.Language);
                    }
                });
            }
        }

        /// <summary>
        /// Required to remove the event handler from the LanguageChanged event.
        /// </summary>
        public void Dispose()
        {
            _localizeContext.LanguageChanged -= OnLanguageChanged;
        }

        /// <summary>
        /// Initializes the CDXInfo.IDiagnosticManager interface version value and stores it in the singleton instance.
        /// </summary>
        public static CachedCDXInfo Init(ILocalizeContext localizeContext)
        {
            // Each call creates a new instance with its own subscription, so every returned
            // instance must be disposed.
            var valuesToCache = new CachedCDXInfo(localizeContext);
            ExecuteAndHandleException(() =>
            {
                Version version = null;
                version = typeof(IDiagnosticManager).Assembly.GetName().Version;
                var result = version != null && version.ToString() != null ?
                    string.Join(KeyConstants.ShortVersionJoinDelimiter, version.ToString().Split('.').Take(3)) :
                    KeyConstants.DefaultCDXVersionInfo;
                valuesToCache.CDXClientVersion = result;
            });           
            return valuesToCache;
        }
    }
}
