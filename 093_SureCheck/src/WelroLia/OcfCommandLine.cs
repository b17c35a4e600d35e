using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace WelroLia
{
    public static class OcfCommandLine
    {
        public static bool Valid;
        public static bool BatteryTest;
        public static bool EnableStateData;
        public static bool FastSystemTests;
        public static bool ShortDst;
        public static bool SilentMode;
        public static bool VerboseMode;
        public static bool VideoMemoryFastCheckTest;
        public static bool VideoExtendedMemoryCheckTest;
        public static bool CpuStressComponentTest;
        public static bool CpuStressComponentFastTest;
        public static bool IrqWiredTest;
        public static bool RomWiredTest;
        public static bool IrqWifiTest;
        public static bool RomWifiTest;
        public static bool AcAdapterTest;
        public static bool DiskReadVerifyTest;
        public static int LaunchPoint;
        public static string Context;
        public static string CountryCode;
        public static string LanguageCode;
        public static string SessionID;
        public static string Source;
        /// <summary>
        /// Derived: true when FastSystemTests, BatteryTest, ShortDst or any of the ten flags from
        /// VideoMemoryFastCheckTest to DiskReadVerifyTest is set. SilentMode, VerboseMode and
        /// EnableStateData do not count.
        /// </summary>
        public static bool TestsToRun;
        private static string[] args = Environment.GetCommandLineArgs();
        private static string processName = Process.GetCurrentProcess().ProcessName;
        private static string[] customProtocolParameters = GetCustomProtocolParameters();
        /// <summary>
        /// Names are matched case-insensitively, in both the exact check and the 'name=' check. The
        /// type column appears only in the usage text.
        /// </summary>
        private static List<string[]> validParameters = new List<string[]>
        {
            new string[] { "bool",   "batterytest"              },
            new string[] { "bool",   "shortdst"                 },
            new string[] { "bool",   "fastsystemtests"          },
            new string[] { "bool",   "videomemoryfastchecktest" },
            new string[] { "bool",   "videoextendedmemorychecktest" },
            new string[] { "bool",   "cpustresscomponenttest" },
            new string[] { "bool",   "cpustresscomponentfasttest" },
            new string[] { "bool",   "irqwiredtest" },
            new string[] { "bool",   "romwiredtest" },
            new string[] { "bool",   "irqwifitest" },
            new string[] { "bool",   "romwifitest" },
            new string[] { "bool",   "acadaptertest" },
            new string[] { "bool",   "diskreadverifytest" },
            new string[] { "bool",   "enablestatedata"          },
            new string[] { "bool",   "silentmode"               },
            new string[] { "bool",   "verbosemode"              },
            new string[] { "int",    "launchpoint"              },
            new string[] { "string", "context"                  },
            new string[] { "string", "countrycode"              },
            new string[] { "string", "languagecode"             },
            new string[] { "string", "sessionid"                },
            new string[] { "string", "source"                   }
        };

        /// <summary>
        /// Returns at the first link that starts with 'ocf?' or 'ocf/?'. Other arguments are never
        /// examined, so extra unknown arguments do not affect validity.
        /// </summary>
        private static bool IsValid()
        {
            foreach (var arg in args)
            {
                // An argument containing the process name, in any case, is skipped even if it is
                // an ocf link.
                if (arg.Contains(processName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                else if (arg.StartsWith("dorlabex://ocf?", StringComparison.OrdinalIgnoreCase) || arg.StartsWith("dorlabex://ocf/?", StringComparison.OrdinalIgnoreCase))
                {
                    // The argument passed in is only prefix-checked; the entries that get
                    // validated are the cached ones from GetCustomProtocolParameters.
                    return CustomProtocolParameterIsValid(arg);
                }
            }

            return false;
        }

        /// <summary>
        /// Builds display lines: a header, one '. type : name' line per known parameter, then two
        /// fixed example links.
        /// </summary>
        public static string[] GetUsageData()
        {
            List<string> usageData = new List<string>();

            usageData.Add("DORLABEX OCF URL ---------------------------------");
            foreach (var p in validParameters)
            {
                usageData.Add($". {p[0]} : {p[1]}");
            }
            usageData.Add("Examples:");
            usageData.Add("dorlabex://ocf?shortdst=true&silentmode=true&enablestatedata=true&verbosemode=true&launchpoint=1&context=IxtaRix&source=IxtaRix&sessionid=1234");
            usageData.Add("dorlabex://ocf?batterytest=true&silentmode=false&enablestatedata=true&verbosemode=false&launchpoint=1&context=IxtaRix&source=IxtaRix&sessionid=1234");

            return usageData.ToArray();
        }

        /// <summary>
        /// Looks first for a 'name=value' entry parsed with bool.TryParse, then for a bare entry
        /// equal to the name, which counts as true. 'silentmode=yes' gives false, and there is no
        /// dash fallback.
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
            return false;
        }

        /// <summary>
        /// Only 'launchpoint=...'-style entries count. A missing, non-numeric or int-overflowing
        /// value gives 0 in every case.
        /// </summary>
        private static int GetIntegerParameterValue(string param)
        {
            if (!Valid)
            {
                return 0;
            }

            var p = customProtocolParameters.FirstOrDefault(a => { return a.StartsWith(param + "=", StringComparison.OrdinalIgnoreCase); });

            if (p != null)
            {
                if (int.TryParse(p.Substring(param.Length + 1), out int result))
                {
                    return result;
                }
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Returns the raw text after the first '=', with no URL decoding, so 'context=a%20b' stays
        /// 'a%20b'. A bare 'context' entry gives an empty string.
        /// </summary>
        private static string GetStringParameterValue(string param)
        {
            if (!Valid)
            {
                return string.Empty;
            }

            var p = customProtocolParameters.FirstOrDefault(a => { return a.StartsWith($"{param}=", StringComparison.OrdinalIgnoreCase); });

            if (p != null)
            {
                return p.Substring(param.Length + 1);
            }
            
            return string.Empty;
        }

        private static string[] GetCustomProtocolParameters()
        {
            var arg = args.FirstOrDefault(a => { return a.StartsWith("dorlabex://ocf", StringComparison.OrdinalIgnoreCase); });

            if (string.IsNullOrEmpty(arg))
            {
                return new string[] { };
            }

            var value = arg.Substring("dorlabex://ocf".Length);

            if (value.StartsWith("?", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(1);
            }

            if(value.StartsWith("/?", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(2);
            }

            if (value.EndsWith("/"))
            {
                value = value.Remove(value.Length - 1);
            }

            return value.Split('&');
        }

        /// <summary>
        /// Each entry must equal a known name or start with 'name=', case-insensitively. This means
        /// 'hide=true' fails here, because hide is not in this table.
        /// </summary>
        private static bool CustomProtocolParameterIsValid(string arg)
        {
            if (!arg.StartsWith("dorlabex://ocf", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            foreach(var v in customProtocolParameters)
            {
                if (validParameters.Any(s => { return v.Equals(s[1], StringComparison.OrdinalIgnoreCase); }))
                {
                    continue;
                }
                else if (validParameters.Any(s => { return v.StartsWith($"{s[1]}=", StringComparison.OrdinalIgnoreCase); }))
                {
                    continue;
                }
                // A single unknown entry, such as 'foo=1', makes the whole link invalid.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Valid must be assigned first, since every getter reads it and returns its default while
        /// it is false.
        /// </summary>
        static OcfCommandLine()
        {
            Valid = IsValid();
            BatteryTest = GetBoolParameterValue("batterytest");
            EnableStateData = GetBoolParameterValue("enablestatedata");
            FastSystemTests = GetBoolParameterValue("fastsystemtests");
            ShortDst = GetBoolParameterValue("shortdst");
            SilentMode = GetBoolParameterValue("silentmode");
            VerboseMode = GetBoolParameterValue("verbosemode");
            VideoMemoryFastCheckTest = GetBoolParameterValue("videomemoryfastchecktest");
            VideoExtendedMemoryCheckTest = GetBoolParameterValue("videoextendedmemorychecktest");
            CpuStressComponentTest = GetBoolParameterValue("cpustresscomponenttest");
            CpuStressComponentFastTest = GetBoolParameterValue("cpustresscomponentfasttest");
            IrqWiredTest = GetBoolParameterValue("irqwiredtest");
            RomWiredTest = GetBoolParameterValue("romwiredtest");
            IrqWifiTest = GetBoolParameterValue("irqwifitest");
            RomWifiTest = GetBoolParameterValue("romwifitest");
            AcAdapterTest = GetBoolParameterValue("acadaptertest");
            DiskReadVerifyTest = GetBoolParameterValue("diskreadverifytest");
            LaunchPoint = GetIntegerParameterValue("launchpoint");
            Context = GetStringParameterValue("context");
            CountryCode = GetStringParameterValue("countrycode");
            LanguageCode = GetStringParameterValue("languagecode");
            SessionID = GetStringParameterValue("sessionid");
            Source = GetStringParameterValue("source");
            TestsToRun = FastSystemTests || BatteryTest || ShortDst ||
                         VideoMemoryFastCheckTest || VideoExtendedMemoryCheckTest ||
                         CpuStressComponentTest || CpuStressComponentFastTest ||
                         IrqWiredTest || RomWiredTest || IrqWifiTest || RomWifiTest ||
                         AcAdapterTest || DiskReadVerifyTest;
        }
    }
}
