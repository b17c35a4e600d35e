using System.Collections.Generic;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using App.Text;

namespace ReturnCodeMapping
{
    /// <summary>
    /// Turns an internal return code into a component or generic return code for the CPU module.
    /// </summary>
    class DiagnosticReturnCodeMapper : ReturnCodeMapper
    {
        /// <summary>
        /// Several internal codes map to the same external code; any local code not in this table
        /// yields the default return code built from the local code. Indexer form: while the table texts are hidden the keys
        /// read alike, and a repeated key keeps its last entry instead of throwing.
        /// </summary>
        private Dictionary<string, string> IntExtCodeMapping = new Dictionary<string, string>
        {
       [StringTable.GetString11()] = StringTable.GetString25(),
     [StringTable.GetString12()] = StringTable.GetString25(),
    [StringTable.GetString10()] = StringTable.GetString25(),
     [StringTable.GetString9()] = StringTable.GetString5()
        };
        public DiagnosticReturnCodeMapper(string internalCode) : base(internalCode, DiagnosticModule.Cpu)
        {
            m_internalCode = internalCode;
        }
        public override ReturnCode GetReturnCode(string returnCode)
        {
            string localCode = IXVEVO.Vision.Utils.Logging.LoggerEngine.GetLocalCodeStringFromReturnCodeString(m_internalCode);
            // This value is returned when the local code is not in the mapping table.
            ReturnCode ret = new ReturnCode(localCode, StringTable.GetString66(), StringTable.GetString66(), StringTable.GetString66(), StringTable.GetString66(), StringTable.GetString66());
            string externalCode;
            if (!IntExtCodeMapping.TryGetValue(localCode, out externalCode))
            {
                return ret;
            }
            ret = m_componentList.GetReturnForCode(externalCode);
            if (ret != null)
            {
                // The component lookup is tried first. The code equal to this one entry is logged
                // as Information, and all others as LoggedError.
                ret.Code = BuildBusinessLogicCode(ret.Code, ret.Code == StringTable.GetString5() ? ReturnCodeSeverity.Information : ReturnCodeSeverity.LoggedError);
            }
            else
            {
                // The generic list is the fallback; if it also has no match, ret is null and the
                // next line throws.
                ret = m_genericList.GetReturnForCode(externalCode);
                ret.Code = BuildBusinessLogicCode(ret.Code, ReturnCodeSeverity.Information);
            }
            return ret;
        }
    }
}
