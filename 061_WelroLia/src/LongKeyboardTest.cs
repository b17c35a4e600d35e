/*
 * Runs an interactive keyboard test and supplies the prompt text it needs in several languages.
 * ExExecute sends a first KeyboardTestEventArgs holding culture, device type and CopilotKey flags,
 * then awaits the base execution while the GUI posts messages to GuiEventReceived. Each posted key
 * map is scanned for enabled, visible keys with a negative state. The first such round marks those
 * keys and their grid neighbours and sends the map back with a retry prompt, a later round raises
 * a failure prompt, and a map without such keys ends the tool. The latest args feed
 * ResultMetaData, and nested LocalizedContent tables back the reflection-based string lookups.
 */
#region Using Directives

using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage.wmi.cybezo.properties;
using WelroLia.KeyboardEventArgs;

#endregion

namespace WelroLia
{
    /// <summary>
    /// Holds one test session's state in keyboardTestArgs. ExExecute creates that state, and
    /// GuiEventReceived replaces it with each deserialized GUI payload. The Retries counter inside
    /// the args is the only thing that tells the first unpressed-keys round apart from later ones.
    /// The GUI must therefore send it back unchanged, apart from the single increment done here per
    /// key-map message. The localization members (SupportedLanguages, the Invariant and Localized
    /// properties and the language helpers) share no state with the test flow. The exception is
    /// that the prompts read strings from Localized at the moment they are raised.
    /// </summary>
    public class LongKeyboardTest : InteractiveTestBase
    {
        /// <summary>
        /// Current session payload, shared by ExExecute, GuiEventReceived, MapSuspiciousKeys and
        /// ResultMetaData. It stays null until ExExecute or GuiEventReceived assigns it, so
        /// ResultMetaData read before either call wraps a null value. GuiEventReceived overwrites
        /// the whole object on every message that is not a raw Skip or Cancelled string. Values
        /// that ExExecute put in, such as Culture or IsBiosCopilot, survive only if the GUI echoes
        /// them back in its JSON. Fields the GUI leaves out deserialize to their defaults.
        /// </summary>
        private KeyboardTestEventArgs keyboardTestArgs;
        private const string HP_SMBIOS_FAMILY_BUSINESS_NB = "103C_5336AN";
        private const string HP_SMBIOS_FAMILY_CONSUMER_NB = "103C_5335KV";
        private const string HP_SMBIOS_FAMILY_PREMIUM_CNB = "103C_53357S";
        private const string HP_SMBIOS_FAMILY_CONSUMER_GS = "103C_53342T";

        /// <summary>
        /// Set once by the constructor and never replaced. ExExecute reads only its CopilotKey flag
        /// and ORs it with the CopilotKey helper's own check, so either source alone is enough to
        /// send IsBiosCopilot as true to the GUI. A null smbios passed to the constructor is stored
        /// without complaint here. The failure would only show when ExExecute reads the flag,
        /// because accessing a member of a null reference throws.
        /// </summary>
        private Smbios _smbios;

        /// <summary>
        /// The unique id of the tool
        /// </summary>
        private readonly Guid id;

        /// <summary>
        /// The invariant content
        /// </summary>
        private LocalizedContent invariant;

        /// <summary>
        /// The localized content
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// The cached default language
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// List of languages for which we have UI translations
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            { "bg", new KeyValuePair< string,string> ("bg","Български") },
            { "cs", new KeyValuePair< string,string> ("cs","Česky") },
            { "da", new KeyValuePair< string,string> ("da","Dansk") },
            { "de", new KeyValuePair< string,string> ("de","Deutsch") },
            { "el", new KeyValuePair< string,string> ("el","ελληνικά") },
            { "en", new KeyValuePair< string,string> ("en","English") },
            { "es", new KeyValuePair< string,string> ("es","Español") },
            { "et", new KeyValuePair< string,string> ("et","Eesti") },
            { "fi", new KeyValuePair< string,string> ("fi","Suomalainen") },
            { "fr", new KeyValuePair< string,string> ("fr","Français") },
            { "fr-CH", new KeyValuePair< string,string> ("fr","Français") },
            { "he-IL", new KeyValuePair< string,string> ("he","עברית") },
            { "hr", new KeyValuePair< string,string> ("hr","Hrvatski") },
            { "hu", new KeyValuePair< string,string> ("hu","Magyar") },
            { "it", new KeyValuePair< string,string> ("it","Italiano") },
            { "ja", new KeyValuePair< string,string> ("ja","日本語") },
            { "ko", new KeyValuePair< string,string> ("ko","한국어") },
            { "lt", new KeyValuePair< string,string> ("lt","Lietuviškas") },
            { "lv", new KeyValuePair< string,string> ("lv","Latvietis") },
            { "nb", new KeyValuePair< string,string> ("nb","Norsk") },
            { "nl", new KeyValuePair< string,string> ("nl","Nederlands") },
            { "pl", new KeyValuePair< string,string> ("pl","polskie") },
            { "pt", new KeyValuePair< string,string> ("pt-BR","Português de portugues") },
            { "ro", new KeyValuePair< string,string> ("ro","română") },
            { "ru", new KeyValuePair< string,string> ("ru","Русский") },
            { "sk", new KeyValuePair< string,string> ("sk","Slovenský") },
            { "sl", new KeyValuePair< string,string> ("sl","Slovenščina") },
            { "sr", new KeyValuePair< string,string> ("sr","Srpski") },
            { "sv", new KeyValuePair< string,string> ("sv","Svenska") },
            { "th", new KeyValuePair< string,string> ("th","ภาษาไทย") },
            { "tr", new KeyValuePair< string,string> ("tr","Türk dili") },
            { "uk", new KeyValuePair< string,string> ("uk","Українська (Ukraine)") },
            { "vi", new KeyValuePair< string,string> ("vi","Tiếng Việt") },
            { "zh-CN", new KeyValuePair< string,string> ("zh-CN","中文 (简体)") },
            { "zh-HK", new KeyValuePair< string,string> ("zh-CN","中文 (简体)") },
            { "zh-MO", new KeyValuePair< string,string> ("zh-CN","中文 (简体)") },
            { "sls-Latn-BA", new KeyValuePair< string,string> ("sls-Latn-BA","bosanski") }
        };

        /// <summary>
        /// Builds a new KeyboardResultMetaData on every read, wrapping whatever keyboardTestArgs
        /// holds at that moment. GuiEventReceived replaces the args on each payload, and
        /// MapSuspiciousKeys rewrites key states in place. The metadata therefore reflects the most
        /// recent GUI payload, including UnpressedKeys and any per-key marks, and not the args sent
        /// at start. Before ExExecute runs it wraps null. Because no copy is taken, a caller that
        /// keeps the metadata object still sees the same args instance that later code may change.
        /// </summary>
        protected override IResultMetaData ResultMetaData => new KeyboardResultMetaData() { KeyboardEventArgs = keyboardTestArgs };

        ///<Summary>
        /// Gets or sets the debug.
        /// </Summary>
        /// <value>
        /// The debug.
        /// </value>
        private bool IsDebug { get; set; }

        ///<summary>
        /// Gets or sets the type of the family.
        /// </summary>
        /// <value>
        /// The type of the family.
        /// </value>
        private IHpProductFamily familyType { get; set; }

        /// <summary>
        /// The copilot key
        /// </summary>
        private CopilotKey _copilotKey = new CopilotKey();

        /// <summary>
        /// Initializes a new instance of the <see cref="LongKeyboardTest" /> class.
        /// </summary>
        /// <param name="guids">The guids.</param>
        /// <param name="famType">Type of the fam.</param>
        /// <param name="smbios">The smbios.</param>
        /// <param name="isDebug">if set to <c>true</c> [is debug].</param>
        public LongKeyboardTest(IToolGuids guids, IHpProductFamily famType, Smbios smbios, bool isDebug = false)
        {
            // The guid lookup key is the runtime type name rather than a literal. A subclass of
            // LongKeyboardTest therefore asks guids for its own type name and may get a different
            // Id. The guid is read once here and stored; the Id property only returns it, so a
            // change in the guid source after construction is not seen by an existing instance.
            id = guids.GetGuid(GetType().Name);
            // Stored for GetDeviceType, which ExExecute calls before the GUI gets its first args.
            // Only ComputerType is read, and only there. A null famType is accepted at this point
            // but makes ExExecute throw when the device type is worked out, before anything is
            // sent to the GUI.
            familyType = famType;
            this._smbios = smbios;
            // Copied into the initial args in ExExecute, so the debug flag reaches the GUI only
            // through that first message. The default of false leaves it off. Changing IsDebug
            // after ExExecute has sent the args has no effect on the payload already sent.
            IsDebug = isDebug;
        }

        /// <summary>
        /// Turns the jagged key map into a rectangular grid of rows by longest row, so a
        /// KeyLocation row and column can index it directly. For example, rows of 3, 5 and 4 keys
        /// give a 3 by 5 grid. The map must hold at least one row, because Max over an empty
        /// sequence throws InvalidOperationException. GuiEventReceived avoids that case by
        /// returning early when KeyMap is empty.
        /// </summary>
        private KeyStateEnum[,] PrepareKeysStateMap(List<List<KeyboardKey>> map)
        {
            int rows = map.Count();
            // The grid width comes from the longest row, but the fill loop below uses each row's
            // own length. Only cells that match a real key are set to NotSet. In the 3, 5, 4
            // example, row 0 columns 3 and 4 and row 2 column 4 keep default(KeyStateEnum). Those
            // padding cells are never read back, because every later loop walks real keys only.
            int columns = map.Max(row => row.Count());
            KeyStateEnum[,] bitMap = new KeyStateEnum[rows, columns];

            // Indices are kept by hand because foreach gives no position. j must be reset at the
            // start of each row and i advanced at its end. If either step is moved, the writes
            // shift to the wrong cells or run past the grid bounds and throw
            // IndexOutOfRangeException.
            int i = 0, j = 0;

            // Initial population of the map
            foreach (var row in map)
            {
                j = 0;
                foreach (var item in row)
                {
                    // NotSet is the marker that MapSuspiciousKeys later uses to decide which keys
                    // to disable. Any real key that no suspicious location touches keeps this
                    // value to the end.
                    bitMap[i, j] = KeyStateEnum.NotSet;
                    j++;
                }
                i++;
            }

            // A new array on every call, so no marks from an earlier round survive into this one.
            // Only the locations passed to MapSuspiciousKeys on this call decide the result.
            return bitMap;
        }

        /// <summary>
        /// Marks each suspicious key and its four grid neighbours, then writes the outcome back
        /// into args.KeyMap. Marked keys get the enum's integer value in state, and every key left
        /// NotSet is disabled. args is changed in place and also returned, so the caller can pass
        /// the call straight to FireTestDataReceived. keyboardTestArgs, and with it ResultMetaData,
        /// sees the marks too, because it is the same object.
        /// </summary>
        private KeyboardTestEventArgs MapSuspiciousKeys(KeyboardTestEventArgs args, IEnumerable<KeyLocation> keyLocations)
        {
            // A fresh grid per call, built from the same KeyMap that the locations were found in.
            // The row and column of every location therefore point at real keys within the grid
            // bounds.
            KeyStateEnum[,] bitMap = PrepareKeysStateMap(args.KeyMap);

            // The first pass marks every suspicious location before any neighbour is examined.
            // That lets the second pass tell when a neighbour is itself suspicious. Merging the
            // two loops into one would make a key's final state depend on the order of
            // keyLocations, since a neighbour processed before its own turn would not yet read as
            // Suspicious.
            foreach (var location in keyLocations)
            {
                // Each location comes from FindSuspiciousKeysFromMap over this KeyMap, and rows
                // and columns start at 0, matching the grid. A location built elsewhere with a row
                // or column past the grid would throw IndexOutOfRangeException here.
                bitMap[location.Row, location.Column] = KeyStateEnum.Suspicious;
            }

            // Expand suspicious keys
            foreach (var location in keyLocations)
            {
                // For each suspicious key, the cells directly above, below, left and right are
                // updated. A neighbour that was marked Suspicious in the first pass becomes
                // DefinitelyDefective. Any other neighbour, including an untouched NotSet key,
                // becomes PossiblyDefective. Diagonal keys are never touched, so a key that is
                // only diagonal to a suspicious one stays NotSet and is disabled later.
                var row = location.Row;
                var col = location.Column;

                // Edges are clamped instead of skipped. On row 0, upperRow equals row, so the cell
                // written is the key itself, and because it is Suspicious it becomes
                // DefinitelyDefective. For example, a suspicious key at (0, 2), in a map of at
                // least two rows whose first row has at least four keys, writes (0, 2), (1, 2),
                // (0, 1) and (0, 3).
                var upperRow = row == 0 ? 0 : row - 1; // Upper row, return current row if has no upper row
                var lastRow = args.KeyMap.Count() - 1;
                // The bottom row is clamped the same way as the top, using the last row index of
                // KeyMap. The column is reused unchanged for the row below, even if that row is
                // shorter than col + 1. In that case the write lands in a padding cell of the
                // grid. The write-back loop never reads such a cell, because it only walks real
                // keys.
                var bottomRow = row == lastRow ? lastRow : row + 1; // Bottom row, return current row if has non

                // The left clamp works like the top one. At column 0, leftKey is 0, so the key
                // itself is the left target.
                var leftKey = col == 0 ? 0 : col - 1; // Left key, return current key if has no key at left
                // The right edge comes from this key's own row length, not from the grid width. On
                // a short row, the last real key is treated as the edge. For example, in a row of
                // 4 keys a key at column 3 gives rightKey 3 and rightmostKey 3, which is the key
                // itself. A key at column 1 gives rightmostKey 2.
                var rightKey = args.KeyMap[row].Count() - 1;
                var rightmostKey = col == rightKey ? rightKey : col + 1; // Rightmost key, return current key if has right key at right

                // Each of the four writes reads the target's current state before replacing it. A
                // cell reached by several suspicious keys ends with the value set by the last
                // write to it. The cast around the conditional only restates the enum type the
                // expression already has.
                bitMap[upperRow, col] = (KeyStateEnum)(bitMap[upperRow, col] == KeyStateEnum.Suspicious ? KeyStateEnum.DefinitelyDefective : KeyStateEnum.PossiblyDefective);
                bitMap[bottomRow, col] = (KeyStateEnum)(bitMap[bottomRow, col] == KeyStateEnum.Suspicious ? KeyStateEnum.DefinitelyDefective : KeyStateEnum.PossiblyDefective);
                bitMap[row, leftKey] = (KeyStateEnum)(bitMap[row, leftKey] == KeyStateEnum.Suspicious ? KeyStateEnum.DefinitelyDefective : KeyStateEnum.PossiblyDefective);
                bitMap[row, rightmostKey] = (KeyStateEnum)(bitMap[row, rightmostKey] == KeyStateEnum.Suspicious ? KeyStateEnum.DefinitelyDefective : KeyStateEnum.PossiblyDefective);
            }

            // The write-back walks args.KeyMap with the same hand-kept indices as
            // PrepareKeysStateMap, so grid cell (i, j) always matches KeyMap[i][j]. Padding cells
            // beyond a row's length are never visited.
            int i = 0, j = 0;
            foreach (var row in args.KeyMap)
            {
                j = 0;
                foreach (var item in row)
                {
                    // Any state other than NotSet means the key was suspicious or next to a
                    // suspicious key. Those keys stay enabled and carry their mark as an integer
                    // in state. All other keys are disabled, which narrows the next round.
                    // FindSuspiciousKeysFromMap skips disabled keys, so if the GUI returns these
                    // flags, only marked keys can be reported again.
                    if (bitMap[i, j] != KeyStateEnum.NotSet) // Is set
                    {
                        // Store the current state
                        args.KeyMap[i][j].state = Convert.ToInt32(bitMap[i, j]);
                    }
                    else
                    {
                        // Disabling leaves state as it was received. A key far from any suspicious
                        // key keeps its old value but is ignored by the next scan, whatever that
                        // value is.
                        item.isDisabled = true;
                    }

                    // The column counter must advance for every key, disabled or not, so that the
                    // next item lines up with the grid column.
                    j++;
                }
                i++;
            }

            return args;
        }

        /// <summary>
        /// Scans the key map row by row and returns the position and key value of each key that is
        /// enabled, visible and has a negative state. Results come out in row-major order, top row
        /// first and left to right within a row. An empty map, or one with no matching keys, gives
        /// an empty list. GuiEventReceived treats that empty list as the path that closes the tool.
        /// </summary>
        private IEnumerable<KeyLocation> FindSuspiciousKeysFromMap(List<List<KeyboardKey>> map)
        {
            List<KeyLocation> keyLocations = new List<KeyLocation>();
            // Hand-kept indices give each found key the row and column that PrepareKeysStateMap
            // and MapSuspiciousKeys use to address the same key.
            int i = 0, j = 0;

            foreach (var row in map)
            {
                j = 0;
                foreach (var item in row)
                {
                    // All three conditions must hold. A disabled or hidden key is ignored whatever
                    // its state, and a state of 0 or above is not reported. For example, a
                    // visible, enabled key with state -1 is reported; the same key with isDisabled
                    // set is not; a visible, enabled key with state 0 is not.
                    if (!item.isDisabled && item.isVisible && item.state < 0)
                    {
                        // The location carries item.key, which GuiEventReceived copies into
                        // UnpressedKeys as VirtualKey, and is tagged Suspicious. MapSuspiciousKeys
                        // itself relies on the row and column and marks the grid from those.
                        keyLocations.Add(new KeyLocation(i, j, item.key) { State = KeyStateEnum.Suspicious });
                    }

                    j++;
                }
                i++;
            }

            // Returned as a List behind IEnumerable. Counting and projecting it in
            // GuiEventReceived does not rescan the map, and no later change to KeyMap affects the
            // list already built.
            return keyLocations;
        }

