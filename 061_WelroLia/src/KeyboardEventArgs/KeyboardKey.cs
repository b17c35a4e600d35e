/*
 * Describes one on-screen key as mutable data: its label, icon or SVG path, key name and code,
 * size, an integer state, and disabled, visible and shown flags. Lists of these form the KeyMap
 * rows.
 */
using System;

namespace WelroLia.KeyboardEventArgs
{
    public class KeyboardKey
    {
        public string text
        {
            set;
            get;
        }
        public string icon
        {
            set;
            get;
        }
        public string svgIconPath
        {
            set;
            get;
        }
        public string key
        {
            set;
            get;
        }
        /// <summary>
        /// Typed as Object, so any value can be stored here, and readers must cast it back
        /// themselves.
        /// </summary>
        public Object keyCode
        {
            set;
            get;
        }
        public float width
        {
            set;
            get;
        }
        public float height
        {
            set;
            get;
        }

        public int state
        {
            set;
            get;
        }
        public bool isDisabled
        {
            set;
            get;
        }
        public bool isVisible
        {
            set;
            get;
        }
        public bool isShown
        {
            set;
            get;
        }
    }
}
