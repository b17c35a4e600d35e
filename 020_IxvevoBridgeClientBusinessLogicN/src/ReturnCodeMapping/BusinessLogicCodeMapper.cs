/*
 * Converts a return-code string into a ReturnCode for the business logic module. GetReturnCode
 * first reduces the string to its local code. When that local code is six characters long, it is
 * matched against StringTable entries and mapped to a fixed component or generic code, and Code is
 * rebuilt with a severity chosen for its group. Codes of any other length keep the direct lookup
 * and the raw local code.
 */
using App.Strings;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using IXVEVO.Vision.Utils.Logging;

namespace ReturnCodeMapping;

internal class BusinessLogicCodeMapper : ReturnCodeMapper
{
    /// <summary>
    /// Stores the incoming value in m_internalCode and also passes it, with the CDXBL module, to
    /// the base constructor.
    /// </summary>
    public BusinessLogicCodeMapper(string inComing) : base(inComing, DiagnosticModule.CDXBL)
    {
        m_internalCode = inComing;
    }

    public override ReturnCode GetReturnCode(string returnCode)
    {
        // Severities per outcome group: Major for the recovery-failed groups and the default
        // branch, Informational for the first group, and Minor for generic errors.
        const ReturnCodeSeverity recoveryFailed = ReturnCodeSeverity.Major;
        const ReturnCodeSeverity recoverySaysOk = ReturnCodeSeverity.Informational;
        const ReturnCodeSeverity genericError = ReturnCodeSeverity.Minor;


        var localReturnCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnCode);
        ReturnCode returnObject = null;

        // This direct lookup is kept only in the else branch; every switch branch replaces it.
        returnObject = m_componentList.GetReturnForCode(localReturnCode);

        if (localReturnCode.Length == 6)
        {
            switch (localReturnCode)
            {
                // Guards are tested from top to bottom, so a code matching more than one group
                // takes the first. This group maps to the component code from LookupString23 with
                // Informational severity.
                case var @case
                    when @case == StringTable.LookupString0() || @case == StringTable.LookupString2() ||
                         @case == StringTable.LookupString5() || @case == StringTable.LookupString8() ||
                         @case == StringTable.LookupString11():
                    returnObject = m_componentList.GetReturnForCode(StringTable.LookupString23());
                    returnObject.Code = BuildBusinessLogicCode(returnObject.Code, recoverySaysOk);
                    break;

                // This is the only branch that reads the generic list instead of the component
                // list.
                case var case1 when case1 == StringTable.LookupString3():
                    returnObject = m_genericList.GetReturnForCode(StringTable.LookupString27());
                    returnObject.Code = BuildBusinessLogicCode(returnObject.Code, genericError);
                    break;
                // Same target code as the first group, but with Minor severity.
                case var case2
                    when case2 == StringTable.LookupString1() || case2 == StringTable.LookupString4() ||
                         case2 == StringTable.LookupString6() || case2 == StringTable.LookupString7() ||
                         case2 == StringTable.LookupString10() || case2 == StringTable.LookupString13() ||
                         case2 == StringTable.LookupString14() || case2 == StringTable.LookupString16() ||
                         case2 == StringTable.LookupString17() || case2 == StringTable.LookupString19() ||
                         case2 == StringTable.LookupString20() || case2 == StringTable.LookupString21() ||
                         case2 == StringTable.LookupString22():
                    returnObject = m_componentList.GetReturnForCode(StringTable.LookupString23());
                    returnObject.Code = BuildBusinessLogicCode(returnObject.Code, genericError);
                    break;

                case var case3 when case3 == StringTable.LookupString15() || case3 == StringTable.LookupString18():
                    returnObject = m_componentList.GetReturnForCode(StringTable.LookupString24());
                    returnObject.Code = BuildBusinessLogicCode(returnObject.Code, recoveryFailed);
                    break;
                case var case4 when case4 == StringTable.LookupString9():
                    returnObject = m_componentList.GetReturnForCode(StringTable.LookupString25());
                    returnObject.Code = BuildBusinessLogicCode(returnObject.Code, recoveryFailed);
                    break;
                case var case5 when case5 == StringTable.LookupString12():
                    returnObject = m_componentList.GetReturnForCode(StringTable.LookupString26());
                    returnObject.Code = BuildBusinessLogicCode(returnObject.Code, recoveryFailed);
                    break;
                // An unmatched six-character code is looked up as itself. Code is built from the
                // local code, not from the looked-up object's Code. Only this branch and the else
                // branch set WinDiagsCode.
                default:
                    returnObject = m_componentList.GetReturnForCode(localReturnCode);
                    returnObject.Code = BuildBusinessLogicCode(localReturnCode, recoveryFailed);
                    returnObject.WinDiagsCode = StringTable.LookupString28();
                    break;
            }
        }
        else
        {
            // Code becomes the local code with no severity applied.
            returnObject.Code = localReturnCode;
            returnObject.WinDiagsCode = StringTable.LookupString28();
        }

        return returnObject;
    }
}
