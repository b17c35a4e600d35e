/*
 * Field-only attribute that gives a field an optional display name, which GetSourceName reads.
 */
namespace ZALRIRA.SharedLib.CustomAttributes;

[AttributeUsage(AttributeTargets.Field)]
internal class SourceInfoAttribute : Attribute {
	public string? Name { get; set; }
}
