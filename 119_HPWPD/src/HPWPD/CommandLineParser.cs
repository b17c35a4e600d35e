/*
 * Parses one launch argument into static settings: either a custom URL under the current or older
 * scheme, or a /Register or /Unregister switch. ParseCommandLine picks the argument, strips the
 * scheme and splits the rest into name=value pairs. It stores each recognized name in a static
 * property, and the rest of the program reads those properties after the call. MaskToken keeps the
 * token value out of debug log text. Because all state is static, values from an earlier call stay
 * in place unless overwritten, and only UpdatesScan is reset at the start.
 */
using System;
using IXVEVO.SupportFramework.Common.Utilities;
using System.Text.RegularExpressions;

namespace HPWPD
{
    class CommandLineParser
    {
        public static string SessionId { get; set; }
        public static string LC { get; set; }
        public static string CC { get; set; }
        public static String Source { get; set; }
        public static String Context { get; set; }
        public static int Timeout { get; set; }
        public static bool Refresh { get; set; }
        /// <summary>
        /// UpdatesScan is OptionMissing (-1) when the parameter is absent; any integer given is
        /// cast straight to this enum, so "updatesscan=2" becomes UpdatesOnly.
        /// </summary>
        public enum UpdatesScanOptions
        {
            OptionMissing = -1, //missing
            ProductsOnly, //0
            ProductsAndUpdates, //1
            UpdatesOnly, //2
            FullHealthScan		//3
        };

        /// <summary>
        /// Value for /updatesscan specified.  0 = Products Only, 1 = products and updates, 2 = updates only, 3 = full health w/orkflows
        /// </summary>
        public static UpdatesScanOptions UpdatesScan { get; set; }
        public static string Pn { get; set; }
        public static string Sn { get; set; }
        public static string CustID { get; set; }
        public static string Token { get; set; }

        public static bool Register { get; set; }
        public static bool Unregister { get; set; }

        /// <summary>
        /// Set to true when the input contains the older scheme; the parser never sets it back to
        /// false.
        /// </summary>
        public static bool ProtocolIsOld { get; set; }

        public static string AllArgs = string.Empty;
        public static string AppProtocolPrefix = "HPWebProductsDetection3";
        /// <summary>
        /// Lowercased because matching is done on a lowercased copy of the input. Both schemes are
        /// 26 characters long, so the parser can cut off either one using launcherprotocol.Length.
        /// </summary>
        private static string launcherprotocol = AppProtocolPrefix.ToLower() + "://";
        private static string old_launcherprotocol = "hpwebproductsdetection2://";

        /// <summary>
        /// Hides the value of the token parameter before the text is logged
        /// </summary>
        private static string MaskToken(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            // Case-insensitive; the value up to the next '&' or whitespace becomes ***, so
            // "lc=en&Token=abc&cc=us" becomes "lc=en&Token=***&cc=us".
            return Regex.Replace(text, @"(?i)(token=)[^&\s]*", "$1***");
        }

