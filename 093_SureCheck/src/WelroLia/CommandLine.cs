/*
 * Reads the process arguments once, when the class is first used, and turns them into the public
 * option fields. Field initializers run first, in textual order: they capture the raw arguments,
 * the process name, the '&'-split entries of the first dorlabex: argument, and then the table of
 * known names. The static constructor then sets Valid. Every getter returns its default (false, 0
 * or empty) while Valid is false, so Valid has to be assigned before any option is read. Values
 * come from link entries first and dash switches second, and the usage text is built from the same
 * name table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace WelroLia
{
    /// <summary>
    /// Parses launch options once, in the static constructor, from dash switches or one dorlabex:
    /// link. Every public field is set there and nowhere else in this class.
    /// </summary>
    public static class CommandLine
    {
        /// <summary>
        /// True only when every argument passes IsValid; when false, every other option field keeps
        /// its default.
        /// </summary>
        public static bool Valid;
        public static bool FST;
        public static bool XST;
        public static bool BatteryTest;
        public static bool FastSystemTests;
        public static bool Hide;
        public static bool Kill;
        public static bool Register;
        public static bool ShortDst;
        public static bool Unregister;
        /// <summary>
        /// Zero when the value is absent, not numeric, or when Valid is false, so a zero here
        /// cannot be told apart from a missing value.
        /// </summary>
        public static int LaunchPoint;
        /// <summary>
        /// Empty when absent; otherwise the text after 'name=' is returned exactly as given, with
        /// no URL decoding.
        /// </summary>
        public static string RunTests;
        public static string SessionID;
        /// <summary>
        /// Derived, not parsed: true when BatteryTest, ShortDst, FST or XST is set. FastSystemTests
        /// does not count toward it.
        /// </summary>
        public static bool TestsToRun;
        /// <summary>
        /// The first element is the program path, which IsValid skips through the process-name
        /// check.
        /// </summary>
        private static string[] args = Environment.GetCommandLineArgs();
        private static string processName = Process.GetCurrentProcess().ProcessName;
        /// <summary>
        /// Relies on args being declared above it. Holds the '&amp;'-split entries of the first
        /// argument that starts with 'dorlabex:'.
        /// </summary>
        private static string[] customProtocolParameters = GetCustomProtocolParameters();
        /// <summary>
        /// Each entry is {type, name}. Only GetUsageData shows the type; validation matches on
        /// names alone, and the first link check compares them case-sensitively against these
        /// lowercase names.
        /// </summary>
        private static List<string[]> validParameters = new List<string[]>
        {
            new string[] { "bool",   "shortdst"         },
            new string[] { "bool",   "batterytest"      },
            new string[] { "bool",   "fst"              },
            new string[] { "bool",   "xst"              },
            new string[] { "bool",   "fastsystemtests"  },
            new string[] { "bool",   "hide"             },
            new string[] { "bool",   "kill"             },
            new string[] { "bool",   "register"         },
            new string[] { "bool",   "unregister"       },
            new string[] { "int",    "launchpoint"      },
            new string[] { "string", "runtests"         },
            new string[] { "string", "sessionid"        }
        };

        /// <summary>
        /// Checks each argument and stops at the first bad one. When the only argument is the
        /// program path, the loop skips it and the result is true.
        /// </summary>
        private static bool IsValid()
        {
            foreach (var arg in args)
            {
                // Every argument that contains the process name, in any case, is skipped
                // unchecked, not just the first one.
                if (arg.Contains(processName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                else if (arg.StartsWith("dorlabex:", StringComparison.OrdinalIgnoreCase))
                {
                    if (!CustomProtocolParameterIsValid(arg))
                    {
                        return false;
                    }
                }
                else if (arg.StartsWith("-", StringComparison.OrdinalIgnoreCase))
                {
                    // DashParameterIsValid returns false when the switch names a known parameter,
                    // so this branch rejects only switches that name none: '-hide' passes and
                    // '-foo' fails.
                    if (DashParameterIsValid(arg))
                    {
                        return false;
                    }
                }
                else
                {
                    // A bare word with neither prefix, such as 'hide', makes the whole command
                    // line invalid.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds display lines: a header, one '. type : name' line per known parameter, then fixed
        /// examples. It reads no arguments.
        /// </summary>
        public static string[] GetUsageData()
        {
            List<string> usageData = new List<string>();

            usageData.Add("DORLABEX URL -------------------------------------");
            foreach (var p in validParameters)
            {
                usageData.Add($". {p[0]} : {p[1]}");
            }
            usageData.Add("Examples:");
            usageData.Add($"{processName} -register");
            usageData.Add($"{processName} -unregister");
            usageData.Add("dorlabex://shortdst=true&launchpoint=1&sessionid=1234");
            usageData.Add("dorlabex://batterytest=true&launchpoint=1&sessionid=1234");

            return usageData.ToArray();
        }

        /// <summary>
        /// Lookup order is a "name=value" link entry, then a bare link entry equal to the name,
        /// then an exact "-name" switch. A value that does not parse as bool, such as "hide=yes",
        /// yields false.
        /// </summary>
        private static bool GetBoolParameterValue(string param)
        {
            if (!Valid)
            {
                return false;
            }

            var p = customProtocolParameters.FirstOrDefault(a => { return a.StartsWith(param + "=", StringComparison.OrdinalIgnoreCase); });

            if (p != null)
            {
                if (bool.TryParse(p.Substring(param.Length + 1), out bool result))
                {
                    return result;
                }
                return false;
            }

            p = customProtocolParameters.FirstOrDefault(a => { return a.Equals(param, StringComparison.OrdinalIgnoreCase); });

            if (p != null)
            {
                return true;
            }

            // The dash fallback needs the exact switch, in any case: '-hide' sets the option, but
            // '-hide=true' leaves it false.
            return args.Contains($"-{param}", StringComparer.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Unlike the bool lookup, a dash switch here must carry a value: '-launchpoint=5' gives 5,
        /// while a bare '-launchpoint' gives 0.
        /// </summary>
        private static int GetIntegerParameterValue(string param)
        {
            if (!Valid)
            {
                return 0;
            }

            var p1 = customProtocolParameters.FirstOrDefault(a => { return a.StartsWith(param + "=", StringComparison.OrdinalIgnoreCase); });

            if (p1 != null)
            {
                // A link entry such as 'launchpoint=abc', or one that overflows int, returns 0 at
                // once, and the dash switch is not consulted.
                if (int.TryParse(p1.Substring(param.Length + 1), out int result))
                {
                    return result;
                }
                return 0;
            }

            var p2 = args.FirstOrDefault(a => { return a.StartsWith($"-{param}=", StringComparison.OrdinalIgnoreCase); });

            if (p2 != null)
            {
                // param.Length + 2 skips both the dash and the '='. For '-launchpoint=5' that is
                // 11 + 2 = 13, leaving '5'.
                if (int.TryParse(p2.Substring(param.Length + 2), out int result))
                {
                    return result;
                }
                return 0;
            }

            return 0;
        }
        /// <summary>
        /// Same lookup order as the integer version. The raw text after the first '=' is returned,
        /// so 'sessionid=' gives an empty string and 'sessionid=a=b' gives 'a=b'.
        /// </summary>
        private static string GetStringParameterValue(string param)
        {
            if (!Valid)
            {
                return string.Empty;
            }

            var p1 = customProtocolParameters.FirstOrDefault(a => { return a.StartsWith($"{param}=", StringComparison.OrdinalIgnoreCase); });

            if (p1 != null)
            {
                return p1.Substring(param.Length + 1);
            }

            var p2 = args.FirstOrDefault(a => { return a.StartsWith($"-{param}=", StringComparison.OrdinalIgnoreCase); });

            if (p2 != null)
            {
                return p2.Substring(param.Length + 2);
            }

            return string.Empty;
        }
        /// <summary>
        /// Only the first argument starting with 'dorlabex:' is used here, even though IsValid
        /// checks every such argument.
        /// </summary>
        private static string[] GetCustomProtocolParameters()
        {
            var arg = args.FirstOrDefault(a => { return a.StartsWith("dorlabex:", StringComparison.OrdinalIgnoreCase); });

            if (string.IsNullOrEmpty(arg))
            {
                return new string[] { };
            }
            else if (arg.Equals("dorlabex:", StringComparison.OrdinalIgnoreCase) || arg.Equals("dorlabex:///", StringComparison.OrdinalIgnoreCase) || !arg.StartsWith("dorlabex://", StringComparison.OrdinalIgnoreCase))
            {
                return new string[] { };
            }

            var value = arg.Substring("dorlabex://".Length);

            if (value.EndsWith("/"))
            {
                value = value.Remove(value.Length - 1);
            }

            return value.Split('&');
        }
        /// <summary>
        /// Repeats the prefix handling of GetCustomProtocolParameters on the argument it is given
        /// instead of using the cached entries, so every dorlabex: argument gets checked, not only
        /// the first.
        /// </summary>
        private static bool CustomProtocolParameterIsValid(string arg)
        {
            if (!arg.StartsWith("dorlabex:", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            else if (!arg.Equals("dorlabex:", StringComparison.OrdinalIgnoreCase) && !arg.Equals("dorlabex:///", StringComparison.OrdinalIgnoreCase) && !arg.StartsWith("dorlabex://", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            else if (arg.Equals("dorlabex:", StringComparison.OrdinalIgnoreCase) || arg.Equals("dorlabex:///", StringComparison.OrdinalIgnoreCase))
            {
                // The bare forms carry no parameters and are accepted as they are.
                return true;
            }

            var value = arg.Substring("dorlabex://".Length);

            if (value.EndsWith("/"))
            {
                value = value.Remove(value.Length - 1);
            }

            var values = value.Split('&');

            for (var x = 0; x < values.Length; x++)
            {
                var v = values[x];

                // An entry passes if it contains any known name as a case-sensitive substring,
                // whatever surrounds it. The prefix test below also accepts mixed-case 'Name='
                // entries.
                if (validParameters.Any(s => { return v.Contains(s[1]); }))
                {
                    continue;
                }
                else if (validParameters.Any(s => { return v.StartsWith($"{s[1]}=", StringComparison.OrdinalIgnoreCase); }))
                {
                    continue;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Returns false when the argument contains a known name as a case-sensitive substring or
        /// starts with '-name=' in any case, and true otherwise. IsValid treats true as a
        /// rejection.
        /// </summary>
        private static bool DashParameterIsValid(string arg)
        {
            if (validParameters.Any(s => { return arg.Contains(s[1]); }))
            {
                return false;
            }
            else if (validParameters.Any(s => { return arg.StartsWith($"-{s[1]}=", StringComparison.OrdinalIgnoreCase); }))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Valid is computed first because each getter returns its default while Valid still holds
        /// false.
        /// </summary>
        static CommandLine()
        {
            Valid = IsValid();
            FST = GetBoolParameterValue("fst");
            XST = GetBoolParameterValue("xst");
            BatteryTest = GetBoolParameterValue("batterytest");
            FastSystemTests = GetBoolParameterValue("fastsystemtests");
            Hide = GetBoolParameterValue("hide");
            Kill = GetBoolParameterValue("kill");
            Register = GetBoolParameterValue("register");
            ShortDst = GetBoolParameterValue("shortdst");
            Unregister = GetBoolParameterValue("unregister");
            LaunchPoint = GetIntegerParameterValue("launchpoint");
            RunTests = GetStringParameterValue("runtests");
            SessionID = GetStringParameterValue("sessionid");
            TestsToRun = BatteryTest || ShortDst || FST || XST;
        }
    }
}
