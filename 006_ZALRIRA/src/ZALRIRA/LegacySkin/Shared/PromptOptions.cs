/*
 * Plain settable data holders for a prompt: a title, body text, optional yes and no choices and an
 * optional HTML input option, all empty or null by default.
 */
using Interfaces;

namespace ZALRIRA.LegacySkin.Shared
{
    public class PromptOption : IPromptOption
    {
        public string Text { get; set; } = "";
    }

    public class PromptOptions : IPromptOptions
    {
        public string Title { get; set; } = "";
        public string PromptContent { get; set; } = "";
        public IPromptOption? YesPromptOption { get; set; } = null;
        public IPromptOption? NoPromptOption { get; set; } = null;
        public IInputHtmlOption? InputHtmlOption { get; set; } = null;

    }
}
