/*
 * Gives each EventSource member a display name through SourceInfo, which GetSourceName reads by
 * reflection.
 */
using ZALRIRA.SharedLib.CustomAttributes;

namespace ZALRIRA.SharedLib.Enums;

internal enum EventSource {
	[SourceInfo(Name = "Record")]
	Record,
	[SourceInfo(Name = "Start")]
	Start,
	[SourceInfo(Name = "Session")]
	Session,
	[SourceInfo(Name = "Privacy disclaimer")]
	Privacy,
	[SourceInfo(Name = "CEEment")]
	CeeMent,
	[SourceInfo(Name = "Interaction")]
	Interaction
}

static class EventSourceExtensions {
	public static string GetSourceName(this EventSource enumMem) {
		Type type = enumMem.GetType();
		// Finds the enum field with the value's name; an undefined value such as a cast integer
		// matches no field and yields null.
		SourceInfoAttribute? attributes = type.GetMember(enumMem.ToString())
									.FirstOrDefault(mi => mi.DeclaringType == type)?
									.GetCustomAttributes(typeof(SourceInfoAttribute), false)
									.FirstOrDefault() as SourceInfoAttribute;

		var value = attributes?.Name;
		// Privacy yields "Privacy disclaimer"; a missing or blank name falls back to ToString.
		if (!string.IsNullOrWhiteSpace(value))
			return value;
		else
			return enumMem.ToString();
	}
}