        /// <summary>
        /// Returns true when the URL form supplies non-empty sessionid, source, context, cc and lc,
        /// or when the second argument is exactly "/Register" or "/Unregister"; otherwise false.
        /// Unknown names are logged and skipped, pairs without '=' are ignored, and a repeated name
        /// keeps its last value.
        /// </summary>
        public static bool ParseCommandLine(string[] args)
        {
            UpdatesScan = UpdatesScanOptions.OptionMissing;
            char[] curPairSeps = { '&' };
            char[] curPairKVSeps = { '=' };
            string paramName = string.Empty;
            string paramVal = string.Empty;
            string theStr = string.Empty;        // our input params
            string inputStr = string.Empty;
            string launcherInputParams = string.Empty;

            if (DebugLog.IsDebug)
            {
                DebugLog.LogDebugMessage("args.length=" + args.Length + "\r\nargs: " + MaskToken(String.Join(" ", args)), DebugLog.IndentType.None);
            }

            // With two arguments the second is used, and with one the first; any other count, or
            // an empty chosen argument, returns false without parsing.
            if ((args.Length == 2 && !string.IsNullOrEmpty(args[1])) || (args.Length == 1 && !string.IsNullOrEmpty(args[0])))
            {
                launcherInputParams = (args.Length == 2 ? args[1] : args[0]).Trim();

                // Trim off any trailing "/" that seems to get appended, for some reason
                if (launcherInputParams.Substring(launcherInputParams.Length - 1) == "/")
                {
                    launcherInputParams = launcherInputParams.Substring(0, launcherInputParams.Length - 1);
                }

                if (DebugLog.IsDebug) { DebugLog.LogDebugMessage("InputParameters = " + MaskToken(launcherInputParams), DebugLog.IndentType.None); }

                string inputParamsLower = launcherInputParams.ToLower();
                // The prefix test uses the lowercased copy, but the substring taken below comes
                // from the original text, so parameter values keep their case.
                if (inputParamsLower.StartsWith(launcherprotocol) || inputParamsLower.StartsWith(old_launcherprotocol))
                {
                    if (inputParamsLower.Contains(old_launcherprotocol)) ProtocolIsOld = true;

                    int inputParamsLen = inputParamsLower.Length;
                    int launchPronoColLen = launcherprotocol.Length;
                    // Input that is only the scheme leaves inputStr empty; splitting that yields
                    // one empty pair with no '=', so nothing is stored.
                    if (inputParamsLen > launchPronoColLen)
                    {
                        inputStr = launcherInputParams.Substring(launchPronoColLen, inputParamsLen - launchPronoColLen);
                        if (DebugLog.IsDebug) { DebugLog.LogDebugMessage("Input = " + MaskToken(inputStr), DebugLog.IndentType.None); }
                    }

                    string[] paramPairs = inputStr.Split(curPairSeps);
                    foreach (string paramPair in paramPairs)
                    {
                        // The limit of 2 splits on the first '=' only, so "token=a=b" gives name
                        // "token" and value "a=b".
                        string[] paramKVPair = paramPair.Split(curPairKVSeps, 2);
                        if (paramKVPair.Length == 2)
                        {
                            // currently we have only one level. Other may come later.
                            paramName = paramKVPair[0];
                            paramVal = paramKVPair[1];

                            switch (paramName.ToLower())
                            {
                                case "sessionid":
                                    SessionId = paramVal;
                                    break;
                                case "lc":
                                    LC = paramVal;
                                    break;
                                case "cc":
                                    CC = paramVal;
                                    break;
                                case "source":
                                    Source = paramVal;
                                    break;
                                case "context":
                                    Context = paramVal;
                                    break;
                                case "timeout":
                                    // A non-numeric or out-of-range value is swallowed and Timeout
                                    // keeps its previous value; refresh and updatesscan below
                                    // behave the same way.
                                    try
                                    {
                                        Timeout = Convert.ToInt32(paramVal);
                                    }
                                    catch { }
                                    break;
                                case "refresh":
                                    try
                                    {
                                        // Convert.ToBoolean accepts "true" or "false" in any case;
                                        // values such as "1" or "yes" throw and are ignored.
                                        Refresh = Convert.ToBoolean(paramVal);
                                    }
                                    catch { }
                                    break;
                                case "updatesscan":
                                    try
                                    {
                                        UpdatesScan = (UpdatesScanOptions)Convert.ToInt32(paramVal);
                                    }
                                    catch { }
                                    break;
                                case "pn":
                                    Pn = paramVal;
                                    break;
                                case "sn":
                                    Sn = paramVal;
                                    break;
                                case "custid":
                                    CustID = paramVal;
                                    break;
                                case "token":
                                    Token = paramVal;
                                    break;
                                default:
                                    if (DebugLog.IsDebug) { DebugLog.LogDebugMessage("Unsupported parameter: " + paramName, DebugLog.IndentType.None); }
                                    break;
                            }
                        }
                    }

                    // Example: "...://sessionid=7&lc=en&cc=us&source=a&context=b/" loses its
                    // trailing slash and scheme, fills all five values and returns true. Leaving
                    // out context returns false, even though the other four stay set.
                    if (!string.IsNullOrEmpty(SessionId)
                        && !string.IsNullOrEmpty(Source)
                        && !string.IsNullOrEmpty(Context)
                        && !string.IsNullOrEmpty(CC)
                        && !string.IsNullOrEmpty(LC))
                    {
                        return true;
                    }
                }
                else
                {
                    // Reached only when the argument starts with neither scheme. The switches are
                    // compared case-sensitively and only in args[1], so a single argument
                    // "/Register" returns false.
                    if (args.Length > 1 && args[1] == "/Register")
                    {
                        Register = true;
                        return true;
                    }
                    if (args.Length > 1 && args[1] == "/Unregister")
                    {
                        Unregister = true;
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
