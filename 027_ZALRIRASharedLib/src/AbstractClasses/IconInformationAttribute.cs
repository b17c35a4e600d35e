/*
 * Field-only attribute that holds an optional icon file name and CSS class name.
 */
namespace ZALRIRA.SharedLib.AbstractClasses
{
	[AttributeUsage(AttributeTargets.Field)]
	internal class IconInformationAttribute : Attribute
	{
		public string? FileName { get; set; }
		public string? CssClassName { get; set; }
	}
}
