/*
 * Plain option data: the three strings start empty rather than null, and Hidden starts false.
 */
namespace ZALRIRA.SharedLib.Models.CustomTestModels;

using global::Interfaces;

public class InputHtmlOption : IInputHtmlOption
{
    public bool Hidden { get; set; }

    public string Placeholder { get; set; } = string.Empty;

    public string Type { get; set; } = string.Empty;

    public string Value { get; set; } = string.Empty;
}
