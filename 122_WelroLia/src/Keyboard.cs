/*
 * Turns the outcome of a keyboard test, carried in a KeyboardTestEventArgs, into result metadata:
 * a pass, fail or skip verdict, a numeric error code, tagged report fields and a readable summary.
 * Every derived property reads the one KeyboardEventArgs instance. A null instance, a user skip or
 * cancel, or a null key list all count as a cancelled run. ToolError picks the error code from the
 * unpressed keys, and Result turns that code and the cancel state into a verdict. CeementResult
 * then combines the verdict with the tool number into a hex string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using ToolFrameworkPackage;
using Newtonsoft.Json;

namespace WelroLia
{
    #region Classes

    public class KeyboardResultMetaData : ResultMetaData
    {

        /// <summary>
        /// Set by the caller before the properties are read; it may be null, and every member
        /// either checks it directly or goes through IsCancelled first.
        /// </summary>
        public KeyboardTestEventArgs KeyboardEventArgs { get; set; }

        /// <summary>
        /// IsCancelled is checked before ToolError because ToolError is also 0 for a cancelled run,
        /// which would otherwise read as Pass.
        /// </summary>
        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled)
                {
                    return ETestResult.Skip;
                }

                if (ToolError == 0)
                {
                    return ETestResult.Pass;
                }
                else
                {
                    return ETestResult.Fail;
                }
            }
        }

        public ToolName TestName { get; set; } = ToolName.Keyboard;
        public enum ToolName : int { Keyboard = 768 }

        /// <summary>
        /// Maps the label of a single failing key to its group's error code. The comparer ignores
        /// case, so "A" finds the same 2068 entry as "a". Labels not listed here fall back to 2054
        /// in ToolError.
        /// </summary>
        Dictionary<string, int> KeyErrorCodes = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase)
            {
                {"F1", 2066},
                {"F2", 2066},
                {"F3", 2066},
                {"F4", 2066},
                {"F5", 2066},
                {"F6", 2066},
                {"F7", 2066},
                {"F8", 2066},
                {"F9", 2066},
                {"F10", 2066},
                {"F11", 2066},
                {"F12", 2066},

                {"0", 2067},
                {"1", 2067},
                {"2", 2067},
                {"3", 2067},
                {"4", 2067},
                {"5", 2067},
                {"6", 2067},
                {"7", 2067},
                {"8", 2067},
                {"9", 2067},

                {"a", 2068},
                {"b", 2068},
                {"c", 2068},
                {"d", 2068},
                {"e", 2068},
                {"f", 2068},
                {"g", 2068},
                {"h", 2068},
                {"i", 2068},
                {"j", 2068},
                {"k", 2068},
                {"l", 2068},
                {"m", 2068},
                {"n", 2068},
                {"o", 2068},
                {"p", 2068},
                {"q", 2068},
                {"r", 2068},
                {"s", 2068},
                {"t", 2068},
                {"u", 2068},
                {"v", 2068},
                {"w", 2068},
                {"x", 2068},
                {"y", 2068},
                {"z", 2068},

                {"!", 2069},
                {"$", 2069},
                {"%", 2069},
                {"&", 2069},
                {"\'", 2069},
                {"(", 2069},
                {")", 2069},
                {"*", 2069},
                {"+", 2069},
                {",", 2069},
                {"-", 2069},
                {".", 2069},
                {"/", 2069},
                {":", 2069},
                {";", 2069},
                {"<", 2069},
                {"=", 2069},
                {">", 2069},
                {"?", 2069},
                {"@", 2069},
                {"[", 2069},
                {"\"", 2069},
                {"\\", 2069},
                {"]", 2069},
                {"^", 2069},
                {"_", 2069},
                {"`", 2069},
                {"{", 2069},
                {"|", 2069},
                {"}", 2069},
                {"~", 2069},
                {"⇥ Tab", 2069},

                {"", 2070},
                {"Alt", 2070},
                {"Caps lock", 2070},
                {"Ctrl", 2070},
                {"del", 2070},
                {"end", 2070},
                {"Esc", 2070},
                {"hme", 2070},
                {"Home", 2070},
                {"insrt", 2070},
                {"Lck", 2070},
                {"Mn", 2070},
                {"num", 2070},
                {"pg ↑", 2070},
                {"pg ↓", 2070},
                {"Win", 2070},
                {"←", 2070},
                {"↑", 2070},
                {"→", 2070},
                {"↓", 2070},
                {"↵ enter", 2070},
                {"↵", 2070},
                {"⇑ shift", 2070},

                {"Space", 2071}





            };
        /// <summary>
        /// Same number as ToolName.Keyboard.
        /// </summary>
        public static int ResultOffset { get { return 768; } }

        /// <summary>
        /// The code depends only on the unpressed keys. A cancelled run or an empty list gives 0,
        /// two or more keys give 2054 whatever they are, and exactly one key is looked up in
        /// KeyErrorCodes. For example, a lone "F5" gives 2066, while "F5" and "a" together give
        /// 2054.
        /// </summary>
        public override int ToolError
        {
            get
            {
                if (IsCancelled)
                    return 0;

                if (KeyboardEventArgs.UnpressedKeys == null)
                    return 0;

                if (KeyboardEventArgs.UnpressedKeys.Count == 0)
                    return 0;

                if (KeyboardEventArgs.UnpressedKeys.Count > 1)
                    return 2054;

                int returnValue;
                // A single key whose label has no entry gets the same 2054 as a multi-key failure.
                if (KeyErrorCodes.TryGetValue(KeyboardEventArgs.UnpressedKeys[0], out returnValue))
                {
                    return returnValue;
                }
                else
                {
                    return 2054;
                }
            }
        }

        /// <summary>
        /// Adds 768 to the verdict's enum value and formats the sum as lowercase hex with no
        /// prefix; if Result converted to 2, the sum 770 would be written "302".
        /// </summary>
        [Ceement("d19")]
        public string CeementResult { get { return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x"); } }

        /// <summary>
        /// Only a user skip is turned into a pass; a user cancel stays a plain cancel.
        /// </summary>
        public override bool ForceCancelToPass { get { return KeyboardEventArgs != null && KeyboardEventArgs.UserSkipped; } }
        public override bool IsCancelled
        {
            get
            {
                // The last clause reduces to a null UnpressedKeys, because the earlier terms
                // already cover skip and cancel. A run with a non-null but empty list is therefore
                // the only case that is neither cancelled nor failing.
                return
                    (KeyboardEventArgs == null) ||
                    KeyboardEventArgs.UserSkipped ||
                    KeyboardEventArgs.UserCanceled ||
                    (!KeyboardEventArgs.UserSkipped && 
                    !KeyboardEventArgs.UserCanceled && 
                    KeyboardEventArgs.UnpressedKeys == null);
                
            }
        }

        /// <summary>
        /// Read from the current culture, not from KeyboardEventArgs.Language, which only ToString
        /// uses.
        /// </summary>
        [Ceement("z300")]
        public string Language { get { return System.Globalization.CultureInfo.CurrentCulture.Name; } }

        [Ceement("z301")]
        public string Layout
        {
            get
            {
                // Fallback when no test data was supplied, so the tag is never empty.
                if (KeyboardEventArgs == null)
                    return "full";
                return KeyboardEventArgs.Layout;
            }
        }

        [Ceement("z302")]
        public string Windows_Keys
        {
            get
            {
                if (KeyboardEventArgs == null)
                    return "2";
                return KeyboardEventArgs.WindowsKeys;
            }
        }

        [Ceement("z303")]
        public string Failing_Keys
        {
            get
            {
                // The tag stays empty when no keys failed; otherwise at most the first five are
                // listed.
                if (KeyboardEventArgs == null || KeyboardEventArgs.UnpressedKeys == null ||
                    KeyboardEventArgs.UnpressedKeys.Count == 0)
                    return "";
                // Take(5) keeps list order, so six failing keys yield the first five names joined
                // by ", ".
                return string.Join(", ", KeyboardEventArgs.UnpressedKeys.Take(5));
            }
        }

        /// <summary>
        /// Each later check overwrites the message set by an earlier one, so failing keys replace
        /// the skip or cancel text. A null args object or key list always ends as the cancelled
        /// message, whatever the skip or cancel flags say. The setup details are appended only when
        /// a key list exists.
        /// </summary>
        public override string ToString()
        {
            string response = "Keyboard test passed";// default

            if (KeyboardEventArgs != null && KeyboardEventArgs.UserSkipped)
            {
                response = "Keyboard test was skipped by the user";
            }

            if (KeyboardEventArgs != null && KeyboardEventArgs.UserCanceled)
            {
                response = "Keyboard test was canceled by the user";
            }

            if (KeyboardEventArgs != null && KeyboardEventArgs.UnpressedKeys != null && KeyboardEventArgs.UnpressedKeys.Count > 0)
            {
                response = string.Format("Keyboard test failed, failing keys = {0}", string.Join(", ", KeyboardEventArgs.UnpressedKeys));
            }

            if (KeyboardEventArgs == null || KeyboardEventArgs.UnpressedKeys == null)
            {
                response = "Keyboard test was cancelled";
            }
            else
            {
                List<string> keyboardSetup = new List<string>();
                string unspecified = "not specified";

              

                // Any null setup field prints "not specified" instead of an empty value, and each
                // field starts on its own line.
                keyboardSetup.Add(string.Format("\nLanguage: {0}\nLayout: {1}\nWindows Keys: {2}",
                    KeyboardEventArgs.Language ?? unspecified,
                    KeyboardEventArgs.Layout ?? unspecified,
                    KeyboardEventArgs.WindowsKeys ?? unspecified));

                response += string.Join("", keyboardSetup.ToArray());
            }


            return response;
        }
    }
    #endregion

    #region Datastructure KeyboardTestEventArgs
    /// <summary>
    /// Filled by the test run. A null UnpressedKeys means the run produced no key result and is
    /// treated as cancelled, while an empty list means every key was pressed.
    /// </summary>
    public class KeyboardTestEventArgs
    {
        public List<string> UnpressedKeys { get; set; }

        public bool UserSkipped { get; set; }

        public bool UserCanceled { get; set; }

        public string Layout { get; set; }

        public string WindowsKeys { get; set; }

        public string Language { get; set; }
    }
    #endregion
}
