/*
 * Translates a CPU diagnostic return code into a ReturnCode entry from the component list, picking
 * a target entry and a severity for each known local code. GetReturnCode first pulls the local
 * code out of the full return code. Only for six-character local codes does it then replace the
 * looked-up entry with a fixed target and rewrite that entry's Code through BuildBusinessLogicCode
 * with a severity. Several local codes share one target: six of them end up at the same entry with
 * WARNING_CODE.
 */
using App.Text;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using System;

namespace ReturnCodeMapping
{
    class BusinessReturnCodeMapper: ReturnCodeMapper
    {
        /// <summary>
        /// The base receives the reference code together with the CPU module, and the same code is
        /// also kept in m_internalCode.
        /// </summary>
        public BusinessReturnCodeMapper(String refCode) 
            : base(refCode, DiagnosticModule.CPU_Module)
        { 
            this.m_internalCode = refCode; 
        }

        public override ReturnCode GetReturnCode(string returnCode)
        {
            string localCode = LoggerEngine.GetLocalCodeStringFromReturnCodeString(returnCode);
            ReturnCode rt = null;

            // For a local code whose length is not six, this lookup is returned unchanged with no
            // severity applied; for six-character codes, every branch below replaces it.
            rt = m_componentList.GetReturnForCode(localCode);
            if (localCode.Length == 6)
            {
                // Branches are tested in order and the first match wins. Each branch looks up its
                // target entry and then overwrites that entry's Code, so a lookup that returned
                // null would make the assignment throw NullReferenceException.
                if (localCode == StringTable.GetString0() || localCode == StringTable.GetString1())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString5());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.WARNING_CODE);
                }
                else if (localCode == StringTable.GetString2())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString23());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_LOW);
                }
                else if (localCode == StringTable.GetString3())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString24());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_MEDIUM);
                }
                else if (localCode == StringTable.GetString4() || localCode == StringTable.GetString5())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString5());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.WARNING_CODE);
                }
                else if (localCode == StringTable.GetString6() || localCode == StringTable.GetString7()
                    || localCode == StringTable.GetString8() || localCode == StringTable.GetString9()
                    || localCode == StringTable.GetString10() || localCode == StringTable.GetString11()
                    || localCode == StringTable.GetString12())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString25());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_LOW);
                }
                else if (localCode == StringTable.GetString13() || localCode == StringTable.GetString14())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString5());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.WARNING_CODE);
                }
                else if (localCode == StringTable.GetString15())
                {
                    // These two codes are the only ones given WARNING_HIGH, and each has its own
                    // target entry.
                    rt = m_componentList.GetReturnForCode(StringTable.GetString27());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.WARNING_HIGH);
                }
                else if (localCode == StringTable.GetString16())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString28());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.WARNING_HIGH);
                }
                else if (localCode == StringTable.GetString17())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString29());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_MEDIUM);
                }
                else if (localCode == StringTable.GetString18())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString30());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_MEDIUM);
                }
                else if (localCode == StringTable.GetString19())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString31());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_MEDIUM);
                }
                else if (localCode == StringTable.GetString20())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString32());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_MEDIUM);
                }
                else if (localCode == StringTable.GetString21())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString33());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_MEDIUM);
                }
                else if (localCode == StringTable.GetString22())
                {
                    rt = m_componentList.GetReturnForCode(StringTable.GetString34());
                    rt.Code = BuildBusinessLogicCode(rt.Code, ReturnCodeSeverity.ERROR_MEDIUM);
                }
                else
                {
                    // An unlisted six-character code keeps its own entry. Unlike the branches
                    // above, its code is rebuilt from localCode rather than from the entry's Code,
                    // with ERROR_LOW and a fixed WinDiagsCode from the string table.
                    rt = m_componentList.GetReturnForCode(localCode);
                    rt.Code = BuildBusinessLogicCode(localCode, ReturnCodeSeverity.ERROR_LOW);
                    rt.WinDiagsCode = StringTable.GetString26();
                }
            }

            return rt;
        }
    }
}
