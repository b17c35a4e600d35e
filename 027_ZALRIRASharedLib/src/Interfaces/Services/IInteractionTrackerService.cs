using ZALRIRA.SharedLib.Enums;
using Microsoft.Extensions.Logging;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Interfaces.Services
{
	public interface IInteractionTrackerService
	{
		/// <summary>
		/// This is get-only; change it with SetMinimumLogLevel.
		/// </summary>
		LogLevel MinimumLogLevel { get; }
		/// <summary>
		/// Convenience method that ensures that the 'OptInValue' that is logged matches the actual 'OptInValue' for a privacy opt-in change event
		/// </summary>
		Task TrackPrivacyOptInChangedAsync(bool newOptIn, [System.Runtime.CompilerServices.CallerMemberName] string callingMember = null);
		/// <summary>
		/// Convenience method that comees straight after TrackInternal and contains unique parameters
		/// </summary>
		Task TrackButtonClickAsync(ApplicationArea appArea, string[] messages, [System.Runtime.CompilerServices.CallerMemberName] string callingMember = null);
		/// <summary>
		/// One message, as the Commercial skin passes it.
		/// </summary>
		Task TrackButtonClickAsync(ApplicationArea appArea, string message, [System.Runtime.CompilerServices.CallerMemberName] string callingMember = null)
			=> TrackButtonClickAsync(appArea, new[] { message }, callingMember);
		/// <summary>
		/// Convenience method that comees straight after TrackInternal and contains unique parameters
		/// </summary>
		Task TrackGeneralClick(ApplicationArea appArea, string[] messages, [System.Runtime.CompilerServices.CallerMemberName] string callingMember = null);
		/// <summary>
		/// Button click named by the action the Standard skin passes in place of the calling member.
		/// </summary>
		Task TrackButtonClickAsync(ApplicationArea appArea, string[] messages, string action, [System.Runtime.CompilerServices.CallerMemberName] string callingMember = null)
			=> TrackButtonClickAsync(appArea, messages, action);
		/// <summary>
		/// Click named by the requesting class and the clicked element, as the Standard skin passes them.
		/// </summary>
		Task TrackButtonClickAsync(ApplicationArea appArea, IEnumerable<string> requesterClassNameParts, string clickedElName, [System.Runtime.CompilerServices.CallerMemberName] string callingMember = null)
			=> TrackButtonClickAsync(appArea, [.. requesterClassNameParts, clickedElName], callingMember);
		Task TrackGeneralClick(ApplicationArea appArea, IEnumerable<string> requesterClassNameParts, string clickedElName, [System.Runtime.CompilerServices.CallerMemberName] string callingMember = null)
			=> TrackGeneralClick(appArea, [.. requesterClassNameParts, clickedElName], callingMember);
		/// <summary>
		/// Convenience method that comees straight after TrackInternal and contains unique parameters
		/// </summary>
		Task TrackLinkClickAsync(ApplicationArea appArea, string[] messages, [System.Runtime.CompilerServices.CallerMemberName] string callingMember = null);

		/// <summary>
		/// The callingMember parameters above are filled in by the compiler, so callers should
		/// leave them out.
		/// </summary>
		Task LogEventAsync(string eventSource, EventLoggerInstanceId eventId, string message, LogLevel level = LogLevel.Information, string? overrideLogName = null, bool forceLog = false);
		/// <summary>
		/// Both overloads share the same defaults; forceLog is false by default, and level defaults
		/// to Information.
		/// </summary>
		Task LogEventAsync(string eventSource, EventLoggerInstanceId eventId, string[] messages, LogLevel level = LogLevel.Information, string? overrideLogName = null, bool forceLog = false);
		/// <summary>
		/// This method can be used to programmatically modify the minimum log level
		/// </summary>
		void SetMinimumLogLevel(LogLevel level);
	}
}
