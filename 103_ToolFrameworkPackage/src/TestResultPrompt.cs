using System;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Event Arguments for the IToolFramework TestResultPrompt event.
    /// This allows the UI to present the prompt to the user in a way 
    /// that make sense for the user.
    /// </summary>
    public class TestResultPrompt : EventArgs
    {
        /// <summary>
        /// Unlike the other event argument types here, this one derives from EventArgs; the data is
        /// untyped and the UI decides how to show it.
        /// </summary>
        public TestResultPrompt(ITool sender, object data)
        {
            Sender = sender;
            Data = data;
        }

        public ITool Sender { get; }
        public object Data { get; }
    }
}
