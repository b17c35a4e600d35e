using System;
using System.Collections.Generic;
using static ToolFrameworkPackage.ResultMetaData;

namespace WelroLia.KeyboardEventArgs
{
    /// <summary>
    /// Input and outcome of one keyboard check. UnpressedKeys stays null until the check produces a
    /// list, and KeyboardResultMetaData treats a null list as a cancelled run.
    /// </summary>
    public class KeyboardTestEventArgs
    {
        //Current culture as per user
        public string Culture { set; get; }

        public string DeviceType { get; set; }

        public bool IsDebug { get; set; } = false;

        /// <summary>
        /// An empty list means every key was pressed. A null list means the check gave no result.
        /// </summary>
        public List<string> UnpressedKeys { get; set; } = null;

        public List<string> KeyboardLayouts { set; get; }

        //Array Refresentation of the Keyboard layout
        public List<List<KeyboardKey>> KeyMap { set; get; }

        //If user skipped
        public bool UserSkipped { set; get; } = false;

        // User cancled the Test
        public bool UserCanceled { set; get; } = false;

        public string Layout { set; get; }

        public string WindowsKeys { set; get; }

        //Locale of test
        public string Language { set; get; }

        public int Retries { set; get; } = 0;

        public bool IsBiosCopilot { set; get; } = false;
    }
}
