/*
 * Extends the framework's prompt event data with a title, labels for the true and false choices,
 * and two flags, both false by default, to ignore either choice.
 */
using ToolFrameworkPackage;

namespace WelroLia.KeyboardEventArgs
{
    public class KeyboardPromptEventArgs : InteractiveTestBase.PromptEventArgs
    {
        public string Title { get; set; }
        public string TrueOption { get; set; }
        public string FalseOption { get; set; }
        public bool IgnoreTrueCallback { get; set; } = false;
        public bool IgnoreFalseOption { get; set; } = false;
    }
}
