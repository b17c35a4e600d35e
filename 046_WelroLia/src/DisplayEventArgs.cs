/*
 * Event data passed to display handlers: an initializing flag, a color, and before/after prompts.
 */
using System;

namespace WelroLia
{
    public class DisplayEventArgs: EventArgs
    {
        public bool initializing { get; set; }

        public string color { get; set; }

        public string promptbeforetest { get; set; }

        public string promptaftertest { get; set; }
    }
}
