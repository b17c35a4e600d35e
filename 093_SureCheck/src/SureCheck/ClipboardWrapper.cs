using Interfaces;
using System.Windows;

namespace SureCheck
{
    /// <summary>
    /// A clip board wrapper that wraps WPF clipboard.
    /// </summary>
    public class ClipboardWrapper : IClipboard
    {
        /// <summary>
        /// Sets content of the system clipboard to the specified content object.
        /// </summary>
        public void SetText(string text)
        {
            // Without the copy flag, the text is not kept on the clipboard after the application
            // exits.
            Clipboard.SetDataObject(text);
        }
    }
}
