using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using CommonConstants = Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.Constants.Constants;

namespace StorageStatusCodes
{
    /// <summary>
    /// Return-code mapper of the storage tests. A storage code of 0 is a pass; any other code maps
    /// to the drive's external code: the test's base code (SmartErrorCode: SMART check, short DST,
    /// long DST, each a block of eight codes, one per drive) plus the drive number.
    /// </summary>
    internal class ReturnCodeLookup : ReturnCodeMapper
    {
        /// <summary>Drive number, counted from 1.</summary>
        public int driveNumber = 1;

        /// <summary>True for the extended (long) DST, false for the short one.</summary>
        public bool DSTExtended;

        public ReturnCodeLookup(string code) : base(code, DiagnosticModule.Storage)
        {
            m_internalCode = code;
        }

        public override ReturnCode GetReturnCode(string returnCode)
        {
            if (returnCode == ((int)StorageDiagnosticResult.StorageDiagnosticTestPassed).ToString())
            {
                ReturnCode pass = m_genericList.GetReturnForCode(CommonConstants.CDX_PASS_RESULT);
                pass.Code = BuildBusinessLogicCode(pass.Code, ReturnCodeSeverity.Pass);
                return pass;
            }

            ReturnCode failure = m_componentList.GetReturnForCode(CommonConstants.EXTERNAL_ERROR + ReturnCodeLookup2.DriveCode(DSTExtended ? SmartErrorCode.STORAGE_LONG_SELF_DST : SmartErrorCode.STORAGE_SHORT_SELF_DST, driveNumber));
            failure.Code = BuildBusinessLogicCode(failure.Code, ReturnCodeSeverity.Error);
            return failure;
        }
    }

    /// <summary>
    /// Turns a storage task result into the message key the CDX resource mapper maps to a return
    /// code. A pass (0) gives the pass key; a failure gives the key of the drive's external code,
    /// whose trailing number is that code.
    /// </summary>
    internal static class ReturnCodeLookup2
    {
        internal const string PassKey = "STORAGE_TEST_PASSED_0";
        private const string FailureKeyPrefix = "STORAGE_TEST_FAILED_";

        /// <summary>External code of a test kind for a drive: the kind's first code is drive 1.</summary>
        internal static int DriveCode(SmartErrorCode testBase, int driveNumber)
        {
            return (int)testBase - 1 + (driveNumber < 1 ? 1 : driveNumber);
        }

        /// <summary>SMART health warning of a drive.</summary>
        public static string MessageKey(int driveNumber)
        {
            return FailureKeyPrefix + DriveCode(SmartErrorCode.STORAGE_SMART_CHECK_ERROR, driveNumber);
        }

        /// <summary>SMART / read-verify result of a drive.</summary>
        public static string MessageKey(string resultCode, int driveNumber)
        {
            return IsPass(resultCode) ? PassKey : FailureKeyPrefix + DriveCode(SmartErrorCode.STORAGE_SMART_CHECK_ERROR, driveNumber);
        }

        /// <summary>Short or extended DST result of a drive.</summary>
        public static string MessageKey(string resultCode, TestType testMode, int driveNumber)
        {
            if (IsPass(resultCode))
            {
                return PassKey;
            }
            SmartErrorCode testBase = testMode == TestType.Extended ? SmartErrorCode.STORAGE_LONG_SELF_DST : SmartErrorCode.STORAGE_SHORT_SELF_DST;
            return FailureKeyPrefix + DriveCode(testBase, driveNumber);
        }

        private static bool IsPass(string resultCode)
        {
            return resultCode == ((int)StorageDiagnosticResult.StorageDiagnosticTestPassed).ToString();
        }
    }
}
