/*
 * Holds a prompt's title, content and up to three optional parts. Both strings start with the
 * value returned by ea.fi.O().
 */
namespace ZALRIRA.SharedLib.Models.CustomTestModels;

using global::Interfaces;

public class PromptOptions : IPromptOptions
{
    public string Title { get; set; } = ea.fi.O();

    public string PromptContent { get; set; } = ea.fi.O();

    public virtual IPromptOption? YesPromptOption { get; set; }

    public virtual IPromptOption? NoPromptOption { get; set; }

    public virtual IInputHtmlOption? InputHtmlOption { get; set; }
}
