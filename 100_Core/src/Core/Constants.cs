/*
 * Collects the string keys used to label result fields, a two-value service-kind enum, and the
 * service error codes with their message table. Each error code comes from passing a small index
 * to ErrorParser.ServiceApplicationErrorCode. ErrorMessages then maps those derived codes to
 * message constants from the aliased Utils Constants class. Static field initializers run in
 * textual order, so every code already holds its value when the dictionary below is built.
 */
using System.Collections.Generic;
using Constants = Ixvevo.Bridge.Client.Utils.Constants;

namespace Core
{
    internal class ResultKeys
    {
        //File versions
        public const string VER_FILE_VERSION_STR = "2.2.0.0";

        public const string TASK_ID = "TaskID";
        public const string TASK_NAME = "TaskName";
        public const string TASK_VERSION = "TaskVersion";
        public const string TEST_ID = "TestID";
        public const string TEST_NAME = "TestName";
        public const string CORE_DATA = "CoreData";
        public const string TEST_VERSION = "TestVersion";

        public const string RETURN_CODE = "ReturnCode";
        public const string RETURN_MESSAGE = "ReturnMessage";

        public const string RESULT = "Result";
        public const string STATUS = "Status";

        /// <summary>
        /// Differs from RESULT only in letter case, so the two keys are distinct strings.
        /// </summary>
        public const string RPCClientResult = "result";
    }

    /// <summary>
    /// The numeric values are set explicitly, so reordering the members does not change what each
    /// one converts to as an int.
    /// </summary>
    internal enum ServiceKind
    {
        Poc = 0,
        ServiceManager = 1
    }
}

namespace Core
{
    //Error code
    internal class ErrorCodes
    {

        /// <summary>
        /// The success code has no entry in ErrorMessages.
        /// </summary>
        public static int HpHsaSuccess = Ixvevo.Bridge.Client.Error.ErrorParser.ServiceApplicationErrorCode(0);

        public static int FunctionNotFoundError = Ixvevo.Bridge.Client.Error.ErrorParser.ServiceApplicationErrorCode(1);

        public static int InternalError = Ixvevo.Bridge.Client.Error.ErrorParser.ServiceApplicationErrorCode(2);

        public static int ReadRawDataError = Ixvevo.Bridge.Client.Error.ErrorParser.ServiceApplicationErrorCode(3);

        public static int RequestTypeUnknownError = Ixvevo.Bridge.Client.Error.ErrorParser.ServiceApplicationErrorCode(4);

        public static int RequestTypeNotSupportError = Ixvevo.Bridge.Client.Error.ErrorParser.ServiceApplicationErrorCode(5);

        public static int RequestIndexNotSupportError = Ixvevo.Bridge.Client.Error.ErrorParser.ServiceApplicationErrorCode(6);

        public static int EncodedStringError = Ixvevo.Bridge.Client.Error.ErrorParser.ServiceApplicationErrorCode(7);

        /// <summary>
        /// The indexer-style initializer assigns by key. If two indices produced the same int code,
        /// the later line would overwrite the earlier one instead of throwing.
        /// </summary>
        public static Dictionary<int, string> ErrorMessages = new Dictionary<int, string>()
        {
            [FunctionNotFoundError] = Constants.SEEN_FUN_NOT_FOUND,
            [InternalError] = Constants.INTERNAL_EXP,
            [ReadRawDataError] = Constants.READ_RAW_DATA_ERR,
            [RequestTypeUnknownError] = Constants.USR_REQ_NOT_SEEN,
            [RequestTypeNotSupportError] = Constants.USER_NO_ALLOW,
            [RequestIndexNotSupportError] = Constants.RESERVED_INDEX,
            [EncodedStringError] = Constants.CONVER_BASE64_ERR,
        };
    }
}
