/*
 * Reads launch options from a custom-protocol URL on the command line and exposes them as static
 * fields. The query part is split into name or name=value tokens, checked against a table of known
 * names, and each field is then read from the tokens by a typed reader. Static initializers run in
 * written order, so the arguments, the token array and the table must be set before Valid, and
 * Valid before the fields that read it. If the URL is missing or holds an unknown token, every
 * field keeps its default: false, 0 or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace WelroLia
{
public static class OcfCommandLine
    {
        /// <summary>
        /// Captured once at type initialization; the first element is the program file name, which
        /// IsValid skips through the process-name test.
        /// </summary>
        static readonly string[] args = Environment.GetCommandLineArgs();
        static readonly string processName = Process.GetCurrentProcess().ProcessName; // want to determine if the ocf argument matches the process name, in this case we do not want that.

        /// <summary>
        /// Must be initialized before Valid and the parameter fields below, which read it; a field
        /// read before its initializer runs would still be null.
        /// </summary>
        static readonly string[] customProtocolParameters = GetCustomProtocolParameters();
        /// <summary>
        /// Names are matched ignoring case, both in validation and in the readers; the type column
        /// is used only for the usage text.
        /// </summary>
        static readonly List<string[]> validParameters = new List<string[]>
        {
            // - First row element is the type: bool, int or string
            // - Second row element is the parameter name
            // 
            // - This table helps to validate the command line parameters that are passed in
            // - It is also used for the usage/help output
            new string[] { "bool", "BatteryTest" },
            new string[] { "bool", "ShortDst" },
            new string[] { "bool", "FastSystemTests" },
            new string[] { "bool", "VideoMemoryFastCheckTest" },
            new string[] { "bool", "VideoExtendedMemoryCheckTest" },
            new string[] { "bool", "CpuStressComponentTest" },
            new string[] { "bool", "CpuStressComponentFastTest" },
            new string[] { "bool", "IrqWiredTest" },
            new string[] { "bool", "RomWiredTest" },
            new string[] { "bool", "IrqWifiTest" },
            new string[] { "bool", "RomWifiTest" },
            new string[] { "bool", "AcAdapterTest" },
            new string[] { "bool", "DiskReadVerifyTest" },
            new string[] { "bool", "EnableStateData" },
            new string[] { "bool", "SilentMode" },
            new string[] { "bool", "VerboseMode" },
            new string[] { "int", "LaunchPoint" },
            new string[] { "string", "Context" },
            new string[] { "string", "CountryCode" },
            new string[] { "string", "LanguageCode" },
            new string[] { "string", "SessionID" },
            new string[] { "string", "Source" }
        };

        /// <summary>
        /// Computed before any parameter field so the readers see the real result; placed after
        /// them, it would still be false when they ran and every reader would return its default.
        /// </summary>
        public static bool Valid = IsValid();

        #region ValidParameters To Be Used By Our Exe
        public static bool BatteryTest = GetBoolParameterValue("BatteryTest");
        public static bool EnableStateData = GetBoolParameterValue("EnableStateData");
        public static bool FastSystemTests = GetBoolParameterValue("FastSystemTests");
        public static bool ShortDst = GetBoolParameterValue("ShortDst");
        public static bool SilentMode = GetBoolParameterValue("SilentMode");
        public static bool VerboseMode = GetBoolParameterValue("VerboseMode");

        public static bool VideoMemoryFastCheckTest = GetBoolParameterValue("VideoMemoryFastCheckTest");
        public static bool VideoExtendedMemoryCheckTest = GetBoolParameterValue("VideoExtendedMemoryCheckTest");
        public static bool CpuStressComponentTest = GetBoolParameterValue("CpuStressComponentTest");
        public static bool CpuStressComponentFastTest = GetBoolParameterValue("CpuStressComponentFastTest");
        public static bool IrqWiredTest = GetBoolParameterValue("IrqWiredTest");
        public static bool RomWiredTest = GetBoolParameterValue("RomWiredTest");
        public static bool IrqWifiTest = GetBoolParameterValue("IrqWifiTest");
        public static bool RomWifiTest = GetBoolParameterValue("RomWifiTest");
        public static bool AcAdapterTest = GetBoolParameterValue("AcAdapterTest");
        public static bool DiskReadVerifyTest = GetBoolParameterValue("DiskReadVerifyTest");

        public static int LaunchPoint = GetIntegerParameterValue("LaunchPoint");

        public static string Context = GetStringParameterValue("Context");
        public static string CountryCode = GetStringParameterValue("CountryCode");
        public static string LanguageCode = GetStringParameterValue("LanguageCode");
        public static string SessionID = GetStringParameterValue("SessionID");
        public static string Source = GetStringParameterValue("Source");

        /// <summary>
        /// True when any test flag is set; SilentMode, VerboseMode and EnableStateData alone do not
        /// count. Must stay after the flags it reads, or it would see them all as false.
        /// </summary>
        public static bool TestsToRun = FastSystemTests || BatteryTest || ShortDst ||
             VideoMemoryFastCheckTest || VideoExtendedMemoryCheckTest || CpuStressComponentTest || CpuStressComponentFastTest ||
             IrqWiredTest || RomWiredTest || IrqWifiTest || RomWifiTest || AcAdapterTest || DiskReadVerifyTest;

        #endregion ValidParameters To Be Used By Our Exe

        private static bool IsValid()
        {
            // Arguments containing the process name, such as the executable path, are skipped; the
            // first remaining argument starting with the prefix followed by "?" or "/?" decides
            // the result, and with none the result is false.
            foreach (var arg in args)
            {
                if (!StringExtensions.Contains(arg,
                    processName,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    // maybe we got our parameters as expected - we should have been launched with this arg
                    if (arg.StartsWith(@"dorlabex://ocf?", StringComparison.InvariantCultureIgnoreCase)
                        ||
                        arg.StartsWith(@"dorlabex://ocf/?",
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        return CustomProtocolParameterIsValid(arg);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds help lines: a heading, one ". type : name" line per table row in table order,
        /// then two sample URLs.
        /// </summary>
        public static string[] GetUsageData()
        {
            List<string> usage = new List<string>();
            usage.Add("DORLABEX://OCF URL ---------------------------------");

            foreach (var param in validParameters)
            {
                usage.Add(". "+ param[0]+" : " + param[1]);
            }

            usage.Add("Examples:");
            usage.Add(@"dorlabex://ocf?ShortDst=true&SilentMode=true&EnableStateData=true&VerboseMode=true&LaunchPoint=1&Context=IxtaRix&Source=IxtaRix&SessionID=1234");
            usage.Add(@"dorlabex://ocf?BatteryTest=true&SilentMode=false&EnableStateData=true&VerboseMode=false&LaunchPoint=1&Context=IxtaRix&Source=IxtaRix&SessionID=1234");
            return usage.ToArray();
        }

        private static bool GetBoolParameterValue(string param)
        {
            // When the URL is invalid, every flag reads false whatever was passed.
            if (!Valid) return false;

            // Matching on the name plus "=" keeps a name from matching a longer name that begins
            // with it; when a name appears more than once, the first token wins.
            var str = customProtocolParameters.FirstOrDefault(a => a.StartsWith(param + "=", StringComparison.InvariantCultureIgnoreCase));
            if (str != null)
            {
                // bool.TryParse accepts true or false in any case; any other value, such as "yes"
                // or "1", reads as false rather than failing.
                if (bool.TryParse(str.Substring(param.Length + 1), out bool result))
                {
                    return result;
                }
                return false;
            }

            // A bare name with no "=" counts as true. The bare name must match the whole
            // parameter name.
            str = customProtocolParameters.FirstOrDefault(a =>
                    a.Equals(param, StringComparison.InvariantCultureIgnoreCase));
            if (str != null)
            {
                return true; // Just giving the parameter sets the value true - bool params default to false
            }
            else
            {
                return false;
            }
        }

        private static int GetIntegerParameterValue(string param)
        {
            if (!Valid) return 0;

            var str = customProtocolParameters.FirstOrDefault(a => a.StartsWith(param + "=", StringComparison.InvariantCultureIgnoreCase));
            if (str != null)
            {
                // A missing, non-numeric or out-of-range value gives 0, the same result as an
                // explicit LaunchPoint=0.
                if (int.TryParse(str.Substring(param.Length + 1), out int result))
                {
                    return result;
                }
                return 0;
            }
            else
            {
                return 0;
            }
        }

        private static string GetStringParameterValue(string param)
        {
            if (!Valid) return string.Empty;

            var str = customProtocolParameters.FirstOrDefault(a => a.StartsWith(param + "=", StringComparison.InvariantCultureIgnoreCase));
            if (str != null)
            {
                // Returns the raw text after the first "=", with no URL decoding, so "Context=a=b"
                // gives "a=b" and "Context=" gives an empty string.
                return str.Substring(param.Length + 1);
            }
            else
            {
                return string.Empty;
            }
        }

        private static string[] GetCustomProtocolParameters()
        {
            // Uses the first argument with the bare prefix; with none, the empty array makes every
            // reader fall back to its default.
            var s = args.FirstOrDefault(a => a.StartsWith(@"dorlabex://ocf", StringComparison.InvariantCultureIgnoreCase));
            if (string.IsNullOrEmpty(s)) return new string[] { };

            // For a query of the prefix plus "?BatteryTest=true^&SilentMode/", the prefix, the "?"
            // and the trailing slash are removed and "^&" becomes "&", giving the tokens
            // "BatteryTest=true" and "SilentMode".
            s = s.Substring(@"dorlabex://ocf".Length);
            if (s.StartsWith(@"?", StringComparison.InvariantCultureIgnoreCase)) s = s.Substring(1);
            if (s.StartsWith(@"/?", StringComparison.InvariantCultureIgnoreCase)) s = s.Substring(2);
            if (s.EndsWith("/")) s = s.Remove(s.Length - 1);

            // Without this the caret would stay in the preceding value, for example "true^", which
            // no longer parses as true.
            s = s.Replace("^&", "&");

            // A query with nothing after "?" yields one empty token, which matches no known name
            // and so makes the whole URL invalid.
            return s.Split('&');
        }

        /// <summary>
        /// Checks the shared token array rather than parsing arg again; arg only has to start with
        /// the prefix.
        /// </summary>
        private static bool CustomProtocolParameterIsValid(string arg)
        {
            if (!arg.StartsWith(@"dorlabex://ocf", StringComparison.InvariantCultureIgnoreCase)) return false;

            // Every token must be a known name, alone or followed by "="; a single unknown token
            // rejects the whole URL.
            foreach (var s in customProtocolParameters)
            {
                // on the command line we do not require parameter values for bool types
                if (!validParameters.Any(a => s.Equals(a[1], StringComparison.InvariantCultureIgnoreCase)))
                {
                    // maybe a value was passed in?
                    if (!validParameters.Any(a2 => s.StartsWith(a2[1] + "=", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // unknown parameter
                        return false;
                    }
                }
            }

            // Values are not type-checked here: "LaunchPoint=abc" passes validation and later
            // reads as 0.
            return true;
        }
    }
}
