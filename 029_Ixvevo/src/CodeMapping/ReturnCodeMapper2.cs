/*
 * Translates an incoming return-code string into an outgoing code string. LoggerEngine first turns
 * the incoming value into a local code. Only six-character local codes can map to anything
 * specific. Among those, the sixth character picks a group of StringTable entries, and the local
 * code is compared against them by exact, case-sensitive string equality. A match yields one of a
 * small set of outgoing codes (GetText20, 21, 23, 24, or, for GetText7, GetText11 and GetText12,
 * the matched text itself). Every path that finds no match yields GetText22.
 */
namespace CodeMapping
{
    using System.Security.Cryptography;
    using App.Strings;
    using IXVEVO.Vision.Utils.Logging;

    /// <summary>
    /// Holds no fields; all work is in the static method below, which reads only its argument and
    /// StringTable.
    /// </summary>
    class ReturnCodeMapper2
    {
        /// <summary>
        /// Gets its result by lookup alone: each branch assigns outGoingCodeString once, and that
        /// value is returned unchanged. Example: a length-6 local code ending in '3' that equals
        /// GetText18() returns GetText24(). A length-6 code ending in '3' that equals neither
        /// GetText17() nor GetText18() returns GetText22().
        /// </summary>
        public static string ResolveLocalCode(string InComingReturnCode)
        {
            // The conversion rule lives in LoggerEngine. A null result is handled by the else
            // branch at the end; an empty or other-length result falls to GetText22 through the
            // length switch.
            string localCodeString = LoggerEngine.GetLocalCodeStringFromReturnCodeString(InComingReturnCode);
            // This empty initial value is never what the method returns, because every branch
            // below assigns a StringTable value.
            string outGoingCodeString = string.Empty;

            if (localCodeString != null)
            {
                // Only length 6 is examined further. Because the next switch reads index 5, this
                // guard also keeps that index in range; a shorter string would otherwise throw
                // IndexOutOfRangeException.
                switch (localCodeString.Length)
                {
                    case 6:
                        // The last character only narrows which comparisons run. An entry tested
                        // under case 'N' can match only if its StringTable text is six characters
                        // long and ends in N. An entry placed under the wrong case can never
                        // match, and its codes then map to GetText22.
                        switch (localCodeString[5])
                        {
                            case '6':
                                // Group '6' has four distinct outcomes; GetText23 is produced
                                // nowhere else in the method.
                                if (localCodeString == StringTable.GetText0())
                                {
                                    outGoingCodeString = StringTable.GetText20();
                                }
                                else if (localCodeString == StringTable.GetText1())
                                {
                                    outGoingCodeString = StringTable.GetText21();
                                }
                                else if (localCodeString == StringTable.GetText2())
                                {
                                    outGoingCodeString = StringTable.GetText23();
                                }
                                else if (localCodeString == StringTable.GetText3())
                                {
                                    outGoingCodeString = StringTable.GetText24();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }
                                break;
                            case '5':
                                if (localCodeString == StringTable.GetText4())
                                {
                                    outGoingCodeString = StringTable.GetText20();
                                }
                                else if (localCodeString == StringTable.GetText5())
                                {
                                    outGoingCodeString = StringTable.GetText24();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }

                                break;
                            case '8':
                                if (localCodeString == StringTable.GetText6())
                                {
                                    outGoingCodeString = StringTable.GetText20();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }
                                break;
                            // In groups '0', '1' and '2', one entry is returned as itself
                            // (GetText7, GetText11, GetText12), so for those local codes the
                            // outgoing value equals the table text that matched.
                            case '0':
                                if (localCodeString == StringTable.GetText7())
                                {
                                    outGoingCodeString = StringTable.GetText7();
                                }
                                else if (localCodeString == StringTable.GetText8())
                                {
                                    // GetText8 is matched explicitly but yields GetText22, the
                                    // same value an unmatched code in this group gets.
                                    outGoingCodeString = StringTable.GetText22();
                                }
                                else if (localCodeString == StringTable.GetText9())
                                {
                                    // GetText9 and GetText10 share the outgoing GetText24.
                                    outGoingCodeString = StringTable.GetText24();
                                }
                                else if (localCodeString == StringTable.GetText10())
                                {
                                    outGoingCodeString = StringTable.GetText24();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }
                                break;
                            case '1':
                                if (localCodeString == StringTable.GetText11())
                                {
                                    outGoingCodeString = StringTable.GetText11();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }
                                break;
                            case '2':
                                if (localCodeString == StringTable.GetText12())
                                {
                                    outGoingCodeString = StringTable.GetText12();
                                }
                                else if (localCodeString == StringTable.GetText13())
                                {
                                    outGoingCodeString = StringTable.GetText21();
                                }
                                else if (localCodeString == StringTable.GetText14())
                                {
                                    outGoingCodeString = StringTable.GetText24();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }
                                break;
                            // Groups '4' and '3' have the same shape: the first entry gives
                            // GetText21, the second gives GetText24, and anything else gives
                            // GetText22.
                            case '4':
                                if (localCodeString == StringTable.GetText15())
                                {
                                    outGoingCodeString = StringTable.GetText21();
                                }
                                else if (localCodeString == StringTable.GetText16())
                                {
                                    outGoingCodeString = StringTable.GetText24();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }

                                break;
                            case '3':
                                if (localCodeString == StringTable.GetText17())
                                {
                                    outGoingCodeString = StringTable.GetText21();
                                }
                                else if (localCodeString == StringTable.GetText18())
                                {
                                    outGoingCodeString = StringTable.GetText24();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }

                                break;
                            // Group '7' has a single entry, which maps to GetText24.
                            case '7':
                                if (localCodeString == StringTable.GetText19())
                                {
                                    outGoingCodeString = StringTable.GetText24();
                                }
                                else
                                {
                                    outGoingCodeString = StringTable.GetText22();
                                }
                                break;
                            // A sixth character of '9' or any non-digit lands here.
                            default:
                                outGoingCodeString = StringTable.GetText22();
                                break;
                        }

                        break;
                    // Any local code whose length is not 6, including an empty string, lands here.
                    default:
                        outGoingCodeString = StringTable.GetText22();
                        break;
                }
            }
            else
            {
                // Reached when LoggerEngine returns null for the incoming code.
                outGoingCodeString = StringTable.GetText22();
            }

            return outGoingCodeString;
        }
    }
}