        /// <summary>
        /// Shows the retry question through the framework prompt, using Localized.NextQuery as the
        /// query and Localized.Next as the single accept option. IgnoreTrueCallback and
        /// IgnoreFalseOption are set, and ExitOnPass is false, unlike the failure prompt.
        /// GuiEventReceived calls this only on round 1, just before it sends the marked key map, so
        /// the question and the narrowed map are fired in that order.
        /// </summary>
        private void AskUserToRetry()
        {
            // Both strings are read through Localized at call time. If the current Localize
            // language has no table in LocalizedContent, the getter throws KeyNotFoundException
            // and no prompt is fired.
            FrameworkContext.FireTestResultPrompt(new KeyboardPromptEventArgs()
            {
                Query = Localized.NextQuery,
                ExitOnPass = false,
                TrueOption = Localized.Next,
                IgnoreTrueCallback = true,
                IgnoreFalseOption = true
            });
        }

        /// <summary>
        /// Used from round 2 on, when suspicious keys are still found. The prompt carries the
        /// KeysNotPressedQuery text and sets ExitOnPass to true, and it sets none of the option
        /// flags used by AskUserToRetry. No key map is sent with it, so the GUI keeps whatever map
        /// it last received.
        /// </summary>
        private void RaiseFailure()
        {
            FrameworkContext.FireTestResultPrompt(new KeyboardPromptEventArgs()
            {
                Query = Localized.KeysNotPressedQuery,
                ExitOnPass = true
            });
        }

        /// <summary>
        /// OnGuiEventReceived.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>Gui event received task.</returns>
        public override Task GuiEventReceived(string data)
        {
            // Raw control strings are checked before any JSON parsing, so Skip and Cancelled never
            // reach the deserializer and leave keyboardTestArgs unchanged. Both return at once.
            // Only Cancelled also calls CancelTool, so a raw Skip string does not stop the tool,
            // while a JSON payload with UserSkipped set does.
            if (data == KeyboardEventIds.Skip || data == KeyboardEventIds.Cancelled)
            {
                // For some reason, cancelation comes through as data not as cancellationtoken??
                if (data == KeyboardEventIds.Cancelled)
                {
                    // CancelTool is the single stop call in this method. It is used for the raw
                    // Cancelled string, for skip or cancel flags in a payload, and for a round
                    // with no suspicious keys.
                    FrameworkContext.CancelTool();
                }

                // A completed task is returned on every path. All work here is synchronous, so the
                // caller's await finishes as soon as the method returns.
                return Task.CompletedTask;
            }

            // Any other data must be JSON for a KeyboardTestEventArgs. The result replaces the
            // session args outright, so fields missing from the JSON come back as their defaults.
            // A literal null payload would leave keyboardTestArgs null, and the flag check on the
            // next line would throw NullReferenceException.
            keyboardTestArgs = JsonConvert.DeserializeObject<KeyboardTestEventArgs>(data);

            // Either flag in the payload ends the tool before the key map is examined. Retries is
            // not increased, and UnpressedKeys keeps whatever the payload carried.
            if (keyboardTestArgs.UserSkipped || keyboardTestArgs.UserCanceled)
            {
                FrameworkContext.CancelTool();

                // Return before the Retries increment, so a skipped or cancelled payload never
                // counts as a round.
                return Task.CompletedTask;
            }

            // Take screenshot doesn't require to detect keys
            if (keyboardTestArgs.KeyMap.Count() == 0)
            {
                // An empty map returns without touching Retries, so these messages do not use up
                // the single retry round. KeyMap must still be present. A payload without it
                // deserializes to null, and Count() on null throws ArgumentNullException.
                return Task.CompletedTask;
            }

            // Retries is the round counter that picks the branch below. It comes from the
            // deserialized payload, so it continues from whatever the GUI sends back. ExExecute
            // sends 0. For example, the GUI echoes 0, Retries becomes 1, and the retry prompt
            // appears; next time it echoes 1, Retries becomes 2, and the failure prompt appears.
            keyboardTestArgs.Retries++;
            // Runs over the map exactly as received. Keys the GUI sent as disabled, such as those
            // disabled by MapSuspiciousKeys in round 1, are ignored.
            var suspiciousKeys = FindSuspiciousKeysFromMap(keyboardTestArgs.KeyMap);

            // Any single suspicious key is enough. UnpressedKeys is filled on every such round,
            // not only the first, so the failure path also leaves the current list in the args
            // that ResultMetaData reports. It is a fresh list of VirtualKey values in row-major
            // order.
            if (suspiciousKeys.Count() > 0)
            {
                // Select all unpressed keys
                keyboardTestArgs.UnpressedKeys = suspiciousKeys.Select(x => x.VirtualKey).ToList();

                // Only round 1 gets a retry. The prompt is fired before the marked map.
                // MapSuspiciousKeys rewrites keyboardTestArgs in place, so from here on
                // ResultMetaData shows the marks, and keys outside the marked area are flagged
                // disabled in what the GUI receives.
                if (keyboardTestArgs.Retries == 1)
                {
                    AskUserToRetry();
                    FrameworkContext.FireTestDataReceived(MapSuspiciousKeys(keyboardTestArgs, suspiciousKeys));
                }
                else
                {
                    // Reached when Retries is anything other than 1, which in the normal flow
                    // means round 2 or later. Only the failure prompt is fired. CancelTool is not
                    // called on this path, and no key map is sent back.
                    RaiseFailure();
                }

                // Both prompt paths return here, so the clean-map CancelTool below runs only when
                // no suspicious key was found.
                return Task.CompletedTask;
            }

            // Reached only when the map held keys and none of them was suspicious. The tool is
            // closed with the same CancelTool call used for skip and cancel. These cases differ
            // only in the args left in keyboardTestArgs, which ResultMetaData exposes: here
            // UnpressedKeys keeps whatever the payload carried.
            FrameworkContext.CancelTool();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Do no initiate prompt. Prompt and countdown will happen on the DLL.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {

        }

        /// <summary>
        /// Executes the event.
        /// </summary>
        /// <param name="duration">The duration.</param>
        /// <param name="framework">The framework.</param>
        /// <param name="instance">The instance.</param>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // The driver query starts first, and its task is awaited only after the interactive
            // part. It runs while the user works through the test instead of delaying the first
            // prompt.
            var driverOutputTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Keyboard);

            // Name is the full culture name, such as "de-DE", and the GUI receives it as Culture.
            // It is read once, so a culture change during the session is not passed on.
            string systemCulture = CultureInfo.CurrentCulture.Name;
            // Worked out before the args are built, because the object initializer below needs the
            // string. A null familyType would throw here, before anything is sent.
            string deviceType = GetDeviceType();

            // True if the Smbios data reports the key, or if the CopilotKey helper's
            // CopilotKeyExists is true. Because || short-circuits, the helper is not queried when
            // the Smbios flag is already true.
            bool isBiosCopilot = this._smbios.CopilotKey || this._copilotKey.CopilotKeyExists;

            // Initial args for the GUI. Retries starts at 0, so the first key-map reply counts as
            // round 1 in GuiEventReceived. KeyMap and KeyboardLayouts start as empty lists, and
            // UnpressedKeys stays null until a round finds suspicious keys. These args are also
            // what ResultMetaData returns if no GUI payload arrives.
            keyboardTestArgs = new KeyboardTestEventArgs()
            {
                Culture = systemCulture,
                DeviceType = deviceType,
                IsDebug = IsDebug,
                UserSkipped = false,
                UserCanceled = false,
                UnpressedKeys = null,
                KeyboardLayouts = new List<string>(),
                KeyMap = new List<List<KeyboardKey>>(),
                IsBiosCopilot = isBiosCopilot,
                Retries = 0
            };

            // Fired before base.ExExecute, so the GUI has the culture and flags before the
            // interactive part begins. After this, GuiEventReceived takes over keyboardTestArgs
            // whenever the GUI posts a payload.
            FrameworkContext.FireTestDataReceived(keyboardTestArgs);

            // All arguments pass through unchanged. The await lasts for the whole interactive
            // session, which is when GuiEventReceived does its work.
            ITestResult result = await base.ExExecute(duration, framework, instance, commandLineArgs);

