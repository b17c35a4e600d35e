namespace ZALRIRA.SharedLib.Helpers;

using System;

/// <summary>
/// Designates a file for use, defining a specific file path and associated CSS class name.
/// </summary>
/// <remarks>This attribute can be applied to fields to specify the file name and the corresponding CSS class
/// name used for styling purposes in web development contexts.</remarks>
[AttributeUsage(AttributeTargets.Field)]
class FileStructureAttribute : Attribute
{
    /// <summary>
    /// Both values are optional and may be null.
    /// </summary>
    public string? FileName { get; set; }
    public string? CssClassName { get; set; }
}
