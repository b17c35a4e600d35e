/*
 * Turns the outcome of a keyboard test, held in KeyboardEventArgs, into result metadata for the
 * tool framework: a cancel flag, an error code, a pass, fail or cancel result, a hex-encoded
 * result and several report fields. IsCancelled is the base check; ToolError returns 0 whenever it
 * is true, and Result tests it before ToolError so that a cancelled run is not reported as passed.
 * A single unpressed key is mapped to a group code through a case-insensitive table, while several
 * keys or an unknown key give the generic code. ToString builds a readable summary from the same
 * data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ToolFrameworkPackage;
using static WelroLia.KeyboardEventArgs.KeyboardTestEventArgs;

namespace WelroLia
{
    public class KeyboardResultMetaData : ResultMetaData
    {
        /// <summary>
        /// A null value here counts as cancelled in IsCancelled and gives empty strings from Layout
        /// and Windows_Keys.
        /// </summary>
        public KeyboardEventArgs.KeyboardTestEventArgs KeyboardEventArgs { get; set; }

        /// <summary>
        /// Cancellation is tested first because ToolError is also 0 for a cancelled run; without
        /// that order a cancel would read as Passed.
        /// </summary>
        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled)
                {
                    return ETestResult.Cancelled;
                }
                else if (ToolError == 0)
                {
                    return ETestResult.Passed;
                }
                else
                {
                    return ETestResult.Failed;
                }
            }
        }

        /// <summary>
        /// Returns 0 for a cancelled run or an empty unpressed list, 2054 for two or more unpressed
        /// keys, and otherwise the table code for the one key. For example, ["F5"] or ["f5"] gives
        /// 2066, ["Tab"] gives 2069, and ["A","B"] gives 2054.
        /// </summary>
        public override int ToolError
        {
            get
            {
                if (IsCancelled)
                {
                    return 0;
                }

                //Passed
                if (KeyboardEventArgs.UnpressedKeys is null)
                {
                    return 0;
                }
                if (KeyboardEventArgs.UnpressedKeys.Count == 0)
                {
                    return 0;
                }
                else if (KeyboardEventArgs.UnpressedKeys.Count > 1)
                {
                    return 2054;
                }

                //Resolve error code
                int code;
                // The table's comparer ignores case under the invariant culture, so "escape" and
                // "ESC" find the same entries as "Escape" and "Esc".
                if (KeyErrorCodes.TryGetValue(KeyboardEventArgs.UnpressedKeys[0], out code))
                {
                    return code;
                }
                // A lone key that is not in the table falls back to the same code as a multi-key
                // failure.
                return 2054;
            }
        }

        [Ceement("d19")]
        public string CeementResult
        {
            // Adds the numeric Result to the numeric TestName (768) and writes the sum in
            // uppercase hex; a Result value of 2, for instance, gives 770, written "302".
            get { return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("X"); }
        }

        public override bool ForceCancelToPass
        {
            // Only a user skip sets this; a user cancel or missing unpressed-key data leaves it
            // false.
            get { return KeyboardEventArgs.UserSkipped; }
        }

        public override bool IsCancelled
        {
            get
            {
                // Null is checked first so that the later member reads short-circuit before
                // touching a missing object; a null UnpressedKeys list also counts as cancelled.
                return KeyboardEventArgs is null
                    || KeyboardEventArgs.UserSkipped
                    || KeyboardEventArgs.UserCanceled
                    || KeyboardEventArgs.UnpressedKeys is null;
            }
        }

        public enum ToolName
        {
            /// <summary>
            /// Same number as ResultOffset; CeementResult adds this value to the result.
            /// </summary>
            Keyboard = 768,
        };

        public ToolName TestName { get; set; } = ToolName.Keyboard;

        //Best guess at mapping unpressed key to some error code
        private Dictionary<string, int> KeyErrorCodes = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase) {
            {"Esc", 2066 },    {"Escape", 2066 },
            {"F1", 2066 },     {"F2", 2066 },
            {"F3", 2066 },     {"F4", 2066 },
            {"F5", 2066 },     {"F6", 2066 },
            {"F7", 2066 },     {"F8", 2066 },
            {"F9", 2066 },     {"F10", 2066 },
            {"F11", 2066 },    {"F12", 2066 },
            {"Del", 2067 },    {"Delete", 2067 },


            {"Backspace", 2067 },

            {"Windows", 2067 },

            {"Caps", 2067 },   {"CapsLock", 2067 },

            {"A", 2068 },      {"B", 2068 },
            {"C", 2068 },      {"D", 2068 },
            {"E", 2068 },      {"F", 2068 },
            {"G", 2068 },      {"H", 2068 },
            {"I", 2068 },      {"J", 2068 },
            {"K", 2068 },      {"L", 2068 },
            {"M", 2068 },      {"N", 2068 },
            {"O", 2068 },      {"P", 2068 },
            {"Q", 2068 },      {"R", 2068 },
            {"S", 2068 },      {"T", 2068 },
            {"U", 2068 },      {"V", 2068 },
            {"W", 2068 },      {"X", 2068 },
            {"Y", 2068 },      {"Z", 2068 },

            {"0", 2069 },      {"1", 2069 },
            {"2", 2069 },      {"3", 2069 },
            {"4", 2069 },      {"5", 2069 },
            {"6", 2069 },      {"7", 2069 },
            {"8", 2069 },      {"9", 2069 },


            {"Tab", 2069 },
            {"Enter", 2069 },
            {"Quote", 2069 },
            {"Slash", 2069 },
            {"Backslash", 2069 },
            {"Apostrophe", 2069 },
            {"Minus", 2069 },
            {"Period", 2069 },
            {"?", 2069 },
            {"+", 2069 },

            {"Space", 2069 },
            {"Ctrl", 2069 },   {"Control", 2069 },
            {"Shift", 2069 },  {"Shft", 2069 },

            {"Fn", 2071 },

            {"Left", 2070 }, {"Down", 2070 }, {"Right", 2070 }, {"Up", 2070 },

            {"Home", 2070 }, {"Pg.", 2070 },   {"PgDn", 2070 },
            {"End", 2070 },

            {"Mute", 2070 }, {"VolDn", 2070 }, {"VolUp", 2070 },

            {"Print_SRQ", 2070 }, {"PrintScrn", 2070 }, {"PrtSc", 2070 }, {"Insert", 2070 },

            {"NmLk", 2070 }, {"ScrLk", 2070 },

            {"PageUp", 2070 },
            {"Pause_Break", 2070 },

            {"4/Left", 2070 }, {"6/Right", 2070 }, {"8/Up", 2070 },
            {"Num Lock", 2070 }, { "/", 2070 }, { "*", 2070 }, { "7/Home", 2070 },  {"9/Pg.", 2070 },   {"-", 2070 },
            {"1/End", 2070 },  {"2/Down", 2070 },  {"3/PgDn", 2070 },   {"+ ", 2070 },
            {"0/Ins", 2070 }, {".", 2070 },{"= ", 2070 },
            {"Center", 2070},
        };

        [Ceement("z300")]
        public string Language
        {
            // Reports the current culture's name, not the Language set on KeyboardEventArgs, which
            // ToString uses instead.
            get { return CultureInfo.CurrentCulture.Name; }
        }

        [Ceement("z301")]
        public string Layout
        {
            get { return KeyboardEventArgs == null? "" : KeyboardEventArgs.Layout; }
        }

        [Ceement("z302")]
        public string Windows_Keys
        {
            get { return KeyboardEventArgs == null ? "" : KeyboardEventArgs.WindowsKeys; }
        }

        [Ceement("z303")]
        public string Failing_Keys
        {
            // The field stays empty when no keys are unpressed; otherwise at most the
            // first five are listed, joined with "|".
            get { return (KeyboardEventArgs is null || KeyboardEventArgs.UnpressedKeys is null || KeyboardEventArgs.UnpressedKeys.Count == 0) ? "" : String.Join("|", KeyboardEventArgs.UnpressedKeys.Take(5)); }
        }

        /// <summary>
        /// Each check below overwrites the message, so an unpressed-key list beats a cancel and a
        /// cancel beats a skip. Missing test data or a missing list then replaces all of them with
        /// "Internal Error"; otherwise the language, layout and Windows-keys details are appended
        /// with no separator.
        /// </summary>
        public override string ToString()
        {
            string rtn = "";

            if (KeyboardEventArgs is not null && KeyboardEventArgs.UserSkipped)
            {
                rtn = "Skipped by User";
            }

            if (KeyboardEventArgs is not null && KeyboardEventArgs.UserCanceled)
            {
                rtn = "Canceled by User";
            }

            if (KeyboardEventArgs is not null && KeyboardEventArgs.UnpressedKeys is not null && KeyboardEventArgs.UnpressedKeys.Count > 0)
            {
                rtn = "Unpressed keys: " + String.Join("|", KeyboardEventArgs.UnpressedKeys);
            }

            if (KeyboardEventArgs is null || KeyboardEventArgs.UnpressedKeys is null)
            {
                rtn = "Internal Error";
            }
            else
            {
                List<string> sb = new List<string>();
                string unknown = "Unknown";

                // Any null field shows as "Unknown", so the details line is always complete.
                sb.Add($"Language:{KeyboardEventArgs.Language ?? unknown}, Layout:{KeyboardEventArgs.Layout ?? unknown}, Windows Keys Installed:{KeyboardEventArgs.WindowsKeys ?? unknown}");

                rtn += String.Join("", sb.ToArray());
            }

            return rtn;
        }

        public static int ResultOffset
        {
            // Matches ToolName.Keyboard and is readable without an instance because it is static.
            get { return 768; }
        }
    }
}
