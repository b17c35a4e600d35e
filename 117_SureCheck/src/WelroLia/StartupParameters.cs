using System;

namespace WelroLia
{
    public static class StringExtensions
    {
        /// <summary>
        /// This is a substring test with a chosen comparison. A null source gives false, because
        /// the lifted comparison of null with 0 is false.
        /// </summary>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            return source?.IndexOf(toCheck, comp) >= 0;
        }
    }
    public static class CommandLine
    {
        /// <summary>
        /// The first element is the executable path, which IsValid skips by finding processName
        /// inside it.
        /// </summary>
        private static readonly string[] args = Environment.GetCommandLineArgs();
        private static readonly string processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
        /// <summary>
        /// This needs args already set, so it must stay after it.
        /// </summary>
        private static readonly string[] customProtocolParameters = GetCustomProtocolParameters();
        /// <summary>
        /// Each entry pairs a type tag with a name. Names are matched case-insensitively, and only
        /// GetUsageData reads the type tag.
        /// </summary>
        private static readonly System.Collections.Generic.List<string[]> validParameters = new System.Collections.Generic.List<string[]>()
        {
            new string[] {"bool",   "ShortDst"},
            new string[] {"bool",   "BatteryTest"},
            new string[] {"bool",   "FST"},
            new string[] {"bool",   "XST"},
            new string[] {"bool",   "FastSystemTests"},
            new string[] {"bool",   "MonitorTests"},
            new string[] {"bool",   "BatteryStatusTest"},
            new string[] {"bool",   "SmartCheckTest"},
            new string[] {"bool",   "Hide"},
            new string[] {"bool",   "Kill"},
            new string[] {"bool",   "Register"},
            new string[] {"bool",   "Unregister"},
            new string[] {"bool",   "SoftwareUpdateCheck"},
            new string[] {"bool",   "SmartCheckError"},
            new string[] {"bool",   "BatteryStatusError"},
            new string[] {"bool",   "LaunchUI"},
            new string[] {"bool",   "BHM1"},
            new string[] {"bool",   "BHM2"},
            new string[] {"bool",   "ABO"},
            new string[] {"bool",   "BCF"},
            new string[] {"int",    "LaunchPoint"},
            new string[] {"string", "RunTests"},
            new string[] {"string", "SessionID"}
        };
        /// <summary>
        /// Valid must be computed after validParameters and before the flag fields, since every
        /// getter returns its default when Valid is false.
        /// </summary>
        public static bool Valid = IsValid();
        public static bool FST = GetBoolParameterValue("FST");
        public static bool XST = GetBoolParameterValue("XST");
        public static bool BatteryTest = GetBoolParameterValue("BatteryTest");
        public static bool FastSystemTests = GetBoolParameterValue("FastSystemTests");
        public static bool Hide = GetBoolParameterValue("Hide");
        public static bool Kill = GetBoolParameterValue("Kill");
        public static bool Register = GetBoolParameterValue("Register");
        public static bool SoftwareUpdateCheck = GetBoolParameterValue("SoftwareUpdateCheck");
        public static bool ShortDst = GetBoolParameterValue("ShortDst");
        public static bool MonitorTests = GetBoolParameterValue("MonitorTests");
        public static bool BatteryStatusTest = GetBoolParameterValue("BatteryStatusTest");
        public static bool SmartCheckTest = GetBoolParameterValue("SmartCheckTest");
        public static bool Unregister = GetBoolParameterValue("Unregister");
        public static bool SmartCheckError = GetBoolParameterValue("SmartCheckError");
        public static bool BatteryStatusError = GetBoolParameterValue("BatteryStatusError");
        public static bool LaunchUI = GetBoolParameterValue("LaunchUI");
        public static bool BHM1 = GetBoolParameterValue("BHM1");
        public static bool BHM2 = GetBoolParameterValue("BHM2");
        public static bool ABO = GetBoolParameterValue("ABO");
        public static bool BCF = GetBoolParameterValue("BCF");
        public static int LaunchPoint = GetIntegerParameterValue("LaunchPoint");
        public static string RunTests = GetStringParameterValue("RunTests");
        public static string SessionID = GetStringParameterValue("SessionID");
        /// <summary>
        /// This is true when any test flag is set or RunTests is non-empty. Hide, Kill and the
        /// other control flags do not count.
        /// </summary>
        public static bool TestsToRun = FastSystemTests || BatteryTest || ShortDst || FST || XST || MonitorTests || BatteryStatusTest || SmartCheckTest || !string.IsNullOrEmpty(RunTests);

        /// <summary>
        /// Arguments containing the process name are skipped. A dorlabex: argument must pass
        /// CustomProtocolParameterIsValid. A dash argument is rejected when DashParameterIsValid
        /// returns true, which happens when it mentions no known name. Any other argument rejects
        /// the whole command line: "-ShortDst" passes, "-Foo" fails, and a bare "ShortDst" fails.
        /// </summary>
        private static bool IsValid()
        {
            for (int index = 0; index < args.Length; index++)
            {
                if (!args[index].Contains(processName, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (args[index].StartsWith("dorlabex:", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!CustomProtocolParameterIsValid(args[index]))
                        {
                            return false;
                        }
                    }
                    else if (args[index].StartsWith("-", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (DashParameterIsValid(args[index]))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds help text: a header, one ". type : name" line per parameter such as ". bool :
        /// ShortDst", and then two sample URIs.
        /// </summary>
        public static string[] GetUsageData()
        {
            System.Collections.Generic.List<string> usageData = new System.Collections.Generic.List<string>()
            {
                "DORLABEX: URL -------------------------------------",
            };

            foreach (string[] param in validParameters)
            {
                usageData.Add(". " + param[0] + " : " + param[1]);
            }
            usageData.Add("Examples:");
            usageData.Add("dorlabex://ShortDst=true&LaunchPoint=1&SessionID=1234");
            usageData.Add("dorlabex://BatteryTest=true&LaunchPoint=1&SessionID=1234");
            return usageData.ToArray();
        }

        private static bool GetBoolParameterValue(string param)
        {
            if (!Valid)
            {
                // skip dealing with invalid args
                return false;
            }

            // Appending "=" stops a name from matching a longer name that starts with it.
            string arg = Array.Find(customProtocolParameters, a => a.StartsWith(param + "=", StringComparison.InvariantCultureIgnoreCase));
            if (arg != null)
            {
                if (bool.TryParse(arg.Substring(param.Length + 1), out bool value))
                {
                    return value;
                }
                else
                {
                    return false;
                }
            }

            arg = Array.Find(customProtocolParameters, a => a.Equals(param, StringComparison.InvariantCultureIgnoreCase));
            if (arg != null)
            {
                return true;
            }

            return Array.Exists(args, a => a.Equals("-" + param, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// This uses the same lookup as the bool case, without the bare-name form. URI
        /// "LaunchPoint=1" gives 1, "-LaunchPoint=3" gives 3, and a missing or non-numeric value
        /// gives 0.
        /// </summary>
        private static int GetIntegerParameterValue(string param)
        {
            if (!Valid)
            {
                // skip dealing with invalid args
                return 0;
            }
            string arg = Array.Find(customProtocolParameters, a => a.StartsWith(param + "=", StringComparison.InvariantCultureIgnoreCase));
            if (arg != null)
            {
                if (Int32.TryParse(arg.Substring(param.Length + 1), out int value))
                {
                    return value;
                }
                else
                {
                    return 0;
                }
            }
            arg = Array.Find(args, a => a.StartsWith("-" + param + "=", StringComparison.InvariantCultureIgnoreCase));
            if (arg != null)
            {
                // The offset skips param.Length + 2 characters: the leading dash and the equals
                // sign.
                if (Int32.TryParse(arg.Substring(param.Length + 2), out int value))
                {
                    return value;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the raw text after "name=" with no decoding, so SessionID=1234 gives "1234". A
        /// bare name without "=" gives an empty string, as does an absent one.
        /// </summary>
        private static string GetStringParameterValue(string param)
        {
            if (!Valid)
            {
                // skip dealing with invalid args
                return string.Empty;
            }

            string arg = Array.Find(customProtocolParameters, a => a.StartsWith(param + "=", StringComparison.InvariantCultureIgnoreCase));
            if (arg != null)
            {
                return arg.Substring(param.Length + 1);
            }

            arg = Array.Find(args, a => a.StartsWith("-" + param + "=", StringComparison.InvariantCultureIgnoreCase));
            if (arg != null)
            {
                return arg.Substring(param.Length + 2);
            }

            return string.Empty;
        }

        private static string[] GetCustomProtocolParameters()
        {
            string protocolCommand = Array.Find(args, a => a.StartsWith("dorlabex:", StringComparison.InvariantCultureIgnoreCase));
            if (String.IsNullOrEmpty(protocolCommand))
            {
                return new string[0];
            }

            if (protocolCommand.Equals("dorlabex:", StringComparison.InvariantCultureIgnoreCase) || protocolCommand.Equals("dorlabex:///", StringComparison.InvariantCultureIgnoreCase) || !protocolCommand.StartsWith("dorlabex://", StringComparison.InvariantCultureIgnoreCase))
            {
                return new string[0];
            }

            string protocolData = protocolCommand.Substring("dorlabex://".Length);
            if (protocolData.EndsWith("/"))
            {
                protocolData = protocolData.Remove(protocolData.Length - 1);
            }

            protocolData = protocolData.Replace("^&", "&");
            return protocolData.Split('&');
        }

        private static bool CustomProtocolParameterIsValid(string arg)
        {
            if (!arg.StartsWith("dorlabex:", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (
                !arg.Equals("dorlabex:", StringComparison.InvariantCultureIgnoreCase) &&
                !arg.Equals("dorlabex:///", StringComparison.InvariantCultureIgnoreCase) &&
                !arg.StartsWith("dorlabex://", StringComparison.InvariantCultureIgnoreCase)
               )
            {
                return false;
            }
            if (arg.Equals("dorlabex:", StringComparison.InvariantCultureIgnoreCase) || arg.Equals("dorlabex:///", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            string protocolData = arg.Substring("dorlabex://".Length);
            if (protocolData.EndsWith("/"))
            {
                protocolData = protocolData.Remove(protocolData.Length - 1);
            }

            protocolData = protocolData.Replace("^&", "&");
            string[] parameters = protocolData.Split('&');
            for (int index = 0; index < parameters.Length; index++)
            {
                var parameter = parameters[index];

                if (!Array.Exists(validParameters.ToArray(), s => parameter.Equals(s[1], StringComparison.InvariantCultureIgnoreCase)) &&
                    !Array.Exists(validParameters.ToArray(), s => parameter.StartsWith(s[1] + "=", StringComparison.InvariantCultureIgnoreCase)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the argument neither contains any known name nor starts with "-name=",
        /// and IsValid rejects the argument on true. Containment alone is enough, so "-XHideY"
        /// counts as known.
        /// </summary>
        private static bool DashParameterIsValid(string arg)
        {
            return 
                !Array.Exists(validParameters.ToArray(), s => arg.Contains(s[1], StringComparison.InvariantCultureIgnoreCase)) && 
                !Array.Exists(validParameters.ToArray(), s => arg.StartsWith("-" + s[1] + "=", StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
