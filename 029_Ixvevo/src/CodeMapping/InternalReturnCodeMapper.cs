using CDXCore.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using App.Strings;
using System;

namespace CodeMapping
{

    /// <summary>
    /// A class for the Video BusinessLogic dll return code mapper
    /// </summary>
    internal class InternalReturnCodeMapper : ReturnCodeMapper
    {
        private ITranslationManager _translationManager = new TranslationManager();

        /// <summary>
        /// Initializes a new mapper for the given internal return code.
        /// </summary>
        /// <param name="code"> type : string </param>
        internal InternalReturnCodeMapper(string code) :
            base(code, DiagnosticModule.BusinessLogic)
        {
        }

        /// <summary>
        /// Method to return the ReturnCode class 
        /// </summary>
        /// <returns> The Return Code object </returns>
        public ReturnCode ResolveReturnCode()
        {
            // Default when the code is neither zero nor the specific known code: it keeps the raw
            // code with empty texts.
            ReturnCode rCode = new ReturnCode(m_internalCode, StringTable.GetText44(), StringTable.GetText44(), StringTable.GetText44(), StringTable.GetText44(), StringTable.GetText44());

            // Convert.ToInt32 throws on a non-numeric code and returns 0 for null, so a null code
            // takes the no-errors branch.
            if (Convert.ToInt32(m_internalCode) == 0)
            {
                rCode = m_genericList.GetReturnForCode(StringTable.GetText20());
                rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.NoErrorsDetected);
            }
            else if (m_internalCode == StringTable.GetText105())
            {
                rCode = m_componentList.GetReturnForCode(m_internalCode);
                rCode.Code = BuildBusinessLogicCode(rCode.Code, ReturnCodeSeverity.FixFailed);
            }

            // A non-empty WinDiags code takes precedence over the built business-logic code.
            if (rCode.WinDiagsCode != string.Empty)
            {
                rCode.Code = rCode.WinDiagsCode;
            }

            // Description, action and reason are translated for display after the code has been
            // resolved.
            rCode.ErrorDescription = _translationManager.GetDisplayMessage(rCode.ErrorDescription);
            rCode.ErrorAction = _translationManager.GetDisplayMessage(rCode.ErrorAction);
            rCode.ErrorReason = _translationManager.GetDisplayMessage(rCode.ErrorReason);
            CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetText106() + rCode.Code);

            return rCode;
        }

    }
}
