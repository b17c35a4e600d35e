/*
 * Maps a raw video test return code to a ReturnCode entry, and replaces some known codes with a
 * shared entry whose code carries a severity. GetReturnCode first looks the raw code up in the
 * component list. For six-character codes only, it then uses the last character to pick a small
 * group of string-table codes to compare exactly. A match swaps in another entry and rebuilds its
 * Code through BuildBusinessLogicCode with a severity. Codes of any other length, or codes that
 * match nothing, keep the result of the first lookup.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using App.Strings;

namespace CodeMapping
{
    #region VideoReturnCodeMapper

    /// <summary>
    /// A VideoReturnCodeMapper class for Video diagnostics and repairs
    /// </summary>
    internal class VideoReturnCodeMapper : ReturnCodeMapper
    {
        /// <summary>
        /// Initializes a new mapper for the given video return code.
        /// </summary>
        /// <param name="code"> type : string </param>
        public VideoReturnCodeMapper(string code) :
            base(code, DiagnosticModule.Video)
        {
            // Stores the raw code in the inherited m_internalCode field after the base constructor
            // has run.
            m_internalCode = code;
        }

        public override ReturnCode GetReturnCode(string returnCode)
        {
            ReturnCode rCode = null;

            // This lookup runs before the null and length check, so every input, null included, is
            // passed to GetReturnForCode once. Its result is what the caller gets when no branch
            // below matches.
            rCode = m_componentList.GetReturnForCode(returnCode);

            if(returnCode != null && returnCode.Length == 6)
            {
                // Index 5 is the last character of a six-character code and decides which exact
                // codes are compared. For example, a code ending in '5' is compared only with
                // GetText4; if it is equal, it becomes the GetText20 entry with NoErrorsDetected
                // severity.
                switch(returnCode[5])
                {
                    case '6':
                        if(returnCode == StringTable.GetText0())
                        {
                            // Two distinct raw codes, GetText0 here and GetText4 in the '5' group,
                            // both resolve to the same GetText20 entry marked NoErrorsDetected.
                            rCode = m_componentList.GetReturnForCode(StringTable.GetText20());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.NoErrorsDetected);
                        }
                        else if(returnCode == StringTable.GetText1())
                        {
                            // GetText21 is a shared entry: matching codes in the '6', '2', '4' and
                            // '3' groups all map to it with FixFailed severity.
                            rCode = m_componentList.GetReturnForCode(StringTable.GetText21());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixFailed);
                        }
                        break;
                    case '5':
                        if (returnCode == StringTable.GetText4())
                        {
                            rCode = m_componentList.GetReturnForCode(StringTable.GetText20());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.NoErrorsDetected);
                        }
                        break;
                    case '0':
                        if (returnCode == StringTable.GetText7())
                        {
                            // Here the raw code keeps its own entry and only its Code is rebuilt,
                            // with FixFailed severity, as in the '1' group. In the '2' group,
                            // GetText12 keeps its entry the same way but with FixSucceeded.
                            rCode = m_componentList.GetReturnForCode(StringTable.GetText7());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixFailed);
                        }
                        else if (returnCode == StringTable.GetText104() || returnCode == StringTable.GetText8())
                        {
                            // Unlike every other branch, this one reads from m_genericList instead
                            // of m_componentList. Either of two raw codes becomes the GetText22
                            // entry with FixSucceeded severity.
                            rCode = m_genericList.GetReturnForCode(StringTable.GetText22());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixSucceeded);
                        }
                        break;
                    case '1':
                        if (returnCode == StringTable.GetText11())
                        {
                            rCode = m_componentList.GetReturnForCode(StringTable.GetText11());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixFailed);
                        }
                        break;
                    case '2':
                        if (returnCode == StringTable.GetText12())
                        {
                            rCode = m_componentList.GetReturnForCode(StringTable.GetText12());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixSucceeded);
                        }
                        else if (returnCode == StringTable.GetText13())
                        { 
                            rCode = m_componentList.GetReturnForCode(StringTable.GetText21());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixFailed);
                        }
                        break;
                    case '4':
                            if (returnCode == StringTable.GetText15())
                            {
                                rCode = m_componentList.GetReturnForCode(StringTable.GetText21());
                                rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixFailed);
                            }
                        break;
                    case '3':
                        if (returnCode == StringTable.GetText17())
                        {
                            rCode = m_componentList.GetReturnForCode(StringTable.GetText21());
                            rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixFailed);
                        }
                        break;


                    // Six-character codes ending in any other character keep the result of the
                    // first lookup.
                    default:
                        break;
                }
            }         

            return rCode;
        }

    

    }
    #endregion //VideoReturnCodeMapper
}
