/*
 * Holds one text value behind IPromptOption, empty by default.
 */
namespace ZALRIRA.SharedLib.Models.CustomTestModels;

using global::Interfaces;

public class PromptOption : IPromptOption
{
    public string Text { get; set; } = string.Empty;
}
