using System;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes
{
    /// <summary>
    /// Base return code definition for Modules
    /// </summary>
    public class ReturnCode
    {
        /// <summary>
        /// return code value
        /// </summary>
        public string Code
        {
            get; set;
        }
        /// <summary>
        /// Returns -1 for a non-numeric or out-of-range code. A null Code gives 0, because
        /// Convert.ToInt32 maps null to 0.
        /// </summary>
        public int CodeAsInt {
            get{

                int codeToInt = -1;

                if(Code != string.Empty)
                {
                    try
                    {
                        codeToInt = Convert.ToInt32(Code);
                    }
                    catch
                    {
                        codeToInt = -1;
                    }
                }

                return codeToInt;
            }
        }

        public string WinDiagsCode
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets error description.
        /// </summary>
        public string ErrorDescription
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets severity.
        /// </summary>
        public string Severity
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets error reason.
        /// </summary>
        public string ErrorReason
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the error action associated to the warranty code
        /// </summary>
        public string ErrorAction
        {
            get; set;
        }

        /// <summary>
        /// Copy Constructor for this class to cast
        /// this object to other object which has the
        /// same members
        /// </summary>
        /// <param name="inComing"></param>
        public ReturnCode(ReturnCode inComing)
        {
            if (inComing != null)
            {
                this.Code = inComing.Code;
                this.ErrorDescription = inComing.ErrorDescription;
                this.ErrorReason = inComing.ErrorReason;
                this.ErrorAction = inComing.ErrorAction;
                this.WinDiagsCode = inComing.WinDiagsCode;
                this.Severity = inComing.Severity;
            }
        }
        public ReturnCode(string errorCode, string winDiagsCode = "", string errorDescription = "", string errorReason = "", string errorAction = "", string severity = "")
        {
            Code = errorCode;
            ErrorDescription = errorDescription;
            ErrorReason = errorReason;
            ErrorAction = errorAction;
            WinDiagsCode = winDiagsCode;
            Severity = severity;
        }
        public ReturnCode(CDXReturnCode cdxCode)
        {
            Code = cdxCode.Code;
            ErrorDescription = cdxCode.Description;
            ErrorReason = cdxCode.Reason;
            ErrorAction = cdxCode.Action;
            WinDiagsCode = cdxCode.WinDiagsCode;
            Severity = cdxCode.Severity;
        }
    }
}
