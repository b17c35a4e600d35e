/*
 * Runs an interactive wired-network check. The constructor keeps only the Ethernet adapters whose
 * PnP id passes a filter. ExExecute resets the run state, looks for a default gateway and tells
 * the UI to show either the start prompt or the cable prompt, then hands control to the base run.
 * User presses arrive as JSON in GuiEventReceived: "next" pings the gateway and then the first DNS
 * address of a fixed host. That path ends in Pass, Fail or Cancel, which set the flags read by
 * ResultMetaData and stop the tool. Log lines collect in a StringBuilder and are written once,
 * after the base run returns.
 */
using System;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Holds the run outcome in mutable fields that ExExecute resets. GuiEventReceived and the
    /// Pass, Fail and Cancel methods change those fields, and ResultMetaData reads them.
    /// </summary>
    public class PingTest2 : InteractiveTestBase
    {
        /// <summary>
        /// Hides the base member with new and is created lazily on first read. It uses the
        /// parameterless LocalizedContent, whose context always reports "English", so invariant
        /// text never depends on the user's language.
        /// </summary>
        public new LocalizedContent Invariant { get { if (invariant == null) { invariant = new LocalizedContent(); } return invariant; } }
        /// <summary>
        /// Is created lazily on first read and wraps the Localize context inherited from the base.
        /// Its strings follow whatever language that context reports at the moment each property is
        /// read.
        /// </summary>
        public LocalizedContent Localized { get { if (localized == null) { localized = new LocalizedContent(Localize); } return localized; } }
        #region Constructor

        #region Public Property
        /// <summary>
        /// Is null until Invariant is first read.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Is null until Localized is first read.
        /// </summary>
        private LocalizedContent localized;

        #endregion

        /// <summary>
        /// Finds the LocalizedContent property whose name matches the key with case ignored. For
        /// example, "instruction2" selects the Instruction2 property. Returns the key itself when
        /// no property matches or the value is null.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection lists the public properties of LocalizedContent, which are the seven
            // string properties. The private Localize property is not returned.
            foreach (var prop in Localized.GetType().GetProperties())
            {
                // Both sides go through ToLowerInvariant, so the match ignores case no matter what
                // the current culture is.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading the property indexes content by the current language. If that
                    // language is not a key in content, the lookup throws and the exception
                    // reaches the caller instead of falling back to the key.
                    return prop?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            return key;
        }

        #endregion

        #region Localization

        /// <summary>
        /// Maps a culture name or alias to a pair: the culture name to report for that language,
        /// and the display name that keys LocalizedContent's text table. Aliases fold into one
        /// entry. For example, "zh-HK", "zh-MO" and "zh-CHT" all yield ("zh-TW", "繁體中文"), and
        /// "nb-NO" and "nn-NO" both yield ("no", "Norsk").
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            { "ar", new KeyValuePair<string, string>("ar", "العربية") },
            { "bg", new KeyValuePair<string, string>("bg", "български") },
            { "cs", new KeyValuePair<string, string>("cs", "Čeština") },
            { "da", new KeyValuePair<string, string>("da", "Dansk") },
            { "de", new KeyValuePair<string, string>("de", "Deutsch") },
            { "el", new KeyValuePair<string, string>("el", "ελληνικά") },
            { "en", new KeyValuePair<string, string>("en", "English") },
            { "es", new KeyValuePair<string, string>("es", "Español") },
            { "gl-ES", new KeyValuePair<string, string>("gl-ES", "Castelán galego") },
            { "eu-ES", new KeyValuePair<string, string>("eu-ES", "Euskara gaztelania") },
            { "ca-ES", new KeyValuePair<string, string>("ca-ES", "Català castellà") },
            { "et", new KeyValuePair<string, string>("et", "esti keel") },
            { "fi", new KeyValuePair<string, string>("fi", "Suomi") },
            { "fr", new KeyValuePair<string, string>("fr", "Français") },
            { "he", new KeyValuePair<string, string>("he", "עברית") },
            { "hr", new KeyValuePair<string, string>("hr", "Hrvatski") },
            { "hu", new KeyValuePair<string, string>("hu", "Magyar") },
            { "id", new KeyValuePair<string, string>("id", "Bahasa Indo") },
            { "it", new KeyValuePair<string, string>("it", "Italiano") },
            { "ja", new KeyValuePair<string, string>("ja", "日本語") },
            { "ko", new KeyValuePair<string, string>("ko", "한국어") },
            { "lt", new KeyValuePair<string, string>("lt", "Lietuvių kalba") },
            { "lv", new KeyValuePair<string, string>("lv", "Latviešu valoda") },
            { "nl", new KeyValuePair<string, string>("nl", "Nederlands") },
            { "no", new KeyValuePair<string, string>("no", "Norsk") },
            { "nb-NO", new KeyValuePair<string, string>("no", "Norsk") },
            { "nn-NO", new KeyValuePair<string, string>("no", "Norsk") },
            { "pl", new KeyValuePair<string, string>("pl", "Polski") },
            { "pt-BR", new KeyValuePair<string, string>("pt-BR", "Português (Brasil)") },
            { "pt-PT", new KeyValuePair<string, string>("pt-PT", "Português (Portugal)") },
            { "ro", new KeyValuePair<string, string>("ro", "Română") },
            { "ru", new KeyValuePair<string, string>("ru", "Русский") },
            { "sk", new KeyValuePair<string, string>("sk", "Slovenčina") },
            { "sl", new KeyValuePair<string, string>("sl", "Slovenščina") },
            { "sr", new KeyValuePair<string, string>("sr", "Srpski") },
            { "sv", new KeyValuePair<string, string>("sv", "Svenska") },
            { "th", new KeyValuePair<string, string>("th", "ภาษาไทย") },
            { "tr", new KeyValuePair<string, string>("tr", "Türkçe") },
            { "uk", new KeyValuePair<string, string>("uk", "Українська") },
            { "zh-TW", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-Hans-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-MO", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-CHT", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-CN", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "chinese(simplified", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "zh-SG", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") }
        };

        /// <summary>
        /// Caches the display name picked by GetDefaultLanguage(). It stays null until the first
        /// call and is shared by all instances because it is static.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Works the same way as GetLocalizedString, but reads from Invariant, so a matching key
        /// always returns the English text. An unmatched key comes back unchanged.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var prop in Invariant.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return prop?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Picks a display name in three stages. First it tries a prefix match of the English
        /// culture name against keys of three or more characters. Next it tries the exact culture
        /// name, then the two-letter code. If all three miss, it returns English. For example,
        /// culture "de-AT" has no exact key, so twoLetterCulture "de" selects "Deutsch", while
        /// "pt-BR" matches exactly and gives "Português (Brasil)".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // English is the fallback when neither culture key is found. The local variable
            // shadows the static cache field of the same name.
            KeyValuePair<string, string> defaultLanguage = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            foreach (var language in SupportedLanguages)
            {
                // englishName arrives lowercased with its spaces removed. Of the keys with three
                // or more characters, only the all-lowercase "chinese(simplified" can match. For
                // example, "Chinese (Simplified, PRC)" becomes "chinese(simplified,prc)", which
                // starts with that key and returns "简体中文".
                if (language.Key.Length >= 3 && englishName.StartsWith(language.Key))
                {
                    return language.Value.Value;
                }
            }

            // The full culture name is tried before the two-letter code so that regional entries
            // such as "pt-PT" or "zh-SG" win over a shorter match.
            if (SupportedLanguages.ContainsKey(culture))
            {
                defaultLanguage = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                defaultLanguage = SupportedLanguages[twoLetterCulture];
            }

            // Returns the display name, not the culture code, because display names are the keys
            // of LocalizedContent's text table.
            return defaultLanguage.Value;
        }

        /// <summary>
        /// Works the result out from CultureInfo.CurrentCulture on the first call and returns the
        /// cached value afterwards. A later change to the current culture therefore does not change
        /// the result.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // An empty cached value is treated the same as null and is computed again.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercasing and removing spaces put the name in the form that the prefix test in
                // the overload compares against.
                string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                string culture = CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a display name to a culture name. It scans the pairs in
        /// SupportedLanguages and returns the first pair's culture code whose display name equals
        /// language.Language. For example, "繁體中文" gives "zh-TW". Any display name not in the table
        /// gives "en".
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            string name = "en";

            foreach (var value in SupportedLanguages.Values)
            {
                // Several entries share a display name, but those entries also share the same
                // culture code, so it does not matter which one is found first.
                if (value.Value == language.Language)
                {
                    name = value.Key;
                    break;
                }
            }
            return name;
        }

        #endregion

        #region IInteractiveTest implementation
        /// <summary>
        /// Parses the same fixed GUID on every read, so the identity stays the same across
        /// instances and runs.
        /// </summary>
        public override Guid Id
        {
            get { return Guid.Parse("2b3bf394-b7b1-4143-9a60-fbece16eae82"); }
        }

        /// <summary>
        /// Holds the keys of the adapters the constructor chose. The list is built once and never
        /// refreshed.
        /// </summary>
        public override List<string> Instances
        {
            get { return instances; }
        }

        /// <summary>
        /// Builds a new metadata object on every read from the four outcome fields. It therefore
        /// reflects the state at the moment of the read, and later field changes do not touch
        /// copies already handed out.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            // ForceCancelToPass is true only after Pass. That is the flag telling this outcome
            // apart from a Fail or Cancel, because all three stop the tool through CancelTool.
            get { return new PingTest2MetaData() { IsTestPassed = isTestPassed, IsCancelled = isCancelled, ForceCancelToPass = forceCancelToPass, ErrorNumber = errorNumber }; }
        }

        /// <summary>
        /// Collects every log line for a run. ExExecute replaces it at the start and writes it out
        /// in one Log call when the base run returns.
        /// </summary>
        private StringBuilder logMsg = new StringBuilder();
        /// <summary>
        /// Starts as true, so metadata read before any ExExecute reports a cancelled run. ExExecute
        /// clears it.
        /// </summary>
        private bool isCancelled = true;
        /// <summary>
        /// Holds 0 after a pass or cancel and 11006 after a ping failure. Between pings it briefly
        /// holds the numeric IPStatus of the last reply.
        /// </summary>
        private int errorNumber;
        private bool isTestPassed;
        /// <summary>
        /// Is set to true only by Pass.
        /// </summary>
        private bool forceCancelToPass;
        private readonly List<string> instances;
        /// <summary>
        /// Counts "next" presses. ExExecute sets it to 1 rather than 0, and this start value
        /// decides how many presses pass the limit check in GuiEventReceived.
        /// </summary>
        int attempt = 0;
        #endregion


        /// <summary>
        /// Keeps the dictionary keys of devices that are Ethernet adapters and whose PnP device id
        /// is not one of the excluded prefixes. IsPCIAcceptable is called on every Ethernet
        /// adapter's id, so each of those ids must be non-null.
        /// </summary>
        public PingTest2(IInstanceDictionary<NetworkDevice> networkDevices)
        {
            instances = networkDevices.Where(x => x.Value.IsEthernetAdapter && IsPCIAcceptable(x.Value.PnpDeviceId)).Select(x => x.Key).ToList();
        }

        public override bool ExPreInstall()
        {
            // Lets the test run only when the constructor found at least one acceptable adapter.
            return Instances.Any();
        }

        public override string ToolVersion
        {
            get
            {
                return "3.0";
            }
        }

        /// <summary>
        /// GuiEventReceived
        /// </summary>
        public override async Task GuiEventReceived(string data)
        {
            // Runs the handling on a thread-pool task, and the outer await completes only when
            // that task finishes. Any exception thrown inside, including a JSON or DNS error, is
            // caught below and ends the run through Cancel.
            await Task.Run(async () =>
            {
                try
                {
                    // The message is read as a PingTestUi2Tool and only its Description is used. A
                    // description other than "next" or "cancel" is ignored. A payload that
                    // deserializes to null throws, which leads to Cancel.
                    switch (JsonConvert.DeserializeObject<PingTestUi2Tool>(data).Description)
                    {
                        case "next":
                            // ExExecute leaves attempt at 1, so the first press makes it 2 and the
                            // second makes it 3; both run the checks. The third press makes it 4,
                            // which exceeds 3, and the run fails with "Failure after 3 attempts."
                            attempt++;
                            if (attempt > 3)
                            {
                                errorNumber = 11006; // FAILURE
                                Fail($"Failure after {attempt - 1} attempts.");
                                return;
                            }

                            LogMsg("Ping Default Gateway");
                            // Waits longer here than in ExExecute. With n = 10, the helper makes
                            // up to 11 lookups with a 1-second pause after each miss, about 11
                            // seconds in all.
                            var gateway = await GetDefaultGetwayIpAddressAsync(10);

                            // A missing gateway does not fail the run. The UI is sent back to the
                            // cable prompt and attempt keeps its count, so the next press moves
                            // closer to the limit.
                            if (gateway == null)
                            {
                                LogMsg("Default Gateway not found.");
                                FrameworkContext.FireTestDataReceived(new PingTestTool2Ui { Description = "Instruction2" });
                                return;
                            }

                            // Ping writes the reply status into errorNumber, but on failure the
                            // fixed 11006 code replaces it before Fail is called.
                            if (!Ping(gateway))
                            {
                                // Fail stops the tool right after this, so the counter reset only
                                // matters if another event arrives before the run ends.
                                attempt = 0;
                                errorNumber = 11006; // FAILURE
                                Fail("Ping Default Gateway failed.");
                                return;
                            }
                            LogMsg("Ping Default Gateway passed.");
                            LogMsg("-------------------------");
                            LogMsg("Ping www.vendor.example");
                            // Resolves the host through DNS and pings only the first address
                            // returned. A name that cannot be resolved throws, and the run ends
                            // through Cancel, not Fail. An empty address list gives null, and Ping
                            // returns false for null.
                            var address = GetHostEntryIpAddressList("www.vendor.example").FirstOrDefault();

                            if (Ping(address))
                            {
                                attempt = 0;
                                // Only this branch produces a passing result. Pass clears
                                // errorNumber, which Ping had set to the Success status code.
                                Pass("Ping www.vendor.example passed.");
                            }
                            else
                            {
                                errorNumber = 11006; // FAILURE
                                Fail("Ping www.vendor.example failed.");
                            }

                            break;
                        case "cancel":
                            // The run is marked as cancelled before the tool is stopped, so
                            // the metadata reports a user cancel.
                            isCancelled = true;
                            // CancelTool is the same call Pass, Fail and Cancel use to end the
                            // run. Here isCancelled stays true and forceCancelToPass keeps its
                            // reset value of false, so the metadata reports a cancel.
                            FrameworkContext.CancelTool();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Unlike Fail, Cancel sets errorNumber to 0 and isCancelled to true. An
                    // unexpected exception is therefore reported as a cancelled run, not a failed
                    // one.
                    Cancel("Exception : " + ex.Message);
                }
            });
        }
        /// <summary>
        /// Overrides the base behaviour with an empty body, so no countdown is started for the user
        /// prompt. The run ends only through Pass, Fail, Cancel or the "cancel" event.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {
            // Do nothing
        }

        /// <summary>
        /// Resets all outcome state so values from an earlier run don't leak into this one. It then
        /// picks the first instruction to show and waits on the base run. The accumulated log is
        /// written only after that await completes.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            logMsg = new StringBuilder();
            isTestPassed = false;
            isCancelled = false;
            forceCancelToPass = false;
            errorNumber = 0;
            // Starting at 1 rather than 0 allows two "next" presses to run the checks before the
            // limit is reached.
            attempt = 1;

            // With n = 1 the helper makes at most two lookups and waits 1 second after each miss.
            // An unplugged cable therefore delays the first prompt by about 2 seconds.
            var gateway = await GetDefaultGetwayIpAddressAsync(1);

            if (gateway == null)
            {
                LogMsg("Default Gateway not found.");
                FrameworkContext.FireTestDataReceived(new PingTestTool2Ui { Description = "Instruction2" });
            }
            else
            {
                // Instruction1 asks the user to press Next. Instruction2 asks for the cable.
                // Either way, the checks themselves start only from GuiEventReceived.
                FrameworkContext.FireTestDataReceived(new PingTestTool2Ui { Description = "Instruction1" });
            }

            // Awaits the base run. Pass, Fail and Cancel all call CancelTool, so one of them, or
            // the "cancel" event, is what the code uses to end it.
            var result = await base.ExExecute(duration, framework, instance, commandLineArgs);
            
            // The whole run's log is sent as one entry, with lines in the order LogMsg appended
            // them.
            Log(logMsg.ToString());
            return result;
        }

        /// <summary>
        /// Returns true only when a reply arrives with IPStatus.Success. A null address, a null
        /// reply, any other status or a thrown exception all give false. Each step is written to
        /// the run log. The reply status is also stored in errorNumber, and callers overwrite it.
        /// </summary>
        private bool Ping(IPAddress ipAddress)
        {
            try
            {
                // The address is logged before the null check, so a missing address still leaves a
                // log line with an empty value.
                LogMsg($"Ping address = {ipAddress}");

                if (ipAddress == null)
                {
                    return false;
                }

                // Pinger is called with the arguments 2000 and 10. Its null result is treated as a
                // failure, like an unsuccessful status.
                var reply = Pinger.PingHost(ipAddress, 2000, 10);

                if (reply is null)
                {
                    return false;
                }

                errorNumber = (int)reply.Status;
                LogMsg($"Ping Status = {reply.Status}");

                // A status description is logged only when Pinger's table has an entry for this
                // status.
                if (Pinger.IPStatusDescription.TryGetValue(reply.Status, out var statusText))
                {
                    LogMsg("Ping Status Description = " + statusText);
                }

                LogMsg($"Ping Address = {reply.Address}");
                LogMsg($"Ping RoundtripTime = {reply.RoundtripTime} ms");
                // The echoed payload is decoded as ASCII so it can be logged as text.
                LogMsg("Ping Buffer = " + Encoding.ASCII.GetString(reply.Buffer, 0, reply.Buffer.Length));

                // The reply options can be null, so they are checked before their fields are read.
                if (reply.Options != null)
                {
                    LogMsg($"Ping Options DontFragment = {reply.Options.DontFragment}");
                    LogMsg($"Ping Options Ttl = {reply.Options.Ttl}");
                }

                if (reply.Status != IPStatus.Success)
                    return false;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The caller cannot tell a thrown error from
                // an unsuccessful status, because both return false.
                LogMsg(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false when the PnP device id starts with any of the three listed PCI prefixes,
        /// ignoring case, and true for every other id. A null id throws because StartsWith is
        /// called on it.
        /// </summary>
        private static bool IsPCIAcceptable(string pnpDeviceId)
        {
            return !(
                pnpDeviceId.StartsWith(@"PCI\VEN_8086&DEV_37CC&SUBSYS_81C5103C", StringComparison.InvariantCultureIgnoreCase) ||
                pnpDeviceId.StartsWith(@"PCI\VEN_8086&DEV_37CC&SUBSYS_81C6103C", StringComparison.InvariantCultureIgnoreCase) ||
                pnpDeviceId.StartsWith(@"PCI\VEN_8086&DEV_37CC&SUBSYS_81C7103C", StringComparison.InvariantCultureIgnoreCase)
            );
        }

        /// <summary>
        /// Skips null and empty values. That way Pass or Fail called with their default empty
        /// message adds no blank line before the separator.
        /// </summary>
        private void LogMsg(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            logMsg.AppendLine($"{value}");
        }

        /// <summary>
        /// Marks the run as a plain failure (not passed, not cancelled, not forced to pass) and
        /// stops the tool. It leaves errorNumber as the caller set it, which is why every caller
        /// sets 11006 first.
        /// </summary>
        public override void Fail(string msg = "")
        {
            LogMsg(msg);
            LogMsg("-------------------------");
            LogMsg("Test failed.");
            isTestPassed = false;
            forceCancelToPass = false;
            isCancelled = false;
            FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Reports the run as cancelled with error number 0, then stops the tool. Only the
        /// exception handler in GuiEventReceived calls it.
        /// </summary>
        private void Cancel(string msg)
        {
            LogMsg(msg);
            LogMsg("-------------------------");
            LogMsg("Test canceled.");
            errorNumber = 0;
            isCancelled = true;
            isTestPassed = false;
            forceCancelToPass = false;
            FrameworkContext.CancelTool();
        }

        /// <summary>
        /// The only path that sets both isTestPassed and forceCancelToPass. It calls CancelTool to
        /// end the run, and the metadata reports a pass because forceCancelToPass is set.
        /// </summary>
        public override void Pass(string msg = "")
        {
            LogMsg(msg);
            LogMsg("-------------------------");
            LogMsg("Test passed.");
            
            errorNumber = 0;
            isCancelled = false;
            isTestPassed = true;
            forceCancelToPass = true;
            FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Returns every address DNS gives for the name. Dns.GetHostEntry throws when the name
        /// cannot be resolved, and callers rely on the exception handler in GuiEventReceived to
        /// catch it.
        /// </summary>
        public static IPAddress[] GetHostEntryIpAddressList(string hostname)
        {
            return Dns.GetHostEntry(hostname).AddressList;
        }

        /// <summary>
        /// Polls Pinger for the first default gateway until one is found or the retries run out. It
        /// returns null on a miss. Because the condition is n-- &gt; 0 after the body, a call makes
        /// at most n + 1 lookups. For example, n = 1 runs the body twice: after the first miss 1
        /// &gt; 0 holds, and after the second 0 &gt; 0 fails.
        /// </summary>
        private static async Task<IPAddress> GetDefaultGetwayIpAddressAsync(int n = 1)
        {
            IPAddress address;
            do
            {
                address = Pinger.GetDefaultGateways().FirstOrDefault();
                if (address != null)
                {
                    break;
                }
                // The 1-second pause comes after every miss, including the last one, so a call
                // that finds nothing takes about n + 1 seconds.
                await Task.Delay(1000);
            } while (n-- > 0);
            return address;
        }


        /// <summary>
        /// Serves UI text for the seven string properties by looking up the context's current
        /// Language in a table keyed by display name. The language is read on every property
        /// access, so a change in the context shows up on the next read.
        /// </summary>
        public class LocalizedContent
        {

            /// <summary>
            /// Outer keys must match the display names in SupportedLanguages and whatever
            /// ILocalizeContext.Language reports. Each inner table needs all seven keys used by the
            /// properties, or the lookup throws. The "Castelán galego", "Euskara gaztelania" and
            /// "Català castellà" entries carry the same text as "Español".
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                {
                    "English", new Dictionary<string, string>()
                    {
                        { "Cancel", "Cancel" },
                        { "Description", "The Ping Test verifies the ability to transmit and receive data over a network." },
                        { "Instruction1", "Please select the Next button to start the test." },
                        { "Instruction2", "The network cable appears to be disconnected. Insert the network cable." },
                        { "Instruction3", "Select the Next button when ready." },
                        { "Next", "Next" },
                        { "ToolName", "Wired Ping Test" }
                    }
                },
                {
                    "العربية", new Dictionary<string, string>()
                    {
                        { "Cancel", "إلغاء" },
                        { "Description", "يتحقق \"اختبار الاتصال الاختباري\" من القدرة على نقل البيانات وتلقيها عبر الشبكة." },
                        { "Instruction1", "يُرجى تحديد زر التالي لبدء الاختبار." },
                        { "Instruction2", "يبدو أن كابل الشبكة قد تم فصله. ركِّب كابل الشبكة." },
                        { "Instruction3", "حدد زر \"التالي\" عندما تكون جاهزًا." },
                        { "Next", "التالي" },
                        { "ToolName", "اختبار بينغ السلكية" }
                    }
                },
                {
                    "български", new Dictionary<string, string>()
                    {
                        { "Cancel", "Отказ" },
                        { "Description", "Тестът за Ping проверява способността за предаване и приемане на данни в мрежа." },
                        { "Instruction1", "Изберете бутона „Напред“ за да започнете теста." },
                        { "Instruction2", "Изглежда, че мрежовият кабел не е свързан. Поставете мрежовия кабел." },
                        { "Instruction3", "Когато сте готови, изберете бутона Напред." },
                        { "Next", "Напред" },
                        { "ToolName", "тест за жичен пинг" }
                    }
                },
                {
                    "Čeština", new Dictionary<string, string>()
                    {
                        { "Cancel", "Storno" },
                        { "Description", "Test pomocí funkce ping ověřuje schopnost přenášet a\u00A0přijímat data přes síť." },
                        { "Instruction1", "Vyberte tlačítko Další pro spuštění testu." },
                        { "Instruction2", "Vypadá to, že je odpojen síťový kabel. Připojte síťový kabel." },
                        { "Instruction3", "Až budete připraveni, zvolte tlačítko Další." },
                        { "Next", "Další" },
                        { "ToolName", "drátový test ping" }
                    }
                },
                {
                    "Dansk", new Dictionary<string, string>()
                    {
                        { "Cancel", "Annullér" },
                        { "Description", "Ping-testen efterprøver evnen til at sende og modtage data via et netværk." },
                        { "Instruction1", "Vælg knappen Næste for at starte testen." },
                        { "Instruction2", "Noget tyder på, at netværksforbindelseskablet ikke er sat i. Sæt netværkskablet i." },
                        { "Instruction3", "Vælg derefter Næste-knappen." },
                        { "Next", "Næste" },
                        { "ToolName", "kablet ping test" }
                    }
                },
                {
                    "Deutsch", new Dictionary<string, string>()
                    {
                        { "Cancel", "Abbrechen" },
                        { "Description", "Der Ping-Test überprüft, ob das Senden und Empfangen von Daten über ein Netzwerk möglich ist." },
                        { "Instruction1", "Bitte klicken Sie auf die Schaltfläche „Weiter“, um den Test zu starten." },
                        { "Instruction2", "Das Netzwerkkabel scheint nicht angeschlossen zu sein. Schließen Sie das Netzwerkkabel an." },
                        { "Instruction3", "Wählen Sie die Schaltfläche \"Weiter\", wenn alles bereit ist." },
                        { "Next", "Weiter" },
                        { "ToolName", "verdrahteter Ping-Test" }
                    }
                },
                {
                    "ελληνικά", new Dictionary<string, string>()
                    {
                        { "Cancel", "Άκυρο" },
                        { "Description", "Η δοκιμή Ping επαληθεύει τη δυνατότητα μετάδοσης και λήψης δεδομένων μέσω δικτύου." },
                        { "Instruction1", "Επιλέξτε το κουμπί Επόμενο για να ξεκινήσετε τη δοκιμή." },
                        { "Instruction2", "Το καλώδιο σύνδεσης δικτύου φαίνεται ότι έχει αποσυνδεθεί. Τοποθετήστε το καλώδιο δικτύου." },
                        { "Instruction3", "Επιλέξτε το κουμπί Επόμενο όταν είστε έτοιμοι." },
                        { "Next", "Επόμενο" },
                        { "ToolName", "ενσύρματη δοκιμή ping" }
                    }
                },
                {
                    "Español", new Dictionary<string, string>()
                    {
                        { "Cancel", "Cancelar" },
                        { "Description", "La Prueba de ping verifica la capacidad de transmitir y recibir datos mediante una red." },
                        { "Instruction1", "Seleccione el botón Siguiente para iniciar la prueba." },
                        { "Instruction2", "El cable de red parece estar desconectado. Inserte el cable de red." },
                        { "Instruction3", "Seleccione el botón Siguiente cuando esté listo." },
                        { "Next", "Siguiente" },
                        { "ToolName", "prueba de ping por cable" }
                    }
                },
                {
                    "Castelán galego", new Dictionary<string, string>()
                    {
                        { "Cancel", "Cancelar" },
                        { "Description", "La Prueba de ping verifica la capacidad de transmitir y recibir datos mediante una red." },
                        { "Instruction1", "Seleccione el botón Siguiente para iniciar la prueba." },
                        { "Instruction2", "El cable de red parece estar desconectado. Inserte el cable de red." },
                        { "Instruction3", "Seleccione el botón Siguiente cuando esté listo." },
                        { "Next", "Siguiente" },
                        { "ToolName", "prueba de ping por cable" }
                    }
                },
                {
                    "Euskara gaztelania", new Dictionary<string, string>()
                    {
                        { "Cancel", "Cancelar" },
                        { "Description", "La Prueba de ping verifica la capacidad de transmitir y recibir datos mediante una red." },
                        { "Instruction1", "Seleccione el botón Siguiente para iniciar la prueba." },
                        { "Instruction2", "El cable de red parece estar desconectado. Inserte el cable de red." },
                        { "Instruction3", "Seleccione el botón Siguiente cuando esté listo." },
                        { "Next", "Siguiente" },
                        { "ToolName", "prueba de ping por cable" }
                    }
                },
                {
                    "Català castellà", new Dictionary<string, string>()
                    {
                        { "Cancel", "Cancelar" },
                        { "Description", "La Prueba de ping verifica la capacidad de transmitir y recibir datos mediante una red." },
                        { "Instruction1", "Seleccione el botón Siguiente para iniciar la prueba." },
                        { "Instruction2", "El cable de red parece estar desconectado. Inserte el cable de red." },
                        { "Instruction3", "Seleccione el botón Siguiente cuando esté listo." },
                        { "Next", "Siguiente" },
                        { "ToolName", "prueba de ping por cable" }
                    }
                },
                {
                    "esti keel", new Dictionary<string, string>()
                    {
                        { "Cancel", "Tühista" },
                        { "Description", "Pingimistest kontrollib andmete saatmist ja vastuvõtmist võrgus." },
                        { "Instruction1", "Testi alustamiseks vajutage Järgmine." },
                        { "Instruction2", "Paistab, et võrgukaabel on lahti ühendatud. Ühendage võrgukaabel." },
                        { "Instruction3", "Kui olete lõpetanud, vajutage nupule Järgmine." },
                        { "Next", "Edasi" },
                        { "ToolName", "juhtmega ping test" }
                    }
                },
                {
                    "Suomi", new Dictionary<string, string>()
                    {
                        { "Cancel", "Peruuta" },
                        { "Description", "Ping-testi tarkistaa, voidaanko verkon kautta lähettää ja vastaanottaa tietoja." },
                        { "Instruction1", "Aloita testi painamalla Seuraava-painiketta." },
                        { "Instruction2", "Verkkokaapeli vaikuttaa olevan irti. Kytke verkkokaapeli." },
                        { "Instruction3", "Kun olet valmis, paina Seuraava." },
                        { "Next", "Seuraava" },
                        { "ToolName", "langallinen ping-testi" }
                    }
                },
                {
                    "Français", new Dictionary<string, string>()
                    {
                        { "Cancel", "Annuler" },
                        { "Description", "Le test Ping permet de vérifier la capacité de transmettre et de recevoir des données via un réseau." },
                        { "Instruction1", "Veuillez sélectionner le bouton Suivant pour commencer le test." },
                        { "Instruction2", "Le câble réseau semble être débranché. Insérez le câble réseau." },
                        { "Instruction3", "Sélectionnez le bouton Suivant lorsque vous avez terminé." },
                        { "Next", "Suivant" },
                        { "ToolName", "test de ping par câble" }
                    }
                },
                {
                    "עברית", new Dictionary<string, string>()
                    {
                        { "Cancel", "ביטול" },
                        { "Description", "בדיקת Ping מאמתת את היכולת לשדר ולקבל נתונים דרך רשת." },
                        { "Instruction1", "אנא בחר בלחצן הבא כדי להתחיל את הבדיקה." },
                        { "Instruction2", "נראה שכבל חיבור הרשת מנותק. הכנס את כבל הרשת." },
                        { "Instruction3", "כשתהיה מוכן, לחץ על 'הבא'." },
                        { "Next", "הבא" },
                        { "ToolName", "בדיקת פינג חוטית" }
                    }
                },
                {
                    "Hrvatski", new Dictionary<string, string>()
                    {
                        { "Cancel", "Odustani" },
                        { "Description", "Slanjem ping signala provjerava se mogućnost primanja i slanja podataka putem mreže." },
                        { "Instruction1", "Odaberite gumb Dalje da biste započeli s testom." },
                        { "Instruction2", "Čini se da mrežni kabel nije uključen. Umetnite mrežni kabel." },
                        { "Instruction3", "Kada ste spremni odaberite gumb Dalje." },
                        { "Next", "Dalje" },
                        { "ToolName", "Žičani ping test" }
                    }
                },
                {
                    "Magyar", new Dictionary<string, string>()
                    {
                        { "Cancel", "Mégse" },
                        { "Description", "A pingteszt azt ellenőrzi, hogy továbbítható és fogadható-e adat egy adott hálózaton." },
                        { "Instruction1", "A teszt indításához válassza a Tovább gombot." },
                        { "Instruction2", "Úgy tűnik, hogy a hálózati kábel nincs csatlakoztatva. Csatlakoztassa a hálózati kábelt." },
                        { "Instruction3", "Ha kész van, válassza ki a Tovább gombot." },
                        { "Next", "Tovább" },
                        { "ToolName", "vezetékes ping teszt" }
                    }
                },
                {
                    "Bahasa Indo", new Dictionary<string, string>()
                    {
                        { "Cancel", "Batal" },
                        { "Description", "Pengujian Ping memastikan kemampuan untuk mentransmisikan dan menerima data melalui jaringan." },
                        { "Instruction1", "Pilih tombol Berikutnya untuk mulai pengujian." },
                        { "Instruction2", "Kabel jaringan tampaknya terputus. Masukkan kabel jaringan." },
                        { "Instruction3", "Pilih tombol Selanjutnya ketika siap." },
                        { "Next", "Berikutnya" },
                        { "ToolName", "Pengujian Ping Berkabel" }
                    }
                },
                {
                    "Italiano", new Dictionary<string, string>()
                    {
                        { "Cancel", "Annulla" },
                        { "Description", "Il Test Ping verifica la possibilità di scambiare dati in rete." },
                        { "Instruction1", "Selezionare il pulsante Avanti per avviare il test." },
                        { "Instruction2", "Cavo di rete probabilmente scollegato. Inserire il cavo di rete." },
                        { "Instruction3", "Selezionare il pulsante Avanti quando si è pronti." },
                        { "Next", "Avanti" },
                        { "ToolName", "Test di ping cablato" }
                    }
                },
                {
                    "日本語", new Dictionary<string, string>()
                    {
                        { "Cancel", "キャンセル" },
                        { "Description", "pingテストでは、ネットワーク経由でデータを送受信する機能を確認します。" },
                        { "Instruction1", "[次へ]ボタンを選択して、テストを開始してください。" },
                        { "Instruction2", "ネットワーク ケーブルが接続されていないようです。ネットワーク ケーブルを接続してください。" },
                        { "Instruction3", "準備ができたら、[次へ]ボタンを選択します。" },
                        { "Next", "次へ" },
                        { "ToolName", "有線pingテスト" }
                    }
                },
                {
                    "한국어", new Dictionary<string, string>()
                    {
                        { "Cancel", "취소" },
                        { "Description", "Ping 테스트에서는 네트워크를 통해 데이터를 전송 및 수신할 수 있는지 확인합니다." },
                        { "Instruction1", "테스트를 시작하려면 다음 버튼을 선택하십시오." },
                        { "Instruction2", "네트워크 케이블이 연결되어 있지 않습니다. 네트워크 테이블을 삽입하십시오." },
                        { "Instruction3", "준비되면 다음 버튼을 선택하십시오." },
                        { "Next", "다음" },
                        { "ToolName", "유선 핑 테스트" }
                    }
                },
                {
                    "Lietuvių kalba", new Dictionary<string, string>()
                    {
                        { "Cancel", "Atšaukti" },
                        { "Description", "Ryšio patikros metu tikrinama galimybė perduoti ir gauti duomenis tinklu." },
                        { "Instruction1", "Norėdami pradėti testą, pasirinkite mygtuką „Toliau“." },
                        { "Instruction2", "Atrodo, kad tinklo laidas yra atjungtas. Prijunkite tinklo laidą." },
                        { "Instruction3", "Kai būsite pasiruošę, pasirinkite mygtuką „Next“ (toliau)." },
                        { "Next", "Toliau" },
                        { "ToolName", "laidinis ping testas" }
                    }
                },
                {
                    "Latviešu valoda", new Dictionary<string, string>()
                    {
                        { "Cancel", "Atcelt" },
                        { "Description", "Ping testa laikā tiek pārbaudīta spēja pārraidīt un saņemt datus ar tīkla starpniecību." },
                        { "Instruction1", "Lūdzu, atlasiet pogu Tālāk, lai sāktu testu." },
                        { "Instruction2", "Izskatās, ka tīkla kabelis ir atvienots. Ievietojiet tīkla kabeli." },
                        { "Instruction3", "Pēc pabeigšanas atlasiet pogu Tālāk." },
                        { "Next", "Tālāk" },
                        { "ToolName", "vadu ping tests" }
                    }
                },
                {
                    "Nederlands", new Dictionary<string, string>()
                    {
                        { "Cancel", "Annuleren" },
                        { "Description", "De pingtest controleert het vermogen om gegevens via een netwerk te verzenden en te ontvangen." },
                        { "Instruction1", "Selecteer de knop Volgende om de test te starten." },
                        { "Instruction2", "De netwerkkabel lijkt te zijn losgekoppeld. Plaats de netwerkkabel." },
                        { "Instruction3", "Selecteer de knop Volgende als u klaar bent." },
                        { "Next", "Volgende" },
                        { "ToolName", "bekabelde ping-test" }
                    }
                },
                {
                    "Norsk", new Dictionary<string, string>()
                    {
                        { "Cancel", "Avbryt" },
                        { "Description", "Pingtesten kontrollerer at det er mulig å sende og motta data over et nettverk." },
                        { "Instruction1", "Velg Neste-knappen for å starte testen." },
                        { "Instruction2", "Nettverkskabelen er ikke plugget inn. Plugg inn nettverkskabelen." },
                        { "Instruction3", "Velg Neste-knappen når du er klar." },
                        { "Next", "Neste" },
                        { "ToolName", "kablet ping test" }
                    }
                },
                {
                    "Polski", new Dictionary<string, string>()
                    {
                        { "Cancel", "Anuluj" },
                        { "Description", "Test ping sprawdza zdolność przesyłania i odbierania danych przez sieć." },
                        { "Instruction1", "Kliknij przycisk Dalej, aby rozpocząć test." },
                        { "Instruction2", "Kabel sieciowy prawdopodobnie jest odłączony. Podłącz kabel sieciowy." },
                        { "Instruction3", "Naciśnij przycisk Dalej, aby kontynuować." },
                        { "Next", "Dalej" },
                        { "ToolName", "pingowania przewodowego test" }
                    }
                },
                {
                    "Português (Brasil)", new Dictionary<string, string>()
                    {
                        { "Cancel", "Cancelar" },
                        { "Description", "O teste de ping verifica a capacidade de transmissão e recebimento de dados em uma rede." },
                        { "Instruction1", "Por favor, selecione o botão Avançar para iniciar o teste." },
                        { "Instruction2", "O cabo de conexão de rede parece estar desconectado. Conecte o cabo de rede." },
                        { "Instruction3", "Selecione o botão Avançar quando você estiver pronto." },
                        { "Next", "Avançar" },
                        { "ToolName", "teste de ping com fio" }
                    }
                },
                {
                    "Português (Portugal)", new Dictionary<string, string>()
                    {
                        { "Cancel", "Cancelar" },
                        { "Description", "O Teste de Ping verifica a capacidade para transmitir e receber dados numa rede." },
                        { "Instruction1", "Selecione o botão Seguinte para iniciar o teste." },
                        { "Instruction2", "O cabo de rede aparenta estar desligado. Insira o cabo de rede." },
                        { "Instruction3", "Selecione o botão Seguinte quando estiver pronto." },
                        { "Next", "Seguinte" },
                        { "ToolName", "teste de ping com fio" }
                    }
                },
                {
                    "Română", new Dictionary<string, string>()
                    {
                        { "Cancel", "Anulare" },
                        { "Description", "Testul Ping verifică abilitatea de a se transmite şi primi date printr-o reţea." },
                        { "Instruction1", "Selectaţi butonul Următorul pentru a începe testul." },
                        { "Instruction2", "Cablul de reţea pare să fie deconectat. Introduceţi cablul de reţea." },
                        { "Instruction3", "Selectaţi butonul Următorul când sunteţi gata." },
                        { "Next", "Următor" },
                        { "ToolName", "test ping cu fir" }
                    }
                },
                {
                    "Русский", new Dictionary<string, string>()
                    {
                        { "Cancel", "Отмена" },
                        { "Description", "С помощью проверки связи определяют возможность передачи и получения данных по сети." },
                        { "Instruction1", "Нажмите «Далее», чтобы начать тест." },
                        { "Instruction2", "Похоже, сетевой кабель отключен. Вставьте кабель локальной сети." },
                        { "Instruction3", "Когда будете готовы, нажмите кнопку «Далее»." },
                        { "Next", "Далее" },
                        { "ToolName", "проводной тест ping" }
                    }
                },
                {
                    "Slovenčina", new Dictionary<string, string>()
                    {
                        { "Cancel", "Zrušiť" },
                        { "Description", "Test dostupnosti overuje schopnosť odosielať a prijímať údaje v sieti." },
                        { "Instruction1", "Ak chcete spustiť test, vyberte tlačidlo Ďalej." },
                        { "Instruction2", "Zdá sa, že sieťový kábel je odpojený. Zasuňte sieťový kábel." },
                        { "Instruction3", "Keď budete pripravení, vyberte tlačidlo Ďalej." },
                        { "Next", "Ďalej" },
                        { "ToolName", "drôtový test ping" }
                    }
                },
                {
                    "Slovenščina", new Dictionary<string, string>()
                    {
                        { "Cancel", "Prekliči" },
                        { "Description", "Preizkus Ping preveri zmožnost prenašanja in sprejemanja podatkov prek omrežja." },
                        { "Instruction1", "Pritisnite gumb Naprej za začetek preskusa." },
                        { "Instruction2", "Videti je, da je omrežni kabel izklopljen. Priključite omrežni kabel." },
                        { "Instruction3", "Ko ste pripravljeni, izberite gumb Naprej." },
                        { "Next", "Naprej" },
                        { "ToolName", "žično testno ping" }
                    }
                },
                {
                    "Srpski", new Dictionary<string, string>()
                    {
                        { "Cancel", "Otkaži" },
                        { "Description", "Test odziva proverava mogućnost prenosa i prijema podataka preko mreže." },
                        { "Instruction1", "Izaberite dugme Sledeće da biste pokrenuli test." },
                        { "Instruction2", "Izgleda da mrežni kabl nije povezan. Uključite mrežni kabl." },
                        { "Instruction3", "Izaberite dugme Dalje kada budete bili spremni." },
                        { "Next", "Dalje" },
                        { "ToolName", "жичани пинг тест" }
                    }
                },
                {
                    "Svenska", new Dictionary<string, string>()
                    {
                        { "Cancel", "Avbryt" },
                        { "Description", "Vid ping-testet kontrolleras att data kan överföras och tas emot via ett nätverk." },
                        { "Instruction1", "Välj knappen Nästa för att påbörja testet." },
                        { "Instruction2", "Nätverkskabeln verkar vara bortkopplad. Anslut nätverkskabeln." },
                        { "Instruction3", "Välj knappen Nästa när du är redo." },
                        { "Next", "Nästa" },
                        { "ToolName", "trådbundet pingtest" }
                    }
                },
                {
                    "ภาษาไทย", new Dictionary<string, string>()
                    {
                        { "Cancel", "ยกเลิก" },
                        { "Description", "การทดสอบปิงจะยืนยันความสามารถในการส่งและรับข้อมูลผ่านเครือข่าย" },
                        { "Instruction1", "โปรดเลือกปุ่ม ถัดไป เพื่อเริ่มต้นการทดสอบ" },
                        { "Instruction2", "ดูเหมือนว่าสายเคเบิลเครือข่ายจะถูกตัดการเชื่อมต่อ เสียบสายเคเบิลเครือข่าย" },
                        { "Instruction3", "เลือกปุ่ม ถัดไป เมื่อคุณพร้อม" },
                        { "Next", "ถัดไป" },
                        { "ToolName", "การทดสอบ ping แบบมีสาย" }
                    }
                },
                {
                    "Türkçe", new Dictionary<string, string>()
                    {
                        { "Cancel", "İptal" },
                        { "Description", "Ping Testi bir ağ üzerinden veri aktarımı ve alımı özelliğini doğrular." },
                        { "Instruction1", "Lütfen teste başlamak için İleri düğmesini seçin." },
                        { "Instruction2", "Ağ kablosu takılı değil. Ağ kablosunu takın." },
                        { "Instruction3", "Hazır olduğunuzda İleri düğmesini seçin." },
                        { "Next", "İleri" },
                        { "ToolName", "kablolu ping testi" }
                    }
                },
                {
                    "Українська", new Dictionary<string, string>()
                    {
                        { "Cancel", "Скасувати" },
                        { "Description", "Перевірка зв’язку встановлює можливість передачі й отримання даних через мережу." },
                        { "Instruction1", "Натисніть «Далі», щоб розпочати тест." },
                        { "Instruction2", "Схоже, мережевий кабель від’єднано. Під’єднайте мережевий кабель." },
                        { "Instruction3", "Коли будете готові, натисніть кнопку «Далі»." },
                        { "Next", "Далі" },
                        { "ToolName", "Провідний тест на підключення" }
                    }
                },
                {
                    "繁體中文", new Dictionary<string, string>()
                    {
                        { "Cancel", "取消" },
                        { "Description", "「Ping 測試」會驗證透過網路傳輸和接收資料的能力。" },
                        { "Instruction1", "請選取「下一步」按鈕以開始測試。" },
                        { "Instruction2", "網路纜線似乎已中斷連線。插入網路纜線。" },
                        { "Instruction3", "當準備就緒時，選取「下一步」按鈕。" },
                        { "Next", "下一步" },
                        { "ToolName", "有線ping測試" }
                    }
                },
                {
                    "简体中文", new Dictionary<string, string>()
                    {
                        { "Cancel", "取消" },
                        { "Description", "“Ping 测试”验证通过网络传输和接收数据的能力。" },
                        { "Instruction1", "请选择“下一步”按钮，以开始测试。" },
                        { "Instruction2", "网络线缆似乎已断开连接。请插入网络线缆。" },
                        { "Instruction3", "准备就绪后，选择“下一步”按钮。" },
                        { "Next", "下一步" },
                        { "ToolName", "有线ping测试" }
                    }
                }
            };

            /// <summary>
            /// Fixed context for the parameterless constructor. It always reports "English",
            /// left-to-right layout, ignores assignments to Language and never raises
            /// LanguageChanged.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                public bool IsRTL => false;
                public string Language { get => "English"; set { } }
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged { add { } remove { } }
            }

            /// <summary>
            /// The supplied context decides the language on every property read. A null context
            /// makes each read throw.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }
            public LocalizedContent()
            {
                this.Localize = new InvariantContext();
            }

            /// <summary>
            /// Is set only by the constructors. It is private, so the reflection lookups in
            /// GetLocalizedString and GetInvariantString do not see it.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            public string Cancel
            {
                // Both indexers throw KeyNotFoundException when the language or the text key is
                // missing from the table; there is no English fallback.
                get { return this.content[Localize.Language]["Cancel"]; }
            }

            public string Description
            {
                get { return this.content[Localize.Language]["Description"]; }
            }

            public string Instruction1
            {
                get { return this.content[Localize.Language]["Instruction1"]; }
            }

            public string Instruction2
            {
                get { return this.content[Localize.Language]["Instruction2"]; }
            }

            public string Instruction3
            {
                get { return this.content[Localize.Language]["Instruction3"]; }
            }

            public string Next
            {
                get { return this.content[Localize.Language]["Next"]; }
            }

            public string ToolName
            {
                get { return this.content[Localize.Language]["ToolName"]; }
            }

        }

        /// <summary>
        /// Message the tool sends to the UI through FireTestDataReceived. Only Description is
        /// filled, with an instruction key such as "Instruction1" or "Instruction2".
        /// </summary>
        internal class PingTestTool2Ui : EventArgs
        {
            public string Description { get; set; }

            /// <summary>
            /// Produces one "Description = value" line ending in a newline. A null Description
            /// gives "Description = " because string concatenation treats null as empty.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Description = " + Description);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Message the UI sends to the tool. GuiEventReceived deserializes the JSON into this type
        /// and acts on Description being "next" or "cancel".
        /// </summary>
        internal class PingTestUi2Tool : EventArgs
        {
            public string Description { get; set; }

            /// <summary>
            /// Formats the same single line as PingTestTool2Ui.ToString.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Description = " + Description);
                return sb.ToString();
            }
        }
    }
}
