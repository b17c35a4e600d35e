using System.Runtime.CompilerServices;
using System.Text;

using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;

using Microsoft.Extensions.Logging;

using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Services;

/// <summary>
/// An implementation of the <see cref="IInteractionTrackerService"/> interface that tracks all types of UI interactions.
/// We should only EVER ACTUALLY Track an admin's interactions.
/// </summary>
public class InteractionTrackerService : IInteractionTrackerService
{
    private const long ButtonClickEventId = 601;
    private const long GeneralClickEventId = 602;
    private const long LinkClickEventId = 603;
    /// <summary>
    /// Privacy events use their own source and a separate id range from the 600-series click
    /// events.
    /// </summary>
    private const long PrivacyOptInEventId = 300;
    private const long PrivacyOptOutEventId = 301;

    /// <summary>
    /// Gets the level that will be logged. If you set this to <see cref="LogLevel.Trace"/> you get bundles of information.
    /// Even if you do then the <see cref="IInteractionTrackerService"/> will STILL only track if the user is an admin.
    /// </summary>
    public LogLevel MinimumLogLevel { get; private set; }

    /// <summary>
    /// Captured once at construction, so a change in the user's rights takes effect only for a new
    /// instance.
    /// </summary>
    private readonly bool _userIsAdministrator;
    private readonly string _logName;
    private readonly ITrace _trace;

    /// <summary>
    /// Initializes a new instance of the <see cref="InteractionTrackerService"/> class.
    /// </summary>
    /// <param name="platform">The platform the application is running on.</param>
    /// <param name="options">Configuration options for interaction tracking.</param>
    /// <param name="trace">The tracing utility for local logging.</param>
    public InteractionTrackerService(IPlatform platform, InteractionTrackingOptions options, ITrace trace)
    {
        MinimumLogLevel = options.MinimumLogLevel;
        _logName = options.LogName;
        _userIsAdministrator = platform.UserIsAdministrator;
        _trace = trace;
    }

    /// <inheritdoc />
    public void SetMinimumLogLevel(LogLevel level)
    {
        // The old level is captured before assignment so the trace line shows both values, e.g.
        // "Information to Warning".
        StringBuilder sbLog = new($" Changed MinimumLogLevel from {MinimumLogLevel} to ");
        MinimumLogLevel = level;
        sbLog.Append($"{MinimumLogLevel}");
        _trace.Info(sbLog.ToString());
    }

    /// <inheritdoc />
    public Task TrackButtonClickAsync(ApplicationArea appArea, string[] messages, [CallerMemberName] string? callingMember = null)
    {
        // This trace is written before the admin and level checks, so it appears even when no
        // event log entry follows. A null messages array throws here.
        _trace.Info($"Logging button click from area {appArea} from method {callingMember} with the following messages: {string.Join(", ", messages)}");
        return LogEventAsync(
            Constants.EventSources.GetName(Constants.EventSource.Interaction),
            (EventLoggerInstanceId)ButtonClickEventId,
            messages);
    }

    /// <inheritdoc />
    public Task TrackGeneralClick(ApplicationArea appArea, string[] messages, [CallerMemberName] string? callingMember = null)
    {
        _trace.Info($"Logging general click from area {appArea} from method {callingMember} with the following messages: {string.Join(", ", messages)}");
        return LogEventAsync(
            Constants.EventSources.GetName(Constants.EventSource.Interaction),
            (EventLoggerInstanceId)GeneralClickEventId,
            messages);
    }

    /// <inheritdoc />
    public Task TrackLinkClickAsync(ApplicationArea appArea, string[] messages, [CallerMemberName] string? callingMember = null)
    {
        _trace.Info($"Logging link click from area {appArea} from method {callingMember} with the following messages: {string.Join(", ", messages)}");
        return LogEventAsync(
            Constants.EventSources.GetName(Constants.EventSource.Interaction),
            (EventLoggerInstanceId)LinkClickEventId,
            messages);
    }

    /// <inheritdoc />
    public Task TrackPrivacyOptInChangedAsync(bool newOptIn, [CallerMemberName] string? callingMember = null)
    {
        // No trace line is written here, unlike the click methods, and the default Information
        // level applies, so raising the minimum above Information suppresses consent changes too.
        return LogEventAsync(
            Constants.EventSources.GetName(Constants.EventSource.Privacy),
            (EventLoggerInstanceId)(newOptIn ? PrivacyOptInEventId : PrivacyOptOutEventId),
            newOptIn ? Constants.Messages.PrivacyOptInGiven : Constants.Messages.PrivacyOptInRevoked);
    }

    /// <inheritdoc />
    public Task LogEventAsync(string eventSource, EventLoggerInstanceId eventId, string message, LogLevel level = LogLevel.Information, string? overrideLogName = null, bool forceLog = false)
    {
        // Wraps the single message in a one-element array so both overloads share the same
        // filtering.
        return LogEventAsync(eventSource, eventId, [message], level, overrideLogName, forceLog);
    }

    /// <inheritdoc />
    public Task LogEventAsync(string eventSource, EventLoggerInstanceId eventId, string[] messages, LogLevel level = LogLevel.Information, string? overrideLogName = null, bool forceLog = false)
    {
        // Admin status is checked first and forceLog cannot bypass it, so non-administrators never
        // write an entry. forceLog only skips the severity check, which compares levels by enum
        // order (Trace lowest).
        if (!_userIsAdministrator || (!forceLog && level < MinimumLogLevel))
        {
            return Task.CompletedTask;
        }

        // A blank or whitespace override falls back to the configured log name rather than being
        // used as a log name.
        EventLogger logger = new(string.IsNullOrWhiteSpace(overrideLogName) ? _logName : overrideLogName);
        // Only Warning and Error get their own entry types; every other level, including Critical,
        // Debug and Trace, is written as Information.
        return level switch
        {
            LogLevel.Warning => logger.WarningAsync(eventSource, eventId, messages),
            LogLevel.Error => logger.ErrorAsync(eventSource, eventId, messages),
            _ => logger.InformationAsync(eventSource, eventId, messages),
        };
    }

    /// <inheritdoc />
    public Task WriteUserJourneyAsync()
    {
        return Task.CompletedTask;
    }
}
