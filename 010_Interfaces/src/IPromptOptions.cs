/*
 * Describes a prompt: a read-only title, content and input field, plus settable yes and no
 * options.
 */
using System.Text.Json.Serialization;

namespace Interfaces
{
    public interface IPromptOptions
    {
        string Title { get; }
        string PromptContent { get; }
        IPromptOption YesPromptOption { get; set; }
        IPromptOption NoPromptOption { get; set; }
        IInputHtmlOption InputHtmlOption { get; }
    }
}