            // Finalizing happens after the result is known but before it is returned. Driver info
            // is therefore written whether the session ended by skip, cancel, retry or failure,
            // provided base.ExExecute returns normally; if it throws, this line is skipped.
            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverOutputTask, DriverCategory.Keyboard);

            // The result is the base class's result unchanged; nothing in this method alters it
            // based on the key rounds.
            return result;
        }

        private string GetDeviceType()
        {
            // Only Desktop maps to Strings.Desktop. Every other ComputerType value maps to
            // Strings.Notebook, including types that are neither a desktop nor a notebook.
            return familyType.ComputerType == HPComputerType.Desktop ? Strings.Desktop : Strings.Notebook;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has troubleshooting interface.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has troubleshooting interface; otherwise, <c>false</c>.
        /// </value>
        public override bool HasTroubleshootingUI { get { return true; } }

        /// <summary>
        /// The unique Id for the tool
        /// </summary>
        public override Guid Id
        {
            // Fixed at construction from the tool guids, so reading Id never triggers a lookup.
            get { return id; }
        }

        /// <summary>
        /// Invariant Language Support
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // Built on first read with the parameterless constructor, whose context is fixed
                // to the invariant language, and reused after that. GetInvariantString reads this
                // property on every lookup, so the instance is created once and kept.
                if (invariant == null)
                    invariant = new LocalizedContent();
                return invariant;
            }
        }

        /// <summary>
        /// Gets the localized.
        /// </summary>
        /// <returns>
        /// A list of bundles for the current language.
        /// </returns>
        public LocalizedContent Localized
        {
            get
            {
                // Built once from Localize on first read. If Localize later returns a different
                // context object, this instance does not see it. Language changes on that first
                // context object are seen, because every LocalizedContent getter reads Language on
                // each call.
                if (localized == null)
                    localized = new LocalizedContent(Localize);
                return localized;
            }
        }

        /// <summary>
        /// Gets the localized strings.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        /// A list of localized strings.
        /// </returns>
        public override string GetLocalizedString(string key)
        {
            // Matches key against the public property names of LocalizedContent, ignoring case,
            // then reads that property from Localized. The names matter: STR_BUTTON_CANCEL is
            // found by "str_button_cancel", but its table key "StrButtonCancel" matches no
            // property and comes back unchanged. Properties whose name equals their table key,
            // such as WantToQuit, match either way.
            foreach (PropertyInfo property in Localized.GetType().GetProperties())
            {
                // ToLowerInvariant on both sides gives a case fold that does not depend on
                // culture. key must not be null, since it is lowered in the first comparison and
                // that would throw NullReferenceException.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // GetValue runs the getter, which indexes the language table. A Localize
                    // language missing from content makes this line throw KeyNotFoundException
                    // instead of falling back to key. Only a null value falls back to key.
                    return property?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            // No property name matched, so key itself is returned. For a non-null key the caller
            // therefore always gets a non-null string back.
            return key;
        }

        /// <summary>
        /// Gets the invariant strings.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        /// A list of invariant strings.
        /// </returns>
        public override string GetInvariantString(string key)
        {
            // The same lookup as GetLocalizedString, run against Invariant. Its context stays on
            // Language.EnUS, so a matched name always returns the EnUS table text. For example,
            // "toolname" returns the EnUS ToolName entry whatever the current culture is.
            foreach (PropertyInfo property in Invariant.GetType().GetProperties())
            {
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Throws only if the EnUS table lacks the property's key. A null value falls
                    // back to key.
                    return property?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            // No property name matched; key is returned unchanged, as in GetLocalizedString.
            return key;
        }

        /// <summary>
        /// Gets the language.
        /// </summary>
        /// <param name="defaultLanguage">The default language.</param>
        /// <param name="systemLanguageName">Name of the system language.</param>
        /// <param name="shortSystemLanguageName">Name of the short system language.</param>
        /// <returns>
        /// Language code
        /// </returns>
        private static string GetLanguage(string defaultLanguage, string systemLanguageName, string shortSystemLanguageName)
        {
            // Returns a display string from SupportedLanguages, not a code. Each value pair holds
            // a code and a display name, and this method returns the pair's Value. The starting
            // pair is the "en" entry, so it yields "English" when nothing else matches. The
            // parameter defaultLanguage hides the static field of the same name, so nothing here
            // reads or fills the cache.
            var language = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            foreach (KeyValuePair<string, KeyValuePair<string, string>> pair in SupportedLanguages)
            {
                // The first pass tries only keys of three or more characters, such as "fr-CH",
                // "zh-HK" or "sls-Latn-BA", as prefixes of systemLanguageName. It returns on the
                // first hit in dictionary enumeration order. Two-letter keys are left to the exact
                // lookups below, so a key like "en" cannot win just because a name starts with
                // those letters. String.StartsWith with a string argument compares
                // case-sensitively using the current culture.
                if (pair.Key.Length >= 3 && systemLanguageName.StartsWith(pair.Key))
                    return pair.Value.Value;
            }

            // Exact lookups in priority order: the full culture name first, then the two-letter
            // code passed as defaultLanguage. For example, "zh-HK" hits its own key and yields the
            // display name stored for zh-CN. "de-DE" is not a key, so "de" is used and the result
            // is "Deutsch". A culture whose name and code are both absent keeps the "en" start
            // value.
            if (SupportedLanguages.ContainsKey(shortSystemLanguageName))
                language = SupportedLanguages[shortSystemLanguageName];
            else if (SupportedLanguages.ContainsKey(defaultLanguage))
                language = SupportedLanguages[defaultLanguage];

            // Only the display half of the chosen pair is returned. The code half, such as "pt-BR"
            // for the "pt" key, is dropped here.
            return language.Value;
        }

        /// <summary>
        /// Gets the supported language.
        /// </summary>
        /// <returns>
        /// Language code
        /// </returns>
        private static string GetSupportedLanguage()
        {
            // Computes the value once per process. The static cache is filled only while it is
            // null or empty, so later culture changes in the same process do not alter the result.
            // Because the field is static, every LongKeyboardTest instance shares the first value
            // computed.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string twoLetterIsoLanguageName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // The English name is lowered and has "zh-cn" replaced by "zh" before the prefix
                // pass in GetLanguage. The replacement only has an effect when the lowered name
                // contains that exact text.
                string systemLanguageString = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace("zh-cn", "zh");
                string shortSystemLanguageName = CultureInfo.CurrentCulture.Name;
                // Argument order is easy to misread. The two-letter code goes in as GetLanguage's
                // defaultLanguage, and the full culture name goes in as shortSystemLanguageName,
                // which GetLanguage tries before the code. The cached value is a display string.
                defaultLanguage = GetLanguage(twoLetterIsoLanguageName, systemLanguageString, shortSystemLanguageName);
            }

            // A cached non-empty value is returned without looking at CurrentCulture again.
            return defaultLanguage;
        }

        /// <summary>
        /// Gets the current language.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>
        /// Current language
        /// </returns>
        private static string GetCurrentLanguage(ILocalizeContext context)
        {
            // Reverse lookup: finds the first SupportedLanguages value whose display name equals
            // context.Language, using ordinal equality, and returns that pair's code, defaulting
            // to "en". Aliased entries hold identical pairs (fr and fr-CH share the fr pair;
            // zh-CN, zh-HK and zh-MO share the zh-CN pair), so which alias comes first does not
            // change the result. For example, "Deutsch" gives "de", and the pt entry's name gives
            // "pt-BR".
            string defaultLang = "en";
            foreach (KeyValuePair<string, string> pair in SupportedLanguages.Values)
            {
                if (pair.Value == context.Language)
                {
                    defaultLang = pair.Key;
                    // Stops at the first match. With the aliased duplicates above, any later match
                    // would return the same code anyway.
                    break;
                }
            }
            // Also returned when context.Language is a code such as "de" rather than a display
            // name, because only display names are compared.
            return defaultLang;
        }

        /// <summary>
        /// localized content class
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Language used when no localize context is given
            /// </summary>
            private static readonly string InvariantLanguage = Language.EnUS;

            /// <summary>
            /// Gets or sets the localize.
            /// </summary>
            /// <value>
            /// The localize.
            /// </value>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// content dictionary
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
                                {
                    { Language.EnUS,
                        new Dictionary<string, string>
                        {
                            { "StrHelpKeyboardOptionsHelp", "In this case, with a small number of unpressed keys, full layout mode might help checking them more easily.<br>Press the *Full Layout Mode* button to try it." },
                            { "StrButtonCancel", "Cancel" },
                            { "StrButtonCompactLayout", "Compact Layout Mode" },
                            { "StrButtonFinish", "Finish" },
                            { "StrButtonFullLayout", "Full Layout Mode" },
                            { "StrButtonSkip", "Skip" },
                            { "StrHelpKeyboardKeysToTest", "Press the keys, in this case you can also try the full layout mode." },
                            { "StrHelpKeyboardLanguagePrompt", "If there are any keys you can not press, please take a photo of the unpressed keys." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Please select the layout type." },
                            { "StrNextStep", "Next" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "No" },
                            { "StrButtonYes", "Yes" },
                            { "StrHelpKeyboardNoWindowsKeys", "The keyboard does not include Windows keys." },
                            { "StrHelpKeyboardOneWindowsKey", "The Windows key(s) are on the left side of the spacebar." },
                            { "StrHelpKeyboardThreeWindowsKeys", "The Windows key(s) are on the right side of the spacebar." },
                            { "StrHelpKeyboardTwoWindowsKeys", "The Windows key(s) are on both sides of the spacebar." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Click on the correct option for the location of the Windows keys." },
                            { "Description", "This tool will perform a test on the functionality of the keyboard. Please press each of the keys on the screen to confirm that it is functional." },
                            { "Instructions",
                                "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Back" },
                            { "DetectedUnpressedKeysMsg", "We detected some keys unpressed! Do you want to retry only with unpressed keys?" },
                            { "WantToQuit", "Are you sure you want to quit the test?" },
                            { "StrHelpSystemSettingsMessage", "If the keyboard defines the use of the right Alt key (Alt Gr) differently, you can setup the system according this configuration. This is not required but can be helpful to interpret the results" },
                            { "AlternateLayoutsNotSupported", "Alternate layouts not supported" },
                            { "EnglishUS", "US English" },
                            { "EngUSOnly", "US keyboard layout only" },
                            { "WinKeyAdditionalInfo",
                                "Some installed operating systems or user language settings might trigger an OS activation when the Windows key is pressed. If relevant, users are recommended to recommended to change the default setting in region settings to avoid triggering the system activation and access different language settings." },
                            { "SkippeOrDefectiveKeys", "Test inconclusive: Detected skipped or unpressed keys." },
                            { "StrDescNote", "# Note:<br>- The functional state of the keys may be affected depending on the operating system and language settings. Please consider the OS keyboard layout and settings before locking at the results. We recommend to change the default Copilot key setting to avoid triggering an OS action.<br>- Some Alt, WIN keys can be space-colored. That doesn't means they are not functionals. Only WIN and Alt keys on left down corner are required to be pressed." },
                            { "StrDescPressTheKeys", "Please *click on the keys* again to reconfirm unpressed keys. This tool only recommend performing the confirmation process to check keys again. There are some examples how to press keys.<br>**Test the system function keys (F1-F12, Paste, Home, Page Up, Page Down, End)** Activate each Fn key simultaneously or with Fn lock on depending of the BIOS configuration (*Action Key First* or *Standard Function Key Behavior*).<br>*Note*: Some system function keys activate function such as brightness, volume, etc when activated individually."},
                            { "StrDescSelectFinish", "Press Finish when finished." },
                            { "StrDescSelectSkip", "Press Skip if this test is not required." },
                            { "StrDescSomeKeys", "Some keys on the keyboard may have additional control characters. For example Ctrl+D is a popular keyboard combination to forcefully close a session in Linux systems. But the combination is also accepted as text input in field. Testing entire set of key control characters is unwieldy." },
                            { "KeysNotPressedQuery", "We detected some unpressed keys.# - Press **Finish** to finish." },
                            { "Next", "Next" },
                            { "NextQuery", "Do you want to check unpressed keys again?" },
                            { "CopilotSelectionInstruction", "Does this computer system have a built-in Copilot key?" }
                        }
                    },
                    { Language.ZhCN,
                        new Dictionary<string, string>
                        {
                            { "StrHelpKeyboardOptionsHelp", "在此情况下，如有少量按键未检测出，可以使用完整的布局模式帮助检查按键。<br>点击*完整布局模式*按钮即可开始。" },
                            { "StrButtonCancel", "取消" },
                            { "StrButtonCompactLayout", "紧凑布局模式" },
                            { "StrButtonFinish", "完成" },
                            { "StrButtonFullLayout", "完整布局模式" },
                            { "StrButtonSkip", "跳过" },
                            { "StrHelpKeyboardKeysToTest", "按下这些按键，在此情况下，你还可以尝试完整布局模式。" },
                            { "StrHelpKeyboardLanguagePrompt", "如果有按键未检测到，请拍下未检测到按键的照片。" },
                            { "StrHelpKeyboardLayoutTypePrompt", "请选择布局类型。" },
                            { "StrNextStep", "下一步" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "否" },
                            { "StrButtonYes", "是" },
                            { "StrHelpKeyboardNoWindowsKeys", "键盘不包含 Windows 按键。" },
                            { "StrHelpKeyboardOneWindowsKey", "Windows 按键在空格键的左侧。" },
                            { "StrHelpKeyboardThreeWindowsKeys", "Windows 按键在空格键的右侧。" },
                            { "StrHelpKeyboardTwoWindowsKeys", "Windows 按键在空格键的两边。" },
                            { "StrHelpKeyboardWindowsKeysPrompt", "单击正确的选项以选择 Windows 按键的位置。" },
                            { "Description", "该工具旨在检测键盘功能性能，请将屏幕所有按键按下，保证其性能正常。" },
                            { "Instructions",
                            "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "返回" },
                            { "DetectedUnpressedKeysMsg", "检测到未按下的按键！是否需要再次重复检测上一步中未按下的按键？" },
                            { "WantToQuit", "你确定要退出测试？" },
                            { "StrHelpSystemSettingsMessage", "如果键盘以不同的方式定义右侧的 Alt 键（Alt Gr），则可以根据此配置来设置系统。这不是必需的，但可能有助于解释结果" },
                            { "AlternateLayoutsNotSupported", "不支持的替代布局" },
                            { "EnglishUS", "美式英式键盘" },
                            { "EngUSOnly", "只有美式键盘布局" },
                            { "WinKeyAdditionalInfo",
                                "一些已安装的操作系统或用户语言设置可能会在按下 Windows 键时触发操作系统激活。如果相关，建议用户在区域设置中更改默认设置，以避免触发系统激活并访问不同的语言设置。" },
                            { "SkippeOrDefectiveKeys", "测试无定论：检测到跳过或未按下的按键。" },
                            { "StrDescNote", "# 注：<br>- 键盘按键的功能状态可能会受到操作系统和系统语言设置的影响。器件检查结果请您结合操作系统键盘布局和设置后再进行判断。推荐的用户更改 Copilot 键设置的默认设置，避免触发操作系统激活。<br>- Alt键，WiN键，一些键帽有可能是空白表现，那不意味着它们是不正常的。键盘的左下角的WIN,Alt键是需要充分激活。"},
                            { "StrDescPressTheKeys", "请再次单击按键确认未按的键。该工具只建议再次按键去确认是否真的未按下。这里有一些如何按键的提示。<br>**测试系统功能键（F1-F12、Paste、Home、Page Up、Page Down、End）**按照BIOS的配置（*Action Key First* 或者 *Standard Function Key Behavior*）,同时按下*Fn键和功能键*，或者打开Fn锁定并按下功能键。<br>*重要提示*: 一些系统功能键单独按下可以激活一些功能例如亮度，音量等。"},
                            { "StrDescSelectFinish", "完成后按完成。" },
                            { "StrDescSelectSkip", "如果不需要此测试，请按跳过。" },
                            { "StrDescSomeKeys", "键盘上的某些按键可能具有其他控制字符。例如，Ctrl+D 是在 Linux 系统中强制关闭会话的流行键盘组合。但该组合也被视为字段中的文本输入。测试整套键控制字符很困难。" },
                            { "KeysNotPressedQuery", "检测到某些按键未按下。# - 按 **完成** 以结束。" },
                            { "Next", "下一步" },
                            { "NextQuery", "您要再次检查未按下的按键吗？" },
                            { "CopilotSelectionInstruction", "该电脑系统是否具有内置 Copilot 键？" }
                        }
                    },
                    { Language.ZhTW,
                        new Dictionary<string, string>
                        {
                             { "StrHelpKeyboardOptionsHelp", "在这种情况下，未按下的按键只有几个，可能使用完整布局模式来帮助你更容易地检查它们。<br>按 *完整布局模式* 按钮尝试。" },
                            { "StrButtonCancel", "取消" },
                            { "StrButtonCompactLayout", "紧凑布局模式" },
                            { "StrButtonFinish", "完成" },
                            { "StrButtonFullLayout", "完整布局模式" },
                            { "StrButtonSkip", "跳过" },
                            { "StrHelpKeyboardKeysToTest", "按下这些按键，在此情况下，你还可以尝试完整布局模式。" },
                            { "StrHelpKeyboardLanguagePrompt", "如果有任何无法按下的按键，请拍下无法按到按键的照片。" },
                            { "StrHelpKeyboardLayoutTypePrompt", "请选择布局类型。" },
                            { "StrNextStep", "下一步" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "否" },
                            { "StrButtonYes", "是" },
                            { "StrHelpKeyboardNoWindowsKeys", "键盘不包含 Windows 按键。" },
                            { "StrHelpKeyboardOneWindowsKey", "Windows 按键在空格键的左侧。" },
                            { "StrHelpKeyboardThreeWindowsKeys", "Windows 按键在空格键的右侧。" },
                            { "StrHelpKeyboardTwoWindowsKeys", "Windows 按键在空格键的两边。" },
                            { "StrHelpKeyboardWindowsKeysPrompt", "单击正确的选项以选择 Windows 按键的位置。" },
                            { "Description", "工具步骤：<br>1. 请在检查期间保持键盘底壳表面完全清洁无任何贴纸。<br>2. 请注意键盘是否需偏心的翻转开关键帽，并在操作期间适当翻阅。<br>3. 翻阅时请以手指确实推回中间背板处，避免弹回后在背板处阻挡到正常按键。<br>4. 所有按键皆能成功按下并于操作介面上会显示为绿色后，即可选择完成或将键盘翻转后继续操作。" },
                            { "Instructions",
                            "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "返回" },
                            { "DetectedUnpressedKeysMsg", "我们检测到了一些未按下的按键！您是否想仅重试未按下的按键的检测？" },
                            { "WantToQuit", "您确定要退出测试吗？" },
                            { "StrHelpSystemSettingsMessage", "如果键盘定义还有不同的右Alt键使用（AltGr），您可以根据此配置设置系统。这不是必须的，可能有助于解释结果" },
                            { "AlternateLayoutsNotSupported", "不支持替代布局" },
                            { "EnglishUS", "US English" },
                            { "EngUSOnly", "US English Only" },
                            { "WinKeyAdditionalInfo",
                                "一些已安装的操作系统或用户语言设置可能会在按下 Windows 键时触发操作系统激活。如果相关，建议用户在区域设置中更改默认设置，以避免触发系统激活并访问不同的语言设置。" },
                            { "SkippeOrDefectiveKeys", "因该键盘存在跳过或未检测的按键，无法明确测试结果。" },
                            { "StrDescNote", "#注:<br>- 根据OS和语言设置，键盘的功能状态可能会受到影响。结果基于键盘布局，请考虑OS键盘布局和设置。 我们建议更改Copilot键设置为默认设置，避免触发OS操作。<br>- 某些Alt及WIN键可能会呈现空白状态。但这不意味着它们不功能正常。左下角的WIN和Alt键需要被彻底测试。"},
                            { "StrDescPressTheKeys", "请再次 *点击按键*，重复之前未按下的按键。本工具建议以再次按下按键确认此按键是否真的未按。以下是如何按键的提示。<br>**测试系统功能键 (F1-F12, Paste, Home, Page Up, Page Down, End)**根据BIOS配置（*功能键优先*或者 *标准功能键*）, 可以每次**同时*Fn及功能**键或者锁定*Fn键*，单按功能按键。<br>*Note*：一些系统功能键单按时可激活特定功能，如亮度，音量等。"},
                            { "StrDescSelectFinish", "完成后，按 **完成** 按钮。" },
                            { "StrDescSelectSkip", "如不需测试，可按 **跳过** 。" },
                            { "StrDescSomeKeys", "键盘上的一些按键可能具有额外的控制字符。比如 Ctrl + D 是一种在Linux系统中强制关闭会话的常用键盘组合。但该组合在字段中也被视为文本输入。测试整套按键控制字符并不容易。" },
                            { "KeysNotPressedQuery", "我们检测到了一些未按下的按键。#- 按 **完成**" },
                            { "Next", "下一步" },
                            { "NextQuery", "您要再次检测未按下的按键吗？" },
                            { "CopilotSelectionInstruction", "该电脑系统是否内置Copilot按键？" }
                        }
                    },
                    { Language.JaJP,
                        new Dictionary<string, string>
                        {
                            { "StrHelpKeyboardOptionsHelp", "少数のキーが反応しない場合、フルレイアウトモードをご使用になると、より簡単にテストできるようになります。<br>*フルレイアウトモード*ボタンをクリックし、お試しください。" },
                            { "StrButtonCancel", "キャンセル" },
                            { "StrButtonCompactLayout", "コンパクトレイアウトモード" },
                            { "StrButtonFinish", "完了" },
                            { "StrButtonFullLayout", "フルレイアウトモード" },
                            { "StrButtonSkip", "スキップ" },
                            { "StrHelpKeyboardKeysToTest", "キーを押してください、そしてフルレイアウトモードを試すことができます。" },
                            { "StrHelpKeyboardLanguagePrompt", "もし何か押せないキーがある場合、押せないキーを撮影してください。" },
                            { "StrHelpKeyboardLayoutTypePrompt", "レイアウトのタイプを選択してください。" },
                            { "StrNextStep", "次のステップ" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "いいえ" },
                            { "StrButtonYes", "はい" },
                            { "StrHelpKeyboardNoWindowsKeys", "このキーボードにはWindowsキーが含まれていません。" },
                            { "StrHelpKeyboardOneWindowsKey", "Windowsキーはスペースバーの左にあります。" },
                            { "StrHelpKeyboardThreeWindowsKeys", "Windowsキーはスペースバーの右にあります。" },
                            { "StrHelpKeyboardTwoWindowsKeys", "Windowsキーはスペースバーの左右にあります。" },
                            { "StrHelpKeyboardWindowsKeysPrompt", "正しいWindowsキーの位置を選択してください。" },
                            { "Description", "<br>ツール段階：<br>1.在确定过程中，请保持键盘底壳表面完全清洁，不要带有任何贴纸。<br>2.请注意键盘是否需偏心翻转开关键帽，并在操作期间适当翻阅。<br>3.翻阅时请使用指尖确实推回中间背板处，避免回弹后在背板处阻挡到正常按键按压。<br>4.当所有按键皆已成功按下且操作界面显示为绿色后，即可选择完成操作或将键盘翻转后继续操作。" },
                            { "Instructions",
                            "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "戻る" },
                            { "DetectedUnpressedKeysMsg", "押されていないキーを検出しました。押されていないキーのみで再度、検出を行いますか？" },
                            { "WantToQuit", "本当に試験を中止しますか？" },
                            { "StrHelpSystemSettingsMessage", "Alt Gr キーを別の方法で定義している場合は、この設定に従って、システムをセットアップしてください。 これは必須ではありませんが、結果の解釈に役立つ場合があります" },
                            { "AlternateLayoutsNotSupported", "代替レイアウトが対応していません。" },
                            { "EnglishUS", "US English" },
                            { "EngUSOnly", "US キーボードレイアウトのみ" },
                            { "WinKeyAdditionalInfo", "インストールされているOSまたはユーザー言語設定によっては、Windowsキーを押した場合OSアクティベーションがトリガーされることがあります。該当する場合は、システムアクティベーションのトリガーと異なる言語設定へのアクセスを回避するために、地域設定のデフォルト設定を変更することをお勧めします。" },
                            { "SkippeOrDefectiveKeys", "一部未検出かスキップされたキーがあるため、この結果は参考程度です。" },
                            { "StrDescNote", "# 注:<br>- キーの機能状態は、オペレーティングシステムおよび言語設定によって影響を受ける場合があります。。 料金検査プロセスを開始する前に、まずオペレーティングシステムのキーボード配置と関連する設定を確認することをお勧めします。 また、Copilot キーの設定をデフォルト設定に変更して、OS アクションのトリガーを回避することをお勧めします。<br>- 左下の WIN および ALT キーをテストに完全に有効にする必要があります。"},
                            { "StrDescPressTheKeys", "<br>1.在确定过程中，请保持键盘底壳表面完全清洁，不要带有任何贴纸。<br>2.请注意键盘是否需偏心翻转开关键帽，并在操作期间适当翻阅。<br>3.翻阅时请使用指尖确实推回中间背板处，避免回弹后在背板处阻挡到正常按键按压。<br>4.当所有按键皆已成功按下且操作界面显示为绿色后，即可选择完成操作或将键盘翻转后继续操作。"},
                            { "StrDescSelectFinish", "完了したら *完了* をクリックしてください。" },
                            { "StrDescSelectSkip", "スキップする場合は *スキップ* をクリックしてください。" },
                            { "StrDescSomeKeys", "キーボード上のいくつかのキーには追加の制御文字がある場合があります。例えばCtrl+Dは、これはLinuxシステムでセッションを強制終了するための一般的なキーの組み合わせです。しかし、Ctrl+Dはテキストフィールドで使用される場合もあります。キー制御記号を一つ一つテストすることはあまり実用的ではありません。" },
                            { "KeysNotPressedQuery", "誤動作している鍵があります# - *完了*をクリックしてください。" },
                            { "Next", "次のステップ" },
                            { "NextQuery", "押されていないキーで再度、検出を行いますか？" },
                            { "CopilotSelectionInstruction", "このコンピュータシステムにcopilotキーが内蔵されていますか？" }
                        }
                    },
                    { Language.NlNL,
                        new Dictionary<string, string>
                        {
                            {"StrHelpKeyboardOptionsHelp", "In dit geval, met een klein aantal niet-ingedrukte toetsen, kan de modus Volledige lay-out helpen om deze gemakkelijker te controleren.<br>Druk op de knop *Volledige lay-out* om het te proberen." },
                            { "StrButtonCancel", "Annuleren" },
                            { "StrButtonCompactLayout", "compacte lay-out modus" },
                            { "StrButtonFinish", "Voltooien" },
                            { "StrButtonFullLayout", "Volledige lay-out" },
                            { "StrButtonSkip", "Overslaan" },
                            { "StrHelpKeyboardKeysToTest", "Druk op de toetsen. Hier kunt u ook de modus Volledige indeling uitproberen." },
                            { "StrHelpKeyboardLanguagePrompt", "Als er toetsen zijn die u niet kunt indrukken, maakt u dan een foto van de niet-ingedrukte toetsen. " },
                            { "StrHelpKeyboardLayoutTypePrompt", "Selecteer het lay-out type." },
                            { "StrNextStep", "Volgende stap" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Nee" },
                            { "StrButtonYes", "Ja" },
                            { "StrHelpKeyboardNoWindowsKeys", "Het toetsenbord bevat geen Windows-toetsen." },
                            { "StrHelpKeyboardOneWindowsKey", "De Windows-toets (toetsen) bevinden zich links van de spatiebalk." },
                            { "StrHelpKeyboardThreeWindowsKeys", "De Windows-toets (toetsen) bevinden zich rechts van de spatiebalk." },
                            { "StrHelpKeyboardTwoWindowsKeys", "De Windows-toets (toetsen) bevinden zich aan beide zijden van de spatiebalk." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Klik op de juiste optie voor de locatie van de Windows-toetsen." },
                            { "Description", "Dit programma voert een test uit op de functionaliteit van het toetsenbord. Druk op elk van de toetsen op het scherm om te bevestigen dat ze werken." },
                            { "Instructions",
                                "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Terug" },
                            { "DetectedUnpressedKeysMsg", "We hebben een aantal niet-ingedrukte toetsen gedetecteerd! Wilt u opnieuw proberen met alleen niet-ingedrukte toetsen?" },
                            { "WantToQuit", "Bent u zeker dat u de test wilt stoppen?" },
                            { "StrHelpSystemSettingsMessage", "Als het toetsenbord het gebruik van de rechter Alt-toets (Alt Gr) anders definieert, kunt u het systeem instellen volgens deze configuratie. Dit is niet vereist, maar kan behulpzaam zijn bij het interpreteren van de resultaten" },
                            { "AlternateLayoutsNotSupported", "Alternatieve lay-outs niet ondersteund" },
                            { "EnglishUS", "Amerikaans Engels" },
                            { "EngUSOnly", "Amerikaanse toetsenbordindeling" },
                            { "WinKeyAdditionalInfo",
                                "Sommige geïnstalleerde besturingssystemen of gebruikerstaalinstellingen kunnen een OS-activering activeren wanneer de Windows-toets wordt ingedrukt. Indien relevant, wordt gebruikers aanbevolen de standaardinstelling in de regio-instellingen te wijzigen om het activeren van de systeemactivering te voorkomen en toegang te krijgen tot verschillende taalinstellingen." },
                            { "SkippeOrDefectiveKeys", "Test niet afgesloten: Toetsen ingedrukt gehouden of overgeslagen gedetecteerd." },
                            { "StrDescNote", "# Opmerking:<br>- De functionele status van de toetsen kan worden beïnvloed door het besturingssysteem en de taalinstellingen. Houd rekening met de lay-out en instellingen van het toetsenbord van het besturingssysteem voordat u de resultaten bekijkt. We raden je aan om de standaard Copilot-toetsinstelling te wijzigen om het activeren van een OS-actie te vermijden.<br>- Sommige Alt-, WIN-sleutels kunnen spatiekleurig zijn. Dat betekent niet dat het niet-functionele zijn. Alleen WIN- en Alt-toetsen op de linkerbenedenhoek moeten worden ingedrukt." },
                            { "StrDescPressTheKeys", "Gedroge toetsen, Druk vervolgens op de toetssen die overeenkomen met de gevonden problemen. Deze software raadt alleen het bevestigingsproces aan om te controleren of de toetsen zijn ingedrukt. Hierna volgen enkele voorbeelden voor het indrukken van de toetsen.<br>** Systeem Fn Keys testen (F1-F12, Plakken, Start, Pagina omhoog, Pagina omlaag, Einde) ** ** Activeer elke Fn-toets afzonderlijk of druk op de Fn-Lock-toets, afhankelijk van de BIOS-configuratie (*Action Key First* of *Standard Function Key Behavior*). <br>*NB *: Sommige System FN- toetsen zorgen bij activering voor direct resultaat, bijvoorbeeld de helderheid voor Schermen, demping van het volume van de luidsprekers enz."},
                            { "StrDescSelectFinish", "Druk op Voltooien wanneer u klaar bent." },
                            { "StrDescSelectSkip", "Druk op Overslaan als deze test niet vereist is." },
                            { "StrDescSomeKeys", "Sommige toetsen op het toetsenbord kunnen extra besturingstekens hebben. Ctrl+D, bijvoorbeeld, is een populaire toetsenbordcombinatie om een sessie geforceerd af te sluiten in Linux systemen. Maar deze combinatie wordt ook beschouwd als een tekstinvoer in het tekstveld. Het testen van alle sleuteltekens is onhandig. Als u zeker wilt weten dat alle toetsen correct in de console werken, voert u minstens 1 testronde uit. Als problemen worden gerapporteerd, herhaalt u de test door alleen op de getoonde problematische toetsen te drukken. " },
                            { "KeysNotPressedQuery", "We hebben enkele toetsen niet ingedrukt gedetecteerd.# - Druk op **Finish*(Afronden) om af te sluiten." },
                            { "Next", "Volgende stap" },
                            { "NextQuery", "Wilt u opnieuw controleren op niet-ingedrukte toetsen?" },
                            { "CopilotSelectionInstruction", "Heeft dit computersysteem een ingebouwde Copilot-toets?" }
                        }
                    },
                    { Language.FrFR,
                        new Dictionary<string, string>
                        {
                            { "StrHelpKeyboardOptionsHelp", "Dans ce cas, avec un petit nombre de touches non appuyées, le mode de mise en page complète peut aider à tester ces touches plus simplement. <br>Appuyez sur le bouton pour le mode « Mise en page complète » pour l'essayer."  },
                            { "StrButtonCancel", "Annuler" },
                            { "StrButtonCompactLayout", "Mode de mise en page compacte" },
                            { "StrButtonFinish", "Terminer" },
                            { "StrButtonFullLayout", "Mode de mise en page complète" },
                            { "StrButtonSkip", "Ignorer" },
                            { "StrHelpKeyboardKeysToTest", "Appuyez sur les touches. Dans ce cas, vous pouvez également essayer le mode de mise en page complète." },
                            { "StrHelpKeyboardLanguagePrompt", "S’il y a des touches que vous ne pouvez pas appuyer, veuillez prendre une photo des touches non appuyées."  },
                            { "StrHelpKeyboardLayoutTypePrompt", "Veuillez sélectionner le type de disposition."  },
                            { "StrNextStep", "Étape suivante" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Non" },
                            { "StrButtonYes", "Oui"  },
                            { "StrHelpKeyboardNoWindowsKeys", "Le clavier ne contient pas de touches Windows." },
                            { "StrHelpKeyboardOneWindowsKey", "La ou les touches Windows se trouvent à gauche de la barre d’espace." },
                            { "StrHelpKeyboardThreeWindowsKeys", "La ou les touches Windows se trouvent à droite de la barre d’espace."  },
                            { "StrHelpKeyboardTwoWindowsKeys", "La ou les touches Windows se trouvent sur les deux côtés de la barre d’espace."  },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Cliquez sur l’option correcte pour l’emplacement des touches Windows.¸"  },
                            { "Description", "Ce logiciel effectue un test sur les fonctionnalités du clavier. Veuillez appuyer sur les touches affichées à l’écran pour vérifier que le clavier fonctionne correctement."  },
                            { "Instructions",
                            "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Retour" },
                            { "DetectedUnpressedKeysMsg", "Nous avons détecté que certaines touches n’ont pas été appuyées ! Souhaitez-vous retenter la procédure uniquement pour les touches non appuyées ?" },
                            { "WantToQuit", "Etes-vous sûr(e) de vouloir quitter le test ?" },
                            { "StrHelpSystemSettingsMessage", "Si la touche ALT GR qui se trouve droite est définie différemment, vous pouvez régler le système en fonction de cette configuration. Ce n’est pas obligatoire, mais cela peut vous aider à interpréter les résultats."  },
                            { "AlternateLayoutsNotSupported", "La disposition correspondante n’est pas prise en charge" },
                            { "EnglishUS", "Anglais américain"  },
                            { "EngUSOnly", "Disposition des claviers, Anglais US" },
                            { "WinKeyAdditionalInfo",
                                "Certains systèmes d'exploitation installés ou paramètres de langue utilisateur peuvent déclencher une activation du système d'exploitation lorsque la touche Windows est enfoncée. Si tel est le cas, il est recommandé de modifier le paramètre par défaut des paramètres régionaux pour éviter de déclencher l'activation du système et d'accéder à différents paramètres de langue." },
                            { "SkippeOrDefectiveKeys", "Le test n’est pas concluant : des touches ont été ignorées ou non pressées."  },
                            { "StrDescNote", "# Remarque:<br>- L'état fonctionnel des touches peut être affecté en fonction du système d'exploitation et des paramètres de langue. Veuillez prendre en compte la disposition du clavier et les paramètres du système d'exploitation avant de bloquer les résultats. Nous vous recommandons de changer le réglage par défaut de la touche Copilot pour éviter de déclencher une action du système d'exploitation.<br>- Certaines touches Alt, WIN peuvent être de couleur spéciale. Cela ne veut pas dire qu'elles sont privées de fonction. Seules les touches WIN et Alt dans le coin inférieur gauche doivent être pressées." },
                            { "StrDescPressTheKeys", "Veuillez **cliquer à nouveau sur les touches** pour confirmer les touches non-pressées. Ce logiciel recommande seulement d’effectuer le processus de confirmation pour vérifier que les touches n’ont pas été pressées. Voici quelques exemples de comment pressées les touches.<br>**Test des touches de fonction système (F1-F12, Coller, Début, Page précédente, Page suivante, Fin)** Activez chaque touche de fonction simultanément ou avec le verrouillage Fn selon la configuration du BIOS (*Première fonction touche Action* ou *Comportement de touche de fonction standard*).<br>*Note*: Certaines clés de fonction système activent certaines fonctions telles que la luminosité, le volume, etc. lorsqu'elles sont activées individuellement."},
                            { "StrDescSelectFinish", "Appuyez sur Terminer lorsque vous avez fini." },
                            { "StrDescSelectSkip", "Appuyez sur Ignorer si ce test n’est pas nécessaire."  },
                            { "StrDescSomeKeys", "Certaines touches du clavier peuvent avoir des caractères de contrôle supplémentaires. Par exemple Ctrl+D est une combinaison de touches populaire pour fermer de force une session dans les systèmes Linux. Mais cette combinaison est également acceptée comme entrée de texte dans le champ. Tester l'ensemble de caractères de contrôle de clé est difficile." },
                            { "KeysNotPressedQuery", "Nous avons détecté que certaines touches n’ont pas été appuyées. Appuyez sur « Terminer » pour quitter." },
                            { "Next", "Étape suivante" },
                            { "NextQuery", "Souhaitez-vous vérifier à nouveau l’état des touches non appuyées ?" },
                            { "CopilotSelectionInstruction", "Ce système informatique a-t-il une touche copilote intégrée?" }
                        }
                    },
                    { Language.ThTH,
                        new Dictionary<string, string>
                        {
                             { "StrHelpKeyboardOptionsHelp", "ในกรณีนี้คุณสามารถลองใหม่/หรือใช้เค้าโครงแบบเต็ม(Expended) จะทำฉายคีย์ ได้ง่าย ขึ้่น กด *Expended*." },
                            { "StrButtonCancel", "ยกเลิก" },
                            { "StrButtonCompactLayout", "เค้าโครงขนาดย่อ" },
                            { "StrButtonFinish", "เสร็จ" },
                            { "StrButtonFullLayout", "เค้าโครงขนาดเต็ม" },
                            { "StrButtonSkip", "ทดสอบแป้นพิมพ์ภาษาอื่น/Skip" },
                            { "StrHelpKeyboardKeysToTest", "ทดสอบ" },
                            { "StrHelpKeyboardLanguagePrompt", "กดปุ่มที่เหลือทั้งหมดเพื่อยืนยันการสำรวจ[Unpressed Key]" },
                            { "StrHelpKeyboardLayoutTypePrompt", "เลือกเค้าโครง" },
                            { "StrNextStep", "ต่อไป" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "No/ไม่ใช่" },
                            { "StrButtonYes", "Yes/ใช่" },
                            { "StrHelpKeyboardNoWindowsKeys", "คีย์บอร์ดนี้ไม่มีคีย์ Windows" },
                            { "StrHelpKeyboardOneWindowsKey", "ปุ่ม Windows อยู่ที่ด้านซ้ายของ Space Bar" },
                            { "StrHelpKeyboardThreeWindowsKeys", "ปุ่ม Windows อยู่ที่ด้านขวาของ Space Bar" },
                            { "StrHelpKeyboardTwoWindowsKeys", "ปุ่ม Windows อยู่ด้านขวาและซ้ายของ Space Bar" },
                            { "StrHelpKeyboardWindowsKeysPrompt", "คลิกตัวเลือกที่ถูกต้องสำหรับที่ตั้งของปุ่ม Windows" },
                            { "Description", "<br>ขั้นตอนในการทดสอบ:<br>1.ในระหว่างกระบวนการยืนยัน กรุณาเช็ดแผ่นรองเคสคีย์บอร์ดให้สะอาดไม่มีสติกเกอร์ <br>2.กรุณาสังเกตุคีย์ที่ต้องใช้นิ้วบิดกดก่อน<br>3.ให้นิ้วช่วยดันเคสคีย์บอร์ดไปที่ตรงกลางหลังการกดบิด เพื่อป้องกันการกดคีย์บอร์ดติดในระหว่างที่ทำการทดสอบ<br>4.กรุณาตรวจเช็คว่ากดคีย์บอร์ครบครันแล้ว ก่อนทำการกดบิดเพื่อสลับด้าน <br>หากไม่มั่นใจว่าได้กดบิดครบแล้วหรือไม่ กรุณา ยกเลิก ทำการทดสอบใหม่" },
                            { "Instructions", "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "กลับ/Back" },
                            { "DetectedUnpressedKeysMsg", "ตรวจไม่พบการกดคีย์ ต้องการทำการทดสอบใหม่อีกครั้ง/we detected some unpressed keys, How do you want to proceed?" },
                            { "WantToQuit", "คุณแน่ใจหรือไม่ว่าต้องการยกเลิกการทดสอบ" },
                            { "StrHelpSystemSettingsMessage", "หาก SystemBIOS / UEFI มีการกำหนดค่าไม่เหมือนกัน เช่น RightAlt / LeftAlt การทดสอบดังกล่าวจะไม่สามารถตรวจสอบรายการที่ไม่สามารถกดติดได้" },
                            { "AlternateLayoutsNotSupported", "เค้าโครงทางเลือก ไม่รองรับ" },
                            { "EnglishUS", "ภาษาอังกฤษ(อเมริกัน)" },
                            { "EngUSOnly", "รองรับเฉพาะค่ายแป้นพิมพ์ อังกฤษ(US)" },
                            { "WinKeyAdditionalInfo",
                                "ระบบปฏิบัติการ(OS) หรือการตั้งภาษาผู้ใช้บางรายการ อาจกระตุ้นการเปิดใช้งาน OS เมื่อกดปุ่ม Windows ในกรณีใช้งาน แนะนำให้เปลี่ยนการตั้งภาษาแบบดีฟอลต์ใน(Region settings) เพื่อเลี่ยงการกระตุ้น OSและภาษา" },
                            { "SkippeOrDefectiveKeys", "ระบบตรวจสอบคีย์ไม่เสร็จสมบูรณ์: ตรวจพบ คีย์ถูกกดค้าง หรือ คีย์บางปุ่มถูกละเลยไม่ได้ทำการกด." },
                            { "StrDescNote", "# ที่สำคัญ:<br>- วิธี Scan คีย์ขึ้นกับการตั้งค่าทั้ง OS และ ภาษา ควรตรวจเช็ค OS Keyboard layout and Settings ก่อนการวัดค่า  ผลลัพธ์วิธีนี้จะวัดคีย์ทุกรายการที่มีจริง และไม่สามารถเลือกเฉพาะจุดได้<br>- แนะนำให้ตั้งคีย์ Co-Pilot ให้เป็นกลางหรือลบออกเพื่อป้องกันการเรียกโปรแกรมอื่นขึ้นมาในระหว่าง ตรวจ<br>- ตัว Alt / WIN บางปุ่มสามารถเผยบน OS เป็นสีอื่นได้ ไม่ได้แปลว่าคีย์ผิดปกติ เพราะถูกถอดมาใช้ทำเป็นคีย์อื่น ยกเว้น WIN and Alt ต้องกดตรวจมุมล่างซ้ายเท่านั้น" },
                            { "StrDescPressTheKeys", "<br>ขั้นตอนในการทดสอบ:<br>1.ในระหว่างกระบวนการยืนยัน กรุณาเช็ดแผ่นรองเคสคีย์บอร์ดให้สะอาดไม่มีสติกเกอร์ <br>2.กรุณาสังเกตุคีย์ที่ต้องใช้นิ้วบิดกดก่อน<br>3.ให้นิ้วช่วยดันเคสคีย์บอร์ดไปที่ตรงกลางหลังการกดบิด เพื่อป้องกันการกดคีย์บอร์ดติดในระหว่างที่ทำการทดสอบ<br>4.กรุณาตรวจเช็คว่ากดคีย์บอร์ครบครันแล้ว ก่อนทำการกดบิดเพื่อสลับด้าน <br>หากไม่มั่นใจว่าได้กดบิดครบแล้วหรือไม่ กรุณา ยกเลิก ทำการทดสอบใหม่"},
                            { "StrDescSelectFinish", "กด ปิดหน้าต่างทดสอบ เมื่อเสร็จสิ้น" },
                            { "StrDescSelectSkip", "กด เพื่อข้ามไปทำการทดสอบรายการอื่นต่อ" },
                            { "StrDescSomeKeys", "วิธีการทดสอบในโปรแกรมนี้ ยึกหลักการ ทำต่อเนื่อง และทำมากกว่าหนึ่งครั้ง เพื่อให้แน่ใจว่าคีย์ทุกปุ่มกดผ่านการตรวจ" },
                            { "KeysNotPressedQuery", "ไม่พบการกดบางคีย์.ยกเลิกการทดสอบ." },
                            { "Next", "ต่อไป" },
                            { "NextQuery", "คุณต้องการยืนยันผลการทดสอบ อีกครั้งสำหรับคีย์ ที่ยังไม่ได้ทดสอบ หรือ ยังกดไม่ครบ?" },
                            { "CopilotSelectionInstruction", "Does this computer system have a built-in Copilot key?" }
                        }
                    },
                    { Language.DeDE,
                        new Dictionary<string, string>
                        {
                            { "StrHelpKeyboardOptionsHelp", "Wenn Sie nur einige wenige Tasten nicht drücken können, kann der Modus „Gesamtes Layout“ Ihnen womöglich helfen, diese Tasten einfacher zu prüfen. <br>Sie können diesen Modus ausprobieren, indem Sie auf die Schaltfläche *Gesamtes Layout* klicken." },
                            { "StrButtonCancel", "Abbrechen" },
                            { "StrButtonCompactLayout", "Modus: Verkleinertes Layout" },
                            { "StrButtonFinish", "Fertigstellen" },
                            { "StrButtonFullLayout", "Modus: Gesamtes Layout"  },
                            { "StrButtonSkip", "Überspringen" },
                            { "StrHelpKeyboardKeysToTest", "Drücken Sie die Tasten, in diesem Fall können Sie auch den Modus „Gesamtes Layout“ ausprobieren." },
                            { "StrHelpKeyboardLanguagePrompt", "Falls Sie irgendwelche Tasten nicht drücken können, nehmen Sie bitte ein Foto auf der Tasten auf, die Sie nicht drücken können." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Wählen Sie einen Layout-Typ aus." },
                            { "StrNextStep", "Nächster Schritt" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Nein" },
                            { "StrButtonYes", "Ja" },
                            { "StrHelpKeyboardNoWindowsKeys", "Auf der Tastatur befinden sich keine Windows-Tasten." },
                            { "StrHelpKeyboardOneWindowsKey", "Die Windows-Taste befindet sich links neben der Leertaste." },
                            { "StrHelpKeyboardThreeWindowsKeys", "Die Windows-Taste befindet sich rechts neben der Leertaste." },
                            { "StrHelpKeyboardTwoWindowsKeys", "Die Windows-Taste befindet sich links und rechts neben der Leertaste." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Klicken Sie auf die korrekte Antwort für die Position der Windows-Taste." },
                            { "Description", "Dieses Tool wird die Funktionstests an der Tastatur vornehmen. Bestätigen Sie die Tests an der Tastatur, indem Sie jede Taste am Bildschirm drücken." },
                            { "Instructions",
                                "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Zurück" },
                            { "DetectedUnpressedKeysMsg", "Wir haben einige nicht gedrückte Tasten erkannt! Möchten Sie versuchen erneut nur die nicht gedrückten Tasten zu prüfen?" },
                            { "WantToQuit", "Wollen Sie den Test wirklich beenden?" },
                            { "StrHelpSystemSettingsMessage", "Wenn die Tastatur die Verwendung der rechten ALT-Taste (Alt Gr) anders definiert, können Sie das System entsprechend dieser Konfiguration einrichten. Dies ist nicht erforderlich, kann aber bei der Interpretation der Ergebnisse hilfreich sein." },
                            { "AlternateLayoutsNotSupported", "Alternative Layouts nicht unterstützt" },
                            { "EnglishUS", "US-Englisch" },
                            { "EngUSOnly", "US-Tastaturlayout" },
                            { "WinKeyAdditionalInfo",
                                "Einige installierte Betriebssysteme oder Benutzerspracheinstellungen können beim Drücken der Windows-Taste eine Betriebssystemaktivierung auslösen. Wenn zutreffend, wird Benutzern empfohlen die Standardeinstellung in den Region settings zu ändern um die Systemaktivierung zu vermeiden." },
                            { "SkippeOrDefectiveKeys", "Der Test ist noch nicht abgeschlossen: Einige Tasten wurden nicht gedrückt oder übersprungen." },
                            { "StrDescNote", "# Wichtiger Hinweis:<br>- Der Funktionszustand der Tasten kann von den Einstellungen des Betriebssystems und der Sprache abhängen. Bitte berücksichtigen Sie das Tastaturlayout des Betriebssystems und dessen Einstellungen, bevor Sie die Ergebnisse analysieren. Wir empfehlen die Ändern der Standardeinstellungen der Copilot-Taste, um Ausführung der vom Betriebssystem unterstützten Maßnahmen zu vermeiden.<br>- Einige ALT- und WIN-Tasten können farblich hervorgehoben sein. Das bedeutet jedoch nicht, dass sie nicht funktionieren. Nur die WIN- und ALT-Tasten in der unteren linken Ecke müssen gedrückt werden." },
                            { "StrDescPressTheKeys", "Bitte *klicken Sie erneut auf die Tasten* (wenn sie nicht gedrückt wurden). Dieses Tool empfiehlt den Bestätigungsprozess zu verwenden, um zu prüfen, ob jene Tasten nicht gedrückt worden wurden. Hier sind einige Beispiele, wie man die Tasten drückt.<br>**System Fn keys testen (F1-F12, Paste, Home, Page Up, Page Down, End)**: Aktivieren Sie jede Taste der Funktionstasten-Reihe getrennt oder indem Sie die FN-Lock-Taste je nach BIOS-Einstellung verwenden (*Action Key First* oder *Standard Function Key Behavior*).<br>*Nota Bene:* Einige Systemfunktionstasten aktivieren bestimmte Funktionen, wie zum Beispiel Helligkeit, Lautstärke usw."},
                            { "StrDescSelectFinish", "Klicken Sie *Fertigstellen* wenn Sie fertig sind." },
                            { "StrDescSelectSkip", "Klicken Sie *Überspringen*, falls diese Prüfung ausgelassen werden soll." },
                            { "StrDescSomeKeys", "Manche Tasten auf der Tastatur können zusätzliche Sonderzeichen haben. Zum Beispiel ist Strg + D eine bekannte Tastenkombination, die unter Linux eine Sitzung ungewollt beendet. Jedoch wird die gleiche Tastenkombination in ein Textfeld als Texteingabe gesehen. Das Prüfen von jeder Tastenkombination mit Sonderzeichen ist nicht ganz einfach." },
                            { "KeysNotPressedQuery", "Wir haben einige nicht gedrückte Tasten gefunden.<br> - Erneut **auf die Tasten klicken**.<br>- Klicken Sie auf **Fertigstellen**, um den Vorgang zu beenden." },
                            { "Next", "Nächster Schritt" },
                            { "NextQuery", "Wollen Sie diese Prüfung noch einmal wiederholen?" },
                            { "CopilotSelectionInstruction", "Hat dieses Computersystem eine integrierte Copilot-Taste?" }
                        }
                    },
                    { Language.ElGR,
                        new Dictionary<string, string>
                        {
                            { "StrHelpKeyboardOptionsHelp", "Ενδεχομένως αυτό συμβαίνει επειδή μέΰρι στιγμής δεν έχετε πατήσει καθόλου Alt/CRTL ή WIN.<br>χρησιμοποιείτε επεκταμένο πληκτρολόγιο Full Layout θα είναι ευκολότερο να το απενεργοποιήσετε.<b>Κλικ στο κουμπί \"Full Layout\"." },
                            { "StrButtonCancel", "Ακύρωση" },
                            { "StrButtonCompactLayout", "κανονική χάρτα πληκτρολογήτου" },
                            { "StrButtonFinish", "Τέλος" },
                            { "StrButtonFullLayout", "επεκταμένη χάρτα πληκτρολόγιου" },
                            { "StrButtonSkip", "Παράβλεψη" },
                            { "StrHelpKeyboardKeysToTest", "Παρακαλώ πατήσετε όλα Πλήκτρα που εμφανίσονται στην οθόνη, προτείνουμε να πατήσετε \"Full Layout\"." },
                            { "StrHelpKeyboardLanguagePrompt", "Αν υπέρουν κάποιοι πατήματα δεν δουλέβουν, παρακαλώ τραβήξετε φώτο τα πλήκτρα που δεν δουλέβουν." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Παρακαλώ διαλέξε Πλήκτρολόγιο Layout " },
                            { "StrNextStep", "επόμενo βήμα" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Οχι" },
                            { "StrButtonYes", "Ναι" },
                            { "StrHelpKeyboardNoWindowsKeys", "Το πληκτρολόγιο δεν περιλαμβάνει πλήκτρα Windows." },
                            { "StrHelpKeyboardOneWindowsKey", "Τα πλήκτρα Windows(Win Key) βρίσκονται στην αρίστερή άκρη του Space Bar." },
                            { "StrHelpKeyboardThreeWindowsKeys", "Τα πλήκτρα Windows (Win Key) βρίσκονται στη δεξιά άκρη του Space Bar." },
                            { "StrHelpKeyboardTwoWindowsKeys", "Τα πλήκτρα Windows (Win Key) βρίσκονται και στις  άκρες του Space Bar." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Απαντήστε αν το πληκτρολόγιο έχει "},
                            { "Description",  "This tool διεξάγει - εγκαθιδρύει δοκιμή για τις δυνατότητες / τις λειτουργίες του πληκτρολογίου εντολών." },
                            { "Instructions", "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "επιστροφή" },
                            { "DetectedUnpressedKeysMsg", "Βρήκαμε κάποια σημερά πατημένα κουμπιά! επιλέγετε επιβεβαίωση μόνο για αυτά τα πλήκτρα;" },
                            { "WantToQuit", "Θέλεις σίγουρα να αποχωρήσεις από τη δοκιμαστική και να ακυρώσεις το τεστ;" },
                            { "StrHelpSystemSettingsMessage", "Αν το πληκτρολόγιο σας έχει εναλλακτικό λάθος ہλείδωμα περιορισμούς στο κουμπίRigth Alt(AltGr), μπορείτε να επιλέξετε παράκαμψη σύμφωνα με την παραμετροποίηση αυτώυ των περιορισμών. Αυτό δεν είναι απαίτητό, αλλά μπορεί να βοηθήσει στην εξαίρεση προβλημάτων" },
                            { "AlternateLayoutsNotSupported", "Δεν υποστηριζει την εναλλακτική χάρτα" },
                            { "EnglishUS", "Αμερικάνικα Αγγλικά" },
                            { "EngUSOnly", "US [πληκτρολογησης]Κατάλληψη Μόνο" },
                            { "WinKeyAdditionalInfo", "Μερικά εγκαταστημένα λειτουργικά ή ακόμαακόμα ρυθμίσεις της γλώσας του χρήστEθα μπορούσαν να ενεργοποιήσουν τη λέιτουργηση του OS όταν το WIN Πλήκτρο πατηθεί. Αν ισχύει, χρήστες συνίστανται να σχέσει τις προκαθορισμένες ρυθμίσει στις εκδοχές ρυθμίσεων για να αποτρέψουν την ενεργοποίηση του συστήματος, και ετπίσης να έχουν πρόσβαση στις μητρώες γχελωσσών." },
                            { "SkippeOrDefectiveKeys", "Απροσδιόριστο τεστ: παράληψη τηλέφωνου ή απροσδιόριστα πλήκτρα." },
                            { "StrDescNote", "# Προσοχή:<br>- Το λειτουργικό state πλήκτρων, εξαρτάται στις προεπιλεγμένες ρυθμίσεις του [συστήματος] λειτουργικού  project - στοχείων and της ομιλίας του συστήματος. Παρακαλείστε πριν αποθηκευτεί το test, → <br>- Κάποιο Alt, ,Έχουν πληκτρολογηθεί που ειναι διάστημα-χρώματισμένοι. Αυτό δε σημαίνει ότι αυτά δεν λειτουργούν . Μονάχα το Πλήκτρο των WIN and Alt κάτω στην αριστερή γωνία είναι απαραίτητο Όχι." },
                            { "StrDescPressTheKeys", "Παρακαλώ *κάντε πάλι κλικ στα Πλήκτρα* , για να επιβεβαιώσετε τα τυχόν όχι-πατημένα Πλήκτρα. ·  Αυτός ο ενδιαφέρων εμφανίζει μόνο την επιβεβαίωση..<br> **[Test system function keys (F1-F12,Paste, Home, Page Up, Page Down, End) ** Activate each Fn key simultaneously or with Fn lock on depending of the BIOS configuration (*Action Key First* or *Standard Function Key Behavior*).<br>*Note*: Some system function keys activate function such as brightness, volume, etc when activated individually."},
                            { "StrDescSelectFinish", "Πατήστε Καλώς Ορίσατε τέλος σύστημαокончанииВ тест." },
                            { "StrDescSelectSkip", "Παρακαλώ πατήστε Παράβλεψη αν δεν έχετε απαιτηση του Κουμπίουτο." },
                            { "StrDescSomeKeys", "Μερικά πλήκτρα στην εργοστασιακή σας κονσόλα μπορεί να κραταν χρειαστεί επιπλεόν [control] κωδικούς χαρακτήρα πλήκτρων  . Για παράδειγμα. Ctrl + D είναι μια δημοφιλή συντομειελής εντολή για να υποχρειάσει διακοπή συμεριών στα συστή ματα[ σε Linux ].Αλλά αυτή η εντολή ΕΙΝΑΙ επίσης αποδωτική σήμα εισήγθης στο πεδίο δεδομένων. Δεν είναι πρακτικό να ελέγχει ό  ό[κωδικοποιημένα][controlling codes] ευρύτερα σετ πλήκτροπολόγιας  χαρακτήρα." },
                            { "KeysNotPressedQuery", "Κάποια Πλήκτρα δεν έχουν απενεργοποιηθεί.#- Πατήστε **Τέλος** για να βγεί." },
                            { "Next", "επόμενo βήμα" },
                            { "NextQuery", "Θέλεις να ελέγξης για κάθε κουμπί που δεν έχεις πατήσει ξανά;" },
                            { "CopilotSelectionInstruction", "Does this computer system have a built-in Copilot key?" }
                        }
                    },
                    { Language.RuRU,
                        new Dictionary<string, string>
                        {
                            { "StrHelpKeyboardOptionsHelp", "Если несколько кнопок не определяются, то стоит нажать кнопку *Full Layout* для более полной проверки"},
                            { "StrButtonCancel", "Отменить" },
                            { "StrButtonCompactLayout", "Компактная схема клавиатуры" },
                            { "StrButtonFinish", "Завершить" },
                            { "StrButtonFullLayout", "Полная схема клавиатуры" },
                            { "StrButtonSkip", "Пропустить" },
                            { "StrHelpKeyboardKeysToTest", "Нажмите кнопки, " },
                            { "StrHelpKeyboardLanguagePrompt", "Если некоторые кнопки не нажимаются, пожалуйста сфотографируйте непробиваемые кнопки." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Пожалуйста выберите тип раскладки." },
                            { "StrNextStep", "Следующий шаг" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Нет" },
                            { "StrButtonYes", "Да" },
                            { "StrHelpKeyboardNoWindowsKeys", "В клавиатуре не включены кнопки Windows" },
                            { "StrHelpKeyboardOneWindowsKey", "Кнопка Windows - слева от пробела" },
                            { "StrHelpKeyboardThreeWindowsKeys", "Кнопка Windows - справа от пробела" },
                            { "StrHelpKeyboardTwoWindowsKeys", "Кнопки Windows - обе стороны от пробела" },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Тыкните на подходящий ответ как выглядит расположение кнопок Windows" },
                            { "Description", "Эта программа проверяет функциональность кнопок клавиатуры. Пожалуйста нажимайте на кнопоки на экране, чтобы проверить, что они работают." },
                            { "Instructions", "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Назад" },
                            { "DetectedUnpressedKeysMsg", "Обнаружены частично нажатые кнопки! Хотите провести повторную проверку ТОЛЬКО неработающих кнопок?<br> - Пожалуйста **нажмите КНОПКИ** - чтобы повторно проверить кнопки. Программа лишь рекомендует сделать это для уточнения проверки.<br><b>**Проверка системных кнопок (F1-F12, Paste, Home, Page Up/ Page Down/ End)**</b> Нужно либо одновременно / либо с переключателем Fn-lock монитора, смотря по настройке BIOS (*Action Key First* или *Standard Function Key Behavior*).<br>*Note*: Некоторые клавиши функциональные активируют различные функции как например яркость, громкость и так далее." },
                            { "WantToQuit", "Вы уверены, что хотите закончить тест?" },
                            { "StrHelpSystemSettingsMessage", "Если BIOS имеет особенности к примеру RightAlt / LeftAlt то тест не сможет понять нажимались ли такие кнопки" },
                            { "AlternateLayoutsNotSupported", "Альтернативные схемы не поддерживаются" },
                            { "EnglishUS", "Американский стандарт English" },
                            { "EngUSOnly", "Амер. USA cхема для клавиатуры" },
                            { "WinKeyAdditionalInfo",
                                "Некоторые установленные ОС или языковой менеджер пользователей могут вызывать активацию ОС. Это может случиться когда нажимается кнопка Windows Thus.Если это необходимо пользователям рекомендуется изменить опции по умолчанию в региональных настройках для того, чтобы избежать активации и получить доступ к другим языковым настройкам." },
                            { "SkippeOrDefectiveKeys", "Тест прервался: обнаружены пропущенные или непробитые кнопки." },
                            { "StrDescNote", "# Обращаем внимание:<br>- Функциональное состояние кнопок может зависеть от ОС и языковых настроек. Пожалуйста обращайте внимание на Макет клавиатуры и настройки перед принятием результатов. Мы рекомендуем изменить настройки клавиш copolit для того, чтобы избежать активации OS.<br>- Некоторые Альт, WIN клавиши могут и не определяться системой. В этом нет ничего страшного. Раздел ВИНДОВС и Альт клавищи нужно нажимать в левой углу." },
                            { "StrDescPressTheKeys", "Маленькая компактная программа для определения разных кнопок нужна чтобы определить возможные неисправности.<br>**Проверка системных кнопок (F1-F12, Paste, Home, Page Up/ Page Down/ End)** Вам нужно нажать на эти специальные кнопки вместе с ФН / либо ФН переключателем заблокировав таким образом ФН - кнопка. Все зависит от настроек BIOS((*Клавиши Хай Энд вперед* или *Стандартные Клавиши Fn настройки*)).<br>*Note*: Некоторые кнопки могут активировать специальные клавиши по примеру фн яркость экрана, громкость и так далее."},
                            { "StrDescSelectFinish", "Нажмите Завершить, после окончания сканирования" },
                            { "StrDescSelectSkip", "Нажмите Игнорировать, если это не требуется." },
                            { "StrDescSomeKeys", "Некоторые клавиши могут использоваться и дополнительными функциями. Например: CTRL+D это сочетание клавиш вызывает экстренное отключение в Linux т.е. не срабатывает на клавом. Однако данная клавиатурная команда функционирует и в тестировании на клавиатуре. Проверить все клавиши в таком сочетании сложно выполнять. Только для проверки всех клавиш мы рекомендуем запускать тест минимум раз. Если вы видите бракованые клавиши вам нужно тестировать только недобросовестные." },
                            { "KeysNotPressedQuery", "Обнаружена не сработавшая клавиша. - Нажмите **Завершить**или нажмите кнопку **Назад** для закрытия. " },
                            { "Next", "Следующий шаг" },
                            { "NextQuery", "Вы хотите еще раз повторить сканнирование для кнопок, которые ранее не определялись?" },
                            { "CopilotSelectionInstruction", "У этой компьютерной системы есть встроенный ключ Copilot?" }
                        }
                    },
                    { Language.FrCH,
                        new Dictionary<string, string>()
                        {
                            { "StrHelpKeyboardOptionsHelp", "Dans ce cas, avec un petit nombre de touches non appuyées, le mode de mise en page complète peut aider à tester ces touches plus simplement. <br>Appuyez sur le bouton pour le mode « Mise en page complète » pour l'essayer." },
                            { "StrButtonCancel", "Annuler" },
                            { "StrButtonCompactLayout", "Mode de mise en page compacte" },
                            { "StrButtonFinish", "Terminer" },
                            { "StrButtonFullLayout", "Mode de mise en page complète" },
                            { "StrButtonSkip", "Ignorer" },
                            { "StrHelpKeyboardKeysToTest", "Appuyez sur les touches. Dans ce cas, vous pouvez également essayer le mode de mise en page complète." },
                            { "StrHelpKeyboardLanguagePrompt", "S’il y a des touches que vous ne pouvez pas appuyer, veuillez prendre une photo des touches non appuyées." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Veuillez sélectionner le type de disposition." },
                            { "StrNextStep", "Étape suivante" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Non" },
                            { "StrButtonYes", "Oui" },
                            { "StrHelpKeyboardNoWindowsKeys", "Le clavier ne contient pas de touches Windows." },
                            { "StrHelpKeyboardOneWindowsKey", "La ou les touches Windows se trouvent à gauche de la barre d’espace." },
                            { "StrHelpKeyboardThreeWindowsKeys", "La ou les touches Windows se trouvent à droite de la barre d’espace." },
                            { "StrHelpKeyboardTwoWindowsKeys", "La ou les touches Windows se trouvent sur les deux côtés de la barre d’espace." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Cliquez sur l’option correcte pour l’emplacement des touches Windows." },
                            { "Description", "Ce logiciel effectue un test sur les fonctionnalités du clavier. Veuillez appuyer sur les touches affichées à l’écran pour vérifier que le clavier fonctionne correctement." },
                            { "Instructions",
                            "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Retour" },
                            { "DetectedUnpressedKeysMsg", "Nous avons détecté que certaines touches n’ont pas été appuyées ! Souhaitez-vous retenter la procédure uniquement pour les touches non appuyées ?" },
                            { "WantToQuit", "Etes-vous sûr(e) de vouloir quitter le test ?" },
                            { "StrHelpSystemSettingsMessage", "Si le clavier définit l'utilisation de la touche Alt droite (Alt Gr) différemment, vous pouvez configurer le système en fonction de cette configuration. Ce n’est pas obligatoire, mais cela peut vous aider à interpréter les résultats" },
                            { "AlternateLayoutsNotSupported", "La disposition correspondante n’est pas prise en charge" },
                            { "EnglishUS", "Anglais américain" },
                            { "EngUSOnly", "Disposition des claviers, Anglais US" },
                            { "WinKeyAdditionalInfo",
                                "Certains systèmes d'exploitation installés ou paramètres de langue utilisateur peuvent déclencher une activation du système d'exploitation lorsque la touche Windows est enfoncée. Si tel est le cas, il est recommandé de modifier le paramètre par défaut des paramètres régionaux pour éviter de déclencher l'activation du système et d'accéder à différents paramètres de langue." },
                            { "SkippeOrDefectiveKeys", "Le test n’est pas concluant : des touches ont été ignorées ou non pressées." },
                            { "StrDescNote", "# Remarque:<br>- L'état fonctionnel des touches peut être affecté en fonction du système d'exploitation et des paramètres de langue. Veuillez prendre en compte la disposition du clavier et les paramètres du système d'exploitation avant de bloquer les résultats. Nous vous recommandons de changer la valeur par défaut du paramètre de la touche Copilot pour éviter de déclencher une action du système d'exploitation.<br>- Certaines touches Alt, WIN peuvent être colorées. Cela ne signifie pas qu'elles ne sont pas fonctionnelles. Seules les touches WIN et Alt en bas à gauche doivent être pressées." },
                            { "StrDescPressTheKeys", "Veuillez **cliquer à nouveau sur les touches** pour confirmer les touches non-pressées. Ce programme recommande seulement d’effectuer le processus de confirmation pour vérifier que les touches n’ont pas été pressées. Voici quelques exemples de comment pressées les touches.<br>**Test des touches de fonction système (F1-F12, Coller, Début, Page précédente, Page suivante, Fin)** Activez chaque touche de fonction simultanément ou avec le verrouillage Fn selon la configuration du BIOS (*Première fonction touche Action* ou *Comportement de touche de fonction standard*).<br>*Note*: Certaines clés de fonction système activent certaines fonctions telles que la luminosité, le volume, etc. lorsqu'elles sont activées individuellement." },
                            { "StrDescSelectFinish", "Appuyez sur Terminer lorsque vous avez fini." },
                            { "StrDescSelectSkip", "Appuyez sur Ignorer si ce test n’est pas nécessaire." },
                            { "StrDescSomeKeys", "Certaines touches du clavier peuvent avoir des caractères de contrôle supplémentaires. Par exemple Ctrl+D est une combinaison de touches populaire pour fermer de force une session dans les systèmes Linux. Mais cette combinaison est également acceptée comme entrée de texte dans le champ. Tester l'ensemble de caractères de contrôle de clé est difficile." },
                            { "KeysNotPressedQuery", "Nous avons détecté que certaines touches n’ont pas été appuyées. Appuyez sur « Terminer » pour quitter." },
                            { "Next", "Étape suivante" },
                            { "NextQuery", "Souhaitez-vous vérifier à nouveau l’état des touches non appuyées ?" },
                            { "CopilotSelectionInstruction", "Ce système informatique a-t-il une touche copilote intégrée?" }
                        }
                    },
                    { Language.DaDK,
                        new Dictionary<string, string>()
                        {
                            { "StrHelpKeyboardOptionsHelp", "I dette tilfælde, med få ikke-nedtrykte taster, kan fuld layout-indstilling hjælpe med at kontrollere dem mere let.<br>Tryk på knappen * Fuld layout * for at prøve det." },
                            { "StrButtonCancel", "Annuller" },
                            { "StrButtonCompactLayout", "Kompakt layout-indstilling" },
                            { "StrButtonFinish", "Komplet" },
                            { "StrButtonFullLayout", "Fuld layout-indstilling" },
                            { "StrButtonSkip", "Spring over" },
                            { "StrHelpKeyboardKeysToTest", "Tryk på tasterne. I dette tilfælde kan du også prøve fuld layout-indstilling." },
                            { "StrHelpKeyboardLanguagePrompt", "Hvis der er taster, du ikke kan trykke forsigtigt på, så tag et billede." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Vælg venligst layouttype." },
                            { "StrNextStep", "Næste trin" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Nej" },
                            { "StrButtonYes", "Ja" },
                            { "StrHelpKeyboardNoWindowsKeys", "Tastaturet indeholder ikke Windows-taster." },
                            { "StrHelpKeyboardOneWindowsKey", "Windows-tasterne er til venstre for mellemrumsbjælken." },
                            { "StrHelpKeyboardThreeWindowsKeys", "Windows-tasterne er til højre for mellemrumsbjælken." },
                            { "StrHelpKeyboardTwoWindowsKeys", "Windows-tasten(Windows-taster) er på begge sider af mellemrumsbjælken." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Klik på den korrekte indstilling for tastens placering." },
                            { "Description", "Dette program vil udføre en funktionstest på tastaturet. Bekræft funktionsevnen på tastaturet ved at trykke på hver tast på skærmen." },
                            { "Instructions",
                            "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Tilbage" },
                            { "DetectedUnpressedKeysMsg", "Vi har registreret, at der er taster, du ikke har trykket på! Vil du prøve igen med kun de taster, du ikke har trykket på?" },
                            { "WantToQuit", "Er du sikker på, at du vil slutte testen?" },
                            { "StrHelpSystemSettingsMessage", "Hvis tastaturet definerer brugen af højre Alt tast (Alt Gr) anderledes, kan du oprette systemet i henhold til denne konfiguration. Det er ikke påkrævet, men kan være nyttigt til at fortolke resultaterne." },
                            { "AlternateLayoutsNotSupported", "Alternative layouts understøttes ikke" },
                            { "EnglishUS", "Amerikansk Engelsk" },
                            { "EngUSOnly", "US tastaturlayout kun " },
                            { "WinKeyAdditionalInfo",
                                "Visse installerede operativsystemer eller brugersprogsindstillinger kan udløse en OS-aktivering, når Windows-tasten trykkes. Hvis relevant anbefales brugerne at ændre standardindstillingen i regionale indstillinger for at undgå at aktivere systemets aktivering og adgang til forskellige sprogindstillinger." },
                            { "SkippeOrDefectiveKeys", "Testen er ikke overbevisende: Registrerede taster, som ikke var trykket eller som blev sprunget over." },
                            { "StrDescNote", "# NB:<br>- Tastaturets funktionstilstand kan blive påvirket afhængigt af operativsystemet og sprogindstillinger. Tag tastaturlayout samt operativsystemets tastaturindstillinger i brug, inden resultaterne låses. Vi anbefaler at du ændre standardindstillingen i Copilot-tasten for at undgå at udløse en OS-handling.<br>- Nogle Alt, WIN nøgler kan være farvet til mellemrum. Det betyder ikke, at de ikke er funktionelle. Kun WIN og ALT nøglerne i venstre ned hjørne skal trykkes ned." },
                            { "StrDescPressTheKeys", "Tast venligst *klik på tasterne* igen for at kontrollere, om der er taster, du ikke har trykket på. Denne software anbefaler kun at udføre bekræftelsesprocessen for at kontrollere nøgler igen. Herunder er nogle eksempler på hvordan du trykker på taster.<br>**Test af systemfunktionstaster (F1-F12, Indsæt, Start, Sideop, Side ned, Slut)** Aktiver hver Fn-tast samtidigt eller med Fn-lås på afhængigt af BIOS-konfigurationen (*Handlingsnøgle først* eller *Standard funktionstastadfærd*).<br>*Bemærk*: Nogle systemfunktionstaster aktiverer funktion som lysstyrke, volumen osv. når de aktiveres individuelt."},
                            { "StrDescSelectFinish", "Tryk på fuldføre, når du er færdig." },
                            { "StrDescSelectSkip", "Tryk på Spring over, hvis denne test ikke er nødvendig." },
                            { "StrDescSomeKeys", "Nogle taster på tastaturet kan have yderligere kontrolkarakterer. For eksempel er Ctrl + D en almindelig tastaturkombination til tvinge luk en session i Linux systemer. Men kombinationen accepteres også som tekstindtastning i felt. Test hele sættet med tastekontrolkarakterer er træls." },
                            { "KeysNotPressedQuery", "Vi har registreret, at der er taster, du ikke har trykket på.- Tryk på **Fuldfør** for at afslutte." },
                            { "Next", "Næste trin" },
                            { "NextQuery", "Vil du kontrollere uncheckied taster igen?" },
                            { "CopilotSelectionInstruction", "Er der en indbygget copilot-tast til dette computersystem?" }
                        }
                    },
                    { Language.NbNO,
                        new Dictionary<string, string>()
                        {
                            { "StrHelpKeyboardOptionsHelp", "I dette tilfelle, med noen få ikke-nedtrykte taster, gjør hel layout-modus det forhåpentlig enklere å se dem.<br>Trykk *Hel Layout*-knappen for å prøve." },
                            { "StrButtonCancel", "Avbryt" },
                            { "StrButtonCompactLayout", "Kompakt Layout-modus" },
                            { "StrButtonFinish", "Fullfør" },
                            { "StrButtonFullLayout", "Hel Layout-modus" },
                            { "StrButtonSkip", "Hopp over" },
                            { "StrHelpKeyboardKeysToTest", "Trykk tastene, i dette tilfelle kan du også prøve hel layoutmodus." },
                            { "StrHelpKeyboardLanguagePrompt", "Skulle det være noen taster du ikke kan trykke forsiktig på, ta et bilde, vennligst." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Vennligst velg layouttype." },
                            { "StrNextStep", "Neste steg" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Nei" },
                            { "StrButtonYes", "Ja" },
                            { "StrHelpKeyboardNoWindowsKeys", "Tastaturet inkluderer ikke Windows-taster" },
                            { "StrHelpKeyboardOneWindowsKey", "Windows-taster er på venstre side av mellomromstasten." },
                            { "StrHelpKeyboardThreeWindowsKeys", "Windows-taster er på høyre side av mellromstasten." },
                            { "StrHelpKeyboardTwoWindowsKeys", "Windows-taster er på begge sider av mellromstasten." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Klikk på riktig alternativ for posisjonen til Windows-taster." },
                            { "Description", "Dette verktøyet utfører en funksjon for å teste Tastaturet. Bekreft tastenes funksjon ved å trykke på hver tast på skjermen." },
                            { "Instructions",
                                "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Tilbake" },
                            { "DetectedUnpressedKeysMsg", "Vi ser at noen tastene ikke har blitt trykket ned! Vil du prøve igjen med bare de tastene som ikke besvart?" },
                            { "WantToQuit", "Er du sikker på at du vil stoppe testen?" },
                            { "StrHelpSystemSettingsMessage", "Hvis tastaturet definerer bruken av høyre Alt-tasten (Alt Gr) forskjellig, kan du konfigurere systemet i henhold til denne konfigurasjonen. Dette kan for eksempel være nyttig for å tolke resultatene riktig" },
                            { "AlternateLayoutsNotSupported", "Alternative oppsett støttes ikke" },
                            { "EnglishUS", "Amerikansk engelsk" },
                            { "EngUSOnly", "Bare US tastaturoppsett" },
                            { "WinKeyAdditionalInfo",
                                "Noen operativsystemer eller maskinvareinnstillinger kan utløse en OS-aktivering når Windows-tasten trykkes. Hvis gjeldende, anbefales brukere å endre standardinnstillingen i regionale innstillinger for å unngå å utløse systemaktivering og få tilgang til forskjellige språkinnstillinger. " },
                            { "SkippeOrDefectiveKeys", "Testen er ikke konklusiv: Oppdaget at noen taster er ikke trykket på eller er hoppet over." },
                            { "StrDescNote", "# Merk:<br>- De funksjonelle tilstandene på tastene kan bli påvirket, avhengig av operativsystemet og språkinnstillinger. Med henblikk på resultatene, vurder OS-tastaturoppsett og innstillinger. Vi anbefaler å endre standardinnstillingen til å unngå å utløse et OS-handling.<br>- Enkelte Alt, WIN-taster kan være farget til mellromn, men betyr ikke at de er ikke-funksjonelle. Bare WIN- og ALT-nøkler nede til venstre hjørne må trykkes." },
                            { "StrDescPressTheKeys", "Vennligst *klikk på tastene* for å bekrefte igjen at de ikke er trykket på. Egentlig gjør verktøyet bare bekreftelsesprosessen for å kontrollere tastene på nytt. Her er noen eksempler på hvordan trykke på taster.<br>System** Test **Fn taster (F1-F12, Lime, Hjem, Page Opp, Side ned, Slutt) ** ** Hver Fn-knappen samtidig eller med Fn lås på avhenger av BIOS-konfigurasjonen (Action Key først* eller *Standard Function Key Behavior*).<br>*Merk*: Noen system funksjons taster aktivere funksjoner som lysstyrke, volum, når aktivert individuelt."},
                            { "StrDescSelectFinish", "Trykk Fullfør når du er ferdig." },
                            { "StrDescSelectSkip", "Trykk hopp over hvis dette ikke er nødvendig." },
                            { "StrDescSomeKeys", "Noen taster på tastaturet kan ha ekstra kontroll karakterer. For eksempel er Ctrl + D en populær tastaturkombinasjon for kraftig å lukke en øktsesjon i Linux-systemer. Men kombinasjonen er også akseptert som tekstinngang i felt. Å teste hele settet med taste kontrolltegn er tungvint." },
                            { "KeysNotPressedQuery", "Fant noen taster som ikke har blitt trykket på. - Trykk **Fullfør** for å avslutte testen." },
                            { "Next", "Neste steg" },
                            { "NextQuery", "Vil du sjekke de ukontrollerte tastene igjen?" },
                            { "CopilotSelectionInstruction", "Har dette datasystemet en innebygd copilot-nøkkel?" }
                        }
                    },
                    { Language.SvSE,
                        new Dictionary<string, string>()
                        {
                            { "StrHelpKeyboardOptionsHelp", "I detta fall, med ett litet antal otryckta tangenter, kan eventuellt helänsläget hjälpa att kontrollera dem enklare.<br>Tryck på *Helläge*-knappen att prova det." },
                            { "StrButtonCancel", "Avbryt" },
                            { "StrButtonCompactLayout", "Kompakt Layout-läge" },
                            { "StrButtonFinish", "Klar" },
                            { "StrButtonFullLayout", "Helläge" },
                            { "StrButtonSkip", "Hoppa över" },
                            { "StrHelpKeyboardKeysToTest", "Tryck på tangenterna, i detta fallet kan du också prova full layout-läget." },
                            { "StrHelpKeyboardLanguagePrompt", "Om det finns tangenter du inte lyckas trycka på tyst, så ta ett foto av tangenterna som inte besvarats." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Var vänlig välj kopieringsformat." },
                            { "StrNextStep", "Nästa steg" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Nej" },
                            { "StrButtonYes", "Ja" },
                            { "StrHelpKeyboardNoWindowsKeys", "Tangenterna innehåller inte Windows-tangenter." },
                            { "StrHelpKeyboardOneWindowsKey", "Windows-tangenten(erna) finns på vänster sida om blanksteget." },
                            { "StrHelpKeyboardThreeWindowsKeys", "Windows-tangenten(erna) finns på höger sida om blanksteget." },
                            { "StrHelpKeyboardTwoWindowsKeys", "Windows-tangenten(erna) finns på bägge sidor om blanksteget." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Klicka på rätt alternativ för placeringen av Windows-tangenterna." },
                            { "Description", "Det här verktyget ska utföra en funktionskontroll på tangentbordet. Bekräfta tangenternas funktion genom att trycka på varje tangent på skärmen." },
                            { "Instructions",
                                "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Tillbaka" },
                            { "DetectedUnpressedKeysMsg", "Vi upptäckte att du inte har svarat på några av tangentbordsknapparna! Vill du göra om endast med de tangenter som inte har besvarats?" },
                            { "WantToQuit", "Är du säker på att du vill stoppa testet?" },
                            { "StrHelpSystemSettingsMessage", "Om det finns ett annat sätt att definiera högra Alt-tangenten (Alt Gr) för tangentbordet lämpa systemet efter denna konfiguration.  Systemet kan definieras så efter behov, det här kan vara till hjälp vid tolkningen av resultaten" },
                            { "AlternateLayoutsNotSupported", "Alternativa layouter stöds inte" },
                            { "EnglishUS", "Amerikansk engelska" },
                            { "EngUSOnly", "Endast den amerikanska tangentbordslayouten" },
                            { "WinKeyAdditionalInfo",
                                "Vissa installerade operativsystem eller användarens språkinställningar kan trigga ett operativsystemaktivering när Windows-tangenten trycks ned. Om betydande rekommenderas användare ändra standardinställningen i region settings för att undvika systemaktivering och få tillgång till andra språkinställningar." },
                            { "SkippeOrDefectiveKeys", "Otillräckligt test: Otryckt eller skippad tangent har upptäckts."  },
                            { "StrDescNote", "# OBS:<br>- Tangenternas funktioneringsstatus kan eventuellt påverkas av operativsystemet och språkinställningarna. Beakta operativsystemets tangentbordslayout och inställningarna innan resultaten avläses. Vi rekommenderar att Copilot-tangentens standardinställning ändras för att undvika OS-åtgärder.<br>- Några Alt- och WIN-tangenter kan vara färgade i blanksteget. Det betyder inte att de inte funkar. Endast WIN- och Alt-tangenterna i det nedre vänstra hörnet måste tryckas." },
                            { "StrDescPressTheKeys", "Var vänlig och *klicka på tangenterna* igen för att bekräfta de tangenter som inte har tryckts ned. Det här verktyget rekommenderar endast att man gör den bekräftelse som krävs för att kontrollera tangenterna på nytt. Här nedan finns några exempel på hur man ska trycka ned tangenter.<br>**Testa systemets funktionstangenter (F1-F12, Klistra in, Start, Page Up, Page Down, End)** Aktivera var och en av Fn-tangenterna samtidigt eller med Fn-tangenten låst beroende på BIOS-konfigurationen (*Action Key First* eller *Standard Function Key behavior*).<br>*Obs*: Vissa av systemets funktionstangenter aktiverar funktioner såsom ljusstyrka, volym m.fl. när de aktiveras enskilt."},
                            { "StrDescSelectFinish", "Tryck på Klar när du är färdig." },
                            { "StrDescSelectSkip", "Tryck på Hoppa över om det inte är nödvändigt." },
                            { "StrDescSomeKeys", "Vissa tangenter på tangentbordet kan ha extra kontrolltecken. Ctrl+D exempelvis är en populär tangentkombination för att med tvång stänga en session i Linuxsystemet. Men kombinationen accepteras som textinmatning i fält. Det är en tungrodd procedur att testa hela uppsättningen tangentkontrolltecken." },
                            { "KeysNotPressedQuery", "Vi fann några tangenter som inte har tryckts ned. - Tryck på **Klar** för att avsluta." },
                            { "Next", "Nästa steg" },
                            { "NextQuery", "Vill du kontrollera de icke-ifyllda tangenterna på nytt?" },
                            { "CopilotSelectionInstruction", "Har denna datorsystem en inbyggd kopilottangent?" }
                        }
                    },
                    { Language.NoNO,
                        new Dictionary<string, string>()
                        {
                            { "StrHelpKeyboardOptionsHelp", "I dette tilfelle, med noen få ikke-nedtrykte taster, gjør hel layout-modus det forhåpentlig enklere å se dem.<br>Trykk *Hel Layout*-knappen for å prøve." },
                            { "StrButtonCancel", "Avbryt" },
                            { "StrButtonCompactLayout", "Kompakt Layout-modus" },
                            { "StrButtonFinish", "Fullfør" },
                            { "StrButtonFullLayout", "Hel Layout-modus" },
                            { "StrButtonSkip", "Hopp over" },
                            { "StrHelpKeyboardKeysToTest", "Trykk tastene, i dette tilfelle kan du også prøve hel layoutmodus." },
                            { "StrHelpKeyboardLanguagePrompt", "Skulle det være noen taster du ikke kan trykke forsiktig på, ta et bilde, vennligst." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Vennligst velg layouttype." },
                            { "StrNextStep", "Neste steg" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Nei" },
                            { "StrButtonYes", "Ja" },
                            { "StrHelpKeyboardNoWindowsKeys", "Tastaturet inkluderer ikke Windows-taster" },
                            { "StrHelpKeyboardOneWindowsKey", "Windows-taster er på venstre side av mellomromstasten." },
                            { "StrHelpKeyboardThreeWindowsKeys", "Windows-taster er på høyre side av mellromstasten." },
                            { "StrHelpKeyboardTwoWindowsKeys", "Windows-taster er på begge sider av mellromstasten." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Klikk på riktig alternativ for posisjonen til Windows-taster." },
                            { "Description", "Dette verktøyet utfører en funksjon for å teste Tastaturet. Bekreft tastenes funksjon ved å trykke på hver tast på skjermen." },
                            { "Instructions",
                                "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Tilbake" },
                            { "DetectedUnpressedKeysMsg", "Vi ser at noen tastene ikke har blitt trykket ned! Vil du prøve igjen med bare de tastene som ikke besvart?" },
                            { "WantToQuit", "Er du sikker på at du vil stoppe testen?" },
                            { "StrHelpSystemSettingsMessage", "Hvis tastaturet definerer bruken av høyre Alt-tasten (Alt Gr) forskjellig, kan du konfigurere systemet i henhold til denne konfigurasjonen. Dette kan for eksempel være nyttig for å tolke resultatene riktig" },
                            { "AlternateLayoutsNotSupported", "Alternative oppsett støttes ikke" },
                            { "EnglishUS", "Amerikansk engelsk" },
                            { "EngUSOnly", "Bare US tastaturoppsett" },
                            { "WinKeyAdditionalInfo",
                                "Noen operativsystemer eller maskinvareinnstillinger kan utløse en OS-aktivering når Windows-tasten trykkes. Hvis gjeldende, anbefales brukere å endre standardinnstillingen i regionale innstillinger for å unngå å utløse systemaktivering og få tilgang til forskjellige språkinnstillinger. " },
                            { "SkippeOrDefectiveKeys", "Testen er ikke konklusiv: Oppdaget at noen taster er ikke trykket på eller er hoppet over." },
                            { "StrDescNote", "# Merk:<br>- De funksjonelle tilstandene på tastene kan bli påvirket, avhengig av operativsystemet og språkinnstillinger. Med henblikk på resultatene, vurder OS-tastaturoppsett og innstillinger. Vi anbefaler å endre standardinnstillingen til å unngå å utløse et OS-handling.<br>- Enkelte Alt, WIN-taster kan være farget til mellromn, men betyr ikke at de er ikke-funksjonelle. Bare WIN- og ALT-nøkler nede til venstre hjørne må trykkes." },
                            { "StrDescPressTheKeys", "Vennligst *klikk på tastene* for å bekrefte igjen at de ikke er trykket på. Egentlig gjør verktøyet bare bekreftelsesprosessen for å kontrollere tastene på nytt. Her er noen eksempler på hvordan trykke på taster.<br>System** Test **Fn taster (F1-F12, Lime, Hjem, Page Opp, Side ned, Slutt) ** ** Hver Fn-knappen samtidig eller med Fn lås på avhenger av BIOS-konfigurasjonen (Action Key først* eller *Standard Function Key Behavior*).<br>*Merk*: Noen system funksjons taster aktivere funksjoner som lysstyrke, volum, når aktivert individuelt."},
                            { "StrDescSelectFinish", "Trykk Fullfør når du er ferdig." },
                            { "StrDescSelectSkip", "Trykk hopp over hvis dette ikke er nødvendig." },
                            { "StrDescSomeKeys", "Noen taster på tastaturet kan ha ekstra kontroll karakterer. For eksempel er Ctrl + D en populær tastaturkombinasjon for kraftig å lukke en øktsesjon i Linux-systemer. Men kombinasjonen er også akseptert som tekstinngang i felt. Å teste hele settet med taste kontrolltegn er tungvint." },
                            { "KeysNotPressedQuery", "Fant noen taster som ikke har blitt trykket på. - Trykk **Fullfør** for å avslutte testen." },
                            { "Next", "Neste steg" },
                            { "NextQuery", "Vil du sjekke de ukontrollerte tastene igjen?" },
                            { "CopilotSelectionInstruction", "Har dette datasystemet en innebygd copilot-nøkkel?" }
                        }
                    },
                    { Language.FiFI,
                        new Dictionary<string, string>()
                        {
                            { "StrHelpKeyboardOptionsHelp", "Tässä tapauksessa, kun vain harvat näppäimet eivät ole painettuna, niin koko näppäimistölavan näyttäminen voi olla avuksi." },
                            { "StrButtonCancel", "Peruuta" },
                            { "StrButtonCompactLayout", "Kompakti näyttötila" },
                            { "StrButtonFinish", "Valmis" },
                            { "StrButtonFullLayout", "Koko lavan näyttötila." },
                            { "StrButtonSkip", "Ohita" },
                            { "StrHelpKeyboardKeysToTest", "Painele näppäimiä." },
                            { "StrHelpKeyboardLanguagePrompt", "Jos näppäimet eivät reagoi, ota kuva niistä." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Valitse näppäimistön asettelutyyppi" },
                            { "StrNextStep", "Seuraava vaihe." },
                            { "ToolName", "Näppäimistön testaus" },
                            { "StrButtonNo", "Ei" },
                            { "StrButtonYes", "Kyllä" },
                            { "StrHelpKeyboardNoWindowsKeys", "Näppäimistössä ei ole näppäimiä Windows-nappeja." },
                            { "StrHelpKeyboardOneWindowsKey", "Windows-näppäin(-ten) sijainti on vasemmalla." },
                            { "StrHelpKeyboardThreeWindowsKeys", "Windows-näppäin(-ten) sijainti on oikealla." },
                            { "StrHelpKeyboardTwoWindowsKeys", "Windows-näppäin(-ten) sijainti on molemmilla puolilla" },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Kuinka ovat näppäimistön Windows-nappien sijainnnit?" },
                            { "Description", "Tämä ohjelma tarkastaa näppäimistön oikean toiminnan. Jokaiselle näppäimelle, jonka painallus voidaan rekisteröidä, tulee värillinen piste." },
                            { "Instructions", "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Takaisin" },
                            { "DetectedUnpressedKeysMsg", "Havaitsimme, ettei jotkin näppäimet ole toimineet." },
                            { "WantToQuit", "Haluatko lopettaa näppäimistön testin?" },
                            { "StrHelpSystemSettingsMessage", "" },
                            { "AlternateLayoutsNotSupported", "Vaihtoehtoiset asettelutyypit eivät ole tuettuja" },
                            { "EnglishUS", "Amerikankielinen englanti" },
                            { "EngUSOnly", "Vain Yhdysvaltojen englanninkielisen näppäimistön asettelu." },
                            { "WinKeyAdditionalInfo", "Jotkut asennetut käyttöjärjestelmät ttai kielikäyttäjäisen ohjelmisto saattavat aktivoida käyttöjärjestelmän sinettimään Windows-näppäimen paingalluksella. Jos tämä on mahdollista suosittelemme käyttäjiä muuttaa oletusasetuksiaan vältttääksesi käyttöjärjestelmän sindettävän itseään ja käyttääksesi muita kilityksiä. " },
                            { "SkippeOrDefectiveKeys", "Keskeneräinen testi: havaittu oletusasetuksiin jäänyt tai ohitettu näppäin." },
                            { "StrDescNote", "Huomautus: Näppäinten täydellinen testaaminen kestä huomattavan pitkään, ja useat niistä eivät noudata järjestelmän omia normaaleja kieliversioita. Tosin nämä poikkeamat ovat enintään vain häiritseviä, ne eivät merkitse vakavaa vikaa. Kaikkien näppäinten toiminnan normaaliin tapaan varmistaminen kestää kerran koko sarjaa läpikäydessä kohtalaisen pitkään. Koko testaus sitten uudestaan sen jälkeen ei ole järkevää. Tällöin testiä tulisi käyttää vain ongelmakohtien löytämiseen." },
                            { "StrDescPressTheKeys", "Painelkaa ohjelman näyttämiä mustia alueita - ne näet sarjanumeron alla tekstin loppuosassa." },
                            { "StrDescSelectFinish", "Paina 'Valmis' kun lopetat." },
                            { "StrDescSelectSkip", "Valitse 'Ohita', jos testiä ei tarvita." },
                            { "StrDescSomeKeys", "Jokin näppäimistön näppäimistä saattaa olla kaksitoiminteinen kuten Ctrl+D, joka on lapsille tuolla linuxissa jonkin istunnon sulkemiseen. Mutta tuo kaksioperations on sallittu kun antaan jotain teksitä." },
                            { "KeysNotPressedQuery", "Havaitsimme, että jotkin näppäimet eivät ole painettuina." },
                            { "Next", "Seuraava vaihe." },
                            { "NextQuery", "Haluatko vielä tarkistaa painamattomat näppäimet?" },
                            { "CopilotSelectionInstruction", "Onko tässä tietokonejärjestelmässä sisäänrakennettu Copilot-painike?" }
                        }
                    },
                    { Language.HuHU,
                        new Dictionary<string, string>()
                        {
                            { "StrHelpKeyboardOptionsHelp", "Ez érdemes Teljes kiosztás mód-ra váltanod, hiszen a billentyűk 99%-a le lett tesztelve." },
                            { "StrButtonCancel", "Mégse" },
                            { "StrButtonCompactLayout", "Kompakt kiosztás" },
                            { "StrButtonFinish", "Befejezés" },
                            { "StrButtonFullLayout", "Teljes kiosztás" },
                            { "StrButtonSkip", "Kihagyás" },
                            { "StrHelpKeyboardKeysToTest", "Nyomogasd a billentyűket. Viszont a Teljes kiosztás mód segítségével könnyeb lesz ellenőrizni, hogy minden meglett-e." },
                            { "StrHelpKeyboardLanguagePrompt", "Amennyiben valamelyik billentyű nem lenyomható, úgy fényképezz le róla." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Kérlek válaszd ki a nyelvet." },
                            { "StrNextStep", "Tovább" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "Nem" },
                            { "StrButtonYes", "Igen" },
                            { "StrHelpKeyboardNoWindowsKeys", "Nincsen a billentyűzeten Windows-gomb." },
                            { "StrHelpKeyboardOneWindowsKey", "A Windows-gomb a Space billentyű bal oldalán van." },
                            { "StrHelpKeyboardThreeWindowsKeys", "A Windows-gomb a Space billentyű jobb oldalán van." },
                            { "StrHelpKeyboardTwoWindowsKeys", "A Windows-gomb a Space billentyű mindkét oldalán van." },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Mely esetben van a Windows-gomb?" },
                            { "Description", "Ez a program ellenőrzi a billentyűzet működését. Minden egyes billentyű működution, amit le lehet tesztelni, megjelenik egy piros pont." },
                            { "Instructions",
                                "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Vissza" },
                            { "DetectedUnpressedKeysMsg", "Nem lett minden billentyű lenyomva, szeretnéd folytatni a teljes ellenőrzést?" },
                            { "WantToQuit", "Biztos, hogy leállítod a tesztelést?" },
                            { "StrHelpSystemSettingsMessage", "Ha a billentyűzet a Jobb Alt gombot (Alt Gr) eltérő módon határozza meg,a rendszert a konfigurációhoz igazíthatod. Nem kötelező, de az eredmények értelmezéséhez nagyon hasznos lehet." },
                            { "AlternateLayoutsNotSupported", "Alternatív kiosztás nem támogatott" },
                            { "EnglishUS", "USA Englisch" },
                            { "EngUSOnly", "Csak USA billentyűzet kiosztás" },
                            { "WinKeyAdditionalInfo", "Néhány telepített operációs rendszer és felhasználó által használt nyelv aktiválhatja az operációs rendszert, amikor a Windows billentyű lenyomásra kerül. Ha ez bekövetkezik, akkor javasoljuk, hogy változtassa meg az alapértelmezett nyelvi beállítást, hogy kiküszöbölje a rendszer aktiválását és hozzá férjen a többi nyelvi beállításhoz." },
                            { "SkippeOrDefectiveKeys", "Végeredmény: Ellenőrizetlen vagy átugrott billentyű található a klaviatúrán." },
                            { "StrDescNote", "Megjegyzés: Mivel némely billentyű más nyelvi próbálkozásokkal működésbe léphet, ezeket érdemes a végén tesztelni. Továbbá a WIN billentyűt kihagyhatjuk, mert a Windows operációs rendszert indítja el. Az ALT billentyűt pedig fekete pöttyként érzékli, de azt is tesztelni kell. Ez nem hiba, mivel a Linux-os billentyűzetek ALT billentyűje érzékelve van." },
                            { "StrDescPressTheKeys", "Nyomogasd a képernyőn megjelenő piros pöttyöket," },
                            { "StrDescSelectFinish", "Nyomogasd a képernyőn megjelenő piros pöttyöket. Ha végeztél kattins a Befejezés-re." },
                            { "StrDescSelectSkip", "Kattints a Kihagyom-ra, ha a tesztelésre egyáltalán nincs szükség." },
                            { "StrDescSomeKeys", "Néhány billentyűzeteknél van ami egy kombináció része, úgy mint Ctrl+D, ami Linux alatt jelent valamit. Ugyanez a billentyű karakter bevitel üzemmódhoz is kapcsolódik. Az egész kombinációs tesztelés kiesltésére az invasív módszeres tesztelése az egyedüli kiút." },
                            { "KeysNotPressedQuery", "Sem minden billentyű nem működik, szóval kérlek ellenőrizd még egyszer!" },
                            { "Next", "Tovább" },
                            { "NextQuery", "Szeretnéd újra ellenőrizni a lenyomatlan billentyüket?" },
                            { "CopilotSelectionInstruction", "Has a built-in <b>CoPilot</b> key in this PC?" }
                        }
                    },
                    { Language.ItIT,
                        new Dictionary<string, string>()
                        {
                            { "StrHelpKeyboardOptionsHelp", "In questo caso, con pochi tasti non premuti, la modalità a tutto schermo puo essere di aiuto per verificarli piu facilmente.<br>Premi il pulsante *Tutto Layout* per provarlo." },
                            { "StrButtonCancel", "Annulla" },
                            { "StrButtonCompactLayout", "Modalita Formato Compatto" },
                            { "StrButtonFinish", "Finito" },
                            { "StrButtonFullLayout", "Modalita Formato Completo" },
                            { "StrButtonSkip", "Salta" },
                            { "StrHelpKeyboardKeysToTest", "Premi i tasti, in questo caso puoi anche provare la modalita onmnibus." },
                            { "StrHelpKeyboardLanguagePrompt", "Se ci sono tasti che non puoi premere, scatta una foto ai tasti non premuti." },
                            { "StrHelpKeyboardLayoutTypePrompt", "Seleziona la tipologia di formato." },
                            { "StrNextStep", "Prossimo Step" },
                            { "ToolName", "Keyboard Test" },
                            { "StrButtonNo", "No" },
                            { "StrButtonYes", "Si" },
                            { "StrHelpKeyboardNoWindowsKeys", "La tastiera non ha il pulsante Windows" },
                            { "StrHelpKeyboardOneWindowsKey", "Il pulsante Windows è alla sinistra della Barra Spaziatrice." },
                            { "StrHelpKeyboardThreeWindowsKeys", "Il pulsante Windows è a destra della Barra Spaziatrice." },
                            { "StrHelpKeyboardTwoWindowsKeys", "Il pulsante Windows è su entrambi i lati della Barra Spaziatrice" },
                            { "StrHelpKeyboardWindowsKeysPrompt", "Clicca l'opzione corretta sulla posizione del pulsante Windows" },
                            { "Description",
                                "Questo strumento ha lo scopo di testare la funzionalità della tastiera. Un punto blu apparira per ogni tasto funzionante. Esso perme anche la possibilità di prendere fotografie dei pulsanti non funzionanti." },
                            { "Instructions",
                            "<b>QUERY: Does this computer system have a built-in Copilot key?</b>################<b>ACTION: Press the Copilot key on the keyboard.</b>################<b>QUERY: Were you able to successfully complete the test?</b>################<b>ACTION: Press the Yes button to complete the test with a pass result.</b>################<b>ACTION: Press the No button to exit the test with a fail result.</b>################<b>ACTION: Press the N/A button to exit the test with an abort result.</b>################<b>Notes:</b>################<i>Some Alt keys may appear space-colored as they are hidden to prevent Asian OS from reacting to them. The functionality still exists.</i>" },
                            { "StrButtonBack", "Indietro" },
                            { "DetectedUnpressedKeysMsg", "Abbiamo rilevato alcuni tasti non premuti! Vuoi riprovare solo con i tasti non premuti?" },
                            { "WantToQuit", "Sei sicuro di voler interrompere il test?" },
                            { "StrHelpSystemSettingsMessage", "Se la tastiera definisce l'uso del tasto Destro Alt (Alt GR) in maniera limitante, puoi configurare il sistema secondo questa configurazione. Questo non è obbligatorio ma puo aiutare ad interpretare i risultati" },
                            { "AlternateLayoutsNotSupported", "Formati alterntivi non supportati" },
                            { "EnglishUS", "Inglese Americano" },
                            { "EngUSOnly", "Layout Tastiera USA" },
                            { "WinKeyAdditionalInfo",
                                "Alcuni sistemi operativi installati o impostazioni della lingua utente potrebbero attivare un OS-activation quando viene premuto il pulsante Windows. Se rilevante, si raccomanda agli utenti di cambiare l'impostazione di default nelle impostazioni regionali per evitare di attivare l'attivazione del sistema e accedere a diverse impostazioni della lingua. " },
                            { "SkippeOrDefectiveKeys", "Inconcludente: rilevati tasti non premuti o saltati." },
                            { "StrDescNote", "# Nota:<br>- lo statodei tasti potrebbe cambiare a seconda del sistema operativo e delle impostazioni della lingua. Controlla il layout della tastiera e le impostazioni del OS prima di usare i risultati ottenuti. Raccomandiamo di cambiare il settaggio del tasto Copilot per evitare di attivarlo.<br>- alcuni tasti come Alt, Windows possono cambiare colore. Ciò non vuol dire che non funzionano. Solo i tasti Alt e Windows in basso a sinistra sono essenziali per essere premuti." },
                            { "StrDescPressTheKeys", "Per favore *premi i tasti* di nuovo per assicurarti che i tasti in questione non sono stati premuti. Questo programma raccomanda solo di ripetere il processo per verificare i tasti. Qui ci sono alcuni esempi si come premuti i tasti.<br>**Testa i tasti funzione del sistema (F1-F12, Paste, Home, Page Up, Page Down, End)** Attiva ogni tasto funzionr simultaneamente o con lock Fn a seconda della configurazione del BIOS(*Action Key First* o *Standard Function Key Behavior*)<br>*Nota*: alcuni tatsti possono attivare funzioni come luminositià, volume ecc quando attivati individIualmente."},
                            { "StrDescSelectFinish", "Premi Completo quandro hai finito." },
                            { "StrDescSelectSkip", "Premi Salta se questro test non è richiesto" },
                            { "StrDescSomeKeys", "Alcuni tasti potrebbero avere caratteri di aiuto aggiuntivi. Ad esempio Ctrl+D è una combinazione di tastii molto popolare per chiudere forzatura in sistemi come Linux. Ma questa combinazione è accettata come un testo da inserire tramite tastiera. Verificare tutta la lista di tasti caratteri di controllo e poco pratico." },
                            { "KeysNotPressedQuery", "Abbiamo rilevato alcuni tasti non premuti#- Premi **Completo** per terminare." },
                            { "Next", "Prossimo Step" },
                            { "NextQuery", "VUOI VERIFICARE NUOVAMENTE I TASTI NON PREMUTI?¸" },
                            { "CopilotSelectionInstruction", "Questo PC è dotato di tasto Copilot?" }
                        }
                    }
                };

            /// <summary>
            /// Initializes a new instance of the <see cref="LocalizedContent" /> class.
            /// </summary>
            /// <param name="localize">The localize context.</param>
            public LocalizedContent(ILocalizeContext localize)
            {
                // The context is stored as given and read on every property access, so this
                // instance follows later Language changes on it. A null context is accepted here,
                // but every property then throws NullReferenceException on first read.
                Localize = localize;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="LocalizedContent" /> class with the invariant language.
            /// </summary>
            public LocalizedContent()
            {
                // Uses the private InvariantLocalizeContext, which starts at InvariantLanguage. No
                // code in LocalizedContent sets its Language, and its type is private, so an
                // instance built this way always serves Language.EnUS text.
                Localize = new InvariantLocalizeContext();
            }

            /// <summary>
            /// Every string property follows this pattern: two dictionary lookups per read, first
            /// by the context's current language, then by a fixed table key. Nothing is cached, so
            /// a language change on the context shows on the next read. A language absent from
            /// content, or a key absent from that language's table, throws KeyNotFoundException
            /// rather than falling back to EnUS.
            /// </summary>
            public string STR_HELP_KEYBOARD_OPTIONS_HELP
            {
                get { return content[Localize.Language]["StrHelpKeyboardOptionsHelp"]; }
            }

            /// <summary>
            /// Upper snake case property names differ from their table keys. GetLocalizedString
            /// finds this one by "STR_BUTTON_CANCEL" in any letter case, while "StrButtonCancel"
            /// matches no property and is returned unchanged.
            /// </summary>
            public string STR_BUTTON_CANCEL
            {
                get { return content[Localize.Language]["StrButtonCancel"]; }
            }

            public string STR_BUTTON_COMPACT_LAYOUT
            {
                get { return content[Localize.Language]["StrButtonCompactLayout"]; }
            }

            public string STR_BUTTON_FINISH
            {
                get { return content[Localize.Language]["StrButtonFinish"]; }
            }

            public string STR_BUTTON_FULL_LAYOUT
            {
                get { return content[Localize.Language]["StrButtonFullLayout"]; }
            }

            public string STR_BUTTON_SKIP
            {
                get { return content[Localize.Language]["StrButtonSkip"]; }
            }

            public string STR_HELP_KEYBOARD_KEYS_TO_TEST
            {
                get { return content[Localize.Language]["StrHelpKeyboardKeysToTest"]; }
            }

            public string STR_HELP_KEYBOARD_LANGUAGE_PROMPT
            {
                get { return content[Localize.Language]["StrHelpKeyboardLanguagePrompt"]; }
            }

            public string STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT
            {
                get { return content[Localize.Language]["StrHelpKeyboardLayoutTypePrompt"]; }
            }

            /// <summary>
            /// STR_NEXT_STEP and Next read different table keys, "StrNextStep" and "Next", so
            /// editing one text does not change the other. AskUserToRetry uses Next, not this
            /// property.
            /// </summary>
            public string STR_NEXT_STEP
            {
                get { return content[Localize.Language]["StrNextStep"]; }
            }

            /// <summary>
            /// The property name equals its table key, so GetLocalizedString and GetInvariantString
            /// find it by "ToolName" in any letter case. Renaming the property changes the name
            /// those lookups match; renaming the key means changing it in each language table.
            /// </summary>
            public string ToolName
            {
                get { return content[Localize.Language]["ToolName"]; }
            }

            public string STR_BUTTON_NO
            {
                get { return content[Localize.Language]["StrButtonNo"]; }
            }

            public string STR_BUTTON_YES
            {
                get { return content[Localize.Language]["StrButtonYes"]; }
            }

            public string STR_HELP_KEYBOARD_NO_WINDOWS_KEYS
            {
                get { return content[Localize.Language]["StrHelpKeyboardNoWindowsKeys"]; }
            }

            public string STR_HELP_KEYBOARD_ONE_WINDOWS_KEY
            {
                get { return content[Localize.Language]["StrHelpKeyboardOneWindowsKey"]; }
            }

            public string STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS
            {
                get { return content[Localize.Language]["StrHelpKeyboardThreeWindowsKeys"]; }
            }

            public string STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS
            {
                get { return content[Localize.Language]["StrHelpKeyboardTwoWindowsKeys"]; }
            }

            public string STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT
            {
                get { return content[Localize.Language]["StrHelpKeyboardWindowsKeysPrompt"]; }
            }

            public string Description
            {
                get { return content[Localize.Language]["Description"]; }
            }

            /// <summary>
            /// The text is returned as stored, with its markup and separators. Any splitting or
            /// rendering of that text happens in whatever consumes this property.
            /// </summary>
            public string Instructions
            {
                get { return content[Localize.Language]["Instructions"]; }
            }

            public string STR_BUTTON_BACK
            {
                get { return content[Localize.Language]["StrButtonBack"]; }
            }

            /// <summary>
            /// The name equals the table key. A caller can pass "DetectedUnpressedKeysMsg" to
            /// GetLocalizedString and get the current language's text, or the key back if reading
            /// it returns null.
            /// </summary>
            public string DetectedUnpressedKeysMsg
            {
                get { return content[Localize.Language]["DetectedUnpressedKeysMsg"]; }
            }

            public string WantToQuit
            {
                get { return content[Localize.Language]["WantToQuit"]; }
            }

            public string STR_HELP_SYSTEM_SETTINGS_MESSAGE
            {
                get { return content[Localize.Language]["StrHelpSystemSettingsMessage"]; }
            }

            public string AlternateLayoutsNotSupported
            {
                get { return content[Localize.Language]["AlternateLayoutsNotSupported"]; }
            }

            public string EnglishUS
            {
                get { return content[Localize.Language]["EnglishUS"]; }
            }

            public string EngUSOnly
            {
                get { return content[Localize.Language]["EngUSOnly"]; }
            }

            public string WinKeyAdditionalInfo
            {
                get { return content[Localize.Language]["WinKeyAdditionalInfo"]; }
            }

            /// <summary>
            /// The property keeps the table key's spelling, so
            /// GetLocalizedString("SkippeOrDefectiveKeys") finds it. Correcting the spelling on
            /// only one side breaks that match. Either callers then get the key string back, or the
            /// getter throws KeyNotFoundException.
            /// </summary>
            public string SkippeOrDefectiveKeys
            {
                get { return content[Localize.Language]["SkippeOrDefectiveKeys"]; }
            }

            public string STR_DESC_NOTE
            {
                get { return content[Localize.Language]["StrDescNote"]; }
            }

            public string STR_DESC_PRESS_THE_KEYS
            {
                get { return content[Localize.Language]["StrDescPressTheKeys"]; }
            }

            public string STR_DESC_SELECT_FINISH
            {
                get { return content[Localize.Language]["StrDescSelectFinish"]; }
            }

            public string STR_DESC_SELECT_SKIP
            {
                get { return content[Localize.Language]["StrDescSelectSkip"]; }
            }

            public string STR_DESC_SOME_KEYS
            {
                get { return content[Localize.Language]["StrDescSomeKeys"]; }
            }

            /// <summary>
            /// Read by RaiseFailure each time a later round still finds suspicious keys, in the
            /// language Localize has at that moment.
            /// </summary>
            public string KeysNotPressedQuery
            {
                get { return content[Localize.Language]["KeysNotPressedQuery"]; }
            }

            public string Next
            {
                get { return content[Localize.Language]["Next"]; }
            }

            /// <summary>
            /// Read by AskUserToRetry together with Next on the first round that finds suspicious
            /// keys. Both must exist in the active language's table, or the prompt is not fired.
            /// </summary>
            public string NextQuery
            {
                get { return content[Localize.Language]["NextQuery"]; }
            }

            /// <summary>
            /// Adding a new string needs both a property in this pattern and the key in every
            /// language table that Localize may select. Otherwise the new getter throws for the
            /// languages that lack the key.
            /// </summary>
            public string CopilotSelectionInstruction
            {
                get { return content[Localize.Language]["CopilotSelectionInstruction"]; }
            }

            /// <summary>
            /// Localize context used for the invariant content
            /// </summary>
            private class InvariantLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Starts at InvariantLanguage, which is Language.EnUS, and content has a table for
                /// that key. Invariant lookups therefore succeed for any key present in the EnUS
                /// table.
                /// </summary>
                private string language = InvariantLanguage;

                public bool IsRTL
                {
                    // Always false. The invariant context never reports right-to-left, whatever
                    // Language holds.
                    get { return false; }
                }

                public string Language
                {
                    get { return language; }
                    // Assigning stores the value and raises nothing, because LanguageChanged has
                    // empty accessors. A value that is not a key of content would make every
                    // getter of the owning LocalizedContent throw KeyNotFoundException.
                    set { language = value; }
                }

                /// <summary>
                /// Implemented explicitly with empty accessors. Handlers added through the
                /// interface are dropped and nothing is ever raised, so code waiting on this
                /// context for a language change is never called.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
    }
}
