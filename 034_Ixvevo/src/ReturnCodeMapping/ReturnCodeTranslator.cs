/*
 * Maps a return code to the string-table key of the message shown for it, by extracting the local
 * code and matching it against a fixed set of codes. The method is static and keeps no state: the
 * first matching branch picks the key, and many codes share one key.
 */
using System;
using App.Text;
using IXVEVO.Vision.Utils.Logging;

namespace ReturnCodeMapping
{
    class ReturnCodeTranslator
    {
        public static string ResolveMessageKey(string winDiagCode)
        {
            string localCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(winDiagCode);
            // The empty default is never returned, because every branch, including the final else,
            // assigns a key.
            String message = String.Empty;

            // Five local codes spread over three separate branches (this one,
            // GetString0/GetString1, and GetString13/GetString14) yield this same key, so changing
            // one branch leaves the others mapping to it.
            if (localCode == StringTable.GetString4())
            {
                message = StringTable.GetString5();
            }
            else if (localCode == StringTable.GetString6() || localCode == StringTable.GetString7()
                || localCode == StringTable.GetString12())
            {
                message = StringTable.GetString38();
            }
            else if (localCode == StringTable.GetString10() || localCode == StringTable.GetString11())
            {
                message = StringTable.GetString25();
            }
            else if (localCode == StringTable.GetString35())
            {
                message = StringTable.GetString29();
            }
            else if (localCode == StringTable.GetString0() || localCode == StringTable.GetString1())
            {
                message = StringTable.GetString5();
            }
            else if (localCode == StringTable.GetString17())
            {
                message = StringTable.GetString29();
            }
            else if (localCode == StringTable.GetString8())
            {
                message = StringTable.GetString39();
            }
            else if (localCode == StringTable.GetString2())
            {
                message = StringTable.GetString23();
            }
            else if (localCode == StringTable.GetString36())
            {
                message = StringTable.GetString40();
            }
            else if (localCode == StringTable.GetString15())
            {
                message = StringTable.GetString41();
            }
            else if (localCode == StringTable.GetString16())
            {
                message = StringTable.GetString42();
            }
            else if (localCode == StringTable.GetString13() || localCode == StringTable.GetString14())
            {
                message = StringTable.GetString5();
            }
            else if (localCode == StringTable.GetString37())
            {
                message = StringTable.GetString29();
            }
            else if (localCode == StringTable.GetString18())
            {
                message = StringTable.GetString43();
            }
            else if (localCode == StringTable.GetString19())
            {
                message = StringTable.GetString44();
            }
            else if (localCode == StringTable.GetString21())
            {
                message = StringTable.GetString45();
            }
            else if (localCode == StringTable.GetString22())
            {
                message = StringTable.GetString46();
            }
            else if (localCode == StringTable.GetString20())
            {
                message = StringTable.GetString47();
            }
            else
            {
                // Any local code that matches none of the branches above gets this key.
                message = StringTable.GetString29();
            }

            return message;
        }
    }
}
